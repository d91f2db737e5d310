/*
 * Keeps a fixed table of 125 dialog messages, keyed by the zero-based MessageNo enum, and shows
 * one of them through ShowMessageDialog after writing a log entry. A caller passes a MessageNo, an
 * int subcode such as one of the SubCode constants, and an optional owner window. The method looks
 * up that row's text, icon, buttons, default button, code and log fields. It derives the log level
 * and the displayed text from the row's icon, passes the log data to ProgramBase.WriteTextLog,
 * then shows a MessageBox and returns the user's answer. The table, enum and constants are all
 * static, so nothing has to be set up before the first call.
 */
using System.Linq;
using System.Windows.Forms;
using AT_1000.Base;

namespace AT_1000.Logic
{
    /// <summary>
    /// Holds only nested types, the static message table and one static method, so callers use it
    /// without creating an instance. MessageNo, the _MesInfo table and the SubCode constants must
    /// be kept in step by hand. A row is found by comparing its No field with the requested enum
    /// value, not by its array position, so the table's order does not affect lookup. If two rows
    /// share a No, the first one wins.
    /// </summary>
    public class CMessageDlg
    {
        /// <summary>
        /// ダイアログ表示メッセージのテーブル情報構造体
        /// </summary>
        public struct MESSAGE_INFO
        {
            /// <summary>
            /// ダイアログ表示用消防コード表No
            /// </summary>
            public int No;
            /// <summary>
            /// 表示用メッセージ
            /// </summary>
            public string Mes;
            /// <summary>
            /// Chooses both the icon shown in the box and, in ShowMessageDialog, the log level and
            /// whether a hex code pair is added to the displayed text. Only rows with Error get the
            /// code pair.
            /// </summary>
            public MessageBoxIcon Icon;
            /// <summary>
            /// Decides which buttons appear, and so which DialogResult values the caller can get
            /// back. OK rows only return OK; YesNo rows return Yes or No.
            /// </summary>
            public MessageBoxButtons Btn;
            /// <summary>
            /// Every row in the table uses Button1, so the first button (OK or Yes) has focus when
            /// the box opens.
            /// </summary>
            public MessageBoxDefaultButton DefaultBtn;
            /// <summary>
            /// ログ表示用消防コード表 消防コード
            /// </summary>
            public int Code;
            /// <summary>
            /// ログ表示用メッセージ
            /// </summary>
            public string LogMes;
            /// <summary>
            /// ログ表示用レベル
            /// </summary>
            public int Lvl;

            /// <summary>
            /// MESSAGE_INFO構造体のコンストラクタ
            /// </summary>
            /// <param name="No">照会表示用消防コード表No</param>
            /// <param name="Mes">表示用メッセージ</param>
            /// <param name="Icon">アイコン種類</param>
            /// <param name="Btn">ボタン情報</param>
            /// <param name="DefaultBtn">フォーカス選択ボタン情報</param>
            /// <param name="Code">ログ表示用消防コード表 消防コード</param>
            /// <param name="LogMes">ログ用表示メッセージ</param>
            /// <param name="Lvl">ログ用表示レベル</param>
            public MESSAGE_INFO(int No, string Mes, MessageBoxIcon Icon, MessageBoxButtons Btn, MessageBoxDefaultButton DefaultBtn, int Code, string LogMes, int Lvl)
            {
                // Each parameter has the same name as its field, so the "this." prefix is what
                // sends the value to the field. Without it, the line would assign the parameter to
                // itself and leave the field at its default.
                this.No = No;
                this.Mes = Mes;
                this.Icon = Icon;
                this.Btn = Btn;
                this.DefaultBtn = DefaultBtn;
                this.Code = Code;
                this.LogMes = LogMes;
                this.Lvl = Lvl;
            }
        }

        /// <summary>
        /// メッセージボックスの種類（SubCodeとして渡す）
        /// </summary>
        public enum eMessageBoxKind
        {
            ERROR_OK = 0,
        }

