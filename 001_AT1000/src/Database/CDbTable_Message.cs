/*
 * Reads and updates rows of the t_Message table through a CSqLite connection. The connection is
 * either one the object opens and closes itself on every call, or one handed in by the caller
 * through the constructor. Reads return a DataTable from a raw SELECT, or T_MESSAGE lists through
 * a LINQ to SQL DataContext over the connection, filtered to all rows, one MessageId or a
 * MessageId range. Writes share one parameterized UPDATE template keyed by MessageId, for a single
 * message or for a list. They are wrapped in a transaction only when the object owns the
 * connection. UpdateUseFlag recomputes every message's UseFlag from the channels a day-step list
 * refers to, and the text of the last failure is kept for ErrorMessage.
 */
using AT_1000.Base;
using AT_1000.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AT_1000.Database
{
    /// <summary>
    /// メッセージ表データを扱う機能を提供します。
    /// </summary>
    public class CDbTable_Message
    {
        /// <summary>
        /// Connection used by every method. In self-connect mode each call replaces it with a fresh
        /// CSqLite and closes it before returning. Otherwise it is the caller's connection, and no
        /// method here opens or closes it.
        /// </summary>
        private CSqLite _Db;
        /// <summary>
        /// Set only by the constructors. True makes each read and write (UpdateUseFlag aside) open
        /// its own connection, and for writes its own transaction. False leaves connection and
        /// transaction control to whoever supplied the CSqLite.
        /// </summary>
        private bool _ConnectMode = true;  // 単体アクセス(True), 外部からの接続情報を利用するか(False)
        /// <summary>
        /// Receives _Db's error text. Some paths copy it even after success, so read it only after
        /// a false return.
        /// </summary>
        private string _ErrorMessage = string.Empty;
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }

        /// <summary>
        /// 単体接続のコンストラクタ
        /// </summary>
        public CDbTable_Message()
        {
            // _Db stays null here until a read or write creates one.
            _ConnectMode = true;
        }

        /// <summary>
        /// 外部から接続状態のパラメータを利用するコンストラクタ
        /// </summary>
        /// <param name="db">既に接続状態のCSqlite</param>
        public CDbTable_Message(CSqLite db)
        {
            // The caller must open this connection beforehand and, for writes, decide commit or
            // rollback; the write methods leave both to the caller in this mode.
            _ConnectMode = false;
            _Db = db;
        }

        /// <summary>
        /// メッセージ表の照会
        /// </summary>
        /// <param name="messageTbl">メッセージ表のデータ(DataTable型)</param>
        /// <returns>正常(True)以外(False)</returns>
        public bool ReadMessageTbl(ref DataTable messageTbl)
        {
            // Self mode builds and opens a new CSqLite with Open(false); if opening fails nothing
            // is left open and the reason is passed on.
            if (_ConnectMode)
            {
                _Db = new CSqLite();
                if (!_Db.Open(false))
                {
                  _ErrorMessage = _Db.ErrorMessage;
                  return false;
                }
            }

            string strSql = "SELECT * FROM \"t_Message\"";

            // ExecFill fills the caller's DataTable through the ref argument, and its bool becomes
            // the method's result; the error text is copied whether or not it failed.
            bool blnResult = _Db.ExecFill(strSql, ref messageTbl);
            _ErrorMessage = _Db.ErrorMessage;

            if (_ConnectMode)
            {
                // Closing only in self mode keeps a borrowed connection open for the caller's next
                // statements.
                _Db.Close(true);
            }
            return blnResult;
        }

        /// <summary>
        /// メッセージ表の照会
        /// </summary>
        /// <param name="messageTbl">メッセージ表のデータ(T_MESSAGE型)</param>
        /// <returns>正常(True)以外(False)</returns>
        public bool ReadMessageTbl(ref List<T_MESSAGE> messageTbl, bool TempConnect = false)
        {
            // No step below sets this to false, so once the connection opens the method returns
            // true; a query failure would instead come out of the DataContext as an exception.
            bool blnResult = true;

            if (_ConnectMode)
            {
                _Db = new CSqLite();
                // TempConnect goes straight to Open here and in the list writer; the other
                // overloads always pass false.
                if (!_Db.Open(TempConnect))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
            }

            // The DataContext maps T_MESSAGE onto its table over the already open connection, and
            // Log echoes each generated SQL statement to the console; queries run only at ToList.
            var dc = new System.Data.Linq.DataContext(_Db.Conn);
            dc.Log = System.Console.Out;

            // The ref list is replaced by a new list holding every row, so whatever list the
            // caller passed in is discarded.
            messageTbl = dc.GetTable<T_MESSAGE>().ToList();

            if (_ConnectMode)
            {
                _Db.Close(true);
            }
            return blnResult;
        }

        /// <summary>
        /// メッセージ表の照会
        /// </summary>
        /// <param name="messageTbl">メッセージ表のデータ(T_MESSAGE型)</param>
        /// <param name="id">メッセージ Id</param>
        /// <returns>正常(True)以外(False)</returns>
        public bool ReadMessageTbl(ref List<T_MESSAGE> messageTbl, int id)
        {
            bool blnResult = true;

            if (_ConnectMode)
            {
                _Db = new CSqLite();
                if (!_Db.Open(false))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
            }

            var dc = new System.Data.Linq.DataContext(_Db.Conn);
            dc.Log = System.Console.Out;

            // Keeps every row whose MessageId equals id; the list is empty when no row has that
            // id.
            messageTbl = dc.GetTable<T_MESSAGE>().Where(x => x.MessageId == id).ToList();

            if (_ConnectMode)
            {
                _Db.Close(true);
            }
            return blnResult;
        }

        /// <summary>
        /// メッセージ表の照会
        /// </summary>
        /// <param name="messageTbl">メッセージ表のデータ(T_MESSAGE型)</param>
        /// <param name="start_id">先頭メッセージ Id（0始まり）</param>
        /// <param name="channel_num">メッセージ数</param>
        /// <returns>正常(True)以外(False)</returns>
        public bool ReadMessageTbl(ref List<T_MESSAGE> messageTbl, int start_id, int channel_num)
        {
            bool blnResult = true;

            if (_ConnectMode)
            {
                _Db = new CSqLite();
                if (!_Db.Open(false))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
            }

            var dc = new System.Data.Linq.DataContext(_Db.Conn);
            dc.Log = System.Console.Out;

            // Selects MessageId from start_id through start_id + channel_num - 1. For example,
            // start_id 10 and channel_num 5 give ids 10 to 14, and a channel_num of 0 or less
            // gives an empty list.
            messageTbl = dc.GetTable<T_MESSAGE>().Where(x => start_id -1 < x.MessageId && x.MessageId < start_id + channel_num).ToList();

            if (_ConnectMode)
            {
                _Db.Close(true);
            }
            return blnResult;
        }

        /// <summary>
        /// メッセージ表の録音済みフラグを更新します。
        /// </summary>
        public void UpdateUseFlag(List<T_DAYSTEP> dayStep)
        {
            //  メッセージにバインドされている時間帯チャネルリスト
            IEnumerable<int> points = dayStep.Select(x => x.MessageChannel).Distinct();

            // Uses _Db as it stands, without checking _ConnectMode or opening and closing it, so
            // an open connection must already sit in _Db. The DataContext tracks the entities it
            // loads, so the flag changes below can be written back.
            var dc = new System.Data.Linq.DataContext(_Db.Conn);
            // ToList loads all messages before any flag changes, so the loop edits tracked objects
            // rather than a live query; the MessageChannelId ordering only fixes the visiting
            // order.
            foreach (T_MESSAGE message in dc.GetTable<T_MESSAGE>().OrderBy(x => x.MessageChannelId).ToList())
            {
                // points is a deferred Distinct query and is re-run over dayStep for each message.
                // A message gets 1 when some distinct channel maps through GetMessageId, under the
                // current ActMode, to its MessageId, and 0 otherwise. For example, if the channels
                // map to ids 7 and 9, messages 7 and 9 get 1 and message 8 gets 0.
                if (points.Where(x => SoundLogic.CCommonLogic.GetMessageId(x, ProgramBase._stInitSelect.ActMode) == message.MessageId).ToList().Count == 0)
                {
                    message.UseFlag = 0;
                }
                else
                {
                    message.UseFlag = 1;
                }
            }
            // Log is assigned after the load, so only the statements SubmitChanges generates are
            // echoed.
            dc.Log = System.Console.Out;
            // Writes the changed UseFlag values back; nothing here commits or closes the
            // connection.
            dc.SubmitChanges();
        }

        /// <summary>
        /// 一つのメッセージデータを更新する機能を提供します。
        /// </summary>
        /// <param name="id">メッセージ ID</param>
        /// <param name="ch">チャンネル ID</param>
        /// <param name="name">メッセージ名称</param>
        /// <param name="wavefile">WAVEファイル名</param>
        /// <param name="length">長さ(秒)</param>
        /// <param name="color">色Flag</param>
        /// <param name="hoya">放送Flag</param>
        /// <param name="use">録音済みFlag</param>
        /// <param name="exist">存在Flag</param>
        /// <param name="format">録音形式</param>
        /// <returns>確定(True)・異常(False)</returns>
        public bool WriteMessageTbl(int id, int ch, string name,
                                                                string wavefile,
                                                                int length,
                                                                int color,
                                                                int hoya,
                                                                int use,
                                                                int exist,
                                                                int format,
                                                                int telrec)
        {
            // DB更新クラスの引数配列定義
            CSqLite.stParameter dbParameter = new CSqLite.stParameter();

            // SQL_UPDATE_MESSAGE becomes UPDATE t_Message, setting ten columns from
            // MessageChannelName to MessageChannelId to :p01..:p10, with WHERE MessageId = :p11.
            // The Type, Size, Direction and Value arrays below are ordered to match: name first,
            // ch tenth, id last. The row is found by id alone, and its channel id is overwritten
            // with ch.
            bool blnResult = true;

            // Self mode wraps the single UPDATE in its own transaction. A borrowed connection gets
            // no transaction handling, leaving commit or rollback to the caller.
            if (_ConnectMode)
            {
                //  DB操作クラスのインスタンス化
                _Db = new CSqLite();
                //  メッセージ表への接続（read/write）
                if (!_Db.Open(false))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
                //  トランザクション開始
                if (!_Db.StartTransaction())
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    // Closes the connection opened just above, so a failed transaction start
                    // leaves nothing open.
                    _Db.Close(true);
                    return false;
                }
            }

            // 実行SQL文への引数のパラメータ配列
            dbParameter.Type = new DbType[] { DbType.String,   //  メッセージ名称
                                              DbType.String,   //  WAVEファイル名
                                              DbType.Int32,    //  長さ
                                              DbType.Int32,    //  色flag
                                              DbType.Int32,    //  放送flag
                                              DbType.Int32,    //  録音済みflag
                                              DbType.Int32,    //  存在flag
                                              DbType.Int32,    //  録音形式
                                              DbType.Int32,    //  留守電録音フラグ
                                              DbType.Int32,    //  メッセージチャンネルId
                                              DbType.Int32 };  //  メッセージId

            // パラメータ配列のサイズ
            dbParameter.Size = new int[] { 30,
                                            200,
                                            4,
                                            4,
                                            1,
                                            1,
                                            1,
                                            1,
                                            1,
                                            4,
                                            4 };

            // パラメータ配列の値
            dbParameter.Direction = new ParameterDirection[] { ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input,
                                                            ParameterDirection.Input };

            // パラメータ配列の値
            dbParameter.Value = new Object[] {  name,
                                                                wavefile,
                                                                length,
                                                                color,
                                                                hoya,
                                                                use,
                                                                exist,
                                                                format,
                                                                telrec,
                                                                ch,
                                                                id
                                                               };

            // 実行SQL文
            string strSql = string.Format(SQL_UPDATE_MESSAGE,
                                            "t_Message",                // 処理対象テーブル名
                                            "MessageChannelName",     // メッセージ名称
                                            "WaveFile",                     // WAVEファイル名
                                            "RecordLength",             // 長さ(秒)
                                            "ViewColor",                   // 色Flag
                                            "HoyaFlag",                    // 放送Flag
                                            "UseFlag",                     // 録音済みFlag
                                            "ExistFlag",                   // 存在Flag
                                            "Format",                       // 録音形式
                                            "TelRecord",                   // 留守電録音フラグ
                                            "MessageChannelId",    // チャンネル ID 
                                            "MessageId");                 // メッセージ ID 

            // SQL実行
            if (!_Db.ExecNonQuery(strSql, dbParameter))
            {
                // A failed UPDATE only records the error and clears the result, so the
                // commit/rollback step below still runs and closes the connection.
                _ErrorMessage = _Db.ErrorMessage;
                blnResult = false;
            }

            if (_ConnectMode)
            {
                //  DBコミット/ロールバック処理
                if (blnResult)
                {
                    // The result reflects the UPDATE alone; Commit's own outcome does not change
                    // it.
                    _Db.Commit();
                }
                else
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Rollback();
                }
                //  DB閉じる
                _Db.Close(true);
            }

            // True only when the UPDATE succeeded and, in self mode, the connection and
            // transaction also opened.
            return blnResult;
        }

        /// <summary>
        /// 複数のメッセージデータを更新する機能を提供します。（アプリケーション　初期化処理で利用）
        /// </summary>
        public bool WriteMessageTbl(List<T_MESSAGE> tblMes, bool TempConnect = false)
        {
            // DB更新クラスの引数配列定義
            CSqLite.stParameter dbParameter = new CSqLite.stParameter();

            // Starts true, so an empty list runs no statements and, in self mode, commits an empty
            // transaction and returns true.
            bool blnResult = true;
            string strSql = string.Empty;

            if (_ConnectMode)
            {
                _Db = new CSqLite();
                // Same TempConnect pass-through as the list reader; the single-row writer always
                // opens with false.
                if (!_Db.Open(TempConnect))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }

                // Every row of the list shares this one transaction, so in self mode the batch is
                // applied all or nothing.
                if (!_Db.StartTransaction())
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Close(true);
                    return false;
                }
            }

            // 実行SQL文への引数のパラメータ配列
            dbParameter.Type = new DbType[] { DbType.String,   //  メッセージ名称
                                              DbType.String,   //  WAVEファイル名
                                              DbType.Int32,    //  長さ
                                              DbType.Int32,    //  色flag
                                              DbType.Int32,    //  放送flag
                                              DbType.Int32,    //  録音済みflag
                                              DbType.Int32,    //  存在flag
                                              DbType.Int32,    //  録音形式
                                              DbType.Int32,    //  留守電録音フラグ
                                              DbType.Int32,    //  メッセージチャンネルId
                                              DbType.Int32 };  //  メッセージId

            // パラメータ配列のサイズ
            dbParameter.Size = new int[] {30,     // string 
                                         200,    // string 
                                         4,      // int 
                                         4,      // int 
                                         1,      // int 
                                         1,      // int 
                                         1,      // int 
                                         1,      // int 
                                         1,      // int 
                                         4,       // int 
                                         4};      // int 

            // パラメータ配列の値
            dbParameter.Direction = new ParameterDirection[] { ParameterDirection.Input,
                                                                                               ParameterDirection.Input,
                                                                                               ParameterDirection.Input,
                                                                                               ParameterDirection.Input,
                                                                                               ParameterDirection.Input,
                                                                                               ParameterDirection.Input,
                                                                                               ParameterDirection.Input,
                                                                                               ParameterDirection.Input,
                                                                                               ParameterDirection.Input,
                                                                                               ParameterDirection.Input,
                                                                                               ParameterDirection.Input };
            // SQL文をライトトランザクション内で実行する
            foreach (T_MESSAGE mes in tblMes)
            {
                // Type, Size and Direction are set once before the loop, and only Value is rebuilt
                // for each message. It keeps the same :p01..:p11 order as the single-row overload:
                // MessageChannelId tenth, MessageId last as the WHERE key.
                dbParameter.Value = new Object[] {  mes.MessageChannelName,
                                                                    mes.WaveFile,
                                                                    mes.RecordLength,
                                                                    mes.ViewColor,
                                                                    mes.HoyaFlag,
                                                                    mes.UseFlag,
                                                                    mes.ExistFlag,
                                                                    mes.Format,
                                                                    mes.TelRecord,
                                                                    mes.MessageChannelId,
                                                                    mes.MessageId   };

                // 実行SQL文
                strSql = string.Format(SQL_UPDATE_MESSAGE,
                                                "t_Message",               // 処理対象テーブル名
                                                "MessageChannelName",    // メッセージ名称
                                                "WaveFile",                    // WAVEファイル名
                                                "RecordLength",            // 長さ(秒)
                                                "ViewColor",                  // 色Flag
                                                "HoyaFlag",                   // 放送Flag
                                                "UseFlag",                    // 録音済みFlag
                                                "ExistFlag",                  // 存在Flag
                                                "Format",                     // 録音形式
                                                "TelRecord",                  // 留守電録音フラグ
                                                "MessageChannelId",        // チャンネル ID 
                                                "MessageId");                 // メッセージ ID 

                // SQL実行
                if (!_Db.ExecNonQuery(strSql, dbParameter))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    blnResult = false;
                    // Stops at the first failing row. In self mode the rollback below undoes rows
                    // already updated; with a borrowed connection those earlier updates stay in
                    // the caller's transaction.
                    break;
                }
            }

            if (_ConnectMode)
            {
                //  DBコミット/ロールバック処理
                if (blnResult)
                {
                    _Db.Commit();
                }
                else
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Rollback();
                }

                // Closed after commit or rollback, in self mode only.
                _Db.Close(true);
            }
            return blnResult;
        }

        /// <summary>
        /// メッセージ表の確定用SQL文
        /// </summary>
        private const string SQL_UPDATE_MESSAGE = "UPDATE \"{0}\" SET " +
                                                                                                "\"{1}\" = :p01, " +
                                                                                                "\"{2}\" = :p02, " +
                                                                                                "\"{3}\" = :p03, " +
                                                                                                "\"{4}\" = :p04, " +
                                                                                                "\"{5}\" = :p05, " +
                                                                                                "\"{6}\" = :p06, " +
                                                                                                "\"{7}\" = :p07, " +
                                                                                                "\"{8}\" = :p08, " +
                                                                                                "\"{9}\" = :p09, " +
                                                                                                "\"{10}\" = :p10 " +
                                                                                                "WHERE \"{11}\" = :p11";
    }

}
