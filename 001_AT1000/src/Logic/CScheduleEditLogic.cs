/*
 * Turns holiday rules and per-group annual schedule rules into calendar rows, one per day.
 * GetHolidays expands the holiday table over a date range and can add substitute holidays.
 * MakeCalendars walks the days and gives each one the pattern of its highest-priority matching
 * rule. CreateCalendars and SaveYears wrap these steps with database reads and writes: each reads
 * a table whole, swaps out one group's rows, and writes the whole list back. ErrorMessage is set
 * only on SaveYears' failure paths.
 */
using AT_1000.Database;
using AT_1000.Entities;
using AT_1000.Share;
using System;
using System.Collections.Generic;
using System.Linq;

namespace AT_1000.Logic
{
    /// <summary>
    /// スケジュール編集ロジック：祝日表と年間スケジュール表からカレンダー表（日毎の日課パターン）を作成します。
    /// </summary>
    public class CScheduleEditLogic
    {
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage { get; private set; } = string.Empty;

        /// <summary>
        /// 期間中の祝日（振替休日を含む）を求めます。休日廃止(Abolition)の日は除きます。
        /// </summary>
        /// <param name="from">開始日</param>
        /// <param name="to">終了日</param>
        /// <param name="tempConnect">一時データベース(True)</param>
        /// <returns>祝日のカレンダー行（GroupIdは0）</returns>
        public List<T_CALENDAR> GetHolidays(DateTime from, DateTime to, bool tempConnect)
        {
            var holidayTbl = new List<T_HOLIDAY>();
            var setTbl = new List<T_SETTING>();
            new CDbTable_Holiday().ReadHolidayTbl(ref holidayTbl, tempConnect);
            new CDbTable_Setting().ReadSystemSetting(ref setTbl, "Base", "HolidayInLieu", tempConnect);
            // If a read returns nothing, the holiday list stays empty and the flag stays off.
            bool inLieu = setTbl.Any(x => x.KeyValue == "1");

            var ret = new List<T_CALENDAR>();
            // Both ends are inclusive and compared by date only, so a time of day on from or to
            // has no effect.
            for (DateTime d = from.Date; d <= to.Date; d = d.AddDays(1))
            {
                T_HOLIDAY hol = holidayTbl.FirstOrDefault(x => IsHoliday(x, d) && x.Category != (int)Common.Holiday.Abolition);
                // A day counts as a holiday only if some non-abolition row matches it and no
                // abolition row does; when several rows match, the first in table order supplies
                // the pattern and name.
                if (hol != null && !holidayTbl.Any(x => IsHoliday(x, d) && x.Category == (int)Common.Holiday.Abolition))
                {
                    ret.Add(NewCalendar(d, (int)ScheduleTypeValue.HOLIDAY, hol.NationalHolidayPattern, hol.Name));
                }
            }
            if (inLieu)
            {
                // 日曜の祝日の次の祝日でない日を振替休日とする
                foreach (T_CALENDAR sun in ret.Where(x => new DateTime(x.Year, x.Month, x.Day).DayOfWeek == DayOfWeek.Sunday).ToList())
                {
                    // The Sunday rows were copied with ToList because substitutes are appended to
                    // ret inside this loop; the substitutes added here are not checked again as
                    // Sundays.
                    DateTime d = new DateTime(sun.Year, sun.Month, sun.Day).AddDays(1);
                    // This skips days already in ret, including substitutes added for earlier
                    // Sundays; for example, a Sunday holiday followed by holidays on Monday and
                    // Tuesday yields Wednesday.
                    while (ret.Any(x => x.Year == d.Year && x.Month == d.Month && x.Day == d.Day))
                    {
                        d = d.AddDays(1);
                    }
                    // A substitute falling after the range end is dropped; an accepted one reuses
                    // the Sunday holiday's pattern.
                    if (d <= to.Date)
                    {
                        ret.Add(NewCalendar(d, (int)ScheduleTypeValue.COMPENSATION_HOLIDAY, sun.PatternId, "振替休日"));
                    }
                }
            }
            // Sorting puts the appended substitutes back into date order.
            return ret.OrderBy(x => x.Year).ThenBy(x => x.Month).ThenBy(x => x.Day).ToList();
        }

