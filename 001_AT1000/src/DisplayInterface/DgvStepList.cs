/*
 * Display row for one step of a pattern. Start and end are stored only as minute row indexes, and
 * StartTime and EndTime are formatted from them through Utility on every read, so they always
 * follow the current index values.
 */
using AT_1000.Share;

namespace AT_1000.DisplayInterface
{
    /// <summary>
    /// ステップ一覧の１行（１ステップ）の表示データ
    /// ステップは開始時刻から次のステップの開始時刻まで（最後のステップは24:00まで）続きます。
    /// </summary>
    public class DgvStepList
    {
        /// <summary>
        /// ステップ番号（1から）
        /// </summary>
        public int StepNo { get; set; }

        /// <summary>
        /// 開始時刻の行インデックス（0:00からの分）
        /// </summary>
        public int StartRowIndex { get; set; }

        /// <summary>
        /// 終了時刻の行インデックス（ステップに含まれる最後の分）
        /// </summary>
        public int EndRowIndex { get; set; }

        /// <summary>
        /// 開始時刻（H:mm）
        /// </summary>
        public string StartTime
        {
            get
            {
                int hour = 0;
                int minute = 0;
                // Hour and minute start at zero and are filled through the ref arguments before
                // they are formatted.
                Utility.RowIndexToHourMinute(this.StartRowIndex, ref hour, ref minute, TimeDiv.Start);
                return Utility.HourMinuteToTime(hour, minute);
            }
        }

        /// <summary>
        /// 終了時刻（H:mm、最後の分の次の時刻。1日の終わりは24:00）
        /// </summary>
        public string EndTime
        {
            get
            {
                int hour = 0;
                int minute = 0;
                // The TimeDiv argument lets an end index convert differently from a start index of
                // the same value.
                Utility.RowIndexToHourMinute(this.EndRowIndex, ref hour, ref minute, TimeDiv.End);
                return Utility.HourMinuteToTime(hour, minute);
            }
        }

        /// <summary>
        /// 応答メッセージ（チャネル、0は停止）
        /// </summary>
        public int MessageChannel { get; set; }

        /// <summary>
        /// 応答メッセージ名
        /// </summary>
        public string MessageName { get; set; }

        /// <summary>
        /// 表示色（0xRRGGBB）
        /// </summary>
        public int ViewColor { get; set; }
    }
}
