/*
 * Describes one entry of a VTML tag list: which tag it is, whether it inserts at a point, opens or
 * closes a span, its numeric value, the text indexes it applies to, and a pause style. Each
 * constructor overload accepts only its own group of tags and fills all six fields for them.
 * Passed any other tag, an overload leaves every field at its default, which reads as VTML_ACCENT,
 * INSERT, value 0, indexes 0 and pause LONG. The same seven span tags are accepted as OPEN by the
 * four-argument overload and as CLOSE by the two-argument one.
 */
using System;

namespace AT_1000.SoundLogic
{
    /// <summary>
    /// タグリスト１要素に必要な情報とコンストラクタ定義
    /// </summary>
    public class CTagListElement
    {
        /// <summary>数値無し：計算により求める </summary>
        public const int NON_VALUE = -1;

        /// <summary>
        /// All six fields are ints or enums, so a field-by-field copy shares nothing with its
        /// source.
        /// </summary>
        public CTagListElement.VTML_TagSet Tag;
        public CTagListElement.VTML_TagType Type;
        public int Value;
        /// <summary>
        /// For point tags and CLOSE tags both indexes hold the same position; only OPEN tags set a
        /// separate end.
        /// </summary>
        public int InsertIndex;
        public int EndIndex;
        public CTagListElement.PauseTypeList PauseType;

        #region Constractors
        /// <summary>
        /// VTMLコンパイルされたプロジェクトを生成する場合に用いる
        /// ※文字列の挿入や削除で、開始位置や長さが変わる可能性がある場合に使用すること。
        /// </summary>
        public CTagListElement(CTagListElement tag)
        {
            // Copies every field, including Type and PauseType, so an element of any kind can be
            // duplicated and the copy edited independently.
            this.Tag = tag.Tag;
            this.Type = tag.Type;
            this.Value = tag.Value;
            this.InsertIndex = tag.InsertIndex;
            this.EndIndex = tag.EndIndex;
            this.PauseType = tag.PauseType;
        }

        /// <summary>
        /// VTMLコンパイルされたプロジェクトを生成する場合に用いる
        /// ※文字列の挿入や削除で、インデックスが変わる可能性がない場合に使用すること。
        /// </summary>
        public CTagListElement(CTagListElement.VTML_TagSet tag, int value, int insert_index, int end_index)
        {
            // Only the seven span tags are accepted. For example, (VTML_SPEED, 120, 3, 10) gives
            // an OPEN element covering indexes 3 to 10 with value 120 and pause NON.
            switch (tag) {
            case CTagListElement.VTML_TagSet.VTML_ACCENT:
            case CTagListElement.VTML_TagSet.VTML_PHONEME:
            case CTagListElement.VTML_TagSet.VTML_PITCH:
            case CTagListElement.VTML_TagSet.VTML_SAYAS:
            case CTagListElement.VTML_TagSet.VTML_SPEED:
            case CTagListElement.VTML_TagSet.VTML_SUB:
            case CTagListElement.VTML_TagSet.VTML_VOLUME:
                this.Tag = tag;
                this.Type = CTagListElement.VTML_TagType.OPEN;
                this.Value = value;
                this.InsertIndex = insert_index;
                this.EndIndex = end_index;
                this.PauseType = CTagListElement.PauseTypeList.NON;
                break;
            default:
                /* 該当なし */
                break;
            }
        }

        /// <summary>
        /// ユーザによる指定（オプションあり不可視タグ）の場合に用いる。
        /// </summary>
        public CTagListElement(CTagListElement.VTML_TagSet tag, int value, int insert_index)
        {
            // Point tags get an EndIndex equal to InsertIndex. VTML_PAUSE is not in this list and
            // needs the overload that takes a pause style.
            switch (tag) {
            case CTagListElement.VTML_TagSet.VTML_BREAK:
            case CTagListElement.VTML_TagSet.VTML_SENTEND:
            case CTagListElement.VTML_TagSet.VTML_NUMBER:
            case CTagListElement.VTML_TagSet.ACCENT_MARK:
            case CTagListElement.VTML_TagSet.BREAK_MARK:
                this.Tag = tag;
                this.Type = CTagListElement.VTML_TagType.INSERT;
                this.Value = value;
                this.InsertIndex = insert_index;
                this.EndIndex = insert_index;
                this.PauseType = CTagListElement.PauseTypeList.NON;
                break;
            default:
                /* 該当なし */
                break;
            }
        }

