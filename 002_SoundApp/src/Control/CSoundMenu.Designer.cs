namespace SoundApp.Control
{
    partial class CSoundMenu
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
            this.btnRecord = new System.Windows.Forms.Button();
            this.btnVoiceCreate = new System.Windows.Forms.Button();
            this.btnSoundImport = new System.Windows.Forms.Button();
            this.btnChannelDelete = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnRecord
            // 
            this.btnRecord.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnRecord.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnRecord.FlatAppearance.BorderSize = 1;
            this.btnRecord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnRecord.Location = new System.Drawing.Point(12, 30);
            this.btnRecord.Name = "btnRecord";
            this.btnRecord.Size = new System.Drawing.Size(126, 34);
            this.btnRecord.TabIndex = 0;
            this.btnRecord.Text = "録音再生";
            this.btnRecord.UseVisualStyleBackColor = false;
            this.btnRecord.Click += new System.EventHandler(this.btnFunc_Click);
            this.btnRecord.MouseEnter += new System.EventHandler(this.btnFunc_MouseEnter);
            this.btnRecord.MouseLeave += new System.EventHandler(this.btnFunc_MouseLeave);
            // 
            // btnVoiceCreate
            // 
            this.btnVoiceCreate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnVoiceCreate.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnVoiceCreate.FlatAppearance.BorderSize = 1;
            this.btnVoiceCreate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnVoiceCreate.Location = new System.Drawing.Point(142, 30);
            this.btnVoiceCreate.Name = "btnVoiceCreate";
            this.btnVoiceCreate.Size = new System.Drawing.Size(126, 34);
            this.btnVoiceCreate.TabIndex = 1;
            this.btnVoiceCreate.Text = "音声合成";
            this.btnVoiceCreate.UseVisualStyleBackColor = false;
            this.btnVoiceCreate.Click += new System.EventHandler(this.btnFunc_Click);
            this.btnVoiceCreate.MouseEnter += new System.EventHandler(this.btnFunc_MouseEnter);
            this.btnVoiceCreate.MouseLeave += new System.EventHandler(this.btnFunc_MouseLeave);
            // 
            // btnSoundImport
            // 
            this.btnSoundImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSoundImport.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnSoundImport.FlatAppearance.BorderSize = 1;
            this.btnSoundImport.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSoundImport.Location = new System.Drawing.Point(272, 30);
            this.btnSoundImport.Name = "btnSoundImport";
            this.btnSoundImport.Size = new System.Drawing.Size(126, 34);
            this.btnSoundImport.TabIndex = 2;
            this.btnSoundImport.Text = "音声取込";
            this.btnSoundImport.UseVisualStyleBackColor = false;
            this.btnSoundImport.Click += new System.EventHandler(this.btnFunc_Click);
            this.btnSoundImport.MouseEnter += new System.EventHandler(this.btnFunc_MouseEnter);
            this.btnSoundImport.MouseLeave += new System.EventHandler(this.btnFunc_MouseLeave);
            // 
            // btnChannelDelete
            // 
            this.btnChannelDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnChannelDelete.FlatAppearance.BorderColor = System.Drawing.Color.Gray;
            this.btnChannelDelete.FlatAppearance.BorderSize = 1;
            this.btnChannelDelete.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnChannelDelete.Location = new System.Drawing.Point(402, 30);
            this.btnChannelDelete.Name = "btnChannelDelete";
            this.btnChannelDelete.Size = new System.Drawing.Size(126, 34);
            this.btnChannelDelete.TabIndex = 3;
            this.btnChannelDelete.Text = "割付削除";
            this.btnChannelDelete.UseVisualStyleBackColor = false;
            this.btnChannelDelete.Click += new System.EventHandler(this.btnFunc_Click);
            this.btnChannelDelete.MouseEnter += new System.EventHandler(this.btnFunc_MouseEnter);
            this.btnChannelDelete.MouseLeave += new System.EventHandler(this.btnFunc_MouseLeave);
            // 
            // CSoundMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = global::SoundApp.Properties.Resources.AT1000上部タブ;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.Controls.Add(this.btnRecord);
            this.Controls.Add(this.btnVoiceCreate);
            this.Controls.Add(this.btnSoundImport);
            this.Controls.Add(this.btnChannelDelete);
            this.Name = "CSoundMenu";
            this.Size = new System.Drawing.Size(770, 70);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnRecord;
        private System.Windows.Forms.Button btnVoiceCreate;
        private System.Windows.Forms.Button btnSoundImport;
        private System.Windows.Forms.Button btnChannelDelete;
    }
}
