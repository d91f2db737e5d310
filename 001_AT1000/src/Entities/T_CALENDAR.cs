/*
 * LINQ to SQL mapping of one calendar day for one group, keyed by group, year, month and day.
 * NewCalendar sets WeekNum to (Day - 1) / 7 + 1 and Week to the weekday counted from Sunday = 1,
 * and MakeCalendars sets the group, priority and holiday flag.
 */
using System.Data.Linq.Mapping;

namespace AT_1000.Entities
{
    /// <summary>
    /// カレンダー表（t_Calendar）の行
    /// </summary>
    [Table(Name = "t_Calendar")]
    public class T_CALENDAR
    {
        [Column(IsPrimaryKey = true)] public int GroupId { get; set; }
        [Column(IsPrimaryKey = true)] public int Year { get; set; }
        [Column(IsPrimaryKey = true)] public int Month { get; set; }
        [Column(IsPrimaryKey = true)] public int Day { get; set; }
        [Column] public int WeekNum { get; set; }
        [Column] public int Week { get; set; }
        [Column] public int ScheduleType { get; set; }
        [Column] public int Priority { get; set; }
        [Column] public int HolidayFlag { get; set; }
        [Column] public int PatternId { get; set; }
        [Column] public string Comment { get; set; }
    }
}
