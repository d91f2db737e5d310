/*
 * Hosts a time row header beside a CPatternTimeTable and feeds the table the pattern and step
 * lists that callers store in ListPattern and ListStep. DispPatternList binds the full pattern
 * list through one BindingSource and the rows whose RowIndex is a multiple of 10 through a second.
 * Most other public members forward directly to the inner table, and the methods do so inside
 * MethodTryCatch. Events from the table are relayed through EventTryCatch to this control's own
 * events. Callers set both lists before DispPatternList and pair AddEventHandle with
 * RemoveEventHandle.
 */
using AT_1000.Base;
using AT_1000.DisplayInterface;
using AT_1000.Share;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace AT_1000.Control
{
    /// <summary>
    /// パターン編集・作成で使用
    /// </summary>
    public partial class CPatternList : ctlBase
    {
        /// <summary>
        /// Null until a caller assigns it; DispPatternList runs Where on it, so calling
        /// DispPatternList while it is null throws inside MethodTryCatch after the first data
        /// source has already been set.
        /// </summary>
        private List<DgvPatternList> _ListPattern;
        /// <summary>
        /// 編集時表示ステップ部分：ステップリスト取得セット
        /// </summary>
        public List<DgvStepList> ListStep
        {
            // Only stored here; the table receives this list in DispPatternList, so assigning a
            // new list has no effect on the display until DispPatternList runs again.
            get { return _ListStep; }
            set { _ListStep = value; }

        }
        private List<DgvStepList> _ListStep;
        /// <summary>
        /// 表示するパターン時刻リストを設定します
        /// </summary>
        /// <value>List<DgvPatternList>オブジェクト</value>
        public List<DgvPatternList> ListPattern
        {
            get { return _ListPattern; }
            set { _ListPattern = value; }
        }
        /// <summary>
        /// 編集状態のstepIndexを取得、変更を通知する
        /// </summary>
        /// <value>編集状態のstepIndex</value>
        public int EditStepIndex
        {
            // No local copy is kept: the value lives in the inner table, whose designer setting
            // starts it at -1.
            get { return uctPatternTimeTable.EditStepIndex; }
            set { uctPatternTimeTable.EditStepIndex = value; }
        }
        /// <summary>
        /// ステップ選択動作の取り消しプロパティ
        /// </summary>
        public bool CancelStepSelect
        {
            // Reads and writes the inner table's _CancelStepSelect field directly, without the
            // MethodTryCatch wrapper the methods use.
            get { return uctPatternTimeTable._CancelStepSelect; }
            set { uctPatternTimeTable._CancelStepSelect = value; }
        }

        /// <summary>
        /// bindingSource wraps the caller's list itself, while bindingSource10 gets a new list
        /// built by ToList on each DispPatternList call, so rows added to or removed from
        /// ListPattern later are not reflected in it until DispPatternList runs again.
        /// </summary>
        BindingSource bindingSource = new BindingSource();
        BindingSource bindingSource10 = new BindingSource();

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CPatternList()
        {
            // Must run first so that uctPatternTimeTable exists; the action mode is then copied
            // once at construction, so later changes to ProgramBase._stInitSelect.ActMode do not
            // reach this instance.
            InitializeComponent();
            // Pictureモード
            this.uctPatternTimeTable._ActionMode = ProgramBase._stInitSelect.ActMode;
        }
        /// <summary>
        /// パターン編集・作成開始時のEditStepIndex 初期化通知
        /// ※クラスの外に垂れ流すだけ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void uctPatternTimeTable_EditStepIndexChanged(object sender, System.EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                // The table's EventArgs are passed on unchanged, but OnEditStepIndexChanged raises
                // with this control as sender.
                this.OnEditStepIndexChanged(e);
            });
        }
        private void uctPatternTimeTable_CellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            this.EventTryCatch(() =>
            {
                // The table's selection is cleared before notifying, so CellMouseUp handlers run
                // with no cells selected; OnCellMouseUp ignores the sender and raises with this
                // control.
                this.uctPatternTimeTable.ClearSelection();
                this.OnCellMouseUp(sender, e);
            });
        }
        private void uctPatternTimeTable_StepSelectCheckRequest(object sender, System.EventArgs e)
        {
            this.EventTryCatch(() =>
            {
                // Unlike the other relays, the inner table's sender is passed through to
                // StepSelectCheckRequest handlers rather than this control.
                this.OnStepSelectCheckRequest(sender, e);
            });
        }
        /// <summary>
        /// パターンリスト表示
        /// </summary>
        public void DispPatternList()
        {
            // Order matters: the table is reset to SINGLE mode, given the step list and both data
            // sources, then drawn, and only after drawing are colors and the header text applied.
            this.MethodTryCatch(() => {
                // パターンリスト表示用、参照
                this.uctPatternTimeTable.SetDefalutPatternList(CPatternTimeTable.UseModeType.SINGLE);
                // ステップリスト表示、画面状態遷移
                this.uctPatternTimeTable.ListStep = _ListStep;
                // パターンリスト表示用、データソースセット
                this.bindingSource.DataSource = _ListPattern;
                // Keeps only rows whose RowIndex divides by 10, e.g. rows 0, 10 and 20 are kept
                // while 5 and 13 are dropped.
                this.bindingSource10.DataSource = _ListPattern.Where(x => 0 == x.RowIndex % 10).ToList();
                this.uctPatternTimeTable.DataSource = bindingSource;
                this.uctPatternTimeTable.DataSource10 = bindingSource10;
                // パターンリスト表示
                this.uctPatternTimeTable.DispPatternList();
                // 色設定
                this.uctPatternTimeTable.SetColor();
                this.uctPatternTimeTable.SetRowIndexColHeaderText("応答メッセージ");
            });
        }
        /// <summary>
        /// デリゲートの追加
        /// </summary>
        public void AddEventHandle()
        {
            // Registers with the PATTERN_EDIT form kind; RemoveEventHandle must pass the same kind
            // to undo it.
            this.MethodTryCatch(() => {
                // 画面遷移デリゲート登録
                this.uctPatternTimeTable.AddEventHandle(AT_1000.Share.FormKbn.PATTERN_EDIT);
            });
        }
        /// <summary>
        /// デリゲートの削除
        /// </summary>
        public void RemoveEventHandle()
        {
            this.MethodTryCatch(() => {
                // デリゲート解除
                this.uctPatternTimeTable.RemoveEventHandle(AT_1000.Share.FormKbn.PATTERN_EDIT);
            });

        }

        /// <summary>
        /// 全ての選択を解除
        /// </summary>
        public void ClearAllSelect()
        {
            // Clears both the cell selection and the selected time range, whereas ClearSelStartEnd
            // below clears only the range.
            this.MethodTryCatch(() => {
                // 選択をクリアします
                this.uctPatternTimeTable.ClearSelect();
                this.uctPatternTimeTable.ClearSelStartEnd();
            });
        }

        /// <summary>
        /// パターンリストにステップが選択されていなかったら以下処理をスキップします
        /// ステップの設定値と完全一致する時刻に選択を含める
        /// このメソッドを実行する前に、カレントセルにセットして下さい
        /// </summary>
        /// <param name="stepIndex">ステップリストのindex：-1の時に全ての選択を解除します</param>
        public void SelectPatternListStepByStepIndex(int stepIndex)
        {
            this.MethodTryCatch(() => {
                // Only -1 is treated as the clear signal; any other value, including other
                // negatives, goes to SelectStepByStepIndex. The clear branch calls ClearSelect
                // only and leaves the time range in place.
                if (stepIndex != -1)
                {
                    this.uctPatternTimeTable.SelectStepByStepIndex(stepIndex);
                }
                    // 選択をクリアします
                else
                    this.uctPatternTimeTable.ClearSelect();
            });
        }
        /// <summary>
        /// 時間選択範囲を解除する
        /// </summary>
        public void ClearSelStartEnd()
        {
            this.MethodTryCatch(() => {
                this.uctPatternTimeTable.ClearSelStartEnd();
            });
        }
        /// <summary>
        /// アクションモード[目標時間修正]時のみ　一日のすべてが色付け対象だと
        /// コントローラが認識するのを防ぐ為、選択が一切ない状態にさせる
        /// User.Patternクラスで必要
        /// </summary>
        public void SetSelStartEnd()
        {
            this.MethodTryCatch(() => {
                this.uctPatternTimeTable.SetSelStartEnd();
            });

        }
        /// <summary>
        /// セル色やコントロール色の設定
        /// </summary>
        public void SetColor()
        {
            this.MethodTryCatch(() => {
                this.uctPatternTimeTable.SetColor();
            });
        }
        /// <summary>
        /// 選択開始時刻の行インデックスを取得する
        /// </summary>
        /// <returns>int型</returns>
        public int GetSelectStartRowIndex()
        {
            // -1 is the default returned if the lambda exits before assigning result.
            int result = -1;
            this.MethodTryCatch(() => {
                result = this.uctPatternTimeTable.GetSelectStartRowIndex();
            });
            return result;
        }
        /// <summary>
        /// 選択終了時刻の行インデックスを取得する
        /// </summary>
        /// <returns>int型</returns>
        public int GetSelectEndRowIndex()
        {
            int result = -1;
            this.MethodTryCatch(() => {
                result = this.uctPatternTimeTable.GetSelectEndRowIndex();
            });
            return result;
        }
        /// <summary>
        /// ステップ編集文字列挿入→パターン時刻修正→ステップ編集文字列削除一連の処理。
        /// </summary>
        /// <param name="stepIndex">修正するステップのindex</param>
        /// <param name="mode"></param>
        /// <param name="beforeRowIndex"></param>
        /// <param name="afterRowIndex"></param>
        /// <param name="trigger"></param>
        public void AdjustStepTime(int stepIndex, AdjustMode mode, int beforeRowIndex, int afterRowIndex, AdjustTrigger trigger)
        {
            this.MethodTryCatch(() => {
                // All five arguments are forwarded unchanged; the insert, adjust and remove
                // sequence named in the summary happens in the inner table.
                this.uctPatternTimeTable.AdjustStepTime(stepIndex, mode, beforeRowIndex, afterRowIndex, trigger);
            });
        }
        /// <summary>
        /// 選択を解除する
        /// </summary>
        public void ClearSelection()
        {
            this.MethodTryCatch(() => {
                this.uctPatternTimeTable.ClearSelection();
            });
        }

        #region

        /// <summary>
        /// セルをマウスでクリックしたときのイベント
        /// </summary>
        public event DataGridViewCellMouseEventHandler CellMouseUp;
        [System.ComponentModel.Browsable(true)]// Designerで表示させる為
        protected virtual void OnCellMouseUp(object sender, DataGridViewCellMouseEventArgs e)
        {
            // With no subscribers nothing happens; the handlers always receive this control as
            // sender.
            if (CellMouseUp != null)
                CellMouseUp(this, e);
        }
        /// <summary>
        /// セルをマウスでクリックしたときのイベント
        /// </summary>
        public event DataGridViewCellMouseEventHandler CellMouseClick;
        [System.ComponentModel.Browsable(true)]// Designerで表示させる為
        protected virtual void OnCellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (CellMouseClick != null)
                CellMouseClick(this, e);
        }
        /// <summary>
        /// パターン編集・作成開始時のEditStepIndex 初期化通知
        /// </summary>
        public event EventHandler EditStepIndexChanged;
        /// <summary>
        /// パターン編集・作成開始時のEditStepIndex 初期化通知
        /// </summary>
        /// <param name="e"></param>
        [System.ComponentModel.Browsable(true)]// Designerで表示させる為
        protected void OnEditStepIndexChanged(System.EventArgs e)
        {
            // Not virtual, unlike the other raisers here, so derived classes cannot override it.
            if (this.EditStepIndexChanged != null)
                this.EditStepIndexChanged(this, e);
        }

        /// <summary>
        /// 選択解除を LineEditForm に申請する
        /// </summary>
        public event EventHandler MenuDeleteClick;
        /// <summary>
        /// 選択解除を LineEditForm に申請する
        /// </summary>
        [System.ComponentModel.Browsable(true)]// Designerで表示させる為
        protected virtual void OnMenuDeleteClick(System.EventArgs e)
        {
            if (this.MenuDeleteClick != null)
                this.MenuDeleteClick(this, e);
        }
        /// <summary>
        /// 選択解除を LineEditForm に申請する
        /// </summary>
        public event EventHandler StepSelectCheckRequest;
        /// <summary>
        /// 選択解除を LineEditForm に申請する
        /// </summary>
        [System.ComponentModel.Browsable(true)]// Designerで表示させる為
        protected virtual void OnStepSelectCheckRequest(object sender, System.EventArgs e)
        {
            // The sender given by the inner table is forwarded, so handlers see the table rather
            // than this control.
            if (this.StepSelectCheckRequest != null)
                StepSelectCheckRequest(sender, e);
        }
        #endregion
    }
}
