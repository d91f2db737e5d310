/*
 * LINQ to SQL mapping of a setting keyed by section and key name. GetHolidays asks for
 * Base/HolidayInLieu and turns substitute holidays on when any returned KeyValue is "1".
 */
using System.Data.Linq.Mapping;

namespace AT_1000.Entities
{
    /// <summary>
    /// 設定表（t_Setting）の行
    /// </summary>
    [Table(Name = "t_Setting")]
    public class T_SETTING
    {
        [Column(IsPrimaryKey = true)] public string Section { get; set; }
        [Column(IsPrimaryKey = true)] public string KeyName { get; set; }
        [Column] public string KeyValue { get; set; }
        [Column] public string DefaultValue { get; set; }
    }
}
