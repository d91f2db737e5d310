namespace SoundApp
{
    partial class frmChannelDelete
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnDelete;
        private AT_1000.Control.CSoundPlayCmp SoundPlayCmp;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmChannelDelete));
            this.btnDelete = new System.Windows.Forms.Button();
            this.SoundPlayCmp = new AT_1000.Control.CSoundPlayCmp();
            this.SuspendLayout();
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(530, 196);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 4;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // SoundPlayCmp
            // 
            this.SoundPlayCmp.BitPerSample = AT_1000.SoundLogic.CWaveHeader.BitPerSample.B8;
            this.SoundPlayCmp.ChannelNum = AT_1000.SoundLogic.CWaveHeader.ChannelNum.MONORAL;
            this.SoundPlayCmp.FormatId = AT_1000.SoundLogic.CWaveHeader.FormatId.MU_LAW;
            this.SoundPlayCmp.Freaquency = AT_1000.SoundLogic.CWaveHeader.Frequency.F8;
            this.SoundPlayCmp.Location = new System.Drawing.Point(395, 80);
            this.SoundPlayCmp.MessageChannel = 1;
            this.SoundPlayCmp.Name = "SoundPlayCmp";
            this.SoundPlayCmp.PlayButtonEnable = true;
            this.SoundPlayCmp.PlayMode = AT_1000.Control.CSoundPlayCmp.PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID;
            this.SoundPlayCmp.Size = new System.Drawing.Size(350, 110);
            this.SoundPlayCmp.TabIndex = 3;
            this.SoundPlayCmp.PlayClick += new System.EventHandler<AT_1000.Control.PlayEventArgs>(this.SoundPlayCmp_PlayClick);
            this.SoundPlayCmp.SoundStop += new System.EventHandler<System.EventArgs>(this.SoundPlayCmp_SoundStop);
            // 
            // frmChannelDelete
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.SoundPlayCmp);
            this.Controls.Add(this.btnDelete);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmChannelDelete";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmChannelDelete_FormClosing);
            this.Load += new System.EventHandler(this.frmChannelDelete_Load);
            this.Controls.SetChildIndex(this.btnSend, 0);
            this.Controls.SetChildIndex(this.tabChannelList, 0);
            this.Controls.SetChildIndex(this.SoundMenu, 0);
            this.Controls.SetChildIndex(this.btnDelete, 0);
            this.Controls.SetChildIndex(this.SoundPlayCmp, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
