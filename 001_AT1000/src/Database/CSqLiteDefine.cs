/*
 * Holds the fixed strings of the SQLite layer. CONNECT_STRING_NONPASS and CONNECT_STRING are
 * string.Format templates, with {0} as the database file path and {1} as the password. CSqLite
 * fills them in its ConnectionString, ConnectionStringTemp and ConnectionStringMaster properties
 * and in SqlitePassSet. For the master file, CSqLite joins DATABASE_NAME to the application's
 * startup folder. The rest are names of the database's tables and of their columns, grouped by
 * table in regions, plus small int-backed enums whose members stand for the values kept in flag
 * columns.
 */
namespace AT_1000.Database
{
    /// <summary>
    /// SQLiteに関する定義クラス
    /// </summary>
    public class CSqLiteDefine
    {
        /// <summary>接続ストリングFORMAT（パスワードなし）</summary>
        public const string CONNECT_STRING_NONPASS = "Data Source={0}";

        /// <summary>接続ストリングFORMAT（パスワードあり）</summary>
        public const string CONNECT_STRING = "Data Source={0};password={1}";
        
        /// <summary>データベースファイル名</summary>

        public const string DATABASE_NAME = "at-1000.db";

        /// <summary>データベースのアクセス時のパスワード</summary>
        public const string DATABASE_PASS = "<DATABASE_PASSWORD>";
        
        #region テーブル名
        /// <summary>回線テーブル</summary>
        public const string TAB_LINE = "t_Line";

        /// <summary>回線グループ情報テーブル</summary>
        public const string TAB_GROUP = "t_Group";

        /// <summary>回線グループ情報テーブル</summary>
        public const string TAB_CALLTRANSFER = "t_CallTransfer";

        /// <summary>放送テーブル</summary>
        public const string TAB_MESSAGE = "t_Message";

        /// <summary>パターンテーブル</summary>
        public const string TAB_DAY_PATTERN = "t_Daypattern";

        /// <summary>ステップテーブル</summary>
        public const string TAB_DAY_STEP = "t_Daystep";

        /// <summary>休日テーブル</summary>
        public const string TAB_HOLIDAY = "T_Holiday";

        /// <summary>年間カレンダーテーブル</summary>
        public const string TAB_YEAR = "t_Year";
        /// <summary>週間カレンダーテーブル</summary>
        public const string TAB_CALRNDAR = "t_Calendar";

        /// <summary>ユーザテーブル</summary>
        public const string TAB_USER = "t_User";

        /// <summary>設定テーブル</summary>
        public const string TAB_SETTING = "t_Setting";
        #endregion

        #region カラム名

        #region 回線情報テーブル

        /// <summary>回線ID</summary>
        public const string COL_LINE_ID = "LineId";

        /// <summary>使用フラグ</summary>
        public const string COL_USE_FLAG = "UseFlag";

        /// <summary>回線グループID</summary>
        public const string COL_GROUP_ID = "GroupId";

        /// <summary>呼出回数</summary>
        public const string COL_BELL_COUNT = "BellCount";

        /// <summary>TollSaver制御</summary>
        public const string COL_TOLL_SAVER = "TollSaver";

        /// <summary>パラレルテル制御</summary>
        public const string COL_PARATEL = "ParaTel";

        /// <summary>PARATELの遅延</summary>
        public const string COL_PARATEL_DELEY= "ParaTelDeley";

        /// <summary>ビジー判別回数</summary>
        public const string COL_BUSY_JUDG_COUNT = "BusyJudgCount";

        /// <summary>ビジー検出によるビジー判定を行うか</summary>
        public const string COL_BUSY_DETECT_METHOD = "BusyDetectMethod";

        /// <summary>鳴動(発信)開始時間</summary>
        public const string COL_BELL_ON_TIME = "BellOnTime";

        /// <summary>鳴動(発信)停止時間</summary>
        public const string COL_BELL_OFF_TIME = "BellOffTime";

        /// <summary>放送確認で設定時間（鳴動）を変更しないかどうか</summary>
        public const string COL_BELL_NO_FIX_TIME = "BellNoFixTime";

        /// <summary>喋り出し遅延を行うか</summary>
        public const string COL_MESSAGE_DELEY = "MessageDeley";

        /// <summary>遅延時間</summary>
        public const string COL_MESSAGE_DELEY_TIME = "MessageDeleyTime";

        /// <summary>相手電話番号受信確認</summary>
        public const string COL_NUMBER_DISPLAY = "NumberDisplay";
        
        /// <summary>発信時のプライマリーレスポンス受信確認</summary>
        public const string COL_PRIMARY_RESPONSE = "PrimaryResponse";

        /// <summary>ビジー前のプロシージングトーン確認</summary>
        public const string COL_BUSY_TONE_CHECK = "BusyToneCheck";

        /// <summary>逆鳴動受信確認(受)</summary>
        public const string COL_REVERSE_CHECK = "ReverseCheck";

        /// <summary>無言タイムアウト時間(受)</summary>
        public const string COL_SILENT_TIME = "SilentTime";

