/*
 * LINQ to SQL mapping of a holiday rule keyed by category, month and day. IsHoliday in the
 * schedule logic reads Day as a fixed date, an nth weekday, or otherwise an equinox day.
 */
using System.Data.Linq.Mapping;

namespace AT_1000.Entities
{
    /// <summary>
    /// 祝日表（T_Holiday）の行
    /// </summary>
    [Table(Name = "T_Holiday")]
    public class T_HOLIDAY
    {
        [Column(IsPrimaryKey = true)] public int Category { get; set; }
        [Column(IsPrimaryKey = true)] public int Month { get; set; }
        [Column(IsPrimaryKey = true)] public int Day { get; set; }
        [Column] public string Name { get; set; }
        [Column] public int NationalHolidayPattern { get; set; }
        [Column] public int MondayPattern { get; set; }
        [Column] public int SundayPattern { get; set; }
    }
}
