/*
 * A small "please wait" dialog; when shown with ShowDialog, it paints itself, runs
 * _BackGroundAction on the UI thread, then closes.
 */
using System;
using System.Windows.Forms;

namespace AT_1000
{
    /// <summary>
    /// 処理中メッセージ画面。モーダル表示（ShowDialog）のときは表示後に_BackGroundActionを実行して閉じます。
    /// </summary>
    public partial class frmProcessingMessage : Form
    {
        /// <summary>
        /// 表示中に実行する処理
        /// </summary>
        public Action _BackGroundAction;

        public frmProcessingMessage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 表示メッセージ
        /// </summary>
        public string Message
        {
            // A null value restores the default waiting text.
            set { lblMessage.Text = value ?? "しばらくお待ちください。"; }
        }

        private void frmProcessingMessage_Shown(object sender, EventArgs e)
        {
            if (this.Modal && _BackGroundAction != null)
            {
                // Refresh paints the label before the action blocks the UI thread; the action is
                // skipped when the form is shown non-modally.
                this.Refresh();
                _BackGroundAction();
                this.Close();
            }
        }
    }
}
