/*
 * Exercises the voice-creation logic in a fresh temporary directory per test. It covers VTML tag
 * editing and rendering, writing a private voice file (header, waveform and sentence XML) and
 * reading it back, a failed engine load, settings persistence, the sentence XML file with
 * templates and user sentences, and the CSV word dictionary. State passes between objects only
 * through files: one object writes and a new one reads. The tag tests rely on call order: set
 * OldSentence, add tags, then report each edit with UpdateTag before PasteTag or InsertTag.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using AT_1000.SoundLogic;
using SoundApp.SoundLogic;
using Xunit;

namespace Tests
{
    /// <summary>
    /// 音声作成：タグ編集、音声ファイル（ヘッダー＋データ＋文章XML）、エンジンの代用品、文章ファイル、辞書
    /// </summary>
    public class VoiceTests : IDisposable
    {
        /// <summary>
        /// The GUID suffix gives each test class instance its own folder, and xUnit builds one
        /// instance per test, so tests never share files.
        /// </summary>
        private readonly string Dir = Path.Combine(Path.GetTempPath(), "voicetest_" + Guid.NewGuid().ToString("N"));

        public VoiceTests()
        {
            Directory.CreateDirectory(Dir);
        }

        public void Dispose()
        {
            // Deletion is recursive, and an IOException is swallowed so that a locked leftover
            // file cannot fail an otherwise passing test.
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }

        [Fact]
        public void AccentAndPauseTagsGoIntoVtmlAndCopyPasteMovesThem()
        {
            var vc = new CVoiceCreateLogic();
            vc.OldSentence = "あいうえお";
            // Start 1 and end 3 wrap the accent around indices 1 and 2 ("いう"), so the end index is
            // exclusive. Strongest renders as level 8 in the output below.
            vc.AddTag(CTagListElement.VTML_TagSet.VTML_ACCENT, (int)CTagListElement.AccentLevel.Strongest, 1, 3, CTagListElement.PauseTypeList.NON);
            // A pause takes a single position (end -1) and is emitted as an empty element before
            // the character at index 2.
            vc.AddTag(CTagListElement.VTML_TagSet.VTML_PAUSE, 800, 2, -1, CTagListElement.PauseTypeList.LONG);
            Assert.Equal("あ<vtml_accent level=\"8\">い<vtml_pause time=\"800\"/>う</vtml_accent>えお", vc.InsertTag("あいうえお"));

            // 「いう」をコピーして末尾に貼り付け：貼り付けた文字にもタグが付く
            vc.CopyTag(1, 2);
            // Reports that the text grew from 5 to 7 characters at position 5, which must happen
            // before pasting so the stored tags match the new text.
            vc.UpdateTag("あいうえおいう", 5);
            // Pastes the copied span at index 5 for 2 characters, which reproduces both the accent
            // and the inner pause over the new "いう".
            vc.PasteTag(5, 2);
            Assert.Equal("あ<vtml_accent level=\"8\">い<vtml_pause time=\"800\"/>う</vtml_accent>えお<vtml_accent level=\"8\">い<vtml_pause time=\"800\"/>う</vtml_accent>",
                vc.InsertTag("あいうえおいう"));
        }

        [Fact]
        public void DeleteTagKeepsTheAccentOutsideTheRangeAndEditingShiftsTags()
        {
            var vc = new CVoiceCreateLogic();
            vc.OldSentence = "あいうえお";
            // The accent spans the whole text (0 to 5), and the pause sits before index 4.
            vc.AddTag(CTagListElement.VTML_TagSet.VTML_ACCENT, 3, 0, 5, CTagListElement.PauseTypeList.NON);
            vc.AddTag(CTagListElement.VTML_TagSet.VTML_PAUSE, 200, 4, -1, CTagListElement.PauseTypeList.SHORT);

            // Removing the accent from 1 to 3 splits it in two: 0 to 1 ("あ") and 3 to 5 ("えお").
            vc.DeleteTag(CTagListElement.VTML_TagSet.VTML_ACCENT, 1, 3);
            vc.DeleteTag(CTagListElement.VTML_TagSet.VTML_PAUSE, 4, -1);
            Assert.Equal("<vtml_accent level=\"3\">あ</vtml_accent>いう<vtml_accent level=\"3\">えお</vtml_accent>", vc.InsertTag("あいうえお"));

            // 先頭の1文字を削除：タグは前にずれる
            vc.UpdateTag("いうえお", 0);
            Assert.Equal("いう<vtml_accent level=\"3\">えお</vtml_accent>", vc.InsertTag("いうえお"));
        }

        [Fact]
        public void PrivateFileHoldsHeaderDataAndSentenceReadBackByCSoundFileRead()
        {
            var vc = new CVoiceCreateLogic();
            vc.AddTag(CTagListElement.VTML_TagSet.VTML_PAUSE, 500, 1, -1, CTagListElement.PauseTypeList.MIDDLE);
            string raw = Path.Combine(Dir, "temp.hvt");
            string dst = Path.Combine(Dir, "ch1.dat");
            // 9000 bytes of waveform data, which later appear unchanged as CreateLength.
            File.WriteAllBytes(raw, Enumerable.Repeat((byte)0x7F, 9000).ToArray());
            // The CRLF in the text must survive the XML round trip checked further down.
            string xml = new CSentenceFileLogic().WriteFileSentence("こんにちは\r\n世界", vc.VtmlTagList);

            Assert.True(vc.CopyRawFileToPrivateFile(raw, dst, 1, CWaveHeader.FormatFlag.MU_LAW8, xml), vc.ErrorMessage);

            byte[] file = File.ReadAllBytes(dst);
            // The file must start with this fixed four-byte signature.
            Assert.Equal(new byte[] { 0x76, 0x76, 0x37, 0x31 }, file.Take(4).ToArray());
            // The format flag sits at byte 48 and the flag byte at 49 of the header.
            Assert.Equal((byte)CWaveHeader.FormatFlag.MU_LAW8, file[48]);
            Assert.Equal((byte)CWaveHeader.HoyaFlag.HOYA, file[49]);
            Assert.Equal(9000, vc.CreateLength);

            string stored = CSoundFileRead.ReadSentenceAt(dst);
            var reader = new CSentenceFileLogic();
            string text = "";
            CTagList tags = new CTagList();
            Assert.True(reader.ReadFileSentenceText(stored, ref text), reader.ErrorMessage);
            Assert.True(reader.ReadFileSentenceTag(stored, ref tags), reader.ErrorMessage);
            Assert.Equal("こんにちは\r\n世界", text);
            var pause = Assert.Single(tags);
            Assert.Equal(CTagListElement.VTML_TagSet.VTML_PAUSE, pause.Tag);
            Assert.Equal(CTagListElement.PauseTypeList.MIDDLE, pause.PauseType);
            Assert.Equal(500, pause.Value);

            // 波形の途中で切れたファイルは読上文章なし（null）
            File.WriteAllBytes(dst, file.Take(1000).ToArray());
            Assert.Null(CSoundFileRead.ReadSentenceAt(dst));
        }

        [Fact]
        public void EngineStandInRefusesTheLicenceSoLoadingFailsWithAMessage()
        {
            var vc = new CVoiceCreateLogic();
            Assert.False(vc.LoadVoiceText(CDefines.Talker.HOYA, CDefines.VoiceDB, CDefines.License));
            // The failure is reported through ErrorMessage, not an exception.
            Assert.Contains("VT_LOADTTS_ERROR", vc.ErrorMessage);
            // Creating audio also fails because no engine was loaded successfully.
            Assert.False(vc.CreateVoiceToRawFile("あ", Path.Combine(Dir, "temp.hvt"), CWaveHeader.FormatFlag.MU_LAW8));
        }

        [Fact]
        public void SettingsOfSectionHoyaAreReadAndWritten()
        {
            // Settings reads and writes are done only inside the TestDb scope.
            using (new TestDb())
            {
                var vc = new CVoiceCreateLogic();
                Assert.True(vc.ReadSetting(), vc.ErrorMessage);
                // The key name is used exactly as it is stored.
                Assert.Equal("800", vc.SetTbl.Single(x => x.KeyName == "PouseLong").KeyValue);

                vc.SetTbl.Single(x => x.KeyName == "Volume").KeyValue = "150";
                Assert.True(vc.WriteSetting(), vc.ErrorMessage);

                // A new instance proves the value was written out, not just kept in memory.
                var again = new CVoiceCreateLogic();
                Assert.True(again.ReadSetting(), again.ErrorMessage);
                Assert.Equal("150", again.SetTbl.Single(x => x.KeyName == "Volume").KeyValue);
            }
        }

        [Fact]
        public void MissingSentenceFileIsCreatedWithTemplatesAndAUserSentenceIsSavedAndReadBack()
        {
            string file = Path.Combine(Dir, "VoiceSentence.xml");
            var xml = new CSentenceFileLogic();
            Assert.True(xml.OpenSentenceFile(file));
            Assert.True(File.Exists(file));

            // The list is sized to the template count because ReadTemplateText fills it through
            // ref.
            var templates = Enumerable.Repeat(new CSentenceFileLogic.VoiceSentence(null, null), CDefines.TemplateSentenceNum).ToList();
            Assert.True(xml.ReadTemplateText(ref templates), xml.ErrorMessage);
            Assert.All(templates, x => Assert.False(string.IsNullOrEmpty(x.Text)));
            CTagList templateTags = new CTagList();
            Assert.True(xml.ReadTemplateTag(0, ref templateTags), xml.ErrorMessage);
            // Template 0 comes with two predefined tags.
            Assert.Equal(2, templateTags.Count);

            var tags = new CTagList();
            tags.AddTag(CTagListElement.VTML_TagSet.VTML_ACCENT, CTagListElement.VTML_TagType.OPEN, 7, 0, 2, CTagListElement.PauseTypeList.NON);
            Assert.True(xml.WriteUserSentence("題名", "あいう", tags), xml.ErrorMessage);
            // The file must be saved before a new reader can see the user sentence.
            xml.SaveFile(file);

            var reread = new CSentenceFileLogic();
            Assert.True(reread.OpenSentenceFile(file), reread.ErrorMessage);
            // The user sentence just written is expected in slot 0.
            var users = Enumerable.Repeat(new CSentenceFileLogic.VoiceSentence(null, null), CDefines.UserSentenceNum).ToList();
            Assert.True(reread.ReadUserSentenceText(ref users), reread.ErrorMessage);
            Assert.Equal("題名", users[0].Title);
            Assert.Equal("あいう", users[0].Text);
            CTagList readTags = new CTagList();
            Assert.True(reread.ReadUserSentenceTag(0, ref readTags), reread.ErrorMessage);
            var accent = Assert.Single(readTags);
            Assert.Equal(CTagListElement.VTML_TagSet.VTML_ACCENT, accent.Tag);
            Assert.Equal(7, accent.Value);
            Assert.Equal(2, accent.EndIndex);
        }

        [Fact]
        public void DictionaryWordIsAddedAndDeletedThroughTheCsvFile()
        {
            string file = Path.Combine(Dir, "VoiceCreateDic.csv");
            var dic = new CDictionaryLogic();
            dic.AddWord("東京都", "トーキョ^ート", "地名");
            Assert.True(dic.WriteDictionaryFile(file));

            var reread = new CDictionaryLogic();
            Assert.True(reread.ReadDictionaryFile(file));
            var word = Assert.Single(reread.WordList);
            Assert.Equal("トーキョ^ート", word.Pronunciation);

            // Deletes by index, and the list held only that one word.
            Assert.True(reread.DeleteWord(0));
            reread.WriteDictionaryFile(file);
            var empty = new CDictionaryLogic();
            // A file written with no words must still read back as a success.
            Assert.True(empty.ReadDictionaryFile(file));
            Assert.Empty(empty.WordList);
        }

        [Fact]
        public void DictionaryReadingMustBeKatakanaAndTheWordFullWidth()
        {
            // frmDictionary の入力チェックが使う規則
            Assert.False(CCommonLogic.IsPronunciation("とうきょう"));
            // An empty reading fails, while katakana containing the long mark, caret and slash
            // passes.
            Assert.False(CCommonLogic.IsPronunciation(""));
            Assert.True(CCommonLogic.IsPronunciation("トー^キョー/ト"));
            // Half-width ASCII letters fail the full-width check used for the word itself.
            Assert.False(CCommonLogic.IsFullChar("Tokyo"));
        }
    }
}
