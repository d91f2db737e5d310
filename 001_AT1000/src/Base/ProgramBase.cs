/*
 * Gathers the application's shared constants and helper routines in one static class: display
 * strings for combo boxes, default values and min/max bounds for each settings table, byte offsets
 * into the device's line-setting data, folder and file names on an external medium, and status and
 * error codes. Alongside them it holds app-wide mutable state in public static fields, chiefly
 * _stLocalData, whose DebugLevel decides which entries WriteTextLog keeps and whose LoginUser
 * feeds MakeUserLoginArguments. The helpers cover quote escaping for SQL text, input checks that
 * round-trip text through Shift_JIS, byte-based substring functions, log writing with up to three
 * attempts, launching another program, folder dialogs seeded from saved Settings paths, removing a
 * medium's known files and folders, and mapping a machine status to a DialogResult. Every member
 * is static, so all callers read and change the same state.
 */
using AT_1000.Entities;
using AT_1000.Logic;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using AT_1000.Properties;

namespace AT_1000.Base
{
    /// <summary>
    /// プログラム定数クラス
    /// </summary>
    static public class ProgramBase
    {
        /// <summary>
        /// 本体情報(ル)
        /// </summary>
        public static readonly byte[] TIMESTAMP_VERSION = new byte[]
        {
          (byte) 1,
          (byte) 0,
          (byte) 0,
          (byte) 4
        };
        /// <summary>
        /// 会社名
        /// </summary>
        public const string CORPORAT_NAME = "FENTEBEX";
        /// <summary>
        /// アプリケーションネーム
        /// </summary>
        public const string APP_MACHINE_NAME = "AT-1000";
        /// <summary>
        /// データベースバージョン
        /// </summary>
        public const string DATABASE_VERSION = "1.0.1.0";
        /// <summary>
        /// アプリケーションネーム
        /// </summary>
        /// <remarks>フォルダパス生成などで使用する名称とする。</remarks>
        public const string APP_NAME = "AT-1000PC";

        /// <summary>
        /// PC確認用アプリケーションネーム
        /// </summary>
        public const string APP_NONE = "AT-1000";
        /// <summary>
        /// アプリケーションタイトル
        /// </summary>
        /// <remarks>エラーメッセージ表示で表示するタイトルに使用する名称とする。</remarks>
        public const string APP_TITLE = "AT-1000データ入力ソフト";
        /// <summary>
        /// 連携アプリ（サウンド編集）
        /// </summary>
        /// <remarks>main.exeから起動する場合の名称</remarks>
        public const string APP_NAME_SOUND = "SoundApp.exe";

        /// <summary>
        /// 外部アプリ名（共通）
        /// </summary>
        public const string APP_EXT_NAME = "外部ｼｽﾃﾑ";

        /// <summary>
        /// ディレクトリー名（共通）
        /// </summary>
        public const string APP_MACHINE_NAME_DIR = "AT-1000_TAK";

        /// <summary>
        /// 出力DIR名
        /// </summary>
        public const string SETTING_DIR = "Reg";

        /// <summary>
        /// 作業用DIR名
        /// </summary>
        public const string WORK_DIR = "Work";

        /// <summary>
        /// ログ用DIR名
        /// </summary>
        public const string LOG_DIR = "Log";

        /// <summary>
        /// テンポラリー用DIR名
        /// </summary>
        public const string TEMP_DIR = "Temp";

        /// <summary>
        /// 実行形式拡張子
        /// </summary>
        public const string EXT_EXE = ".exe";

        /// <summary>
        /// 実行アプリケーションモード：通常
        /// </summary>
        public const string MODE_NORMAL = "0";

        /// <summary>
        /// 実行アプリケーションモード：ネット
        /// </summary>
        public const string MODE_NETWORK = "1";

        /// <summary>
        /// 実行アプリケーションモード：通常(インデックス:int)
        /// </summary>
        public const int MODE_INDDEX_NORMAL = 0;

        /// <summary>
        /// 実行アプリケーションモード：ネット(インデックス:int)
        /// </summary>
        public const int MODE_INDDEX_NETWORK = 1;

        /// <summary>
        /// 共通：正の値
        /// </summary>
        public const string TRUE_INT_STR = "1";

        /// <summary>
        /// 共通：負の値
        /// </summary>
        public const string FALSE_INT_STR = "0";

        /// <summary>
        /// 共通：有効
        /// <summary>
        public const string ENABLE_STR = "する";

        /// <summary>
        /// 共通：無効
        /// <summary>
        public const string DISABLE_STR = "しない";

        #region コンボ(値⇔文字列)

        /// <summary>
        /// 回線種別-通常回線
        /// </summary>
        public const string STRING_LINETYPE_NORMAL = "通常";

        /// <summary>
        /// 回線種別-ナンバーディスプレイ回線
        /// </summary>
        public const string STRING_LINETYPE_ND = "ナンバーディスプレイ";

        /// <summary>
        /// 回線種別-テレドーム回線
        /// </summary>
        public const string STRING_LINETYPE_TD = "テレドーム";

        /// <summary>
        /// 回線種別-トーキ回線
        /// </summary>
        public const string STRING_LINETYPE_TK = "トーキ";

        /// <summary>
        /// 時間設定 100ms
        /// </summary>
        public const string STRING_TIME_100MS = "100ms";

        /// <summary>
        /// 時間設定 300ms
        /// </summary>
        public const string STRING_TIME_300MS = "300ms";

        /// <summary>
        /// 時間設定 500ms
        /// </summary>
        public const string STRING_TIME_500MS = "500ms";

        /// <summary>
        /// 時間設定 700ms
        /// </summary>
        public const string STRING_TIME_700MS = "700ms";

        /// <summary>
        /// 時間設定 2.5秒
        /// </summary>
        public const string STRING_TIME_2_5S = "2.5秒";

        /// <summary>
        /// 時間設定 3.0秒
        /// </summary>
        public const string STRING_TIME_3_0S = "3.0秒";

        /// <summary>
        /// 時間設定 3.5秒
        /// </summary>
        public const string STRING_TIME_3_5S = "3.5秒";

        /// <summary>
        /// 時間設定 4.0秒
        /// </summary>
        public const string STRING_TIME_4_0S = "4.0秒";

        /// <summary>
        /// 時間設定 なし
        /// </summary>
        public const string STRING_TIME_NON = "なし";

        /// <summary>
        /// 時間設定 0秒
        /// </summary>
        public const string STRING_TIME_0S = "0秒";

        /// <summary>
        /// 時間設定 1秒
        /// </summary>
        public const string STRING_TIME_1S = "1秒";

        /// <summary>
        /// 時間設定 2秒
        /// </summary>
        public const string STRING_TIME_2S = "2秒";

        /// <summary>
        /// 時間設定 3秒
        /// </summary>
        public const string STRING_TIME_3S = "3秒";

        /// <summary>
        /// 時間設定 しない
        /// </summary>
        public const string STRING_TIME_NO = "しない";

        /// <summary>
        /// 時間設定 6ms
        /// </summary>
        public const string STRING_TIME_6MS = "6ms";

        /// <summary>
        /// 時間設定 600ms
        /// </summary>
        public const string STRING_TIME_600MS = "600ms";

        /// <summary>
        /// 検出タイミング設定 1秒周期
        /// </summary>
        public const string STRING_DETECT_1S = "1秒周期";

        /// <summary>
        /// 検出タイミング設定 周期性
        /// </summary>
        public const string STRING_DETECT_PATTERN = "周期性";

        /// <summary>
        /// 判定回数設定 2回
        /// </summary>
        public const string STRING_COUNT_2 = "2回";

        /// <summary>
        /// 判定回数設定 4回
        /// </summary>
        public const string STRING_COUNT_4 = "4回";

        /// <summary>
        /// 判定回数設定 8回
        /// </summary>
        public const string STRING__COUNT_8 = "8回";

        /// <summary>
        /// 電話回線エコー設定 無効
        /// </summary>
        public const string STRING_ECHO_CANCEL_FALSE = "無効";

        /// <summary>
        /// 電話回線エコー設定 有効
        /// </summary>
        public const string STRING_ECHO_CANCEL_TRUE = "有効";

        /// <summary>
        /// レベル判定設定 標準
        /// </summary>
        public const string STRING_LEVEL_NORMAL = "標準";

        /// <summary>
        /// レベル判定設定 大
        /// </summary>
        public const string STRING_LEVEL_MAX = "大";

        /// <summary>
        /// レベル判定設定 最大
        /// </summary>
        public const string STRING_LEVEL_BIGGEST = "最大";

        /// <summary>
        /// 呼出種別設定 電話
        /// </summary>
        public const string STRING_CALLTYPE_TEL = "電話";

        /// <summary>
        /// 呼出種別設定 SMS
        /// </summary>
        public const string STRING_CALLTYPE_SMS = "SMS";

        /// <summary>
        /// 呼出種別設定 ダイヤル
        /// </summary>
        public const string STRING_LINETYPE_ANALOG = "ダイヤル";

        /// <summary>
        /// 呼出種別設定 プッシュ
        /// </summary>
        public const string STRING_LINETYPE_PUSH = "プッシュ";

        /// <summary>
        /// 相手局パスワード 有効表示
        /// </summary>
        public const string STRING_PASS_NUMBER_ENABLE = "○";

        #endregion

        #region 表示数
        /// <summary>
        /// ログ表示件数
        /// </summary>
        public const int LOG_DISP_COUNT = 1000;

        /// <summary>
        /// ログ取得件数
        /// </summary>
        public const int LOG_PAGE_COUNT = 50;

        /// <summary>
        /// ログ件数上限
        /// </summary>
        public const int LOG_MAX_COUNT = 50000;

        /// <summary>
        /// 定時統合の時間
        /// </summary>
        public const int REGULAR_COMM_TIME = 30;

        /// <summary>
        /// ディスプレイ画面ロック無通信タイムアウト値
        /// </summary>
        public const int DISPLAY_LOCK_TIMEOUT = 600;

        #endregion

        #region 着信履歴IC用

        /// <summary>
        /// 1項目分アンサー情報の設定
        /// </summary>
        public const int CALLRECORD_RESP = 1;

        /// <summary>
        /// 1項目分アンサーだけの情報設定
        /// </summary>
        public const int CALLRECORD_RESP_ONLY = 2;

        #endregion

        #region 転送記号(本体用)

        /// <summary>
        /// Pause 3s("P")
        /// </summary>
        public const char CALL_TRANSFER_CHAR_PAUSE3 = 'P';

        /// <summary>
        /// Pause 10s("L")
        /// </summary>
        public const char CALL_TRANSFER_CHAR_PAUSE10 = 'L';

        /// <summary>
        /// Push("T")
        /// </summary>
        public const char CALL_TRANSFER_CHAR_PUSH = 'T';

        /// <summary>
        /// Number display("n")
        /// </summary>
        public const char CALL_TRANSFER_CHAR_NUMBER_DISPLAY = 'n';

        /// <summary>
        /// Skip("s")
        /// </summary>
        public const char CALL_TRANSFER_CHAR_SKIP = 's';

        /// <summary>
        /// #("#")
        /// </summary>
        public const char CALL_TRANSFER_CHAR_SHARP = '#';

        /// <summary>
        /// *("*")
        /// </summary>
        public const char CALL_TRANSFER_CHAR_ASTER = '*';

        /// <summary>
        /// End("E")
        /// </summary>
        public const char CALL_TRANSFER_CHAR_END = 'E';

        /// <summary>
        /// Skip("s")
        /// </summary>
        public const string CALL_TRANSFER_CHAR_SKIP_STRING = "s";

        #endregion

        #region メッセージ ID

        /// <summary>
        /// Standard Win32 keyboard message identifiers written in decimal (256 is 0x0100, 257 is
        /// 0x0101); together with the two system-key values they are the cases listed in
        /// LastCtrlTime's switch on Message.Msg.
        /// </summary>
        private const int WM_KEYDOWN = 256;  //Key Down
        private const int WM_KEYUP = 257;  //Key Up
        private const int WM_SYSKEYDOWN = 0x0104; //Sys Key Down
        private const int WM_SYSKEYUP = 0x0105; //Sys Key Up

        //マウスの左ボタンを押す
        private const int MOUSEEVENTF_LEFTDOWN = 2;
        //マウスの左ボタンを離す
        private const int MOUSEEVENTF_LEFTUP = 4;

        /// <summary>
        /// Mouse message identifiers written in decimal: 512 through 526 are the contiguous Win32
        /// range 0x0200 to 0x020E, so each value is exactly one more than the line above it and the
        /// trailing comments name the event each one reports.
        /// </summary>
        private const int WM_MOUSEMOVE = 512; //マウスカーソルが移動したとき
        private const int WM_LBUTTONDOWN = 513; //マウスの左ボタンが押されたとき
        private const int WM_LBUTTONUP = 514; //マウスの左ボタンが離されたとき
        private const int WM_LBUTTONDBLCLK = 515; //マウスの左ボタンがダブルクリック
        private const int WM_RBUTTONDOWN = 516; //マウスの右ボタンが押されたとき
        private const int WM_RBUTTONUP = 517; //マウスの右ボタンが離されたとき
        private const int WM_RBUTTONDBLCLK = 518; //マウスの右ボタンがダブルクリック
        private const int WM_MBUTTONDOWN = 519; //マウスの中央ボタンが押されたとき
        private const int WM_MBUTTONUP = 520; //マウスの中央ボタンが離されたとき
        private const int WM_MBUTTONDBLCLK = 521; //マウスの中央ボタンがダブルクリック
        private const int WM_MOUSEWHEEL = 522; //マウスのホイールが動かされたとき
        private const int WM_XBUTTONDOWN = 523; //マウスの拡張ボタンが押されたとき
        private const int WM_XBUTTONUP = 524; //マウスの拡張ボタンが離されたとき
        private const int WM_XBUTTONDBLCLK = 525; //マウスの拡張ボタンがダブルクリック
        private const int WM_MOUSEHWHEEL = 526; //マウスのホイールが横方向に動かされたとき
        #endregion

        #region 回線状態

        /// <summary>
        /// 回線状態:初期
        /// </summary>
        public const int SMEM_LINE_ST_INITIAL = 1;

        /// <summary>
        /// 回線状態:回線レベル検出中
        /// </summary>
        public const int SMEM_LINE_ST_LINE_LV_DET = 2;

        /// <summary>
        /// 回線状態:ベル待ち
        /// </summary>
        public const int SMEM_LINE_ST_WATING_BELL = 3;

        /// <summary>
        /// 回線状態:ICRカード挿入待ち
        /// </summary>
        public const int SMEM_LINE_ST_WATING_IR_CAR = 4;

        /// <summary>
        /// 回線状態:IR動作中
        /// </summary>
        public const int SMEM_LINE_ST_WATING_IR = 5;

        /// <summary>
        /// 回線状態:動作中
        /// </summary>
        public const int SMEM_LINE_ST_INCOMING_BELL = 17;

        /// <summary>
        /// 回線状態:秘話釦待ち
        /// </summary>
        public const int SMEM_LINE_ST_WATING_ON_HOOK = 33;

        /// <summary>
        /// 回線状態:通常会話状態
        /// </summary>
        public const int SMEM_LINE_ST_TK = 34;

        /// <summary>
        /// 回線状態:ナンバーディスプレイ受信中
        /// </summary>
        public const int SMEM_LINE_ST_GETTING_ND = 35;

        /// <summary>
        /// 回線状態:断線
        /// </summary>
        public const int SMEM_LINE_ST_LINELOSS = 49;

        /// <summary>
        /// 回線状態:通信不能(SOC)
        /// </summary>
        public const int SMEM_LINE_ST_UN_COMMUNICATE_SOC = 50;

        #endregion


        #region デバッグログレベル

        /// <summary>
        /// デバッグログレベル0 全て
        /// </summary>
        public const int DEBUG_LEVEL0 = 0;

        /// <summary>
        /// デバッグログレベル1 DBLP関連,3F通信発生,SOC更新フラグ立て,DBアップデート,他
        /// </summary>
        public const int DEBUG_LEVEL1 = 1;

        /// <summary>
        /// デバッグログレベル2 状態遷移,通信成功
        /// </summary>
        public const int DEBUG_LEVEL2 = 2;

        /// <summary>
        /// デバッグログレベル3 失敗関連     ※この場合 アプリのログとしては運用及びメンテナン関係上でないので出す気はありません。
        /// </summary>
        public const int DEBUG_LEVEL3 = 3;
        #endregion

        #region ログコード種別コード

        /// <summary>
        /// 情報
        /// </summary>
        public const int LOG_CODE_INFO = 0x0100;

        /// <summary>
        /// 警告
        /// </summary>
        public const int LOG_CODE_WARNING = 0x0200;

        /// <summary>
        /// 復旧
        /// </summary>
        public const int LOG_CODE_CAUTION = 0x0300;

        /// <summary>
        /// 無通信
        /// </summary>
        public const int LOG_CODE_NETWORK = 0x0400;

        /// <summary>
        /// 操作
        /// </summary>
        public const int LOG_CODE_OPERAT = 0x0500;

        /// <summary>
        /// デバッグ
        /// </summary>
        public const int LOG_CODE_DEBUG = 0x0900;

        #endregion

        #region 通信制御-ローカル

        #region SOCソケット通信モード

        /// <summary>
        /// ソケット通信モード:ACT待ちモード
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ACT_MODE = 10;

        #endregion

        #region SOCソケット通信制御結果(タイムアウト)

        /// <summary>
        /// ソケット通信制御結果:クライアントオーバー
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_CLIENT_OVER = 100;

        /// <summary>
        /// ソケット通信制御結果:クライアントオーバー（手動リセット）
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_CLIENT_OVER_IMMED_CLOSE = 101;

        /// <summary>
        /// ソケット通信制御結果:ソケットオーバー
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_SOCKET_OVER = 110;

        /// <summary>
        /// ソケット通信制御結果:ソケットオーバー（手動リセット）
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_SOCKET_OVER_IMMED_CLOSE = 111;

        /// <summary>
        /// ソケット通信制御結果:ソケットクローズ
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_SOCKET_CLOSE = 112;

        /// <summary>
        /// ソケット通信制御結果:ソケットタイムアウトクローズ
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_SOCKET_CLOSE_TIMEOUT = 113;

        ///<summary>
        ///ソケット受信制御結果：受信フレームの今強制ソケットクローズします
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_RECIEVE_COMMAND_SEQUENCE = 114;
        #endregion

        #region SOCソケット通信制御結果(程式エラー)

        /// <summary>
        /// ソケット通信制御結果:商品ID（ステーションＩＤ）
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_ID = 200;

        /// <summary>
        /// ソケット通信制御結果:受信フレームサイズ
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_RECEIVE_SIZE = 201;

        /// <summary>
        /// ソケット通信制御結果:受信フレーム内容
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_RECEIVE_CONT = 202;

        /// <summary>
        /// ソケット通信制御結果:ロック
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_LOCK = 203;

        /// <summary>
        /// ソケット通信制御結果:ＬＡＮ電文ＯＰＥ名
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_LAN_OPE = 204;

        /// <summary>
        /// ソケット通信制御結果:商品ＯＰＥ名
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_OPE = 205;

        /// <summary>
        /// ソケット通信制御結果:システム過負荷
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_SYS = 206;

        /// <summary>
        /// ソケット通信制御結果:電源断により装置内通信不能
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_POWER_OFF = 207;

        /// <summary>
        /// ソケット通信制御結果:緊急設定によりロック中
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_EMER_LOCK = 208;

        /// <summary>
        /// ソケット通信制御結果:緊急案内操作中
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_EMER_OPERAT = 209;

        #endregion

        #region SOCソケット通信制御結果(業務エラー)


        /// <summary>
        /// ソケット通信制御結果:サーバ機より設定情報を受信できない
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_FILE_RECEIVE = 210;

        /// <summary>
        /// ソケット通信制御結果:本体システム設定ファイル異常
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_SETTING = 211;

        /// <summary>
        /// ソケット通信制御結果:本体スケジュールファイル異常
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_SCHED = 212;

        /// <summary>
        /// ソケット通信制御結果:本体メッセージファイル異常
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_MES = 213;

        /// <summary>
        /// ソケット通信制御結果:本体メッセージファイル不一致
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_MESSAGE_NONE_REM = 214;

        /// <summary>
        /// ソケット通信制御結果:本体メッセージファイル不一致
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_MESSAGE_NONE_ALL = 215;

        /// <summary>
        /// ソケット通信制御結果:タイマ設定メッセージ（応答あり）
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_SET_MISMATCH_CALL_RESP_ON = 216;

        /// <summary>
        /// ソケット通信制御結果:用語集設定メッセージ（応答なし）
        /// </summary>
        public const int SOC_PLATF_COM_LAN_NOM_DATA_SET_MISMATCH_CALL_RESP_OFF = 217;

        /// <summary>
        /// ソケット通信制御結果:運用モード設定不正
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_MODE_CHANGE = 218;

        /// <summary>
        /// ソケット通信制御結果:応答メッセージ格納データ
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET = 221;

