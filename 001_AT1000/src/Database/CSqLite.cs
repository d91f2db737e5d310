/*
 * Wraps one SQLite connection and runs SQL through it. Most methods report failure by returning
 * false and storing a message, rather than by throwing. A caller opens the main, temporary or
 * master database file; the first two are opened with the password from CSqLiteDefine. The caller
 * then runs statements with ExecNonQuery, ExecScalar or ExecFill, or steps through a result with
 * ExecReader, FetchNext, GetColumnData and CloseReader, and finally calls Close. Optional
 * positional parameters travel in _ParamInfo: the overloads that take an stParameter store it
 * there, and CreateSqlCommand attaches it to the next command and clears it. The Cast overloads
 * turn column values, DBNull included, into typed fields.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data.SQLite;
using AT_1000.Base;

namespace AT_1000.Database
{
    /// <summary>
    /// SQLiteデータベースアクセスクラス
    /// </summary>
    public class CSqLite
    {
        /// <summary>
        /// Value that Cast(ref DateTime) gives for a DBNull column, so a missing date reads as 1
        /// January 2000 rather than DateTime.MinValue.
        /// </summary>
        public static readonly DateTime DATETIME_MINVALUE = new DateTime(2000, 1, 1);
        public static readonly DateTime DATETIME_MAXVALUE = new DateTime(2099, 12, 31);

        /// <summary>
        /// Applied as CommandTimeout, in seconds, to each command and to the adapter's select
        /// command.
        /// </summary>
        private const int DEFAULT_TIMEOUT = 30; // default command timeout (sec)

        // transaction related strings
        private const string TRAN_CMD_START_TRAN = "BEGIN";
        private const string TRAN_CMD_COMMIT = "COMMIT";
        private const string TRAN_CMD_ROLLBACK = "ROLLBACK";

        private const string TRAN_CMD_ISOLATION_READ_UNCOMMITTED = "READ UNCOMMITTED";
        private const string TRAN_CMD_ISOLATION_READ_COMMITTED = "READ COMMITTED";
        private const string TRAN_CMD_ISOLATION_REPEATABLE_READ = "REPEATABLE READ";
        private const string TRAN_CMD_ISOLATION_SERIALIZABLE = "SERIALIZABLE";
        /// <summary>
        /// Used only as a membership test in StartTransaction(IsolationLevel); the mapped strings
        /// themselves are never sent to SQLite.
        /// </summary>
        private readonly Dictionary<IsolationLevel, string> TRAN_ISOLATION_LEVEL_STRING
            = new Dictionary<IsolationLevel, string>
            {
                { IsolationLevel.ReadUncommitted, TRAN_CMD_ISOLATION_READ_UNCOMMITTED },
                { IsolationLevel.ReadCommitted, TRAN_CMD_ISOLATION_READ_COMMITTED },
                { IsolationLevel.RepeatableRead, TRAN_CMD_ISOLATION_REPEATABLE_READ },
                { IsolationLevel.Serializable, TRAN_CMD_ISOLATION_SERIALIZABLE },
            };

        /// <summary>
        /// Set by ExecFill when a query succeeds but the table ends up with no rows; that call
        /// still returns true.
        /// </summary>
        private string ERROR_MSG_NOT_FOUND = "該当するデータが存在しません。";

        /// <summary>
        /// Created with the instance and set to null by Dispose; Open and OpenTest create a new one
        /// when it is null. Conn exposes this same object, so outside code such as DbAccessBase
        /// runs its LINQ queries on it.
        /// </summary>
        private SQLiteConnection _Conn = new SQLiteConnection();

        public SQLiteConnection Conn
        {
            get { return _Conn; }
            set { _Conn = value; }
        }

        private string _ErrorMessage = "";

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                // Always prefixes the fixed maintenance notice, so this text is never empty, even
                // after a successful call. Use the bool results, not this property, to detect
                // failure.
                return "サーバがメンテナンス中の可能性があります。\nしばらく経ってから操作するか、管理者に連絡してください。\n" + _ErrorMessage;
            }
        }

        /// <summary>
        /// Reader left open by ExecReader and used by FetchNext and GetColumnData until
        /// CloseReader. A failed ExecReader leaves the previous reader, or null, in place.
        /// </summary>
        private SQLiteDataReader _Reader;

        /// <summary>
        /// Holds DEFAULT_TIMEOUT for the life of the instance, since nothing in the class assigns
        /// it again.
        /// </summary>
        private int _CommandTimeout = DEFAULT_TIMEOUT;


        /// <summary>
        /// Parameters waiting for the next command; a Count of 0, as in the default struct, means
        /// none. CreateSqlCommand resets it after attaching, so each set applies to one statement
        /// only.
        /// </summary>
        private stParameter _ParamInfo;

        /// <summary>
        /// Parallel arrays indexed by parameter position: entry i of Type, Size, Direction and
        /// Value describes parameter p0(i+1). Type, Direction and Value need at least Count
        /// entries, and Size needs one wherever a String type sits. The overloads that take this
        /// struct overwrite Count with Value.Length.
        /// </summary>
        public struct stParameter
        {
            public int Count;
            public DbType[] Type;
            public int[] Size;
            public ParameterDirection[] Direction;
            public object[] Value;
        }

        /// <summary>
        /// コネクションストリング
        /// </summary>
        public static string ConnectionString {
            get {
                // Fills CONNECT_STRING with the main database path from ProgramBase as {0} and the
                // password constant as {1}.
                return string.Format(CSqLiteDefine.CONNECT_STRING, ProgramBase._DataBaseFilePath, CSqLiteDefine.DATABASE_PASS);
            }
        }

        /// <summary>
        /// コネクションストリング
        /// </summary>
        public static string ConnectionStringTemp
        {
            get
            {
                // Same as ConnectionString, but for the temporary database file.
                return string.Format(CSqLiteDefine.CONNECT_STRING, ProgramBase._DataBaseTempFilePath, CSqLiteDefine.DATABASE_PASS);
            }
        }

        public static string ConnectionStringMaster
        {
            get
            {
                // Master file in the application's startup folder under DATABASE_NAME, opened with
                // the template that has no password.
                return string.Format(CSqLiteDefine.CONNECT_STRING_NONPASS, System.IO.Path.Combine(Application.StartupPath, CSqLiteDefine.DATABASE_NAME));
            }
        }

        public CSqLite() { }

        /// <summary>
        /// SQLite 接続
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool Open(bool TempConnect = false)
        {
            // true selects the temporary database file, false the main one; both go through
            // Open(string).
            if(TempConnect == true)
            {
                return Open(ConnectionStringTemp);
            }
            else
            {
                return Open(ConnectionString);
            }            
        }

        /// <summary>
        /// SQLite 接続
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool OpenMaster()
        {
            return Open(ConnectionStringMaster);
        }

        /// <summary>
        /// SQLite 接続
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool Open(string connectionString)
        {
            bool ret = false;
            _ErrorMessage = string.Empty;
            try
            {
                // Needed after Dispose has nulled the field, for example when reopening an
                // instance that was closed with withDispose true.
                if (_Conn == null)
                {
                    _Conn = new SQLiteConnection();
                }

                _Conn.ConnectionString = connectionString;
                _Conn.Open();
                ret = true;
            }
            catch (Exception )
            {
                // The exception text is dropped; only this fixed message reaches ErrorMessage.
                _ErrorMessage = "サーバに接続できません。";
            }
            // On failure the connection is disposed and _Conn becomes null, so a later Open builds
            // a new one, and Close on this instance does nothing and returns true.
            if (!ret) Dispose();
            return ret;
        }

        /// <summary>
        /// SQLite クローズ
        /// </summary>
        /// <param name="withDispose">Disposeメソッドの同時実行を指定(true:実行する/false:実行しない)</param>
        /// <returns>OK:true / NG:false</returns>
        public bool Close(bool withDispose)
        {
            _ErrorMessage = string.Empty;
            try
            {
                // A null connection, meaning one already disposed, counts as success.
                if (_Conn != null)
                {
                    _Conn.Close();
                    // Without disposal the object remains, and Open can reuse it with a new
                    // connection string.
                    if (withDispose)
                    {
                        Dispose();
                    }
                }
                return true;
            }
            catch (SQLiteException SqlEx)
            {
                _ErrorMessage = SqlEx.Message;
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
            }
            return false;
        }

        /// <summary>
        /// SQLite クローズ
        /// </summary>
        public void Dispose()
        {
            // Requires _Conn to be non-null, so two Dispose calls in a row would throw
            // NullReferenceException. Setting the field to null is what lets Open and OpenTest
            // recreate it.
            _Conn.Dispose();
            _Conn = null;
        }

        public bool OpenTest(string ConnectString)
        {
            bool OpenRes = true;
            _ErrorMessage = string.Empty;
            try
            {
                if (_Conn == null)
                {
                    _Conn = new SQLiteConnection();
                }

                _Conn.ConnectionString = ConnectString;
                _Conn.Open();
            }
            catch (Exception )
            {
                _ErrorMessage = "ログインできませんでした。";
                OpenRes = false;
            }
            finally
            {
                // The finally block disposes even after a successful open. This method therefore
                // only checks that the connection string works, and it leaves _Conn null; call
                // Open before running commands.
                Dispose();
            }
            return OpenRes;
        }

        /// <summary>
        /// ストアドプロシージャ／SQL文のコマンドを実行し、値を更新
        /// </summary>
        /// <param name="SqlText">ストアドプロシージャ名／SQL文</param>
        /// <returns>OK:true / NG:false</returns>
        public bool ExecNonQuery(string SqlText)
        {
            bool ret = true;
            _ErrorMessage = string.Empty;
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(SqlText, this._Conn);
                cmd.CommandTimeout = this._CommandTimeout;

                // Parameters stored by the overload are attached here and then cleared by
                // CreateSqlCommand; without them the text runs as plain SQL.
                if (this._ParamInfo.Count > 0)
                {
                    CreateSqlCommand(false, ref cmd);
                }
                // The row count from ExecuteNonQuery is discarded; success means only that no
                // exception occurred.
                cmd.ExecuteNonQuery();

            }
            catch (SQLiteException ex)
            {
                _ErrorMessage = ex.Message;
                ret = false;
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                ret = false;
            }
            return ret;
        }
        
        /// <summary>
        /// ストアドプロシージャ／SQL文のコマンドを実行し、値を更新
        /// </summary>
        /// <param name="SqlText">ストアドプロシージャ名／SQL文</param>
        /// <param name="paramInfo">パラメーター情報</param>
        /// <returns>OK:true / NG:false</returns>
        public bool ExecNonQuery(string SqlText, stParameter paramInfo)
        {
            try
            {
                _ParamInfo = paramInfo;
                // Count is recomputed from Value, so a null Value array fails here and returns
                // false. A Type, Size or Direction array shorter than Value makes CreateSqlCommand
                // throw inside ExecNonQuery, which also gives false.
                _ParamInfo.Count = _ParamInfo.Value.Length;
                return ExecNonQuery(SqlText);
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// ストアドプロシージャ／SQL文のコマンドを実行し、値を戻す
        /// </summary>
        /// <param name="SqlText">ストアドプロシージャ名／SQL文</param>
        /// <param name="retValue">データベースからの値</param>
        /// <returns></returns>
        public bool ExecScalar(string SqlText, ref object retValue)
        {
            bool ret = true;
            _ErrorMessage = string.Empty;
            try
            {
                SQLiteCommand cmd = new SQLiteCommand(SqlText, this._Conn);
                cmd.CommandTimeout = this._CommandTimeout;

                if (this._ParamInfo.Count > 0)
                {
                    CreateSqlCommand(false, ref cmd);
                }
                // retValue is assigned only after ExecuteScalar returns, so on failure it keeps
                // the caller's value; a query that returns no rows gives null.
                retValue = cmd.ExecuteScalar();

            }
            catch (SQLiteException ex)
            {
                _ErrorMessage = ex.Message;
                ret = false;
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// ストアドプロシージャ／SQL文のコマンドを実行し、値を戻す
        /// </summary>
        /// <param name="SqlText">ストアドプロシージャ名／SQL文</param>
        /// <param name="retValue">データベースからの値</param>
        /// <param name="paramInfo">パラメーター情報</param>
        /// <returns></returns>
        public bool ExecScalar(string SqlText, stParameter paramInfo, ref object retValue)
        {
            try
            {
                _ParamInfo = paramInfo;
                // Same Count rule as the ExecNonQuery overload: Value.Length decides how many
                // parameters are attached.
                _ParamInfo.Count = _ParamInfo.Value.Length;
                return ExecScalar(SqlText, ref retValue);

            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// SQL文のコマンドを実行
        /// </summary>
        /// <param name="cmdText"></param>
        /// <returns></returns>
        public bool ExecReader(string cmdText)
        {
            // Unlike the other Exec methods, this one never reads _ParamInfo, so it runs plain SQL
            // only.
            SQLiteCommand cmd = new SQLiteCommand(cmdText);
            bool ret = true;
            _ErrorMessage = string.Empty;
            try
            {
                cmd.Connection = _Conn;
                cmd.CommandTimeout = this._CommandTimeout;
                // The reader stays open until CloseReader; none of the Exec methods close it.
                _Reader = cmd.ExecuteReader();
            }
            catch (SQLiteException ex)
            {
                _ErrorMessage = ex.Message;
                ret = false;
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// 行フェッチ
        /// </summary>
        /// <returns>読み込みの成否</returns>
        public bool FetchNext()
        {
            bool ret = true;
            _ErrorMessage = string.Empty;
            try
            {
                // Returns false both at the end of the rows and on error; only the stored error
                // text tells the two apart. Without a prior successful ExecReader, _Reader may be
                // null, and this then returns false.
                ret = _Reader.Read();
            }
            catch (SQLiteException ex)
            {
                _ErrorMessage = ex.Message;
                ret = false;
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                ret = false;
            }
            return ret;
        }

        /// <summary>
        /// フィールド名からデータの取得
        /// </summary>
        /// <param name="ColumnName">フィールド名</param>
        /// <returns>対応するデータ</returns>
        public object GetColumnData(string ColumnName)
        {
            _ErrorMessage = string.Empty;
            try
            {
                // Any failure returns an empty string instead of throwing, so a failed read looks
                // like an empty text column unless the stored error text is checked. DBNull values
                // come back as DBNull.Value for the Cast overloads to handle.
                return _Reader[ColumnName];
            }
            catch (SQLiteException ex)
            {
                _ErrorMessage = ex.Message;
                return string.Empty;
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// フィールドインデックスからデータの取得
        /// </summary>
        /// <param name="ColumnIndex">フィールドインデックス</param>
        /// <returns>対応するデータ</returns>
        public object GetColumnData(int ColumnIndex)
        {
            _ErrorMessage = string.Empty;
            try
            {
                // Same error handling as the name overload; indexes are zero-based in the SELECT
                // column order.
                return _Reader[ColumnIndex];
            }
            catch (SQLiteException ex)
            {
                _ErrorMessage = ex.Message;
                return string.Empty;
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                return string.Empty;
            }
        }

        /// <summary>
        /// データリーダーのクローズ
        /// </summary>
        /// <returns></returns>
        public void CloseReader()
        {
            _ErrorMessage = string.Empty;
            try
            {
                // Does nothing when no reader was ever opened; after closing, _Reader still refers
                // to the closed reader.
                if (_Reader != null)
                {
                    _Reader.Close();
                }
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
            }
        }

        /// <summary>
        /// ExecFill
        /// </summary>
        /// <param name="SqlText">ストアドプロシージャ名／SQL文</param>
        /// <param name="SelectList">結果格納 DataTable オブジェクト</param>
        /// <returns>OK:true / NG:false</returns>
        public bool ExecFill(string SqlText, ref DataTable SelectList)
        {
            bool ret = true;
            _ErrorMessage = string.Empty;
            try
            {
                SQLiteDataAdapter adapter = new SQLiteDataAdapter(SqlText, _Conn);
                adapter.SelectCommand.CommandTimeout = _CommandTimeout;

                // With pending parameters, the adapter's own select command is swapped for one
                // built by CreateSqlCommand, which also clears _ParamInfo.
                if (_ParamInfo.Count > 0)
                {
                    SQLiteCommand cmd = new SQLiteCommand(SqlText, _Conn);
                    CreateSqlCommand(false, ref cmd);
                    adapter.SelectCommand = cmd;
                }
                // Fill adds rows to whatever SelectList already holds. SelectList must not be
                // null; a null table ends in the catch and returns false.
                adapter.Fill(SelectList);

                // Zero rows still returns true; only the not-found text in _ErrorMessage marks the
                // empty result.
                if (SelectList.Rows.Count == 0)
                {
                    _ErrorMessage = ERROR_MSG_NOT_FOUND;
                }
                adapter.Dispose();
            }
            catch (SQLiteException ex)
            {
                _ErrorMessage = ex.Message;
                ret = false;
            }
            catch (Exception ex)
            {
                _ErrorMessage = ex.Message;
                ret = false;
            }
            return ret;
        }

        #region トランザクション処理

        /// <summary>
        /// トランザクション開始
        /// </summary>
        /// <returns></returns>
        public bool StartTransaction()
        {
            // BEGIN is sent as ordinary SQL on _Conn, so the transaction covers later commands on
            // this same connection until Commit or Rollback.
            return ExecNonQuery(TRAN_CMD_START_TRAN);
        }

        /// <summary>
        /// 同時実行性制御トランザクション オプションを設定し、トランザクション開始
        /// </summary>
        /// <param name="level">
        /// IsolationLevel列挙 但しLiteSQLで未サポートのため、Databaseクラスより呼出すこと
        /// IsolationLevel.ReadUncommitted    更新履歴さえ見えない
        /// IsolationLevel.ReadCommitted      他のトランザクションが行うコミット済みの変更のみ読み取り可能
        /// IsolationLevel.RepeatableRead     他のトランザクションが行うコミット済みの変更のみ読み取り可能
        /// IsolationLevel.Serializable       他のトランザクションが行うコミット済みの変更のみ読み取り可能
        /// </param>
        /// <returns></returns>
        public bool StartTransaction(IsolationLevel level)
        {
            // Only BEGIN reaches SQLite. The level is then looked up in
            // TRAN_ISOLATION_LEVEL_STRING, and a level outside its four keys, such as Unspecified,
            // makes the method return false after BEGIN has already run.
            bool ret = ExecNonQuery(TRAN_CMD_START_TRAN);
            if (!ret)
            {
                return ret;
            }
            if (!TRAN_ISOLATION_LEVEL_STRING.ContainsKey(level))
            {
                return false;
            }
            return ret;
        }

        /// <summary>
        /// トランザクションコミット
        /// </summary>
        /// <returns></returns>
        public bool Commit()
        {
            // Ends the transaction begun by StartTransaction on this connection; COMMIT with no
            // open transaction fails and returns false.
            return ExecNonQuery(TRAN_CMD_COMMIT);
        }

        /// <summary>
        /// トランザクションロールバック
        /// </summary>
        /// <returns></returns>
        public bool Rollback()
        {
            // Discards the changes made on this connection since BEGIN.
            return ExecNonQuery(TRAN_CMD_ROLLBACK);
        }

        #endregion

        #region ユーティリティ処理

        /// <summary>
        /// SqlCommandの再作成 
        /// </summary>
        /// <param name="isProcedure">ス／Pならtrue、SQL文ならfalse</param>
        /// <param name="cmd"></param>
        private void CreateSqlCommand(bool isProcedure, ref SQLiteCommand cmd)
        {
            // Every caller in this class passes false, so the commands run as Text.
            if (isProcedure)
            {
                cmd.CommandType = CommandType.StoredProcedure;
            }
            else
            {
                cmd.CommandType = CommandType.Text;
            }

            if (_ParamInfo.Count > 0)
            {
                for (int i = 0; i < _ParamInfo.Count; i++)
                {
                    SQLiteParameter param = new SQLiteParameter();

                    // Names are p plus a two-digit position: i = 0 gives p01, i = 11 gives p12,
                    // and i = 99 gives p100. The SQL must use placeholders with these names, in
                    // Value order.
                    param.ParameterName = string.Format("p{0:D2}", i + 1);
                    param.DbType = _ParamInfo.Type[i];

                    // Size is copied only for String parameters; the DbType assignments in both
                    // branches repeat the value already set.
                    if (param.DbType == DbType.String)
                    {
                        param.DbType = DbType.String;
                        param.Size = _ParamInfo.Size[i];
                    }else if(param.DbType == DbType.DateTime)
                    {
                        param.DbType = DbType.DateTime;
                    }

                    param.Direction = _ParamInfo.Direction[i];
                    param.Value = _ParamInfo.Value[i];
                    cmd.Parameters.Add(param);
                }
                // Clearing here makes the parameters one-shot: the next Exec call without an
                // stParameter runs with none.
                _ParamInfo = new stParameter();
            }
        }

        /// <summary>
        /// byte型キャスト
        /// </summary>
        /// <param name="value"></param>
        /// <param name="val"></param>
        public void Cast(ref byte value, object val)
        {
            try
            {
                // DBNull leaves value as the caller set it, so the caller's starting value acts as
                // the default in the byte, byte[], bool, char, short, int, long and ulong
                // overloads.
                if (val == DBNull.Value)
                {
                    return;
                }
                // Goes through text, so any value whose ToString is a number in range parses: a
                // long 200 becomes 200, while 300 or -1 overflow and are rethrown.
                value = byte.Parse(val.ToString());
            }
            catch (Exception ex)
            {
                // Each Cast overload rethrows as a plain Exception carrying only the message, so
                // the original exception type and stack trace do not reach the caller.
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// byte[]型キャスト
        /// </summary>
        /// <param name="value"></param>
        /// <param name="val"></param>
        public void Cast(ref byte[] value, object val)
        {
            try
            {
                if (val == DBNull.Value)
                {
                    return;
                }
                // A direct cast: a BLOB column yields byte[], while a value of any other type
                // throws InvalidCastException, rethrown as below.
                value = (byte[])val;
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// bool型キャスト
        /// </summary>
        /// <param name="value"></param>
        /// <param name="val"></param>
        public void Cast(ref bool value, object val)
        {
            try
            {
                if (val == DBNull.Value)
                {
                    return;
                }
                // Only the exact, case-sensitive text YES gives true; values such as yes, 1 or
                // True give false.
                value = val.ToString().Equals("YES");
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// char型キャスト
        /// </summary>
        /// <param name="value"></param>
        /// <param name="val"></param>
        public void Cast(ref char value, object val)
        {
            try
            {
                if (val == DBNull.Value)
                {
                    return;
                }
                // Succeeds only for a one-character text; an empty or longer string throws.
                value = char.Parse(val.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// short型キャスト
        /// </summary>
        /// <param name="value"></param>
        /// <param name="val"></param>
        public void Cast(ref short value, object val)
        {
            try
            {
                if (val == DBNull.Value)
                {
                    return;
                }
                value = short.Parse(val.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// int型キャスト
        /// </summary>
        /// <param name="value"></param>
        /// <param name="val"></param>
        public void Cast(ref int value, object val)
        {
            try
            {
                if (val == DBNull.Value)
                {
                    return;
                }
                // Same text parse as the byte overload; a value such as 3.5, or one outside the
                // Int32 range, throws.
                value = int.Parse(val.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// long型キャスト
        /// </summary>
        /// <param name="value"></param>
        /// <param name="val"></param>
        public void Cast(ref long value, object val)
        {
            try
            {
                if (val == DBNull.Value)
                {
                    return;
                }
                value = long.Parse(val.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// ulong型キャスト
        /// </summary>
        /// <param name="value"></param>
        /// <param name="val"></param>
        public void Cast(ref ulong value, object val)
        {
            try
            {
                if (val == DBNull.Value)
                {
                    return;
                }
                // A negative value such as -1 throws, because ulong.Parse has no negative range.
                value = ulong.Parse(val.ToString());
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// string型キャスト
        /// </summary>
        /// <param name="value"></param>
        /// <param name="val"></param>
        public void Cast(ref string value, object val)
        {
            try
            {
                // Unlike the numeric overloads, DBNull overwrites value with an empty string.
                if (val == DBNull.Value)
                {
                    value = string.Empty;
                }
                else
                {
                    value = val.ToString();
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// DateTime型キャスト
        /// </summary>
        /// <param name="value"></param>
        /// <param name="val"></param>
        public void Cast(ref DateTime value, object val)
        {
            try
            {
                if (val == DBNull.Value)
                {
                    // DBNull becomes DATETIME_MINVALUE, not the caller's value.
                    value = DATETIME_MINVALUE;
                }
                else
                {
                    // Parses the text with the current culture's rules, so the stored format must
                    // be one that DateTime.Parse accepts.
                    value = DateTime.Parse(val.ToString());
                }
            }
            catch (Exception ex)
            {
                throw new Exception(ex.Message);
            }
        }
        #endregion

        /// <summary>
        /// SQLiteのパスワード設定
        /// </summary>
        /// <returns>OK:true / NG:false</returns>
        public bool SqlitePassSet(bool TempConnect = false)
        {
            try
            {
                SQLiteConnection conn = new SQLiteConnection();
                // false selects the main database file and true the temporary one, matching
                // Open(bool).
                if(TempConnect == false)
                {
                    conn = new SQLiteConnection(string.Format(CSqLiteDefine.CONNECT_STRING_NONPASS, ProgramBase._DataBaseFilePath));
                }
                else
                {
                    conn = new SQLiteConnection(string.Format(CSqLiteDefine.CONNECT_STRING_NONPASS, ProgramBase._DataBaseTempFilePath));
                }
                conn.Open();
                // Sets the password constant on a file opened without one; afterwards
                // ConnectionString or ConnectionStringTemp is needed to open it. This uses a local
                // connection and leaves _Conn untouched.
                conn.ChangePassword(CSqLiteDefine.DATABASE_PASS);
                conn.Close();
            }
            catch (Exception ex)
            {
                // Only this path writes _ErrorMessage; success leaves any previous text in place.
                _ErrorMessage = ex.Message;
                return false;
            }
            return true;
        }
    }
}