        /// <summary>
        /// グループのカレンダー表を開始日から MAX_CALENDAR_DAY_SIZE 日分作り直します。
        /// 日毎に、当てはまる年間スケジュールのうち優先順位(Priority)の最も高いもののパターンを割り付けます。
        /// </summary>
        /// <param name="groupId">グループＩＤ</param>
        /// <param name="start">開始日</param>
        /// <param name="holidays">GetHolidaysの祝日</param>
        /// <param name="tempConnect">一時データベース(True)</param>
        public void CreateCalendars(int groupId, DateTime start, List<T_CALENDAR> holidays, bool tempConnect)
        {
            var yearTbl = new List<T_YEAR>();
            var calendarTbl = new List<T_CALENDAR>();
            var dbCal = new CDbTable_Calendar();
            new CDbTable_Year().ReadYearTbl(ref yearTbl, tempConnect);
            dbCal.ReadCalendarTbl(ref calendarTbl, tempConnect);

            // All rows of the group are dropped, including days before start, and refilled from
            // start; other groups' rows are written back unchanged.
            calendarTbl.RemoveAll(x => x.GroupId == groupId);
            calendarTbl.AddRange(MakeCalendars(groupId, start, AT_1000.Base.ProgramBase.MAX_CALENDAR_DAY_SIZE, yearTbl.Where(x => x.GroupId == groupId).ToList(), holidays));
            dbCal.WriteCalendarTbl(calendarTbl, tempConnect);
        }

        /// <summary>
        /// 年間スケジュールから開始日から指定日数分のカレンダー行を作成します（データベースは読み書きしません）。
        /// </summary>
        /// <param name="groupId">グループＩＤ</param>
        /// <param name="start">開始日</param>
        /// <param name="days">日数</param>
        /// <param name="years">グループの年間スケジュール</param>
        /// <param name="holidays">GetHolidaysの祝日</param>
        /// <returns>カレンダー行</returns>
        public List<T_CALENDAR> MakeCalendars(int groupId, DateTime start, int days, List<T_YEAR> years, List<T_CALENDAR> holidays)
        {
            // OrderByDescending is stable, so rules with equal priority keep their list order, and
            // the first match below is the highest-priority matching rule.
            var rules = years.OrderByDescending(x => x.Priority).ToList();
            var ret = new List<T_CALENDAR>();
            for (int i = 0; i < days; i++)
            {
                DateTime d = start.Date.AddDays(i);
                T_CALENDAR hol = holidays.FirstOrDefault(x => x.Year == d.Year && x.Month == d.Month && x.Day == d.Day);
                // Example: a day matched by two rules takes the one with the larger Priority
                // value.
                T_YEAR rule = rules.FirstOrDefault(x => IsMatch(x, d, hol != null));
                // With no matching rule, the day gets NOTHING and pattern 0. The holiday row
                // supplies only the comment and the flag; its own pattern is not used here.
                T_CALENDAR cal = NewCalendar(d, rule == null ? (int)ScheduleTypeValue.NOTHING : rule.ScheduleType, rule == null ? 0 : rule.PatternId, hol == null ? string.Empty : hol.Comment);
                cal.GroupId = groupId;
                cal.Priority = rule == null ? (int)Priority.NOTHING : rule.Priority;
                cal.HolidayFlag = hol == null ? 0 : 1;
                ret.Add(cal);
            }
            return ret;
        }