        /// <summary>
        /// ソケット通信制御結果:本体システム設定ファイル
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_SETTING = 222;

        /// <summary>
        /// ソケット通信制御結果:本体スケジュールファイル
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_SCHED = 223;

        /// <summary>
        /// ソケット通信制御結果:本体メッセージファイル
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_MESSAGE = 224;

        /// <summary>
        /// ソケット通信制御結果:着信履歴（全情報）
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_CALL_HIS_ALL = 225;

        /// <summary>
        /// ソケット通信制御結果:着信履歴（通常情報）
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_CALL_HIS_REGULAR = 226;

        /// <summary>
        /// ソケット通信制御結果:着信履歴（拡張情報）
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_CALL_HIS_EXT = 227;

        /// <summary>
        /// ソケット通信制御結果:システムイベントログ
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DATA_GET_SYS_LOG = 228;

        /// <summary>
        /// ソケット通信制御結果:時計データ取得要求ＯＰＥ名
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_NTP = 230;

        #endregion

        #region SOCソケット通信制御結果(設定エラー)

        /// <summary>
        /// ソケット通信制御結果:振替転送-応答メッセージ設定
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_FWD_CALL_RESP_OFF = 240;

        /// <summary>
        /// ソケット通信制御結果:振替転送-制御タイマ
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_FWD_TIMER_OFF = 241;

        /// <summary>
        /// ソケット通信制御結果:時計データ上限値
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_TIME_GET = 250;
        #endregion

        #region SOCソケット通信制御結果(その他)

        /// <summary>
        /// ソケット通信制御結果:切断
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_DISC = 251;
        #endregion

        #region SOCソケット通信制御結果(要求項目不正)

        /// <summary>
        /// ソケット通信制御結果:要求項目不正
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_SET = 260;

        /// <summary>
        /// ソケット通信制御結果:初期情報要求-全体初期情報
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_SET_SCHED_INIT = 261;

        /// <summary>
        /// ソケット通信制御結果:初期情報要求-周期応答有り
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_SET_SCHED_PERIOD = 262;

        /// <summary>
        /// ソケット通信制御結果:メッセージファイル名要求- 無信号テープ
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_PRODUCT_SET_NO_TAPE = 263;
        #endregion

        #region SOCソケット通信制御結果(その他)

        /// <summary>
        /// 情報改ざん-メッセージCH
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_MESSAGE_CH = 270;

        /// <summary>
        /// 情報改ざん-メッセージCHグループ番号
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_MESSAGE_CH_GROUP = 271;

        /// <summary>
        /// ソケット通信制御結果:送信ファイルが大き過ぎたためSOCON順番待ちタイムアウトした
        /// </summary>
        public const int SOC_PLATF_COM_LAN_ERR_LOCK_ON = 280;
        #endregion

        #endregion

        #region フレーム定数

        /// <summary>
        /// カウント値-特別設定
        /// </summary>
        public const int DATA_COUNT_INIT_SET = 24;

        /// <summary>
        /// カウント値-回線
        /// </summary>
        public const int DATA_COUNT_LINE_SET = 842;

        /// <summary>
        /// カウント値-PC初期化要求
        /// </summary>
        public const int DATA_COUNT_INIT_INITLINEPC_SET = 66;

        /// <summary>
        /// カウント値-メッセージ
        /// </summary>
        public const int DATA_COUNT_MES_SET = 1280;

        /// <summary>
        /// ICMメッセージ最大件数
        /// </summary>
        public const int DATA_COUNT_ICM_MES = 300;

        /// <summary>
        /// ICR最大件数
        /// </summary>
        public const int DATA_COUNT_ICR = 30;

        #endregion

        #region フォルダ名定数

        /// <summary>
        /// フォルダ名-SET
        /// </summary>
        public const string DIR_NAME_SETTING = "SET";

        /// <summary>
        /// フォルダ名-TIM
        /// </summary>
        public const string DIR_NAME_SCHEDULE = "TIM";

        /// <summary>
        /// フォルダ名-OGM
        /// </summary>
        public const string DIR_NAME_MESSAGE = "OGM";

        /// <summary>
        /// フォルダ名-VOC
        /// </summary>
        public const string DIR_NAME_TIMEPTAMP = "VOC";

        #region ｻﾌﾞﾌｫﾙﾀﾞ:SYUKEI
        /// <summary>
        /// フォルダ名-LOG
        /// </summary>
        public const string DIR_NAME_LOG = "LOG";

        /// <summary>
        /// フォルダ名-SYUKEI
        /// </summary>
        public const string DIR_NAME_SYUKEI = "SYUKEI";

        #endregion

        /// <summary>
        /// フォルダ名-FIRMWARE
        /// </summary>
        public const string DIR_NAME_FIRMWARE = "FIRMWARE";
        #endregion

        #region ファイル名定数

        /// <summary>
        /// FTPﾌｧｲﾙEOF定数
        /// </summary>
        public const string EXPORT_FILE_EOF = "EOF";

        /// <summary>
        /// ダミー文字
        /// </summary>
        public const string DUMMY_STRING = "*";

        /// <summary>
        /// 拡張子-ATB(ソース設定ファイル)
        /// </summary>
        public const string DEFAULT_EXT_EXPORT_FILE = ".ATD";

        /// <summary>
        /// 拡張子-DAT(ソースメッセージファイル)
        /// </summary>
        public const string DEFAULT_EXT_EXPORT_MES_FILE = ".DAT";

        /// <summary>
        /// 保存ファイルタイプの指定
        /// </summary>
        public const string DEFAULT_EXPORT_FILTER = "システム設定ファイル (*.bin)|*.bin";

        /// <summary>
        /// ログファイルタイプの指定
        /// </summary>
        public const string DEFAULT_LOG_READ_FILTER = "ログファイル (*.bin)|*.bin";

        /// <summary>
        /// ログファイルタイプの指定
        /// </summary>
        public const string DEFAULT_LOG_WRITE_FILTER = "ログファイル (*.log)|*.log";

        #region 個別ファイル名

        /// <summary>
        /// ソースファイル名-安否システム設定ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_OUTOU = "OUTOU.ATD";

        /// <summary>
        /// ソースファイル名-安否案内ガイド(音声)
        /// </summary>
        public const string DEFAULT_FILE_NAME_OGM = "OGM.DAT";

        /// <summary>
        /// ソースファイル名-ST_SETTING設定ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_INITSET = "SET.ATD";

        /// <summary>
        /// ソースファイル名-PC設定ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_INITPCS = "PCS.ATD";

        /// <summary>
        /// ソースファイル名-メッセージ設定ファイル（用語集）
        /// </summary>
        public const string DEFAULT_FILE_NAME_MESSAGESET = "MSG.ATD";

        /// <summary>
        /// ソースファイル名-メッセージ設定ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_YEAR_TIMER = "SCH.ATD";

        /// <summary>
        /// ソースファイル名-メッセージ設定ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_PATTERNSET = "STP.ATD";

        /// <summary>
        /// ソースファイル名-定時設定パターンファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_SHEDULESET = "S";

        /// <summary>
        /// ソースファイル名-日パターンファイル定義ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_DAYPATTERNSET = "DPA.ATD";

        /// <summary>
        /// ソースファイル名-年月日スケジュールファイル定義ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_YEARSET = "YSC.ATD";

        /// <summary>
        /// ソースファイル名-祝日情報定義ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_HOLODAYSET = "HLD.ATD";


        /// <summary>
        /// ソースファイル名-着メロ設定ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_TKFSMETA = @"FS_META\TKFSMETA.DAT";

        /// <summary>
        /// ソースファイル名-バックアップファイル定義ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_BAK = "BAK.ATD";

        /// <summary>
        /// ソースファイル名-使用用途不明
        /// </summary>
        public const string DEFAULT_FILE_NAME_CENTE_FS = "CENTE_FS.PWC";

        /// <summary>
        /// ソースファイル名-情報ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_INFO = "INFO.ATD";

        /// <summary>
        /// ソースファイル名-製造時設定ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_INIT = "INIT.BIN";

        /// <summary>
        /// ソースファイル名-システム共通設定ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_SYS = "SYS.ATD";

        /// <summary>
        /// ソースファイル名-受話状態確認設定ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_R_JOUHOU = "R_JOUHOU.ATD";

        /// <summary>
        /// フォルダ名-OGM
        /// </summary>
        public const string DEFAULT_FOLDER_NAME_OGM = "OGM";

        /// <summary>
        /// フォルダ名-ICM
        /// </summary>
        public const string DEFAULT_FOLDER_NAME_ICM = "ICM";

        /// <summary>
        /// フォルダ名-ICR
        /// </summary>
        public const string DEFAULT_FOLDER_NAME_ICR = "ICR";

        /// <summary>
        /// フォルダ名-SET
        /// </summary>
        public const string DEFAULT_FOLDER_NAME_SET = "SET";

        /// <summary>
        /// フォルダ名-TIM
        /// </summary>
        public const string DEFAULT_FOLDER_NAME_TIM = "TIM";

        /// <summary>
        /// フォルダ名-VOC
        /// </summary>
        public const string DEFAULT_FOLDER_NAME_VOC = "VOC";

        /// <summary>
        /// フォルダ名-SYSTEM
        /// </summary>
        public const string DEFAULT_FOLDER_NAME_SYSTEM = "SYS";

        /// <summary>
        /// フォルダ名-FS_META
        /// </summary>
        public const string DEFAULT_FOLDER_NAME_FS_META = "FS_META";

        /// <summary>
        /// FTPﾌｧｲﾙの回線定義データファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_LINESET = "ts500lin.bin";

        /// <summary>
        /// FTPﾌｧｲﾙの用語集情報ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_OPEMESSAGESET = "ts500opm.bin";

        /// <summary>
        /// FTPﾌｧｲﾙの用語集情報ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_HIDESET = "ts500hid.bin";

        /// <summary>
        /// FTPﾌｧｲﾙの用語集情報ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_INITSETPC = "ts500setpc.bin";

        /// <summary>
        /// FTPFW更新ファイルの用語集情報ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_DOWNLOAD = "ts500syu.bin";

        /// <summary>
        /// FTPﾌｧｲﾙの用語集情報ファイル
        /// </summary>
        public const string DEFAULT_FILE_NAME_LOG = "ts500log.bin";

        /// <summary>
        /// 出力用ファイルの用語集情報ファイル
        /// </summary>
        public const string DEFAULT_OUT_FILE_NAME_LOG = "ts500log.log";

        /// <summary>
        /// 出力用ファイルの用語集情報ファイル
        /// </summary>
        public const string DEFAULT_DIR_NAME_DOWNLOAD = @"";
        #endregion

        #region 設定ファイル番号

        /// <summary>
        /// ファイル名インデックス：0 設定系
        /// </summary>
        public const byte DEFAULT_NAME_SETTING = 0;

        /// <summary>
        /// ファイル名インデックス：1 定時設定系
        /// </summary>
        public const byte DEFAULT_NAME_SCHEDULE = 1;

        /// <summary>
        /// ファイル名インデックス：2 案内登録系
        /// </summary>
        public const byte DEFAULT_NAME_CALLREGISTER = 2;

        /// <summary>
        /// ファイル名インデックス：3 音声ガイド系
        /// </summary>
        public const byte DEFAULT_NAME_ONGEN = 3;

        /// <summary>
        /// ファイル名インデックス：4 メッセージ登録系
        /// </summary>
        public const byte DEFAULT_NAME_MESSAGE = 4;

        /// <summary>
        /// ファイル番号：0 設定ファイル
        /// </summary>
        public const byte DEFAULT_FILENO_SET = 0x00;

        /// <summary>
        /// ファイル番号：1 装置固有設定ファイル
        /// </summary>
        public const byte DEFAULT_FILENO_PCS = 0x01;

        /// <summary>
        /// ファイル番号：2 安否システム設定ファイル
        /// </summary>
        public const byte DEFAULT_FILENO_OUTOU = 0x02;

        /// <summary>
        /// ファイル番号：0 時刻情報ファイル
        /// </summary>
        public const byte DEFAULT_FILENO_SCH = 0x00;

        /// <summary>
        /// ファイル番号：1 タイマ設定パターンファイル
        /// </summary>
        public const byte DEFAULT_FILENO_STP = 0x01;

        /// <summary>
        /// ファイル番号：2 年月日スケジュールファイル
        /// </summary>
        public const byte DEFAULT_FILENO_YSC = 0x02;

        /// <summary>
        /// ファイル番号：3 祝日情報ファイル
        /// </summary>
        public const byte DEFAULT_FILENO_HLD = 0x03;

        /// <summary>
        /// ファイル番号：4 定時設定ファイル
        /// </summary>
        public const byte DEFAULT_FILENO_S01 = 0x04;

        /// <summary>
        /// ファイル番号：5 日パターンファイル
        /// </summary>
        public const byte DEFAULT_FILENO_DPA = 0x05;

        /// <summary>
        /// ファイル番号：0 録音用のメッセージファイル
        /// </summary>
        public const byte DEFAULT_FILENO_MSD = 0x00;

        /// <summary>
        /// ファイル番号：0 ガイド用のメッセージファイル
        /// </summary>
        public const byte DEFAULT_FILENO_OGM = 0x00;
        #endregion

        /// <summary>
        /// Shift_JISコード
        /// </summary>
        public const string ENCODING_SHIFT_JIS = "Shift_JIS";

        /// <summary>
        /// utf-8コード
        /// </summary>
        public const string ENCODING_UTF8 = "utf-8";
        #endregion

        #region 固定値
        /// <summary>
        /// 祝日/曜日パターン名称最大長
        /// </summary>
        public const int HOLIDAY_NAME_MAX_LENGTH = 10;

        /// <summary>
        /// Default display names for the 20 day patterns, indexed from 0: entries 0 to 6 run Sunday
        /// through Saturday, 7 is the holiday pattern and 8 to 19 are the special patterns A to L.
        /// The count matches MAX_PATTERN_COUNT and MAX_DAYPATTERN_PATTERNID. The field is static
        /// but not readonly, so any code can replace the array or overwrite one element, and every
        /// later reader in the process sees that change.
        /// </summary>
        public static string[] DEFAULT_PATTERN_NAME = new string[]
        {
            "日曜日",
            "月曜日",
            "火曜日",
            "水曜日",
            "木曜日",
            "金曜日",
            "土曜日",
            "祝日",
            "特Ａ",
            "特Ｂ",
            "特Ｃ",
            "特Ｄ",
            "特Ｅ",
            "特Ｆ",
            "特Ｇ",
            "特Ｈ",
            "特Ｉ",
            "特Ｊ",
            "特Ｋ",
            "特Ｌ"
        };

        /// <summary>
        /// パターン名最大長
        /// </summary>
        public const int PATTERN_NAME_MAX_LENGTH = 10;

        /// <summary>
        /// リモート設定パスワード最小長
        /// </summary>
        public const int REMOTE_PASSWORD_MIN_LENGTH = 4;

        /// <summary>
        /// リモート設定パスワード最大長
        /// </summary>
        public const int REMOTE_PASSWORD_MAX_LENGTH = 8;

        /// <summary>
        /// 自動呼出転送先番号最大長
        /// </summary>
        public const int CALL_TRANSFER_MAX_LENGTH = 70;
        #endregion

        #region 連携アプリケーション定数

        /// <summary>
        /// メッセージ編集アプリ名
        /// </summary>
        public const string APP_MESSAGE_EDIT = "SoundApp.exe";

        /// <summary>
        /// AT-1000PC
        /// </summary>
        public const string APP_TS500PC = "AT-1000.exe";

        /// <summary>
        /// メッセージ編集
        /// </summary>
        public const string APP_MESSAGE_EDIT_NAME = "メッセージ編集";

        /// <summary>
        /// 外部アプリケーションが存在しないエラーメッセージ
        /// </summary>
        public const string APP_NOT_EXISTS = "{0}が見つかりませんでした。\nインストールされていないか、削除された可能性があります。";

        /// <summary>
        /// 外部アプリケーションエラーメッセージ
        /// </summary>
        public const string APP_EXE_ERROR = "{0}の実行に失敗しました。\n実行権限がないか、ファイルが壊れている可能性があります。";
        #endregion

        #region メニュー用定数

        /// <summary>
        /// 終了モード
        /// </summary>
        public const int APP_EXIT_CODE_CLOSE = 0;

        /// <summary>
        /// 戻るモード
        /// </summary>
        public const int APP_EXIT_CODE_RETURN = 1;

        /// <summary>
        /// 正常モード　Next
        /// </summary>
        public const int APP_EXIT_CODE_NEXT = 2;

        /// <summary>
        /// タイムアウトモード
        /// </summary>
        public const int APP_EXIT_CODE_TIMEOUT = 3;
        #endregion

        #region データベース初期値

        #region 回線テーブル

        /// <summary>
        /// 初期値：利用するか   <- 1
        /// </summary>
        public const int DEFAULT_LINE_USE = 1;

        /// <summary>
        /// 初期値：回線番号   <- 1
        /// </summary>
        public const int DEFAULT_LINE_LINEID = 1;

        /// <summary>
        /// 初期値：グループ番号   <- 1
        /// </summary>
        public const int DEFAULT_LINE_GROUP = 1;

        /// <summary>
        /// 初期値：呼出回数   <- 1
        /// </summary>
        public const int DEFAULT_LINE_BELLCOUNT = 1;

        /// <summary>
        /// 初期値：呼出回数アンサー節約機能("しない"=0/"する"=1)   <- 0
        /// </summary>
        public const int DEFAULT_LINE_TOLLSAVER = 0;

        /// <summary>
        /// 初期値：PＡＲＡＴＥＬ検出の有無("しない"=0/"する"=1)   <- 1
        /// </summary>
        public const int DEFAULT_LINE_PARATEL = 1;

        /// <summary>
        /// 初期値：ＡＭ通信検知後の全出力オフディレイ("しない"=0/"3秒"=1)   <- 1
        /// </summary>
        public const int DEFAULT_LINE_PARATELDELEY = 1;

        /// <summary>
        /// 初期値：回線状態判定回数("2回"=0/"4回"=1/"8回"=2)   <- 4
        /// </summary>
        public const int DEFAULT_LINE_BUSYJUDGCOUNT = 4;

        /// <summary>
        /// 初期値：回線状態検出タイミング("1秒周期"=0/"周期性"=1)	   <- 1
        /// </summary>
        public const int DEFAULT_LINE_BUSYDETECTMETHOD = 1;

        /// <summary>
        /// 初期値：回線状態呼出検出ベルＯＮ長("100ms"=0/"700ms"=1)   <- 100
        /// </summary>
        public const int DEFAULT_LINE_BELLONTIME = 100;

        /// <summary>
        /// 初期値：回線状態呼出検出ベルＯＦＦ長("100ms"=0/"700ms"=1)   <- 700
        /// </summary>
        public const int DEFAULT_LINE_BELLOFFTIME = 700;

        /// <summary>
        /// 初期値：回線状態検出ベル不確時間("2.5秒"=0/"3.0秒"=1/"3.5秒"=2/"4.0秒"=3/"なし"=4)	   <- 3000
        /// </summary>
        public const int DEFAULT_LINE_BELLNOFIXTIME = 3000;

        /// <summary>
        /// 初期値：機器挿入直後のアナウンス（メッセージ１）再生時期("しない"=0/"する"=1)	   <- 1
        /// </summary>
        public const int DEFAULT_LINE_MESSAGEDELEY = 1;

        /// <summary>
        /// 初期値：機器挿入直後のアナウンス再生のﾀｲﾐﾝｸﾞ("0秒"=0/"1秒"=1/"2秒"=2/"3秒"=3)	   <- 1
        /// </summary>
        public const int DEFAULT_LINE_MESSAGEDELEYTIME = 1;

        /// <summary>
        /// 初期値：ナンバーディスプレイ機能("しない"=0/"する"=1)	   <- 1
        /// </summary>
        public const int DEFAULT_LINE_NUMBERDISPLAY = 1;

        /// <summary>
        /// 初期値：１次応答（機器挿入）のﾀｲﾌﾟ（ｱﾅｳﾝｽ無し）("オフフック"=0/"ハンズフリー"=1)   <- 0
        /// </summary>
        public const int DEFAULT_LINE_PRIMARYRESPONSE = 0;

        /// <summary>
        /// 初期値：話中音検出（ナンバーディスプレイ回線）[常時オフフックを保持： "しない"=0 /周期単位に行う："する"=1]	   <- 1
        /// </summary>
        public const int DEFAULT_LINE_BUSYTONECHECK = 1;

        /// <summary>
        /// 初期値：回線逆接の検出（テレドーム回線、トーキ回線）["しない"=0/"する"=1]	   <- 1
        /// </summary>
        public const int DEFAULT_LINE_REVERSECHECK = 1;

        /// <summary>
        /// 初期値：無音時間判定（アナウンス中断までの時間）("0秒"=0/"1秒"=1/"2秒"=2/"3秒"=3/"4秒"=4/"5秒"=5/"6秒"=6/"7秒"=7/"8秒"=8/"9秒"=9)   <- 8
        /// </summary>
        public const int DEFAULT_LINE_SILENTTIME = 8;

