/*
 * LINQ to SQL mapping of an annual schedule rule. Seven columns form the key, so rules that differ
 * only in priority or pattern collide. IsMatch reads Priority to choose which date fields apply,
 * and MakeCalendars also uses it as the ranking.
 */
using System.Data.Linq.Mapping;

namespace AT_1000.Entities
{
    /// <summary>
    /// 年間スケジュール表（t_Year）の行
    /// </summary>
    [Table(Name = "t_Year")]
    public class T_YEAR
    {
        [Column(IsPrimaryKey = true)] public int GroupId { get; set; }
        [Column(IsPrimaryKey = true)] public int Year { get; set; }
        [Column(IsPrimaryKey = true)] public int Month { get; set; }
        [Column(IsPrimaryKey = true)] public int Day { get; set; }
        [Column(IsPrimaryKey = true)] public int WeekNum { get; set; }
        [Column(IsPrimaryKey = true)] public int Week { get; set; }
        [Column(IsPrimaryKey = true)] public int ScheduleType { get; set; }
        [Column] public int Priority { get; set; }
        [Column] public int PatternId { get; set; }
        [Column] public string Comment { get; set; }
    }
}
