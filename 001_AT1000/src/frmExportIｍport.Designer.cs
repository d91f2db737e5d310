namespace AT_1000
{
    partial class frmExportIｍport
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
            this.lblTitle = new System.Windows.Forms.Label();
            this.lblDestination = new System.Windows.Forms.Label();
            this.grpTarget = new System.Windows.Forms.GroupBox();
            this.chkInitSet = new System.Windows.Forms.CheckBox();
            this.chkSchedule = new System.Windows.Forms.CheckBox();
            this.chkMessage = new System.Windows.Forms.CheckBox();
            this.btnExecute = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.grpTarget.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.Font = new System.Drawing.Font("MS UI Gothic", 12F);
            this.lblTitle.Location = new System.Drawing.Point(12, 12);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(0, 16);
            this.lblTitle.TabIndex = 0;
            // 
            // lblDestination
            // 
            this.lblDestination.AutoEllipsis = true;
            this.lblDestination.Location = new System.Drawing.Point(12, 40);
            this.lblDestination.Name = "lblDestination";
            this.lblDestination.Size = new System.Drawing.Size(296, 20);
            this.lblDestination.TabIndex = 1;
            // 
            // grpTarget
            // 
            this.grpTarget.Controls.Add(this.chkInitSet);
            this.grpTarget.Controls.Add(this.chkSchedule);
            this.grpTarget.Controls.Add(this.chkMessage);
            this.grpTarget.Location = new System.Drawing.Point(12, 66);
            this.grpTarget.Name = "grpTarget";
            this.grpTarget.Size = new System.Drawing.Size(296, 100);
            this.grpTarget.TabIndex = 2;
            this.grpTarget.TabStop = false;
            this.grpTarget.Text = "書込対象";
            // 
            // chkInitSet
            // 
            this.chkInitSet.AutoSize = true;
            this.chkInitSet.Checked = true;
            this.chkInitSet.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkInitSet.Location = new System.Drawing.Point(16, 22);
            this.chkInitSet.Name = "chkInitSet";
            this.chkInitSet.Size = new System.Drawing.Size(72, 16);
            this.chkInitSet.TabIndex = 0;
            this.chkInitSet.Text = "基本設定";
            this.chkInitSet.UseVisualStyleBackColor = true;
            // 
            // chkSchedule
            // 
            this.chkSchedule.AutoSize = true;
            this.chkSchedule.Checked = true;
            this.chkSchedule.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkSchedule.Location = new System.Drawing.Point(16, 46);
            this.chkSchedule.Name = "chkSchedule";
            this.chkSchedule.Size = new System.Drawing.Size(84, 16);
            this.chkSchedule.TabIndex = 1;
            this.chkSchedule.Text = "スケジュール";
            this.chkSchedule.UseVisualStyleBackColor = true;
            // 
            // chkMessage
            // 
            this.chkMessage.AutoSize = true;
            this.chkMessage.Checked = true;
            this.chkMessage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMessage.Location = new System.Drawing.Point(16, 70);
            this.chkMessage.Name = "chkMessage";
            this.chkMessage.Size = new System.Drawing.Size(72, 16);
            this.chkMessage.TabIndex = 2;
            this.chkMessage.Text = "メッセージ";
            this.chkMessage.UseVisualStyleBackColor = true;
            // 
            // btnExecute
            // 
            this.btnExecute.Location = new System.Drawing.Point(102, 180);
            this.btnExecute.Name = "btnExecute";
            this.btnExecute.Size = new System.Drawing.Size(100, 30);
            this.btnExecute.TabIndex = 3;
            this.btnExecute.Text = "書込";
            this.btnExecute.UseVisualStyleBackColor = true;
            this.btnExecute.Click += new System.EventHandler(this.btnExecute_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(208, 180);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(100, 30);
            this.btnCancel.TabIndex = 4;
            this.btnCancel.Text = "キャンセル";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmExportIｍport
            // 
            this.AcceptButton = this.btnExecute;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(320, 222);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblDestination);
            this.Controls.Add(this.grpTarget);
            this.Controls.Add(this.btnExecute);
            this.Controls.Add(this.btnCancel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExportIｍport";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "AT-1000データ入力ソフト";
            this.Shown += new System.EventHandler(this.frmExportIｍport_Shown);
            this.grpTarget.ResumeLayout(false);
            this.grpTarget.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.Label lblDestination;
        private System.Windows.Forms.GroupBox grpTarget;
        private System.Windows.Forms.CheckBox chkInitSet;
        private System.Windows.Forms.CheckBox chkSchedule;
        private System.Windows.Forms.CheckBox chkMessage;
        private System.Windows.Forms.Button btnExecute;
        private System.Windows.Forms.Button btnCancel;
    }
}