        /// <summary>CPC受信確認(受)</summary>
        public const string COL_CPC = "Cpc";

        /// <summary>CPC受信遅延(受)</summary>
        public const string COL_CPC_DELAY = "CpcDeley";

        /// <summary>通話端末種別</summary>
        public const string COL_CONNECTION_TYPE = "ConnectionType";

        /// <summary>発信動作モード</summary>
        public const string COL_BUSY_ON_DELEY = "BusyOnDeley";

        /// <summary>切断動作モード</summary>
        public const string COL_BUSY_OFF_DELEY = "BusyOffDeley";

        /// <summary>通話終了動作モード</summary>
        public const string COL_TALK_END_DELEY = "TalkEndDeley";

        /// <summary>通話線路終端装置の入力端における受信レベル</summary>
        public const string COL_LINE_LEVEL = "LineLevel";

        /// <summary>鳴動検出レベル(受)</summary>
        public const string COL_BELL_LEVEL_CHECK = "BellLevelCheck";
        
        /// <summary>鳴動検出レベル(受)</summary>
        public const string COL_DT_CHECK = "DtCheck";
        /// <summary>ダイヤルトーン受信確認</summary>
        public const string COL_DT_ON_TIME = "DtOnTime";

        /// <summary>ダイヤルトーンしゃ断時間</summary>
        public const string COL_DT_OFF_TIME = "DtOffTime";
        #endregion

        #region 回線グループ情報テーブル

        /// <summary>回線グループ名称</summary>
        public const string COL_GROUP_NAME = "GroupName";

        ///<summary>放送チャンネルID</summary>
        public const string COL_MESSAGE_CHANNEL_ID = "MessageChannelId";
        #endregion
        
        #region 相手先転送テーブル
        ///<summary>通話処理タイプID</summary>
        public const string COL_CALL_ID = "CallId";

        ///<summary>通話処理タイプ</summary>
        public const string COL_CALL_TYPE = "CallType";

        ///<summary>回線タイプ</summary>
        public const string COL_LINE_TYPE = "LineType";

        ///<summary>使用フラグ</summary>
        public const string COL_ENABLE = "Enable";
        #endregion

        #region 放送テーブル
        ///<summary>放送先1、2_在ダイヤル判定制御</summary>
        public const string COL_PASS_NUMBER_ENABLE = "PassNumberEnable";
        
        ///<summary>放送先1、2_在ダイヤル送出番号</summary>
        public const string COL_CALL_NUMBER = "CallNumber";

        ///<summary>放送ID</summary>
        public const string COL_MESSAGE_ID = "MessageId";

        ///<summary>放送チャンネル名</summary>
        public const string COL_MESSAGE_CHANNEL_NAME = "MessageChannelName";

        ///<summary>放送チャンネル名(PBS用)</summary>
        public const string COL_MESSAGE_CHANNEL_NAME_PBS = "MessageChannelNamePBS";

        ///<summary>放送ファイル名</summary>
        public const string COL_WAVE_FILE = "WaveFile";

        ///<summary>録音時間 将来用</summary>
        public const string COL_RECORD_LENGTH = "RecordLength";

        ///<summary>表示色</summary>
        public const string COL_VIEW_COLOR = "ViewColor";

        ///<summary>放送先1、2_BFT/DTロジック判定制御</summary>
        public const string COL_HOYA_FLAG = "HoyaFlag";

        ///<summary>存在フラグ</summary>
        public const string COL_EXIST_FLAG = "ExistFlag";

        ///<summary>受信時変換フォーマット</summary>
        public const string COL_FORMAT = "Format";

        ///<summary>電話放送録音先パス保管用</summary>
        public const string COL_TEL_RECORD = "TelRecord";
        #endregion

        #region パターンマスタ
        ///<summary>パターンID</summary>
        public const string COL_PATTERN_ID = "PatternId";

        ///<summary>パターン名称</summary>
        public const string COL_PATTERN_NAME = "PatternName";

        /// <summary>パターン名称（PBS用）</summary>
        public const string COL_PATTERN_NAME_PBS = "PatternNamePBS";
        #endregion

        #region ステップマスタ
        ///<summary>ステップフラグ</summary>
        public const string COL_STEP_FLAG= "StepFlag";

        ///<summary>開始時刻（時）</summary>
        public const string COL_START_HOUR= "StartHour";
        
        ///<summary>開始時刻（分）</summary>
        public const string COL_START_MINUTE= "StartMinute";
        
        ///<summary>終了時刻（時）</summary>
        public const string COL_END_HOUR= "EndHour";
        
        ///<summary>終了時刻（分）</summary>
        public const string COL_END_MINUTE= "EndMinute";
        
        ///<summary>通話分類</summary>
        public const string COL_CATEGORY= "Category";
        #endregion

        #region 休日マスタ

        ///<summary>月</summary>
        public const string COL_MONTH = "Month";
        
        ///<summary>日</summary>
        public const string COL_DAY = "Day";
        
        ///<summary>名称</summary>
        public const string COL_NAME = "Name";