        /// <summary>ユーザによる指定（オプションあり可視タグ）の場合に用いる</summary>
        public CTagListElement(CTagListElement.VTML_TagSet tag, int value, int insert_index, CTagListElement.PauseTypeList pause_type)
        {
            // Any tag other than VTML_PAUSE leaves the element at its defaults. The pause_type
            // argument is stored as given, NON included.
            if (tag == CTagListElement.VTML_TagSet.VTML_PAUSE) {
                this.Tag = tag;
                this.Type = CTagListElement.VTML_TagType.INSERT;
                this.Value = value;
                this.InsertIndex = insert_index;
                this.EndIndex = insert_index;
                this.PauseType = pause_type;
            }
        }

        /// <summary>
        /// ユーザによる指定（オプションなし）の場合に用いる。
        /// </summary>
        public CTagListElement(CTagListElement.VTML_TagSet tag, int insert_index)
        {
            // Accepts the same seven tags as the OPEN overload. The result carries NON_VALUE
            // instead of a value, and both indexes equal insert_index.
            switch (tag) {
            case CTagListElement.VTML_TagSet.VTML_ACCENT:
            case CTagListElement.VTML_TagSet.VTML_PHONEME:
            case CTagListElement.VTML_TagSet.VTML_PITCH:
            case CTagListElement.VTML_TagSet.VTML_SAYAS:
            case CTagListElement.VTML_TagSet.VTML_SPEED:
            case CTagListElement.VTML_TagSet.VTML_SUB:
            case CTagListElement.VTML_TagSet.VTML_VOLUME:
                this.Tag = tag;
                this.Type = CTagListElement.VTML_TagType.CLOSE;
                this.Value = CTagListElement.NON_VALUE;
                this.InsertIndex = insert_index;
                this.EndIndex = insert_index;
                this.PauseType = CTagListElement.PauseTypeList.NON;
                break;
            default:
                /* 該当なし */
                break;
            }
        }
        #endregion

        public enum VTML_TagSet
        {
            /* *
             * 暗黙値が確定しているタグ
             */
            VTML_ACCENT,
            VTML_BREAK,
            VTML_PAUSE,
            VTML_PHONEME,
            VTML_PITCH,
            VTML_SAYAS,
            VTML_SENTEND,
            VTML_SPEED,
            VTML_SUB,
            VTML_VOLUME,

            /* *
             * 暗黙値が確定していないタグ
             */
            VTML_NUMBER,

            /* *
             * 自動付与タグ記号（Restore未実施）
             */
            ACCENT_MARK,
            BREAK_MARK,
        }
        /* *
         * 指定種別
         */
        public enum VTML_TagType
        {
            /// <summary>
            /// No constructor in this class sets DELETE. INSERT, as the first member, is also what
            /// an element built from an unaccepted tag reports.
            /// </summary>
            INSERT,
            OPEN,
            CLOSE,
            DELETE,
        }

        /* *
         * アクセント指定の値
         */
        public enum AccentLevel
        {
            /// <summary>
            /// Accent values skip 6; no member maps to it.
            /// </summary>
            Strongest = 8,
            Stronger  = 7,
            Standard  = 5,
            Weeker    = 4,
            Weekest   = 3,
        }

        /* *
         * ポーズの種類を表す指定値
         */
        public enum PauseTypeList
        {
            LONG = 0,     /* 長ポーズの指示 STYLE=0 */
            MIDDLE = 1,     /* 中ポーズの指示 STYLE=1 */
            SHORT = 2,     /* 短ポーズの指示 STYLE=2 */
            /// <summary>
            /// Every overload except the pause and copy ones stores NON.
            /// </summary>
            NON = 3,     /* ImMAX8タグ、Break挿入以外 */
        }
    }
}
