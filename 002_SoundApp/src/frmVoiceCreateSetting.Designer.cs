namespace SoundApp
{
    partial class frmVoiceCreateSetting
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.labVolume = new System.Windows.Forms.Label();
            this.numVolume = new System.Windows.Forms.NumericUpDown();
            this.labSpeed = new System.Windows.Forms.Label();
            this.numSpeed = new System.Windows.Forms.NumericUpDown();
            this.labPitch = new System.Windows.Forms.Label();
            this.numPitch = new System.Windows.Forms.NumericUpDown();
            this.labPauseLong = new System.Windows.Forms.Label();
            this.numPauseLong = new System.Windows.Forms.NumericUpDown();
            this.labPauseMiddle = new System.Windows.Forms.Label();
            this.numPauseMiddle = new System.Windows.Forms.NumericUpDown();
            this.labPauseShort = new System.Windows.Forms.Label();
            this.numPauseShort = new System.Windows.Forms.NumericUpDown();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnInit = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.numVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPitch)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPauseLong)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPauseMiddle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPauseShort)).BeginInit();
            this.SuspendLayout();
            // 
            // labVolume
            // 
            this.labVolume.AutoSize = true;
            this.labVolume.Location = new System.Drawing.Point(12, 19);
            this.labVolume.Name = "labVolume";
            this.labVolume.Size = new System.Drawing.Size(110, 12);
            this.labVolume.TabIndex = 0;
            this.labVolume.Text = "音量（％）";
            // 
            // numVolume
            // 
            this.numVolume.Increment = new decimal(new int[] { 10, 0, 0, 0});
            this.numVolume.Location = new System.Drawing.Point(140, 15);
            this.numVolume.Maximum = new decimal(new int[] { 200, 0, 0, 0});
            this.numVolume.Minimum = new decimal(new int[] { 50, 0, 0, 0});
            this.numVolume.Name = "numVolume";
            this.numVolume.Size = new System.Drawing.Size(80, 19);
            this.numVolume.TabIndex = 1;
            this.numVolume.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numVolume.Value = new decimal(new int[] { 100, 0, 0, 0});
            // 
            // labSpeed
            // 
            this.labSpeed.AutoSize = true;
            this.labSpeed.Location = new System.Drawing.Point(12, 47);
            this.labSpeed.Name = "labSpeed";
            this.labSpeed.Size = new System.Drawing.Size(110, 12);
            this.labSpeed.TabIndex = 2;
            this.labSpeed.Text = "話速（％）";
            // 
            // numSpeed
            // 
            this.numSpeed.Increment = new decimal(new int[] { 10, 0, 0, 0});
            this.numSpeed.Location = new System.Drawing.Point(140, 43);
            this.numSpeed.Maximum = new decimal(new int[] { 400, 0, 0, 0});
            this.numSpeed.Minimum = new decimal(new int[] { 50, 0, 0, 0});
            this.numSpeed.Name = "numSpeed";
            this.numSpeed.Size = new System.Drawing.Size(80, 19);
            this.numSpeed.TabIndex = 3;
            this.numSpeed.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numSpeed.Value = new decimal(new int[] { 100, 0, 0, 0});
            // 
            // labPitch
            // 
            this.labPitch.AutoSize = true;
            this.labPitch.Location = new System.Drawing.Point(12, 75);
            this.labPitch.Name = "labPitch";
            this.labPitch.Size = new System.Drawing.Size(110, 12);
            this.labPitch.TabIndex = 4;
            this.labPitch.Text = "高さ（％）";
            // 
            // numPitch
            // 
            this.numPitch.Increment = new decimal(new int[] { 10, 0, 0, 0});
            this.numPitch.Location = new System.Drawing.Point(140, 71);
            this.numPitch.Maximum = new decimal(new int[] { 200, 0, 0, 0});
            this.numPitch.Minimum = new decimal(new int[] { 50, 0, 0, 0});
            this.numPitch.Name = "numPitch";
            this.numPitch.Size = new System.Drawing.Size(80, 19);
            this.numPitch.TabIndex = 5;
            this.numPitch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPitch.Value = new decimal(new int[] { 100, 0, 0, 0});
            // 
            // labPauseLong
            // 
            this.labPauseLong.AutoSize = true;
            this.labPauseLong.Location = new System.Drawing.Point(12, 103);
            this.labPauseLong.Name = "labPauseLong";
            this.labPauseLong.Size = new System.Drawing.Size(110, 12);
            this.labPauseLong.TabIndex = 6;
            this.labPauseLong.Text = "ポーズ間隔 大（ms）";
            // 
            // numPauseLong
            // 
            this.numPauseLong.Increment = new decimal(new int[] { 100, 0, 0, 0});
            this.numPauseLong.Location = new System.Drawing.Point(140, 99);
            this.numPauseLong.Maximum = new decimal(new int[] { 5000, 0, 0, 0});
            this.numPauseLong.Minimum = new decimal(new int[] { 0, 0, 0, 0});
            this.numPauseLong.Name = "numPauseLong";
            this.numPauseLong.Size = new System.Drawing.Size(80, 19);
            this.numPauseLong.TabIndex = 7;
            this.numPauseLong.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPauseLong.Value = new decimal(new int[] { 100, 0, 0, 0});
            // 
            // labPauseMiddle
            // 
            this.labPauseMiddle.AutoSize = true;
            this.labPauseMiddle.Location = new System.Drawing.Point(12, 131);
            this.labPauseMiddle.Name = "labPauseMiddle";
            this.labPauseMiddle.Size = new System.Drawing.Size(110, 12);
            this.labPauseMiddle.TabIndex = 8;
            this.labPauseMiddle.Text = "ポーズ間隔 中（ms）";
            // 
            // numPauseMiddle
            // 
            this.numPauseMiddle.Increment = new decimal(new int[] { 100, 0, 0, 0});
            this.numPauseMiddle.Location = new System.Drawing.Point(140, 127);
            this.numPauseMiddle.Maximum = new decimal(new int[] { 5000, 0, 0, 0});
            this.numPauseMiddle.Minimum = new decimal(new int[] { 0, 0, 0, 0});
            this.numPauseMiddle.Name = "numPauseMiddle";
            this.numPauseMiddle.Size = new System.Drawing.Size(80, 19);
            this.numPauseMiddle.TabIndex = 9;
            this.numPauseMiddle.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPauseMiddle.Value = new decimal(new int[] { 100, 0, 0, 0});
            // 
            // labPauseShort
            // 
            this.labPauseShort.AutoSize = true;
            this.labPauseShort.Location = new System.Drawing.Point(12, 159);
            this.labPauseShort.Name = "labPauseShort";
            this.labPauseShort.Size = new System.Drawing.Size(110, 12);
            this.labPauseShort.TabIndex = 10;
            this.labPauseShort.Text = "ポーズ間隔 小（ms）";
            // 
            // numPauseShort
            // 
            this.numPauseShort.Increment = new decimal(new int[] { 100, 0, 0, 0});
            this.numPauseShort.Location = new System.Drawing.Point(140, 155);
            this.numPauseShort.Maximum = new decimal(new int[] { 5000, 0, 0, 0});
            this.numPauseShort.Minimum = new decimal(new int[] { 0, 0, 0, 0});
            this.numPauseShort.Name = "numPauseShort";
            this.numPauseShort.Size = new System.Drawing.Size(80, 19);
            this.numPauseShort.TabIndex = 11;
            this.numPauseShort.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.numPauseShort.Value = new decimal(new int[] { 100, 0, 0, 0});
            // 
            // btnInit
            // 
            this.btnInit.Location = new System.Drawing.Point(12, 191);
            this.btnInit.Name = "btnInit";
            this.btnInit.Size = new System.Drawing.Size(75, 23);
            this.btnInit.TabIndex = 12;
            this.btnInit.Text = "初期値";
            this.btnInit.UseVisualStyleBackColor = true;
            this.btnInit.Click += new System.EventHandler(this.btnInit_Click);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(93, 191);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 13;
            this.btnSave.Text = "登録";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(174, 191);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmVoiceCreateSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(262, 226);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnInit);
            this.Controls.Add(this.numVolume);
            this.Controls.Add(this.labVolume);
            this.Controls.Add(this.numSpeed);
            this.Controls.Add(this.labSpeed);
            this.Controls.Add(this.numPitch);
            this.Controls.Add(this.labPitch);
            this.Controls.Add(this.numPauseLong);
            this.Controls.Add(this.labPauseLong);
            this.Controls.Add(this.numPauseMiddle);
            this.Controls.Add(this.labPauseMiddle);
            this.Controls.Add(this.numPauseShort);
            this.Controls.Add(this.labPauseShort);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmVoiceCreateSetting";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "詳細設定";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmVoiceCreateSetting_FormClosing);
            this.Load += new System.EventHandler(this.frmVoiceCreateSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.numVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numSpeed)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPitch)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPauseLong)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPauseMiddle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numPauseShort)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labVolume;
        private System.Windows.Forms.NumericUpDown numVolume;
        private System.Windows.Forms.Label labSpeed;
        private System.Windows.Forms.NumericUpDown numSpeed;
        private System.Windows.Forms.Label labPitch;
        private System.Windows.Forms.NumericUpDown numPitch;
        private System.Windows.Forms.Label labPauseLong;
        private System.Windows.Forms.NumericUpDown numPauseLong;
        private System.Windows.Forms.Label labPauseMiddle;
        private System.Windows.Forms.NumericUpDown numPauseMiddle;
        private System.Windows.Forms.Label labPauseShort;
        private System.Windows.Forms.NumericUpDown numPauseShort;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnInit;
        private System.Windows.Forms.Button btnCancel;
    }
}
