namespace AT_1000
{
    #region Using ディレクティブ

    using System;

    #endregion

    /// <summary>
    /// 処理名  ： バージョン情報画面
    /// 処理概要： バージョン情報画面入力機能
    /// </summary>
    /// <remarks>バージョン情報画面を提供します</remarks>
    public class frmSystemInfo : AT_1000.Base.frmWinProcBase
    {
        #region クラス内定義

        /// <summary>
        /// Set once by the constructor and read only in btnClose_Click.
        /// </summary>
        private bool _LoginMode;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.Label lblAt1000Pc;
        private System.Windows.Forms.Label lblTs500PcVersion;
        private System.Windows.Forms.Label lblDbVerson;
        private System.Windows.Forms.Label lblDb;
        private System.Windows.Forms.Label lblSoundEdit;
        private System.Windows.Forms.Label lblSoundName;
        private System.Windows.Forms.GroupBox gpbVersion;
        private System.Windows.Forms.Label lblApplicationName;
        private System.Windows.Forms.Label lblCopyright;
        private System.Windows.Forms.PictureBox picIcon;
        private System.Windows.Forms.Label lblSynthesis;
        private System.Windows.Forms.Label lblSynthesisName;
        private System.Windows.Forms.Label lblReadDbVerson;

        #endregion

        #region コンストラクタ

        public frmSystemInfo(bool LoginMode)
        {
            this.InitializeComponent();
            this._LoginMode = LoginMode;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 概要： ロード後処理
        /// </summary>
        /// <remarks>ロード後処理</remarks>
        /// <param name="sender">イベントの送信オブジェクト</param>
        /// <param name="e">イベント</param>
        private void frmSystemInfo_Load(object sender, EventArgs e)
        {
            // システム設定
            var dtSetting = new System.Collections.Generic.List<AT_1000.Entities.T_SETTING>();
            var cDbTable = new AT_1000.Database.CDbTable_Setting();
            // The same variable is reused for three files in turn: this assembly, then
            // SoundApp.exe, then vt_jpn.dll.
            var fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.Reflection.Assembly.GetExecutingAssembly().Location);
            var assemblyTitleAttribute = (System.Reflection.AssemblyTitleAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyTitleAttribute));
            var assemblyCopyrightAttribute = (System.Reflection.AssemblyCopyrightAttribute)Attribute.GetCustomAttribute(System.Reflection.Assembly.GetExecutingAssembly(), typeof(System.Reflection.AssemblyCopyrightAttribute));

            // ServiceMode is cleared at every program start, so the stored-version label appears
            // only after service mode is switched on during the current run.
            if (AT_1000.Properties.Settings.Default.ServiceMode == true)
            {
                this.lblReadDbVerson.Visible = true;
            }
            else
            {
                this.lblReadDbVerson.Visible = false;
            }

            this.lblApplicationName.Text = assemblyTitleAttribute.Title;
            this.lblCopyright.Text = assemblyCopyrightAttribute.Copyright;

            this.lblTs500PcVersion.Text = string.Format("Ver.{0}", fileVersionInfo.FileVersion);
            this.lblDbVerson.Text = string.Format("Ver.{0}", "1.0.1.0"); //DB ver

            // On a failed read the method returns early, so the sound-editor and synthesis labels
            // keep their designer text "Ver.1.0.0.0".
            if (!cDbTable.ReadSystemSetting(ref dtSetting, "Base", "DatabaseVer", false))
            {
                //設定読み込みに失敗しました。
                AT_1000.Base.ProgramBase.WriteTextLog(AT_1000.Base.LogType.WARNING, AT_1000.Base.LogClassification.SELECT, 0, string.Format("設定読み込みに失敗しました。({0})", cDbTable.ErrorMessage), 0);
                System.Windows.Forms.MessageBox.Show("設定読み込みに失敗しました。", "AT-1000データ入力ソフト", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
                return;
            }
            else
            {
                // Takes the first row that ReadSystemSetting put in dtSetting.
                this.lblReadDbVerson.Text = string.Format("({0})", dtSetting[0].KeyValue);
            }
            // GetVersionInfo throws FileNotFoundException when the file is not in the startup
            // folder. For the two helper files the product version is shown, not the file version
            // used for this assembly.
            fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "SoundApp.exe"));
            this.lblSoundEdit.Text = string.Format("Ver.{0}", fileVersionInfo.ProductVersion);

