/*
 * Moves the device's settings, schedules and voice message tables between the application's
 * database and a folder of fixed-layout binary .ATD files, in both directions. The *SetExport
 * methods read entities through the CDbTable_* and logic classes and let the private Write*
 * helpers lay out records in a MemoryStream. They then write a header carrying the byte sum of
 * that body, followed by the body. The *SetImport methods check the header of each file they read,
 * parse the body back into entities by offset, validate them with CInputCheckLogic and, when
 * asked, store them in the database. Record sizes, padding bytes and each header's identifier and
 * file number must match on the writing and reading sides.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.VisualBasic.FileIO;
using AT_1000.Database;
using AT_1000.Entities;

namespace AT_1000.Logic
{
    /// <summary>
    /// One instance keeps ErrorMessage, ErrorCode and ActionMode across calls, so a caller reads
    /// the error text from the same object right after the call that failed. The nested header
    /// classes, the Write* helpers and the parsing loops together fix the byte layout of the files
    /// built and read here, so a change on one side needs the same change on the other.
    /// </summary>
    class CDataAccess
    {
        // フォルダなし
        public const int ERROR_CODE_NO_FORDER = 1;

        /// <summary>
        /// Holds the last failure text. Nothing in the class clears it when a call starts, so it
        /// can still hold text from an earlier call. Read it right after a false result, or after
        /// SetOutouAtd and UpdateOgmAtd, which fill it when they reset a file while still returning
        /// true.
        /// </summary>
        private string _ErrorMessage = string.Empty;
        /// <summary>
        /// Only MessageSetImport assigns it, to ERROR_CODE_NO_FORDER when FileName has no OGM
        /// folder. No method resets it, so the value stays after later successful calls.
        /// </summary>
        private int _ErrorCode;

        private const uint TS500_LOG_SYS_START = 256u;
        private const uint TS500_LOG_SYS_RESTART = 512u;
        private const uint TS500_LOG_SYS_FIN = 768u;
        private const uint TS500_LOG_SYS_MODE_CHNG = 1024u;
        private const uint TS500_LOG_SYS_CALL_RESP_ST_OFF = 1280u;
        private const uint TS500_LOG_SYS_CALL_RESP_ST_ON = 1281u;
        private const uint TS500_LOG_SYS_TIMER_ST_OFF = 1536u;
        private const uint TS500_LOG_SYS_TIMER_ST_ON = 1537u;
        private const uint TS500_LOG_SYS_TIMER_PERIOD_ST_OFF = 1792u;
        private const uint TS500_LOG_SYS_TIMER_PERIOD_ST_ON = 1793u;
        private const uint TS500_LOG_SYS_CALL_RESP_FWD = 2048u;
        private const uint TS500_LOG_SYS_LAN_DISCONNECT = 2304u;
        private const uint TS500_LOG_SYS_LAN_CONNECT = 2305u;
        private const uint TS500_LOG_SYS_SERIAL_DISCONNECT = 4096u;
        private const uint TS500_LOG_SYS_SERIAL_CONNECT = 4097u;
        private const uint TS500_LOG_SYS_TIME_NTP = 4352u;
        private const uint TS500_LOG_SYS_TIME_NTP_NG = 4353u;
        private const uint TS500_LOG_SYS_TIME_CONTACT_30 = 4368u;
        private const uint TS500_LOG_SYS_TIME_CONTACT_10 = 4384u;
        private const uint TS500_LOG_SYS_TIME_USER = 4400u;
        private const uint TS500_LOG_SYS_NET_IP_CHNG = 4608u;
        private const uint TS500_LOG_SYS_NET_MASK_CHNG = 4609u;
        private const uint TS500_LOG_SYS_NET_GATEWAY_CHNG = 4610u;
        private const uint TS500_LOG_SYS_NET_PORT_CHNG = 4611u;
        private const uint TS500_LOG_SYS_MESSAGE_CHNG = 4864u;
        private const uint TS500_LOG_SYS_MESSAGE_CHNG_GROUP = 4865u;
        private const uint TS500_LOG_SYS_MESSAGE_OPE_REC = 5120u;
        private const uint TS500_LOG_SYS_MESSAGE_OPE_PLY = 5136u;
        private const uint TS500_LOG_SYS_MESSAGE_OPE_DEL_ALL = 5152u;
        private const uint TS500_LOG_SYS_MESSAGE_OPE_DEL_CH = 5153u;
        private const uint TS500_LOG_SYS_IMPORT_ALL = 5376u;
        private const uint TS500_LOG_SYS_IMPORT_SETTING = 5377u;
        private const uint TS500_LOG_SYS_IMPORT_SCHED = 5378u;
        private const uint TS500_LOG_SYS_IMPORT_MESSAGE = 5379u;
        private const uint TS500_LOG_SYS_IMPORT_MESSAGE_CH = 5380u;
        private const uint TS500_LOG_SYS_EXPORT_ALL = 5632u;
        private const uint TS500_LOG_SYS_EXPORT_SETTING_SCHED = 5633u;
        private const uint TS500_LOG_SYS_EXPORT_MESSAGE = 5634u;
        private const uint TS500_LOG_SYS_CALL_HIS_REGULAR = 5888u;
        private const uint TS500_LOG_SYS_CALL_HIS_EXTRA = 5889u;
        private const uint TS500_LOG_SYS_CALL_HIS_ALL = 5890u;
        private const uint TS500_LOG_SYS_CALL_HIS_DEL_REGULAR = 5920u;
        private const uint TS500_LOG_SYS_CALL_HIS_DEL_EXTRA = 5921u;
        private const uint TS500_LOG_SYS_CALL_HIS_DEL_ALL = 5922u;
        private const uint TS500_LOG_SYS_LOG = 6144u;
        private const uint TS500_LOG_SYS_VER = 6400u;
        private const uint TS500_LOG_SYS_INIT = 8192u;
        private const uint TS500_LOG_SYS_LINE_DISCONNECT = 8448u;
        private const uint TS500_LOG_SYS_CONTACT_CALL_RESP_OFF = 8704u;
        private const uint TS500_LOG_SYS_CONTACT_CALL_RESP_ON = 8705u;
        private const uint TS500_LOG_SYS_CALL_RESP_CNT_DEL = 8992u;
        private const uint TS500_LOG_SYS_BACK_UP = 9216u;
        private const uint TS500_LOG_SYS_TIME_RTC_WRITE_OK = 528704u;
        private const uint TS500_LOG_SYS_TIME_RTC_WRITE_NG = 528705u;
        private const uint TS500_LOG_SYS_TIME_RTC_READ_OK = 528720u;
        private const uint TS500_LOG_SYS_TIME_RTC_READ_NG = 528721u;
        private const uint TS500_LOG_SYS_VERSION = 528896u;
        private const uint TS500_LOG_SYS_ALM_LINE_JACK_NG = 100663552u;
        private const uint TS500_LOG_SYS_ALM_LINE_JACK_LINE1_NG = 100663553u;
        private const uint TS500_LOG_SYS_ALM_LINE_JACK_LINE32_NG = 100663602u;
        private const uint TS500_LOG_SYS_ALM_LINE_JACK_OK = 2248147200u;
        private const uint TS500_LOG_SYS_ALM_SHED_PERIOD_SHORT = 33554944u;
        private const uint TS500_LOG_SYS_ALM_SHED_PERIOD_OVER = 33554945u;
        private const uint TS500_LOG_SYS_ALM_SHED_OK = 2181038592u;
        private const uint TS500_LOG_SYS_ALM_LOG_PERIOD_SHORT = 33555200u;
        private const uint TS500_LOG_SYS_ALM_LOG_PERIOD_OVER = 33555201u;
        private const uint TS500_LOG_SYS_ALM_LOG_OK = 2181038848u;
        private const uint TS500_LOG_SYS_ALM_TIME_PERIOD_SHORT = 33555456u;
        private const uint TS500_LOG_SYS_ALM_TIME_PERIOD_OVER = 33555457u;
        private const uint TS500_LOG_SYS_ALM_TIME_OK = 2181039104u;
        private const uint TS500_LOG_SYS_ALM_LINE_USE_ERR = 33555712u;
        private const uint TS500_LOG_SYS_ALM_LINE_USE_OK = 2181039360u;
        private const uint TS500_LOG_SYS_ALM_LINE_NG = 100663808u;
        private const uint TS500_LOG_SYS_ALM_LINE1_NG = 100663809u;
        private const uint TS500_LOG_SYS_ALM_LINE8_NG = 100663816u;
        private const uint TS500_LOG_SYS_ALM_LINE_OK = 2248147456u;
        private const uint TS500_LOG_SYS_ALM_SPI_ERR = 16777472u;
        private const uint TS500_LOG_SYS_ALM_BACK_UP_ERR = 16777728u;
        private const uint TS500_LOG_SYS_ALM_BATTERY_NG = 16777984u;
        private const uint TS500_LOG_SYS_ALM_BATTERY_OK = 2164261632u;
        private const uint TS500_LOG_SYS_ALM_TEMP_NG = 16778240u;
        private const uint TS500_LOG_SYS_ALM_TEMP_OK = 2164261888u;
        private const uint TS500_LOG_SYS_ALM_TEMP_ERR = 16778241u;

        /// <summary>
        /// 外部からエラーメッセージを取得します
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public string ErrorMessage
        {
            get { return _ErrorMessage; }
        }

        /// <summary>
        /// 外部からエラー番号を取得します
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public int ErrorCode
        {
            get { return _ErrorCode; }
        }


        /// <summary>
        /// Passed to CCommonLogic.GetMessageId when MessageSetImport maps an imported channel to
        /// its message row. It keeps its default ActionMode value until a caller sets the property,
        /// so set it before importing messages.
        /// </summary>
        private AT_1000.Base.ActionMode _ActMode;

        /// <summary>
        /// Action Mode
        /// </summary>
        /// <value></value>
        /// <returns></returns>
        /// <remarks></remarks>
        public AT_1000.Base.ActionMode ActionMode
        {
            get { return _ActMode; }
            set { _ActMode = value; }
        }

        /// <summary>
        /// SET.ATD、PCS.ATD作成処理を行います
        /// </summary>
        /// <returns>True:正常終了し、ファイル作成が完了しました。  False:異常終了しました。</returns>
        /// <remarks></remarks>
        public bool InitSetExport(string FileName, bool TempConnect = false)
        {
            // Builds SET.ATD and PCS.ATD in the SET subfolder of FileName from the database. The
            // four reads (initial selection, settings, line groups, call transfers) run in that
            // order with TempConnect, each only after the previous one succeeded. Any failure ends
            // the method with false before a file is opened. SET.ATD is written first with the
            // 16-byte simple header. PCS.ATD follows with the 48-byte header carrying identifier
            // 0x00 and file number 0x01, the pair InitSetImport expects.
            bool _Ret = true;
            string SPath = Path.Combine(FileName, "SET", "SET.ATD");
            string PPath = Path.Combine(FileName, "SET", "PCS.ATD");
            AT_1000.Base.stInitSelect stInitSelect = new AT_1000.Base.stInitSelect();
            AT_1000.Base.stSetting stSetVal = new AT_1000.Base.stSetting();
            List<AT_1000.Entities.T_SETTING> SetTbl = new List<AT_1000.Entities.T_SETTING>();
            List<AT_1000.Entities.T_LINEGROUP> LineGrpTbl = new List<AT_1000.Entities.T_LINEGROUP>();
            List<AT_1000.Entities.T_GROUP> GrpTbl = new List<AT_1000.Entities.T_GROUP>();
            List<AT_1000.Entities.T_CALLTRANSFER> CallTranTbl = new List<AT_1000.Entities.T_CALLTRANSFER>();

            AT_1000.Database.CDbTable_Setting DbSet = new CDbTable_Setting();
            CSettingLogic SetLog = new CSettingLogic();
            CDbTable_LineGroup DbLg = new CDbTable_LineGroup();
            CDbTable_CallTransfer DbCt = new CDbTable_CallTransfer();

            // データ取得
            _Ret = SetLog.ReadInitSelect(ref stInitSelect, TempConnect);
            if (_Ret)
            {
                _Ret = SetLog.ReadSetting(ref stSetVal, TempConnect);
            }
            else
            {
                this._ErrorMessage = "初期選択読み込み中にエラー発生しました。";
                return false;
            }
            if (_Ret)
            {
                _Ret = DbLg.ReadLineGroupTbl(ref LineGrpTbl, TempConnect);
            }
            else
            {
                this._ErrorMessage = "回線グループ設定読み込み中にエラー発生しました。";
                return false;
            }
            if (_Ret)
            {
                _Ret = DbCt.ReadCallTransferTbl(ref CallTranTbl, TempConnect);
            }
            else
            {
                this._ErrorMessage = "呼出先設定読み込み中にエラー発生しました。";
                return false;
            }

            // File.Open with FileMode.Create creates the file but not a missing folder, so the SET
            // subfolder is made first. An existing folder is left as it is, together with any
            // other files in it.
            if (!FileSystem.DirectoryExists(Path.Combine(FileName, "SET")))
            {
                FileSystem.CreateDirectory(Path.Combine(FileName, "SET"));
            }

            // データ格納
            if (_Ret)
            {
                // SET.ATDの作成
                try
                {
                    // The body is built in memory first because the header in front of it needs
                    // the body's byte sum. FileMode.Create truncates an existing SET.ATD as soon
                    // as the stream opens. A failure while building therefore leaves an empty or
                    // partial file, which the catch below deletes.
                    using (MemoryStream ms = new MemoryStream())
                    using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("utf-8")))
                    using (FileStream fs = File.Open(SPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        this.WriteSetting(bw, stInitSelect, stSetVal, LineGrpTbl, CallTranTbl);
                        bw.Flush();

                        // GetBuffer returns the stream's whole internal array without copying, and
                        // that array can be longer than ms.Length. The unused tail is zero and
                        // does not change the sum, while the body write below copies only
                        // ms.Length bytes. The sum in the header therefore matches the body on
                        // disk; ToArray would give the same sum at the cost of a copy.
                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        byte[] bh = SimpleHeaderInfo.MakeHeader(this.MakeSum(ms.GetBuffer()));
                        fs.Write(bh, 0, SimpleHeaderInfo.HEADER_SIZE);
                        fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                    }
                }
                catch (Exception ex)
                {
                    // A failure while deleting is swallowed, so ErrorMessage reports the exception
                    // that stopped the write and not the cleanup.
                    try { if (FileSystem.FileExists(SPath)) { FileSystem.DeleteFile(SPath); } }
                    catch (Exception) { }
                    this._ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（設定1）{0}", ex.Message);
                    return false;
                }
            }
            // PCS.ATD is written only after SET.ATD succeeded. A failure here deletes PCS.ATD but
            // leaves the new SET.ATD in place, so the folder can then hold a fresh SET.ATD without
            // a matching PCS.ATD.
            if (_Ret)
            {
                //PCS.ATDの作成
                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("utf-8")))
                    using (FileStream fs = File.Open(PPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        this.WriteSetting2(bw, stInitSelect, stSetVal, LineGrpTbl, CallTranTbl);
                        bw.Flush();

                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        ushort sum = this.MakeSum(ms.GetBuffer());
                        // Unlike SET.ATD, PCS.ATD stores the body length, the version bytes and a
                        // BCD timestamp of the current time in its header. InitSetImport compares
                        // the stored length and sum with the body it reads back.
                        byte[] bh = HeaderInfo.MakeHeader(System.DateTime.Now, 0x00, 0x01, (uint)ms.Length, sum);
                        fs.Write(bh, 0, HeaderInfo.HEADER_SIZE);
                        fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                    }
                }
                catch (Exception ex)
                {
                    try { if (FileSystem.FileExists(PPath)) { FileSystem.DeleteFile(PPath); } }
                    catch (Exception) { }
                    this._ErrorMessage = string.Format("初期設定書き込み中にエラーが発生しました。（設定2）{0}", ex.Message);
                    return false;
                }
            }
            // Reaching this point means all four reads succeeded and both files were written;
            // every earlier failure has already returned false.
            return _Ret;
        }

        /// <summary>
        /// スケジュール書き込みを行います
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool ScheduleSetExport(string FileName, bool TempConnect = false)
        {
            // Regenerates calendars through CScheduleEditLogic, then writes the TIM subfolder in
            // this order: SCH.ATD and STP.ATD for group 1, one Snn.ATD per group, YSC.ATD, DPA.ATD
            // and HLD.ATD. The first file that fails is deleted (for the Snn step, all Snn files)
            // and the method returns false; files written before it stay. Every header uses
            // identifier 0x01, with file numbers 0x00, 0x01, 0x04, 0x02, 0x05 and 0x03 in that
            // order. ScheduleSetImport checks the numbers for the Snn, YSC, DPA and HLD files.
            bool _Ret = true;
            string SSPath = string.Empty;
            string STPath = string.Empty;
            string SHPath = string.Empty;
            string SYPath = string.Empty;
            string SDPath = string.Empty;
            List<AT_1000.Entities.T_CALENDAR> CalendarTbl = new List<AT_1000.Entities.T_CALENDAR>();
            List<AT_1000.Entities.T_DAYSTEP> DayStepTbl = new List<AT_1000.Entities.T_DAYSTEP>();
            List<AT_1000.Entities.T_DAYPATTERN> DayPatternTbl = new List<AT_1000.Entities.T_DAYPATTERN>();
            List<AT_1000.Entities.T_HOLIDAY> HolidayTbl = new List<AT_1000.Entities.T_HOLIDAY>();
            List<AT_1000.Entities.T_YEAR> YearTbl = new List<AT_1000.Entities.T_YEAR>();
            List<AT_1000.Entities.T_MESSAGE> MesTbl = new List<AT_1000.Entities.T_MESSAGE>();
            List<AT_1000.Entities.T_SETTING> SetTbl = new List<AT_1000.Entities.T_SETTING>();


            AT_1000.Database.CDbTable_Calendar DbCal = new CDbTable_Calendar();
            AT_1000.Database.CDbTable_DayStep DbDS = new CDbTable_DayStep();
            AT_1000.Database.CDbTable_DayPattern DbDP = new CDbTable_DayPattern();
            AT_1000.Database.CDbTable_Holiday DbHld = new CDbTable_Holiday();
            AT_1000.Database.CDbTable_Year DbYr = new CDbTable_Year();
            AT_1000.Database.CDbTable_Message DbMes = new CDbTable_Message();
            AT_1000.Database.CDbTable_Setting DbSet = new CDbTable_Setting();

            // データ取得

            if (_Ret)
            {
                // The reads run in order, each only when the one before succeeded, and each gets
                // TempConnect so it uses the same connection mode as the rest of the export.
                _Ret = DbDP.ReadDayPatternTbl(ref DayPatternTbl, TempConnect);
            }
            if (_Ret)
            {
                _Ret = DbHld.ReadHolidayTbl(ref HolidayTbl, TempConnect);
            }
            if (_Ret)
            {
                _Ret = DbYr.ReadYearTbl(ref YearTbl, TempConnect);
            }
            if (_Ret)
            {
                _Ret = DbMes.ReadMessageTbl(ref MesTbl, TempConnect);
            }
            if (_Ret)
            {
                // Reads the Base/HolidayInLieu system setting. WriteHoliday takes
                // SetTbl[0].KeyValue as the first byte of HLD.ATD, so this read has to yield a
                // row, or writing HLD.ATD fails and the method returns false at that step.
                _Ret = DbSet.ReadSystemSetting(ref SetTbl, "Base", "HolidayInLieu", TempConnect);
            }

            CScheduleEditLogic ScheduleLogic = new CScheduleEditLogic();
            DateTime sDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
            // The range runs from day 1 of the current month to the last day of the month 120
            // months later, which is 121 whole months. For a run in month M, AddYears(10) gives
            // day 1 of M ten years on. AddMonths(1) then moves to day 1 of the following month,
            // and AddDays(-1) steps back to the last day of month M + 120.
            DateTime eDate = sDate.AddYears(10).AddMonths(1).AddDays(-1);
            // Holiday rows for the whole range are fetched once and handed to every
            // CreateCalendars call in the loop below, so each group's calendar uses the same
            // holidays.
            List<T_CALENDAR> list = ScheduleLogic.GetHolidays(sDate, eDate, TempConnect);
            // Calendars are regenerated for group 1, which SCH.ATD holds, and for groups whose day
            // patterns include one with UseFlag 1. The calendar table is read only afterwards, so
            // the files get the regenerated rows.
            for (int idx = 1; idx <= AT_1000.Base.ProgramBase.MAX_GROUP_COUNT; idx++)
            {
                if (idx == 1 || DayPatternTbl.Any(x => x.GroupId == idx && x.UseFlag == 1))
                {
                    ScheduleLogic.CreateCalendars(idx, sDate, list, TempConnect);
                }
            }
            _Ret = DbCal.ReadCalendarTbl(ref CalendarTbl, TempConnect);
            if (_Ret)
            {
                _Ret = DbDS.ReadDayStepTbl(ref DayStepTbl, TempConnect);
            }

            // As with SET in InitSetExport, the TIM subfolder must exist before the
            // FileMode.Create opens below, which would otherwise fail for every file.
            if (!FileSystem.DirectoryExists(Path.Combine(FileName, "TIM")))
            {
                FileSystem.CreateDirectory(Path.Combine(FileName, "TIM"));
            }

            // スケジュール年間設定ファイル作成
            if (_Ret)
            {
                try
                {
                    SSPath = Path.Combine(FileName, "TIM", "SCH.ATD");
                    // The writer's encoding matters only for string and char writes. Every write
                    // made by the helpers here is a byte, byte array, short or int, so UTF-8 here
                    // and Shift_JIS for the other files produce the same bytes. Names are encoded
                    // to Shift_JIS explicitly before they are written.
                    using (MemoryStream ms = new MemoryStream())
                    using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("utf-8")))
                    using (FileStream fs = File.Open(SSPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {

                        // SCH.ATD holds only group 1. WriteDayPatternCount needs at least one
                        // calendar row for that group (regenerated above), because it reads the
                        // first and last rows without a null check.
                        this.WriteDayPatternCount(bw, DayStepTbl, CalendarTbl, 1);
                        // Body of SCH.ATD: the first and last calendar date of group 1 and its
                        // per-pattern step counts from WriteDayPatternCount, then one pattern ID
                        // byte per calendar day from WriteTimer.
                        this.WriteTimer(bw, CalendarTbl, 1);
                        bw.Flush();

                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        ushort sum = this.MakeSum(ms.GetBuffer());
                        byte[] bh = HeaderInfo.MakeHeader(System.DateTime.Now, 0x01, 0x00, (uint)ms.Length, sum);
                        fs.Write(bh, 0, HeaderInfo.HEADER_SIZE);
                        fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // The path is rebuilt from the same parts as above, so the delete targets
                        // the SCH.ATD that was opened and truncated.
                        SSPath = Path.Combine(FileName, "TIM", "SCH.ATD");
                        if (FileSystem.FileExists(SSPath)) { FileSystem.DeleteFile(SSPath); }
                    }
                    catch (Exception) { }
                    this._ErrorMessage = string.Format("スケジュール設定書き込み中にエラーが発生しました。（年間タイマー）{0}", ex.Message);
                    return false;
                }
            }
            // スケジュール日課ステップファイル作成
            if (_Ret)
            {
                try
                {
                    STPath = Path.Combine(FileName, "TIM", "STP.ATD");
                    using (MemoryStream ms = new MemoryStream())
                    using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("utf-8")))
                    using (FileStream fs = File.Open(STPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        // Body of STP.ATD: the message use flags, then group 1's step table. With
                        // step counts in range, both parts have a fixed size set by the maximum
                        // constants, so the file length does not depend on the data.
                        this.WriteMessageEnable(bw, MesTbl);
                        this.WriteStepInfo(bw, DayStepTbl, 1);
                        bw.Flush();

                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        ushort sum = this.MakeSum(ms.GetBuffer());
                        // STP.ATD header: identifier 0x01, file number 0x01. No import in this
                        // class parses SCH.ATD or STP.ATD, so their layout is checked nowhere in
                        // this class.
                        byte[] bh = HeaderInfo.MakeHeader(System.DateTime.Now, 0x01, 0x01, (uint)ms.Length, sum);
                        fs.Write(bh, 0, HeaderInfo.HEADER_SIZE);
                        fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (FileSystem.FileExists(STPath)) { FileSystem.DeleteFile(STPath); }
                    }
                    catch (Exception) { }
                    this._ErrorMessage = string.Format("スケジュール設定書き込み中にエラーが発生しました。（年間タイマー）{0}", ex.Message);
                    return false;
                }
            }

            // スケジューラファイル作成
            if (_Ret)
            {
                try
                {
                    // One file per group ID from 1 to MAX_GROUP_COUNT, named S plus the ID in two
                    // digits, for example S03.ATD for group 3. A group without calendar rows or
                    // steps still gets a file, holding zero flags and only 0xff filler records,
                    // because ScheduleSetImport opens the file of every group.
                    for (int idx = 1; idx <= AT_1000.Base.ProgramBase.MAX_GROUP_COUNT; idx++)
                    {
                        SSPath = Path.Combine(FileName, "TIM", string.Format("{0}{1:D2}{2}", "S", idx, ".ATD"));
                        using (MemoryStream ms = new MemoryStream())
                        using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("utf-8")))
                        using (FileStream fs = File.Open(SSPath, FileMode.Create, FileAccess.Write, FileShare.None))
                        {
                            // Body order: 20 pattern-use flags and the calendar records from
                            // WriteSchedule, then the step records from WriteDayStep.
                            // ScheduleSetImport depends on this order, since it skips the flags
                            // and switches from calendar to step parsing at a fixed offset.
                            this.WriteSchedule(bw, CalendarTbl, idx);
                            this.WriteDayStep(bw, DayStepTbl, idx);
                            bw.Flush();

                            ms.Seek(0, System.IO.SeekOrigin.Begin);
                            ushort sum = this.MakeSum(ms.GetBuffer());
                            // All Snn files share identifier 0x01 and file number 0x04. Only the
                            // file name and the group ID byte inside each record tell the groups
                            // apart.
                            byte[] bh = HeaderInfo.MakeHeader(System.DateTime.Now, 0x01, 0x04, (uint)ms.Length, sum);
                            fs.Write(bh, 0, HeaderInfo.HEADER_SIZE);
                            fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                        }
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        // Every S01 to Snn file is deleted, including those of groups written
                        // before the failing one. A failed run therefore does not leave new files
                        // for some groups next to old ones for others, unless a delete itself
                        // fails; those errors are swallowed.
                        for (int idx = 1; idx <= AT_1000.Base.ProgramBase.MAX_GROUP_COUNT; idx++)
                        {
                            SSPath = Path.Combine(FileName, "TIM", string.Format("{0}{1:D2}{2}", "S", idx, ".ATD"));
                            if (FileSystem.FileExists(SSPath)) { FileSystem.DeleteFile(SSPath); }
                        }
                    }
                    catch (Exception) { }
                    this._ErrorMessage = string.Format("スケジュール設定書き込み中にエラーが発生しました。（スケジュール）{0}", ex.Message);
                    return false;
                }
            }

            // 年間スケジュールファイル作成
            if (_Ret)
            {
                try
                {
                    SYPath = Path.Combine(FileName, "TIM", "YSC.ATD");
                    using (MemoryStream ms = new MemoryStream())
                    using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("Shift_JIS")))
                    using (FileStream fs = File.Open(SYPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        // YSC.ATD holds the year schedule rows of every group in one file, sorted
                        // inside WriteYear.
                        this.WriteYear(bw, YearTbl);
                        bw.Flush();

                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        ushort sum = this.MakeSum(ms.GetBuffer());
                        byte[] bh = HeaderInfo.MakeHeader(System.DateTime.Now, 0x01, 0x02, (uint)ms.Length, sum);
                        fs.Write(bh, 0, HeaderInfo.HEADER_SIZE);
                        fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (FileSystem.FileExists(SYPath)) { FileSystem.DeleteFile(SYPath); }
                    }
                    catch (Exception) { }
                    this._ErrorMessage = string.Format("スケジュール設定書き込み中にエラーが発生しました。（年間スケジュール）{0}", ex.Message);
                    return false;
                }
            }

            // 日課パターンファイル作成
            if (_Ret)
            {
                try
                {
                    SDPath = Path.Combine(FileName, "TIM", "DPA.ATD");
                    using (MemoryStream ms = new MemoryStream())
                    using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("Shift_JIS")))
                    using (FileStream fs = File.Open(SDPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        // DPA.ATD likewise holds every pattern of every group in one file, not
                        // only group 1's.
                        this.WriteDayPattern(bw, DayPatternTbl);
                        bw.Flush();

                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        ushort sum = this.MakeSum(ms.GetBuffer());
                        byte[] bh = HeaderInfo.MakeHeader(System.DateTime.Now, 0x01, 0x05, (uint)ms.Length, sum);
                        fs.Write(bh, 0, HeaderInfo.HEADER_SIZE);
                        fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (FileSystem.FileExists(SDPath)) { FileSystem.DeleteFile(SDPath); }
                    }
                    catch (Exception) { }
                    this._ErrorMessage = string.Format("スケジュール設定書き込み中にエラーが発生しました。（日課パターン）{0}", ex.Message);
                    return false;
                }
            }

            // 祝日ファイル作成
            if (_Ret)
            {
                try
                {
                    SHPath = Path.Combine(FileName, "TIM", "HLD.ATD");
                    using (MemoryStream ms = new MemoryStream())
                    using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("Shift_JIS")))
                    using (FileStream fs = File.Open(SHPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        // The first body byte of HLD.ATD is the holiday-in-lieu flag, ahead of the
                        // holiday records. ScheduleSetImport reads it into TmpValue before parsing
                        // records, so the two must stay in this order.
                        this.WriteHoliday(bw, HolidayTbl, SetTbl);
                        bw.Flush();

                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        ushort sum = this.MakeSum(ms.GetBuffer());
                        byte[] bh = HeaderInfo.MakeHeader(System.DateTime.Now, 0x01, 0x03, (uint)ms.Length, sum);
                        fs.Write(bh, 0, HeaderInfo.HEADER_SIZE);
                        fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (FileSystem.FileExists(SHPath)) { FileSystem.DeleteFile(SHPath); }
                    }
                    catch (Exception) { }
                    this._ErrorMessage = string.Format("スケジュール設定書き込み中にエラーが発生しました。（祝日）{0}", ex.Message);
                    return false;
                }
            }

            return _Ret;
        }

        /// <summary>
        /// メッセージファイル作成
        /// </summary>
        /// <remarks></remarks>
        public bool MessageSetExport(string FileName,List<AT_1000.Entities.T_MESSAGE> MesTbl, List<AT_1000.Base.stExportMes> MesCheck,int MesCnt,bool UsbMode)
        {
            // Writes MSG.ATD in the OGM subfolder with identifier 0x04 and file number 0x00, the
            // pair MessageSetImport checks. Through WriteMessage it also copies the wave files of
            // the checked channels into OGM. On failure the whole OGM folder is deleted with all
            // its contents, including wave files copied earlier, and the method returns false.
            bool _Ret = true;
            bool ExpAll = false;
            string MPath = Path.Combine(FileName, "OGM", "MSG.ATD");
            string OpPath = Path.Combine(FileName, "OUTOU.ATD");

            AT_1000.Database.CDbTable_Message DbMes = new CDbTable_Message();

            //全チャンネル選択時の処理
            if (MesCheck.Count(x => x.MesCheck) == MesCnt)
            {
                // ExpAll is set when the number of checked entries equals MesCnt, for example 5
                // checked with MesCnt 5; with MesCnt 0 and nothing checked it is set too. It
                // changes the output only in UsbMode, because with UsbMode false WriteMessage's
                // last branch writes the same records as the ExpAll branch.
                ExpAll = true;
            }

            if (!FileSystem.DirectoryExists(Path.Combine(FileName, "OGM")))
            {
                FileSystem.CreateDirectory(Path.Combine(FileName, "OGM"));
            }

            // メッセージIDファイル作成
            if (_Ret)
            {
                try
                {
                    using (MemoryStream ms = new MemoryStream())
                    using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("Shift_JIS")))
                    using (FileStream fs = File.Open(MPath, FileMode.Create, FileAccess.Write, FileShare.None))
                    {
                        // WriteMessage copies wave files after writing the records, so a failure
                        // while copying also lands in the catch below and removes MSG.ATD together
                        // with the rest of the OGM folder.
                        this.WriteMessage(bw, MesTbl, MesCheck, FileName, ExpAll, UsbMode);
                        bw.Flush();

                        ms.Seek(0, System.IO.SeekOrigin.Begin);
                        ushort sum = this.MakeSum(ms.GetBuffer());
                        byte[] bh = HeaderInfo.MakeHeader(System.DateTime.Now, 0x04, 0x00, (uint)ms.Length, sum);
                        fs.Write(bh, 0, HeaderInfo.HEADER_SIZE);
                        fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
                    }
                }
                catch (Exception ex)
                {
                    try
                    {
                        if (FileSystem.DirectoryExists(Path.Combine(FileName, "OGM")))
                        { FileSystem.DeleteDirectory(Path.Combine(FileName, "OGM"), DeleteDirectoryOption.DeleteAllContents); }
                    }
                    catch (Exception) { }
                    this._ErrorMessage = string.Format("メッセージ設定書き込み中にエラーが発生しました。（メッセージ）{0}", ex.Message);
                    return false;
                }
            }

            return _Ret;
        }

        /// <summary>
        /// OUTOU.ATD上書き
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="MesCheck"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool SetOutouAtd(string FileName, List<AT_1000.Entities.T_MESSAGE> MesTbl, bool MesCheck)
        {
            // Patches OUTOU.ATD in FileName through UpdateOutouAtd. When that fails, the file is
            // deleted, the template from the application's SYS folder is copied in its place and
            // the patch is applied again. ErrorMessage records the reset, but the result is true
            // on every path that returns.
            bool _Ret = true;
            string SrcOutou = Path.Combine(System.Windows.Forms.Application.StartupPath, "SYS", "OUTOU.ATD");
            string OutOu = Path.Combine(FileName, "OUTOU.ATD");

            try
            {
                UpdateOutouAtd(OutOu, MesTbl, MesCheck);
            }
            catch (Exception e)
            {
                try
                {
                    this.DeleteFileSave(OutOu);
                }
                catch (Exception) { }
                finally
                {
                    // Overwrite is true, so the template lands even when the delete above failed.
                    // This copy and the repeated patch run in a finally block inside the catch, so
                    // an exception from either leaves the method instead of being turned into a
                    // result.
                    FileSystem.CopyFile(SrcOutou, OutOu, true);
                    UpdateOutouAtd(OutOu, MesTbl, MesCheck);
                }
                this._ErrorMessage = string.Format("応答動作に必要な項目書き込み中にエラーが発生したので初期化します。{0}", e.Message);
            }

            return _Ret;
        }

        private void UpdateOutouAtd(string OutouFileName, List<AT_1000.Entities.T_MESSAGE> MesTbl, bool MesCheck)
        {
            // Reads the file and checks its simple header against the body's sum, then copies the
            // body into memory. It zeroes the bytes at body offsets 0x00, 0x02 and 0x0E and, when
            // MesCheck is set, writes per-message values from 0x04 and 0x18. Then it writes a new
            // header with the new sum and the body back over the file from its start. Offsets
            // count from the start of the body, because the header is not copied into ms.
            using (MemoryStream ms = new MemoryStream())
            using (BinaryWriter bw = new BinaryWriter(ms, Encoding.GetEncoding("utf-8")))
            using (FileStream fs = File.Open(OutouFileName, FileMode.Open, FileAccess.ReadWrite, FileShare.None))
            using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("utf-8")))
            {
                byte[] head = new byte[SimpleHeaderInfo.HEADER_SIZE];

                if (fs.Read(head, 0, SimpleHeaderInfo.HEADER_SIZE) != SimpleHeaderInfo.HEADER_SIZE)
                    throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");

                // ReadBytes stops at the end of the stream, so asking for fs.Length bytes after
                // the 16 header bytes returns just the body, 16 bytes shorter than the file.
                byte[] buf = br.ReadBytes((int)fs.Length);
                ushort sum = this.MakeSum(buf);

                // Throws when the product code or the stored sum does not match; SetOutouAtd
                // treats that like any other failure and restores the template.
                SimpleHeaderInfo.CheckHeader(head, sum);
                bw.Write(buf);
                //　応答時間書き込み
                bw.Seek(0x00, System.IO.SeekOrigin.Begin);
                // Zero goes to these three body offsets every time, whatever MesCheck is. All
                // other bytes keep the values read from the file unless the MesCheck block below
                // overwrites them.
                bw.Write((byte)0x00);

                //　再試行回数書き込み
                bw.Seek(0x02, System.IO.SeekOrigin.Begin);
                bw.Write((byte)0x00);

                //　録音時間書き込み
                bw.Seek(0x0E, System.IO.SeekOrigin.Begin);
                bw.Write((byte)0x00);

                if (MesCheck)
                {

                    bw.Seek(0x04, System.IO.SeekOrigin.Begin);
                    // One TelRecord byte per row with MessageId above 0, in MesTbl's list order.
                    // Byte 0x04 + k goes to the k-th such row, which is message k + 1 only when
                    // the list is sorted by ID without gaps. MessageSetImport reads buf[4 + Idx]
                    // back as message Idx + 1.
                    foreach (AT_1000.Entities.T_MESSAGE OutouTel in MesTbl.Where(x => x.MessageId > 0))
                    {  //　ダイアルイン録音時間
                        bw.Write((byte)OutouTel.TelRecord);
                    }

                    bw.Seek(0x18, System.IO.SeekOrigin.Begin);
                    foreach (AT_1000.Entities.T_MESSAGE OutouMes in MesTbl.Where(x => x.MessageId > 0))
                    {  //　メッセージ長入力
                        int MesLeng = 0;
                        // RecordLength becomes whole 1024-byte units, rounded up. For example,
                        // 2500 is 2 with remainder 452, so 3; 2048 gives exactly 2; 0 gives 0.
                        // MesLeng is an int, so each value takes four little-endian bytes, one
                        // after another from 0x18.
                        if (OutouMes.RecordLength % 1024 > 0)
                            MesLeng = (int)OutouMes.RecordLength / 1024 + 1;
                        else
                            MesLeng = (int)OutouMes.RecordLength / 1024;
                        bw.Write(MesLeng);
                    }
                }

                bw.Flush();
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                // The file is rewritten from its start without being truncated. The new content is
                // never shorter than the old, because ms started as a full copy of the body and
                // the header size is fixed.
                fs.Seek(0, System.IO.SeekOrigin.Begin);
                sum = this.MakeSum(ms.GetBuffer());
                // The sum is taken after patching, so the rewritten header matches the patched
                // body and the next CheckHeader on this file passes.
                byte[] bh = SimpleHeaderInfo.MakeHeader(sum);
                fs.Write(bh, 0, SimpleHeaderInfo.HEADER_SIZE);
                fs.Write(ms.GetBuffer(), 0, (int)ms.Length);
            }
        }

        /// <summary>
        /// OGM.DAT上書き
        /// </summary>
        /// <param name="FileName"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool UpdateOgmAtd(string FileName)
        {
            // Makes sure OGM.DAT in the VOC subfolder of FileName exists and is valid. An existing
            // file is kept only when its 48-byte header matches identifier 0x03, file number 0x00,
            // the body length and sum, and the version bytes of ProgramBase.TIMESTAMP_VERSION. A
            // missing or failing file is replaced by the template from the application's VOC
            // folder. The result is true on every path that returns.
            bool _Ret = true;
            string SrcOgmAtd = Path.Combine(System.Windows.Forms.Application.StartupPath, "VOC", "OGM.DAT");
            string OutOgmAtd = Path.Combine(FileName, "VOC", "OGM.DAT");
            try
            {
                bool NewFile = false;
                // 初回起動
                if (!FileSystem.FileExists(OutOgmAtd)) { NewFile = true; }

                if (!NewFile)
                {
                    try
                    {
                        using (FileStream fs = File.Open(OutOgmAtd, FileMode.Open, FileAccess.Read, FileShare.Read))
                        using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("utf-8")))
                        {
                            byte[] head = new byte[HeaderInfo.HEADER_SIZE];

                            if (fs.Read(head, 0, HeaderInfo.HEADER_SIZE) != HeaderInfo.HEADER_SIZE)
                                throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");

                            byte[] buf = br.ReadBytes((int)fs.Length);
                            ushort sum = this.MakeSum(buf);
                            // VerCheck is true here, unlike in the .ATD imports, so a file whose
                            // version bytes differ from TIMESTAMP_VERSION counts as invalid and is
                            // replaced.
                            HeaderInfo.CheckHeader(head, (uint)buf.Length, sum, 0x03, 0x00, true, AT_1000.Base.ProgramBase.TIMESTAMP_VERSION);

                        }
                    }
                    catch (Exception)
                    {
                        // Any read or check failure marks the file for replacement, and
                        // DeleteFileSave removes it before the copy. If that delete throws, the
                        // outer catch deletes and copies once more, in a finally block whose own
                        // failure leaves the method.
                        NewFile = true;
                        this.DeleteFileSave(OutOgmAtd);
                    }
                }
                if (NewFile)
                {
                    FileSystem.CopyFile(SrcOgmAtd, OutOgmAtd, true);
                }
            }
            catch (Exception e)
            {
                try
                {
                    this.DeleteFileSave(OutOgmAtd);
                }
                catch (Exception) { }
                finally
                {
                    FileSystem.CopyFile(SrcOgmAtd, OutOgmAtd, true);
                }
                this._ErrorMessage = string.Format("タイムスタンプファイル書き込み中にエラーが発生したので初期化します。{0}", e.Message);
            }

            return _Ret;
        }

        /// <summary>
        /// システムファイル作成
        /// </summary>
        /// <remarks></remarks>
        public bool ExportSystemFile(string FileName)
        {
            // Copies a fixed list of system files from the application's SYS folder into FileName
            // under the same relative paths, but only files not already there; existing ones are
            // left untouched, attributes included. New copies are marked hidden and system.
            // Copying the FS_META entry also makes the FS_META folder read-only and hidden. The
            // first failure returns false, so files later in the list are not copied.
            bool _Ret = true;
            string SSPath = string.Empty;
            string KPath = string.Empty;

            string[] SystemFile = new string[]{
                 Path.Combine("FS_META", "TKFSMETA.DAT"),
                 "BAK.ATD",
                 "CENTE_FS.PWC",
                 "INFO.ATD",
                 "INIT.BIN",
                 "SYS.ATD",
            };
            foreach (string sFile in SystemFile)
            {
                try
                {
                    // Source and target share the relative path; for example, the FS_META entry is
                    // TKFSMETA.DAT inside an FS_META folder under both the SYS folder and
                    // FileName.
                    SSPath = Path.Combine(System.Windows.Forms.Application.StartupPath, "SYS", sFile);
                    KPath = Path.Combine(FileName, sFile);

                    if (!FileSystem.FileExists(KPath))
                    {
                        FileSystem.CopyFile(SSPath, KPath, true);
                        // The comparison builds the entry with the same Path.Combine as the list
                        // above, so it matches with the platform's own separator.
                        if (sFile == Path.Combine("FS_META", "TKFSMETA.DAT"))
                        {
                            DirectoryInfo di = new DirectoryInfo(Path.Combine(FileName, "FS_META"));
                            di.Attributes |= FileAttributes.ReadOnly;
                            di.Attributes |= FileAttributes.Hidden;
                        }
                        // Hidden and System are added to the attributes the copy already has; no
                        // attribute is removed.
                        FileInfo fi = new System.IO.FileInfo(KPath);
                        fi.Attributes |= System.IO.FileAttributes.Hidden;
                        fi.Attributes |= System.IO.FileAttributes.System;
                    }
                }
                catch (Exception e)
                {
                    this._ErrorMessage = string.Format("システムファイル書き込み中にエラーが発生しました。{0}({1})", e.Message, FileName);
                    return false;
                }
            }
            return _Ret;
        }


        /// <summary>
        /// SET.ATD、PCS.ATDの読み込み処理を行います
        /// </summary>
        /// <returns>True:正常終了し、ファイル作成が完了しました。  False:異常終了しました。</returns>
        /// <remarks></remarks>
        public bool InitSetImport(string FileName, bool AllCheck)
        {
            // Parses into throwaway lists and structs with DbUp true and UsbMode false. The caller
            // sees only the bool and ErrorMessage, while the parsed values go to the database.
            List<AT_1000.Entities.T_GROUP> GrpTbl = new List<AT_1000.Entities.T_GROUP>();
            List<AT_1000.Entities.T_LINEGROUP> LineGrpTbl = new List<AT_1000.Entities.T_LINEGROUP>();
            List<AT_1000.Entities.T_CALLTRANSFER> CallTranTbl = new List<AT_1000.Entities.T_CALLTRANSFER>();

            AT_1000.Base.stInitSelect stInitSelect = new AT_1000.Base.stInitSelect();
            AT_1000.Base.stSetting stSetVal = new AT_1000.Base.stSetting();

            return InitSetImport(FileName, true, ref stSetVal, ref stInitSelect, ref LineGrpTbl,
                                      ref GrpTbl, ref CallTranTbl, AllCheck, false);
        }

        /// <summary>
        /// SET.ATD、PCS.ATDの読み込み処理を行います
        /// </summary>
        /// <returns>True:正常終了し、ファイル作成が完了しました。  False:異常終了しました。</returns>
        /// <remarks></remarks>
        public bool InitSetImport(string FileName, bool DbUp, ref AT_1000.Base.stInitSelect stSel, ref List<AT_1000.Entities.T_LINEGROUP> LineGrpTbl,
                                  ref List<AT_1000.Entities.T_GROUP> GrpTbl, ref List<AT_1000.Entities.T_CALLTRANSFER> CallTranTbl,
                                  bool AllCheck, bool UsbMode)
        {
            // Supplies a local stSetting for callers that do not need the parsed settings; it is
            // filled and, with DbUp, written, then dropped.
            AT_1000.Base.stSetting stSet = new AT_1000.Base.stSetting();
            return InitSetImport(FileName, DbUp, ref stSet, ref stSel, ref LineGrpTbl, ref GrpTbl, ref CallTranTbl, AllCheck, UsbMode);
        }

        /// <summary>
        /// SET.ATD、PCS.ATDの読み込み処理を行います
        /// </summary>
        /// <returns>True:正常終了し、ファイル作成が完了しました。  False:異常終了しました。</returns>
        /// <remarks></remarks>
        public bool InitSetImport(string FileName, bool DbUp, ref AT_1000.Base.stSetting stSet, ref AT_1000.Base.stInitSelect stSel, ref List<AT_1000.Entities.T_LINEGROUP> LineGrpTbl,
                                  ref List<AT_1000.Entities.T_GROUP> GrpTbl, ref List<AT_1000.Entities.T_CALLTRANSFER> CallTranTbl,
                                  bool AllCheck, bool UsbMode)
        {
            // Reads SET.ATD and PCS.ATD from the SET subfolder, or from SYUKEI when UsbMode is
            // set. It maps them onto stSet, stSel, the first three call transfers and the first
            // line group, validates them and, when DbUp is set, writes them to the database. Group
            // rows are read from the database before either file is opened. In UsbMode line data
            // is neither validated nor written. A validation failure returns false before any
            // database write.
            bool _Ret = true;
            string SPath = string.Empty;
            string LPath = Path.Combine(FileName, "SET", "ts500lin.bin");
            string OpPath = Path.Combine(FileName, "SET", "ts500opm.bin");
            string PPath = string.Empty;
            List<AT_1000.Entities.T_SETTING> SetTbl = new List<AT_1000.Entities.T_SETTING>();

            AT_1000.Database.CDbTable_Setting DbSet = new CDbTable_Setting();
            CSettingLogic SetLog = new CSettingLogic();
            AT_1000.Database.CDbTable_LineGroup DbLg = new CDbTable_LineGroup();

            // UsbMode changes only the folder both files are read from and, further down, whether
            // line data is checked and stored.
            if (UsbMode)
            {
                SPath = Path.Combine(FileName, "SYUKEI", "SET.ATD");
                PPath = Path.Combine(FileName, "SYUKEI", "PCS.ATD");
            }
            else
            {
                SPath = Path.Combine(FileName, "SET", "SET.ATD");
                PPath = Path.Combine(FileName, "SET", "PCS.ATD");
            }

            // 設定読み込み
            try
            {
                // Blank rows are appended to the caller's lists, and the code below fills
                // CallTranTbl[0..2] and LineGrpTbl[0] by index. The lists should arrive empty:
                // rows already present would be the ones overwritten, with the blank rows added
                // after them. The maximum constants must allow at least three call transfers and
                // one line.
                for (int i = 0; i < AT_1000.Base.ProgramBase.MAX_LINE_COUNT; i++)
                {
                    LineGrpTbl.Add(new AT_1000.Entities.T_LINEGROUP());
                }
                for (int i = 0; i < AT_1000.Base.ProgramBase.MAX_CALL_TRANSFER_ID; i++)
                {
                    CallTranTbl.Add(new AT_1000.Entities.T_CALLTRANSFER());
                }

                // 使用グループ数
                _Ret = DbLg.ReadGroupTbl(ref GrpTbl);
                if (!_Ret)
                {
                    this._ErrorMessage = "設定読み込みに失敗しました({0})";
                    return false;
                }

                // Both files are opened read-only with FileShare.Read, so other readers may keep
                // them open meanwhile; a missing SET.ATD makes File.Open throw before PCS.ATD is
                // touched.
                using (FileStream fs = File.Open(SPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("utf-8")))
                {
                    string Path;
                    byte[] head = new byte[SimpleHeaderInfo.HEADER_SIZE];

                    if (fs.Read(head, 0, SimpleHeaderInfo.HEADER_SIZE) != SimpleHeaderInfo.HEADER_SIZE)
                        throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");

                    // ReadBytes returns the rest of the file after the 16 header bytes, so buf is
                    // exactly the body whose sum the header stores.
                    byte[] buf = br.ReadBytes((int)fs.Length);
                    ushort sum = this.MakeSum(buf);

                    SimpleHeaderInfo.CheckHeader(head, sum);

                    // 構 造 体 の 情 報 を 表 示 す る 。
                    GCHandle hGC = GCHandle.Alloc(buf, GCHandleType.Pinned);
                    // The array is pinned so the garbage collector cannot move it while
                    // Marshal.PtrToStructure copies from its address into an stSettingTmp; the
                    // handle is freed right after. The struct is filled from the first body byte,
                    // so its field order and the byte order written by WriteSetting have to agree.
                    AT_1000.Base.stSettingTmp SetTmp = (AT_1000.Base.stSettingTmp)System.Runtime.InteropServices.Marshal.PtrToStructure(hGC.AddrOfPinnedObject(),
                                                                 typeof(AT_1000.Base.stSettingTmp));
                    hGC.Free();

                    // 初期設定
                    stSet.setSet(SetTmp, Encoding.GetEncoding("Shift_JIS").GetString(this.ReplaceBinaly(SetTmp.PassNumber, 0xff)));
                    // The pass number handed to setSet above is cut at its first 0xff byte, which
                    // removes the 0xff padding WriteSetting adds, and is decoded as Shift_JIS. A
                    // number filling all 8 bytes has no 0xff and is kept whole.
                    stSel.setSet(SetTmp);

                    // Call transfer IDs are fixed at 1 to 3. SET.ATD supplies their enable flags
                    // here; PCS.ATD supplies their types and numbers below.
                    CallTranTbl[0].CallId = 1;
                    CallTranTbl[1].CallId = 2;
                    CallTranTbl[2].CallId = 3;

                    CallTranTbl[0].Enable = SetTmp.Enable1;
                    CallTranTbl[1].Enable = SetTmp.Enable2;
                    CallTranTbl[2].Enable = SetTmp.Enable3;

                    CallTranTbl[0].PassNumberEnable = SetTmp.PassNumberEnable1;
                    CallTranTbl[1].PassNumberEnable = SetTmp.PassNumberEnable2;
                    CallTranTbl[2].PassNumberEnable = SetTmp.PassNumberEnable3;

                    // Only line group 0 is filled. Its bell count comes from SET.ATD, and all its
                    // other values come from PCS.ATD.
                    LineGrpTbl[0].BellCount = SetTmp.BellCount;

                }

                using (FileStream fs = File.Open(PPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("utf-8")))
                {
                    string Path;
                    byte[] head = new byte[HeaderInfo.HEADER_SIZE];

                    if (fs.Read(head, 0, HeaderInfo.HEADER_SIZE) != HeaderInfo.HEADER_SIZE)
                        throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");

                    byte[] buf = br.ReadBytes((int)fs.Length);
                    ushort sum = this.MakeSum(buf);

                    // PCS.ATD must carry identifier 0x00, file number 0x01 and a stored size equal
                    // to the body length; the version is not compared.
                    HeaderInfo.CheckHeader(head, (uint)buf.Length, sum, 0x00, 0x01, false, HeaderInfo.VERSION);

                    // 構 造 体 の 情 報 を 表 示 す る 。
                    GCHandle hGC = GCHandle.Alloc(buf, GCHandleType.Pinned);
                    AT_1000.Base.cPcSettingTmp pcSetTmp = (AT_1000.Base.cPcSettingTmp)System.Runtime.InteropServices.Marshal.PtrToStructure(hGC.AddrOfPinnedObject(),
                                                                 typeof(AT_1000.Base.cPcSettingTmp));
                    hGC.Free();

                    stSet.setPcs(pcSetTmp);
                    CallTranTbl[0].CallType = pcSetTmp.CallType1;
                    CallTranTbl[1].CallType = pcSetTmp.CallType2;
                    CallTranTbl[2].CallType = pcSetTmp.CallType3;
                    // WriteSetting2 pads each number with 0xff to 80 bytes, so ReplaceBinaly cuts
                    // at the first 0xff before the Shift_JIS decoding.
                    CallTranTbl[0].CallNumber = Encoding.GetEncoding("Shift_JIS").GetString(this.ReplaceBinaly(pcSetTmp.CallNumber1, 0xff));
                    CallTranTbl[1].CallNumber = Encoding.GetEncoding("Shift_JIS").GetString(this.ReplaceBinaly(pcSetTmp.CallNumber2, 0xff));
                    CallTranTbl[2].CallNumber = Encoding.GetEncoding("Shift_JIS").GetString(this.ReplaceBinaly(pcSetTmp.CallNumber3, 0xff));

                    // LineType comes from the stored number itself: 1 when its first byte is the
                    // ASCII letter T, otherwise 0. A number stored as T12 gives 1. An empty number
                    // begins with the 0xff padding and gives 0.
                    if (pcSetTmp.CallNumber1[0].Equals(Convert.ToByte('T')))
                        CallTranTbl[0].LineType = 1;
                    else
                        CallTranTbl[0].LineType = 0;

                    if (pcSetTmp.CallNumber2[0].Equals(Convert.ToByte('T')))
                        CallTranTbl[1].LineType = 1;
                    else
                        CallTranTbl[1].LineType = 0;

                    if (pcSetTmp.CallNumber3[0].Equals(Convert.ToByte('T')))
                        CallTranTbl[2].LineType = 1;
                    else
                        CallTranTbl[2].LineType = 0;

                    // 回線グループ
                    LineGrpTbl[0].LineId = 1;
                    LineGrpTbl[0].UseFlag = 1;
                    LineGrpTbl[0].GroupId = 1;
                    LineGrpTbl[0].GroupName = "グループ1";
                    LineGrpTbl[0].TollSaver = pcSetTmp.TollSaver;
                    LineGrpTbl[0].ParaTel = pcSetTmp.ParaTel;
                    LineGrpTbl[0].ParaTelDeley = pcSetTmp.ParaTelDeley;
                    LineGrpTbl[0].BusyJudgCount = pcSetTmp.BusyJudgCount;
                    LineGrpTbl[0].BusyDetectMethod = pcSetTmp.BusyDetectMethod;
                    LineGrpTbl[0].BellOnTime = pcSetTmp.BellOnTime;
                    LineGrpTbl[0].BellOffTime = pcSetTmp.BellOffTime;
                    LineGrpTbl[0].BellNoFixTime = pcSetTmp.BellNoFixTime;
                    LineGrpTbl[0].MessageDeley = pcSetTmp.MessageDeley;
                    LineGrpTbl[0].MessageDeleyTime = pcSetTmp.MessageDeleyTime;
                    LineGrpTbl[0].NumberDisplay = pcSetTmp.NumberDisplay;
                    LineGrpTbl[0].PrimaryResponse = pcSetTmp.PrimaryResponse;
                    LineGrpTbl[0].BusyToneCheck = pcSetTmp.BusyToneCheck;
                    LineGrpTbl[0].ReverseCheck = pcSetTmp.ReverseCheck;
                    LineGrpTbl[0].SilentTime = pcSetTmp.SilentTime;
                    LineGrpTbl[0].Cpc = pcSetTmp.Cpc;
                    LineGrpTbl[0].CpcDeley = pcSetTmp.CpcDeley;
                    LineGrpTbl[0].ConnectionType = pcSetTmp.ConnectionType;
                    LineGrpTbl[0].BusyOnDeley = pcSetTmp.BusyOnDeley;
                    LineGrpTbl[0].BusyOffDeley = pcSetTmp.BusyOffDeley;
                    LineGrpTbl[0].TalkEndDeley = pcSetTmp.TalkEndDeley;
                    LineGrpTbl[0].LineLevel = pcSetTmp.LineLevel;
                    LineGrpTbl[0].BellLevelCheck = pcSetTmp.BellLevelCheck;
                    LineGrpTbl[0].DtCheck = pcSetTmp.DtCheck;
                    LineGrpTbl[0].DtOnTime = pcSetTmp.DtOnTime;
                    LineGrpTbl[0].DtOffTime = pcSetTmp.DtOffTime;
                }

                // Checks run for selection, settings, call transfers and, outside UsbMode, lines.
                // The first failure returns false with CInputCheckLogic's message appended, before
                // anything reaches the database.
                CInputCheckLogic InpChk = new CInputCheckLogic();
                if (!InpChk.CheckInitSelData(stSel))
                {
                    this._ErrorMessage = string.Format("入力範囲外のデータがあります。（選択）{0}", InpChk.ErrorMessage);
                    return false;
                }

                if (!InpChk.CheckInitSetData(stSet, true))
                {
                    this._ErrorMessage = string.Format("入力範囲外のデータがあります。（初期）{0}", InpChk.ErrorMessage);
                    return false;
                }

                if (!InpChk.CheckCallTransferData(CallTranTbl))
                {
                    this._ErrorMessage = string.Format("入力範囲外のデータがあります。（呼出先）{0}", InpChk.ErrorMessage);
                    return false;
                }

                if (!UsbMode)
                {
                    if (!InpChk.CheckLineData(LineGrpTbl))
                    {
                        this._ErrorMessage = string.Format("入力範囲外のデータがあります。（回線）{0}", InpChk.ErrorMessage);
                        return false;
                    }
                }

                // Writes go in the order settings, call transfers, line groups. The WriteDb*
                // helpers throw instead of returning false, so a failed write lands in the general
                // catch below and returns false. Writes that already succeeded stay in the
                // database.
                if (DbUp)
                {
                    if (!this.WriteDbSet(stSet, stSel))
                        return false;
                    if (!this.WriteDbCallTransfer(CallTranTbl))
                        return false;
                    if (!UsbMode && !this.WriteDbLineGroup(LineGrpTbl))
                        return false;
                }
            }
            catch (IOException ex)
            {
                this._ErrorMessage = string.Format("ファイル操作中にエラーが発生しました。{0}", ex.Message);
                return true;
            }
            catch (Exception ex)
            {
                this._ErrorMessage = string.Format("初期設定読み込み中にエラーが発生しました。{0}", ex.Message);
                return false;
            }

            return _Ret;
        }

        /// <summary>
        /// スケジュール設定処理を読み込みます。
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="AllCheck"></param>
        /// <param name="TempConnect"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool ScheduleSetImport(string FileName, bool AllCheck, bool TempConnect = false)
        {
            // Parses into throwaway lists with DbUp true, so the parsed schedule goes only to the
            // database.
            List<AT_1000.Entities.T_CALENDAR> CalendarTbl = new List<AT_1000.Entities.T_CALENDAR>();
            List<AT_1000.Entities.T_DAYSTEP> DayStepTbl = new List<AT_1000.Entities.T_DAYSTEP>();
            List<AT_1000.Entities.T_DAYPATTERN> DayPatternTbl = new List<AT_1000.Entities.T_DAYPATTERN>();
            List<AT_1000.Entities.T_HOLIDAY> HolidayTbl = new List<AT_1000.Entities.T_HOLIDAY>();
            List<AT_1000.Entities.T_YEAR> YearTbl = new List<AT_1000.Entities.T_YEAR>();
            return ScheduleSetImport(FileName, true, ref CalendarTbl, ref DayStepTbl, ref DayPatternTbl,
                                      ref HolidayTbl, ref YearTbl, AllCheck,TempConnect);
        }

        /// <summary>
        /// スケジュール設定処理を読み込みます。
        /// </summary>
        /// <param name="FileName"></param>
        /// <param name="DbUp"></param>
        /// <param name="CalendarTbl"></param>
        /// <param name="DayStepTbl"></param>
        /// <param name="DayPatternTbl"></param>
        /// <param name="HolidayTbl"></param>
        /// <param name="YearTbl"></param>
        /// <param name="AllCheck"></param>
        /// <param name="TempConnect"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool ScheduleSetImport(string FileName, bool DbUp, ref List<AT_1000.Entities.T_CALENDAR> CalendarTbl, ref List<AT_1000.Entities.T_DAYSTEP> DayStepTbl,
                                      ref List<AT_1000.Entities.T_DAYPATTERN> DayPatternTbl, ref List<AT_1000.Entities.T_HOLIDAY> HolidayTbl,
                                      ref List<AT_1000.Entities.T_YEAR> YearTbl, bool AllCheck, bool TempConnect = false)
        {
            // Parses the Snn.ATD file of every group from 1 to MAX_GROUP_COUNT into calendar and
            // day-step rows, then DPA.ATD, HLD.ATD and YSC.ATD, appending to the lists passed in.
            // Every file is read and every list validated before any database write. With DbUp the
            // tables are then written one by one. The first failing write returns false and leaves
            // earlier tables written.
            bool _Ret = true;

            // 初期化

            string SSPath = string.Empty;

            byte TmpValue = 0;

            AT_1000.Database.CDbTable_Calendar DbCal = new CDbTable_Calendar();
            AT_1000.Database.CDbTable_DayStep DbDS = new CDbTable_DayStep();
            AT_1000.Database.CDbTable_DayPattern DbDP = new CDbTable_DayPattern();
            AT_1000.Database.CDbTable_Holiday DbHld = new CDbTable_Holiday();
            AT_1000.Database.CDbTable_Year DbYr = new CDbTable_Year();
            AT_1000.Database.CDbTable_Setting DbSet = new CDbTable_Setting();

            // スケジュール年間設定ファイル
            if (_Ret)
            {
                try
                {
                    for (int i = 1; i <= AT_1000.Base.ProgramBase.MAX_GROUP_COUNT; i++)
                    {
                        // Every group needs its file: a missing one makes File.Open throw, which
                        // ends the import with the lists partly filled.
                        SSPath = Path.Combine(FileName, "TIM", string.Format("{0}{1:D2}{2}", "S", i, ".ATD"));
                        using (FileStream fs = File.Open(SSPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("utf-8")))
                        {
                            byte[] head = new byte[HeaderInfo.HEADER_SIZE];

                            if (fs.Read(head, 0, HeaderInfo.HEADER_SIZE) != HeaderInfo.HEADER_SIZE)
                                throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");

                            // As in the other readers, ReadBytes after the 48 header bytes returns
                            // just the body, whose length CheckHeader compares with the stored
                            // size.
                            byte[] buf = br.ReadBytes((int)fs.Length);
                            ushort sum = this.MakeSum(buf);
                            // Each Snn header must carry identifier 0x01 and file number 0x04, the
                            // values ScheduleSetExport writes; the version is not compared.
                            HeaderInfo.CheckHeader(head, (uint)buf.Length, sum, 0x01, 0x04, false, HeaderInfo.VERSION);
                            BinaryReader brw = new BinaryReader(fs, Encoding.GetEncoding("utf-8"));
                            // Parsing starts after the 20 pattern-use flags that WriteSchedule
                            // writes first and moves in 12-byte records. Offsets below 43940 are
                            // read as calendar records, later ones as day-step records.
                            int offset = 20;
                            while (offset < buf.Length)
                            {
                                if (offset < 43940)
                                {
                                    // 日課パターン設定
                                    if (buf[offset] != 0xff &&
                                        buf[offset + 1] != 0xff &&
                                        buf[offset + 2] != 0xff &&
                                        buf[offset + 3] != 0xff)
                                    {
                                        // A record counts as a calendar day when none of its first
                                        // four bytes is 0xff, which excludes the all-0xff filler.
                                        // Object initializers run in written order, so each
                                        // offset++ moves to the next byte: group, year, month,
                                        // day, week number, weekday, schedule type, priority,
                                        // holiday flag, pattern ID. The year byte n becomes 2000 +
                                        // n, undoing Year % 2000 in WriteSchedule.
                                        CalendarTbl.Add(new T_CALENDAR()
                                        {
                                            GroupId = buf[offset++],
                                            Year = 2000 + buf[offset++],
                                            Month = buf[offset++],
                                            Day = buf[offset++],
                                            WeekNum = buf[offset++],
                                            Week = buf[offset++],
                                            ScheduleType = buf[offset++],
                                            Priority = buf[offset++],
                                            HolidayFlag = buf[offset++],
                                            PatternId = buf[offset++],
                                            Comment = ""
                                        });
                                        // Skips the two zero bytes that close each 12-byte
                                        // calendar record, so offset lands on the next record.
                                        offset += 2;
                                    }
                                    else
                                    {
                                        // 日課ステップなし
                                        offset = offset + 12;
                                    }
                                }
                                else
                                {
                                    // 日課ステップ
                                    if (buf[offset + 2] != 0xff &&
                                        buf[offset + 3] != 0xff)
                                    {
                                        // The mixed increments shift the reads. For a record at
                                        // offset o, GroupId is byte o, PatternId o + 1, StartHour
                                        // o + 3, StartMinute o + 4, and MessageChannel is the int
                                        // at o + 8. In WriteDayStep's layout those are the step's
                                        // own start time and channel, so the index at o + 2 and
                                        // the end time at o + 5 and o + 6 are not read. The record
                                        // is taken only when bytes o + 2 and o + 3 are not 0xff;
                                        // filler records have 0xff at o + 3.
                                        DayStepTbl.Add(new T_DAYSTEP()
                                        {
                                            GroupId = buf[offset++],
                                            PatternId = buf[offset++],
                                            StartHour = buf[1 + offset++],
                                            StartMinute = buf[1 + offset++],
                                            EndHour = 0,
                                            EndMinute = 0,
                                            MessageChannel = BitConverter.ToInt32(buf, 4 + offset)
                                        });
                                        // offset already moved 4 inside the initializer, so adding
                                        // 8 more lands on the next 12-byte record.
                                        offset = offset + 2 + 2 + 4;
                                    }
                                    else
                                    {
                                        // A skipped step record still moves a full 12 bytes,
                                        // keeping offset aligned on record starts.
                                        offset = offset + 12;
                                    }
                                }
                            }
                        }
                    }
                    // DPA.ATD, HLD.ATD and YSC.ATD are opened only after every Snn file parsed. An
                    // exception in any of them also ends the import with the lists partly filled
                    // and nothing validated.
                    using (FileStream fs = File.Open(Path.Combine(FileName, "TIM", "DPA.ATD"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("Shift_JIS")))
                    {
                        byte[] head = new byte[HeaderInfo.HEADER_SIZE];

                        if (fs.Read(head, 0, HeaderInfo.HEADER_SIZE) != HeaderInfo.HEADER_SIZE)
                            throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");

                        byte[] buf = br.ReadBytes((int)fs.Length);
                        ushort sum = this.MakeSum(buf);
                        // DPA.ATD must carry file number 0x05; HLD.ATD below needs 0x03 and
                        // YSC.ATD 0x02, all with identifier 0x01.
                        HeaderInfo.CheckHeader(head, (uint)buf.Length, sum, 0x01, 0x05, false, HeaderInfo.VERSION);
                        BinaryReader brw = new BinaryReader(fs, Encoding.GetEncoding("Shift_JIS"));
                        // Each record is 84 bytes: 2 IDs, two 40-byte names and 2 flags. The loop
                        // body moves offset by 4 (two IDs, two flags), and the step of 80 makes up
                        // the 84. The zero padding of names is removed.
                        for (int offset = 0; offset < buf.Length; offset += 80)
                        {
                            // 日課パターン設定
                            DayPatternTbl.Add(new T_DAYPATTERN()
                            {
                                GroupId = buf[offset++],
                                PatternId = buf[offset++],
                                PatternName = Encoding.GetEncoding("Shift_JIS").GetString(buf, offset, 40).Replace("\0", ""),
                                PatternNamePBS = Encoding.GetEncoding("Shift_JIS").GetString(buf, offset + 40, 40).Replace("\0", ""),
                                StepFlag = buf[80 + offset++],
                                UseFlag = buf[80 + offset++]
                            });
                        }
                    }


                    using (FileStream fs = File.Open(Path.Combine(FileName, "TIM", "HLD.ATD"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("Shift_JIS")))
                    {
                        byte[] head = new byte[HeaderInfo.HEADER_SIZE];

                        if (fs.Read(head, 0, HeaderInfo.HEADER_SIZE) != HeaderInfo.HEADER_SIZE)
                            throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");

                        byte[] buf = br.ReadBytes((int)fs.Length);
                        ushort sum = this.MakeSum(buf);
                        HeaderInfo.CheckHeader(head, (uint)buf.Length, sum, 0x01, 0x03, false, HeaderInfo.VERSION);
                        BinaryReader brw = new BinaryReader(fs, Encoding.GetEncoding("Shift_JIS"));
                        // Body byte 0 is the holiday-in-lieu flag that WriteHoliday writes first;
                        // the records start at offset 1.
                        int offset = 0;
                        // 振り替え
                        TmpValue = buf[offset++];

                        // Records are 46 bytes: category, month, day, a 40-byte name and three
                        // pattern bytes. The initializer moves offset by 6 and the loop step adds
                        // the 40. For the first record at offset 1, the name is bytes 4 to 43, the
                        // patterns are bytes 44 to 46 and the next record starts at 47.
                        for (; offset < buf.Length; offset += 40)
                        {
                            // 祝日処理
                            HolidayTbl.Add(new T_HOLIDAY()
                            {
                                Category = buf[offset++],
                                Month = buf[offset++],
                                Day = buf[offset++],
                                Name = Encoding.GetEncoding("Shift_JIS").GetString(buf, offset, 40).Replace("\0", ""),
                                NationalHolidayPattern = buf[40 + offset++],
                                MondayPattern = buf[40 + offset++],
                                SundayPattern = buf[40 + offset++],
                            });
                        }
                    }


                    using (FileStream fs = File.Open(Path.Combine(FileName, "TIM", "YSC.ATD"), FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("Shift_JIS")))
                    {
                        byte[] head = new byte[HeaderInfo.HEADER_SIZE];

                        if (fs.Read(head, 0, HeaderInfo.HEADER_SIZE) != HeaderInfo.HEADER_SIZE)
                            throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");

                        byte[] buf = br.ReadBytes((int)fs.Length);
                        ushort sum = this.MakeSum(buf);
                        HeaderInfo.CheckHeader(head, (uint)buf.Length, sum, 0x01, 0x02, false, HeaderInfo.VERSION);
                        BinaryReader brw = new BinaryReader(fs, Encoding.GetEncoding("Shift_JIS"));
                        // Records are 49 bytes: nine single-byte fields and a 40-byte comment, so
                        // nine offset++ plus the step of 40. A year byte of 0 stays 0, and any
                        // other n becomes 2000 + n, matching WriteYear, which stores years before
                        // 2000 as 0. The condition reads buf[offset] before the offset++ of the
                        // same expression, because C# evaluates operands left to right.
                        for (int offset = 0; offset < buf.Length; offset += 40)
                        {
                            YearTbl.Add(new T_YEAR()
                            {
                                GroupId = buf[offset++],
                                ScheduleType = buf[offset++],
                                Priority = buf[offset++],
                                Year = (buf[offset] == 0 ? 0 : 2000) + buf[offset++],
                                Month = buf[offset++],
                                Day = buf[offset++],
                                WeekNum = buf[offset++],
                                Week = buf[offset++],
                                PatternId = buf[offset++],
                                Comment = Encoding.GetEncoding("Shift_JIS").GetString(buf, offset, 40).Replace("\0", "")
                            });
                        }
                    }

                    // 入力値チェック
                    CInputCheckLogic InpChk = new CInputCheckLogic();

                    // The lists are checked in turn and the first failure returns false. Nothing
                    // has reached the database at this point, but the caller's lists keep the
                    // parsed rows.
                    if (!InpChk.CheckCalendarData(CalendarTbl))
                    {
                        this._ErrorMessage = string.Format("入力範囲外のデータがあります。（カレンダー）{0}", InpChk.ErrorMessage);
                        return false;
                    }

                    if (!InpChk.CheckDatStepData(DayStepTbl))
                    {
                        this._ErrorMessage = string.Format("入力範囲外のデータがあります。（日課ステップ）{0}", InpChk.ErrorMessage);
                        return false;
                    }

                    if (!InpChk.CheckDaypatternData(DayPatternTbl))
                    {
                        this._ErrorMessage = string.Format("入力範囲外のデータがあります。（日課パターン）{0}", InpChk.ErrorMessage);
                        return false;
                    }

                    if (!InpChk.CheckHolidayData(HolidayTbl))
                    {
                        this._ErrorMessage = string.Format("入力範囲外のデータがあります。（祝日）{0}", InpChk.ErrorMessage);
                        return false;
                    }

                    if (!InpChk.CheckYearData(YearTbl))
                    {
                        this._ErrorMessage = string.Format("入力範囲外のデータがあります。（年間スケジュール）{0}", InpChk.ErrorMessage);
                        return false;
                    }

                    if (!InpChk.CheckHolidayInLieu(TmpValue))
                    {
                        this._ErrorMessage = string.Format("入力範囲外のデータがあります。（振替休日を使用するかのフラグ）{0}", InpChk.ErrorMessage);
                        return false;
                    }

                    // The flag byte is stored as its decimal string, for example 1 as "1", under
                    // Base/HolidayInLieu, the setting ScheduleSetExport reads for HLD.ATD.
                    string HolidayInLieu = TmpValue.ToString();

                    // Tables are written in the order calendar, day step, day pattern, holiday,
                    // year, setting. A failing write copies that table's ErrorMessage and returns
                    // false, leaving earlier tables written.
                    if (DbUp)
                    {
                        if (!DbCal.WriteCalendarTbl(CalendarTbl, TempConnect))
                        {
                            this._ErrorMessage = DbCal.ErrorMessage;
                            return false;
                        }

                        if (!DbDS.WriteDayStepTbl(DayStepTbl, TempConnect))
                        {
                            this._ErrorMessage = DbDS.ErrorMessage;
                            return false;
                        }
                        if (!DbDP.WriteDayPatternTbl(DayPatternTbl, TempConnect))
                        {
                            this._ErrorMessage = DbDP.ErrorMessage;
                            return false;
                        }
                        if (!DbHld.WritHolidayTbl(HolidayTbl, TempConnect))
                        {
                            this._ErrorMessage = DbHld.ErrorMessage;
                            return false;
                        }
                        if (!DbYr.WriteYearTbl(YearTbl, TempConnect))
                        {
                            this._ErrorMessage = DbYr.ErrorMessage;
                            return false;
                        }
                        if (!DbSet.WriteSystemSetting("Base", "HolidayInLieu", HolidayInLieu, TempConnect))
                        {
                            this._ErrorMessage = DbSet.ErrorMessage;
                            return false;
                        }
                    }
                }
                catch (IOException ex)
                {
                    this._ErrorMessage = string.Format("ファイル操作中にエラーが発生しました。{0}", ex.Message);
                    return true;
                }
                catch (Exception ex)
                {
                    this._ErrorMessage = string.Format("スケジュール設定読み込み中にエラーが発生しました。{0}", ex.Message);
                    return false;
                }
            }

            return _Ret;
        }

        /// <summary>
        /// メッセージ設定処理を読み込みを行います
        /// </summary>
        /// <returns>True:正常終了し、ファイル作成が完了しました。  False:異常終了しました。</returns>
        /// <remarks></remarks>
        
        public bool MessageSetImport(string FileName,List<AT_1000.Base.stExportMes> MesCheck,int MesCnt, bool DaUp, ref List<AT_1000.Entities.T_MESSAGE> MesTbl, bool AllCheck, bool AllMesCheck, bool ModeCheck,bool TempConnect=false)
        {
            // Loads message rows from MSG.ATD in the OGM subfolder, or builds a default table when
            // that file is missing, then takes TelRecord values from OUTOU.ATD and validates the
            // table. When DaUp is set, it also copies wave files into the sound directory and
            // writes the table to the database. MesTbl is input and output: with DaUp existing
            // rows are updated by MessageId, and without it the rows parsed from MSG.ATD are
            // appended. A missing OGM folder returns false and sets ErrorCode.
            bool _Ret = true;
            bool FolFile = true;
            string MPath = Path.Combine(FileName, "OGM", "MSG.ATD");
            string OpPath = Path.Combine(FileName, "OUTOU.ATD");

            AT_1000.Database.CDbTable_Message DbMes = new CDbTable_Message();
            AT_1000.SoundLogic.CChannelLogic CtLogic = new AT_1000.SoundLogic.CChannelLogic();

            int cnt = 0;
            CtLogic.MesTbl = MesTbl;

            try
            {
                // The folder check comes first; without OGM, neither MSG.ATD nor OUTOU.ATD is
                // looked at and MesTbl is left as passed.
                if (!FileSystem.DirectoryExists(Path.Combine(FileName, "OGM")))
                {
                    FolFile = false;
                    _ErrorCode = CDataAccess.ERROR_CODE_NO_FORDER;
                    _ErrorMessage = "フォルダがありません。";
                    return false;
                }

                //チャンネル単位で読み込み
                if (FolFile)
                {
                    // Without MSG.ATD, a full default table of MAX_MESSAGE_COUNT rows is
                    // built, named "メッセージn" with wave files "nnn.dat". Rows are added to MesTbl,
                    // not merged into it.
                    if (!FileSystem.FileExists(MPath))
                    {
                        for (int ms = 1; ms <= AT_1000.Base.ProgramBase.MAX_MESSAGE_COUNT; ms++)
                        {
                            AT_1000.Entities.T_MESSAGE TmpMes = new AT_1000.Entities.T_MESSAGE();

                            TmpMes.MessageId = ms;
                            TmpMes.MessageChannelId = ms;
                            TmpMes.MessageChannelName = string.Format("メッセージ{0}", ms);
                            TmpMes.MessageChannelNamePBS = "";
                            TmpMes.WaveFile = String.Format("{0:000}.dat", ms);
                            TmpMes.RecordLength = 0;
                            TmpMes.ViewColor = 0xffffff;
                            TmpMes.HoyaFlag = 1;
                            TmpMes.UseFlag = 1;
                            TmpMes.ExistFlag = 1;
                            TmpMes.Format = 21;

                            TmpMes.MessageChannelName = TmpMes.MessageChannelName.Replace("\0", "");
                            TmpMes.MessageChannelNamePBS = TmpMes.MessageChannelNamePBS.Replace("\0", "");
                            TmpMes.WaveFile = TmpMes.WaveFile.Replace("\0", "");

                            MesTbl.Add(TmpMes);
                        }
                    }
                    else {
                        using (FileStream fs = File.Open(MPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                        using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("Shift_JIS")))
                        {
                            AT_1000.Entities.T_MESSAGE TmpMes = new AT_1000.Entities.T_MESSAGE();
                            byte[] head = new byte[HeaderInfo.HEADER_SIZE];

                            if (fs.Read(head, 0, HeaderInfo.HEADER_SIZE) != HeaderInfo.HEADER_SIZE)
                                throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");

                            byte[] buf = br.ReadBytes((int)fs.Length);
                            ushort sum = this.MakeSum(buf);

                            // MSG.ATD must carry identifier 0x04 and file number 0x00, as
                            // MessageSetExport writes; the version is not compared.
                            HeaderInfo.CheckHeader(head, (uint)buf.Length, sum, 0x04, 0x00, false, HeaderInfo.VERSION);

                            BinaryReader brw = new BinaryReader(fs, Encoding.GetEncoding("Shift_JIS"));
                            int offset = 0;
                            bool msexp = true;
                            while (offset < buf.Length)
                            {    
                                // Each record is 128 bytes: two 16-bit IDs, two 40-byte names, a
                                // 20-byte wave file name, two 32-bit values, four flag bytes and
                                // 12 unused bytes, the layout WriteMessage builds. The loop runs
                                // until the body is used up, so a body of 128 × N bytes yields N
                                // records.
                                TmpMes = new AT_1000.Entities.T_MESSAGE();

                                // BitConverter.ToInt16 reads the IDs in the byte order in which
                                // WriteMessage wrote them with BitConverter.GetBytes.
                                TmpMes.MessageId = BitConverter.ToInt16(buf, offset);                ////メッセージ番号
                                offset += sizeof(UInt16);

                                TmpMes.MessageChannelId = BitConverter.ToInt16(buf, offset);              ////CH番号
                                offset += sizeof(UInt16);

                                TmpMes.MessageChannelName = Encoding.GetEncoding("Shift_JIS").GetString(buf, offset, 40);           ////CH名称
                                offset += 40;
                                TmpMes.MessageChannelNamePBS = Encoding.GetEncoding("Shift_JIS").GetString(buf, offset, 40);
                                offset += 40;

                                TmpMes.WaveFile = Encoding.GetEncoding("Shift_JIS").GetString(buf, offset, 20);               ////音声ファイル名
                                offset += 20;
                                TmpMes.RecordLength = BitConverter.ToInt32(buf, offset);                   ////録音時間
                                offset += sizeof(Int32);
                                TmpMes.ViewColor = BitConverter.ToInt32(buf, offset);                     ////表示カラー
                                offset += sizeof(Int32);
                                TmpMes.HoyaFlag = buf[offset++];                                    ////放送中フラグ
                                TmpMes.UseFlag = buf[offset++];                                     ////使用フラグ
                                TmpMes.ExistFlag = buf[offset++];                                   ////メッセージ存在フラグ
                                TmpMes.Format = buf[offset++];                                      ////音声ファイル形式
                                offset += 12;

                                // The name and wave file fields are zero-padded by BytesCopy when
                                // written, so removing the zeros restores the stored strings.
                                TmpMes.MessageChannelName = TmpMes.MessageChannelName.Replace("\0", "");
                                TmpMes.MessageChannelNamePBS = TmpMes.MessageChannelNamePBS.Replace("\0", "");
                                TmpMes.WaveFile = TmpMes.WaveFile.Replace("\0", "");
                                
                            // msexp says whether this record is taken over: always when MesCnt is
                            // 0 or for channel 350, and otherwise the MesCheck flag of the entry
                            // with the same channel. That flag is false when no entry matches.
                            if(MesCnt==0)
                                    {
                                msexp = true;
                            }
                            else if (TmpMes.MessageChannelId == 350)
                                    {
                                msexp = true;
                            }
                            else
                            {
                                msexp = MesCheck.Where(x => x.MesCh == TmpMes.MessageChannelId).Select(x => x.MesCheck).ToList().FirstOrDefault();
                            }

                                if (DaUp && msexp != false)
                                {
                                    // Select with an assigning lambda runs only when the sequence
                                    // is enumerated, so ToArray is what applies each assignment,
                                    // and its array is thrown away. Every row with the same
                                    // MessageId gets the parsed value. When no row matches, the
                                    // record changes nothing and is not added.
                                    MesTbl.Where(x => x.MessageId == (TmpMes.MessageId)).Select(y => y.MessageId = TmpMes.MessageId).ToArray<int>();
                                    MesTbl.Where(x => x.MessageId == (TmpMes.MessageId)).Select(y => y.MessageChannelId = TmpMes.MessageChannelId).ToArray<int>();
                                    MesTbl.Where(x => x.MessageId == (TmpMes.MessageId)).Select(y => y.MessageChannelName = TmpMes.MessageChannelName).ToArray<string>();
                                    MesTbl.Where(x => x.MessageId == (TmpMes.MessageId)).Select(y => y.MessageChannelNamePBS = TmpMes.MessageChannelNamePBS).ToArray<string>();
                                    MesTbl.Where(x => x.MessageId == (TmpMes.MessageId)).Select(y => y.WaveFile = TmpMes.WaveFile).ToArray<string>();
                                    MesTbl.Where(x => x.MessageId == (TmpMes.MessageId)).Select(y => y.RecordLength = TmpMes.RecordLength).ToArray<int>();
                                    MesTbl.Where(x => x.MessageId == (TmpMes.MessageId)).Select(y => y.ViewColor = TmpMes.ViewColor).ToArray<int>();
                                    MesTbl.Where(x => x.MessageId == (TmpMes.MessageId)).Select(y => y.HoyaFlag = TmpMes.HoyaFlag).ToArray<int>();
                                    MesTbl.Where(x => x.MessageId == (TmpMes.MessageId)).Select(y => y.UseFlag = TmpMes.UseFlag).ToArray<int>();
                                    MesTbl.Where(x => x.MessageId == (TmpMes.MessageId)).Select(y => y.ExistFlag = TmpMes.ExistFlag).ToArray<int>();
                                    MesTbl.Where(x => x.MessageId == (TmpMes.MessageId)).Select(y => y.Format = TmpMes.Format).ToArray<int>();
                                }
                                else if (!DaUp || msexp == true)
                                {
                                    MesTbl.Add(TmpMes);
                                }

                                cnt++;
                            }


                        }

                        // cnt counts every record, selected or not, so the body must hold exactly
                        // MAX_MESSAGE_COUNT records of 128 bytes; any other count is a format
                        // error. The default table built above skips this check.
                        if (cnt != AT_1000.Base.ProgramBase.MAX_MESSAGE_COUNT)
                        {
                            _ErrorMessage = "フォーマットエラー。（メッセージ）";
                            return false;
                        }

                    }


                    // OUTOU.ATD is read whether MSG.ATD existed or not, and it must pass the
                    // simple header check.
                    using (FileStream fs = File.Open(OpPath, FileMode.Open, FileAccess.Read, FileShare.Read))
                    using (BinaryReader br = new BinaryReader(fs, Encoding.GetEncoding("utf-8")))
                    {
                        string Path;
                        byte[] head = new byte[SimpleHeaderInfo.HEADER_SIZE];

                        if (fs.Read(head, 0, SimpleHeaderInfo.HEADER_SIZE) != SimpleHeaderInfo.HEADER_SIZE)
                            throw new Exception("ファイルが異常です。\nファイルサイズを確認してください。");

                        byte[] buf = br.ReadBytes((int)fs.Length);
                        ushort sum = this.MakeSum(buf);
                        SimpleHeaderInfo.CheckHeader(head, sum);

                        for (int Idx = 0; Idx < AT_1000.Base.ProgramBase.MAX_MESSAGE_COUNT; Idx++)
                        {
                            // Body byte 4 + Idx is the TelRecord of message Idx + 1, the bytes
                            // UpdateOutouAtd writes from 0x04; a value above 2 becomes 0. So the
                            // byte at 4 goes to message 1 and the byte at 5 to message 2.
                            int TmpTelRec = buf[4 + Idx];
                            if (TmpTelRec < 0 || TmpTelRec > 2)
                            {
                                TmpTelRec = 0;
                            }
                            MesTbl.Where(x => x.MessageId == (Idx + 1)).Select(y => y.TelRecord = TmpTelRec).ToArray<int>();

                        }
                    }
                }

                CInputCheckLogic InpChk = new CInputCheckLogic();
                if (!InpChk.CheckMessageData(MesTbl))
                {
                    this._ErrorMessage = string.Format("入力範囲外のデータがあります。（メッセージ）{0}", InpChk.ErrorMessage);
                    return false;
                }
                
                if (DaUp)
                {
                    //音声ファイルの読み込み
                   
                        string SaveDir = AT_1000.SoundLogic.CDefines.SoundDirectory;

                    // For each checked channel above 0, the wave file in OGM is copied into the
                    // sound directory, overwriting. When its private header can be read, the row
                    // found through GetMessageId with ActionMode takes size, HoyaFlag and format
                    // from it and is marked existing. A row still at color 0xffffff with recorded
                    // data gets color 16711630. An unreadable header deletes the copy and resets
                    // the row; a missing source file resets the row too.
                    foreach (AT_1000.Base.stExportMes Li in MesCheck.Where(x => x.MesCheck && x.MesCh > 0))
                    {
                        string WFile = Path.Combine(FileName, "OGM", CtLogic.GetWaveFile(Li.MesCh));
                        if (File.Exists(WFile))
                        {
                            FileSystem.CopyFile((WFile), Path.Combine(SaveDir, CtLogic.GetWaveFile(Li.MesCh)), true);

                            // 音声フォーマットを取得
                            AT_1000.SoundLogic.CWaveHeader.PRIVATE_FILE_HEADER_AT SoundHeader = new AT_1000.SoundLogic.CWaveHeader.PRIVATE_FILE_HEADER_AT();
                            SoundHeader.InitializeStructArray();
                            if (AT_1000.SoundLogic.CSoundFileRead.ReadPrivateHeaderAt(WFile, ref SoundHeader) == true)
                            {
                                MesTbl.Where(x => x.MessageId == (AT_1000.SoundLogic.CCommonLogic.GetMessageId(Li.MesCh, this._ActMode))).Select(x => x.RecordLength = (int)(SoundHeader.DataSize)).ToArray<int>();
                                MesTbl.Where(x => x.MessageId == (AT_1000.SoundLogic.CCommonLogic.GetMessageId(Li.MesCh, this._ActMode))).Select(x => x.HoyaFlag = SoundHeader.HoyaFlag).ToArray<int>();
                                MesTbl.Where(x => x.MessageId == (AT_1000.SoundLogic.CCommonLogic.GetMessageId(Li.MesCh, this._ActMode))).Select(x => x.Format = SoundHeader.FmtFlag).ToArray<int>();
                                MesTbl.Where(x => x.MessageId == (AT_1000.SoundLogic.CCommonLogic.GetMessageId(Li.MesCh, this._ActMode))).Select(x => x.ExistFlag = 1).ToArray<int>();
                                MesTbl.Where(x => x.MessageId == (AT_1000.SoundLogic.CCommonLogic.GetMessageId(Li.MesCh, this._ActMode)) && x.RecordLength > 0 && x.ViewColor == 0xffffff).Select(x => x.ViewColor = 16711630).ToArray<int>();
                            }
                            else
                            {
                                DeleteFileSave(Path.Combine(SaveDir, CtLogic.GetWaveFile(Li.MesCh)));
                                // InitialMessageTbl resets the row for that channel in MesTbl; the
                                // database sees the reset only when WriteDbMessage runs below.
                                AT_1000.Base.ProgramBase.InitialMessageTbl(ref MesTbl, Li.MesCh);
                            }
                        }
                        else
                        {
                            AT_1000.Base.ProgramBase.InitialMessageTbl(ref MesTbl, Li.MesCh);
                        }
                    }
                    //クリアするの分
                    if (AllMesCheck)
                    {
                        // With AllMesCheck, every unchecked channel above 0 loses its wave file in
                        // the sound directory and has its row reset, so only channels chosen in
                        // MesCheck keep message data.
                        foreach (AT_1000.Base.stExportMes Li in MesCheck.Where(x => !x.MesCheck && x.MesCh > 0))
                        {
                            string WFile = Path.Combine(SaveDir, CtLogic.GetWaveFile(Li.MesCh));
                            if (FileSystem.FileExists(WFile))
                            {
                                FileSystem.DeleteFile(string.Format(WFile));
                            }
                            AT_1000.Base.ProgramBase.InitialMessageTbl(ref MesTbl, Li.MesCh);
                        }
                    }

                    // WriteDbMessage throws instead of returning false, so a failed write reaches
                    // the general catch and returns false.
                    if (!this.WriteDbMessage(MesTbl, TempConnect))
                        return false;
                }
                
            }
            catch (IOException ex)
            {
                this._ErrorMessage = string.Format("ファイル操作中にエラーが発生しました。{0}", ex.Message);
                return true;
            }
            catch (Exception ex)
            {
                this._ErrorMessage = string.Format("音声読み込み中にエラーが発生しました。{0}", ex.Message);
                return false;
            }


            return _Ret;
        }

        /// <summary>
        /// Custom系ファイル読み込みチェック
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        public bool CheckSystemFile(string FileName)
        {
            // Returns false at the first listed system file missing from FileName, naming the
            // folder in ErrorMessage. The list is ExportSystemFile's list plus OUTOU.ATD, which
            // ExportSystemFile does not copy.
            bool _Ret = true;
            string FPath = string.Empty;

            string[] SystemFile = new string[]{
                                                 Path.Combine("FS_META", "TKFSMETA.DAT"), "BAK.ATD", "CENTE_FS.PWC", "INFO.ATD", "INIT.BIN", "SYS.ATD",
                                                 "OUTOU.ATD"};
            foreach (string sFile in SystemFile)
            {
                try
                {
                    FPath = Path.Combine(FileName, sFile);

                    if (!FileSystem.FileExists(FPath))
                    {
                        this._ErrorMessage = string.Format("システムファイルがありません。({0})", FileName);
                        return false;
                    }
                }
                catch (Exception e)
                {
                    this._ErrorMessage = string.Format("システムファイル読み込み中にエラーが発生しました。{0}({1})", e.Message, FileName);
                    return false;
                }
            }

            return _Ret;
        }

        /// <summary>
        /// SET.ATDに書き込む内容を保存
        /// </summary>
        /// <remarks></remarks>
        private void WriteSetting(BinaryWriter bw, AT_1000.Base.stInitSelect stSelectVal, AT_1000.Base.stSetting stSettingVal,
            List<T_LINEGROUP> LineGrpTbl, List<T_CALLTRANSFER> CallTranTbl)
        {
            // Writes the 72-byte SET.ATD body. It holds the pass number padded with 0xff to 8
            // bytes, its length and six call-transfer flags, and 49 bytes of 0xff. Then come the
            // bell count, maximum record time, message-save flag and auto timer reset, and 4 more
            // bytes of 0xff. The length byte is the string's character count, equal to its byte
            // count only for single-byte characters. Each value is cast to a byte, so anything
            // above 255 keeps only its low 8 bits.
            byte[] buf;

            var mojiCode = Encoding.GetEncoding("Shift_JIS");
            // 初期設定選択
            byte[] pn = mojiCode.GetBytes(stSettingVal.PassNumber);
            byte[] pnCop = this.BytesCopyPaddingff(pn, 8);

            bw.Write(pnCop);
            // 有効無効等
            buf = new byte[] { (byte)stSettingVal.PassNumber.Length,
                                   (byte)CallTranTbl[0].Enable, (byte)CallTranTbl[1].Enable, (byte)CallTranTbl[2].Enable,
                                   (byte)CallTranTbl[0].PassNumberEnable, (byte)CallTranTbl[1].PassNumberEnable, (byte)CallTranTbl[2].PassNumberEnable};
            bw.Write(buf);
            // 予備
            bw.Write(Enumerable.Repeat<byte>(0xff, 1).ToArray());
            // No.51/60共通
            bw.Write(Enumerable.Repeat<byte>(0xff, 16).ToArray());
            // No.51/60 #1
            bw.Write(Enumerable.Repeat<byte>(0xff, 16).ToArray());
            // No.51/60 #2
            bw.Write(Enumerable.Repeat<byte>(0xff, 16).ToArray());
            // The bell count comes from line group 0; the other three values come from the
            // settings struct.
            buf = new byte[] {(byte)LineGrpTbl[0].BellCount,
                                  (byte)stSettingVal.RecordMaxTime, (byte)AT_1000.Base.ProgramBase.BoolToInt(stSettingVal.MessageSave), (byte)stSettingVal.AutoTimerReset};
            bw.Write(buf);

            // 予備
            bw.Write(Enumerable.Repeat<byte>(0xff, 4).ToArray());

        }

        /// <summary>
        /// PCS.ATDに書き込む内容を保存
        /// </summary>
        /// <remarks></remarks>
        private void WriteSetting2(BinaryWriter bw, AT_1000.Base.stInitSelect stSelectVal, AT_1000.Base.stSetting stSettingVal,
            List<T_LINEGROUP> LineGrpTbl, List<T_CALLTRANSFER> CallTranTbl)
        {
            // Writes the 336-byte PCS.ATD body, which InitSetImport maps onto cPcSettingTmp. It
            // starts with three call types, the auto-call flag, three call numbers padded with
            // 0xff to 80 bytes each and a 12-byte block of settings. Line group 0's timing and
            // detection values follow, with 0xff gaps between them. The 16-bit values go out
            // little-endian through BinaryWriter. Only CallTranTbl[0..2] and LineGrpTbl[0] are
            // read, so both lists need those rows.
            byte[] buf;

            var mojiCode = Encoding.GetEncoding("Shift_JIS");
            // Call numbers are encoded in Shift_JIS and padded with 0xff to 80 bytes; a longer
            // number is cut at 80 bytes.
            byte[] cn1 = mojiCode.GetBytes(CallTranTbl[0].CallNumber.ToString());
            byte[] cn1Cop = this.BytesCopyPaddingff(cn1, 80);

            byte[] cn2 = mojiCode.GetBytes(CallTranTbl[1].CallNumber.ToString());
            byte[] cn2Cop = this.BytesCopyPaddingff(cn2, 80);

            byte[] cn3 = mojiCode.GetBytes(CallTranTbl[2].CallNumber.ToString());
            byte[] cn3Cop = this.BytesCopyPaddingff(cn3, 80);
            // 23:01
            buf = new byte[] { (byte)CallTranTbl[0].CallType,
                                   (byte)CallTranTbl[1].CallType, (byte)CallTranTbl[2].CallType };
            bw.Write(buf);
            // 24:01
            buf = new byte[] {(byte)stSettingVal.PtellAutoCall};
            bw.Write(buf);
            // 25:01
            bw.Write(cn1Cop);
            // 25:02
            bw.Write(cn2Cop);
            // 25:03
            bw.Write(cn3Cop);
            // 25:04
            buf = new byte[] { (byte)LineGrpTbl[0].TollSaver,
                                   (byte)stSettingVal.AutoCallTime,
                                   (byte)stSettingVal.AutoCallInterval,
                                   (byte)AT_1000.Base.ProgramBase.BoolToInt(stSettingVal.TimeStampUse),
                                   (byte)AT_1000.Base.ProgramBase.BoolToInt(stSettingVal.RemoteSet),
                                   (byte) stSettingVal.RemoteResponseTime,
                                   (byte)AT_1000.Base.ProgramBase.BoolToInt(stSettingVal.RemoteReduce),
                                   (byte)AT_1000.Base.ProgramBase.BoolToInt(stSettingVal.RemoteDenied),
                                   (byte)AT_1000.Base.ProgramBase.BoolToInt(stSettingVal.MessageFullDelete),
                                   (byte)AT_1000.Base.ProgramBase.BoolToInt(stSettingVal.MessageFullResponse),
                                   (byte)stSettingVal.MessageFullResponseTime,
                                   (byte)AT_1000.Base.ProgramBase.BoolToInt(stSettingVal.InvalidMessageDelete),};
            bw.Write(buf);
            // 25:08
            bw.Write(Enumerable.Repeat<byte>(0xff, 16).ToArray());
            // 25:09
            buf = new byte[] {(byte)LineGrpTbl[0].ParaTel,
                                  (byte)LineGrpTbl[0].ParaTelDeley,
                                  (byte)LineGrpTbl[0].BusyJudgCount,
                                  (byte)LineGrpTbl[0].BusyDetectMethod};
            bw.Write(buf);
            // 25:10
            bw.Write((short)LineGrpTbl[0].BellOnTime);
            // 25:11
            bw.Write((short)LineGrpTbl[0].BellOffTime);
            // 25:12
            bw.Write((short)LineGrpTbl[0].BellNoFixTime);
            // 25:13
            buf = new byte[] { (byte)LineGrpTbl[0].MessageDeley,
                                   (byte)LineGrpTbl[0].MessageDeleyTime,
                                   (byte)LineGrpTbl[0].NumberDisplay,
                                   (byte)LineGrpTbl[0].PrimaryResponse};
            bw.Write(buf);
            // 25:14-21
            bw.Write(Enumerable.Repeat<byte>(0xff, 18).ToArray());
            // 25:22
            buf = new byte[] { (byte)LineGrpTbl[0].BusyToneCheck,
                                   (byte)LineGrpTbl[0].ReverseCheck,
                                   (byte)LineGrpTbl[0].SilentTime,
                                   (byte)LineGrpTbl[0].Cpc};
            bw.Write(buf);
            // 25:23
            bw.Write((short)LineGrpTbl[0].CpcDeley);
            // 25:24
            buf = new byte[] { (byte)LineGrpTbl[0].ConnectionType,
                                   (byte)AT_1000.Base.ProgramBase.BoolToInt(stSettingVal.StartupAutoSet)};
            bw.Write(buf);
            // 25:25
            bw.Write((short)LineGrpTbl[0].BusyOnDeley);
            // 25:26
            bw.Write((short)LineGrpTbl[0].BusyOffDeley);
            // 25:27
            buf = new byte[] { (byte)LineGrpTbl[0].TalkEndDeley,
                                   (byte)LineGrpTbl[0].LineLevel,
                                   (byte)LineGrpTbl[0].BellLevelCheck,
                                   (byte)LineGrpTbl[0].DtCheck};
            bw.Write(buf);
            // 25:28
            bw.Write((short)LineGrpTbl[0].DtOnTime);
            // 25:29
            bw.Write((short)LineGrpTbl[0].DtOffTime);
            // 25:30
            bw.Write(Enumerable.Repeat<byte>(0xff, 12).ToArray());

        }

        private void WriteDayPatternCount(BinaryWriter bw, List<T_DAYSTEP> DayStepTbl, List<T_CALENDAR> CalendarTbl, int GroupId)
        {
            // The first 8 bytes hold the group's first and last calendar date, each as a 16-bit
            // year, a month byte and a day byte. Then comes one step-count byte per pattern ID
            // from 1 to MAX_PATTERN_COUNT. For example, a group whose pattern 2 has three steps
            // writes 3 as the second count byte. The ordering inside the count query does not
            // change the count.
            byte[] buf;
            // 2400
            T_CALENDAR FTmp = CalendarTbl.Where(x => x.GroupId == GroupId)
                                            .OrderBy(x => x.Year)
                                            .ThenBy(x => x.Month)
                                            .ThenBy(x => x.Day).FirstOrDefault();

            T_CALENDAR LTmp = CalendarTbl.Where(x => x.GroupId == GroupId)
                                            .OrderByDescending(x => x.Year)
                                            .ThenByDescending(x => x.Month)
                                            .ThenByDescending(x => x.Day).FirstOrDefault();

            // The year goes out as a full 16-bit value in BitConverter's byte order, unlike the
            // one-byte offset from 2000 used in WriteSchedule.
            buf = BitConverter.GetBytes((Int16)FTmp.Year).
                                     Concat(new byte[] { (byte)FTmp.Month }).
                                     Concat(new byte[] { (byte)FTmp.Day }).
                                     Concat(BitConverter.GetBytes((Int16)LTmp.Year)).
                                     Concat(new byte[] { (byte)LTmp.Month }).
                                     Concat(new byte[] { (byte)LTmp.Day }).ToArray();
            bw.Write(buf);
            // 2401
            for (int PatId = 1; PatId <= AT_1000.Base.ProgramBase.MAX_PATTERN_COUNT; PatId++)
            {
                int cnt = DayStepTbl.Where(x => x.GroupId == GroupId && x.PatternId == PatId)
                                        .OrderBy(x => x.GroupId)
                                        .ThenBy(x => x.StartHour)
                                        .ThenBy(x => x.StartMinute).Count();

                bw.Write((byte)cnt);
            }
        }

        /// <summary>
        /// One pattern ID byte per calendar day in date order, then 0xff up to
        /// MAX_CALENDAR_DAY_SIZE bytes and 8 more 0xff bytes. More rows than MAX_CALENDAR_DAY_SIZE
        /// make the repeat count negative, and Enumerable.Repeat throws.
        /// </summary>
        private void WriteTimer(BinaryWriter bw, List<T_CALENDAR> CalendarTbl, int GroupId)
        {
            int cnt = 0;

            var CalTmp = CalendarTbl.Where(x => x.GroupId == GroupId)
                                         .OrderBy(x => x.Year)
                                         .ThenBy(x => x.Month)
                                         .ThenBy(x => x.Day);

            foreach (T_CALENDAR Li in CalTmp)
            {
                // Rows are ordered by year, month and day, so byte n is the pattern of the group's
                // n-th date; the pattern ID keeps only its low 8 bits.
                bw.Write((byte)Li.PatternId);
                cnt++;
            }
            // 残りは0xff埋め
            bw.Write(Enumerable.Repeat<byte>(0xff, AT_1000.Base.ProgramBase.MAX_CALENDAR_DAY_SIZE - cnt).ToArray());
            bw.Write(Enumerable.Repeat<byte>(0xff, 8).ToArray());

        }

        private void WriteMessageEnable(BinaryWriter bw, List<T_MESSAGE> MessgeTbl)
        {
            // Reads indexes 1..MAX_MESSAGE_COUNT, so the list needs MAX_MESSAGE_COUNT + 1
            // entries. Entry 0 is not written.
            for (int i = 1; i <= AT_1000.Base.ProgramBase.MAX_MESSAGE_COUNT; i++)
            {
                // MesTbl's list position, not MessageId, decides which flag lands where, and each
                // UseFlag keeps only its low 8 bits.
                bw.Write((byte)MessgeTbl[i].UseFlag);
            }
            // 残りは0xffでうめる
            bw.Write(Enumerable.Repeat<byte>(0xff, 2).ToArray());
        }

        /// <summary>
        /// For each day pattern there are MAX_STEP_COUNT + 1 four-byte slots: hour, minute,
        /// channel byte and zero, with unused slots filled with 0xff. Four more 0xff bytes end the
        /// table.
        /// </summary>
        private void WriteStepInfo(BinaryWriter bw, List<T_DAYSTEP> DayStepTbl, int GroupId)
        {
            byte[] buf;
            int cnt = 0;
            T_DAYSTEP PrevTmp = new T_DAYSTEP();

            for (int PatId = 1; PatId <= AT_1000.Base.ProgramBase.MAX_PATTERN_COUNT; PatId++)
            {
                cnt = 0;
                var DayStTmp = DayStepTbl.Where(x => x.GroupId == GroupId && x.PatternId == PatId)
                                    .OrderBy(x => x.GroupId)
                                    .ThenBy(x => x.StartHour)
                                    .ThenBy(x => x.StartMinute);
                foreach (T_DAYSTEP Li in DayStTmp)
                {
                    // The channel keeps only its low 8 bits here, unlike WriteDayStep, which
                    // writes it as a 4-byte int; the fourth byte is always 0. Steps are ordered by
                    // start hour, then minute.
                    buf = new byte[] { (byte)Li.StartHour, (byte)Li.StartMinute, (byte)Li.MessageChannel, 0x00 };
                    bw.Write(buf);
                    cnt++;
                }
                // Padding keeps every pattern at the same size. With 3 steps it is (MAX_STEP_COUNT
                // + 1 − 3) × 4 bytes of 0xff, so each pattern takes (MAX_STEP_COUNT + 1) × 4 bytes
                // whatever its step count.
                bw.Write(Enumerable.Repeat<byte>(0xff, (AT_1000.Base.ProgramBase.MAX_STEP_COUNT + 1 - cnt) * 4).ToArray());
            }
            bw.Write(Enumerable.Repeat<byte>(0xff, 4).ToArray());

        }

        /// <summary>
        /// Writes 20 flag bytes, 1 where pattern ID 1..20 is used by this group, then one 12-byte
        /// record per calendar day padded with 0xff records to MAX_CALENDAR_DAY_SIZE.
        /// ScheduleSetImport starts reading at offset 20 because of these flags.
        /// </summary>
        private void WriteSchedule(BinaryWriter bw, List<T_CALENDAR> CtblCal, int GroupId)
        {
            byte[] buf = null;
            int cnt = 0;
            // For each ID the whole list is scanned for a row of this group with that pattern. A
            // pattern ID above 20 gets no flag, but its days are still written below.
            for (int idx = 1; idx <= 20; idx++)
            {
                if ((CtblCal.Where(x => x.GroupId == GroupId)
                            .Where(x => x.PatternId == idx)
                            .Count()) > 0)
                {
                    bw.Write((Byte)0x01);
                }
                else
                {
                    bw.Write((Byte)0x00);
                }
            }

            foreach (T_CALENDAR Li in CtblCal.Where(x => x.GroupId == GroupId)
                                            .OrderBy(x => x.Year).
                                            ThenBy(x => x.Month).
                                            ThenBy(x => x.Day))
            {
                // Year % 2000 keeps the offset from 2000, which ScheduleSetImport turns back by
                // adding 2000; a year 2000 + n is stored as n. The two trailing zero bytes bring
                // the record to 12 bytes.
                buf = new byte[] { (byte)Li.GroupId ,
                                       (byte)(Li.Year % 2000) ,
                                       (byte)Li.Month ,
                                       (byte)Li.Day ,
                                       (byte)Li.WeekNum ,
                                       (byte)Li.Week ,
                                       (byte)Li.ScheduleType ,
                                       (byte)Li.Priority ,
                                       (byte)Li.HolidayFlag ,
                                       (byte)Li.PatternId , 0x00 , 0x00};
                bw.Write(buf);
                cnt++;
            }

            // With more than MAX_CALENDAR_DAY_SIZE rows the loop does not run, so every row is
            // written and the table gets longer instead of being cut.
            while (cnt < AT_1000.Base.ProgramBase.MAX_CALENDAR_DAY_SIZE)
            {
                buf = new byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                bw.Write(buf);
                cnt++;
            }

        }

        /// <summary>
        /// For each pattern, writes one 12-byte record per step. Each record covers the previous
        /// step's start up to the current step's start. The last step ends at 24:00. 0xff records
        /// then fill the table up to step index MAX_STEP_COUNT + 1. StepTmp carries the
        /// previous step between iterations.
        /// </summary>
        private void WriteDayStep(BinaryWriter bw, List<T_DAYSTEP> DayStepTbl, int GroupId)
        {
            byte[] buf;
            T_DAYSTEP StepTmp = new T_DAYSTEP();

            int cnt = 1;

            for (int PatId = 1; PatId <= AT_1000.Base.ProgramBase.MAX_PATTERN_COUNT; PatId++)
            {
                cnt = 1;
                foreach (T_DAYSTEP Li in DayStepTbl.Where(x => x.GroupId == GroupId && x.PatternId == PatId)
                                    .OrderBy(x => x.GroupId)
                                    .ThenBy(x => x.StartHour)
                                    .ThenBy(x => x.StartMinute))
                {
                    // The first step of a pattern writes nothing. After the previous pattern,
                    // StepTmp holds zeros or the 0xff marker, so neither branch matches, and the
                    // step is remembered for the next pass. Example with 08:00 on channel 5 and
                    // 12:30 on channel 7: step one writes nothing and cnt becomes 2. Step two
                    // writes index 1, 08:00 to 12:30, channel 5. The closing record below writes
                    // index 2, 12:30 to 24:00, channel 7.
                    if (StepTmp.GroupId != Li.GroupId && StepTmp.PatternId != Li.PatternId && StepTmp.GroupId > 0 && StepTmp.PatternId > 0 && StepTmp.GroupId != 255 && StepTmp.PatternId != 255)
                    {
                        buf = new byte[] { (byte)Li.GroupId,
                                               (byte)Li.PatternId,
                                               (byte)(cnt - 1),
                                               (byte)StepTmp.StartHour,
                                               (byte)StepTmp.StartMinute,
                                               (byte)Li.StartHour,
                                               (byte)Li.StartMinute,
                                               0}.
                                               Concat(BitConverter.GetBytes((int)StepTmp.MessageChannel)).ToArray();
                        bw.Write(buf);
                    }
                    else if (StepTmp.GroupId == Li.GroupId && StepTmp.PatternId == Li.PatternId)
                    {
                        buf = new byte[] { (byte)Li.GroupId,
                                               (byte)Li.PatternId,
                                               (byte)(cnt - 1),
                                               (byte)StepTmp.StartHour,
                                               (byte)StepTmp.StartMinute,
                                               (byte)Li.StartHour,
                                               (byte)Li.StartMinute,
                                               0}.Concat(BitConverter.GetBytes((int)StepTmp.MessageChannel)).ToArray();
                        bw.Write(buf);

                    }

                    cnt++;
                    StepTmp = Li;
                }

                // A valid StepTmp here is the pattern's last step. After its closing record the
                // fields are set to 0, and the filler loop then sets group and pattern to 0xff, so
                // the next pattern's first step is not paired with this one.
                if (StepTmp.GroupId > 0 && StepTmp.PatternId > 0 && StepTmp.GroupId != 255 && StepTmp.PatternId != 255)
                {
                    buf = new byte[] { (byte)StepTmp.GroupId,
                                           (byte)StepTmp.PatternId,
                                           (byte)(cnt - 1),
                                           (byte)StepTmp.StartHour,
                                           (byte)StepTmp.StartMinute,
                                           (byte)24,
                                           (byte)00,
                                           0}.Concat(BitConverter.GetBytes(StepTmp.MessageChannel)).ToArray();
                    bw.Write(buf);
                    StepTmp.GroupId = StepTmp.PatternId = StepTmp.StartHour = StepTmp.StartMinute = StepTmp.EndHour = StepTmp.EndMinute = StepTmp.MessageChannel = 0;

                }

                // Filler continues the index from cnt up to MAX_STEP_COUNT + 1 and has 0xff from
                // byte 3 on, which ScheduleSetImport uses to skip it. In the example above, filler
                // starts at index 3.
                while (cnt <= (AT_1000.Base.ProgramBase.MAX_STEP_COUNT + 1))
                {
                    buf = new byte[] { (byte)GroupId,
                                           (byte)PatId,
                                           (byte)cnt,
                                           0xff,
                                           0xff,0xff,0xff,0xff,0xff,0xff,0xff,0xff};
                    
                    bw.Write(buf);
                    cnt++;

                    StepTmp.GroupId = 0xff;
                    StepTmp.PatternId = 0xff;
                }

            }


        }

       
        private void WriteDayPattern(BinaryWriter bw, List<T_DAYPATTERN> DayPatternTbl)
        {
            byte[] buf;
            Byte[] name;
            Byte[] namepbs;
            // Patterns are written sorted by group, then pattern ID, 84 bytes each. Names are
            // Shift_JIS, cut or zero-padded to 40 bytes by BytesCopy; ScheduleSetImport removes
            // that zero padding again.
            foreach (T_DAYPATTERN Li in DayPatternTbl.OrderBy(x => x.GroupId).ThenBy(x => x.PatternId))
            {
                var mojiCode = Encoding.GetEncoding("Shift_JIS");
                name = mojiCode.GetBytes(Li.PatternName.ToString());
                byte[] nameC = this.BytesCopy(name, 40);

                namepbs= mojiCode.GetBytes(Li.PatternNamePBS.ToString());
                byte[] mamepbsC = this.BytesCopy(namepbs, 40);

                // 日課パターンID
                buf = new byte[] { (byte)Li.GroupId,
                                       (byte)Li.PatternId };
                bw.Write(buf);

                bw.Write(nameC);
                bw.Write(mamepbsC);
                buf = new byte[] { (byte)Li.StepFlag,
                                       (byte)Li.UseFlag };
                bw.Write(buf);
            }

        }

        /// <summary>
        /// Writes one holiday-in-lieu byte, then 46-byte holiday records sorted by month and day.
        /// Each record holds the category, month, day, the Shift_JIS name cut or zero-padded to 40
        /// bytes, and three pattern bytes. The first byte is SetTbl[0].KeyValue converted by
        /// ProgramBase.ToInt with 0 as second argument and cast to a byte, so SetTbl needs at least
        /// one row.
        /// </summary>
        private void WriteHoliday(BinaryWriter bw, List<T_HOLIDAY> HolidayTbl, List<T_SETTING> SetTbl)
        {
            // 振り替え休み
            bw.Write((byte)AT_1000.Base.ProgramBase.ToInt(SetTbl[0].KeyValue, 0));


            byte[] buf;
            byte[] nameC;
            byte[] name;
            foreach (T_HOLIDAY Li in HolidayTbl.OrderBy(x => x.Month).ThenBy(x => x.Day))
            {
                var mojiCode = Encoding.GetEncoding("Shift_JIS");
                name = mojiCode.GetBytes(Li.Name.ToString());
                nameC = this.BytesCopy(name, 40);

                // 祝日
                buf = new byte[] { (byte)Li.Category,
                                       (byte)Li.Month,
                                       (byte)Li.Day };
                bw.Write(buf);

                bw.Write(nameC);
                buf = new byte[] {(byte)Li.NationalHolidayPattern,
                                      (byte)Li.MondayPattern,
                                      (byte)Li.SundayPattern};
                bw.Write(buf);
            }

        }

        /// <summary>
        /// Writes 49-byte records sorted by group, year, month and day. Each holds group, schedule
        /// type, priority, year offset, month, day, week number, weekday and pattern ID, then the
        /// Shift_JIS comment cut or zero-padded to 40 bytes. A year 2000 + 7 is stored as 7; any
        /// year before 2000, 0 included, is stored as 0.
        /// </summary>
        private void WriteYear(BinaryWriter bw, List<T_YEAR> YearTbl)
        {
            byte[] buf;
            byte[] nameC;
            byte[] name;
            foreach (T_YEAR Li in YearTbl.OrderBy(x => x.GroupId).ThenBy(x => x.Year).ThenBy(x => x.Month).ThenBy(x => x.Day))
            {
                var mojiCode = Encoding.GetEncoding("Shift_JIS");
                name = mojiCode.GetBytes(Li.Comment.ToString());
                nameC = this.BytesCopy(name, 40);

                int year=0;
                if (Li.Year >= 2000)
                {
                    year = Li.Year - 2000;
                }
                buf = new byte[] { (byte)Li.GroupId,
                                       (byte)Li.ScheduleType,
                                       (byte)Li.Priority,
                                       (byte)year,
                                       (byte)Li.Month,
                                       (byte)Li.Day,
                                       (byte)Li.WeekNum,
                                       (byte)Li.Week,
                                       (byte)Li.PatternId};
                bw.Write(buf);

                bw.Write(nameC);
            }

        }

        /// <summary>
        /// Writes one 128-byte record per MesTbl row with MessageId above 0, in ID order. It then
        /// copies the wave file of each checked channel above 0 from the sound directory into the
        /// OGM subfolder of FileName. Every field is taken from the first row with the same
        /// MessageId. Only the UsbMode branch for an unchecked row differs: its wave file name
        /// becomes ch, the channel ID in three digits and .ATD, for example ch007.ATD for channel
        /// 7. The last 12 bytes of each record are the zeros of tel.
        /// </summary>
        private void WriteMessage(BinaryWriter bw, List<T_MESSAGE> MesTbl,List<AT_1000.Base.stExportMes> ExportMes, string FileName, bool AllSelect,bool UsbMode)
        {
            AT_1000.SoundLogic.CChannelLogic CtLogic = new AT_1000.SoundLogic.CChannelLogic();
            Byte[] name;
            Byte[] namepbs;
            Byte[] wavefile;
            
            byte[] buf;
            CtLogic.MesTbl = MesTbl;
            byte[] tel = new byte[12];


            // Wave files are copied from here at the end; a channel whose file is missing here is
            // skipped without error.
            string SrcDir = AT_1000.SoundLogic.CDefines.SoundDirectory;
            // 音声ファイルの読み込み
            foreach (T_MESSAGE Li in MesTbl.OrderBy(x => x.MessageId)) 
            {              
                if (Li.MessageId > 0)
                {
                    if (AllSelect)
                    {
                        var mojiCode = Encoding.GetEncoding("Shift_JIS");

                        // The lookup returns the first row with the same MessageId, which is Li
                        // itself when IDs are unique in MesTbl.
                        name = mojiCode.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.MessageChannelName)
                           .FirstOrDefault());                      
                        byte[] nameC = this.BytesCopy(name, 40);

                        namepbs = mojiCode.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                           .Select(x => x.MessageChannelNamePBS)
                          .FirstOrDefault());
                        byte[] namepbsC = this.BytesCopy(namepbs, 40);

                        wavefile = mojiCode.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                           .Select(x => x.WaveFile)
                          .FirstOrDefault());
                        byte[] wavefileC = this.BytesCopy(wavefile, 20);

                        buf = BitConverter.GetBytes((Int16)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.MessageId)
                            .FirstOrDefault())
                                .Concat(BitConverter.GetBytes((Int16)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.MessageChannelId)
                            .FirstOrDefault()))
                            .Concat(nameC)
                            .Concat(namepbsC)
                            .Concat(wavefileC)
                            .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.RecordLength)
                            .FirstOrDefault()))
                            .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.ViewColor)
                            .FirstOrDefault()))
                            .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.HoyaFlag)
                            .FirstOrDefault() })
                            .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.UseFlag)
                            .FirstOrDefault() })
                            .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.ExistFlag)
                            .FirstOrDefault() })
                            .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.Format)
                            .FirstOrDefault() })
                            .Concat(tel).ToArray();
                        
                        bw.Write(buf);
                    }
                    else if (UsbMode)
                    {
                        // A row counts as checked when an ExportMes entry with MesCheck set has
                        // MesCh equal to the row's MessageId.
                        if (ExportMes.Where(x => (x.MesCh == (Li.MessageId)) && (x.MesCheck == true))
                                .Select(x => x.MesCh).Count() > 0)
                        {
                            var mojiCode = Encoding.GetEncoding("Shift_JIS");

                            name = mojiCode.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.MessageChannelName)
                               .FirstOrDefault());
                            byte[] nameC = this.BytesCopy(name, 40);

                            namepbs = mojiCode.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                               .Select(x => x.MessageChannelNamePBS)
                              .FirstOrDefault());
                            byte[] namepbsC = this.BytesCopy(namepbs, 40);

                            wavefile = mojiCode.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                               .Select(x => x.WaveFile)
                              .FirstOrDefault());
                            byte[] wavefileC = this.BytesCopy(wavefile, 20);

                            buf = BitConverter.GetBytes((Int16)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.MessageId)
                                .FirstOrDefault())
                                    .Concat(BitConverter.GetBytes((Int16)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.MessageChannelId)
                                .FirstOrDefault()))
                                .Concat(nameC)
                                .Concat(namepbsC)
                                .Concat(wavefileC)
                                .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.RecordLength)
                                .FirstOrDefault()))
                                .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.ViewColor)
                                .FirstOrDefault()))
                                .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.HoyaFlag)
                                .FirstOrDefault() })
                                .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.UseFlag)
                                .FirstOrDefault() })
                                .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.ExistFlag)
                                .FirstOrDefault() })
                                .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.Format)
                                .FirstOrDefault() })
                                .Concat(tel).ToArray();

                            bw.Write(buf);
                        }
                        else
                        {
                            var mojiCode = Encoding.GetEncoding("Shift_JIS");

                            name = mojiCode.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                                    .Select(x => x.MessageChannelName)
                                   .FirstOrDefault());
                            byte[] nameC = this.BytesCopy(name, 40);

                            namepbs = mojiCode.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                               .Select(x => x.MessageChannelNamePBS)
                              .FirstOrDefault());
                            byte[] namepbsC = this.BytesCopy(namepbs, 40);

                            // For example, channel 12 gives ch012.ATD, which is then cut or
                            // zero-padded to 20 bytes like the stored names.
                            wavefile = mojiCode.GetBytes(string.Format("ch{0:D3}{1}", Li.MessageChannelId, ".ATD"));
                            byte[] wavefileC = this.BytesCopy(wavefile, 20);

                            buf = BitConverter.GetBytes((Int16)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.MessageId)
                                .FirstOrDefault())
                                    .Concat(BitConverter.GetBytes((Int16)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.MessageChannelId)
                                .FirstOrDefault()))
                                .Concat(nameC)
                                .Concat(namepbsC)
                                .Concat(wavefileC)
                                .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.RecordLength)
                                .FirstOrDefault()))
                                .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.ViewColor)
                                .FirstOrDefault()))
                                .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.HoyaFlag)
                                .FirstOrDefault() })
                                .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.UseFlag)
                                .FirstOrDefault() })
                                .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.ExistFlag)
                                .FirstOrDefault() })
                                .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                                .Select(x => x.Format)
                                .FirstOrDefault() })
                                .Concat(tel).ToArray();
                            bw.Write(buf);
                        }
                    }

                    else
                    {

                        //名称
                        var mojiCode = Encoding.GetEncoding("Shift_JIS");

                        name = mojiCode.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.MessageChannelName)
                           .FirstOrDefault());
                        byte[] nameC = this.BytesCopy(name, 40);

                        namepbs = mojiCode.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                           .Select(x => x.MessageChannelNamePBS)
                          .FirstOrDefault());
                        byte[] namepbsC = this.BytesCopy(namepbs, 40);

                        wavefile = mojiCode.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                           .Select(x => x.WaveFile)
                          .FirstOrDefault());
                        byte[] wavefileC = this.BytesCopy(wavefile, 20);

                        buf = BitConverter.GetBytes((Int16)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.MessageId)
                            .FirstOrDefault())
                                .Concat(BitConverter.GetBytes((Int16)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.MessageChannelId)
                            .FirstOrDefault()))
                            .Concat(nameC)
                            .Concat(namepbsC)
                            .Concat(wavefileC)
                            .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.RecordLength)
                            .FirstOrDefault()))
                            .Concat(BitConverter.GetBytes(MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.ViewColor)
                            .FirstOrDefault()))
                            .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.HoyaFlag)
                            .FirstOrDefault() })
                            .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.UseFlag)
                            .FirstOrDefault() })
                            .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.ExistFlag)
                            .FirstOrDefault() })
                            .Concat(new byte[] { (byte)MesTbl.Where(x => x.MessageId == Li.MessageId)
                            .Select(x => x.Format)
                            .FirstOrDefault() })
                            .Concat(tel).ToArray();
                        bw.Write(buf);
                    }
                }
            }

            //wave file要素まで追加 
            foreach (AT_1000.Base.stExportMes Li in ExportMes.Where(x => x.MesCheck))
            {
                // Channels 0 and below are skipped. The name comes from CChannelLogic.GetWaveFile,
                // and an existing file in OGM is overwritten.
                if (Li.MesCh > 0)
                {
                    if (System.IO.File.Exists(Path.Combine(SrcDir, CtLogic.GetWaveFile(Li.MesCh))))
                    {
                        FileSystem.CopyFile(Path.Combine(SrcDir, CtLogic.GetWaveFile(Li.MesCh)), Path.Combine(FileName, "OGM", CtLogic.GetWaveFile(Li.MesCh)), true);
                    }
                }
            }
            
        }

        /// <summary>
        /// DBへの書き込み(設定)を行います
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool WriteDbSet(AT_1000.Base.stSetting stSet, AT_1000.Base.stInitSelect stSel)
        {
            // Writes the settings, then the Base/Group system value, "1" when GroupUse is set and
            // "0" otherwise. It then refreshes the settings and selection through
            // UpdateSettingData and UpdateSelectData. A failed write throws with the table's
            // message, so true is the only value returned and callers see failures in their catch.
            CSettingLogic CSet = new CSettingLogic();
            string KeyValue = string.Empty;

            if (!CSet.WriteSetting(stSet))
            {
                throw new Exception(CSet.ErrorMessage);
            }

            AT_1000.Database.CDbTable_Setting DbSet = new CDbTable_Setting();
            if (stSel.GroupUse)
            {
                KeyValue = "1";
            }
            else {
                KeyValue = "0";
            }
            if (!DbSet.WriteSystemSetting("Base", "Group", KeyValue, false))
            {
                throw new Exception(DbSet.ErrorMessage);
            }

            CSet.UpdateSettingData(stSet);
            CSet.UpdateSelectData(stSel);
            return true;
        }
        /// <summary>
        /// DBへの書き込み(回線設定)を行います
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool WriteDbLineGroup(List<T_LINEGROUP> LineGrpTbl)
        {
            // Throws on failure, like WriteDbCallTransfer and WriteDbMessage, so the caller's
            // general catch turns it into a false result.
            AT_1000.Database.CDbTable_LineGroup DbLg = new CDbTable_LineGroup();

            if (!DbLg.WriteLineGrpTbl(LineGrpTbl, true, true))
            {
                throw new Exception(DbLg.ErrorMessage);
            }
            return true;
        }

        /// <summary>
        /// DBへの書き込み(呼出先設定)を行います
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool WriteDbCallTransfer(List<T_CALLTRANSFER> CallTranTbl)
        {
            AT_1000.Database.CDbTable_CallTransfer DbCt = new CDbTable_CallTransfer();

            if (!DbCt.WriteCallTransferTbl(CallTranTbl))
            {
                throw new Exception(DbCt.ErrorMessage);
            }
            return true;
        }

        /// <summary>
        /// DBへの書き込み(メッセージ設定)を行います
        /// </summary>
        /// <returns></returns>
        /// <remarks></remarks>
        private bool WriteDbMessage(List<AT_1000.Entities.T_MESSAGE> MessageTbl, bool TempConnect = false)
        {
            AT_1000.Database.CDbTable_Message DbMsg = new CDbTable_Message();

            if (!DbMsg.WriteMessageTbl(MessageTbl, TempConnect))
            {
                throw new Exception(DbMsg.ErrorMessage);
            }
            return true;
        }

        /// <summary>
        /// ファイルセーブ時にファイルが存在する場合、削除する
        /// IOExceptionを送出する可能性あり
        /// </summary>
        /// <param name="DeleteFilePath"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        public void DeleteFileSave(string DeleteFilePath)
        {
            // Deletes only an existing file, so a missing one is no error; a failing delete throws
            // to the caller.
            if (FileSystem.FileExists(DeleteFilePath))
            {
                FileSystem.DeleteFile(DeleteFilePath);
            }
        }

        /// <summary>
        /// エクスポートフォルダから必要ファイルを削除します
        /// </summary>
        /// <param name="InitSet">初期設定</param>
        /// <param name="LineSet">回線設定</param>
        /// <param name="MesSet">メッセージ</param>
        /// <remarks></remarks>
        public void DeleteExportFile(List<AT_1000.Entities.T_MESSAGE> MesTbl,string OutFileName,
                                    bool InitSet, bool LineSet, bool MesSet,bool MesFile)
        {
            // Removes exported files under OutFileName by flag. InitSet removes SET.ATD and four
            // bin files in SET. LineSet removes the Snn files and DPA.ATD, HLD.ATD and YSC.ATD in
            // TIM. MesSet or MesFile removes the wave file of each channel above 0 plus MSG.ATD.
            // With MesFile the message files are looked for directly in OutFileName, otherwise in
            // its OGM subfolder. Nothing happens when OutFileName does not exist, and folders are
            // never removed.
            AT_1000.SoundLogic.CChannelLogic CtLogic = new AT_1000.SoundLogic.CChannelLogic();


            // データ格納
            string _FileName = string.Empty;
            CtLogic.MesTbl = MesTbl;

            // ファイル情報を消す（設定ファイルのみ）
            if (FileSystem.DirectoryExists(OutFileName))
            {
                // Each flag is handled on its own, so one call can remove several groups of files.
                if (InitSet)
                {
                    // SET.ATDの削除
                    _FileName = Path.Combine(OutFileName, "SET", "SET.ATD");
                    if (FileSystem.FileExists(_FileName))
                    {
                        FileSystem.DeleteFile(string.Format(_FileName));
                    }
                    // ts500lin.binの削除
                    _FileName = Path.Combine(OutFileName, "SET", "ts500lin.bin");
                    if (FileSystem.FileExists(_FileName))
                    {
                        FileSystem.DeleteFile(string.Format(_FileName));
                    }
                    // ts500opm.binの削除
                    _FileName = Path.Combine(OutFileName, "SET", "ts500opm.bin");
                    if (FileSystem.FileExists(_FileName))
                    {
                        FileSystem.DeleteFile(string.Format(_FileName));
                    }
                    // ts500setpc.binの削除
                    _FileName = Path.Combine(OutFileName, "SET", "ts500setpc.bin");
                    if (FileSystem.FileExists(_FileName))
                    {
                        FileSystem.DeleteFile(string.Format(_FileName));
                    }
                    // ts500hid.binの削除
                    _FileName = Path.Combine(OutFileName, "SET", "ts500hid.bin");
                    if (FileSystem.FileExists(_FileName))
                    {
                        FileSystem.DeleteFile(string.Format(_FileName));
                    }
                }


                if (LineSet)
                {
                    // SxxxATD,STXXXATD,HLD.ATD,DPA.ATD,YSC.ATD削除
                    for (int idx = 1; idx <= AT_1000.Base.ProgramBase.MAX_GROUP_COUNT; idx++)
                    {
                        _FileName = Path.Combine(OutFileName, "TIM", string.Format("{0}{1:D2}{2}", "S", idx, ".ATD"));
                        if (FileSystem.FileExists(_FileName))
                        {
                            FileSystem.DeleteFile(string.Format(_FileName));
                        }
                        _FileName = Path.Combine(OutFileName, "TIM", string.Format("{0}{1:D2}{2}", "STP.ATD", idx, ".ATD"));
                        if (FileSystem.FileExists(_FileName))
                        {
                            FileSystem.DeleteFile(string.Format(_FileName));
                        }
                    }

                    _FileName = Path.Combine(OutFileName, "TIM", "DPA.ATD");
                    if (FileSystem.FileExists(_FileName))
                    {
                        FileSystem.DeleteFile(string.Format(_FileName));
                    }

                    _FileName = Path.Combine(OutFileName, "TIM", "HLD.ATD");
                    if (FileSystem.FileExists(_FileName))
                    {
                        FileSystem.DeleteFile(string.Format(_FileName));
                    }

                    _FileName = Path.Combine(OutFileName, "TIM", "YSC.ATD");
                    if (FileSystem.FileExists(_FileName))
                    {
                        FileSystem.DeleteFile(string.Format(_FileName));
                    }
                }

                if (MesSet || MesFile)
                {
                    // MessageファイルmessageChannel分削除
                    foreach (T_MESSAGE Li in MesTbl)
                    {
                        // MessageChannelId is converted through its string form with
                        // ProgramBase.ToInt; rows whose channel is not above 0 have no wave file
                        // to remove.
                        if (AT_1000.Base.ProgramBase.ToInt(Li.MessageChannelId.ToString(), 0) > 0)
                        {
                            if (MesFile)
                            {
                                _FileName = Path.Combine(OutFileName, CtLogic.GetWaveFile(Li.MessageChannelId));
                            }
                            else
                            {
                                _FileName = Path.Combine(OutFileName, "OGM", CtLogic.GetWaveFile(Li.MessageChannelId));
                            }

                            if (FileSystem.FileExists(_FileName))
                            {
                                FileSystem.DeleteFile(string.Format(_FileName));
                            }
                        }
                    }

                    // MSG.ATD削除
                    if (MesFile)
                    {
                        _FileName = Path.Combine(OutFileName, "MSG.ATD");
                    }
                    else
                    {
                        _FileName = Path.Combine(OutFileName, "OGM", "MSG.ATD");
                    }

                    if (FileSystem.FileExists(_FileName))
                    {
                        FileSystem.DeleteFile(string.Format(_FileName));
                    }
                }
            }
        }

        /// <summary>
        /// 現在の時間をBCDに変えて返します
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private static byte[] MakeBcdDate(DateTime src)
        {
            // Returns eight BCD bytes: century, year within the century, month, day, hour, minute,
            // second and weekday, with Sunday as 0. Any year from 2000 to 2099 gives 0x20 first,
            // and 13:45:09 gives 0x13, 0x45 and 0x09.
            return new byte[] {
                CDataAccess.Bcd(src.Year / 100),
                CDataAccess.Bcd(src.Year % 100),
                CDataAccess.Bcd(src.Month),
                CDataAccess.Bcd(src.Day),
                CDataAccess.Bcd(src.Hour),
                CDataAccess.Bcd(src.Minute),
                CDataAccess.Bcd(src.Second),
                CDataAccess.Bcd((int)src.DayOfWeek) };
        }

        /// <summary>
        /// intをBCDにして返す
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private static byte Bcd(int src)
        {
            // Puts the tens digit in the high nibble and the units in the low one: 59 gives 9 + 5
            // × 0x10 = 0x59. Only 0 to 99 give two valid BCD digits, and every value MakeBcdDate
            // passes is in that range.
            return (byte)(src % 10 + src / 10 * 0x10);
        }

        /// <summary>
        /// データから、SUM値を返す
        /// </summary>
        /// <param name="src"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private ushort MakeSum(byte[] src)
        {
            // Adds every byte into a 16-bit total that wraps around on overflow, since C# integer
            // arithmetic is unchecked by default. For example, 300 bytes of 0xFF add up to 76500,
            // kept as 76500 − 65536 = 10964. Zero bytes leave the sum unchanged, which is why sums
            // over MemoryStream.GetBuffer() match the written data.
            ushort sum = 0;
            foreach (byte val in src)
            {
                sum += val;
            }
            return sum;
        }

        /// <summary>
        /// Byte配列をCnt分の長さに切って返す
        /// </summary>
        /// <param name="In"></param>
        /// <param name="Cnt"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private byte[] BytesCopy(byte[] In, int Cnt)
        {
            // Returns exactly Cnt bytes: In cut to Cnt, or In followed by zeros. For Cnt 40, a
            // 3-byte name gives its 3 bytes and 37 zeros, and a 45-byte name loses its last 5
            // bytes.
            byte[] tmpOut = new byte[Cnt];

            if (In.Length > Cnt)
            {
                Array.Copy(In, tmpOut, Cnt);
            }
            else
            {
                Array.Copy(In, tmpOut, In.Length);
            }

            return tmpOut;
        }

        /// <summary>
        /// Byte配列をCnt分の長さに切って返す また、0xffで埋める
        /// </summary>
        /// <param name="In"></param>
        /// <param name="Cnt"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private byte[] BytesCopyPaddingff(byte[] In, int Cnt)
        {
            // Works like BytesCopy, but the free tail is 0xff, which ReplaceBinaly with 0xff
            // strips on import. For Cnt 8, the bytes 31 32 become 31 32 FF FF FF FF FF FF.
            byte[] tmpOut = Enumerable.Repeat<byte>(0xff, Cnt).ToArray();

            if (In.Length > Cnt)
            {
                Array.Copy(In, tmpOut, Cnt);
            }
            else
            {
                Array.Copy(In, tmpOut, In.Length);
            }

            return tmpOut;
        }

        /// <summary>
        /// 指定したbyteを区切り文字として、byte配列を途中で切って返す
        /// </summary>
        /// <param name="Input"></param>
        /// <param name="Src"></param>
        /// <returns></returns>
        /// <remarks></remarks>
        private byte[] ReplaceBinaly(byte[] Input, byte Src)
        {
            // Returns the bytes before the first Src, or a copy of all of Input when Src does not
            // occur. With Src 0xff, 31 32 FF FF gives 31 32, and an input starting with 0xff gives
            // an empty array.
            byte[] tmpOut = new byte[] { };
            bool bFlg = false;
            for (int idx = 0; idx < Input.Length; idx++)
            {
                if (Input[idx] == Src)
                {
                    tmpOut = new byte[idx];
                    Array.Copy(Input, tmpOut, tmpOut.Length);
                    bFlg = true;
                    break;
                }
            }
            if (!bFlg)
            {
                tmpOut = new byte[Input.Length];
                Array.Copy(Input, tmpOut, Input.Length);
            }
            return tmpOut;
        }

        /// <summary>
        /// The 16-byte header of SET.ATD and OUTOU.ATD: the product code zero-padded to 12 bytes,
        /// the 16-bit body sum at offset 12, one 0xff byte and one 0x0a byte. It holds no size,
        /// identifier or time, so CheckHeader can test only the product code and the sum.
        /// </summary>
        private static class SimpleHeaderInfo
        {
            private const int PRODUCT_CODE_OFFSET = 0x0;
            private const int SUM_OFFSET = 12;

            public const int HEADER_SIZE = 16;
            private const int HEADER_CODE_SIZE = 12;

            private const int CODE_HEADER_ERROR = 300;
            private const int CODE_FILE_INFO_ERROR = 301;
            private const int CODE_PRODUCT_CODE_ERROR = 302;

            private const string COMMEMT_HEADER_ERROR = "ファイルヘッダの規定値が異常です。";
            private const string COMMEMT_FILE_INFO_ERROR = "ファイル情報が異常です。";
            private const string COMMEMT_PRODUCT_CODE_ERROR = "ファイル情報が確認できません。\n同一モデルのファイルを使用してください。";

            // 0x0a
            private static readonly byte[] RETURN_CODE = new byte[] { 0xa };

            public static byte[] MakeHeader(ushort sum)
            {
                byte[] pc = Encoding.GetEncoding("utf-8").GetBytes("AT-1000");
                if (pc.Length > SimpleHeaderInfo.HEADER_CODE_SIZE)
                {
                    throw new Exception(COMMEMT_HEADER_ERROR);
                }

                // The 7 code bytes, 5 zero bytes, the 2 sum bytes, 0xff and 0x0a add up to 16; the
                // check below keeps that total if the code string changes.
                byte[] ret = pc.Concat(new byte[SimpleHeaderInfo.HEADER_CODE_SIZE - pc.Length]).
                        Concat(BitConverter.GetBytes(sum)).
                        Concat(Enumerable.Repeat<byte>(0xff, 1).ToArray()).
                        Concat(RETURN_CODE).ToArray();

                if (ret.Length != SimpleHeaderInfo.HEADER_SIZE)
                {
                    throw new Exception(COMMEMT_HEADER_ERROR);
                }
                return ret;
            }

            /// <summary>
            /// Throws instead of returning false, so every caller has to catch the exception to
            /// turn it into a result or a reset.
            /// </summary>
            public static void CheckHeader(byte[] header, ushort sum)
            {
                if (header.Length != SimpleHeaderInfo.HEADER_SIZE)
                {
                    throw new Exception(COMMEMT_FILE_INFO_ERROR);
                }

                // Trailing zero padding is trimmed before comparing, so a code shorter than 12
                // bytes still matches its padded form.
                string pc = Encoding.GetEncoding("utf-8").GetString(header, PRODUCT_CODE_OFFSET, HEADER_CODE_SIZE).TrimEnd('\0');
                ushort filesum = BitConverter.ToUInt16(header, SUM_OFFSET);

                if (pc != "AT-1000")
                {
                    throw new Exception(COMMEMT_PRODUCT_CODE_ERROR);
                }

                if (filesum != sum)
                {
                    throw new Exception(COMMEMT_FILE_INFO_ERROR);
                }
            }
        }

        /// <summary>
        /// The 48-byte header of PCS.ATD, the TIM files and MSG.ATD, also checked on OGM.DAT. By
        /// offset: 0x00 product code zero-padded to 16 bytes, 0x10 writer, 0x11 identifier, 0x12
        /// file number and 0x13 0xff. Then 0x14 version in 4 bytes, 0x18 BCD creation time in 8
        /// bytes, 0x20 body size as a 32-bit value, 0x24 body sum as a 16-bit value, 0x26 nine 0xff
        /// bytes and 0x2F 0x0a.
        /// </summary>
        private static class HeaderInfo
        {
            private const int PRODUCT_CODE_OFFSET = 0x0;
            private const int WRITESRC_OFFSET = 0x10;
            private const int IDENT_OFFSET = 0x11;
            private const int FILENO_OFFSET = 0x12;
            private const int VERSION_OFFSET = 0x14;
            private const int MAKE_TIME_OFFSET = 0x18;
            private const int DATA_OFFSET = 0x20;
            private const int SUM_OFFSET = 0x24;
            private const int ACTMODE_OFFSET = 0x26;

            public const int HEADER_SIZE = 0x30;
            private const int HEADER_CODE_SIZE = 0x10;
            private const int IDENT_SIZE = 0x4;
            private const int VERSION_SIZE = 0x4;
            private const int MAKE_TIME_SIZE = 8;
            private const int DATASIZE_SIZE = 0x4;
            private const int SUM_SIZE = 0x2;
            private const int ACTMODE_SIZE = 0x2;

            /// <summary>
            /// Written into every header MakeHeader builds. The .ATD imports pass it to CheckHeader
            /// with VerCheck false, so it is not compared there.
            /// </summary>
            public static readonly byte[] VERSION = new byte[] { 0x01, 0x00, 0x00, 0x00 };

            // 0x0a
            private static readonly byte[] RETURN_CODE = new byte[] { 0xa };




            public const byte DEFAULT_SOURCE_LOGGER = 0;
            /// <summary>
            /// Goes into the writer byte at offset 0x10 of every header made here; CheckHeader does
            /// not read that byte.
            /// </summary>
            public const int DEFAULT_SOURCE_PC = 0x1;

            /// <summary>
            /// Builds the header for a body of size bytes with byte sum sum. Identifier and FileNo
            /// tell the files apart and must match what the import of that file passes to
            /// CheckHeader.
            /// </summary>
            public static byte[] MakeHeader(DateTime now, byte Identifier, byte FileNo, uint size, ushort sum)
            {
                byte[] pc = Encoding.GetEncoding("utf-8").GetBytes("AT-1000");
                if (pc.Length > HEADER_CODE_SIZE)
                {
                    throw new Exception("ファイルヘッダの規定値が異常です。");
                }

                // 16 + 1 + 1 + 1 + 1 + 4 + 8 + 4 + 2 + 9 + 1 = 48 bytes. Size and sum are laid out
                // by BitConverter, the same way CheckHeader reads them back.
                byte[] ret = pc.Concat(new byte[HeaderInfo.HEADER_CODE_SIZE - pc.Length]).
                        Concat(new byte[] { DEFAULT_SOURCE_PC }).//Writer
                        Concat(new byte[] {Identifier }).
                        Concat(new byte[] { FileNo }).
                        Concat(Enumerable.Repeat<byte>(0xff, 1).ToArray()).
                        Concat(HeaderInfo.VERSION).
                        Concat(CDataAccess.MakeBcdDate(now)).
                        Concat(BitConverter.GetBytes(size)).
                        Concat(BitConverter.GetBytes(sum)).
                        Concat(Enumerable.Repeat<byte>(0xff, 9).ToArray()).
                        Concat(HeaderInfo.RETURN_CODE).ToArray();

                if (ret.Length != HeaderInfo.HEADER_SIZE)
                {
                    throw new Exception("ファイルヘッダの規定値が異常です。");
                }

                return ret;
            }

            /// <summary>
            /// Throws on the first mismatch in this order: header length, product code, identifier,
            /// file number, size and sum together, then the version when VerCheck is set.
            /// </summary>
            public static void CheckHeader(byte[] header, uint size, ushort sum, byte Identifier, byte FileNo, bool VerCheck, byte[] Version)
            {
                if (header.Length != HeaderInfo.HEADER_SIZE)
                {
                    throw new Exception("ファイル情報が異常です。");
                }

                string pc = Encoding.GetEncoding("utf-8").GetString(header, 0, HEADER_CODE_SIZE).TrimEnd('\0');
                byte ident = header[IDENT_OFFSET];
                // Picks the four bytes from 0x14 to 0x17, the version field.
                byte[] version = header.Where<byte>((byte elm, int index) =>
                {
                    return HeaderInfo.VERSION_OFFSET <= index && index < HeaderInfo.MAKE_TIME_OFFSET;
                }).ToArray<byte>();
                // Size at 0x20 and sum at 0x24 are read with BitConverter, in the layout
                // MakeHeader used to write them.
                uint filesize = BitConverter.ToUInt32(header, DATA_OFFSET);
                ushort filesum = BitConverter.ToUInt16(header, SUM_OFFSET);
                if (pc != "AT-1000")
                {
                    throw new Exception("ファイル情報が確認できません。\n同一モデルのファイルを使用してください。");
                }
                // An expected value of 0xff turns off the identifier check, and likewise for the
                // file number below; every call in this class passes concrete values.
                if (header[IDENT_OFFSET] != Identifier && 0xff != Identifier)
                {
                    throw new Exception("識別子報が確認できません。");
                }
                if (header[FILENO_OFFSET] != FileNo && 0xff != FileNo)
                {
                    throw new Exception("ファイル番号が確認できません。");
                }
                // size is the body length the caller read, so a file shortened or extended after
                // writing fails here even when its sum still matches.
                if (filesize != size || filesum != sum)
                {
                    throw new Exception("ファイル情報が異常です。");
                }
                if (VerCheck)
                {
                    // Compares exactly four bytes, so Version needs at least four entries.
                    if (version[0] != Version[0] || version[1] != Version[1] || version[2] != Version[2] || version[3] != Version[3])
                        throw new Exception("バージョンが対応していないファイルを指定しました。");
                }
            }
        }
    }
}
