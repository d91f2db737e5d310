using System.Windows.Forms;

namespace AT_1000.Share
{
    /// <summary>指定結果が両端かいずれかを現すフラグ</summary>
    public enum AdjustMode
    {
        /// <summary>定義値</summary>
        NewStepSelect = -1,

        /// <summary>開始時刻</summary>
        Start = 0,

        /// <summary>終了時刻</summary>
        End = 1,

        /// <summary>両端</summary>
        Both = 2
    }

    /// <summary>
    /// 振分けのきっかけとなるリスト
    /// </summary>
    public enum AdjustTrigger
    {
        /// <summary>定義値</summary>
        None = -1,
        /// <summary>明細一覧</summary>
        StepList = 0,

        /// <summary>グループ一覧</summary>
        PatternList = 1
    }

    /// <summary>曜日種類定義</summary>
    public enum DayOfWeekOrg
    {
        /// <summary>指定無し</summary>
        NOTHING = 0,

        /// <summary>全体設定：日曜日に設定</summary>
        SUNDAY = 1,

        /// <summary>全体設定：月曜日に設定</summary>
        MONDAY = 2,

        /// <summary>全体設定：火曜日に設定</summary>
        TUESDAY = 3,

        /// <summary>全体設定：水曜日に設定</summary>
        WEDNESDAY = 4,

        /// <summary>全体設定：木曜日に設定</summary>
        THURSDAY = 5,

        /// <summary>全体設定：金曜日に設定</summary>
        FRIDAY = 6,

        /// <summary>全体設定：土曜日に設定</summary>
        SATURDAY = 7,

        /// <summary>全体設定：月曜日～金曜日に設定</summary>
        WEEKDAY = 8,

        /// <summary>全体設定：月曜日～土曜日に設定</summary>
        WEEKDAY_AND_SATURDAY = 9
    }

    /// <summary>Flag</summary>
    public enum Flag
    {
        /// <summary>ON</summary>
        ON = 1,

        /// <summary>OFF</summary>
        OFF = 0
    }

    /// <summary>画面区分</summary>
    public enum FormKbn
    {
        /// <summary>グループ詳細・明細作成画面</summary>
        PATTERN_EDIT = 0,

        /// <summary>グループ一覧画面</summary>
        PATTERN_LIST = 1
    }

    /// <summary>スケジュール区分</summary>
    public enum HolidayCategory
    {
        /// <summary>初期値</summary>
        INITIAL = 0,

        /// <summary>休日種別：標準</summary>
        DEFAULT = 1,

        /// <summary>休日種別：設定休日</summary>
        SETTING = 2
    }

    /// <summary>優先順位定義</summary>
    public enum Priority
    {
        /// <summary>低い</summary>
        NOTHING = 0,

        /// <summary>週間スケジュールルール優先</summary>
        SCHEDULE_WEEKLY = 1,

        /// <summary>月間スケジュールルール優先</summary>
        SCHEDULE_MONTHLY = 2,

        /// <summary>祝日設定ルール優先</summary>
        HOLIDAY = 3,

        /// <summary>特定日種別ルール優先（月間指定）</summary>
        SPECIFIC_DATE_MONTHLY = 4,

        /// <summary>特定日種別ルール優先（年間指定）</summary>
        SPECIFIC_DATE_YEARLY = 5,

        /// <summary>特定日種別ルール優先（単発指定）</summary>
        SPECIFIC_DATE_ONE_DAY = 6
    }

    /// <summary>スケジュール種別定義</summary>
    public enum ScheduleTypeValue
    {
        /// <summary>指定無し</summary>
        NOTHING = 0,

        /// <summary>スケジュール種別：週間スケジュール=0</summary>
        SCHEDULE_WEEKLY = 0,

        /// <summary>スケジュール種別：月間スケジュール=4</summary>
        SCHEDULE_MONTHLY = 4,

        /// <summary>スケジュール種別：祝日=1</summary>
        HOLIDAY = 1,

        /// <summary>スケジュール種別：振替休日=2</summary>
        COMPENSATION_HOLIDAY = 2,

        /// <summary>スケジュール種別：特定日種別=3</summary>
        SPECIFIC_DATE = 3
    }

    /// <summary>画面区分定数</summary>
    public enum TabForm
    {
        /// <summary>初期化</summary>
        NONE = 0,

        /// <summary>システム終了</summary>
        EXIT = 1,

        /// <summary>エクスポート・インポート</summary>
        EXPORT_IMPORT = 2,

        /// <summary>ファイル画面</summary>
        FILE = 3,

        /// <summary>グループ選択</summary>
        GROUP_SELECT = 4,

        /// <summary>初期設定</summary>
        INITIAL_SETTING = 5,

        /// <summary>本体設定</summary>
        MACHINE_SETTING = 6,

        /// <summary>表示メニュー</summary>
        MAIN_MENU = 7,

        /// <summary>パターン編集</summary>
        PATTERN_LIST = 8,

        /// <summary>スケジュール編集</summary>
        SCHEDULE_EDIT = 9,

        /// <summary>編集メニュー</summary>
        EDIT_MENU = 10
    }

    /// <summary>
    /// 録音、再生 出力値
    /// </summary>
    public enum TelRec
    {
       /// <summary>録音なし</summary>
       OFF  = 0,

       /// <summary>録音あり</summary>
       REC  = 1,

       /// <summary>録音のみ</summary>
       ONLY = 2
    }

    /// <summary>指定時刻の種類</summary>
    public enum TimeDiv
    {
        /// <summary>開始時刻指定</summary>
        Start = 0,

        /// <summary>終了時刻指定</summary>
        End = 1
    }

    /// <summary>年間条件定義</summary>
    public enum YearCondition
    {
        /// <summary>年間条件：全表示=0</summary>
        ALL = 0,

        /// <summary>年間条件：週間スケジュール=1</summary>
        SCHEDULE_WEEKLY = 1,

        /// <summary>年間条件：月間スケジュール=2</summary>
        SCHEDULE_MONTHLY = 2,

        /// <summary>年間条件：祝日設定(&振替休日)=3</summary>
        HOLIDAY = 3,

        /// <summary>年間条件：特定日種別=4</summary>
        SPECIFIC_DATE = 4
    }
}
