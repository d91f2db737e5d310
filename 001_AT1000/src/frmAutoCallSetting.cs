/*
 * Edits one call-out entry in a modal dialog. The constructor splits the entry's stored dial
 * string into the controls through CCallTransferLogic. SetSettingData rebuilds a dial string from
 * the controls into a scratch entry. CheckSettingChange compares that scratch entry with the
 * original, ignoring 's' separators, and decides both whether the close prompt appears and whether
 * OK validates anything. On OK with changes, the checks run in a fixed order and stop at the first
 * failure with a warning; only when all pass are the fields copied onto the caller's entry and the
 * dialog closed with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AT_1000.Entities;
using AT_1000.Database;
using AT_1000.Base;
using AT_1000.Logic;
namespace AT_1000
{
    /// <summary>
    /// 自動発信設定画面クラスです。
    /// </summary>
    public partial class frmAutoCallSetting : Form
    {
        #region 内部変数定義
        /// <summary>
        /// The caller's entry, held by reference. btnRegist_Click writes into it only after every
        /// check passes, so the caller reads the result through CallTrans on the same object.
        /// </summary>
        private T_CALLTRANSFER _CallTrans = null;
        /// <summary>
        /// Scratch entry, overwritten from the controls by SetSettingData on every change check and
        /// registration. CallId and Enable are copied once in the constructor, and SetSettingData
        /// never changes them.
        /// </summary>
        private T_CALLTRANSFER _CallTransTmp = null;
        #endregion

        #region プロパティ
        /// <summary>
        /// 呼出先情報をプロパティに設定します。
        /// </summary>
        public T_CALLTRANSFER CallTrans { get { return _CallTrans; } }
        #endregion

        /// <summary>
        /// 指定された情報を表示して、編集を行います。
        /// </summary>
        /// <param name="CallTrans">呼出先情報</param>
        public frmAutoCallSetting(T_CALLTRANSFER CallTrans)
        {
            InitializeComponent();
            _CallTrans = CallTrans;
            _CallTransTmp = new T_CALLTRANSFER();
            _CallTransTmp.CallId     = CallTrans.CallId;
            _CallTransTmp.Enable     = CallTrans.Enable;
            // Set before the form is shown. Within this class only btnRegist_Click switches it to
            // OK, so every other way out leaves Cancel.
            DialogResult             = System.Windows.Forms.DialogResult.Cancel; // 予約画面の値の連動防止
            // Filling the controls raises cbxType_SelectedIndexChanged and txtInput_TextChanged.
            // DispSettingData assigns the fields those handlers change afterwards, so the stored
            // values win.
            DispSettingData(_CallTrans);
            // Applies the enable rules even when setting the type raised no SelectedIndexChanged.
            SetControlEnableDisable();
        }

        #region イベント処理
        /// <summary>
        /// 画面のクローズ時に呼ばれるイベントです。
        /// 画面クローズの抑止を行います。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメタ</param>
        private void frmAutoCallSetting_FormClosing(object sender, FormClosingEventArgs e)
        {
            // True means the controls differ from the stored entry. After a successful
            // registration the fields have already been copied, so closing passes without a
            // prompt.
            if (CheckSettingChange())
            {
                if (MessageBox.Show("設定は登録されていません。\r\n変更を破棄してよろしいですか？", "AT-1000データ入力ソフト",
                    MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == System.Windows.Forms.DialogResult.No)
                {
                    // No is the default button and keeps the dialog open. Yes closes it with
                    // _CallTrans untouched.
                    e.Cancel = true;
                }
            }
        }

        /// <summary>
        /// 呼出先種別変更時に呼ばれるイベントです。
        /// 変更に伴いコントロールのEnable/Disableの設定を行います。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメタ</param>
        private void cbxType_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 is a phone call and clears the SMS center. Any other index is SMS, which
            // forces the PIN option off, because SetControlEnableDisable then disables those radio
            // buttons.
            if (cbxType.SelectedIndex == 0)
            {
                txtSmsCenter.Text     = "";
            }
            else
            {
                rdbAuthenticationFalse.Checked = true;
            }
            SetControlEnableDisable();   // コントロールのEnable/Disableの設定 
        }


        /// <summary>
        /// メッセージ入力内容が変更されたときに呼ばれるイベントです。
        /// 入力内容を変換してメッセージ出力欄に表示します。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメタ</param>
        private void txtInput_TextChanged(object sender, EventArgs e)
        {
            // Builds a new logic object on every text change. The converted text is a preview, but
            // btnRegist_Click later scans it for error and correction markers.
            CCallTransferLogic cCallTransferLogic = new CCallTransferLogic(_CallTrans);
            txtOutput.Text = cCallTransferLogic.ConvertSmsCodeToSmsMessage(txtInput.Text); // SMSメッセージ出力
        }

        /// <summary>
        /// 設定登録ボタン押下時に呼ばれるイベントです。
        /// 変更内容をチェックして、更新処理を行います。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメタ</param>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            // With no change, every check is skipped and the dialog still closes with OK.
            if (CheckSettingChange())
            {
                CDbTable_CallTransfer cDbTable_CallTransfer = new CDbTable_CallTransfer();
                CInputCheckLogic cInputCheckLogic = new CInputCheckLogic();

                // The list holds the same object as _CallTransTmp, so filling that entry below
                // also fills the list element.
                List<T_CALLTRANSFER> CallTransList = new List<T_CALLTRANSFER>();
                CallTransList.Add(_CallTransTmp);
                string errorMessage = string.Empty;
                SetSettingData(ref _CallTransTmp);

                // 入力範囲のチェック処理
                if (!cInputCheckLogic.CheckCallTransferData(CallTransList))
                {
                    MessageBox.Show(string.Format("{0}が入力範囲外です。", cInputCheckLogic.ErrorMessage), "AT-1000データ入力ソフト",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 電話先文字チェック
                if (!ProgramBase.PhoneNumberharCheck("外線発信番号", txtOuterLine.Text, ref errorMessage))
                {
                    MessageBox.Show(errorMessage, "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // CallType 1 is SMS. The center number is required only then, but the character
                // check below runs for both types.
                if (_CallTransTmp.CallType == 1)
                {
                    if (string.IsNullOrEmpty(txtSmsCenter.Text))
                    {
                        MessageBox.Show("SMSセンターの番号が入力されていません。", "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }

                // SMSセンターの電話番号文字チェック
                if (!ProgramBase.PhoneNumberharCheck("SMSセンター", txtSmsCenter.Text, ref errorMessage))
                {
                    MessageBox.Show(errorMessage, "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 電話番号の文字チェック
                if (!ProgramBase.PhoneNumberharCheck("電話番号", txtCallNumber.Text, ref errorMessage))
                {
                    MessageBox.Show(errorMessage, "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // 電話番号が入力されているかチェック
                if (txtCallNumber.Text.Where(x => x >= '0' && x <= '9').Count() == 0)
                {
                    // Counting digits rejects a number made only of P, L, * or #, such as "PP#".
                    MessageBox.Show("電話番号が入力されていません。", "AT-1000データ入力ソフト",
                        MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // SMSメッセージの入力ソード文字チェック
                if (!ProgramBase.SmsMesCheck("メッセージ入力", txtInput.Text, 70, ref errorMessage))
                {
                    MessageBox.Show(errorMessage, "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                // These SMS checks read the preview in txtOutput, so they depend on the markers
                // ConvertSmsCodeToSmsMessage writes into it.
                if(_CallTransTmp.CallType == 1)
                {
                    if(string.IsNullOrEmpty(txtOutput.Text))
                    {
                        MessageBox.Show("メッセージが入力されていません。", "AT-1000データ入力ソフト"
                            , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (txtOutput.Text.IndexOf("(エラー)") >= 0)
                    {
                        MessageBox.Show("メッセージの入力が正しくありません。", "AT-1000データ入力ソフト"
                            , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    if (txtOutput.Text.IndexOf("(訂正記号)") >= 0)
                    {
                        MessageBox.Show("訂正記号「**」は使用できません。", "AT-1000データ入力ソフト"
                            , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }

                    // A message ending in '*', such as "*4*41*", is refused even when the preview
                    // had no marker. The marker is appended so the preview shows it.
                    if (txtInput.Text.Substring(txtInput.Text.Length - 1, 1) == "*")
                    {
                        txtOutput.Text = txtOutput.Text + "(エラー)";
                        MessageBox.Show("メッセージの入力が正しくありません。", "AT-1000データ入力ソフト"
                            , MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }



                // Checks the assembled dial string, separators and end markers included, against
                // the same limit of 70.
                foreach (T_CALLTRANSFER CallTrans in CallTransList)
                {
                    // 電話番号の入力ソード文字チェック
                    if (!ProgramBase.SmsCheck("呼出先", CallTrans.CallNumber, 70, ref errorMessage))
                    {
                        MessageBox.Show(errorMessage, "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        return;
                    }
                }
                // Copied field by field onto the caller's object only after every check passed, so
                // the CheckSettingChange run by closing finds no difference.
                _CallTrans.CallId            = _CallTransTmp.CallId;
                _CallTrans.CallType          = _CallTransTmp.CallType;
                _CallTrans.LineType          = _CallTransTmp.LineType;
                _CallTrans.Enable            = _CallTransTmp.Enable;
                _CallTrans.PassNumberEnable  = _CallTransTmp.PassNumberEnable;
                _CallTrans.CallNumber        = _CallTransTmp.CallNumber;
            }

            DialogResult = System.Windows.Forms.DialogResult.OK;

            this.Close();
        }

        /// <summary>
        /// 電話番号入力欄のキー押下時に呼ばれる
        /// 一部の制御記号以外が入力された場合はイベントを
        /// 抑止するイベントです。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメタ</param>
        private void txtInputPhoneKey_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Phone fields accept digits, uppercase P and L, * and #, and Backspace; every other
            // typed key is swallowed.
            if (('0' > e.KeyChar) || (e.KeyChar > '9'))
            {
                if ((e.KeyChar != 'P') && (e.KeyChar != 'L') && (e.KeyChar != '*') && (e.KeyChar != '#') && (e.KeyChar != '\b'))
                {
                    e.Handled = true;
                }
            }
        }


        /// <summary>
        /// メッセージ入力欄のキー押下時に呼ばれる
        /// 数字と*以外が入力された場合はイベントを
        /// 抑止するイベントです。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメタ</param>
        private void txtInputPhoneKey_KeyPress_Message(object sender, KeyPressEventArgs e)
        {
            // The message field accepts digits, * and Backspace only.
            if (('0' > e.KeyChar) || (e.KeyChar > '9'))
            {
                if ((e.KeyChar != '*') && (e.KeyChar != '\b'))
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 入力条件取消ボタン押下時に呼ばれる
        /// 設定画面を抜けるイベントです。
        /// </summary>
        /// <param name="sender">イベント送信元</param>
        /// <param name="e">イベントパラメタ</param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;

            this.Close();
        }
        #endregion

        #region 独自関数
        /// <summary>
        /// 画面入力情報をT_CALLTRANSFER型インスタンスに保持します。
        /// </summary>
        /// <param name="CallTrans">呼出先情報</param>
        private void SetSettingData(ref T_CALLTRANSFER CallTrans)
        {
            string sNumber      = string.Empty;
            string sSmsCenter   = string.Empty;
            int ns = 0;
            CallTrans.CallType = cbxType.SelectedIndex;
            CallTrans.LineType = cbxLineType.SelectedIndex;
            // LineType 1 starts the string with "T"; LineType 0 adds nothing here.
            if (CallTrans.LineType == 1)
            {
                sNumber += "T";
            }
            // 外線番号 + 's'
            if (!string.IsNullOrEmpty(txtOuterLine.Text))
            {
                // The outer-line digits are always followed by an 's' separator, and a lone 's' is
                // added when the field is empty.
                sNumber    = sNumber + txtOuterLine.Text + "s";
            }
            else
            {
                sNumber    = sNumber + "s";
            }


            // Phone type example: push line, outer "0" and number "5678" give "T0s5678E". No 'E'
            // is added when the number is empty.
            if (CallTrans.CallType == 0)
            { 
                // 電話先電話番号
                if (!string.IsNullOrEmpty(txtCallNumber.Text))
                {
                    sNumber = sNumber + txtCallNumber.Text + "E";
                }
                // Overwritten at the end of the method by the PIN radio button, for either type.
                CallTrans.PassNumberEnable = 0;
            }
            else
            {
                // SMSセンター電話番号
                if (!string.IsNullOrEmpty(txtSmsCenter.Text))
                {
                    sSmsCenter = txtSmsCenter.Text;
                    // On a dial line, a 'T' goes just after the last character that is not P or L,
                    // so trailing pauses stay behind it: "1234PP" gives "1234TPP" and "1234" gives
                    // "1234T". The loop stops at index 1, so when every character from there on is
                    // P or L, ns stays 0 and the 'T' goes first.
                    if (CallTrans.LineType == 0)
                    {
                        for (int i = sSmsCenter.Length - 1; i > 0; i--)
                        {
                            if ((!sSmsCenter[i].Equals('P')) && (!sSmsCenter[i].Equals('L')))
                            {
                                ns = i + 1;
                                break;
                            }
                        }
                        sSmsCenter = sSmsCenter.Insert(ns, "T");
                    }
                    sNumber = sNumber + sSmsCenter + "s";
                }

                // 電話先番号
                if (!string.IsNullOrEmpty(txtCallNumber.Text))
                {
                    sNumber = sNumber + txtCallNumber.Text + "s";
                }
                // 相手先番号付加
                if (rdbNumberDisplayTrue.Checked)
                {
                    // 'n' comes after the destination number's separator and before the message.
                    sNumber = sNumber + "n";
                }

                // 入力ソードメッセージ
                if (!string.IsNullOrEmpty(txtInput.Text))
                {
                    // SMS example: dial line, outer "0", center "1234", number "5678", no number
                    // display and message "*4*410" give "0s1234Ts5678s*4*410##E".
                    sNumber = sNumber + txtInput.Text;
                }

                // 送信完了記号(##E)
                sNumber = sNumber + "#" + "#" + "E";
                CallTrans.PassNumberEnable = 0;
            }
            CallTrans.CallNumber = sNumber;

            // 暗証番号が設定された時のスイッチ
            if (rdbAuthenticationTrue.Checked)
            {
                // The radio button alone sets the flag for both types. For SMS it is normally off,
                // because cbxType_SelectedIndexChanged checks the off button.
                CallTrans.PassNumberEnable = 1;
            }
            else
            {
                CallTrans.PassNumberEnable = 0;
            }
        }

        /// <summary>
        /// 自動発信編集画面編集中の情報と画面の値が一致するかチェックします。
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckSettingChange()
        {
            bool result = false;
            string SetSettingDataCallNumber = string.Empty;
            string DispSettingDataCallNumber = string.Empty;
            // Overwrites _CallTransTmp from the controls on every call, including the call made
            // while closing.
            SetSettingData(ref this._CallTransTmp);
            // Every 's' is removed from both strings, so "0s5678E" and "05678E" count as equal.
            SetSettingDataCallNumber = _CallTransTmp.CallNumber.Replace("s", "");
            DispSettingDataCallNumber = _CallTrans.CallNumber.Replace("s", "");
            if ((_CallTransTmp.CallId                 != _CallTrans.CallId)
                || (_CallTransTmp.CallType            != _CallTrans.CallType)
                || (_CallTransTmp.LineType            != _CallTrans.LineType)
                || (_CallTransTmp.Enable              != _CallTrans.Enable)
                || (_CallTransTmp.PassNumberEnable    != _CallTrans.PassNumberEnable)
                || (SetSettingDataCallNumber          != DispSettingDataCallNumber))
            {
                // True means at least one compared field differs.
                result = true;
            }
            return result;
        }

        /// <summary>
        /// 自動発信情報を画面に表示します。
        /// </summary>
        /// <param name="CallTrans">呼出先情報</param>
        private void DispSettingData(T_CALLTRANSFER CallTrans)
        {

            CCallTransferLogic cCallTransferLogic = new CCallTransferLogic(CallTrans);

            gpbTransfer.Text                            = string.Format("呼出{0}", CallTrans.CallId);
            // Raises cbxType_SelectedIndexChanged when the index changes. That handler clears the
            // SMS center or checks the PIN-off button, and the assignments below restore the
            // stored values.
            cbxType.SelectedIndex                       = CallTrans.CallType;
            cbxLineType.SelectedIndex                   = CallTrans.LineType;
            txtOuterLine.Text                           = cCallTransferLogic.NumberMessageSt.OuterLineNumberPause;
            txtSmsCenter.Text                           = cCallTransferLogic.NumberMessageSt.SmsCenterNumberPause;
            txtCallNumber.Text                          = cCallTransferLogic.NumberMessageSt.PhoneNumber;
            // Raises txtInput_TextChanged, whose preview is then replaced by the stored output
            // text later in this method.
            txtInput.Text                               = cCallTransferLogic.NumberMessageSt.SmsMessageInput;
            // Reads _CallTrans rather than the parameter; the constructor passes the same object.
            rdbAuthenticationTrue.Checked               = (_CallTrans.PassNumberEnable == 1);
            txtOutput.Text = cCallTransferLogic.NumberMessageSt.SmsMessageOutput;
            rdbNumberDisplayTrue.Checked                = cCallTransferLogic.NumberMessageSt.NumberDisplay;
        }

        /// <summary>
        /// コントロールのEnable/Disableを設定します。
        /// </summary>
        private void SetControlEnableDisable()
        {
            // Phone type enables the PIN choice and disables the SMS center and message group; SMS
            // reverses all three.
            if (cbxType.SelectedIndex == 0)
            {
                txtSmsCenter.Enabled = false;
                rdbAuthenticationTrue.Enabled = true;
                rdbAuthenticationFalse.Enabled = true;
                gpbMessage.Enabled = false;
            }
            else
            {
                txtSmsCenter.Enabled = true;
                rdbAuthenticationTrue.Enabled = false;
                rdbAuthenticationFalse.Enabled = false;
                gpbMessage.Enabled = true;
            }


        }
        #endregion
    }
}
