/*
 * Reads and updates rows of the t_CallTransfer table through a CSqLite connection, reporting
 * success as a bool and keeping the last failure text in ErrorMessage. The constructor decides who
 * owns the connection. With the parameterless constructor each call opens its own CSqLite, and
 * write calls wrap their work in their own transaction that they commit or roll back before
 * closing. With the CSqLite constructor every call runs on the caller's connection and never
 * opens, commits, rolls back or closes it, so the caller controls the transaction. Reads go
 * through LINQ to SQL, and writes use a parameterised UPDATE built from one shared template.
 */
using AT_1000.Entities;
using System.Collections.Generic;
using System.Linq;
using System;
using System.Data;
using System.Data.Linq;
using System.Windows.Forms;

namespace AT_1000.Database
{
    internal class CDbTable_CallTransfer
    {

        /// <summary>
        /// Template for every write. {0} is the table and {1}..{5} are the SET columns, while {6}
        /// is the WHERE key column. :p01..:p06 bind by position to param.Value, so the value arrays
        /// must list the five SET values in column order and the key last. For example, Format with
        /// "t_CallTransfer", "CallType", …, "CallId" gives UPDATE "t_CallTransfer" SET "CallType" =
        /// :p01, … WHERE "CallId" = :p06.
        /// </summary>
        private const string SQL_UPDATE_CALL_TRANSFER = @"UPDATE ""{0}"" SET ""{1}"" = :p01, ""{2}"" = :p02, ""{3}"" = :p03, ""{4}"" = :p04, ""{5}"" = :p05 " +
                                                        @" WHERE ""{6}"" = :p06";

        #region フィールド

        /// <summary>
        /// database connection instance
        /// </summary>
        private CSqLite _Db;

        /// <summary>
        /// Last error message when an exception occurs
        /// </summary>
        public string ErrorMessage
        {
            // Holds the text from the last failed open, transaction start or statement. It is not
            // cleared by later successful calls.
            get { return _ErrorMessage; }
        }

        /// <summary>
        /// Connection mode with Database
        /// </summary>
        private bool _ConnectMode = true;

        /// <summary>
        /// Error message
        /// </summary>
        private string _ErrorMessage = string.Empty;

        #endregion

        #region 生成子

