namespace SoundApp
{
    partial class frmSoundImport
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region デザイナーで生成されたコード

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSoundImport));
            this.SoundPlayCmp = new AT_1000.Control.CSoundPlayCmp();
            this.btnChannelSave = new System.Windows.Forms.Button();
            this.labChannelTitle = new System.Windows.Forms.Label();
            this.ofdFile = new System.Windows.Forms.OpenFileDialog();
            this.btnOpen = new System.Windows.Forms.Button();
            this.textFile = new System.Windows.Forms.TextBox();
            this.labChannel = new System.Windows.Forms.Label();
            this.rdbDisableRec = new System.Windows.Forms.RadioButton();
            this.rdbEnableRec = new System.Windows.Forms.RadioButton();
            this.pnlSet = new System.Windows.Forms.Panel();
            this.pnlSet.SuspendLayout();
            this.SuspendLayout();
            // 
            // SoundMenu
            // 
            this.SoundMenu.TabIndex = 100;
            // 
            // tabChannelList
            // 
            this.tabChannelList.TabIndex = 1;
            // 
            // btnSend
            // 
            this.btnSend.TabIndex = 9;
            // 
            // SoundPlayCmp
            // 
            this.SoundPlayCmp.BitPerSample = AT_1000.SoundLogic.CWaveHeader.BitPerSample.B8;
            this.SoundPlayCmp.ChannelNum = AT_1000.SoundLogic.CWaveHeader.ChannelNum.MONORAL;
            this.SoundPlayCmp.FormatId = AT_1000.SoundLogic.CWaveHeader.FormatId.MU_LAW;
            this.SoundPlayCmp.Freaquency = AT_1000.SoundLogic.CWaveHeader.Frequency.F8;
            this.SoundPlayCmp.Location = new System.Drawing.Point(392, 148);
            this.SoundPlayCmp.MessageChannel = 0;
            this.SoundPlayCmp.Name = "SoundPlayCmp";
            this.SoundPlayCmp.PlayButtonEnable = true;
            this.SoundPlayCmp.PlayMode = AT_1000.Control.CSoundPlayCmp.PLAY_MODE.SOUND_FILE;
            this.SoundPlayCmp.Size = new System.Drawing.Size(350, 110);
            this.SoundPlayCmp.TabIndex = 5;
            this.SoundPlayCmp.PlayClick += new System.EventHandler<AT_1000.Control.PlayEventArgs>(this.SoundPlayCmp_PlayClick);
            this.SoundPlayCmp.SoundStop += new System.EventHandler<System.EventArgs>(this.SoundPlayCmp_SoundStop);
            // 
            // btnChannelSave
            // 
            this.btnChannelSave.Enabled = false;
            this.btnChannelSave.Location = new System.Drawing.Point(657, 268);
            this.btnChannelSave.Name = "btnChannelSave";
            this.btnChannelSave.Size = new System.Drawing.Size(75, 23);
            this.btnChannelSave.TabIndex = 8;
            this.btnChannelSave.Text = "割付";
            this.btnChannelSave.UseVisualStyleBackColor = true;
            this.btnChannelSave.Click += new System.EventHandler(this.btnChannelSave_Click);
            // 
            // labChannelTitle
            // 
            this.labChannelTitle.AutoSize = true;
            this.labChannelTitle.Location = new System.Drawing.Point(405, 273);
            this.labChannelTitle.Name = "labChannelTitle";
            this.labChannelTitle.Size = new System.Drawing.Size(47, 12);
            this.labChannelTitle.TabIndex = 6;
            this.labChannelTitle.Text = "割付先：";
            // 
            // ofdFile
            // 
            this.ofdFile.Filter = "音声ファイル(*.wav)|*.wav";
            this.ofdFile.Title = "音声ファイル選択";
            // 
            // btnOpen
            // 
            this.btnOpen.Location = new System.Drawing.Point(657, 122);
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new System.Drawing.Size(75, 23);
            this.btnOpen.TabIndex = 4;
            this.btnOpen.Text = "参照";
            this.btnOpen.UseVisualStyleBackColor = true;
            this.btnOpen.Click += new System.EventHandler(this.btnOpen_Click);
            // 
            // textFile
            // 
            this.textFile.BackColor = System.Drawing.SystemColors.Control;
            this.textFile.Location = new System.Drawing.Point(404, 124);
            this.textFile.Name = "textFile";
            this.textFile.ReadOnly = true;
            this.textFile.Size = new System.Drawing.Size(247, 19);
            this.textFile.TabIndex = 3;
            this.textFile.Text = "ファイルを選択してください。";
            // 
            // labChannel
            // 
            this.labChannel.BackColor = System.Drawing.Color.Gainsboro;
            this.labChannel.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labChannel.Location = new System.Drawing.Point(458, 270);
            this.labChannel.Name = "labChannel";
            this.labChannel.Size = new System.Drawing.Size(185, 18);
            this.labChannel.TabIndex = 7;
            this.labChannel.Text = "labChannel";
            this.labChannel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // rdbDisableRec
            // 
            this.rdbDisableRec.AutoSize = true;
            this.rdbDisableRec.Location = new System.Drawing.Point(80, 3);
            this.rdbDisableRec.Name = "rdbDisableRec";
            this.rdbDisableRec.Size = new System.Drawing.Size(71, 16);
            this.rdbDisableRec.TabIndex = 1;
            this.rdbDisableRec.Text = "応答専用";
            this.rdbDisableRec.UseVisualStyleBackColor = true;
            // 
            // rdbEnableRec
            // 
            this.rdbEnableRec.AutoSize = true;
            this.rdbEnableRec.Checked = true;
            this.rdbEnableRec.Location = new System.Drawing.Point(3, 3);
            this.rdbEnableRec.Name = "rdbEnableRec";
            this.rdbEnableRec.Size = new System.Drawing.Size(71, 16);
            this.rdbEnableRec.TabIndex = 0;
            this.rdbEnableRec.TabStop = true;
            this.rdbEnableRec.Text = "応答録音";
            this.rdbEnableRec.UseVisualStyleBackColor = true;
            // 
            // pnlSet
            // 
            this.pnlSet.Controls.Add(this.rdbDisableRec);
            this.pnlSet.Controls.Add(this.rdbEnableRec);
            this.pnlSet.Location = new System.Drawing.Point(404, 90);
            this.pnlSet.Name = "pnlSet";
            this.pnlSet.Size = new System.Drawing.Size(160, 22);
            this.pnlSet.TabIndex = 2;
            // 
            // frmSoundImport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.pnlSet);
            this.Controls.Add(this.labChannel);
            this.Controls.Add(this.textFile);
            this.Controls.Add(this.btnOpen);
            this.Controls.Add(this.btnChannelSave);
            this.Controls.Add(this.labChannelTitle);
            this.Controls.Add(this.SoundPlayCmp);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmSoundImport";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSoundImport_FormClosing);
            this.Controls.SetChildIndex(this.btnSend, 0);
            this.Controls.SetChildIndex(this.tabChannelList, 0);
            this.Controls.SetChildIndex(this.SoundMenu, 0);
            this.Controls.SetChildIndex(this.SoundPlayCmp, 0);
            this.Controls.SetChildIndex(this.labChannelTitle, 0);
            this.Controls.SetChildIndex(this.btnChannelSave, 0);
            this.Controls.SetChildIndex(this.btnOpen, 0);
            this.Controls.SetChildIndex(this.textFile, 0);
            this.Controls.SetChildIndex(this.labChannel, 0);
            this.Controls.SetChildIndex(this.pnlSet, 0);
            this.pnlSet.ResumeLayout(false);
            this.pnlSet.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private AT_1000.Control.CSoundPlayCmp SoundPlayCmp;
        private System.Windows.Forms.Button btnChannelSave;
        private System.Windows.Forms.Label labChannelTitle;
        private System.Windows.Forms.OpenFileDialog ofdFile;
        private System.Windows.Forms.Button btnOpen;
        private System.Windows.Forms.TextBox textFile;
        private System.Windows.Forms.Label labChannel;
        private System.Windows.Forms.RadioButton rdbDisableRec;
        private System.Windows.Forms.RadioButton rdbEnableRec;
        private System.Windows.Forms.Panel pnlSet;
    }
}
