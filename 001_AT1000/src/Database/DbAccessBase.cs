/*
 * Gives derived data classes two whole-table operations on a LINQ to SQL entity type T: ReadTbl
 * loads every row into a list, and WriteTbl replaces the table's contents with a list. Each call
 * builds its own CSqLite and opens the main or temporary database. It wraps that connection in a
 * DataContext, then closes and disposes the connection on both success and failure. Failures
 * return false and leave their text in ErrorMessage.
 */
using AT_1000.Base;
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;

namespace AT_1000.Database
{
    /// <summary>
    /// Shared base for database access classes: whole-table reads and writes of one entity.
    /// </summary>
    class DbAccessBase : clsBase
    {
        #region 共通処理
        public DbAccessBase()
        {
            
        }

        /// <summary>
        /// Database error message
        /// </summary>
        public string ErrorMessage { get { return _ErrorMessage; } }

        /// <summary>
        /// Error message
        /// </summary>
        protected string _ErrorMessage = string.Empty;

        /// <summary>
        /// テーブル全体の照会（自分でConnect）
        /// </summary>
        /// <param name="tbl">テーブルのデータ</param>
        /// <param name="TempConnect">一時データベース(True)</param>
        /// <returns>正常(True)以外(False)</returns>
        protected bool ReadTbl<T>(ref List<T> tbl, bool TempConnect) where T : class
        {
            CSqLite Db = new CSqLite();
            if (!Db.Open(TempConnect))
            {
                // Open's message already carries the maintenance prefix followed by the fixed
                // connection text.
                _ErrorMessage = Db.ErrorMessage;
                return false;
            }
            try
            {
                // T must be mapped to a table for the DataContext, for example with a Table
                // attribute; an unmapped type throws here and ends in the catch.
                DataContext dc = new DataContext(Db.Conn);
                // ToList runs the query at once, so every row is read before the connection
                // closes; tbl is replaced only on success.
                tbl = dc.GetTable<T>().ToList();
            }
            catch (Exception ex)
            {
                // Db.ErrorMessage still starts with the maintenance prefix, so the result is that
                // prefix followed by the full exception text, stack trace included.
                _ErrorMessage = Db.ErrorMessage + ex.ToString();
                Db.Close(true);
                return false;
            }
            Db.Close(true);
            return true;
        }

        /// <summary>
        /// テーブル全体の置換え（削除して全行を登録、1トランザクション）
        /// </summary>
        /// <param name="tbl">テーブルのデータ</param>
        /// <param name="TempConnect">一時データベース(True)</param>
        /// <returns>正常(True)以外(False)</returns>
        protected bool WriteTbl<T>(List<T> tbl, bool TempConnect) where T : class
        {
            CSqLite Db = new CSqLite();
            if (!Db.Open(TempConnect))
            {
                _ErrorMessage = Db.ErrorMessage;
                return false;
            }
            try
            {
                using (var tran = Db.Conn.BeginTransaction())
                {
                    DataContext dc = new DataContext(Db.Conn);
                    dc.Transaction = tran;
                    // The table name comes from T's mapping and is double-quoted. An empty list
                    // therefore leaves the table empty after the commit.
                    dc.ExecuteCommand(string.Format(@"DELETE FROM ""{0}""", dc.Mapping.GetTable(typeof(T)).TableName));
                    dc.GetTable<T>().InsertAllOnSubmit(tbl);
                    dc.SubmitChanges();
                    // If any step before Commit throws, disposing the uncommitted transaction
                    // rolls it back, so the DELETE is undone together with any inserts.
                    tran.Commit();
                }
            }
            catch (Exception ex)
            {
                _ErrorMessage = Db.ErrorMessage + ex.ToString();
                Db.Close(true);
                return false;
            }
            Db.Close(true);
            return true;
        }
        #endregion
    }
}
