namespace AT_1000
{
    partial class frmMainMenu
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

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMainMenu));
            this.lblVer = new System.Windows.Forms.Label();
            this.btnNew = new System.Windows.Forms.Button();
            this.btnSd = new System.Windows.Forms.Button();
            this.btnFile = new System.Windows.Forms.Button();
            this.btnVersion = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.lblServiceMode = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblVer
            // 
            this.lblVer.BackColor = System.Drawing.Color.White;
            this.lblVer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVer.ForeColor = System.Drawing.Color.Black;
            this.lblVer.Location = new System.Drawing.Point(645, 113);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(99, 19);
            this.lblVer.TabIndex = 5;
            this.lblVer.Text = "Ver 1.0.0";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnNew
            // 
            this.btnNew.BackgroundImage = global::AT_1000.Properties.Resources.AT1000ソフトボタン_1_新規作成01;
            this.btnNew.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnNew.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnNew.FlatAppearance.BorderSize = 0;
            this.btnNew.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnNew.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnNew.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnNew.Location = new System.Drawing.Point(128, 312);
            this.btnNew.Name = "btnNew";
            this.btnNew.Size = new System.Drawing.Size(138, 122);
            this.btnNew.TabIndex = 0;
            this.btnNew.UseVisualStyleBackColor = true;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            this.btnNew.MouseEnter += new System.EventHandler(this.btnNew_MouseEnter);
            this.btnNew.MouseLeave += new System.EventHandler(this.btnNew_MouseLeave);
            // 
            // btnSd
            // 
            this.btnSd.BackgroundImage = global::AT_1000.Properties.Resources.AT1000ソフトボタン_1_SD読込01;
            this.btnSd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnSd.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSd.FlatAppearance.BorderSize = 0;
            this.btnSd.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSd.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSd.Location = new System.Drawing.Point(316, 312);
            this.btnSd.Name = "btnSd";
            this.btnSd.Size = new System.Drawing.Size(138, 122);
            this.btnSd.TabIndex = 1;
            this.btnSd.UseVisualStyleBackColor = true;
            this.btnSd.Click += new System.EventHandler(this.btnSd_Click);
            this.btnSd.MouseEnter += new System.EventHandler(this.btnSd_MouseEnter);
            this.btnSd.MouseLeave += new System.EventHandler(this.btnSd_MouseLeave);
            // 
            // btnFile
            // 
            this.btnFile.BackgroundImage = global::AT_1000.Properties.Resources.AT1000ソフトボタン_1_ファイル読込01;
            this.btnFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.btnFile.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnFile.FlatAppearance.BorderSize = 0;
            this.btnFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFile.Location = new System.Drawing.Point(504, 312);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(138, 122);
            this.btnFile.TabIndex = 2;
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            this.btnFile.MouseEnter += new System.EventHandler(this.btnFile_MouseEnter);
            this.btnFile.MouseLeave += new System.EventHandler(this.btnFile_MouseLeave);
            // 
            // btnVersion
            // 
            this.btnVersion.Location = new System.Drawing.Point(499, 602);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(96, 28);
            this.btnVersion.TabIndex = 3;
            this.btnVersion.Text = "バージョン情報";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(647, 585);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 46);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "終了";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // lblServiceMode
            // 
            this.lblServiceMode.AutoSize = true;
            this.lblServiceMode.BackColor = System.Drawing.Color.Transparent;
            this.lblServiceMode.Font = new System.Drawing.Font("MS UI Gothic", 3F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblServiceMode.Location = new System.Drawing.Point(223, 63);
            this.lblServiceMode.Name = "lblServiceMode";
            this.lblServiceMode.Size = new System.Drawing.Size(4, 4);
            this.lblServiceMode.TabIndex = 6;
            this.lblServiceMode.Text = " ";
            this.lblServiceMode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.lblServiceMode_MouseDoubleClick);
            // 
            // frmMainMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::AT_1000.Properties.Resources.AT1000ソフトバック_1_起動;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(770, 648);
            this.Controls.Add(this.lblServiceMode);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.btnNew);
            this.Controls.Add(this.btnSd);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(786, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmMainMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AT-1000 データ入力ソフト";
            this.Load += new System.EventHandler(this.frmMainMenu_Load);
            this.Shown += new System.EventHandler(this.frmMainMenu_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnNew;
        private System.Windows.Forms.Button btnSd;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Button btnVersion;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Label lblServiceMode;
    }
}
