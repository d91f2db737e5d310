/*
 * Reads and edits day steps, the timed message-channel entries of a pattern within a group. The
 * table-wide Read and Write methods delegate to the inherited ReadTbl and WriteTbl. The Get,
 * Remove, Insert and Copy methods each build a fresh LINQ to SQL DataContext on the connection
 * given to the second constructor, and the editing ones submit at once. The parameterless
 * constructor leaves that connection null, so such an instance is meant only for the table-wide
 * methods.
 */
using AT_1000.Entities;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SQLite;
using System.Linq;

namespace AT_1000.Database
{
    /// <summary>
    /// 日課ステップ表データを扱う機能を提供します。
    /// Get/Remove/Insert/CopyはコンストラクタのSQLiteConnectionを使い、Read/Write〜Tblは自分で接続します。
    /// </summary>
    class CDbTable_DayStep : DbAccessBase
    {
        /// <summary>
        /// SQLiteへの接続
        /// </summary>
        private SQLiteConnection _Conn;

        #region コンストラクタ

        public CDbTable_DayStep()
            : base()
        {
        }

        /// <param name="conn">Database connection</param>
        public CDbTable_DayStep(SQLiteConnection conn)
            : base()
        {
            _Conn = conn;
        }

        #endregion

        /// <summary>
        /// 日課ステップ表の照会
        /// </summary>
        public bool ReadDayStepTbl(ref List<T_DAYSTEP> DayStepTbl, bool TempConnect = false)
        {
            return ReadTbl(ref DayStepTbl, TempConnect);
        }

        /// <summary>
        /// 日課ステップ表の書込み（全行置換え）
        /// </summary>
        public bool WriteDayStepTbl(List<T_DAYSTEP> DayStepTbl, bool TempConnect = false)
        {
            return WriteTbl(DayStepTbl, TempConnect);
        }

        /// <summary>
        /// 全ステップの取得
        /// </summary>
        public List<T_DAYSTEP> GetDayStepInfo()
        {
            // Returns every step of every group and pattern, in whatever order the database yields
            // them.
            return new DataContext(_Conn).GetTable<T_DAYSTEP>().ToList();
        }

        /// <summary>
        /// グループのステップの取得
        /// </summary>
        public List<T_DAYSTEP> GetDayStepInfo(int groupId)
        {
            // Sorting by pattern, then start hour and minute, brings each pattern's steps out
            // together in time order.
            return new DataContext(_Conn).GetTable<T_DAYSTEP>().Where(x => x.GroupId == groupId)
                       .OrderBy(x => x.PatternId).ThenBy(x => x.StartHour).ThenBy(x => x.StartMinute).ToList();
        }

        /// <summary>
        /// パターンのステップの取得
        /// </summary>
        public List<T_DAYSTEP> GetDayStepInfo(int groupId, int patternId)
        {
            return new DataContext(_Conn).GetTable<T_DAYSTEP>().Where(x => x.GroupId == groupId && x.PatternId == patternId)
                       .OrderBy(x => x.StartHour).ThenBy(x => x.StartMinute).ToList();
        }

        /// <summary>
        /// パターンのステップの削除
        /// </summary>
        public void RemoveStep(int groupId, int patternId)
        {
            DataContext dc = new DataContext(_Conn);
            Table<T_DAYSTEP> table = dc.GetTable<T_DAYSTEP>();
            // ToList runs the query first, so the delete set is fixed before it is queued; if no
            // step matches the group and pattern, nothing is queued and SubmitChanges writes
            // nothing.
            table.DeleteAllOnSubmit(table.Where(x => x.GroupId == groupId && x.PatternId == patternId).ToList());
            dc.SubmitChanges();
        }

        /// <summary>
        /// ステップの登録（開始時刻から、終了時刻も同じ時刻）
        /// </summary>
        /// <param name="hour">開始時</param>
        /// <param name="minute">開始分</param>
        /// <param name="messageChannel">出力チャネル</param>
        public void InsertStep(int groupId, int patternId, int hour, int minute, int messageChannel)
        {
            DataContext dc = new DataContext(_Conn);
            // The new row's end is set equal to its start; group, pattern, start hour and start
            // minute form its mapped primary key.
            dc.GetTable<T_DAYSTEP>().InsertOnSubmit(new T_DAYSTEP
            {
                GroupId = groupId,
                PatternId = patternId,
                StartHour = hour,
                StartMinute = minute,
                EndHour = hour,
                EndMinute = minute,
                MessageChannel = messageChannel
            });
            dc.SubmitChanges();
        }

        /// <summary>
        /// パターンのステップを別のパターンへ複写
        /// </summary>
        public void CopyStep(int groupId, int srcPatternId, int dstPatternId)
        {
            DataContext dc = new DataContext(_Conn);
            Table<T_DAYSTEP> table = dc.GetTable<T_DAYSTEP>();
            // ToList pulls the source rows into memory before Select, because LINQ to SQL refuses
            // to construct an entity type inside a translated query. Each copy is a new object, so
            // the tracked source rows stay unchanged. Steps already in the destination pattern are
            // kept, and a copy with the same start time as one of them shares its key.
            table.InsertAllOnSubmit(table.Where(x => x.GroupId == groupId && x.PatternId == srcPatternId).ToList()
                .Select(x => new T_DAYSTEP
                {
                    GroupId = groupId,
                    PatternId = dstPatternId,
                    StartHour = x.StartHour,
                    StartMinute = x.StartMinute,
                    EndHour = x.EndHour,
                    EndMinute = x.EndMinute,
                    MessageChannel = x.MessageChannel
                }).ToList());
            dc.SubmitChanges();
        }
    }
}
