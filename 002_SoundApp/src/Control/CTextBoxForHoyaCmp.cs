/*
 * Provides a text box for entering the read-aloud sentence, with a picture strip above it that
 * shows the tags on the caret's row. Typed characters go through KeyPress, which allows only
 * full-width characters within the character limit. Pastes go through KeyDown and PasteText, which
 * replace each bad character with "？". TextChanged compares the text with PrevText to find where
 * the change begins and raises the input event, except while the SpeechText setter runs. On a
 * paste, assigning SelectedText raises the input event first and the paste event after it.
 * Painting and right-click handling convert character indexes to picture X positions through
 * GetCaretLineIndexes and GetCharX.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using AT_1000.SoundLogic;
using SoundApp.SoundLogic;

namespace SoundApp.Control
{
    /// <summary>
    /// 読上文章入力コントロール
    /// 上段のタグ余白ピクチャーに、カーソル行のタグ（ポーズ間隔マーク・アクセント強弱の範囲）を文字位置に合わせて表示する。
    /// 入力できるのは全角文字のみ。
    /// </summary>
    public partial class CTextBoxForHoyaCmp : UserControl
    {
        #region イベント

        /// <summary>読上文章を入力・削除した時（CursorIndex + CharOffset が変わった部分の先頭）</summary>
        public event EventHandler<TextInputEventArgs> SpeechTextInputEH;

        /// <summary>読上文章をコピー（切り取り）した時</summary>
        public event EventHandler<TextCopyEventArgs> SpeechTextCopyEH;

        /// <summary>読上文章を貼り付けた時（SpeechTextInputEH の後）</summary>
        public event EventHandler<TextPasteEventArgs> SpeechTextPasteEH;

        /// <summary>タグ余白ピクチャーを右クリックした時（位置は RightClickCharIndex）</summary>
        public event EventHandler<EventArgs> SpeechPictureRightClick;

        /// <summary>読上文章の選択範囲が変わった時</summary>
        public event EventHandler<EventArgs> SelectionChangedSpeechText;

        #endregion

        #region フィールド

        /// <summary>1行の文字数</summary>
        private int _CharNumByLine = 25;

        /// <summary>文字サイズ（ピクセル）</summary>
        private int _CharSize = 12;

        /// <summary>行数</summary>
        private int _LineNum = 100;

        /// <summary>ドラッグ＆ドロップを使うか</summary>
        private bool _Draging = false;

        /// <summary>右クリックしたタグ余白の文字位置</summary>
        private int _RightClickCharIndex = 0;

        /// <summary>表示中のタグリスト</summary>
        private CTagList TagList = null;

        /// <summary>前回の読上文章（変わった位置を求める）</summary>
        private string PrevText = "";

        /// <summary>前回の選択位置</summary>
        private int PrevSelectionStart = 0;

        /// <summary>前回の選択文字数</summary>
        private int PrevSelectionLength = 0;

        /// <summary>プログラムから文章を設定中（入力イベントを出さない）</summary>
        private bool Setting = false;

        #endregion

        #region プロパティ

        /// <summary>1行の文字数</summary>
        public int CharNumByLine
        {
            get { return this._CharNumByLine; }
            // Only GetOverCharNum reads this value, as one factor of the character limit; it does
            // not change how the text box wraps its lines.
            set { this._CharNumByLine = value; }
        }

        /// <summary>文字サイズ（ピクセル）</summary>
        public int CharSize
        {
            get { return this._CharSize; }
            set
            {
                this._CharSize = value;
                // The size is given in pixels, so 12 means 12-pixel glyphs; GetCharX reads
                // character positions from the text box, so later paints of the tag strip follow
                // the new font.
                this.txtSpeech.Font = new Font("ＭＳ ゴシック", value, FontStyle.Regular, GraphicsUnit.Pixel, ((byte)(128)));
            }
        }

        /// <summary>行数（入力できる文字数 = 1行の文字数 × 行数）</summary>
        public int LineNum
        {
            get { return this._LineNum; }
            // Only GetOverCharNum reads this value; the limit is this times CharNumByLine, e.g. 25
            // × 100 = 2500 characters, not counting line breaks.
            set { this._LineNum = value; }
        }

        /// <summary>ドラッグ＆ドロップを使うか</summary>
        public bool Draging
        {
            get { return this._Draging; }
            set
            {
                this._Draging = value;
                // The flag and the text box's AllowDrop always change together.
                this.txtSpeech.AllowDrop = value;
            }
        }

        /// <summary>編集できるか</summary>
        public bool EditEnable
        {
            get { return !this.txtSpeech.ReadOnly; }
            // KeyDown checks this before running the custom paste, so a read-only box ignores
            // Ctrl+V and Shift+Insert.
            set { this.txtSpeech.ReadOnly = !value; }
        }

        /// <summary>読上文章（改行は\r\n）</summary>
        public string SpeechText
        {
            get { return this.txtSpeech.Text; }
            set
            {
                // While Setting is true, TextChanged repaints the strip but raises no input event.
                this.Setting = true;
                this.txtSpeech.Text = value ?? "";
                // PrevText takes the new text, so the next user edit is compared against it rather
                // than against the text that was replaced.
                this.PrevText = this.txtSpeech.Text;
                this.Setting = false;
            }
        }

        /// <summary>カーソル位置（選択開始位置）</summary>
        public int CursorIndex
        {
            // Line breaks count as two characters ("\r\n") in this index, the same as in
            // SpeechText.
            get { return this.txtSpeech.SelectionStart; }
        }

        /// <summary>選択文字数</summary>
        public int SelectionLength
        {
            get { return this.txtSpeech.SelectionLength; }
        }

        /// <summary>右クリックしたタグ余白の文字位置</summary>
        public int RightClickCharIndex
        {
            get { return this._RightClickCharIndex; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>コンストラクタ</summary>
        public CTextBoxForHoyaCmp()
        {
            InitializeComponent();

            // 貼り付けは独自に行う（使用できない文字の置き換え、タグの貼り付け）ので標準のメニューは使わない
            this.txtSpeech.ContextMenu = new ContextMenu();
        }

        #endregion

        #region パブリックメソッド

        /// <summary>タグ余白ピクチャーにタグを表示する</summary>
        /// <param name="tag">タグリスト</param>
        public void DrawTagPicture(CTagList tag)
        {
            // Only the reference is kept; picTag_Paint reads it on each repaint, so later changes
            // to the list show up the next time the strip is invalidated.
            this.TagList = tag;
            this.picTag.Invalidate();
        }

        /// <summary>タグ余白ピクチャーを消す</summary>
        public void ClearTagPicture()
        {
            // With a null list, picTag_Paint returns at once and the strip is left blank.
            this.TagList = null;
            this.picTag.Invalidate();
        }

        /// <summary>カーソルを先頭行に移動する</summary>
        public void CursorSetTopLine()
        {
            this.txtSpeech.SelectionStart = 0;
            this.txtSpeech.SelectionLength = 0;
            this.txtSpeech.ScrollToCaret();
            // The strip shows only the caret's row, so moving the caret needs a repaint.
            this.picTag.Invalidate();
        }

        #endregion

        #region イベント処理

        /// <summary>キー押下（コピー・切り取り・貼り付け）</summary>
        private void txtSpeech_KeyDown(object sender, KeyEventArgs e)
        {
            // Ctrl+C, Ctrl+X and Ctrl+Insert raise the copy event only when text is selected. The
            // key is not suppressed, so the text box still copies or cuts. A cut then also fires
            // TextChanged, which raises the input event after the copy event.
            if (e.Control && (e.KeyCode == Keys.C || e.KeyCode == Keys.X || e.KeyCode == Keys.Insert))
            {
                if (this.txtSpeech.SelectionLength > 0)
                {
                    this.RaiseCopy();
                }
            }
            else if ((e.Control && e.KeyCode == Keys.V) || (e.Shift && e.KeyCode == Keys.Insert))
            {
                // Suppressing the key stops the text box's built-in paste, so only PasteText
                // inserts clipboard text.
                e.SuppressKeyPress = true;
                e.Handled = true;
                if (this.EditEnable)
                {
                    this.PasteText();
                }
            }
        }

        /// <summary>文字入力（全角文字のみ、文字数の上限）</summary>
        private void txtSpeech_KeyPress(object sender, KeyPressEventArgs e)
        {
            // バックスペース等の制御文字はそのまま
            if (char.IsControl(e.KeyChar) && e.KeyChar != '\r')
            {
                return;
            }

            // Enter skips the character checks below and meets only the limit check. Because that
            // check ignores line breaks, Enter with no selection is refused only when the text is
            // already over the limit.
            string Input = (e.KeyChar == '\r') ? "\r\n" : e.KeyChar.ToString();
            string ErrChr = "";

            if (e.KeyChar != '\r')
            {
                // ErrChr receives the offending character by ref for the message. This check runs
                // before the full-width check, so a special character gets its own message.
                if (CCommonLogic.ContainSpecialChar(Input, ref ErrChr))
                {
                    e.Handled = true;
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_InputTextSpecialCharError, ErrChr, "");
                    return;
                }
                if (!CCommonLogic.IsFullChar(Input))
                {
                    e.Handled = true;
                    CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_InputTextError, "");
                    return;
                }
            }

            // Over is the number of characters past the limit once the selection is replaced. With
            // a limit of 2500, a 2500-character text and no selection, typing one character gives
            // 1 and the key is dropped; with one character selected it gives 0 and the key is
            // accepted.
            int Over = this.GetOverCharNum(Input);
            if (Over > 0)
            {
                e.Handled = true;
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_InputTextCharNumOverError, Over.ToString(), "");
            }
        }

        /// <summary>文章変更（入力イベント）</summary>
        private void txtSpeech_TextChanged(object sender, EventArgs e)
        {
            string Text = this.txtSpeech.Text;

            if (!this.Setting)
            {
                // 変わった部分の先頭
                int Start = 0;
                // Finds the first index where old and new text differ, e.g. "あいう" → "あえう" gives 1;
                // a pure append stops at the old length.
                while (Start < Text.Length && Start < this.PrevText.Length && Text[Start] == this.PrevText[Start])
                {
                    Start++;
                }
                // PrevText is updated before the event, so a handler that reads SpeechText sees
                // the same text the next comparison will use.
                this.PrevText = Text;

                TextInputEventArgs Args = new TextInputEventArgs();
                // CharOffset is never positive, so CursorIndex + CharOffset gives the start of the
                // change. Typing at index 1 moves the caret to 2 with Start 1, giving −1. A
                // Backspace that removes index 1 leaves the caret and Start both at 1, giving 0.
                Args.CharOffset = Math.Min(Start, this.txtSpeech.SelectionStart) - this.txtSpeech.SelectionStart;
                if (this.SpeechTextInputEH != null)
                {
                    this.SpeechTextInputEH(this, Args);
                }
            }

            // The strip is repainted on every change, including text set by the program.
            this.picTag.Invalidate();
        }

        /// <summary>キー・マウス操作後（選択範囲変更）</summary>
        private void txtSpeech_SelectionCheck(object sender, EventArgs e)
        {
            // The comparison with the last stored selection means the repaint and the event happen
            // only when the start or length really changed.
            if (this.txtSpeech.SelectionStart != this.PrevSelectionStart || this.txtSpeech.SelectionLength != this.PrevSelectionLength)
            {
                this.PrevSelectionStart = this.txtSpeech.SelectionStart;
                this.PrevSelectionLength = this.txtSpeech.SelectionLength;
                this.picTag.Invalidate();
                if (this.SelectionChangedSpeechText != null)
                {
                    this.SelectionChangedSpeechText(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>タグ余白ピクチャー右クリック</summary>
        private void picTag_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
            {
                return;
            }

            // カーソル行の文字の境目のうち、クリック位置に最も近い位置
            int Best = -1;
            int BestDistance = int.MaxValue;
            // Checks each character boundary on the caret's row; the strict < keeps the earlier
            // index when two boundaries are the same distance from the click.
            foreach (int Index in this.GetCaretLineIndexes())
            {
                int Distance = Math.Abs(this.GetCharX(Index) - e.X);
                if (Distance < BestDistance)
                {
                    Best = Index;
                    BestDistance = Distance;
                }
            }
            // No boundary exists when the text is empty or the caret's row has no characters, so
            // no position is stored and no event is raised.
            if (Best < 0)
            {
                return;
            }

            // The index is stored before the event so the handler can read it through
            // RightClickCharIndex.
            this._RightClickCharIndex = Best;
            if (this.SpeechPictureRightClick != null)
            {
                this.SpeechPictureRightClick(this, EventArgs.Empty);
            }
        }

        /// <summary>タグ余白ピクチャー描画（カーソル行のタグ）</summary>
        private void picTag_Paint(object sender, PaintEventArgs e)
        {
            if (this.TagList == null || this.txtSpeech.TextLength == 0)
            {
                return;
            }

            // The indexes run from the row's first character to one past its last, so First and
            // Last are the edges of the visible row.
            int[] Indexes = this.GetCaretLineIndexes();
            if (Indexes.Length == 0)
            {
                return;
            }
            int First = Indexes.First();
            int Last = Indexes.Last();
            int Height = this.picTag.ClientSize.Height;

            foreach (CTagListElement Tag in this.TagList)
            {
                if (Tag.Tag == CTagListElement.VTML_TagSet.VTML_PAUSE)
                {
                    // A pause exactly at Last sits after the row's last character and is still
                    // drawn.
                    if (Tag.InsertIndex < First || Last < Tag.InsertIndex)
                    {
                        continue;
                    }
                    int X = this.GetCharX(Tag.InsertIndex);
                    Image Mark = GetPauseMark(Tag.PauseType);
                    if (Mark != null)
                    {
                        // The mark is a square as tall as the strip, centered on the boundary,
                        // with a blue line drawn over it.
                        e.Graphics.DrawImage(Mark, new Rectangle(X - Height / 2, 0, Height, Height));
                    }
                    e.Graphics.DrawLine(Pens.Blue, X, 0, X, Height);
                }
                else
                {
                    // Clips the range to the row, e.g. a tag 3..8 on a row 5..10 draws 5..8; a
                    // range that ends before the row or starts after it gives Start >= End and is
                    // skipped.
                    int Start = Math.Max(Tag.InsertIndex, First);
                    int End = Math.Min(Tag.EndIndex, Last);
                    if (Start >= End)
                    {
                        continue;
                    }
                    int X1 = this.GetCharX(Start);
                    int X2 = this.GetCharX(End);
                    // Levels above Standard are drawn in OrangeRed; every other level is drawn in
                    // SteelBlue.
                    Brush Color = (Tag.Value > (int)CTagListElement.AccentLevel.Standard) ? Brushes.OrangeRed : Brushes.SteelBlue;
                    // The bar is 3 pixels tall and starts 4 pixels above the bottom edge; Math.Max
                    // keeps it at least 1 pixel wide.
                    e.Graphics.FillRectangle(Color, X1, Height - 4, Math.Max(1, X2 - X1), 3);
                }
            }
        }

        #endregion

        #region プライベートメソッド

        /// <summary>コピーイベント</summary>
        private void RaiseCopy()
        {
            TextCopyEventArgs Args = new TextCopyEventArgs();
            // Start and length are the raw selection values, where a line break counts as two
            // characters.
            Args.StartIndex = this.txtSpeech.SelectionStart;
            Args.CopyCharNum = this.txtSpeech.SelectionLength;
            if (this.SpeechTextCopyEH != null)
            {
                this.SpeechTextCopyEH(this, Args);
            }
        }

        /// <summary>貼り付け（使用できない文字は「？」に置き換える）</summary>
        private void PasteText()
        {
            string Paste = Clipboard.GetText();
            if (string.IsNullOrEmpty(Paste))
            {
                return;
            }
            // Brings every line ending to "\r\n": "\r\n" is first turned into "\n" so it is not
            // doubled, e.g. "a\rb\nc" → "a\r\nb\r\nc".
            Paste = Paste.Replace("\r\n", "\n").Replace("\r", "\n").Replace("\n", "\r\n");

            // 使用できない文字の置き換え
            bool Replaced = false;
            // Splitting on line breaks lets every other character be checked while keeping the
            // breaks.
            string[] Lines = Paste.Split(new string[] { "\r\n" }, StringSplitOptions.None);
            for (int i = 0; i < Lines.Length; i++)
            {
                string ErrChr = "";
                string Line = "";
                foreach (char Chr in Lines[i])
                {
                    string s = Chr.ToString();
                    // Each bad character becomes one "？", so the paste length stays the same as
                    // the clipboard text after line endings are normalized.
                    if (CCommonLogic.ContainSpecialChar(s, ref ErrChr) || !CCommonLogic.IsFullChar(s))
                    {
                        s = "？";
                        Replaced = true;
                    }
                    Line += s;
                }
                Lines[i] = Line;
            }
            Paste = string.Join("\r\n", Lines);

            int Over = this.GetOverCharNum(Paste);
            // Over the limit, nothing is inserted at all; the paste is not cut down to fit.
            if (Over > 0)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_InputTextCharNumOverError, Over.ToString(), "");
                return;
            }
            // The replacement warning is shown, but the paste still goes ahead.
            if (Replaced)
            {
                CMessageDialog.ShowMessageDialog(CMessageDialog.DialogMessage.VoiceCreate_InputTextSpecialCharError, "");
            }

            int Start = this.txtSpeech.SelectionStart;
            // Assigning SelectedText replaces the selection and fires TextChanged, so the input
            // event is raised before the paste event below.
            this.txtSpeech.SelectedText = Paste;

            TextPasteEventArgs Args = new TextPasteEventArgs();
            Args.InsertIndex = Start;
            // Paste.Length counts each line break as two characters, the same way as the copy
            // event's CopyCharNum.
            Args.InsertCharNum = Paste.Length;
            if (this.SpeechTextPasteEH != null)
            {
                this.SpeechTextPasteEH(this, Args);
            }
        }

        /// <summary>入力後に上限を超える文字数（改行を除く、選択範囲は置き換わる）</summary>
        private int GetOverCharNum(string input)
        {
            // Builds the text as it would look after the selection is replaced by input, without
            // changing the box.
            string After = this.txtSpeech.Text.Remove(this.txtSpeech.SelectionStart, this.txtSpeech.SelectionLength).Insert(this.txtSpeech.SelectionStart, input);
            int Count = After.Replace("\r", "").Replace("\n", "").Length;
            // A negative result means there is still room; e.g. 2490 characters against a limit of
            // 2500 gives −10.
            return Count - (this._CharNumByLine * this._LineNum);
        }

        /// <summary>カーソル行の文字の境目の位置（行の先頭～行末）</summary>
        private int[] GetCaretLineIndexes()
        {
            string Text = this.txtSpeech.Text;
            if (Text.Length == 0)
            {
                return new int[0];
            }
            // A caret after the last character is treated as being on the last character's row.
            int Caret = Math.Min(this.txtSpeech.SelectionStart, Text.Length - 1);
            int Y = this.txtSpeech.GetPositionFromCharIndex(Caret).Y;

            // Collects every index on the same display row except line-break characters. For
            // "あいう\r\nえお" with the caret at 6, this gives 5 and 6.
            var Indexes = Enumerable.Range(0, Text.Length).Where(i => Text[i] != '\r' && Text[i] != '\n' && this.txtSpeech.GetPositionFromCharIndex(i).Y == Y).ToList();
            if (Indexes.Count == 0)
            {
                return new int[0];
            }
            // 行末の文字の後ろ
            Indexes.Add(Indexes.Last() + 1);
            return Indexes.ToArray();
        }

        /// <summary>文字の左端のX座標（タグ余白ピクチャーの座標）</summary>
        private int GetCharX(int index)
        {
            string Text = this.txtSpeech.Text;
            int X;
            if (index < Text.Length && Text[index] != '\r' && Text[index] != '\n')
            {
                // A normal character gives its own left edge.
                X = this.txtSpeech.GetPositionFromCharIndex(index).X;
            }
            else if (index > 0)
            {
                // 行末：前の文字の右端
                X = this.txtSpeech.GetPositionFromCharIndex(index - 1).X + TextRenderer.MeasureText(Text[index - 1].ToString(), this.txtSpeech.Font, Size.Empty, TextFormatFlags.NoPadding).Width;
            }
            else
            {
                // Index 0 with no character there, as in an empty text, maps to the left edge.
                X = 0;
            }
            // Moves from text-box coordinates to picture coordinates, e.g. Left 10 for the text
            // box and 4 for the picture turn X 20 into 26.
            return X + this.txtSpeech.Left - this.picTag.Left;
        }

        /// <summary>ポーズ間隔マーク（大・中・小）</summary>
        private static Image GetPauseMark(CTagListElement.PauseTypeList type)
        {
            switch (type)
            {
                // Any other pause type gives null, so picTag_Paint draws only the blue line.
                case CTagListElement.PauseTypeList.LONG: return global::SoundApp.Properties.Resources.AT1000メッセージ編集_ポーズ間隔1;
                case CTagListElement.PauseTypeList.MIDDLE: return global::SoundApp.Properties.Resources.AT1000メッセージ編集_ポーズ間隔2;
                case CTagListElement.PauseTypeList.SHORT: return global::SoundApp.Properties.Resources.AT1000メッセージ編集_ポーズ間隔3;
                default: return null;
            }
        }

        #endregion
    }
}
