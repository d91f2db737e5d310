/*
 * Holds shared lookup tables and limits. A static constructor fills seven dictionaries that map
 * schedule, priority, year-filter, week-number and weekday keys to Japanese display labels or
 * format strings. The remaining fields are fixed colours, counts and bounds. Every table is filled
 * once, before the first access to any member of Const, and nothing here changes the tables
 * afterwards.
 */
using System.Collections.Generic;
using System.Drawing;

namespace AT_1000.Share
{
    public static class Const
    {
        /// <summary>
        /// C# runs the static field initializers below before this body, so each dictionary already
        /// exists when Add is called. Add throws on a repeated key, so each key may appear only
        /// once per table.
        /// </summary>
        static Const()
        {
            DayOfWeekDictionary.Add(DayOfWeekOrg.SUNDAY, "日曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.MONDAY, "月曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.TUESDAY, "火曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.WEDNESDAY, "水曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.THURSDAY, "木曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.FRIDAY, "金曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.SATURDAY, "土曜日");
            // The last two entries are grouped ranges, Monday to Friday and Monday to Saturday,
            // keyed alongside the single days.
            DayOfWeekDictionary.Add(DayOfWeekOrg.WEEKDAY, "月曜日～金曜日");
            DayOfWeekDictionary.Add(DayOfWeekOrg.WEEKDAY_AND_SATURDAY, "月曜日～土曜日");

            // Week ordinals 1 to 5 map to full-width-digit labels. There is no entry for 6, so
            // indexing with 6 throws KeyNotFoundException.
            WeekNumDictionary.Add(1, "第１");
            WeekNumDictionary.Add(2, "第２");
            WeekNumDictionary.Add(3, "第３");
            WeekNumDictionary.Add(4, "第４");
            WeekNumDictionary.Add(5, "第５");

            SpecificDateTypeDictionary.Add(Priority.SPECIFIC_DATE_ONE_DAY, "選択範囲");
            SpecificDateTypeDictionary.Add(Priority.SPECIFIC_DATE_YEARLY, "毎年");
            SpecificDateTypeDictionary.Add(Priority.SPECIFIC_DATE_MONTHLY, "毎月");

            ScheduleTypeDictionary.Add(Priority.SCHEDULE_WEEKLY, "曜日");
            ScheduleTypeDictionary.Add(Priority.SCHEDULE_MONTHLY, "変動日");
            ScheduleTypeDictionary.Add(Priority.HOLIDAY, "祝日");
            // The specific-date label is keyed by SPECIFIC_DATE_MONTHLY, so the yearly and one-day
            // priorities have no entry in this table.
            ScheduleTypeDictionary.Add(Priority.SPECIFIC_DATE_MONTHLY, "特定日");

            YearConditionDictionary.Add(YearCondition.ALL, "全てを表示");
            YearConditionDictionary.Add(YearCondition.SCHEDULE_WEEKLY, "曜日を表示");
            YearConditionDictionary.Add(YearCondition.SCHEDULE_MONTHLY, "変動日を表示");
            YearConditionDictionary.Add(YearCondition.HOLIDAY, "祝日を表示");
            YearConditionDictionary.Add(YearCondition.SPECIFIC_DATE, "特定日を表示");

            // Reassigns a fresh dictionary over the one made by the field initializer, so only the
            // entries added here remain.
            DisplayScheduleTypeDictionary = new Dictionary<Priority, string>();
            DisplayScheduleTypeDictionary.Add(Priority.SCHEDULE_WEEKLY, "毎週　{0}曜日");
            DisplayScheduleTypeDictionary.Add(Priority.SCHEDULE_MONTHLY, "第{0}　{1}曜日");
            DisplayScheduleTypeDictionary.Add(Priority.HOLIDAY, "祝日");
            DisplayScheduleTypeDictionary.Add(Priority.SPECIFIC_DATE_MONTHLY, "毎月　{0}日");
            DisplayScheduleTypeDictionary.Add(Priority.SPECIFIC_DATE_YEARLY, "毎年　{0}月{1}日");
            DisplayScheduleTypeDictionary.Add(Priority.SPECIFIC_DATE_ONE_DAY, "{0}年{1}月{2}日");

            // Weekday numbers here run from 1 for Sunday to 7 for Saturday, one higher than
            // System.DayOfWeek, which starts Sunday at 0.
            DisplayDayOfWeekDictionary = new Dictionary<int, string>();
            DisplayDayOfWeekDictionary.Add(1, "日");
            DisplayDayOfWeekDictionary.Add(2, "月");
            DisplayDayOfWeekDictionary.Add(3, "火");
            DisplayDayOfWeekDictionary.Add(4, "水");
            DisplayDayOfWeekDictionary.Add(5, "木");
            DisplayDayOfWeekDictionary.Add(6, "金");
            DisplayDayOfWeekDictionary.Add(7, "土");
        }

        public static Dictionary<DayOfWeekOrg, string> DayOfWeekDictionary = new Dictionary<DayOfWeekOrg, string>();
        public static Dictionary<int, string> WeekNumDictionary = new Dictionary<int, string>();
        public static Dictionary<Priority, string> SpecificDateTypeDictionary = new Dictionary<Priority, string>();
        public static Dictionary<Priority, string> ScheduleTypeDictionary = new Dictionary<Priority, string>();
        public static Dictionary<YearCondition, string> YearConditionDictionary = new Dictionary<YearCondition, string>();
        public static Dictionary<Priority, string> DisplayScheduleTypeDictionary = new Dictionary<Priority, string>();
        public static Dictionary<int, string> DisplayDayOfWeekDictionary = new Dictionary<int, string>();
        public static Color VariableDateBackColor = Color.FromArgb(248, 248, 182);
        public const string TIME_FORMAT = "00:00";
        public const int STEP_CNT = 25;
        public const int PATTERNLIST_ROW_CNT = 1440;
        /// <summary>
        /// Two reserved message channel ids: 0 for stop and -1 for unset.
        /// </summary>
        public const int MESSAGE_CHANNEL_ID_STOP=0;
        public const int MESSAGE_CHANNEL_ID_UNSET = -1;

        public const int YEAR_MIN = 1900;
        public const int YEAR_MAX = 2099;
        public const int DAY_VARIABLE_START = 41;
        public const int DAY_VARIABLE_LAST = 87;
        public const int DAY_EQUINOX = 35;
        public const int DAY_NATIONAL_HOLIDAY = 36;
        public const int MONTH_NATIONAL_HOLIDAY = 13;
        public const int REGISTRABLE_YEAR_COUNT = 10;
        public const int PATTERN_CNT = 20;
        public const string DAY_PATTERN_MESSAGE_STOP = "停止";
        public const int DAY_PATTERN_ID_STOP = 0;

    }
}
