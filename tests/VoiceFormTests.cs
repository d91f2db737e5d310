/*
 * Drives the message editor's Windows Forms screens as a user would, reaching private controls by
 * reflection and answering each modal dialog through Modal.Answer, whose returned dialog texts the
 * tests assert on; results are then read back through fresh logic objects. Each test instance gets
 * a new TestDb, and the constructor redirects the sentence file, dictionary file and _RegPath into
 * its folder, which Dispose restores before deleting the folder. The xUnit "db" collection keeps
 * its tests from running at the same time, since these static paths are process-wide.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AT_1000.Base;
using AT_1000.SoundLogic;
using SoundApp;
using SoundApp.Control;
using SoundApp.SoundLogic;
using Xunit;

namespace Tests
{
    /// <summary>
    /// メッセージ編集の画面操作：音声合成（文章・タグ・文章一覧・詳細設定・設定の保存/読込）、辞書、チャネル名とAT-1000への反映、終了確認
    /// </summary>
    [Collection("db")]
    public class VoiceFormTests : IDisposable
    {
        /// <summary>
        /// Field initializers run before the constructor body, so the TestDb has already pointed
        /// the database paths at its copies, and the original values below are captured before the
        /// constructor overwrites them.
        /// </summary>
        private readonly TestDb Db = new TestDb();
        private readonly string SentenceFile = CDefines.SentenceFile;
        private readonly string DictionaryFile = CDefines.DictionaryFile;
        private readonly string RegPath = ProgramBase._RegPath;
        private readonly SynchronizationContext Context = SynchronizationContext.Current;

        public VoiceFormTests()
        {
            CDefines.SentenceFile = Path.Combine(Db.Dir, CDefines.SentenceFilename);
            CDefines.DictionaryFile = Path.Combine(Db.Dir, CDefines.DictionaryFilename);
            // Placing these files in Db.Dir means whatever the tests create is deleted along with
            // the folder.
            ProgramBase._RegPath = Db.Dir;
            // 背景処理（音声合成ライブラリの読込）の完了を画面のスレッドで受ける
            SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
        }

        public void Dispose()
        {
            CDefines.SentenceFile = SentenceFile;
            CDefines.DictionaryFile = DictionaryFile;
            ProgramBase._RegPath = RegPath;
            SynchronizationContext.SetSynchronizationContext(Context);
            Db.Dispose();
        }

        /// <summary>画面の非公開のコントロール</summary>
        private static T Get<T>(object owner, string name)
        {
            // Walks up the base types because GetField on a derived type does not return private
            // fields declared in a base class; the ArgumentException carrying the name means no
            // class in the chain declares it.
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (f != null) return (T)f.GetValue(owner);
            }
            throw new ArgumentException(name);
        }

        /// <summary>音声合成画面を開き、音声合成ライブラリの読込エラーに OK で答える</summary>
        private static frmVoiceCreate OpenVoiceCreate(out string engineMessage)
        {
            frmVoiceCreate form = null;
            bool answered = false;
            // The form is created and shown inside the action so the error dialog raised when the
            // background library load completes is caught; DoEvents pumps messages until the
            // handler has answered or ten seconds have passed.
            var seen = Modal.Answer(() =>
            {
                form = new frmVoiceCreate();
                form.Show();
                for (var sw = Stopwatch.StartNew(); !answered && sw.ElapsedMilliseconds < 10000; Thread.Sleep(10))
                {
                    Application.DoEvents();
                }
            }, f => { answered = true; return DialogResult.OK; });
            // Single makes the test fail unless exactly one dialog appeared during the load.
            engineMessage = seen.Single();
            return form;
        }

        /// <summary>キー入力（入力チェックを通った文字だけ入る）</summary>
        private static void Type(TextBox box, char c)
        {
            var e = new KeyPressEventArgs(c);
            // Calling the protected OnKeyPress runs the form's input checks; a handler that sets
            // Handled rejects the character, otherwise it replaces the selection as typing would.
            typeof(Control).GetMethod("OnKeyPress", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { e });
            if (!e.Handled) box.SelectedText = c.ToString();
        }

        private static void Key(TextBox box, Keys keys)
        {
            // Only the KeyDown event is raised, so only the form's own key handling runs, not the
            // text box's built-in editing.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { new KeyEventArgs(keys) });
        }

        [Fact]
        public void VoiceCreate_EngineRefused_TextChecksTagsCopyPasteAndSentenceSaveAndSelect()
        {
            string engine;
            using (frmVoiceCreate form = OpenVoiceCreate(out engine))
            {
                // 代用品の音声合成エンジンは読込を拒否する：ライブラリエラーで、辞書・詳細設定・割付は使えない
                Assert.Contains("音声合成ライブラリの読み込みに失敗しました", engine);
                Assert.False(Get<Button>(form, "btnDictionary").Enabled);
                Assert.False(Get<Button>(form, "btnChannelSave").Enabled);

                TextBox txt = Get<TextBox>(Get<CTextBoxForHoyaCmp>(form, "tbhSpeechText"), "txtSpeech");
                try
                {
                    var vc = Get<CVoiceCreateLogic>(form, "VCLogic");

                    // 入力チェック：記号・半角文字・文字数の上限（25文字×100行）
                    var seen = Modal.Answer(() => { Type(txt, '&'); Type(txt, 'a'); }, Modal.With(DialogResult.OK), Modal.With(DialogResult.OK));
                    Assert.Contains("「&」は文章の入力には使用できません。", seen[0]);
                    Assert.Contains("使用できる文字は、全角文字のみです。", seen[1]);
                    // 2500 is the limit of 25 characters by 100 lines; one more character raises
                    // one dialog and the length stays 2500.
                    txt.Text = new string('あ', 2500);
                    seen = Modal.Answer(() => Type(txt, 'い'), Modal.With(DialogResult.OK));
                    Assert.Single(seen);
                    Assert.Equal(2500, txt.TextLength);

                    // 文章を入力し、「んに」にアクセント「強い」、「ち」の前にポーズ「大」（設定の PouseLong = 800）
                    txt.Text = "";
                    txt.Text = "こんにちは";
                    // Select(1, 2) covers 「んに」 for the accent and Select(3, 0) puts the pause
                    // before 「ち」; InsertTag below renders them as level 8 and time 800.
                    txt.Select(1, 2);
                    Get<ComboBox>(form, "cmbAccent").SelectedIndex = 0;
                    txt.Select(3, 0);
                    Get<ComboBox>(form, "cmbPause").SelectedIndex = 0;

                    // 「んに」をコピーして末尾に貼り付け：タグも付いてくる
                    txt.Select(1, 2);
                    // The clipboard is filled directly because raising KeyDown does not perform
                    // the text box's own copy.
                    Clipboard.SetText(txt.SelectedText);
                    Key(txt, Keys.Control | Keys.C);
                    // Position 5 is the end of the five-character text; the expected tagged string
                    // shows the pasted 「んに」 carrying its accent tag as well.
                    txt.Select(5, 0);
                    Key(txt, Keys.Control | Keys.V);
                    Assert.Equal("こんにちはんに", txt.Text);
                    string tagged = vc.InsertTag(txt.Text);
                    Assert.Equal("こ<vtml_accent level=\"8\">んに</vtml_accent><vtml_pause time=\"800\"/>ちは<vtml_accent level=\"8\">んに</vtml_accent>", tagged);

                    // 文章保存：タイトル入力 → 保存（文章ファイルは初回にテンプレート付きで作られる）
                    seen = Modal.Answer(() => Get<Button>(form, "btnSaveSentence").PerformClick(),
                        f => { Get<TextBox>(f, "textTitle").Text = "挨拶"; Get<Button>(f, "btnSave").PerformClick(); return DialogResult.OK; },
                        Modal.With(DialogResult.OK));
                    // The first handler enters the title and clicks save in the title dialog, and
                    // the second answers the completion message, so seen[1] holds it.
                    Assert.Contains("文章を保存しました。", seen[1]);

                    // 文章一覧から選ぶと、文章とタグが戻る
                    txt.Text = "";
                    string title = null;
                    Modal.Answer(() => Get<Button>(form, "btnReadSentence").PerformClick(),
                        f => { ListBox l = Get<ListBox>(f, "lstSentence"); title = l.Items[0].ToString(); l.SelectedIndex = 0; Get<Button>(f, "btnSelect").PerformClick(); return DialogResult.OK; });
                    // The item shows the sentence number right-aligned in three characters before
                    // the title; the text cleared above comes back, tags included, from the saved
                    // file.
                    Assert.Equal("  1 挨拶", title);
                    Assert.Equal("こんにちはんに", txt.Text);
                    Assert.Equal(tagged, vc.InsertTag(txt.Text));

                    // テンプレートも同じファイルにある
                    int templates = 0;
                    Modal.Answer(() => Get<Button>(form, "btnReadTemplate").PerformClick(),
                        f => { templates = Get<ListBox>(f, "lstSentence").Items.Count; return DialogResult.Cancel; });
                    // Cancel closes the list without selecting anything, so the text box keeps the
                    // loaded sentence.
                    Assert.Equal(CDefines.TemplateSentenceNum, templates);
                }
                finally
                {
                    // 割付けていない文章は閉じる時に破棄の確認が出るので消しておく
                    txt.Text = "";
                }
            }
        }

        [Fact]
        public void VoiceCreate_SettingDialogWritesHoyaRows_AndSettingsGoToAFolderAndBack()
        {
            string folder = Path.Combine(Db.Dir, "export");
            Directory.CreateDirectory(folder);
            // The user setting is saved here and restored in finally because the test points it at
            // its own folders.
            string history = SoundApp.Properties.Settings.Default.FileSavePathHistory;
            string engine;
            using (frmVoiceCreate form = OpenVoiceCreate(out engine))
            {
                try
                {
                    // 詳細設定ボタンは音声合成ライブラリの読込後に押せる（代用品は読み込めないので、読込後の状態にする）
                    Button setting = Get<Button>(form, "btnSetting");
                    // Enabled by hand, since the refused library leaves the button disabled.
                    setting.Enabled = true;
                    Modal.Answer(() => setting.PerformClick(),
                        f => { Get<NumericUpDown>(f, "numVolume").Value = 150; Get<Button>(f, "btnSave").PerformClick(); return DialogResult.OK; });
                    // A new logic instance reads the stored settings, so the check sees what the
                    // dialog wrote to the database rather than form state.
                    var read = new CVoiceCreateLogic();
                    Assert.True(read.ReadSetting(), read.ErrorMessage);
                    Assert.Equal("150", read.SetTbl.Single(x => x.KeyName == "Volume").KeyValue);

                    // 保存：フォルダ選択（前回のフォルダ）に OK → 設定データベースがフォルダに
                    SoundApp.Properties.Settings.Default.FileSavePathHistory = folder;
                    // The first OK accepts the folder dialog, which opens at FileSavePathHistory;
                    // the second answers the result message.
                    var seen = Modal.Answer(() => Get<Button>(form, "btnSettingSave").PerformClick(), Modal.With(DialogResult.OK), Modal.With(DialogResult.OK));
                    Assert.Contains("保存に成功しました。", seen[1]);
                    Assert.True(File.Exists(Path.Combine(folder, "at-1000_voice.db")));

                    // 設定を変えてから読込：フォルダの設定に戻る。辞書の再読込は代用品のエンジンが断るのでエラーで終わる
                    read.SetTbl.Single(x => x.KeyName == "Volume").KeyValue = "90";
                    // Writing 90 to the working settings gives the folder read something to undo;
                    // 150 afterwards shows the folder's values replaced it.
                    Assert.True(read.WriteSetting(), read.ErrorMessage);
                    seen = Modal.Answer(() => Get<Button>(form, "btnSettingRead").PerformClick(), Modal.With(DialogResult.OK), Modal.With(DialogResult.OK));
                    // seen[1] is the dictionary reload error raised after the settings were read.
                    Assert.Contains("ユーザー辞書の読み込みに失敗しました", seen[1]);
                    var again = new CVoiceCreateLogic();
                    Assert.True(again.ReadSetting(), again.ErrorMessage);
                    Assert.Equal("150", again.SetTbl.Single(x => x.KeyName == "Volume").KeyValue);

                    // 設定の項目（PouseLong）が欠けたフォルダの読込は失敗で終わり、今の設定は変わらない
                    string broken = Path.Combine(Db.Dir, "broken");
                    Directory.CreateDirectory(broken);
                    File.Copy(Path.Combine(folder, "at-1000_voice.db"), Path.Combine(broken, "at-1000_voice.db"));
                    var db = new AT_1000.Database.CSqLite();
                    // The exported file's password is read from the form's private static field so
                    // the test opens the file the same way the form does.
                    string password = (string)typeof(frmVoiceCreate).GetField("SETTING_DB_PASSWORD", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null);
                    Assert.True(db.Open(string.Format("Data Source={0};password={1}", Path.Combine(broken, "at-1000_voice.db"), password)), db.ErrorMessage);
                    // Removing the Hoya PouseLong row makes the copy in broken incomplete.
                    Assert.True(db.ExecNonQuery("DELETE FROM t_Setting WHERE Section = 'Hoya' AND KeyName = 'PouseLong'"), db.ErrorMessage);
                    db.Close(true);
                    SoundApp.Properties.Settings.Default.FileSavePathHistory = broken;
                    seen = Modal.Answer(() => Get<Button>(form, "btnSettingRead").PerformClick(), Modal.With(DialogResult.OK), Modal.With(DialogResult.OK));
                    // Last is used because the failure message is the final dialog of the
                    // sequence.
                    Assert.Contains("音声合成の設定読み込みに失敗しました", seen.Last());
                    Assert.True(again.ReadSetting(), again.ErrorMessage);
                    // Volume is still 150, so the failed read left the working settings untouched.
                    Assert.Equal("150", again.SetTbl.Single(x => x.KeyName == "Volume").KeyValue);
                }
                finally
                {
                    SoundApp.Properties.Settings.Default.FileSavePathHistory = history;
                }
            }
        }

        [Fact]
        public void Dictionary_InputChecksThenAddEditDeleteAreWrittenOnClose()
        {
            // The dictionary form is built on a fresh logic object for the HOYA talker and 8-bit
            // mu-law format.
            using (var form = new frmDictionary(new CVoiceCreateLogic(), CDefines.Talker.HOYA, CWaveHeader.FormatFlag.MU_LAW8))
            {
                form.Show();
                TextBox word = Get<TextBox>(form, "textWord");
                TextBox reading = Get<TextBox>(form, "textPronun");
                Button save = Get<Button>(form, "btnSave");
                DataGridView list = Get<DataGridView>(form, "dgvWord");
                // Finds the grid row whose second cell holds the given word; First throws if the
                // word is absent.
                Func<string, int> row = w => list.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[1].Value == w).Index;

                // 入力チェック：単語なし、読み方がカタカナでない
                var seen = Modal.Answer(() => save.PerformClick(), Modal.With(DialogResult.OK));
                Assert.Contains("単語が入力されていません。", seen.Single());
                word.Text = "東京都";
                // A hiragana reading fails the check, which accepts only full-width katakana, ^
                // and /.
                reading.Text = "とうきょうと";
                seen = Modal.Answer(() => save.PerformClick(), Modal.With(DialogResult.OK));
                Assert.Contains("使用できる文字は、全角カタカナ、「^」、「/」のみです。", seen.Single());

                // 追加（空き行）、同じ単語は確認して更新、もう1語追加して削除
                reading.Text = "トーキョート";
                // No dialog appears for a valid new word, so Assert.Empty confirms it was added
                // without questions.
                Assert.Empty(Modal.Answer(() => save.PerformClick()));
                // Selecting the existing row and saving the same word asks to overwrite; answering
                // Yes updates the reading to 「トーキョ^ート」.
                list.CurrentCell = list.Rows[row("東京都")].Cells[1];
                reading.Text = "トーキョ^ート";
                seen = Modal.Answer(() => save.PerformClick(), Modal.With(DialogResult.Yes));
                Assert.Contains("「東京都」は既に登録されています。", seen.Single());
                // Moving to the last row keeps the next save from targeting the 東京都 row.
                list.CurrentCell = list.Rows[list.RowCount - 1].Cells[1];
                word.Text = "大阪";
                reading.Text = "オーサカ";
                Assert.Empty(Modal.Answer(() => save.PerformClick()));
                list.CurrentCell = list.Rows[row("大阪")].Cells[1];
                seen = Modal.Answer(() => Get<Button>(form, "btnDelete").PerformClick(), Modal.With(DialogResult.Yes));
                Assert.Contains("単語を削除してよろしいですか？", seen.Single());

                // Closing the form writes the edits to the dictionary file, which the checks below
                // read back.
                form.Close();
            }

            var dic = new CDictionaryLogic();
            Assert.True(dic.ReadDictionaryFile(CDefines.DictionaryFile));
            // A single stored word shows the delete of 大阪 took effect, and its reading shows the
            // overwrite was saved.
            var stored = Assert.Single(dic.WordList);
            Assert.Equal("東京都", stored.Word);
            Assert.Equal("トーキョ^ート", stored.Pronunciation);
        }

        [Fact]
        public void ChannelName_TooLongIsRefused_ValidNameReachesPatternComboAndFileSave_AndCloseAsks()
        {
            // メッセージ名の編集（11文字は上限10文字を超える）
            using (var form = new frmSoundBase())
            {
                // Setting the cell value triggers the grid's validation; the eleven-character name
                // exceeds the ten-character limit, raises one dialog, and row 1 keeps its default
                // 「メッセージ2」.
                var seen = Modal.Answer(() => form.dgvChannel.Rows[1].Cells[2].Value = "あいうえおかきくけこさ", Modal.With(DialogResult.OK));
                Assert.Contains("メッセージ名に使用できない文字が含まれています。", seen.Single());
                Assert.Equal("メッセージ2", form.dgvChannel.Rows[1].Cells[2].Value);
                // Row 1 is channel 2, the number GetChannelName reads back from the exported
                // database below.
                form.dgvChannel.Rows[1].Cells[2].Value = "受付";
            }

            // AT-1000 の日課パターン画面の応答メッセージ
            using (var pattern = new AT_1000.frmPatternList())
            {
                pattern.Show();
                ComboBox combo = Get<ComboBox>(pattern, "cmbMessage");
                // GetItemText returns each item's displayed text, so the accepted name must appear
                // in the pattern screen's message list.
                Assert.Contains(combo.Items.Cast<object>().Select(x => combo.GetItemText(x)), x => x.Contains("受付"));
            }

            // AT-1000 のデータ書込の保存：フォルダに書き出したデータベースに新しい名前
            string folder = Path.Combine(Db.Dir, "save");
            Directory.CreateDirectory(folder);
            // The save folder setting and the database path are restored in finally because both
            // are process-wide.
            string history = AT_1000.Properties.Settings.Default.FileSavePathHistory;
            string dbPath = ProgramBase._DataBaseFilePath;
            try
            {
                AT_1000.Properties.Settings.Default.FileSavePathHistory = folder;
                using (var file = new AT_1000.frmFile())
                {
                    file.Show();
                    // The first OK answers the folder choice, and the last dialog reports the
                    // result.
                    var seen = Modal.Answer(() => Get<Button>(file, "btnSave").PerformClick(), Modal.With(DialogResult.OK), Modal.With(DialogResult.OK));
                    Assert.Contains("ファイル保存に成功しました。", seen.Last());
                }
                // Pointing the database path at the exported copy lets CChannelLogic read what was
                // written there.
                ProgramBase._DataBaseFilePath = Path.Combine(folder, "at-1000.db");
                var saved = new CChannelLogic();
                Assert.True(saved.ReadChannel(ActionMode.AT_Basic));
                Assert.Equal("受付", saved.GetChannelName(2));
            }
            finally
            {
                ProgramBase._DataBaseFilePath = dbPath;
                AT_1000.Properties.Settings.Default.FileSavePathHistory = history;
            }

            // メッセージ編集の終了確認：いいえなら開いたまま、はいで閉じる
            using (var main = new frmMessageEdit())
            {
                main.Show();
                // No cancels the close so the form stays visible; Yes then lets it close.
                var seen = Modal.Answer(() => main.Close(), Modal.With(DialogResult.No));
                Assert.Contains("AT-1000データ入力ソフトを終了してよろしいですか？", seen.Single());
                Assert.True(main.Visible);
                Modal.Answer(() => main.Close(), Modal.With(DialogResult.Yes));
                Assert.False(main.Visible);
            }
        }
    }
}
