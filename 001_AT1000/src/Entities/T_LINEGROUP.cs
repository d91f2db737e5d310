/*
 * Plain record, with no table mapping, holding a line's settings together with its group's name
 * and message channel. CDbTable_LineGroup fills it by matching property names to query columns. It
 * writes back only the int properties other than the message channel one, so renaming a property
 * changes which column it reads and writes.
 */
namespace AT_1000.Entities
{
    /// <summary>
    /// 回線表（t_Line）の行と、そのグループ名・メッセージ（t_Group, t_Message）
    /// </summary>
    public class T_LINEGROUP
    {
        public int LineId { get; set; }
        public int UseFlag { get; set; }
        public int GroupId { get; set; }
        public int BellCount { get; set; }
        public int TollSaver { get; set; }
        public int ParaTel { get; set; }
        public int ParaTelDeley { get; set; }
        public int BusyJudgCount { get; set; }
        public int BusyDetectMethod { get; set; }
        public int BellOnTime { get; set; }
        public int BellOffTime { get; set; }
        public int BellNoFixTime { get; set; }
        public int MessageDeley { get; set; }
        public int MessageDeleyTime { get; set; }
        public int NumberDisplay { get; set; }
        public int PrimaryResponse { get; set; }
        public int BusyToneCheck { get; set; }
        public int ReverseCheck { get; set; }
        public int SilentTime { get; set; }
        public int Cpc { get; set; }
        public int CpcDeley { get; set; }
        public int ConnectionType { get; set; }
        public int BusyOnDeley { get; set; }
        public int BusyOffDeley { get; set; }
        public int TalkEndDeley { get; set; }
        public int LineLevel { get; set; }
        public int BellLevelCheck { get; set; }
        public int DtCheck { get; set; }
        public int DtOnTime { get; set; }
        public int DtOffTime { get; set; }
        /// <summary>
        /// These three come from the joined group and message tables; GroupName and
        /// MessageChannelId also feed the group table when lines are written with WithGroup.
        /// </summary>
        public string GroupName { get; set; }
        public int MessageChannelId { get; set; }
        public string MessageChannelName { get; set; }
    }
}
