/*
 * Static, stateless helpers shared by the forms: they convert between minute-of-day grid rows,
 * hour/minute pairs, "H:mm" strings and HHmm integers, encode week-based "variable" days as
 * two-digit codes and resolve them to real days of the month, and clamp calendar navigation. Other
 * members turn dictionaries and lists into DataTables for combo-box binding, keep NumericUpDown
 * controls inside a wrap-around range, and show message boxes. Only the trace logger, which writes
 * a per-day-of-month file, and the configuration reads touch anything outside their arguments.
 */
using AT_1000.Base;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.VisualBasic;

namespace AT_1000.Share
{
    /// <summary>
    /// ユーティリティクラス。
    /// </summary>
    public static class Utility
    {
        // ==================== 共通 ====================

        public static bool RowIndexToHourMinute(int index, ref int hour, ref int minute, TimeDiv timeDiv)
        {
            // 60分単位でしか指定しない場合はTimeDivを使用しない
            // 指定する可能性がある場合はStart：開始、End：終了

            if (1440 <= index)
            {
                // A day has 1440 minute rows, so valid indexes are 0 to 1439.
                return false;
            }

            int adjustIndexByTimeDiv = 0;

            if (TimeDiv.End.Equals(timeDiv))
            {
                // For an end time, row n marks the end of minute n, so one is added: index 1439
                // gives 24:00 with End but 23:59 with Start.
                adjustIndexByTimeDiv = 1;
            }

            hour = (index + adjustIndexByTimeDiv) / 60;
            minute = (index + adjustIndexByTimeDiv) % 60;

            return true;
        }

        public static bool HourMinuteToRowIndex(int hour, int minute, ref int index, TimeDiv timeDiv)
        {
            // 60分単位でしか指定しない場合はTimeDivを使用しない
            // 指定する可能性がある場合はStart：開始、End：終了
            
            if (60 <= minute)
            {
                // Inverse of RowIndexToHourMinute; 24:00 is the only accepted time with hour 24.
                return false;
            }

            if (25 <= hour)
            {
                return false;
            }

            if (24 == hour && 0 != minute)
            {
                return false; 
            }

            int adjustIndexByTimeDiv = 0;

            if (TimeDiv.End.Equals(timeDiv))
            {
                // Undoes the End shift, so 24:00 with End maps back to row 1439.
                adjustIndexByTimeDiv = -1;
            }

            index = (hour * 60) + minute + adjustIndexByTimeDiv;

            return true;
        }

        /// <summary>
        /// 時分から行インデックスを取得する
        /// </summary>
        /// <param name="time">時刻</param>
        /// <param name="index">行インデックス</param>
        /// <returns></returns>
        public static bool HourMinuteToRowIndex(string time, ref int index, TimeDiv timeDiv)
        {
            // 60分単位でしか指定しない場合はTimeDivを使用しない
            // 指定する可能性がある場合はStart：開始、End：終了

            // HH:mm形式であることを確認する
            if (2 != time.ToString().Split(':').Length)
            {
                // Exactly one colon is required; "9" or "9:00:00" is rejected with false and index
                // is left unchanged.
                return false;
            }

            int someInt;
            
            // HH:mmの全てが数字であることの確認をする
            foreach (string eachTime in time.ToString().Split(':'))
            {
                // Both parts must parse as integers before the int.Parse calls below, so those
                // calls cannot throw; "9:05" then yields row 545 with Start.
                if (!int.TryParse(eachTime, out someInt))
                {
                    return false;
                }
            }

            int hour = int.Parse(time.ToString().Split(':')[0]);
            int minute = int.Parse(time.ToString().Split(':')[1]);

            return HourMinuteToRowIndex(hour, minute, ref index, timeDiv);
        }

        public static string CreateDisplayPattern(int patternId, string patternName)
        {
            // Pattern 0 gets five leading spaces to leave room for a check box; any other id is
            // right-aligned to two characters, so 3 and "A" give " 3 : A".
            if (0 == patternId)
            {
                // チェックボックス用の空欄を含めて
                return $"     {patternName}";
            }
            else
            {
                // 最大２桁を右寄せで表示するため、補完して詰める
                return $"{patternId, 2} : {patternName}";
            }
        }

        public static int HourMinuteToTimeInt(int hour, int minute)
        {
            // Joins the two-digit hour and minute and parses the result, so 9 and 5 give 905.
            return int.Parse(hour.ToString("00") + minute.ToString("00"));
        }

