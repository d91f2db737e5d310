/*
 * LINQ to SQL mapping of the call transfer table, with one row per CallId key; the call number is
 * stored as text and the other settings as integers.
 */
using System.Data.Linq.Mapping;

namespace AT_1000.Entities
{
    /// <summary>
    /// 通報先表（t_CallTransfer）の行
    /// </summary>
    [Table(Name = "t_CallTransfer")]
    public class T_CALLTRANSFER
    {
        [Column(IsPrimaryKey = true)] public int CallId { get; set; }
        [Column] public int CallType { get; set; }
        [Column] public int LineType { get; set; }
        [Column] public int Enable { get; set; }
        [Column] public int PassNumberEnable { get; set; }
        [Column] public string CallNumber { get; set; }
    }
}