        /// <summary>
        /// 初期値：異常回線検出機能("しない"=0/"する"=1)	   <- 1
        /// </summary>
        public const int DEFAULT_LINE_CPC = 1;

        /// <summary>
        /// 初期値：異常回線検出時切り離し時間("6ms"=0/"600ms"=1)   <- 600
        /// </summary>
        public const int DEFAULT_LINE_CPC_TIME = 600;

        /// <summary>
        /// 初期値：接続する回線の種別("通常回線"=0/"ナンバーディスプレイ回線",=1/"テレドーム回線"=2/"トーキ回線"=3)	   <- 0
        /// </summary>
        public const int DEFAULT_LINE_CONNECTIONTYPE = 0;

        /// <summary>
        /// 初期値：回線状態検出待ち時間（BUSY ON）("6ms"=0/"200ms"=1)	   <- 60
        /// </summary>
        public const int DEFAULT_LINE_BUSYONDELEY = 60;

        /// <summary>
        /// 初期値：回線状態検出待ち時間（BUSY OFF）("6ms"=0/"200ms"=1)	   <- 60
        /// </summary>
        public const int DEFAULT_LINE_BUSYOFFDELEY = 60;

        /// <summary>
        /// 初期値：通話終了待ちの時間（アナウンス後)["1秒"=0/"2秒"=1/"4秒"=2]	   <- 1
        /// </summary>
        public const int DEFAULT_LINE_TALKENDDELEY = 1;

        /// <summary>
        /// 初期値：再生音レベル("標準"=0/"最大（＋6db）"=1/"最大（＋9db）"=2)	   <- 0
        /// </summary>
        public const int DEFAULT_LINE_LINELEVEL = 0;

        /// <summary>
        /// 初期値：呼出レベルチェック("しない"=0/"する"=1)	   <- 1
        /// </summary>
        public const int DEFAULT_LINE_BELLLEVELCHECK = 1;

        /// <summary>
        /// 初期値：外線回線チェックオン("しない"=0/"する"=1)	   <- 1
        /// </summary>
        public const int DEFAULT_LINE_DTCHECKL = 1;

        /// <summary>
        /// 初期値：外線回線チェック波形ON時間	   <- 90
        /// </summary>
        public const int DEFAULT_LINE_DTONTIME = 90;

        /// <summary>
        /// 初期値：外線回線チェック波形OFF時間	   <- 300
        /// </summary>
        public const int DEFAULT_LINE_DTOFFTIME = 300;
        #endregion

        #region グループテーブル

        /// <summary>
        /// 初期値：グループ番号   <- 1
        /// </summary>
        public const int DEFAULT_GROUP_GROUPID = 1;

        /// <summary>
        /// 初期値：グループ名   <- ""
        /// </summary>
        public const string DEFAULT_GROUP_GROUPNAME = "";

        /// <summary>
        /// 初期値：グループ毎の用語集選択番号   <- 0
        /// </summary>
        public const int DEFAULT_GROUP_OPEMESASGE = 0;
        #endregion

        #region メッセージテーブル

        /// <summary>
        /// 初期値：メッセージチャネル番号   <- 0
        /// </summary>
        public const int DEFAULT_MESSAGE_CHANNELID = 0;

        /// <summary>
        /// 初期値：用語集名称   <- ""
        /// </summary>
        public const string DEFAULT_MESSAGE_CHANNELNAME = "";
        /// <summary>
        /// 初期値：用語集名称   <- ""
        /// </summary>
        public const string DEFAULT_MESSAGE_CHANNELNAMEPBS = "";

        /// <summary>
        /// 初期値：録音ファイル名   <- ""
        /// </summary>
        public const string DEFAULT_MESSAGE_WAVEFILE = "";

        /// <summary>
        /// 初期値：録音時間(ms)   <- 0
        /// </summary>
        public const int DEFAULT_MESSAGE_DATALEN = 0;

        /// <summary>
        /// 初期値：表示色   <- 0xFFFFFF
        /// </summary>
        public const int DEFAULT_MESSAGE_VIEWCOLOR = 0xFFFFFF;

        /// <summary>
        /// 初期値：保留音フラグ   <- 0
        /// </summary>
        public const int DEFAULT_MESSAGE_HOYAFLAG = 0;

        /// <summary>
        /// 初期値：OGM使用フラグ   <- 0
        /// </summary>
        public const int DEFAULT_MESSAGE_USEFLAG = 0;

        /// <summary>
        /// 初期値：OGM存在フラグ   <- 0
        /// </summary>
        public const int DEFAULT_MESSAGE_EXISTFLAG = 0;

        /// <summary>
        /// 初期値：容量   <- 0
        /// </summary>
        public const int DEFAULT_MESSAGE_FORMAT = 0;

        /// <summary>
        /// 初期値：電話応答記録録音可否   <- 0
        /// </summary>
        public const int DEFAULT_MESSAGE_TELRECORD = 0;

        /// <summary>
        /// メッセージ１チャネルサイズ
        /// </summary>
        public const int DEFAULT_MESSAGE_1CH_DATALEN = 0x15C00;

        /// <summary>
        /// メッセージ２チャネルサイズ
        /// </summary>
        public const int DEFAULT_MESSAGE_2CH_DATALEN = 0x12400;
        #endregion

        #region 定時情報（日）パターン設定テーブル

        /// <summary>
        /// 初期値：グループ番号   <- 1
        /// </summary>
        public const int DEFAULT_DAYPATTERN_GROUPID = 1;

        /// <summary>
        /// 初期値：パターン番号   <- 1
        /// </summary>
        public const int DEFAULT_DAYPATTERN_PATTERNID = 1;

        /// <summary>
        /// 初期値：パターン名称   <- ""
        /// </summary>
        public const string DEFAULT_DAYPATTERN_PATTERNNAME = "";

        /// <summary>
        /// 初期値：パターンステップ使用フラグ   <- 0
        /// </summary>
        public const int DEFAULT_DAYPATTERN_STEPFLAG = 0;

        /// <summary>
        /// 初期値：表示色   <- 0
        /// </summary>
        public const int DEFAULT_DAYPATTERN_USEFLAG = 0;
        #endregion

        #region 定時情報（日）ステップ設定テーブル

        /// <summary>
        /// 初期値：グループ番号   <- 1
        /// </summary>
        public const int DEFAULT_DAYSTEP_GROUPID = 1;

        /// <summary>
        /// 初期値：パターン番号   <- 1
        /// </summary>
        public const int DEFAULT_DAYSTEP_PATTERNID = 1;

        /// <summary>
        /// 初期値：開始時刻（時）   <- 0
        /// </summary>
        public const int DEFAULT_DAYSTEP_STARTHOUR = 0;

        /// <summary>
        /// 初期値：開始時刻（分）   <- 0
        /// </summary>
        public const int DEFAULT_DAYSTEP_STARTMINUTE = 0;

        /// <summary>
        /// 初期値：終了時刻（時）   <- 0
        /// </summary>
        public const int DEFAULT_DAYSTEP_ENDHOUR = 0;

        /// <summary>
        /// 初期値：終了時刻（分）   <- 0
        /// </summary>
        public const int DEFAULT_DAYSTEP_ENDMINUTE = 0;

        /// <summary>
        /// 初期値：案内メッセージチャンネル番号   <- 0
        /// </summary>
        public const int DEFAULT_DAYSTEP_GUIDEMESSAGE = 0;
        #endregion

        #region 定時情報（日）月日／曜日設定テーブル

        /// <summary>
        /// 初期値：分類   <- 0
        /// </summary>
        public const int DEFAULT_HOLIDAY_CATEGORY = 0;

        /// <summary>
        /// 初期値：月   <- 0
        /// </summary>
        public const int DEFAULT_HOLIDAY_MONTH = 0;

        /// <summary>
        /// 初期値：日   <- 0
        /// </summary>
        public const int DEFAULT_HOLIDAY_DAY = 0;

        /// <summary>
        /// 初期値：名称   <- ""
        /// </summary>
        public const string DEFAULT_HOLIDAY_NAME = "";

        /// <summary>
        /// 初期値：祝日パターン番号   <- 0
        /// </summary>
        public const int DEFAULT_HOLIDAY_NATIONALHOLIDAYPATTERN = 0;

        /// <summary>
        /// 初期値：月曜日パターン番号   <- 0
        /// </summary>
        public const int DEFAULT_HOLIDAY_MONDAYPATTERN = 0;

        /// <summary>
        /// 初期値：土曜日パターン番号   <- 0
        /// </summary>
        public const int DEFAULT_HOLIDAY_SUNSAYPATTERN = 0;
        #endregion

        #region 定時情報（年）年／月／日／曜日設定テーブル

        /// <summary>
        /// 初期値：グループ番号   <- 1
        /// </summary>
        public const int DEFAULT_YEAR_GROUPUD = 1;

        /// <summary>
        /// 初期値：スケジュール種別   <- 0
        /// </summary>
        public const int DEFAULT_YEAR_SCHEDULETYPE = 0;

        /// <summary>
        /// 初期値：優先順位   <- 1
        /// </summary>
        public const int DEFAULT_YEAR_PRIORITY = 1;

        /// <summary>
        /// 初期値：年   <- 2018
        /// </summary>
        public const int DEFAULT_YEAR_YEAR = 2018;

        /// <summary>
        /// 初期値：月   <- 0
        /// </summary>
        public const int DEFAULT_YEAR_MONTH = 0;

        /// <summary>
        /// 初期値：日   <- 0
        /// </summary>
        public const int DEFAULT_YEAR_DAY = 0;

        /// <summary>
        /// 初期値：第N週No   <- 0
        /// </summary>
        public const int DEFAULT_YEAR_WEEKNUM = 0;

        /// <summary>
        /// 初期値：曜日番号   <- 0
        /// </summary>
        public const int DEFAULT_YEAR_WEEK = 0;

        /// <summary>
        /// 初期値：土休区分   <- 0
        /// </summary>
        public const int DEFAULT_YEAR_HOLIDAY = 0;

        /// <summary>
        /// 初期値：パターン番号   <- 0
        /// </summary>
        public const int DEFAULT_YEAR_PATTERNID = 0;

        /// <summary>
        /// 初期値：備考   <- ""
        /// </summary>
        public const string DEFAULT_YEAR_COMMENT = "";
        #endregion

        #region 定時情報（年）年月日スケジュール設定テーブル

        /// <summary>
        /// 初期値：グループ番号   <- 1
        /// </summary>
        public const int DEFAULT_CALENDAR_GROUPID = 1;

        /// <summary>
        /// 初期値：年   <- 2018
        /// </summary>
        public const int DEFAULT_CALENDAR_YEAR = 2018;

        /// <summary>
        /// 初期値：月   <- 1
        /// </summary>
        public const int DEFAULT_CALENDAR_MONTH = 1;

        /// <summary>
        /// 初期値：日   <- 1
        /// </summary>
        public const int DEFAULT_CALENDAR_DAY = 1;

        /// <summary>
        /// 初期値：第N週No   <- 1
        /// </summary>
        public const int DEFAULT_CALENDAR_WEEKNUM = 1;

        /// <summary>
        /// 初期値：曜日番号   <- 1
        /// </summary>
        public const int DEFAULT_CALENDAR_WEEK = 1;

        /// <summary>
        /// 初期値：スケジュール種別   <- 0
        /// </summary>
        public const int DEFAULT_CALENDAR_SCHEDULETYPE = 0;

        /// <summary>
        /// 初期値：優先順位   <- 1
        /// </summary>
        public const int DEFAULT_CALENDAR_PRIORITY = 1;

        /// <summary>
        /// 初期値：土休区分   <- 0
        /// </summary>
        public const int DEFAULT_CALENDAR_HOLIDAYFLAG = 0;

        /// <summary>
        /// 初期値：パターン番号   <- 0
        /// </summary>
        public const int DEFAULT_CALENDAR_PATTERNID = 0;

        /// <summary>
        /// 初期値：備考   <- ""
        /// </summary>
        public const string DEFAULT_CALENDAR_COMMENT = "";
        #endregion

        #region 回線設定_自動呼出設定テーブル

        /// <summary>
        /// 初期値：自動呼出転送ﾃｰﾌﾞﾙID   <- 1
        /// </summary>
        public const int DEFAULT_CALL_TRANSFER_ID = 1;

        /// <summary>
        /// 初期値：呼出種別   <- 0
        /// </summary>
        public const int DEFAULT_CALL_TRANSFER_TYPE = 0;

        /// <summary>
        /// 初期値：呼出回線種別   <- 0
        /// </summary>
        public const int DEFAULT_CALL_LINE_TYPE = 0;
        /// <summary>
        /// 初期値：自動呼出有効/無効設定   <- 0
        /// </summary>
        public const int DEFAULT_CALL_ENABLE = 0;

        /// <summary>
        /// 初期値：相手局パスワード   <- 0
        /// </summary>
        public const int DEFAULT_CALL_PASS_NUMBER_ENABLE = 0;

        /// <summary>
        /// 初期値：自動呼出電話番号  <- ""
        /// </summary>
        public const string DEFAULT_CALL_TRANSFER_CALL_NUMBER = "";
        #endregion
        #endregion

        #region データベース上限

        /// <summary>
        /// グループテーブル項目:グループ番号数
        /// </summary>
        public const int MAX_GROUP_COUNT = 1;

        /// <summary>
        /// パターン名テーブル項目:パターンID
        /// </summary>
        public const int MAX_PATTERN_COUNT = 20;

        /// <summary>
        /// ステップテーブル項目:パターンID
        /// </summary>
        public const int MAX_STEP_COUNT = 25;

        /// <summary>
        /// 回線状態テーブル項目:回線番号数
        /// </summary>
        public const int MAX_LINE_COUNT = 1;

        /// <summary>
        /// メッセージ-最大_録音メッセージテーブル項目:チャネル番号
        /// </summary>
        public const int MAX_MESSAGE_COUNT = 10;

        /// <summary>
        /// 年月日スケジュール 日ｽｹｼﾞｭｰﾙﾃｰﾌﾞﾙ
        /// </summary>
        public const int MAX_CALENDAR_DAY_SIZE = 3660;

        /// <summary>
        /// 年月日スケジュール 月ｽｹｼﾞｭｰﾙﾃｰﾌﾞﾙ
        /// </summary>
        public const int MAX_CALENDAR_SIZE = 43920;

        /// <summary>
        /// 録音メッセージの最大録音時間
        /// </summary>
        public const int MAX_MESSAGE_MILLISEC = 300000;
        #endregion

        #region スケール最大値
        #region スケール最大値・システム設定テーブル

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：運用モード
        /// </summary>
        public const int MAX_INIT_MODE = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：グループ
        /// </summary>
        public const int MAX_INIT_GROUP = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：祝日の振替休日設定
        /// </summary>
        public const int MAX_INIT_HOLIDAYINLIEU = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：録音メッセージの最大録音時間
        /// </summary>
        public const int MAX_INIT_RECORDMAXTIME = 9;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：タイマ設定パターンの選択方法
        /// </summary>
        public const int MAX_INIT_MESSAGESAVE = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：着信時のタイマリセットの有無
        /// </summary>
        public const int MAX_INIT_AUTOTIMERRESET = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：自動発呼の動作回数
        /// </summary>
        public const int MAX_INIT_AUTOCALLTIME = 9;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：自動発呼の動作間隔
        /// </summary>
        public const int MAX_INIT_AUTOCALLINTERVAL = 15;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：SMSリトライ動作
        /// </summary>
        public const int MAX_INIT_PTELLAUTOCALL = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：SMSのタイムスタンプ付加機能の利用
        /// </summary>
        public const int MAX_INIT_TIMESTAMPUSE = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：制御設定を行った際の応答設定
        /// </summary>
        public const int MAX_INIT_REMOTESET = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：制御設定を行った際の応答時間
        /// </summary>
        public const int MAX_INIT_REMOTERESPONSETIME = 90;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：録音メッセージの最大録音件数
        /// </summary>
        public const int MAX_INIT_REMOTEREDUCE = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：録音メッセージの記録禁止件数
        /// </summary>
        public const int MAX_INIT_REMOTEDENIED = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：録音メッセージフルによる自動削除
        /// </summary>
        public const int MAX_INIT_MESSAGEFULLDELETE = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：録音メッセージフル状態での応答設定
        /// </summary>
        public const int MAX_INIT_MESSAGEFULLRESPONSE = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：録音メッセージフル状態での応答時間
        /// </summary>
        public const int MAX_INIT_MESSAGEFULLRESPONSETIME = 90;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：録音メッセージ削除失敗時の処理
        /// </summary>
        public const int MAX_INIT_INVALIDMESSAGEDELETE = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：起動時の自動機能の動作
        /// </summary>
        public const int MAX_INIT_STARTUPAUTOSET = 1;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：音量の大きさ
        /// </summary>
        public const int MAX_INIT_VOLUME = 500;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：話速設定
        /// </summary>
        public const int MAX_INIT_SPEED = 400;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：音程設定
        /// </summary>
        public const int MAX_INIT_PITCH = 200;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：短ポーズ設定設定
        /// </summary>
        public const int MAX_INIT_POUSESHORT = 65535;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：中ポーズ設定設定
        /// </summary>
        public const int MAX_INIT_POUSEMIDDLE = 65535;

        /// <summary>
        /// スケール最大値-システム設定テーブル項目：長ポーズ設定設定
        /// </summary>
        public const int MAX_INIT_POUSELONG = 65535;
        #endregion

        #region スケール最大値・回線設定テーブル

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：利用するか
        /// </summary>
        public const int MAX_LINE_USE = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：回線番号
        /// </summary>
        public const int MAX_LINE_LINEID = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：グループ番号
        /// </summary>
        public const int MAX_LINE_GROUP = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：呼出回数
        /// </summary>
        public const int MAX_LINE_BELLCOUNT = 9;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：呼出回数アンサー節約機能
        /// </summary>
        public const int MAX_LINE_TOLLSAVER = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：PＡＲＡＴＥＬ検出の有無
        /// </summary>
        public const int MAX_LINE_PARATEL = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：ＡＭ通信検知後の全出力オフディレイ
        /// </summary>
        public const int MAX_LINE_PARATELDELEY = 3;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：回線状態判定回数
        /// </summary>
        public const int MAX_LINE_BUSYJUDGCOUNT = 8;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：回線状態検出タイミング
        /// </summary>
        public const int MAX_LINE_BUSYDETECTMETHOD = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：回線状態呼出検出ベルＯＮ長
        /// </summary>
        public const int MAX_LINE_BELLONTIME = 700;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：回線状態呼出検出ベルＯＦＦ長
        /// </summary>
        public const int MAX_LINE_BELLOFFTIME = 700;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：回線状態検出ベル不確時間
        /// </summary>
        public const int MAX_LINE_BELLNOFIXTIME = 4000;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：機器挿入直後のアナウンス
        /// </summary>
        public const int MAX_LINE_MESSAGEDELEY = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：機器挿入直後のアナウンス再生のタイミング
        /// </summary>
        public const int MAX_LINE_MESSAGEDELEYTIME = 3;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：ナンバーディスプレイ機能
        /// </summary>
        public const int MAX_LINE_NUMBERDISPLAY = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：１次応答（機器挿入・アナウンス無し）のタイプ
        /// </summary>
        public const int MAX_LINE_PRIMARYRESPONSE = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：話中音検出（ナンバーディスプレイ回線）	   
        /// </summary>
        public const int MAX_LINE_BUSYTONECHECK = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：回線逆接の検出（テレドーム回線、トーキ回線）
        /// </summary>
        public const int MAX_LINE_REVERSECHECK = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：無音時間判定（アナウンス中断までの時間）
        /// </summary>
        public const int MAX_LINE_SILENTTIME = 9;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：異常回線検出機能
        /// </summary>
        public const int MAX_LINE_CPC = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：異常回線検出機能
        /// </summary>
        public const int MAX_LINE_CPC_TIME = 600;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：接続する回線の種別
        /// </summary>
        public const int MAX_LINE_CONNECTIONTYPE = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：回線状態検出待ち時間（BUSY ON）
        /// </summary>
        public const int MAX_LINE_BUSYONDELEY = 200;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：回線状態検出待ち時間（BUSY OFF）
        /// </summary>
        public const int MAX_LINE_BUSYOFFDELEY = 200;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：通話終了待ちの時間（アナウンス後）
        /// </summary>
        public const int MAX_LINE_TALKENDDELEY = 3;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：再生音レベル（呼出レベルチェック）
        /// </summary>
        public const int MAX_LINE_LINELEVEL = 2;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：呼出レベルチェック
        /// </summary>
        public const int MAX_LINE_BELLLEVELCHECK = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：外線回線チェックオン
        /// </summary>
        public const int MAX_LINE_DTCHECKL = 1;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：外線回線チェック波形ON時間
        /// </summary>
        public const int MAX_LINE_DTONTIME = 90;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：外線回線チェック波形OFF時間
        /// </summary>
        public const int MAX_LINE_DTOFFTIME = 500;
        #endregion

        #region スケール最大値・グループテーブル

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：グループ番号
        /// </summary>
        public const int MAX_GROUP_GROUPID = 10;