        /// <summary>
        /// 時刻を時分に分解する
        /// </summary>
        /// <param name="time">時刻</param>
        /// <param name="hour">時</param>
        /// <param name="minute">分</param>
        public static void TimeToHourMinute(string time, out int hour, out int minute)
        {
            // Throws when there is no colon or a part is not numeric; padding the hour on the left
            // does not change its value.
            hour = int.Parse(time.Split(':')[0].PadLeft(2, '0'));
            // Padding the minute on the right treats "9:5" as 9 hours 50 minutes, matching
            // FormatTime.
            minute = int.Parse(time.Split(':')[1].PadRight(2, '0'));
        }

        /// <summary>
        /// 時間
        /// </summary>
        /// <param name="hour">時</param>
        /// <param name="minute">分</param>
        /// <returns></returns>
        public static string HourMinuteToTime(int hour, int minute)
        {
            // The hour is padded with a space rather than a zero, so 9 and 5 give " 9:05".
            return hour.ToString().PadLeft(2) + ":" + minute.ToString("00");
        }


        /// <summary>
        /// DictionaryをDataTableに変換
        /// </summary>
        /// <returns></returns>
        public static DataTable ConvertDictionaryToDataTable<T>(T dictionary) where T : IDictionary
        {
            var dataTable = new DataTable();
            // T must be a closed generic type with key and value type arguments, such as
            // Dictionary<K,V>; otherwise indexing GetGenericArguments throws.
            dataTable.Columns.Add("Key", typeof(T).GetGenericArguments()[0]);
            dataTable.Columns.Add("Value", typeof(T).GetGenericArguments()[1]);

            // Enumerating through IDictionary yields DictionaryEntry items whose Key and Value
            // properties match the two column names filled below.
            foreach (var item in dictionary)
            {
                var dataRow = dataTable.NewRow();

                // Dictionaryのプロパティを列に格納
                item.GetType().GetProperties().ToList().ForEach(p => dataRow[p.Name] = p.GetValue(item, null));

                // 行を追加
                dataTable.Rows.Add(dataRow);
            }

            return dataTable;
        }

        /// <summary>
        /// ListをDataTableに変換
        /// </summary>
        /// <returns></returns>
        public static DataTable ConvertListToDataTable<T>(T list) where T : IList
        {
            // The table is named after the element type, and each of its public properties becomes
            // a column of the same name and type.
            var dataTable = new DataTable(typeof(T).GetGenericArguments()[0].Name);

            // List<T>の引数の型からプロパティを作成
            typeof(T).GetGenericArguments()[0].GetProperties().ToList().ForEach(p => dataTable.Columns.Add(p.Name, p.PropertyType));

            foreach (var item in list)
            {
                var dataRow = dataTable.NewRow();

                // 要素のプロパティを列に格納
                item.GetType().GetProperties().ToList().ForEach(p => dataRow[p.Name] = p.GetValue(item, null));

                // 行を追加
                dataTable.Rows.Add(dataRow);
            }

            return dataTable;
        }

        public static void SetCombobox(ComboBox target, DataTable source, string valueMember = "Key", string displayMember = "Value")
        {
            // The defaults "Key" and "Value" match the columns created by
            // ConvertDictionaryToDataTable.
            target.DataSource = source;
            target.ValueMember = valueMember;
            target.DisplayMember = displayMember;
        }

        public static void RotateNumericValue(NumericUpDown target, bool input_enter)
        {
            // 何もしないとTextに値が入らなかったのでここで明示的に値を用意する
            if (!int.TryParse(target.Text, out int decimalValue))
            {
                // Text that is not an integer is treated as Minimum, which the clamp below then
                // lifts to Minimum + 1.
                decimalValue = (int)target.Minimum;
            }
            
            //カーソルキーか、ドラッグでの値変更か（フォーカスをクリックで外すmouse down で値を変更するとき）
            //本画面にとっては確定した行為ではないので、、、
            if (input_enter || !target.Focused)
            {
                // KeyDown、MouseDown発生後
                if (target.Maximum <= (decimal)decimalValue)
                {
                    // Text and Value are both set so the shown text agrees with the value; with
                    // Minimum -1 and Maximum 60, a typed 75 becomes 59.
                    target.Text = $"{target.Maximum - decimal.One}";
                    target.Value = target.Maximum - decimal.One;
                }
                else if ((decimal)decimalValue <= target.Minimum)
                {
                    target.Text = $"{target.Minimum + decimal.One}";
                    target.Value = target.Minimum + decimal.One;
                }
            }
            else
            {
                if (target.Maximum <= target.Value)
                {
                    // Stepping up onto Maximum wraps to the lowest usable value; with Minimum -1
                    // and Maximum 60, 59 followed by up gives 0.
                    target.Value = target.Minimum + decimal.One;
                }
                else if (target.Value <= target.Minimum)
                {
                    target.Value = target.Maximum - decimal.One;
                }
            }
        }

