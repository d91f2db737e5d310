/*
 * Runs the SD export and import and the device upload (CDataAccess and CFtpLogic) against a
 * temporary copy of the shipped database. Each test writes known values through the table classes
 * and exports them to a folder under TestDb.Dir. It then either changes the database and imports
 * to prove the values come back, corrupts the header to prove import refuses it, or uploads to a
 * local Python FTP stub. SetValues is the shared helper that writes the PIN and the two day
 * patterns used to tell before from after.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using AT_1000.Base;
using AT_1000.Database;
using AT_1000.Entities;
using AT_1000.Logic;
using Xunit;

namespace Tests
{
    /// <summary>
    /// SD書込・SD読込・機器書込（CDataAccess / CFtpLogic、同梱データベースの一時コピー上）
    /// </summary>
    [Collection("db")]
    public class ExportImportTests
    {
        /// <summary>
        /// 基本設定・スケジュールを書き出し、データベースを変えてから読み込むと書き出した値に戻る
        /// （年間スケジュールの年：毎年の 0 は 0 のまま、特定日の 2026 は 2026 のまま）
        /// </summary>
        [Fact]
        public void UsbExportThenImport_RestoresSettingAndSchedule()
        {
            using (var t = new TestDb())
            {
                // The sd folder is only a path at this point; the export calls are expected to
                // create it along with its SET subfolder.
                string sd = Path.Combine(t.Dir, "sd");
                var logic = new CSettingLogic();
                var pat = new CDbTable_DayPattern();
                // 使う日課パターンもカレンダーもないデータベースもスケジュールを書き出せる
                Assert.True(new CDbTable_Calendar().WriteCalendarTbl(new List<T_CALENDAR>()));
                var da = new CDataAccess();
                Assert.True(da.ScheduleSetExport(sd), da.ErrorMessage);
                // These are the values the import must bring back: PIN "4321" and pattern 1 named
                // "朝".
                SetValues(logic, pat, "4321", "朝");
                var year = new CDbTable_Year();
                // Year 0 marks the every-year entry and 2026 a specific date, and the import must
                // keep both years as written.
                Assert.True(year.WriteYearTbl(new List<T_YEAR> {
                    new T_YEAR { GroupId = 1, ScheduleType = 0, Priority = 4, Year = 0, Month = 5, Day = 5, PatternId = 1, Comment = "" },
                    new T_YEAR { GroupId = 1, ScheduleType = 0, Priority = 5, Year = 2026, Month = 12, Day = 24, PatternId = 1, Comment = "" } }), year.ErrorMessage);

                Assert.True(da.InitSetExport(sd), da.ErrorMessage);
                Assert.True(da.ScheduleSetExport(sd), da.ErrorMessage);
                Assert.True(File.Exists(Path.Combine(sd, "SET", "SET.ATD")));

                // Different values are written after the export, so a passing read-back can only
                // come from the import.
                SetValues(logic, pat, "9999", "夜");
                // The year table is emptied, so both year rows must be recreated by the import.
                Assert.True(year.WriteYearTbl(new List<T_YEAR>()), year.ErrorMessage);

                // Success alone is not enough; ErrorMessage must also be empty, so an import that
                // succeeds but carries a warning still fails the test.
                Assert.True(da.InitSetImport(sd, true) && da.ErrorMessage == "", da.ErrorMessage);
                Assert.True(da.ScheduleSetImport(sd, true) && da.ErrorMessage == "", da.ErrorMessage);

                var set = new stSetting();
                Assert.True(logic.ReadSetting(ref set));
                Assert.Equal("4321", set.PassNumber);
                var pats = new List<T_DAYPATTERN>();
                Assert.True(pat.ReadDayPatternTbl(ref pats));
                // Ordered by PatternId, pattern 1 must read "朝" and pattern 2 must keep its empty
                // name, compared ordinally.
                Assert.Equal(new[] { "朝", "" }, pats.OrderBy(x => x.PatternId).Select(x => x.PatternName), StringComparer.Ordinal);
                var years = new List<T_YEAR>();
                Assert.True(year.ReadYearTbl(ref years));
                // Ordering by month pairs May with year 0 and December with 2026, matching the two
                // rows written before the export.
                Assert.Equal(new[] { 0, 2026 }, years.OrderBy(x => x.Month).Select(x => x.Year));
            }
        }

        /// <summary>
        /// 製品コードの違うヘッダのファイルは読み込まない
        /// </summary>
        [Fact]
        public void InitSetImport_RefusesWrongHeader()
        {
            using (var t = new TestDb())
            {
                string sd = Path.Combine(t.Dir, "sd");
                var da = new CDataAccess();
                Assert.True(da.InitSetExport(sd), da.ErrorMessage);
                string file = Path.Combine(sd, "SET", "SET.ATD");
                byte[] bytes = File.ReadAllBytes(file);
                // Only the first byte of the header is changed, which is enough for import to see
                // a different product code.
                bytes[0] = (byte)'X';
                File.WriteAllBytes(file, bytes);

                Assert.False(da.InitSetImport(sd, true));
                // The refusal is reported through ErrorMessage, which must mention the same-model
                // check.
                Assert.Contains("同一モデル", da.ErrorMessage);
            }
        }

        /// <summary>
        /// 機器書込：書き出したファイルが機器（FTPの代役）の SET・TIM・OGM に届く
        /// </summary>
        [Fact]
        public void MachineWrite_UploadsExportedFilesToDevice()
        {
            // The FTP stub script is found by climbing four folders up from the test output
            // folder.
            string stub = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "stubs", "ftp", "device_ftp.py");
            // Without pyftpdlib the stub cannot run, so the test returns early and passes without
            // checking the upload.
            if (!Directory.Exists("/usr/lib/python3/dist-packages/pyftpdlib"))
            {
                return;    // python3-pyftpdlib 未インストール
            }

            using (var t = new TestDb())
            {
                string work = Path.Combine(t.Dir, "work");
                string device = Path.Combine(t.Dir, "device");
                var logic = new CSettingLogic();
                var pat = new CDbTable_DayPattern();
                SetValues(logic, pat, "4321", "朝");
                var mes = new List<T_MESSAGE>();
                Assert.True(new CDbTable_Message().ReadMessageTbl(ref mes));
                // Every channel with an id above 0 is marked for export, and the same list is
                // passed to both the export and the upload.
                var check = mes.Where(x => x.MessageChannelId > 0).Select(x => new stExportMes { MesCh = x.MessageChannelId, MesCheck = true }).ToList();

                var da = new CDataAccess();
                Assert.True(da.InitSetExport(work), da.ErrorMessage);
                Assert.True(da.ScheduleSetExport(work), da.ErrorMessage);
                Assert.True(da.MessageSetExport(work, mes, check, check.Count, false), da.ErrorMessage);

                // Port 0 lets the operating system pick a free loopback port, which is then
                // released and handed to the stub.
                int port = FreePort();
                // The stub gets the device root folder, the port, and a user name and password
                // that match the CFtpLogic credentials below.
                using (Process ftp = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                           string.Format("\"{0}\" \"{1}\" {2} AT-1000 AT-1000", stub, device, port))
                       { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }))
                {
                    try
                    {
                        // Reading the first line blocks until the stub prints READY, so the upload
                        // never tries to connect before the server is listening.
                        Assert.StartsWith("READY", ftp.StandardOutput.ReadLine());
                        // The device address is taken from IpAdr in host:port form.
                        ProgramBase._stInitSelect.IpAdr = "127.0.0.1:" + port;

                        var ftpLogic = new CFtpLogic("AT-1000", "AT-1000");
                        Assert.True(ftpLogic.FtpSetUpload(work, mes, check, true, true, true), ftpLogic.ErrorMessage);
                    }
                    finally
                    {
                        // The stub is killed in finally so a failed upload does not leave the
                        // Python process running.
                        ftp.Kill();
                    }
                }

                // SET.ATD must arrive byte for byte; for the schedule and message files the test
                // only checks that they exist on the device.
                Assert.Equal(File.ReadAllBytes(Path.Combine(work, "SET", "SET.ATD")), File.ReadAllBytes(Path.Combine(device, "SET", "SET.ATD")));
                Assert.True(File.Exists(Path.Combine(device, "TIM", "S01.ATD")));
                Assert.True(File.Exists(Path.Combine(device, "OGM", "MSG.ATD")));
            }
        }

        /// <summary>
        /// 暗証番号と日課パターン1（使用中）の名称、名称のない日課パターン2をデータベースへ書き込む
        /// </summary>
        private static void SetValues(CSettingLogic logic, CDbTable_DayPattern pat, string passNumber, string patternName)
        {
            // The current settings are read first, so only the PIN changes and every other field
            // is written back as it was.
            var set = new stSetting();
            Assert.True(logic.ReadSetting(ref set));
            set.PassNumber = passNumber;
            Assert.True(logic.WriteSetting(set), logic.ErrorMessage);
            // Pattern 1 is marked in use with a step, and pattern 2 is unused with an empty name;
            // the export test expects the empty name to survive a round trip.
            var pats = new List<T_DAYPATTERN> { new T_DAYPATTERN { GroupId = 1, PatternId = 1, PatternName = patternName, PatternNamePBS = "", StepFlag = 1, UseFlag = 1 },
                new T_DAYPATTERN { GroupId = 1, PatternId = 2, PatternName = "", PatternNamePBS = "", StepFlag = 0, UseFlag = 0 } };
            Assert.True(pat.WriteDayPatternTbl(pats), pat.ErrorMessage);
        }

        /// <summary>
        /// Binds a listener on loopback port 0, reads the port the system assigned, and stops the
        /// listener so the caller can use that port.
        /// </summary>
        private static int FreePort()
        {
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int port = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }
    }
}
