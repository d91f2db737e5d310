/*
 * Lists the sentences in the sentence XML file so the user can pick a user sentence or a template,
 * delete a user sentence, or, when built with a title, text and tag, overwrite a chosen user
 * sentence with them. Load sets captions for the mode, opens the file and calls ShowSentenceList.
 * ShowSentenceList fills SentenceList with one slot per sentence number and ListIndex with the
 * slot shown on each list row. The selection, delete and display handlers all go through ListIndex
 * to reach SentenceList and the file. Picking a sentence stores it in SelectedSentenceText and
 * SelectedSentenceTag and closes with OK. A caller must set Mode before showing the form, because
 * Load reads it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using AT_1000.SoundLogic;
using SoundApp.SoundLogic;

namespace SoundApp
{
    /// <summary>文章一覧（ユーザー文章・テンプレートの選択、ユーザー文章の上書き）フォーム</summary>
    public partial class frmSentenceSelect : Form
    {
        /// <summary>表示モード</summary>
        public enum ViewMode
        {
            /// <summary>ユーザー文章を選択する</summary>
            Select,
            /// <summary>テンプレートを選択する</summary>
            Template
        }

        /// <summary>表示モード</summary>
        public ViewMode Mode;

        /// <summary>選択された文章</summary>
        public string SelectedSentenceText;

        /// <summary>選択された文章のタグ</summary>
        public CTagList SelectedSentenceTag;

        /// <summary>文章ファイル</summary>
        private CSentenceFileLogic XMLFile;

        /// <summary>一覧の文章（文章番号-1 の位置）</summary>
        private List<CSentenceFileLogic.VoiceSentence> SentenceList;

        /// <summary>一覧の行に表示している文章の位置（文章番号-1）</summary>
        private List<int> ListIndex;

        /// <summary>上書きモード（ユーザー文章が上限の時、選択した文章を上書きする）</summary>
        private bool OverWriteMode;

        /// <summary>上書きする文章のタイトル</summary>
        private string OverWriteTitle;

        /// <summary>上書きする文章</summary>
        private string OverWriteText;

        /// <summary>上書きする文章のタグ</summary>
        private CTagList OverWriteTag;

        /// <summary>初期化処理（選択モード）</summary>
        public frmSentenceSelect()
        {
            InitializeComponent();

            // Defaults to user sentences; a caller sets Template after construction and before
            // showing the form.
            this.Mode = ViewMode.Select;
            this.SelectedSentenceText = "";
            this.SelectedSentenceTag = new CTagList();
            // The file object is only created here; it is read in Load.
            this.XMLFile = new CSentenceFileLogic();
            this.SentenceList = new List<CSentenceFileLogic.VoiceSentence>();
            this.ListIndex = new List<int>();
            this.OverWriteMode = false;
        }

        /// <summary>初期化処理（上書きモード）</summary>
        /// <param name="title">上書きする文章のタイトル</param>
        /// <param name="text">上書きする文章</param>
        /// <param name="tag">上書きする文章のタグ</param>
        public frmSentenceSelect(string title, string text, CTagList tag) : this()
        {
            // The parameterless constructor has already run through this(), so the lists and
            // defaults exist before the overwrite data is stored.
            this.OverWriteMode = true;
            this.OverWriteTitle = title;
            this.OverWriteText = text;
            this.OverWriteTag = tag;
        }

        /// <summary>フォームを読み込んだ時のイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmSentenceSelect_Load(object sender, EventArgs e)
        {
            // Overwrite mode forces Select whatever Mode the caller set, because the overwrite
            // goes through OverWriteUserSentence. Delete is hidden here and in template mode, so
            // only plain selection of user sentences offers it.
            if (this.OverWriteMode)
            {
                this.Mode = ViewMode.Select;
                this.Text = "文章一覧（上書きする文章を選択）";
                this.btnSelect.Text = "上書き";
                this.btnDelete.Visible = false;
            }
            else if (this.Mode == ViewMode.Template)
            {
                this.Text = "テンプレート";
                this.btnDelete.Visible = false;
            }

            // 文章ファイル（XML）読込
            if (this.XMLFile.OpenSentenceFile(CDefines.SentenceFile) == false)
            {
                // After the error is shown, a new file is created at the same path and loading
                // carries on into ShowSentenceList instead of closing the form.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_SentenceFileReadError, this.XMLFile.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
                this.XMLFile.CreateNewFile(CDefines.SentenceFile);
            }

            this.ShowSentenceList();
        }

        /// <summary>文章一覧表示</summary>
        private void ShowSentenceList()
        {
            // The slot count depends on the mode, so each sentence number has a fixed position
            // (number minus 1).
            int Num = (this.Mode == ViewMode.Template) ? CDefines.TemplateSentenceNum : CDefines.UserSentenceNum;

            // Every slot starts with a null Text, so any slot the read does not fill stays null
            // and is left out of the list below.
            this.SentenceList = Enumerable.Repeat(new CSentenceFileLogic.VoiceSentence(null, null), Num).ToList();
            this.ListIndex.Clear();
            this.lstSentence.Items.Clear();
            this.textSentence.Text = "";

            bool Result = (this.Mode == ViewMode.Template) ? this.XMLFile.ReadTemplateText(ref this.SentenceList)
                                                           : this.XMLFile.ReadUserSentenceText(ref this.SentenceList);
            // A read failure only shows the error; the list is still built from whatever slots
            // were filled.
            if (Result == false)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_SentenceFileReadError, this.XMLFile.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
            }

            // Only filled slots get a row, so row and slot numbers can differ. If slots 0 and 3
            // are filled, ListIndex is [0, 3]. The row text pads the 1-based number to width 3, so
            // slot 3 titled "A" shows "  4 A".
            for (int i = 0; i < this.SentenceList.Count; i++)
            {
                if (this.SentenceList[i].Text != null)
                {
                    this.ListIndex.Add(i);
                    this.lstSentence.Items.Add(string.Format("{0,3} {1}", i + 1, this.SentenceList[i].Title));
                }
            }
        }

        /// <summary>一覧の選択変更イベント（文章を表示）</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lstSentence_SelectedIndexChanged(object sender, EventArgs e)
        {
            // SelectedIndex is -1 when nothing is selected, for example after the list is rebuilt,
            // so the preview is cleared.
            if (this.lstSentence.SelectedIndex < 0)
            {
                this.textSentence.Text = "";
                return;
            }
            // Maps the row to its slot through ListIndex, then converts the stored line breaks for
            // the multi-line box.
            this.textSentence.Text = ToEditText(this.SentenceList[this.ListIndex[this.lstSentence.SelectedIndex]].Text);
        }

        /// <summary>選択（上書き）ボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            // Double-clicking the list also comes here, so a double-click with no selection shows
            // the not-selected message.
            if (this.lstSentence.SelectedIndex < 0)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_NotSelected, this.Text);
                return;
            }

            // Index is the 0-based slot and is passed as-is to the overwrite and tag-read calls,
            // whereas the delete handler adds 1 for the sentence number.
            int Index = this.ListIndex[this.lstSentence.SelectedIndex];

            if (this.OverWriteMode)
            {
                // 選択した文章を上書きして保存
                if (this.XMLFile.OverWriteUserSentence(Index, this.OverWriteTitle, this.OverWriteText, this.OverWriteTag) == false)
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_SentenceFileReadError, this.XMLFile.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
                    return;
                }
                // The overwrite is saved to the sentence file before the confirmation message; if
                // the overwrite itself fails, the form stays open and nothing is saved.
                this.XMLFile.SaveFile(CDefines.SentenceFile);
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_SentenceSave, this.Text, (int)CMessageDialog.Icon.Information);
            }
            else
            {
                // The tag is read from the file for the chosen slot. On failure the form stays
                // open and the Selected fields keep their previous values.
                CTagList Tag = new CTagList();
                bool Result = (this.Mode == ViewMode.Template) ? this.XMLFile.ReadTemplateTag(Index, ref Tag)
                                                               : this.XMLFile.ReadUserSentenceTag(Index, ref Tag);
                if (Result == false)
                {
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_SentenceFileReadError, this.XMLFile.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
                    return;
                }
                // The text is converted to CRLF, so a caller gets the same form that the preview
                // box shows.
                this.SelectedSentenceText = ToEditText(this.SentenceList[Index].Text);
                this.SelectedSentenceTag = Tag;
            }

            // Both the overwrite and the selection paths end here, closing with OK.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>削除ボタンのクリックイベント（ユーザー文章）</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (this.lstSentence.SelectedIndex < 0)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_NotSelected, this.Text);
                return;
            }

            // 文章番号は1から
            if (this.XMLFile.DeleteUserSentence(this.ListIndex[this.lstSentence.SelectedIndex] + 1) == false
                || this.XMLFile.UpdateUserSentenceIndex() == false)
            {
                // Because of short-circuit ||, renumbering runs only after a successful delete. If
                // either step fails the error is shown and the file is not saved.
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SentenceSelect_SentenceFileReadError, this.XMLFile.ErrorMessage, this.Text, (int)CMessageDialog.Icon.Error | (int)CMessageDialog.Button.Button_OK);
                return;
            }
            this.XMLFile.SaveFile(CDefines.SentenceFile);

            // The list is rebuilt from the updated file, so the rows and ListIndex match the new
            // numbering and the old selection is cleared.
            this.ShowSentenceList();
        }

        /// <summary>閉じるボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            // The designer also sets this button as CancelButton, so Esc closes the form with
            // Cancel as well.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// 文章ファイルの文章（改行は\n）を編集用（改行は\r\n。タグ位置は\r\nで数える）にする
        /// </summary>
        private static string ToEditText(string text)
        {
            // Null becomes "". CRLF is first turned into LF so that existing CRLF pairs are not
            // doubled, then every LF becomes CRLF: "a\nb\r\nc" → "a\nb\nc" → "a\r\nb\r\nc".
            return (text ?? "").Replace("\r\n", "\n").Replace("\n", "\r\n");
        }
    }
}
