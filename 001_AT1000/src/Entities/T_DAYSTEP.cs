/*
 * LINQ to SQL mapping of one step in a day pattern, keyed by group, pattern, start hour and start
 * minute, so a pattern holds at most one step per start time; MessageChannel maps to the
 * MessageChannelId column.
 */
using System.Data.Linq.Mapping;

namespace AT_1000.Entities
{
    /// <summary>
    /// 日課ステップ表（t_Daystep）の行
    /// </summary>
    [Table(Name = "t_Daystep")]
    public class T_DAYSTEP
    {
        [Column(IsPrimaryKey = true)] public int GroupId { get; set; }
        [Column(IsPrimaryKey = true)] public int PatternId { get; set; }
        [Column(IsPrimaryKey = true)] public int StartHour { get; set; }
        [Column(IsPrimaryKey = true)] public int StartMinute { get; set; }
        [Column] public int EndHour { get; set; }
        [Column] public int EndMinute { get; set; }
        [Column(Name = "MessageChannelId")] public int MessageChannel { get; set; }
    }
}
