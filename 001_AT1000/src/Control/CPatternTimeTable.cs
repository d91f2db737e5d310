/*
 * Shows a day's pattern as a grid of 10-minute rows bound to the display list, while a parallel
 * one-row-per-minute list records which step and colour each minute belongs to. Steps store only a
 * start row; ApplyStepList derives each end from the next step's start and refills the minute
 * list. AdjustStepTime clamps edits so neighbouring steps keep at least one minute. In edit mode,
 * mouse down picks a step or starts a drag, mouse move feeds AdjustStepTime, and mouse up records
 * in MoveUp whether the drag changed the times. Row colours are chosen in CellFormatting and
 * darkened for the selected step or selected time range.
 */
using AT_1000.Base;
using AT_1000.DisplayInterface;
using AT_1000.Share;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace AT_1000.Control
{
    /// <summary>
    /// 日課パターンの時刻表
    /// １日（1440分）を10分１行で表示し、各行をその時刻のステップの応答メッセージの色で塗ります。
    /// ステップは開始時刻から次のステップの開始時刻の前の分まで続きます（最後のステップは24:00まで）。
    /// PATTERN_EDIT ではマウスでステップを選択し、選択中のステップの開始・終了時刻をドラッグで修正します。
    /// </summary>
    public partial class CPatternTimeTable : DataGridView
    {
        #region 列挙

        /// <summary>
        /// 表示の種類
        /// </summary>
        public enum UseModeType
        {
            /// <summary>１パターンの表示</summary>
            SINGLE = 0
        }

        #endregion

        #region 定数

        /// <summary>
        /// 表示１行の分数
        /// </summary>
        private const int DISP_ROW_MINUTE = 10;

        /// <summary>
        /// 表示１行の高さ（１時間＝18ドット、CTimeRowHeaderと合わせる）
        /// </summary>
        private const int DISP_ROW_HEIGHT = 3;

        /// <summary>
        /// 列ヘッダの高さ（CTimeRowHeaderの0:00の位置と合わせる）
        /// </summary>
        private const int COLUMN_HEADER_HEIGHT = 22;

        /// <summary>
        /// グレーアウト時の色
        /// </summary>
        private static readonly Color GRAY_OUT_COLOR = Color.LightGray;

        #endregion

        #region メンバ変数

        /// <summary>
        /// 動作モード（AT-1000／ネットワーク機能付き）
        /// </summary>
        public ActionMode _ActionMode;

        /// <summary>
        /// ステップ選択動作の取り消し（StepSelectCheckRequest の受け手が true にすると選択しない）
        /// </summary>
        public bool _CancelStepSelect;

        /// <summary>
        /// Step whose drag handles respond to mouse down; -1 means none. Set it through
        /// EditStepIndex so listeners hear of the change.
        /// </summary>
        private int _EditStepIndex = -1;
        /// <summary>
        /// Backing field for GrayOut; while true, rows paint gray and mouse down is ignored.
        /// </summary>
        private bool _GrayOut;
        /// <summary>
        /// First minute of the 10-minute row last pressed, or -1.
        /// </summary>
        private int _MouseDownRowIndex = -1;

        /// <summary>
        /// 選択中（強調表示）のステップのindex
        /// </summary>
        private int _SelectStepIndex = -1;

        /// <summary>
        /// 選択開始時刻の行インデックス
        /// </summary>
        private int _SelStartRowIndex = -1;

        /// <summary>
        /// 選択終了時刻の行インデックス
        /// </summary>
        private int _SelEndRowIndex = -1;

        /// <summary>
        /// ドラッグ中の修正方法
        /// </summary>
        private AdjustMode _DragMode = AdjustMode.NewStepSelect;

        /// <summary>
        /// 両端ドラッグ時のマウス位置とステップ開始時刻の差（分）
        /// </summary>
        private int _DragOffset;

        #endregion

        #region プロパティ

        /// <summary>
        /// 編集状態のstepIndex（変更時に EditStepIndexChanged を通知）
        /// </summary>
        public int EditStepIndex
        {
            get { return _EditStepIndex; }
            set
            {
                // Only a real change raises EditStepIndexChanged, so setting the same step on
                // repeated clicks stays silent.
                if (_EditStepIndex != value)
                {
                    _EditStepIndex = value;
                    this.OnEditStepIndexChanged(EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// グレーアウト表示（パターン未選択時など）
        /// </summary>
        public bool GrayOut
        {
            get { return _GrayOut; }
            set
            {
                _GrayOut = value;
                // Changing the flag alone would not repaint; SetColor swaps the background and
                // invalidates so every row is recoloured.
                this.SetColor();
            }
        }

        /// <summary>
        /// 例外をトレースログに出力する
        /// </summary>
        public bool IsOutputErrorLog { get; set; }

        /// <summary>
        /// 時刻修正をトレースログに出力する
        /// </summary>
        public bool IsOutputTraceLog { get; set; }

        /// <summary>
        /// パターン時刻リスト（１分１行、indexが行インデックス）
        /// </summary>
        public List<DgvPatternList> ListPattern { get; set; }

        /// <summary>
        /// 表示用パターン時刻リスト（10分１行）
        /// </summary>
        public List<DgvPatternList> ListPattern10 { get; set; }

        /// <summary>
        /// ステップリスト（開始時刻順）
        /// </summary>
        public List<DgvStepList> ListStep { get; set; }

        /// <summary>
        /// マウスを押した行の行インデックス（分）
        /// </summary>
        public int MouseDownRowIndex
        {
            get { return _MouseDownRowIndex; }
            set { _MouseDownRowIndex = value; }
        }

        /// <summary>
        /// ドラッグによる時刻修正の状態（Set：修正中、Already：修正済み）
        /// </summary>
        public MoveUpStatus MoveUp { get; set; }

        /// <summary>
        /// 修正前の開始時刻（時）
        /// </summary>
        public int MoveUpStartHour { get; set; }

        /// <summary>
        /// 修正前の開始時刻（分）
        /// </summary>
        public int MoveUpStartMin { get; set; }

        /// <summary>
        /// 修正前の終了時刻（時）
        /// </summary>
        public int MoveUpEndHour { get; set; }

        /// <summary>
        /// 修正前の終了時刻（分）
        /// </summary>
        public int MoveUpEndMin { get; set; }

        /// <summary>
        /// 表示の種類
        /// </summary>
        public UseModeType UseType { get; set; }

        /// <summary>
        /// パターン時刻リスト（１分１行）のデータソース
        /// 表示には DataSource10 を使います。
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public new object DataSource { get; set; }

        /// <summary>
        /// 表示用パターン時刻リスト（10分１行）のデータソース
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource10 { get; set; }

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CPatternTimeTable()
        {
            InitializeComponent();
        }

        #region パブリックメソッド

        /// <summary>
        /// 表示の初期設定
        /// </summary>
        /// <param name="useType">表示の種類</param>
        public void SetDefalutPatternList(UseModeType useType)
        {
            this.UseType = useType;
            this.ColumnHeadersHeight = COLUMN_HEADER_HEIGHT;
            // A row's height cannot go below its MinimumHeight, so both get the same value.
            this.RowTemplate.MinimumHeight = DISP_ROW_HEIGHT;
            this.RowTemplate.Height = DISP_ROW_HEIGHT;
            // Mouse and drag state is reset so nothing from an earlier use carries over.
            this.MouseDownRowIndex = -1;
            this.MoveUp = MoveUpStatus.Non;
            this._DragMode = AdjustMode.NewStepSelect;
        }

        /// <summary>
        /// パターンリスト表示
        /// DataSource、DataSource10、ListStep をセットしてから呼び出して下さい。
        /// </summary>
        public void DispPatternList()
        {
            // Either source may be a BindingSource or the list itself; if DataSource is neither,
            // ListPattern is null and ApplyStepList returns without changes.
            this.ListPattern = ToPatternList(this.DataSource);
            this.ListPattern10 = ToPatternList(this.DataSource10);

            // ステップの時刻・色をパターン時刻リストへ反映
            this.ApplyStepList();

            // Only the 10-minute list is bound to the grid; this class never passes its own
            // DataSource to the base, so the minute list is not displayed.
            base.DataSource = this.DataSource10;
        }

        /// <summary>
        /// セル色やコントロール色の設定
        /// 行の色は CellFormatting で、その行の先頭の分のステップの色（選択中は濃く）を付けます。
        /// </summary>
        public void SetColor()
        {
            this.BackgroundColor = _GrayOut ? GRAY_OUT_COLOR : SystemColors.Window;
            // Invalidate causes a repaint, and each painted cell passes through OnCellFormatting,
            // where the row colours are actually chosen.
            this.Invalidate();
        }

        /// <summary>
        /// 列ヘッダの文字列を設定する
        /// </summary>
        /// <param name="text">列ヘッダの文字列</param>
        public void SetRowIndexColHeaderText(string text)
        {
            this.colRowIndex.HeaderText = text;
        }

        /// <summary>
        /// デリゲートの追加
        /// </summary>
        /// <param name="formKbn">画面区分</param>
        public void AddEventHandle(FormKbn formKbn)
        {
            // 二重登録しないよう、一度解除してから登録
            this.RemoveEventHandle(formKbn);

            // PATTERN_LIST（一覧表示）はマウス操作なし
            if (formKbn == FormKbn.PATTERN_EDIT)
            {
                this.CellMouseDown += PatternEdit_CellMouseDown;
                this.CellMouseMove += PatternEdit_CellMouseMove;
                this.CellMouseUp += PatternEdit_CellMouseUp;
            }
        }

        /// <summary>
        /// デリゲートの削除
        /// </summary>
        /// <param name="formKbn">画面区分</param>
        public void RemoveEventHandle(FormKbn formKbn)
        {
            // Removing a handler that was never attached has no effect on a C# event, which lets
            // AddEventHandle call this first.
            if (formKbn == FormKbn.PATTERN_EDIT)
            {
                this.CellMouseDown -= PatternEdit_CellMouseDown;
                this.CellMouseMove -= PatternEdit_CellMouseMove;
                this.CellMouseUp -= PatternEdit_CellMouseUp;
            }
        }

        /// <summary>
        /// ステップの選択を解除します（時間選択範囲はそのまま）
        /// </summary>
        public void ClearSelect()
        {
            _SelectStepIndex = -1;
            // The grid's own row selection is cleared, but the time range fields are kept, so rows
            // in that range stay darkened.
            base.ClearSelection();
            this.SetColor();
        }

        /// <summary>
        /// 時間選択範囲を解除します（ステップの選択はそのまま）
        /// </summary>
        public void ClearSelStartEnd()
        {
            _SelStartRowIndex = -1;
            _SelEndRowIndex = -1;
            this.SetColor();
        }

        /// <summary>
        /// 時間選択範囲を表の選択行から設定します
        /// 選択行がない時は、選択が一切ない状態（開始・終了とも-1）にします。
        /// </summary>
        public void SetSelStartEnd()
        {
            // Each selected display row's bound item covers 10 minutes starting at its RowIndex.
            List<DgvPatternList> rows = this.SelectedRows.Cast<DataGridViewRow>()
                                            .Select(x => x.DataBoundItem as DgvPatternList)
                                            .Where(x => x != null)
                                            .ToList();
            if (rows.Count == 0)
            {
                _SelStartRowIndex = -1;
                _SelEndRowIndex = -1;
            }
            else
            {
                _SelStartRowIndex = rows.Min(x => x.RowIndex);
                // The end is the last minute of the highest selected row, e.g. rows at 60 and 80
                // give 60 to 89; Math.Min stops the final row's range at the last minute index.
                _SelEndRowIndex = Math.Min(rows.Max(x => x.RowIndex) + DISP_ROW_MINUTE, Const.PATTERNLIST_ROW_CNT) - 1;
            }
            this.SetColor();
        }

        /// <summary>
        /// ステップを選択し、その開始～終了時刻を時間選択範囲にします
        /// </summary>
        /// <param name="stepIndex">ステップリストのindex（範囲外の時は何もしません）</param>
        public void SelectStepByStepIndex(int stepIndex)
        {
            // A null list or out-of-range index leaves the current selection as it is.
            if (this.ListStep == null || stepIndex < 0 || this.ListStep.Count <= stepIndex)
            {
                return;
            }

            _SelectStepIndex = stepIndex;
            // Uses EndRowIndex as ApplyStepList last derived it; nothing is recomputed here.
            _SelStartRowIndex = this.ListStep[stepIndex].StartRowIndex;
            _SelEndRowIndex = this.ListStep[stepIndex].EndRowIndex;
            this.SetColor();
        }

        /// <summary>
        /// 選択開始時刻の行インデックスを取得する（選択なしは-1）
        /// </summary>
        public int GetSelectStartRowIndex()
        {
            return _SelStartRowIndex;
        }

        /// <summary>
        /// 選択終了時刻の行インデックスを取得する（選択なしは-1）
        /// </summary>
        public int GetSelectEndRowIndex()
        {
            return _SelEndRowIndex;
        }

        /// <summary>
        /// ステップの時刻を修正し、パターン時刻リストに反映します。
        /// Start：開始時刻を afterRowIndex に（前のステップの終了も変わる。最初のステップは0:00固定）
        /// End：終了時刻を afterRowIndex に（次のステップの開始も変わる。最後のステップは24:00固定）
        /// Both：開始・終了を afterRowIndex - beforeRowIndex 分ずらす（最初・最後のステップは不可）
        /// どの場合も前後のステップは１分以上残るように時刻を丸めます。
        /// </summary>
        /// <param name="stepIndex">修正するステップのindex</param>
        /// <param name="mode">修正する端</param>
        /// <param name="beforeRowIndex">修正前の行インデックス</param>
        /// <param name="afterRowIndex">修正後の行インデックス</param>
        /// <param name="trigger">修正のきっかけ（StepList：ステップ一覧からの時は修正したステップを選択）</param>
        public void AdjustStepTime(int stepIndex, AdjustMode mode, int beforeRowIndex, int afterRowIndex, AdjustTrigger trigger)
        {
            // For an invalid step index nothing changes, and there is no reselect or repaint.
            if (this.ListStep == null || stepIndex < 0 || this.ListStep.Count <= stepIndex)
            {
                return;
            }

            // 終了時刻を最新にしてから修正する
            this.ApplyStepList();

            // prev and next are null at the list ends; the cases below use that to keep the first
            // step's start and the last step's end fixed.
            DgvStepList step = this.ListStep[stepIndex];
            DgvStepList prev = 0 < stepIndex ? this.ListStep[stepIndex - 1] : null;
            DgvStepList next = stepIndex + 1 < this.ListStep.Count ? this.ListStep[stepIndex + 1] : null;

            switch (mode)
            {
                case AdjustMode.Start:
                    if (prev == null)
                    {
                        return;
                    }
                    // The bounds keep prev at least one minute (it ends at the new start − 1) and
                    // the step non-empty. E.g. prev at 300, step 360–719, target 200 → 301, so
                    // prev covers only minute 300.
                    step.StartRowIndex = Clamp(afterRowIndex, prev.StartRowIndex + 1, step.EndRowIndex);
                    break;

                case AdjustMode.End:
                    if (next == null)
                    {
                        return;
                    }
                    // A step's end exists only as next's start − 1, so moving the end moves next's
                    // start. E.g. step 360–719, next 720–899, target 950 → clamped to 898; next
                    // starts at 899 and keeps one minute.
                    next.StartRowIndex = Clamp(afterRowIndex, step.StartRowIndex, next.EndRowIndex - 1) + 1;
                    break;

                case AdjustMode.Both:
                    if (prev == null || next == null)
                    {
                        return;
                    }
                    // Shifts the whole step by the drag distance and keeps its length; the bounds
                    // keep prev and next one minute each. E.g. prev 300–359, step 360–719, next
                    // 720–899: +300 is capped at 899−1−719 = 179, giving 539–898; the lowest
                    // allowed shift is 301−360 = −59.
                    int delta = Clamp(afterRowIndex - beforeRowIndex,
                                      prev.StartRowIndex + 1 - step.StartRowIndex,
                                      next.EndRowIndex - 1 - step.EndRowIndex);
                    // Moving next's start together with the step's start also moves the step's end
                    // once ApplyStepList re-derives it; prev's end follows the new start the same
                    // way.
                    step.StartRowIndex += delta;
                    next.StartRowIndex += delta;
                    break;

                default:
                    return;
            }

            // Re-derives every end and refills the minute list, so the times logged and selected
            // below reflect the edit.
            this.ApplyStepList();

            if (this.IsOutputTraceLog)
            {
                Utility.WriteTraceLog(string.Format("AdjustStepTime step={0} mode={1} {2}->{3} ({4}) {5}-{6}",
                    stepIndex, mode, beforeRowIndex, afterRowIndex, trigger, step.StartTime, step.EndTime));
            }

            // Reselecting moves the time range to the step's new times; otherwise the repaint
            // shows the new colours but keeps the old range.
            if (trigger == AdjustTrigger.StepList || _SelectStepIndex == stepIndex)
            {
                this.SelectStepByStepIndex(stepIndex);
            }
            else
            {
                this.SetColor();
            }
        }

        #endregion

        #region イベント

        /// <summary>
        /// 編集状態のstepIndexの変更通知
        /// </summary>
        public event EventHandler EditStepIndexChanged;

        /// <summary>
        /// 編集状態のstepIndexの変更通知
        /// </summary>
        protected virtual void OnEditStepIndexChanged(EventArgs e)
        {
            if (this.EditStepIndexChanged != null)
                this.EditStepIndexChanged(this, e);
        }

        /// <summary>
        /// ステップ選択前の確認要求（受け手は _CancelStepSelect を true にして選択を取り消せる）
        /// </summary>
        public event EventHandler StepSelectCheckRequest;

        /// <summary>
        /// ステップ選択前の確認要求
        /// </summary>
        protected virtual void OnStepSelectCheckRequest(EventArgs e)
        {
            // The event is raised synchronously, so a handler's write to _CancelStepSelect is
            // visible as soon as this call returns.
            if (this.StepSelectCheckRequest != null)
                this.StepSelectCheckRequest(this, e);
        }

        /// <summary>
        /// 行の色付け（値は表示しない）
        /// </summary>
        protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            base.OnCellFormatting(e);

            // Skips header cells and row indices outside the current rows.
            if (e.RowIndex < 0 || this.Rows.Count <= e.RowIndex)
            {
                return;
            }

            DgvPatternList item = this.Rows[e.RowIndex].DataBoundItem as DgvPatternList;
            if (item == null)
            {
                return;
            }

            Color color = this.GetRowColor(item);
            // Cell text is blanked; the column exists only to carry RowIndex for binding.
            e.Value = string.Empty;
            e.FormattingApplied = true;
            e.CellStyle.BackColor = color;
            // The selection colour equals the back colour so the grid's built-in highlight never
            // shows; GetRowColor's darkening is the only selection cue.
            e.CellStyle.SelectionBackColor = color;
        }

        /// <summary>
        /// マウスを押した時：編集中ステップの上ならドラッグによる時刻修正を開始、
        /// それ以外はその時刻のステップを選択（StepSelectCheckRequest で取り消し可）
        /// </summary>
        private void PatternEdit_CellMouseDown(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.EventTryCatch(() =>
            {
                // Presses with other buttons, presses on the header, presses while grayed out, and
                // presses with no step list are all ignored.
                if (e.Button != MouseButtons.Left || e.RowIndex < 0 || _GrayOut || this.ListStep == null)
                {
                    return;
                }

                DgvPatternList item = this.Rows[e.RowIndex].DataBoundItem as DgvPatternList;
                if (item == null)
                {
                    return;
                }

                int rowStart = item.RowIndex;
                // The clicked row spans 10 minutes; e.g. row 400 covers 400–409.
                int rowEnd = item.RowIndex + DISP_ROW_MINUTE - 1;

                // Every press resets the drag state; a press that starts no drag leaves MoveUp at
                // Non, so later moves are ignored.
                this.MouseDownRowIndex = item.RowIndex;
                this.MoveUp = MoveUpStatus.Non;
                _DragMode = AdjustMode.NewStepSelect;

                if (0 <= _EditStepIndex && _EditStepIndex < this.ListStep.Count)
                {
                    DgvStepList step = this.ListStep[_EditStepIndex];

                    // The press hits the step being edited when that step's minutes overlap the
                    // clicked row's 10 minutes.
                    if (step.StartRowIndex <= rowEnd && rowStart <= step.EndRowIndex)
                    {
                        bool first = _EditStepIndex == 0;
                        bool last = _EditStepIndex == this.ListStep.Count - 1;

                        // 開始時刻の行→開始、終了時刻の行→終了、途中→両端
                        if (!first && rowStart <= step.StartRowIndex)
                        {
                            // Checked first, so a short step whose start and end fall in one row
                            // resolves to Start; the first step never gets Start, which keeps its
                            // start fixed.
                            _DragMode = AdjustMode.Start;
                        }
                        else if (!last && step.EndRowIndex <= rowEnd)
                        {
                            // The last step never gets End, which keeps its end fixed at the last
                            // minute.
                            _DragMode = AdjustMode.End;
                        }
                        else if (!first && !last)
                        {
                            // E.g. step 360–719 pressed at row 400 is neither the start row nor
                            // the end row, so Both; for the first or last step a middle press
                            // stays NewStepSelect and does nothing.
                            _DragMode = AdjustMode.Both;
                        }

                        if (_DragMode != AdjustMode.NewStepSelect)
                        {
                            int hour = 0;
                            int minute = 0;

                            // The offset keeps the pressed point at the same distance from the
                            // start while dragging; e.g. 400 − 360 = 40.
                            _DragOffset = item.RowIndex - step.StartRowIndex;
                            this.MoveUp = MoveUpStatus.Set;
                            // Saves the times from before the drag as hour and minute; mouse up
                            // compares against this snapshot to tell whether anything changed.
                            Utility.RowIndexToHourMinute(step.StartRowIndex, ref hour, ref minute, TimeDiv.Start);
                            this.MoveUpStartHour = hour;
                            this.MoveUpStartMin = minute;
                            Utility.RowIndexToHourMinute(step.EndRowIndex, ref hour, ref minute, TimeDiv.End);
                            this.MoveUpEndHour = hour;
                            this.MoveUpEndMin = minute;
                        }
                        // A press on the edit step never selects another step, even when no drag
                        // mode applies.
                        return;
                    }
                }

                // 他のステップの選択
                if (item.StepIndex < 0)
                {
                    // Rows before the first step have StepIndex -1, so clicking them selects
                    // nothing.
                    return;
                }

                // Cleared before asking so a true left from an earlier press cannot cancel this
                // one, and cleared again after a cancel for the same reason.
                _CancelStepSelect = false;
                this.OnStepSelectCheckRequest(EventArgs.Empty);
                if (_CancelStepSelect)
                {
                    _CancelStepSelect = false;
                    return;
                }

                // EditStepIndex is set first, so EditStepIndexChanged listeners run before the
                // selection and time range move to the step.
                this.EditStepIndex = item.StepIndex;
                this.SelectStepByStepIndex(item.StepIndex);
            });
        }

        /// <summary>
        /// ドラッグ中：編集中ステップの時刻をマウス位置に合わせて修正
        /// </summary>
        private void PatternEdit_CellMouseMove(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.EventTryCatch(() =>
            {
                // A move counts only while a press on the edit step has started a drag and the
                // left button is still down.
                if (this.MoveUp != MoveUpStatus.Set || e.Button != MouseButtons.Left || e.RowIndex < 0)
                {
                    return;
                }

                DgvPatternList item = this.Rows[e.RowIndex].DataBoundItem as DgvPatternList;
                if (item == null || _EditStepIndex < 0 || this.ListStep.Count <= _EditStepIndex)
                {
                    return;
                }

                DgvStepList step = this.ListStep[_EditStepIndex];

                switch (_DragMode)
                {
                    case AdjustMode.Start:
                        // The start snaps to the first minute of the row under the pointer; no
                        // call is made while the pointer stays on the same row.
                        if (item.RowIndex != step.StartRowIndex)
                        {
                            this.AdjustStepTime(_EditStepIndex, AdjustMode.Start, step.StartRowIndex, item.RowIndex, AdjustTrigger.PatternList);
                        }
                        break;
                    case AdjustMode.End:
                        // The end snaps to the last minute of the row under the pointer, e.g. row
                        // 700 → 709.
                        int end = item.RowIndex + DISP_ROW_MINUTE - 1;
                        if (end != step.EndRowIndex)
                        {
                            this.AdjustStepTime(_EditStepIndex, AdjustMode.End, step.EndRowIndex, end, AdjustTrigger.PatternList);
                        }
                        break;
                    case AdjustMode.Both:
                        // Each call passes the step's current start as before, so AdjustStepTime
                        // shifts only by the remaining distance. E.g. offset 40 with the pointer
                        // at row 500 → start 460, a shift of 100 from 360.
                        int start = item.RowIndex - _DragOffset;
                        if (start != step.StartRowIndex)
                        {
                            this.AdjustStepTime(_EditStepIndex, AdjustMode.Both, step.StartRowIndex, start, AdjustTrigger.PatternList);
                        }
                        break;
                }
            });
        }

        /// <summary>
        /// マウスを離した時：ドラッグで時刻が変わっていれば MoveUp を Already に
        /// </summary>
        private void PatternEdit_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.EventTryCatch(() =>
            {
                if (this.MoveUp == MoveUpStatus.Set)
                {
                    // Cleared first; it becomes Already only if the final times differ from the
                    // mouse-down snapshot.
                    this.MoveUp = MoveUpStatus.Non;
                    if (0 <= _EditStepIndex && _EditStepIndex < this.ListStep.Count)
                    {
                        DgvStepList step = this.ListStep[_EditStepIndex];
                        int startRow = 0;
                        int endRow = 0;
                        // The snapshot is converted back to row indices for the comparison, so
                        // dragging away and back to the original times leaves MoveUp at Non.
                        Utility.HourMinuteToRowIndex(this.MoveUpStartHour, this.MoveUpStartMin, ref startRow, TimeDiv.Start);
                        Utility.HourMinuteToRowIndex(this.MoveUpEndHour, this.MoveUpEndMin, ref endRow, TimeDiv.End);
                        if (step.StartRowIndex != startRow || step.EndRowIndex != endRow)
                        {
                            this.MoveUp = MoveUpStatus.Already;
                        }
                    }
                }
                // Reset on every release, including releases that never started a drag.
                _DragMode = AdjustMode.NewStepSelect;
            });
        }

        #endregion

        #region プライベートメソッド

        /// <summary>
        /// ステップリストの番号・終了時刻を付け直し、パターン時刻リストの各分にステップ・色を反映する
        /// 最初のステップより前の分はステップなし（-1）になります。
        /// </summary>
        private void ApplyStepList()
        {
            // Nothing happens until both lists exist; DispPatternList sets ListPattern from the
            // data source.
            if (this.ListStep == null || this.ListPattern == null)
            {
                return;
            }

            // Every minute is cleared first, so minutes no step covers end up unassigned with the
            // default colour.
            foreach (DgvPatternList row in this.ListPattern)
            {
                row.StepIndex = -1;
                row.MessageChannel = Const.MESSAGE_CHANNEL_ID_UNSET;
                row.ViewColor = ProgramBase.DEFAULT_MESSAGE_VIEWCOLOR;
            }

            for (int i = 0; i < this.ListStep.Count; i++)
            {
                DgvStepList step = this.ListStep[i];
                // Step numbers are 1-based positions and are renumbered on each pass, so they
                // follow list order after any change.
                step.StepNo = i + 1;
                // Each step runs to one minute before the next step's start, and the last step
                // runs to the final row. E.g. starts 0, 360, 1020 → ends 359, 1019 and the last
                // row index.
                step.EndRowIndex = (i + 1 < this.ListStep.Count ? this.ListStep[i + 1].StartRowIndex : Const.PATTERNLIST_ROW_CNT) - 1;

                // A start below 0 is raised to 0, and the loop stops at the list's length.
                for (int m = Math.Max(step.StartRowIndex, 0); m <= step.EndRowIndex && m < this.ListPattern.Count; m++)
                {
                    this.ListPattern[m].StepIndex = i;
                    this.ListPattern[m].MessageChannel = step.MessageChannel;
                    this.ListPattern[m].ViewColor = step.ViewColor;
                }
            }
        }

        /// <summary>
        /// 行の色（グレーアウト、選択中ステップ・時間選択範囲は濃い色）
        /// </summary>
        private Color GetRowColor(DgvPatternList item)
        {
            if (_GrayOut)
            {
                return GRAY_OUT_COLOR;
            }

            // ViewColor is read as 0xRRGGBB; higher bits are dropped and the colour is opaque.
            // E.g. 0xFF8000 → R 255, G 128, B 0.
            Color color = Color.FromArgb((item.ViewColor >> 16) & 0xFF, (item.ViewColor >> 8) & 0xFF, item.ViewColor & 0xFF);

            int rowEnd = item.RowIndex + DISP_ROW_MINUTE - 1;
            // Membership in the selected step is tested on the row's first minute only.
            bool inStep = 0 <= _SelectStepIndex && this.ListStep != null && _SelectStepIndex < this.ListStep.Count
                          && this.ListStep[_SelectStepIndex].StartRowIndex <= item.RowIndex
                          && item.RowIndex <= this.ListStep[_SelectStepIndex].EndRowIndex;
            // A row counts as in the time range when any of its 10 minutes overlaps it; e.g. range
            // 65–89 darkens rows 60, 70 and 80.
            bool inRange = 0 <= _SelStartRowIndex && _SelStartRowIndex <= rowEnd && item.RowIndex <= _SelEndRowIndex;

            if (inStep || inRange)
            {
                // The same small darkening applies whether the match came from the step or from
                // the range.
                color = ControlPaint.Dark(color, 0.05f);
            }

            return color;
        }

        /// <summary>
        /// データソースからパターン時刻リストを取り出す
        /// </summary>
        private static List<DgvPatternList> ToPatternList(object source)
        {
            BindingSource bindingSource = source as BindingSource;
            if (bindingSource != null)
            {
                // A BindingSource over some other type yields null rather than throwing.
                return bindingSource.DataSource as List<DgvPatternList>;
            }
            return source as List<DgvPatternList>;
        }

        /// <summary>
        /// 値を範囲内に丸める
        /// </summary>
        private static int Clamp(int value, int min, int max)
        {
            // If min exceeds max, the result is min.
            return Math.Max(min, Math.Min(max, value));
        }

        /// <summary>
        /// イベント処理を実行し、例外はエラーログに出力します。
        /// </summary>
        private void EventTryCatch(Action action)
        {
            // Works like clsBase.MethodTryCatch but is gated by this control's IsOutputErrorLog;
            // handler exceptions are logged as a warning and do not reach WinForms.
            try
            {
                action();
            }
            catch (Exception ex)
            {
                if (this.IsOutputErrorLog)
                {
                    Utility.WriteTraceLog(this.GetType().Name, ex);
                }
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0, ex.Message);
            }
        }

        #endregion
    }
}
