namespace SoundApp
{
    partial class frmSentenceSelect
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
            this.lstSentence = new System.Windows.Forms.ListBox();
            this.textSentence = new System.Windows.Forms.TextBox();
            this.btnSelect = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.labList = new System.Windows.Forms.Label();
            this.labSentence = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // labList
            // 
            this.labList.AutoSize = true;
            this.labList.Location = new System.Drawing.Point(12, 9);
            this.labList.Name = "labList";
            this.labList.Size = new System.Drawing.Size(53, 12);
            this.labList.TabIndex = 0;
            this.labList.Text = "タイトル";
            // 
            // lstSentence
            // 
            this.lstSentence.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.lstSentence.FormattingEnabled = true;
            this.lstSentence.ItemHeight = 12;
            this.lstSentence.Location = new System.Drawing.Point(14, 24);
            this.lstSentence.Name = "lstSentence";
            this.lstSentence.Size = new System.Drawing.Size(200, 244);
            this.lstSentence.TabIndex = 1;
            this.lstSentence.SelectedIndexChanged += new System.EventHandler(this.lstSentence_SelectedIndexChanged);
            this.lstSentence.DoubleClick += new System.EventHandler(this.btnSelect_Click);
            // 
            // labSentence
            // 
            this.labSentence.AutoSize = true;
            this.labSentence.Location = new System.Drawing.Point(226, 9);
            this.labSentence.Name = "labSentence";
            this.labSentence.Size = new System.Drawing.Size(29, 12);
            this.labSentence.TabIndex = 2;
            this.labSentence.Text = "文章";
            // 
            // textSentence
            // 
            this.textSentence.Font = new System.Drawing.Font("ＭＳ ゴシック", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
            this.textSentence.Location = new System.Drawing.Point(228, 24);
            this.textSentence.Multiline = true;
            this.textSentence.Name = "textSentence";
            this.textSentence.ReadOnly = true;
            this.textSentence.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textSentence.Size = new System.Drawing.Size(260, 244);
            this.textSentence.TabIndex = 3;
            this.textSentence.TabStop = false;
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(251, 280);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 4;
            this.btnSelect.Text = "選択";
            this.btnSelect.UseVisualStyleBackColor = true;
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(332, 280);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 5;
            this.btnDelete.Text = "削除";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(413, 280);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 6;
            this.btnCancel.Text = "閉じる";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // frmSentenceSelect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(500, 315);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.textSentence);
            this.Controls.Add(this.labSentence);
            this.Controls.Add(this.lstSentence);
            this.Controls.Add(this.labList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSentenceSelect";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "文章一覧";
            this.Load += new System.EventHandler(this.frmSentenceSelect_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ListBox lstSentence;
        private System.Windows.Forms.TextBox textSentence;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label labList;
        private System.Windows.Forms.Label labSentence;
    }
}
