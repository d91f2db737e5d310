namespace AT_1000
{
    partial class frmLineAdVSet
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLineAdVSet));
            this.btnReg = new System.Windows.Forms.Button();
            this.pnlNumberDisplay = new System.Windows.Forms.Panel();
            this.rdbNumberDisplayFalse = new System.Windows.Forms.RadioButton();
            this.rdbNumberDisplayTrue = new System.Windows.Forms.RadioButton();
            this.lblNumberDisplay = new System.Windows.Forms.Label();
            this.pnlReverseCheck = new System.Windows.Forms.Panel();
            this.rdbReverseCheckFalse = new System.Windows.Forms.RadioButton();
            this.rdbReverseCheckTrue = new System.Windows.Forms.RadioButton();
            this.lblReverseCheck = new System.Windows.Forms.Label();
            this.grpHideParaTel = new System.Windows.Forms.GroupBox();
            this.pnlParaTelDeley = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.lblParaTelDeley = new System.Windows.Forms.Label();
            this.cbxParaTelDeley = new System.Windows.Forms.ComboBox();
            this.pnlParaTel = new System.Windows.Forms.Panel();
            this.rdbParaTelFalse = new System.Windows.Forms.RadioButton();
            this.rdbParaTelTrue = new System.Windows.Forms.RadioButton();
            this.lblPalaTel = new System.Windows.Forms.Label();
            this.grpHideSet = new System.Windows.Forms.GroupBox();
            this.pnlAnswerSet = new System.Windows.Forms.Panel();
            this.rdbAnswerSetFalse = new System.Windows.Forms.RadioButton();
            this.rdbAnswerSetTrue = new System.Windows.Forms.RadioButton();
            this.lblAnswerSet = new System.Windows.Forms.Label();
            this.gpbHideDt = new System.Windows.Forms.GroupBox();
            this.pnlDT = new System.Windows.Forms.Panel();
            this.rdbDtFalse = new System.Windows.Forms.RadioButton();
            this.rdbDtTrue = new System.Windows.Forms.RadioButton();
            this.lblDt = new System.Windows.Forms.Label();
            this.pnlDtOffTime = new System.Windows.Forms.Panel();
            this.cbxDtOffTime = new System.Windows.Forms.ComboBox();
            this.lblDtOffTimeMs = new System.Windows.Forms.Label();
            this.lblDtOffTime = new System.Windows.Forms.Label();
            this.pnlBellLevelCheck = new System.Windows.Forms.Panel();
            this.rdbBellLevelCheckFalse = new System.Windows.Forms.RadioButton();
            this.rdbBellLevelCheckTrue = new System.Windows.Forms.RadioButton();
            this.lblBellLevelCheck = new System.Windows.Forms.Label();
            this.pnlConnectionType = new System.Windows.Forms.Panel();
            this.cbxConnectionType = new System.Windows.Forms.ComboBox();
            this.lblConnectionType = new System.Windows.Forms.Label();
            this.gbxCpc = new System.Windows.Forms.GroupBox();
            this.pnlCpcDeley = new System.Windows.Forms.Panel();
            this.lblCpcDeleyMs = new System.Windows.Forms.Label();
            this.lblCpcDeley = new System.Windows.Forms.Label();
            this.cbxCpcDeley = new System.Windows.Forms.ComboBox();
            this.pnlCpc = new System.Windows.Forms.Panel();
            this.rdbCpcFalse = new System.Windows.Forms.RadioButton();
            this.rdbCpcTrue = new System.Windows.Forms.RadioButton();
            this.lblCpc = new System.Windows.Forms.Label();
            this.pnlSilentTime = new System.Windows.Forms.Panel();
            this.cbxSilentTime = new System.Windows.Forms.ComboBox();
            this.lblSilentTimeS = new System.Windows.Forms.Label();
            this.lblSilentTime = new System.Windows.Forms.Label();
            this.pnlLineLevel = new System.Windows.Forms.Panel();
            this.cbxLineLevel = new System.Windows.Forms.ComboBox();
            this.lblLineLevel = new System.Windows.Forms.Label();
            this.pnlTalkEndDeley = new System.Windows.Forms.Panel();
            this.label9 = new System.Windows.Forms.Label();
            this.lblTalkEndDeley = new System.Windows.Forms.Label();
            this.cbxTalkEndDeley = new System.Windows.Forms.ComboBox();
            this.grpHideBusy = new System.Windows.Forms.GroupBox();
            this.pnlBusyToneCheck = new System.Windows.Forms.Panel();
            this.rdbBusyToneCheckFalse = new System.Windows.Forms.RadioButton();
            this.rdbBusyToneCheckTrue = new System.Windows.Forms.RadioButton();
            this.lblBusyToneCheck = new System.Windows.Forms.Label();
            this.pnlBusyOffDeley = new System.Windows.Forms.Panel();
            this.cbxBusyOffDeley = new System.Windows.Forms.ComboBox();
            this.upBusyOffDeleyMs = new System.Windows.Forms.Label();
            this.lblBusyOffDeley = new System.Windows.Forms.Label();
            this.pnlBusyOnDeley = new System.Windows.Forms.Panel();
            this.cbxBusyOnDeley = new System.Windows.Forms.ComboBox();
            this.lblBusyOnDeleyMs = new System.Windows.Forms.Label();
            this.lblBusyOnDeley = new System.Windows.Forms.Label();
            this.pnlMessageDeley = new System.Windows.Forms.Panel();
            this.label8 = new System.Windows.Forms.Label();
            this.cbxMessageDelayTime = new System.Windows.Forms.ComboBox();
            this.lblMessageDelayTime = new System.Windows.Forms.Label();
            this.grpBusy = new System.Windows.Forms.GroupBox();
            this.pnlBusyDetectMethod = new System.Windows.Forms.Panel();
            this.cbxBusyDetectMethod = new System.Windows.Forms.ComboBox();
            this.lblBusyDetectMethod = new System.Windows.Forms.Label();
            this.pnlBusyJudgCount = new System.Windows.Forms.Panel();
            this.lblBusyJudgCountUnit = new System.Windows.Forms.Label();
            this.cbxBusyJudgCount = new System.Windows.Forms.ComboBox();
            this.lblBusyJudgCount = new System.Windows.Forms.Label();
            this.grpBellDetect = new System.Windows.Forms.GroupBox();
            this.pnlBellNoFixTime = new System.Windows.Forms.Panel();
            this.label6 = new System.Windows.Forms.Label();
            this.cbxBellNoFixTime = new System.Windows.Forms.ComboBox();
            this.lblBellNoFixTime = new System.Windows.Forms.Label();
            this.pnlBellOffTime = new System.Windows.Forms.Panel();
            this.cbxBellOffTime = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.lblBellOffTime = new System.Windows.Forms.Label();
            this.pnlBellOnTime = new System.Windows.Forms.Panel();
            this.cbxBellOnTime = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.lblBellOnTime = new System.Windows.Forms.Label();
            this.btnReturn = new System.Windows.Forms.Button();
            this.gpbMessageDelay = new System.Windows.Forms.GroupBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rdbMessageDelayFalse = new System.Windows.Forms.RadioButton();
            this.rdbMessageDelayTrue = new System.Windows.Forms.RadioButton();
            this.lblMessageDelay = new System.Windows.Forms.Label();
            this.pnlPrimaryResponse = new System.Windows.Forms.Panel();
            this.rdbPrimaryResponseFalse = new System.Windows.Forms.RadioButton();
            this.rdbPrimaryResponseTrue = new System.Windows.Forms.RadioButton();
            this.lblPrimaryResponse = new System.Windows.Forms.Label();
            this.gpbOthers = new System.Windows.Forms.GroupBox();
            this.pnlNumberDisplay.SuspendLayout();
            this.pnlReverseCheck.SuspendLayout();
            this.grpHideParaTel.SuspendLayout();
            this.pnlParaTelDeley.SuspendLayout();
            this.pnlParaTel.SuspendLayout();
            this.grpHideSet.SuspendLayout();
            this.pnlAnswerSet.SuspendLayout();
            this.gpbHideDt.SuspendLayout();
            this.pnlDT.SuspendLayout();
            this.pnlDtOffTime.SuspendLayout();
            this.pnlBellLevelCheck.SuspendLayout();
            this.pnlConnectionType.SuspendLayout();
            this.gbxCpc.SuspendLayout();
            this.pnlCpcDeley.SuspendLayout();
            this.pnlCpc.SuspendLayout();
            this.pnlSilentTime.SuspendLayout();
            this.pnlLineLevel.SuspendLayout();
            this.pnlTalkEndDeley.SuspendLayout();
            this.grpHideBusy.SuspendLayout();
            this.pnlBusyToneCheck.SuspendLayout();
            this.pnlBusyOffDeley.SuspendLayout();
            this.pnlBusyOnDeley.SuspendLayout();
            this.pnlMessageDeley.SuspendLayout();
            this.grpBusy.SuspendLayout();
            this.pnlBusyDetectMethod.SuspendLayout();
            this.pnlBusyJudgCount.SuspendLayout();
            this.grpBellDetect.SuspendLayout();
            this.pnlBellNoFixTime.SuspendLayout();
            this.pnlBellOffTime.SuspendLayout();
            this.pnlBellOnTime.SuspendLayout();
            this.gpbMessageDelay.SuspendLayout();
            this.panel1.SuspendLayout();
            this.pnlPrimaryResponse.SuspendLayout();
            this.gpbOthers.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnReg
            // 
            this.btnReg.Location = new System.Drawing.Point(474, 608);
            this.btnReg.Name = "btnReg";
            this.btnReg.Size = new System.Drawing.Size(100, 30);
            this.btnReg.TabIndex = 6;
            this.btnReg.Text = "OK";
            this.btnReg.UseVisualStyleBackColor = true;
            this.btnReg.Click += new System.EventHandler(this.btnReg_Click);
            // 
            // pnlNumberDisplay
            // 
            this.pnlNumberDisplay.Controls.Add(this.rdbNumberDisplayFalse);
            this.pnlNumberDisplay.Controls.Add(this.rdbNumberDisplayTrue);
            this.pnlNumberDisplay.Controls.Add(this.lblNumberDisplay);
            this.pnlNumberDisplay.Location = new System.Drawing.Point(16, 18);
            this.pnlNumberDisplay.Name = "pnlNumberDisplay";
            this.pnlNumberDisplay.Size = new System.Drawing.Size(256, 26);
            this.pnlNumberDisplay.TabIndex = 0;
            // 
            // rdbNumberDisplayFalse
            // 
            this.rdbNumberDisplayFalse.AutoSize = true;
            this.rdbNumberDisplayFalse.Location = new System.Drawing.Point(188, 5);
            this.rdbNumberDisplayFalse.Name = "rdbNumberDisplayFalse";
            this.rdbNumberDisplayFalse.Size = new System.Drawing.Size(59, 16);
            this.rdbNumberDisplayFalse.TabIndex = 2;
            this.rdbNumberDisplayFalse.Text = "非対応";
            this.rdbNumberDisplayFalse.UseVisualStyleBackColor = true;
            // 
            // rdbNumberDisplayTrue
            // 
            this.rdbNumberDisplayTrue.AutoSize = true;
            this.rdbNumberDisplayTrue.Location = new System.Drawing.Point(131, 5);
            this.rdbNumberDisplayTrue.Name = "rdbNumberDisplayTrue";
            this.rdbNumberDisplayTrue.Size = new System.Drawing.Size(47, 16);
            this.rdbNumberDisplayTrue.TabIndex = 1;
            this.rdbNumberDisplayTrue.Text = "対応";
            this.rdbNumberDisplayTrue.UseVisualStyleBackColor = true;
            this.rdbNumberDisplayTrue.CheckedChanged += new System.EventHandler(this.rdbNumberDisplayTrue_CheckedChanged);
            // 
            // lblNumberDisplay
            // 
            this.lblNumberDisplay.AutoSize = true;
            this.lblNumberDisplay.Location = new System.Drawing.Point(4, 7);
            this.lblNumberDisplay.Name = "lblNumberDisplay";
            this.lblNumberDisplay.Size = new System.Drawing.Size(97, 12);
            this.lblNumberDisplay.TabIndex = 0;
            this.lblNumberDisplay.Text = "ナンバーディスプレイ";
            // 
            // pnlReverseCheck
            // 
            this.pnlReverseCheck.Controls.Add(this.rdbReverseCheckFalse);
            this.pnlReverseCheck.Controls.Add(this.rdbReverseCheckTrue);
            this.pnlReverseCheck.Controls.Add(this.lblReverseCheck);
            this.pnlReverseCheck.Location = new System.Drawing.Point(29, 50);
            this.pnlReverseCheck.Name = "pnlReverseCheck";
            this.pnlReverseCheck.Size = new System.Drawing.Size(256, 26);
            this.pnlReverseCheck.TabIndex = 1;
            // 
            // rdbReverseCheckFalse
            // 
            this.rdbReverseCheckFalse.AutoSize = true;
            this.rdbReverseCheckFalse.Location = new System.Drawing.Point(187, 5);
            this.rdbReverseCheckFalse.Name = "rdbReverseCheckFalse";
            this.rdbReverseCheckFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbReverseCheckFalse.TabIndex = 2;
            this.rdbReverseCheckFalse.Text = "しない";
            this.rdbReverseCheckFalse.UseVisualStyleBackColor = true;
            // 
            // rdbReverseCheckTrue
            // 
            this.rdbReverseCheckTrue.AutoSize = true;
            this.rdbReverseCheckTrue.Location = new System.Drawing.Point(130, 5);
            this.rdbReverseCheckTrue.Name = "rdbReverseCheckTrue";
            this.rdbReverseCheckTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbReverseCheckTrue.TabIndex = 1;
            this.rdbReverseCheckTrue.Text = "する";
            this.rdbReverseCheckTrue.UseVisualStyleBackColor = true;
            // 
            // lblReverseCheck
            // 
            this.lblReverseCheck.AutoSize = true;
            this.lblReverseCheck.Location = new System.Drawing.Point(4, 7);
            this.lblReverseCheck.Name = "lblReverseCheck";
            this.lblReverseCheck.Size = new System.Drawing.Size(65, 12);
            this.lblReverseCheck.TabIndex = 0;
            this.lblReverseCheck.Text = "リバース検出";
            // 
            // grpHideParaTel
            // 
            this.grpHideParaTel.Controls.Add(this.pnlParaTelDeley);
            this.grpHideParaTel.Controls.Add(this.pnlParaTel);
            this.grpHideParaTel.Location = new System.Drawing.Point(25, 12);
            this.grpHideParaTel.Name = "grpHideParaTel";
            this.grpHideParaTel.Size = new System.Drawing.Size(306, 86);
            this.grpHideParaTel.TabIndex = 0;
            this.grpHideParaTel.TabStop = false;
            this.grpHideParaTel.Text = "並列電話機";
            // 
            // pnlParaTelDeley
            // 
            this.pnlParaTelDeley.Controls.Add(this.label7);
            this.pnlParaTelDeley.Controls.Add(this.lblParaTelDeley);
            this.pnlParaTelDeley.Controls.Add(this.cbxParaTelDeley);
            this.pnlParaTelDeley.Location = new System.Drawing.Point(16, 50);
            this.pnlParaTelDeley.Name = "pnlParaTelDeley";
            this.pnlParaTelDeley.Size = new System.Drawing.Size(256, 26);
            this.pnlParaTelDeley.TabIndex = 1;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(185, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "秒";
            // 
            // lblParaTelDeley
            // 
            this.lblParaTelDeley.AutoSize = true;
            this.lblParaTelDeley.Location = new System.Drawing.Point(4, 7);
            this.lblParaTelDeley.Name = "lblParaTelDeley";
            this.lblParaTelDeley.Size = new System.Drawing.Size(64, 12);
            this.lblParaTelDeley.TabIndex = 0;
            this.lblParaTelDeley.Text = "検出ディレイ";
            // 
            // cbxParaTelDeley
            // 
            this.cbxParaTelDeley.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxParaTelDeley.FormattingEnabled = true;
            this.cbxParaTelDeley.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cbxParaTelDeley.Location = new System.Drawing.Point(130, 3);
            this.cbxParaTelDeley.Name = "cbxParaTelDeley";
            this.cbxParaTelDeley.Size = new System.Drawing.Size(52, 20);
            this.cbxParaTelDeley.TabIndex = 1;
            this.cbxParaTelDeley.Text = "1";
            // 
            // pnlParaTel
            // 
            this.pnlParaTel.Controls.Add(this.rdbParaTelFalse);
            this.pnlParaTel.Controls.Add(this.rdbParaTelTrue);
            this.pnlParaTel.Controls.Add(this.lblPalaTel);
            this.pnlParaTel.Location = new System.Drawing.Point(16, 18);
            this.pnlParaTel.Name = "pnlParaTel";
            this.pnlParaTel.Size = new System.Drawing.Size(256, 26);
            this.pnlParaTel.TabIndex = 0;
            // 
            // rdbParaTelFalse
            // 
            this.rdbParaTelFalse.AutoSize = true;
            this.rdbParaTelFalse.Location = new System.Drawing.Point(187, 5);
            this.rdbParaTelFalse.Name = "rdbParaTelFalse";
            this.rdbParaTelFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbParaTelFalse.TabIndex = 2;
            this.rdbParaTelFalse.Text = "しない";
            this.rdbParaTelFalse.UseVisualStyleBackColor = true;
            // 
            // rdbParaTelTrue
            // 
            this.rdbParaTelTrue.AutoSize = true;
            this.rdbParaTelTrue.Location = new System.Drawing.Point(130, 5);
            this.rdbParaTelTrue.Name = "rdbParaTelTrue";
            this.rdbParaTelTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbParaTelTrue.TabIndex = 1;
            this.rdbParaTelTrue.Text = "する";
            this.rdbParaTelTrue.UseVisualStyleBackColor = true;
            this.rdbParaTelTrue.CheckedChanged += new System.EventHandler(this.rdbParaTelTrue_CheckedChanged);
            // 
            // lblPalaTel
            // 
            this.lblPalaTel.AutoSize = true;
            this.lblPalaTel.Location = new System.Drawing.Point(4, 7);
            this.lblPalaTel.Name = "lblPalaTel";
            this.lblPalaTel.Size = new System.Drawing.Size(29, 12);
            this.lblPalaTel.TabIndex = 0;
            this.lblPalaTel.Text = "検出";
            // 
            // grpHideSet
            // 
            this.grpHideSet.Controls.Add(this.pnlAnswerSet);
            this.grpHideSet.Controls.Add(this.gpbHideDt);
            this.grpHideSet.Controls.Add(this.pnlBellLevelCheck);
            this.grpHideSet.Controls.Add(this.pnlReverseCheck);
            this.grpHideSet.Controls.Add(this.pnlConnectionType);
            this.grpHideSet.Controls.Add(this.gbxCpc);
            this.grpHideSet.Controls.Add(this.pnlSilentTime);
            this.grpHideSet.Controls.Add(this.pnlLineLevel);
            this.grpHideSet.Controls.Add(this.pnlTalkEndDeley);
            this.grpHideSet.Controls.Add(this.grpHideBusy);
            this.grpHideSet.Location = new System.Drawing.Point(12, 287);
            this.grpHideSet.Name = "grpHideSet";
            this.grpHideSet.Size = new System.Drawing.Size(668, 308);
            this.grpHideSet.TabIndex = 5;
            this.grpHideSet.TabStop = false;
            this.grpHideSet.Text = "サービスモード設定";
            // 
            // pnlAnswerSet
            // 
            this.pnlAnswerSet.Controls.Add(this.rdbAnswerSetFalse);
            this.pnlAnswerSet.Controls.Add(this.rdbAnswerSetTrue);
            this.pnlAnswerSet.Controls.Add(this.lblAnswerSet);
            this.pnlAnswerSet.Location = new System.Drawing.Point(365, 257);
            this.pnlAnswerSet.Name = "pnlAnswerSet";
            this.pnlAnswerSet.Size = new System.Drawing.Size(256, 26);
            this.pnlAnswerSet.TabIndex = 9;
            // 
            // rdbAnswerSetFalse
            // 
            this.rdbAnswerSetFalse.AutoSize = true;
            this.rdbAnswerSetFalse.Location = new System.Drawing.Point(187, 5);
            this.rdbAnswerSetFalse.Name = "rdbAnswerSetFalse";
            this.rdbAnswerSetFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbAnswerSetFalse.TabIndex = 2;
            this.rdbAnswerSetFalse.Text = "しない";
            this.rdbAnswerSetFalse.UseVisualStyleBackColor = true;
            // 
            // rdbAnswerSetTrue
            // 
            this.rdbAnswerSetTrue.AutoSize = true;
            this.rdbAnswerSetTrue.Location = new System.Drawing.Point(130, 5);
            this.rdbAnswerSetTrue.Name = "rdbAnswerSetTrue";
            this.rdbAnswerSetTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbAnswerSetTrue.TabIndex = 1;
            this.rdbAnswerSetTrue.Text = "する";
            this.rdbAnswerSetTrue.UseVisualStyleBackColor = true;
            // 
            // lblAnswerSet
            // 
            this.lblAnswerSet.AutoSize = true;
            this.lblAnswerSet.Location = new System.Drawing.Point(4, 7);
            this.lblAnswerSet.Name = "lblAnswerSet";
            this.lblAnswerSet.Size = new System.Drawing.Size(114, 12);
            this.lblAnswerSet.TabIndex = 0;
            this.lblAnswerSet.Text = "起動時強制留守セット";
            // 
            // gpbHideDt
            // 
            this.gpbHideDt.Controls.Add(this.pnlDT);
            this.gpbHideDt.Controls.Add(this.pnlDtOffTime);
            this.gpbHideDt.Location = new System.Drawing.Point(349, 83);
            this.gpbHideDt.Name = "gpbHideDt";
            this.gpbHideDt.Size = new System.Drawing.Size(306, 86);
            this.gpbHideDt.TabIndex = 6;
            this.gpbHideDt.TabStop = false;
            this.gpbHideDt.Text = "DT";
            // 
            // pnlDT
            // 
            this.pnlDT.Controls.Add(this.rdbDtFalse);
            this.pnlDT.Controls.Add(this.rdbDtTrue);
            this.pnlDT.Controls.Add(this.lblDt);
            this.pnlDT.Location = new System.Drawing.Point(16, 18);
            this.pnlDT.Name = "pnlDT";
            this.pnlDT.Size = new System.Drawing.Size(256, 26);
            this.pnlDT.TabIndex = 0;
            // 
            // rdbDtFalse
            // 
            this.rdbDtFalse.AutoSize = true;
            this.rdbDtFalse.Location = new System.Drawing.Point(187, 5);
            this.rdbDtFalse.Name = "rdbDtFalse";
            this.rdbDtFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbDtFalse.TabIndex = 2;
            this.rdbDtFalse.Text = "しない";
            this.rdbDtFalse.UseVisualStyleBackColor = true;
            // 
            // rdbDtTrue
            // 
            this.rdbDtTrue.AutoSize = true;
            this.rdbDtTrue.Location = new System.Drawing.Point(131, 5);
            this.rdbDtTrue.Name = "rdbDtTrue";
            this.rdbDtTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbDtTrue.TabIndex = 1;
            this.rdbDtTrue.Text = "する";
            this.rdbDtTrue.UseVisualStyleBackColor = true;
            this.rdbDtTrue.CheckedChanged += new System.EventHandler(this.rdbDtTure_CheckedChanged);
            // 
            // lblDt
            // 
            this.lblDt.AutoSize = true;
            this.lblDt.Location = new System.Drawing.Point(4, 7);
            this.lblDt.Name = "lblDt";
            this.lblDt.Size = new System.Drawing.Size(29, 12);
            this.lblDt.TabIndex = 0;
            this.lblDt.Text = "検出";
            // 
            // pnlDtOffTime
            // 
            this.pnlDtOffTime.Controls.Add(this.cbxDtOffTime);
            this.pnlDtOffTime.Controls.Add(this.lblDtOffTimeMs);
            this.pnlDtOffTime.Controls.Add(this.lblDtOffTime);
            this.pnlDtOffTime.Location = new System.Drawing.Point(16, 50);
            this.pnlDtOffTime.Name = "pnlDtOffTime";
            this.pnlDtOffTime.Size = new System.Drawing.Size(256, 26);
            this.pnlDtOffTime.TabIndex = 1;
            // 
            // cbxDtOffTime
            // 
            this.cbxDtOffTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxDtOffTime.FormattingEnabled = true;
            this.cbxDtOffTime.Items.AddRange(new object[] {
            "200",
            "300",
            "400",
            "500"});
            this.cbxDtOffTime.Location = new System.Drawing.Point(130, 3);
            this.cbxDtOffTime.Name = "cbxDtOffTime";
            this.cbxDtOffTime.Size = new System.Drawing.Size(52, 20);
            this.cbxDtOffTime.TabIndex = 1;
            this.cbxDtOffTime.Text = "300";
            // 
            // lblDtOffTimeMs
            // 
            this.lblDtOffTimeMs.AutoSize = true;
            this.lblDtOffTimeMs.Location = new System.Drawing.Point(185, 7);
            this.lblDtOffTimeMs.Name = "lblDtOffTimeMs";
            this.lblDtOffTimeMs.Size = new System.Drawing.Size(20, 12);
            this.lblDtOffTimeMs.TabIndex = 2;
            this.lblDtOffTimeMs.Text = "ms";
            // 
            // lblDtOffTime
            // 
            this.lblDtOffTime.AutoSize = true;
            this.lblDtOffTime.Location = new System.Drawing.Point(4, 7);
            this.lblDtOffTime.Name = "lblDtOffTime";
            this.lblDtOffTime.Size = new System.Drawing.Size(62, 12);
            this.lblDtOffTime.TabIndex = 0;
            this.lblDtOffTime.Text = "OFFディレイ";
            // 
            // pnlBellLevelCheck
            // 
            this.pnlBellLevelCheck.Controls.Add(this.rdbBellLevelCheckFalse);
            this.pnlBellLevelCheck.Controls.Add(this.rdbBellLevelCheckTrue);
            this.pnlBellLevelCheck.Controls.Add(this.lblBellLevelCheck);
            this.pnlBellLevelCheck.Location = new System.Drawing.Point(365, 225);
            this.pnlBellLevelCheck.Name = "pnlBellLevelCheck";
            this.pnlBellLevelCheck.Size = new System.Drawing.Size(256, 26);
            this.pnlBellLevelCheck.TabIndex = 8;
            // 
            // rdbBellLevelCheckFalse
            // 
            this.rdbBellLevelCheckFalse.AutoSize = true;
            this.rdbBellLevelCheckFalse.Location = new System.Drawing.Point(187, 5);
            this.rdbBellLevelCheckFalse.Name = "rdbBellLevelCheckFalse";
            this.rdbBellLevelCheckFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbBellLevelCheckFalse.TabIndex = 2;
            this.rdbBellLevelCheckFalse.Text = "しない";
            this.rdbBellLevelCheckFalse.UseVisualStyleBackColor = true;
            // 
            // rdbBellLevelCheckTrue
            // 
            this.rdbBellLevelCheckTrue.AutoSize = true;
            this.rdbBellLevelCheckTrue.Location = new System.Drawing.Point(130, 5);
            this.rdbBellLevelCheckTrue.Name = "rdbBellLevelCheckTrue";
            this.rdbBellLevelCheckTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbBellLevelCheckTrue.TabIndex = 1;
            this.rdbBellLevelCheckTrue.Text = "する";
            this.rdbBellLevelCheckTrue.UseVisualStyleBackColor = true;
            // 
            // lblBellLevelCheck
            // 
            this.lblBellLevelCheck.AutoSize = true;
            this.lblBellLevelCheck.Location = new System.Drawing.Point(4, 7);
            this.lblBellLevelCheck.Name = "lblBellLevelCheck";
            this.lblBellLevelCheck.Size = new System.Drawing.Size(85, 12);
            this.lblBellLevelCheck.TabIndex = 0;
            this.lblBellLevelCheck.Text = "ベル中電圧測定";
            // 
            // pnlConnectionType
            // 
            this.pnlConnectionType.Controls.Add(this.cbxConnectionType);
            this.pnlConnectionType.Controls.Add(this.lblConnectionType);
            this.pnlConnectionType.Location = new System.Drawing.Point(29, 18);
            this.pnlConnectionType.Name = "pnlConnectionType";
            this.pnlConnectionType.Size = new System.Drawing.Size(256, 26);
            this.pnlConnectionType.TabIndex = 0;
            // 
            // cbxConnectionType
            // 
            this.cbxConnectionType.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxConnectionType.FormattingEnabled = true;
            this.cbxConnectionType.Items.AddRange(new object[] {
            "並列接続",
            "直列接続"});
            this.cbxConnectionType.Location = new System.Drawing.Point(130, 3);
            this.cbxConnectionType.Name = "cbxConnectionType";
            this.cbxConnectionType.Size = new System.Drawing.Size(82, 20);
            this.cbxConnectionType.TabIndex = 1;
            this.cbxConnectionType.Text = "並列接続";
            // 
            // lblConnectionType
            // 
            this.lblConnectionType.AutoSize = true;
            this.lblConnectionType.Location = new System.Drawing.Point(4, 8);
            this.lblConnectionType.Name = "lblConnectionType";
            this.lblConnectionType.Size = new System.Drawing.Size(89, 12);
            this.lblConnectionType.TabIndex = 0;
            this.lblConnectionType.Text = "電話機接続方式";
            // 
            // gbxCpc
            // 
            this.gbxCpc.Controls.Add(this.pnlCpcDeley);
            this.gbxCpc.Controls.Add(this.pnlCpc);
            this.gbxCpc.Location = new System.Drawing.Point(13, 83);
            this.gbxCpc.Name = "gbxCpc";
            this.gbxCpc.Size = new System.Drawing.Size(306, 86);
            this.gbxCpc.TabIndex = 2;
            this.gbxCpc.TabStop = false;
            this.gbxCpc.Text = "CPC";
            // 
            // pnlCpcDeley
            // 
            this.pnlCpcDeley.Controls.Add(this.lblCpcDeleyMs);
            this.pnlCpcDeley.Controls.Add(this.lblCpcDeley);
            this.pnlCpcDeley.Controls.Add(this.cbxCpcDeley);
            this.pnlCpcDeley.Location = new System.Drawing.Point(16, 50);
            this.pnlCpcDeley.Name = "pnlCpcDeley";
            this.pnlCpcDeley.Size = new System.Drawing.Size(256, 26);
            this.pnlCpcDeley.TabIndex = 1;
            // 
            // lblCpcDeleyMs
            // 
            this.lblCpcDeleyMs.AutoSize = true;
            this.lblCpcDeleyMs.Location = new System.Drawing.Point(186, 7);
            this.lblCpcDeleyMs.Name = "lblCpcDeleyMs";
            this.lblCpcDeleyMs.Size = new System.Drawing.Size(20, 12);
            this.lblCpcDeleyMs.TabIndex = 2;
            this.lblCpcDeleyMs.Text = "ms";
            // 
            // lblCpcDeley
            // 
            this.lblCpcDeley.AutoSize = true;
            this.lblCpcDeley.Location = new System.Drawing.Point(4, 7);
            this.lblCpcDeley.Name = "lblCpcDeley";
            this.lblCpcDeley.Size = new System.Drawing.Size(53, 12);
            this.lblCpcDeley.TabIndex = 0;
            this.lblCpcDeley.Text = "検出時間";
            // 
            // cbxCpcDeley
            // 
            this.cbxCpcDeley.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxCpcDeley.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxCpcDeley.FormattingEnabled = true;
            this.cbxCpcDeley.Items.AddRange(new object[] {
            "  6",
            "600"});
            this.cbxCpcDeley.Location = new System.Drawing.Point(131, 3);
            this.cbxCpcDeley.Name = "cbxCpcDeley";
            this.cbxCpcDeley.Size = new System.Drawing.Size(52, 20);
            this.cbxCpcDeley.TabIndex = 1;
            this.cbxCpcDeley.Text = "600";
            // 
            // pnlCpc
            // 
            this.pnlCpc.Controls.Add(this.rdbCpcFalse);
            this.pnlCpc.Controls.Add(this.rdbCpcTrue);
            this.pnlCpc.Controls.Add(this.lblCpc);
            this.pnlCpc.Location = new System.Drawing.Point(16, 18);
            this.pnlCpc.Name = "pnlCpc";
            this.pnlCpc.Size = new System.Drawing.Size(256, 26);
            this.pnlCpc.TabIndex = 0;
            // 
            // rdbCpcFalse
            // 
            this.rdbCpcFalse.AutoSize = true;
            this.rdbCpcFalse.Location = new System.Drawing.Point(188, 5);
            this.rdbCpcFalse.Name = "rdbCpcFalse";
            this.rdbCpcFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbCpcFalse.TabIndex = 2;
            this.rdbCpcFalse.Text = "しない";
            this.rdbCpcFalse.UseVisualStyleBackColor = true;
            // 
            // rdbCpcTrue
            // 
            this.rdbCpcTrue.AutoSize = true;
            this.rdbCpcTrue.Location = new System.Drawing.Point(131, 5);
            this.rdbCpcTrue.Name = "rdbCpcTrue";
            this.rdbCpcTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbCpcTrue.TabIndex = 1;
            this.rdbCpcTrue.Text = "する";
            this.rdbCpcTrue.UseVisualStyleBackColor = true;
            this.rdbCpcTrue.CheckedChanged += new System.EventHandler(this.rdbCpcTrue_CheckedChanged);
            // 
            // lblCpc
            // 
            this.lblCpc.AutoSize = true;
            this.lblCpc.Location = new System.Drawing.Point(4, 7);
            this.lblCpc.Name = "lblCpc";
            this.lblCpc.Size = new System.Drawing.Size(29, 12);
            this.lblCpc.TabIndex = 0;
            this.lblCpc.Text = "検出";
            // 
            // pnlSilentTime
            // 
            this.pnlSilentTime.Controls.Add(this.cbxSilentTime);
            this.pnlSilentTime.Controls.Add(this.lblSilentTimeS);
            this.pnlSilentTime.Controls.Add(this.lblSilentTime);
            this.pnlSilentTime.Location = new System.Drawing.Point(366, 18);
            this.pnlSilentTime.Name = "pnlSilentTime";
            this.pnlSilentTime.Size = new System.Drawing.Size(256, 26);
            this.pnlSilentTime.TabIndex = 4;
            // 
            // cbxSilentTime
            // 
            this.cbxSilentTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxSilentTime.FormattingEnabled = true;
            this.cbxSilentTime.Items.AddRange(new object[] {
            "0",
            "4",
            "8"});
            this.cbxSilentTime.Location = new System.Drawing.Point(130, 3);
            this.cbxSilentTime.Name = "cbxSilentTime";
            this.cbxSilentTime.Size = new System.Drawing.Size(52, 20);
            this.cbxSilentTime.TabIndex = 1;
            this.cbxSilentTime.Text = "1";
            // 
            // lblSilentTimeS
            // 
            this.lblSilentTimeS.AutoSize = true;
            this.lblSilentTimeS.Location = new System.Drawing.Point(185, 7);
            this.lblSilentTimeS.Name = "lblSilentTimeS";
            this.lblSilentTimeS.Size = new System.Drawing.Size(17, 12);
            this.lblSilentTimeS.TabIndex = 2;
            this.lblSilentTimeS.Text = "秒";
            // 
            // lblSilentTime
            // 
            this.lblSilentTime.AutoSize = true;
            this.lblSilentTime.Location = new System.Drawing.Point(4, 7);
            this.lblSilentTime.Name = "lblSilentTime";
            this.lblSilentTime.Size = new System.Drawing.Size(77, 12);
            this.lblSilentTime.TabIndex = 0;
            this.lblSilentTime.Text = "無音検出時間";
            // 
            // pnlLineLevel
            // 
            this.pnlLineLevel.Controls.Add(this.cbxLineLevel);
            this.pnlLineLevel.Controls.Add(this.lblLineLevel);
            this.pnlLineLevel.Location = new System.Drawing.Point(365, 193);
            this.pnlLineLevel.Name = "pnlLineLevel";
            this.pnlLineLevel.Size = new System.Drawing.Size(256, 26);
            this.pnlLineLevel.TabIndex = 7;
            // 
            // cbxLineLevel
            // 
            this.cbxLineLevel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxLineLevel.FormattingEnabled = true;
            this.cbxLineLevel.Items.AddRange(new object[] {
            "標準",
            "大",
            "最大"});
            this.cbxLineLevel.Location = new System.Drawing.Point(130, 3);
            this.cbxLineLevel.Name = "cbxLineLevel";
            this.cbxLineLevel.Size = new System.Drawing.Size(82, 20);
            this.cbxLineLevel.TabIndex = 1;
            this.cbxLineLevel.Text = "標準";
            // 
            // lblLineLevel
            // 
            this.lblLineLevel.AutoSize = true;
            this.lblLineLevel.Location = new System.Drawing.Point(4, 7);
            this.lblLineLevel.Name = "lblLineLevel";
            this.lblLineLevel.Size = new System.Drawing.Size(82, 12);
            this.lblLineLevel.TabIndex = 0;
            this.lblLineLevel.Text = "回線送出レベル";
            // 
            // pnlTalkEndDeley
            // 
            this.pnlTalkEndDeley.Controls.Add(this.label9);
            this.pnlTalkEndDeley.Controls.Add(this.lblTalkEndDeley);
            this.pnlTalkEndDeley.Controls.Add(this.cbxTalkEndDeley);
            this.pnlTalkEndDeley.Location = new System.Drawing.Point(366, 50);
            this.pnlTalkEndDeley.Name = "pnlTalkEndDeley";
            this.pnlTalkEndDeley.Size = new System.Drawing.Size(256, 26);
            this.pnlTalkEndDeley.TabIndex = 5;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(185, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 2;
            this.label9.Text = "秒";
            // 
            // lblTalkEndDeley
            // 
            this.lblTalkEndDeley.AutoSize = true;
            this.lblTalkEndDeley.Location = new System.Drawing.Point(4, 7);
            this.lblTalkEndDeley.Name = "lblTalkEndDeley";
            this.lblTalkEndDeley.Size = new System.Drawing.Size(88, 12);
            this.lblTalkEndDeley.TabIndex = 0;
            this.lblTalkEndDeley.Text = "終話検出ディレイ";
            // 
            // cbxTalkEndDeley
            // 
            this.cbxTalkEndDeley.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxTalkEndDeley.FormattingEnabled = true;
            this.cbxTalkEndDeley.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cbxTalkEndDeley.Location = new System.Drawing.Point(130, 3);
            this.cbxTalkEndDeley.Name = "cbxTalkEndDeley";
            this.cbxTalkEndDeley.Size = new System.Drawing.Size(52, 20);
            this.cbxTalkEndDeley.TabIndex = 1;
            this.cbxTalkEndDeley.Text = "1";
            // 
            // grpHideBusy
            // 
            this.grpHideBusy.Controls.Add(this.pnlBusyToneCheck);
            this.grpHideBusy.Controls.Add(this.pnlBusyOffDeley);
            this.grpHideBusy.Controls.Add(this.pnlBusyOnDeley);
            this.grpHideBusy.Location = new System.Drawing.Point(13, 175);
            this.grpHideBusy.Name = "grpHideBusy";
            this.grpHideBusy.Size = new System.Drawing.Size(306, 118);
            this.grpHideBusy.TabIndex = 3;
            this.grpHideBusy.TabStop = false;
            this.grpHideBusy.Text = "話中音詳細";
            // 
            // pnlBusyToneCheck
            // 
            this.pnlBusyToneCheck.Controls.Add(this.rdbBusyToneCheckFalse);
            this.pnlBusyToneCheck.Controls.Add(this.rdbBusyToneCheckTrue);
            this.pnlBusyToneCheck.Controls.Add(this.lblBusyToneCheck);
            this.pnlBusyToneCheck.Location = new System.Drawing.Point(16, 18);
            this.pnlBusyToneCheck.Name = "pnlBusyToneCheck";
            this.pnlBusyToneCheck.Size = new System.Drawing.Size(256, 26);
            this.pnlBusyToneCheck.TabIndex = 0;
            // 
            // rdbBusyToneCheckFalse
            // 
            this.rdbBusyToneCheckFalse.AutoSize = true;
            this.rdbBusyToneCheckFalse.Location = new System.Drawing.Point(187, 5);
            this.rdbBusyToneCheckFalse.Name = "rdbBusyToneCheckFalse";
            this.rdbBusyToneCheckFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbBusyToneCheckFalse.TabIndex = 2;
            this.rdbBusyToneCheckFalse.Text = "しない";
            this.rdbBusyToneCheckFalse.UseVisualStyleBackColor = true;
            // 
            // rdbBusyToneCheckTrue
            // 
            this.rdbBusyToneCheckTrue.AutoSize = true;
            this.rdbBusyToneCheckTrue.Location = new System.Drawing.Point(130, 5);
            this.rdbBusyToneCheckTrue.Name = "rdbBusyToneCheckTrue";
            this.rdbBusyToneCheckTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbBusyToneCheckTrue.TabIndex = 1;
            this.rdbBusyToneCheckTrue.Text = "する";
            this.rdbBusyToneCheckTrue.UseVisualStyleBackColor = true;
            this.rdbBusyToneCheckTrue.CheckedChanged += new System.EventHandler(this.rdbBusyCheckTrue_CheckedChanged);
            // 
            // lblBusyToneCheck
            // 
            this.lblBusyToneCheck.AutoSize = true;
            this.lblBusyToneCheck.Location = new System.Drawing.Point(4, 7);
            this.lblBusyToneCheck.Name = "lblBusyToneCheck";
            this.lblBusyToneCheck.Size = new System.Drawing.Size(29, 12);
            this.lblBusyToneCheck.TabIndex = 0;
            this.lblBusyToneCheck.Text = "検出";
            // 
            // pnlBusyOffDeley
            // 
            this.pnlBusyOffDeley.Controls.Add(this.cbxBusyOffDeley);
            this.pnlBusyOffDeley.Controls.Add(this.upBusyOffDeleyMs);
            this.pnlBusyOffDeley.Controls.Add(this.lblBusyOffDeley);
            this.pnlBusyOffDeley.Location = new System.Drawing.Point(16, 82);
            this.pnlBusyOffDeley.Name = "pnlBusyOffDeley";
            this.pnlBusyOffDeley.Size = new System.Drawing.Size(256, 26);
            this.pnlBusyOffDeley.TabIndex = 2;
            // 
            // cbxBusyOffDeley
            // 
            this.cbxBusyOffDeley.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBusyOffDeley.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxBusyOffDeley.FormattingEnabled = true;
            this.cbxBusyOffDeley.Items.AddRange(new object[] {
            "  6",
            " 60",
            "200"});
            this.cbxBusyOffDeley.Location = new System.Drawing.Point(130, 3);
            this.cbxBusyOffDeley.Name = "cbxBusyOffDeley";
            this.cbxBusyOffDeley.Size = new System.Drawing.Size(52, 20);
            this.cbxBusyOffDeley.TabIndex = 1;
            this.cbxBusyOffDeley.Text = "600";
            // 
            // upBusyOffDeleyMs
            // 
            this.upBusyOffDeleyMs.AutoSize = true;
            this.upBusyOffDeleyMs.Location = new System.Drawing.Point(185, 7);
            this.upBusyOffDeleyMs.Name = "upBusyOffDeleyMs";
            this.upBusyOffDeleyMs.Size = new System.Drawing.Size(20, 12);
            this.upBusyOffDeleyMs.TabIndex = 2;
            this.upBusyOffDeleyMs.Text = "ms";
            // 
            // lblBusyOffDeley
            // 
            this.lblBusyOffDeley.AutoSize = true;
            this.lblBusyOffDeley.Location = new System.Drawing.Point(4, 7);
            this.lblBusyOffDeley.Name = "lblBusyOffDeley";
            this.lblBusyOffDeley.Size = new System.Drawing.Size(62, 12);
            this.lblBusyOffDeley.TabIndex = 0;
            this.lblBusyOffDeley.Text = "OFFディレイ";
            // 
            // pnlBusyOnDeley
            // 
            this.pnlBusyOnDeley.Controls.Add(this.cbxBusyOnDeley);
            this.pnlBusyOnDeley.Controls.Add(this.lblBusyOnDeleyMs);
            this.pnlBusyOnDeley.Controls.Add(this.lblBusyOnDeley);
            this.pnlBusyOnDeley.Location = new System.Drawing.Point(16, 50);
            this.pnlBusyOnDeley.Name = "pnlBusyOnDeley";
            this.pnlBusyOnDeley.Size = new System.Drawing.Size(256, 26);
            this.pnlBusyOnDeley.TabIndex = 1;
            // 
            // cbxBusyOnDeley
            // 
            this.cbxBusyOnDeley.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBusyOnDeley.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.cbxBusyOnDeley.FormattingEnabled = true;
            this.cbxBusyOnDeley.Items.AddRange(new object[] {
            "  6",
            " 60",
            "200"});
            this.cbxBusyOnDeley.Location = new System.Drawing.Point(130, 3);
            this.cbxBusyOnDeley.Name = "cbxBusyOnDeley";
            this.cbxBusyOnDeley.Size = new System.Drawing.Size(52, 20);
            this.cbxBusyOnDeley.TabIndex = 1;
            this.cbxBusyOnDeley.Text = "600";
            // 
            // lblBusyOnDeleyMs
            // 
            this.lblBusyOnDeleyMs.AutoSize = true;
            this.lblBusyOnDeleyMs.Location = new System.Drawing.Point(185, 7);
            this.lblBusyOnDeleyMs.Name = "lblBusyOnDeleyMs";
            this.lblBusyOnDeleyMs.Size = new System.Drawing.Size(20, 12);
            this.lblBusyOnDeleyMs.TabIndex = 2;
            this.lblBusyOnDeleyMs.Text = "ms";
            // 
            // lblBusyOnDeley
            // 
            this.lblBusyOnDeley.AutoSize = true;
            this.lblBusyOnDeley.Location = new System.Drawing.Point(4, 7);
            this.lblBusyOnDeley.Name = "lblBusyOnDeley";
            this.lblBusyOnDeley.Size = new System.Drawing.Size(56, 12);
            this.lblBusyOnDeley.TabIndex = 0;
            this.lblBusyOnDeley.Text = "ONディレイ";
            // 
            // pnlMessageDeley
            // 
            this.pnlMessageDeley.Controls.Add(this.label8);
            this.pnlMessageDeley.Controls.Add(this.cbxMessageDelayTime);
            this.pnlMessageDeley.Controls.Add(this.lblMessageDelayTime);
            this.pnlMessageDeley.Location = new System.Drawing.Point(17, 50);
            this.pnlMessageDeley.Name = "pnlMessageDeley";
            this.pnlMessageDeley.Size = new System.Drawing.Size(256, 26);
            this.pnlMessageDeley.TabIndex = 1;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(185, 7);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 2;
            this.label8.Text = "秒";
            // 
            // cbxMessageDelayTime
            // 
            this.cbxMessageDelayTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxMessageDelayTime.FormattingEnabled = true;
            this.cbxMessageDelayTime.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.cbxMessageDelayTime.Location = new System.Drawing.Point(130, 3);
            this.cbxMessageDelayTime.Name = "cbxMessageDelayTime";
            this.cbxMessageDelayTime.Size = new System.Drawing.Size(52, 20);
            this.cbxMessageDelayTime.TabIndex = 1;
            this.cbxMessageDelayTime.Text = "1";
            // 
            // lblMessageDelayTime
            // 
            this.lblMessageDelayTime.AutoSize = true;
            this.lblMessageDelayTime.Location = new System.Drawing.Point(4, 7);
            this.lblMessageDelayTime.Name = "lblMessageDelayTime";
            this.lblMessageDelayTime.Size = new System.Drawing.Size(64, 12);
            this.lblMessageDelayTime.TabIndex = 0;
            this.lblMessageDelayTime.Text = "ディレイ時間";
            // 
            // grpBusy
            // 
            this.grpBusy.Controls.Add(this.pnlBusyDetectMethod);
            this.grpBusy.Controls.Add(this.pnlBusyJudgCount);
            this.grpBusy.Location = new System.Drawing.Point(25, 104);
            this.grpBusy.Name = "grpBusy";
            this.grpBusy.Size = new System.Drawing.Size(306, 86);
            this.grpBusy.TabIndex = 1;
            this.grpBusy.TabStop = false;
            this.grpBusy.Text = "話中音";
            // 
            // pnlBusyDetectMethod
            // 
            this.pnlBusyDetectMethod.Controls.Add(this.cbxBusyDetectMethod);
            this.pnlBusyDetectMethod.Controls.Add(this.lblBusyDetectMethod);
            this.pnlBusyDetectMethod.Location = new System.Drawing.Point(16, 18);
            this.pnlBusyDetectMethod.Name = "pnlBusyDetectMethod";
            this.pnlBusyDetectMethod.Size = new System.Drawing.Size(256, 26);
            this.pnlBusyDetectMethod.TabIndex = 0;
            // 
            // cbxBusyDetectMethod
            // 
            this.cbxBusyDetectMethod.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBusyDetectMethod.FormattingEnabled = true;
            this.cbxBusyDetectMethod.Items.AddRange(new object[] {
            "1秒周期",
            "周期性"});
            this.cbxBusyDetectMethod.Location = new System.Drawing.Point(130, 3);
            this.cbxBusyDetectMethod.Name = "cbxBusyDetectMethod";
            this.cbxBusyDetectMethod.Size = new System.Drawing.Size(82, 20);
            this.cbxBusyDetectMethod.TabIndex = 1;
            this.cbxBusyDetectMethod.Text = "1秒周期";
            // 
            // lblBusyDetectMethod
            // 
            this.lblBusyDetectMethod.AutoSize = true;
            this.lblBusyDetectMethod.Location = new System.Drawing.Point(4, 7);
            this.lblBusyDetectMethod.Name = "lblBusyDetectMethod";
            this.lblBusyDetectMethod.Size = new System.Drawing.Size(89, 12);
            this.lblBusyDetectMethod.TabIndex = 0;
            this.lblBusyDetectMethod.Text = "周期性検出方法";
            // 
            // pnlBusyJudgCount
            // 
            this.pnlBusyJudgCount.Controls.Add(this.lblBusyJudgCountUnit);
            this.pnlBusyJudgCount.Controls.Add(this.cbxBusyJudgCount);
            this.pnlBusyJudgCount.Controls.Add(this.lblBusyJudgCount);
            this.pnlBusyJudgCount.Location = new System.Drawing.Point(16, 50);
            this.pnlBusyJudgCount.Name = "pnlBusyJudgCount";
            this.pnlBusyJudgCount.Size = new System.Drawing.Size(256, 26);
            this.pnlBusyJudgCount.TabIndex = 1;
            // 
            // lblBusyJudgCountUnit
            // 
            this.lblBusyJudgCountUnit.AutoSize = true;
            this.lblBusyJudgCountUnit.Location = new System.Drawing.Point(184, 7);
            this.lblBusyJudgCountUnit.Name = "lblBusyJudgCountUnit";
            this.lblBusyJudgCountUnit.Size = new System.Drawing.Size(17, 12);
            this.lblBusyJudgCountUnit.TabIndex = 2;
            this.lblBusyJudgCountUnit.Text = "回";
            // 
            // cbxBusyJudgCount
            // 
            this.cbxBusyJudgCount.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBusyJudgCount.FormattingEnabled = true;
            this.cbxBusyJudgCount.Items.AddRange(new object[] {
            "4",
            "8"});
            this.cbxBusyJudgCount.Location = new System.Drawing.Point(130, 3);
            this.cbxBusyJudgCount.Name = "cbxBusyJudgCount";
            this.cbxBusyJudgCount.Size = new System.Drawing.Size(51, 20);
            this.cbxBusyJudgCount.TabIndex = 1;
            this.cbxBusyJudgCount.Text = "4";
            // 
            // lblBusyJudgCount
            // 
            this.lblBusyJudgCount.AutoSize = true;
            this.lblBusyJudgCount.Location = new System.Drawing.Point(4, 7);
            this.lblBusyJudgCount.Name = "lblBusyJudgCount";
            this.lblBusyJudgCount.Size = new System.Drawing.Size(53, 12);
            this.lblBusyJudgCount.TabIndex = 0;
            this.lblBusyJudgCount.Text = "判定回数";
            // 
            // grpBellDetect
            // 
            this.grpBellDetect.Controls.Add(this.pnlBellNoFixTime);
            this.grpBellDetect.Controls.Add(this.pnlBellOffTime);
            this.grpBellDetect.Controls.Add(this.pnlBellOnTime);
            this.grpBellDetect.Location = new System.Drawing.Point(361, 105);
            this.grpBellDetect.Name = "grpBellDetect";
            this.grpBellDetect.Size = new System.Drawing.Size(306, 119);
            this.grpBellDetect.TabIndex = 4;
            this.grpBellDetect.TabStop = false;
            this.grpBellDetect.Text = "ベル検出";
            // 
            // pnlBellNoFixTime
            // 
            this.pnlBellNoFixTime.Controls.Add(this.label6);
            this.pnlBellNoFixTime.Controls.Add(this.cbxBellNoFixTime);
            this.pnlBellNoFixTime.Controls.Add(this.lblBellNoFixTime);
            this.pnlBellNoFixTime.Location = new System.Drawing.Point(16, 82);
            this.pnlBellNoFixTime.Name = "pnlBellNoFixTime";
            this.pnlBellNoFixTime.Size = new System.Drawing.Size(256, 26);
            this.pnlBellNoFixTime.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(185, 7);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 2;
            this.label6.Text = "秒";
            // 
            // cbxBellNoFixTime
            // 
            this.cbxBellNoFixTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBellNoFixTime.FormattingEnabled = true;
            this.cbxBellNoFixTime.Items.AddRange(new object[] {
            "2.5",
            "3.0",
            "3.5",
            "4.0"});
            this.cbxBellNoFixTime.Location = new System.Drawing.Point(130, 3);
            this.cbxBellNoFixTime.Name = "cbxBellNoFixTime";
            this.cbxBellNoFixTime.Size = new System.Drawing.Size(52, 20);
            this.cbxBellNoFixTime.TabIndex = 1;
            this.cbxBellNoFixTime.Text = "3.0";
            // 
            // lblBellNoFixTime
            // 
            this.lblBellNoFixTime.AutoSize = true;
            this.lblBellNoFixTime.Location = new System.Drawing.Point(4, 7);
            this.lblBellNoFixTime.Name = "lblBellNoFixTime";
            this.lblBellNoFixTime.Size = new System.Drawing.Size(77, 12);
            this.lblBellNoFixTime.TabIndex = 0;
            this.lblBellNoFixTime.Text = "無効確定時間";
            // 
            // pnlBellOffTime
            // 
            this.pnlBellOffTime.Controls.Add(this.cbxBellOffTime);
            this.pnlBellOffTime.Controls.Add(this.label2);
            this.pnlBellOffTime.Controls.Add(this.lblBellOffTime);
            this.pnlBellOffTime.Location = new System.Drawing.Point(16, 50);
            this.pnlBellOffTime.Name = "pnlBellOffTime";
            this.pnlBellOffTime.Size = new System.Drawing.Size(256, 26);
            this.pnlBellOffTime.TabIndex = 1;
            // 
            // cbxBellOffTime
            // 
            this.cbxBellOffTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBellOffTime.FormattingEnabled = true;
            this.cbxBellOffTime.Items.AddRange(new object[] {
            "100",
            "300",
            "500",
            "700"});
            this.cbxBellOffTime.Location = new System.Drawing.Point(130, 3);
            this.cbxBellOffTime.Name = "cbxBellOffTime";
            this.cbxBellOffTime.Size = new System.Drawing.Size(52, 20);
            this.cbxBellOffTime.TabIndex = 1;
            this.cbxBellOffTime.Text = "700";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(185, 7);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(20, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "ms";
            // 
            // lblBellOffTime
            // 
            this.lblBellOffTime.AutoSize = true;
            this.lblBellOffTime.Location = new System.Drawing.Point(4, 7);
            this.lblBellOffTime.Name = "lblBellOffTime";
            this.lblBellOffTime.Size = new System.Drawing.Size(51, 12);
            this.lblBellOffTime.TabIndex = 0;
            this.lblBellOffTime.Text = "OFF時間";
            // 
            // pnlBellOnTime
            // 
            this.pnlBellOnTime.Controls.Add(this.cbxBellOnTime);
            this.pnlBellOnTime.Controls.Add(this.label1);
            this.pnlBellOnTime.Controls.Add(this.lblBellOnTime);
            this.pnlBellOnTime.Location = new System.Drawing.Point(16, 18);
            this.pnlBellOnTime.Name = "pnlBellOnTime";
            this.pnlBellOnTime.Size = new System.Drawing.Size(256, 26);
            this.pnlBellOnTime.TabIndex = 0;
            // 
            // cbxBellOnTime
            // 
            this.cbxBellOnTime.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cbxBellOnTime.FormattingEnabled = true;
            this.cbxBellOnTime.Items.AddRange(new object[] {
            "100",
            "300",
            "500",
            "700"});
            this.cbxBellOnTime.Location = new System.Drawing.Point(130, 3);
            this.cbxBellOnTime.Name = "cbxBellOnTime";
            this.cbxBellOnTime.Size = new System.Drawing.Size(52, 20);
            this.cbxBellOnTime.TabIndex = 1;
            this.cbxBellOnTime.Text = "100";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(185, 7);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(20, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "ms";
            // 
            // lblBellOnTime
            // 
            this.lblBellOnTime.AutoSize = true;
            this.lblBellOnTime.Location = new System.Drawing.Point(4, 7);
            this.lblBellOnTime.Name = "lblBellOnTime";
            this.lblBellOnTime.Size = new System.Drawing.Size(45, 12);
            this.lblBellOnTime.TabIndex = 0;
            this.lblBellOnTime.Text = "ON時間";
            // 
            // btnReturn
            // 
            this.btnReturn.Location = new System.Drawing.Point(580, 608);
            this.btnReturn.Name = "btnReturn";
            this.btnReturn.Size = new System.Drawing.Size(100, 30);
            this.btnReturn.TabIndex = 7;
            this.btnReturn.Text = "キャンセル";
            this.btnReturn.UseVisualStyleBackColor = true;
            this.btnReturn.Click += new System.EventHandler(this.btnReturn_Click);
            // 
            // gpbMessageDelay
            // 
            this.gpbMessageDelay.Controls.Add(this.panel1);
            this.gpbMessageDelay.Controls.Add(this.pnlMessageDeley);
            this.gpbMessageDelay.Location = new System.Drawing.Point(361, 12);
            this.gpbMessageDelay.Name = "gpbMessageDelay";
            this.gpbMessageDelay.Size = new System.Drawing.Size(306, 87);
            this.gpbMessageDelay.TabIndex = 3;
            this.gpbMessageDelay.TabStop = false;
            this.gpbMessageDelay.Text = "メッセージ送出";
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.rdbMessageDelayFalse);
            this.panel1.Controls.Add(this.rdbMessageDelayTrue);
            this.panel1.Controls.Add(this.lblMessageDelay);
            this.panel1.Location = new System.Drawing.Point(17, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(256, 26);
            this.panel1.TabIndex = 0;
            // 
            // rdbMessageDelayFalse
            // 
            this.rdbMessageDelayFalse.AutoSize = true;
            this.rdbMessageDelayFalse.Location = new System.Drawing.Point(185, 5);
            this.rdbMessageDelayFalse.Name = "rdbMessageDelayFalse";
            this.rdbMessageDelayFalse.Size = new System.Drawing.Size(42, 16);
            this.rdbMessageDelayFalse.TabIndex = 2;
            this.rdbMessageDelayFalse.Text = "なし";
            this.rdbMessageDelayFalse.UseVisualStyleBackColor = true;
            // 
            // rdbMessageDelayTrue
            // 
            this.rdbMessageDelayTrue.AutoSize = true;
            this.rdbMessageDelayTrue.Location = new System.Drawing.Point(130, 5);
            this.rdbMessageDelayTrue.Name = "rdbMessageDelayTrue";
            this.rdbMessageDelayTrue.Size = new System.Drawing.Size(41, 16);
            this.rdbMessageDelayTrue.TabIndex = 1;
            this.rdbMessageDelayTrue.Text = "あり";
            this.rdbMessageDelayTrue.UseVisualStyleBackColor = true;
            this.rdbMessageDelayTrue.CheckedChanged += new System.EventHandler(this.rdbMessageDelayTrue_CheckedChanged);
            // 
            // lblMessageDelay
            // 
            this.lblMessageDelay.AutoSize = true;
            this.lblMessageDelay.Location = new System.Drawing.Point(4, 7);
            this.lblMessageDelay.Name = "lblMessageDelay";
            this.lblMessageDelay.Size = new System.Drawing.Size(40, 12);
            this.lblMessageDelay.TabIndex = 0;
            this.lblMessageDelay.Text = "ディレイ";
            // 
            // pnlPrimaryResponse
            // 
            this.pnlPrimaryResponse.Controls.Add(this.rdbPrimaryResponseFalse);
            this.pnlPrimaryResponse.Controls.Add(this.rdbPrimaryResponseTrue);
            this.pnlPrimaryResponse.Controls.Add(this.lblPrimaryResponse);
            this.pnlPrimaryResponse.Location = new System.Drawing.Point(16, 50);
            this.pnlPrimaryResponse.Name = "pnlPrimaryResponse";
            this.pnlPrimaryResponse.Size = new System.Drawing.Size(256, 26);
            this.pnlPrimaryResponse.TabIndex = 1;
            // 
            // rdbPrimaryResponseFalse
            // 
            this.rdbPrimaryResponseFalse.AutoSize = true;
            this.rdbPrimaryResponseFalse.Location = new System.Drawing.Point(187, 5);
            this.rdbPrimaryResponseFalse.Name = "rdbPrimaryResponseFalse";
            this.rdbPrimaryResponseFalse.Size = new System.Drawing.Size(52, 16);
            this.rdbPrimaryResponseFalse.TabIndex = 2;
            this.rdbPrimaryResponseFalse.Text = "しない";
            this.rdbPrimaryResponseFalse.UseVisualStyleBackColor = true;
            // 
            // rdbPrimaryResponseTrue
            // 
            this.rdbPrimaryResponseTrue.AutoSize = true;
            this.rdbPrimaryResponseTrue.Location = new System.Drawing.Point(130, 5);
            this.rdbPrimaryResponseTrue.Name = "rdbPrimaryResponseTrue";
            this.rdbPrimaryResponseTrue.Size = new System.Drawing.Size(42, 16);
            this.rdbPrimaryResponseTrue.TabIndex = 1;
            this.rdbPrimaryResponseTrue.Text = "する";
            this.rdbPrimaryResponseTrue.UseVisualStyleBackColor = true;
            // 
            // lblPrimaryResponse
            // 
            this.lblPrimaryResponse.AutoSize = true;
            this.lblPrimaryResponse.Location = new System.Drawing.Point(4, 7);
            this.lblPrimaryResponse.Name = "lblPrimaryResponse";
            this.lblPrimaryResponse.Size = new System.Drawing.Size(53, 12);
            this.lblPrimaryResponse.TabIndex = 0;
            this.lblPrimaryResponse.Text = "一次応答";
            // 
            // gpbOthers
            // 
            this.gpbOthers.Controls.Add(this.pnlPrimaryResponse);
            this.gpbOthers.Controls.Add(this.pnlNumberDisplay);
            this.gpbOthers.Location = new System.Drawing.Point(25, 196);
            this.gpbOthers.Name = "gpbOthers";
            this.gpbOthers.Size = new System.Drawing.Size(306, 85);
            this.gpbOthers.TabIndex = 2;
            this.gpbOthers.TabStop = false;
            this.gpbOthers.Text = "その他";
            // 
            // frmLineAdVSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(692, 650);
            this.Controls.Add(this.gpbOthers);
            this.Controls.Add(this.gpbMessageDelay);
            this.Controls.Add(this.btnReg);
            this.Controls.Add(this.grpHideParaTel);
            this.Controls.Add(this.grpHideSet);
            this.Controls.Add(this.grpBusy);
            this.Controls.Add(this.grpBellDetect);
            this.Controls.Add(this.btnReturn);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLineAdVSet";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "詳細設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmLineAdVSet_FormClosing);
            this.Load += new System.EventHandler(this.frmLineAdVSet_Load);
            this.pnlNumberDisplay.ResumeLayout(false);
            this.pnlNumberDisplay.PerformLayout();
            this.pnlReverseCheck.ResumeLayout(false);
            this.pnlReverseCheck.PerformLayout();
            this.grpHideParaTel.ResumeLayout(false);
            this.pnlParaTelDeley.ResumeLayout(false);
            this.pnlParaTelDeley.PerformLayout();
            this.pnlParaTel.ResumeLayout(false);
            this.pnlParaTel.PerformLayout();
            this.grpHideSet.ResumeLayout(false);
            this.pnlAnswerSet.ResumeLayout(false);
            this.pnlAnswerSet.PerformLayout();
            this.gpbHideDt.ResumeLayout(false);
            this.pnlDT.ResumeLayout(false);
            this.pnlDT.PerformLayout();
            this.pnlDtOffTime.ResumeLayout(false);
            this.pnlDtOffTime.PerformLayout();
            this.pnlBellLevelCheck.ResumeLayout(false);
            this.pnlBellLevelCheck.PerformLayout();
            this.pnlConnectionType.ResumeLayout(false);
            this.pnlConnectionType.PerformLayout();
            this.gbxCpc.ResumeLayout(false);
            this.pnlCpcDeley.ResumeLayout(false);
            this.pnlCpcDeley.PerformLayout();
            this.pnlCpc.ResumeLayout(false);
            this.pnlCpc.PerformLayout();
            this.pnlSilentTime.ResumeLayout(false);
            this.pnlSilentTime.PerformLayout();
            this.pnlLineLevel.ResumeLayout(false);
            this.pnlLineLevel.PerformLayout();
            this.pnlTalkEndDeley.ResumeLayout(false);
            this.pnlTalkEndDeley.PerformLayout();
            this.grpHideBusy.ResumeLayout(false);
            this.pnlBusyToneCheck.ResumeLayout(false);
            this.pnlBusyToneCheck.PerformLayout();
            this.pnlBusyOffDeley.ResumeLayout(false);
            this.pnlBusyOffDeley.PerformLayout();
            this.pnlBusyOnDeley.ResumeLayout(false);
            this.pnlBusyOnDeley.PerformLayout();
            this.pnlMessageDeley.ResumeLayout(false);
            this.pnlMessageDeley.PerformLayout();
            this.grpBusy.ResumeLayout(false);
            this.pnlBusyDetectMethod.ResumeLayout(false);
            this.pnlBusyDetectMethod.PerformLayout();
            this.pnlBusyJudgCount.ResumeLayout(false);
            this.pnlBusyJudgCount.PerformLayout();
            this.grpBellDetect.ResumeLayout(false);
            this.pnlBellNoFixTime.ResumeLayout(false);
            this.pnlBellNoFixTime.PerformLayout();
            this.pnlBellOffTime.ResumeLayout(false);
            this.pnlBellOffTime.PerformLayout();
            this.pnlBellOnTime.ResumeLayout(false);
            this.pnlBellOnTime.PerformLayout();
            this.gpbMessageDelay.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.pnlPrimaryResponse.ResumeLayout(false);
            this.pnlPrimaryResponse.PerformLayout();
            this.gpbOthers.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlReverseCheck;
        private System.Windows.Forms.RadioButton rdbReverseCheckFalse;
        private System.Windows.Forms.RadioButton rdbReverseCheckTrue;
        private System.Windows.Forms.Label lblReverseCheck;
        private System.Windows.Forms.Button btnReturn;
        private System.Windows.Forms.Panel pnlLineLevel;
        private System.Windows.Forms.Label lblLineLevel;
        private System.Windows.Forms.ComboBox cbxLineLevel;
        private System.Windows.Forms.ComboBox cbxParaTelDeley;
        private System.Windows.Forms.GroupBox grpHideParaTel;
        private System.Windows.Forms.Panel pnlParaTelDeley;
        private System.Windows.Forms.Label lblParaTelDeley;
        private System.Windows.Forms.Panel pnlParaTel;
        private System.Windows.Forms.RadioButton rdbParaTelFalse;
        private System.Windows.Forms.RadioButton rdbParaTelTrue;
        private System.Windows.Forms.Label lblPalaTel;
        private System.Windows.Forms.ComboBox cbxTalkEndDeley;
        private System.Windows.Forms.Label lblTalkEndDeley;
        private System.Windows.Forms.Panel pnlTalkEndDeley;
        private System.Windows.Forms.Panel pnlCpc;
        private System.Windows.Forms.Label lblCpc;
        private System.Windows.Forms.ComboBox cbxCpcDeley;
        private System.Windows.Forms.GroupBox grpHideBusy;
        private System.Windows.Forms.Panel pnlBusyOffDeley;
        private System.Windows.Forms.Label lblBusyOffDeley;
        private System.Windows.Forms.Panel pnlBusyOnDeley;
        private System.Windows.Forms.Label lblBusyOnDeley;
        private System.Windows.Forms.Label upBusyOffDeleyMs;
        private System.Windows.Forms.Label lblBusyOnDeleyMs;
        private System.Windows.Forms.GroupBox grpBellDetect;
        private System.Windows.Forms.Panel pnlBellNoFixTime;
        private System.Windows.Forms.ComboBox cbxBellNoFixTime;
        private System.Windows.Forms.Label lblBellNoFixTime;
        private System.Windows.Forms.Panel pnlBellOffTime;
        private System.Windows.Forms.Label lblBellOffTime;
        private System.Windows.Forms.Panel pnlBellOnTime;
        private System.Windows.Forms.Label lblBellOnTime;
        private System.Windows.Forms.GroupBox grpBusy;
        private System.Windows.Forms.Panel pnlBusyJudgCount;
        private System.Windows.Forms.ComboBox cbxBusyJudgCount;
        private System.Windows.Forms.Label lblBusyJudgCount;
        private System.Windows.Forms.Panel pnlBusyDetectMethod;
        private System.Windows.Forms.ComboBox cbxBusyDetectMethod;
        private System.Windows.Forms.Label lblBusyDetectMethod;
        private System.Windows.Forms.Panel pnlMessageDeley;
        private System.Windows.Forms.Label lblMessageDelayTime;
        private System.Windows.Forms.ComboBox cbxMessageDelayTime;
        private System.Windows.Forms.GroupBox grpHideSet;
        private System.Windows.Forms.GroupBox gbxCpc;
        private System.Windows.Forms.Panel pnlCpcDeley;
        private System.Windows.Forms.Label lblCpcDeley;
        private System.Windows.Forms.RadioButton rdbCpcFalse;
        private System.Windows.Forms.RadioButton rdbCpcTrue;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lblBusyJudgCountUnit;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lblCpcDeleyMs;
        private System.Windows.Forms.Panel pnlNumberDisplay;
        private System.Windows.Forms.Label lblNumberDisplay;
        private System.Windows.Forms.Button btnReg;
        private System.Windows.Forms.RadioButton rdbNumberDisplayFalse;
        private System.Windows.Forms.RadioButton rdbNumberDisplayTrue;
        private System.Windows.Forms.ComboBox cbxBellOffTime;
        private System.Windows.Forms.ComboBox cbxBellOnTime;
        private System.Windows.Forms.GroupBox gpbHideDt;
        private System.Windows.Forms.Panel pnlDT;
        private System.Windows.Forms.RadioButton rdbDtFalse;
        private System.Windows.Forms.RadioButton rdbDtTrue;
        private System.Windows.Forms.Label lblDt;
        private System.Windows.Forms.Panel pnlDtOffTime;
        private System.Windows.Forms.ComboBox cbxDtOffTime;
        private System.Windows.Forms.Label lblDtOffTimeMs;
        private System.Windows.Forms.Label lblDtOffTime;
        private System.Windows.Forms.Panel pnlBellLevelCheck;
        private System.Windows.Forms.RadioButton rdbBellLevelCheckFalse;
        private System.Windows.Forms.RadioButton rdbBellLevelCheckTrue;
        private System.Windows.Forms.Label lblBellLevelCheck;
        private System.Windows.Forms.Panel pnlConnectionType;
        private System.Windows.Forms.ComboBox cbxConnectionType;
        private System.Windows.Forms.Label lblConnectionType;
        private System.Windows.Forms.Panel pnlSilentTime;
        private System.Windows.Forms.Label lblSilentTimeS;
        private System.Windows.Forms.Label lblSilentTime;
        private System.Windows.Forms.GroupBox gpbMessageDelay;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.RadioButton rdbMessageDelayFalse;
        private System.Windows.Forms.RadioButton rdbMessageDelayTrue;
        private System.Windows.Forms.Label lblMessageDelay;
        private System.Windows.Forms.Panel pnlBusyToneCheck;
        private System.Windows.Forms.Label lblBusyToneCheck;
        private System.Windows.Forms.RadioButton rdbBusyToneCheckFalse;
        private System.Windows.Forms.RadioButton rdbBusyToneCheckTrue;
        private System.Windows.Forms.Panel pnlAnswerSet;
        private System.Windows.Forms.RadioButton rdbAnswerSetFalse;
        private System.Windows.Forms.RadioButton rdbAnswerSetTrue;
        private System.Windows.Forms.Label lblAnswerSet;
        private System.Windows.Forms.Panel pnlPrimaryResponse;
        private System.Windows.Forms.RadioButton rdbPrimaryResponseFalse;
        private System.Windows.Forms.RadioButton rdbPrimaryResponseTrue;
        private System.Windows.Forms.Label lblPrimaryResponse;
        private System.Windows.Forms.ComboBox cbxSilentTime;
        private System.Windows.Forms.ComboBox cbxBusyOffDeley;
        private System.Windows.Forms.ComboBox cbxBusyOnDeley;
        private System.Windows.Forms.GroupBox gpbOthers;
    }
}
