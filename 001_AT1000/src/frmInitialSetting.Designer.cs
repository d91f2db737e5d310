namespace AT_1000
{
    partial class frmInitialSetting
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true</param>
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
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmInitialSetting));
            this.btnReturn = new System.Windows.Forms.Button();
            this.btnNext = new System.Windows.Forms.Button();
            this.gpbLine = new System.Windows.Forms.GroupBox();
            this.pnlTollSaver = new System.Windows.Forms.Panel();
            this.rdbTollSaverFalse = new System.Windows.Forms.RadioButton();
            this.lblTollSaver = new System.Windows.Forms.Label();
            this.rdbTollSaverTrue = new System.Windows.Forms.RadioButton();
            this.pnlBellCount = new System.Windows.Forms.Panel();
            this.cbxBellCount = new System.Windows.Forms.ComboBox();
            this.lblBellCount = new System.Windows.Forms.Label();
            this.lblBellCountUnit = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnReset = new System.Windows.Forms.Button();
            this.btnAdvanceSet = new System.Windows.Forms.Button();
            this.btnLineSet = new System.Windows.Forms.Button();
            this.btnInitSet = new System.Windows.Forms.Button();
            this.btnRegist = new System.Windows.Forms.Button();
            this.gpbAnswer = new System.Windows.Forms.GroupBox();
            this.pnlDisableMessageDelete = new System.Windows.Forms.Panel();
            this.lblDisableMessageDelete = new System.Windows.Forms.Label();
            this.cbxDisableMessageDelete = new System.Windows.Forms.ComboBox();
            this.pnlMessageDelete = new System.Windows.Forms.Panel();
            this.rdbMessageDeleteFalse = new System.Windows.Forms.RadioButton();
            this.lblMessageDelete = new System.Windows.Forms.Label();
            this.rdbMessageDeleteTrue = new System.Windows.Forms.RadioButton();
            this.pnlMessageFullTime = new System.Windows.Forms.Panel();
            this.lblMessageFullTimeSec = new System.Windows.Forms.Label();
            this.lblMessageFullTime = new System.Windows.Forms.Label();
            this.cbxMessageFullTime = new System.Windows.Forms.ComboBox();
            this.pnlTimerReset = new System.Windows.Forms.Panel();
            this.lblTimerReset = new System.Windows.Forms.Label();
            this.cbxTimerReset = new System.Windows.Forms.ComboBox();
            this.pnlTimeStamp = new System.Windows.Forms.Panel();
            this.rdbTimeStampFalse = new System.Windows.Forms.RadioButton();
            this.rdbTimeStampTrue = new System.Windows.Forms.RadioButton();
            this.lblTimeStamp = new System.Windows.Forms.Label();
            this.pnlMessageFull = new System.Windows.Forms.Panel();
            this.rdbMessageFullFalse = new System.Windows.Forms.RadioButton();
            this.rdbMessageFullTrue = new System.Windows.Forms.RadioButton();
            this.lblMessageFull = new System.Windows.Forms.Label();
            this.pnlMessageSave = new System.Windows.Forms.Panel();
            this.rdbMessageSaveFalse = new System.Windows.Forms.RadioButton();
            this.rdbMessageSaveTrue = new System.Windows.Forms.RadioButton();
            this.lblMessageSave = new System.Windows.Forms.Label();
            this.pnlMessageTime = new System.Windows.Forms.Panel();
            this.lblMessageTimeMin = new System.Windows.Forms.Label();
            this.lblMessageTime = new System.Windows.Forms.Label();
            this.cbxMessageTime = new System.Windows.Forms.ComboBox();
            this.gpbRemoteControl = new System.Windows.Forms.GroupBox();
            this.panel4 = new System.Windows.Forms.Panel();
            this.lblRemoteSetTimeSec = new System.Windows.Forms.Label();
            this.lblRemoteSetTime = new System.Windows.Forms.Label();
            this.cbxRemoteSetTime = new System.Windows.Forms.ComboBox();
            this.pnlRemotePassword = new System.Windows.Forms.Panel();
            this.lblRemotePassword = new System.Windows.Forms.Label();
            this.txtRemotePassword = new System.Windows.Forms.TextBox();
            this.pnlRemoteStartLimit = new System.Windows.Forms.Panel();
            this.rdbRemoteStartLimitFalse = new System.Windows.Forms.RadioButton();
            this.lblRemoteStartLimit = new System.Windows.Forms.Label();
            this.rdbRemoteStartLimitTrue = new System.Windows.Forms.RadioButton();
            this.pnlRemoteLimit = new System.Windows.Forms.Panel();
            this.rdbRemoteLimitFalse = new System.Windows.Forms.RadioButton();
            this.rdbRemoteLimitTrue = new System.Windows.Forms.RadioButton();
            this.lblRemoteLimit = new System.Windows.Forms.Label();
            this.pnlRemoteSet = new System.Windows.Forms.Panel();
            this.rdbRemoteSetFalse = new System.Windows.Forms.RadioButton();
            this.rdbRemoteSetTrue = new System.Windows.Forms.RadioButton();
            this.lblRemoteSet = new System.Windows.Forms.Label();
            this.gpbAutoCall = new System.Windows.Forms.GroupBox();
            this.pnlAutoCallInterval = new System.Windows.Forms.Panel();
            this.lblAutoCallInterval = new System.Windows.Forms.Label();
            this.cbxAutoCallInterval = new System.Windows.Forms.ComboBox();
            this.lblAutoCallIntervalMin = new System.Windows.Forms.Label();
            this.pnlAutoCallTime = new System.Windows.Forms.Panel();
            this.cbxAutoCallTime = new System.Windows.Forms.ComboBox();
            this.lblAutoCallTime = new System.Windows.Forms.Label();
            this.lblAutoCallTimeUnit = new System.Windows.Forms.Label();
            this.btnAutoCallEdit = new System.Windows.Forms.Button();
            this.dgvCall = new System.Windows.Forms.DataGridView();
            this.colId = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colEnable = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.colType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colLineType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colNumberMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colAuthentication = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMessage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSms = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.pnlPtellAutoCall = new System.Windows.Forms.Panel();
            this.rdbPtellAutoCallFalse = new System.Windows.Forms.RadioButton();
            this.rdbPtellAutoCallTrue = new System.Windows.Forms.RadioButton();
            this.lblPtellAutoCall = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).BeginInit();
            this.gpbLine.SuspendLayout();
            this.pnlTollSaver.SuspendLayout();
            this.pnlBellCount.SuspendLayout();
            this.gpbAnswer.SuspendLayout();
            this.pnlDisableMessageDelete.SuspendLayout();
            this.pnlMessageDelete.SuspendLayout();
            this.pnlMessageFullTime.SuspendLayout();
            this.pnlTimerReset.SuspendLayout();
            this.pnlTimeStamp.SuspendLayout();
            this.pnlMessageFull.SuspendLayout();
            this.pnlMessageSave.SuspendLayout();
            this.pnlMessageTime.SuspendLayout();
            this.gpbRemoteControl.SuspendLayout();
            this.panel4.SuspendLayout();
            this.pnlRemotePassword.SuspendLayout();
            this.pnlRemoteStartLimit.SuspendLayout();
            this.pnlRemoteLimit.SuspendLayout();
            this.pnlRemoteSet.SuspendLayout();
            this.gpbAutoCall.SuspendLayout();
            this.pnlAutoCallInterval.SuspendLayout();
            this.pnlAutoCallTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCall)).BeginInit();
            this.pnlPtellAutoCall.SuspendLayout();
            this.SuspendLayout();
            // 
            // wmcWizard
            // 
            this.wmcWizard.TabIndex = 1;
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(12, 607);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 9;
            this.btnReturn.Text = "戻る";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // btnNext
            // 
            this.btnNext.Location = new System.Drawing.Point(658, 607);
            this.btnNext.Name = "btnNext";
            this.btnNext.Size = new System.Drawing.Size(100, 30);
            this.btnNext.TabIndex = 10;
            this.btnNext.Text = "次へ";
            this.btnNext.UseVisualStyleBackColor = true;
            // 
            // gpbLine
            // 
            this.gpbLine.Controls.Add(this.pnlTollSaver);
            this.gpbLine.Controls.Add(this.pnlBellCount);
            this.gpbLine.Controls.Add(this.label3);
            this.gpbLine.Location = new System.Drawing.Point(30, 61);
            this.gpbLine.Name = "gpbLine";
            this.gpbLine.Size = new System.Drawing.Size(339, 88);
            this.gpbLine.TabIndex = 2;
            this.gpbLine.TabStop = false;
            this.gpbLine.Text = "回線";
            // 
            // pnlTollSaver
            // 
            this.pnlTollSaver.Controls.Add(this.rdbTollSaverFalse);
            this.pnlTollSaver.Controls.Add(this.lblTollSaver);
            this.pnlTollSaver.Controls.Add(this.rdbTollSaverTrue);
            this.pnlTollSaver.Location = new System.Drawing.Point(23, 50);
            this.pnlTollSaver.Name = "pnlTollSaver";
            this.pnlTollSaver.Size = new System.Drawing.Size(310, 26);
            this.pnlTollSaver.TabIndex = 1;
            // 
            // rdbTollSaverFalse
            // 
            this.rdbTollSaverFalse.AutoSize = true;
            this.rdbTollSaverFalse.Location = new System.Drawing.Point(240, 5);
            this.rdbTollSaverFalse.Name = "rdbTollSaverFalse";
            this.rdbTollSaverFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbTollSaverFalse.TabIndex = 2;
            this.rdbTollSaverFalse.TabStop = true;
            this.rdbTollSaverFalse.Text = "しない";
            this.rdbTollSaverFalse.UseVisualStyleBackColor = true;
            // 
            // lblTollSaver
            // 
            this.lblTollSaver.AutoSize = true;
            this.lblTollSaver.Location = new System.Drawing.Point(3, 7);
            this.lblTollSaver.Name = "lblTollSaver";
            this.lblTollSaver.Size = new System.Drawing.Size(73, 12);
            this.lblTollSaver.TabIndex = 0;
            this.lblTollSaver.Text = "トールセーバー";
            // 
            // rdbTollSaverTrue
            // 
            this.rdbTollSaverTrue.AutoSize = true;
            this.rdbTollSaverTrue.Location = new System.Drawing.Point(150, 5);
            this.rdbTollSaverTrue.Name = "rdbTollSaverTrue";
            this.rdbTollSaverTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbTollSaverTrue.TabIndex = 1;
            this.rdbTollSaverTrue.TabStop = true;
            this.rdbTollSaverTrue.Text = "する";
            this.rdbTollSaverTrue.UseVisualStyleBackColor = true;
            // 
            // pnlBellCount
            // 
            this.pnlBellCount.Controls.Add(this.cbxBellCount);
            this.pnlBellCount.Controls.Add(this.lblBellCount);
            this.pnlBellCount.Controls.Add(this.lblBellCountUnit);
            this.pnlBellCount.Location = new System.Drawing.Point(23, 18);
            this.pnlBellCount.Name = "pnlBellCount";
            this.pnlBellCount.Size = new System.Drawing.Size(310, 26);
            this.pnlBellCount.TabIndex = 0;
            // 
            // cbxBellCount
            // 
            this.cbxBellCount.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxBellCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBellCount.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxBellCount.Items.AddRange(new object[] {
            "0",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbxBellCount.Location = new System.Drawing.Point(150, 3);
            this.cbxBellCount.Name = "cbxBellCount";
            this.cbxBellCount.Size = new System.Drawing.Size(52, 20);
            this.cbxBellCount.TabIndex = 1;
            // 
            // lblBellCount
            // 
            this.lblBellCount.AutoSize = true;
            this.lblBellCount.Location = new System.Drawing.Point(3, 7);
            this.lblBellCount.Name = "lblBellCount";
            this.lblBellCount.Size = new System.Drawing.Size(102, 12);
            this.lblBellCount.TabIndex = 0;
            this.lblBellCount.Text = "応答までのベル回数";
            // 
            // lblBellCountUnit
            // 
            this.lblBellCountUnit.AutoSize = true;
            this.lblBellCountUnit.Location = new System.Drawing.Point(204, 7);
            this.lblBellCountUnit.Name = "lblBellCountUnit";
            this.lblBellCountUnit.Size = new System.Drawing.Size(17, 12);
            this.lblBellCountUnit.TabIndex = 2;
            this.lblBellCountUnit.Text = "回";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(-13, 122);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 8;
            // 
            // btnReset
            // 
            this.btnReset.Location = new System.Drawing.Point(446, 607);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(100, 30);
            this.btnReset.TabIndex = 7;
            this.btnReset.Text = "初期化";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // btnAdvanceSet
            // 
            this.btnAdvanceSet.Location = new System.Drawing.Point(640, 349);
            this.btnAdvanceSet.Name = "btnAdvanceSet";
            this.btnAdvanceSet.Size = new System.Drawing.Size(100, 30);
            this.btnAdvanceSet.TabIndex = 5;
            this.btnAdvanceSet.Text = "詳細設定";
            this.btnAdvanceSet.UseVisualStyleBackColor = true;
            this.btnAdvanceSet.Click += new System.EventHandler(this.btnAdvanceSet_Click);
            // 
            // btnLineSet
            // 
            this.btnLineSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.BackgroundImage = global::AT_1000.Properties.Resources.AT1000上部タブ_機能設定1;
            this.btnLineSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnLineSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.BorderSize = 0;
            this.btnLineSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnLineSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnLineSet.Location = new System.Drawing.Point(190, 8);
            this.btnLineSet.Name = "btnLineSet";
            this.btnLineSet.Size = new System.Drawing.Size(150, 35);
            this.btnLineSet.TabIndex = 2;
            this.btnLineSet.TabStop = false;
            this.btnLineSet.UseVisualStyleBackColor = false;
            this.btnLineSet.Visible = false;
            // 
            // btnInitSet
            // 
            this.btnInitSet.BackColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.BackgroundImage = global::AT_1000.Properties.Resources.AT1000上部タブ_機能設定1;
            this.btnInitSet.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnInitSet.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.FlatAppearance.BorderSize = 0;
            this.btnInitSet.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnInitSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnInitSet.Location = new System.Drawing.Point(30, 8);
            this.btnInitSet.Name = "btnInitSet";
            this.btnInitSet.Size = new System.Drawing.Size(150, 35);
            this.btnInitSet.TabIndex = 0;
            this.btnInitSet.UseVisualStyleBackColor = false;
            // 
            // btnRegist
            // 
            this.btnRegist.Location = new System.Drawing.Point(552, 607);
            this.btnRegist.Name = "btnRegist";
            this.btnRegist.Size = new System.Drawing.Size(100, 30);
            this.btnRegist.TabIndex = 8;
            this.btnRegist.Text = "登録";
            this.btnRegist.UseVisualStyleBackColor = true;
            this.btnRegist.Click += new System.EventHandler(this.btnRegist_Click);
            // 
            // gpbAnswer
            // 
            this.gpbAnswer.Controls.Add(this.pnlDisableMessageDelete);
            this.gpbAnswer.Controls.Add(this.pnlMessageDelete);
            this.gpbAnswer.Controls.Add(this.pnlMessageFullTime);
            this.gpbAnswer.Controls.Add(this.pnlTimerReset);
            this.gpbAnswer.Controls.Add(this.pnlTimeStamp);
            this.gpbAnswer.Controls.Add(this.pnlMessageFull);
            this.gpbAnswer.Controls.Add(this.pnlMessageSave);
            this.gpbAnswer.Controls.Add(this.pnlMessageTime);
            this.gpbAnswer.Location = new System.Drawing.Point(401, 61);
            this.gpbAnswer.Name = "gpbAnswer";
            this.gpbAnswer.Size = new System.Drawing.Size(339, 281);
            this.gpbAnswer.TabIndex = 4;
            this.gpbAnswer.TabStop = false;
            this.gpbAnswer.Text = "留守番";
            // 
            // pnlDisableMessageDelete
            // 
            this.pnlDisableMessageDelete.Controls.Add(this.lblDisableMessageDelete);
            this.pnlDisableMessageDelete.Controls.Add(this.cbxDisableMessageDelete);
            this.pnlDisableMessageDelete.Location = new System.Drawing.Point(23, 114);
            this.pnlDisableMessageDelete.Name = "pnlDisableMessageDelete";
            this.pnlDisableMessageDelete.Size = new System.Drawing.Size(310, 26);
            this.pnlDisableMessageDelete.TabIndex = 3;
            // 
            // lblDisableMessageDelete
            // 
            this.lblDisableMessageDelete.AutoSize = true;
            this.lblDisableMessageDelete.Location = new System.Drawing.Point(3, 7);
            this.lblDisableMessageDelete.Name = "lblDisableMessageDelete";
            this.lblDisableMessageDelete.Size = new System.Drawing.Size(98, 12);
            this.lblDisableMessageDelete.TabIndex = 0;
            this.lblDisableMessageDelete.Text = "無効メッセージ消去";
            // 
            // cbxDisableMessageDelete
            // 
            this.cbxDisableMessageDelete.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxDisableMessageDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxDisableMessageDelete.Items.AddRange(new object[] {
            "しない",
            "1.6秒以内のメッセージ"});
            this.cbxDisableMessageDelete.Location = new System.Drawing.Point(160, 3);
            this.cbxDisableMessageDelete.Name = "cbxDisableMessageDelete";
            this.cbxDisableMessageDelete.Size = new System.Drawing.Size(134, 20);
            this.cbxDisableMessageDelete.TabIndex = 1;
            // 
            // pnlMessageDelete
            // 
            this.pnlMessageDelete.Controls.Add(this.rdbMessageDeleteFalse);
            this.pnlMessageDelete.Controls.Add(this.lblMessageDelete);
            this.pnlMessageDelete.Controls.Add(this.rdbMessageDeleteTrue);
            this.pnlMessageDelete.Location = new System.Drawing.Point(23, 146);
            this.pnlMessageDelete.Name = "pnlMessageDelete";
            this.pnlMessageDelete.Size = new System.Drawing.Size(310, 26);
            this.pnlMessageDelete.TabIndex = 4;
            this.pnlMessageDelete.Visible = false;
            // 
            // rdbMessageDeleteFalse
            // 
            this.rdbMessageDeleteFalse.AutoSize = true;
            this.rdbMessageDeleteFalse.Location = new System.Drawing.Point(228, 5);
            this.rdbMessageDeleteFalse.Name = "rdbMessageDeleteFalse";
            this.rdbMessageDeleteFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbMessageDeleteFalse.TabIndex = 2;
            this.rdbMessageDeleteFalse.TabStop = true;
            this.rdbMessageDeleteFalse.Text = "しない";
            this.rdbMessageDeleteFalse.UseVisualStyleBackColor = true;
            // 
            // lblMessageDelete
            // 
            this.lblMessageDelete.AutoSize = true;
            this.lblMessageDelete.Location = new System.Drawing.Point(3, 7);
            this.lblMessageDelete.Name = "lblMessageDelete";
            this.lblMessageDelete.Size = new System.Drawing.Size(89, 12);
            this.lblMessageDelete.TabIndex = 0;
            this.lblMessageDelete.Text = "用件満杯時消去";
            // 
            // rdbMessageDeleteTrue
            // 
            this.rdbMessageDeleteTrue.AutoSize = true;
            this.rdbMessageDeleteTrue.Location = new System.Drawing.Point(160, 5);
            this.rdbMessageDeleteTrue.Name = "rdbMessageDeleteTrue";
            this.rdbMessageDeleteTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbMessageDeleteTrue.TabIndex = 1;
            this.rdbMessageDeleteTrue.TabStop = true;
            this.rdbMessageDeleteTrue.Text = "する";
            this.rdbMessageDeleteTrue.UseVisualStyleBackColor = true;
            this.rdbMessageDeleteTrue.CheckedChanged += new System.EventHandler(this.rdbMessageDeleteTrue_CheckedChanged);
            // 
            // pnlMessageFullTime
            // 
            this.pnlMessageFullTime.Controls.Add(this.lblMessageFullTimeSec);
            this.pnlMessageFullTime.Controls.Add(this.lblMessageFullTime);
            this.pnlMessageFullTime.Controls.Add(this.cbxMessageFullTime);
            this.pnlMessageFullTime.Location = new System.Drawing.Point(23, 210);
            this.pnlMessageFullTime.Name = "pnlMessageFullTime";
            this.pnlMessageFullTime.Size = new System.Drawing.Size(310, 26);
            this.pnlMessageFullTime.TabIndex = 6;
            // 
            // lblMessageFullTimeSec
            // 
            this.lblMessageFullTimeSec.AutoSize = true;
            this.lblMessageFullTimeSec.Location = new System.Drawing.Point(215, 7);
            this.lblMessageFullTimeSec.Name = "lblMessageFullTimeSec";
            this.lblMessageFullTimeSec.Size = new System.Drawing.Size(17, 12);
            this.lblMessageFullTimeSec.TabIndex = 2;
            this.lblMessageFullTimeSec.Text = "秒";
            // 
            // lblMessageFullTime
            // 
            this.lblMessageFullTime.AutoSize = true;
            this.lblMessageFullTime.Location = new System.Drawing.Point(3, 7);
            this.lblMessageFullTime.Name = "lblMessageFullTime";
            this.lblMessageFullTime.Size = new System.Drawing.Size(113, 12);
            this.lblMessageFullTime.TabIndex = 0;
            this.lblMessageFullTime.Text = "用件満杯時応答時間";
            // 
            // cbxMessageFullTime
            // 
            this.cbxMessageFullTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMessageFullTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxMessageFullTime.Items.AddRange(new object[] {
            "45",
            "90"});
            this.cbxMessageFullTime.Location = new System.Drawing.Point(160, 3);
            this.cbxMessageFullTime.Name = "cbxMessageFullTime";
            this.cbxMessageFullTime.Size = new System.Drawing.Size(52, 20);
            this.cbxMessageFullTime.TabIndex = 1;
            // 
            // pnlTimerReset
            // 
            this.pnlTimerReset.Controls.Add(this.lblTimerReset);
            this.pnlTimerReset.Controls.Add(this.cbxTimerReset);
            this.pnlTimerReset.Location = new System.Drawing.Point(23, 82);
            this.pnlTimerReset.Name = "pnlTimerReset";
            this.pnlTimerReset.Size = new System.Drawing.Size(310, 26);
            this.pnlTimerReset.TabIndex = 2;
            // 
            // lblTimerReset
            // 
            this.lblTimerReset.AutoSize = true;
            this.lblTimerReset.Location = new System.Drawing.Point(3, 7);
            this.lblTimerReset.Name = "lblTimerReset";
            this.lblTimerReset.Size = new System.Drawing.Size(99, 12);
            this.lblTimerReset.TabIndex = 0;
            this.lblTimerReset.Text = "タイマーの留守解除";
            // 
            // cbxTimerReset
            // 
            this.cbxTimerReset.CausesValidation = false;
            this.cbxTimerReset.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxTimerReset.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxTimerReset.FormattingEnabled = true;
            this.cbxTimerReset.Items.AddRange(new object[] {
            "手動",
            "自動"});
            this.cbxTimerReset.Location = new System.Drawing.Point(160, 3);
            this.cbxTimerReset.Name = "cbxTimerReset";
            this.cbxTimerReset.Size = new System.Drawing.Size(82, 20);
            this.cbxTimerReset.TabIndex = 1;
            // 
            // pnlTimeStamp
            // 
            this.pnlTimeStamp.Controls.Add(this.rdbTimeStampFalse);
            this.pnlTimeStamp.Controls.Add(this.rdbTimeStampTrue);
            this.pnlTimeStamp.Controls.Add(this.lblTimeStamp);
            this.pnlTimeStamp.Location = new System.Drawing.Point(23, 242);
            this.pnlTimeStamp.Name = "pnlTimeStamp";
            this.pnlTimeStamp.Size = new System.Drawing.Size(310, 26);
            this.pnlTimeStamp.TabIndex = 7;
            // 
            // rdbTimeStampFalse
            // 
            this.rdbTimeStampFalse.AutoSize = true;
            this.rdbTimeStampFalse.Location = new System.Drawing.Point(228, 5);
            this.rdbTimeStampFalse.Name = "rdbTimeStampFalse";
            this.rdbTimeStampFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbTimeStampFalse.TabIndex = 2;
            this.rdbTimeStampFalse.TabStop = true;
            this.rdbTimeStampFalse.Text = "しない";
            this.rdbTimeStampFalse.UseVisualStyleBackColor = true;
            // 
            // rdbTimeStampTrue
            // 
            this.rdbTimeStampTrue.AutoSize = true;
            this.rdbTimeStampTrue.Location = new System.Drawing.Point(160, 5);
            this.rdbTimeStampTrue.Name = "rdbTimeStampTrue";
            this.rdbTimeStampTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbTimeStampTrue.TabIndex = 1;
            this.rdbTimeStampTrue.TabStop = true;
            this.rdbTimeStampTrue.Text = "する";
            this.rdbTimeStampTrue.UseVisualStyleBackColor = true;
            // 
            // lblTimeStamp
            // 
            this.lblTimeStamp.AutoSize = true;
            this.lblTimeStamp.Location = new System.Drawing.Point(3, 7);
            this.lblTimeStamp.Name = "lblTimeStamp";
            this.lblTimeStamp.Size = new System.Drawing.Size(91, 12);
            this.lblTimeStamp.TabIndex = 0;
            this.lblTimeStamp.Text = "タイムスタンプ再生";
            // 
            // pnlMessageFull
            // 
            this.pnlMessageFull.Controls.Add(this.rdbMessageFullFalse);
            this.pnlMessageFull.Controls.Add(this.rdbMessageFullTrue);
            this.pnlMessageFull.Controls.Add(this.lblMessageFull);
            this.pnlMessageFull.Location = new System.Drawing.Point(23, 178);
            this.pnlMessageFull.Name = "pnlMessageFull";
            this.pnlMessageFull.Size = new System.Drawing.Size(310, 26);
            this.pnlMessageFull.TabIndex = 5;
            // 
            // rdbMessageFullFalse
            // 
            this.rdbMessageFullFalse.AutoSize = true;
            this.rdbMessageFullFalse.Location = new System.Drawing.Point(228, 5);
            this.rdbMessageFullFalse.Name = "rdbMessageFullFalse";
            this.rdbMessageFullFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbMessageFullFalse.TabIndex = 2;
            this.rdbMessageFullFalse.TabStop = true;
            this.rdbMessageFullFalse.Text = "しない";
            this.rdbMessageFullFalse.UseVisualStyleBackColor = true;
            // 
            // rdbMessageFullTrue
            // 
            this.rdbMessageFullTrue.AutoSize = true;
            this.rdbMessageFullTrue.Location = new System.Drawing.Point(160, 5);
            this.rdbMessageFullTrue.Name = "rdbMessageFullTrue";
            this.rdbMessageFullTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbMessageFullTrue.TabIndex = 1;
            this.rdbMessageFullTrue.TabStop = true;
            this.rdbMessageFullTrue.Text = "する";
            this.rdbMessageFullTrue.UseVisualStyleBackColor = true;
            this.rdbMessageFullTrue.CheckedChanged += new System.EventHandler(this.rdbMessageFullTrue_CheckedChanged);
            // 
            // lblMessageFull
            // 
            this.lblMessageFull.AutoSize = true;
            this.lblMessageFull.Location = new System.Drawing.Point(3, 7);
            this.lblMessageFull.Name = "lblMessageFull";
            this.lblMessageFull.Size = new System.Drawing.Size(89, 12);
            this.lblMessageFull.TabIndex = 0;
            this.lblMessageFull.Text = "用件満杯時応答";
            // 
            // pnlMessageSave
            // 
            this.pnlMessageSave.Controls.Add(this.rdbMessageSaveFalse);
            this.pnlMessageSave.Controls.Add(this.rdbMessageSaveTrue);
            this.pnlMessageSave.Controls.Add(this.lblMessageSave);
            this.pnlMessageSave.Location = new System.Drawing.Point(23, 50);
            this.pnlMessageSave.Name = "pnlMessageSave";
            this.pnlMessageSave.Size = new System.Drawing.Size(310, 26);
            this.pnlMessageSave.TabIndex = 1;
            // 
            // rdbMessageSaveFalse
            // 
            this.rdbMessageSaveFalse.AutoSize = true;
            this.rdbMessageSaveFalse.Location = new System.Drawing.Point(228, 5);
            this.rdbMessageSaveFalse.Name = "rdbMessageSaveFalse";
            this.rdbMessageSaveFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbMessageSaveFalse.TabIndex = 2;
            this.rdbMessageSaveFalse.TabStop = true;
            this.rdbMessageSaveFalse.Text = "しない";
            this.rdbMessageSaveFalse.UseVisualStyleBackColor = true;
            // 
            // rdbMessageSaveTrue
            // 
            this.rdbMessageSaveTrue.AutoSize = true;
            this.rdbMessageSaveTrue.Location = new System.Drawing.Point(160, 5);
            this.rdbMessageSaveTrue.Name = "rdbMessageSaveTrue";
            this.rdbMessageSaveTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbMessageSaveTrue.TabIndex = 1;
            this.rdbMessageSaveTrue.TabStop = true;
            this.rdbMessageSaveTrue.Text = "する";
            this.rdbMessageSaveTrue.UseVisualStyleBackColor = true;
            // 
            // lblMessageSave
            // 
            this.lblMessageSave.AutoSize = true;
            this.lblMessageSave.Location = new System.Drawing.Point(3, 7);
            this.lblMessageSave.Name = "lblMessageSave";
            this.lblMessageSave.Size = new System.Drawing.Size(120, 12);
            this.lblMessageSave.TabIndex = 0;
            this.lblMessageSave.Text = "用件保存して留守セット";
            // 
            // pnlMessageTime
            // 
            this.pnlMessageTime.Controls.Add(this.lblMessageTimeMin);
            this.pnlMessageTime.Controls.Add(this.lblMessageTime);
            this.pnlMessageTime.Controls.Add(this.cbxMessageTime);
            this.pnlMessageTime.Location = new System.Drawing.Point(23, 18);
            this.pnlMessageTime.Name = "pnlMessageTime";
            this.pnlMessageTime.Size = new System.Drawing.Size(310, 26);
            this.pnlMessageTime.TabIndex = 0;
            // 
            // lblMessageTimeMin
            // 
            this.lblMessageTimeMin.AutoSize = true;
            this.lblMessageTimeMin.Location = new System.Drawing.Point(244, 7);
            this.lblMessageTimeMin.Name = "lblMessageTimeMin";
            this.lblMessageTimeMin.Size = new System.Drawing.Size(17, 12);
            this.lblMessageTimeMin.TabIndex = 2;
            this.lblMessageTimeMin.Text = "分";
            // 
            // lblMessageTime
            // 
            this.lblMessageTime.AutoSize = true;
            this.lblMessageTime.Location = new System.Drawing.Point(3, 7);
            this.lblMessageTime.Name = "lblMessageTime";
            this.lblMessageTime.Size = new System.Drawing.Size(111, 12);
            this.lblMessageTime.TabIndex = 0;
            this.lblMessageTime.Text = "用件録音の制限時間";
            // 
            // cbxMessageTime
            // 
            this.cbxMessageTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxMessageTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxMessageTime.Items.AddRange(new object[] {
            "0（無制限）",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbxMessageTime.Location = new System.Drawing.Point(160, 3);
            this.cbxMessageTime.Name = "cbxMessageTime";
            this.cbxMessageTime.Size = new System.Drawing.Size(82, 20);
            this.cbxMessageTime.TabIndex = 1;
            // 
            // gpbRemoteControl
            // 
            this.gpbRemoteControl.Controls.Add(this.panel4);
            this.gpbRemoteControl.Controls.Add(this.pnlRemotePassword);
            this.gpbRemoteControl.Controls.Add(this.pnlRemoteStartLimit);
            this.gpbRemoteControl.Controls.Add(this.pnlRemoteLimit);
            this.gpbRemoteControl.Controls.Add(this.pnlRemoteSet);
            this.gpbRemoteControl.Location = new System.Drawing.Point(30, 157);
            this.gpbRemoteControl.Name = "gpbRemoteControl";
            this.gpbRemoteControl.Size = new System.Drawing.Size(339, 185);
            this.gpbRemoteControl.TabIndex = 3;
            this.gpbRemoteControl.TabStop = false;
            this.gpbRemoteControl.Text = "リモコン";
            // 
            // panel4
            // 
            this.panel4.Controls.Add(this.lblRemoteSetTimeSec);
            this.panel4.Controls.Add(this.lblRemoteSetTime);
            this.panel4.Controls.Add(this.cbxRemoteSetTime);
            this.panel4.Location = new System.Drawing.Point(23, 81);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(310, 26);
            this.panel4.TabIndex = 2;
            // 
            // lblRemoteSetTimeSec
            // 
            this.lblRemoteSetTimeSec.AutoSize = true;
            this.lblRemoteSetTimeSec.Location = new System.Drawing.Point(204, 7);
            this.lblRemoteSetTimeSec.Name = "lblRemoteSetTimeSec";
            this.lblRemoteSetTimeSec.Size = new System.Drawing.Size(17, 12);
            this.lblRemoteSetTimeSec.TabIndex = 2;
            this.lblRemoteSetTimeSec.Text = "秒";
            // 
            // lblRemoteSetTime
            // 
            this.lblRemoteSetTime.AutoSize = true;
            this.lblRemoteSetTime.Location = new System.Drawing.Point(3, 7);
            this.lblRemoteSetTime.Name = "lblRemoteSetTime";
            this.lblRemoteSetTime.Size = new System.Drawing.Size(113, 12);
            this.lblRemoteSetTime.TabIndex = 0;
            this.lblRemoteSetTime.Text = "解除待機時応答時間";
            // 
            // cbxRemoteSetTime
            // 
            this.cbxRemoteSetTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxRemoteSetTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxRemoteSetTime.Items.AddRange(new object[] {
            "45",
            "90"});
            this.cbxRemoteSetTime.Location = new System.Drawing.Point(150, 3);
            this.cbxRemoteSetTime.Name = "cbxRemoteSetTime";
            this.cbxRemoteSetTime.Size = new System.Drawing.Size(52, 20);
            this.cbxRemoteSetTime.TabIndex = 1;
            // 
            // pnlRemotePassword
            // 
            this.pnlRemotePassword.Controls.Add(this.lblRemotePassword);
            this.pnlRemotePassword.Controls.Add(this.txtRemotePassword);
            this.pnlRemotePassword.Location = new System.Drawing.Point(23, 17);
            this.pnlRemotePassword.Name = "pnlRemotePassword";
            this.pnlRemotePassword.Size = new System.Drawing.Size(310, 26);
            this.pnlRemotePassword.TabIndex = 0;
            // 
            // lblRemotePassword
            // 
            this.lblRemotePassword.AutoSize = true;
            this.lblRemotePassword.Location = new System.Drawing.Point(3, 7);
            this.lblRemotePassword.Name = "lblRemotePassword";
            this.lblRemotePassword.Size = new System.Drawing.Size(53, 12);
            this.lblRemotePassword.TabIndex = 0;
            this.lblRemotePassword.Text = "暗証番号";
            // 
            // txtRemotePassword
            // 
            this.txtRemotePassword.Location = new System.Drawing.Point(150, 3);
            this.txtRemotePassword.MaxLength = 8;
            this.txtRemotePassword.Name = "txtRemotePassword";
            this.txtRemotePassword.Size = new System.Drawing.Size(82, 19);
            this.txtRemotePassword.TabIndex = 1;
            this.txtRemotePassword.Text = "1234";
            this.txtRemotePassword.TextChanged += new System.EventHandler(this.txtRemotePassword_TextChanged);
            this.txtRemotePassword.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtRemotePassword_KeyPress);
            // 
            // pnlRemoteStartLimit
            // 
            this.pnlRemoteStartLimit.Controls.Add(this.rdbRemoteStartLimitFalse);
            this.pnlRemoteStartLimit.Controls.Add(this.lblRemoteStartLimit);
            this.pnlRemoteStartLimit.Controls.Add(this.rdbRemoteStartLimitTrue);
            this.pnlRemoteStartLimit.Location = new System.Drawing.Point(23, 145);
            this.pnlRemoteStartLimit.Name = "pnlRemoteStartLimit";
            this.pnlRemoteStartLimit.Size = new System.Drawing.Size(310, 26);
            this.pnlRemoteStartLimit.TabIndex = 4;
            // 
            // rdbRemoteStartLimitFalse
            // 
            this.rdbRemoteStartLimitFalse.AutoSize = true;
            this.rdbRemoteStartLimitFalse.Location = new System.Drawing.Point(240, 5);
            this.rdbRemoteStartLimitFalse.Name = "rdbRemoteStartLimitFalse";
            this.rdbRemoteStartLimitFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbRemoteStartLimitFalse.TabIndex = 2;
            this.rdbRemoteStartLimitFalse.TabStop = true;
            this.rdbRemoteStartLimitFalse.Text = "しない";
            this.rdbRemoteStartLimitFalse.UseVisualStyleBackColor = true;
            // 
            // lblRemoteStartLimit
            // 
            this.lblRemoteStartLimit.AutoSize = true;
            this.lblRemoteStartLimit.Location = new System.Drawing.Point(3, 7);
            this.lblRemoteStartLimit.Name = "lblRemoteStartLimit";
            this.lblRemoteStartLimit.Size = new System.Drawing.Size(53, 12);
            this.lblRemoteStartLimit.TabIndex = 0;
            this.lblRemoteStartLimit.Text = "開始制限";
            // 
            // rdbRemoteStartLimitTrue
            // 
            this.rdbRemoteStartLimitTrue.AutoSize = true;
            this.rdbRemoteStartLimitTrue.Location = new System.Drawing.Point(150, 5);
            this.rdbRemoteStartLimitTrue.Name = "rdbRemoteStartLimitTrue";
            this.rdbRemoteStartLimitTrue.Size = new System.Drawing.Size(83, 16);
            this.rdbRemoteStartLimitTrue.TabIndex = 1;
            this.rdbRemoteStartLimitTrue.TabStop = true;
            this.rdbRemoteStartLimitTrue.Text = "非通知禁止";
            this.rdbRemoteStartLimitTrue.UseVisualStyleBackColor = true;
            // 
            // pnlRemoteLimit
            // 
            this.pnlRemoteLimit.Controls.Add(this.rdbRemoteLimitFalse);
            this.pnlRemoteLimit.Controls.Add(this.rdbRemoteLimitTrue);
            this.pnlRemoteLimit.Controls.Add(this.lblRemoteLimit);
            this.pnlRemoteLimit.Location = new System.Drawing.Point(23, 113);
            this.pnlRemoteLimit.Name = "pnlRemoteLimit";
            this.pnlRemoteLimit.Size = new System.Drawing.Size(310, 26);
            this.pnlRemoteLimit.TabIndex = 3;
            // 
            // rdbRemoteLimitFalse
            // 
            this.rdbRemoteLimitFalse.AutoSize = true;
            this.rdbRemoteLimitFalse.Location = new System.Drawing.Point(240, 5);
            this.rdbRemoteLimitFalse.Name = "rdbRemoteLimitFalse";
            this.rdbRemoteLimitFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbRemoteLimitFalse.TabIndex = 2;
            this.rdbRemoteLimitFalse.TabStop = true;
            this.rdbRemoteLimitFalse.Text = "しない";
            this.rdbRemoteLimitFalse.UseVisualStyleBackColor = true;
            // 
            // rdbRemoteLimitTrue
            // 
            this.rdbRemoteLimitTrue.AutoSize = true;
            this.rdbRemoteLimitTrue.Location = new System.Drawing.Point(150, 5);
            this.rdbRemoteLimitTrue.Name = "rdbRemoteLimitTrue";
            this.rdbRemoteLimitTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbRemoteLimitTrue.TabIndex = 1;
            this.rdbRemoteLimitTrue.TabStop = true;
            this.rdbRemoteLimitTrue.Text = "する";
            this.rdbRemoteLimitTrue.UseVisualStyleBackColor = true;
            // 
            // lblRemoteLimit
            // 
            this.lblRemoteLimit.AutoSize = true;
            this.lblRemoteLimit.Location = new System.Drawing.Point(3, 7);
            this.lblRemoteLimit.Name = "lblRemoteLimit";
            this.lblRemoteLimit.Size = new System.Drawing.Size(53, 12);
            this.lblRemoteLimit.TabIndex = 0;
            this.lblRemoteLimit.Text = "機能制限";
            // 
            // pnlRemoteSet
            // 
            this.pnlRemoteSet.Controls.Add(this.rdbRemoteSetFalse);
            this.pnlRemoteSet.Controls.Add(this.rdbRemoteSetTrue);
            this.pnlRemoteSet.Controls.Add(this.lblRemoteSet);
            this.pnlRemoteSet.Location = new System.Drawing.Point(23, 49);
            this.pnlRemoteSet.Name = "pnlRemoteSet";
            this.pnlRemoteSet.Size = new System.Drawing.Size(310, 26);
            this.pnlRemoteSet.TabIndex = 1;
            // 
            // rdbRemoteSetFalse
            // 
            this.rdbRemoteSetFalse.AutoSize = true;
            this.rdbRemoteSetFalse.Location = new System.Drawing.Point(240, 5);
            this.rdbRemoteSetFalse.Name = "rdbRemoteSetFalse";
            this.rdbRemoteSetFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbRemoteSetFalse.TabIndex = 2;
            this.rdbRemoteSetFalse.TabStop = true;
            this.rdbRemoteSetFalse.Text = "しない";
            this.rdbRemoteSetFalse.UseVisualStyleBackColor = true;
            // 
            // rdbRemoteSetTrue
            // 
            this.rdbRemoteSetTrue.AutoSize = true;
            this.rdbRemoteSetTrue.Location = new System.Drawing.Point(150, 5);
            this.rdbRemoteSetTrue.Name = "rdbRemoteSetTrue";
            this.rdbRemoteSetTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbRemoteSetTrue.TabIndex = 1;
            this.rdbRemoteSetTrue.TabStop = true;
            this.rdbRemoteSetTrue.Text = "する";
            this.rdbRemoteSetTrue.UseVisualStyleBackColor = true;
            this.rdbRemoteSetTrue.CheckedChanged += new System.EventHandler(this.rdbRemoteSetTrue_CheckedChanged);
            // 
            // lblRemoteSet
            // 
            this.lblRemoteSet.AutoSize = true;
            this.lblRemoteSet.Location = new System.Drawing.Point(3, 7);
            this.lblRemoteSet.Name = "lblRemoteSet";
            this.lblRemoteSet.Size = new System.Drawing.Size(54, 12);
            this.lblRemoteSet.TabIndex = 0;
            this.lblRemoteSet.Text = "留守セット";
            // 
            // gpbAutoCall
            // 
            this.gpbAutoCall.Controls.Add(this.pnlPtellAutoCall);
            this.gpbAutoCall.Controls.Add(this.pnlAutoCallInterval);
            this.gpbAutoCall.Controls.Add(this.pnlAutoCallTime);
            this.gpbAutoCall.Controls.Add(this.btnAutoCallEdit);
            this.gpbAutoCall.Controls.Add(this.dgvCall);
            this.gpbAutoCall.Location = new System.Drawing.Point(30, 385);
            this.gpbAutoCall.Name = "gpbAutoCall";
            this.gpbAutoCall.Size = new System.Drawing.Size(710, 180);
            this.gpbAutoCall.TabIndex = 6;
            this.gpbAutoCall.TabStop = false;
            this.gpbAutoCall.Text = "自動呼出";
            // 
            // pnlAutoCallInterval
            // 
            this.pnlAutoCallInterval.Controls.Add(this.lblAutoCallInterval);
            this.pnlAutoCallInterval.Controls.Add(this.cbxAutoCallInterval);
            this.pnlAutoCallInterval.Controls.Add(this.lblAutoCallIntervalMin);
            this.pnlAutoCallInterval.Location = new System.Drawing.Point(179, 18);
            this.pnlAutoCallInterval.Name = "pnlAutoCallInterval";
            this.pnlAutoCallInterval.Size = new System.Drawing.Size(150, 26);
            this.pnlAutoCallInterval.TabIndex = 1;
            // 
            // lblAutoCallInterval
            // 
            this.lblAutoCallInterval.AutoSize = true;
            this.lblAutoCallInterval.Location = new System.Drawing.Point(3, 7);
            this.lblAutoCallInterval.Name = "lblAutoCallInterval";
            this.lblAutoCallInterval.Size = new System.Drawing.Size(53, 12);
            this.lblAutoCallInterval.TabIndex = 0;
            this.lblAutoCallInterval.Text = "呼出間隔";
            // 
            // cbxAutoCallInterval
            // 
            this.cbxAutoCallInterval.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAutoCallInterval.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxAutoCallInterval.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxAutoCallInterval.Items.AddRange(new object[] {
            " 5",
            "10",
            "15"});
            this.cbxAutoCallInterval.Location = new System.Drawing.Point(62, 3);
            this.cbxAutoCallInterval.Name = "cbxAutoCallInterval";
            this.cbxAutoCallInterval.Size = new System.Drawing.Size(52, 20);
            this.cbxAutoCallInterval.TabIndex = 1;
            // 
            // lblAutoCallIntervalMin
            // 
            this.lblAutoCallIntervalMin.AutoSize = true;
            this.lblAutoCallIntervalMin.Location = new System.Drawing.Point(116, 7);
            this.lblAutoCallIntervalMin.Name = "lblAutoCallIntervalMin";
            this.lblAutoCallIntervalMin.Size = new System.Drawing.Size(17, 12);
            this.lblAutoCallIntervalMin.TabIndex = 2;
            this.lblAutoCallIntervalMin.Text = "分";
            // 
            // pnlAutoCallTime
            // 
            this.pnlAutoCallTime.Controls.Add(this.cbxAutoCallTime);
            this.pnlAutoCallTime.Controls.Add(this.lblAutoCallTime);
            this.pnlAutoCallTime.Controls.Add(this.lblAutoCallTimeUnit);
            this.pnlAutoCallTime.Location = new System.Drawing.Point(23, 18);
            this.pnlAutoCallTime.Name = "pnlAutoCallTime";
            this.pnlAutoCallTime.Size = new System.Drawing.Size(150, 26);
            this.pnlAutoCallTime.TabIndex = 0;
            // 
            // cbxAutoCallTime
            // 
            this.cbxAutoCallTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAutoCallTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxAutoCallTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxAutoCallTime.Items.AddRange(new object[] {
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8",
            "9"});
            this.cbxAutoCallTime.Location = new System.Drawing.Point(62, 3);
            this.cbxAutoCallTime.Name = "cbxAutoCallTime";
            this.cbxAutoCallTime.Size = new System.Drawing.Size(52, 20);
            this.cbxAutoCallTime.TabIndex = 1;
            // 
            // lblAutoCallTime
            // 
            this.lblAutoCallTime.AutoSize = true;
            this.lblAutoCallTime.Location = new System.Drawing.Point(3, 7);
            this.lblAutoCallTime.Name = "lblAutoCallTime";
            this.lblAutoCallTime.Size = new System.Drawing.Size(53, 12);
            this.lblAutoCallTime.TabIndex = 0;
            this.lblAutoCallTime.Text = "呼出回数";
            // 
            // lblAutoCallTimeUnit
            // 
            this.lblAutoCallTimeUnit.AutoSize = true;
            this.lblAutoCallTimeUnit.Location = new System.Drawing.Point(116, 7);
            this.lblAutoCallTimeUnit.Name = "lblAutoCallTimeUnit";
            this.lblAutoCallTimeUnit.Size = new System.Drawing.Size(17, 12);
            this.lblAutoCallTimeUnit.TabIndex = 2;
            this.lblAutoCallTimeUnit.Text = "回";
            // 
            // btnAutoCallEdit
            // 
            this.btnAutoCallEdit.Location = new System.Drawing.Point(588, 141);
            this.btnAutoCallEdit.Name = "btnAutoCallEdit";
            this.btnAutoCallEdit.Size = new System.Drawing.Size(100, 30);
            this.btnAutoCallEdit.TabIndex = 4;
            this.btnAutoCallEdit.Text = "呼出先編集";
            this.btnAutoCallEdit.UseVisualStyleBackColor = true;
            this.btnAutoCallEdit.Click += new System.EventHandler(this.btnAutoCallEdit_Click);
            // 
            // dgvCall
            // 
            this.dgvCall.AllowUserToAddRows = false;
            this.dgvCall.AllowUserToDeleteRows = false;
            this.dgvCall.AllowUserToResizeColumns = false;
            this.dgvCall.AllowUserToResizeRows = false;
            this.dgvCall.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvCall.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colId,
            this.colEnable,
            this.colType,
            this.colLineType,
            this.colNumberMessage,
            this.colAuthentication,
            this.colMessage,
            this.colSms});
            this.dgvCall.Location = new System.Drawing.Point(21, 50);
            this.dgvCall.MultiSelect = false;
            this.dgvCall.Name = "dgvCall";
            this.dgvCall.RowHeadersVisible = false;
            this.dgvCall.RowTemplate.Height = 21;
            this.dgvCall.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvCall.Size = new System.Drawing.Size(667, 85);
            this.dgvCall.StandardTab = true;
            this.dgvCall.TabIndex = 3;
            // 
            // colId
            // 
            this.colId.FillWeight = 40F;
            this.colId.Frozen = true;
            this.colId.HeaderText = "呼出";
            this.colId.Name = "colId";
            this.colId.ReadOnly = true;
            this.colId.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colId.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colId.Width = 40;
            // 
            // colEnable
            // 
            this.colEnable.FalseValue = "0";
            this.colEnable.Frozen = true;
            this.colEnable.HeaderText = "有効";
            this.colEnable.IndeterminateValue = "";
            this.colEnable.Name = "colEnable";
            this.colEnable.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colEnable.TrueValue = "1";
            this.colEnable.Width = 40;
            // 
            // colType
            // 
            this.colType.Frozen = true;
            this.colType.HeaderText = "種別";
            this.colType.Name = "colType";
            this.colType.ReadOnly = true;
            this.colType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colType.Width = 40;
            // 
            // colLineType
            // 
            this.colLineType.Frozen = true;
            this.colLineType.HeaderText = "回線種別";
            this.colLineType.Name = "colLineType";
            this.colLineType.ReadOnly = true;
            this.colLineType.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colLineType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colLineType.Width = 60;
            // 
            // colNumberMessage
            // 
            this.colNumberMessage.Frozen = true;
            this.colNumberMessage.HeaderText = "電話番号";
            this.colNumberMessage.Name = "colNumberMessage";
            this.colNumberMessage.ReadOnly = true;
            this.colNumberMessage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colNumberMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // colAuthentication
            // 
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.colAuthentication.DefaultCellStyle = dataGridViewCellStyle1;
            this.colAuthentication.Frozen = true;
            this.colAuthentication.HeaderText = "暗証番号";
            this.colAuthentication.Name = "colAuthentication";
            this.colAuthentication.ReadOnly = true;
            this.colAuthentication.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colAuthentication.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colAuthentication.Width = 60;
            // 
            // colMessage
            // 
            this.colMessage.Frozen = true;
            this.colMessage.HeaderText = "メッセージ";
            this.colMessage.Name = "colMessage";
            this.colMessage.ReadOnly = true;
            this.colMessage.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colMessage.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.colMessage.Width = 330;
            // 
            // colSms
            // 
            this.colSms.Frozen = true;
            this.colSms.HeaderText = "SMS";
            this.colSms.Name = "colSms";
            this.colSms.ReadOnly = true;
            this.colSms.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.colSms.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // pnlPtellAutoCall
            // 
            this.pnlPtellAutoCall.Controls.Add(this.rdbPtellAutoCallFalse);
            this.pnlPtellAutoCall.Controls.Add(this.rdbPtellAutoCallTrue);
            this.pnlPtellAutoCall.Controls.Add(this.lblPtellAutoCall);
            this.pnlPtellAutoCall.Location = new System.Drawing.Point(344, 18);
            this.pnlPtellAutoCall.Name = "pnlPtellAutoCall";
            this.pnlPtellAutoCall.Size = new System.Drawing.Size(360, 26);
            this.pnlPtellAutoCall.TabIndex = 2;
            // 
            // rdbPtellAutoCallFalse
            // 
            this.rdbPtellAutoCallFalse.AutoSize = true;
            this.rdbPtellAutoCallFalse.Location = new System.Drawing.Point(278, 5);
            this.rdbPtellAutoCallFalse.Name = "rdbPtellAutoCallFalse";
            this.rdbPtellAutoCallFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbPtellAutoCallFalse.TabIndex = 2;
            this.rdbPtellAutoCallFalse.TabStop = true;
            this.rdbPtellAutoCallFalse.Text = "しない";
            this.rdbPtellAutoCallFalse.UseVisualStyleBackColor = true;
            // 
            // rdbPtellAutoCallTrue
            // 
            this.rdbPtellAutoCallTrue.AutoSize = true;
            this.rdbPtellAutoCallTrue.Location = new System.Drawing.Point(210, 5);
            this.rdbPtellAutoCallTrue.Name = "rdbPtellAutoCallTrue";
            this.rdbPtellAutoCallTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbPtellAutoCallTrue.TabIndex = 1;
            this.rdbPtellAutoCallTrue.TabStop = true;
            this.rdbPtellAutoCallTrue.Text = "する";
            this.rdbPtellAutoCallTrue.UseVisualStyleBackColor = true;
            // 
            // lblPtellAutoCall
            // 
            this.lblPtellAutoCall.AutoSize = true;
            this.lblPtellAutoCall.Location = new System.Drawing.Point(3, 7);
            this.lblPtellAutoCall.Name = "lblPtellAutoCall";
            this.lblPtellAutoCall.Size = new System.Drawing.Size(193, 12);
            this.lblPtellAutoCall.TabIndex = 0;
            this.lblPtellAutoCall.Text = "並列電話機受話器上げ検出後の呼出";
            // 
            // frmInitialSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::AT_1000.Properties.Resources.AT1000最上部帯;
            this.ClientSize = new System.Drawing.Size(770, 648);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.gpbAutoCall);
            this.Controls.Add(this.btnAdvanceSet);
            this.Controls.Add(this.gpbRemoteControl);
            this.Controls.Add(this.gpbAnswer);
            this.Controls.Add(this.btnRegist);
            this.Controls.Add(this.gpbLine);
            this.Controls.Add(this.btnLineSet);
            this.Controls.Add(this.btnInitSet);
            this.Controls.Add(this.btnReturn);
            this.Controls.Add(this.btnNext);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmInitialSetting";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmInitialSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmLineSetting_Load);
            this.Controls.SetChildIndex(this.btnNext, 0);
            this.Controls.SetChildIndex(this.btnReturn, 0);
            this.Controls.SetChildIndex(this.btnInitSet, 0);
            this.Controls.SetChildIndex(this.btnLineSet, 0);
            this.Controls.SetChildIndex(this.gpbLine, 0);
            this.Controls.SetChildIndex(this.btnRegist, 0);
            this.Controls.SetChildIndex(this.gpbAnswer, 0);
            this.Controls.SetChildIndex(this.gpbRemoteControl, 0);
            this.Controls.SetChildIndex(this.btnAdvanceSet, 0);
            this.Controls.SetChildIndex(this.gpbAutoCall, 0);
            this.Controls.SetChildIndex(this.btnReset, 0);
            this.Controls.SetChildIndex(this.wmcWizard, 0);
            this.Controls.SetChildIndex(this.picWizardTitle, 0);
            ((System.ComponentModel.ISupportInitialize)(this.picWizardTitle)).EndInit();
            this.gpbLine.ResumeLayout(false);
            this.gpbLine.PerformLayout();
            this.pnlTollSaver.ResumeLayout(false);
            this.pnlTollSaver.PerformLayout();
            this.pnlBellCount.ResumeLayout(false);
            this.pnlBellCount.PerformLayout();
            this.gpbAnswer.ResumeLayout(false);
            this.pnlDisableMessageDelete.ResumeLayout(false);
            this.pnlDisableMessageDelete.PerformLayout();
            this.pnlMessageDelete.ResumeLayout(false);
            this.pnlMessageDelete.PerformLayout();
            this.pnlMessageFullTime.ResumeLayout(false);
            this.pnlMessageFullTime.PerformLayout();
            this.pnlTimerReset.ResumeLayout(false);
            this.pnlTimerReset.PerformLayout();
            this.pnlTimeStamp.ResumeLayout(false);
            this.pnlTimeStamp.PerformLayout();
            this.pnlMessageFull.ResumeLayout(false);
            this.pnlMessageFull.PerformLayout();
            this.pnlMessageSave.ResumeLayout(false);
            this.pnlMessageSave.PerformLayout();
            this.pnlMessageTime.ResumeLayout(false);
            this.pnlMessageTime.PerformLayout();
            this.gpbRemoteControl.ResumeLayout(false);
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.pnlRemotePassword.ResumeLayout(false);
            this.pnlRemotePassword.PerformLayout();
            this.pnlRemoteStartLimit.ResumeLayout(false);
            this.pnlRemoteStartLimit.PerformLayout();
            this.pnlRemoteLimit.ResumeLayout(false);
            this.pnlRemoteLimit.PerformLayout();
            this.pnlRemoteSet.ResumeLayout(false);
            this.pnlRemoteSet.PerformLayout();
            this.gpbAutoCall.ResumeLayout(false);
            this.pnlAutoCallInterval.ResumeLayout(false);
            this.pnlAutoCallInterval.PerformLayout();
            this.pnlAutoCallTime.ResumeLayout(false);
            this.pnlAutoCallTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvCall)).EndInit();
            this.pnlPtellAutoCall.ResumeLayout(false);
            this.pnlPtellAutoCall.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Button btnNext;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnAdvanceSet;
        private System.Windows.Forms.Button btnLineSet;
        private System.Windows.Forms.Button btnInitSet;
        private System.Windows.Forms.GroupBox gpbLine;
        private System.Windows.Forms.Label lblBellCountUnit;
        private System.Windows.Forms.Label lblTollSaver;
        private System.Windows.Forms.Label lblBellCount;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnRegist;
        private System.Windows.Forms.GroupBox gpbAnswer;
        private System.Windows.Forms.GroupBox gpbRemoteControl;
        private System.Windows.Forms.ComboBox cbxRemoteSetTime;
        private System.Windows.Forms.Label lblRemoteStartLimit;
        private System.Windows.Forms.Label lblRemoteLimit;
        private System.Windows.Forms.Label lblRemoteSet;
        private System.Windows.Forms.ComboBox cbxDisableMessageDelete;
        private System.Windows.Forms.Label lblMessageDelete;
        private System.Windows.Forms.Label lblDisableMessageDelete;
        private System.Windows.Forms.GroupBox gpbAutoCall;
        private System.Windows.Forms.Label lblTimerReset;
        private System.Windows.Forms.Label lblTimeStamp;
        private System.Windows.Forms.Label lblMessageSave;
        private System.Windows.Forms.Label lblMessageTime;
        private System.Windows.Forms.ComboBox cbxTimerReset;
        private System.Windows.Forms.ComboBox cbxMessageTime;
        private System.Windows.Forms.Label lblAutoCallTimeUnit;
        private System.Windows.Forms.ComboBox cbxAutoCallInterval;
        private System.Windows.Forms.Label lblAutoCallInterval;
        private System.Windows.Forms.Label lblAutoCallTime;
        private System.Windows.Forms.Label lblAutoCallIntervalMin;
        private System.Windows.Forms.Button btnAutoCallEdit;
        private System.Windows.Forms.DataGridView dgvCall;
        private System.Windows.Forms.ComboBox cbxMessageFullTime;
        private System.Windows.Forms.Label lblMessageFull;
        private System.Windows.Forms.TextBox txtRemotePassword;
        private System.Windows.Forms.Label lblRemotePassword;
        private System.Windows.Forms.Panel pnlMessageTime;
        private System.Windows.Forms.Panel pnlTollSaver;
        private System.Windows.Forms.Panel pnlBellCount;
        private System.Windows.Forms.Panel pnlTimerReset;
        private System.Windows.Forms.Panel pnlTimeStamp;
        private System.Windows.Forms.Panel pnlMessageFull;
        private System.Windows.Forms.Panel pnlMessageSave;
        private System.Windows.Forms.Panel pnlRemoteSet;
        private System.Windows.Forms.Panel pnlMessageDelete;
        private System.Windows.Forms.Panel pnlDisableMessageDelete;
        private System.Windows.Forms.Panel pnlMessageFullTime;
        private System.Windows.Forms.Panel pnlRemotePassword;
        private System.Windows.Forms.Panel pnlRemoteStartLimit;
        private System.Windows.Forms.Panel pnlRemoteLimit;
        private System.Windows.Forms.Panel pnlAutoCallInterval;
        private System.Windows.Forms.Panel pnlAutoCallTime;
        private System.Windows.Forms.RadioButton rdbTimeStampFalse;
        private System.Windows.Forms.RadioButton rdbTimeStampTrue;
        private System.Windows.Forms.RadioButton rdbMessageSaveFalse;
        private System.Windows.Forms.RadioButton rdbMessageSaveTrue;
        private System.Windows.Forms.RadioButton rdbMessageDeleteFalse;
        private System.Windows.Forms.RadioButton rdbMessageDeleteTrue;
        private System.Windows.Forms.RadioButton rdbTollSaverFalse;
        private System.Windows.Forms.RadioButton rdbTollSaverTrue;
        private System.Windows.Forms.RadioButton rdbRemoteStartLimitFalse;
        private System.Windows.Forms.RadioButton rdbRemoteStartLimitTrue;
        private System.Windows.Forms.RadioButton rdbRemoteLimitFalse;
        private System.Windows.Forms.RadioButton rdbRemoteLimitTrue;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Label lblRemoteSetTimeSec;
        private System.Windows.Forms.Label lblRemoteSetTime;
        private System.Windows.Forms.RadioButton rdbRemoteSetFalse;
        private System.Windows.Forms.RadioButton rdbRemoteSetTrue;
        private System.Windows.Forms.Label lblMessageFullTime;
        private System.Windows.Forms.Label lblMessageFullTimeSec;
        private System.Windows.Forms.RadioButton rdbMessageFullFalse;
        private System.Windows.Forms.RadioButton rdbMessageFullTrue;
        private System.Windows.Forms.ComboBox cbxBellCount;
        private System.Windows.Forms.ComboBox cbxAutoCallTime;
        private System.Windows.Forms.Label lblMessageTimeMin;
        private System.Windows.Forms.DataGridViewTextBoxColumn colId;
        private System.Windows.Forms.DataGridViewCheckBoxColumn colEnable;
        private System.Windows.Forms.DataGridViewTextBoxColumn colType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colLineType;
        private System.Windows.Forms.DataGridViewTextBoxColumn colNumberMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAuthentication;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMessage;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSms;
        private System.Windows.Forms.Panel pnlPtellAutoCall;
        private System.Windows.Forms.RadioButton rdbPtellAutoCallFalse;
        private System.Windows.Forms.RadioButton rdbPtellAutoCallTrue;
        private System.Windows.Forms.Label lblPtellAutoCall;
    }
}