        ///<summary>国民の祝日パターンID</summary>
        public const string COL_NATIONAL_HOLIDAY_PATTERN = "NationalHolidayPattern";

        ///<summary>月曜日パターンID</summary>
        public const string COL_MONDAY_PATTERN = "MondayPattern";

        ///<summary>日曜日パターンID</summary>
        public const string COL_SUNDAY_PATTERN= "SundayPattern";

        ///<summary>放送内容</summary>
        public const string COL_SCHEDULE_TYPE = "ScheduleType";

        ///<summary>優先度</summary>
        public const string COL_PRIORITY = "Priority";
        #endregion

        #region 年間予定表

        ///<summary>年</summary>
        public const string COL_YEAR = "Year";

        ///<summary>週番号</summary>
        public const string COL_WEEK_NUM = "WeekNum";

        ///<summary>曜日</summary>
        public const string COL_WEEK = "Week";

        ///<summary>振休は振替休日</summary>
        public const string COL_COMMENT = "Comment";
        
        ///<summary>休日フラグ</summary>
        public const string COL_HOLIDAY_FLAG = "HolidayFlag";

        #endregion

        #region ユーザーマスタ
        ///<summary>ユーザータイプ</summary>
        public const string COL_USER_TYPE = "UserType";

        ///<summary>パスワード</summary>
        public const string COL_PASSWORD = "Password";

        ///<summary>有効期限</summary>
        public const string COL_PASSWPRD_EXPORATION = "PasswordExpiration";

        ///<summary>権限①</summary>
        public const string COL_AUTHORITY_01 = "Authority_01";

        ///<summary>権限②</summary>
        public const string COL_AUTHORITY_02 = "Authority_02";

        ///<summary>権限③</summary>
        public const string COL_AUTHORITY_03 = "Authority_03";

        ///<summary>権限④</summary>
        public const string COL_AUTHORITY_04 = "Authority_04";

        ///<summary>権限⑤</summary>
        public const string COL_AUTHORITY_05 = "Authority_05";

        ///<summary>権限⑥</summary>
        public const string COL_AUTHORITY_06 = "Authority_06";

        ///<summary>権限⑦</summary>
        public const string COL_AUTHORITY_07 = "Authority_07";

        ///<summary>権限⑧</summary>
        public const string COL_AUTHORITY_08 = "Authority_08";

        ///<summary>権限⑨</summary>
        public const string COL_AUTHORITY_09 = "Authority_09";

        ///<summary>権限⑩</summary>
        public const string COL_AUTHORITY_10 = "Authority_10";

        ///<summary>権限⑪</summary>
        public const string COL_AUTHORITY_11 = "Authority_11";

        ///<summary>権限⑫</summary>
        public const string COL_AUTHORITY_12 = "Authority_12";

        ///<summary>権限⑬</summary>
        public const string COL_AUTHORITY_13 = "Authority_13";

        ///<summary>権限⑭</summary>
        public const string COL_AUTHORITY_14 = "Authority_14";

        ///<summary>権限⑮</summary>
        public const string COL_AUTHORITY_15 = "Authority_15";

        ///<summary>権限⑯</summary>
        public const string COL_AUTHORITY_16 = "Authority_16";

        ///<summary>権限⑰</summary>
        public const string COL_AUTHORITY_17 = "Authority_17";

        ///<summary>権限⑱</summary>
        public const string COL_AUTHORITY_18 = "Authority_18";

        ///<summary>権限⑲</summary>
        public const string COL_AUTHORITY_19 = "Authority_19";

        ///<summary>権限⑳</summary>
        public const string COL_AUTHORITY_20 = "Authority_20";
        #endregion

        #region 各種設定テーブル
        ///<summary>セクション</summary>
        public const string COL_SECTION = "Section";

        ///<summary>キー値</summary>
        public const string COL_KEYNAME = "KeyName";

        ///<summary>フォルダ</summary>
        public const string COL_KEYVALUE = "KeyValue";

        ///<summary>既定値</summary>
        public const string COL_DEFVALUE = "DefaultValue";
        #endregion
        #endregion

        #region 定値
        //回線情報テーブル
        public enum USE_FLAG_VALUE
        {
            /// <summary>
            /// Cast to int to get the stored value: 0 for not in use and 1 for in use.
            /// </summary>
            FALSE = 0,
            TRUE = 1,
        };
        
        //回線グループ情報テーブル
        public enum EXIST_FLAG_VALUE
        {
            /// <summary>
            /// Same 0 and 1 encoding as USE_FLAG_VALUE, for the exist flag.
            /// </summary>
            FALSE = 0,
            TRUE = 1,
        };

        // 最終代入元
        public enum LASR_DATA_USE
        {
            /// <summary>
            /// FALSE and TRUE keep the 0 and 1 of the other flags.
            /// </summary>
            FALSE = 0,
            TRUE = 1,
            /// <summary>
            /// Third state, stored as 2, beyond the two boolean values.
            /// </summary>
            NEW = 2,
        };
 
        #endregion
    }
}
