/*
 * Edits the advanced settings of one row of a line-group table, plus the StartupAutoSet entry of a
 * settings table, both handed in by the caller and held by reference. On Load, DispSettingData
 * maps the row's stored numbers onto radio buttons and combo indexes, and SetSettingData maps the
 * controls back into whatever lists it is given. OK first fills copies with SetSettingData and
 * validates them with CInputCheckLogic, and only then writes into the caller's lists. Closing
 * fills another set of copies and compares them with the lists, asking before it discards any
 * difference. The CheckedChanged handler of each True radio button calls SetControlEnableDisable,
 * which enables the controls that depend on that button.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using AT_1000.Base;
using AT_1000.Database;
using AT_1000.Entities;
using AT_1000.Logic;

namespace AT_1000
{
    public partial class frmLineAdVSet : AT_1000.Base.frmWinProcBase
    {
        #region メンバ変数

        // 回線グループテーブル
        public List<T_LINEGROUP> _LineGrpTbl;

        // 設定テーブル
        public List<T_SETTING> _SettingTbl;

        // 行位置
        public int _Idx;

        #endregion

        #region プロパティ

        /// <summary>
        /// Returns the same list object the constructor received, so after OK the caller sees the
        /// edited row in its own list.
        /// </summary>
        public List<T_LINEGROUP> LineGrpTbl
        {
            get { return _LineGrpTbl; }
        }

        /// <summary>
        /// Returns the same list object the constructor received; after OK its StartupAutoSet entry
        /// holds "1" or "0".
        /// </summary>
        public List<T_SETTING> SettingTbl
        {
            get { return _SettingTbl; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// LineGroup and Setting are kept by reference, not copied, so OK writes straight into
        /// them. Idx must be a valid index into LineGroup, because every method reads and writes
        /// LineGroup[Idx]. Setting must contain an entry whose KeyName is StartupAutoSet.
        /// </summary>
        public frmLineAdVSet(List<T_LINEGROUP> LineGroup, List<T_SETTING> Setting, int Idx)
        {
            InitializeComponent();

            this._LineGrpTbl = LineGroup;
            this._SettingTbl = Setting;
            this._Idx = Idx;

            // 戻り値
            this.DialogResult = DialogResult.Cancel;

            //サービスモードの時は、非表示項目を表示する。
            if (Properties.Settings.Default.ServiceMode == true)
            {
                // In service mode grpHideSet, which spans y 287 to 595, is shown, so the buttons
                // move to 608 just below it and the form grows to 688 high.
                this.grpHideSet.Visible = true;
                this.btnReg.Top = 608;
                this.btnReturn.Top = 608;
                this.Size = new System.Drawing.Size(708, 688);
            }
            else
            {
                // With grpHideSet hidden, the right column ends at 224 (grpBellDetect at 105 plus
                // 119), so the buttons at 250 sit under it and the form shrinks to 330 high.
                this.grpHideSet.Visible = false;
                this.btnReg.Top = 250;
                this.btnReturn.Top = 250;
                this.Size = new System.Drawing.Size(708, 330);
            }

            //コンボボックスは完全にドロップダウンリストにする
            this.cbxBellNoFixTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxMessageDelayTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxParaTelDeley.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxBusyDetectMethod.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxBusyJudgCount.DropDownStyle = ComboBoxStyle.DropDownList;
            // With DropDownList the Text of cbxSilentTime can only be the selected item's text, or
            // empty when nothing is selected. SetSettingData reads SilentTime from that Text
            // rather than from the index.
            this.cbxSilentTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxTalkEndDeley.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxCpcDeley.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxLineLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxBellOnTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxBellOffTime.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxConnectionType.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbxDtOffTime.DropDownStyle = ComboBoxStyle.DropDownList;
        }
        #endregion

        #region イベント

        /// <summary>
        ///  フォームがロードされた時の処理を行います
        /// </summary>
        private void frmLineAdVSet_Load(object sender, EventArgs e)
        {
            // 設定情報を表示する
            DispSettingData(_LineGrpTbl, _SettingTbl);
        }

        /// <summary>
        /// フォームが閉じたときの処理を行います
        /// </summary>
        private void frmLineAdVSet_FormClosing(object sender, FormClosingEventArgs e)
        {
            //設定が変更されているかチェック
            if (CheckSettingChange() == true)
            {
                // Button2 (No) is the default, so pressing Enter keeps the form open with the
                // edits intact.
                if (MessageBox.Show("設定は登録されていません。\r\n変更を破棄してよろしいですか？",
                                    "AT-1000データ入力ソフト",
                                    MessageBoxButtons.YesNo,
                                    MessageBoxIcon.Question,
                                    MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // Cancelling the close keeps the form and its controls as they are, and the
                    // tables stay untouched.
                    e.Cancel = true;
                    return;
                }
            }
        }

        /// <summary>
        /// 「OK」ボタンクリックの時の処理を行います
        /// </summary>
        private void btnReg_Click(object sender, EventArgs e)
        {
            // Validation runs on copies first, and the caller's tables are written only if it
            // passes. The tables are written before DialogResult becomes OK, which closes a form
            // shown with ShowDialog. That order lets FormClosing find no difference, so it does
            // not prompt.
            CDbTable_Setting clsTable = new CDbTable_Setting();
            CDbTable_LineGroup clsTable2 = new CDbTable_LineGroup();
            CInputCheckLogic clsCheckLogic = new CInputCheckLogic();

            // 入力値を一時テーブルに取得してチェックする
            List<T_LINEGROUP> LineGrpTbl_TMP = new List<T_LINEGROUP>(_LineGrpTbl);
            // new List copies only the row references, so without swapping in a fresh copy at
            // _Idx, SetSettingData would change the caller's row before validation. A rejected
            // input would then still have altered the table.
            LineGrpTbl_TMP[_Idx] = CopyLineGroup(_LineGrpTbl[_Idx]);
            // SetSettingData looks up StartupAutoSet with Find and assigns its KeyValue, so the
            // temporary list needs that entry or the assignment throws. Only the line table is
            // validated afterwards.
            List<T_SETTING> SettingTbl_TMP = new List<T_SETTING> { new T_SETTING { KeyName = "StartupAutoSet" } };
            SetSettingData(ref LineGrpTbl_TMP, ref SettingTbl_TMP);

            // 回線グループデータ
            if (clsCheckLogic.CheckLineData(LineGrpTbl_TMP) == false)
            {
                // メッセージ
                MessageBox.Show(string.Format("{0}が入力範囲外です。", clsCheckLogic.ErrorMessage),
                                "AT-1000データ入力ソフト",
                                MessageBoxButtons.OK,
                                MessageBoxIcon.Warning,
                                MessageBoxDefaultButton.Button1);

                // Returning here leaves the form open and the caller's tables untouched, because
                // only the copies were written.
                return;
            }

            // 設定情報セット
            SetSettingData(ref _LineGrpTbl, ref _SettingTbl);


            // 戻り値
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 「戻る」ボタンクリックの時の処理を行います
        /// </summary>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // 戻り値
            this.DialogResult = DialogResult.Cancel;
            // Close raises FormClosing, which prompts only if the controls differ from the tables.
            // The result is set to Cancel before that, so a confirmed close reports Cancel.
            this.Close();

        }

        /// <summary>
        /// 検出するにチェックしたら、各項目を編集できるようにする
        /// </summary>
        private void rdbBusyCheckTrue_CheckedChanged(object sender, EventArgs e)
        {
            // コントロール有効・無効切り替え
            SetControlEnableDisable();
        }

        /// <summary>
        /// Only the True button of each pair is wired. Both buttons sit in one panel, so checking
        /// False unchecks True and still raises this event. The handler recomputes every dependent
        /// control, not just the ones for this pair.
        /// </summary>
        private void rdbParaTelTrue_CheckedChanged(object sender, EventArgs e)
        {
            // コントロール有効・無効切り替え
            SetControlEnableDisable();
        }

        /// <summary>
        /// The NumberDisplay pair also governs the PrimaryResponse radio buttons.
        /// </summary>
        private void rdbNumberDisplayTrue_CheckedChanged(object sender, EventArgs e)
        {
            // コントロール有効・無効切り替え
            SetControlEnableDisable();
        }

        /// <summary>
        /// Governs whether cbxMessageDelayTime can be changed.
        /// </summary>
        private void rdbMessageDelayTrue_CheckedChanged(object sender, EventArgs e)
        {
            // コントロール有効・無効切り替え
            SetControlEnableDisable();
        }

        /// <summary>
        /// Governs whether cbxCpcDeley can be changed.
        /// </summary>
        private void rdbCpcTrue_CheckedChanged(object sender, EventArgs e)
        {
            // コントロール有効・無効切り替え
            SetControlEnableDisable();
        }

        /// <summary>
        /// Governs whether cbxDtOffTime can be changed.
        /// </summary>
        private void rdbDtTure_CheckedChanged(object sender, EventArgs e)
        {
            // コントロール有効・無効切り替え
            SetControlEnableDisable();
        }

        #endregion

        #region メソッド
        /// <summary>
        /// 設定情報の表示
        /// </summary>
        /// <param name="LineGrpTbl">回線情報</param>
        /// <param name="SettingTbl">設定情報</param>
        private void DispSettingData(List<T_LINEGROUP> LineGrpTbl, List<T_SETTING> SettingTbl)
        {
            // 並列電話機
            if (LineGrpTbl[_Idx].ParaTel == 1)
            {
                // Setting Checked here raises CheckedChanged on the True button, so the enabled
                // state is first computed while Load runs.
                this.rdbParaTelTrue.Checked = true;
            }
            else
            {
                this.rdbParaTelFalse.Checked = true;
            }
            // Stored values 1 to Count map to index value-1. With three items, 3 selects index 2
            // ("3"), while 0 or 4 fall back to index 0.
            if ((0 < LineGrpTbl[_Idx].ParaTelDeley) && (LineGrpTbl[_Idx].ParaTelDeley < (this.cbxParaTelDeley.Items.Count + 1)))
            {
                this.cbxParaTelDeley.SelectedIndex = LineGrpTbl[_Idx].ParaTelDeley - 1;
            }
            else
            {
                this.cbxParaTelDeley.SelectedIndex = 0;
            }

            // メッセージ送出
            if (LineGrpTbl[_Idx].MessageDeley == 1)
            {
                this.rdbMessageDelayTrue.Checked = true;
            }
            else
            {
                this.rdbMessageDelayFalse.Checked = true;
            }
            // Same mapping as ParaTelDeley: 2 selects index 1, and anything outside 1 to 3 selects
            // index 0.
            if ((0 < LineGrpTbl[_Idx].MessageDeleyTime) && (LineGrpTbl[_Idx].MessageDeleyTime < (this.cbxMessageDelayTime.Items.Count + 1)))
            {
                this.cbxMessageDelayTime.SelectedIndex = LineGrpTbl[_Idx].MessageDeleyTime - 1;
            }
            else
            {
                this.cbxMessageDelayTime.SelectedIndex = 0;
            }

            // 話中音
            if (LineGrpTbl[_Idx].BusyDetectMethod == 0)
            {
                // Only 0 selects the first method; every other stored value selects index 1.
                this.cbxBusyDetectMethod.SelectedIndex = 0;
            }
            else
            {
                this.cbxBusyDetectMethod.SelectedIndex = 1;
            }
            // Only 4 selects index 0. Any other value, 8 or not, selects index 1, which
            // SetSettingData writes back as 8.
            if (LineGrpTbl[_Idx].BusyJudgCount == 4)
            {
                this.cbxBusyJudgCount.SelectedIndex = 0;
            }
            else
            {
                this.cbxBusyJudgCount.SelectedIndex = 1;
            }
            //- Dropの部分は、何も選択されていない。
            switch (LineGrpTbl[_Idx].BellOnTime)
            {
                // A value not listed in the cases leaves SelectedIndex untouched. If it stays -1,
                // SetSettingData's switch has no case for it and leaves the stored value as it
                // was.
                case 100:
                    this.cbxBellOnTime.SelectedIndex = 0;
                    break;
                case 300:
                    this.cbxBellOnTime.SelectedIndex = 1;
                    break;
                case 500:
                    this.cbxBellOnTime.SelectedIndex = 2;
                    break;
                case 700:
                    this.cbxBellOnTime.SelectedIndex = 3;
                    break;
            }

            //- Dropの部分は、何も選択されていない。
            switch (LineGrpTbl[_Idx].BellOffTime)
            {
                // Same scheme as BellOnTime: 100, 300, 500 or 700 maps to index 0 to 3.
                case 100:
                    this.cbxBellOffTime.SelectedIndex = 0;
                    break;
                case 300:
                    this.cbxBellOffTime.SelectedIndex = 1;
                    break;
                case 500:
                    this.cbxBellOffTime.SelectedIndex = 2;
                    break;
                case 700:
                    this.cbxBellOffTime.SelectedIndex = 3;
                    break;
            }
            //- Dropの部分は、何も選択されていない。
            switch (LineGrpTbl[_Idx].BellNoFixTime)
            {
                // Stored values are the shown seconds times 1000: 2500 is "2.5" at index 0 and
                // 4000 is "4.0" at index 3.
                case 2500:
                    this.cbxBellNoFixTime.SelectedIndex = 0;
                    break;
                case 3000:
                    this.cbxBellNoFixTime.SelectedIndex = 1;
                    break;
                case 3500:
                    this.cbxBellNoFixTime.SelectedIndex = 2;
                    break;
                case 4000:
                    this.cbxBellNoFixTime.SelectedIndex = 3;
                    break;
            }

            // ナンバーディスプレイ
            if (LineGrpTbl[_Idx].NumberDisplay == 1)
            {
                this.rdbNumberDisplayTrue.Checked = true;
            }
            else
            {
                this.rdbNumberDisplayFalse.Checked = true;
            }

            //その他
            if (LineGrpTbl[_Idx].PrimaryResponse == 1)
            {
                this.rdbPrimaryResponseTrue.Checked = true;
            }
            else
            {
                this.rdbPrimaryResponseFalse.Checked = true;
            }

            // 0 selects the first entry; any other value selects the second, which is written back
            // as 1.
            if (LineGrpTbl[_Idx].ConnectionType == 0)
            {
                this.cbxConnectionType.SelectedIndex = 0;
            }
            else
            {
                this.cbxConnectionType.SelectedIndex = 1;
            }

            // Any value other than 1 is shown as the False button and written back as 0.
            if (LineGrpTbl[_Idx].ReverseCheck == 1)
            {
                this.rdbReverseCheckTrue.Checked = true;
            }
            else
            {
                this.rdbReverseCheckFalse.Checked = true;
            }

            // The comparison uses the numbers in list entries 1 and 2 rather than constants,
            // converted by ProgramBase.ToInt. Anything matching neither, including 0, selects
            // index 0.
            if (LineGrpTbl[_Idx].SilentTime == ProgramBase.ToInt(this.cbxSilentTime.Items[1].ToString(), 1))
            {
                this.cbxSilentTime.SelectedIndex = 1;
            }
            else if (LineGrpTbl[_Idx].SilentTime == ProgramBase.ToInt(this.cbxSilentTime.Items[2].ToString(), 1))
            {
                this.cbxSilentTime.SelectedIndex = 2;
            }
            else
            {
                this.cbxSilentTime.SelectedIndex = 0;
            }

            // Same 1 to Count mapping as the other delay combos: 2 selects index 1, and 0 selects
            // index 0.
            if ((0 < LineGrpTbl[_Idx].TalkEndDeley) && (LineGrpTbl[_Idx].TalkEndDeley < (this.cbxTalkEndDeley.Items.Count + 1)))
            {
                this.cbxTalkEndDeley.SelectedIndex = LineGrpTbl[_Idx].TalkEndDeley - 1;
            }
            else
            {
                this.cbxTalkEndDeley.SelectedIndex = 0;
            }

            // CPC
            if (LineGrpTbl[_Idx].Cpc == 1)
            {
                this.rdbCpcTrue.Checked = true;
            }
            else
            {
                this.rdbCpcFalse.Checked = true;
            }
            // Stored 6 maps to index 0, whose text is padded to "  6" to line up in the
            // fixed-width font, and 600 maps to index 1. Other values leave the selection
            // unchanged.
            switch (LineGrpTbl[_Idx].CpcDeley)
            {
                case 6:
                    this.cbxCpcDeley.SelectedIndex = 0;
                    break;
                case 600:
                    this.cbxCpcDeley.SelectedIndex = 1;
                    break;
            }

            // DT
            if (LineGrpTbl[_Idx].DtCheck == 1)
            {
                this.rdbDtTrue.Checked = true;
            }
            else
            {
                this.rdbDtFalse.Checked = true;
            }
            // 200, 300, 400 or 500 maps to index 0 to 3.
            switch (LineGrpTbl[_Idx].DtOffTime)
            {
                case 200:
                    this.cbxDtOffTime.SelectedIndex = 0;
                    break;
                case 300:
                    this.cbxDtOffTime.SelectedIndex = 1;
                    break;
                case 400:
                    this.cbxDtOffTime.SelectedIndex = 2;
                    break;
                case 500:
                    this.cbxDtOffTime.SelectedIndex = 3;
                    break;
            }

            // 話中音詳細
            if (LineGrpTbl[_Idx].BusyToneCheck == 1)
            {
                this.rdbBusyToneCheckTrue.Checked = true;
            }
            else
            {
                this.rdbBusyToneCheckFalse.Checked = true;
            }
            // 6, 60 or 200 maps to index 0, 1 or 2. The designer's initial text of 600 is not one
            // of the items.
            switch (LineGrpTbl[_Idx].BusyOnDeley)
            {
                case 6:
                    this.cbxBusyOnDeley.SelectedIndex = 0;
                    break;
                case 60:
                    this.cbxBusyOnDeley.SelectedIndex = 1;
                    break;
                case 200:
                    this.cbxBusyOnDeley.SelectedIndex = 2;
                    break;
            }
            // Same 6, 60, 200 mapping as BusyOnDeley.
            switch (LineGrpTbl[_Idx].BusyOffDeley)
            {
                case 6:
                    this.cbxBusyOffDeley.SelectedIndex = 0;
                    break;
                case 60:
                    this.cbxBusyOffDeley.SelectedIndex = 1;
                    break;
                case 200:
                    this.cbxBusyOffDeley.SelectedIndex = 2;
                    break;
            }

            // The index equals the stored level, from 0 to 2.
            switch (LineGrpTbl[_Idx].LineLevel)
            {
                case 0:
                    this.cbxLineLevel.SelectedIndex = 0;
                    break;
                case 1:
                    this.cbxLineLevel.SelectedIndex = 1;
                    break;
                case 2:
                    this.cbxLineLevel.SelectedIndex = 2;
                    break;
            }


            // ベル中電圧測定
            if (LineGrpTbl[_Idx].BellLevelCheck == 1)
            {
                this.rdbBellLevelCheckTrue.Checked = true;
            }
            else
            {
                this.rdbBellLevelCheckFalse.Checked = true;
            }

            // SettingTblから起動時強制留守セットを取り出し、コントロールのチェックをいれる。
            if (SettingTbl.Find(x => x.KeyName == "StartupAutoSet").KeyValue.Equals("1"))
            {
                // The condition needs an entry named StartupAutoSet with a non-null KeyValue. Any
                // value other than "1", such as "0", checks the False button.
                this.rdbAnswerSetTrue.Checked = true;
            }
            else
            {
                this.rdbAnswerSetFalse.Checked = true;
            }


        }

        /// <summary>
        /// 設定値の取得
        /// </summary>
        /// <param name="LineGrpTbl">回線情報</param>
        /// <param name="SettingTbl">設定情報</param>
        private void SetSettingData(ref List<T_LINEGROUP> LineGrpTbl, ref List<T_SETTING> SettingTbl)
        {
            // 並列電話機
            if (this.rdbParaTelTrue.Checked == true)
            {
                // Writes straight into the row object at _Idx of whichever list is passed. Callers
                // pass copies to preview or compare, and the real lists to commit.
                LineGrpTbl[_Idx].ParaTel = 1;
            }
            else
            {
                LineGrpTbl[_Idx].ParaTel = 0;
            }
            // Inverse of the display mapping: index 2 is stored as 3. The value is written even
            // when the combo is disabled.
            LineGrpTbl[_Idx].ParaTelDeley = this.cbxParaTelDeley.SelectedIndex + 1;

            // メッセージ送出
            if (this.rdbMessageDelayTrue.Checked == true)
            {
                LineGrpTbl[_Idx].MessageDeley = 1;
            }
            else
            {
                LineGrpTbl[_Idx].MessageDeley = 0;
            }
            // Index 0 to 2 is stored as 1 to 3 whether or not the delay is switched on.
            LineGrpTbl[_Idx].MessageDeleyTime = this.cbxMessageDelayTime.SelectedIndex + 1;

            // 話中音
            if (this.cbxBusyDetectMethod.SelectedIndex == 0)
            {
                // Any index but 0, including -1, is stored as 1.
                LineGrpTbl[_Idx].BusyDetectMethod = 0;
            }
            else
            {
                LineGrpTbl[_Idx].BusyDetectMethod = 1;
            }
            // Index 0 is stored as 4; any other index, including -1, is stored as 8.
            if (this.cbxBusyJudgCount.SelectedIndex == 0)
            {
                LineGrpTbl[_Idx].BusyJudgCount = 4;
            }
            else
            {
                LineGrpTbl[_Idx].BusyJudgCount = 8;
            }
            // An index of -1 matches no case, so the row keeps its previous BellOnTime.
            switch (this.cbxBellOnTime.SelectedIndex)
            {
                case 0:
                    LineGrpTbl[_Idx].BellOnTime = 100;
                    break;
                case 1:
                    LineGrpTbl[_Idx].BellOnTime = 300;
                    break;
                case 2:
                    LineGrpTbl[_Idx].BellOnTime = 500;
                    break;
                case 3:
                    LineGrpTbl[_Idx].BellOnTime = 700;
                    break;
            }
            // Same as BellOnTime: an unmatched index keeps the previous value.
            switch (this.cbxBellOffTime.SelectedIndex)
            {
                case 0:
                    LineGrpTbl[_Idx].BellOffTime = 100;
                    break;
                case 1:
                    LineGrpTbl[_Idx].BellOffTime = 300;
                    break;
                case 2:
                    LineGrpTbl[_Idx].BellOffTime = 500;
                    break;
                case 3:
                    LineGrpTbl[_Idx].BellOffTime = 700;
                    break;
            }

            // Index 1 is stored as 3000, the "3.0" entry times 1000.
            switch (this.cbxBellNoFixTime.SelectedIndex)
            {
                case 0:
                    LineGrpTbl[_Idx].BellNoFixTime = 2500;
                    break;
                case 1:
                    LineGrpTbl[_Idx].BellNoFixTime = 3000;
                    break;
                case 2:
                    LineGrpTbl[_Idx].BellNoFixTime = 3500;
                    break;
                case 3:
                    LineGrpTbl[_Idx].BellNoFixTime = 4000;
                    break;
            }

            // ナンバーディスプレイ
            if (this.rdbNumberDisplayTrue.Checked == true)
            {
                LineGrpTbl[_Idx].NumberDisplay = 1;
            }
            else
            {
                LineGrpTbl[_Idx].NumberDisplay = 0;
            }

            //その他
            if (this.rdbPrimaryResponseTrue.Checked == true)
            {
                LineGrpTbl[_Idx].PrimaryResponse = 1;
            }
            else
            {
                LineGrpTbl[_Idx].PrimaryResponse = 0;
            }

            // Any index but 0 is stored as 1.
            if (this.cbxConnectionType.SelectedIndex == 0)
            {
                LineGrpTbl[_Idx].ConnectionType = 0;
            }
            else
            {
                LineGrpTbl[_Idx].ConnectionType = 1;

            }

            if (this.rdbReverseCheckTrue.Checked == true)
            {
                LineGrpTbl[_Idx].ReverseCheck = 1;
            }
            else
            {
                LineGrpTbl[_Idx].ReverseCheck = 0;

            }

            // The item text, not the index, goes through the same ProgramBase.ToInt conversion
            // that DispSettingData applies to the list entries, so a value picked here round-trips
            // on the next display.
            LineGrpTbl[_Idx].SilentTime = ProgramBase.ToInt(this.cbxSilentTime.Text, 1);

            // Index 0 to 2 is stored as 1 to 3.
            LineGrpTbl[_Idx].TalkEndDeley = this.cbxTalkEndDeley.SelectedIndex + 1;

            // CPC
            if (this.rdbCpcTrue.Checked == true)
            {
                LineGrpTbl[_Idx].Cpc = 1;
            }
            else
            {
                LineGrpTbl[_Idx].Cpc = 0;
            }
            // Index 0 is stored as 6 and index 1 as 600; -1 keeps the old value.
            switch (this.cbxCpcDeley.SelectedIndex)
            {
                case 0:
                    LineGrpTbl[_Idx].CpcDeley = 6;
                    break;
                case 1:
                    LineGrpTbl[_Idx].CpcDeley = 600;
                    break;
            }

            // DT
            if (this.rdbDtTrue.Checked == true)
            {
                LineGrpTbl[_Idx].DtCheck = 1;
            }
            else
            {
                LineGrpTbl[_Idx].DtCheck = 0;
            }

            // Index 0 to 3 is stored as 200 to 500 in steps of 100.
            switch (this.cbxDtOffTime.SelectedIndex)
            {
                case 0:
                    LineGrpTbl[_Idx].DtOffTime = 200;
                    break;
                case 1:
                    LineGrpTbl[_Idx].DtOffTime = 300;
                    break;
                case 2:
                    LineGrpTbl[_Idx].DtOffTime = 400;
                    break;
                case 3:
                    LineGrpTbl[_Idx].DtOffTime = 500;
                    break;
            }

            //話中音詳細
            if (this.rdbBusyToneCheckTrue.Checked == true)
            {
                LineGrpTbl[_Idx].BusyToneCheck = 1;
            }
            else
            {
                LineGrpTbl[_Idx].BusyToneCheck = 0;
            }
            // Index 0, 1 or 2 is stored as 6, 60 or 200.
            switch (this.cbxBusyOnDeley.SelectedIndex)
            {
                case 0:
                    LineGrpTbl[_Idx].BusyOnDeley = 6;
                    break;
                case 1:
                    LineGrpTbl[_Idx].BusyOnDeley = 60;
                    break;
                case 2:
                    LineGrpTbl[_Idx].BusyOnDeley = 200;
                    break;
            }
            // Same 6, 60, 200 mapping as the ON delay.
            switch (this.cbxBusyOffDeley.SelectedIndex)
            {
                case 0:
                    LineGrpTbl[_Idx].BusyOffDeley = 6;
                    break;
                case 1:
                    LineGrpTbl[_Idx].BusyOffDeley = 60;
                    break;
                case 2:
                    LineGrpTbl[_Idx].BusyOffDeley = 200;
                    break;
            }

            // The index is stored unchanged as the level; -1 keeps the old value.
            switch (this.cbxLineLevel.SelectedIndex)
            {
                case 0:
                    LineGrpTbl[_Idx].LineLevel = 0;
                    break;
                case 1:
                    LineGrpTbl[_Idx].LineLevel = 1;
                    break;
                case 2:
                    LineGrpTbl[_Idx].LineLevel = 2;
                    break;
            }

            // ベル中電圧測定
            if (this.rdbBellLevelCheckTrue.Checked == true)
            {
                LineGrpTbl[_Idx].BellLevelCheck = 1;
            }
            else
            {
                LineGrpTbl[_Idx].BellLevelCheck = 0;
            }

            // 起動時強制留守セット
            if (this.rdbAnswerSetTrue.Checked == true)
            {
                // Find must return an entry, or this assignment throws. Both callers pass lists
                // that contain StartupAutoSet.
                SettingTbl.Find(x => x.KeyName == "StartupAutoSet").KeyValue = "1";
            }
            else
            {
                SettingTbl.Find(x => x.KeyName == "StartupAutoSet").KeyValue = "0";
            }



        }

        /// <summary>
        /// 回線設定1行のコピー
        /// </summary>
        internal static T_LINEGROUP CopyLineGroup(T_LINEGROUP LineGroup)
        {
            // Every field is copied, including ones the caller never writes, so those fields
            // always compare equal. A field added to T_LINEGROUP but left out here would reset
            // to its default in the copy and could report a false change.
            return new T_LINEGROUP
            {
                LineId = LineGroup.LineId,
                UseFlag = LineGroup.UseFlag,
                GroupId = LineGroup.GroupId,
                BellCount = LineGroup.BellCount,
                TollSaver = LineGroup.TollSaver,
                ParaTel = LineGroup.ParaTel,
                ParaTelDeley = LineGroup.ParaTelDeley,
                BusyJudgCount = LineGroup.BusyJudgCount,
                BusyDetectMethod = LineGroup.BusyDetectMethod,
                BellOnTime = LineGroup.BellOnTime,
                BellOffTime = LineGroup.BellOffTime,
                BellNoFixTime = LineGroup.BellNoFixTime,
                MessageDeley = LineGroup.MessageDeley,
                MessageDeleyTime = LineGroup.MessageDeleyTime,
                NumberDisplay = LineGroup.NumberDisplay,
                PrimaryResponse = LineGroup.PrimaryResponse,
                BusyToneCheck = LineGroup.BusyToneCheck,
                ReverseCheck = LineGroup.ReverseCheck,
                SilentTime = LineGroup.SilentTime,
                Cpc = LineGroup.Cpc,
                CpcDeley = LineGroup.CpcDeley,
                ConnectionType = LineGroup.ConnectionType,
                BusyOnDeley = LineGroup.BusyOnDeley,
                BusyOffDeley = LineGroup.BusyOffDeley,
                TalkEndDeley = LineGroup.TalkEndDeley,
                LineLevel = LineGroup.LineLevel,
                BellLevelCheck = LineGroup.BellLevelCheck,
                DtCheck = LineGroup.DtCheck,
                DtOnTime = LineGroup.DtOnTime,
                DtOffTime = LineGroup.DtOffTime,
                GroupName = LineGroup.GroupName,
                MessageChannelId = LineGroup.MessageChannelId,
                MessageChannelName = LineGroup.MessageChannelName
            };
        }

        /// <summary>
        /// 設定内容が変更されているかのチェック
        /// </summary>
        private bool CheckSettingChange()
        {
            // Set to true as soon as either the row or the StartupAutoSet value differs.
            bool bFlg = false;
            List<T_SETTING> SettingTbl_TMP = new List<T_SETTING>();
            List<T_LINEGROUP> LineGrpTbl_TMP = new List<T_LINEGROUP>();

            // 設定テーブルをコピー
            foreach (T_SETTING Setting in _SettingTbl)
            {
                // Each setting is copied into a new object so that SetSettingData's KeyValue write
                // cannot touch _SettingTbl.
                T_SETTING tmp = new T_SETTING
                {
                    KeyName = Setting.KeyName,
                    Section = Setting.Section,
                    KeyValue = Setting.KeyValue,
                    DefaultValue = Setting.DefaultValue
                };

                SettingTbl_TMP.Add(tmp);
            }

            // 回線設定テーブルをコピー
            foreach (T_LINEGROUP LineGroup in _LineGrpTbl)
            {
                // Every row is copied, though only row _Idx is written and compared.
                LineGrpTbl_TMP.Add(CopyLineGroup(LineGroup));
            }


            // 設定値の取得
            SetSettingData(ref LineGrpTbl_TMP, ref SettingTbl_TMP);

            // テーブルの中身をチェック
            if (LineGrpTbl_TMP[_Idx].LineId != _LineGrpTbl[_Idx].LineId ||
                LineGrpTbl_TMP[_Idx].UseFlag != _LineGrpTbl[_Idx].UseFlag ||
                LineGrpTbl_TMP[_Idx].GroupId != _LineGrpTbl[_Idx].GroupId ||
                LineGrpTbl_TMP[_Idx].BellCount != _LineGrpTbl[_Idx].BellCount ||
                LineGrpTbl_TMP[_Idx].TollSaver != _LineGrpTbl[_Idx].TollSaver ||
                LineGrpTbl_TMP[_Idx].ParaTel != _LineGrpTbl[_Idx].ParaTel ||
                LineGrpTbl_TMP[_Idx].ParaTelDeley != _LineGrpTbl[_Idx].ParaTelDeley ||
                LineGrpTbl_TMP[_Idx].BusyJudgCount != _LineGrpTbl[_Idx].BusyJudgCount ||
                LineGrpTbl_TMP[_Idx].BusyDetectMethod != _LineGrpTbl[_Idx].BusyDetectMethod ||
                LineGrpTbl_TMP[_Idx].BellOnTime != _LineGrpTbl[_Idx].BellOnTime ||
                LineGrpTbl_TMP[_Idx].BellOffTime != _LineGrpTbl[_Idx].BellOffTime ||
                LineGrpTbl_TMP[_Idx].BellNoFixTime != _LineGrpTbl[_Idx].BellNoFixTime ||
                LineGrpTbl_TMP[_Idx].MessageDeley != _LineGrpTbl[_Idx].MessageDeley ||
                LineGrpTbl_TMP[_Idx].MessageDeleyTime != _LineGrpTbl[_Idx].MessageDeleyTime ||
                LineGrpTbl_TMP[_Idx].NumberDisplay != _LineGrpTbl[_Idx].NumberDisplay ||
                LineGrpTbl_TMP[_Idx].PrimaryResponse != _LineGrpTbl[_Idx].PrimaryResponse ||
                LineGrpTbl_TMP[_Idx].BusyToneCheck != _LineGrpTbl[_Idx].BusyToneCheck ||
                LineGrpTbl_TMP[_Idx].ReverseCheck != _LineGrpTbl[_Idx].ReverseCheck ||
                LineGrpTbl_TMP[_Idx].SilentTime != _LineGrpTbl[_Idx].SilentTime ||
                LineGrpTbl_TMP[_Idx].Cpc != _LineGrpTbl[_Idx].Cpc ||
                LineGrpTbl_TMP[_Idx].CpcDeley != _LineGrpTbl[_Idx].CpcDeley ||
                LineGrpTbl_TMP[_Idx].ConnectionType != _LineGrpTbl[_Idx].ConnectionType ||
                LineGrpTbl_TMP[_Idx].BusyOnDeley != _LineGrpTbl[_Idx].BusyOnDeley ||
                LineGrpTbl_TMP[_Idx].BusyOffDeley != _LineGrpTbl[_Idx].BusyOffDeley ||
                LineGrpTbl_TMP[_Idx].TalkEndDeley != _LineGrpTbl[_Idx].TalkEndDeley ||
                LineGrpTbl_TMP[_Idx].LineLevel != _LineGrpTbl[_Idx].LineLevel ||
                LineGrpTbl_TMP[_Idx].BellLevelCheck != _LineGrpTbl[_Idx].BellLevelCheck ||
                LineGrpTbl_TMP[_Idx].DtCheck != _LineGrpTbl[_Idx].DtCheck ||
                LineGrpTbl_TMP[_Idx].DtOnTime != _LineGrpTbl[_Idx].DtOnTime ||
                LineGrpTbl_TMP[_Idx].DtOffTime != _LineGrpTbl[_Idx].DtOffTime ||
                LineGrpTbl_TMP[_Idx].GroupName != _LineGrpTbl[_Idx].GroupName ||
                LineGrpTbl_TMP[_Idx].MessageChannelId != _LineGrpTbl[_Idx].MessageChannelId ||
                LineGrpTbl_TMP[_Idx].MessageChannelName != _LineGrpTbl[_Idx].MessageChannelName)
            {
                // A stored value that the display normalizes counts as a change. ParaTelDeley 0 is
                // shown as index 0 and written back as 1, so closing prompts even if nothing was
                // touched.
                bFlg = true;
            }

            // Compares the value written into the copy, "1" or "0", with the caller's
            // StartupAutoSet value; both lists need that entry.
            if (!SettingTbl_TMP.Find(x => x.KeyName == "StartupAutoSet").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "StartupAutoSet").KeyValue))
            {
                bFlg = true;
            }

            // False only when every compared field of row _Idx and the StartupAutoSet value match
            // the controls.
            return bFlg;
        }

        /// <summary>
        /// コントロールの有効・無効切り替え
        /// </summary>
        private void SetControlEnableDisable()
        {
            // 並列電話機
            this.cbxParaTelDeley.Enabled = this.rdbParaTelTrue.Checked;

            // メッセージ送出
            this.cbxMessageDelayTime.Enabled = this.rdbMessageDelayTrue.Checked;

            // ナンバーディスプレイ
            this.rdbPrimaryResponseTrue.Enabled = this.rdbNumberDisplayTrue.Checked;
            // Both PrimaryResponse buttons follow NumberDisplay, so the chosen value stays visible
            // but fixed while NumberDisplay is off, and is still saved.
            this.rdbPrimaryResponseFalse.Enabled = this.rdbNumberDisplayTrue.Checked;

            // 話中音詳細
            this.cbxBusyDetectMethod.Enabled = this.rdbBusyToneCheckTrue.Checked;
            // These combos sit in grpBusy, which is always shown, but follow rdbBusyToneCheckTrue
            // in grpHideSet. Outside service mode their state follows the loaded BusyToneCheck
            // value, which the user cannot change there.
            this.cbxBusyJudgCount.Enabled = this.rdbBusyToneCheckTrue.Checked;
            // The ON and OFF delays follow the same switch; when disabled, their selections are
            // still written by SetSettingData.
            this.cbxBusyOnDeley.Enabled = this.rdbBusyToneCheckTrue.Checked;
            this.cbxBusyOffDeley.Enabled = this.rdbBusyToneCheckTrue.Checked;

            // CPC
            this.cbxCpcDeley.Enabled = this.rdbCpcTrue.Checked;

            // DT
            this.cbxDtOffTime.Enabled = this.rdbDtTrue.Checked;

        }
        #endregion
    }
}
