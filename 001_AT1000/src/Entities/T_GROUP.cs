/*
 * LINQ to SQL mapping of a group row keyed by GroupId, holding its name and message channel.
 */
using System.Data.Linq.Mapping;

namespace AT_1000.Entities
{
    /// <summary>
    /// グループ表（t_Group）の行
    /// </summary>
    [Table(Name = "t_Group")]
    public class T_GROUP
    {
        [Column(IsPrimaryKey = true)] public int GroupId { get; set; }
        [Column] public string GroupName { get; set; }
        [Column] public int MessageChannelId { get; set; }
    }
}
