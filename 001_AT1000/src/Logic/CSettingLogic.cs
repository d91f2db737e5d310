/*
 * Translates between the text rows of the system setting table and the typed stInitSelect and
 * stSetting structures, and copies those structures into the program-wide ProgramBase copies. Each
 * read or write starts from a fixed template list of Base-section keys. The enum values double as
 * positions in that list, so the two must stay in the same order. Reads hand the list to
 * CDbTable_Setting.ReadSystemSetting and then convert each KeyValue; writes fill each KeyValue
 * from the structure and pass the list to WriteSystemSetting. CorrectSetting adds a missing
 * PtellAutoCall row and rewrites the stored DatabaseVer only when it does.
 */
using System.Collections.Generic;
using System.Linq;

using AT_1000.Base;
using AT_1000.Database;
using AT_1000.Entities;

namespace AT_1000.Logic
{
    /// <summary>
    /// 設定値に関するロジック
    /// </summary>
    public class CSettingLogic
    {
        /// <summary>
        /// 初期起動画面で使用する設定テーブルの項目
        /// </summary>
        private enum InitSettingTableIndex
        {
            /// <summary>
            /// Each value is the position of its key in READ_LIST_INIT_SELECT, so MACHINE_NAME 0
            /// selects the "MachineName" entry; a new item needs a member here and an entry at the
            /// same position in that list.
            /// </summary>
            MACHINE_NAME = 0,
            DATA_NAME = 1,
            ACT_MODE = 2,
        }

        /// <summary>
        /// 設定テーブルの項目順
        /// </summary>
        private enum SettingTableIndex
        {
            /// <summary>
            /// Each value is the position of its key in READ_LIST_SETTING, for example
            /// PTELL_AUTO_CALL 5 selects the sixth entry "PtellAutoCall"; a new setting needs a
            /// member here, an entry at the same position in that list, a field in stSetting and
            /// lines in ReadSetting, WriteSetting and UpdateSettingData.
            /// </summary>
            RECORD_MAX_TIME             = 0,    // Ptellから着信してからのデータ保持時間(1～1440分)
            MESSAGE_SAVE                = 1,    // メッセージを保持する
            AUTO_TIMER_RESET            = 2,    // 自動設定実施時に延長タイマ釦値を初期化する
            AUTO_CALL_TIME              = 3,    // 自動呼出操作実行中に受話器が置かれなかった時の呼出時間(1～300秒)
            AUTO_CALL_INTERVAL          = 4,    // 自動呼出操作実行中に受話器が置かれなかった時の呼出休止時間(1～30秒)
            PTELL_AUTO_CALL             = 5,    // 並列電話機受話器上げ検出後の呼出
            TIMESTAMP_USE               = 6,    // タイムスタンプ機能を使用する
            PASS_NUMBER                 = 7,    // ブースナンバー
            REMOTE_SET                  = 8,    // リモート設定機能を使用する
            REMOTE_RESPONSE_TIME        = 9,    // リモート応答時間(1～60分)
            REMOTE_REDUCE               = 10,   // リモート設定時の縮退
            REMOTE_DENIED               = 11,   // リモート設定時は自動設定操作を禁止
            MESSAGE_FULL_DELETE         = 12,   // メッセージボックスが満杯の時は古いメッセージを消しておく
            MESSAGE_FULL_RESPONSE       = 13,   // 満杯時応答する
            MESSAGE_FULL_RESPONSE_TIME  = 14,   // 満杯時応答待ち時間(0～30秒)
            INVALID_MESSAGE_DELETE      = 15,   // 未存在ダイヤルのメッセージは削除する
            STARTUP_AUTO_SET            = 16,   // 起動時に自動設定を実施する
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            // Only failure paths assign the backing field, so after a successful call it still
            // holds the message of the last failure on this instance; it starts empty.
            get { return _ErrorMessage; }
        }
        private string _ErrorMessage = string.Empty;

        /// <summary>
        /// 初期起動画面で使用する設定テーブルの項目アドレス(セクション，キー)
        /// 読み出す順番は InitSettingTableIndex を元に取得する
        /// </summary>
        readonly List<T_SETTING> READ_LIST_INIT_SELECT = new List<T_SETTING>()
        {
            MakeSettingItem("Base", "MachineName"),
            MakeSettingItem("Base", "DataName"),
            MakeSettingItem("Base", "Mode"),
        };