        /// <summary>
        /// グループの年間スケジュールを置き換えて登録し、日課パターンの使用フラグを更新して、
        /// カレンダー表を当月１日から作り直します。
        /// </summary>
        /// <param name="groupId">グループＩＤ</param>
        /// <param name="years">グループの年間スケジュール</param>
        /// <param name="tempConnect">一時データベース(True)</param>
        /// <returns>正常(True)以外(False)</returns>
        public bool SaveYears(int groupId, List<T_YEAR> years, bool tempConnect)
        {
            var yearTbl = new List<T_YEAR>();
            var dbYear = new CDbTable_Year();
            if (!dbYear.ReadYearTbl(ref yearTbl, tempConnect))
            {
                ErrorMessage = dbYear.ErrorMessage;
                return false;
            }
            // The group's old rules are kept aside so that their patterns' use flags can be
            // cleared below.
            List<T_YEAR> before = yearTbl.Where(x => x.GroupId == groupId).ToList();
            yearTbl.RemoveAll(x => x.GroupId == groupId);
            yearTbl.AddRange(years);
            if (!dbYear.WriteYearTbl(yearTbl, tempConnect))
            {
                ErrorMessage = dbYear.ErrorMessage;
                return false;
            }

            // 外したパターンの使用フラグを落としてから、割り付けたパターンの使用フラグを立てる
            var db = new CSqLite();
            if (!db.Open(tempConnect))
            {
                ErrorMessage = db.ErrorMessage;
                return false;
            }
            var dbPattern = new CDbTable_DayPattern(db.Conn);
            // Clearing the old set before setting the new one means a pattern used in both lists
            // ends up with its flag set.
            dbPattern.UpdateUseFlag(before, false);
            dbPattern.UpdateUseFlag(years, true);
            db.Close(true);

            // 期間はデータ書込み(CDataAccess.ScheduleSetExport)と同じ
            DateTime sDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The range runs from the first of this month to the last day of the same month ten
            // years later: AddYears(10) and AddMonths(1) land on the first of the following month,
            // and AddDays(-1) steps back one day.
            DateTime eDate = sDate.AddYears(10).AddMonths(1).AddDays(-1);
            // Holidays stop at eDate while CreateCalendars builds MAX_CALENDAR_DAY_SIZE days, so
            // any days built past eDate carry no holiday.
            CreateCalendars(groupId, sDate, GetHolidays(sDate, eDate, tempConnect), tempConnect);
            return true;
        }

        /// <summary>
        /// 年間スケジュールの規則が日付に当てはまるか
        /// </summary>
        private static bool IsMatch(T_YEAR rule, DateTime d, bool isHoliday)
        {
            // Priority also serves as the rule kind, so a rule matches only when its Priority is
            // one of these cases; any other value never matches.
            switch ((Priority)rule.Priority)
            {
                // 曜日は DayOfWeekOrg（日曜=1～土曜=7）
                case Priority.SCHEDULE_WEEKLY:
                    return rule.Week == (int)d.DayOfWeek + 1;
                case Priority.SCHEDULE_MONTHLY:
                    // WeekNum counts whole weeks from the 1st: days 1 to 7 give 1 and days 8 to 14
                    // give 2, so the 15th gives 3 and matches a rule for the third such weekday.
                    return rule.Week == (int)d.DayOfWeek + 1 && rule.WeekNum == (d.Day - 1) / 7 + 1;
                case Priority.HOLIDAY:
                    // Any day in the holidays list matches, whatever the rule's date fields hold.
                    return isHoliday;
                case Priority.SPECIFIC_DATE_MONTHLY:
                    return rule.Day == d.Day;
                case Priority.SPECIFIC_DATE_YEARLY:
                    return rule.Month == d.Month && rule.Day == d.Day;
                case Priority.SPECIFIC_DATE_ONE_DAY:
                    return rule.Year == d.Year && rule.Month == d.Month && rule.Day == d.Day;
                default:
                    return false;
            }
        }

        /// <summary>
        /// 祝日表の行が日付に当てはまるか（固定日・第n曜日・春分/秋分の日(日付0)）
        /// </summary>
        private static bool IsHoliday(T_HOLIDAY hol, DateTime d)
        {
            // The month must match first; then Day is read as a fixed date, as an nth weekday
            // decoded by Utility, or otherwise as the equinox day Utility computes for that year
            // and month.
            if (hol.Month != d.Month)
            {
                return false;
            }
            if (Utility.IsFixedDate(hol.Day))
            {
                return hol.Day == d.Day;
            }
            if (Utility.IsVariableDate(hol.Day))
            {
                return Utility.GetDateFromWeek(d.Year, d.Month, Utility.DayToWeekNum(hol.Day), Utility.DayToDayOfWeek(hol.Day)) == d.Day;
            }
            return Utility.GetEquinoxDay(d.Year, d.Month) == d.Day;
        }

        /// <summary>
        /// カレンダー行の作成
        /// </summary>
        private static T_CALENDAR NewCalendar(DateTime d, int scheduleType, int patternId, string comment)
        {
            // GroupId, Priority and HolidayFlag stay 0 here, so GetHolidays rows carry group 0,
            // and MakeCalendars sets these fields itself.
            return new T_CALENDAR
            {
                Year = d.Year,
                Month = d.Month,
                Day = d.Day,
                WeekNum = (d.Day - 1) / 7 + 1,
                Week = (int)d.DayOfWeek + 1,
                ScheduleType = scheduleType,
                PatternId = patternId,
                Comment = comment
            };
        }
    }
}
