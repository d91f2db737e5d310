namespace SoundApp.Control
{
    partial class CTextBoxForHoyaCmp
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
            this.picTag = new System.Windows.Forms.PictureBox();
            this.txtSpeech = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picTag)).BeginInit();
            this.SuspendLayout();
            // 
            // picTag
            // 
            this.picTag.BackColor = System.Drawing.Color.WhiteSmoke;
            this.picTag.Dock = System.Windows.Forms.DockStyle.Top;
            this.picTag.Location = new System.Drawing.Point(0, 0);
            this.picTag.Name = "picTag";
            this.picTag.Size = new System.Drawing.Size(328, 16);
            this.picTag.TabIndex = 0;
            this.picTag.TabStop = false;
            this.picTag.Paint += new System.Windows.Forms.PaintEventHandler(this.picTag_Paint);
            this.picTag.MouseUp += new System.Windows.Forms.MouseEventHandler(this.picTag_MouseUp);
            // 
            // txtSpeech
            // 
            this.txtSpeech.Dock = System.Windows.Forms.DockStyle.Fill;
            this.txtSpeech.Font = new System.Drawing.Font("ＭＳ ゴシック", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Pixel, ((byte)(128)));
            this.txtSpeech.HideSelection = false;
            this.txtSpeech.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
            this.txtSpeech.Location = new System.Drawing.Point(0, 16);
            this.txtSpeech.Multiline = true;
            this.txtSpeech.Name = "txtSpeech";
            this.txtSpeech.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtSpeech.Size = new System.Drawing.Size(328, 142);
            this.txtSpeech.TabIndex = 1;
            this.txtSpeech.TextChanged += new System.EventHandler(this.txtSpeech_TextChanged);
            this.txtSpeech.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSpeech_KeyDown);
            this.txtSpeech.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtSpeech_KeyPress);
            this.txtSpeech.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtSpeech_SelectionCheck);
            this.txtSpeech.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtSpeech_SelectionCheck);
            // 
            // CTextBoxForHoyaCmp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtSpeech);
            this.Controls.Add(this.picTag);
            this.Name = "CTextBoxForHoyaCmp";
            this.Size = new System.Drawing.Size(328, 158);
            ((System.ComponentModel.ISupportInitialize)(this.picTag)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox picTag;
        private System.Windows.Forms.TextBox txtSpeech;
    }
}