        /// <summary>
        /// スケール最大値-回線設定テーブル項目：グループ毎の用語集選択番号
        /// </summary>
        public const int MAX_GROUP_OPEMESASGE = 10;
        #endregion

        #region スケール最大値・メッセージテーブル

        /// <summary>
        /// スケール最大値-メッセージ-最大_録音メッセージテーブル項目：メッセージチャネル番号
        /// </summary>
        public const int MAX_MESSAGE_CHANNELID = 10;

        /// <summary>
        /// スケール最大値-メッセージ-最大_録音メッセージテーブル項目：録音時間(ms)
        /// </summary>
        public const int MAX_MESSAGE_DATALEN = 2400000;

        /// <summary>
        /// スケール最大値-メッセージ-最大_録音メッセージテーブル項目：表示色
        /// </summary>
        public const int MAX_MESSAGE_VIEWCOLOR = 0xFFFFFF;

        /// <summary>
        /// スケール最大値-メッセージ-最大_録音メッセージテーブル項目：保留音フラグ
        /// </summary>
        public const int MAX_MESSAGE_HOYAFLAG = 1;

        /// <summary>
        /// スケール最大値-メッセージ-最大_録音メッセージテーブル項目：OGM使用フラグ
        /// </summary>
        public const int MAX_MESSAGE_USEFLAG = 1;

        /// <summary>
        /// スケール最大値-メッセージ-最大_録音メッセージテーブル項目：OGM存在フラグ
        /// </summary>
        public const int MAX_MESSAGE_EXISTFLAG = 1;

        /// <summary>
        /// スケール最大値-メッセージ-最大_録音メッセージテーブル項目：容量
        /// </summary>
        public const int MAX_MESSAGE_FORMAT = 21;

        /// <summary>
        /// スケール最大値-メッセージ-最大_録音メッセージテーブル項目：電話応答記録録音可否
        /// </summary>
        public const int MAX_MESSAGE_TELRECORD = 2;
        #endregion

        #region スケール最大値・定時情報（日）パターン設定テーブル

        /// <summary>
        /// スケール最大値-定時情報（日）-パターン設定テーブル項目：グループ番号
        /// <summary>
		public const int MAX_DAYPATTERN_GROUPID = 1;

        /// <summary>
        /// スケール最大値-定時情報（日）-パターン設定テーブル項目：パターン番号
        /// <summary>
		public const int MAX_DAYPATTERN_PATTERNID = 20;

        /// <summary>
        /// スケール最大値-定時情報（日）-パターン設定テーブル項目：パターンステップ使用フラグ
        /// <summary>
		public const int MAX_DAYPATTERN_STEPFLAG = 1;

        /// <summary>
        /// スケール最大値-定時情報（日）-パターン設定テーブル項目：表示色
        /// <summary>
		public const int MAX_DAYPATTERN_USEFLAG = 1;
        #endregion

        #region スケール最大値・定時情報（日）ステップ設定テーブル

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：グループ番号
        /// <summary>
		public const int MAX_DAYSTEP_GROUPID = 1;

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：パターン番号
        /// <summary>
		public const int MAX_DAYSTEP_PATTERNID = 20;

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：開始時刻（時）
        /// <summary>
        public const int MAX_DAYSTEP_STARTHOUR = 24;

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：開始時刻（分）
        /// <summary>
        public const int MAX_DAYSTEP_STARTMINUTE = 59;

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：終了時刻（時）
        /// <summary>
        public const int MAX_DAYSTEP_ENDHOUR = 24;

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：終了時刻（分）
        /// <summary>
        public const int MAX_DAYSTEP_ENDMINUTE = 59;

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：案内メッセージチャンネル番号
        /// <summary>
        public const int MAX_DAYSTEP_GUIDEMESSAGE = 10;
        #endregion

        #region スケール最大値・定時情報（日）月日／曜日設定テーブル

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：分類
        /// <summary>
		public const int MAX_HOLIDAY_CATEGORY = 2;

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：月
        /// <summary>
		public const int MAX_HOLIDAY_MONTH = 13;

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：日
        /// <summary>
        public const int MAX_HOLIDAY_DAY = 87;

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：祝日パターン番号
        /// <summary>
        public const int MAX_HOLIDAY_NATIONALHOLIDAYPATTERN = 255;

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：月曜日パターン番号
        /// <summary>
        public const int MAX_HOLIDAY_MONDAYPATTERN = 255;

        /// <summary>
        /// スケール最大値-定時情報（日）-ステップ設定テーブル項目：土曜日パターン番号
        /// <summary>
        public const int MAX_HOLIDAY_SUNSAYPATTERN = 255;
        #endregion

        #region スケール最大値・定時情報（年）年／月／日／曜日設定テーブル

        /// <summary>
        /// スケール最大値-定時情報（年）-年／月／日／曜日設定テーブル項目：グループ番号
        /// <summary>
		public const int MAX_YEAR_GROUPUD = 1;

        /// <summary>
        /// スケール最大値-定時情報（年）-年／月／日／曜日設定テーブル項目：スケジュール種別
        /// <summary>
        public const int MAX_YEAR_SCHEDULETYPE = 4;

        /// <summary>
        /// スケール最大値-定時情報（年）-年／月／日／曜日設定テーブル項目：優先順位
        /// <summary>
        public const int MAX_YEAR_PRIORITY = 6;

        /// <summary>
        /// スケール最大値-定時情報（年）-年／月／日／曜日設定テーブル項目：年
        /// <summary>
		public const int MAX_YEAR_YEAR = 2099;

        /// <summary>
        /// スケール最大値-定時情報（年）-年／月／日／曜日設定テーブル項目：月
        /// <summary>
		public const int MAX_YEAR_MONTH = 12;

        /// <summary>
        /// スケール最大値-定時情報（年）-年／月／日／曜日設定テーブル項目：日
        /// <summary>
        public const int MAX_YEAR_DAY = 31;

        /// <summary>
        /// スケール最大値-定時情報（年）-年／月／日／曜日設定テーブル項目：第N週No
        /// <summary>
        public const int MAX_YEAR_WEEKNUM = 5;

        /// <summary>
        /// スケール最大値-定時情報（年）-年／月／日／曜日設定テーブル項目：曜日番号
        /// <summary>
        public const int MAX_YEAR_WEEK = 7;

        /// <summary>
        /// スケール最大値-定時情報（年）-年／月／日／曜日設定テーブル項目：土休区分
        /// <summary>
        public const int MAX_YEAR_HOLIDAY = 0;

        /// <summary>
        /// スケール最大値-定時情報（年）-年／月／日／曜日設定テーブル項目：パターン番号
        /// <summary>
		public const int MAX_YEAR_PATTERNID = 20;
        #endregion

        #region スケール最大値・定時情報（日）年月日スケジュール設定テーブル

        /// <summary>
        /// スケール最大値-定時情報（年）-年月日スケジュール設定テーブル項目：グループ番号
        /// <summary>
		public const int MAX_CALENDAR_GROUPID = 1;

        /// <summary>
        /// スケール最大値-定時情報（年）-年月日スケジュール設定テーブル項目：年
        /// <summary>
		public const int MAX_CALENDAR_YEAR = 2099;

        /// <summary>
        /// スケール最大値-定時情報（年）-年月日スケジュール設定テーブル項目：月
        /// <summary>
		public const int MAX_CALENDAR_MONTH = 12;

        /// <summary>
        /// スケール最大値-定時情報（年）-年月日スケジュール設定テーブル項目：日
        /// <summary>
		public const int MAX_CALENDAR_DAY = 31;

        /// <summary>
        /// スケール最大値-定時情報（年）-年月日スケジュール設定テーブル項目：第N週No
        /// <summary>
        public const int MAX_CALENDAR_WEEKNUM = 5;

        /// <summary>
        /// スケール最大値-定時情報（年）-年月日スケジュール設定テーブル項目：曜日番号
        /// <summary>
        public const int MAX_CALENDAR_WEEK = 7;

        /// <summary>
        /// スケール最大値-定時情報（年）-年月日スケジュール設定テーブル項目：スケジュール種別
        /// <summary>
        public const int MAX_CALENDAR_SCHEDULETYPE = 4;

        /// <summary>
        /// スケール最大値-定時情報（年）-年月日スケジュール設定テーブル項目：優先順位
        /// <summary>
        public const int MAX_CALENDAR_PRIORITY = 6;

        /// <summary>
        /// スケール最大値-定時情報（年）-年月日スケジュール設定テーブル項目：土休区分
        /// <summary>
        public const int MAX_CALENDAR_HOLIDAYFLAG = 1;

        /// <summary>
        /// スケール最大値-定時情報（年）-年月日スケジュール設定テーブル項目：パターン番号
        /// <summary>
		public const int MAX_CALENDAR_PATTERNID = 20;
        #endregion

        #region スケール最大値・回線設定_自動呼出設定テーブル

        /// <summary>
        /// スケール最大値-回線設定_自動呼出設定テーブル項目：自動呼出転送ﾃｰﾌﾞﾙID
        /// </summary>
        public const int MAX_CALL_TRANSFER_ID = 3;

        /// <summary>
        /// スケール最大値-回線設定_自動呼出設定テーブル項目：呼出種別
        /// </summary>
        public const int MAX_CALL_TRANSFER_TYPE = 1;

        /// <summary>
        /// スケール最大値-回線設定_自動呼出設定テーブル項目：呼出回線種別
        /// </summary>
        public const int MAX_CALL_LINE_TYPE = 1;

        /// <summary>
        /// スケール最大値-回線設定_自動呼出設定テーブル項目：自動呼出有効/無効設定
        /// </summary>
        public const int MAX_CALL_ENABLE = 1;

        /// <summary>
        /// Upper bound for the partner-station password flag in the auto-call table; with
        /// MIN_CALL_PASS_NUMBER_ENABLE at 0 and DEFAULT_CALL_PASS_NUMBER_ENABLE at 0 the setting
        /// has exactly two values, and STRING_PASS_NUMBER_ENABLE holds the mark displayed for the
        /// enabled state.
        /// </summary>
        public const int MAX_CALL_PASS_NUMBER_ENABLE = 1;

        #endregion

        #endregion

        #region SD-LOG書込限界値
        /// <summary>
        /// SD-CARD書込不可閾値　300Mbyteとする
        /// </summary>
        public const int SD_WRITE_MIN_FREE_SPACE = 300000000;
        #endregion

        #region スケール最小値
        #region スケール最小値・システム設定テーブル

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：運用モード
        /// </summary>
        public const int MIN_INIT_MODE = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：グループ
        /// </summary>
        public const int MIN_INIT_GROUP = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：祝日の振替休日設定
        /// </summary>
        public const int MIN_INIT_HOLIDAYINLIEU = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：録音メッセージの最大録音時間
        /// </summary>
        public const int MIN_INIT_RECORDMAXTIME = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：タイマ設定パターンの選択方法
        /// </summary>
        public const int MIN_INIT_MESSAGESAVE = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：着信時のタイマリセットの有無
        /// </summary>
        public const int MIN_INIT_AUTOTIMERRESET = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：自動発呼の動作回数
        /// </summary>
        public const int MIN_INIT_AUTOCALLTIME = 1;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：自動発呼の動作間隔
        /// </summary>
        public const int MIN_INIT_AUTOCALLINTERVAL = 5;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：SMSリトライ動作
        /// </summary>
        public const int MIN_INIT_PTELLAUTOCALL = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：SMSのタイムスタンプ付加機能の利用
        /// </summary>
        public const int MIN_INIT_TIMESTAMPUSE = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：制御設定を行った際の応答設定
        /// </summary>
        public const int MIN_INIT_REMOTESET = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：制御設定を行った際の応答時間
        /// </summary>
        public const int MIN_INIT_REMOTERESPONSETIME = 45;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：録音メッセージの最大録音件数
        /// </summary>
        public const int MIN_INIT_REMOTEREDUCE = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：録音メッセージの記録禁止件数
        /// </summary>
        public const int MIN_INIT_REMOTEDENIED = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：録音メッセージフルによる自動削除
        /// </summary>
        public const int MIN_INIT_MESSAGEFULLDELETE = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：録音メッセージフル状態での応答設定
        /// </summary>
        public const int MIN_INIT_MESSAGEFULLRESPONSE = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：録音メッセージフル状態での応答時間
        /// </summary>
        public const int MIN_INIT_MESSAGEFULLRESPONSETIME = 45;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：録音メッセージ削除失敗時の処理
        /// </summary>
        public const int MIN_INIT_INVALIDMESSAGEDELETE = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：起動時の自動機能の動作
        /// </summary>
        public const int MIN_INIT_STARTUPAUTOSET = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：音量の大きさ
        /// </summary>
        public const int MIN_INIT_VOLUME = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：話速設定
        /// </summary>
        public const int MIN_INIT_SPEED = 50;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：音程設定
        /// </summary>
        public const int MIN_INIT_PITCH = 50;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：短ポーズ設定設定
        /// </summary>
        public const int MIN_INIT_POUSESHORT = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：中ポーズ設定設定
        /// </summary>
        public const int MIN_INIT_POUSEMIDDLE = 0;

        /// <summary>
        /// スケール最小値-システム設定テーブル項目：長ポーズ設定設定
        /// </summary>
        public const int MIN_INIT_POUSELONG = 0;
        #endregion

        #region スケール最小値・回線設定テーブル

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：利用するか
        /// </summary>
        public const int MIN_LINE_USE = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：回線番号
        /// </summary>
        public const int MIN_LINE_LINEID = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：グループ番号
        /// </summary>
        public const int MIN_LINE_GROUP = 1;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：呼出回数
        /// </summary>
        public const int MIN_LINE_BELLCOUNT = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：呼出回数アンサー節約機能
        /// </summary>
        public const int MIN_LINE_TOLLSAVER = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：PＡＲＡＴＥＬ検出の有無
        /// </summary>
        public const int MIN_LINE_PARATEL = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：ＡＭ通信検知後の全出力オフディレイ
        /// </summary>
        public const int MIN_LINE_PARATELDELEY = 1;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：回線状態判定回数
        /// </summary>
        public const int MIN_LINE_BUSYJUDGCOUNT = 4;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：回線状態検出タイミング
        /// </summary>
        public const int MIN_LINE_BUSYDETECTMETHOD = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：回線状態呼出検出ベルＯＮ長
        /// </summary>
        public const int MIN_LINE_BELLONTIME = 100;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：回線状態呼出検出ベルＯＦＦ長
        /// </summary>
        public const int MIN_LINE_BELLOFFTIME = 100;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：回線状態検出ベル不確時間
        /// </summary>
        public const int MIN_LINE_BELLNOFIXTIME = 2500;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：機器挿入直後のアナウンス
        /// </summary>
        public const int MIN_LINE_MESSAGEDELEY = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：機器挿入直後のアナウンス再生のタイミング
        /// </summary>
        public const int MIN_LINE_MESSAGEDELEYTIME = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：ナンバーディスプレイ機能
        /// </summary>
        public const int MIN_LINE_NUMBERDISPLAY = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：１次応答（機器挿入・アナウンス無し）のタイプ
        /// </summary>
        public const int MIN_LINE_PRIMARYRESPONSE = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：話中音検出（ナンバーディスプレイ回線）	   
        /// </summary>
        public const int MIN_LINE_BUSYTONECHECK = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：回線逆接の検出（テレドーム回線、トーキ回線）
        /// </summary>
        public const int MIN_LINE_REVERSECHECK = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：無音時間判定（アナウンス中断までの時間）
        /// </summary>
        public const int MIN_LINE_SILENTTIME = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：異常回線検出機能
        /// </summary>
        public const int MIN_LINE_CPC = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：異常回線検出機能
        /// </summary>
        public const int MIN_LINE_CPC_TIME = 6;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：接続する回線の種別
        /// </summary>
        public const int MIN_LINE_CONNECTIONTYPE = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：回線状態検出待ち時間（BUSY ON）
        /// </summary>
        public const int MIN_LINE_BUSYONDELEY = 6;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：回線状態検出待ち時間（BUSY OFF）
        /// </summary>
		public const int MIN_LINE_BUSYOFFDELEY = 6;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：通話終了待ちの時間（アナウンス後）
        /// </summary>
        public const int MIN_LINE_TALKENDDELEY = 1;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：再生音レベル
        /// </summary>
        public const int MIN_LINE_LINELEVEL = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：呼出レベルチェック
        /// </summary>
        public const int MIN_LINE_BELLLEVELCHECK = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：外線回線チェックオン
        /// </summary>
        public const int MIN_LINE_DTCHECKL = 0;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：外線回線チェック波形ON時間
        /// </summary>
        public const int MIN_LINE_DTONTIME = 90;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：外線回線チェック波形OFF時間
        /// </summary>
        public const int MIN_LINE_DTOFFTIME = 200;
        #endregion

        #region スケール最小値・グループテーブル

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：グループ番号
        /// </summary>
        public const int MIN_GROUP_GROUPID = 1;

        /// <summary>
        /// スケール最小値-回線設定テーブル項目：グループ毎の用語集選択番号
        /// </summary>
        public const int MIN_GROUP_OPEMESASGE = 0;
        #endregion

        #region スケール最小値・メッセージテーブル

        /// <summary>
        /// スケール最小値-メッセージ-最小_録音メッセージテーブル項目：メッセージチャネル番号
        /// </summary>
        public const int MIN_MESSAGE_CHANNELID = 0;

        /// <summary>
        /// スケール最小値-メッセージ-最小_録音メッセージテーブル項目：録音時間(ms)
        /// </summary>
        public const int MIN_MESSAGE_DATALEN = 0;

        /// <summary>
        /// スケール最小値-メッセージ-最小_録音メッセージテーブル項目：表示色
        /// </summary>
        public const int MIN_MESSAGE_VIEWCOLOR = 0;

        /// <summary>
        /// スケール最小値-メッセージ-最小_録音メッセージテーブル項目：保留音フラグ
        /// </summary>
        public const int MIN_MESSAGE_HOYAFLAG = 0;

        /// <summary>
        /// スケール最小値-メッセージ-最小_録音メッセージテーブル項目：OGM使用フラグ
        /// </summary>
        public const int MIN_MESSAGE_USEFLAG = 0;

        /// <summary>
        /// スケール最小値-メッセージ-最小_録音メッセージテーブル項目：OGM存在フラグ
        /// </summary>
        public const int MIN_MESSAGE_EXISTFLAG = 0;

        /// <summary>
        /// スケール最小値-メッセージ-最小_録音メッセージテーブル項目：容量
        /// </summary>
        public const int MIN_MESSAGE_FORMAT = 0;

        /// <summary>
        /// スケール最小値-メッセージ-最小_録音メッセージテーブル項目：電話応答記録録音可否
        /// </summary>
        public const int MIN_MESSAGE_TELRECORD = 0;
        #endregion

        #region スケール最小値・定時情報（日）パターン設定テーブル

        /// <summary>
        /// スケール最小値-定時情報（日）-パターン設定テーブル項目：グループ番号
        /// <summary>
		public const int MIN_DAYPATTERN_GROUPID = 1;

        /// <summary>
        /// スケール最小値-定時情報（日）-パターン設定テーブル項目：パターン番号
        /// <summary>
		public const int MIN_DAYPATTERN_PATTERNID = 0;

        /// <summary>
        /// スケール最小値-定時情報（日）-パターン設定テーブル項目：パターンステップ使用フラグ
        /// <summary>
		public const int MIN_DAYPATTERN_STEPFLAG = 0;

        /// <summary>
        /// スケール最小値-定時情報（日）-パターン設定テーブル項目：表示色
        /// <summary>
		public const int MIN_DAYPATTERN_USEFLAG = 0;
        #endregion

        #region スケール最小値・定時情報（日）ステップ設定テーブル

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：グループ番号
        /// <summary>
		public const int MIN_DAYSTEP_GROUPID = 1;

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：パターン番号
        /// <summary>
        public const int MIN_DAYSTEP_PATTERNID = 1;

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：開始時刻（時）
        /// <summary>
        public const int MIN_DAYSTEP_STARTHOUR = 0;

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：開始時刻（分）
        /// <summary>
        public const int MIN_DAYSTEP_STARTMINUTE = 0;

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：終了時刻（時）
        /// <summary>
        public const int MIN_DAYSTEP_ENDHOUR = 0;

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：終了時刻（分）
        /// <summary>
        public const int MIN_DAYSTEP_ENDMINUTE = 0;

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：案内メッセージチャンネル番号
        /// <summary>
        public const int MIN_DAYSTEP_GUIDEMESSAGE = 0;
        #endregion

        #region スケール最小値・定時情報（日）月日／曜日設定テーブル

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：分類
        /// <summary>
        public const int MIN_HOLIDAY_CATEGORY = 0;

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：月
        /// <summary>
        public const int MIN_HOLIDAY_MONTH = 0;

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：日
        /// <summary>
        public const int MIN_HOLIDAY_DAY = 0;

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：祝日パターン番号
        /// <summary>
        public const int MIN_HOLIDAY_NATIONALHOLIDAYPATTERN = 0;

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：月曜日パターン番号
        /// <summary>
        public const int MIN_HOLIDAY_MONDAYPATTERN = 0;

