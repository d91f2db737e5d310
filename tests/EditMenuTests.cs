/*
 * Drives the edit-menu screens and helpers through their real WinForms code: initial settings and
 * call targets, the phone-number editor, switching between the pattern list and schedule screens,
 * channel playback, saving data to a folder, and starting SoundApp. Most tests run on a TestDb,
 * set shared static state on ProgramBase or CDefines first, then show a form and press its buttons
 * with PerformClick. Modal.Answer wraps each click that can raise a dialog and is given one answer
 * per expected dialog. The tests then assert on the returned message texts. Tests that change
 * process-wide values save them first and put them back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AT_1000;
using AT_1000.Base;
using AT_1000.Control;
using AT_1000.Entities;
using AT_1000.Share;
using AT_1000.SoundLogic;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 編集メニューから開く仕事：初期設定・呼出先、日課パターン／スケジュール、データ書込（保存）、メッセージ編集（SoundApp起動）
    /// </summary>
    [Collection("db")]
    public class EditMenuTests
    {
        /// <summary>
        /// 初期設定：短い暗証番号は登録を断り（閉じると破棄を尋ねる）、正しい値は登録されて開き直すと表示される。初期化の後は閉じても尋ねない
        /// </summary>
        [Fact]
        public void InitialSetting_RefusesShortPin_SavesAndShowsItOnReopen()
        {
            // Everything below reads and writes the TestDb copy, and the Collection("db")
            // attribute keeps xUnit from running these tests in parallel with others in that
            // collection.
            using (new TestDb())
            {
                // NewSet is cleared before the form is built, so the screen opens on the existing
                // settings and not on the first-time path.
                ProgramBase._stInitSelect.NewSet = false;
                using (var form = new frmInitialSetting())
                {
                    form.Show();
                    // Two digits is too short for the minimum PIN length, so the register click
                    // must raise exactly one message (Single throws otherwise).
                    Find<TextBox>(form, "txtRemotePassword").Text = "12";
                    var refused = Modal.Answer(() => Find<Button>(form, "btnRegist").PerformClick(), Modal.With(DialogResult.OK));
                    Assert.Contains("最小入力必要文字数", refused.Single());
                    // 断られた登録は画面の値を登録済みにしないので、閉じると破棄を尋ねる（いいえで画面に残る）
                    var asked = Modal.Answer(() => form.Close(), Modal.With(DialogResult.No));
                    // Answering No keeps the form open, so the same instance can be reused for the
                    // valid entry that follows.
                    Assert.Contains("変更を破棄してよろしいですか？", asked.Single());

                    // Four digits passes the length check, and the value is then read back through
                    // a fresh form below.
                    Find<TextBox>(form, "txtRemotePassword").Text = "1234";
                    var saved = Modal.Answer(() => Find<Button>(form, "btnRegist").PerformClick(), Modal.With(DialogResult.OK));
                    Assert.Contains("登録しました。", saved.Single());
                    form.Close();
                }
                // A second instance proves the PIN was written to the database and is not only
                // held in the first form's controls.
                using (var form = new frmInitialSetting())
                {
                    form.Show();
                    // This is the value registered by the first form, loaded from the database
                    // when the form opens.
                    Assert.Equal("1234", Find<TextBox>(form, "txtRemotePassword").Text);
                    // 詳細設定の後でも、初期化は全て書き込むので閉じるときに尋ねない
                    Modal.Answer(() => Find<Button>(form, "btnAdvanceSet").PerformClick(), Modal.With(DialogResult.OK));
                    // The reset asks for confirmation (Yes) and then reports completion (OK); both
                    // answers are given in that order.
                    Modal.Answer(() => Find<Button>(form, "btnReset").PerformClick(), Modal.With(DialogResult.Yes), Modal.With(DialogResult.OK));
                    // Modal.Answer is given no answers here and must return an empty list, meaning
                    // closing raised no discard prompt after the reset.
                    Assert.Empty(Modal.Answer(() => form.Close()));
                }
            }
        }

        /// <summary>
        /// 初期設定の呼出先：有効にチェック（Mono のセルはクリックで bool を持つ）した番号のない呼出先は断り、
        /// 番号のある呼出先は有効で登録されて開き直すとチェックが付き、番号はポーズ（L）を省いて表示される
        /// </summary>
        [Fact]
        public void InitialSetting_EnabledCallTarget_RefusedWithoutNumber_SavedWithNumber()
        {
            using (new TestDb())
            {
                // Settings are opened as existing data, as in the previous test.
                ProgramBase._stInitSelect.NewSet = false;
                // Call target 1 is written with a stored number, and this test later expects it to
                // show as "00312".
                Assert.True(new AT_1000.Database.CDbTable_CallTransfer().WriteCallTransferTbl(1, 0, 0, 0, 0, "0Ls0312E"));
                // 外線番号のない SMS（センター・電話番号・メッセージの３つ）もメッセージを変換して表示する
                Assert.True(new AT_1000.Database.CDbTable_CallTransfer().WriteCallTransferTbl(2, 1, 0, 0, 0, "0312s0901234s123##E"));
                using (var form = new frmInitialSetting())
                {
                    form.Show();
                    // Column 1 is the enabled tick box, and there is one entry per grid row, in
                    // row order.
                    var cells = Find<DataGridView>(form, "dgvCall").Rows.Cast<DataGridViewRow>().Select(x => x.Cells[1]).ToList();
                    // Row index 2 is the third call target; none was written for it above, so
                    // enabling it must fail.
                    cells[2].Value = true;
                    var refused = Modal.Answer(() => Find<Button>(form, "btnRegist").PerformClick(), Modal.With(DialogResult.OK));
                    Assert.Contains("電話番号が入力されていません。", refused.Single());

                    // The failing row is unticked before the first row is ticked, so the second
                    // register only checks row 1, which has a number.
                    cells[2].Value = false;
                    cells[0].Value = true;
                    var saved = Modal.Answer(() => Find<Button>(form, "btnRegist").PerformClick(), Modal.With(DialogResult.OK));
                    Assert.Contains("登録しました。", saved.Single());
                    form.Close();
                }
                using (var form = new frmInitialSetting())
                {
                    form.Show();
                    var ticks = Find<DataGridView>(form, "dgvCall").Rows.Cast<DataGridViewRow>().Select(x => x.Cells[1].Value);
                    // Only row 1 was ticked and registered; the SMS row 2 was never ticked and row
                    // 3 was unticked before saving.
                    Assert.Equal(new object[] { true, false, false }, ticks);
                    // Column 4 of row 1 shows the stored "0Ls0312E" as "00312".
                    Assert.Equal("00312", Find<DataGridView>(form, "dgvCall").Rows[0].Cells[4].Value);
                    // Column 6 of the SMS row holds its message part, shown as "123" from the
                    // stored "0312s0901234s123##E".
                    Assert.Equal("123", Find<DataGridView>(form, "dgvCall").Rows[1].Cells[6].Value);
                    form.Close();
                }
            }
        }

        /// <summary>
        /// 呼出先編集：電話番号に使えない文字は断り、正しい番号は呼出先に入る
        /// </summary>
        [Fact]
        public void AutoCallSetting_RefusesBadPhoneCharacter_AndTakesAValidNumber()
        {
            // The form edits this object in place, and the final assertion reads CallNumber from
            // it after registering.
            var call = new T_CALLTRANSFER { CallId = 1, CallType = 0, LineType = 0, Enable = 0, PassNumberEnable = 0, CallNumber = "" };
            using (var form = new frmAutoCallSetting(call))
            {
                form.Show();
                // The hyphen is the character that triggers the refusal; the digits alone are
                // accepted below.
                Find<TextBox>(form, "txtCallNumber").Text = "03-1234";
                var refused = Modal.Answer(() => Find<Button>(form, "btnRegist").PerformClick(), Modal.With(DialogResult.OK));
                Assert.Contains("電話番号に使用できない文字が含まれています。", refused.Single());

                Find<TextBox>(form, "txtCallNumber").Text = "0312345678";
                // No answers are supplied, so the empty result means a valid number raised no
                // message box.
                var none = Modal.Answer(() => Find<Button>(form, "btnRegist").PerformClick());
                Assert.Empty(none);
                // A successful register sets DialogResult to OK, which is how callers of this form
                // would see acceptance.
                Assert.Equal(DialogResult.OK, form.DialogResult);
                // Contains, not Equal, so the stored value may carry extra characters around the
                // digits typed.
                Assert.Contains("0312345678", call.CallNumber);
            }
        }

        /// <summary>
        /// 編集メニューのスケジュール：日課パターン画面が開き、タブでスケジュール画面へ、また日課パターン画面へ切り替わり、閉じるとメニューへ戻る
        /// </summary>
        [Fact]
        public void EditMenuSchedule_OpensPatternList_AndTabsSwitchBetweenTheTwoScreens()
        {
            // The menu is created inside the TestDb scope, so its screens read the test database.
            using (new TestDb())
            using (var menu = new frmEditMenu(false))
            {
                // The menu is given a logged-in state before it is shown.
                ProgramBase._stLocalData.LoginStatus = true;
                menu.Show();
                // GroupUse is cleared after Show but before the schedule button is pressed, so the
                // schedule screens open with group use off.
                ProgramBase._stInitSelect.GroupUse = false;
                var opened = new List<Type>();
                // Builds one dialog handler per button name: it records the type of the form it
                // was handed, presses that button, and returns None so no result is forced on the
                // form.
                Func<string, Func<Form, DialogResult>> click = name => f =>
                {
                    opened.Add(f.GetType());
                    Find<Button>(f, name).PerformClick();
                    return DialogResult.None;
                };

                // The three handlers answer the three screens in turn: the pattern list opens
                // first and its schedule tab is pressed, then the schedule screen's pattern tab,
                // then the pattern list's return button.
                Modal.Answer(() => Find<Button>(menu, "btnShedule").PerformClick(),
                             click("btnScheduleEditTab"), click("btnPatternList"), click("btnReturn"));

                // The recorded types prove the tabs opened the other screen each time instead of
                // staying on one.
                Assert.Equal(new[] { typeof(frmPatternList), typeof(frmScheduleEdit), typeof(frmPatternList) }, opened);
                // After return, the menu's NextForm points back at the edit menu.
                Assert.Equal(TabForm.EDIT_MENU, menu.NextForm);
                // Closing the menu raises a confirmation, answered Yes so the form can be
                // disposed.
                Modal.Answer(menu.Close, Modal.With(DialogResult.Yes));
            }
        }

        /// <summary>
        /// 応答メッセージのチャネル1の音声ファイルを CSoundPlayCmp で終わりまで再生する（音声デバイスは代役）
        /// </summary>
        [Fact]
        public void SoundPlayCmp_PlaysChannelFileToTheEnd()
        {
            // The previous directory is kept so the finally block can restore this process-wide
            // setting for later tests.
            string soundDirectory = CDefines.SoundDirectory;
            using (var db = new TestDb())
            using (var form = new Form())
            {
                try
                {
                    // A trailing separator is added because callers build file paths by plain
                    // concatenation of SoundDirectory and a file name, as in SoundJobTests.
                    CDefines.SoundDirectory = db.Dir + Path.DirectorySeparatorChar;
                    // The test relies on channel 1 reading 001.dat from SoundDirectory; the file
                    // comes from the OGM folder in the test output.
                    File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "OGM", "001.dat"), Path.Combine(db.Dir, "001.dat"));
                    var cmp = new CSoundPlayCmp();
                    form.Controls.Add(cmp);
                    form.Show();
                    cmp.PlayMode = CSoundPlayCmp.PLAY_MODE.SOUND_FILE_FROM_CHANNEL_ID;
                    cmp.MessageChannel = 1;
                    // PlayButtonEnable must be true once the channel's file exists, or the play
                    // click below would do nothing.
                    Assert.True(cmp.PlayButtonEnable);

                    bool stopped = false;
                    // SoundStop is the signal the loop waits for, and it is set from the
                    // component's own event when playback ends.
                    cmp.SoundStop += (s, e) => stopped = true;
                    var errors = Modal.Answer(() =>
                    {
                        // Playing is checked right after the click, before any messages are
                        // pumped, so playback must start synchronously.
                        Find<Button>(cmp, "btnPlay").PerformClick();
                        Assert.True(cmp.Playing);
                        var watch = Stopwatch.StartNew();
                        // Messages are pumped for up to 10 seconds so the component's end-of-play
                        // handling can run on this UI thread.
                        while (!stopped && watch.ElapsedMilliseconds < 10000)
                        {
                            Application.DoEvents();
                            Thread.Sleep(20);
                        }
                    }, Modal.With(DialogResult.OK));

                    // One OK answer was on offer for an error dialog; an empty result means no
                    // dialog appeared during playback.
                    Assert.Empty(errors);
                    Assert.True(stopped);
                    Assert.False(cmp.Playing);
                }
                finally
                {
                    // Restored even when an assertion fails, since CDefines.SoundDirectory is
                    // static and shared with other tests.
                    CDefines.SoundDirectory = soundDirectory;
                }
            }
        }

        /// <summary>
        /// データ書込の保存：選んだフォルダへデータベースとOGMフォルダを書き出す
        /// </summary>
        [Fact]
        public void FileSave_WritesDatabaseAndOgmToTheChosenFolder()
        {
            // Both the registry-style path and the saved-folder history are kept so the finally
            // block can put them back.
            string regPath = ProgramBase._RegPath;
            string history = AT_1000.Properties.Settings.Default.FileSavePathHistory;
            using (var db = new TestDb())
            {
                try
                {
                    ProgramBase._stInitSelect.NewSet = false;
                    // _RegPath is redirected into the test folder, and an OGM folder with a small
                    // 001.dat is placed there to be copied.
                    ProgramBase._RegPath = Path.Combine(db.Dir, "Reg");
                    Directory.CreateDirectory(Path.Combine(ProgramBase._RegPath, "OGM"));
                    File.WriteAllBytes(Path.Combine(ProgramBase._RegPath, "OGM", "001.dat"), new byte[] { 1, 2, 3 });
                    string target = Path.Combine(db.Dir, "save");
                    Directory.CreateDirectory(target);
                    // The history setting is where the save screen takes its target folder from,
                    // so no folder picker is answered here.
                    AT_1000.Properties.Settings.Default.FileSavePathHistory = target;

                    using (var form = new frmFile())
                    {
                        form.Show();
                        // Two OK answers are offered; the last text seen must be the success
                        // message.
                        var seen = Modal.Answer(() => Find<Button>(form, "btnSave").PerformClick(),
                                                Modal.With(DialogResult.OK), Modal.With(DialogResult.OK));
                        Assert.Contains("ファイル保存に成功しました。", seen.Last());
                        form.Close();
                    }

                    // The copy in the target must be byte-identical to the live database file and
                    // named at-1000.db.
                    Assert.Equal(File.ReadAllBytes(ProgramBase._DataBaseFilePath), File.ReadAllBytes(Path.Combine(target, "at-1000.db")));
                    Assert.True(File.Exists(Path.Combine(target, "OGM", "001.dat")));
                }
                finally
                {
                    // Save() after restoring the history writes the earlier value back to the
                    // stored user settings.
                    ProgramBase._RegPath = regPath;
                    AT_1000.Properties.Settings.Default.FileSavePathHistory = history;
                    AT_1000.Properties.Settings.Default.Save();
                }
            }
        }

        /// <summary>
        /// メッセージ編集：編集メニューと同じ呼び出しで SoundApp.exe をログイン引数付きで起動し、終了まで待つ
        /// （テストでは Application.StartupPath がテストホストの場所なので、exe はテストの出力フォルダのものを使う）
        /// </summary>
        [Fact]
        public void MessageEdit_StartsSoundAppWithLoginArguments_AndWaitsForItToExit()
        {
            // HOME is kept so it can be restored after the child process has been started under
            // the test folder.
            string home = Environment.GetEnvironmentVariable("HOME");
            // The full path to SoundApp.exe is also the string the watcher looks for in each
            // process's command line.
            string soundApp = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SoundApp.exe");
            string args = null;

            // 起動した SoundApp を見つけて終わらせる
            var closer = new Thread(() =>
            {
                // The watcher stops once args is set or after 30 seconds, so a SoundApp that never
                // starts cannot hang the test.
                var watch = Stopwatch.StartNew();
                while (args == null && watch.ElapsedMilliseconds < 30000)
                {
                    // Each numeric directory under /proc is a running process, and its cmdline
                    // file holds the arguments separated by NUL bytes.
                    foreach (string dir in Directory.GetDirectories("/proc"))
                    {
                        int pid;
                        string cmd;
                        // Non-numeric entries under /proc are not processes and are skipped.
                        if (!int.TryParse(Path.GetFileName(dir), out pid)) continue;
                        // A process can exit or deny reading between listing and reading, so any
                        // read failure just moves on to the next entry.
                        try { cmd = File.ReadAllText(Path.Combine(dir, "cmdline")).Replace('\0', ' '); } catch (Exception) { continue; }
                        if (!cmd.Contains(soundApp)) continue;
                        // Everything after the exe path is kept, with the NULs already turned into
                        // spaces, so args holds the arguments passed to SoundApp.
                        args = cmd.Substring(cmd.IndexOf(soundApp) + soundApp.Length).Trim();
                        // Killing SoundApp ends the wait inside ExecuteOtherApplication; without
                        // this the call would block until someone closed the app.
                        Process.GetProcessById(pid).Kill();
                        break;
                    }
                    Thread.Sleep(100);
                }
            });
            using (var db = new TestDb())
            using (var owner = new Form())
            {
                int exitCode = 0;
                bool started;
                try
                {
                    // SoundApp inherits HOME from this process, so pointing it at the test folder
                    // keeps its files out of the real home folder.
                    Environment.SetEnvironmentVariable("HOME", db.Dir);
                    closer.Start();
                    // The true argument asks the call to wait for the app to exit, and the watcher
                    // thread supplies that exit by killing the process.
                    started = ProgramBase.ExecuteOtherApplication(owner, ref exitCode, true, "メッセージ編集", soundApp,
                                                                  ProgramBase.MakeUserLoginArguments(false, false));
                    // Join makes sure the watcher has finished writing args before the assertions
                    // read it.
                    closer.Join();
                }
                finally
                {
                    Environment.SetEnvironmentVariable("HOME", home);
                }

                Assert.True(started);
                Assert.NotNull(args);
                // The two false flags given to MakeUserLoginArguments are expected to appear as
                // the first two arguments, "0" and "0".
                Assert.StartsWith("0 0 ", args);
            }
        }

        /// <summary>
        /// Searches all nested controls by name, and Single throws unless exactly one control has
        /// that name.
        /// </summary>
        private static T Find<T>(System.Windows.Forms.Control parent, string name) where T : System.Windows.Forms.Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }
    }
}
