/*
 * Base Windows Forms form that sets a fixed client size, font-based scaling and an icon loaded
 * from its own resource file, and carries a NextForm value that other code can set and read.
 */
using System.Windows.Forms;
using AT_1000.SoundLogic;

namespace AT_1000.Base
{
    /// <summary>
    /// -----------------------
    /// <para>最上位フォーム</para>
    /// </summary>
    public class frmWinProcBase : Form
    {
        /// <summary>
        /// Stays null unless designer components are added, which is why Dispose checks it before
        /// disposing.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 次に表示する画面
        /// </summary>
        public AT_1000.Share.TabForm NextForm { get; set; }

        public frmWinProcBase()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWinProcBase));
            this.SuspendLayout();
            // 
            // frmWinProcBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "frmWinProcBase";
            this.Text = "frmWinProcBase";
            this.ResumeLayout(false);

        }
    }
}
