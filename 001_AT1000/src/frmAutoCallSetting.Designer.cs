namespace AT_1000
{
    partial class frmAutoCallSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmAutoCallSetting));
            this.btnRegist = new System.Windows.Forms.Button();
            this.btnReturn = new System.Windows.Forms.Button();
            this.lblNumber = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.cbxType = new System.Windows.Forms.ComboBox();
            this.txtCallNumber = new System.Windows.Forms.TextBox();
            this.lblSmsCenter = new System.Windows.Forms.Label();
            this.txtSmsCenter = new System.Windows.Forms.TextBox();
            this.gpbMessage = new System.Windows.Forms.GroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lblInput = new System.Windows.Forms.Label();
            this.txtOutput = new System.Windows.Forms.TextBox();
            this.pnlNumberDisplay = new System.Windows.Forms.Panel();
            this.rdbNumberDisplayFalse = new System.Windows.Forms.RadioButton();
            this.rdbNumberDisplayTrue = new System.Windows.Forms.RadioButton();
            this.lblNumberDisplay = new System.Windows.Forms.Label();
            this.txtInput = new System.Windows.Forms.TextBox();
            this.pnlAuthentication = new System.Windows.Forms.Panel();
            this.rdbAuthenticationFalse = new System.Windows.Forms.RadioButton();
            this.rdbAuthenticationTrue = new System.Windows.Forms.RadioButton();
            this.lblAuthentication = new System.Windows.Forms.Label();
            this.lblOuterLine = new System.Windows.Forms.Label();
            this.txtOuterLine = new System.Windows.Forms.TextBox();
            this.gpbTransfer = new System.Windows.Forms.GroupBox();
            this.lblLineType = new System.Windows.Forms.Label();
            this.cbxLineType = new System.Windows.Forms.ComboBox();
            this.gpbMemo = new System.Windows.Forms.GroupBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblL = new System.Windows.Forms.Label();
            this.gpbMessage.SuspendLayout();
            this.pnlNumberDisplay.SuspendLayout();
            this.pnlAuthentication.SuspendLayout();
            this.gpbTransfer.SuspendLayout();
            this.gpbMemo.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(305, 357);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(100, 30);
            this.btnRegist.TabIndex = 1;
            this.btnRegist.Text = "OK";
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(411, 357);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 2;
            this.btnReturn.Text = "キャンセル";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // lblNumber
            // 
            this.lblNumber.AutoSize = true;
            this.lblNumber.Location = new System.Drawing.Point(36, 127);
            this.lblNumber.Name = "lblNumber";
            this.lblNumber.Size = new System.Drawing.Size(53, 12);
            this.lblNumber.TabIndex = 8;
            this.lblNumber.Text = "電話番号\r\n";
            // 
            // lblType
            // 
            this.lblType.AutoSize = true;
            this.lblType.Location = new System.Drawing.Point(36, 25);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(65, 12);
            this.lblType.TabIndex = 0;
            this.lblType.Text = "呼出先種別";
            // 
            // cbxType
            // 
            this.cbxType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxType.Items.AddRange(new object[] {
            "電話",
            "SMS"});
            this.cbxType.Location = new System.Drawing.Point(176, 22);
            this.cbxType.Name = "cbxType";
            this.cbxType.Size = new System.Drawing.Size(100, 20);
            this.cbxType.TabIndex = 1;
            this.cbxType.SelectedIndexChanged += new System.EventHandler(this.cbxType_SelectedIndexChanged);
            // 
            // txtCallNumber
            // 
            this.txtCallNumber.Location = new System.Drawing.Point(176, 124);
            this.txtCallNumber.MaxLength = 20;
            this.txtCallNumber.Name = "txtCallNumber";
            this.txtCallNumber.Size = new System.Drawing.Size(100, 19);
            this.txtCallNumber.TabIndex = 9;
            this.txtCallNumber.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputPhoneKey_KeyPress);
            // 
            // lblSmsCenter
            // 
            this.lblSmsCenter.AutoSize = true;
            this.lblSmsCenter.Location = new System.Drawing.Point(36, 102);
            this.lblSmsCenter.Name = "lblSmsCenter";
            this.lblSmsCenter.Size = new System.Drawing.Size(65, 12);
            this.lblSmsCenter.TabIndex = 6;
            this.lblSmsCenter.Text = "SMSセンター";
            // 
            // txtSmsCenter
            // 
            this.txtSmsCenter.Location = new System.Drawing.Point(176, 99);
            this.txtSmsCenter.MaxLength = 20;
            this.txtSmsCenter.Name = "txtSmsCenter";
            this.txtSmsCenter.Size = new System.Drawing.Size(100, 19);
            this.txtSmsCenter.TabIndex = 7;
            this.txtSmsCenter.Text = "0903101655";
            this.txtSmsCenter.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputPhoneKey_KeyPress);
            // 
            // gpbMessage
            // 
            this.gpbMessage.Controls.Add(this.label3);
            this.gpbMessage.Controls.Add(this.label2);
            this.gpbMessage.Controls.Add(this.lblInput);
            this.gpbMessage.Controls.Add(this.txtOutput);
            this.gpbMessage.Controls.Add(this.pnlNumberDisplay);
            this.gpbMessage.Controls.Add(this.txtInput);
            this.gpbMessage.Location = new System.Drawing.Point(22, 182);
            this.gpbMessage.Name = "gpbMessage";
            this.gpbMessage.Size = new System.Drawing.Size(455, 140);
            this.gpbMessage.TabIndex = 12;
            this.gpbMessage.TabStop = false;
            this.gpbMessage.Text = "メッセージ";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(55, 20);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(259, 12);
            this.label3.TabIndex = 5;
            this.label3.Text = "終了記号「##」はメッセージ末尾に自動付加されます。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(19, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "出力";
            // 
            // lblInput
            // 
            this.lblInput.AutoSize = true;
            this.lblInput.Location = new System.Drawing.Point(19, 38);
            this.lblInput.Name = "lblInput";
            this.lblInput.Size = new System.Drawing.Size(29, 12);
            this.lblInput.TabIndex = 0;
            this.lblInput.Text = "入力";
            // 
            // txtOutput
            // 
            this.txtOutput.Location = new System.Drawing.Point(54, 60);
            this.txtOutput.Multiline = true;
            this.txtOutput.Name = "txtOutput";
            this.txtOutput.ReadOnly = true;
            this.txtOutput.Size = new System.Drawing.Size(376, 37);
            this.txtOutput.TabIndex = 3;
            this.txtOutput.Text = "TELクダサイ";
            // 
            // pnlNumberDisplay
            // 
            this.pnlNumberDisplay.Controls.Add(this.rdbNumberDisplayFalse);
            this.pnlNumberDisplay.Controls.Add(this.rdbNumberDisplayTrue);
            this.pnlNumberDisplay.Controls.Add(this.lblNumberDisplay);
            this.pnlNumberDisplay.Location = new System.Drawing.Point(16, 105);
            this.pnlNumberDisplay.Name = "pnlNumberDisplay";
            this.pnlNumberDisplay.Size = new System.Drawing.Size(414, 22);
            this.pnlNumberDisplay.TabIndex = 4;
            // 
            // rdbNumberDisplayFalse
            // 
            this.rdbNumberDisplayFalse.AutoSize = true;
            this.rdbNumberDisplayFalse.Checked = true;
            this.rdbNumberDisplayFalse.Location = new System.Drawing.Point(200, 3);
            this.rdbNumberDisplayFalse.Name = "rdbNumberDisplayFalse";
            this.rdbNumberDisplayFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbNumberDisplayFalse.TabIndex = 2;
            this.rdbNumberDisplayFalse.TabStop = true;
            this.rdbNumberDisplayFalse.Text = "しない";
            this.rdbNumberDisplayFalse.UseVisualStyleBackColor = true;
            // 
            // rdbNumberDisplayTrue
            // 
            this.rdbNumberDisplayTrue.AutoSize = true;
            this.rdbNumberDisplayTrue.Location = new System.Drawing.Point(138, 3);
            this.rdbNumberDisplayTrue.Name = "rdbNumberDisplayTrue";
            this.rdbNumberDisplayTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbNumberDisplayTrue.TabIndex = 1;
            this.rdbNumberDisplayTrue.Text = "する";
            this.rdbNumberDisplayTrue.UseVisualStyleBackColor = true;
            // 
            // lblNumberDisplay
            // 
            this.lblNumberDisplay.AutoSize = true;
            this.lblNumberDisplay.Location = new System.Drawing.Point(3, 5);
            this.lblNumberDisplay.Name = "lblNumberDisplay";
            this.lblNumberDisplay.Size = new System.Drawing.Size(113, 12);
            this.lblNumberDisplay.TabIndex = 0;
            this.lblNumberDisplay.Text = "相手先電話番号付加";
            // 
            // txtInput
            // 
            this.txtInput.Location = new System.Drawing.Point(54, 35);
            this.txtInput.MaxLength = 55;
            this.txtInput.Multiline = true;
            this.txtInput.Name = "txtInput";
            this.txtInput.Size = new System.Drawing.Size(376, 19);
            this.txtInput.TabIndex = 1;
            this.txtInput.Text = "*4*410";
            this.txtInput.TextChanged += new System.EventHandler(this.txtInput_TextChanged);
            this.txtInput.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputPhoneKey_KeyPress_Message);
            // 
            // pnlAuthentication
            // 
            this.pnlAuthentication.Controls.Add(this.rdbAuthenticationFalse);
            this.pnlAuthentication.Controls.Add(this.rdbAuthenticationTrue);
            this.pnlAuthentication.Controls.Add(this.lblAuthentication);
            this.pnlAuthentication.Location = new System.Drawing.Point(34, 151);
            this.pnlAuthentication.Name = "pnlAuthentication";
            this.pnlAuthentication.Size = new System.Drawing.Size(364, 22);
            this.pnlAuthentication.TabIndex = 10;
            // 
            // rdbAuthenticationFalse
            // 
            this.rdbAuthenticationFalse.AutoSize = true;
            this.rdbAuthenticationFalse.Checked = true;
            this.rdbAuthenticationFalse.Location = new System.Drawing.Point(204, 3);
            this.rdbAuthenticationFalse.Name = "rdbAuthenticationFalse";
            this.rdbAuthenticationFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbAuthenticationFalse.TabIndex = 2;
            this.rdbAuthenticationFalse.TabStop = true;
            this.rdbAuthenticationFalse.Text = "しない";
            this.rdbAuthenticationFalse.UseVisualStyleBackColor = true;
            // 
            // rdbAuthenticationTrue
            // 
            this.rdbAuthenticationTrue.AutoSize = true;
            this.rdbAuthenticationTrue.Location = new System.Drawing.Point(142, 3);
            this.rdbAuthenticationTrue.Name = "rdbAuthenticationTrue";
            this.rdbAuthenticationTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbAuthenticationTrue.TabIndex = 1;
            this.rdbAuthenticationTrue.Text = "する";
            this.rdbAuthenticationTrue.UseVisualStyleBackColor = true;
            // 
            // lblAuthentication
            // 
            this.lblAuthentication.AutoSize = true;
            this.lblAuthentication.Location = new System.Drawing.Point(3, 5);
            this.lblAuthentication.Name = "lblAuthentication";
            this.lblAuthentication.Size = new System.Drawing.Size(77, 12);
            this.lblAuthentication.TabIndex = 0;
            this.lblAuthentication.Text = "暗証番号入力";
            // 
            // lblOuterLine
            // 
            this.lblOuterLine.AutoSize = true;
            this.lblOuterLine.Location = new System.Drawing.Point(36, 77);
            this.lblOuterLine.Name = "lblOuterLine";
            this.lblOuterLine.Size = new System.Drawing.Size(77, 12);
            this.lblOuterLine.TabIndex = 4;
            this.lblOuterLine.Text = "外線発信番号";
            // 
            // txtOuterLine
            // 
            this.txtOuterLine.Location = new System.Drawing.Point(176, 74);
            this.txtOuterLine.MaxLength = 10;
            this.txtOuterLine.Name = "txtOuterLine";
            this.txtOuterLine.Size = new System.Drawing.Size(100, 19);
            this.txtOuterLine.TabIndex = 5;
            this.txtOuterLine.Text = "0";
            this.txtOuterLine.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtInputPhoneKey_KeyPress);
            // 
            // gpbTransfer
            // 
            this.gpbTransfer.Controls.Add(this.lblLineType);
            this.gpbTransfer.Controls.Add(this.cbxLineType);
            this.gpbTransfer.Controls.Add(this.gpbMemo);
            this.gpbTransfer.Controls.Add(this.txtOuterLine);
            this.gpbTransfer.Controls.Add(this.lblOuterLine);
            this.gpbTransfer.Controls.Add(this.pnlAuthentication);
            this.gpbTransfer.Controls.Add(this.gpbMessage);
            this.gpbTransfer.Controls.Add(this.txtSmsCenter);
            this.gpbTransfer.Controls.Add(this.lblSmsCenter);
            this.gpbTransfer.Controls.Add(this.txtCallNumber);
            this.gpbTransfer.Controls.Add(this.cbxType);
            this.gpbTransfer.Controls.Add(this.lblType);
            this.gpbTransfer.Controls.Add(this.lblNumber);
            this.gpbTransfer.Location = new System.Drawing.Point(12, 12);
            this.gpbTransfer.Name = "gpbTransfer";
            this.gpbTransfer.Size = new System.Drawing.Size(499, 339);
            this.gpbTransfer.TabIndex = 0;
            this.gpbTransfer.TabStop = false;
            this.gpbTransfer.Text = "呼出";
            // 
            // lblLineType
            // 
            this.lblLineType.AutoSize = true;
            this.lblLineType.Location = new System.Drawing.Point(36, 51);
            this.lblLineType.Name = "lblLineType";
            this.lblLineType.Size = new System.Drawing.Size(53, 12);
            this.lblLineType.TabIndex = 2;
            this.lblLineType.Text = "回線種別";
            // 
            // cbxLineType
            // 
            this.cbxLineType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxLineType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxLineType.Items.AddRange(new object[] {
            "ダイヤル回線",
            "プッシュ回線"});
            this.cbxLineType.Location = new System.Drawing.Point(176, 48);
            this.cbxLineType.Name = "cbxLineType";
            this.cbxLineType.Size = new System.Drawing.Size(100, 20);
            this.cbxLineType.TabIndex = 3;
            // 
            // gpbMemo
            // 
            this.gpbMemo.Controls.Add(this.label1);
            this.gpbMemo.Controls.Add(this.lblL);
            this.gpbMemo.Location = new System.Drawing.Point(308, 78);
            this.gpbMemo.Name = "gpbMemo";
            this.gpbMemo.Size = new System.Drawing.Size(90, 66);
            this.gpbMemo.TabIndex = 11;
            this.gpbMemo.TabStop = false;
            this.gpbMemo.Text = "ポーズ入力";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.label1.Location = new System.Drawing.Point(15, 42);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(47, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "L：10秒";
            // 
            // lblL
            // 
            this.lblL.AutoSize = true;
            this.lblL.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblL.Location = new System.Drawing.Point(15, 21);
            this.lblL.Name = "lblL";
            this.lblL.Size = new System.Drawing.Size(47, 12);
            this.lblL.TabIndex = 0;
            this.lblL.Text = "P： 3秒";
            // 
            // frmAutoCallSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(523, 402);
            this.Controls.Add(this.gpbTransfer);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnRegist);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmAutoCallSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "呼出先編集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmAutoCallSetting_FormClosing);
            this.gpbMessage.ResumeLayout(false);
            this.gpbMessage.PerformLayout();
            this.pnlNumberDisplay.ResumeLayout(false);
            this.pnlNumberDisplay.PerformLayout();
            this.pnlAuthentication.ResumeLayout(false);
            this.pnlAuthentication.PerformLayout();
            this.gpbTransfer.ResumeLayout(false);
            this.gpbTransfer.PerformLayout();
            this.gpbMemo.ResumeLayout(false);
            this.gpbMemo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Label lblNumber;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.ComboBox cbxType;
        private System.Windows.Forms.TextBox txtCallNumber;
        private System.Windows.Forms.Label lblSmsCenter;
        private System.Windows.Forms.TextBox txtSmsCenter;
        private System.Windows.Forms.GroupBox gpbMessage;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblInput;
        private System.Windows.Forms.TextBox txtOutput;
        private System.Windows.Forms.Panel pnlNumberDisplay;
        private System.Windows.Forms.RadioButton rdbNumberDisplayFalse;
        private System.Windows.Forms.RadioButton rdbNumberDisplayTrue;
        private System.Windows.Forms.Label lblNumberDisplay;
        private System.Windows.Forms.TextBox txtInput;
        private System.Windows.Forms.Panel pnlAuthentication;
        private System.Windows.Forms.RadioButton rdbAuthenticationFalse;
        private System.Windows.Forms.RadioButton rdbAuthenticationTrue;
        private System.Windows.Forms.Label lblAuthentication;
        private System.Windows.Forms.Label lblOuterLine;
        private System.Windows.Forms.TextBox txtOuterLine;
        private System.Windows.Forms.GroupBox gpbTransfer;
        private System.Windows.Forms.GroupBox gpbMemo;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lblL;
        private System.Windows.Forms.Label lblLineType;
        private System.Windows.Forms.ComboBox cbxLineType;
        private System.Windows.Forms.Label label3;
    }
}