        /// <summary>
        /// 設定テーブルの項目アドレス(セクション，キー)
        /// 読み出す順番は SettingTableIndex を元に取得する
        /// </summary>
        readonly List<T_SETTING> READ_LIST_SETTING = new List<T_SETTING>()
        {
            MakeSettingItem("Base", "RecordMaxTime"),
            MakeSettingItem("Base", "MessageSave"),
            MakeSettingItem("Base", "AutoTimerReset"),
            MakeSettingItem("Base", "AutoCallTime"),
            MakeSettingItem("Base", "AutoCallInterval"),
            MakeSettingItem("Base", "PtellAutoCall"),
            MakeSettingItem("Base", "TimeStampUse"),
            MakeSettingItem("Base", "PassNumber"),
            MakeSettingItem("Base", "RemoteSet"),
            MakeSettingItem("Base", "RemoteResponseTime"),
            MakeSettingItem("Base", "RemoteReduce"),
            MakeSettingItem("Base", "RemoteDenied"),
            MakeSettingItem("Base", "MessageFullDelete"),
            MakeSettingItem("Base", "MessageFullResponse"),
            MakeSettingItem("Base", "MessageFullResponseTime"),
            MakeSettingItem("Base", "InvalidMessageDelete"),
            MakeSettingItem("Base", "StartupAutoSet"),
        };

        /// <summary>
        /// 設定テーブルの項目アドレスを作成する
        /// </summary>
        /// <param name="section">セクション</param>
        /// <param name="key">キー</param>
        /// <returns>作成した設定テーブルの項目アドレス</returns>
        static T_SETTING MakeSettingItem(string section, string key)
        {
            // Template entries get an empty KeyValue; the read methods use the value found in the
            // list after ReadSystemSetting returns, and the write methods overwrite it before
            // writing.
            return MakeSettingItem(section, key, string.Empty);
        }

        /// <summary>
        /// 設定テーブルの項目アドレスを作成する
        /// </summary>
        /// <param name="section">セクション</param>
        /// <param name="key">キー</param>
        /// <param name="value">値</param>
        /// <returns>作成した設定テーブルの項目アドレス</returns>
        static T_SETTING MakeSettingItem(string section, string key, string value)
        {
            // T_SETTING has to be a class, because the read and write methods assign
            // list[i].KeyValue through the list indexer, which C# rejects for a struct element.
            return new T_SETTING()
            {
                Section = section,
                KeyName = key,
                KeyValue = value,
            };
        }

