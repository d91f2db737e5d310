/*
 * Shows a group's day patterns and edits the selected pattern's name and steps, where each step is
 * a start minute of the day and a response message channel. ReadMessage builds the channel-to-name
 * and channel-to-color maps. ReadPattern loads the pattern rows, and DispPattern loads one
 * pattern's steps into _ListStep and saves a snapshot of them. The add, update and delete buttons
 * change _ListStep, and DispStep then pushes it to the timetable control uctPatternList and to the
 * step grid. IsChanged compares the current state with the snapshot before a switch or close
 * discards edits, and registration saves the steps through ToDayStep.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AT_1000.Base;
using AT_1000.Database;
using AT_1000.DisplayInterface;
using AT_1000.Entities;
using AT_1000.Logic;
using AT_1000.Share;

namespace AT_1000
{
    /// <summary>
    /// 日課パターン画面
    /// 日課パターン（最大20）の一覧と、選択したパターンの名前・ステップ（開始時刻と応答メッセージ、最大25）を編集し登録します。
    /// </summary>
    public partial class frmPatternList : frmWizardBase
    {
        #region メンバ変数

        /// <summary>
        /// 編集するグループ
        /// </summary>
        public int GroupId = ProgramBase.DEFAULT_GROUP_GROUPID;

        /// <summary>
        /// 編集するグループ名（グループ使用時に表示）
        /// </summary>
        public string GroupName;

        /// <summary>
        /// 日課パターンのロジック
        /// </summary>
        private CPatternListLogic _Logic = new CPatternListLogic();

        /// <summary>
        /// 応答メッセージ（チャネル→名前・表示色）
        /// </summary>
        private Dictionary<int, string> _MessageName = new Dictionary<int, string>();
        /// <summary>
        /// Filled by ReadMessage with the same keys as _MessageName; GetMessageColor falls back to
        /// the default view color for any other key.
        /// </summary>
        private Dictionary<int, int> _MessageColor = new Dictionary<int, int>();

        /// <summary>
        /// パターン一覧
        /// </summary>
        private List<T_DAYPATTERN> _PatternTbl = new List<T_DAYPATTERN>();

        /// <summary>
        /// 編集中のパターン（未選択は0）
        /// </summary>
        private int _EditPatternId;

        /// <summary>
        /// 読込時のパターン名・ステップ（変更有無の判定用）
        /// </summary>
        private string _LoadedPatternName = string.Empty;
        /// <summary>
        /// Holds the steps in the same ToDayStep shape that IsChanged builds from _ListStep, so the
        /// two lists compare field by field.
        /// </summary>
        private List<T_DAYSTEP> _LoadedStep = new List<T_DAYSTEP>();

        /// <summary>
        /// 時刻表・ステップ一覧の表示データ
        /// </summary>
        private List<DgvPatternList> _ListPattern;
        /// <summary>
        /// Kept in start-row order with its first step at row 0. The same list object is handed to
        /// uctPatternList and to the binding source, so it is cleared and refilled in place and
        /// never replaced.
        /// </summary>
        private List<DgvStepList> _ListStep = new List<DgvStepList>();
        /// <summary>
        /// List&lt;T&gt; raises no change notifications, so every in-place edit of _ListStep must
        /// be followed by ResetBindings for dgvStep to show it.
        /// </summary>
        private BindingSource _StepBindingSource = new BindingSource();

        #endregion

        #region NewFrm

        /// <summary>
        /// フォームのコンストラクタ
        /// </summary>
        public frmPatternList()
        {
            InitializeComponent();

            // 編集メニューから開く画面（ウィザードは使わない）
            WizardVisible = false;
            this.BackgroundImage = Properties.Resources.AT1000最上部帯;
        }

        #endregion

        #region Event

        /// <summary>
        /// フォームロードイベント処理
        /// </summary>
        private void frmPatternList_Load(object sender, EventArgs e)
        {
            try
            {
                // The group name label only appears when group use is on; otherwise GroupName is
                // not shown.
                if (ProgramBase._stInitSelect.GroupUse)
                {
                    lblGroupName.Text = GroupName;
                    lblGroupName.Visible = true;
                }

                // 応答メッセージ（0：停止、1～：メッセージ）
                this.ReadMessage();
                Utility.SetCombobox(cmbMessage, Utility.ConvertDictionaryToDataTable(_MessageName));
                // Starts with no message chosen; CheckStepInput rejects a null selection, so a
                // step can't be added until the user picks one.
                cmbMessage.SelectedIndex = -1;

                // パターン名の定型文
                List<T_SETTING> fixedNames = _Logic.GetFixedPatternName();
                if (fixedNames != null)
                {
                    // The fixed names are only suggestions; registration reads
                    // cmbPatternName.Text, so free text is accepted too.
                    cmbPatternName.Items.AddRange(fixedNames.Select(x => (object)x.KeyValue).ToArray());
                }

                // The binding has to exist before DispPattern runs, because DispStep calls
                // ResetBindings on it.
                _StepBindingSource.DataSource = _ListStep;
                dgvStep.DataSource = _StepBindingSource;

                // Paired with RemoveEventHandle in FormClosed.
                uctPatternList.AddEventHandle();

                this.ReadPattern();
                // Shows the first pattern. With no patterns, id 0 matches nothing, so DispPattern
                // clears the selection and disables the edit group.
                this.DispPattern(_PatternTbl.Count > 0 ? _PatternTbl[0].PatternId : 0);
            }
            catch (Exception ex)
            {
                // "初期表示に失敗しました。"
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO3, CMessageDlg.SubCode.EXCEPT, "AT-1000データ入力ソフト", ex.Message);
            }
        }

        /// <summary>
        /// フォームクロージングイベント処理（未登録の変更があれば確認）
        /// </summary>
        private void frmPatternList_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing with unregistered edits asks whether to discard them.
            if (this.IsChanged())
            {
                // [入力内容を破棄してよろしいですか？]
                if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO23, 0) != DialogResult.Yes)
                {
                    // Setting NextForm to NONE keeps a navigation button's choice from taking
                    // effect when the close is cancelled.
                    e.Cancel = true;
                    NextForm = TabForm.NONE;
                }
            }
        }

        /// <summary>
        /// フォームクローズイベント処理
        /// </summary>
        private void frmPatternList_FormClosed(object sender, FormClosedEventArgs e)
        {
            uctPatternList.RemoveEventHandle();
        }

        /// <summary>
        /// フォーメッセージ処理
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        /// <summary>
        /// パターン一覧クリック：そのパターンを編集（未登録の変更があれば確認）
        /// </summary>
        private void dgvPattern_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Rejects header clicks (RowIndex -1) and rows beyond the loaded pattern list.
            if (e.RowIndex < 0 || _PatternTbl.Count <= e.RowIndex)
            {
                return;
            }

            int patternId = _PatternTbl[e.RowIndex].PatternId;
            // A second click on the pattern being edited does not reload it, so unsaved edits
            // stay.
            if (patternId == _EditPatternId)
            {
                return;
            }

            if (this.IsChanged() && CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO23, 0) != DialogResult.Yes)
            {
                // The grid has already moved its selection to the clicked row, so the edited
                // pattern's row is selected again.
                this.SelectPatternRow(_EditPatternId);
                return;
            }

            this.DispPattern(patternId);
        }

        /// <summary>
        /// ステップ一覧クリック：そのステップを選択
        /// </summary>
        private void dgvStep_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0 || _ListStep.Count <= e.RowIndex)
            {
                return;
            }

            // Keeps the control, the grid and the input fields on the same step.
            uctPatternList.EditStepIndex = e.RowIndex;
            uctPatternList.SelectPatternListStepByStepIndex(e.RowIndex);
            this.DispStepInput(e.RowIndex);
        }

        /// <summary>
        /// 時刻入力欄を離れた時：HHmm・H:mm を HH:mm に整形
        /// </summary>
        private void txtTime_Leave(object sender, EventArgs e)
        {
            TextBox textBox = (TextBox)sender;
            try
            {
                // FormatTime throws FormatException on non-digit text; the text is left as typed
                // so CheckStepInput reports it on add or update.
                textBox.Text = Utility.FormatTime(textBox.Text);
            }
            catch (FormatException)
            {
                // 数字以外はそのまま（登録時の入力チェックでエラー）
            }
        }

        /// <summary>
        /// 時刻表でステップが選択された時：ステップ一覧・入力欄を合わせる
        /// </summary>
        private void uctPatternList_EditStepIndexChanged(object sender, EventArgs e)
        {
            int stepIndex = uctPatternList.EditStepIndex;
            // Checked against the grid rows because the index comes from the control.
            if (0 <= stepIndex && stepIndex < dgvStep.Rows.Count)
            {
                dgvStep.ClearSelection();
                dgvStep.Rows[stepIndex].Selected = true;
                this.DispStepInput(stepIndex);
            }
        }

        /// <summary>
        /// 時刻表でステップを選択する前の確認：入力欄が変更されていれば破棄してよいか確認
        /// </summary>
        private void uctPatternList_StepSelectCheckRequest(object sender, EventArgs e)
        {
            if (this.IsStepInputChanged() && CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO23, 0) != DialogResult.Yes)
            {
                // Setting this flag tells the control to keep its current step instead of moving
                // to the new one.
                uctPatternList.CancelStepSelect = true;
            }
        }

        /// <summary>
        /// 時刻表でマウスを離した時：ドラッグで変わった時刻をステップ一覧・入力欄に反映
        /// </summary>
        private void uctPatternList_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // A drag changes StartRowIndex on the shared step objects directly, so only the grid
            // binding and the input fields need refreshing.
            _StepBindingSource.ResetBindings(false);
            this.DispStepInput(uctPatternList.EditStepIndex);
        }

        #endregion

        #region Click

        /// <summary>
        /// ステップ追加：入力した開始～終了時刻を入力した応答メッセージのステップにする
        /// （その時間帯にあったステップは上書き、終了時刻以降は元のステップが続く）
        /// </summary>
        private void btnStepAdd_Click(object sender, EventArgs e)
        {
            // Adds a step. Example with steps at rows 0 (stop), 480 (ch1) and 1020 (ch2), adding
            // rows 600 to 659 as ch3: after is the 480 step, nothing starts in 600 to 659, a 600
            // step with ch3 is added, and a 660 step with ch1 follows, giving 0, 480, 600, 660,
            // 1020.
            int startRow, endRow, channel;
            if (!this.CheckStepInput(out startRow, out endRow, out channel))
            {
                return;
            }

            // 元のステップ（開始時刻順）
            List<DgvStepList> steps = _ListStep.ToList();
            // Found before the removal, so the step that covers endRow+1 is taken from the
            // original list even when the removal overwrites it.
            DgvStepList after = steps.LastOrDefault(x => x.StartRowIndex <= endRow + 1);

            // 入力した時間帯に始まるステップは上書き
            steps.RemoveAll(x => startRow <= x.StartRowIndex && x.StartRowIndex <= endRow);
            steps.Add(this.NewStep(startRow, channel));

            // 終了時刻の次の分から元のステップを続ける
            if (endRow + 1 < Const.PATTERNLIST_ROW_CNT && !steps.Any(x => x.StartRowIndex == endRow + 1) && after != null)
            {
                steps.Add(this.NewStep(endRow + 1, after.MessageChannel));
            }

            // The limit is checked after the continuation step is counted; on rejection _ListStep
            // is left as it was.
            if (Const.STEP_CNT < steps.Count)
            {
                // [25ステップまでしか登録できません。]
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO29, 0);
                return;
            }

            _ListStep.Clear();
            // Refilled in place so the control and the binding source still see the same list.
            _ListStep.AddRange(steps.OrderBy(x => x.StartRowIndex));
            // Selects the step that was just added.
            int stepIndex = _ListStep.FindIndex(x => x.StartRowIndex == startRow);
            this.DispStep(stepIndex);
        }

        /// <summary>
        /// ステップ変更：選択中のステップの開始・終了時刻と応答メッセージを変更
        /// （時刻は前後のステップを越えない範囲で、最初のステップの開始は0:00、最後の終了は24:00のまま）
        /// </summary>
        private void btnStepUpdate_Click(object sender, EventArgs e)
        {
            // Works on the step selected in the timetable control; with none selected the button
            // does nothing.
            int stepIndex = uctPatternList.EditStepIndex;
            if (stepIndex < 0 || _ListStep.Count <= stepIndex)
            {
                return;
            }

            int startRow, endRow, channel;
            if (!this.CheckStepInput(out startRow, out endRow, out channel))
            {
                return;
            }

            DgvStepList step = _ListStep[stepIndex];
            // The message is changed before the times, so the redraw after the adjustments shows
            // the new channel.
            step.MessageChannel = channel;
            step.MessageName = this.GetMessageName(channel);
            step.ViewColor = this.GetMessageColor(channel);

            if (step.StartRowIndex != startRow)
            {
                // How the neighboring steps move is done by the control's AdjustStepTime, which
                // receives the old and new rows. The start is adjusted before the end.
                uctPatternList.AdjustStepTime(stepIndex, AdjustMode.Start, step.StartRowIndex, startRow, AdjustTrigger.StepList);
            }
            if (step.EndRowIndex != endRow)
            {
                uctPatternList.AdjustStepTime(stepIndex, AdjustMode.End, step.EndRowIndex, endRow, AdjustTrigger.StepList);
            }

            this.DispStep(stepIndex);
        }

        /// <summary>
        /// ステップ削除：選択中のステップを削除（その時間帯は前のステップが続く）
        /// </summary>
        private void btnStepDelete_Click(object sender, EventArgs e)
        {
            // Deletes the step selected in the timetable control after asking for confirmation.
            int stepIndex = uctPatternList.EditStepIndex;
            if (stepIndex < 0 || _ListStep.Count <= stepIndex)
            {
                return;
            }

            // [ステップを削除してよろしいですか？]
            if (CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO24, 0) != DialogResult.Yes)
            {
                return;
            }

            // The only step is turned into a stop instead of being removed, so a pattern always
            // keeps at least one step.
            if (_ListStep.Count == 1)
            {
                // 最後の１つは削除せず停止にする
                _ListStep[0].MessageChannel = Const.MESSAGE_CHANNEL_ID_STOP;
                _ListStep[0].MessageName = this.GetMessageName(Const.MESSAGE_CHANNEL_ID_STOP);
                _ListStep[0].ViewColor = this.GetMessageColor(Const.MESSAGE_CHANNEL_ID_STOP);
            }
            else
            {
                // ToDayStep stores only start times, so the removed step's period goes to the step
                // before it.
                _ListStep.RemoveAt(stepIndex);
                // 1日の始まりは必ずステップがあるように
                _ListStep[0].StartRowIndex = 0;
            }

            // No step is selected after a delete, and the input fields are cleared.
            this.DispStep(-1);
        }

        /// <summary>
        /// 登録：パターン名とステップを登録
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            // Needs a selected pattern (_EditPatternId is 0 when none).
            if (_EditPatternId <= 0)
            {
                return;
            }

            string patternName = cmbPatternName.Text;
            CInputCheckLogic check = new CInputCheckLogic();
            // The name is checked by the input rules first, then for characters that can't be
            // used; the first failure is shown and nothing is saved.
            if (!check.PatternName(patternName))
            {
                Utility.ShowExclamationMessageBox(check.ErrorMessage, this.Text);
                return;
            }

            string errChar = string.Empty;
            if (SoundLogic.CCommonLogic.ContainSpecialChar(patternName, ref errChar))
            {
                // [パターン名に使用できない文字が含まれています。]
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO9, 0, "AT-1000データ入力ソフト", errChar);
                return;
            }

            // The steps are saved with the current GroupId and _EditPatternId, with each end time
            // equal to its start time.
            _Logic.RegistPattern(GroupId, _EditPatternId, patternName, this.ToDayStep(_ListStep));

            // Reloading rebuilds the list, the usage marks and the snapshot from the saved data,
            // so IsChanged is false afterwards.
            this.ReadPattern();
            this.DispPattern(_EditPatternId);

            // [登録しました。]
            CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO44, 0);
        }

        /// <summary>
        /// パターン削除：選択中のパターンの名前とステップを消す
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (_EditPatternId <= 0)
            {
                return;
            }

            // [選択されたパターンはスケジュールで使用されています。削除してよろしいですか？]／[選択されたパターンを削除してよろしいですか？]
            CMessageDlg.MessageNo no = _Logic.IsUsePattern(GroupId, _EditPatternId) ? CMessageDlg.MessageNo.NO11 : CMessageDlg.MessageNo.NO10;
            if (CMessageDlg.ShowMessageDialog(this, no, 0) != DialogResult.Yes)
            {
                return;
            }

            _Logic.DeletePattern(GroupId, _EditPatternId);

            this.ReadPattern();
            // Shows the same id again; if the reloaded list no longer has that id, DispPattern
            // falls back to no selection.
            this.DispPattern(_EditPatternId);
        }

        /// <summary>
        /// コピー：選択中のパターン（登録済み）をコピー先のパターンへ
        /// </summary>
        private void btnCopy_Click(object sender, EventArgs e)
        {
            // SelectedValue is null when no destination is chosen, as after ReadPattern sets
            // SelectedIndex -1.
            if (_EditPatternId <= 0 || cmbCopyDestination.SelectedValue == null)
            {
                return;
            }

            int destination = (int)cmbCopyDestination.SelectedValue;
            T_DAYPATTERN source = _PatternTbl.FirstOrDefault(x => x.PatternId == _EditPatternId);
            // A pattern with an empty name in the loaded list counts as unregistered and can't be
            // copied.
            if (source == null || string.IsNullOrEmpty(source.PatternName))
            {
                // [コピー元のパターンは未登録のためコピーできません]
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO14, 0);
                return;
            }
            // Copying a pattern onto itself is ignored without a message.
            if (destination == _EditPatternId)
            {
                return;
            }

            // [コピー先のパターンはスケジュールで使用されています。コピーしてよろしいですか？]／[コピーしてよろしいですか？]
            CMessageDlg.MessageNo no = _Logic.IsUsePattern(GroupId, destination) ? CMessageDlg.MessageNo.NO13 : CMessageDlg.MessageNo.NO12;
            if (CMessageDlg.ShowMessageDialog(this, no, 0) != DialogResult.Yes)
            {
                return;
            }

            // The source name is passed along with both ids; afterwards the destination becomes
            // the edited pattern.
            _Logic.CopyPattern(GroupId, _EditPatternId, destination, source.PatternName);

            this.ReadPattern();
            this.DispPattern(destination);
        }

        /// <summary>
        /// スケジュールタブ：スケジュール画面へ切り替える
        /// </summary>
        private void btnScheduleEditTab_Click(object sender, EventArgs e)
        {
            // NextForm is set before Close so that FormClosing can reset it to NONE if the user
            // cancels.
            NextForm = TabForm.SCHEDULE_EDIT;
            Close();
        }

        /// <summary>
        /// 閉じる：編集メニューへ戻る
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // Same order as the schedule tab: choose the next form first, then close.
            NextForm = TabForm.EDIT_MENU;
            Close();
        }

        #endregion

        #region プライベート関数

        /// <summary>
        /// 応答メッセージ（チャネル0～MAX_MESSAGE_COUNT）の名前と表示色を読み込みます
        /// </summary>
        private void ReadMessage()
        {
            List<T_MESSAGE> messageTbl = new List<T_MESSAGE>();
            CDbTable_Message dba = new CDbTable_Message();
            // If the read fails, the form goes on with an empty table, so every channel gets an
            // empty name and the default color.
            if (!dba.ReadMessageTbl(ref messageTbl, false))
            {
                messageTbl = new List<T_MESSAGE>();
            }

            _MessageName.Clear();
            _MessageColor.Clear();
            // Channel 0 is the stop entry and does not come from the message table.
            _MessageName.Add(Const.MESSAGE_CHANNEL_ID_STOP, Const.DAY_PATTERN_MESSAGE_STOP);
            _MessageColor.Add(Const.MESSAGE_CHANNEL_ID_STOP, ProgramBase.DEFAULT_MESSAGE_VIEWCOLOR);

            for (int ch = 1; ch <= ProgramBase.MAX_MESSAGE_COUNT; ch++)
            {
                // The message row for a channel is found by an id that also depends on the current
                // ActMode.
                int messageId = SoundLogic.CCommonLogic.GetMessageId(ch, ProgramBase._stInitSelect.ActMode);
                T_MESSAGE message = messageTbl.FirstOrDefault(x => x.MessageId == messageId);
                string name = message == null || string.IsNullOrEmpty(message.MessageChannelName) ? string.Empty : message.MessageChannelName;
                // The channel is right-aligned in two places. Example: channel 3 with an empty
                // name becomes " 3 : ".
                _MessageName.Add(ch, string.Format("{0,2} : {1}", ch, name));
                _MessageColor.Add(ch, message == null ? ProgramBase.DEFAULT_MESSAGE_VIEWCOLOR : message.ViewColor);
            }
        }

        /// <summary>
        /// パターン一覧を読み込み表示します
        /// </summary>
        private void ReadPattern()
        {
            // A null result counts as empty; ids of 0 or less are dropped, and the rest are
            // ordered by id, so grid row n matches _PatternTbl[n].
            _PatternTbl = (_Logic.GetPattern(GroupId) ?? new List<T_DAYPATTERN>())
                            .Where(x => 0 < x.PatternId)
                            .OrderBy(x => x.PatternId)
                            .ToList();

            dgvPattern.Rows.Clear();
            foreach (T_DAYPATTERN pattern in _PatternTbl)
            {
                // A UseFlag of 1 shows a mark in the second column; any other value leaves it
                // blank.
                dgvPattern.Rows.Add(Utility.CreateDisplayPattern(pattern.PatternId, pattern.PatternName),
                                    pattern.UseFlag == 1 ? "○" : string.Empty);
            }

            // ToDictionary needs distinct PatternId values. The copy destination list includes the
            // pattern being edited, which btnCopy_Click ignores.
            Dictionary<int, string> destination = _PatternTbl.ToDictionary(x => x.PatternId, x => Utility.CreateDisplayPattern(x.PatternId, x.PatternName));
            Utility.SetCombobox(cmbCopyDestination, Utility.ConvertDictionaryToDataTable(destination));
            cmbCopyDestination.SelectedIndex = -1;
        }

        /// <summary>
        /// パターンを読み込み、名前・ステップ一覧・時刻表に表示します
        /// </summary>
        /// <param name="patternId">パターン（0：未選択）</param>
        private void DispPattern(int patternId)
        {
            T_DAYPATTERN pattern = _PatternTbl.FirstOrDefault(x => x.PatternId == patternId);
            // An unknown id, including 0, leaves no pattern under edit.
            _EditPatternId = pattern == null ? 0 : pattern.PatternId;
            _LoadedPatternName = pattern == null || pattern.PatternName == null ? string.Empty : pattern.PatternName;
            cmbPatternName.Text = _LoadedPatternName;

            // All of the group's steps are read and then filtered to this pattern, sorted by hour
            // and then minute.
            _LoadedStep = pattern == null ? new List<T_DAYSTEP>()
                          : (_Logic.GetDayStepInfo(GroupId) ?? new List<T_DAYSTEP>())
                              .Where(x => x.PatternId == patternId)
                              .OrderBy(x => x.StartHour).ThenBy(x => x.StartMinute)
                              .ToList();

            _ListStep.Clear();
            foreach (T_DAYSTEP dayStep in _LoadedStep)
            {
                int row = 0;
                // Steps whose time can't be converted, that fall past the last row, or that repeat
                // an earlier start row are dropped; the first of any duplicates is kept.
                if (Utility.HourMinuteToRowIndex(dayStep.StartHour, dayStep.StartMinute, ref row, TimeDiv.Start)
                    && row < Const.PATTERNLIST_ROW_CNT && !_ListStep.Any(x => x.StartRowIndex == row))
                {
                    _ListStep.Add(this.NewStep(row, dayStep.MessageChannel));
                }
            }
            // ステップのないパターンは1日停止
            if (_ListStep.Count == 0 || _ListStep[0].StartRowIndex != 0)
            {
                _ListStep.Insert(0, this.NewStep(0, Const.MESSAGE_CHANNEL_ID_STOP));
            }
            // 読込時の状態も表示と同じ形にしておく（変更有無の判定用）
            _LoadedStep = this.ToDayStep(_ListStep);

            // A fresh set of timetable rows is built for each pattern shown.
            _ListPattern = Enumerable.Range(0, Const.PATTERNLIST_ROW_CNT).Select(x => new DgvPatternList { RowIndex = x }).ToList();
            uctPatternList.ListPattern = _ListPattern;

            this.SelectPatternRow(_EditPatternId);
            // The edit controls are disabled when no pattern is selected.
            gpbPattern.Enabled = pattern != null;
            this.DispStep(-1);
        }

        /// <summary>
        /// ステップ一覧と時刻表を表示し直し、ステップを選択します
        /// </summary>
        /// <param name="stepIndex">選択するステップ（-1：選択なし）</param>
        private void DispStep(int stepIndex)
        {
            // The control gets the list and redraws before the grid binding is reset, so both show
            // the same steps.
            uctPatternList.ListStep = _ListStep;
            uctPatternList.DispPatternList();
            _StepBindingSource.ResetBindings(false);

            uctPatternList.ClearAllSelect();
            // The stored selection is cleared and then set before the step is highlighted.
            uctPatternList.EditStepIndex = stepIndex;
            uctPatternList.SelectPatternListStepByStepIndex(stepIndex);

            dgvStep.ClearSelection();
            if (0 <= stepIndex && stepIndex < dgvStep.Rows.Count)
            {
                dgvStep.Rows[stepIndex].Selected = true;
            }
            this.DispStepInput(stepIndex);
        }

        /// <summary>
        /// ステップの時刻・応答メッセージを入力欄に表示します（-1：空欄）
        /// </summary>
        private void DispStepInput(int stepIndex)
        {
            if (0 <= stepIndex && stepIndex < _ListStep.Count)
            {
                // Trimmed because the display strings may hold padding.
                txtStartTime.Text = _ListStep[stepIndex].StartTime.Trim();
                txtEndTime.Text = _ListStep[stepIndex].EndTime.Trim();
                cmbMessage.SelectedValue = _ListStep[stepIndex].MessageChannel;
            }
            else
            {
                txtStartTime.Text = string.Empty;
                txtEndTime.Text = string.Empty;
                cmbMessage.SelectedIndex = -1;
            }
        }

        /// <summary>
        /// ステップの入力チェック（開始・終了時刻、時刻の前後、応答メッセージ）
        /// </summary>
        private bool CheckStepInput(out int startRow, out int endRow, out int channel)
        {
            // The out values are set before any check, so a failed call returns -1 rows and the
            // unset channel.
            startRow = -1;
            endRow = -1;
            channel = Const.MESSAGE_CHANNEL_ID_UNSET;

            CInputCheckLogic check = new CInputCheckLogic();
            string startTime = txtStartTime.Text.Trim();
            string endTime = txtEndTime.Text.Trim();

            // Checked in a fixed order: start time, end time, their order, then the message; only
            // the first failure is shown.
            if (!check.StartTime(startTime))
            {
                // [開始時刻を入力してください。]
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO25, 0);
                return false;
            }
            if (!check.EndTime(endTime))
            {
                // [終了時刻を入力してください。]
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO26, 0);
                return false;
            }
            if (!check.TimeRange(startTime, endTime))
            {
                // [終了時刻が開始時刻より前になっています。]
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO28, 0);
                return false;
            }
            // The null case is passed on so that MessageChanel can reject it.
            int? selected = cmbMessage.SelectedValue == null ? (int?)null : (int)cmbMessage.SelectedValue;
            if (!check.MessageChanel(selected))
            {
                // [応答メッセージが選択されていません。]
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO27, 0);
                return false;
            }

            // The return values are not checked because the checks above already accepted both
            // times.
            Utility.HourMinuteToRowIndex(startTime, ref startRow, TimeDiv.Start);
            Utility.HourMinuteToRowIndex(endTime, ref endRow, TimeDiv.End);
            channel = selected.Value;
            return true;
        }

        /// <summary>
        /// パターン名・ステップが読込時から変更されているか
        /// </summary>
        private bool IsChanged()
        {
            // With no pattern under edit there is nothing to lose.
            if (_EditPatternId <= 0)
            {
                return false;
            }
            // Any difference in the name text, including a change in whitespace, counts as a
            // change.
            if (cmbPatternName.Text != _LoadedPatternName)
            {
                return true;
            }

            List<T_DAYSTEP> steps = this.ToDayStep(_ListStep);
            // Both lists are in start order, so the steps are compared by position. End fields are
            // not compared because ToDayStep copies them from the start.
            return steps.Count != _LoadedStep.Count
                || steps.Where((x, i) => x.StartHour != _LoadedStep[i].StartHour
                                      || x.StartMinute != _LoadedStep[i].StartMinute
                                      || x.MessageChannel != _LoadedStep[i].MessageChannel).Any();
        }

        /// <summary>
        /// ステップの入力欄が選択中のステップから変更されているか
        /// </summary>
        private bool IsStepInputChanged()
        {
            int stepIndex = uctPatternList.EditStepIndex;
            if (stepIndex < 0 || _ListStep.Count <= stepIndex)
            {
                return false;
            }

            DgvStepList step = _ListStep[stepIndex];
            int startRow = -1;
            int endRow = -1;
            // Row numbers are compared instead of text, so two ways of writing the same time count
            // as equal; text that can't be converted counts as a change.
            return !Utility.HourMinuteToRowIndex(txtStartTime.Text.Trim(), ref startRow, TimeDiv.Start) || startRow != step.StartRowIndex
                || !Utility.HourMinuteToRowIndex(txtEndTime.Text.Trim(), ref endRow, TimeDiv.End) || endRow != step.EndRowIndex
                || !(cmbMessage.SelectedValue is int) || (int)cmbMessage.SelectedValue != step.MessageChannel;
        }

        /// <summary>
        /// パターン一覧の行を選択します
        /// </summary>
        private void SelectPatternRow(int patternId)
        {
            dgvPattern.ClearSelection();
            // An id that is not in the list leaves no pattern row selected.
            int index = _PatternTbl.FindIndex(x => x.PatternId == patternId);
            if (0 <= index && index < dgvPattern.Rows.Count)
            {
                dgvPattern.Rows[index].Selected = true;
            }
        }

        /// <summary>
        /// ステップの表示データを作ります
        /// </summary>
        private DgvStepList NewStep(int startRow, int channel)
        {
            // The name and color come from the maps, so they follow the channel.
            return new DgvStepList
            {
                StartRowIndex = startRow,
                MessageChannel = channel,
                MessageName = this.GetMessageName(channel),
                ViewColor = this.GetMessageColor(channel)
            };
        }

        /// <summary>
        /// ステップの表示データを登録用の日課ステップにします（終了時刻は開始時刻と同じ）
        /// </summary>
        private List<T_DAYSTEP> ToDayStep(List<DgvStepList> steps)
        {
            // Example: row 605 becomes 10:05 (605 / 60 = 10, 605 % 60 = 5), and the end is set to
            // the same 10:05.
            return steps.Select(x => new T_DAYSTEP
            {
                GroupId = GroupId,
                PatternId = _EditPatternId,
                StartHour = x.StartRowIndex / 60,
                StartMinute = x.StartRowIndex % 60,
                EndHour = x.StartRowIndex / 60,
                EndMinute = x.StartRowIndex % 60,
                MessageChannel = x.MessageChannel
            }).ToList();
        }

        private string GetMessageName(int channel)
        {
            string name;
            // A channel missing from the map is shown as its number.
            return _MessageName.TryGetValue(channel, out name) ? name : channel.ToString();
        }

        private int GetMessageColor(int channel)
        {
            int color;
            // Unknown channels get the default view color.
            return _MessageColor.TryGetValue(channel, out color) ? color : ProgramBase.DEFAULT_MESSAGE_VIEWCOLOR;
        }

        #endregion
    }
}
