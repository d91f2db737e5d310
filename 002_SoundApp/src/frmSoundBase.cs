/*
 * Builds the channel list that the message editing screens show, and keeps it in step with
 * ChLogic.MesTbl, which the constructor loads once through ReadChannel. Each grid row is mapped to
 * a MesTbl index through _RowIndex. SelectedChannelId, the combo box helpers and name edits all
 * use that map to turn a row number back into a channel. In tab mode the entries are split between
 * two grids by MessageId; otherwise one grid lists every entry. Name edits are checked, written
 * into ChLogic and saved with WriteChannel, while _ListUpdating stops programmatic cell writes
 * from being handled as edits.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AT_1000;
using AT_1000.Base;
using AT_1000.SoundLogic;
using SoundApp.Control;
using SoundApp.SoundLogic;

namespace SoundApp
{
    /// <summary>
    /// メッセージ編集画面の基底クラス（機能切替メニューとチャネルリスト）
    /// </summary>
    public partial class frmSoundBase : frmWinProcBase
    {
        #region 定義

        /// <summary>チャネルリストの列：チャネル番号</summary>
        private const int COLUMN_CHANNEL = 0;
        /// <summary>チャネルリストの列：音声の有無</summary>
        private const int COLUMN_EXIST = 1;
        /// <summary>チャネルリストの列：メッセージ名（編集可）</summary>
        private const int COLUMN_NAME = 2;
        /// <summary>チャネルリストの列：メッセージ長</summary>
        private const int COLUMN_LENGTH = 3;

        /// <summary>メッセージ長の換算（u-Law 8,000Hz 8ビット モノラル：1秒 8000バイト）</summary>
        private const int BYTE_PER_SECOND = 8000;

        #endregion

        #region フィールド

        /// <summary>チャネル情報（t_Message）</summary>
        protected CChannelLogic ChLogic;

        /// <summary>動作モード</summary>
        protected ActionMode Mode;

        /// <summary>音声データフォーマット</summary>
        protected CWaveHeader.FormatFlag Format;

        /// <summary>チャネルリストをタブ（通常案内・防災案内）で表示するか</summary>
        protected bool _ChannelListTabVisible;

        /// <summary>各チャネルリストの行に対応する ChLogic.MesTbl のインデックス</summary>
        private Dictionary<DataGridView, List<int>> _RowIndex = new Dictionary<DataGridView, List<int>>();

        /// <summary>リスト表示中（セル値の変更をメッセージ名の編集とみなさない）</summary>
        private bool _ListUpdating = false;

        #endregion

        #region プロパティ

        /// <summary>
        /// 次に表示する機能（null: メッセージ編集メニューに戻る）
        /// </summary>
        public CSoundMenu.SoundFunc? NextFunc { get; set; }

        /// <summary>
        /// チャネルリストをタブで表示しているか
        /// </summary>
        public bool ChannelListTabVisible
        {
            get { return _ChannelListTabVisible; }
        }

        /// <summary>
        /// 表示中のチャネルリストで選択しているチャネルID
        /// </summary>
        public int SelectedChannelId
        {
            get
            {
                // The grid comes from GetSelectedDataGridView, so the result follows the tab that
                // is visible.
                DataGridView dgv = GetSelectedDataGridView();
                if (dgv.SelectedRows.Count > 0)
                {
                    // The row number goes through _RowIndex for the same grid, because row numbers
                    // in a tab grid are not MesTbl indexes; e.g. with Tab2 mapped to {5, 6},
                    // selected row 1 gives MesTbl[6].
                    return ChLogic.MesTbl[GetChannelIndex(dgv.SelectedRows[0].Index)].MessageChannelId;
                }
                // 未選択の場合は表示中のリストの先頭
                List<int> index = _RowIndex[dgv];
                // With no selection, the first row of the visible list is used.
                if (index.Count > 0) return ChLogic.MesTbl[index[0]].MessageChannelId;
                // If the visible list is empty, the first MesTbl entry is used even when it
                // belongs to the other tab. The value 0 comes back only when MesTbl itself is
                // empty, so callers get 0 rather than an exception.
                return (ChLogic.MesTbl.Count > 0) ? ChLogic.MesTbl[0].MessageChannelId : 0;
            }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmSoundBase()
        {
            InitializeComponent();

            // このソフトの扱うモデル
            Mode = Common.MainMode.PC;
            Format = CWaveHeader.FormatFlag.MU_LAW8;

            // 通常案内・防災案内のタブはネットワーク機能付きのみ
            _ChannelListTabVisible = (Mode == ActionMode.AT_Network);
            // Both tab titles are set before any page is removed, so they are right whichever
            // pages remain.
            tabPageChannelTab1.Text = CDefines.ChannelTabTitle1;
            tabPageChannelTab2.Text = CDefines.ChannelTabTitle2;
            // Only the pages for the unused layout are removed. The grids on removed pages are
            // still set up below, so _RowIndex holds an entry for all three grids and a lookup by
            // any of them finds its key.
            if (_ChannelListTabVisible)
            {
                tabChannelList.TabPages.Remove(tabPageChannel);
            }
            else
            {
                tabChannelList.TabPages.Remove(tabPageChannelTab1);
                tabChannelList.TabPages.Remove(tabPageChannelTab2);
            }

            foreach (DataGridView dgv in new DataGridView[] { dgvChannel, dgvChannelTab1, dgvChannelTab2 })
            {
                InitChannelList(dgv);
                _RowIndex.Add(dgv, new List<int>());
            }

            // チャネル情報読込
            ChLogic = new CChannelLogic();
            // On a read failure the error is shown and MesTbl is emptied, so the list shows no
            // rows. The empty-table checks in SelectedChannelId and ShowChannelLabel then take
            // over.
            if (!ChLogic.ReadChannel(Mode))
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.ChannelSettingReadError, ChLogic.ErrorMessage, this.Text, 0);
                ChLogic.MesTbl.Clear();
            }

            // ShowListView runs last, after ChLogic exists and every grid has its _RowIndex entry.
            ShowListView();
        }

        #endregion

        #region コントロール関連

        /// <summary>
        /// 表示時：表示中のチャネルリストの先頭を選択する
        /// </summary>
        protected override void OnShown(EventArgs e)
        {
            // The first row of the visible grid is selected, so SelectedChannelId and
            // GetSelectedIndex refer to a shown row; an empty grid is left with no selection.
            DataGridView dgv = GetSelectedDataGridView();
            if (dgv.Rows.Count > 0)
            {
                dgv.ClearSelection();
                dgv.Rows[0].Selected = true;
            }

            base.OnShown(e);
        }

        /// <summary>
        /// 閉じる時：閉じるのを取り消された場合は次の機能を取り消す
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            // base.OnFormClosing raises the FormClosing event first, so e.Cancel here includes
            // every handler's decision. Clearing NextFunc afterwards keeps a cancelled menu click
            // from being acted on later.
            base.OnFormClosing(e);

            if (e.Cancel) NextFunc = null;
        }

        /// <summary>
        /// 機能切替メニュークリック時：選択した機能を記録して閉じる
        /// </summary>
        private void SoundMenu_MenuClick(object sender, EventArgs e)
        {
            // The chosen function is stored before Close so the caller can read it; if closing is
            // cancelled, OnFormClosing clears it again.
            NextFunc = SoundMenu.ClickedButton;
            this.Close();
        }

        /// <summary>
        /// 閉じるボタンクリック時
        /// </summary>
        private void btnSend_Click(object sender, EventArgs e)
        {
            NextFunc = null;
            this.Close();
        }

        /// <summary>
        /// メッセージ名編集時：入力チェックしてチャネル情報に書き込む
        /// </summary>
        private void dgvChannel_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (_ListUpdating || e.ColumnIndex != COLUMN_NAME || e.RowIndex < 0) return;

            // The same handler serves all three grids, so sender decides which grid's _RowIndex is
            // used.
            DataGridView dgv = (DataGridView)sender;
            int ch = ChLogic.MesTbl[GetChannelIndex(dgv, e.RowIndex)].MessageChannelId;
            // Convert.ToString turns a null cell value, such as a cleared cell, into an empty
            // string, so the checks below get a non-null string.
            string name = Convert.ToString(dgv.Rows[e.RowIndex].Cells[COLUMN_NAME].Value);

            // 変更なし
            if (name == ChLogic.GetChannelName(ch)) return;

            string errChar = "";
            // Length is checked against MessageNameLength even though the column's MaxInputLength
            // limits typing. errChar receives the offending character, but only a general message
            // is shown.
            if (name.Length > CDefines.MessageNameLength || CCommonLogic.ContainSpecialChar(name, ref errChar))
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.MessageNameTextInputError, this.Text);

                // 元のメッセージ名に戻す
                _ListUpdating = true;
                // Setting Value raises CellValueChanged again, so _ListUpdating is raised around
                // this write to keep the restored name from being checked a second time.
                dgv.Rows[e.RowIndex].Cells[COLUMN_NAME].Value = ChLogic.GetChannelName(ch);
                _ListUpdating = false;
                return;
            }

            // The name is written into ChLogic first, and then UpdateMessageTbl saves the whole
            // table. The grid already shows the new text, so it is not redrawn.
            ChLogic.UpdateChannelList(ch, name);
            UpdateMessageTbl();
        }

        /// <summary>
        /// メッセージ名の編集開始時：メッセージ名の列以外は編集しない
        /// </summary>
        private void dgvChannel_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Non-name columns are also ReadOnly from InitChannelList; cancelling here blocks
            // editing in them as well.
            if (e.ColumnIndex != COLUMN_NAME) e.Cancel = true;
        }

        #endregion

        #region チャネルリスト

        /// <summary>
        /// チャネルリストとメッセージ長を更新（t_Message に書き込む）
        /// </summary>
        protected void UpdateMessageTbl()
        {
            // On a write failure only a dialog is shown, and nothing is rolled back here.
            if (!ChLogic.WriteChannel())
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.ChannelSettingWriteError, ChLogic.ErrorMessage, this.Text, 0);
            }
        }

        /// <summary>
        /// チャネルリストを表示する
        /// </summary>
        protected void ShowListView()
        {
            // _ListUpdating covers the whole refill, so cell writes in ShowChannelList are ignored
            // by dgvChannel_CellValueChanged.
            _ListUpdating = true;

            if (!_ChannelListTabVisible)
            {
                // In single-list mode, row r maps straight to MesTbl index r.
                ShowChannelList(dgvChannel, Enumerable.Range(0, ChLogic.MesTbl.Count).ToList());
            }
            else
            {
                // 防災メッセージ（201～）以外は通常案内
                ShowChannelList(dgvChannelTab1, Enumerable.Range(0, ChLogic.MesTbl.Count)
                                                          .Where(i => ChLogic.MesTbl[i].MessageId < CDefines.BosaiMessageStartId).ToList());
                // The tabs split MesTbl with < and >= against BosaiMessageStartId, so each entry
                // lands in exactly one tab and each tab keeps MesTbl order; e.g. with two ids
                // below the start and one at it, Tab1 gets {0, 1} and Tab2 gets {2}.
                ShowChannelList(dgvChannelTab2, Enumerable.Range(0, ChLogic.MesTbl.Count)
                                                          .Where(i => ChLogic.MesTbl[i].MessageId >= CDefines.BosaiMessageStartId).ToList());
            }

            _ListUpdating = false;
        }

        /// <summary>
        /// 表示中のチャネルリストを取得する
        /// </summary>
        protected DataGridView GetSelectedDataGridView()
        {
            if (!_ChannelListTabVisible) return dgvChannel;
            // Any selected tab index other than 1 counts as Tab1, and that includes -1 when no tab
            // is selected.
            return (tabChannelList.SelectedIndex == 1) ? dgvChannelTab2 : dgvChannelTab1;
        }

        /// <summary>
        /// 表示中のチャネルリストの行に対応する ChLogic.MesTbl のインデックスを取得する
        /// </summary>
        /// <param name="rowIndex">行番号</param>
        protected int GetChannelIndex(int rowIndex)
        {
            // The row number is read against the visible grid, so callers must pass a row of that
            // grid.
            return GetChannelIndex(GetSelectedDataGridView(), rowIndex);
        }

        /// <summary>
        /// 選択チャネルを表示する
        /// </summary>
        protected void ShowChannelLabel(Label label)
        {
            // On an empty table the label is blanked, since SelectedChannelId would return 0 and
            // GetChannelText would format a channel that is not in the table.
            if (ChLogic.MesTbl.Count == 0)
            {
                label.Text = "";
                return;
            }
            label.Text = GetChannelText(SelectedChannelId);
        }

        /// <summary>
        /// チャネルの録音方法（応答録音・応答専用）をラジオボタンに表示する
        /// </summary>
        /// <param name="ch">チャネルID</param>
        /// <param name="enableRec">応答録音</param>
        /// <param name="disableRec">応答専用</param>
        protected void SetRecRadio(int ch, RadioButton enableRec, RadioButton disableRec)
        {
            // A channel id that is not in MesTbl leaves both radio buttons as they were.
            if (!ChLogic.MesTbl.Any(x => x.MessageChannelId == ch)) return;

            // 未設定は応答録音
            if (ChLogic.GetTelRecord(ch) == (int)Data.DsMain.TAT_CHANNEL_LIST.ANSWER_RECORD_TYPE.無効)
            {
                disableRec.Checked = true;
            }
            else
            {
                enableRec.Checked = true;
            }
        }

        /// <summary>
        /// 選択チャネルを上書きしてよいか確認する
        /// </summary>
        /// <returns>上書きしてよい場合 Yes（音声もスケジュールでの使用もなければ確認せず Yes）</returns>
        protected DialogResult ShowDialogChannelOverwrite()
        {
            // The channel is read once, so all three checks below refer to the same channel.
            int ch = SelectedChannelId;
            bool soundFileExist = ChLogic.GetExistFlag(ch) == 1;
            // スケジュールを使用している場合のみ使用中を確認する
            bool channelUsed = Program._UseSchedule && ChLogic.GetUseFlag(ch) == 1;

            // The combined case is tested first; otherwise a single-condition message would hide
            // it. The user's answer is returned as it is, and Yes comes back without asking only
            // when neither condition holds.
            if (soundFileExist && channelUsed) return CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.OverwriteChannel_SoundFileExistAndChannelUsed, this.Text);
            if (soundFileExist) return CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.OverwriteChannel_SoundFileExist, this.Text);
            if (channelUsed) return CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.OverwriteChannel_ChannelUsed, this.Text);
            return DialogResult.Yes;
        }

        /// <summary>
        /// 表示中のチャネルリストのチャネルをコンボボックスに表示し、選択チャネルを選択する
        /// </summary>
        protected void ShowChannelCmb(ComboBox cmb)
        {
            DataGridView dgv = GetSelectedDataGridView();

            // Items are added in _RowIndex order, so combo index i equals grid row i.
            // ShowChannelSelect and GetSelectedIndex rely on that match.
            cmb.Items.Clear();
            foreach (int index in _RowIndex[dgv])
            {
                cmb.Items.Add(GetChannelText(ChLogic.MesTbl[index].MessageChannelId));
            }
            // SelectedIndex is set only when items exist, because setting index 0 on an empty
            // ComboBox throws.
            if (cmb.Items.Count > 0) cmb.SelectedIndex = GetSelectedIndex();
        }

        /// <summary>
        /// 表示中のチャネルリストで選択している行番号を取得する（未選択は 0）
        /// </summary>
        protected int GetSelectedIndex()
        {
            DataGridView dgv = GetSelectedDataGridView();
            // Returning 0 on no selection points at the first row, the same fallback
            // SelectedChannelId uses.
            return (dgv.SelectedRows.Count > 0) ? dgv.SelectedRows[0].Index : 0;
        }

        /// <summary>
        /// 表示中のチャネルリストの行を選択する
        /// </summary>
        /// <param name="index">行番号（コンボボックスの選択位置）</param>
        protected void ShowChannelSelect(int index)
        {
            DataGridView dgv = GetSelectedDataGridView();
            // Out-of-range positions are ignored, including -1 from a ComboBox with no selection.
            if (index < 0 || index >= dgv.Rows.Count) return;

            dgv.ClearSelection();
            dgv.Rows[index].Selected = true;
            // The grid scrolls only when the row is off screen, so a row already visible is not
            // moved.
            if (!dgv.Rows[index].Displayed) dgv.FirstDisplayedScrollingRowIndex = index;
        }

        #endregion

        #region プライベート関数

        /// <summary>
        /// チャネルリストの列を作成する
        /// </summary>
        private void InitChannelList(DataGridView dgv)
        {
            // Adding, deleting and reordering rows are disabled, which keeps row positions aligned
            // with _RowIndex.
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeRows = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToOrderColumns = false;
            dgv.RowHeadersVisible = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            // FullRowSelect with a single selection makes SelectedRows[0] the one chosen channel
            // that the other methods read.
            dgv.MultiSelect = false;
            dgv.EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;

            // Columns are added in the order of the COLUMN_ constants, which index them by
            // position.
            dgv.Columns.Add("colChannel", "No.");
            dgv.Columns.Add("colExist", "音声");
            dgv.Columns.Add(new DataGridViewTextBoxColumn() { Name = "colName", HeaderText = "メッセージ名", MaxInputLength = CDefines.MessageNameLength });
            dgv.Columns.Add("colLength", "時間");
            dgv.Columns[COLUMN_CHANNEL].Width = 40;
            dgv.Columns[COLUMN_EXIST].Width = 40;
            dgv.Columns[COLUMN_NAME].Width = 170;
            dgv.Columns[COLUMN_LENGTH].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            dgv.Columns[COLUMN_CHANNEL].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.Columns[COLUMN_EXIST].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            foreach (DataGridViewColumn col in dgv.Columns)
            {
                // Sorting is turned off because a sorted grid would no longer match _RowIndex
                // order.
                col.SortMode = DataGridViewColumnSortMode.NotSortable;
                col.ReadOnly = (col.Index != COLUMN_NAME);
            }

            // The same two handlers are attached to every grid, and they find their grid through
            // sender.
            dgv.CellBeginEdit += new DataGridViewCellCancelEventHandler(dgvChannel_CellBeginEdit);
            dgv.CellValueChanged += new DataGridViewCellEventHandler(dgvChannel_CellValueChanged);
        }

        /// <summary>
        /// チャネルリストに表示する（行数が同じなら選択を保ったまま値だけ更新する）
        /// </summary>
        private void ShowChannelList(DataGridView dgv, List<int> index)
        {
            // The index list is stored before the rows are filled, so each row's mapping is in
            // place as the grid is written.
            _RowIndex[dgv] = index;

            // Rows are rebuilt only when the count changes. With an equal count, the existing rows
            // and their selection are kept and only the values are rewritten.
            if (dgv.Rows.Count != index.Count)
            {
                dgv.Rows.Clear();
                if (index.Count > 0) dgv.Rows.Add(index.Count);
            }

            for (int row = 0; row < index.Count; row++)
            {
                var data = ChLogic.MesTbl[index[row]];
                DataGridViewRow r = dgv.Rows[row];
                r.Cells[COLUMN_CHANNEL].Value = data.MessageChannelId;
                r.Cells[COLUMN_EXIST].Value = (data.ExistFlag == 1) ? CDefines.StrHoyaFlagTrue : CDefines.StrHoyaFlagFalse;
                r.Cells[COLUMN_NAME].Value = data.MessageChannelName;
                // Length is converted from bytes to milliseconds at BYTE_PER_SECOND and passed
                // with CEIL; e.g. 12,000 bytes gives 12000 * 1000 / 8000 = 1500 ms. The long cast
                // keeps RecordLength * 1000 from overflowing int above about 2,147,483 bytes.
                r.Cells[COLUMN_LENGTH].Value = (data.ExistFlag == 1)
                    ? CCommonLogic.GetSoundTimeStamp((int)((long)data.RecordLength * 1000 / BYTE_PER_SECOND), TimeStampSetting.CEIL)
                    : "";
                // The outer FromArgb forces alpha to 0xFF, so a stored ViewColor with zero or
                // partial alpha still paints as a solid background.
                r.DefaultCellStyle.BackColor = Color.FromArgb(0xFF, Color.FromArgb(data.ViewColor));
            }
        }

        /// <summary>
        /// チャネルリストの行に対応する ChLogic.MesTbl のインデックスを取得する
        /// </summary>
        private int GetChannelIndex(DataGridView dgv, int rowIndex)
        {
            // This throws when rowIndex is outside the grid's mapping, e.g. a row number taken
            // from a different grid.
            return _RowIndex[dgv][rowIndex];
        }

        /// <summary>
        /// チャネルの表示文字列（"番号：メッセージ名"）
        /// </summary>
        private string GetChannelText(int ch)
        {
            // {0,3} right-aligns the id in three characters; e.g. channel 5 gives "  5：" followed
            // by its name.
            return string.Format("{0,3}：{1}", ch, ChLogic.GetChannelName(ch));
        }

        #endregion
    }
}