        /// <summary>
        /// 「初期起動画面選択データ」を読込む
        /// </summary>
        /// <param name="stVal">初期起動画面選択データ</param>
        /// <returns>読込み成功: true、読込み失敗: false</returns>
        public bool ReadInitSelect(ref stInitSelect stVal, bool TempConnect = false)
        {
            // A new list holding the template entries in InitSettingTableIndex order is what
            // ReadSystemSetting receives by ref; the conversion below reads it back by those
            // positions, so it must still hold the three items in that order.
            List<T_SETTING> list = new List<T_SETTING>(READ_LIST_INIT_SELECT);
            CDbTable_Setting db = new CDbTable_Setting();

            // データベースから読取る
            if (!db.ReadSystemSetting(ref list, TempConnect))
            {
                // The database layer's message is kept so the caller can show it through
                // ErrorMessage; stVal is not touched on this path.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            // 初期起動画面選択データに変換
            stVal.MachineName = list[(int)InitSettingTableIndex.MACHINE_NAME].KeyValue;
            stVal.DataName = list[(int)InitSettingTableIndex.DATA_NAME].KeyValue;

            // Only the exact string "1" selects AT_Network; "0", an empty value or any other text
            // falls back to AT_Basic.
            if (list[(int)InitSettingTableIndex.ACT_MODE].KeyValue == "1")
            {
                stVal.ActMode = ActionMode.AT_Network;
            }
            else
            {
                stVal.ActMode = ActionMode.AT_Basic;
            }

            return true;
        }

        /// <summary>
        /// 「初期起動画面選択データ」を書込む
        /// </summary>
        /// <param name="stVal">初期起動画面選択データ</param>
        /// <returns>書込み成功: true、書込み失敗: false</returns>
        public bool WriteInitSelect(stInitSelect stVal)
        {
            // Same template as ReadInitSelect; each KeyValue is filled by enum position before the
            // list is written.
            var list     = new List<T_SETTING>(READ_LIST_INIT_SELECT);
            CDbTable_Setting db = new CDbTable_Setting();

            // 初期起動画面選択データから変換
            list[(int)InitSettingTableIndex.MACHINE_NAME].KeyValue = stVal.MachineName;
            list[(int)InitSettingTableIndex.DATA_NAME].KeyValue = stVal.DataName;

            // Stores the mode as "1" for AT_Network and "0" for every other mode, the inverse of
            // the test in ReadInitSelect.
            if (stVal.ActMode == ActionMode.AT_Network)
            {
                list[(int)InitSettingTableIndex.ACT_MODE].KeyValue = "1";
            }
            else
            {
                list[(int)InitSettingTableIndex.ACT_MODE].KeyValue = "0";
            }

            // データベースに書込む
            if (!db.WriteSystemSetting(list))
            {
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 「設定データ」を読込む
        /// </summary>
        /// <param name="stVal">設定データ</param>
        /// <returns>読込み成功: true、読込み失敗: false</returns>
        public bool ReadSetting(ref stSetting stVal, bool TempConnect = false)
        {
            // Same read-then-convert flow as ReadInitSelect, using the seventeen-entry template in
            // SettingTableIndex order.
            List<T_SETTING> list = new List<T_SETTING>(READ_LIST_SETTING);
            CDbTable_Setting db = new CDbTable_Setting();

            // データベースから読取る
            if (!db.ReadSystemSetting(ref list, TempConnect))
            {
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            // 設定データに変換
            if (!int.TryParse(list[(int)SettingTableIndex.RECORD_MAX_TIME].KeyValue, out stVal.RecordMaxTime))
            {
                // A non-numeric value ends the read with false but leaves ErrorMessage as it was.
                // int.TryParse has already set its target field to 0, and fields later in the
                // sequence keep whatever stVal held on entry; for example, a RecordMaxTime of
                // "abc" gives RecordMaxTime 0 and returns before MessageSave is touched.
                return false;
            }

            // Flags are true only for the exact string "1", so "0", "true" or an empty value all
            // read as false and never make the read fail.
            stVal.MessageSave = (list[(int)SettingTableIndex.MESSAGE_SAVE].KeyValue == "1");

            // AutoTimerReset and PtellAutoCall are parsed as integers rather than flags, so any
            // number is accepted, and WriteSetting writes them back with ToString.
            if (!int.TryParse(list[(int)SettingTableIndex.AUTO_TIMER_RESET].KeyValue, out stVal.AutoTimerReset))
            {
                return false;
            }
            if (!int.TryParse(list[(int)SettingTableIndex.AUTO_CALL_TIME].KeyValue, out stVal.AutoCallTime))
            {
                return false;
            }
            if (!int.TryParse(list[(int)SettingTableIndex.AUTO_CALL_INTERVAL].KeyValue, out stVal.AutoCallInterval))
            {
                return false;
            }
            if (!int.TryParse(list[(int)SettingTableIndex.PTELL_AUTO_CALL].KeyValue, out stVal.PtellAutoCall))
            {
                return false;
            }

            stVal.TimeStampUse = (list[(int)SettingTableIndex.TIMESTAMP_USE].KeyValue == "1");

            // PassNumber is copied as text with no parsing, so it cannot fail the read.
            stVal.PassNumber = list[(int)SettingTableIndex.PASS_NUMBER].KeyValue;
            stVal.RemoteSet = (list[(int)SettingTableIndex.REMOTE_SET].KeyValue == "1");

            // The ranges noted in SettingTableIndex, such as 1 to 60 minutes here, are not
            // checked; any value int.TryParse accepts is stored.
            if (!int.TryParse(list[(int)SettingTableIndex.REMOTE_RESPONSE_TIME].KeyValue, out stVal.RemoteResponseTime))
            {
                return false;
            }

            stVal.RemoteReduce = (list[(int)SettingTableIndex.REMOTE_REDUCE].KeyValue == "1");
            stVal.RemoteDenied = (list[(int)SettingTableIndex.REMOTE_DENIED].KeyValue == "1");
            stVal.MessageFullDelete = (list[(int)SettingTableIndex.MESSAGE_FULL_DELETE].KeyValue == "1");
            stVal.MessageFullResponse = (list[(int)SettingTableIndex.MESSAGE_FULL_RESPONSE].KeyValue == "1");

            if (!int.TryParse(list[(int)SettingTableIndex.MESSAGE_FULL_RESPONSE_TIME].KeyValue, out stVal.MessageFullResponseTime))
            {
                return false;
            }
            stVal.InvalidMessageDelete = (list[(int)SettingTableIndex.INVALID_MESSAGE_DELETE].KeyValue == "1");
            stVal.StartupAutoSet = (list[(int)SettingTableIndex.STARTUP_AUTO_SET].KeyValue == "1");

            // Reaching this point means every numeric entry parsed and every field of stVal has
            // been overwritten.
            return true;
        }

        /// <summary>
        /// 「設定データ」を書込む
        /// </summary>
        /// <param name="stVal">設定データ</param>
        /// <returns>書込み成功: true、書込み失敗: false</returns>
        public bool WriteSetting(stSetting stVal)
        {
            // Each field is turned back into text at the same position ReadSetting reads, so a
            // value round-trips: a RecordMaxTime of 30 is stored as "30" and parsed back to 30.
            var list     = new List<T_SETTING>(READ_LIST_SETTING);
            CDbTable_Setting db = new CDbTable_Setting();

            // 設定データから変換
            list[(int)SettingTableIndex.RECORD_MAX_TIME].KeyValue = stVal.RecordMaxTime.ToString();
            
            // Each flag is written as "1" or "0", matching the "1" test used on read.
            if (stVal.MessageSave == true)
            {
                list[(int)SettingTableIndex.MESSAGE_SAVE].KeyValue = "1";
            }
            else
            {
                list[(int)SettingTableIndex.MESSAGE_SAVE].KeyValue = "0";
            }

            list[(int)SettingTableIndex.AUTO_TIMER_RESET].KeyValue = stVal.AutoTimerReset.ToString();
            list[(int)SettingTableIndex.AUTO_CALL_TIME].KeyValue = stVal.AutoCallTime.ToString();
            list[(int)SettingTableIndex.AUTO_CALL_INTERVAL].KeyValue = stVal.AutoCallInterval.ToString();
            list[(int)SettingTableIndex.PTELL_AUTO_CALL].KeyValue = stVal.PtellAutoCall.ToString();

            if (stVal.TimeStampUse == true)
            {
                list[(int)SettingTableIndex.TIMESTAMP_USE].KeyValue = "1";
            }
            else
            {
                list[(int)SettingTableIndex.TIMESTAMP_USE].KeyValue = "0";
            }

            // PassNumber goes to the table unchanged, just as the read side takes it unchanged.
            list[(int)SettingTableIndex.PASS_NUMBER].KeyValue = stVal.PassNumber;

            if (stVal.RemoteSet == true)
            {
                list[(int)SettingTableIndex.REMOTE_SET].KeyValue = "1";
            }
            else
            {
                list[(int)SettingTableIndex.REMOTE_SET].KeyValue = "0";
            }

            list[(int)SettingTableIndex.REMOTE_RESPONSE_TIME].KeyValue = stVal.RemoteResponseTime.ToString();

            if (stVal.RemoteReduce == true)
            {
                list[(int)SettingTableIndex.REMOTE_REDUCE].KeyValue = "1";
            }
            else
            {
                list[(int)SettingTableIndex.REMOTE_REDUCE].KeyValue = "0";
            }

            if (stVal.RemoteDenied == true)
            {
                list[(int)SettingTableIndex.REMOTE_DENIED].KeyValue = "1";
            }
            else
            {
                list[(int)SettingTableIndex.REMOTE_DENIED].KeyValue = "0";
            }

            if (stVal.MessageFullDelete == true)
            {
                list[(int)SettingTableIndex.MESSAGE_FULL_DELETE].KeyValue = "1";
            }
            else
            {
                list[(int)SettingTableIndex.MESSAGE_FULL_DELETE].KeyValue = "0";
            }

            if (stVal.MessageFullResponse == true)
            {
                list[(int)SettingTableIndex.MESSAGE_FULL_RESPONSE].KeyValue = "1";
            }
            else
            {
                list[(int)SettingTableIndex.MESSAGE_FULL_RESPONSE].KeyValue = "0";
            }

            list[(int)SettingTableIndex.MESSAGE_FULL_RESPONSE_TIME].KeyValue = stVal.MessageFullResponseTime.ToString();

            if (stVal.InvalidMessageDelete == true)
            {
                list[(int)SettingTableIndex.INVALID_MESSAGE_DELETE].KeyValue = "1";
            }
            else
            {
                list[(int)SettingTableIndex.INVALID_MESSAGE_DELETE].KeyValue = "0";
            }

            if (stVal.StartupAutoSet == true)
            {
                list[(int)SettingTableIndex.STARTUP_AUTO_SET].KeyValue = "1";
            }
            else
            {
                list[(int)SettingTableIndex.STARTUP_AUTO_SET].KeyValue = "0";
            }

            // データベースに書込む
            if (!db.WriteSystemSetting(list))
            {
                // Only the database write can fail in this method, because none of the conversions
                // above can fail.
                _ErrorMessage = db.ErrorMessage;
                return false;
            }

            return true;
        }

        /// <summary>
        /// 「設定データ」を反映
        /// </summary>
        /// <param name="stSet">設定データ</param>
        public void UpdateSettingData(stSetting stSet)
        {
            // Copies each field into the shared ProgramBase._stSetting one by one rather than
            // replacing the structure, so a field not listed here keeps its current value; a field
            // added to stSetting must also be added here to reach the rest of the program.
            ProgramBase._stSetting.RecordMaxTime = stSet.RecordMaxTime;
            ProgramBase._stSetting.MessageSave = stSet.MessageSave;
            ProgramBase._stSetting.AutoTimerReset = stSet.AutoTimerReset;
            ProgramBase._stSetting.AutoCallTime = stSet.AutoCallTime;
            ProgramBase._stSetting.AutoCallInterval = stSet.AutoCallInterval;
            ProgramBase._stSetting.PtellAutoCall = stSet.PtellAutoCall;
            ProgramBase._stSetting.TimeStampUse = stSet.TimeStampUse;
            ProgramBase._stSetting.PassNumber = stSet.PassNumber;
            ProgramBase._stSetting.RemoteSet = stSet.RemoteSet;
            ProgramBase._stSetting.RemoteResponseTime = stSet.RemoteResponseTime;
            ProgramBase._stSetting.RemoteReduce = stSet.RemoteReduce;
            ProgramBase._stSetting.RemoteDenied = stSet.RemoteDenied;
            ProgramBase._stSetting.MessageFullDelete = stSet.MessageFullDelete;
            ProgramBase._stSetting.MessageFullResponse = stSet.MessageFullResponse;
            ProgramBase._stSetting.MessageFullResponseTime = stSet.MessageFullResponseTime;
            ProgramBase._stSetting.InvalidMessageDelete = stSet.InvalidMessageDelete;
            ProgramBase._stSetting.StartupAutoSet = stSet.StartupAutoSet;
        }

        /// <summary>
        /// 「初期起動画面選択データ」を反映
        /// </summary>
        /// <param name="stSel">初期起動画面選択データ</param>
        public void UpdateSelectData(stInitSelect stSel)
        {
            // Copies the three fields into the program-wide ProgramBase._stInitSelect; this method
            // calls no database code, so WriteInitSelect is what makes the change persist.
            ProgramBase._stInitSelect.MachineName = stSel.MachineName;
            ProgramBase._stInitSelect.DataName = stSel.DataName;
            ProgramBase._stInitSelect.ActMode = stSel.ActMode;
        }

        /// <summary>
        /// 設定テーブルのキー下線補正処理
        /// </summary>
        /// <param name="TempConnect">別接続フラグ</param>
        /// <returns>補正: true、未補正: false</returns>
        public bool CorrectSetting(bool TempConnect = false)
        {
            // The list starts empty and is passed to the ReadSystemSetting overload that also
            // takes section and key arguments, here both empty; the search below looks only at the
            // rows that call leaves in the list.
            var list = new List<T_SETTING>();
            var db = new CDbTable_Setting();

            // chg records whether a row was added, and decides below whether DatabaseVer is
            // rewritten.
            bool chg = false;
            // 設定テーブルの全項目を取得
            if (!db.ReadSystemSetting(ref list, "", "", TempConnect))
            {
                _ErrorMessage = db.ErrorMessage + "「設定テーブル全項目取得」項目取得失敗";
                return false;
            }

            // 設定テーブルのキー存在下線補正確認
            if (!(list.Any(x => (x.Section == "Base") && (x.KeyName == "PtellAutoCall"))))
            {
                // A row is added only when no row has both section "Base" and key "PtellAutoCall";
                // an existing row keeps its value whatever it is. The new row is written with "1"
                // in both value arguments.
                chg = true;
                // 設定テーブルの「並列電話機受話器上検出後の呼出」キー項目追加
                if (!db.WriteSystemSetting("Base", "PtellAutoCall", "1", "1", TempConnect))
                {
                    _ErrorMessage = db.ErrorMessage + "「並列電話機受話器上げ検出後の呼出」項目追加失敗";
                    return false;
                }
            }

            if (chg)
            {
                if (!db.WriteSystemSetting("Base", "DatabaseVer", "1.0.1.0", "1.0.1.0", TempConnect))
                {
                    // If this write fails after the PtellAutoCall row was added, false is returned
                    // with the row already present; a later call then finds the row, leaves chg
                    // false and does not write DatabaseVer.
                    _ErrorMessage = db.ErrorMessage + "「データベースのバージョン」項目更新失敗";
                    return false;
                }
            }

            // True is returned both when the row was added and when it already existed; false
            // comes only from a failed read or write, with the failing step named in ErrorMessage.
            return true;
        }
    }
}
