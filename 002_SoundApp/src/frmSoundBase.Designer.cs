namespace SoundApp
{
    partial class frmSoundBase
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
            this.SoundMenu = new SoundApp.Control.CSoundMenu();
            this.tabChannelList = new System.Windows.Forms.TabControl();
            this.tabPageChannel = new System.Windows.Forms.TabPage();
            this.dgvChannel = new System.Windows.Forms.DataGridView();
            this.tabPageChannelTab1 = new System.Windows.Forms.TabPage();
            this.dgvChannelTab1 = new System.Windows.Forms.DataGridView();
            this.tabPageChannelTab2 = new System.Windows.Forms.TabPage();
            this.dgvChannelTab2 = new System.Windows.Forms.DataGridView();
            this.btnSend = new System.Windows.Forms.Button();
            this.tabChannelList.SuspendLayout();
            this.tabPageChannel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).BeginInit();
            this.tabPageChannelTab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannelTab1)).BeginInit();
            this.tabPageChannelTab2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannelTab2)).BeginInit();
            this.SuspendLayout();
            // 
            // SoundMenu
            // 
            this.SoundMenu.Dock = System.Windows.Forms.DockStyle.Top;
            this.SoundMenu.Location = new System.Drawing.Point(0, 0);
            this.SoundMenu.Name = "SoundMenu";
            this.SoundMenu.SelectedButton = SoundApp.Control.CSoundMenu.SoundFunc.Func_Record;
            this.SoundMenu.Size = new System.Drawing.Size(770, 70);
            this.SoundMenu.TabIndex = 100;
            this.SoundMenu.MenuClick += new System.EventHandler(this.SoundMenu_MenuClick);
            // 
            // tabChannelList
            // 
            this.tabChannelList.Controls.Add(this.tabPageChannel);
            this.tabChannelList.Controls.Add(this.tabPageChannelTab1);
            this.tabChannelList.Controls.Add(this.tabPageChannelTab2);
            this.tabChannelList.Location = new System.Drawing.Point(12, 80);
            this.tabChannelList.Name = "tabChannelList";
            this.tabChannelList.SelectedIndex = 0;
            this.tabChannelList.Size = new System.Drawing.Size(370, 500);
            this.tabChannelList.TabIndex = 1;
            // 
            // tabPageChannel
            // 
            this.tabPageChannel.Controls.Add(this.dgvChannel);
            this.tabPageChannel.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannel.Name = "tabPageChannel";
            this.tabPageChannel.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChannel.Size = new System.Drawing.Size(362, 474);
            this.tabPageChannel.TabIndex = 0;
            this.tabPageChannel.Text = "メッセージ一覧";
            this.tabPageChannel.UseVisualStyleBackColor = true;
            // 
            // dgvChannel
            // 
            this.dgvChannel.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvChannel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannel.Location = new System.Drawing.Point(3, 3);
            this.dgvChannel.Name = "dgvChannel";
            this.dgvChannel.RowTemplate.Height = 21;
            this.dgvChannel.Size = new System.Drawing.Size(356, 468);
            this.dgvChannel.TabIndex = 0;
            // 
            // tabPageChannelTab1
            // 
            this.tabPageChannelTab1.Controls.Add(this.dgvChannelTab1);
            this.tabPageChannelTab1.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannelTab1.Name = "tabPageChannelTab1";
            this.tabPageChannelTab1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChannelTab1.Size = new System.Drawing.Size(362, 474);
            this.tabPageChannelTab1.TabIndex = 1;
            this.tabPageChannelTab1.Text = "通常案内";
            this.tabPageChannelTab1.UseVisualStyleBackColor = true;
            // 
            // dgvChannelTab1
            // 
            this.dgvChannelTab1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvChannelTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannelTab1.Location = new System.Drawing.Point(3, 3);
            this.dgvChannelTab1.Name = "dgvChannelTab1";
            this.dgvChannelTab1.RowTemplate.Height = 21;
            this.dgvChannelTab1.Size = new System.Drawing.Size(356, 468);
            this.dgvChannelTab1.TabIndex = 0;
            // 
            // tabPageChannelTab2
            // 
            this.tabPageChannelTab2.Controls.Add(this.dgvChannelTab2);
            this.tabPageChannelTab2.Location = new System.Drawing.Point(4, 22);
            this.tabPageChannelTab2.Name = "tabPageChannelTab2";
            this.tabPageChannelTab2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageChannelTab2.Size = new System.Drawing.Size(362, 474);
            this.tabPageChannelTab2.TabIndex = 2;
            this.tabPageChannelTab2.Text = "防災案内";
            this.tabPageChannelTab2.UseVisualStyleBackColor = true;
            // 
            // dgvChannelTab2
            // 
            this.dgvChannelTab2.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvChannelTab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvChannelTab2.Location = new System.Drawing.Point(3, 3);
            this.dgvChannelTab2.Name = "dgvChannelTab2";
            this.dgvChannelTab2.RowTemplate.Height = 21;
            this.dgvChannelTab2.Size = new System.Drawing.Size(356, 468);
            this.dgvChannelTab2.TabIndex = 0;
            // 
            // btnSend
            // 
            this.btnSend.Location = new System.Drawing.Point(658, 591);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new System.Drawing.Size(100, 46);
            this.btnSend.TabIndex = 2;
            this.btnSend.Text = "閉じる";
            this.btnSend.UseVisualStyleBackColor = true;
            this.btnSend.Click += new System.EventHandler(this.btnSend_Click);
            // 
            // frmSoundBase
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.btnSend);
            this.Controls.Add(this.tabChannelList);
            this.Controls.Add(this.SoundMenu);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmSoundBase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "メッセージ編集";
            this.tabChannelList.ResumeLayout(false);
            this.tabPageChannel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannel)).EndInit();
            this.tabPageChannelTab1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannelTab1)).EndInit();
            this.tabPageChannelTab2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvChannelTab2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        protected internal SoundApp.Control.CSoundMenu SoundMenu;
        protected internal System.Windows.Forms.TabControl tabChannelList;
        private System.Windows.Forms.TabPage tabPageChannel;
        protected internal System.Windows.Forms.DataGridView dgvChannel;
        private System.Windows.Forms.TabPage tabPageChannelTab1;
        protected internal System.Windows.Forms.DataGridView dgvChannelTab1;
        private System.Windows.Forms.TabPage tabPageChannelTab2;
        protected internal System.Windows.Forms.DataGridView dgvChannelTab2;
        protected internal System.Windows.Forms.Button btnSend;
    }
}