            fileVersionInfo = System.Diagnostics.FileVersionInfo.GetVersionInfo(System.IO.Path.Combine(System.Windows.Forms.Application.StartupPath, "vt_jpn.dll"));
            this.lblSynthesis.Text = string.Format("Ver.{0}", fileVersionInfo.ProductVersion);
        }

        /// <summary>
        /// 概要： 閉じるボタン押下時処理
        /// </summary>
        /// <remarks>閉じるボタン押下時処理</remarks>
        /// <param name="sender">イベントの送信オブジェクト</param>
        /// <param name="e">イベント</param>
        private void btnClose_Click(object sender, EventArgs e)
        {
            // With LoginMode false the window is hidden before Close. With true it is closed
            // directly.
            if (_LoginMode == false)
            {
                this.Visible = false;
            }
            Close();
        }

        /// <summary>
        /// 概要： リソースを破棄する
        /// </summary>
        /// <remarks>使用されているすべてのリソースをクリーンアップします。</remarks>
        /// <param name="disposing">
        /// マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Same pattern as other forms: components is disposed only when disposing is true,
            // then the base class finishes.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// バージョン情報画面の初期化を行います。
        /// Visual Studio のデザイナで設計されています。
        /// このメソッドの内容をコード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSystemInfo));
            this.picIcon = new System.Windows.Forms.PictureBox();
            this.lblCopyright = new System.Windows.Forms.Label();
            this.lblApplicationName = new System.Windows.Forms.Label();
            this.gpbVersion = new System.Windows.Forms.GroupBox();
            this.lblReadDbVerson = new System.Windows.Forms.Label();
            this.lblSynthesis = new System.Windows.Forms.Label();
            this.lblSynthesisName = new System.Windows.Forms.Label();
            this.lblDb = new System.Windows.Forms.Label();
            this.lblAt1000Pc = new System.Windows.Forms.Label();
            this.lblSoundEdit = new System.Windows.Forms.Label();
            this.lblTs500PcVersion = new System.Windows.Forms.Label();
            this.lblSoundName = new System.Windows.Forms.Label();
            this.lblDbVerson = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).BeginInit();
            this.gpbVersion.SuspendLayout();
            this.SuspendLayout();
            // 
            // picIcon
            // 
            this.picIcon.ErrorImage = global::AT_1000.Properties.Resources.AT1000アイコン32px;
            this.picIcon.Image = global::AT_1000.Properties.Resources.AT1000アイコン32px;
            this.picIcon.InitialImage = global::AT_1000.Properties.Resources.AT1000アイコン32px;
            this.picIcon.Location = new System.Drawing.Point(32, 22);
            this.picIcon.Name = "picIcon";
            this.picIcon.Size = new System.Drawing.Size(32, 32);
            this.picIcon.TabIndex = 36;
            this.picIcon.TabStop = false;
            // 
            // lblCopyright
            // 
            this.lblCopyright.AutoSize = true;
            this.lblCopyright.Location = new System.Drawing.Point(83, 42);
            this.lblCopyright.Name = "lblCopyright";
            this.lblCopyright.Size = new System.Drawing.Size(193, 12);
            this.lblCopyright.TabIndex = 1;
            this.lblCopyright.Text = "(C) 2019 FENTEBEX CORPORATION";
            // 
            // lblApplicationName
            // 
            this.lblApplicationName.AutoSize = true;
            this.lblApplicationName.Location = new System.Drawing.Point(83, 22);
            this.lblApplicationName.Name = "lblApplicationName";
            this.lblApplicationName.Size = new System.Drawing.Size(166, 12);
            this.lblApplicationName.TabIndex = 0;
            this.lblApplicationName.Text = "FENTEBEX AT-1000 データソフト";
            // 
            // gpbVersion
            // 
            this.gpbVersion.Controls.Add(this.lblReadDbVerson);
            this.gpbVersion.Controls.Add(this.lblSynthesis);
            this.gpbVersion.Controls.Add(this.lblSynthesisName);
            this.gpbVersion.Controls.Add(this.lblDb);
            this.gpbVersion.Controls.Add(this.lblAt1000Pc);
            this.gpbVersion.Controls.Add(this.lblSoundEdit);
            this.gpbVersion.Controls.Add(this.lblTs500PcVersion);
            this.gpbVersion.Controls.Add(this.lblSoundName);
            this.gpbVersion.Controls.Add(this.lblDbVerson);
            this.gpbVersion.Location = new System.Drawing.Point(32, 60);
            this.gpbVersion.Name = "gpbVersion";
            this.gpbVersion.Size = new System.Drawing.Size(417, 104);
            this.gpbVersion.TabIndex = 2;
            this.gpbVersion.TabStop = false;
            // 
            // lblReadDbVerson
            // 
            this.lblReadDbVerson.AutoSize = true;
            this.lblReadDbVerson.Location = new System.Drawing.Point(241, 38);
            this.lblReadDbVerson.Name = "lblReadDbVerson";
            this.lblReadDbVerson.Size = new System.Drawing.Size(43, 12);
            this.lblReadDbVerson.TabIndex = 10;
            this.lblReadDbVerson.Text = "(1.0.0.0)";
            this.lblReadDbVerson.Visible = false;
            // 
            // lblSynthesis
            // 
            this.lblSynthesis.AutoSize = true;
            this.lblSynthesis.Location = new System.Drawing.Point(180, 81);
            this.lblSynthesis.Name = "lblSynthesis";
            this.lblSynthesis.Size = new System.Drawing.Size(55, 12);
            this.lblSynthesis.TabIndex = 9;
            this.lblSynthesis.Text = "Ver.1.0.0.0";
            // 
            // lblSynthesisName
            // 
            this.lblSynthesisName.AutoSize = true;
            this.lblSynthesisName.Location = new System.Drawing.Point(57, 81);
            this.lblSynthesisName.Name = "lblSynthesisName";
            this.lblSynthesisName.Size = new System.Drawing.Size(90, 12);
            this.lblSynthesisName.TabIndex = 8;
            this.lblSynthesisName.Text = "音声合成エンジン";
            // 
            // lblDb
            // 
            this.lblDb.AutoSize = true;
            this.lblDb.Location = new System.Drawing.Point(57, 38);
            this.lblDb.Name = "lblDb";
            this.lblDb.Size = new System.Drawing.Size(62, 12);
            this.lblDb.TabIndex = 4;
            this.lblDb.Text = "データベース";
            // 
            // lblAt1000Pc
            // 
            this.lblAt1000Pc.AutoSize = true;
            this.lblAt1000Pc.Location = new System.Drawing.Point(57, 17);
            this.lblAt1000Pc.Name = "lblAt1000Pc";
            this.lblAt1000Pc.Size = new System.Drawing.Size(65, 12);
            this.lblAt1000Pc.TabIndex = 0;
            this.lblAt1000Pc.Text = "AT-1000PC";
            // 
            // lblSoundEdit
            // 
            this.lblSoundEdit.AutoSize = true;
            this.lblSoundEdit.Location = new System.Drawing.Point(180, 60);
            this.lblSoundEdit.Name = "lblSoundEdit";
            this.lblSoundEdit.Size = new System.Drawing.Size(55, 12);
            this.lblSoundEdit.TabIndex = 7;
            this.lblSoundEdit.Text = "Ver.1.0.0.0";
            // 
            // lblTs500PcVersion
            // 
            this.lblTs500PcVersion.AutoSize = true;
            this.lblTs500PcVersion.Location = new System.Drawing.Point(180, 17);
            this.lblTs500PcVersion.Name = "lblTs500PcVersion";
            this.lblTs500PcVersion.Size = new System.Drawing.Size(55, 12);
            this.lblTs500PcVersion.TabIndex = 1;
            this.lblTs500PcVersion.Text = "Ver.1.0.0.0";
            // 
            // lblSoundName
            // 
            this.lblSoundName.AutoSize = true;
            this.lblSoundName.Location = new System.Drawing.Point(57, 60);
            this.lblSoundName.Name = "lblSoundName";
            this.lblSoundName.Size = new System.Drawing.Size(100, 12);
            this.lblSoundName.TabIndex = 6;
            this.lblSoundName.Text = "音声編集モジュール";
            // 
            // lblDbVerson
            // 
            this.lblDbVerson.AutoSize = true;
            this.lblDbVerson.Location = new System.Drawing.Point(180, 38);
            this.lblDbVerson.Name = "lblDbVerson";
            this.lblDbVerson.Size = new System.Drawing.Size(55, 12);
            this.lblDbVerson.TabIndex = 5;
            this.lblDbVerson.Text = "Ver.1.0.0.0";
            // 
            // btnClose
            // 
            this.btnClose.Location = new System.Drawing.Point(349, 180);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(100, 35);
            this.btnClose.TabIndex = 3;
            this.btnClose.Text = "閉じる";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // frmSystemInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 227);
            this.Controls.Add(this.picIcon);
            this.Controls.Add(this.lblCopyright);
            this.Controls.Add(this.lblApplicationName);
            this.Controls.Add(this.gpbVersion);
            this.Controls.Add(this.btnClose);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSystemInfo";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "バージョン情報";
            this.Load += new System.EventHandler(this.frmSystemInfo_Load);
            ((System.ComponentModel.ISupportInitialize)(this.picIcon)).EndInit();
            this.gpbVersion.ResumeLayout(false);
            this.gpbVersion.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