        #region リストNo用定数

        // ここのリストNoは、オブジェクト直値文字列確認用と同じ内容で合致させいれる事
        // 並び順も基本的には同じにする事（Noは画面各表示Noと違い、0から始まるので注意すること）
        /// <summary>
        /// メッセージ表示CSVリストNo
        /// </summary>
        public enum MessageNo
        {
            /// <summary>
            /// No explicit values are given, so NO1 is 0 and each later member is one higher; NO47
            /// is 46 and NO125 is 124. Adding or removing a member in the middle shifts every later
            /// value. Table rows are built from the enum, so they follow the change.
            /// </summary>
            NO1,    //NO1
            NO2,
            NO3,
            NO4,
            NO5,
            NO6,
            NO7,
            NO8,
            NO9,
            NO10,
            NO11,
            NO12,
            NO13,
            NO14,
            NO15,
            NO16,
            NO17,
            NO18,
            NO19,
            NO20,
            NO21,
            NO22,
            NO23,
            NO24,
            NO25,
            NO26,
            NO27,
            NO28,
            NO29,
            NO30,
            NO31,
            NO32,
            NO33,
            NO34,
            NO35,
            NO36,
            NO37,
            NO38,
            NO39,
            NO40,
            NO41,
            NO42,
            NO43,
            NO44,
            NO45,
            NO46,
            NO47,
            NO48,
            NO49,
            NO50,
            NO51,
            NO52,
            NO53,
            NO54,
            NO55,
            NO56,
            NO57,
            NO58,
            NO59,
            NO60,
            NO61,
            NO62,
            NO63,
            NO64,
            NO65,
            NO66,
            NO67,
            NO68,
            NO69,
            NO70,
            NO71,
            NO72,
            NO73,
            NO74,
            NO75,
            NO76,
            NO77,
            NO78,
            NO79,
            NO80,
            NO81,
            NO82,
            NO83,
            NO84,
            NO85,
            NO86,
            NO87,
            NO88,
            NO89,
            NO90,
            NO91,
            NO92,
            NO93,
            NO94,
            NO95,
            NO96,
            NO97,
            NO98,
            NO99,
            NO100,
            NO101,
            NO102,
            NO103,
            NO104,
            NO105,
            NO106,
            NO107,
            NO108,
            NO109,
            NO110,
            NO111,
            NO112,
            NO113,
            NO114,
            NO115,
            NO116,
            NO117,
            NO118,
            NO119,
            NO120,
            NO121,
            NO122,
            NO123,
            NO124,
            /// <summary>
            /// Last member, value 124. The table holds one row for each member from NO1 to NO125. A
            /// member added here without a matching row makes ShowMessageDialog fall back to
            /// default values, as described at the lookups below.
            /// </summary>
            NO125
        }
        // 編集終了ここまで

        #endregion

        #region グループファイルコード定義用定数

