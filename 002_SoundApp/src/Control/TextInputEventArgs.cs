/*
 * Three EventArgs subclasses carry integer positions and counts for text input, copy and paste
 * events, and each constructor sets all of its public, mutable fields to zero.
 */
using System;
using System.Windows.Forms;

namespace SoundApp.Control
{
    // テキスト入力イベントの引数クラス
    public class TextInputEventArgs : System.EventArgs
    {
        // 入力位置からの位置差
        public int CharOffset;

        public TextInputEventArgs()
        {
            CharOffset = 0;
        }
    }

    // テキストコピーイベントの引数クラス
    public class TextCopyEventArgs : System.EventArgs
    {
        // 開始位置
        public int StartIndex;

        // コピー文字数
        public int CopyCharNum;

        /// <summary>
        /// Because both fields start at zero, an unfilled instance describes copying no characters
        /// from index 0.
        /// </summary>
        public TextCopyEventArgs()
        {
            StartIndex = 0;
            CopyCharNum = 0;
        }
    }

    // テキストペーストイベントの引数クラス
    public class TextPasteEventArgs : System.EventArgs
    {
        // 挿入位置
        public int InsertIndex;

        // 挿入文字数
        public int InsertCharNum;

        public TextPasteEventArgs()
        {
            InsertIndex = 0;
            InsertCharNum = 0;
        }
    }
}
