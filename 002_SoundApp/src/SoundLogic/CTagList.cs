/*
 * Holds the tags of a read-aloud sentence as a list, and AddTag stores its arguments as given. The
 * control paints from this list, and the synthesis logic edits it and builds markup from it.
 */
using System.Collections.Generic;
using AT_1000.SoundLogic;

namespace SoundApp.SoundLogic
{
    /// <summary>
    /// 読上文章のVTMLタグリスト
    /// </summary>
    public class CTagList : List<CTagListElement>
    {
        /// <summary>
        /// タグを追加する（文章ファイルから読んだ値をそのまま格納する）
        /// </summary>
        /// <param name="tag">タグ種別</param>
        /// <param name="type">指定種別</param>
        /// <param name="value">タグの値（無しは-1）</param>
        /// <param name="insertIndex">挿入位置（文字インデックス）</param>
        /// <param name="endIndex">終了位置（無しは-1）</param>
        /// <param name="pauseType">ポーズの種類</param>
        public void AddTag(CTagListElement.VTML_TagSet tag, CTagListElement.VTML_TagType type, int value, int insertIndex, int endIndex, CTagListElement.PauseTypeList pauseType)
        {
            CTagListElement Element = new CTagListElement(tag, value, insertIndex, endIndex);

            // コンストラクタはタグ種別ごとに既定値を決めるので、指定値で上書きする
            Element.Tag = tag;
            Element.Type = type;
            Element.Value = value;
            Element.InsertIndex = insertIndex;
            Element.EndIndex = endIndex;
            Element.PauseType = pauseType;

            // No check for duplicates or overlaps is made here; UpdateTag, DeleteTag and PasteTag
            // remove those themselves.
            this.Add(Element);
        }
    }
}