        /// <summary>
        /// スケール最小値-定時情報（日）-ステップ設定テーブル項目：土曜日パターン番号
        /// <summary>
        public const int MIN_HOLIDAY_SUNSAYPATTERN = 0;
        #endregion

        #region スケール最小値・定時情報（年）年／月／日／曜日設定テーブル

        /// <summary>
        /// スケール最小値-定時情報（年）-年／月／日／曜日設定テーブル項目：グループ番号
        /// <summary>
		public const int MIN_YEAR_GROUPUD = 1;

        /// <summary>
        /// スケール最小値-定時情報（年）-年／月／日／曜日設定テーブル項目：スケジュール種別
        /// <summary>
        public const int MIN_YEAR_SCHEDULETYPE = 0;

        /// <summary>
        /// スケール最小値-定時情報（年）-年／月／日／曜日設定テーブル項目：優先順位
        /// <summary>
        public const int MIN_YEAR_PRIORITY = 0;

        /// <summary>
        /// スケール最小値-定時情報（年）-年／月／日／曜日設定テーブル項目：年
        /// <summary>
        public const int MIN_YEAR_YEAR = 0;

        /// <summary>
        /// スケール最小値-定時情報（年）-年／月／日／曜日設定テーブル項目：月
        /// <summary>
        public const int MIN_YEAR_MONTH = 0;

        /// <summary>
        /// スケール最小値-定時情報（年）-年／月／日／曜日設定テーブル項目：日
        /// <summary>
        public const int MIN_YEAR_DAY = 0;

        /// <summary>
        /// スケール最小値-定時情報（年）-年／月／日／曜日設定テーブル項目：第N週No
        /// <summary>
        public const int MIN_YEAR_WEEKNUM = 0;

        /// <summary>
        /// スケール最小値-定時情報（年）-年／月／日／曜日設定テーブル項目：曜日番号
        /// <summary>
        public const int MIN_YEAR_WEEK = 0;

        /// <summary>
        /// スケール最小値-定時情報（年）-年／月／日／曜日設定テーブル項目：土休区分
        /// <summary>
        public const int MIN_YEAR_HOLIDAY = 0;

        /// <summary>
        /// スケール最小値-定時情報（年）-年／月／日／曜日設定テーブル項目：パターン番号
        /// <summary>
        public const int MIN_YEAR_PATTERNID = 0;
        #endregion

        #region スケール最小値・定時情報（日）年月日スケジュール設定テーブル

        /// <summary>
        /// スケール最小値-定時情報（年）-年月日スケジュール設定テーブル項目：グループ番号
        /// <summary>
        public const int MIN_CALENDAR_GROUPID = 1;

        /// <summary>
        /// スケール最小値-定時情報（年）-年月日スケジュール設定テーブル項目：年
        /// <summary>
        public const int MIN_CALENDAR_YEAR = 2018;

        /// <summary>
        /// スケール最小値-定時情報（年）-年月日スケジュール設定テーブル項目：月
        /// <summary>
        public const int MIN_CALENDAR_MONTH = 1;

        /// <summary>
        /// スケール最小値-定時情報（年）-年月日スケジュール設定テーブル項目：日
        /// <summary>
        public const int MIN_CALENDAR_DAY = 1;

        /// <summary>
        /// スケール最小値-定時情報（年）-年月日スケジュール設定テーブル項目：第N週No
        /// <summary>
        public const int MIN_CALENDAR_WEEKNUM = 1;

        /// <summary>
        /// スケール最小値-定時情報（年）-年月日スケジュール設定テーブル項目：曜日番号
        /// <summary>
        public const int MIN_CALENDAR_WEEK = 1;

        /// <summary>
        /// スケール最小値-定時情報（年）-年月日スケジュール設定テーブル項目：スケジュール種別
        /// <summary>
        public const int MIN_CALENDAR_SCHEDULETYPE = 0;

        /// <summary>
        /// スケール最小値-定時情報（年）-年月日スケジュール設定テーブル項目：優先順位
        /// <summary>
        public const int MIN_CALENDAR_PRIORITY = 1;

        /// <summary>
        /// スケール最小値-定時情報（年）-年月日スケジュール設定テーブル項目：土休区分
        /// <summary>
        public const int MIN_CALENDAR_HOLIDAYFLAG = 0;

        /// <summary>
        /// スケール最小値-定時情報（年）-年月日スケジュール設定テーブル項目：パターン番号
        /// <summary>
        public const int MIN_CALENDAR_PATTERNID = 0;
        #endregion

        #region スケール最小値・回線設定_自動呼出設定テーブル

        /// <summary>
        /// スケール最小値-回線設定_自動呼出設定テーブル項目：自動呼出転送ﾃｰﾌﾞﾙID
        /// </summary>
        public const int MIN_CALL_TRANSFER_ID = 1;

        /// <summary>
        /// スケール最小値-回線設定_自動呼出設定テーブル項目：呼出種別
        /// </summary>
        public const int MIN_CALL_TRANSFER_TYPE = 0;

        /// <summary>
        /// スケール最小値-回線設定_自動呼出設定テーブル項目：呼出回線種別
        /// </summary>
        public const int MIN_CALL_LINE_TYPE = 0;

        /// <summary>
        /// スケール最小値-回線設定_自動呼出設定テーブル項目：自動呼出有効/無効設定
        /// </summary>
        public const int MIN_CALL_ENABLE = 0;

        /// <summary>
        /// Lower bound paired with MAX_CALL_PASS_NUMBER_ENABLE, so a value for this flag is valid
        /// only when it is 0 or 1, the same two values IntToBool and BoolToInt convert.
        /// </summary>
        public const int MIN_CALL_PASS_NUMBER_ENABLE = 0;
        #endregion

        #endregion

        #region 本体-PCデータdefineOFFSET
        #region 回線テーブル

        /// <summary>
        /// Byte positions within the device's line-setting data. The partner password takes 8 bytes
        /// from 0x00, so its length byte lands at 0x08 and the three transfer-enable bytes follow
        /// at 0x09 to 0x0B. One-byte fields advance the offset by one and two-byte time fields by
        /// two, for example bell ON time at 0x112 and bell OFF time at 0x114. The CALLTYPE and
        /// CALLNUMBER offsets restart at 0; each call-number slot is 0x50 bytes, giving 0x03, 0x53
        /// and 0xA3, and the next field sits at 0xA3 + 0x50 = 0xF3.
        /// </summary>
        public const int OFFSET_PASS_NUMBER = 0x0000;

        /// <summary>
        /// オフセット:相手局パスワード長
        /// </summary>
        public const int OFFSET_PASS_NUMBER_LEN = 0x0008;

        /// <summary>
        /// オフセット:自動発呼転送ﾀｲﾌﾟ１有効無効   <- OFFSET_PASS_NUMBER_LEN
        /// </summary>
        public const int OFFSET_CALL_TRAN_ENABLE1 = 0x0009;

        /// <summary>
        /// オフセット:自動発呼転送ﾀｲﾌﾟ２有効無効  <- (OFFSET_CALL_TRAN_ENABLE1+1)
        /// </summary>
        public const int OFFSET_CALL_TRAN_ENABLE2 = 0x000A;

        /// <summary>
        /// オフセット:自動発呼転送ﾀｲﾌﾟ３有効無効  <- (OFFSET_CALL_TRAN_ENABLE2+1)
        /// </summary>
        public const int OFFSET_CALL_TRAN_ENABLE3 = 0x000B;

        /// <summary>
        /// オフセット:発呼先電話番号有効無効１   <- (OFFSET_CALL_TRAN_ENABLE3+1)
        /// </summary>
        public const int OFFSET_CALL_TRAN_PHONENUM_ENABLE1 = 0x000C;

        /// <summary>
        /// オフセット:発呼先電話番号有効無効２   <- (OFFSET_CALL_TRAN_PHONENUM_ENABLE1+1)
        /// </summary>
        public const int OFFSET_CALL_TRAN_PHONENUM_ENABLE2 = 0x000D;

        /// <summary>
        /// オフセット:発呼先電話番号有効無効３   <- (OFFSET_CALL_TRAN_PHONENUM_ENABLE2+1)
        /// </summary>
        public const int OFFSET_CALL_TRAN_PHONENUM_ENABLE3 = 0x000E;

        /// <summary>
        /// オフセット:IPアドレス   <- (OFFSET_CALL_TRAN_PHONENUM_ENABLE3+1)
        /// </summary>
        public const int OFFSET_IPADR = 0x0010;

        /// <summary>
        /// オフセット:サブネットマスク   <- (OFFSET_IPADR+16)
        /// </summary>
        public const int OFFSET_SUBNET = 0x0020;

        /// <summary>
        /// オフセット:ゲートウェイ   <- (OFFSET_SUBNET+16)
        /// </summary>
        public const int OFFSET_GATEWAY = 0x0030;

        /// <summary>
        /// オフセット:呼出回数   <- (OFFSET_GATEWAY+16)
        /// </summary>
        public const int OFFSET_BELL_COUNT = 0x0040;

        /// <summary>
        /// オフセット:録音メッセージの最大録音時間   <- (OFFSET_BELL_COUNT+1)
        /// </summary>
        public const int OFFSET_RECORD_MAX_TIME = 0x0041;

        /// <summary>
        /// オフセット:タイマ設定パターンの選択方法   <- (OFFSET_RECORD_MAX_TIME+1)
        /// </summary>
        public const int OFFSET_MESSAGE_SAVE = 0x0042;

        /// <summary>
        /// オフセット:着信時のタイマリセットの有無   <- (OFFSET_MESSAGE_SAVE+1)
        /// </summary>
        public const int OFFSET_AUTO_TIMER_RESET = 0x0043;

        /// <summary>
        /// オフセット:自動通信先ﾀｲﾌﾟ１   <- 0
        /// </summary>
        public const int OFFSET_CALL_TRAN_CALLTYPE1 = 0x0000;

        /// <summary>
        /// オフセット:自動通信先ﾀｲﾌﾟ２   <- OFFSET_CALL_TRAN_CALLTYPE1
        /// </summary>
        public const int OFFSET_CALL_TRAN_CALLTYPE2 = 0x0001;

        /// <summary>
        /// オフセット:自動通信先ﾀｲﾌﾟ３   <- OFFSET_CALL_TRAN_CALLTYPE2
        /// </summary>
        public const int OFFSET_CALL_TRAN_CALLTYPE3 = 0x0002;

        /// <summary>
        /// オフセット:自動通信先電話番号１   <- OFFSET_CALL_TRAN_CALLTYPE3
        /// </summary>
        public const int OFFSET_CALL_TRAN_CALLNUMBER1 = 0x0003;

        /// <summary>
        /// オフセット:自動通信先電話番号２   <- 0x50+3
        /// </summary>
        public const int OFFSET_CALL_TRAN_CALLNUMBER2 = 0x0053;

        /// <summary>
        /// オフセット:自動通信先電話番号３   <- 0x50+0x53
        /// </summary>
        public const int OFFSET_CALL_TRAN_CALLNUMBER3 = 0x00A3;

        /// <summary>
        /// オフセット:２次応答の呼出回数
        /// </summary>
        public const int OFFSET_TOLL_SAVER = 0x00F3;

        /// <summary>
        /// オフセット:SMS機能の送信回数   <- (OFFSET_TOLL_SAVER+1)
        /// </summary>
        public const int OFFSET_AUTO_CALL_TIME = 0x00F4;

        /// <summary>
        /// オフセット:SMS機能の送信間隔   <- (OFFSET_AUTO_CALL_TIME+1)
        /// </summary>
        public const int OFFSET_AUTO_CALL_INTERVAL = 0x00F5;

        /// <summary>
        /// オフセット:SMSのタイムスタンプ付加機能の利用   <- (OFFSET_AUTO_CALL_INTERVAL)
        /// </summary>
        public const int OFFSET_TIME_STAMP_USE = 0x00F5;

        /// <summary>
        /// オフセット:制御設定を行った際の応答設定   <- (OFFSET_TIME_STAMP_USE+1)
        /// </summary>
        public const int OFFSET_REMOTE_SET = 0x00F6;

        /// <summary>
        /// オフセット:制御設定を行った際の応答時間   <- (OFFSET_REMOTE_SET+1)
        /// </summary>
        public const int OFFSET_REMOTE_RESPONSE_TIME = 0x00F7;

        /// <summary>
        /// オフセット:録音メッセージの最大録音件数   <- (OFFSET_REMOTE_RESPONSE_TIME+1)
        /// </summary>
        public const int OFFSET_REMOTE_REDUCE = 0x00F8;

        /// <summary>
        /// オフセット:録音メッセージの記録禁止件数   <- (OFFSET_REMOTE_REDUCE+1)
        /// </summary>
        public const int OFFSET_REMOTE_DENIED = 0x00F9;

        /// <summary>
        /// オフセット:録音メッセージフルによる自動削除   <- (OFFSET_REMOTE_DENIED+1)
        /// </summary>
        public const int OFFSET_MESSAGE_FULL_DELETE = 0x00FA;

        /// <summary>
        /// オフセット:録音メッセージフル状態での応答設定   <- (OFFSET_MESSAGE_FULL_DELETE+1)
        /// </summary>
        public const int OFFSET_MESSAGE_FULL_RESPONSE = 0x00FB;

        /// <summary>
        /// オフセット:録音メッセージフル状態での応答時間   <- (OFFSET_MESSAGE_FULL_RESPONSE+1)
        /// </summary>
        public const int OFFSET_MESSAGE_FULL_RESPONSE_TIME = 0x00FC;

        /// <summary>
        /// オフセット:録音メッセージ削除失敗時の処理   <- (OFFSET_MESSAGE_FULL_RESPONSE_TIME+1)
        /// </summary>
        public const int OFFSET_INVALID_MESSAGE_DELETE = 0x00FD;

        /// <summary>
        /// オフセット:PＡＲＡＴＥＬ検出の有無
        /// </summary>
        public const int OFFSET_PARATEL = 0x010E;

        /// <summary>
        /// オフセット:ＡＭ通信検知後の全出力オフディレイ   <- (OFFSET_PARATEL+1)
        /// </summary>
        public const int OFFSET_PARATEL_DELEY = 0x010F;

        /// <summary>
        /// オフセット:回線状態判定回数   <- (OFFSET_PARATEL_DELEY+1)
        /// </summary>
        public const int OFFSET_BUSY_JUDG_COUNT = 0x0110;

        /// <summary>
        /// オフセット:回線状態検出タイミング   <- (OFFSET_BUSY_JUDG_COUNT+1)
        /// </summary>
        public const int OFFSET_BUSY_DETECT_METHOD = 0x0111;

        /// <summary>
        /// オフセット:回線状態呼出検出ベルＯＮ長   <- (OFFSET_BUSY_DETECT_METHOD+1)
        /// </summary>
        public const int OFFSET_BELL_ON_TIME = 0x0112;

        /// <summary>
        /// オフセット:回線状態呼出検出ベルＯＦＦ長    <- (OFFSET_BELL_ON_TIME+2)
        /// </summary>
        public const int OFFSET_BELL_OFF_TIME = 0x0114;

        /// <summary>
        /// オフセット:回線状態検出ベル不確時間   <- (OFFSET_BELL_OFF_TIME+2)
        /// </summary>
        public const int OFFSET_BELL_NO_FIX_TIME = 0x0116;

        /// <summary>
        /// オフセット:機器挿入直後のアナウンス   <- (OFFSET_BELL_NO_FIX_TIME+2)
        /// </summary>
        public const int OFFSET_MESSAGE_DELEY = 0x0118;

        /// <summary>
        /// オフセット:機器挿入直後のアナウンス再生のタイミング   <- (OFFSET_MESSAGE_DELEY+1)
        /// </summary>
        public const int OFFSET_MESSAGE_DELEY_TIME = 0x0119;

        /// <summary>
        /// オフセット:ナンバーディスプレイ機能   <- (OFFSET_MESSAGE_DELEY_TIME+1)
        /// </summary>
        public const int OFFSET_NUMBER_DISPLAY = 0x011A;

        /// <summary>
        /// オフセット:１次応答（機器挿入・アナウンス無し）のタイプ   <- (OFFSET_NUMBER_DISPLAY+1)
        /// </summary>
        public const int OFFSET_PRIMARY_RESPONSE = 0x011B;

        /// <summary>
        /// オフセット:話中音検出（ナンバーディスプレイ回線）
        /// </summary>
        public const int OFFSET_BUSY_TONE_CHECK = 0x012E;

        /// <summary>
        /// オフセット:回線逆接の検出（テレドーム回線、トーキ回線）   <- (OFFSET_BUSY_TONE_CHECK+1)
        /// </summary>
        public const int OFFSET_REVERSE_CHECK = 0x012F;

        /// <summary>
        /// オフセット:無音時間判定（アナウンス中断までの時間）   <- (OFFSET_REVERSE_CHECK+1)
        /// </summary>
        public const int OFFSET_SILENT_TIME = 0x0130;

        /// <summary>
        /// オフセット:異常回線検出機能  <- (OFFSET_SILENT_TIME+1)
        /// </summary>
        public const int OFFSET_CPC = 0x0131;

        /// <summary>
        /// オフセット:異常回線検出機能  <- (OFFSET_CPC+1)
        /// </summary>
        public const int OFFSET_CPC_DELEY = 0x0132;

        /// <summary>
        /// オフセット:接続する回線の種別  <- (OFFSET_CPC_DELEY+2)
        /// </summary>
        public const int OFFSET_CONNECTION_TYPE = 0x0134;

        /// <summary>
        /// オフセット:起動時の自動機能の動作  <- (OFFSET_CONNECTION_TYPE+1)
        /// </summary>
        public const int OFFSET_STARTUP_AUTO_SET = 0x0135;

        /// <summary>
        /// オフセット:回線状態検出待ち時間（BUSY ON）  <- (OFFSET_STARTUP_AUTO_SET+1)
        /// </summary>
        public const int OFFSET_BUSY_ON_DELEY = 0x0136;

        /// <summary>
        /// オフセット:回線状態検出待ち時間（BUSY OFF）  <- (OFFSET_BUSY_ON_DELEY+2)
        /// </summary>
        public const int OFFSET_BUSY_OFF_DELEY = 0x0138;

        /// <summary>
        /// オフセット:通話終了待ちの時間（アナウンス後）  <- (OFFSET_BUSY_OFF_DELEY+2)
        /// </summary>
        public const int OFFSET_TALK_END_DELEY = 0x013A;

        /// <summary>
        /// オフセット:再生音レベル   <- (OFFSET_TALK_END_DELEY+1)
        /// </summary>
        public const int OFFSET_LINE_LEVEL = 0x013B;

        /// <summary>
        /// オフセット:呼出レベルチェック  <- (OFFSET_LINE_LEVEL+1)
        /// </summary>
        public const int OFFSET_BELL_LEVEL_CHECK = 0x013C;

        /// <summary>
        /// オフセット:外線回線チェックオン  <- (OFFSET_BELL_LEVEL_CHECK+1)
        /// </summary>
        public const int OFFSET_DT_CHECK = 0x013D;

        /// <summary>
        /// オフセット:外線回線チェック波形ON時間  <- (OFFSET_DT_CHECK+1)
        /// </summary>
        public const int OFFSET_DT_ON_TIME = 0x013E;

        /// <summary>
        /// オフセット:外線回線チェック波形OFF時間  <- (OFFSET_DT_ON_TIME+2)
        /// </summary>
        public const int OFFSET_DT_OFF_TIME = 0x0140;
        #endregion

        #region 着信履歴IC用

        /// <summary>
        /// 1項目分アンサー情報の設定
        /// </summary>
        public const int OFFSET_CALLRESPONCE_RESP = 0x0001;

        /// <summary>
        /// 1項目分アンサーだけの情報設定
        /// </summary>
        public const int OFFSET_CALLRESPONCE_RESP_ONLY = 0x0002;

        /// <summary>
        /// モード
        /// </summary>
        public const int OFFSET_CALLRESPONCE_MODE = 0x0000;

        /// <summary>
        /// タイマモード
        /// </summary>
        public const int OFFSET_TIMER_MODE = 0x0002;

        /// <summary>
        /// アンサー情報
        /// </summary>
        public const int OFFSET_CALLRESPONCE = 0x0004;

        /// <summary>
        /// 放棄か移動
        /// </summary>
        public const int OFFSET_MOVEUP = 0x000E;

        /// <summary>
        /// IC-b.ファイル転送ブロックサイズ
        /// </summary>
        public const int OFFSET_REC_BLOCK_SIZE = 0x0018;
        #endregion
        #endregion

        #region 共通関数
        /// <summary>
        /// 最終操作時間の更新
        /// </summary>
        /// <param name="m"></param>
        public static void LastCtrlTime(Message m)
        {
            switch (m.Msg)
            {
                case WM_KEYDOWN:
                case WM_KEYUP:
                case WM_SYSKEYDOWN:
                case WM_SYSKEYUP:
                    break;
            }
        }

