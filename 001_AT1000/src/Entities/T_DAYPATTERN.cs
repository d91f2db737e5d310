/*
 * LINQ to SQL mapping of a day pattern, keyed by group and pattern number, so the same pattern
 * number can exist separately in each group.
 */
using System.Data.Linq.Mapping;

namespace AT_1000.Entities
{
    /// <summary>
    /// 日課パターン表（t_Daypattern）の行
    /// </summary>
    [Table(Name = "t_Daypattern")]
    public class T_DAYPATTERN
    {
        [Column(IsPrimaryKey = true)] public int GroupId { get; set; }
        [Column(IsPrimaryKey = true)] public int PatternId { get; set; }
        [Column] public string PatternName { get; set; }
        [Column] public string PatternNamePBS { get; set; }
        [Column] public int StepFlag { get; set; }
        [Column] public int UseFlag { get; set; }
    }
}
