using System.Collections.Generic;
using System.Linq;
using AT_1000.Base;
using AT_1000.Database;
using AT_1000.Entities;
using AT_1000.Logic;
using Xunit;

namespace Tests
{
    /// <summary>
    /// AT-1000 のデータ層（同梱データベースの一時コピー上）
    /// </summary>
    [Collection("db")]
    public class DataLayerTests
    {
        [Fact]
        public void CorrectSetting_AddsMissingKey_AndReadInitSelectMapsMode()
        {
            using (new TestDb())
            {
                var db = new CSqLite();
                Assert.True(db.Open());
                // Removes the row so that CorrectSetting has to add it back. The check at the end
                // expects the added value to be "1".
                Assert.True(db.ExecNonQuery("DELETE FROM \"t_Setting\" WHERE \"KeyName\" = 'PtellAutoCall'"));
                // Mode "1" is what the ActMode assertion below expects to map to AT_Network.
                Assert.True(db.ExecNonQuery("UPDATE \"t_Setting\" SET \"KeyValue\" = '1' WHERE \"KeyName\" = 'Mode'"));
                db.Close(true);

                var logic = new CSettingLogic();
                Assert.True(logic.CorrectSetting());
                var list = new List<T_SETTING>();
                Assert.True(new CDbTable_Setting().ReadSystemSetting(ref list, "Base", "PtellAutoCall"));
                Assert.Equal("1", list.Single().KeyValue);

                var sel = new stInitSelect();
                Assert.True(logic.ReadInitSelect(ref sel));
                Assert.Equal(ActionMode.AT_Network, sel.ActMode);
            }
        }

        [Fact]
        public void Message_ReadsIdRange_AndUpdateUseFlagMarksChannelsInSteps()
        {
            using (new TestDb())
            {
                var tbl = new List<T_MESSAGE>();
                // Reads 3 ids starting at 4, that is 4, 5 and 6. They are sorted before comparing
                // because row order is not part of the check.
                Assert.True(new CDbTable_Message().ReadMessageTbl(ref tbl, 4, 3));
                Assert.Equal(new[] { 4, 5, 6 }, tbl.Select(x => x.MessageId).OrderBy(x => x).ToArray());

                // Global mode set before UpdateUseFlag. It stays set for later tests in this
                // collection.
                ProgramBase._stInitSelect.ActMode = ActionMode.AT_Basic;
                var db = new CSqLite();
                Assert.True(db.Open());
                new CDbTable_Message(db).UpdateUseFlag(new List<T_DAYSTEP> { new T_DAYSTEP { MessageChannel = 2 } });
                db.Close(true);
                Assert.True(new CDbTable_Message().ReadMessageTbl(ref tbl));
                // Only channel 2 is in the step list, so only message 2 is left with UseFlag 1.
                Assert.Equal(new[] { 2 }, tbl.Where(x => x.UseFlag == 1).Select(x => x.MessageId).ToArray());
            }
        }

        [Fact]
        public void DayPatternAndCallTransfer_WriteThenRead()
        {
            using (new TestDb())
            {
                var pat = new CDbTable_DayPattern();
                var pats = new List<T_DAYPATTERN> { new T_DAYPATTERN { GroupId = 1, PatternId = 3, PatternName = "平日", PatternNamePBS = "", StepFlag = 1, UseFlag = 0 } };
                Assert.True(pat.WriteDayPatternTbl(pats));
                // Single() relies on the write replacing the table's rows rather than adding to
                // them.
                Assert.True(pat.ReadDayPatternTbl(ref pats));
                Assert.Equal("平日", pats.Single().PatternName);

                var ct = new CDbTable_CallTransfer();
                Assert.True(ct.WriteCallTransferTbl(2, 1, 1, 1, 0, "0120123456"));
                var calls = new List<T_CALLTRANSFER>();
                Assert.True(ct.ReadCallTransferTbl(ref calls));
                // The first argument of WriteCallTransferTbl is the call id looked up here.
                Assert.Equal("0120123456", calls.Single(x => x.CallId == 2).CallNumber);
            }
        }

        [Fact]
        public void NewTables_RoundTrip()
        {
            using (new TestDb())
            {
                var years = new List<T_YEAR> { new T_YEAR { GroupId = 1, Year = 2027, Month = 5, Day = 1, ScheduleType = 3, Priority = 6, PatternId = 2, Comment = "x" } };
                Assert.True(new CDbTable_Year().WriteYearTbl(years));
                // Nulled so the read must create the list itself rather than append to the old
                // one.
                years = null;
                Assert.True(new CDbTable_Year().ReadYearTbl(ref years));
                Assert.Equal(2, years.Single().PatternId);

                var hol = new List<T_HOLIDAY>();
                Assert.True(new CDbTable_Holiday().ReadHolidayTbl(ref hol));
                Assert.Contains(hol, x => x.Name == "元日");

                var steps = new List<T_DAYSTEP> { new T_DAYSTEP { GroupId = 1, PatternId = 1, StartHour = 8, StartMinute = 30, EndHour = 9, MessageChannel = 3 } };
                Assert.True(new CDbTable_DayStep().WriteDayStepTbl(steps));
                var db = new CSqLite();
                Assert.True(db.Open());
                var ds = new CDbTable_DayStep(db.Conn);
                ds.CopyStep(1, 1, 2);
                // CopyStep gives pattern 2 the step written for pattern 1, so channel 3 is read
                // back.
                Assert.Equal(3, ds.GetDayStepInfo(1, 2).Single().MessageChannel);
                db.Close(true);

                var lines = new List<T_LINEGROUP>();
                var lg = new CDbTable_LineGroup();
                Assert.True(lg.ReadLineGroupTbl(ref lines));
                // The bundled database has exactly one line group, as Single() below requires.
                lines[0].BellCount = 5;
                lines[0].GroupName = "本社";
                Assert.True(lg.WriteLineGrpTbl(lines, false, true));
                Assert.True(lg.ReadLineGroupTbl(ref lines));
                Assert.Equal(5, lines.Single().BellCount);
                Assert.Equal("本社", lines.Single().GroupName);
            }
        }

        [Fact]
        public void InputCheck_RefusesLoopbackAndBroadcast_AndOutOfRangeLine()
        {
            var chk = new CInputCheckLogic();
            Assert.True(chk.CheckIpAdr(192, 168, 1, 10));
            // Loopback and a host part of 255 are refused, while an ordinary private address
            // passes.
            Assert.False(chk.CheckIpAdr(127, 0, 0, 1));
            Assert.False(chk.CheckIpAdr(192, 168, 1, 255));
            // A bell count of 10 is out of range, and ErrorMessage names the field.
            Assert.False(chk.CheckLineData(new List<T_LINEGROUP> { new T_LINEGROUP { LineId = 1, BellCount = 10 } }));
            Assert.Equal("応答までのベル回数", chk.ErrorMessage);
        }
    }
}
