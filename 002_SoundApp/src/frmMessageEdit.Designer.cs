namespace SoundApp
{
    partial class frmMessageEdit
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
            this.picTop = new System.Windows.Forms.PictureBox();
            this.labTitle = new System.Windows.Forms.Label();
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnVoiceCreate = new System.Windows.Forms.Button();
            this.btnSoundImport = new System.Windows.Forms.Button();
            this.btnChannelDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).BeginInit();
            this.SuspendLayout();
            // 
            // picTop
            // 
            this.picTop.Image = global::SoundApp.Properties.Resources.AT1000最上部帯;
            this.picTop.Location = new System.Drawing.Point(0, 0);
            this.picTop.Name = "picTop";
            this.picTop.Size = new System.Drawing.Size(770, 40);
            this.picTop.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTop.TabIndex = 0;
            this.picTop.TabStop = false;
            // 
            // labTitle
            // 
            this.labTitle.AutoSize = true;
            this.labTitle.BackColor = System.Drawing.Color.Transparent;
            this.labTitle.Font = new System.Drawing.Font("ＭＳ ゴシック", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.labTitle.Location = new System.Drawing.Point(58, 120);
            this.labTitle.Name = "labTitle";
            this.labTitle.Size = new System.Drawing.Size(142, 21);
            this.labTitle.TabIndex = 0;
            this.labTitle.Text = "メッセージ編集";
            // 
            // btnRecord
            // 
            this.btnRecord.BackColor = System.Drawing.Color.White;
            this.btnRecord.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_録音再生;
            this.btnRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnRecord.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnRecord.FlatAppearance.BorderSize = 1;
            this.btnRecord.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnRecord.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecord.ForeColor = System.Drawing.Color.Black;
            this.btnRecord.Location = new System.Drawing.Point(62, 250);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(138, 122);
            this.btnRecord.TabIndex = 1;
            this.btnRecord.Text = "録音再生";
            this.btnRecord.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnRecord.UseVisualStyleBackColor = false;
            this.btnRecord.Click += new System.EventHandler(this.btnRecord_Click);
            this.btnRecord.MouseEnter += new System.EventHandler(this.btnRecord_MouseEnter);
            this.btnRecord.MouseLeave += new System.EventHandler(this.btnRecord_MouseLeave);
            // 
            // btnVoiceCreate
            // 
            this.btnVoiceCreate.BackColor = System.Drawing.Color.White;
            this.btnVoiceCreate.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_音声合成;
            this.btnVoiceCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnVoiceCreate.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnVoiceCreate.FlatAppearance.BorderSize = 1;
            this.btnVoiceCreate.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnVoiceCreate.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnVoiceCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVoiceCreate.ForeColor = System.Drawing.Color.Black;
            this.btnVoiceCreate.Location = new System.Drawing.Point(232, 250);
            this.btnVoiceCreate.Name = "btnVoiceCreate";
            this.btnVoiceCreate.Size = new System.Drawing.Size(138, 122);
            this.btnVoiceCreate.TabIndex = 2;
            this.btnVoiceCreate.Text = "音声合成";
            this.btnVoiceCreate.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnVoiceCreate.UseVisualStyleBackColor = false;
            this.btnVoiceCreate.Click += new System.EventHandler(this.btnVoiceCreate_Click);
            this.btnVoiceCreate.MouseEnter += new System.EventHandler(this.btnVoiceCreate_MouseEnter);
            this.btnVoiceCreate.MouseLeave += new System.EventHandler(this.btnVoiceCreate_MouseLeave);
            // 
            // btnSoundImport
            // 
            this.btnSoundImport.BackColor = System.Drawing.Color.White;
            this.btnSoundImport.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_音声取込;
            this.btnSoundImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSoundImport.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSoundImport.FlatAppearance.BorderSize = 1;
            this.btnSoundImport.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSoundImport.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSoundImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSoundImport.ForeColor = System.Drawing.Color.Black;
            this.btnSoundImport.Location = new System.Drawing.Point(402, 250);
            this.btnSoundImport.Name = "btnSoundImport";
            this.btnSoundImport.Size = new System.Drawing.Size(138, 122);
            this.btnSoundImport.TabIndex = 3;
            this.btnSoundImport.Text = "音声取込";
            this.btnSoundImport.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnSoundImport.UseVisualStyleBackColor = false;
            this.btnSoundImport.Click += new System.EventHandler(this.btnSoundImport_Click);
            this.btnSoundImport.MouseEnter += new System.EventHandler(this.btnSoundImport_MouseEnter);
            this.btnSoundImport.MouseLeave += new System.EventHandler(this.btnSoundImport_MouseLeave);
            // 
            // btnChannelDelete
            // 
            this.btnChannelDelete.BackColor = System.Drawing.Color.White;
            this.btnChannelDelete.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集アイコン_割付削除;
            this.btnChannelDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnChannelDelete.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnChannelDelete.FlatAppearance.BorderSize = 1;
            this.btnChannelDelete.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnChannelDelete.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnChannelDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChannelDelete.ForeColor = System.Drawing.Color.Black;
            this.btnChannelDelete.Location = new System.Drawing.Point(572, 250);
            this.btnChannelDelete.Name = "btnChannelDelete";
            this.btnChannelDelete.Size = new System.Drawing.Size(138, 122);
            this.btnChannelDelete.TabIndex = 4;
            this.btnChannelDelete.Text = "割付削除";
            this.btnChannelDelete.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.btnChannelDelete.UseVisualStyleBackColor = false;
            this.btnChannelDelete.Click += new System.EventHandler(this.btnChannelDelete_Click);
            this.btnChannelDelete.MouseEnter += new System.EventHandler(this.btnChannelDelete_MouseEnter);
            this.btnChannelDelete.MouseLeave += new System.EventHandler(this.btnChannelDelete_MouseLeave);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(647, 585);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 46);
            this.btnExit.TabIndex = 5;
            this.btnExit.Text = "閉じる";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // frmMessageEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集バック;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnChannelDelete);
            this.Controls.Add(this.btnSoundImport);
            this.Controls.Add(this.btnVoiceCreate);
            this.Controls.Add(this.btnRecord);
            this.Controls.Add(this.labTitle);
            this.Controls.Add(this.picTop);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmMessageEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "メッセージ編集";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMessageEdit_FormClosing);
            this.Shown += new System.EventHandler(this.frmMessageEdit_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.picTop)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picTop;
        private System.Windows.Forms.Label labTitle;
        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnVoiceCreate;
        private System.Windows.Forms.Button btnSoundImport;
        private System.Windows.Forms.Button btnChannelDelete;
        private System.Windows.Forms.Button btnExit;
    }
}
