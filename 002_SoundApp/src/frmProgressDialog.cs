/*
 * Shows a message, a progress bar and a single button whose role switches between aborting and
 * closing. A derived form calls SetControlProcessing before work begins, so the button returns
 * Abort, and SetControlFinish when the work ends, so the same button returns OK. Message and
 * Progress are write-only and go straight to the controls.
 */
using System;
using System.Windows.Forms;
using AT_1000.Base;

namespace SoundApp
{
    /// <summary>
    /// 処理中ダイアログ（メッセージ・進捗バー・中止ボタン）
    /// </summary>
    public partial class frmProgressDialog : frmWinProcBase
    {
        #region プロパティ

        /// <summary>
        /// 表示するメッセージ
        /// </summary>
        public string Message
        {
            set { this.labMessage.Text = value; }
        }

        /// <summary>
        /// 進捗（0～100）
        /// </summary>
        public int Progress
        {
            // Out-of-range values are clamped to the bar's own limits instead of being assigned
            // directly; with a 0–100 range, 130 becomes Min(100, 130) = 100 and -5 becomes Max(0,
            // -5) = 0.
            set { this.pgbProgress.Value = Math.Max(this.pgbProgress.Minimum, Math.Min(this.pgbProgress.Maximum, value)); }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public frmProgressDialog()
        {
            InitializeComponent();
        }

        #endregion

        #region 処理のアクティブ切替

        /// <summary>
        /// 処理中の表示（中止ボタンで Abort を返す）
        /// </summary>
        protected void SetControlProcessing()
        {
            // Resets the bar so each new run starts from empty.
            this.pgbProgress.Value = 0;
            this.btnCancel.Text = "中止";
            // A button with a DialogResult closes a modal form with that result when clicked, so
            // pressing it during processing reports Abort to the caller.
            this.btnCancel.DialogResult = DialogResult.Abort;
            this.btnCancel.Enabled = true;
        }

        /// <summary>
        /// 処理終了の表示（閉じるボタンで OK を返す）
        /// </summary>
        protected void SetControlFinish()
        {
            this.btnCancel.Text = "閉じる";
            // 終了後に閉じても中止（Abort）とみなされないようにする
            this.btnCancel.DialogResult = DialogResult.OK;
            this.btnCancel.Enabled = true;
            // Moves focus to the button so that Enter or Space closes the finished dialog.
            this.btnCancel.Focus();
        }

        #endregion
    }
}