        /// <summary>
        /// データソース用定数を定義
        /// </summary>
        public static class SubCode
        {
            /// <summary>未設定</summary>
            public const int UNKNOWN = 0x0000;
            /// <summary>設定ファイル</summary>
            public const int SET_FILE = 0x0001;
            /// <summary>スケジュールファイル</summary>
            public const int SCH_FILE = 0x0002;
            /// <summary>メッセージファイル</summary>
            public const int MSG_FILE = 0x0003;
            /// <summary>動作実績ファイル</summary>
            public const int OUTOU_FILE = 0x0004;
            /// <summary>動作実績ファイル</summary>
            public const int TIMESTAMP_FILE = 0x0005;
            /// <summary>システム内部ファイル</summary>
            public const int SYS_FILE = 0x0006;
            /// <summary>設定テーブル</summary>
            public const int SET_TBL = 0x0007;
            /// <summary>回線グループテーブル</summary>
            public const int LINE_GRP_TBL = 0x0008;
            /// <summary>グループテーブル</summary>
            public const int GRP_TBL = 0x0009;
            /// <summary>呼出モードテーブル</summary>
            public const int CALL_TRANS_TBL = 0x0010;
            /// <summary>保留テーブル</summary>
            public const int HLD_TBL = 0x0011;
            /// <summary>メッセージテーブル</summary>
            public const int MSG_TBL = 0x0012;
            /// <summary>QSPバックアップ</summary>
            public const int COPY_TEMP_DB = 0x0013;
            /// <summary>QSPバックアップ</summary>
            public const int COPY_TEMP_FILE = 0x0014;
            /// <summary>ファイル種別チェック</summary>
            public const int FILE_TYPE = 0x0015;
            /// <summary>ファイルオープン</summary>
            public const int FILE_OPEN = 0x0016;
            /// <summary>ファイル読込み</summary>
            public const int FILE_READ = 0x0017;
            /// <summary>ファイルが存在しない</summary>
            public const int NO_FILE = 0x0018;
            /// <summary>ファイル削除</summary>
            public const int DELETE = 0x0019;
            /// <summary>設定ファイル読込み</summary>
            public const int LOAD = 0x0020;
            /// <summary>設定ファイル書込み</summary>
            public const int UNLOAD = 0x0021;
            /// <summary>設定パスワード設定</summary>
            public const int PASS_CHANGE = 0x0022;
            /// <summary>データ確認</summary>
            public const int CHECK_DATA = 0x0023;
            /// <summary>デバイス操作</summary>
            public const int DEVICE = 0x0024;
            /// <summary>ライブラリ呼出</summary>
            public const int LIBRARY = 0x0025;
            /// <summary>アプリケーション起動</summary>
            public const int APP_START = 0x0026;

            /// <summary>エラーログ用ノーマルコード</summary>
            public const int EXCEPT = 0x0099;
        }

        #endregion

