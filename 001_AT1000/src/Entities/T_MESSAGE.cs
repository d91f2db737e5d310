/*
 * LINQ to SQL mapping of a message row keyed by MessageId. The channel number is a separate
 * column, and the line-group query joins on MessageChannelId, not on the key, to fetch
 * MessageChannelName.
 */
using System.Data.Linq.Mapping;

namespace AT_1000.Entities
{
    /// <summary>
    /// メッセージ表（t_Message）の行
    /// </summary>
    [Table(Name = "t_Message")]
    public class T_MESSAGE
    {
        [Column(IsPrimaryKey = true)] public int MessageId { get; set; }
        [Column] public int MessageChannelId { get; set; }
        [Column] public string MessageChannelName { get; set; }
        [Column] public string MessageChannelNamePBS { get; set; }
        [Column] public string WaveFile { get; set; }
        [Column] public int RecordLength { get; set; }
        [Column] public int ViewColor { get; set; }
        [Column] public int HoyaFlag { get; set; }
        [Column] public int UseFlag { get; set; }
        [Column] public int ExistFlag { get; set; }
        [Column] public int Format { get; set; }
        [Column] public int TelRecord { get; set; }
    }
}
