/*
 * Reads and writes t_Setting rows, each addressed by a Section and KeyName pair. It uses the same
 * own-or-borrowed CSqLite scheme: in self mode each call opens, runs its statements, commits or
 * rolls back, and closes; with a caller's connection it only runs statements. Reads go through
 * LINQ to SQL. They either refill a caller-supplied list of keys in place by exact match, or query
 * by substring on section and key. Writes either UPDATE KeyValue of existing rows, one or many, or
 * REPLACE a whole row including DefaultValue. Failures return false and leave text for
 * ErrorMessage.
 */
using AT_1000.Entities;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace AT_1000.Database
{
    /// <summary>
    /// システム設定表データを扱う機能を提供します。
    /// </summary>
    public class CDbTable_Setting
    {
        #region "フィールド定義"

        /// <summary>
        /// Groups one setting's section, key name and value text as a single value.
        /// </summary>
        public struct stSetting
        {
            public string Section;
            public string KeyName;
            public string KeyValue;
        }

        /// <summary>
        /// Replaced and closed on each call in self mode; otherwise the caller's open connection,
        /// which no method here opens or closes.
        /// </summary>
        CSqLite _Db;
        private bool _ConnectMode = true;  // 単体アクセス(True), 外部からの接続情報を利用するか(False)
        /// <summary>
        /// Set on failure. The catch paths join _Db's text with the full exception text, except the
        /// filtered reader, which keeps only the exception message.
        /// </summary>
        private string _ErrorMessage = string.Empty;

        #endregion

        #region システム設定表キー定義
        /// <summary>
        /// Section names; a key name is only meaningful together with its section, since rows are
        /// addressed by the pair.
        /// </summary>
        public const string SECTION_BASE = "Base";
        public const string SECTION_HOYA = "Hoya";
        public const string SECTION_PATTERN_NAME_TEMPLATE = "PatternNameTemplate";

        /// <summary>
        /// The exact-match reader and the UPDATE overloads compare these strings exactly. The
        /// filtered reader matches substrings, so MessageFullResponse also finds
        /// MessageFullResponseTime within the same section.
        /// </summary>
        public const string KEYNAME_MACHINE_NAME = "MachineName";
        public const string KEYNAME_DATA_NAME = "DataName";
        public const string KEYNAME_MODE = "Mode";
        public const string KEYNAME_GROUP = "Group";
        public const string KEYNAME_HOLIDAY_IN_LIEU = "HolidayInLieu";
        public const string KEYNAME_DATABASE_VERSION = "DatabaseVer";
        public const string KEYNAME_RECORD_MAX_TIME = "RecordMaxTime";
        public const string KEYNAME_MESSAGE_SAVE = "MessageSave";
        public const string KEYNAME_AUTO_TIMER_RESET = "AutoTimerReset";
        public const string KEYNAME_AUTO_CALL_TIME = "AutoCallTime";
        public const string KEYNAME_AUTO_CALL_INTERVAL = "AutoCallInterval";
        public const string KEYNAME_PTELL_AUTO_CALL = "PtellAutoCall";
        public const string KEYNAME_TIMESTAMP_USE = "TimeStampUse";
        public const string KEYNAME_PASS_NUMBER = "PassNumber";
        public const string KEYNAME_REMOTE_SET = "RemoteSet";
        public const string KEYNAME_REMOTE_RESPONSE_TIME = "RemoteResponseTime";
        public const string KEYNAME_REMOTE_REDUCE = "RemoteReduce";
        public const string KEYNAME_REMOTE_DENIED = "RemoteDenied";
        public const string KEYNAME_MESSAGE_FULL_DELETE = "MessageFullDelete";
        public const string KEYNAME_MESSAGE_FULL_RESPONSE = "MessageFullResponse";
        public const string KEYNAME_MESSAGE_FULL_RESPONSE_TIME = "MessageFullResponseTime";
        public const string KEYNAME_INVALID_MESSAGE_DELETE = "InvalidMessageDelete";
        public const string KEYNAME_STARTUP_AUTO_SET = "StartupAutoSet";
        public const string KEYNAME_VOLUME = "Volume";
        public const string KEYNAME_SPEED = "Speed";
        public const string KEYNAME_PITCH = "Pitch";
        public const string KEYNAME_PAUSE_SHORT = "PouseShort";
        public const string KEYNAME_PAUSE_MIDDLE = "PouseMiddle";
        public const string KEYNAME_PAUSE_LONG = "PouseLong";
        #endregion

        #region プロパティ

        /// <summary>
        /// DB操作関連のエラーメッセージ格納変数を読取する
        /// </summary>
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 単体接続のコンストラクタ
        /// </summary>
        public CDbTable_Setting()
        {
            _ConnectMode = true;
        }

        /// <summary>
        /// 外部から接続状態のパラメータを利用するコンストラクタ
        /// </summary>
        /// <param name="db">既に接続状態のCSqlite</param>
        public CDbTable_Setting(CSqLite Db)
        {
            // The caller's connection must already be open; in this mode no method starts,
            // commits, rolls back or closes anything on it.
            _Db = Db;
            _ConnectMode = false;
        }

        #endregion

        #region パブリックメソッド

        /// <summary>
        /// システム設定表の照会（全件）
        /// </summary>
        /// <param name="SetTbl">システム設定表の全件データ(List T_SETTING型)</param>
        /// <returns>正常(True), 異常(False)</returns>
        public bool ReadSystemSetting(ref List<T_SETTING> SetTbl, bool TempConnect = false)
        {
            // Filled for each element so the query compares against plain strings taken before
            // SetTbl[i] is overwritten.
            string Section = string.Empty;
            string KeyName = string.Empty;

            if (_ConnectMode)
            {
                _Db = new CSqLite();
                if (!_Db.Open(TempConnect))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                var dc = new System.Data.Linq.DataContext(_Db.Conn);
                dc.Log = System.Console.Out;

                // The caller supplies the keys: each element must carry Section and KeyName. It is
                // replaced in place by the matching row, so the list keeps its length and order.
                for (int i = 0; i < SetTbl.Count; i++)
                {
                    Section = SetTbl[i].Section;
                    KeyName = SetTbl[i].KeyName;
                    // Exact match on both fields; all matches are fetched and the first is kept,
                    // and with no match the element becomes null. An element left null this way
                    // makes a later call with the same list throw when reading its Section, which
                    // the catch turns into false.
                    SetTbl[i] = dc.GetTable<T_SETTING>().Where(x => x.Section.Equals(Section) && x.KeyName.Equals(KeyName)).ToList().FirstOrDefault();
                }
            }
            catch (Exception e)
            {
                // Elements replaced before the failure stay replaced in the caller's list; self
                // mode closes its connection before returning.
                _ErrorMessage = _Db.ErrorMessage + e.ToString();
                if (_ConnectMode)
                {
                    _Db.Close(true);
                }
                return false;
            }

            if (_ConnectMode)
            {
                _Db.Close(true);
            }

            return true;
        }

        /// <summary>
        /// システム設定表の照会（特定キー項目指定）
        /// </summary>
        /// <param name="SetTbl">システム設定表のデータ(List T_SETTING型)</param>
        /// <param name="Section">整理名</param>
        /// <param name="KeyName">キー名称</param>
        /// <returns>正常(True), 異常(False)</returns>
        public bool ReadSystemSetting(ref List<T_SETTING> SetTbl, string Section, string KeyName, bool TempConnect = false)
        {
            //  DB操作クラスのインスタンス化
            if (_ConnectMode)
            {
                _Db = new CSqLite();
                if (!_Db.Open(TempConnect))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }
            }

            try
            {
                var dc = new System.Data.Linq.DataContext(_Db.Conn);
                dc.Log = System.Console.Out;

                // Assigned before any query, so every failure past this point leaves the caller
                // holding an empty list.
                SetTbl = new List<T_SETTING>();
                // Empty strings act as wildcards. Both given filters on both fields, one given
                // filters that field only, and neither returns the whole table. A null for either
                // throws on Length, which the catch turns into false.
                if (Section.Length > 0 && KeyName.Length > 0)
                {
                    // Contains is a substring match, not equality: KeyName MessageFullResponse
                    // also returns MessageFullResponseTime, and a Section filter likewise accepts
                    // any section containing the text.
                    SetTbl = dc.GetTable<T_SETTING>().Where(x => x.Section.Contains(Section)).Where(x => x.KeyName.Contains(KeyName)).ToList();
                }
                else if (Section.Length > 0 && KeyName.Length == 0)
                {
                    SetTbl = dc.GetTable<T_SETTING>().Where(x => x.Section.Contains(Section)).ToList();
                }
                else if (Section.Length == 0 && KeyName.Length > 0)
                {
                    SetTbl = dc.GetTable<T_SETTING>().Where(x => x.KeyName.Contains(KeyName)).ToList();
                }
                else
                {
                    SetTbl = dc.GetTable<T_SETTING>().ToList();
                }

                if (_ConnectMode)
                {
                    // Reached on the success path after the list is built.
                    _Db.Close(true);
                }
            }
            catch (Exception e)
            {
                // Keeps only the exception message, without _Db's text.
                _ErrorMessage = e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// システム設定表の更新（全件）
        /// </summary>
        /// <param name="SetTbl">システム設定表のデータ(List T_SETTING型)</param>
        /// <returns>正常(True), 異常(False)</returns>
        public bool WriteSystemSetting(List<T_SETTING> SetTbl)
        {
            // DB更新クラスの引数配列定義
            CSqLite.stParameter dbParameter = new CSqLite.stParameter();
            // Holds the transaction start result first, then the UPDATE outcome; an empty list
            // keeps it true and commits nothing.
            bool blnResult = true;

            if (_ConnectMode)
            {
                _Db = new CSqLite();
                if (!_Db.Open(false))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }

                blnResult = _Db.StartTransaction();

                if (!blnResult)
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Close(true);
                    return false;
                }
            }

            try
            {
                // Each element runs UPDATE t_Setting SET KeyValue = :p01 WHERE Section = :p02 AND
                // KeyName = :p03, hence KeyValue first in the values. Only existing rows change; a
                // pair with no row adds nothing.
                for (int i = 0; i < SetTbl.Count; i++)
                {
                    dbParameter.Type = new DbType[] { DbType.String, DbType.String, DbType.String };
                    dbParameter.Size = new int[] { 20, 20, 256 };
                    dbParameter.Direction = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input };
                    dbParameter.Value = new Object[] { SetTbl[i].KeyValue, SetTbl[i].Section, SetTbl[i].KeyName };

                    string strSql = string.Format(SQL_UPDATE_SETTING, "t_Setting", "KeyValue", "Section", "KeyName");

                    if (!_Db.ExecNonQuery(strSql, dbParameter))
                    {
                        _ErrorMessage = _Db.ErrorMessage;
                        blnResult = false;
                        // The first failure ends the loop. In self mode the rollback below drops
                        // earlier updates; with a borrowed connection they remain in the caller's
                        // transaction.
                        break;
                    }
                }
            }
            catch (Exception e)
            {
                _ErrorMessage = _Db.ErrorMessage + e.ToString();
                if (_ConnectMode)
                {
                    // In self mode an exception rolls back everything updated in this call before
                    // closing.
                    _Db.Rollback();

                    _Db.Close(true);
                }
                return false;
            }

            if (_ConnectMode)
            {
                if (blnResult)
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

            return blnResult;
        }

        /// <summary>
        /// システム設定表の更新（特定キー項目）
        /// </summary>
        /// <param name="Section">整理名</param>
        /// <param name="KeyName">キー名称</param>
        /// <param name="KeyValue">キー値</param>
        /// <returns>正常(True), 異常(False)</returns>
        public bool WriteSystemSetting(string Section, string KeyName, string KeyValue, bool TempConnect = false)
        {
            // DB更新クラスの引数配列定義
            CSqLite.stParameter dbParameter = new CSqLite.stParameter();
            bool blnResult = true;

            if (_ConnectMode)
            {
                _Db = new CSqLite();
                if (!_Db.Open(TempConnect))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }

                blnResult = _Db.StartTransaction();

                if (!blnResult)
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Close(true);
                    return false;
                }
            }

            try
            {
                // 実行SQL文への引数のパラメータ配列
                dbParameter.Type = new DbType[] { DbType.String, DbType.String, DbType.String };
                dbParameter.Size = new int[] { 30, 30, 30 };
                dbParameter.Direction = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input };
                // Same UPDATE template and value order as the list overload, for one key: the
                // value first, then Section and KeyName for the WHERE clause.
                dbParameter.Value = new Object[] { KeyValue, Section, KeyName };

                // 実行SQL文
                string strSql = string.Format(SQL_UPDATE_SETTING,
                                                "t_Setting",                // 処理対象テーブル名
                                                "KeyValue",                 // キー値
                                                "Section",                  // 整理名
                                                "KeyName");                 // キー名称

                // SQL実行
                if (!_Db.ExecNonQuery(strSql, dbParameter))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    blnResult = false;
                }
            }
            catch (Exception e)
            {
                _ErrorMessage = _Db.ErrorMessage + e.ToString();
                if (_ConnectMode)
                {
                    _Db.Rollback();
                    _Db.Close(true);
                }
                return false;
            }

            // Commit or rollback happen only in self mode; a borrowed connection leaves the
            // statement to whatever transaction the caller holds.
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
                //  DB閉じる
                _Db.Close(true);
            }

            return blnResult;
        }

        /// <summary>
        /// システム設定表の更新（特定キー項目）
        /// </summary>
        /// <param name="Section">整理名</param>
        /// <param name="KeyName">キー名称</param>
        /// <param name="KeyValue">キー値</param>
        /// <param name="DefaultValue">デフォルト値</param>
        /// <returns>正常(True), 異常(False)</returns>
        public bool WriteSystemSetting(string Section, string KeyName, string KeyValue, string DefaultValue, bool TempConnect = false)
        {
            // DB更新クラスの引数配列定義
            CSqLite.stParameter dbParameter = new CSqLite.stParameter();
            bool blnResult = true;

            if (_ConnectMode)
            {
                _Db = new CSqLite();
                if (!_Db.Open(TempConnect))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    return false;
                }

                blnResult = _Db.StartTransaction();

                if (!blnResult)
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    _Db.Close(true);
                    return false;
                }
            }

            try
            {
                // 実行SQL文への引数のパラメータ配列
                dbParameter.Type = new DbType[] { DbType.String, DbType.String, DbType.String, DbType.String };
                dbParameter.Size = new int[] { 20, 20, 256, 256 };
                dbParameter.Direction = new ParameterDirection[] { ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input, ParameterDirection.Input };
                // This REPLACE INTO lists Section, KeyName, KeyValue and DefaultValue in that
                // order, so the values follow the column order, unlike the UPDATE overloads. In
                // SQLite, REPLACE first deletes any existing row the insert would collide with on
                // a unique or primary key, then inserts. It can therefore create a key that did
                // not exist, and columns not listed take their defaults in the new row.
                dbParameter.Value = new Object[] { Section, KeyName, KeyValue, DefaultValue };

                // 実行SQL文
                string strSql = string.Format(SQL_REPLACE_SETTING, "t_Setting", "Section", "KeyName", "KeyValue", "DefaultValue");

                // SQL実行
                if (!_Db.ExecNonQuery(strSql, dbParameter))
                {
                    _ErrorMessage = _Db.ErrorMessage;
                    blnResult = false;
                }
            }
            catch (Exception e)
            {
                // In self mode an exception rolls back the REPLACE and closes the connection
                // before returning false.
                _ErrorMessage = _Db.ErrorMessage + e.ToString();
                if (_ConnectMode)
                {
                    _Db.Rollback();
                    _Db.Close(true);
                }
                return false;
            }

            // Same self-mode commit or rollback and close as the UPDATE overloads.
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
                //  DB閉じる
                _Db.Close(true);
            }

            return blnResult;
        }

        #endregion

        #region プライベートメソッド


        /// <summary>
        /// システム設定表の確定用SQL文(UPDATE文)
        /// </summary>
        private const string SQL_UPDATE_SETTING = "UPDATE \"{0}\" SET \"{1}\" = :p01 WHERE \"{2}\" = :p02 AND \"{3}\" = :p03";

        /// <summary>
        /// システム設定表の確定用SQL文(REPLACE INTO文)
        /// </summary>
        private const string SQL_REPLACE_SETTING = "REPLACE INTO \"{0}\" (\"{1}\", \"{2}\", \"{3}\", \"{4}\") VALUES (:p01, :p02, :p03, :p04)";

        #endregion

    }
}
