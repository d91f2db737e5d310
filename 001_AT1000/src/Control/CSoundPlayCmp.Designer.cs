namespace AT_1000.Control
{
    partial class CSoundPlayCmp
    {
        /// <summary> 
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary> 
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panSoundPlay = new System.Windows.Forms.Panel();
            this.grpTime = new System.Windows.Forms.GroupBox();
            this.tbrTime = new System.Windows.Forms.TrackBar();
            this.labPlayTime = new System.Windows.Forms.Label();
            this.labTotalTime = new System.Windows.Forms.Label();
            this.labTotalTimeTitle = new System.Windows.Forms.Label();
            this.labPlayTimeTitle = new System.Windows.Forms.Label();
            this.labButtonTitle = new System.Windows.Forms.Label();
            this.btnPlay = new System.Windows.Forms.Button();
            this.timSoundPlay = new System.Windows.Forms.Timer(this.components);
            this.panSoundPlay.SuspendLayout();
            this.grpTime.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrTime)).BeginInit();
            this.SuspendLayout();
            // 
            // panSoundPlay
            // 
            this.panSoundPlay.Controls.Add(this.grpTime);
            this.panSoundPlay.Controls.Add(this.labButtonTitle);
            this.panSoundPlay.Controls.Add(this.btnPlay);
            this.panSoundPlay.Location = new System.Drawing.Point(3, 4);
            this.panSoundPlay.Name = "panSoundPlay";
            this.panSoundPlay.Size = new System.Drawing.Size(354, 114);
            this.panSoundPlay.TabIndex = 7;
            this.panSoundPlay.EnabledChanged += new System.EventHandler(this.panSoundPlay_EnabledChanged);
            // 
            // grpTime
            // 
            this.grpTime.Controls.Add(this.tbrTime);
            this.grpTime.Controls.Add(this.labPlayTime);
            this.grpTime.Controls.Add(this.labTotalTime);
            this.grpTime.Controls.Add(this.labTotalTimeTitle);
            this.grpTime.Controls.Add(this.labPlayTimeTitle);
            this.grpTime.Location = new System.Drawing.Point(62, 4);
            this.grpTime.Name = "grpTime";
            this.grpTime.Size = new System.Drawing.Size(280, 90);
            this.grpTime.TabIndex = 1;
            this.grpTime.TabStop = false;
            // 
            // tbrTime
            // 
            this.tbrTime.AutoSize = false;
            this.tbrTime.LargeChange = 500;
            this.tbrTime.Location = new System.Drawing.Point(7, 61);
            this.tbrTime.Maximum = 10000;
            this.tbrTime.Name = "tbrTime";
            this.tbrTime.Size = new System.Drawing.Size(265, 25);
            this.tbrTime.SmallChange = 100;
            this.tbrTime.TabIndex = 0;
            this.tbrTime.TickFrequency = 1000;
            this.tbrTime.TickStyle = System.Windows.Forms.TickStyle.None;
            this.tbrTime.ValueChanged += new System.EventHandler(this.tbrTime_ValueChanged);
            // 
            // labPlayTime
            // 
            this.labPlayTime.AutoSize = true;
            this.labPlayTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labPlayTime.Location = new System.Drawing.Point(65, 38);
            this.labPlayTime.Name = "labPlayTime";
            this.labPlayTime.Size = new System.Drawing.Size(63, 15);
            this.labPlayTime.TabIndex = 0;
            this.labPlayTime.Text = "  00:00";
            // 
            // labTotalTime
            // 
            this.labTotalTime.AutoSize = true;
            this.labTotalTime.Font = new System.Drawing.Font("ＭＳ ゴシック", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labTotalTime.Location = new System.Drawing.Point(65, 19);
            this.labTotalTime.Name = "labTotalTime";
            this.labTotalTime.Size = new System.Drawing.Size(63, 15);
            this.labTotalTime.TabIndex = 0;
            this.labTotalTime.Text = "  00:00";
            // 
            // labTotalTimeTitle
            // 
            this.labTotalTimeTitle.AutoSize = true;
            this.labTotalTimeTitle.Location = new System.Drawing.Point(14, 20);
            this.labTotalTimeTitle.Name = "labTotalTimeTitle";
            this.labTotalTimeTitle.Size = new System.Drawing.Size(53, 12);
            this.labTotalTimeTitle.TabIndex = 0;
            this.labTotalTimeTitle.Text = "録音時間";
            // 
            // labPlayTimeTitle
            // 
            this.labPlayTimeTitle.AutoSize = true;
            this.labPlayTimeTitle.Location = new System.Drawing.Point(14, 39);
            this.labPlayTimeTitle.Name = "labPlayTimeTitle";
            this.labPlayTimeTitle.Size = new System.Drawing.Size(53, 12);
            this.labPlayTimeTitle.TabIndex = 0;
            this.labPlayTimeTitle.Text = "再生時間";
            // 
            // labButtonTitle
            // 
            this.labButtonTitle.AutoSize = true;
            this.labButtonTitle.Location = new System.Drawing.Point(15, 63);
            this.labButtonTitle.Name = "labButtonTitle";
            this.labButtonTitle.Size = new System.Drawing.Size(29, 12);
            this.labButtonTitle.TabIndex = 0;
            this.labButtonTitle.Text = "再生";
            // 
            // btnPlay
            // 
            this.btnPlay.BackgroundImage = global::AT_1000.Properties.Resources.AT1000音声操作_再生;
            this.btnPlay.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnPlay.FlatAppearance.BorderColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatAppearance.BorderSize = 0;
            this.btnPlay.FlatAppearance.MouseDownBackColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
            this.btnPlay.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnPlay.Location = new System.Drawing.Point(8, 19);
            this.btnPlay.Margin = new System.Windows.Forms.Padding(0);
            this.btnPlay.Name = "btnPlay";
            this.btnPlay.Size = new System.Drawing.Size(40, 40);
            this.btnPlay.TabIndex = 0;
            this.btnPlay.UseVisualStyleBackColor = true;
            this.btnPlay.Click += new System.EventHandler(this.btnPlay_Click);
            // 
            // timSoundPlay
            // 
            this.timSoundPlay.Interval = 250;
            this.timSoundPlay.Tick += new System.EventHandler(this.timSoundPlay_Tick);
            // 
            // CSoundPlayCmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panSoundPlay);
            this.Name = "CSoundPlayCmp";
            this.Size = new System.Drawing.Size(360, 120);
            this.panSoundPlay.ResumeLayout(false);
            this.panSoundPlay.PerformLayout();
            this.grpTime.ResumeLayout(false);
            this.grpTime.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbrTime)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panSoundPlay;
        private System.Windows.Forms.Button btnPlay;
        private System.Windows.Forms.Timer timSoundPlay;
        private System.Windows.Forms.Label labButtonTitle;
        private System.Windows.Forms.GroupBox grpTime;
        private System.Windows.Forms.Label labPlayTime;
        private System.Windows.Forms.Label labTotalTime;
        private System.Windows.Forms.Label labTotalTimeTitle;
        private System.Windows.Forms.Label labPlayTimeTitle;
        private System.Windows.Forms.TrackBar tbrTime;
    }
}
