/*
 * Lets the user browse, add, overwrite and delete entries of a word–reading dictionary held in
 * CDictionaryLogic, and hear a word spoken before saving it. The constructor loads the dictionary
 * file into DicLogic.WordList, and FormClosing writes the list back. Grid row i always shows
 * WordList[i], so every change to the list's order is followed by a redraw that keeps row indexes
 * and list indexes aligned. While there are fewer than 300 entries, an extra blank row at the end
 * is the slot for a new word. Playback synthesizes the edit fields to a temp raw file, plays it
 * through CSoundPlay, and uses a timer to poll for the end of playback before re-enabling the
 * controls.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System;
using SoundApp.SoundLogic;
using System.Linq;

namespace SoundApp
{
    /// <summary>辞書フォーム</summary>
    public partial class frmDictionary : Form
    {
        /// <summary>単語ブロック最大数</summary>
        public const int WordBlockMax = 10;
        /// <summary>単語ブロックアクセント最大数</summary>
        public const int WordBlockAccentMax = 1;
        /// <summary>辞書ロジック</summary>
        private CDictionaryLogic DicLogic = null;
        /// <summary>音声生成ロジック</summary>
        private SoundLogic.CVoiceCreateLogic VCLogic = null;
        /// <summary>音声再生</summary>
        private AT_1000.SoundLogic.CSoundPlay Player = null;
        /// <summary>音声フォーマット</summary>
        private AT_1000.SoundLogic.CWaveHeader.FormatFlag Format;
        /// <summary>辞書の更新したか</summary>
        public bool Updated;
        /// <summary>各辞書の列</summary>
        public enum WordList : int
        {
            /// <summary>番号</summary>
            NUMBER,
            /// <summary>単語</summary>
            WORD,
            /// <summary>よみ方</summary>
            PRONUM
        }
        /// <summary>初期化処理</summary>
        /// <param name="vcl">音声登録ロジック</param>
        /// <param name="talker">音声の話者</param>
        /// <param name="format">音声フォーマット</param>
        public frmDictionary(SoundLogic.CVoiceCreateLogic vcl, AT_1000.SoundLogic.CDefines.Talker talker, AT_1000.SoundLogic.CWaveHeader.FormatFlag format)
        {
            // This must run first: every line below uses controls that InitializeComponent
            // creates.
            InitializeComponent();

            VCLogic = vcl;
            Format = format;
            DicLogic = new SoundLogic.CDictionaryLogic();
            Player = new AT_1000.SoundLogic.CSoundPlay();
            // The player's format comes from the same flag that btnPlay_Click passes to
            // CreateVoiceToRawFile, so playback matches the generated data. The channel count is
            // fixed to mono.
            Player.FormatInfo.FormatId = AT_1000.SoundLogic.CWaveHeader.FormatFlagToFormatId(Format);
            Player.FormatInfo.ChannelNum = AT_1000.SoundLogic.CWaveHeader.ChannelNum.MONORAL;
            Player.FormatInfo.Frequency = AT_1000.SoundLogic.CWaveHeader.FormatFlagToFs(Format);
            Player.FormatInfo.BitPerSample = AT_1000.SoundLogic.CWaveHeader.FormatFlagToBPS(Format);
            cmbPart.SelectedIndex = 0;
            // Fills the grid but selects nothing. frmDictionary_Load selects the starting row once
            // the form loads.
            ShowWordList();
            // Loading does not count as a change. Only save, overwrite and delete set Updated to
            // true.
            Updated = false;
        }
        /// <summary>辞書一覧表示</summary>
        private void ShowWordList()
        {
            // Rows are added by count below, so any old rows must be removed first.
            dgvWord.Rows.Clear();
            // If the read fails, an error is shown, any existing dictionary file is deleted, and
            // the grid gets a single blank row. The method returns early, so the sort and the
            // 300-entry check are skipped.
            if (!DicLogic.ReadDictionaryFile(AT_1000.SoundLogic.CDefines.DictionaryFile))
            {
                // 辞書一覧ファイルが開けない場合
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_DictionaryFileReadError, VCLogic.ErrorMessage, Text, 23);
                // 辞書ファイルが存在したら
                if (File.Exists(AT_1000.SoundLogic.CDefines.DictionaryFile))
                {
                    // 辞書ファイル削除
                    File.Delete(AT_1000.SoundLogic.CDefines.DictionaryFile);
                }
                // 辞書一覧に1行追加
                dgvWord.Rows.Add(1);
                return;
            }
            // An empty list adds no entry rows, so the grid ends up with only the blank slot.
            if (DicLogic.WordList.Count() != 0)
            {
                // DataGridViewの行数を設定
                dgvWord.Rows.Add(DicLogic.WordList.Count());
                // 読み方→単語でソートした一覧に設定
                DicLogic.WordList = DicLogic.WordList.OrderBy(x => x.Pronunciation).ThenBy(x => x.Word).ToList();
                // 設定した文字をDataGridViewに表示
                foreach (var word in DicLogic.WordList)
                {
                    // IndexOf searches the list for each element, so filling the grid takes time
                    // that grows with the square of the count. The count stays near the 300-entry
                    // limit.
                    int i = DicLogic.WordList.IndexOf(word);
                    // The {0,3} format right-aligns the 1-based number in three characters. For
                    // example, index 4 becomes "  5".
                    dgvWord.Rows[i].Cells[(int)WordList.NUMBER].Value = string.Format("{0,3}", i + 1);
                    dgvWord.Rows[i].Cells[(int)WordList.WORD].Value = word.Word;
                    dgvWord.Rows[i].Cells[(int)WordList.PRONUM].Value = word.Pronunciation;
                }
            }
            // 登録数300未満の場合
            if (DicLogic.WordList.Count() < 300)
            {
                // 単語を登録できる場所を表示
                dgvWord.Rows.Add(1);
            }
        }
        /// <summary>辞書一覧表示</summary>
        private void ShowWordList(List<CDictionaryElement> list)
        {
            // Used after edits. It shows the list in its current order without sorting. The 300
            // check below counts DicLogic.WordList rather than the list parameter.
            dgvWord.Rows.Clear();
            // At 300 entries no blank slot is added, so the last row is the last entry and no new
            // word can be entered.
            if (list.Count() != 0)
            {
                // DataGridViewの行数を設定
                dgvWord.Rows.Add(list.Count());
                // 設定した文字をDataGridViewに表示
                foreach (var word in list)
                {
                    int i = list.IndexOf(word);
                    dgvWord.Rows[i].Cells[(int)WordList.NUMBER].Value = string.Format("{0,3}", i + 1);
                    dgvWord.Rows[i].Cells[(int)WordList.WORD].Value = word.Word;
                    dgvWord.Rows[i].Cells[(int)WordList.PRONUM].Value = word.Pronunciation;
                }
            }
            // 登録数300未満の場合
            if (DicLogic.WordList.Count() < 300)
            {
                // 単語を登録できる場所を表示
                dgvWord.Rows.Add(1);
            }
            // Selecting the last row raises SelectionChanged, which loads that row into the edit
            // box, or clears it for the blank slot. Callers that want another row reselect it
            // after this call.
            dgvWord.Rows[dgvWord.RowCount - 1].Selected = true;
            dgvWord.FirstDisplayedScrollingRowIndex = dgvWord.RowCount - 1;
        }
        /// <summary>閉じるボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnReturn_Click(object sender, EventArgs e)
        {
            // フォームを閉じる
            Close();
        }
        /// <summary>辞書一覧で行が選択されたときのイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvWord_SelectionChanged(object sender, EventArgs e)
        {
            // 選択した行がない場合
            if (((DataGridView)sender).SelectedRows.Count == 0 && ((DataGridView)sender).CurrentCell != null)
            {
                // 最初に選んだ行を選択状態にする
                ((DataGridView)sender).Rows[((DataGridView)sender).CurrentCell.RowIndex].Selected = true;
            }
            // An index below WordList.Count is a real entry. Any other index, such as the blank
            // slot or no selection at all, falls through and clears the edit box.
            if (((DataGridView)sender).SelectedRows.Count == 1)
            {
                // 選択した行のインデックスを取得
                int ind = ((DataGridView)sender).SelectedRows[0].Index;
                // 辞書の登録数より小さい場合
                if (ind < DicLogic.WordList.Count)
                {
                    // The number shown is 1-based, the same as the grid's No column.
                    textNumber.Text = (ind + 1).ToString();
                    textWord.Text = DicLogic.WordList[ind].Word;
                    textPronun.Text = DicLogic.WordList[ind].Pronunciation;
                    cmbPart.SelectedItem = DicLogic.WordList[ind].Part;
                    btnDelete.Enabled = true;
                    return;
                }
            }
            // This reset also disables Delete and the two insertion buttons, so they cannot act on
            // the blank slot.
            textNumber.Text = "";
            textWord.Text = "";
            textPronun.Text = "";
            cmbPart.SelectedIndex = 0;
            btnDelete.Enabled = false;
            btnAccent.Enabled = false;
            btnSyll.Enabled = false;
        }

        /// <summary>よみ方にフォーカスが当たった時のイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textPronun_Enter(object sender, EventArgs e)
        {
            // MaxLength limits only typing, not Text assignment. Accent and slash insertion
            // therefore stays enabled only while the reading is below 29 characters, so an
            // insertion cannot push it past 29.
            if (textPronun.Text.Length < 29)
            {
                btnAccent.Enabled = true;
                btnSyll.Enabled = true;
            }
            else
            {
                btnAccent.Enabled = false;
                btnSyll.Enabled = false;
            }
        }

        /// <summary>よみ方にフォーカスが当たらなくなった時のイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textPronun_Leave(object sender, EventArgs e)
        {
            // The buttons stay enabled only if focus has moved to one of them. Leaving for any
            // other control turns them off.
            if (!btnAccent.Focused && !btnSyll.Focused)
            {
                btnAccent.Enabled = false;
                btnSyll.Enabled = false;
            }
        }
        /// <summary>よみ方が変更されたときのイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void textPronun_TextChanged(object sender, EventArgs e)
        {
            // At 29 characters the buttons are always disabled. Below that they are re-enabled
            // only while the text box has focus, because a change made by an insertion button
            // happens while that button holds focus.
            if (textPronun.Text.Length >= 29)
            {
                btnAccent.Enabled = false;
                btnSyll.Enabled = false;
            }
            else if (textPronun.Focused)
            {
                btnAccent.Enabled = true;
                btnSyll.Enabled = true;
            }
        }
        /// <summary>アクセントボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAccent_Click(object sender, EventArgs e)
        {
            // アクセントを挿入する前に選択した文字のインデックスを保存
            int ind = textPronun.SelectionStart;
            // 挿入したアクセントを読み方に挿入
            textPronun.Text = textPronun.Text.Insert(textPronun.SelectionStart, "^");
            // Moving focus back raises textPronun_Enter, which checks the new length again. For
            // example, inserting up to 29 characters disables both buttons.
            textPronun.Focus();
            // 保存したインデックス＋挿入した文字のインデックスを選択状態にする
            textPronun.SelectionStart = ind + 1;
            // The caret index was saved before the Text assignment, which resets the caret. Any
            // selected text is kept, not replaced. For example, "かな" with the caret at 1 becomes
            // "か^な" with the caret at 2.
            textPronun.SelectionLength = 0;
        }
        /// <summary>区切りボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSyll_Click(object sender, EventArgs e)
        {
            // 区切りを挿入する前に選択した文字のインデックスを保存
            int ind = textPronun.SelectionStart;
            // 挿入した区切りを読み方に挿入
            textPronun.Text = textPronun.Text.Insert(textPronun.SelectionStart, "/");
            // Works the same way as the accent button, but inserts the block separator '/'.
            textPronun.Focus();
            // 保存したインデックス＋挿入した文字のインデックスを選択状態にする
            textPronun.SelectionStart = ind + 1;
            // The caret lands just after the inserted '/'.
            textPronun.SelectionLength = 0;
        }
        /// <summary>登録ボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // 辞書の読み方一覧を選択していない場合
            if (dgvWord.SelectedRows.Count == 0)
            {
                // エラーダイアログ表示(辞書一覧を選択してください)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_NotSelected, Text, 0);
            }
            else
            {
                // 単語、読み方が正常に入力されているかをチェック
                if (CheckInputText())
                {
                    // The index of the selected grid row. It is a list index only when the row
                    // holds an entry.
                    var ind = dgvWord.SelectedRows[0].Index;
                    // num holds the word text, not a number.
                    var num = textWord.Text;
                    // A matching word anywhere in the dictionary takes priority over the selected
                    // row. After confirmation, that entry is updated by its word, whichever row is
                    // selected.
                    if (DicLogic.ExsitSameWord(num))
                    {
                        if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_ExistSameWord, num, Text, 0) == DialogResult.Yes)
                        {
                            DicLogic.UpdateWord(num, textPronun.Text, cmbPart.SelectedItem.ToString());
                            Updated = true;
                            ShowWordList(DicLogic.WordList);
                            // The updated entry's position is looked up again after the redraw. If
                            // it is not found, the last row is selected instead.
                            ind = DicLogic.WordList.IndexOf(DicLogic.WordList.FirstOrDefault(x => x.Word.Equals(num)));
                            if (ind < 0)
                            {
                                ind = dgvWord.Rows.Count - 1;
                            }
                            dgvWord.Rows[ind].Selected = true;
                            dgvWord.FirstDisplayedScrollingRowIndex = ind;
                        }
                    }
                    else
                    {
                        // Both cells empty means the blank slot is selected, so the word is added
                        // as a new entry.
                        if (dgvWord.Rows[ind].Cells[(int)WordList.WORD].Value == null
                            && dgvWord.Rows[ind].Cells[(int)WordList.PRONUM].Value == null)
                        {
                            DicLogic.AddWord(num, textPronun.Text, cmbPart.SelectedItem.ToString());
                            Updated = true;
                            // The list is redrawn without sorting. Sorting happens only on load or
                            // on a click on the reading column header.
                            ShowWordList(DicLogic.WordList);
                        }
                        else
                        {
                            // 確認ダイアログ表示（登録済みの文字があります。上書きしますか？）
                            if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_OverWrite, Text, 0) == DialogResult.Yes)
                            {
                                // 選択した行の単語を上書き
                                DicLogic.UpdateWord(dgvWord.SelectedRows[0].Index, num, textPronun.Text, cmbPart.SelectedItem.ToString());
                                Updated = true;
                                ShowWordList(DicLogic.WordList);
                                // Overwriting does not change the entry count, so ind still points
                                // at the same row after the redraw.
                                dgvWord.Rows[ind].Selected = true;
                                dgvWord.FirstDisplayedScrollingRowIndex = ind;
                            }
                        }
                    }
                }
            }
        }
        /// <summary>削除ボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // 確認ダイアログ表示（選択した文字を削除しますか？）
            if (CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_Delete, Text, 0) == DialogResult.Yes)
            {
                // 辞書から選択した文字を削除
                int ind = dgvWord.SelectedRows[0].Index;
                // Delete is enabled only for a real entry, so ind is a valid list index here.
                DicLogic.DeleteWord(ind);
                Updated = true;
                ShowWordList(DicLogic.WordList);
                // After the delete the grid still has at least as many rows as there were entries
                // before it. Below 300 a blank slot is added back. So ind now selects the next
                // entry, or the blank slot when the last entry was deleted.
                dgvWord.Rows[ind].Selected = true;
            }
        }
        /// <summary>再生ボタンのクリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnPlay_Click(object sender, EventArgs e)
        {
            // The same button starts and stops playback, depending on Player.Playing.
            if (!Player.Playing)
            {
                // 単語、読み方がnullではない場合
                if (CheckInputText() && !string.IsNullOrEmpty(textPronun.Text))
                {
                    // The markup puts the reading and the part of speech in brackets in the ph
                    // attribute, and the word as the element text. For example, reading "か^な" with
                    // part 普通名詞 gives ph="か^な[普通名詞]".
                    string voice = "<vtml_phoneme alphabet=\"x-pentax\" ph=\"" + textPronun.Text + "[" + cmbPart.Items[cmbPart.SelectedIndex].ToString() + "]\">" + textWord.Text + "</vtml_phoneme>";
                    // Synthesizes into the temp file in the same format the player was set up with
                    // in the constructor.
                    if (!VCLogic.CreateVoiceToRawFile(voice, AT_1000.SoundLogic.CDefines.TempVoiceFile, Format))
                    {
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_VoiceCreateError, VCLogic.ErrorMessage, Text, 20);
                    }
                    else
                    {
                        // 音声データをセット
                        if (!Player.SetData())
                        {
                            CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundDataSetError, Player.ErrorMessage, Text, 22);
                        }
                        // 音声を再生
                        else if (!Player.Play())
                        {
                            CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.SoundPlayError, Player.ErrorMessage, Text, 36);
                        }
                        // This runs whenever synthesis succeeded, even if SetData or Play failed.
                        // In that case the timer's first tick finds the player idle and restores
                        // the controls.
                        SetControlNonActive();
                    }
                }
                // The timer also starts when validation failed. Its first tick then stops it and
                // re-enables the controls, which does nothing harmful.
                timSound.Start();
            }
            else
            {
                // 音声を停止
                Player.Stop();
            }
        }
        /// <summary>音声再生用タイマーのイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timSound_Tick(object sender, EventArgs e)
        {
            // Polls every tick until playback ends, then stops the player and the timer and
            // restores the controls.
            if (!Player.Playing)
            {
                // 音声を停止
                Player.Stop();
                timSound.Stop();
                SetControlActive();
            }
        }
        /// <summary>辞書一覧の列ヘッダークリックイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvWord_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // 読み方列の場合
            if (e.ColumnIndex == (int)WordList.PRONUM)
            {
                // 辞書一覧を読み方→単語の順番で昇順に並び替え
                DicLogic.WordList = DicLogic.WordList.OrderBy(x => x.Pronunciation).ThenBy(x => x.Word).ToList();
                // Only the reading column has programmatic sort mode. Sorting WordList itself, not
                // just the grid, keeps the indexes used by update and delete aligned with the
                // rows.
                ShowWordList(DicLogic.WordList);
            }
        }
        /// <summary>フォームを読み込んだ時のイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDictionary_Load(object sender, EventArgs e)
        {
            // The form opens on the last row: the blank slot, or the last entry when the
            // dictionary is full.
            dgvWord.Rows[dgvWord.RowCount - 1].Selected = true;
        }
        /// <summary>フォームを閉じた時のイベント</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frmDictionary_FormClosing(object sender, FormClosingEventArgs e)
        {
            // 音声が再生中の場合
            if (Player.Playing)
            {
                // 音声を停止
                Player.Stop();
            }
            // 辞書のリストをファイルに書き込み
            DicLogic.WriteDictionaryFile(AT_1000.SoundLogic.CDefines.DictionaryFile);
        }
        /// <summary>登録できる文字か</summary>
        /// <returns>[true]: 登録可, [false]: 登録不可</returns>
        private bool CheckInputText()
        {
            // ContainSpecialChar fills this through ref with the offending characters, which are
            // then shown in the dialog.
            string ErrChr = "";
            // 単語がnullの場合
            if (textWord.Text.Equals(""))
            {
                // ダイアログ表示(単語を入力してください)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputWordNullError, Text, 0);
                // The word is checked for emptiness before any character test.
                return false;
            }
            // 読みがnullの場合
            if (textPronun.Text.Equals(""))
            {
                // ダイアログ表示(読みを入力してください)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunNullError, Text, 0);
                // From here on the reading has at least one character, so reading Text[0] and
                // Text[Length - 1] below is within range.
                return false;
            }
            // 読みの頭文字がスラッシュまたはハットの場合
            if (textPronun.Text[0].Equals('/') || textPronun.Text[0].Equals('^'))
            {
                // ダイアログ表示(読みは「/」から始めることはできません。)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextTopError, Text, 0);
                // Neither '/' nor '^' may start the reading.
                return false;
            }
            // 単語に、使用禁止文字が含まれる場合
            if (AT_1000.SoundLogic.CCommonLogic.ContainSpecialChar(textWord.Text, ref ErrChr))
            {
                // ダイアログ表示(単語に以下の文字は使用できません)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputWordSpecialCharError, ErrChr, Text, 0);
                // The special-character check runs before the full-width check, so its dialog can
                // name the characters that were rejected.
                return false;
            }
            // 単語が全角文字以外の場合
            if (!AT_1000.SoundLogic.CCommonLogic.IsFullChar(textWord.Text))
            {
                // ダイアログ表示(単語を入力してください)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputWordTextError, Text, 0);
                return false;
            }
            if (textWord.Text.Contains('　'))
            {
                // ダイアログ表示(単語を入力してください(空白を削除してください))
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputWordSpaceError, Text, 0);
                return false;
            }
            // 読みがひらがな、長音、アクセント、スラッシュ以外を含む場合
            if (!AT_1000.SoundLogic.CCommonLogic.IsPronunciation(textPronun.Text))
            {
                // ダイアログ表示(読みを入力してください)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextError, Text, 0);
                // IsPronunciation limits which characters the reading may contain, while the
                // checks below enforce its block structure.
                return false;
            }
            // 読み方を「/」ごとに区切った場合
            string[] Block = textPronun.Text.Split('/');
            // Split returns one more element than there are slashes. For example, "あ/い/う" gives 3
            // blocks, so at most 9 slashes fit under WordBlockMax of 10. The trailing-slash and
            // "//" cases are still counted here, because this check runs first.
            if (Block.Count() > WordBlockMax)
            {
                // ダイアログ表示(読みを入力してください)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextBlockError, Text, 0);
                return false;
            }
            if (textPronun.Text[textPronun.Text.Length - 1].Equals('/'))
            {
                // ダイアログ表示(読みの末尾に「/」が入ることはできません。)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextEndError, Text, 0);
                return false;
            }
            // "//" would produce an empty block between the two slashes.
            if (textPronun.Text.Contains("//"))
            {
                // ダイアログ表示(空のブロック「//」ができないように単語を登録してください)
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextEmptyBlockError, Text, 0);
                return false;
            }
            foreach (string block in Block)
            {
                // A block may hold at most WordBlockAccentMax (1) '^'. For example, "か^な^" is
                // rejected.
                if (block.Count(x => x.Equals('^')) > WordBlockAccentMax)
                {
                    // ダイアログ表示(アクセントの指定は１つにしてください
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextAccentError, Text, 0);
                    return false;
                }
                // After the checks above no block is empty. The length test guards block[0]
                // anyway.
                if (block.Length > 0)
                {
                    // An accent cannot start a block. For example, "かな/^た" fails on its second
                    // block, while "かな/た^" passes this check.
                    if (block[0].Equals('^'))
                    {
                        // ダイアログ表示(アクセントは各ブロックの頭文字に付けることはできません)
                        CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.Dictionary_InputPronunTextBlockTopError, Text, 0);
                        return false;
                    }
                }
            }
            return true;
        }
        /// <summary>選択以外のコントロールを押せなくする</summary>
        private void SetControlNonActive()
        {
            // The play button itself stays enabled and now shows the stop icon, so it acts as the
            // stop control.
            btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_停止;
            btnSave.Enabled = false;
            btnDelete.Enabled = false;
            btnReturn.Enabled = false;
            labPlay.Text = "停止";
            textPronun.Enabled = false;
            textWord.Enabled = false;
            cmbPart.Enabled = false;
            // Disabling the grid stops the selection, and with it the edit fields, from changing
            // during playback.
            dgvWord.Enabled = false;
        }
        /// <summary>選択以外のコントロールを押せるようにする</summary>
        private void SetControlActive()
        {
            btnPlay.BackgroundImage = global::SoundApp.Properties.Resources.AT1000メッセージ編集_音声操作_再生;
            btnSave.Enabled = true;
            // Delete comes back only for a real entry, the same rule dgvWord_SelectionChanged
            // uses. The accent and separator buttons are left to the reading box's focus events.
            if (dgvWord.SelectedRows.Count == 1 && dgvWord.SelectedRows[0].Index < DicLogic.WordList.Count)
            {
                btnDelete.Enabled = true;
            }
            btnReturn.Enabled = true;
            labPlay.Text = "再生";
            textPronun.Enabled = true;
            textWord.Enabled = true;
            cmbPart.Enabled = true;
            dgvWord.Enabled = true;
        }
    }
}