        /// <summary>
        /// ダイアログ表示メッセージのテーブル情報
        /// </summary>
        static MESSAGE_INFO[] _MesInfo = new MESSAGE_INFO[]
        {
            // messages.csvに定義されているデータの入ったMESSAGE_INFO配列
            new MESSAGE_INFO((int)MessageNo.NO1,"既に起動しています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO2,"データベースのバージョンが一致しません。\r\n初期化してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO3,"設定の読み込みに失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0003,"",0),
            new MESSAGE_INFO((int)MessageNo.NO4,"同一モデルのファイルを使用して下さい。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0004,"",0),
            new MESSAGE_INFO((int)MessageNo.NO5,"サービスモード開始",MessageBoxIcon.Information,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO6,"メッセージ編集が見つかりませんでした。\r\nインストールされていないか、削除された可能性があります。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0006,"",0),
            new MESSAGE_INFO((int)MessageNo.NO7,"メッセージ編集の実行に失敗しました。\r\n実行権限がないか、ファイルが壊れている可能性があります。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0007,"",0),
            new MESSAGE_INFO((int)MessageNo.NO8,"データ書込みを行っていない場合は破棄されます。\r\n編集を終了してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO9,"パターン名に使用できない文字が含まれています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO10,"選択されたパターンを削除してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO11,"選択されたパターンはスケジュールで使用されています。\r\n削除してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO12,"コピーしてよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO13,"コピー先のパターンはスケジュールで使用されています。\r\nコピーしてよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO14,"コピー元のパターンは未登録のためコピーできません",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO15,"スケジュールを登録してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO16,"曜日スケジュールに停止は設定できません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO17,"スケジュールを上書きしてよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO18,"特定日の設定範囲が正しくありません。\r\n過去の月は設定できません。現在月以降を設定してください。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO19,"特定日の設定範囲が正しくありません。\r\n開始日と終了日は10年以上先の日付を指定することができません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO20,"特定日の設定範囲が正しくありません。\r\n開始日が終了日を超えています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO21,"特定日の設定範囲が正しくありません。\r\n設定範囲は開始日から1ヶ月間です。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO22,"スケジュールを削除してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO23,"入力内容を破棄してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO24,"ステップを削除してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO25,"開始時刻を入力してください。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO26,"終了時刻を入力してください。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO27,"応答メッセージが選択されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO28,"終了時刻が開始時刻より前になっています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO29,"25ステップまでしか登録できません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO30,"祝日名が入力されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO31,"祝日名に使用できない文字が含まれています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO32,"祝日を更新してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO33,"日付が他の祝日と重複しています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO34,"祝日が変更されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO35,"祝日を登録してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO36,"同じ日付の登録があります。\r\n上書きしてよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO37,"春分の日、秋分の日、国民の休日は削除すると再登録できません。\r\n削除してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO38,"祝日を削除してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO39,"祝日を工場出荷時の状態に戻してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO40,"この変更は新規に作成されるファイルに影響します。\r\n初期値として登録してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO41,"祝日を初期値に戻してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO42,"メッセージ名に使用できない文字が含まれています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO43,"暗証番号の最小入力必要文字数(4文字)を満たしていません。(*文字)",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO44,"登録しました。",MessageBoxIcon.Information,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO45,"暗証番号が入力されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO46,"電話番号が入力されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO47,"設定の書き込みに失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0047,"",0),
            new MESSAGE_INFO((int)MessageNo.NO48,"詳細設定、自動呼出設定も初期化されます。\r\n初期化してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO49,"初期化しました。",MessageBoxIcon.Information,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO50,"初期化に失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0050,"",0),
            new MESSAGE_INFO((int)MessageNo.NO51,"設定は登録されていません。\r\n変更を破棄してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO52,"外線発信番号に使用できない文字が含まれています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO53,"SMSセンターに使用できない文字が含まれています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO54,"電話番号に使用できない文字が含まれています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO55,"メッセージ入力に使用できない文字が含まれています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO56,"呼出先の最大入力可能文字数(70文字)を超えています。（*文字）",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO57,"SMSセンターの番号が入力されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO58,"電話番号が入力されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO59,"メッセージが入力されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO60,"メッセージの入力が正しくありません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO61,"訂正記号「**」は使用できません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO62,"SDカードに書き込みしてよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO63,"*ドライブに工場出荷時のデータを書き込みます。\r\nよろしいですか？",MessageBoxIcon.Warning,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO64,"空き容量が足りません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO65,"設定の書き込みに成功しました。",MessageBoxIcon.Information,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO66,"設定の書き込みに失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0066,"",0),
            new MESSAGE_INFO((int)MessageNo.NO67,"工場出荷時の書き込みに成功しました。",MessageBoxIcon.Information,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO68,"工場出荷時の書き込みに失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0068,"",0),
            new MESSAGE_INFO((int)MessageNo.NO69,"ファイル保存に成功しました。",MessageBoxIcon.Information,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO70,"ファイル保存に失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0070,"",0),
            new MESSAGE_INFO((int)MessageNo.NO71,"上書きしてよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO72,"保存に成功しました。",MessageBoxIcon.Information,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO73,"保存に失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0073,"",0),
            new MESSAGE_INFO((int)MessageNo.NO74,"読込対象のファイルが不足しています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO75,"読込に成功しました。",MessageBoxIcon.Information,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO76,"読込に失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0076,"",0),
            new MESSAGE_INFO((int)MessageNo.NO77,"再生に失敗しました。\r\nスピーカーの接続、再生デバイスを確認してください。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0077,"",0),
            new MESSAGE_INFO((int)MessageNo.NO78,"音声情報を読み込めませんでした。\r\nファイルが見つからないか、ファイル形式が認識できませんでした。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0078,"",0),
            new MESSAGE_INFO((int)MessageNo.NO79,"録音に失敗しました。\r\nマイクの接続、録音デバイスを確認してください。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0079,"",0),
            new MESSAGE_INFO((int)MessageNo.NO80,"音声ファイルの作成に失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0080,"",0),
            new MESSAGE_INFO((int)MessageNo.NO81,"録音モニターに失敗しました。\r\nマイクの接続、録音デバイスを確認してください。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0081,"",0),
            new MESSAGE_INFO((int)MessageNo.NO82,"1チャネル当りの録音長を超えたため、録音を停止しました。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO83,"音声合成の設定読み込みに失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0083,"",0),
            new MESSAGE_INFO((int)MessageNo.NO84,"音声合成の設定書き込みに失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0084,"",0),
            new MESSAGE_INFO((int)MessageNo.NO85,"音声合成ライブラリの読み込みに失敗しました。\r\n再インストールしてください。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0085,"",0),
            new MESSAGE_INFO((int)MessageNo.NO86,"文章の入力に使用できない文字が含まれています。\r\n使用できない文字は「？」で置き換えて貼り付けられます。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO87,"「（文字）」は文章の入力には使用できません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO88,"入力できる文字数をＸ文字オーバーしています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO89,"文章が入力されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO90,"ユーザー辞書の読み込みに失敗しました。\r\n辞書ファイルを初期化しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0090,"",0),
            new MESSAGE_INFO((int)MessageNo.NO91,"合成音の作成に失敗しました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0091,"",0),
            new MESSAGE_INFO((int)MessageNo.NO92,"文章タイトルに使用できない文字が含まれています。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO93,"文章が既に100件保存されています。\r\n上書きする文章を選択してください。",MessageBoxIcon.Information,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO94,"文章を保存しました。",MessageBoxIcon.Information,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO95,"入力された文章の音声は割付けられていません。\r\n文章入力を破棄してもよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO96,"1チャネル当りの録音長を超えたため、合成音を作成できませんでした。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO97,"発音できない文章のため、合成音を作成できませんでした。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO98,"設定を初期値に戻してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO99,"文章ファイルの読み込みに失敗しました。\r\n文章ファイルは初期化されました。",MessageBoxIcon.Error,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0099,"",0),
            new MESSAGE_INFO((int)MessageNo.NO100,"単語が入力されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO101,"単語の入力が正しくありません。\r\n使用できる文字は、全角文字のみです。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO102,"「（文字）」は単語の入力には使用できません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO103,"単語の入力が正しくありません。\r\nスペースは使用できません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO104,"読み方が入力されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO105,"読み方の入力が正しくありません。\r\n使用できる文字は、全角カタカナ、「＾」「/」のみです。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO106,"読み方の入力が正しくありません。\r\n「/」は1単語に9個までです。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO107,"読み方の入力が正しくありません。\r\n「/」は連続して入力できません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO108,"読み方の入力が正しくありません。\r\n「/」は末尾に入力できません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO109,"読み方の入力が正しくありません。\r\n「＾」は区切りごとに1個までです。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO110,"読み方の入力が正しくありません。\r\n先頭に「＾」、「/」は使用できません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO111,"読み方の入力が正しくありません。\r\n「/」の直後に「＾」は使用できません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO112,"「（単語）」は既に登録されています。\r\n読みと品詞を上書きしてよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO113,"単語を上書きしてよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO114,"単語リストが選択されていません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO115,"単語を削除してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO116,"（ファイルパス）はファイル形式が違うので取込みできません。\r\n有効なファイル形式：\r\nu-Law 8,000Hz 8ビット モノラル\r\nPCM 44,100Hz 16ビット モノラル、ステレオ",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO117,"（ファイルパス）は1チャネル当りの録音長を超えているため取り込めません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO118,"変換を停止しました。\r\n割付けられていた音声は削除されました。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO119,"選択されたメッセージには音声が割付られています。\r\n上書きしてよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500," ",0),
            new MESSAGE_INFO((int)MessageNo.NO120,"選択されたメッセージはスケジュールで使用されています。\r\n上書きしてよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO121,"選択されたメッセージは音声が割付けられており、スケジュールで使用されています。\r\n上書きしてよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO122,"選択されたメッセージを削除してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO123,"選択されたメッセージはスケジュールで使用されています。\r\n削除してよろしいですか？",MessageBoxIcon.Question,MessageBoxButtons.YesNo,MessageBoxDefaultButton.Button1,0x0500,"",0),
            new MESSAGE_INFO((int)MessageNo.NO124,"挿入位置が不正なタグを検出しました。\r\n該当タグを削除しました。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0124,"",0),
            new MESSAGE_INFO((int)MessageNo.NO125,"挿入位置が不正なタグを検出しました。\r\n該当タグは合成音声に使用されません。",MessageBoxIcon.Warning,MessageBoxButtons.OK,MessageBoxDefaultButton.Button1,0x0125,"",0),
        };

        /// <summary>
        /// ダイアログ表示メソッド
        /// </summary>
        /// <param name="obj">親オブジェクト</param>
        /// <param name="No">照会リストNo</param>
        /// <param name="SubCode">消防コード(通知先仕様書)</param>
        /// <param name="Title">ダイアログタイトル</param>
        /// <param name="DetailMes">ログ用詳細メッセージ</param>
        /// <returns>ダイアログのアクション</returns>
        public static DialogResult ShowMessageDialog(IWin32Window obj, MessageNo No, int SubCode, string Title = "AT-1000データ入力ソフト", string DetailMes = "")
        {
            // Set to OK only as a starting value; both MessageBox branches below overwrite it
            // before it is returned.
            DialogResult ret = DialogResult.OK;

            // ダイアログ表示メッセージの検索、取得
            LogType LogLvl = LogType.UNKNOWN;
            // Both strings start empty, but every switch branch, including default, assigns them,
            // so the empty values are never used as they stand.
            string LogMes = string.Empty;
            string DispMes = string.Empty;
            // Each field is fetched by its own Where/Select/FirstOrDefault scan over the whole
            // table, so seven linear passes run per call. If no row has the requested No,
            // FirstOrDefault returns the type's default. For the icon that is 0,
            // MessageBoxIcon.None, which sends the switch below to its default case.
            MessageBoxIcon Icon  = _MesInfo.Where(x => x.No== (int)No).Select(x => x.Icon).FirstOrDefault();
            // With no matching row this is 0, which is MessageBoxButtons.OK, so the box still
            // shows a single OK button.
            MessageBoxButtons Btn  = _MesInfo.Where(x => x.No== (int)No).Select(x => x.Btn).FirstOrDefault();
            // With no matching row this is 0, which is MessageBoxDefaultButton.Button1.
            MessageBoxDefaultButton DefaultBtn  = _MesInfo.Where(x => x.No == (int)No).Select(x => x.DefaultBtn).FirstOrDefault();
            // Used as stored, so "\r\n" in the table text becomes a line break in the box. With no
            // matching row this is null, and string.Format turns a null argument into an empty
            // string.
            string Mes  = _MesInfo.Where(x => x.No == (int)No).Select(x => x.Mes).FirstOrDefault();
            // Error rows carry their own code; every other row in the table shares 0x0500. This
            // value goes both to the log call and, for Error rows only, into the displayed code
            // pair. It is 0 when no row matches.
            int Code = _MesInfo.Where(x => x.No == (int)No).Select(x => x.Code).FirstOrDefault();
            // This is the row's extra log text, appended after the main text in the log message.
            // Most rows hold an empty string, so the log usually reads Mes followed by the
            // caller's DetailMes.
            string Details = _MesInfo.Where(x => x.No == (int)No).Select(x => x.LogMes).FirstOrDefault();
            // Every row stores 0 here. The value is passed unchanged to WriteTextLog.
            int Lvl  = _MesInfo.Where(x => x.No == (int)No).Select(x => x.Lvl).FirstOrDefault();
            // MessageBoxIcon has aliases with the same values: Hand and Stop equal Error,
            // Exclamation equals Warning, and Asterisk equals Information. An alias value
            // therefore lands in the same case as its partner. Anything else, including None,
            // reaches default.
            switch(Icon)
            {
                // Error rows are the only ones whose displayed text also carries the code pair.
                case MessageBoxIcon.Error:
                    // Error icons are logged at CAUTION, not at a separate error level.
                    LogLvl = LogType.CAUTION;
                    // The three parts are joined with no separator. For example, Mes "保存に失敗しました。",
                    // empty Details and DetailMes "abc" give "保存に失敗しました。abc".
                    LogMes = string.Format("{0}{1}{2}", Mes, Details, DetailMes);
                    // Each number is printed as at least four uppercase hex digits, padded with
                    // zeros. For example, NO3 has Code 0x0003; with SubCode.SET_FILE (0x0001) the
                    // second line reads "(00030001)". NO47 (0x0047) with SubCode.LOAD (0x0020)
                    // gives "(00470020)". A value above 0xFFFF prints more than four digits, and a
                    // negative int prints as eight digits (-1 gives FFFFFFFF), so the pair is only
                    // fixed-width for 0 to 0xFFFF.
                    DispMes = string.Format("{0}\r\n({1:X4}{2:X4})", Mes, Code, SubCode);
                    break;
                // Warning rows log at WARNING and show only the table text, with no code pair.
                case MessageBoxIcon.Warning:
                    LogLvl = LogType.WARNING;
                    LogMes = string.Format("{0}{1}{2}", Mes, Details, DetailMes);
                    // DetailMes goes only into the log, never into the dialog. Placeholder text
                    // stored in a row, such as "*" or "（文字）", is shown exactly as stored.
                    DispMes = string.Format("{0}", Mes);
                    break;
                // Question and Information rows share one branch, so both log at INFO.
                // Confirmation prompts are logged at the same level as success notices.
                case MessageBoxIcon.Question:
                case MessageBoxIcon.Information:
                    LogLvl = LogType.INFO;
                    LogMes = string.Format("{0}{1}{2}", Mes, Details, DetailMes);
                    DispMes = string.Format("{0}",Mes);
                    break;
                // Reached for MessageBoxIcon.None, which is what a missing row yields, and for any
                // icon not listed above. The level stays UNKNOWN. With a missing row, Mes and
                // Details are null, so both strings end up holding only DetailMes or nothing.
                default:
                    LogLvl = LogType.UNKNOWN;
                    // The log text is built the same way as in the other branches; only the level
                    // differs.
                    LogMes = string.Format("{0}{1}{2}", Mes, Details,DetailMes);
                    DispMes = string.Format("{0}",Mes);
                    break;
            }
            // The log is written before the box is shown, so the entry exists whatever the user
            // answers, even if the dialog is never closed. Code and Lvl come from the row; SubCode
            // is the caller's argument. Inside this method the name SubCode means that int
            // parameter, not the nested SubCode class.
            ProgramBase.WriteTextLog(LogLvl, Code, Lvl, LogMes, SubCode);     // ログを保存
            // A null owner selects the MessageBox.Show overload that takes no owner window. Any
            // other value is passed as the owner.
            if(obj == null)
            {
                // The arguments are text, title, buttons, icon, then default button, which matches
                // this overload's parameter order.
                ret = MessageBox.Show(DispMes, Title, Btn, Icon, DefaultBtn);
            }
            else
            {
                // Same call with the owner window added as the first argument; the other arguments
                // are in the same order as above.
                ret = MessageBox.Show(obj, DispMes, Title, Btn, Icon, DefaultBtn);
            }
            // The return value is whatever the user chose. For the YesNo rows, callers need to
            // test for DialogResult.Yes rather than OK.
            return ret;
        }
    }
}