        /// <summary>
        /// Constructor
        /// </summary>
        public CDbTable_CallTransfer()
        {
            // True means each public method creates, opens and closes its own CSqLite in _Db and
            // handles commit and rollback itself.
            _ConnectMode = true;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="db">Database connection</param>
        public CDbTable_CallTransfer(CSqLite db)
        {
            // False means _Db is the caller's open connection, and the methods leave its
            // transaction and lifetime to the caller.
            _ConnectMode = false;

            //データベース接続を取得
            _Db = db;
        }

        #endregion

        #region publicメソッド

        /// <summary>
        /// Call Transfer Table read
        /// </summary>
        /// <param name="callTransTbl">Call Transfer Table</param>
        /// <param name="TempConnect">Provisional connection with the database</param>
        /// <returns>True：Success、False：Failure</returns>
        public bool ReadCallTransferTbl(ref List<T_CALLTRANSFER> callTransTbl, bool TempConnect = false)
        {
            // ret is never set to false in this method. Only a failed open returns false, and a
            // query exception leaves the method as an exception.
            bool ret = true;

            if (_ConnectMode)
            {
                // In self-connect mode _Db is replaced on every call, so a connection from an
                // earlier call is not reused.
                _Db = new CSqLite();

                //Databaseに接続（トランザクション開始前はOpenを対象とする）
                if (!_Db.Open(TempConnect))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
            }

            // The DataContext uses whatever connection _Db holds, whether it was opened here or
            // supplied by the caller.
            DataContext dc = new DataContext(_Db.Conn);

            //SQL Loggingの機能追加
            dc.Log = Console.Out;

            // The query runs here because of ToList, and the rows come back ordered by CallId. The
            // list passed in by ref is replaced, not appended to.
            callTransTbl = dc.GetTable<T_CALLTRANSFER>().OrderBy(x => x.CallId).ToList();

            if (_ConnectMode)
            {
                // The connection is closed only when this method opened it. A caller-supplied
                // connection stays open.
                _Db.Close(true);
            }

            return ret;
        }

        /// <summary>
        /// Call Transfer Table read
        /// </summary>
        /// <param name="callTransTbl">Call Transfer Table</param>
        /// <param name="id">Identification number</param>
        /// <returns>True：Success、False：Failure</returns>
        public bool ReadCallTransferTbl(ref List<T_CALLTRANSFER> callTransTbl, int id)
        {
            // This read behaves like the overload above, but it always opens with Open(false) and
            // has no temporary-connect option.
            bool ret = true;

            if (_ConnectMode)
            {
                _Db = new CSqLite();

                //Databaseに接続（トランザクション開始前はOpenを対象とする）
                if (!_Db.Open(false))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
            }

            DataContext dc = new DataContext(_Db.Conn);

            //SQL Loggingの機能追加
            dc.Log = Console.Out;

            // Rows are filtered to one CallId and left unordered. When nothing matches, the list
            // comes back empty and the method still returns true.
            callTransTbl = dc.GetTable<T_CALLTRANSFER>().Where(x => x.CallId == id).ToList();

            if (_ConnectMode)
            {
                _Db.Close(true);
            }

            return ret;
        }

        /// <summary>
        /// Call Transfer Table Write
        /// </summary>
        /// <param name="id">Identification number</param>
        /// <param name="type">Type</param>
        /// <param name="lineType">Line Type</param>
        /// <param name="enable">Enable</param>
        /// <param name="passNumberEnable">Pass Number Enable</param>
        /// <param name="callNumber">CallNumber</param>
        /// <returns>True：Success、False：Failure</returns>
        public bool WriteCallTransferTbl(int id, int type, int lineType, int enable, int passNumberEnable, string callNumber)
        {
            // ret tracks whether the UPDATE succeeded. In self-connect mode it picks commit or
            // rollback.
            bool ret = true;			// 戻り値

            // Parameter Object
            CSqLite.stParameter param = default(CSqLite.stParameter);

            if (_ConnectMode)
            {
                // In self-connect mode the transaction must start before the UPDATE so the result
                // can be committed or rolled back. If the start fails, the connection is closed
                // and no SQL runs.
                _Db = new CSqLite();

                if (!_Db.Open(false))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }

                if (!_Db.StartTransaction())
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Close(true);
                    return false;
                }
            }

            //Create Parameter
            param.Type = new DbType[]{DbType.Int32,
                                      DbType.Int32,
                                      DbType.Int32,
                                      DbType.Int32,
                                      DbType.String,
                                      DbType.Int32};

            // Type, Size and Value are parallel arrays indexed by parameter position, matching
            // :p01..:p06.
            param.Size = new int[] { 4, 1, 1, 1, 80, 4 };

            param.Direction = new ParameterDirection[]{ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input};

            // The value order must follow SQL_UPDATE_CALL_TRANSFER: CallType, LineType, Enable,
            // PassNumberEnable and CallNumber for the SET clause, then id for the WHERE key.
            param.Value = new object[] { type, lineType, enable, passNumberEnable, callNumber, id };
            string sql = string.Format(SQL_UPDATE_CALL_TRANSFER, "t_CallTransfer", "CallType", "LineType", "Enable", "PassNumberEnable", "CallNumber", "CallId");

            //SQLを実行（パラメータあり）
            if (!_Db.ExecNonQuery(sql, param))
            {
                // On failure, ret drives a rollback in self-connect mode. With a caller-owned
                // connection, the caller must decide what to do with its transaction.
                _ErrorMessage = _Db.ErrorMessage;
                ret = false;
            }

            if (_ConnectMode)
            {
                //結果によりコミット/ロールバックを発行
                if (ret)
                {
                    _Db.Commit();
                }
                else
                {
                    // The message is read from the connection again before the rollback.
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Rollback();
                }

                // The connection is closed only after commit or rollback, in self-connect mode.
                _Db.Close(true);

            }

            return ret;
        }

