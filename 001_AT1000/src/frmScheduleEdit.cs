/*
 * Shows and edits one group's yearly schedule in memory, then saves it on request. Load reads the
 * rows, the named day patterns and the holidays, and it sets the current-month anchor that the
 * other handlers depend on. The Set and Delete buttons change _YearTbl and raise _Changed. Each
 * change rebuilds the filtered, sorted list (_DispYearTbl, which lines up with lstYear by index)
 * and the two-month calendar, which CScheduleEditLogic.MakeCalendars computes from _YearTbl and
 * _Holidays. Only Register writes to the store and clears _Changed. Closing with unsaved changes
 * asks for confirmation.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

using AT_1000.Base;
using AT_1000.Entities;
using AT_1000.Logic;
using AT_1000.Share;

namespace AT_1000
{
    /// <summary>
    /// スケジュール編集画面：年間スケジュール（曜日・変動日・祝日・特定日）に日課パターンを割り付け、
    /// その結果のカレンダーを表示します。
    /// </summary>
    public partial class frmScheduleEdit : frmWizardBase
    {
        #region 定数
        /// <summary>カレンダーに並べる月数</summary>
        private const int DISPLAY_MONTHS_COUNT = 2;
        /// <summary>一覧の種別の列幅（全角文字数）</summary>
        private const int SCHEDULE_COLUMN_WIDTH = 12;
        #endregion

        #region フォーム内で使用するテーブルを定義
        /// <summary>編集中のグループの年間スケジュール</summary>
        private List<T_YEAR> _YearTbl = new List<T_YEAR>();
        /// <summary>一覧(lstYear)に表示中の年間スケジュール（一覧の行と同じ並び）</summary>
        private List<T_YEAR> _DispYearTbl = new List<T_YEAR>();
        /// <summary>グループの日課パターン</summary>
        private List<T_DAYPATTERN> _PatternTbl = new List<T_DAYPATTERN>();
        /// <summary>表示期間の祝日</summary>
        private List<T_CALENDAR> _Holidays = new List<T_CALENDAR>();
        #endregion

        /// <summary>PCの時間の当月１日</summary>
        private DateTime _SystemFirstDate;
        /// <summary>カレンダーの表示開始月</summary>
        private DateTime _DispDate;
        /// <summary>未登録の変更があるか</summary>
        private bool _Changed;

        #region プロパティ
        /// <summary>
        /// グループＩＤ（グループ機能を使用しない場合は1）
        /// </summary>
        public int GroupId { get; set; } = 1;

        /// <summary>
        /// グループ名
        /// </summary>
        public string GroupName { get; set; } = string.Empty;
        #endregion

        #region NewFrm
        /// <summary>
        /// フォームのコンストラクタ
        /// </summary>
        public frmScheduleEdit()
        {
            InitializeComponent();

            // ウィザードの非表示
            WizardVisible = false;

            // Both grids get their fixed seven columns and six rows once, here. DispCalendar only
            // clears and refills cell values, so it depends on this shape.
            SetCalendarGrid(dgvMonth1);
            SetCalendarGrid(dgvMonth2);
        }
        #endregion

        #region Event
        /// <summary>
        /// フォームロードイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void frmScheduleEdit_Load(object sender, EventArgs e)
        {
            var yearTbl = new List<T_YEAR>();
            var dbYear = new Database.CDbTable_Year();
            var logic = new CScheduleEditLogic();

            lblGroupName.Text = GroupName;
            // The first day of the current month by the PC clock. It is the lower bound for
            // calendar paging, the start of the holiday range and the reference year for showing
            // monthly and yearly specific dates.
            _SystemFirstDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            _DispDate = _SystemFirstDate;

            try
            {
                // 年間スケジュール表から全件取得
                if (!dbYear.ReadYearTbl(ref yearTbl, false))
                {
                    CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO3, CMessageDlg.SubCode.UNKNOWN, "AT-1000データ入力ソフト", dbYear.ErrorMessage);
                    return;
                }
                // The read returns rows for every group, and only this form's GroupId is kept for
                // editing.
                _YearTbl = yearTbl.Where(x => x.GroupId == GroupId).ToList();

                // グループの日課パターン（名前のあるもの）と停止
                _PatternTbl = (new CPatternListLogic().GetPattern(GroupId) ?? new List<T_DAYPATTERN>())
                    .Where(x => x.PatternId != Const.DAY_PATTERN_ID_STOP && !string.IsNullOrEmpty(x.PatternName))
                    .OrderBy(x => x.PatternId).ToList();
                // STOP is filtered out above and inserted here at index 0. It therefore appears
                // exactly once and first in cmbPattern, whether or not the source holds it.
                // Patterns without a name are not offered.
                _PatternTbl.Insert(0, new T_DAYPATTERN { GroupId = GroupId, PatternId = Const.DAY_PATTERN_ID_STOP, PatternName = Const.DAY_PATTERN_MESSAGE_STOP });

                // 祝日はデータ書込みと同じ期間（当月から10年）
                _Holidays = logic.GetHolidays(_SystemFirstDate, _SystemFirstDate.AddYears(10).AddMonths(1).AddDays(-1), false);

                // コンボボックスの設定
                Utility.SetCombobox(cmbYearCondition, Utility.ConvertDictionaryToDataTable(Const.YearConditionDictionary));
                // The holiday range fetched just above ends at the first day plus ten years plus
                // one month minus one day. That is the last day of the same month ten years on.
                Utility.SetCombobox(cmbScheduleType, Utility.ConvertDictionaryToDataTable(Const.ScheduleTypeDictionary));
                Utility.SetCombobox(cmbSpecificDateType, Utility.ConvertDictionaryToDataTable(Const.SpecificDateTypeDictionary));
                Utility.SetCombobox(cmbWeekNum, Utility.ConvertDictionaryToDataTable(Const.WeekNumDictionary));
                // The combo is keyed by PatternId. ToDictionary throws on a duplicate id, and the
                // catch below reports that as a load failure.
                Utility.SetCombobox(cmbPattern, Utility.ConvertDictionaryToDataTable(_PatternTbl.ToDictionary(x => x.PatternId, x => Utility.CreateDisplayPattern(x.PatternId, x.PatternName))));
                dtpFrom.Value = dtpTo.Value = DateTime.Today;

                // These calls must follow the combo setup, because SetInputControl and
                // DispYearList read SelectedValue from the filled combos. _Changed is reset
                // afterwards so the initial display does not count as an edit.
                SetInputControl();
                DispYearList();
                DispCalendar();
                _Changed = false;
            }
            catch (Exception ex)
            {
                // "初期表示に失敗しました。\r\n\r\n" + ex.Message;
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO3, CMessageDlg.SubCode.UNKNOWN, "AT-1000データ入力ソフト", ex.Message);
            }
        }

        /// <summary>
        /// フォームクロージングイベント処理
        /// </summary>
        /// <param name="sender">送信者</param>
        /// <param name="e">イベント情報</param>
        private void frmScheduleEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The prompt appears only when there are unsaved edits. Answering No cancels the close
            // and resets NextForm, which the tab or close button set just before Close, so no
            // navigation follows.
            if (_Changed && Utility.ShowConfirmMessageBox("設定は登録されていません。\r\n変更を破棄してよろしいですか？", Text) == DialogResult.No)
            {
                e.Cancel = true;
                NextForm = TabForm.NONE;
            }
        }

        /// <summary>
        /// フォーメッセージ処理
        /// </summary>
        /// <param name="m">メッセージ</param>
        protected override void WndProc(ref Message m)
        {
            base.WndProc(ref m);
        }

        /// <summary>
        /// 表示条件変更時
        /// </summary>
        private void cmbYearCondition_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Only the list filter changes here. _YearTbl is untouched, so the calendar is not
            // redrawn.
            DispYearList();
        }

        /// <summary>
        /// 種別変更時：種別に応じた入力項目を表示
        /// </summary>
        private void cmbScheduleType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // cmbSpecificDateType is wired to this same handler in the designer, so changing
            // either combo re-lays out the inputs.
            SetInputControl();
        }

        /// <summary>
        /// 一覧選択時：選択した年間スケジュールを入力項目に表示
        /// </summary>
        private void lstYear_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The index is -1 when nothing is selected, for example after DispYearList clears the
            // items.
            if (lstYear.SelectedIndex < 0)
            {
                return;
            }
            // This works because _DispYearTbl is rebuilt in exactly the order of the lstYear
            // items.
            T_YEAR year = _DispYearTbl[lstYear.SelectedIndex];
            Priority priority = (Priority)year.Priority;

            // 値の列は int（DataTable は列挙型を基になる型で持つ）
            cmbScheduleType.SelectedValue = (int)(priority >= Priority.SPECIFIC_DATE_MONTHLY ? Priority.SPECIFIC_DATE_MONTHLY : priority);
            if (priority >= Priority.SPECIFIC_DATE_MONTHLY)
            {
                cmbSpecificDateType.SelectedValue = (int)priority;
            }
            // SetInputControl rebuilds the day-of-week list for the chosen type. The row's values
            // are therefore assigned after it, where the new list already holds them.
            SetInputControl();

            switch (priority)
            {
                case Priority.SCHEDULE_MONTHLY:
                    cmbWeekNum.SelectedValue = year.WeekNum;
                    cmbDayOfWeek.SelectedValue = year.Week;
                    break;
                case Priority.SCHEDULE_WEEKLY:
                    cmbDayOfWeek.SelectedValue = year.Week;
                    break;
                case Priority.SPECIFIC_DATE_MONTHLY:
                    // 31日まである月で表示
                    dtpFrom.Value = new DateTime(_SystemFirstDate.Year, 1, year.Day);
                    break;
                case Priority.SPECIFIC_DATE_YEARLY:
                    dtpFrom.Value = Utility.GetEndAdjustedDate(_SystemFirstDate.Year, year.Month, year.Day);
                    break;
                case Priority.SPECIFIC_DATE_ONE_DAY:
                    // A one-day row covers a single date, so it is shown as a range whose From and
                    // To are equal.
                    dtpFrom.Value = dtpTo.Value = new DateTime(year.Year, year.Month, year.Day);
                    break;
            }
            cmbPattern.SelectedValue = year.PatternId;
        }
        #endregion

        #region Click
        /// <summary>
        /// 日課パターン一覧タブクリックイベント処理
        /// </summary>
        private void btnPatternList_Click(object sender, EventArgs e)
        {
            // The tab only records the next screen and closes. FormClosing can still cancel this
            // when there are unsaved edits.
            NextForm = TabForm.PATTERN_LIST;
            Close();
        }

        /// <summary>
        /// 閉じるボタンクリックイベント処理：編集メニューへ戻る
        /// </summary>
        private void btnClose_Click(object sender, EventArgs e)
        {
            NextForm = TabForm.EDIT_MENU;
            Close();
        }

        /// <summary>
        /// 設定ボタンクリックイベント処理：入力した年間スケジュールを追加（同じ条件があれば置換え）
        /// </summary>
        private void btnSet_Click(object sender, EventArgs e)
        {
            if (cmbPattern.SelectedValue == null)
            {
                Utility.ShowExclamationMessageBox("日課パターンが選択されていません。", Text);
                return;
            }
            // A specific-date entry is refined to its exact kind, so the range check and the row
            // builder see monthly, yearly or one-day.
            Priority priority = GetInputPriority();

            // 特定日（選択範囲）の範囲チェック
            if (priority == Priority.SPECIFIC_DATE_ONE_DAY)
            {
                CInputCheckLogic inputCheck = new CInputCheckLogic();
                // The check receives the current-month start along with the chosen From and To
                // dates. On failure its message is shown and no rows are added.
                if (!inputCheck.SpecificDateRange(_SystemFirstDate, dtpFrom.Value.Date, dtpTo.Value.Date))
                {
                    Utility.ShowExclamationMessageBox(inputCheck.ErrorMessage, Text);
                    return;
                }
            }

            // Each generated row replaces any existing row with the same condition, meaning every
            // key field except PatternId, before it is added. Setting the same condition twice
            // keeps only the latest pattern. Weekly WEEKDAY yields five rows, Monday to Friday,
            // and each one replaces that day's existing weekly row.
            foreach (T_YEAR year in MakeInputYears(priority, (int)cmbPattern.SelectedValue))
            {
                _YearTbl.RemoveAll(x => IsSameCondition(x, year));
                _YearTbl.Add(year);
            }
            _Changed = true;

            DispYearList();
            DispCalendar();
        }

        /// <summary>
        /// 削除ボタンクリックイベント処理
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (lstYear.SelectedIndex < 0)
            {
                return;
            }
            if (Utility.ShowConfirmMessageBox("選択したスケジュールを削除してよろしいですか？", Text) == DialogResult.No)
            {
                return;
            }
            // The selected list index is mapped through _DispYearTbl to the matching row, which is
            // then removed from the full table.
            _YearTbl.Remove(_DispYearTbl[lstYear.SelectedIndex]);
            _Changed = true;

            DispYearList();
            DispCalendar();
        }

        /// <summary>
        /// 前月ボタンクリックイベント処理
        /// </summary>
        private void btnPrevMonth_Click(object sender, EventArgs e)
        {
            // The month-stepping helper receives the current-month start and the number of months
            // shown. DispCalendar then enables or disables the paging buttons by the allowed
            // range.
            _DispDate = Utility.GetAddedDate(_DispDate, _SystemFirstDate, -1, DISPLAY_MONTHS_COUNT);
            DispCalendar();
        }

        /// <summary>
        /// 次月ボタンクリックイベント処理
        /// </summary>
        private void btnNextMonth_Click(object sender, EventArgs e)
        {
            _DispDate = Utility.GetAddedDate(_DispDate, _SystemFirstDate, 1, DISPLAY_MONTHS_COUNT);
            DispCalendar();
        }

        /// <summary>
        /// 登録ボタンクリックイベント処理：年間スケジュールを登録し、カレンダー表を作り直す
        /// </summary>
        private void btnRegist_Click(object sender, EventArgs e)
        {
            CInputCheckLogic inputCheck = new CInputCheckLogic();
            CScheduleEditLogic logic = new CScheduleEditLogic();

            // 年間スケジュールチェック
            if (!inputCheck.CheckYearData(_YearTbl))
            {
                // The checker's ErrorMessage names the field, which is embedded in an out-of-range
                // message.
                MessageBox.Show(string.Format("{0}が入力範囲外です。", inputCheck.ErrorMessage), "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            Cursor = Cursors.WaitCursor;
            // The wait cursor is shown only for the duration of the save call.
            bool ret = logic.SaveYears(GroupId, _YearTbl, false);
            Cursor = Cursors.Default;
            if (!ret)
            {
                // エラーダイアログ表示 "設定の書き込みに失敗しました。\r\n\r\n" + DB_ErrMsg
                CMessageDlg.ShowMessageDialog(this, CMessageDlg.MessageNo.NO47, CMessageDlg.SubCode.UNKNOWN, "AT-1000データ入力ソフト", logic.ErrorMessage);
                return;
            }

            // The flag is cleared only after a successful save. After a failed save, closing still
            // asks before discarding the edits.
            _Changed = false;
            // [登録しました。]
            MessageBox.Show("登録しました。", "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
        #endregion

        #region プライベート関数
        /// <summary>
        /// 入力中の種別（特定日は特定日の種類）
        /// </summary>
        private Priority GetInputPriority()
        {
            // The combos hold int values, which unbox directly to Priority because the enum's
            // underlying type is int.
            Priority priority = (Priority)cmbScheduleType.SelectedValue;
            if (priority == Priority.SPECIFIC_DATE_MONTHLY)
            {
                priority = (Priority)cmbSpecificDateType.SelectedValue;
            }
            return priority;
        }

        /// <summary>
        /// 種別に応じた入力項目の表示切替
        /// </summary>
        private void SetInputControl()
        {
            // The current day-of-week choice is captured before the combo's items are replaced
            // below, so it can be restored afterwards.
            Priority priority = GetInputPriority();
            object dayOfWeek = cmbDayOfWeek.SelectedValue;

            // Visibility follows the top-level type combo, not the refined priority. Otherwise the
            // sub-type combo would hide itself once a yearly or one-day kind was chosen.
            cmbSpecificDateType.Visible = (Priority)cmbScheduleType.SelectedValue == Priority.SPECIFIC_DATE_MONTHLY;
            cmbWeekNum.Visible = priority == Priority.SCHEDULE_MONTHLY;
            cmbDayOfWeek.Visible = priority == Priority.SCHEDULE_WEEKLY || priority == Priority.SCHEDULE_MONTHLY;
            // The date picker is shown for all three specific-date kinds, which relies on them
            // holding the highest Priority values.
            dtpFrom.Visible = priority >= Priority.SPECIFIC_DATE_MONTHLY;
            lblTo.Visible = dtpTo.Visible = priority == Priority.SPECIFIC_DATE_ONE_DAY;

            // 曜日は毎週のみ「月曜日～金曜日」等の複数曜日を選べる
            cmbDayOfWeek.Left = cmbWeekNum.Visible ? cmbWeekNum.Right + 10 : cmbWeekNum.Left;
            // Entries past SATURDAY, such as WEEKDAY and WEEKDAY_AND_SATURDAY, are offered only
            // for weekly entries.
            Utility.SetCombobox(cmbDayOfWeek, Utility.ConvertDictionaryToDataTable(Const.DayOfWeekDictionary
                .Where(x => priority == Priority.SCHEDULE_WEEKLY || x.Key <= DayOfWeekOrg.SATURDAY)
                .ToDictionary(x => x.Key, x => x.Value)));
            if (dayOfWeek != null)
            {
                cmbDayOfWeek.SelectedValue = dayOfWeek;
            }

            // The picker shows only the day for monthly dates, month and day for yearly dates, and
            // the full date otherwise.
            switch (priority)
            {
                case Priority.SPECIFIC_DATE_MONTHLY:
                    dtpFrom.CustomFormat = "d日";
                    break;
                case Priority.SPECIFIC_DATE_YEARLY:
                    dtpFrom.CustomFormat = "M月d日";
                    break;
                default:
                    dtpFrom.CustomFormat = "yyyy/MM/dd";
                    break;
            }
        }

        /// <summary>
        /// 入力内容から年間スケジュールを作成（複数曜日・選択範囲は１日１行）
        /// </summary>
        /// <param name="priority">種別</param>
        /// <param name="patternId">日課パターン</param>
        private List<T_YEAR> MakeInputYears(Priority priority, int patternId)
        {
            var ret = new List<T_YEAR>();
            DateTime from = dtpFrom.Value.Date;

            switch (priority)
            {
                case Priority.SCHEDULE_WEEKLY:
                    // Multi-day choices expand to one row per weekday. This relies on MONDAY
                    // through SATURDAY being consecutive integers. WEEKDAY gives Monday to Friday,
                    // and WEEKDAY_AND_SATURDAY gives Monday to Saturday.
                    DayOfWeekOrg dayOfWeek = (DayOfWeekOrg)cmbDayOfWeek.SelectedValue;
                    int first = (int)dayOfWeek, last = (int)dayOfWeek;
                    if (dayOfWeek == DayOfWeekOrg.WEEKDAY || dayOfWeek == DayOfWeekOrg.WEEKDAY_AND_SATURDAY)
                    {
                        first = (int)DayOfWeekOrg.MONDAY;
                        last = dayOfWeek == DayOfWeekOrg.WEEKDAY ? (int)DayOfWeekOrg.FRIDAY : (int)DayOfWeekOrg.SATURDAY;
                    }
                    for (int week = first; week <= last; week++)
                    {
                        ret.Add(NewYear(priority, 0, 0, 0, 0, week, patternId));
                    }
                    break;
                case Priority.SCHEDULE_MONTHLY:
                    // A monthly entry is a week number plus a single weekday and stores no date
                    // fields.
                    ret.Add(NewYear(priority, 0, 0, 0, (int)cmbWeekNum.SelectedValue, (int)(DayOfWeekOrg)cmbDayOfWeek.SelectedValue, patternId));
                    break;
                case Priority.HOLIDAY:
                    ret.Add(NewYear(priority, 0, 0, 0, 0, 0, patternId));
                    break;
                case Priority.SPECIFIC_DATE_MONTHLY:
                    ret.Add(NewYear(priority, 0, 0, from.Day, 0, 0, patternId));
                    break;
                case Priority.SPECIFIC_DATE_YEARLY:
                    ret.Add(NewYear(priority, 0, from.Month, from.Day, 0, 0, patternId));
                    break;
                case Priority.SPECIFIC_DATE_ONE_DAY:
                    // The range is inclusive, with one row per day: the 3rd to the 5th gives three
                    // rows. If To is before From, the loop adds nothing.
                    for (DateTime d = from; d <= dtpTo.Value.Date; d = d.AddDays(1))
                    {
                        ret.Add(NewYear(priority, d.Year, d.Month, d.Day, 0, 0, patternId));
                    }
                    break;
            }
            return ret;
        }

        /// <summary>
        /// 年間スケジュール行の作成
        /// </summary>
        private T_YEAR NewYear(Priority priority, int year, int month, int day, int weekNum, int week, int patternId)
        {
            // All specific-date kinds share one ScheduleType, while Priority keeps the exact kind.
            // Fields the kind does not use stay 0, and IsSameCondition compares those zeros too.
            int scheduleType;
            switch (priority)
            {
                case Priority.SCHEDULE_WEEKLY:
                    scheduleType = (int)ScheduleTypeValue.SCHEDULE_WEEKLY;
                    break;
                case Priority.SCHEDULE_MONTHLY:
                    scheduleType = (int)ScheduleTypeValue.SCHEDULE_MONTHLY;
                    break;
                case Priority.HOLIDAY:
                    scheduleType = (int)ScheduleTypeValue.HOLIDAY;
                    break;
                default:
                    scheduleType = (int)ScheduleTypeValue.SPECIFIC_DATE;
                    break;
            }
            return new T_YEAR
            {
                GroupId = GroupId,
                Year = year,
                Month = month,
                Day = day,
                WeekNum = weekNum,
                Week = week,
                ScheduleType = scheduleType,
                Priority = (int)priority,
                PatternId = patternId,
                Comment = string.Empty
            };
        }

        /// <summary>
        /// 同じ条件（日課パターン以外が同じ）の年間スケジュールか
        /// </summary>
        private static bool IsSameCondition(T_YEAR a, T_YEAR b)
        {
            // GroupId, ScheduleType and PatternId are left out of the comparison. ScheduleType
            // follows from Priority, and PatternId is the value being replaced.
            return a.Priority == b.Priority && a.Year == b.Year && a.Month == b.Month && a.Day == b.Day && a.WeekNum == b.WeekNum && a.Week == b.Week;
        }

        /// <summary>
        /// 年間スケジュール一覧の表示（表示条件で絞込み、種別・日付順）
        /// </summary>
        private void DispYearList()
        {
            // SelectedValue is null until the combo is filled, and then the list shows all rows.
            YearCondition condition = cmbYearCondition.SelectedValue == null ? YearCondition.ALL : (YearCondition)cmbYearCondition.SelectedValue;

            // Rows are filtered and sorted by priority, then date, then week fields. lstYear is
            // filled in this same order, which the selected-index lookups rely on.
            _DispYearTbl = _YearTbl.Where(x => IsInCondition(condition, (Priority)x.Priority))
                .OrderBy(x => x.Priority).ThenBy(x => x.Year).ThenBy(x => x.Month).ThenBy(x => x.Day).ThenBy(x => x.WeekNum).ThenBy(x => x.Week)
                .ToList();

            // BeginUpdate avoids a repaint per item, and Clear drops the selection before the
            // rebuild.
            lstYear.BeginUpdate();
            lstYear.Items.Clear();
            foreach (T_YEAR year in _DispYearTbl)
            {
                // A row whose pattern is missing from _PatternTbl shows an empty name. The type
                // text is padded with full-width spaces to 12 characters so the pattern column
                // lines up, and longer text is not truncated.
                T_DAYPATTERN pattern = _PatternTbl.FirstOrDefault(x => x.PatternId == year.PatternId);
                // 一覧の列の区切りは全角スペース
                lstYear.Items.Add(Utility.ConvertScheduleTypeWithRemoveSpace(year.Priority, year.Year, year.Month, year.Day, year.WeekNum, year.Week).PadRight(SCHEDULE_COLUMN_WIDTH, '　')
                    + Utility.CreateDisplayPattern(year.PatternId, pattern == null ? string.Empty : pattern.PatternName));
            }
            lstYear.EndUpdate();
        }

        /// <summary>
        /// 表示条件に当てはまる種別か
        /// </summary>
        private static bool IsInCondition(YearCondition condition, Priority priority)
        {
            // The SPECIFIC_DATE filter matches all three specific-date kinds. ALL and any other
            // value show every row.
            switch (condition)
            {
                case YearCondition.SCHEDULE_WEEKLY:
                    return priority == Priority.SCHEDULE_WEEKLY;
                case YearCondition.SCHEDULE_MONTHLY:
                    return priority == Priority.SCHEDULE_MONTHLY;
                case YearCondition.HOLIDAY:
                    return priority == Priority.HOLIDAY;
                case YearCondition.SPECIFIC_DATE:
                    return priority >= Priority.SPECIFIC_DATE_MONTHLY;
                default:
                    return true;
            }
        }

        /// <summary>
        /// カレンダー表示用のグリッドの設定（日～土の７列×６週）
        /// </summary>
        private static void SetCalendarGrid(DataGridView dgv)
        {
            dgv.AllowUserToAddRows = false;
            dgv.AllowUserToDeleteRows = false;
            dgv.AllowUserToResizeColumns = false;
            dgv.AllowUserToResizeRows = false;
            dgv.ReadOnly = true;
            dgv.RowHeadersVisible = false;
            dgv.ScrollBars = ScrollBars.None;
            dgv.BackgroundColor = SystemColors.Window;
            dgv.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            dgv.ColumnHeadersHeight = 20;
            dgv.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgv.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
            dgv.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            // One column is added per dictionary entry. DispCalendar's index % 7 assumes exactly
            // seven, Sunday first: column 0 is drawn red and column 6 blue.
            foreach (KeyValuePair<int, string> week in Const.DisplayDayOfWeekDictionary)
            {
                int col = dgv.Columns.Add("col" + week.Key, week.Value);
                dgv.Columns[col].SortMode = DataGridViewColumnSortMode.NotSortable;
            }
            // Six rows cover any month. A 31-day month starting on Saturday reaches index 30 + 6 =
            // 36, which falls in row 5.
            dgv.Rows.Add(6);
            foreach (DataGridViewRow row in dgv.Rows)
            {
                row.Height = 33;
            }
        }

        /// <summary>
        /// カレンダーの表示：表示開始月から DISPLAY_MONTHS_COUNT か月分、日毎の日課パターン番号を表示
        /// </summary>
        private void DispCalendar()
        {
            // This is the number of days across the shown months. A 31-day month followed by a
            // 30-day month gives 61.
            int days = (_DispDate.AddMonths(DISPLAY_MONTHS_COUNT) - _DispDate).Days;
            List<T_CALENDAR> calendars = new CScheduleEditLogic().MakeCalendars(GroupId, _DispDate, days, _YearTbl, _Holidays);
            Label[] labels = { lblMonth1, lblMonth2 };
            DataGridView[] grids = { dgvMonth1, dgvMonth2 };

            for (int i = 0; i < DISPLAY_MONTHS_COUNT; i++)
            {
                DateTime month = _DispDate.AddMonths(i);
                labels[i].Text = month.ToString("yyyy年M月");
                foreach (DataGridViewRow row in grids[i].Rows)
                {
                    foreach (DataGridViewCell cell in row.Cells)
                    {
                        // Every cell is reset first, because cells before day 1 and after the
                        // month's last day are never filled.
                        cell.Value = null;
                        cell.ToolTipText = string.Empty;
                        cell.Style.BackColor = SystemColors.Window;
                    }
                }
                foreach (T_CALENDAR cal in calendars.Where(x => x.Year == month.Year && x.Month == month.Month))
                {
                    // 月の１日の曜日の分ずらして、週ごとの行に並べる
                    int index = cal.Day - 1 + (int)month.DayOfWeek;
                    // Day 1 lands at the column of the month's starting weekday. For a month
                    // starting on Wednesday (3), day 10 gives index 12, which is row 1, column 5.
                    DataGridViewCell cell = grids[i].Rows[index / 7].Cells[index % 7];
                    T_DAYPATTERN pattern = _PatternTbl.FirstOrDefault(x => x.PatternId == cal.PatternId);

                    // The day is on the first line. The second line shows "-" when no schedule row
                    // applied (NOTHING) and the pattern id otherwise.
                    cell.Value = cal.Day + "\n" + (cal.Priority == (int)Priority.NOTHING ? "-" : cal.PatternId.ToString());
                    // The tooltip shows the trimmed pattern text, with the holiday name appended
                    // on holidays.
                    cell.ToolTipText = Utility.CreateDisplayPattern(cal.PatternId, pattern == null ? string.Empty : pattern.PatternName).Trim() + (cal.HolidayFlag == 1 ? "\n" + cal.Comment : string.Empty);
                    // Holidays and the Sunday column are drawn red, and the Saturday column blue.
                    cell.Style.ForeColor = cal.HolidayFlag == 1 || index % 7 == 0 ? Color.Red : (index % 7 == 6 ? Color.Blue : SystemColors.ControlText);
                    if (cal.Priority == (int)Priority.SCHEDULE_MONTHLY)
                    {
                        // 変動日で割り付けた日
                        cell.Style.BackColor = Const.VariableDateBackColor;
                    }
                }
                // This keeps the grid from showing a highlighted default cell.
                grids[i].ClearSelection();
            }
            // Paging back stops at the current month. With one-month steps the latest start is ten
            // years minus two months ahead, so the second grid reaches ten years minus one month
            // ahead.
            btnPrevMonth.Enabled = _DispDate > _SystemFirstDate;
            btnNextMonth.Enabled = _DispDate < _SystemFirstDate.AddYears(10).AddMonths(-DISPLAY_MONTHS_COUNT);
        }
        #endregion
    }
}
