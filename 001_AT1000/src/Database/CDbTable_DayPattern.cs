/*
 * Keeps the t_Daypattern rows that describe each group's day patterns. Some methods find, rename
 * and flag patterns through LINQ to SQL on a SQLiteConnection given to the constructor, with their
 * work wrapped in the base class's MethodTryCatch. Two methods instead open their own CSqLite
 * connection and ignore that shared connection. ReadDayPatternTbl loads the whole table, and
 * WriteDayPatternTbl replaces it inside a single transaction. The flag methods use other data to
 * set the pattern rows: the years that refer to a pattern set UseFlag, and the step settings set
 * StepFlag.
 */
using AT_1000.Base;
using AT_1000.Entities;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Data.SQLite;
using System.Diagnostics;
using System.Linq;

namespace AT_1000.Database
{
    /// <summary>
    /// ErrorMessage is filled only by the methods that open their own CSqLite. The LINQ methods on
    /// _Conn do not set it.
    /// </summary>
    public class CDbTable_DayPattern : clsBase
    {
        /// <summary>
        /// INSERT文（t_Daypatternへ出力ステップパターンのデータの格納）
        /// </summary>
        private const string SQL_INSERT_DAYPATTERN = @"INSERT INTO ""{0}"" (""{1}"", ""{2}"", ""{3}"", ""{4}"", ""{5}"", ""{6}"") " +
                                                     @"VALUES (:p01, :p02, :p03, :p04, :p05, :p06)";

        /// <summary>
        /// SQLiteへの接続
        /// </summary>
        private SQLiteConnection _Conn;

        #region プロパティ

        /// <summary>
        /// Database error message
        /// </summary>
        public string ErrorMessage { get { return "サーバがメンテナンス中の可能性があります。" + "\n" + "しばらく経ってから操作するか、" + "管理者に連絡してください。" + "\n" + _ErrorMessage; } }

        #endregion

        #region メンバ変数

        /// <summary>
        /// Error message
        /// </summary>
        private string _ErrorMessage = string.Empty;
        #endregion

        #region コンストラクタ

        /// <summary>
        /// Constructor
        /// </summary>
        public CDbTable_DayPattern()
            : base()
        {

        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="conn">Database connection</param>
        public CDbTable_DayPattern(SQLiteConnection conn)
            : base()
        {
            // This connection is used by Find, UpdateUseFlag, GetPatternInfo, UpdatePatternName
            // and UpdateStepFlag. It stays null with the parameterless constructor.
            _Conn = conn;
        }

        #endregion

        #region 日パターン設定

        #region GetPattern

        /// <summary>
        /// Get pattern
        /// </summary>
        /// <param name="groupId">Group id</param>
        public List<T_DAYPATTERN> Find(int groupId)
        {
            // ret starts as an empty list, so that list is what returns if the assignment inside
            // the lambda is never reached.
            var ret = new List<T_DAYPATTERN>();

            MethodTryCatch(() =>
            {
                DataContext dc = new DataContext(_Conn);
                // The query returns every pattern of the group, ordered by PatternId.
                ret = dc.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == groupId).OrderBy(x => x.PatternId).ToList();
            });

            return ret;
        }

        /// <summary>
        /// Update used patterns.
        /// </summary>
        /// <param name="targetYears">Target years.</param>
        public void UpdateUseFlag(List<T_YEAR> targetYears, bool isUsed)
        {
            // The stopwatch and counter only feed the timing line written to the console after
            // SubmitChanges.
            var sw = new Stopwatch();
            sw.Start();
            int cnt = 0;
            MethodTryCatch(() =>
            {
                // Distinct pattern ids used by the given years. For example, years with PatternId
                // 3, 3 and 5 give {3, 5}.
                var targetYearPatterns = targetYears.Select(x => x.PatternId).Distinct().ToList();

                DataContext dc = new DataContext(_Conn);
                // Only patterns in the GroupId of the first entry of targetYears are scanned. The
                // years are assumed to belong to one group.
                foreach (var p in
                  dc.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == targetYears.Select(y => y.GroupId).FirstOrDefault()))
                {
                    // The membership test runs in memory on each loaded row. With {3, 5}, patterns
                    // 3 and 5 get UseFlag 1 when isUsed is true and 0 otherwise, and cnt becomes
                    // 2.
                    if (targetYearPatterns.Contains(p.PatternId))
                    {
                        p.UseFlag = isUsed ? 1 : 0;
                        cnt++;
                    }
                }

                // The DataContext tracks the loaded rows, so SubmitChanges writes back only the
                // UseFlag values changed in the loop.
                dc.SubmitChanges();
                Console.WriteLine("DayPattern_UpdateUseFlag(" + cnt + "):" + sw.Elapsed.ToString());
            });
        }

