namespace AT_1000
{
    partial class frmEditMenu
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmEditMenu));
            this.btnSetOperat = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.btnSetting = new System.Windows.Forms.Button();
            this.btnFile = new System.Windows.Forms.Button();
            this.btnMessageEdit = new System.Windows.Forms.Button();
            this.btnShedule = new System.Windows.Forms.Button();
            this.lblVer = new System.Windows.Forms.Label();
            this.btnVersion = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnSetOperat
            // 
            this.btnSetOperat.Location = new System.Drawing.Point(391, 602);
            this.btnSetOperat.Name = "btnSetOperat";
            this.btnSetOperat.Size = new System.Drawing.Size(96, 28);
            this.btnSetOperat.TabIndex = 21;
            this.btnSetOperat.Text = "PC設定";
            this.btnSetOperat.UseVisualStyleBackColor = true;
            this.btnSetOperat.Visible = false;
            this.btnSetOperat.Click += new System.EventHandler(this.btnSetOperat_Click);
            // 
            // btnExit
            // 
            this.btnExit.Location = new System.Drawing.Point(647, 585);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(100, 46);
            this.btnExit.TabIndex = 22;
            this.btnExit.Text = "閉じる";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // btnSetting
            // 
            this.btnSetting.BackColor = System.Drawing.Color.White;
            this.btnSetting.BackgroundImage = global::AT_1000.Properties.Resources.AT1000ソフトボタン_2_設定01;
            this.btnSetting.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnSetting.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnSetting.FlatAppearance.BorderSize = 0;
            this.btnSetting.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSetting.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnSetting.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSetting.ForeColor = System.Drawing.Color.Black;
            this.btnSetting.Location = new System.Drawing.Point(392, 312);
            this.btnSetting.Name = "btnSetting";
            this.btnSetting.Size = new System.Drawing.Size(138, 122);
            this.btnSetting.TabIndex = 3;
            this.btnSetting.UseVisualStyleBackColor = false;
            this.btnSetting.Click += new System.EventHandler(this.btnSetting_Click);
            this.btnSetting.MouseEnter += new System.EventHandler(this.btnSetting_MouseEnter);
            this.btnSetting.MouseLeave += new System.EventHandler(this.btnSetting_MouseLeave);
            // 
            // btnFile
            // 
            this.btnFile.BackgroundImage = global::AT_1000.Properties.Resources.AT1000ソフトボタン_2_データ書込01;
            this.btnFile.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnFile.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnFile.FlatAppearance.BorderSize = 0;
            this.btnFile.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnFile.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnFile.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnFile.Location = new System.Drawing.Point(544, 312);
            this.btnFile.Name = "btnFile";
            this.btnFile.Size = new System.Drawing.Size(138, 122);
            this.btnFile.TabIndex = 4;
            this.btnFile.UseVisualStyleBackColor = true;
            this.btnFile.Click += new System.EventHandler(this.btnFile_Click);
            this.btnFile.MouseEnter += new System.EventHandler(this.btnFile_MouseEnter);
            this.btnFile.MouseLeave += new System.EventHandler(this.btnFile_MouseLeave);
            // 
            // btnMessageEdit
            // 
            this.btnMessageEdit.BackgroundImage = global::AT_1000.Properties.Resources.AT1000ソフトボタン_2_音声01;
            this.btnMessageEdit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnMessageEdit.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnMessageEdit.FlatAppearance.BorderSize = 0;
            this.btnMessageEdit.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnMessageEdit.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnMessageEdit.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnMessageEdit.Location = new System.Drawing.Point(88, 312);
            this.btnMessageEdit.Name = "btnMessageEdit";
            this.btnMessageEdit.Size = new System.Drawing.Size(138, 122);
            this.btnMessageEdit.TabIndex = 1;
            this.btnMessageEdit.UseVisualStyleBackColor = true;
            this.btnMessageEdit.Click += new System.EventHandler(this.btnMessageEdit_Click);
            this.btnMessageEdit.MouseEnter += new System.EventHandler(this.btnMessageEdit_MouseEnter);
            this.btnMessageEdit.MouseLeave += new System.EventHandler(this.btnMessageEdit_MouseLeave);
            // 
            // btnShedule
            // 
            this.btnShedule.BackgroundImage = global::AT_1000.Properties.Resources.AT1000ソフトボタン_2_スケジュール01;
            this.btnShedule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.btnShedule.FlatAppearance.BorderColor = System.Drawing.Color.White;
            this.btnShedule.FlatAppearance.BorderSize = 0;
            this.btnShedule.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnShedule.FlatAppearance.MouseOverBackColor = System.Drawing.Color.White;
            this.btnShedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnShedule.Location = new System.Drawing.Point(240, 312);
            this.btnShedule.Name = "btnShedule";
            this.btnShedule.Size = new System.Drawing.Size(138, 122);
            this.btnShedule.TabIndex = 2;
            this.btnShedule.UseVisualStyleBackColor = true;
            this.btnShedule.Click += new System.EventHandler(this.btnShedule_Click);
            this.btnShedule.MouseEnter += new System.EventHandler(this.btnShedule_MouseEnter);
            this.btnShedule.MouseLeave += new System.EventHandler(this.btnShedule_MouseLeave);
            // 
            // lblVer
            // 
            this.lblVer.BackColor = System.Drawing.Color.White;
            this.lblVer.Font = new System.Drawing.Font("MS UI Gothic", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lblVer.ForeColor = System.Drawing.Color.Black;
            this.lblVer.Location = new System.Drawing.Point(645, 113);
            this.lblVer.Name = "lblVer";
            this.lblVer.Size = new System.Drawing.Size(99, 19);
            this.lblVer.TabIndex = 0;
            this.lblVer.Text = "Ver 1.0.0";
            this.lblVer.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.lblVer.Visible = false;
            // 
            // btnVersion
            // 
            this.btnVersion.Location = new System.Drawing.Point(499, 602);
            this.btnVersion.Name = "btnVersion";
            this.btnVersion.Size = new System.Drawing.Size(96, 28);
            this.btnVersion.TabIndex = 23;
            this.btnVersion.Text = "バージョン情報";
            this.btnVersion.UseVisualStyleBackColor = true;
            this.btnVersion.Visible = false;
            this.btnVersion.Click += new System.EventHandler(this.btnVersion_Click);
            // 
            // frmEditMenu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.BackgroundImage = global::AT_1000.Properties.Resources.AT1000ソフトバック_2_編集;
            this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.ClientSize = new System.Drawing.Size(770, 649);
            this.Controls.Add(this.btnVersion);
            this.Controls.Add(this.lblVer);
            this.Controls.Add(this.btnSetting);
            this.Controls.Add(this.btnFile);
            this.Controls.Add(this.btnShedule);
            this.Controls.Add(this.btnMessageEdit);
            this.Controls.Add(this.btnExit);
            this.Controls.Add(this.btnSetOperat);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(786, 687);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(786, 687);
            this.Name = "frmEditMenu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "AT-1000 データ入力ソフト";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmEditMenu_FormClosing);
            this.Load += new System.EventHandler(this.frmMainMenu_Load);
            this.Shown += new System.EventHandler(this.frmMainMenu_Shown);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Button btnSetOperat;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.Button btnFile;
        private System.Windows.Forms.Button btnMessageEdit;
        private System.Windows.Forms.Button btnShedule;
        private System.Windows.Forms.Button btnSetting;
        private System.Windows.Forms.Label lblVer;
        private System.Windows.Forms.Button btnVersion;
    }
}
