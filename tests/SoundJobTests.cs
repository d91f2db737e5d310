/*
 * Runs SoundApp's recording, sound import, conversion and channel-delete screens against a
 * per-test database. xUnit creates the class anew for each test, so the constructor points
 * CDefines.SoundDirectory at that test's folder and clears Program._UseSchedule. Dispose then
 * restores the directory, sets the flag back to true and deletes the database. Tests show a form,
 * select grid rows, press buttons, and pump messages with Pump until a label or button text shows
 * the background work has finished. Results are then checked by reading the channel table again
 * through a new CChannelLogic and inspecting the sound files on disk.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AT_1000.Base;
using AT_1000.SoundLogic;
using SoundApp;
using Xunit;

namespace Tests
{
    /// <summary>
    /// SoundApp の録音再生（frmRecord）・音声取込（frmSoundImport・frmConvertDialog）・割付削除（frmChannelDelete）
    /// </summary>
    [Collection("db")]
    public class SoundJobTests : IDisposable
    {
        /// <summary>
        /// Both fields are set when the instance is built, so SoundDirectory captures the value in
        /// place before the constructor changes it.
        /// </summary>
        private readonly TestDb Db = new TestDb();
        private readonly string SoundDirectory = CDefines.SoundDirectory;

        public SoundJobTests()
        {
            // A trailing separator is needed because sound paths are built as SoundDirectory plus
            // a file name.
            CDefines.SoundDirectory = Db.Dir + Path.DirectorySeparatorChar;
            // Cleared so recording does not ask about channels used by schedules unless a test
            // turns it on.
            Program._UseSchedule = false;
        }

        public void Dispose()
        {
            CDefines.SoundDirectory = SoundDirectory;
            // The flag is set back to true, not to whatever value it had before the test started.
            Program._UseSchedule = true;
            Db.Dispose();
        }

        /// <summary>
        /// Records about 1.2 seconds on grid row 2, then plays it back to the end.
        /// </summary>
        [Fact]
        public void Record_MonitorRecordStopAndPlayToEnd_SavesChannel()
        {
            using (var form = new frmRecord())
            {
                form.Show();
                // The selected row decides SelectedChannelId, which is read right after selecting.
                Select(form.dgvChannel, 2);
                int ch = form.SelectedChannelId;
                Get<RadioButton>(form, "rdbDisableRec").Checked = true;

                // モニター（代替デバイスの入力は無音なのでレベルは 0）
                Get<Button>(form, "btnMonitor").PerformClick();
                // The total time label leaving "  00:00" shows that monitoring has started
                // updating the screen.
                Pump(() => Get<Label>(form, "labTotalTime").Text != "  00:00", 2000);
                Assert.Equal("　停止", Get<Label>(form, "labMonitorTitle").Text);
                Assert.Equal(0, Get<AT_1000.SoundLogic.CSoundRecord>(form, "Recorder").Level);

                // モニターから録音、約1秒で停止して保存
                var record = Get<Button>(form, "btnRecord");
                // A record click while monitoring switches to recording; the second click about
                // 1.2 seconds later stops and saves it.
                record.PerformClick();
                Pump(() => false, 1200);
                record.PerformClick();

                var read = new CChannelLogic();
                Assert.True(read.ReadChannel(ActionMode.AT_Basic));
                Assert.Equal(1, read.GetExistFlag(ch));
                Assert.Equal(2, read.GetTelRecord(ch));
                // At 8000 bytes per second, 1.2 seconds is about 9600 bytes, and the 8000 to 16000
                // range leaves slack for timing.
                Assert.InRange(read.GetRecordLength(ch), 8000, 16000);
                // The file must be exactly the 64-byte header plus the recorded length, with no
                // padding.
                Assert.Equal(64 + read.GetRecordLength(ch), new FileInfo(CDefines.SoundDirectory + read.GetWaveFile(ch)).Length);
                Assert.NotEqual("", form.dgvChannel.Rows[2].Cells[3].Value);

                // 最後まで再生すると録音できる状態に戻る
                Get<Button>(form, "btnPlay").PerformClick();
                // The play title shows "停止" while playing, and turning back to "再生" is the sign
                // that playback has finished.
                Assert.Equal("停止", Get<Label>(form, "labPlayTitle").Text);
                Pump(() => Get<Label>(form, "labPlayTitle").Text == "再生", 5000);
                Assert.Equal("再生", Get<Label>(form, "labPlayTitle").Text);
                Assert.True(record.Enabled);
            }
        }

        /// <summary>
        /// Pushes the recorder close to its length limit so the automatic stop happens within
        /// seconds, not after the full maximum.
        /// </summary>
        [Fact]
        public void Record_ReachingMaxLength_StopsSavesAndWarns()
        {
            using (var form = new frmRecord())
            {
                form.Show();
                int ch = form.SelectedChannelId;
                var recorder = Get<AT_1000.SoundLogic.CSoundRecord>(form, "Recorder");

                Get<Button>(form, "btnRecord").PerformClick();
                Assert.True(recorder.Recording);

                // 300秒待たずに上限の直前まで進める（入力済みサンプル数を上限の0.1秒前にする）
                lock (Get<object>(recorder, "Lock"))
                {
                    // The private InputSamples counter is written while holding the recorder's
                    // Lock object; 800 samples at 8000 per second is the 0.1 second margin.
                    typeof(AT_1000.SoundLogic.CSoundRecord).GetField("InputSamples", BindingFlags.Instance | BindingFlags.NonPublic)
                        .SetValue(recorder, (long)CDefines.MessageMaxLength - 800);
                }

                // The wait ends when the record title returns to "録音"; one OK is offered for the
                // limit warning raised on the way.
                var seen = Modal.Answer(() => Pump(() => Get<Label>(form, "labRecordTitle").Text == "録音", 5000), Modal.With(DialogResult.OK));

                // The warning about exceeding the length must be among the dialogs seen, and the
                // channel must still have been saved.
                Assert.Contains(seen, x => x.Contains("録音長を超えたため"));
                Assert.False(recorder.Recording);
                var read = new CChannelLogic();
                Assert.True(read.ReadChannel(ActionMode.AT_Basic));
                Assert.Equal(1, read.GetExistFlag(ch));
                Assert.True(File.Exists(CDefines.SoundDirectory + read.GetWaveFile(ch)));
            }
        }

        /// <summary>
        /// Whether the in-use warning appears depends only on Program._UseSchedule, not on the
        /// channel's UseFlag alone.
        /// </summary>
        [Fact]
        public void Record_OnChannelUsedBySchedule_AsksOnlyWhenStartedBySchedule()
        {
            var logic = new CChannelLogic();
            Assert.True(logic.ReadChannel(ActionMode.AT_Basic));
            // Channel 1 is marked as used by a schedule and saved, so a later record on it hits
            // the in-use check.
            logic.MesTbl.First(x => x.MessageChannelId == 1).UseFlag = 1;
            Assert.True(logic.WriteChannel());

            using (var form = new frmRecord())
            {
                form.Show();
                var record = Get<Button>(form, "btnRecord");
                var recorder = Get<AT_1000.SoundLogic.CSoundRecord>(form, "Recorder");

                // スケジュールから起動（引数2が "1"）：使用中の確認で「いいえ」なら録音しない
                Program._UseSchedule = true;
                // Answering No to the in-use question must leave the recorder idle.
                var seen = Modal.Answer(() => record.PerformClick(), Modal.With(DialogResult.No));
                Assert.Contains(seen, x => x.Contains("スケジュールで使用されています"));
                Assert.False(recorder.Recording);

                // 手動起動：確認なしで録音を始める
                Program._UseSchedule = false;
                // The same No answer is offered, but with the flag off no dialog appears and
                // recording starts at once.
                seen = Modal.Answer(() => record.PerformClick(), Modal.With(DialogResult.No));
                Assert.Empty(seen);
                Assert.True(recorder.Recording);
                // The recording started above is stopped before the form is disposed.
                recorder.Stop(null, 0);
            }
        }

        /// <summary>
        /// A 2.5-second 44.1 kHz 16-bit PCM tone must become 20000 bytes of 8 kHz u-Law, which is
        /// 2.5 × 8000.
        /// </summary>
        [Fact]
        public void Import_Pcm44kWav_ConvertsToULaw8kAndPlays()
        {
            string wav = WriteWav(44100, 2.5);
            using (var form = new frmSoundImport())
            {
                form.Show();
                Select(form.dgvChannel, 1);
                int ch = form.SelectedChannelId;

                // 既定の開始フォルダ（デスクトップ）が無い環境でも確認画面を出さないよう、開始フォルダを指定
                Get<OpenFileDialog>(form, "ofdFile").InitialDirectory = Path.GetDirectoryName(wav);
                // PickFile answers the open-file dialog by typing the path and pressing Open,
                // which enables the save button.
                Modal.Answer(() => Get<Button>(form, "btnOpen").PerformClick(), PickFile(wav));
                Assert.True(Get<Button>(form, "btnChannelSave").Enabled);

                // 変換が終わるまで待って閉じる
                Modal.Answer(() => Get<Button>(form, "btnChannelSave").PerformClick(), f =>
                {
                    // The conversion dialog's cancel button turns into "閉じる" when conversion ends,
                    // so the handler waits for that text before returning OK.
                    var close = Get<Button>(f, "btnCancel");
                    Pump(() => close.Text == "閉じる", 10000);
                    return DialogResult.OK;
                });

                var read = new CChannelLogic();
                Assert.True(read.ReadChannel(ActionMode.AT_Basic));
                Assert.Equal(1, read.GetExistFlag(ch));
                // The stored record length matches the converted byte count, one byte per 8 kHz
                // u-Law sample.
                Assert.Equal(20000, read.GetRecordLength(ch));

                string file = CDefines.SoundDirectory + read.GetWaveFile(ch);
                var format = new CDefines.FORMAT_INFO();
                Assert.True(CSoundFileRead.ReadFileHeader(file, ref format));
                Assert.Equal(CWaveHeader.FormatId.MU_LAW, format.FormatId);
                Assert.Equal(CWaveHeader.Frequency.F8, format.Frequency);
                Assert.Equal(20000u, format.SoundDataLength);
                // The file is the 64-byte header followed by the 20000 data bytes.
                Assert.Equal(64 + 20000, new FileInfo(file).Length);

                var player = new CSoundPlay();
                // The converted file must be accepted by CSoundPlay and start playing; it is
                // stopped and closed right away.
                Assert.True(player.SetData(file));
                Assert.True(player.Play());
                player.Stop();
                player.Close();
            }
        }

        [Fact]
        public void Import_22kHzWav_IsRefused()
        {
            // A 22.05 kHz input is expected to be refused, while the 44.1 kHz one above is
            // accepted.
            string wav = WriteWav(22050, 1);
            using (var form = new frmSoundImport())
            {
                form.Show();

                // 既定の開始フォルダ（デスクトップ）が無い環境でも確認画面を出さないよう、開始フォルダを指定
                Get<OpenFileDialog>(form, "ofdFile").InitialDirectory = Path.GetDirectoryName(wav);
                var seen = Modal.Answer(() => Get<Button>(form, "btnOpen").PerformClick(), PickFile(wav), Modal.With(DialogResult.OK));

                Assert.Contains(seen, x => x.Contains("ファイル形式が違う"));
                // After a refusal the file box goes back to its prompt text and save stays
                // disabled.
                Assert.Equal("ファイルを選択してください。", Get<TextBox>(form, "textFile").Text);
                Assert.False(Get<Button>(form, "btnChannelSave").Enabled);
            }
        }

        [Fact]
        public void ConvertDialog_ULawWav_IsCopiedWithoutExtraBytes()
        {
            // u-Law 8kHz モノラル 20000バイト（8000の倍数でない長さ）
            byte[] data = Enumerable.Range(0, 20000).Select(i => (byte)(i % 200)).ToArray();
            // The header fields written below are format tag 7 (u-Law), 1 channel, 8000 Hz, 8000
            // bytes per second, block align 1 and 8 bits per sample.
            string wav = Path.Combine(Db.Dir, "ulaw.wav");
            using (var w = new BinaryWriter(File.Create(wav)))
            {
                w.Write("RIFF".ToCharArray()); w.Write(36 + data.Length); w.Write("WAVEfmt ".ToCharArray()); w.Write(16);
                w.Write((short)7); w.Write((short)1); w.Write(8000); w.Write(8000); w.Write((short)1); w.Write((short)8);
                w.Write("data".ToCharArray()); w.Write(data.Length); w.Write(data);
            }
            string output = Path.Combine(Db.Dir, "out.dat");
            var format = new CDefines.FORMAT_INFO
            {
                FormatId = CWaveHeader.FormatId.MU_LAW, ChannelNum = CWaveHeader.ChannelNum.MONORAL,
                Frequency = CWaveHeader.Frequency.F8, BitPerSample = CWaveHeader.BitPerSample.B8
            };

            // The final argument 1 and the output path decide where the converted data goes, and
            // OutputLength reports how much was written.
            using (var dialog = new frmConvertDialog(wav, format, output, 1))
            {
                Modal.Answer(() => dialog.ShowDialog(), f =>
                {
                    Pump(() => Get<Button>(f, "btnCancel").Text == "閉じる", 10000);
                    return DialogResult.OK;
                });
                // All 20000 input bytes are counted, even though 20000 is not a multiple of 8000.
                Assert.Equal(20000, dialog.OutputLength);
            }
            // After the 64-byte output header the data must equal the input exactly, with no bytes
            // added or dropped.
            Assert.Equal(data, File.ReadAllBytes(output).Skip(64).ToArray());

            // 読めない入力（無いファイル）の変換は失敗（Abort）で閉じ、終了と表示しない
            using (var dialog = new frmConvertDialog(Path.Combine(Db.Dir, "none.wav"), format, output, 1))
            {
                // The dialog's own result is captured from ShowDialog so the test can tell Abort
                // apart from a normal close.
                DialogResult result = DialogResult.None;
                Modal.Answer(() => result = dialog.ShowDialog(), f =>
                {
                    // The handler waits for Converting to turn false, then passes Abort through
                    // only if the dialog set it itself.
                    Pump(() => !dialog.Converting, 10000);
                    return dialog.DialogResult == DialogResult.Abort ? DialogResult.Abort : DialogResult.OK;
                });
                Assert.Equal(DialogResult.Abort, result);
            }
        }

        [Fact]
        public void ChannelDelete_OneThenSeveral_RemovesSoundsAndNames()
        {
            // Channels 1, 3 and 4 are filled, and grid rows 0, 2 and 3 are then used for them.
            int[] chs = AssignSound(1, 3, 4);
            using (var form = new frmChannelDelete())
            {
                form.Show();
                var delete = Get<Button>(form, "btnDelete");

                Select(form.dgvChannel, 0);
                // Deleting a single row raises one confirmation, answered Yes.
                var seen = Modal.Answer(() => delete.PerformClick(), Modal.With(DialogResult.Yes));
                Assert.Contains(seen, x => x.Contains("削除してよろしいですか"));
                AssertDeleted(chs[0]);
                // Channel 3's file must survive deleting channel 1, so the delete removes only the
                // selected channel's file.
                Assert.True(File.Exists(CDefines.SoundDirectory + "003.dat"));

                // Selecting two rows at once checks that one delete handles several channels with
                // a single confirmation.
                Select(form.dgvChannel, 2, 3);
                Modal.Answer(() => delete.PerformClick(), Modal.With(DialogResult.Yes));
                AssertDeleted(chs[1]);
                AssertDeleted(chs[2]);
                // Once nothing deletable is selected, the delete button is disabled.
                Assert.False(delete.Enabled);
            }
        }

        [Fact]
        public void ChannelDelete_UsedBySchedule_AsksAndKeepsOnNo()
        {
            // Channel 2 is filled and then marked as used by a schedule before the form opens.
            int ch = AssignSound(2)[0];
            var logic = new CChannelLogic();
            Assert.True(logic.ReadChannel(ActionMode.AT_Basic));
            logic.MesTbl.First(x => x.MessageChannelId == ch).UseFlag = 1;
            Assert.True(logic.WriteChannel());

            using (var form = new frmChannelDelete())
            {
                form.Show();
                Select(form.dgvChannel, 1);
                // Answering No to the in-use warning must leave both the channel and its name
                // untouched.
                var seen = Modal.Answer(() => Get<Button>(form, "btnDelete").PerformClick(), Modal.With(DialogResult.No));

                Assert.Contains(seen, x => x.Contains("スケジュールで使用されています"));
                var read = new CChannelLogic();
                Assert.True(read.ReadChannel(ActionMode.AT_Basic));
                Assert.Equal(1, read.GetExistFlag(ch));
                // The assigned name "名前2" is still there, so nothing was reset.
                Assert.Equal("名前" + ch, read.GetChannelName(ch));
            }
        }

        #region 補助

        /// <summary>チャネルに音声と名前を割付ける</summary>
        private int[] AssignSound(params int[] chs)
        {
            // Each channel gets an 8064-byte file, which is a 64-byte header plus 8000 data bytes,
            // matching the length 8000 recorded in the list.
            var logic = new CChannelLogic();
            Assert.True(logic.ReadChannel(ActionMode.AT_Basic));
            foreach (int ch in chs)
            {
                File.WriteAllBytes(CDefines.SoundDirectory + logic.GetWaveFile(ch), new byte[8064]);
                logic.UpdateChannelList(ch, "名前" + ch);
                logic.UpdateChannelList(ch, 8000, 0, 1, (int)CWaveHeader.FormatFlag.MU_LAW8, 1);
            }
            // All changes are written to the database in one WriteChannel call after the loop.
            Assert.True(logic.WriteChannel());
            return chs;
        }

        /// <summary>
        /// A deleted channel has ExistFlag 0, its default name "メッセージ" plus the number, and no
        /// sound file on disk.
        /// </summary>
        private static void AssertDeleted(int ch)
        {
            var read = new CChannelLogic();
            Assert.True(read.ReadChannel(ActionMode.AT_Basic));
            Assert.Equal(0, read.GetExistFlag(ch));
            Assert.Equal("メッセージ" + ch, read.GetChannelName(ch));
            Assert.False(File.Exists(CDefines.SoundDirectory + read.GetWaveFile(ch)));
        }

        /// <summary>PCM 16ビット モノラルの WAV（440Hz）を作る</summary>
        private string WriteWav(int fs, double seconds)
        {
            // The file name includes the sample rate, so WAVs made at different rates in one test
            // do not overwrite each other.
            string file = Path.Combine(Db.Dir, "tone" + fs + ".wav");
            // For example, 44100 × 2.5 gives 110250 samples, each stored as 2 bytes.
            int n = (int)(fs * seconds);
            using (var w = new BinaryWriter(File.Create(file)))
            {
                // The RIFF size is 36 header bytes plus the data length, and the byte rate is fs ×
                // 2 for 16-bit mono.
                w.Write("RIFF".ToCharArray()); w.Write(36 + n * 2); w.Write("WAVEfmt ".ToCharArray()); w.Write(16);
                w.Write((short)1); w.Write((short)1); w.Write(fs); w.Write(fs * 2); w.Write((short)2); w.Write((short)16);
                w.Write("data".ToCharArray()); w.Write(n * 2);
                for (int i = 0; i < n; i++) w.Write((short)(12000 * Math.Sin(2 * Math.PI * 440 * i / fs)));
            }
            return file;
        }

        /// <summary>ファイル選択画面でファイル名を入力して開く</summary>
        private static Func<Form, DialogResult> PickFile(string file)
        {
            // The handler fills the first editable combo box in the dialog with the path and
            // presses the button whose text is "Open".
            return f =>
            {
                All(f).OfType<ComboBox>().First(x => x.DropDownStyle == ComboBoxStyle.DropDown).Text = file;
                All(f).OfType<Button>().First(x => x.Text == "Open").PerformClick();
                return DialogResult.OK;
            };
        }

        /// <summary>
        /// Yields every nested control depth-first, each parent before its children.
        /// </summary>
        private static System.Collections.Generic.IEnumerable<System.Windows.Forms.Control> All(System.Windows.Forms.Control c)
        {
            foreach (System.Windows.Forms.Control child in c.Controls)
            {
                yield return child;
                foreach (var x in All(child)) yield return x;
            }
        }

        private static void Select(DataGridView dgv, params int[] rows)
        {
            // Earlier selections are cleared first so only the given rows end up selected, and
            // DoEvents lets the selection-change handlers run.
            dgv.ClearSelection();
            foreach (int row in rows) dgv.Rows[row].Selected = true;
            Application.DoEvents();
        }

        /// <summary>条件が成り立つか時間切れまでメッセージを処理する</summary>
        private static void Pump(Func<bool> until, int ms)
        {
            // The condition is checked before each 10 ms wait, and a timeout just returns, so
            // callers must assert the state themselves.
            DateTime end = DateTime.Now.AddMilliseconds(ms);
            while (!until() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        /// <summary>非公開フィールド（画面の部品など）を取得する</summary>
        private static T Get<T>(object o, string name)
        {
            // Base types are walked too, because GetField with NonPublic does not return private
            // fields declared on a base class.
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(o);
            }
            // A missing name throws instead of returning null, so a wrong field name fails the
            // test with that name in the message.
            throw new MissingFieldException(o.GetType().Name, name);
        }

        #endregion
    }
}