        /// <summary>
        /// Get pattern info.
        /// </summary>
        /// <param name="groupId">Group id.</param>
        /// <param name="patternId">Pattern id.</param>
        /// <returns>Pattern info.</returns>
        public T_DAYPATTERN GetPatternInfo(int groupId, int patternId)
        {
            // FirstOrDefault overwrites ret with null when no row matches, so callers get null
            // rather than this empty entity in that case.
            var ret = new T_DAYPATTERN();
            MethodTryCatch(() =>
            {
                DataContext dc = new DataContext(_Conn);
                //SQL Loggingの機能追加
                dc.Log = Console.Out;
                ret = dc.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == groupId && x.PatternId == patternId)
                        .ToList()
                        .FirstOrDefault();
            });

            return ret;
        }

        /// <summary>
        /// Get pattern info.
        /// </summary>
        /// <returns>Pattern info.</returns>
        public List<T_DAYPATTERN> GetPatternInfo(int groupId)
        {
            var ret = new List<T_DAYPATTERN>();
            MethodTryCatch(() =>
            {
                DataContext dc = new DataContext(_Conn);
                //SQL Loggingの機能追加
                dc.Log = Console.Out;
                // This overload returns all patterns of the group in no set order.
                ret = dc.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == groupId).ToList();
            });

            return ret;
        }

        /// <summary>
        /// Update pattern name.
        /// </summary>
        /// <param name="groupId">Group id.</param>
        /// <param name="patternId">Pattern id.</param>
        /// <param name="patternName">Pattern name.</param>
        public void UpdatePatternName(int groupId, int patternId, string patternName)
        {
            MethodTryCatch(() =>
            {
                DataContext dc = new DataContext(_Conn);
                // The group and pattern ids normally identify one row. Every matching row is
                // renamed, and the change is persisted by SubmitChanges.
                foreach (var p in
                    dc.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == groupId && x.PatternId == patternId))
                {
                    p.PatternName = patternName;
                }

                dc.SubmitChanges();
            });
        }
        #endregion

        /// <summary>
        /// 日パターンのステップの設定値の取得
        /// </summary>
        /// <param name="groupId">グループＩＤ</param>
        /// <param name="patternId">パターンＩＤ</param>
        /// <param name="dayStepPattern">ステップの設定値</param>
        public void UpdateStepFlag(int groupId, int patternId, List<T_DAYSTEP> dayStepPattern)
        {
            MethodTryCatch(() =>
            {
                // StepFlag becomes ON if at least one step has a non-zero MessageChannel. For
                // example, channels 0, 0 and 2 give ON. An empty step list gives OFF.
                AT_1000.Share.Flag flag = AT_1000.Share.Flag.OFF;

                // ステップに１つでも出力チャネルの設定がある場合はStepFlagをONにする
                if (dayStepPattern.Where(x => x.MessageChannel != 0).Count() != 0)
                {
                    flag = AT_1000.Share.Flag.ON;
                }
                else
                {
                    flag = AT_1000.Share.Flag.OFF;
                }

                DataContext dc = new DataContext(_Conn);

                // The flag is applied to the matching pattern rows through change tracking and
                // saved by SubmitChanges.
                foreach (var p in dc.GetTable<T_DAYPATTERN>().Where(x => x.GroupId == groupId && x.PatternId == patternId))
                {
                    p.StepFlag = (int)flag;
                }

                dc.SubmitChanges();
            }
          );
        }

        /// <summary>
        /// ReadDayPatternTbl
        /// </summary>
        /// <param name="DayPatternTbl"></param>
        /// <param name="TempConnect"></param>
        /// <returns></returns>
        public bool ReadDayPatternTbl(ref List<T_DAYPATTERN> DayPatternTbl, bool TempConnect = false)
        {
            // The ref list is reset first, so a caller gets an empty list if the open fails.
            DayPatternTbl = new List<T_DAYPATTERN>();

            //自分でConnect
            CSqLite Db = new CSqLite();

            //Databaseに接続（トランザクション開始前はOpenを対象とする）
            if (!Db.Open(TempConnect))
            {
                _ErrorMessage = Db.ErrorMessage;

                return false;
            }


            try
            {
                DataContext dc = new DataContext(Db.Conn);

                //SQL Loggingの機能追加
                dc.Log = Console.Out;

                // The whole table is loaded on this method's own connection and returned.
                DayPatternTbl = dc.GetTable<T_DAYPATTERN>().OrderBy(x => x.GroupId).OrderBy(x => x.PatternId).ToList();

            }
            catch (Exception ex)
            {

                // The exception text is appended to the connection's message. The connection is
                // closed before returning false.
                this._ErrorMessage = Db.ErrorMessage + ex.ToString();
                Db.Close(true);
                return false;

            }

            Db.Close(true);

            return true;

        }

        /// <summary>
        /// WriteDayPatternTbl
        /// </summary>
        /// <param name="DayPatternTbl"></param>
        /// <param name="TempConnect"></param>
        /// <returns></returns>
        public bool WriteDayPatternTbl(List<T_DAYPATTERN> DayPatternTbl, bool TempConnect = false)
        {
            // Parameter Object
            CSqLite.stParameter param = default(CSqLite.stParameter);

            string sql = string.Empty;	//SQL
            // ret decides between commit and rollback at the end, so a failed delete or insert
            // undoes the whole replacement.
            bool ret = true;			// 戻り値

            //自分でConnect
            CSqLite Db = new CSqLite();

            //Databaseに接続（トランザクション開始前はOpenを対象とする）
            if (!Db.Open(TempConnect))
            {
                _ErrorMessage = Db.ErrorMessage;
                return false;
            }

            // The delete and all inserts share this transaction. Without it, a failed insert would
            // leave the table emptied or half filled.
            if (!Db.StartTransaction())
            {
                _ErrorMessage = Db.ErrorMessage;
                Db.Close(true);
                return false;
            }

            try
            {
                //t_Daypattern テーブルの削除
                if (!Db.ExecNonQuery(string.Format(@"DELETE FROM ""{0}""", "t_Daypattern")))
                {
                    _ErrorMessage = Db.ErrorMessage;
                    ret = false;
                }

                if (ret)
                {
                    //t_Daypatternへのデータ設定
                    param.Type = new System.Data.DbType[]{
                           System.Data.DbType.Int32,
                          System.Data.DbType.Int32,
                          System.Data.DbType.String,
                          System.Data.DbType.String,
                          System.Data.DbType.Int32,
                          System.Data.DbType.Int32
                          };

                    // The Type and Size entries line up by position with :p01..:p06.
                    param.Size = new int[] {
                            4,
                            4,
                            20,
                            20,
                            4,
                            4
                        };

                    param.Direction = new System.Data.ParameterDirection[]{
                                                System.Data.ParameterDirection.Input,
                                                System.Data.ParameterDirection.Input,
                                                System.Data.ParameterDirection.Input,
                                                System.Data.ParameterDirection.Input,
                        System.Data.ParameterDirection.Input,
                        System.Data.ParameterDirection.Input
                            };

                    // Rows are inserted in GroupId order. The first failed insert stops the loop
                    // and leads to a rollback.
                    foreach (T_DAYPATTERN d in DayPatternTbl.OrderBy(x => x.GroupId))
                    {

                        // The value order GroupId, PatternId, PatternName, PatternNamePBS,
                        // StepFlag and UseFlag must match the column names passed to the template
                        // on the next line.
                        param.Value = new object[] { d.GroupId, d.PatternId, d.PatternName, d.PatternNamePBS, d.StepFlag, d.UseFlag };
                        sql = string.Format(SQL_INSERT_DAYPATTERN, "t_Daypattern", "GroupId", "PatternId", "PatternName", "PatternNamePBS", "StepFlag", "UseFlag");

                        //SQLを実行（パラメータあり）
                        if (!Db.ExecNonQuery(sql, param))
                        {
                            _ErrorMessage = Db.ErrorMessage;
                            ret = false;
                            break;
                        }

                    }

                }
            }
            catch (Exception ex)
            {

                // ret is forced to false on an exception, so the branch below rolls back the
                // delete and any inserts before closing.
                ret = false;
                this._ErrorMessage = Db.ErrorMessage + ex.ToString();

                //結果によりコミット/ロールバックを発行
                if (ret == true)
                {
                    Db.Commit();
                }
                else
                {
                    _ErrorMessage = Db.ErrorMessage;
                    Db.Rollback();
                }

                Db.Close(true);
                return false;

            }

            //結果によりコミット/ロールバックを発行
            if (ret == true)
            {
                // The commit runs only when the delete and every insert succeeded.
                Db.Commit();
            }
            else
            {
                _ErrorMessage = Db.ErrorMessage;
                Db.Rollback();
            }

            Db.Close(true);

            return ret;

        }

        #endregion

    }
}
