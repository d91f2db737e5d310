/*
 * Backs the settings form for the first line group and for the 留守番, リモコン and 自動呼出 options. It
 * loads settings, line groups, groups and call targets from the database into four lists, shows
 * them in the controls, and writes them back on 登録. DispSettingData maps the lists onto the
 * controls, and SetSettingData maps the controls back onto whichever lists it is given.
 * Registering and change checking both work on copies from CopySettingData, so the loaded lists
 * stay the baseline until every write succeeds. The advanced line dialog and the call-target
 * dialog replace list contents directly and raise flags that CheckSettingChange counts as unsaved
 * changes when the form closes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using AT_1000.Base;
using AT_1000.Database;
using AT_1000.Entities;
using AT_1000.Logic;
using AT_1000.Share;
using AT_1000.Properties;

namespace AT_1000
{
    public partial class frmInitialSetting : frmWizardBase
    {
        /// <summary>
        /// Index of the one line group this form reads and writes. Every access to _LineGrpTbl here
        /// uses it, and it is passed to frmLineAdVSet, so the line-group list must hold at least
        /// one record.
        /// </summary>
        const int DEFAULT_GROUP_INDEX = 0;

        #region 列挙
        /// <summary>通報先一覧（dgvCall）の列</summary>
        enum DataGridViewIndex { CALL_ID = 0, ENABLE, TYPE, LINE_TYPE, NUMBER_MESSAGE, AUTHENTICATION, MESSAGE }
        /// <summary>通報先種別</summary>
        enum DownLoadCallType { TELNUMBER = 0, SMS }
        /// <summary>回線種別</summary>
        enum DownLoadLineType { DIAL = 0, PUSH }
        /// <summary>暗証番号使用</summary>
        enum DownLoadPassnumEnable { ENABLE = 1 }
        /// <summary>通報先の有効・無効</summary>
        enum EnableValue { DISABLE = 0, ENABLE }
        /// <summary>暗証番号の有効・無効</summary>
        enum PassWordEnableValue { DISABLE = 0, ENABLE }
        #endregion

        #region フォーム内で使用するテーブルを定義
        /// <summary>
        /// These lists are the baseline that CheckSettingChange compares the screen against. They
        /// are replaced as a whole only by an accepted advanced dialog or a fully successful
        /// register. Reset changes their records in place.
        /// </summary>
        public List<T_LINEGROUP> _LineGrpTbl;
        public List<T_GROUP> _GrpTbl;
        public List<T_CALLTRANSFER> _CallTransTbl;
        public List<T_SETTING> _SettingTbl;
        #endregion

        /// <summary>
        /// Set when frmLineAdVSet returns OK. That dialog can change line-group fields that
        /// CheckSettingChange does not compare, so this flag is what makes closing ask. Load, a
        /// successful reset and a successful register clear it.
        /// </summary>
        bool _LineAdvSetChange;
        /// <summary>
        /// Set when the call-target dialog returns OK. Enable is the only call-target field that
        /// CheckSettingChange compares, so this flag stands in for every other edit to a call
        /// target. It is cleared at the same points as _LineAdvSetChange.
        /// </summary>
        bool _AutoCallingSetChange;

        #region NewFrm
        /// <summary>
        /// フォームのコンストラクタ
        /// </summary>
        public frmInitialSetting()
        {
            // The controls must exist before the branches below change btnNext, btnReturn and
            // btnInitSet.
            InitializeComponent();

            // 新規取込であるかどうか
            if (ProgramBase._stInitSelect.NewSet == true)
            {
                // スケジュールを使用する場合
                if (ProgramBase._stInitSelect.ScheduleUse == true)
                {
                    // 全部で6フォーム
                    WizardNum = 6;
                }
                else
                {
                    // 全部で4フォーム
                    WizardNum = 4;
                }
                // フォームの場所は3番目
                WizardPosition = 2;
                // ウィンドウを見える
                WizardVisible = true;
                // ウィザード上段を設定する
                WizardTitleImage = Resources.AT1000上部タブ_機能設定1;
                // 次への見える
                btnNext.Visible = true;
                // ボタンの順番・位置
                btnReturn.TabIndex = 5;
                // In wizard mode btnNext keeps the designer spot at x 658 and the return button
                // stays at the left. WizardPosition is zero-based, so 2 makes this the third step
                // of either 6 or 4 steps.
                btnReturn.Left = 12;

            }
            else
            {
                // 機能設定ボタンを表示
                btnInitSet.Visible = true;
                // ウィザードの非表示
                WizardVisible = false;
                // 緑のバックカラー
                this.BackgroundImage = Resources.AT1000最上部帯;
                // 次へが見えない
                btnNext.Visible = false;
                // 戻るの場所）
                btnReturn.Left = 658;
                // Outside the wizard btnNext is hidden, and the return button moves into its spot
                // and becomes a plain close button. btnReturn_Click then only calls Close.
                btnReturn.Text = "閉じる";
                btnReturn.TabIndex = 8;
            }
        }
        #endregion

        #region Event
        /// <summary>
        /// フォームロードイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void frmLineSetting_Load(object sender, EventArgs e)
        {
            // The lists are created before any read. If the settings read or the line-group read
            // fails and returns, at least one list is still empty, so CheckSettingChange sees
            // Count 0 and lets the form close without asking.
            _LineGrpTbl = new List<T_LINEGROUP>();
            _GrpTbl = new List<T_GROUP>();
            _CallTransTbl = new List<T_CALLTRANSFER>();
            _SettingTbl = new List<T_SETTING>();

            CDbTable_LineGroup LineGrpTbl = new CDbTable_LineGroup();
            CDbTable_CallTransfer CallTransTbl = new CDbTable_CallTransfer();
            CDbTable_Message MsgTbl = new CDbTable_Message();
            CDbTable_Setting SettingTbl = new CDbTable_Setting();

            // Both flags start false because no dialog has been accepted yet.
            _LineAdvSetChange = false;
            _AutoCallingSetChange = false;
            // Reads run in this order: settings, line groups, groups, call targets. Each failure
            // shows its own numbered dialog (7, 8, 9, 16) and returns before any control is
            // filled. Any exception shows dialog 153 instead.
            try
            {
                // システム設定テーブルから全件取得
                if (!SettingTbl.ReadSystemSetting(ref _SettingTbl, "Base",string.Empty,false))
                {
                    // エラーダイアログ表示 "読み込みに失敗しました。\r\n\r\n" + DB_ErrMsg
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO3, 7, "AT-1000データ入力ソフト", SettingTbl.ErrorMessage);

                    // Returning here leaves every control at its designer state, with no combo
                    // item selected.
                    return;
                }
                // 親機設定の場合
                var setting = _SettingTbl.Find(x => x.KeyName == "Group");
                // If no "Group" key was read, Find returns null and reading KeyValue throws into
                // the catch below. Only the exact text "1" turns GroupUse on; any other value
                // turns it off.
                if (setting.KeyValue == "1")
                {
                    ProgramBase._stInitSelect.GroupUse = true;
                }
                else
                {
                    ProgramBase._stInitSelect.GroupUse = false;
                }
                // 回線設定テーブルから全件取得
                if (!LineGrpTbl.ReadLineGroupTbl(ref _LineGrpTbl, false))
                {
                    // エラーダイアログ表示 "読み込みに失敗しました。\r\n\r\n" + DB_ErrMsg
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO3, 8, "AT-1000データ入力ソフト", LineGrpTbl.ErrorMessage);

                    return;
                }
                // グループ設定テーブルから全件取得
                if (!LineGrpTbl.ReadGroupTbl(ref _GrpTbl))
                {
                    // エラーダイアログ表示 "読み込みに失敗しました。\r\n\r\n" + DB_ErrMsg
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO3, 9, "AT-1000データ入力ソフト", LineGrpTbl.ErrorMessage);

                    return;
                }
                // 呼出先設定テーブルより全件取得
                if (!CallTransTbl.ReadCallTransferTbl(ref _CallTransTbl, false))
                {
                    // エラーダイアログ表示 "読み込みに失敗しました。\r\n\r\n" + DB_ErrMsg
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO3, 16, "AT-1000データ入力ソフト", CallTransTbl.ErrorMessage);

                    // Call targets are read last, after the setting, line-group and group lists
                    // are already filled.
                    return;
                }

                // 「回線設定」「留守番設定」「自動呼出設定」
                DispSettingData(_LineGrpTbl, _SettingTbl, _CallTransTbl);

                // コントロールの有効
                SetControlEnableDisable();
            }
            catch (Exception ex)
            {
                // エラーメッセージ表示
                // "初期表示に失敗しました。\r\n\r\n" + ex.Message;
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO3, 153, "AT-1000データ入力ソフト", ex.Message);
            }

        }

        /// <summary>
        /// フォームクロージングイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void frmInitialSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 編集中の値が登録前と比較して変更があるか
            if (CheckSettingChange())
            {
                // [設定は登録されていません。変更を破棄してよろしいですか？]
                if (MessageBox.Show("設定は登録されていません。\r\n変更を破棄してよろしいですか？", "AT-1000データ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                {
                    // Cancelling keeps the form open with its unsaved edits. The question defaults
                    // to No (Button2), so pressing Enter keeps the form open.
                    e.Cancel = true;
                }
            }
        }
        /// <summary>
        /// フォーメッセージ処理
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            // Only forwards to the base handler; no message is filtered or changed here.
            base.WndProc(ref m);           
        }
        #endregion

        #region Click
        /// <summary>
        /// 戻るボタンクリックイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            if (!ProgramBase._stInitSelect.NewSet)
            {
                // In stand-alone mode the form just closes, and NextForm is left as it is.
                // FormClosing still asks about unsaved changes.
                Close();
                return;
            }

            // In wizard mode NextForm is set before Close, so it is already in place once the form
            // has closed. If the closing question is answered No, the form stays open with
            // NextForm already set.
            if (ProgramBase._stInitSelect.NewSet)
            {
                // 次のフォーム
                NextForm = TabForm.INITIAL_SETTING;
            }
            Close();
        }

        /// <summary>
        /// 詳細設定ボタンクリックイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void btnAdvanceSet_Click(object sender, EventArgs e)
        {
            // フォーム生成
            using (frmLineAdVSet frm = new frmLineAdVSet(_LineGrpTbl, _SettingTbl, DEFAULT_GROUP_INDEX))
            {
                // モーダルで開く
                frm.ShowDialog(this);

                // The dialog receives the current lists and group index 0. On any result other
                // than OK, its edits are dropped and nothing on this form changes.
                if (frm.DialogResult == DialogResult.OK)
                {
                    // The returned lists become the baseline directly. The controls are not
                    // redisplayed, so the screen keeps its own values for the bell count, toll
                    // saver and the settings keys shown here.
                    _LineGrpTbl = frm.LineGrpTbl;
                    _SettingTbl = frm.SettingTbl;
                    // 詳細設定を行ったか
                    _LineAdvSetChange = true;
                }
            }
        }

        /// <summary>
        /// 初期化ボタンクリックイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void btnReset_Click(object sender, EventArgs e)
        {
            CDbTable_LineGroup LineGrpTbl = new CDbTable_LineGroup();
            CDbTable_Setting SettingTbl = new CDbTable_Setting();
            CDbTable_CallTransfer CallTransTbl = new CDbTable_CallTransfer();
            // [詳細設定、自動呼出設定も初期化されます。\r\n初期化してよろしいですか？]
            if (MessageBox.Show("詳細設定、自動呼出設定も初期化されます。\r\n初期化してよろしいですか？", "AT-1000データ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
            {
                // The confirmation defaults to No. Declining leaves the lists, the database and
                // the controls untouched.
                return;
            }

            // 設定を初期化
            SettingInitialize(ref _LineGrpTbl, ref _SettingTbl, ref _CallTransTbl);

            // 回線設定を更新
            if (!LineGrpTbl.WriteLineGrpTbl(_LineGrpTbl, false, false))
            {
                // エラーダイアログ表示 "更新に失敗しました。\r\n\r\n" + DB_ErrMsg
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO50, 8, "AT-1000データ入力ソフト", LineGrpTbl.ErrorMessage);

                // Reset writes run in this order: line groups, settings, call targets. A failure
                // returns before the redisplay and before the flags are cleared, and writes that
                // already succeeded are not undone in this method.
                return;
            }
            // システム設定
            if (!SettingTbl.WriteSystemSetting(_SettingTbl))
            {
                // エラーダイアログ表示 "更新に失敗しました。\r\n\r\n" + DB_ErrMsg
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO50, 7, "AT-1000データ入力ソフト", SettingTbl.ErrorMessage);

                return;
            }
            // 呼出先設定
            if (!CallTransTbl.WriteCallTransferTbl(_CallTransTbl))
            {
                // エラーダイアログ表示 "更新に失敗しました。\r\n\r\n" + DB_ErrMsg
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO50, 16, "AT-1000データ入力ソフト", CallTransTbl.ErrorMessage);

                return;
            }

            // 「回線設定」「留守番設定」「自動呼出設定」
            DispSettingData(_LineGrpTbl, _SettingTbl, _CallTransTbl);

            // After a successful reset the screen and the lists hold the same values, so with both
            // flags cleared CheckSettingChange reports no change.
            _AutoCallingSetChange = false;
            _LineAdvSetChange = false;
            // [初期化しました。]
            MessageBox.Show("初期化しました。", "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);        

        }

        /// <summary>
        /// 自動呼出編集ボタンクリックイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void btnAutoCallEdit_Click(object sender, EventArgs e)
        {
            // フォーム生成
            using (frmAutoCallSetting frm = new frmAutoCallSetting(_CallTransTbl[dgvCall.SelectedRows[0].Index]))
            {
                // モーダルで開く
                frm.ShowDialog(this);

                // The record is picked by the selected grid row's index, so row i must show the
                // list record at position i. DispSettingData places records by CallId - 1, which
                // holds when the list runs in CallId order from 1. A row must be selected, or
                // SelectedRows[0] throws.
                if (frm.DialogResult == DialogResult.OK)
                {
                    // The returned record replaces the baseline entry in place, so only the flag
                    // keeps this edit counted as unsaved.
                    _CallTransTbl[dgvCall.SelectedRows[0].Index] = frm.CallTrans;
                    _AutoCallingSetChange = true;
                }
            }

            // 【自動呼出】eventが走らないので修正用に同じ行を追加
            // ***************************************************
            DispSettingData(_CallTransTbl);
            // ***************************************************
        }

        /// <summary>
        /// 登録ボタンクリックイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            CDbTable_Setting SettingTbl = new CDbTable_Setting();
            CDbTable_LineGroup LineGrpTbl = new CDbTable_LineGroup();
            CDbTable_CallTransfer CallTransTbl = new CDbTable_CallTransfer();
            CInputCheckLogic InputCheckLogic = new CInputCheckLogic();
            // LengthCheck fills this through ref, and it is shown as-is when the password length
            // check fails.
            string strMessage = string.Empty;

            // DB設定内容を保存用リストへ格納（チェックと書き込みは写しで行う）
            List<T_SETTING> settingList;
            List<T_LINEGROUP> lineList;
            List<T_CALLTRANSFER> callList;
            CopySettingData(out settingList, out lineList, out callList);
            // SetSettingData must run after CopySettingData, because it writes the control values
            // into the lists it is given; here those are the fresh copies.
            SetSettingData(ref lineList, ref settingList, ref callList);
            // 回線設定チェック
            if (InputCheckLogic.CheckLineData(lineList) == false)
            {
                // Checks run in this order: line data, call-target data, password length, password
                // presence, then call numbers. The first failure shows one warning and returns
                // before anything is written.
                MessageBox.Show(string.Format("{0}が入力範囲外です。", InputCheckLogic.ErrorMessage), "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 呼出先設定チェック
            if (InputCheckLogic.CheckCallTransferData(callList) == false)
            {
                MessageBox.Show(string.Format("{0}が入力範囲外です。", InputCheckLogic.ErrorMessage), "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // 暗証番号の文字数チェック
            if (ProgramBase.LengthCheck("暗証番号", settingList.Find(x => x.KeyName == "PassNumber").KeyValue, 4, 8, ref strMessage) == false)
            {
                // The password must be 4 to 8 characters long. The text box also caps typing at 8
                // characters and accepts only digits.
                MessageBox.Show(strMessage, "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (settingList.Find(x => x.KeyName == "PassNumber").KeyValue.Length == 0)
            {
                if (callList.FindAll(x => x.PassNumberEnable == (int)PassWordEnableValue.ENABLE).Capacity > 1)
                {
                    MessageBox.Show("暗証番号が入力されていません。", "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Every call target that uses the password needs at least one digit in CallNumber. For
            // example, "0312" passes, while "" or "-" fail because Where finds no character from
            // '0' to '9'.
            foreach (T_CALLTRANSFER item in callList.Where(x => x.PassNumberEnable == (int)PassWordEnableValue.ENABLE))
            {
                if (item.CallNumber.Where(x => x >= '0' && x <= '9').Count() == 0)
                {
                    MessageBox.Show("電話番号が入力されていません。", "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // Enabled call targets must pass the same digit rule. A target that is disabled and
            // uses no password may keep an empty number.
            foreach (T_CALLTRANSFER item in callList.Where(x => x.Enable == (int)EnableValue.ENABLE))
            {
                if (item.CallNumber.Where(x => x >= '0' && x <= '9').Count() == 0)
                {
                    MessageBox.Show("電話番号が入力されていません。", "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
            }

            // システム設定
            if (!SettingTbl.WriteSystemSetting(settingList))
            {
                // Register writes run in this order: settings, line groups, call targets. On a
                // failure the method returns with the baseline lists and the flags untouched, so
                // closing still asks about unsaved changes, and earlier writes are not rolled back
                // here.
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO47, 7, "AT-1000データ入力ソフト", SettingTbl.ErrorMessage);

                return;
            }
            // 回線設定
            if (!LineGrpTbl.WriteLineGrpTbl(lineList, false, false))
            {
                // エラーダイアログ表示 "更新に失敗しました。\r\n\r\n" + DB_ErrMsg
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO47, 8, "AT-1000データ入力ソフト", LineGrpTbl.ErrorMessage);

                return;
            }
            // 呼出先設定
            if (!CallTransTbl.WriteCallTransferTbl(callList))
            {
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO47, 16, "AT-1000データ入力ソフト", CallTransTbl.ErrorMessage);

                return;
            }

            // 全て書き込めた後に画面の表を写しに替える
            _SettingTbl = settingList;
            // Only after all three writes succeed do the copies become the baseline that later
            // change checks compare against.
            _LineGrpTbl = lineList;
            _CallTransTbl = callList;

            // 「回線設定」「留守番設定」「自動呼出設定」
            DispSettingData(_LineGrpTbl, _SettingTbl, _CallTransTbl);

            // With the baseline equal to the screen and both flags cleared, CheckSettingChange
            // returns false until the next edit.
            _AutoCallingSetChange = false;
            _LineAdvSetChange = false;
            // [登録しました。]
            MessageBox.Show("登録しました。", "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        #endregion

        #region Other Event
        /// <summary>
        /// テキストボックスに文字を入力した時の処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void txtRemotePassword_TextChanged(object sender, EventArgs e)
        {
            // コントロールの有効
            SetControlEnableDisable();
        }
        /// <summary>
        /// テキストボックスに文字を入力した時の処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void txtRemotePassword_KeyPress(object sender, KeyPressEventArgs e)
        {
            // 0～9／BackSpace以外のKeyは無効
            if ('0' <= e.KeyChar && e.KeyChar <= '9' || e.KeyChar == (char)Keys.Back)
            {
                return;
            }
            // Digits and Backspace return above with Handled left false, so the text box accepts
            // them. Every other typed character, such as 'a' or '-', is swallowed here.
            e.Handled = true;
        }
        /// <summary>
        /// リモートセット→する処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void rdbRemoteSetTrue_CheckedChanged(object sender, EventArgs e)
        {
            // コントロールの有効
            SetControlEnableDisable();
        }
        /// <summary>
        /// 用件消去→する
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void rdbMessageDeleteTrue_CheckedChanged(object sender, EventArgs e)
        {
            // コントロールの有効
            SetControlEnableDisable();
        }
        /// <summary>
        /// 用件満杯時応答→する
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void rdbMessageFullTrue_CheckedChanged(object sender, EventArgs e)
        {
            // コントロールの有効
            SetControlEnableDisable();
        }

        /// <summary>
        /// 自動呼出種別変換
        /// </summary>
        /// <param name="type">種別</param>
        /// <returns>変換された種別文字列</returns>
        private string ConvertCallTypeToStr(int type)
        {
            // Following DownLoadCallType, 0 maps to 電話 and 1 to SMS. Any other stored value shows
            // an empty cell instead of failing.
            switch (type)
            {
                // [電話]
                case (int)DownLoadCallType.TELNUMBER:
                    return "電話";
                // [SMS]
                case (int)DownLoadCallType.SMS:
                    return "SMS";
                // その他
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 回線種別変換
        /// </summary>
        /// <param name="type">回線種別</param>
        /// <returns>変換された回線種別文字列</returns>
        private string ConvertLineTypeToStr(int type)
        {
            // Following DownLoadLineType, 0 maps to ダイヤル and 1 to プッシュ. Any other value shows an
            // empty cell.
            switch (type)
            {
                // [ダイヤル]
                case (int)DownLoadLineType.DIAL:
                    return "ダイヤル";
                // [プッシュ]
                case (int)DownLoadLineType.PUSH:
                    return "プッシュ";
                // その他
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// 暗証番号変換
        /// </summary>
        /// <param name="enable">暗証番号使用</param>
        /// <returns>変換された文字列</returns>
        private string ConverPassNumEnableToStr(int enable)
        {
            // Only 1 shows the ○ mark in the 暗証番号 column; 0 or any other value leaves the cell
            // empty.
            if (enable == (int)DownLoadPassnumEnable.ENABLE)
            {
                return "○";
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// DB設定内容を保存用リストへ格納を行う
        /// </summary>
        /// <param name="LineGrpTbl">回線設定</param>
        /// <param name="SettingTbl">システム設定</param>
        /// <param name="CallTransTbl">呼出先設定</param>
        private void SetSettingData(ref List<T_LINEGROUP> LineGrpTbl, ref List<T_SETTING> SettingTbl, ref List<T_CALLTRANSFER> CallTransTbl)
        {
            // 回線設定
            LineGrpTbl[DEFAULT_GROUP_INDEX].BellCount = ProgramBase.ToInt(cbxBellCount.Text, 0);
            // Callers pass copies, so the form's baseline never receives these writes. Each key
            // looked up below must exist in SettingTbl; a missing key makes Find return null and
            // the assignment throw. The bell count above comes from the combo text, whose items 0
            // to 9 are the counts themselves.
            if (rdbTollSaverTrue.Checked)
            {
                LineGrpTbl[DEFAULT_GROUP_INDEX].TollSaver = 1;
            }
            else
            {
                LineGrpTbl[DEFAULT_GROUP_INDEX].TollSaver = 0;
            }

            // 留守番設定
            SettingTbl.Find(x => x.KeyName == "RecordMaxTime").KeyValue = cbxMessageTime.SelectedIndex.ToString();
            // RecordMaxTime above stores the combo index. That index equals the minutes, because
            // item 0 is 0（無制限） and item n is n. With nothing selected, the index is -1 and "-1" is
            // stored.
            if (rdbMessageSaveTrue.Checked)
            {
                SettingTbl.Find(x => x.KeyName == "MessageSave").KeyValue = "1";
            }
            else
            {
                SettingTbl.Find(x => x.KeyName == "MessageSave").KeyValue = "0";
            }
            // InvalidMessageDelete also stores the index: 0 for しない, 1 for the 1.6-second option.
            SettingTbl.Find(x => x.KeyName == "InvalidMessageDelete").KeyValue = cbxDisableMessageDelete.SelectedIndex.ToString();
            if (rdbMessageDeleteTrue.Checked)
            {
                SettingTbl.Find(x => x.KeyName == "MessageFullDelete").KeyValue = "1";
            }
            else
            {
                SettingTbl.Find(x => x.KeyName == "MessageFullDelete").KeyValue = "0";
            }
            if (rdbMessageFullTrue.Checked)
            {
                SettingTbl.Find(x => x.KeyName == "MessageFullResponse").KeyValue = "1";
            }
            else
            {
                SettingTbl.Find(x => x.KeyName == "MessageFullResponse").KeyValue = "0";
            }

            // Index 0 stores 45 seconds. Any other index, including -1 when nothing is selected,
            // stores 90.
            if (cbxMessageFullTime.SelectedIndex == 0)
            {
                SettingTbl.Find(x => x.KeyName == "MessageFullResponseTime").KeyValue = "45";
            }
            else
            {
                SettingTbl.Find(x => x.KeyName == "MessageFullResponseTime").KeyValue = "90";
            }
            if (rdbTimeStampTrue.Checked)
            {
                SettingTbl.Find(x => x.KeyName == "TimeStampUse").KeyValue = "1";
            }
            else
            {
                SettingTbl.Find(x => x.KeyName == "TimeStampUse").KeyValue = "0";
            }
            // Index 0 (手動) stores "0" and anything else stores "1". This matches DispSettingData,
            // which maps a parsed 0 to 手動.
            if (cbxTimerReset.SelectedIndex == 0)
            {
                SettingTbl.Find(x => x.KeyName == "AutoTimerReset").KeyValue = "0";
            }
            else
            {
                SettingTbl.Find(x => x.KeyName == "AutoTimerReset").KeyValue = "1";
            }

            // リモコン設定
            SettingTbl.Find(x => x.KeyName == "PassNumber").KeyValue = txtRemotePassword.Text;
            // PassNumber above is the raw text of the text box, which may be empty or shorter than
            // 4 characters. btnRegist checks its length afterwards.
            if (rdbRemoteSetTrue.Checked == true)
            {
                SettingTbl.Find(x => x.KeyName == "RemoteSet").KeyValue = "1";
            }
            else
            {
                SettingTbl.Find(x => x.KeyName == "RemoteSet").KeyValue = "0";
            }
            // Same 45/90 rule as the message-full time: only index 0 stores 45.
            if (cbxRemoteSetTime.SelectedIndex == 0)
            {
                SettingTbl.Find(x => x.KeyName == "RemoteResponseTime").KeyValue = "45";
            }
            else
            {
                SettingTbl.Find(x => x.KeyName == "RemoteResponseTime").KeyValue = "90";
            }
            if (rdbRemoteLimitTrue.Checked)
            {
                SettingTbl.Find(x => x.KeyName == "RemoteReduce").KeyValue = "1";
            }
            else
            {
                SettingTbl.Find(x => x.KeyName == "RemoteReduce").KeyValue = "0";
            }
            // RemoteDenied is stored from the 非通知禁止 option of 開始制限.
            if (rdbRemoteStartLimitTrue.Checked)
            {
                SettingTbl.Find(x => x.KeyName == "RemoteDenied").KeyValue = "1";
            }
            else
            {
                SettingTbl.Find(x => x.KeyName == "RemoteDenied").KeyValue = "0";
            }

            // 自動呼出設定
            // 呼出回数
            SettingTbl.Find(x => x.KeyName == "AutoCallTime").KeyValue = (cbxAutoCallTime.SelectedIndex + 1).ToString();
            // 呼出間隔
            switch (cbxAutoCallInterval.SelectedIndex)
            {
                // AutoCallTime above stores index + 1 because the items run 1 to 9, so index 2
                // stores "3". For the interval, indexes 0, 1 and 2 store 5, 10 and 15. With no
                // selection no case matches, and the copied value stays as loaded.
                case 0:
                    SettingTbl.Find(x => x.KeyName == "AutoCallInterval").KeyValue = "5";
                    break;
                case 1:
                    SettingTbl.Find(x => x.KeyName == "AutoCallInterval").KeyValue = "10";
                    break;
                case 2:
                    SettingTbl.Find(x => x.KeyName == "AutoCallInterval").KeyValue = "15";
                    break;
            }
            // 並列電話機受話器上げ検出後の呼出
            SettingTbl.Find(x => x.KeyName == "PtellAutoCall").KeyValue = rdbPtellAutoCallTrue.Checked ? "1" : "0";
            // 自動呼出先
            int ivalue = 0;
            // Rows map to call targets by position: row 0 updates CallId 1, row 1 updates CallId
            // 2, and so on. Each such CallId must exist, or Find returns null and the assignment
            // throws.
            foreach (DataGridViewRow row in dgvCall.Rows)
            {
                // The Enable cell holds a Boolean (shown from the table, or clicked under Mono) or text
                // that parses as an integer, such as the column's TrueValue "1" or FalseValue "0".
                // A Boolean counts as 1 or 0; other text leaves the stored Enable as it was.
                object enable = row.Cells[(int)DataGridViewIndex.ENABLE].Value;
                if (int.TryParse(enable is bool ? ((bool)enable ? "1" : "0") : enable.ToString(), out ivalue))
                {
                    CallTransTbl.Find(x => x.CallId == row.Index + 1).Enable = ivalue;
                }
            }
        }

        /// <summary>
        /// 設定の変更をチェック
        /// </summary>
        /// <returns>true=あり／false=なし</returns>
        private bool CheckSettingChange()
        {
            // The result starts false and is only ever set to true. Every comparison still runs
            // after the first difference, which does not change the result.
            var check = false;
            // Nothing was loaded into the form, so there is nothing to compare.
            if (_LineGrpTbl.Count == 0 || _SettingTbl.Count == 0)
            {
                return check;
            }
            List<T_SETTING> settingList;
            List<T_LINEGROUP> lineList;
            List<T_CALLTRANSFER> callList;
            // The copy is filled from the controls, so comparing it with the baseline shows
            // whether the screen differs from what was loaded or last registered.
            CopySettingData(out settingList, out lineList, out callList);
            
            // DB設定内容を保存用リストへ格納
            SetSettingData(ref lineList, ref settingList, ref callList);

            // 回線設定
            if (lineList[DEFAULT_GROUP_INDEX].BellCount != _LineGrpTbl[DEFAULT_GROUP_INDEX].BellCount)
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (lineList[DEFAULT_GROUP_INDEX].TollSaver != _LineGrpTbl[DEFAULT_GROUP_INDEX].TollSaver)
            {
                // 登録前と違うDBあり
                check = true;
            }

            // 留守番設定
            if (!settingList.Find(x => x.KeyName == "RecordMaxTime").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "RecordMaxTime").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (!settingList.Find(x => x.KeyName == "MessageSave").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "MessageSave").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (!settingList.Find(x => x.KeyName == "InvalidMessageDelete").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "InvalidMessageDelete").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (!settingList.Find(x => x.KeyName == "MessageFullDelete").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "MessageFullDelete").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (!settingList.Find(x => x.KeyName == "MessageFullResponse").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "MessageFullResponse").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            // A stored value the controls cannot show reads back changed. For example,
            // MessageFullResponseTime "60" displays as the 90 item, SetSettingData then yields
            // "90", and this comparison reports a change before any edit.
            if (!settingList.Find(x => x.KeyName == "MessageFullResponseTime").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "MessageFullResponseTime").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (!settingList.Find(x => x.KeyName == "TimeStampUse").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "TimeStampUse").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (!settingList.Find(x => x.KeyName == "AutoTimerReset").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "AutoTimerReset").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }

            // リモコン設定
            if (!settingList.Find(x => x.KeyName == "PassNumber").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "PassNumber").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (!settingList.Find(x => x.KeyName == "RemoteSet").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "RemoteSet").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (!settingList.Find(x => x.KeyName == "RemoteResponseTime").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "RemoteResponseTime").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (!settingList.Find(x => x.KeyName == "RemoteReduce").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "RemoteReduce").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (!settingList.Find(x => x.KeyName == "RemoteDenied").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "RemoteDenied").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }

            // 自動呼出設定
            if (!settingList.Find(x => x.KeyName == "AutoCallTime").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "AutoCallTime").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            // A stored interval such as "20" selects no item at load. SetSettingData then leaves
            // the copied "20" alone, so this comparison finds them equal.
            if (!settingList.Find(x => x.KeyName == "AutoCallInterval").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "AutoCallInterval").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            if (!settingList.Find(x => x.KeyName == "PtellAutoCall").KeyValue.Equals(_SettingTbl.Find(x => x.KeyName == "PtellAutoCall").KeyValue))
            {
                // 登録前と違うDBあり
                check = true;
            }
            foreach (T_CALLTRANSFER item in _CallTransTbl)
            {
                // The copy holds one record per baseline record with the same CallId, so this Find
                // always finds a match.
                if (!callList.Find(x => x.CallId == item.CallId).Enable.Equals(item.Enable))
                {
                    // 登録前と違うDBあり
                    check = true;
                }

            }

            // Dialog edits count as changes even if they set the same values again, because the
            // flags record only that OK was pressed.
            if (_LineAdvSetChange || _AutoCallingSetChange)
            {
                check = true;
            }

            return check;
        }

        /// <summary>
        /// 設定の写しを作成
        /// </summary>
        /// <param name="settingList">システム設定の写し</param>
        /// <param name="lineList">回線設定の写し</param>
        /// <param name="callList">呼出先設定の写し</param>
        private void CopySettingData(out List<T_SETTING> settingList, out List<T_LINEGROUP> lineList, out List<T_CALLTRANSFER> callList)
        {
            // New lists and new records are built so that SetSettingData writing into them leaves
            // the baseline objects untouched. Copying only the lists would share the same record
            // objects.
            settingList = new List<T_SETTING>();
            lineList = new List<T_LINEGROUP>();
            callList = new List<T_CALLTRANSFER>();

            // バックアップ
            // システム設定
            foreach (T_SETTING item in _SettingTbl)
            {
                // オブジェクトを生成
                T_SETTING Record = new T_SETTING();
                // テーブルのデータを格納
                Record.KeyName = item.KeyName;
                Record.Section = item.Section;
                Record.KeyValue = item.KeyValue;
                Record.DefaultValue = item.DefaultValue;
                settingList.Add(Record);
            }

            // 回線設定
            foreach (T_LINEGROUP item in _LineGrpTbl)
            {
                // Every line-group field is copied, but only BellCount and TollSaver are compared
                // in CheckSettingChange. Changes to the other fields are tracked through
                // _LineAdvSetChange.
                lineList.Add(frmLineAdVSet.CopyLineGroup(item));
            }

            // 呼出先設定
            foreach (T_CALLTRANSFER item in _CallTransTbl)
            {
                // オブジェクトを生成
                T_CALLTRANSFER Record = new T_CALLTRANSFER();
                // テーブルのデータを格納
                Record.CallId = item.CallId;
                Record.CallType = item.CallType;
                Record.LineType = item.LineType;
                Record.Enable = item.Enable;
                Record.PassNumberEnable = item.PassNumberEnable;
                // For call targets, only Enable is compared in CheckSettingChange. Other edits are
                // tracked through _AutoCallingSetChange.
                Record.CallNumber = item.CallNumber;
                callList.Add(Record);
            }
        }

        /// <summary>
        /// DB設定内容を画面に格納を行う
        /// </summary>
        /// <param name="LineGrpTbl">回線設定</param>
        /// <param name="SettingTbl">システム設定</param>
        /// <param name="CallTransTbl">呼出先設定</param>
        private void DispSettingData(List<T_LINEGROUP> LineGrpTbl, List<T_SETTING> SettingTbl, List<T_CALLTRANSFER> CallTransTbl)
        {
            // ivalue receives every TryParse result below. When a parse fails, the matching
            // control keeps what it already showed, which at load means nothing selected.
            int ivalue = 0;

            // 回線設定
            if ((0 <= LineGrpTbl[DEFAULT_GROUP_INDEX].BellCount) && (LineGrpTbl[DEFAULT_GROUP_INDEX].BellCount <= 9))
            {
                // Counts 0 to 9 are item indexes directly. Anything outside that range, such as 12
                // or -1, shows 0.
                cbxBellCount.SelectedIndex = LineGrpTbl[DEFAULT_GROUP_INDEX].BellCount;
            }
            else
            {
                cbxBellCount.SelectedIndex = 0;
            }
            // Only 1 selects する, and any other value selects しない. Checking one button of a panel
            // unchecks its partner, so each pair ends with exactly one checked.
            if (LineGrpTbl[DEFAULT_GROUP_INDEX].TollSaver == 1)
            {
                rdbTollSaverTrue.Checked = true;
            }
            else
            {
                rdbTollSaverFalse.Checked = true;
            }

            // 留守番設定
            if (int.TryParse(SettingTbl.Find(x => x.KeyName == "RecordMaxTime").KeyValue, out ivalue))
            {
                // The parsed number is used as the index, so 0 picks 0（無制限） and 5 picks 5 minutes.
                cbxMessageTime.SelectedIndex = ivalue;
            }
            if (SettingTbl.Find(x => x.KeyName == "MessageSave").KeyValue.Equals("1"))
            {
                rdbMessageSaveTrue.Checked = true;
            }
            else
            {
                rdbMessageSaveFalse.Checked = true;
            }
            if (int.TryParse(SettingTbl.Find(x => x.KeyName == "InvalidMessageDelete").KeyValue, out ivalue))
            {
                cbxDisableMessageDelete.SelectedIndex = ivalue;
            }
            if (SettingTbl.Find(x => x.KeyName == "MessageFullDelete").KeyValue.Equals("1"))
            {
                rdbMessageDeleteTrue.Checked = true;
            }
            else
            {
                rdbMessageDeleteFalse.Checked = true;
            }
            if (SettingTbl.Find(x => x.KeyName == "MessageFullResponse").KeyValue.Equals("1"))
            {
                rdbMessageFullTrue.Checked = true;
            }
            else
            {
                rdbMessageFullFalse.Checked = true;
            }
            if (int.TryParse(SettingTbl.Find(x => x.KeyName == "MessageFullResponseTime").KeyValue, out ivalue))
            {
                // 45 selects the first item. Every other parsed number, such as 60, selects the 90
                // item.
                if (ivalue == 45)
                {
                    cbxMessageFullTime.SelectedIndex = 0;
                }
                else
                {
                    cbxMessageFullTime.SelectedIndex = 1;
                }
            }
            if (SettingTbl.Find(x => x.KeyName == "TimeStampUse").KeyValue.Equals("1"))
            {
                rdbTimeStampTrue.Checked = true;
            }
            else
            {
                rdbTimeStampFalse.Checked = true;
            }

            if (int.TryParse(SettingTbl.Find(x => x.KeyName == "AutoTimerReset").KeyValue, out ivalue))
            {
                // 0 selects 手動 and any other parsed number selects 自動.
                if (ivalue == 0)
                {
                    cbxTimerReset.SelectedIndex = 0;
                }
                else
                {
                    cbxTimerReset.SelectedIndex = 1;
                }
            }

            // リモコン設定
            txtRemotePassword.Text = SettingTbl.Find(x => x.KeyName == "PassNumber").KeyValue;
            // Setting the password text above raises TextChanged, which calls
            // SetControlEnableDisable before the radio buttons below are set.
            if (SettingTbl.Find(x => x.KeyName == "RemoteSet").KeyValue.Equals("1"))
            {
                // Checking rdbRemoteSetTrue raises its CheckedChanged and updates
                // cbxRemoteSetTime. Checking the False button fires no event on rdbRemoteSetTrue
                // when it was already unchecked, which is why Load calls SetControlEnableDisable
                // afterwards.
                rdbRemoteSetTrue.Checked = true;
            }
            else
            {
                rdbRemoteSetFalse.Checked = true;
            }
            if (int.TryParse(SettingTbl.Find(x => x.KeyName == "RemoteResponseTime").KeyValue, out ivalue))
            {
                if (ivalue == 45)
                {
                    cbxRemoteSetTime.SelectedIndex = 0;
                }
                else
                {
                    cbxRemoteSetTime.SelectedIndex = 1;
                }
            }
            if (SettingTbl.Find(x => x.KeyName == "RemoteReduce").KeyValue.Equals("1"))
            {
                rdbRemoteLimitTrue.Checked = true;
            }
            else
            {
                rdbRemoteLimitFalse.Checked = true;
            }
            if (SettingTbl.Find(x => x.KeyName == "RemoteDenied").KeyValue.Equals("1"))
            {
                rdbRemoteStartLimitTrue.Checked = true;
            }
            else
            {
                rdbRemoteStartLimitFalse.Checked = true;
            }

            // 自動呼出設定
            // 呼出回数
            if (int.TryParse(SettingTbl.Find(x => x.KeyName == "AutoCallTime").KeyValue, out ivalue))
            {
                // Valid counts run from 1 to Items.Count (9) and map to index count - 1, so "3"
                // selects index 2. "0" or "12" selects index 0, which shows 1.
                if (0 < ivalue && ivalue < cbxAutoCallTime.Items.Count + 1)
                {
                    cbxAutoCallTime.SelectedIndex = ivalue - 1;
                }
                else
                {
                    cbxAutoCallTime.SelectedIndex = 0;
                }
            }

            // 呼出間隔
            if (int.TryParse(SettingTbl.Find(x => x.KeyName == "AutoCallInterval").KeyValue, out ivalue))
            {
                // Only 5, 10 and 15 select an item. Any other number leaves the previous
                // selection, which at load is none.
                switch (ivalue)
                {
                    case 5:
                        cbxAutoCallInterval.SelectedIndex = 0;
                        break;
                    case 10:
                        cbxAutoCallInterval.SelectedIndex = 1;
                        break;
                    case 15:
                        cbxAutoCallInterval.SelectedIndex = 2;
                        break;
                }
            }
            // 並列電話機受話器上げ検出後の呼出
            if (SettingTbl.Find(x => x.KeyName == "PtellAutoCall").KeyValue.Equals("0"))
            {
                // Only "0" means しない; every other value selects する.
                rdbPtellAutoCallFalse.Checked = true;
            }
            else
            {
                rdbPtellAutoCallTrue.Checked = true;
            }
            // 呼出DataGridView
            if (dgvCall.Rows.Count == 0)
            {
                // Rows are added once, the first time, with one row per call target. Later calls
                // reuse them, so a CallId above that row count would make Rows[CallId - 1] throw.
                dgvCall.Rows.Add(CallTransTbl.Count);
            }
            // Each record lands on row CallId - 1, whatever its list position. The Enable cell
            // gets a bool, which SetSettingData turns back into 1 or 0. The number cell joins the
            // outer-line prefix and the phone number with no separator.
            foreach (T_CALLTRANSFER item in CallTransTbl)
            {
                // 呼出先設定クラスのインスタンス生成
                CCallTransferLogic CallTransLogic = new CCallTransferLogic(item);
                // 呼出
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.CALL_ID].Value = "呼出" + item.CallId;
                // 有効
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.ENABLE].Value = item.Enable == (int)EnableValue.ENABLE;
                // 種別
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.TYPE].Value = ConvertCallTypeToStr(item.CallType);
                // 回線種別
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.LINE_TYPE].Value = ConvertLineTypeToStr(item.LineType);
                // 電話番号
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.NUMBER_MESSAGE].Value = CallTransLogic.NumberMessageSt.OuterLineNumber + CallTransLogic.NumberMessageSt.PhoneNumber;
                // 暗証番号使用
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.AUTHENTICATION].Value = ConverPassNumEnableToStr(item.PassNumberEnable);
                // 音声メッセージ
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.MESSAGE].Value = CallTransLogic.NumberMessageSt.SmsMessageOutput;
            }
        }

        /// <summary>
        /// 呼出先設定内容を画面に格納を行う
        /// </summary>
        /// <param name="CallTransTbl">呼出先設定</param>
        private void DispSettingData(List<T_CALLTRANSFER> CallTransTbl)
        {
            // 呼出DataGridView
            if (dgvCall.Rows.Count == 0)
            {
                // Uses the same row setup as the full overload. It refreshes only the descriptive
                // columns and leaves CALL_ID and ENABLE alone, so a checkbox ticked in the grid
                // but not yet registered keeps its state after the call-target dialog closes.
                dgvCall.Rows.Add(CallTransTbl.Count);
            }
            foreach (T_CALLTRANSFER item in CallTransTbl)
            {
                // 呼出先設定クラスのインスタンス生成
                CCallTransferLogic CallTransLogic = new CCallTransferLogic(item);
                // 種別
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.TYPE].Value = ConvertCallTypeToStr(item.CallType);
                // 回線種別
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.LINE_TYPE].Value = ConvertLineTypeToStr(item.LineType);
                // 電話番号
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.NUMBER_MESSAGE].Value = CallTransLogic.NumberMessageSt.OuterLineNumber + CallTransLogic.NumberMessageSt.PhoneNumber;
                // 暗証番号使用
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.AUTHENTICATION].Value = ConverPassNumEnableToStr(item.PassNumberEnable);
                // 音声メッセージ
                dgvCall.Rows[item.CallId - 1].Cells[(int)DataGridViewIndex.MESSAGE].Value = CallTransLogic.NumberMessageSt.SmsMessageOutput;
            }
        }

        /// <summary>
        /// 設定画面の設定を初期化する
        /// </summary>
        /// <param name="LineGrpTbl">回線設定</param>
        /// <param name="SettingTbl">システム設定</param>
        /// <param name="CallTransTbl">呼出先設定</param>
        private void SettingInitialize(ref List<T_LINEGROUP> LineGrpTbl, ref List<T_SETTING> SettingTbl, ref List<T_CALLTRANSFER> CallTransTbl)
        {
            // 回線設定
            LineGrpTbl[DEFAULT_GROUP_INDEX].BellCount = 1;
            // Only the first line group is reset, using fixed numbers written here rather than
            // stored defaults. These include fields edited only in frmLineAdVSet, which is why the
            // confirmation mentions 詳細設定.
            LineGrpTbl[DEFAULT_GROUP_INDEX].TollSaver = 0;
            LineGrpTbl[DEFAULT_GROUP_INDEX].ParaTel = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].ParaTelDeley = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].BusyJudgCount = 4;
            LineGrpTbl[DEFAULT_GROUP_INDEX].BusyDetectMethod = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].BellOnTime = 100;
            LineGrpTbl[DEFAULT_GROUP_INDEX].BellOffTime = 700;
            LineGrpTbl[DEFAULT_GROUP_INDEX].BellNoFixTime = 3000;
            LineGrpTbl[DEFAULT_GROUP_INDEX].MessageDeley = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].MessageDeleyTime = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].NumberDisplay = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].PrimaryResponse = 0;
            LineGrpTbl[DEFAULT_GROUP_INDEX].BusyToneCheck = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].ReverseCheck = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].SilentTime = 8;
            LineGrpTbl[DEFAULT_GROUP_INDEX].Cpc = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].CpcDeley = 600;
            LineGrpTbl[DEFAULT_GROUP_INDEX].ConnectionType = 0;
            LineGrpTbl[DEFAULT_GROUP_INDEX].BusyOnDeley = 60;
            LineGrpTbl[DEFAULT_GROUP_INDEX].BusyOffDeley = 60;
            LineGrpTbl[DEFAULT_GROUP_INDEX].TalkEndDeley = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].LineLevel = 0;
            LineGrpTbl[DEFAULT_GROUP_INDEX].BellLevelCheck = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].DtCheck = 1;
            LineGrpTbl[DEFAULT_GROUP_INDEX].DtOnTime = 90;
            LineGrpTbl[DEFAULT_GROUP_INDEX].DtOffTime = 300;

            // 留守番設定
            var setting = SettingTbl.Find(x => x.KeyName == "RecordMaxTime");
            // Each settings key goes back to the DefaultValue its record carries. Every listed key
            // must exist, or Find returns null and the assignment throws.
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "MessageSave");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "InvalidMessageDelete");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "MessageFullDelete");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "MessageFullResponse");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "MessageFullResponseTime");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "TimeStampUse");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "AutoTimerReset");
            setting.KeyValue = setting.DefaultValue;

            // リモコン設定
            setting = SettingTbl.Find(x => x.KeyName == "PassNumber");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "RemoteSet");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "RemoteResponseTime");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "RemoteReduce");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "RemoteDenied");
            setting.KeyValue = setting.DefaultValue;

            // 自動呼出設定
            setting = SettingTbl.Find(x => x.KeyName == "AutoCallTime");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "AutoCallInterval");
            setting.KeyValue = setting.DefaultValue;
            setting = SettingTbl.Find(x => x.KeyName == "PtellAutoCall");
            setting.KeyValue = setting.DefaultValue;
            // StartupAutoSet is reset too, although no control on this form shows it.
            setting = SettingTbl.Find(x => x.KeyName == "StartupAutoSet");
            setting.KeyValue = setting.DefaultValue;

            // Every call target becomes a disabled 電話 entry on a dial line, with no password use
            // and an empty number. CallId is kept, so grid rows still line up.
            foreach (T_CALLTRANSFER item in CallTransTbl)
            {
                item.CallType = (int)DownLoadCallType.TELNUMBER;
                item.LineType = (int)DownLoadLineType.DIAL;
                item.Enable = (int)EnableValue.DISABLE;
                item.PassNumberEnable = (int)PassWordEnableValue.DISABLE;
                item.CallNumber = string.Empty;
            }
        }

        /// <summary>
        /// コントロールの有効
        /// </summary>
        private void SetControlEnableDisable()
        {
            // The remote response time combo is usable only while 留守セット is する, and the
            // message-full time combo only while 用件満杯時応答 is する. A disabled combo keeps its
            // selection, and SetSettingData still saves it.
            cbxRemoteSetTime.Enabled = rdbRemoteSetTrue.Checked;
            cbxMessageFullTime.Enabled = rdbMessageFullTrue.Checked;
        }
        #endregion
    }
}