        public static void SetEmptyNumericValue(NumericUpDown target)
        {
            // Controls[1] is the control's inner text-entry box; an emptied box is refilled with
            // Minimum + 1, the lowest usable value under RotateNumericValue.
            if (target.Controls[1].Text.Equals(""))
            {
                target.Controls[1].Text = (target.Minimum + decimal.One).ToString();
            }
        }

        public static bool NumericUpDown_KeyInputCheck(Keys key)
        {
            // 48 to 57 are the top-row digit keys D0 to D9 and 96 to 105 are NumPad0 to NumPad9. A
            // key combined with a modifier carries extra bits and falls outside these ranges.
            if ((47 < (int)key && (int)key < 58)
                || (95 < (int)key && (int)key < 106)
                || Keys.Delete.Equals(key)
                || Keys.Back.Equals(key)
                || Keys.Left.Equals(key)
                || Keys.Right.Equals(key)
                || Keys.Up.Equals(key)
                || Keys.Down.Equals(key))
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 変動日かどうかを取得する
        /// </summary>
        /// <param name="day">日付</param>
        /// <returns></returns>
        public static bool IsVariableDate(int day)
        {
            return Const.DAY_VARIABLE_START <= day && day <= Const.DAY_VARIABLE_LAST;
        }

        /// <summary>
        /// 日付固定かどうかを取得する
        /// </summary>
        /// <param name="day">日付</param>
        /// <returns></returns>
        public static bool IsFixedDate(int day)
        {
            // A plain day of the month, accepted up to 31 without checking the month's length.
            return 1 <= day && day <= 31;
        }


        /// <summary>
        /// 週番号+週から日付を求める
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <param name="week">週番号</param>
        /// <param name="dayOfWeek">週</param>
        /// <returns>日付</returns>
        public static int GetDateFromWeek(int year, int month, int week, int dayOfWeek)
        {
            // Week and day-of-week use DayOfWeek numbering, with Sunday as 0.
            int date = 0;
            DateTime firstDateOfMonth = new DateTime(year, month, 1);
            int firstDay = (int)firstDateOfMonth.DayOfWeek;
            // Offset of the first wanted weekday from the 1st, plus whole weeks: with the 1st on a
            // Wednesday (3), week 2 and Monday (1) give Reminder(-2, 7) = 5, so 7 + 5 + 1 = 13.
            date = (week - 1) * 7 + Reminder(dayOfWeek - firstDay, 7) + 1;

            // A fifth occurrence that runs past the month's last day yields 0.
            if (DateTime.DaysInMonth(year, month) < date)
            {
                // 該当する年月、週、週の日付が存在しない
                date = 0;
            }

            return date;
        }

        /// <summary>
        /// 余りを計算する関数
        /// </summary>
        /// <param name="dividend">被除数</param>
        /// <param name="divisor">除数</param>
        /// <returns></returns>
        private static int Reminder(int dividend, int divisor)
        {
            int ret = 0;

            // Returns a remainder with the sign of the divisor, unlike %; for inputs from
            // GetDateFromWeek that are both 0 to 6, the result is 0 to 6, so -2 and 7 give 5.
            if (divisor < 0)
            {
                // 除数が負数のときの振り替える
                ret = dividend >= 0 ? dividend % (-divisor) + divisor : -((-dividend) % (-divisor));
            }
            else
            {
                // 一般的な場合（除数が正数）
                ret = dividend >= 0 ? dividend % divisor : -((-dividend) % divisor) + divisor;
            }

            return ret;
        }

        /// <summary>
        /// 指定した年月から、春分日・秋分日を計算する
        /// </summary>
        /// <param name="year">年</param>
        /// <param name="month">月</param>
        /// <returns>春分日または秋分日（3月、9月以外は0）</returns>
        public static int GetEquinoxDay(int year, int month)
        {
            int returnDay = 0;

            // Months other than 3 and 9 return 0.
            switch (month)
            {
                case 3:
                    returnDay = VernalEquinoxDay(year);
                    break;
                case 9:
                    returnDay = AutumnalEquinoxDay(year);
                    break;
            }

            return returnDay;
        }

        /// <summary>
        /// 春分日の計算
        /// </summary>
        /// <param name="year">年</param>
        /// <returns>春分日</returns>
        private static int VernalEquinoxDay(int year)
        {
            int day = 0;

            // 計算が認められるのは1900年から2099年まで
            if (1900 <= year && year <= 2099)
            {
                // year / 4 is integer division, so only the first term is fractional; the floored
                // value is the day of March, and years outside 1900 to 2099 give 0.
                day = (int)(Math.Floor((0.24242 * year) - (year / 4) + 35.84));
            }

            return day;
        }

        /// <summary>
        /// 秋分日の計算
        /// </summary>
        /// <param name="year">年</param>
        /// <returns>秋分日</returns>
        private static int AutumnalEquinoxDay(int year)
        {
            int day = 0;

            // 計算が認められるのは1900年から2099年まで
            if (1900 <= year && year <= 2099)
            {
                // Same form as the vernal formula with different constants, giving the day of
                // September.
                day = (int)(Math.Floor((0.24204 * year) - (year / 4) + 39.01));
            }

            return day;
        }

        /// <summary>
        /// 日付から週番号を取得する
        /// </summary>
        /// <param name="day">日付</param>
        /// <returns>週番号</returns>
        public static int DayToWeekNum(int day)
        {
            int weekNum = 0;

            // Variable codes are checked first, so a value inside both ranges is read as a
            // variable code.
            if (IsVariableDate(day))
            {
                // A variable code holds the week number plus 3 in its tens digit: 55 gives week 2.
                weekNum = day / 10 - 3;
            }
            else if (IsFixedDate(day))
            {
                // Plain days map to 7-day blocks from the 1st: day 15 gives week 3; values in
                // neither range give 0.
                weekNum = (day - 1) / 7 + 1;
            }
            return weekNum;
        }

        /// <summary>
        /// 日付から週を取得する
        /// </summary>
        /// <param name="day">日付</param>
        /// <returns>週</returns>
        public static int DayToDayOfWeek(int day)
        {
            int weekNum = 0;

            if (IsVariableDate(day))
            {
                // The ones digit of a variable code is the day of week, so 55 gives 5; plain days
                // return 0.
                weekNum = day % 10;
            }

            return weekNum;
        }

        public static int GetValiableDate(int weekNum, int dayOfWeek)
        {
            // Inverse of DayToWeekNum and DayToDayOfWeek: week 2 and day of week 5 give 55.
            return (weekNum + 3) * 10 + dayOfWeek;
        }

        /// <summary>
        /// 行ヘッダに行番号を振る
        /// </summary>
        /// <param name="target">対象のDataGridView</param>
        /// <param name="sender">対象のオブジェクト</param>
        /// <param name="e">対象のDataGridViewRowPostPaintEventArgs</param>
        public static void SetRowNumber(DataGridView target, object sender, DataGridViewRowPostPaintEventArgs e)
        {//データグリッドビューのペイント
            // The rectangle covers the whole row header at the row's top-left corner, so the
            // number is centered in the header only.
            Rectangle rectangle = new Rectangle(e.RowBounds.Location.X, e.RowBounds.Location.Y, target.RowHeadersWidth, e.RowBounds.Height);

            // Row numbers are 1-based and padded to width 2.
            TextRenderer.DrawText(e.Graphics, (e.RowIndex + 1).ToString().PadLeft(2), target.RowHeadersDefaultCellStyle.Font,
                 rectangle, target.RowHeadersDefaultCellStyle.ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        }

        /// <summary>
        /// 指定日から月数分加減した日付のうち製品の制限日時の範囲まで変わった日付を返します
        /// </summary>
        /// <param name="targetDate"></param>
        /// <param name="systemFirstDate"></param>
        /// <param name="addMonths"></param>
        /// <param name="displayMonthsCount"></param>
        /// <returns></returns>
        public static DateTime GetAddedDate(DateTime targetDate, DateTime systemFirstDate, int addMonths , int displayMonthsCount)
        {
            //今表示しているものから月を増やす
            var changedDate = targetDate.AddMonths(addMonths);

            // The lower bound is checked first; if displayMonthsCount exceeds 120 months, the
            // upper clamp below overrides it.
            if (changedDate < systemFirstDate)
            {
                //システムの制限よりも小さい日付にはいかないように調整
                changedDate = systemFirstDate;
            }

           // The last start is ten years after systemFirstDate minus the displayed months, so a
           // window of displayMonthsCount months starting at the result never passes that ten-year
           // limit.
           var systemsLastLimit = systemFirstDate.AddYears(10).AddMonths(displayMonthsCount * -1);

            if( systemsLastLimit < changedDate)
            {
                changedDate = systemsLastLimit;
            }

            return changedDate;
        }

        /// <summary>
        /// スケジュールの種類を文字列に変換
        /// </summary>
        /// <param name="priority"></param>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="weekNum"></param>
        /// <param name="week"></param>
        /// <returns></returns>
        public static string ConvertScheduleType(int priority, int year, int month, int day, int weekNum, int week)
        {
            // Priority values missing from DisplayScheduleTypeDictionary throw
            // KeyNotFoundException on the lookup below.
            var scheduleType = (Priority)priority;
            var basePattern = Const.DisplayScheduleTypeDictionary[scheduleType];
            string returnValue = null;

            switch (scheduleType)
            {
                case Priority.SCHEDULE_WEEKLY:
                    returnValue = string.Format(basePattern,
                        Const.DisplayDayOfWeekDictionary[week]);
                    break;
                case Priority.SCHEDULE_MONTHLY:
                    returnValue = string.Format(basePattern,
                        weekNum.ToString(),
                        Const.DisplayDayOfWeekDictionary[week]);
                    break;
                case Priority.HOLIDAY:
                    returnValue = basePattern;
                    break;
                case Priority.SPECIFIC_DATE_MONTHLY:
                    returnValue = string.Format(basePattern,
                        day.ToString());
                    break;
                case Priority.SPECIFIC_DATE_YEARLY:
                    returnValue = string.Format(basePattern,
                        month.ToString(),
                        day.ToString());
                    break;
                case Priority.SPECIFIC_DATE_ONE_DAY:
                    returnValue = string.Format(basePattern,
                        year.ToString(),
                        month.ToString(),
                        day.ToString());
                    break;
                default:
                    break;
            }
            // Converts half-width characters, including digits and spaces, to full width, so "12"
            // becomes "１２".
            return Strings.StrConv(returnValue, VbStrConv.Wide, 0);
        }

        /// <summary>
        /// スケジュールを文字列に変換する。ただし、全角スペースは取り除いて返却する。
        /// 一覧で列の区切りで使われている全角スペースと変換後に用いられる全角スペースが混合してうまく割り込みができなかったため、表示には影響なしでこのように実装した。
        /// </summary>
        /// <param name="priority"></param>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <param name="weekNum"></param>
        /// <param name="week"></param>
        /// <returns></returns>
        public static string ConvertScheduleTypeWithRemoveSpace(int priority, int year, int month, int day, int weekNum, int week)
        {
            var ret = Utility.ConvertScheduleType(priority, year, month, day, weekNum, week);

            // The Wide conversion turns every half-width space in the pattern into a full-width
            // one, so this strips those as well as any full-width spaces already in the pattern.
            return ret.Replace("　",string.Empty);
        }

        /// <summary>
        /// 年と月と日付を元に、指定の月にその日がなかった時には補正して月末日を返します
        /// </summary>
        /// <param name="year"></param>
        /// <param name="month"></param>
        /// <param name="day"></param>
        /// <returns></returns>
        public static DateTime GetEndAdjustedDate(int year, int month, int day)
        {
            // Days past the month's end are pulled back to its last day, so 31 in a 30-day month
            // gives the 30th; days below 1 make the DateTime constructor throw.
            var adjusteddate = DateTime.DaysInMonth(year, month) < day ? DateTime.DaysInMonth(year, month) : day;

            return new DateTime(year, month, adjusteddate);
        }

        /// <summary>
        /// HHmm形式またはH:mm形式の入力をHH:mm形式にして渡す
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static string FormatTime(string value)
        {
            // Null becomes an empty string, which is returned unchanged.
            var csTime = value ?? string.Empty;

            int red = csTime.Count(x => x == ':');

            if (red == 0) //HHmmでの入力が入ったとき
            {
                if (csTime.Length >= 3 && csTime.Length <= 4)
                {
                    // A three- or four-character entry is parsed as an integer and split by the
                    // "00:00" format, so "930" gives "09:30"; non-numeric text throws
                    // FormatException, and other lengths are returned unchanged.
                    csTime = int.Parse(csTime).ToString("00:00");
                }
            }
            else if (red == 1) // HH : mmでの入力が入ったとき
            {
                // The hour part must be non-empty and contain no space; otherwise the input, and
                // any input with two or more colons, is returned unchanged.
                if (csTime.Split(':')[0] != "" && !csTime.Split(':')[0].Contains(' '))
                {
                    var leftBuild = csTime.Split(':')[0].PadLeft(2, '0');
                    var rightBuild = csTime.Split(':')[1].PadRight(2, '0');
                    // The hour is padded on the left and the minute on the right, then the digits
                    // are reformatted, so "9:5" gives "09:50".
                    csTime = int.Parse(leftBuild + rightBuild).ToString("00:00");
                }
            }
            return csTime;
        }


        public static void ShowProcessingMessage(Action action,string message = null)
        {
            // Both properties are set before ShowDialog because that call blocks until the dialog
            // closes.
            var msgForm = new frmProcessingMessage();
            msgForm.Message = message;
            msgForm._BackGroundAction = action;
            msgForm.ShowDialog();
        }

        public static bool IsOutputTraceLog()
        {
            // Returns false regardless of configuration.
            bool isOutput = false;

            return isOutput;
        }

        public static bool IsOutputErrorLog()
        {
            bool isOutput = false;

            // True only when the appSettings value is exactly "1"; a missing key reads as null and
            // gives false.
            if (ConfigurationManager.AppSettings["IsOutputErrorLog"] == "1")
            {
                isOutput = true;
            }

            return isOutput;
        }

        public static void WriteTraceLog(string msg)
        {
            WriteTraceLog(msg, null);
        }
        public static void WriteTraceLog(string msg, Exception ex)
        {
            DateTime now = DateTime.Now;

            //出力先ディレクトリ作成
            string basePath = AppDomain.CurrentDomain.BaseDirectory + @"Log";
            // CreateDirectory does nothing if the folder exists; this call and the Delete below
            // run outside the try block, so their exceptions reach the caller.
            System.IO.Directory.CreateDirectory(basePath);

            //ファイル名作成
            string filename = basePath + @"\" + "Log" + now.ToString("dd") + ".log";

            //翌日の同日時のログファイルを削除
            System.IO.File.Delete(basePath + @"\" + "Log" + now.AddDays(1).ToString("dd") + ".log");

            //出力メッセージ作成(※改行は最後にWriteLineで)
            string strMsg = now.ToString("yyyy/MM/dd HH:mm:ss") + "\t" + msg;
            if (ex != null)
            {
                strMsg = strMsg + "\n" + ex.ToString();
            }

            //ログファイルに追記(改行して出力)
            System.IO.StreamWriter sw = null;

            try
            {
                // Opens the file in append mode with Shift-JIS encoding.
                sw = new System.IO.StreamWriter(filename, true, System.Text.Encoding.GetEncoding("Shift-JIS"));
                sw.WriteLine(strMsg);
            }
            catch (Exception)
            {
                // Write failures are swallowed; finally still closes the writer even after this
                // return.
                return;
            }
            finally
            {
                if (sw != null)
                {
                    sw.Close();
                }
            }

        }

        public static DialogResult ShowConfirmMessageBox(string msg, string title)
        {
            // The caption is always the fixed application name, and Button2 makes No the default
            // answer.
            return MessageBox.Show(msg, "AT-1000データ入力ソフト", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
        }

        public static DialogResult ShowErrorMessageBox(string msg, string title)
        {
            // The message is also written to the program's text log as a warning before the box is
            // shown.
            ProgramBase.WriteTextLog(LogType.WARNING, 512, 0, msg, 0);
            return MessageBox.Show(msg, "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public static DialogResult ShowExclamationMessageBox(string msg, string title)
        {
            return MessageBox.Show(msg, "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
        }

        public static DialogResult ShowInfoMessageBox(string msg, string title)
        {
            // The message is also written to the program's text log as information before the box
            // is shown.
            ProgramBase.WriteTextLog(LogType.INFO, 256, 0, msg, 0);

            return MessageBox.Show(msg, "AT-1000データ入力ソフト", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }

    }
}
