using System;
using System.Collections.Generic;
using System.Linq;
using AT_1000.Database;
using AT_1000.Entities;
using AT_1000.Logic;
using AT_1000.Share;
using Xunit;

namespace Tests
{
    /// <summary>
    /// スケジュール編集（年間スケジュールの登録とカレンダー表の作成、同梱データベースの一時コピー上）
    /// </summary>
    [Collection("db")]
    public class ScheduleTests
    {
        /// <summary>画面と同じ年間スケジュール行（曜日は DayOfWeekOrg：日曜=1～土曜=7）</summary>
        private static T_YEAR Year(Priority priority, ScheduleTypeValue type, int year, int month, int day, int week, int patternId)
        {
            // Priority and ScheduleType are stored as plain ints. Year, month and day are 0 for
            // weekly rules, and week is 0 for dated rules.
            return new T_YEAR { GroupId = 1, Priority = (int)priority, ScheduleType = (int)type, Year = year, Month = month, Day = day, Week = week, PatternId = patternId, Comment = string.Empty };
        }

        private static List<T_CALENDAR> ReadCalendar()
        {
            var tbl = new List<T_CALENDAR>();
            Assert.True(new CDbTable_Calendar().ReadCalendarTbl(ref tbl, false));
            // The calendar table may hold rows for several groups. Only group 1 is checked.
            return tbl.Where(x => x.GroupId == 1).ToList();
        }

        [Fact]
        public void SaveYears_WeeklyRules_PutPatternOnThoseWeekdays_AndMarkPatternUsed()
        {
            using (new TestDb())
            {
                // 画面で「毎週 月曜日」「毎週 火曜日」にパターン5を設定して登録
                var years = new List<T_YEAR>
                {
                    Year(Priority.SCHEDULE_WEEKLY, ScheduleTypeValue.SCHEDULE_WEEKLY, 0, 0, 0, (int)DayOfWeekOrg.MONDAY, 5),
                    Year(Priority.SCHEDULE_WEEKLY, ScheduleTypeValue.SCHEDULE_WEEKLY, 0, 0, 0, (int)DayOfWeekOrg.TUESDAY, 5),
                };
                var logic = new CScheduleEditLogic();
                Assert.True(logic.SaveYears(1, years, false), logic.ErrorMessage);

                var saved = new List<T_YEAR>();
                Assert.True(new CDbTable_Year().ReadYearTbl(ref saved, false));
                Assert.Equal(2, saved.Count);

                List<T_CALENDAR> cal = ReadCalendar();
                // After a save, group 1 has exactly MAX_CALENDAR_DAY_SIZE calendar rows.
                Assert.Equal(AT_1000.Base.ProgramBase.MAX_CALENDAR_DAY_SIZE, cal.Count);
                // Holiday rows are left out of the check, and only the first 60 working days are
                // compared.
                foreach (T_CALENDAR c in cal.Where(x => x.HolidayFlag == 0).Take(60))
                {
                    DayOfWeek dow = new DateTime(c.Year, c.Month, c.Day).DayOfWeek;
                    bool assigned = dow == DayOfWeek.Monday || dow == DayOfWeek.Tuesday;
                    // Days matched by no rule get pattern 0.
                    Assert.Equal(assigned ? 5 : 0, c.PatternId);
                }

                var patterns = new List<T_DAYPATTERN>();
                Assert.True(new CDbTable_DayPattern().ReadDayPatternTbl(ref patterns, false));
                // Only pattern 5 may be flagged as used. Every other pattern must have UseFlag 0.
                Assert.Equal(new[] { 5 }, patterns.Where(x => x.UseFlag == 1).Select(x => x.PatternId).ToArray());
            }
        }

        [Fact]
        public void SaveYears_SpecificDateBeatsWeeklyRule()
        {
            using (new TestDb())
            {
                // The first day of next month, so the chosen Monday always lies after today.
                DateTime start = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1).AddMonths(1);
                // Seven consecutive days always contain exactly one Monday, so First never throws.
                DateTime monday = Enumerable.Range(0, 7).Select(i => start.AddDays(i)).First(d => d.DayOfWeek == DayOfWeek.Monday);
                var years = new List<T_YEAR>
                {
                    Year(Priority.SCHEDULE_WEEKLY, ScheduleTypeValue.SCHEDULE_WEEKLY, 0, 0, 0, (int)DayOfWeekOrg.MONDAY, 1),
                    Year(Priority.SPECIFIC_DATE_ONE_DAY, ScheduleTypeValue.SPECIFIC_DATE, monday.Year, monday.Month, monday.Day, 0, 2),
                };
                Assert.True(new CScheduleEditLogic().SaveYears(1, years, false));

                List<T_CALENDAR> cal = ReadCalendar();
                T_CALENDAR special = cal.Single(x => x.Year == monday.Year && x.Month == monday.Month && x.Day == monday.Day);
                DateTime next = monday.AddDays(7);
                // One week later only the weekly rule applies, so the dated rule must not spread
                // to other Mondays.
                T_CALENDAR weekly = cal.Single(x => x.Year == next.Year && x.Month == next.Month && x.Day == next.Day);
                Assert.Equal(2, special.PatternId);
                // The calendar row records the priority of the rule that won.
                Assert.Equal((int)Priority.SPECIFIC_DATE_ONE_DAY, special.Priority);
                Assert.Equal(1, weekly.PatternId);
            }
        }
    }
}