        /// <summary>
        /// SQL用特殊文字エスケープ
        /// </summary>
        /// <param name="str">変換対象文字列</param>
        /// <returns>エスケープ済文字列</returns>
        public static string EditEscapeSequence(string str)
        {
            // Builds the result character by character, so a null str throws as soon as the
            // foreach starts and an empty string returns an empty string. Example: it's becomes
            // it''s, the doubled form that a SQL string literal reads back as a single apostrophe.
            StringBuilder sb = new StringBuilder();
            foreach (var chr in str)
            {
                // Only the apostrophe is rewritten; every other character, including the % and _
                // used by LIKE patterns and the double quote, is copied unchanged.
                switch (chr)
                {
                    case '\'':
                        sb.Append("''"); break;
                    default:
                        sb.Append(chr);
                        break;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// メッセージ初期処理
        /// </summary>
        public static void InitialMessageTbl(ref List<T_MESSAGE> MesTbl, int ChId)
        {
            // A ChId of 0 resets every entry in the table; any other value resets only the entries
            // whose MessageChannelId equals ChId. Fields not assigned in this method keep their
            // values in both branches.
            if (ChId == 0)
            {
                // Select is used here only for its assignment side effect; ToArray is what
                // actually runs the query, and without it no name would change because LINQ
                // queries are lazy. Channels 0, 300 and 350 keep their names and every other
                // channel is renamed from its id, so channel 7 becomes メッセージ7.
                var upd = MesTbl.Where(x => x.MessageChannelId != 0 && x.MessageChannelId != 300 && x.MessageChannelId != 350).Select(x => x.MessageChannelName = String.Format("メッセージ{0}", x.MessageChannelId)).ToArray();
                // Gives the PBS name the same generated text with the same three exclusions as the
                // name above, so after a full reset both name fields of a channel hold identical
                // strings.
                var upd2 = MesTbl.Where(x => x.MessageChannelId != 0 && x.MessageChannelId != 300 && x.MessageChannelId != 350).Select(x => x.MessageChannelNamePBS = String.Format("メッセージ{0}", x.MessageChannelId)).ToArray();

                // These five resets (record length, view colour, hold flag, exist flag and format)
                // apply to every entry, including channels 0, 300 and 350, unlike the two name
                // resets above.
                var upd3 = MesTbl.Select(x => x.RecordLength = ProgramBase.DEFAULT_MESSAGE_DATALEN).ToArray();
                var upd4 = MesTbl.Select(x => x.ViewColor = ProgramBase.DEFAULT_MESSAGE_VIEWCOLOR).ToArray();
                var upd5 = MesTbl.Select(x => x.HoyaFlag = ProgramBase.DEFAULT_MESSAGE_HOYAFLAG).ToArray();
                var upd6 = MesTbl.Select(x => x.ExistFlag = ProgramBase.DEFAULT_MESSAGE_EXISTFLAG).ToArray();
                var upd7 = MesTbl.Select(x => x.Format = ProgramBase.DEFAULT_MESSAGE_FORMAT).ToArray();
                // Runs after the general colour reset to DEFAULT_MESSAGE_VIEWCOLOR so that channel
                // 350 ends with 0xE1DEA8; moving this line above that reset would leave channel
                // 350 at the default colour.
                var upd8 = MesTbl.Where(x => x.MessageChannelId == 350).Select(x => x.ViewColor = 0xE1DEA8).ToArray();
            }
            else
            {
                // Single-channel reset: the names are regenerated only when ChId is not 300 or
                // 350, so asking for either of those keeps the current names while the other
                // fields below are still reset. With ChId 4 the entry becomes メッセージ4; an id with
                // no matching entry changes nothing and raises no error.
                var upd = MesTbl.Where(x => x.MessageChannelId != 0 && x.MessageChannelId != 300 && x.MessageChannelId != 350 && x.MessageChannelId == ChId).Select(x => x.MessageChannelName = String.Format("メッセージ{0}", x.MessageChannelId)).ToArray();
                var upd2 = MesTbl.Where(x => x.MessageChannelId != 0 && x.MessageChannelId != 300 && x.MessageChannelId != 350 && x.MessageChannelId == ChId).Select(x => x.MessageChannelNamePBS = String.Format("メッセージ{0}", x.MessageChannelId)).ToArray();
                // Record length, view colour, hold flag, exist flag and format are reset for the
                // matching entry whatever its id, including 300 and 350.
                var upd3 = MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.RecordLength = ProgramBase.DEFAULT_MESSAGE_DATALEN).ToArray();
                // Channel 350 receives its own colour 0xE1DEA8 in both branches of this method, so
                // resetting that one channel gives the same colour as a full reset with ChId 0.
                if (ChId == 350)
                {
                    var upd4 = MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.ViewColor = 0xE1DEA8).ToArray();
                }
                else
                {
                    var upd4 = MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.ViewColor = ProgramBase.DEFAULT_MESSAGE_VIEWCOLOR).ToArray();
                }
                var upd5 = MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.HoyaFlag = ProgramBase.DEFAULT_MESSAGE_HOYAFLAG).ToArray();
                var upd6 = MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.ExistFlag = ProgramBase.DEFAULT_MESSAGE_EXISTFLAG).ToArray();
                var upd7 = MesTbl.Where(x => x.MessageChannelId == ChId).Select(x => x.Format = ProgramBase.DEFAULT_MESSAGE_FORMAT).ToArray();
            }
        }


        /// <summary>
        /// ログ種別を日本語変換
        /// </summary>
        /// <param name="Ly"></param>
        /// <returns></returns>
        public static string LogTypeConv(LogType Ly)
        {
            // The label is picked by LogType's integer value used as an array index: 0 gives 情報, 1
            // 復旧, 2 注意, 3 警告 and 4 不明.
            string[] Convert = { "情報", "復旧", "注意", "警告", "不明" };
            // A LogType whose integer value is negative or above 4 throws IndexOutOfRangeException
            // instead of returning a label, so new enum values need a matching entry in the array
            // above.
            return Convert[(int)Ly];
        }

        /// <summary>
        /// ファイル保存ファイルの指定
        /// </summary>
        /// <returns></returns>
        public static DialogResult SetFileSaveFileName(ref string FileName, FileOperatMode Mode)
        {
            // Abort is only the starting value; ShowDialog below replaces it with the button the
            // user chose.
            DialogResult res = DialogResult.Abort;

            using (var fbx = new FolderBrowserDialog())
            {
                // UsbRead, FileRead and MachineRead get the read-folder prompt; every other
                // FileOperatMode gets the write-folder prompt. The mode changes only the prompt
                // text, not how the result is used.
                if (Mode == FileOperatMode.UsbRead || Mode == FileOperatMode.FileRead || Mode == FileOperatMode.MachineRead)
                {
                    fbx.Description = @"読み込み先フォルダを指定してください。";
                }
                else
                {
                    fbx.Description = @"書き込み先フォルダを指定してください。";
                }

                // The dialog starts in the folder saved in Settings.Default.FileExportPathHistory
                // when that value is non-empty; this method reads the setting but never writes the
                // chosen folder back to it.
                if (!string.IsNullOrEmpty(Settings.Default.FileExportPathHistory))
                {
                    fbx.SelectedPath = Settings.Default.FileExportPathHistory;
                }
                fbx.ShowNewFolderButton = true;
                res = fbx.ShowDialog();

                // FileName is written only on OK, so Cancel or closing the dialog leaves the
                // caller's value as it was, and the returned DialogResult is how the caller tells
                // the cases apart.
                if (res == DialogResult.OK)
                {
                    FileName = fbx.SelectedPath;
                }
            }
            return res;
        }

        /// <summary>
        ///USB経由発着信情報保存「フォルダ」の指定
        /// </summary>
        /// <returns></returns>
        public static DialogResult SetFolderSelect(ref string FileName, bool FileSave, bool SaveMode)
        {
            // Same pattern as SetFileSaveFileName: Abort is replaced by the dialog's result, and
            // FileName is written only when the user presses OK.
            DialogResult res = DialogResult.Abort;

            using (var fbx = new FolderBrowserDialog())
            {
                // SaveMode picks only the prompt text; where the dialog starts is decided
                // separately by FileSave below.
                if (SaveMode)
                {
                    fbx.Description = @"保存先フォルダを指定してください。";
                }
                else
                {
                    fbx.Description = @"読込先フォルダを指定してください。";
                }

                // With FileSave true the starting folder comes from
                // Settings.Default.FileSavePathHistory, and only if that setting is non-empty.
                if (FileSave)
                {
                    if (!string.IsNullOrEmpty(Settings.Default.FileSavePathHistory))
                    {
                        fbx.SelectedPath = Settings.Default.FileSavePathHistory;
                    }
                }
                else
                {
                    // With FileSave false the starting folder is the caller's incoming FileName,
                    // applied only when Settings.Default.FileDownloadPathHistory is non-empty;
                    // when that setting is empty the dialog opens at its own default location
                    // regardless of FileName.
                    if (!string.IsNullOrEmpty(Settings.Default.FileDownloadPathHistory))
                    {
                        fbx.SelectedPath = FileName;
                    }
                }
                fbx.ShowNewFolderButton = true;
                res = fbx.ShowDialog();

                if (res == DialogResult.OK)
                {
                    FileName = fbx.SelectedPath;
                }
            }
            return res;
        }

        #region ローカルＦＴＰ処理

        /// <summary>
        /// 外部記憶媒体用フォルダ＆ファイルを初期を行います。
        /// </summary>
        /// <param name="DriveName"></param>
        /// <returns></returns>
        public static bool InitFactory(string DriveName)
        {
            // Returns true when every listed file was absent or deleted, and false as soon as one
            // file deletion throws, skipping every later step. DriveName is joined to folder names
            // with no separator, so it must end with one: E:\ gives E:\OGM, while E: would give
            // the drive-relative E:OGM.
            bool Ret = true;
            FileInfo fl = new FileInfo(DriveName);
            // The code below reaches these by position: [0] OGM, [1] ICM, [2] ICR, [3] SET, [4]
            // TIM, [5] VOC; FS_META at [6] is used only by the final folder-removal loop.
            // Reordering this array changes which folder each file is taken from.
            string[] DefFolderName =
            {
                DEFAULT_FOLDER_NAME_OGM,
                DEFAULT_FOLDER_NAME_ICM,
                DEFAULT_FOLDER_NAME_ICR,
                DEFAULT_FOLDER_NAME_SET,
                DEFAULT_FOLDER_NAME_TIM,
                DEFAULT_FOLDER_NAME_VOC,
                DEFAULT_FOLDER_NAME_FS_META,
            };

            // Files that sit directly under DriveName rather than in one of the folders above; the
            // TKFSMETA entry already includes its FS_META subfolder, so that file is removed
            // before the FS_META folder itself is removed.
            string[] DefFileName =
            {
                DEFAULT_FILE_NAME_OUTOU,//                      -1:OUTOU.ATD
                DEFAULT_FILE_NAME_R_JOUHOU,//                  -2:R_JOUHOU.ATD
                DEFAULT_FILE_NAME_TKFSMETA,//                  -3:FS_META\TKFSMETA.DAT
                DEFAULT_FILE_NAME_BAK,//                       -4:BAK.ATD
                DEFAULT_FILE_NAME_CENTE_FS,//                  -5:CENTE_FS.PWC
                DEFAULT_FILE_NAME_INFO,//                      -6:INFO.ATD
                DEFAULT_FILE_NAME_INIT,//                      -7:INIT.BIN
                DEFAULT_FILE_NAME_SYS,//                       -8:SYS.ATD
            };
            // File deletions are not caught one by one: the first exception from
            // DeleteFileAttCjhange, such as a locked or access-denied file, jumps straight to the
            // catch and leaves all later files and folders in place.
            try
            {
                //OGM\001～010.DATメッセージファイル
                for (int i = 1; i <= 10; i++)
                {
                    // Message files 001.DAT to 010.DAT; the {2:000} format pads the counter to
                    // three digits, so with DriveName E:\ and i = 7 the path is E:\OGM\007.DAT.
                    FileInfo fileMes = new FileInfo(string.Format(@"{0}{1}\{2:000}{3}", DriveName, DefFolderName[0], i, DEFAULT_EXT_EXPORT_MES_FILE));
                    DeleteFileAttCjhange(fileMes);
                }

                //OGM\MSG.ATD用語集設定ファイル
                FileInfo fileSet = new FileInfo(string.Format(@"{0}{1}\{2}", DriveName, DefFolderName[0], DEFAULT_FILE_NAME_MESSAGESET));
                // MSG.ATD lives in OGM next to the message files, so it has to be gone before the
                // OGM folder can be removed by the last loop.
                DeleteFileAttCjhange(fileSet);

                //ICM-録音用ファイル
                for (int i = 1; i <= 300; i++)
                {
                    // Recording files 001.DAT to 300.DAT in ICM, the same count as
                    // DATA_COUNT_ICM_MES; a missing file is skipped inside the helper, so a partly
                    // filled folder is fine.
                    FileInfo fileIcm = new FileInfo(string.Format(@"{0}{1}\{2:000}{3}", DriveName, DefFolderName[1], i, DEFAULT_EXT_EXPORT_MES_FILE));
                    DeleteFileAttCjhange(fileIcm);
                }

                //ICR-着信情報
                for (int i = 0; i < 30; i++)
                {
                    // Unlike the two loops above, this one starts at 0: it removes ICR\000.ATD to
                    // ICR\029.ATD, 30 files matching DATA_COUNT_ICR, and uses the .ATD extension
                    // rather than .DAT.
                    FileInfo fileIcm = new FileInfo(string.Format(@"{0}{1}\{2:000}{3}", DriveName, DefFolderName[2], i, DEFAULT_EXT_EXPORT_FILE));
                    DeleteFileAttCjhange(fileIcm);
                }

                //SET\SET.ATD製造時設定ファイル
                FileInfo fileSetInfo = new FileInfo(string.Format(@"{0}{1}\{2}", DriveName, DefFolderName[3], DEFAULT_FILE_NAME_INITSET));
                // SET.ATD and PCS.ATD are the only files removed from SET; any other file left in
                // that folder makes the SET folder removal at the end fail.
                DeleteFileAttCjhange(fileSetInfo);

                //SET\PCS.ATD装置固有設定ファイル
                FileInfo filePcsInfo = new FileInfo(string.Format(@"{0}{1}\{2}", DriveName, DefFolderName[3], DEFAULT_FILE_NAME_INITPCS));
                DeleteFileAttCjhange(filePcsInfo);

                //TIM\SCH.ATD時刻情報ファイル
                FileInfo fileYearTimer = new FileInfo(string.Format(@"{0}{1}\{2}", DriveName, DefFolderName[4], DEFAULT_FILE_NAME_YEAR_TIMER));
                // TIM loses six files in this and the following steps: SCH.ATD, STP.ATD, YSC.ATD,
                // HLD.ATD, S01.ATD and DPA.ATD.
                DeleteFileAttCjhange(fileYearTimer);

                //TIM\STP.ATD定時設定パターンファイル
                FileInfo filePatternSet = new FileInfo(string.Format(@"{0}{1}\{2}", DriveName, DefFolderName[4], DEFAULT_FILE_NAME_PATTERNSET));
                DeleteFileAttCjhange(filePatternSet);

                //TIM\YSC年月日スケジュールファイル定義ファイル
                FileInfo fileYear = new FileInfo(string.Format(@"{0}{1}\{2}", DriveName, DefFolderName[4], DEFAULT_FILE_NAME_YEARSET));
                DeleteFileAttCjhange(fileYear);

                //TIM\HLD.ATD祝日情報定義ファイル
                FileInfo fileHelday = new FileInfo(string.Format(@"{0}{1}\{2}", DriveName, DefFolderName[4], DEFAULT_FILE_NAME_HOLODAYSET));
                DeleteFileAttCjhange(fileHelday);

                //TIM\S01.ATDパターン定義ファイル
                FileInfo fileDefPat = new FileInfo(string.Format(@"{0}{1}\{2}01{3}", DriveName, DefFolderName[4], DEFAULT_FILE_NAME_SHEDULESET, DEFAULT_EXT_EXPORT_FILE));
                // The name is composed as S + 01 + .ATD, giving TIM\S01.ATD; only the 01 file is
                // named here.
                DeleteFileAttCjhange(fileDefPat);

                //TIM\DPA.ATD日パターンファイル定義ファイル
                FileInfo fileDayPattern = new FileInfo(string.Format(@"{0}{1}\{2}", DriveName, DefFolderName[4], DEFAULT_FILE_NAME_DAYPATTERNSET));
                DeleteFileAttCjhange(fileDayPattern);

                //VOC\OGM.DAT安否案内ガイド(音声)
                FileInfo fileGuideSound = new FileInfo(string.Format(@"{0}{1}\{2}", DriveName, DefFolderName[5], DEFAULT_FILE_NAME_OGM));
                // OGM.DAT is the only file this method removes from VOC before the folder itself
                // is removed.
                DeleteFileAttCjhange(fileGuideSound);

                //INFO情報ファイル
                foreach (string fn in DefFileName)
                {
                    // Root-level files from DefFileName; for the TKFSMETA entry this yields
                    // E:\FS_META\TKFSMETA.DAT when DriveName is E:\.
                    FileInfo fi = new FileInfo(string.Format(@"{0}{1}", DriveName, fn));
                    DeleteFileAttCjhange(fi);
                }

                //フォルダ削除
                foreach (string folder in DefFolderName)
                {
                    // Folders are removed last because DirectoryInfo.Delete() without the
                    // recursive flag throws for a folder that still has content; such a failure is
                    // logged inside DeleteFolderAttCjhange and does not change Ret.
                    DirectoryInfo di = new DirectoryInfo(string.Format(@"{0}{1}", DriveName, folder));
                    DeleteFolderAttCjhange(di);
                }
            }
            catch (Exception ex)
            {
                // A failure in the file steps is reported only through this false result; the
                // exception itself is not logged here.
                Ret = false;
            }

            return Ret;
        }

        /// <summary>
        ///　ＦＴＰ制御コードから使用する指定ファイルを属性変更後削除するメソッドです。
        ///　外付け記憶メディアが手動操作によるファイルが削除されるように行います」
        /// </summary>
        /// <param name="fi">
        ///　ファイル属性変更ファイル情報を指定します。
        /// </param>
        private static void DeleteFileAttCjhange(FileInfo fi)
        {
            // 存在しているか
            if (fi.Exists)
            {
                // 読み取り専用属性が付加されているか
                if ((fi.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    //標準属性に変更
                    fi.Attributes = FileAttributes.Normal;
                }

                // ファイル削除
                fi.Delete();
            }
        }

        /// <summary>
        ///　ＦＴＰ制御コードから使用する指定フォルダ削除するメソッドです。
        ///　外付け記憶メディアが手動操作によるフォルダが削除されるように行います」
        /// </summary>
        /// <param name="di">
        ///　フォルダ属性変更フォルダ情報を指定します。
        /// </param>
        private static void DeleteFolderAttCjhange(DirectoryInfo di)
        {
            // Failures are caught and written as a warning at DEBUG_LEVEL0, which the level filter
            // in WriteTextLog never drops, so a folder left behind is recorded in the log but not
            // reported to InitFactory. Clearing ReadOnly first lets Delete remove a folder that
            // carries that attribute.
            try
            {
                // 存在しているか
                if (di.Exists)
                {
                    // 読み取り専用属性が付加されているか
                    if ((di.Attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                    {
                        //標準属性に変更
                        di.Attributes = FileAttributes.Normal;
                    }

                    // フォルダ削除
                    di.Delete();

                }
            }
            catch (Exception ex)
            {
                //エラーログ
                ProgramBase.WriteTextLog(LogType.WARNING, ProgramBase.LOG_CODE_WARNING, ProgramBase.DEBUG_LEVEL0, string.Format("フォルダ内のファイル削除に失敗しました。({0} {1})", ex.Message, di.FullName));
            }
        }
        #endregion

        /// <summary>
        /// アプリログの書込
        /// </summary>
        /// <param name="type">0-情報,1-警告,2-重要</param>
        /// <param name="message">メッセージ</param>
        public static void WriteTextLog(LogType type,int code,int nDebugLevel, string message,int SubCode = 0)
        {
            //デバッグログだが、システム0の場合は出力しない
            if (_stLocalData.DebugLevel == ProgramBase.DEBUG_LEVEL0 && nDebugLevel > ProgramBase.DEBUG_LEVEL0)
            {
                // Level filter: _stLocalData.DebugLevel is the highest entry level kept. With
                // system level 0 only entries of level 0 pass; with 1, levels 0 and 1; with 2,
                // levels 0 to 2; with 3 or any other value nothing is filtered. Example: an entry
                // at DEBUG_LEVEL2 is dropped when the system level is 1 and kept when it is 2 or
                // 3.
                return;
            }
            //デバッグログだが、システム1の場合は、レベル1以上は出力しない
            if (_stLocalData.DebugLevel == ProgramBase.DEBUG_LEVEL1 && nDebugLevel > ProgramBase.DEBUG_LEVEL1)
            {
                return;
            }
            //デバッグログだが、システム2の場合は、レベル2以上は出力しない
            if (_stLocalData.DebugLevel == ProgramBase.DEBUG_LEVEL2 && nDebugLevel > ProgramBase.DEBUG_LEVEL2)
            {
                return;
            }

            // The timestamp is taken here, once, so every retry in the private overload writes the
            // same time; Notes is always empty and SubCode is 0 when the caller omits it.
            stEventLog TempEventLog = new stEventLog
            {
                LogDateTime = DateTime.Now,
                Type = (short)type,
                Code = code,
                SubCode = SubCode,
                Message = message,
                Notes = string.Empty
            };
            // Hands the assembled entry to the private overload, which does the actual writing and
            // retrying.
            WriteTextLog(TempEventLog);
        }

        /// <summary>
        /// テキストログへの書込み[デバッグ用ログ]
        /// </summary>
        /// <param name="tEventLog"></param>
        private static void WriteTextLog(stEventLog tEventLog)
        {
            //書き込みを試みる
            CLogFile ClogFile = new CLogFile();
            // Up to three attempts on the same CLogFile instance; after each failed attempt
            // WriteDebugTextLog is asked to record a trace line before the next try. When the
            // third attempt also fails its exception text goes into the last trace and the
            // exception is not rethrown, so callers of WriteTextLog never see a write error.
            try
            {
                ClogFile.WriteLog(tEventLog);
            }
            catch
            {
                WriteDebugTextLog(tEventLog, "Program->WriteTextLog(): ファイル書込みエラー 1 （{0}）");

                try
                {
                    ClogFile.WriteLog(tEventLog);
                }
                catch
                {
                    WriteDebugTextLog(tEventLog, "Program->WriteTextLog(): ファイル書込みエラー 2 （{0}）");

                    try
                    {
                        ClogFile.WriteLog(tEventLog);
                    }
                    catch(Exception ex)
                    {
                        // Only this third failure puts the exception's message into the trace
                        // text; the first two traces carry only the fixed text.
                        WriteDebugTextLog(tEventLog, "Program->WriteTextLog(): ファイル書込みエラー 3 （" + ex.Message + "）");
                    }
                }
            }
        }

        /// <summary>
        /// テキストログへの書込みデバッグレベル用です。[デバッグ用ログ]
        /// </summary>
        /// <param name="tEventLog"></param>
        /// <param name="strDebugLog"></param>
        private static void WriteDebugTextLog(stEventLog tEventLog,string strDebugLog)
        {
            //レベル1以上の場合はトレースを出力する。
            if (_stLocalData.DebugLevel >= ProgramBase.DEBUG_LEVEL1)
            {
                // Traces are written only when _stLocalData.DebugLevel is 1 or higher, so at level
                // 0 a failed log write leaves no record at all.
                CLogFile ClogFile = new CLogFile();

                // The received entry is reused as the trace: Code and Type become 0, Message
                // becomes strDebugLog and Notes is cleared, while LogDateTime and SubCode keep the
                // values from the failed entry.
                tEventLog.Code = 0;
                tEventLog.Type = 0;
                tEventLog.Message = strDebugLog;
                tEventLog.Notes = string.Empty;


                //書込
                try
                {
                    // Errors here are swallowed, so a failing log file cannot make this helper
                    // throw or call back into WriteTextLog.
                    ClogFile.WriteLog(tEventLog);
                }
                catch (Exception ex)
                {
                }
            }
        }

        /// <summary>
        /// 外部アプリケーションを実行する
        /// </summary>
        /// <param name="obj">呼び出し元Windowフォーム</param>
        /// <param name="ExitCode">外部アプリケーションの戻り値またはエラーコード</param>
        /// <param name="isHideMain">外部アプリケーションの実行中は現在アプリケーションをHideする</param>
        /// <param name="appName">アプリケーション名</param>
        /// <param name="appPath">実行アプリケーションフルパス</param>
        /// <param name="arguments">コマンドライン引数</param>
        /// <returns>実行成功/失敗</returns>
        public static bool ExecuteOtherApplication(IWin32Window obj, ref int ExitCode, bool isHideMain, string appName, string appPath, string arguments)
        {
            // The path is checked before anything else, so a missing program gets message NO6 and
            // false without ExitCode being touched.
            if (!File.Exists(appPath))
            {
                CMessageDlg.ShowMessageDialog(obj, CMessageDlg.MessageNo.NO6, 38, APP_TITLE, string.Empty);
                return false;
            }

            // isHideMain is passed on as the inner overload's isWaitClose, so true makes this call
            // block until the other program exits and returns its exit code, and false returns
            // right after the start with ExitCode 1.
            bool bRes = ExecuteOtherApplication(ref ExitCode, isHideMain, appPath, arguments);

            // Message NO7 appears for every false result of the inner call, which includes a
            // process with the same name already running and an exception during start, not only a
            // missing file.
            if (!bRes)
            {
                CMessageDlg.ShowMessageDialog(obj, CMessageDlg.MessageNo.NO7, 38, APP_TITLE, string.Empty);
            }

            return bRes;
        }

        /// <summary>
        /// 外部アプリケーションを実行する
        /// </summary>
        /// <param name="ExitCode">外部アプリケーションの戻り値またはエラーコード</param>
        /// <param name="isWaitClose">外部アプリケーションの終了を待つ</param>
        /// <param name="appPath">実行アプリケーションフルパス</param>
        /// <param name="arguments">コマンドライン引数</param>
        /// <returns>実行成功/失敗</returns>
        public static bool ExecuteOtherApplication(ref int ExitCode, bool isWaitClose, string appPath, string arguments)
        {
            // ExitCode is cleared first; on return it holds -1 for a missing file or any
            // exception, 0 when a same-named process is already running, the program's own exit
            // code after waiting, or 1 when not waiting.
            ExitCode = 0;
            Process p;
            try
            {
                if (!File.Exists(appPath))
                {
                    ExitCode = -1;
                    return false;
                }

                // Process.GetProcesses lists the processes on the local machine, and ProcessName
                // carries no path or extension, which is why the comparison below uses the file
                // name without its extension.
                Process[] ps = Process.GetProcesses();

                bool ret = false;

                // 実行ファイル名
                String strExt = Path.GetFileNameWithoutExtension(appPath);

                // Example: for appPath C:\Tools\Editor.exe strExt is Editor, and any running
                // process named Editor, started from any folder, makes the method return false
                // with ExitCode 0 instead of starting a second copy.
                foreach(Process tp in ps)
                {
                    if (tp.ProcessName == strExt)
                    {
                        ExitCode = 0;
                        return false;
                    }
                }
            
                if (ret == false)
                {
                    // UseShellExecute false with CreateNoWindow true starts the file directly as
                    // an executable and suppresses a console window; disposing the Process object
                    // at the end of the using block releases only its handle, so a program that is
                    // not waited for keeps running.
                    using (p = new Process())
                    {
                        p.StartInfo.FileName = appPath;
                        p.StartInfo.Arguments = arguments;
                        p.StartInfo.CreateNoWindow = true;
                        p.StartInfo.UseShellExecute = false;
                        p.Start();

                        if (isWaitClose == true)
                        {
                            // WaitForExit has no timeout, so the calling thread stays blocked
                            // until the program ends, however long that takes.
                            p.WaitForExit();//プロセスの終了
                            ExitCode = p.ExitCode;
                            p.Close();
                        }
                        else
                        {
                            // Without waiting there is no real exit code yet, so 1 is used to mark
                            // a successful start.
                            ExitCode = 1;
                        }
                    }
                }

                // Reached only after a successful start, whether or not the method waited for the
                // program to finish.
                return true;
            }
            catch
            {
                // Start failures, such as a file that is not a valid executable or denied access,
                // and errors while reading process information all end here as -1 and false.
                ExitCode = -1;
                return false;
            }
        }

        /// <summary>
        /// 引数に渡した実行ファイル名から絶対パスを作成する。
        /// 
        /// 現在実行中のパスを基準にして作成する。
        /// 他のアプリは基本的には本体と同じ場所にインストールされるため実行アプリケーションのパスを
        /// 使ってフルパスを作成する
        /// 
        /// ただし、他アプリケーションのインストール位置が同ディレクトリでない場合は
        /// ここで定義しているパスを変更する必要がある
        /// </summary>
        /// <param name="appName"></param>
        /// <returns></returns>
        public static string MakeFullPath(string appName)
        {
            // Application.StartupPath is the folder of the running executable, so helper programs
            // are looked up beside it.
            string be_path = Application.StartupPath;

            // If appName is already an absolute path, Path.Combine returns it unchanged and the
            // startup folder is ignored.
            string path = Path.Combine(be_path, appName);

            return path;
        }

        /// <summary>
        /// ログインユーザ引数を作る
        /// 送信順は 1)新規作成フラグ 2)スケジュール使用フラグ 3) ユーザ名 4) パスワード
        /// 
        /// ここの並びを変えたらメッセージ編集と同期が崩れるので注意。
        /// </summary>
        /// <param name="NewSet"></param>
        /// <param name="ScheduleUse"></param>
        /// <returns></returns>
        public static string MakeUserLoginArguments(bool NewSet, bool ScheduleUse)
        {
            // Builds the NewSet flag, the ScheduleUse flag, the login user and a fourth field as
            // one space-separated string in that fixed order. Example: NewSet true and ScheduleUse
            // false start the string with 1 0, then the user name, then the fourth field.
            string _NewSet = string.Empty;
            string _ScheduleUse = string.Empty;

            if (ScheduleUse)
            {
                _ScheduleUse = "1";
            }
            else
            {
                _ScheduleUse = "0";
            }

            if (NewSet)
            {
                _NewSet = "1";
            }
            else
            {
                _NewSet = "0";
            }

            // Fields are joined with single spaces and nothing is quoted, so a LoginUser
            // containing a space would split into extra command-line arguments; the fourth field
            // is the string CCryptography.DecryptBytes returns.
            return _NewSet + " " + _ScheduleUse + " " + _stLocalData.LoginUser + " " + CCryptography.DecryptBytes(new byte[8] { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 });
        }

        /// <summary>
        /// 文字数チェック(バイト単位かつ指定文字のみ入力可)
        /// </summary>
        public static bool LengthCheck(string itemName, string workText, int maxLength, bool isAnkOnly, ref string mes)
        {
            // Checks stop at the first failure, so mes carries one message and keeps its old value
            // when all checks pass. Order: multi-byte rejection when isAnkOnly, then the UTF-8
            // byte limit, then Shift_JIS representability and blocked characters.
            bool ret = true;

            if (ret)
            {
                // LenB counts UTF-8 bytes, so it equals Length only when every character is ASCII;
                // abc passes (3 = 3) while あ fails (3 bytes against 1 character), and half-width
                // katakana fails the same way.
                if (isAnkOnly && LenB(workText) != workText.Length)
                {
                    mes = string.Format("{0}に全角文字は指定できません。", itemName);
                    ret = false;
                }
            }

            if (ret)
            {
                // The limit is counted in UTF-8 bytes, not Shift_JIS bytes: あい counts 6 here
                // though Shift_JIS would need 4, so maxLength 5 rejects it. The message reports
                // the UTF-8 count.
                if (LenB(workText) > maxLength)
                {
                    mes = string.Format("{0}の最大入力可能文字数({1}バイト) を超えています。({2}バイト)", itemName, maxLength, LenB(workText));
                    ret = false;
                }
            }

            if (ret)
            {
                // Round trip through Shift_JIS: a character the code page cannot hold is replaced
                // by ? during encoding, so the decoded text differs from workText and the input is
                // rejected; CheckDependentChar then catches characters that do encode but fall in
                // the blocked ranges.
                byte[] bt = ENC.GetBytes(workText);
                if (!(workText == ENC.GetString(bt)) || workText.Any(elm => CheckDependentChar(elm)))
                {
                    mes = string.Format("{0}に使用できない文字が含まれています。", itemName);
                    ret = false;
                }
            }

            return ret;
        }

        /// <summary>
        /// 文字数チェック(文字単位)
        /// </summary>
        public static bool LengthCheck(string itemName, string workText, int maxLength, ref string mes)
        {
            // Character-count variant: Length counts UTF-16 code units, so a character outside the
            // Basic Multilingual Plane counts as 2. The first failing check sets mes and the rest
            // are skipped.
            bool ret = true;

            if (ret)
            {
                if (workText.Length > maxLength)
                {
                    mes = string.Format("{0}の最大入力可能文字数({1}文字) を超えています。({2}文字)", itemName, maxLength, workText.Length);
                    ret = false;
                }
            }

            //禁止文字チェック
            if (ret)
            {
                // Same Shift_JIS round trip as the byte-based check, but CheckDependentCharForName
                // accepts every single-byte character, so half-width katakana is allowed here
                // while it is rejected by the other overload.
                byte[] bt = ENC.GetBytes(workText);
                if (!(workText == ENC.GetString(bt)) || workText.Any(elm => CheckDependentCharForName(elm)))
                {
                    mes = string.Format("{0}に使用できない文字が含まれています。", itemName);
                    ret = false;
                }
            }



            return ret;
        }

        /// <summary>
        /// 文字数チェック(文字単位)
        /// </summary>
        public static bool LengthCheck(string itemName, string workText, int minLength, int maxLength, ref string mes)
        {
            // Numeric check with bounds: a length above maxLength fails first, then a non-empty
            // value shorter than minLength, then any character outside 0 to 9. An empty string
            // passes every step; with min 4 and max 8, 123 fails the minimum, 1234 passes and 12a4
            // fails on the letter.
            bool ret = true;

            if (ret)
            {
                if (workText.Length > maxLength)
                {
                    mes = string.Format("{0}の最大入力可能文字数({1}文字) を超えています。({2}文字)", itemName, maxLength, workText.Length);
                    ret = false;
                }
            }

            if (ret)
            {
                // The IsNullOrEmpty guard is what lets an empty value through this minimum check;
                // a null workText would already have thrown at the Length comparison above.
                if (workText.Length < minLength && !String.IsNullOrEmpty(workText))
                {
                    mes = string.Format("{0}の最小入力必要文字数({1}文字) を満たしていません。({2}文字)", itemName, minLength, workText.Length);
                    ret = false;
                }
            }

            if (ret)
            {
                foreach (char c in workText)
                {
                    // Compares against the ASCII digits only, so full-width digits such as ０ are
                    // rejected just like letters.
                    if (c < '0' || '9' < c)
                    {
                        mes = string.Format("{0}に使用できない文字が含まれています。", itemName);
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// 文字数チェック(自動通信先用)
        /// </summary>
        public static bool PhoneNumberharCheck(string itemName, string workText, ref string mes)
        {
            // Allowed characters are ASCII digits plus #, *, P and L; the first other character
            // sets mes and stops the scan. An empty string passes. Example: 0312P#9 passes, 03-12
            // fails at the hyphen, and lower-case p fails because the comparison is
            // case-sensitive.
            bool ret = true;

            foreach (char c in workText)
            {
                //数値でないか
                if ('0' > c || c > '9')
                {
                    //自動通信文字記号以外か
                    if (!c.Equals(CALL_TRANSFER_CHAR_SHARP)
                        && !c.Equals(CALL_TRANSFER_CHAR_ASTER)
                        && !c.Equals(CALL_TRANSFER_CHAR_PAUSE3)
                        && !c.Equals(CALL_TRANSFER_CHAR_PAUSE10))
                    {
                        //NG
                        mes = string.Format("{0}に使用できない文字が含まれています。", itemName);
                        ret = false;
                        break;
                    }
                }
            }

            return ret;
        }
        /// <summary>
        /// SMS用メッセージ編集時チェック
        /// </summary>
        /// <param name="itemName"></param>
        /// <param name="workText"></param>
        /// <param name="maxLength"></param>
        /// <param name="mes"></param>
        /// <returns></returns>
        public static bool SmsMesCheck(string itemName, string workText, int maxLength, ref string mes)
        {
            // Validates an SMS message string: every s is removed first, then each remaining
            // character must be a digit, *, T, n or E. # is not in that list here, unlike
            // PhoneNumberharCheck. Example: T12s*E passes as T12*E, while 12#E fails at #.
            bool ret = true;

            //文字チェック時は、スキップ記号(Skip)は除外
            string listOfCharToRemove = CALL_TRANSFER_CHAR_SKIP.ToString();
            // listOfCharToRemove holds the single character s, so this loop runs once and strips
            // every s before the character check.
            foreach (char c in listOfCharToRemove)
            {
                workText = workText.Replace(c.ToString(), String.Empty);
            }

            if (ret)
            {
                // The comparisons are case-sensitive: N, t or e is rejected even though n, T and E
                // are accepted.
                foreach (char c in workText)
                {
                    //入力文字が 0～9 か
                    if ('0' > c || c > '9')
                    {
                        //入力文字が *,T,n,E以外か
                        if (!c.Equals(CALL_TRANSFER_CHAR_ASTER)
                            && !c.Equals(CALL_TRANSFER_CHAR_PUSH)
                            && !c.Equals(CALL_TRANSFER_CHAR_NUMBER_DISPLAY) 
                            && !c.Equals(CALL_TRANSFER_CHAR_END))
                        {
                            //NG
                            mes = string.Format("{0}に使用できない文字が含まれています。", itemName);
                            ret = false;
                            break;
                        }
                    }
                }
            }

            return ret;
        }


        /// <summary>
        /// 文字数チェック(SMS用)
        /// </summary>
        public static bool SmsCheck(string itemName, string workText, int maxLength, ref string mes)
        {
            // Counts only what remains after the control marks are removed: T, n and s go first,
            // then every ##E sequence, and the rest is compared with maxLength.
            bool ret = true;
            string listOfCharToRemove = CALL_TRANSFER_CHAR_PUSH.ToString() + CALL_TRANSFER_CHAR_NUMBER_DISPLAY.ToString() + CALL_TRANSFER_CHAR_SKIP.ToString();

            foreach (char c in listOfCharToRemove)
            {
                //送信メッセージ用文字を除外する
                workText = workText.Replace(c.ToString(), String.Empty);
            }
            // This removal runs after s is stripped, so #s#E also collapses to ##E and disappears.
            // Example: n12s34##E becomes 1234##E and then 1234, length 4.
            workText = workText.Replace(CALL_TRANSFER_CHAR_SHARP.ToString() + CALL_TRANSFER_CHAR_SHARP.ToString() + CALL_TRANSFER_CHAR_END.ToString(), String.Empty);

            if (ret)
            {
                // Length here is UTF-16 code units of the stripped text, not bytes; mes is set
                // only when the limit is exceeded.
                if (workText.Length > maxLength)
                {
                    mes = string.Format("{0}の最大入力可能文字数({1}文字) を超えています。({2}文字)", itemName, maxLength, workText.Length);
                    ret = false;
                }
            }

            return ret;
        }
        #region 防止文字

        /// <summary>
        /// 文字チェック(依存文字チェック)
        /// </summary>
        /// <paramref name="chr">
        /// チェック文字
        /// </paramref>
        /// <returns>
        /// true : 依存文字
        /// false: 非依存文字
        /// </returns>
        private static bool CheckDependentChar(char chr)
        {
            // Converts one character with the Shift_JIS encoding in ENC and classifies the bytes.
            // One byte: values from 0xA0 up count as dependent, which covers half-width katakana;
            // lower values are accepted. Two bytes: combined high byte first into one code and
            // checked against three blocked ranges. Any other byte count is rejected.
            byte[] bt = ENC.GetBytes(new char[] { chr });          //文字列をバイト配列に変換

            if (bt.Length == 1)
            {
                if (bt[0] >= 0xA0 && bt[0] <= 0xFF)
                {
                    return true;   //半角カタカナは依存文字
                }
                return false;
            }

            // A character Shift_JIS cannot hold is encoded as ?, a single low byte, so it is
            // accepted by the one-byte branch; the round-trip comparison in LengthCheck is what
            // rejects it.
            if (bt.Length != 2)
            {
                return true;   //2バイト以外は判定ＮＧ
            }

            // Example: あ encodes as 0x82 0xA0, giving 0x82A0, below all three ranges, so it is
            // accepted; ① encodes as 0x8740, inside 0x8540 to 0x889E, so it is rejected.
            UInt16 UnsignedJis = (UInt16)(bt[0] << 0x08 | bt[1]);   //Shift-JIS漢字コードに変換
            if (UnsignedJis >= 0x8540 && UnsignedJis <= 0x889e)
            {
                return true;   //機種依存文字
            }
            if (UnsignedJis >= 0xEB40 && UnsignedJis <= 0xEFFC)
            {
                return true;   //機種依存文字
            }
            // With 0xFFFF as the upper end, this range blocks every two-byte code from 0xF040
            // upward.
            if (UnsignedJis >= 0xF040 && UnsignedJis <= 0xFFFF)
            {
                return true;   //機種依存文字
            }
            return false;                                          //非依存文字
        }

        /// <summary>
        /// Same two-byte classification as CheckDependentChar except that every single-byte result
        /// is accepted, including half-width katakana; the character-count LengthCheck uses this
        /// one.
        /// </summary>
        private static bool CheckDependentCharForName(char chr)
        {
            byte[] bt = ENC.GetBytes(new char[] { chr });          //文字列をバイト配列に変換

            if (bt.Length == 1)
            {
                //半角文字はOK
                return false;
            }

            if (bt.Length != 2)
            {
                return true;   //2バイト以外は判定ＮＧ
            }

            UInt16 UnsignedJis = (UInt16)(bt[0] << 0x08 | bt[1]);   //Shift-JIS漢字コードに変換
            if (UnsignedJis >= 0x8540 && UnsignedJis <= 0x889e)
            {
                return true;   //機種依存文字
            }
            if (UnsignedJis >= 0xEB40 && UnsignedJis <= 0xEFFC)
            {
                return true;   //機種依存文字
            }
            if (UnsignedJis >= 0xF040 && UnsignedJis <= 0xFFFF)
            {
                return true;   //機種依存文字
            }
            return false;                                          //非依存文字
        }
        #endregion

        /// <summary>
        /// 作成する件数エクセルの文字数チェック
        /// </summary>
        /// <param name="file_path_first"></param>
        /// <param name="file_path_second"></param>
        /// <returns></returns>
        public static bool ExcelFilePathLengthCheck(string file_path_first, string file_path_second)
        {
            // Joins both parts with no separator and returns true only when the total character
            // count is at most a fixed bound taken from a constant declared earlier in this class;
            // the parts are not trimmed or normalised first.
            bool ret = false;

            if (((file_path_first + file_path_second).Length) <= (SOC_PLATF_COM_LAN_ERR_MODE_CHANGE))
            {
                ret = true;
            }

            return ret;

        }
        /// <summary>
        /// 作成する件数エクセルの使用出来ない文字の判定
        /// </summary>
        /// <param name="file_name"></param>
        /// <returns></returns>
        public static bool ExcelFilePathCharCheck(string file_name)
        {
            // Returns true when the name contains any of < > ? [ ] | *, so true means the name is
            // unusable; characters such as : \ / and the double quote are not in this set.
            bool ret = false;


            char[] file_name_char = { '<','>', '?', '[', ']', '|', '*' };

            // Any stops at the first of the seven characters found in file_name; a null file_name
            // throws.
            ret = file_name_char.Any(c => file_name.Contains(c));

            return ret;
        }

        /// <summary>
        /// バイト数でカウントする
        /// </summary>
        /// <param name="target"></param>
        /// <returns></returns>
        public static int LenB(string target)
        {
            // Counts UTF-8 bytes, not Shift_JIS bytes: a is 1, あ is 3 and half-width ｱ is 3, so aあ
            // gives 4.
            return Encoding.GetEncoding(ENCODING_UTF8).GetByteCount(target);
        }

        /// <summary>
        /// Vb.NETのLeftB相当の関数
        /// </summary>
        /// <param name="target"></param>
        /// <param name="size"></param>
        /// <returns></returns>
        public static string LeftB(string target, int size)
        {
            // Byte position 1 in VB terms, so LeftB(s, n) is the first n UTF-8 bytes of s decoded
            // back to text, with the same limits as MidB.
            return MidB(target, 1, size);
        }

        /// <summary>
        /// Vb.NETのMidB相当の関数
        /// </summary>
        /// <param name="target">文字列</param>
        /// <param name="pos">抽出開始位置</param>
        /// <returns></returns>
        public static string MidB(string target, int pos)
        {
            // pos is 1-based as in VB: the slice starts at byte pos - 1 and runs to the end, so
            // abcdef with pos 3 gives cdef. pos equal to the byte count + 1 gives an empty string;
            // pos 0 or anything larger makes GetString throw ArgumentOutOfRangeException.
            Encoding enc = Encoding.GetEncoding(ENCODING_UTF8);
            Byte[] bytes = enc.GetBytes(target);
            return enc.GetString(bytes, pos - 1, bytes.Length - pos + 1);
        }

        /// <summary>
        /// Vb.NETのMidB相当の関数
        /// </summary>
        /// <param name="target">文字列</param>
        /// <param name="pos">抽出開始位置</param>
        /// <param name="size">抽出する長さ(バイト数)</param>
        /// <returns></returns>
        public static string MidB(string target, int pos, int size)
        {
            Encoding enc = Encoding.GetEncoding(ENCODING_UTF8);
            Byte[] bytes = enc.GetBytes(target);
            // Takes size bytes from byte pos - 1; a slice that cuts a multi-byte UTF-8 character
            // decodes the partial bytes as the replacement character U+FFFD, and a range past the
            // end throws. Example: MidB(あい, 1, 4) keeps the 3 bytes of あ plus one byte of い,
            // yielding あ followed by U+FFFD.
            return enc.GetString(bytes, pos - 1, size);
        }

        /// <summary>
        /// Vb.NETのRightB相当の関数
        /// </summary>
        /// <param name="target">文字列</param>
        /// <param name="size">抽出する長さ(バイト数)</param>
        /// <returns></returns>
        public static string RightB(string target, int size)
        {
            Encoding enc = Encoding.GetEncoding(ENCODING_UTF8);
            Byte[] bytes = enc.GetBytes(target);
            // Takes the last size bytes; a size larger than the byte count makes the start index
            // negative and GetString throws. Example: RightB(abcdef, 2) gives ef.
            return enc.GetString(bytes, bytes.Length - size, size);
        }

        /// <summary>
        /// マルチバイトサイズを考慮し指定バイトサイズ分で文字列を返す
        /// 指定バイト数を超える場合は指定バイト数以内になるまで失わせる
        /// </summary>
        /// <param name="target">
        /// 文字列
        /// </param>
        /// <param name="size">
        /// 結果のバイト数
        /// </param>
        /// <returns>
        /// 文字列
        /// </returns>
        public static string ExSubstring(string target, int size)
        {
            // Cuts target to at most size Shift_JIS bytes without splitting a character: each
            // character counts 1 if Shift_JIS encodes it in one byte and 2 otherwise, t is the
            // running byte total and p ends as the number of characters kept.
            int p = 0;
            int t = 0;

            // Bounding the loop by size is enough because every character adds at least one byte,
            // so the byte total reaches size no later than the character index does and a break
            // always happens when size is positive.
            for (int i = 0; i < size; i++)
            {
                if (i < target.Length)
                {
                    if (Encoding.GetEncoding(ENCODING_SHIFT_JIS).GetByteCount(target.Substring(i, 1)) != 1)
                    {
                        // A two-byte character that would overflow stops the scan and is dropped:
                        // for aあb with size 2, a brings t to 1 and あ would make 3, so p = 1 and
                        // the result is a.
                        if (t + 2 > size)
                        {
                            p = i;
                            break;
                        }
                        t += 2;
                    }
                    else
                    {
                        ++t;
                    }
                    // An exact fit keeps the current character: for aあb with size 4, t goes 1, 3,
                    // 4 and p becomes 3, returning the whole string.
                    if (t == size)
                    {
                        p = i + 1;
                        break;
                    }
                }
                else
                {
                    // Target shorter than size: p becomes its length and the whole string is
                    // returned; a size of 0 or less skips the loop and returns an empty string.
                    p = i;
                    break;
                }
            }

            return target.Substring(0, p);
        }

        /// <summary>
        /// string型をint型に変換する
        /// </summary>
        /// <param out="Output">string型からint型に変換した数値</param>
        /// <param in="Input">string型のデータ</param>
        /// <returns></returns>
        public static bool ToInt(ref int Output, string Input, int DefaultVal)
        {
            // On success Output gets the parsed value and true is returned; on failure Output gets
            // DefaultVal and false is returned. int.TryParse allows surrounding spaces, so " 12 "
            // gives 12, while 12a, an empty string and null all fail.
            int Result;
            if (int.TryParse(Input, out Result))
            {
                Output = Result;
                return true;
            }
            else
            {
                Output = DefaultVal;
                return false;
            }
        }

        /// <summary>
        /// string型をint型に変換する
        /// </summary>
        /// <param name="Input">string型のデータ</param>
        /// <param name="DefaultVal">エラーの場合の値</param>
        /// <returns></returns>
        public static int ToInt(string Input, int DefaultVal)
        {
            // Same parse without the success flag, so a real value equal to DefaultVal cannot be
            // told apart from a failed parse.
            int Result;
            if (int.TryParse(Input, out Result))
                return Result;
            else
                return DefaultVal;
        }

        /// <summary>
        /// int→bool変換メソッド
        /// </summary>
        /// <param name="Input">変換元値</param>
        /// <returns>bool型に変換した戻り値</returns>
        public static bool IntToBool(int Input)
        {
            // Only exactly 1 maps to true; 0, 2 and -1 all map to false.
            if (Input == 1)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// bool→int変換メソッド
        /// </summary>
        /// <param name="Input">変換元値</param>
        /// <returns>int型に変換した戻り値</returns>
        public static int BoolToInt(bool Input)
        {
            // true gives 1 and false gives 0, so BoolToInt and IntToBool round-trip for the values
            // 0 and 1.
            if (Input == true)
            {
                return 1;
            }
            return 0;
        }

        /// <summary>
        /// 運用状態により対応
        /// </summary>
        public static DialogResult GetMachineStatus(MachineStatus MachineSta, ref string ErrMes, bool EmerMode)
        {
            // Maps a machine status to a DialogResult: OK lets the operation go ahead, No means
            // the machine is busy, Abort means no usable connection. EmerMode selects between the
            // two tables. ErrMes is written only where a case sets it; on an OK result with no
            // message it keeps whatever the caller passed in.
            DialogResult Ret = DialogResult.OK;
            if (EmerMode)
            {
                #region 緊急案内時
                switch (MachineSta)
                {
                    // In emergency mode these two states are accepted without setting any message.
                    case MachineStatus.Status3:  // 未使用（ステータス＝待機）
                    case MachineStatus.Status4:  // 未使用（ステータス＝メッセージ再生中）
                        Ret = DialogResult.OK;
                        break;

                    case MachineStatus.Status7:  // 未使用（ステータス＝テーブル更新中）
                    case MachineStatus.Status8:  // 未使用（ステータス＝外部記憶更新中）
                    case MachineStatus.Status9:  // 未使用（ステータス＝外部コントロール中）
                    case MachineStatus.Status10: // 設定初期化：初期化/メッセージ初期化
                    case MachineStatus.Status14: // ソフトウェアダウンロード中
                    case MachineStatus.Status15: // ソフトウェアダウンロード復帰中
                    case MachineStatus.Status35: // ﾒｯｾｰｼﾞ固定ﾃﾞﾌﾟ日付ｽｹｼﾞｭｰﾙ変更（内部）
                        // OK with a message: the status still allows going ahead, but ErrMes is
                        // set to a yes/no question about interrupting the machine operation, so
                        // the caller receives both the result and that text.
                        Ret = DialogResult.OK;
                        ErrMes = "本体操作中です。\r\n本体装置の操作を中断し、緊急案内の操作を開始しますか？";
                        break;

                    case MachineStatus.Status11: // 簡易録音
                    case MachineStatus.Status12: // 再生
                    case MachineStatus.Status13: // 追録
                    case MachineStatus.Status27: // ICM 簡易録音
                    case MachineStatus.Status28: // ICM 再生
                    case MachineStatus.Status29: // ICM 追録
                        // Recording and playback states, including the ICM ones, also return OK
                        // plus a question, this time about ending the recording first.
                        Ret = DialogResult.OK;
                        ErrMes = "本体装置でメッセージの録音中です。\r\n録音を終了し、緊急案内の操作を開始しますか？";
                        break;

                    // 通信できない状態（PＣ操作中）
                    case MachineStatus.Status5:  // PC操作中
                    case MachineStatus.Status6:  // 未使用（ステータス＝PC状態確認中）
                    case MachineStatus.Status16: // ﾒｯｾｰｼﾞ録音（内部）
                    case MachineStatus.Status17: // ﾒｯｾｰｼﾞ再生（内部）
                    case MachineStatus.Status18: // ﾒｯｾｰｼﾞ追録（内部）
                    case MachineStatus.Status19: // 時刻ｽｹｼﾞｭｰﾙ変更（内部）
                    case MachineStatus.Status30: // ﾒｯｾｰｼﾞ録音（内部ICM）
                    case MachineStatus.Status31: // ﾒｯｾｰｼﾞ再生（内部ICM）
                    case MachineStatus.Status32: // ﾒｯｾｰｼﾞ追録（内部ICM）
                    case MachineStatus.Status33: // ﾒｯｾｰｼﾞ再生・ﾀｲﾏｰｽﾃｰｼｮﾝ再生
                    case MachineStatus.Status34: // 回線関係
                        // Status5, PC operation, is refused here in emergency mode but accepted in
                        // normal mode.
                        Ret = DialogResult.No;
                        ErrMes = "本体操作中のため通信できません";
                        break;

                    case MachineStatus.Status20: // 緊急案内操作中
                    case MachineStatus.Status21: // 緊急案内操作中
                    case MachineStatus.Status22: // 緊急案内操作中
                    case MachineStatus.Status23: // 緊急案内操作中
                    case MachineStatus.Status24: // 緊急案内操作中
                    case MachineStatus.Status25: // 未使用（ステータス＝緊急案内操作中）
                    case MachineStatus.Status26: // 未使用（ステータス＝緊急案内操作中）
                        // The emergency-operation states 20 to 26 are refused in both modes with
                        // the same message.
                        Ret = DialogResult.No;
                        ErrMes = "本体装置が緊急案内操作中のため通信できません。";
                        break;

                    case MachineStatus.Status0:  // 未使用（ステータス＝待機）
                    case MachineStatus.Status36: // SOCON中に切断する必要があるため、切断STS追加
                    default:
                        // Status0, Status36 and any value not listed fall through to Abort with a
                        // connection-failure message, in both modes.
                        Ret = DialogResult.Abort;
                        ErrMes = "本体装置との接続に失敗しました。";
                        break;
                }
                #endregion
            }
            else
            {
                #region 通常
                switch (MachineSta)
                {
                    // 通信要求可能な状態/通信可否判定の結果「通信可」で返す状態
                    case MachineStatus.Status3:  // 未使用（ステータス＝待機）
                    case MachineStatus.Status4:  // 未使用（ステータス＝メッセージ再生中）
                    case MachineStatus.Status5:  // PC操作中
                    case MachineStatus.Status6:  // 未使用（ステータス＝PC状態確認中）
                    case MachineStatus.Status7:  // 未使用（ステータス＝テーブル更新中）
                    case MachineStatus.Status8:  // 未使用（ステータス＝外部記憶更新中）
                    case MachineStatus.Status9:  // 未使用（ステータス＝外部コントロール中）
                    case MachineStatus.Status10: // 設定初期化：初期化/メッセージ初期化
                    case MachineStatus.Status11: // 簡易録音
                    case MachineStatus.Status12: // 再生
                    case MachineStatus.Status13: // 追録
                    case MachineStatus.Status14: // ソフトウェアダウンロード中
                    case MachineStatus.Status15: // ソフトウェアダウンロード復帰中
                    case MachineStatus.Status16: // ﾒｯｾｰｼﾞ録音（内部）
                    case MachineStatus.Status17: // ﾒｯｾｰｼﾞ再生（内部）
                    case MachineStatus.Status18: // ﾒｯｾｰｼﾞ追録（内部）
                    case MachineStatus.Status19: // 時刻ｽｹｼﾞｭｰﾙ変更（内部）
                    case MachineStatus.Status27: // ICM 簡易録音
                    case MachineStatus.Status28: // ICM 再生
                    case MachineStatus.Status29: // ICM 追録
                    case MachineStatus.Status30: // ﾒｯｾｰｼﾞ録音（内部ICM）
                    case MachineStatus.Status31: // ﾒｯｾｰｼﾞ再生（内部ICM）
                    case MachineStatus.Status32: // ﾒｯｾｰｼﾞ追録（内部ICM）
                    case MachineStatus.Status33: // ﾒｯｾｰｼﾞ再生・ﾀｲﾏｰｽﾃｰｼｮﾝ再生
                    case MachineStatus.Status34: // 回線関係
                    case MachineStatus.Status35: // ﾒｯｾｰｼﾞ固定ﾃﾞﾌﾟ日付ｽｹｼﾞｭｰﾙ変更（内部）
                        // In normal mode every status from 3 to 19 and from 27 to 35 is accepted
                        // and ErrMes is left untouched.
                        Ret = DialogResult.OK;
                        break;

                    // 通信できない状態
                    case MachineStatus.Status20: // 緊急案内操作中
                    case MachineStatus.Status21: // 緊急案内操作中
                    case MachineStatus.Status22: // 緊急案内操作中
                    case MachineStatus.Status23: // 緊急案内操作中
                    case MachineStatus.Status24: // 緊急案内操作中
                    case MachineStatus.Status25: // 未使用（ステータス＝緊急案内操作中）
                    case MachineStatus.Status26: // 未使用（ステータス＝緊急案内操作中）
                        Ret = DialogResult.No;
                        ErrMes = "本体装置が緊急案内操作中のため通信できません。";
                        break;

                    case MachineStatus.Status0:  // 未使用（ステータス＝待機）
                    case MachineStatus.Status36: // SOCON中に切断する必要があるため、切断STS追加
                    default:
                        Ret = DialogResult.Abort;
                        ErrMes = "本体装置との接続に失敗しました。";
                        break;
                }
                #endregion
            }
            return Ret;
        }

        /// <summary>
        /// バージョンで判定
        /// Vox1.0.0.4           ※ビルドの部分を取る
        ///     ↓↓↓↓↓
        /// Vox1.0.0
        ///     ↓
        /// Hen1.0.0.10          ※ビルドの部分を取る
        ///     ↓↓↓↓↓
        /// Hen1.0.0
        /// </summary>
        /// <paramref name="target">比較対象文字列</paramref>
        /// <paramref name="version">基準バージョン</paramref>
        /// <returns></returns>
        public static bool VerCheck(string target, string version)
        {
            bool ret = true;

            string[] tar = target.Split('.');
            string[] ver = version.Split('.');

            if (tar[0] != ver[0] || tar[1] != ver[1])
            {
                ret = false;
            }

            return ret;
        }

        #region stAttribute

        /// <summary>
        /// App-wide flag kept in a public static field; it starts false and any code can set or
        /// read it.
        /// </summary>
        public static bool _AppExit = false;

        /// <summary>
        /// 起動前初期化 メイン情報データ（アプリ全体で共有する）
        /// 呼出回線用IPAﾊﾟｽ
        /// </summary>
        public static stInitSelect _stInitSelect = new stInitSelect();

        /// <summary>
        /// 起動前初期化 メイン情報データ（アプリ全体で共有する）
        /// 呼出回線用IPAﾊﾟｽ
        /// </summary>
        public static stSetting _stSetting = new stSetting();

        /// <summary>
        /// 起動前初期化 メイン情報データ（アプリ全体で共有する）
        /// 呼出回管理ID・パスワード情報
        /// </summary>
        public static stSequrity _stSequrity = new stSequrity();

        /// <summary>
        /// 起動前初期化 メイン情報データ（アプリ全体で共有する）
        /// 呼出回自動ログイン情報
        /// </summary>
        public static stAutoAccount _stAutoAccount = new stAutoAccount();

        /// <summary>
        /// 起動前初期化 メイン情報データ（アプリ全体で共有する）
        /// </summary>
        public static stLocalData _stLocalData = new stLocalData();

        #endregion

        /// <summary>
        /// These paths are built once, during type initialization, under the user's roaming
        /// ApplicationData folder followed by CORPORAT_NAME and APP_NAME. The database file sits
        /// under SETTING_DIR, and a second path with the same file name sits under TEMP_DIR.
        /// Path.Combine only joins strings, so nothing here creates the folders.
        /// </summary>
        public static string _DataBaseFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProgramBase.CORPORAT_NAME, ProgramBase.APP_NAME, ProgramBase.SETTING_DIR, "at-1000.db");
        public static string _DataBaseTempFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProgramBase.CORPORAT_NAME, ProgramBase.APP_NAME, ProgramBase.TEMP_DIR, "at-1000.db");

        /// <summary>
        /// _RegPath is the folder that holds _DataBaseFilePath; _FtpWorkPath and _PcLogPath sit
        /// beside it under WORK_DIR and LOG_DIR.
        /// </summary>
        public static string _RegPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProgramBase.CORPORAT_NAME, ProgramBase.APP_NAME, ProgramBase.SETTING_DIR);
        public static string _FtpWorkPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProgramBase.CORPORAT_NAME, ProgramBase.APP_NAME, ProgramBase.WORK_DIR);
        public static string _PcLogPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), ProgramBase.CORPORAT_NAME, ProgramBase.APP_NAME, ProgramBase.LOG_DIR);

        /// <summary>
        ///リスト奇数
        /// </summary>
		public static Color LISTVIEW_ODDROW_COLOR = Color.FromArgb(230, 230, 230);
        /// <summary>
        /// リスト偶数
        /// </summary>
        public static Color LISTVIEW_EVENROW_COLOR = Color.White;

        /// <summary>
        /// Shift_JISエンコーディング
        /// </summary>
        private static readonly Encoding ENC = Encoding.GetEncoding("Shift_JIS");
        #endregion
    }
}