        /// <summary>
        /// Call Transfer Table Write
        /// </summary>
        /// <param name="callTrans">Call transfer one line</param>
        /// <returns>True：Success、False：Failure</returns>
        public bool WriteCallTransferTbl(T_CALLTRANSFER callTrans)
        {
            // This overload does the same single-row update as the one above, but takes its values
            // from one entity.
            bool ret = true;			// 戻り値

            // Parameter Object
            CSqLite.stParameter param = default(CSqLite.stParameter);

            if (_ConnectMode)
            {
                _Db = new CSqLite();

                if (!_Db.Open(false))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }

                if (!_Db.StartTransaction())
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Close(true);
                    return false;
                }
            }

            //Create Parameter
            param.Type = new DbType[]{DbType.Int32,
                                      DbType.Int32,
                                      DbType.Int32,
                                      DbType.Int32,
                                      DbType.String,
                                      DbType.Int32};

            param.Size = new int[] { 4, 1, 1, 1, 80, 4 };

            param.Direction = new ParameterDirection[]{ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input,
                                                        ParameterDirection.Input};

            // CallId from the entity goes last, so it binds to :p06 and selects the row to update.
            param.Value = new object[] { callTrans.CallType, callTrans.LineType, callTrans.Enable, callTrans.PassNumberEnable, callTrans.CallNumber, callTrans.CallId };
            string sql = string.Format(SQL_UPDATE_CALL_TRANSFER, "t_CallTransfer", "CallType", "LineType", "Enable", "PassNumberEnable", "CallNumber", "CallId");

            //SQLを実行（パラメータあり）
            if (!_Db.ExecNonQuery(sql, param))
            {
                _ErrorMessage = _Db.ErrorMessage;
                ret = false;
            }

            if (_ConnectMode)
            {
                //結果によりコミット/ロールバックを発行
                if (ret)
                {
                    _Db.Commit();
                }
                else
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Rollback();
                }

                _Db.Close(true);

            }

            return ret;

        }

        /// <summary>
        /// Call Transfer Table Write
        /// </summary>
        /// <param name="callTransTbl">Call transfer table</param>
        /// <returns>True：Success、False：Failure</returns>
        public bool WriteCallTransferTbl(List<T_CALLTRANSFER> callTransTbl)
        {
            // This overload updates many rows with one statement per entity. In self-connect mode
            // all of them share one transaction.
            bool ret = true;			// 戻り値

            // Parameter Object
            CSqLite.stParameter param = default(CSqLite.stParameter);

            if (_ConnectMode)
            {
                _Db = new CSqLite();

                if (!_Db.Open(false))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }

                if (!_Db.StartTransaction())
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Close(true);
                    return false;
                }
            }

            // An empty list runs no statements. In self-connect mode it then commits an empty
            // transaction and returns true.
            foreach (var callTrans in callTransTbl)
            {
                //Create Parameter
                param.Type = new DbType[]{DbType.Int32,
                                          DbType.Int32,
                                          DbType.Int32,
                                          DbType.Int32,
                                          DbType.String,
                                          DbType.Int32};

                param.Size = new int[] { 4, 1, 1, 1, 80, 4 };

                param.Direction = new ParameterDirection[]{ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input};

                // Parameters are rebuilt for each entity, with the same positional order as the
                // single-row overloads.
                param.Value = new object[] { callTrans.CallType, callTrans.LineType, callTrans.Enable, callTrans.PassNumberEnable, callTrans.CallNumber, callTrans.CallId };
                string sql = string.Format(SQL_UPDATE_CALL_TRANSFER, "t_CallTransfer", "CallType", "LineType", "Enable", "PassNumberEnable", "CallNumber", "CallId");

                //SQLを実行（パラメータあり）
                if (!_Db.ExecNonQuery(sql, param))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    ret = false;
                    // The loop stops at the first failed row. In self-connect mode the rollback
                    // undoes the rows already updated. With a caller-owned connection those
                    // earlier updates stay in the caller's transaction.
                    break;
                }

            }

            if (_ConnectMode)
            {
                //結果によりコミット/ロールバックを発行
                if (ret)
                {
                    // The commit runs only if every row's UPDATE succeeded, so the batch is
                    // applied all or nothing in self-connect mode.
                    _Db.Commit();
                }
                else
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Rollback();
                }

                _Db.Close(true);

            }

            return ret;

        }

        #endregion publicメソッド
    }
}
