using System;
using AT_1000.Database;
using AT_1000.Share;

namespace AT_1000.Base
{
    /// <summary>
    /// ロジック・データアクセスクラスの基底クラス
    /// </summary>
    public class clsBase
    {
        public clsBase()
        {
        }

        /// <summary>
        /// 処理を実行し、例外はエラーログに出力します。
        /// </summary>
        /// <param name="action">処理</param>
        public void MethodTryCatch(Action action)
        {
            MethodTryCatch(this.GetType().Name, action);
        }

        /// <summary>
        /// 処理を実行し、例外は name のエラーログに出力します（ユーザーコントロールの基底クラスも使います）。
        /// </summary>
        /// <param name="name">ログに出すクラス名</param>
        /// <param name="action">処理</param>
        public static void MethodTryCatch(string name, Action action)
        {
            try
            {
                action();
            }
            catch (Exception ex)
            {
                if (Utility.IsOutputErrorLog())
                {
                    Utility.WriteTraceLog(name, ex);
                }
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0, ex.Message);
            }
        }

        /// <summary>
        /// データベースに接続して読込処理を実行し、切断します。
        /// </summary>
        /// <param name="db">データベース</param>
        /// <param name="action">処理</param>
        public void DbReadMethodTryCatch(CSqLite db, Action action)
        {
            if (!db.Open())
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0, db.ErrorMessage);
                return;
            }
            MethodTryCatch(action);
            db.Close(true);
        }

        /// <summary>
        /// データベースに接続してトランザクション内で書込処理を実行し、切断します。
        /// </summary>
        /// <param name="db">データベース</param>
        /// <param name="action">処理</param>
        public void DbWriteMethodTryCatch(CSqLite db, Action action)
        {
            if (!db.Open())
            {
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0, db.ErrorMessage);
                return;
            }
            // The connection's own transaction, not a BEGIN statement: the DataContexts inside
            // the action begin theirs on the same connection, which nests in this one.
            System.Data.SQLite.SQLiteTransaction transaction = db.Conn.BeginTransaction();
            try
            {
                action();
                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0, ex.Message);
            }
            db.Close(true);
        }
    }
}
