/*
 * Validates user-entered settings and device configuration records, returning true when a value
 * passes and false at the first rule it breaks. Each failing check stores a Japanese message in a
 * shared private field exposed through ErrorMessage, and successful checks never clear it, so
 * callers should read ErrorMessage only right after a false result. The screen-input checks
 * (pattern name, times, message channel, holiday name, date range) run inside MethodTryCatch from
 * clsBase and report through a captured local flag. The Check methods over configuration structs
 * and tables test fields directly against fixed numeric ranges. The list checks sort their rows
 * first and stop at the first bad row, so sort order decides which row's message is reported.
 */
namespace AT_1000.Logic
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using AT_1000.Base;
    using AT_1000.Entities;
    using AT_1000.Share;

    /// <summary>
    /// 入力チェック
    /// </summary>
    internal class CInputCheckLogic : clsBase
    {
        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            get
            {
                // Holds the message from the most recent failed check on this instance; it is
                // empty until some check fails and is not reset when a later check succeeds.
                return this._ErrorMessage;
            }
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        private string _ErrorMessage = string.Empty;

        #region === コンストラクタ ===

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public CInputCheckLogic()
        {
        }

        #endregion

        /// <summary>
        /// パターン名入力チェック
        /// </summary>
        /// <param name="patternName">パターン名</param>
        /// <returns></returns>
        public bool PatternName(string patternName)
        {
            // The flag starts true and only the lambda can turn it false, because the lambda
            // cannot return the method's result directly; its value after MethodTryCatch returns
            // is the result.
            bool ret = true;

            // The check runs inside MethodTryCatch from clsBase, so what happens if the lambda
            // throws, for example when Length is read on a null string, is decided there.
            MethodTryCatch(() =>
            {
                // Only a zero-length string fails; any other length, including a name of only
                // spaces, passes.
                if (patternName.Length == 0)
                {
                    ret = false;
                    this._ErrorMessage = "パターン名を入力してください。";
                    return;
                }
            });

            return ret;
        }

        /// <summary>
        /// タイムステップ開始時刻入力チェック
        /// </summary>
        /// <param name="time">時刻</param>
        /// <returns></returns>
        public bool StartTime(string time)
        {
            // Same captured-flag pattern as PatternName; every failure here, whether bad format or
            // an out-of-range value, stores the same prompt message.
            bool ret = true;

            MethodTryCatch(() =>
            {
                int hour, minute;
                // Time only splits and parses the text into two integers, and the start-time
                // ranges are applied below; for example "9:75" parses as 9 and 75 and is rejected
                // at the minute check.
                if (!this.Time(time, out hour, out minute))
                {
                    ret = false;
                    this._ErrorMessage = "開始時刻を入力してください。";
                    return;
                }

                // A start time must lie within one day, 0:00 to 23:59; hour 24 is allowed for the
                // end time but not here.
                if (hour < 0 || hour > 23)
                {
                    ret = false;
                    this._ErrorMessage = "開始時刻を入力してください。";
                    return;
                }

                if (minute < 0 || minute > 59)
                {
                    ret = false;
                    this._ErrorMessage = "開始時刻を入力してください。";
                    return;
                }
            });

            return ret;
        }

        /// <summary>
        /// タイムステップ時間範囲チェック
        /// </summary>
        /// <param name="startTime">開始時刻</param>
        /// <param name="endTime">終了時刻</param>
        /// <returns></returns>
        public bool TimeRange(string startTime, string endTime)
        {
            bool ret = true;

            MethodTryCatch(() =>
            {
                // These -1 initial values are always overwritten on a normal return, since a
                // method must assign its out arguments before returning.
                int startHour = -1;
                int startMinute = -1;
                int endHour = -1;
                int endMinute = -1;

                // 開始時刻をintに変換
                Utility.TimeToHourMinute(startTime, out startHour, out startMinute);
                // The two converted integers are only compared with each other below, so the
                // ordering HourMinuteToTimeInt produces decides the result.
                int start = Utility.HourMinuteToTimeInt(startHour, startMinute);

                // 終了時刻をintに変換
                Utility.TimeToHourMinute(endTime, out endHour, out endMinute);
                int end = Utility.HourMinuteToTimeInt(endHour, endMinute);

                // 終了時刻が開始時刻より前になっているときはエラー
                if (start >= end)
                {
                    // Equal times also fail because the test is >=, so a step must cover some
                    // time; this method does not validate format or range of either string, which
                    // StartTime and EndTime do separately.
                    ret = false;
                    this._ErrorMessage = "終了時刻が開始時刻より前になっています。";
                    return;
                }
            });

            return ret;
        }

        /// <summary>
        /// タイムステップ終了時刻入力チェック
        /// </summary>
        /// <param name="time">時刻</param>
        /// <returns></returns>
        public bool EndTime(string time)
        {
            // Uses the same parse-then-range order as StartTime but with end-of-day rules, and
            // gives distinct messages for the 0:00 and 24:xx cases.
            bool ret = true;

            MethodTryCatch(() =>
            {
                int hour, minute;
                if (!this.Time(time, out hour, out minute))
                {
                    ret = false;
                    this._ErrorMessage = "終了時刻を入力してください。";
                    return;
                }

                // Hour 24 passes here so that the end of the day can be written as 24:00; the two
                // checks below narrow which minutes may go with hours 0 and 24.
                if (hour < 0 || hour > 24)
                {
                    ret = false;
                    this._ErrorMessage = "終了時刻を入力してください。";
                    return;
                }

                if (minute < 0 || minute > 59)
                {
                    ret = false;
                    this._ErrorMessage = "終了時刻を入力してください。";
                    return;
                }

                // 0:00 is rejected as an end time, so a step that runs to midnight must be entered
                // as 24:00.
                if (hour == 0 && minute == 0)
                {
                    ret = false;
                    this._ErrorMessage = "終了時刻の入力は無効です。";
                    return;
                }

                // After this check hour 24 is valid only as exactly 24:00; for example 24:30
                // reaches here with hour 24 and minute 30 and fails.
                if (hour == 24 && minute != 0)
                {
                    ret = false;
                    this._ErrorMessage = "終了時刻が不正です。";
                    return;
                }
            });

            return ret;
        }

        /// <summary>
        /// 時刻の入力チェック
        /// </summary>
        /// <param name="time">時刻</param>
        /// <param name="hour">時刻(時)</param>
        /// <param name="minute">時刻(分)</param>
        /// <returns></returns>
        private bool Time(string time, out int hour, out int minute)
        {
            // The parsed values go into an array instead of the out parameters because C# forbids
            // using out parameters inside a lambda; they are copied out after the lambda finishes.
            bool ret = true;
            // Elements default to 0, so on a failed parse the caller still receives hour and
            // minute values, such as 0 for a part never parsed; callers must test the return value
            // before using them.
            int[] timeElement = new int[2];

            MethodTryCatch(() =>
            {
                // nullはError
                if (time == null)
                {
                    // A null time fails without touching the array, leaving hour and minute at 0.
                    ret = false;
                    return;
                }

                // ":"で区切られてない時はError
                if ((time.Split(':')).Length != 2)
                {
                    // Exactly one colon is required: "12" splits into one part and "1:2:3" into
                    // three, and both fail here before any parsing.
                    ret = false;
                    return;
                }

                int i = 0;
                // Splitting again yields the same two parts; i indexes 0 for the hour and 1 for
                // the minute, so "08:05" gives hour 8 and minute 5.
                foreach (string element in time.ToString().Split(':'))
                {
                    // int.TryParse with default settings accepts a leading sign and surrounding
                    // spaces, so "-1:30" parses and is left for the callers' range checks to
                    // reject, while an empty part as in "12:" fails here.
                    if (!int.TryParse(element, out timeElement[i]))
                    {
                        ret = false;
                        return;
                    }

                    i++;
                }

            });

            // Assigned outside the lambda on every path, which satisfies the definite-assignment
            // rule for out parameters.
            hour = timeElement[0];
            minute = timeElement[1];

            // True only when the text had exactly one colon and both sides parsed as integers;
            // range rules belong to the callers.
            return ret;
        }

        /// <summary>
        /// 応答メッセージ入力チェック
        /// </summary>
        /// <param name="messageChanel">応答メッセージ番号</param>
        /// <returns></returns>
        public bool MessageChanel(int? messageChanel)
        {
            bool ret = true;

            MethodTryCatch(() =>
            {
                // Only a missing selection fails; any numeric channel passes this check.
                if (!messageChanel.HasValue)
                {
                    ret = false;
                    this._ErrorMessage = "応答メッセージが選択されていません。";
                    return;
                }
            });

            return ret;
        }

        /// <summary>
        /// 祝日名の入力チェック
        /// </summary>
        /// <param name="holidayName">祝日名</param>
        /// <returns></returns>
        public bool HolidayName(string holidayName)
        {
            bool ret = true;

            MethodTryCatch(() =>
            {
                // The comparison is against the empty string only, so a null name or a name made
                // of spaces passes.
                if (holidayName == string.Empty)
                {
                    ret = false;
                    this._ErrorMessage = "祝日名が入力されていません。";
                }
            });

            return ret;
        }

        /// <summary>
        /// 特定日範囲チェック
        /// </summary>
        /// <param name="systemFirstDate">PCの時間の最初の1日(yyyy/m/1)</param>
        /// <param name="fromDate">開始日</param>
        /// <param name="toDate">終了日</param>
        /// <returns></returns>
        public bool SpecificDateRange(DateTime systemFirstDate, DateTime fromDate, DateTime toDate)
        {
            // The checks run in a fixed order and stop at the first failure, so a range breaking
            // several rules reports only the earliest: past dates, then the ten-year limit, then
            // reversed dates, then the one-month span.
            bool ret = true;

            this.MethodTryCatch(() =>
            {
                // PCの時間(年月日)
                var systemFirstDateYear = systemFirstDate;
                // PCの時間(年月日)から10年後
                var systemFirstDateAfter10Year = systemFirstDateYear.AddYears(10);
                // 開始日から1ヶ月後
                var fromDateAfter1Month = fromDate.AddMonths(1);

                // 開始日 ＜ PCの時間
                // 終了日 ＜ PCの時間
                // 上記条件の場合、エラー
                if (fromDate < systemFirstDateYear || toDate < systemFirstDateYear)
                {
                    // Both ends are compared with the supplied first day, so any day from that day
                    // onward passes this rule, including earlier days of the same month.
                    ret = false;
                    this._ErrorMessage = "特定日の設定範囲が正しくありません。" + "\r\n" + "過去の月は設定できません。現在月以降を設定してください。";
                    return;
                }
                // PCの時間+10年  ≦ 開始日
                // PCの時間+10年  ≦ 終了日
                // 上記条件の場合、エラー
                if (systemFirstDateAfter10Year <= fromDate || systemFirstDateAfter10Year <= toDate)
                {
                    // The ten-year limit is exclusive: a date exactly ten years after
                    // systemFirstDate fails and one day earlier passes. DateTime comparison
                    // includes the time of day, so a time part on either argument can shift the
                    // boundary.
                    ret = false;
                    this._ErrorMessage = "特定日の設定範囲が正しくありません。" + "\r\n" + "開始日と終了日は10年以上先の日付を指定することができません。";
                    return;
                }
                // 終了日 ＜ 開始日
                // 上記条件の場合、エラー
                if (toDate < fromDate)
                {
                    // Reversed ranges fail; a range whose start and end are the same day passes.
                    ret = false;
                    this._ErrorMessage = "特定日の設定範囲が正しくありません。" + "\r\n" + "開始日が終了日を超えています。";
                    return;
                }
                // 開始日から1ヶ月後 ＜＝ 終了日
                // 上記条件の場合、エラー
                else if (fromDateAfter1Month <= toDate)
                {
                    // The span must end before one calendar month after the start: starting on the
                    // 10th, an end on the 9th of the next month passes and the 10th fails.
                    // AddMonths clamps to the last day of a shorter month, so starting on the 31st
                    // before a 30-day month makes the 30th the first rejected end.
                    ret = false;
                    this._ErrorMessage = "特定日の設定範囲が正しくありません。" + "\r\n" + "設定範囲は開始日から1ヶ月間です。";
                    return;
                }

            });

            return ret;
        }

        /// <summary>
        /// IPアドレスの有効性チェック
        /// -----エラーメッセージを選択
        /// -----　1：入力したIPアドレスが（クラスD、クラスE、ローカル・ループバックアドレス）
        /// 　　　　2：入力したIPアドレスが（ディレクティッド・ブロードキャスト）
        /// </summary>
        /// <param name="OneOct">IPアドレス偏</param>
        /// <param name="TwoOct">IPアドレス偏</param>
        /// <param name="ThreeOct">IPアドレス偏</param>
        /// <param name="FourOct">IPアドレス偏</param>
        /// <returns></returns>
        public bool CheckIpAdr(int OneOct, int TwoOct, int ThreeOct, int FourOct)
        {
            if ((OneOct == 0) || (OneOct == 127) || OneOct > 223)
            {
                //1：入力したIPアドレスが（クラスD、クラスE、ローカル・ループバックアドレス）
                this._ErrorMessage = "（クラスD、クラスE、ローカル・ループバックアドレス）";
                return false;
            }
            if (OneOct > 0 && OneOct < 127 && TwoOct == 0 && ThreeOct == 0 && FourOct == 0)
            {
                //2：入力したIPアドレスが（ディレクティッド・ブロードキャスト）
                this._ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            if (OneOct > 0 && OneOct < 127 && TwoOct == 255 && ThreeOct == 255 && FourOct == 255)
            {
                //2：入力したIPアドレスが（ディレクティッド・ブロードキャスト）
                this._ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            if (OneOct > 127 && OneOct < 192 && ThreeOct == 0 && FourOct == 0)
            {
                //2：入力したIPアドレスが（ディレクティッド・ブロードキャスト）
                this._ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            if (OneOct > 127 && OneOct < 192 && ThreeOct == 255 && FourOct == 255)
            {
                //2：入力したIPアドレスが（ディレクティッド・ブロードキャスト）
                this._ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            if (FourOct == 0)
            { 
                //2：入力したIPアドレスが（ディレクティッド・ブロードキャスト）
                this._ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
            if (FourOct == 255)
            {
                //2：入力したIPアドレスが（ディレクティッド・ブロードキャスト）
                this._ErrorMessage = "（ディレクティッド・ブロードキャスト）";
                return false;
            }
                // Reached only when no rule matched, for example 192.168.1.10.
                return true;
         }

        /// <summary>
        /// 動作モードチェック
        /// グループ機能のチェック
        /// </summary>
        /// <param name="stSel">共通設定ポイント情報構造体</param>
        /// <returns></returns>
        public bool CheckInitSelData(stInitSelect stSel)
        {
            //動作モードチェック
            if ((int)stSel.ActMode != 0 && (int)stSel.ActMode != 1)
            {
                // ActMode is cast to int and only the values 0 and 1 pass.
                this._ErrorMessage = "動作モード";
                return false;
            }
            //グループ機能の使用 0：未使用　1：使用
            else if (Convert.ToInt32(stSel.GroupUse) != 0 && Convert.ToInt32(stSel.GroupUse) != 1)
            {
                // GroupUse is converted with Convert.ToInt32 and must come out as 0 or 1; the else
                // only affects reading, since the first branch has already returned.
                this._ErrorMessage = "グループ機能の使用";
                return false;
            }

            // True only when both fields passed; ErrorMessage is left untouched in that case.
            return true;
        }

        /// <summary>
        /// 個別設定のチェック
        /// </summary>
        /// <param name="stInit">取得した個別設定構造体</param>
        /// <returns></returns>
        public bool CheckInitSetData(stSetting stInit, bool HolidayInLieu)
        {
            //用件録音の制限時間
            if (stInit.RecordMaxTime < 0 || stInit.RecordMaxTime > 9)
            {
                // Every failing branch returns, so mixing if and else if in this method does not
                // change which fields are checked; fields are tested in source order and the first
                // failure wins. The recording limit must be 0 to 9.
                this._ErrorMessage = "用件録音の制限時間";
                return false;
            }
            //異なるメッセージ番号 0： 保存
            else if (Convert.ToInt32(stInit.MessageSave) != 0 && Convert.ToInt32(stInit.MessageSave) != 1)
            {
                // Flag fields like this one are converted with Convert.ToInt32 and must equal 0 or
                // 1.
                this._ErrorMessage = "グループ機能の使用";
                return false;
            }
            //タイマーの留守解除
            else if (stInit.AutoTimerReset < 0 || stInit.AutoTimerReset > 1)
            {
                this._ErrorMessage = "タイマーの留守解除";
                return false;
            }
            //自動呼出回数
            if (stInit.AutoCallTime < 1 || stInit.AutoCallTime > 9)
            {
                // Call count ranges from 1 to 9 and the call interval below from 5 to 15, both
                // ends inclusive; a count of 0 fails.
                this._ErrorMessage = "自動呼出回数";
                return false;
            }
            //自動呼出間隔
            else if (stInit.AutoCallInterval < 5 || stInit.AutoCallInterval > 15)
            {
                this._ErrorMessage = "自動呼出間隔";
                return false;
            }
            //並列電話機受話器上げ検出後の呼出
            if (stInit.PtellAutoCall < 0 || stInit.PtellAutoCall > 1)
            {
                this._ErrorMessage = "並列電話機受話器上げ検出後の呼出";
                return false;
            }
            //タイムスタンプ
            else if (Convert.ToInt32(stInit.TimeStampUse) != 0 && Convert.ToInt32(stInit.TimeStampUse) != 1)
            {
                this._ErrorMessage = "タイムスタンプ使用するかのフラグ";
                return false;
            }
            //遠隔留守セット
            if (Convert.ToInt32(stInit.RemoteSet) != 0 && Convert.ToInt32(stInit.RemoteSet) != 1)
            {
                this._ErrorMessage = "リモコンで留守セット";
                return false;
            }
            //遠隔留守セット応答時間
            else if (stInit.RemoteResponseTime < 45 || stInit.RemoteResponseTime > 90)
            {
                // The remote-set response time and the full-storage response time below share the
                // inclusive range 45 to 90.
                this._ErrorMessage = "リモコンで留守セット応答時間";
                return false;
            }
            //遠隔の機能制限
            if (Convert.ToInt32(stInit.RemoteReduce) != 0 && Convert.ToInt32(stInit.RemoteReduce) != 1)
            {
                this._ErrorMessage = "リモコンの機能制限";
                return false;
            }
            //遠隔の開始制限
            else if (Convert.ToInt32(stInit.RemoteDenied) != 0 && Convert.ToInt32(stInit.RemoteDenied) != 1)
            {
                this._ErrorMessage = "リモコンの開始制限";
                return false;
            }
            //用件満杯時消去
            if (Convert.ToInt32(stInit.MessageFullDelete) != 0 && Convert.ToInt32(stInit.MessageFullDelete) != 1)
            {
                this._ErrorMessage = "用件満杯時消去";
                return false;
            }
            //録音容量満杯時応答
            else if (Convert.ToInt32(stInit.MessageFullResponse) != 0 && Convert.ToInt32(stInit.MessageFullResponse) != 1)
            {
                this._ErrorMessage = "用件満杯時応答";
                return false;
            }
            //録音容量満杯時応答時間
            else if (stInit.MessageFullResponseTime < 45 || stInit.MessageFullResponseTime > 90)
            {
                this._ErrorMessage = "用件満杯時応答時間";
                return false;
            }
            //無効メッセージ消去
            if (Convert.ToInt32(stInit.InvalidMessageDelete) != 0 && Convert.ToInt32(stInit.InvalidMessageDelete) != 1)
            {
                this._ErrorMessage = "無効メッセージ消去";
                return false;
            }
            //起動時強制留守セット
            else if (Convert.ToInt32(stInit.StartupAutoSet) != 0 && Convert.ToInt32(stInit.StartupAutoSet) != 1)
            {
                this._ErrorMessage = "起動時強制留守セット";
                return false;
            }

            // Reached only when every field passed.
            return true;
        }

        /// <summary>
        /// 呼出番号のチェック
        /// </summary>
        /// <param name="CallTransferTbl">呼出番号取得情報</param>
        /// <returns></returns>
        public bool CheckCallTransferData(List<T_CALLTRANSFER> CallTransferTbl)
        {
            // Rows are visited in ascending CallId order, so with several bad rows the message is
            // for the lowest CallId; an empty list returns true, and a null list makes OrderBy
            // throw ArgumentNullException, which this method does not catch.
            foreach (T_CALLTRANSFER bse in CallTransferTbl.OrderBy(x => x.CallId))
            {
                //呼出先番号
                if (bse.CallId < 1 || bse.CallId > 3)
                {
                    // Valid call destinations are numbered 1 to 3; each other field in the row
                    // must be 0 or 1.
                    this._ErrorMessage = "呼出先番号";
                    return false;
                }
                //呼出先種別
                else if (bse.CallType < 0 || bse.CallType > 1)
                {
                    this._ErrorMessage = "呼出先種別";
                    return false;
                }
                //回線種別
                if (bse.LineType < 0 || bse.LineType > 1)
                {
                    this._ErrorMessage = "回線種別";
                    return false;
                }
                //呼出先有効
                else if (bse.Enable < 0 || bse.Enable > 1)
                {
                    this._ErrorMessage = "呼出先有効";
                    return false;
                }
                //暗証番号入力
                if (bse.PassNumberEnable < 0 || bse.PassNumberEnable > 1)
                {
                    this._ErrorMessage = "暗証番号入力";
                    return false;
                }
            }
            // All rows passed, or the list was empty.
            return true;
        }

        /// <summary>
        /// 回線情報のチェック
        /// </summary>
        /// <param name="LineGrpTbl">回線情報</param>
        /// <returns></returns>
        public bool CheckLineData(List<T_LINEGROUP> LineGrpTbl)
        {
            // Rows are checked in ascending LineId order and the first failing field of the first
            // bad row is reported; valid LineId values are 0 and 1.
            foreach (T_LINEGROUP bse in LineGrpTbl.OrderBy(x => x.LineId))
            {
                //回線番号
                if (bse.LineId < 0 || bse.LineId > 1)
                {
                    this._ErrorMessage = "回線番号";
                    return false;
                }
                //回線を使用するか
                else if (bse.UseFlag < 0 || bse.UseFlag > 1)
                {
                    this._ErrorMessage = "回線を使用するか";
                    return false;
                }
                //グループ番号・名
                if (bse.GroupId < 0 || bse.GroupId > 1)
                {
                    this._ErrorMessage = "グループ番号・名";
                    return false;
                }
                //応答までのベル回数
                else if (bse.BellCount < 0 || bse.BellCount > 9)
                {
                    // Bell count allows 0 to 9 inclusive.
                    this._ErrorMessage = "応答までのベル回数";
                    return false;
                }
                //トールセーバー
                if (bse.TollSaver < 0 || bse.TollSaver > 1)
                {
                    this._ErrorMessage = "トールセーバー";
                    return false;
                }
                //並列電話機検出
                else if (bse.ParaTel < 0 || bse.ParaTel > 1)
                {
                    this._ErrorMessage = "並列電話機検出";
                    return false;
                }
                //並列電話機検出ディレイ
                if (bse.ParaTelDeley < 1 || bse.ParaTelDeley > 3)
                {
                    // Numeric settings here each have their own inclusive range, for example
                    // parallel-phone delay 1 to 3 and busy-tone judgement count 4 to 8; a
                    // BusyJudgCount of 3 fails with its label as the message.
                    this._ErrorMessage = "並列電話機検出ディレイ";
                    return false;
                }
                //話中音判定回数
                else if (bse.BusyJudgCount < 4 || bse.BusyJudgCount > 8)
                {
                    this._ErrorMessage = "話中音判定回数";
                    return false;
                }
                //話中音周期性検出方法
                if (bse.BusyDetectMethod < 0 || bse.BusyDetectMethod > 1)
                {
                    this._ErrorMessage = "話中音周期性検出方法";
                    return false;
                }
                //ベル検出ON時間
                else if (bse.BellOnTime < 100 || bse.BellOnTime > 700)
                {
                    // Bell ON and OFF times both accept 100 to 700, and the no-bell confirmation
                    // time below accepts 2500 to 4000.
                    this._ErrorMessage = "ベル検出ON時間";
                    return false;
                }
                //ベル検出OFF時間
                if (bse.BellOffTime < 100 || bse.BellOffTime > 700)
                {
                    this._ErrorMessage = "ベル検出OFF時間";
                    return false;
                }
                //ベル検出無効確定時間
                else if (bse.BellNoFixTime < 2500 || bse.BellNoFixTime > 4000)
                {
                    this._ErrorMessage = "ベル検出無効確定時間";
                    return false;
                }
                //メッセージ送出ディレイ
                if (bse.MessageDeley < 0 || bse.MessageDeley > 1)
                {
                    this._ErrorMessage = "メッセージ送出ディレイ";
                    return false;
                }
                //メッセージ送出ディレイ時間
                else if (bse.MessageDeleyTime < 0 || bse.MessageDeleyTime > 3)
                {
                    this._ErrorMessage = "メッセージ送出ディレイ時間";
                    return false;
                }
                //ナンバーディスプレイ
                if (bse.NumberDisplay < 0 || bse.NumberDisplay > 1)
                {
                    this._ErrorMessage = "ナンバーディスプレイ";
                    return false;
                }
                //一次応答
                else if (bse.PrimaryResponse < 0 || bse.PrimaryResponse > 1)
                {
                    this._ErrorMessage = "一次応答";
                    return false;
                }
                //話中音検出
                if (bse.BusyToneCheck < 0 || bse.BusyToneCheck > 1)
                {
                    this._ErrorMessage = "話中音検出";
                    return false;
                }
                //リバース検出
                else if (bse.ReverseCheck < 0 || bse.ReverseCheck > 1)
                {
                    this._ErrorMessage = "リバース検出";
                    return false;
                }
                //無音検出時間
                if (bse.SilentTime < 0 || bse.SilentTime > 9)
                {
                    // Silent time accepts 0 to 9; the CPC delay below allows 6 to 600 and the
                    // busy-tone ON and OFF delays 6 to 200.
                    this._ErrorMessage = "無音検出時間";
                    return false;
                }
                //CPC検出
                if (bse.Cpc < 0 || bse.Cpc > 1)
                {
                    this._ErrorMessage = "CPC検出";
                    return false;
                }
                //CPC検出時間
                else if (bse.CpcDeley < 6 || bse.CpcDeley > 600)
                {
                    this._ErrorMessage = "CPC検出時間";
                    return false;
                }
                //電話機接続方式
                if (bse.ConnectionType < 0 || bse.ConnectionType > 1)
                {
                    this._ErrorMessage = "電話機接続方式";
                    return false;
                }
                //話中音ONディレイ
                else if (bse.BusyOnDeley < 6 || bse.BusyOnDeley > 200)
                {
                    this._ErrorMessage = "話中音ONディレイ";
                    return false;
                }
                //話中音OFFディレイ
                if (bse.BusyOffDeley < 6 || bse.BusyOffDeley > 200)
                {
                    this._ErrorMessage = "話中音OFFディレイ";
                    return false;
                }
                //終話検出ディレイ
                else if (bse.TalkEndDeley < 1 || bse.TalkEndDeley > 3)
                {
                    this._ErrorMessage = "終話検出ディレイ";
                    return false;
                }
                //回線送出レベル
                if (bse.LineLevel < 0 || bse.LineLevel > 2)
                {
                    // Line level accepts three values, 0 to 2.
                    this._ErrorMessage = "回線送出レベル";
                    return false;
                }
                //ベル中電圧測定
                else if (bse.BellLevelCheck < 0 || bse.BellLevelCheck > 1)
                {
                    this._ErrorMessage = "ベル中電圧測定";
                    return false;
                }
                //DT検出
                if (bse.DtCheck < 0 || bse.DtCheck > 1)
                {
                    this._ErrorMessage = "DT検出";
                    return false;
                }
                //DTONディレイ
                else if (bse.DtOnTime < 90 || bse.DtOnTime > 90)
                {
                    // Both bounds are 90, so DtOnTime passes only when it equals 90 exactly.
                    this._ErrorMessage = "DT ONディレイ";
                    return false;
                }
                //DT OFFディレイ
                if (bse.DtOffTime < 200 || bse.DtOffTime > 500)
                {
                    // DT OFF time accepts 200 to 500; this is the last field checked for each row.
                    this._ErrorMessage = "DT OFFディレイ";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 応答メッセージ情報のチェック
        /// </summary>
        /// <param name="MesTbl">応答メッセージ情報</param>
        /// <returns></returns>
        public bool CheckMessageData(List<T_MESSAGE> MesTbl)
        {
            // Rows are ordered by MessageChannelId so the lowest bad channel is reported; channel
            // IDs 0 to 10 are valid, eleven values in all.
            foreach (T_MESSAGE bse in MesTbl.OrderBy(x => x.MessageChannelId))
            {
                //応答メッセージ番号
                if (bse.MessageChannelId < 0 || bse.MessageChannelId > 10)
                {
                    this._ErrorMessage = "応答メッセージ番号";
                    return false;
                }
                //データ長
                else if (bse.RecordLength < 0 || bse.RecordLength > 2400000)
                {
                    // Record length is limited to 0 to 2400000 inclusive.
                    this._ErrorMessage = "データ長";
                    return false;
                }
                //タイムテーブル表示色
                if (bse.ViewColor < 0 || bse.ViewColor > 16777215)
                {
                    // 16777215 is the largest value that fits in 24 bits, so any three-byte color
                    // value passes.
                    this._ErrorMessage = "タイムテーブル表示色";
                    return false;
                }
                //音声合成で作成した音
                else if (bse.HoyaFlag < 0 || bse.HoyaFlag > 1)
                {
                    this._ErrorMessage = "音声合成で作成した音";
                    return false;
                }
                //チャネルを使用してるか
                if (bse.UseFlag < 0 || bse.UseFlag > 1)
                {
                    this._ErrorMessage = "チャネルを使用してるか";
                    return false;
                }
                //割付されているか
                else if (bse.ExistFlag < 0 || bse.ExistFlag > 1)
                {
                    this._ErrorMessage = "割付されているか";
                    return false;
                }
                //データ形式
                if (bse.Format < 0 || bse.Format > 21)
                {
                    // Format codes 0 to 21 pass.
                    this._ErrorMessage = "データ形式";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 日課パターン情報のチェック
        /// </summary>
        /// <param name="DayPetTbl">日課情報</param>
        /// <returns></returns>
        public bool CheckDaypatternData(List<T_DAYPATTERN> DayPetTbl)
        {
            foreach (T_DAYPATTERN bse in DayPetTbl.OrderBy(x => x.PatternId))
            {
                //グループ番号
                if (bse.GroupId < 1 || bse.GroupId > 1)
                {
                    // Lower and upper bounds are both 1, so GroupId must equal 1; unlike the step
                    // and calendar checks there is no 255 exemption.
                    this._ErrorMessage = "グループ番号";
                    return false;
                }
                //パターン番号
                else if (bse.PatternId < 0 || bse.PatternId > 20)
                {
                    // Pattern IDs 0 to 20 pass here, while the time-step check requires 1 to 20.
                    this._ErrorMessage = "パターン番号";
                    return false;
                }
                //パターンの中身があるか
                if (bse.StepFlag < 0 || bse.StepFlag > 1)
                {
                    this._ErrorMessage = "パターンの中身があるか";
                    return false;
                }
                //パターンが使用されているか
                else if (bse.UseFlag < 0 || bse.UseFlag > 1)
                {
                    this._ErrorMessage = "パターンが使用されているか";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 日課タイムステップ情報のチェック
        /// </summary>
        /// <param name="DayStepTbl">日課タイムステップ情報</param>
        /// <returns></returns>
        public bool CheckDatStepData(List<T_DAYSTEP> DayStepTbl)
        {
            // The second OrderBy re-sorts the whole sequence by StartMinute; because LINQ ordering
            // is stable, rows end up ordered by minute first and by hour only among equal minutes,
            // which decides which bad row is reported.
            foreach (T_DAYSTEP bse in DayStepTbl.OrderBy(x => x.StartHour).OrderBy(x => x.StartMinute))
            {
                //グループ番号
                if (bse.GroupId < 1 || bse.GroupId > 1)
                {
                    // Each field in this method accepts its normal range or exactly 255, so a row
                    // whose fields are all 255 passes.
                    if (bse.GroupId != 255)
                    { 
                        this._ErrorMessage = "グループ番号";
                        return false;
                    }
                }
                //パターン番号
                if (bse.PatternId < 1 || bse.PatternId > 20)
                {
                    if (bse.PatternId != 255)
                    {
                        // PatternId 0 fails here because the range starts at 1, unlike the
                        // day-pattern table.
                        this._ErrorMessage = "パターン番号";
                        return false;
                    }
                }
                //開始時刻（時）
                if (bse.StartHour < 0 || bse.StartHour > 24)
                {
                    // Start and end hours both accept 0 to 24, and both minute fields 0 to 59.
                    if (bse.StartHour != 255)
                    {
                        this._ErrorMessage = "開始時刻（時）";
                        return false;
                    }
                }
                //開始時刻（分）
                if (bse.StartMinute < 0 || bse.StartMinute > 59)
                {
                    if (bse.StartMinute != 255)
                    {
                        this._ErrorMessage = "開始時刻（分）";
                        return false;
                    }
                }
                //終了時刻（時）
                if (bse.EndHour < 0 || bse.EndHour > 24)
                {
                    if (bse.EndHour != 255)
                    {
                        this._ErrorMessage = "終了時刻（時）";
                        return false;
                    }
                }
                //終了時刻（分）
                if (bse.EndMinute < 0 || bse.EndMinute > 59)
                {
                    if (bse.EndMinute != 255)
                    {
                        this._ErrorMessage = "終了時刻（分）";
                        return false;
                    }
                }
                //応答メッセージ番号
                if (bse.MessageChannel < 0 || bse.MessageChannel > 10)
                {
                    // Message channel allows 0 to 10, plus 255 and 350 as the two accepted values
                    // outside that range.
                    if (bse.MessageChannel != 255 && bse.MessageChannel != 350)
                    {
                        this._ErrorMessage = "応答メッセージ番号";
                        return false;
                    }
                }
            }
            // True when every row passed or the list was empty.
            return true;
        }

        /// <summary>
        /// 祝日情報のチェック
        /// </summary>
        /// <param name="HolidayTbl">祝日情報</param>
        /// <returns></returns>
        public bool CheckHolidayData(List<T_HOLIDAY> HolidayTbl)
        {
            // Sorted by Month and then re-sorted by Day, so rows are visited by day first and by
            // month only within the same day.
            foreach (T_HOLIDAY bse in HolidayTbl.OrderBy(x => x.Month).OrderBy(x => x.Day))
            {
                //カテゴリー
                if (bse.Category < 0 || bse.Category > 2)
                {
                    // Category accepts 0 to 2.
                    this._ErrorMessage = "カテゴリー";
                    return false;
                }
                //祝日（月）
                else if (bse.Month < 0 || bse.Month > 13)
                {
                    // Month accepts 0 to 13 inclusive, one wider than the 0 to 12 used for the
                    // year and calendar tables.
                    this._ErrorMessage = "祝日（月）";
                    return false;
                }
                //祝日（日）
                if (bse.Day < 0 || bse.Day > ProgramBase.MAX_HOLIDAY_DAY)
                {
                    // The upper day bound comes from ProgramBase.MAX_HOLIDAY_DAY, so changing that
                    // constant changes what this check accepts.
                    this._ErrorMessage = "祝日（日）";
                    return false;
                }
                //振替休日の日課パターン
                else if (bse.MondayPattern < 0 || bse.MondayPattern > 255)
                {
                    // Both pattern fields accept 0 to 255, the full range of a single byte.
                    this._ErrorMessage = "振替休日の日課パターン";
                    return false;
                }
                //日曜祝日の日課パターン
                if (bse.NationalHolidayPattern < 0 || bse.NationalHolidayPattern > 255)
                {
                    this._ErrorMessage = "日曜祝日の日課パターン";
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 振替休日のフラグのチェック
        /// </summary>
        /// <param name="HolidayInLieu">振替休日情報</param>
        /// <returns></returns>
        public bool CheckHolidayInLieu(int HolidayInLieu)
        {
            //振替休日を使用するかのフラグ
            if (HolidayInLieu < 0 || HolidayInLieu > 1)
            {
                // Only 0 and 1 pass; for example 2 fails with the flag's label as the message.
                this._ErrorMessage = "振替休日を使用するかのフラグ";
                return false;
            }
            return true;
        }

        /// <summary>
        /// 年間スケジュール情報のチェック
        /// </summary>
        /// <param name="YearTbl">年間スケジュール情報</param>
        /// <returns></returns>
        public bool CheckYearData(List<T_YEAR> YearTbl)
        {
            // Three chained OrderBy calls leave Day as the primary key, then Month, then Year,
            // because each later sort replaces the earlier key and stable sorting keeps the
            // previous order only among ties.
            foreach (T_YEAR bse in YearTbl.OrderBy(x => x.Year).OrderBy(x => x.Month).OrderBy(x => x.Day))
            {
                //グループ番号
                if (bse.GroupId < 1 || bse.GroupId > 1)
                {
                    // GroupId must be exactly 1, and unlike CheckCalendarData no field in this
                    // method accepts 255 as an exemption.
                    this._ErrorMessage = "グループ番号";
                    return false;
                }
                //スケジュール種別
                else if (bse.ScheduleType < 0 || bse.ScheduleType > 4)
                {
                    // Schedule type 0 to 4 and priority 0 to 6 are both inclusive ranges.
                    this._ErrorMessage = "スケジュール種別";
                    return false;
                }
                //優先度
                if (bse.Priority < 0 || bse.Priority > 6)
                {
                    this._ErrorMessage = "優先度";
                    return false;
                }
                //年
                if (bse.Year < 0 || bse.Year > Const.YEAR_MAX)
                {
                    // The year limit comes from Const.YEAR_MAX; the month range 0 to 12 and day
                    // range 0 to 31 below both include 0.
                    this._ErrorMessage = "年";
                    return false;
                }
                //月
                if (bse.Month < 0 || bse.Month > 12)
                {
                    this._ErrorMessage = "月";
                    return false;
                }
                //日
                if (bse.Day < 0 || bse.Day > 31)
                {
                    this._ErrorMessage = "日";
                    return false;
                }
                //第何
                if (bse.WeekNum < 0 || bse.WeekNum > 5)
                {
                    // Week-of-month number accepts 0 to 5, weekday 0 to 7 and pattern 0 to 20.
                    this._ErrorMessage = "第何";
                    return false;
                }
                //曜日
                if (bse.Week < 0 || bse.Week > 7)
                {
                    this._ErrorMessage = "曜日";
                    return false;
                }
                //パターン番号
                if (bse.PatternId < 0 || bse.PatternId > 20)
                {
                    this._ErrorMessage = "パターン番号";
                    return false;
                }
            }
            return true;
        }
        
        /// <summary>
        /// 特定日スケジュール情報のチェック
        /// </summary>
        /// <param name="CalendarTbl">特定日スケジュール情報</param>
        /// <returns></returns>
        public bool CheckCalendarData(List<T_CALENDAR> CalendarTbl)
        {
            // Visited in the same day, month, year key order as CheckYearData.
            foreach (T_CALENDAR bse in CalendarTbl.OrderBy(x => x.Year).OrderBy(x => x.Month).OrderBy(x => x.Day))
            {
                //グループ番号
                if (bse.GroupId < 1 || bse.GroupId > 1)
                {
                    // Every field here follows one rule: a value inside its range passes, and a
                    // value outside passes only if it is exactly 255; so GroupId 1 or 255 passes
                    // and 2 fails.
                    if (bse.GroupId != 255)
                    {
                        this._ErrorMessage = "グループ番号";
                        return false;
                    }
                }
                //優先度
                if (bse.Priority < 0 || bse.Priority > 6)
                {
                    if (bse.Priority != 255)
                    {
                        this._ErrorMessage = "優先度";
                        return false;
                    }
                }
                //年
                if (bse.Year < 0 || bse.Year > Const.YEAR_MAX)
                {
                    // 255 is accepted for the year whether or not it lies within 0 to
                    // Const.YEAR_MAX.
                    if (bse.Year != 255)
                    {
                        this._ErrorMessage = "年";
                        return false;
                    }
                }
                //月
                if (bse.Month < 0 || bse.Month > 12)
                {
                    if (bse.Month != 255)
                    {
                        this._ErrorMessage = "月";
                        return false;
                    }
                }
                //日
                if (bse.Day < 0 || bse.Day > 31)
                {
                    if (bse.Day != 255)
                    {
                        this._ErrorMessage = "日";
                        return false;
                    }
                }
                //第何
                if (bse.WeekNum < 0 || bse.WeekNum > 5)
                {
                    if (bse.WeekNum != 255)
                    {
                        this._ErrorMessage = "第何";
                        return false;
                    }
                }
                //曜日
                if (bse.Week < 0 || bse.Week > 7)
                {
                    if (bse.Week != 255)
                    {
                        this._ErrorMessage = "曜日";
                        return false;
                    }
                }
                //スケジュール種別
                if (bse.ScheduleType < 0 || bse.ScheduleType > 4)
                {
                    if (bse.ScheduleType != 255)
                    {
                        this._ErrorMessage = "スケジュール種別";
                        return false;
                    }
                }
                //祝日フラグ
                if (bse.HolidayFlag < 0 || bse.HolidayFlag > ProgramBase.MAX_CALENDAR_HOLIDAYFLAG)
                {
                    // The holiday-flag upper bound is ProgramBase.MAX_CALENDAR_HOLIDAYFLAG, so
                    // that constant sets the accepted range.
                    if (bse.HolidayFlag != 255)
                    {
                        this._ErrorMessage = "祝日フラグ";
                        return false;
                    }
                }
                //パターン番号
                if (bse.PatternId < 0 || bse.PatternId > 20)
                {
                    if (bse.PatternId != 255)
                    {
                        this._ErrorMessage = "パターン番号";
                        return false;
                    }
                }
            }
            // True when all rows pass or the list is empty.
            return true;
        }
    }
}
