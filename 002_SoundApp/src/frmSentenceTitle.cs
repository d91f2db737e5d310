/*
 * Asks for a title for saving a sentence. Save rejects any text that ContainSpecialChar flags and
 * keeps the dialog open; otherwise it stores the text in SentenceTitle and closes with OK. Cancel
 * closes without changing SentenceTitle.
 */
using System;
using System.Windows.Forms;
using AT_1000.SoundLogic;
using SoundApp.SoundLogic;

namespace SoundApp
{
    /// <summary>文章保存（タイトル入力）フォーム</summary>
    public partial class frmSentenceTitle : Form
    {
        /// <summary>入力された文章タイトル</summary>
        public string SentenceTitle;

        /// <summary>初期化処理</summary>
        public frmSentenceTitle()
        {
            InitializeComponent();

            // Stays "" unless Save succeeds, so a cancelled dialog leaves an empty title.
            this.SentenceTitle = "";
            // Replaces the input limit set in the designer with the shared constant, so the limit
            // is defined in one place.
            this.textTitle.MaxLength = CDefines.SentenceTitleLength;
        }

        /// <summary>保存ボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string ErrChr = "";

            // 使用できない文字（半角記号・Shift_JIS外の文字）が含まれている場合
            if (CCommonLogic.ContainSpecialChar(this.textTitle.Text, ref ErrChr))
            {
                // The dialog stays open with focus back in the box so the user can correct the
                // title.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SentenceTitleInputError, this.Text);
                this.textTitle.Focus();
                return;
            }

            this.SentenceTitle = this.textTitle.Text;
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>キャンセルボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Esc also arrives here through CancelButton, and SentenceTitle keeps its previous
            // value.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }
    }
}
