/*
 * Appends one event log entry as a tab-separated line to a per-day file in the PC log folder. It
 * creates the folder first and writes in Shift_JIS.
 */
using System;
using System.IO;
using System.Text;

namespace AT_1000.Base
{
    /// <summary>
    /// イベントログファイル（Logフォルダ）への書込み
    /// </summary>
    public class CLogFile
    {
        /// <summary>
        /// イベントログを日毎のファイル（EventLogyyyyMMdd.log）に1行追記します。
        /// </summary>
        /// <param name="tEventLog">イベントログ</param>
        public void WriteLog(stEventLog tEventLog)
        {
            Directory.CreateDirectory(ProgramBase._PcLogPath);
            // The date in the file name comes from the entry's own timestamp, not the clock, so
            // each entry lands in the file for the day it carries.
            string file = Path.Combine(ProgramBase._PcLogPath, string.Format("EventLog{0:yyyyMMdd}.log", tEventLog.LogDateTime));
            // Code is written as four uppercase hex digits, e.g. 26 becomes 001A.
            string line = string.Join("\t", tEventLog.LogDateTime.ToString("yyyy/MM/dd HH:mm:ss"), ((LogType)tEventLog.Type).ToString(),
                                      tEventLog.Code.ToString("X4"), tEventLog.SubCode, tEventLog.Message, tEventLog.Notes);
            File.AppendAllText(file, line + Environment.NewLine, Encoding.GetEncoding("Shift_JIS"));
        }
    }
}
