namespace AT_1000.DisplayInterface
{
    /// <summary>
    /// パターン時刻表の１行（１分）の表示データ
    /// </summary>
    public class DgvPatternList
    {
        /// <summary>
        /// 行インデックス（0:00からの分、0～1439）
        /// </summary>
        public int RowIndex { get; set; }

        /// <summary>
        /// この時刻を含むステップのindex（ステップリストのindex）
        /// </summary>
        public int StepIndex { get; set; }

        /// <summary>
        /// この時刻の応答メッセージ（チャネル）
        /// </summary>
        public int MessageChannel { get; set; }

        /// <summary>
        /// この時刻の表示色（0xRRGGBB）
        /// </summary>
        public int ViewColor { get; set; }
    }
}
