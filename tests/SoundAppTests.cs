using System;
using System.IO;
using System.Linq;
using AT_1000.Base;
using AT_1000.SoundLogic;
using SoundApp;
using SoundApp.SoundLogic;
using Xunit;

namespace Tests
{
    /// <summary>
    /// SoundApp のチャネルリスト（frmSoundBase・CChannelLogic）と取込用フィルタ
    /// </summary>
    [Collection("db")]
    public class SoundAppTests
    {
        [Fact]
        public void ChannelNameEdit_IsWrittenToMessageTable()
        {
            using (new TestDb())
            using (var form = new frmSoundBase())
            {
                // Column 0 of the first row holds the channel id.
                int ch = (int)form.dgvChannel.Rows[0].Cells[0].Value;

                // メッセージ名の列（2列目）の編集
                form.dgvChannel.Rows[0].Cells[2].Value = "玄関案内";

                // A fresh logic object reads from the database, so this proves the cell edit was
                // written through.
                var logic = new CChannelLogic();
                Assert.True(logic.ReadChannel(ActionMode.AT_Basic));
                Assert.Equal("玄関案内", logic.GetChannelName(ch));
            }
        }

        [Fact]
        public void DeleteChannel_RemovesSoundFileAndResetsChannel()
        {
            // SoundDirectory is static and shared by all tests. It is restored in finally even
            // when an assertion fails.
            string soundDirectory = CDefines.SoundDirectory;
            using (var db = new TestDb())
            {
                try
                {
                    // A trailing separator is needed because file paths are built by string
                    // concatenation.
                    CDefines.SoundDirectory = db.Dir + Path.DirectorySeparatorChar;

                    // 音声を割付けたチャネル
                    var logic = new CChannelLogic();
                    Assert.True(logic.ReadChannel(ActionMode.AT_Basic));
                    int ch = logic.MesTbl[0].MessageChannelId;
                    string file = CDefines.SoundDirectory + logic.GetWaveFile(ch);
                    // 8064 bytes = a 64-byte header + 8000 bytes of data, matching the record
                    // length 8000 set below.
                    File.WriteAllBytes(file, new byte[8064]);
                    logic.UpdateChannelList(ch, "玄関案内");
                    logic.UpdateChannelList(ch, 8000, 0, 1, (int)CWaveHeader.FormatFlag.MU_LAW8, 1);
                    Assert.True(logic.WriteChannel());

                    // 割付削除画面の削除と同じ手順
                    logic.DeleteChannelList(ch);
                    // Deleting does not reset the name. The delete screen sets the default name
                    // ("メッセージ" + ch) in a separate step.
                    logic.UpdateChannelList(ch, logic.GetDefaultChannelName(ch, ActionMode.AT_Basic));
                    Assert.True(logic.WriteChannel());

                    var read = new CChannelLogic();
                    Assert.True(read.ReadChannel(ActionMode.AT_Basic));
                    Assert.False(File.Exists(file));
                    Assert.Equal(0, read.GetExistFlag(ch));
                    Assert.Equal(0, read.GetRecordLength(ch));
                    Assert.Equal("メッセージ" + ch, read.GetChannelName(ch));
                }
                finally
                {
                    CDefines.SoundDirectory = soundDirectory;
                }
            }
        }

        [Fact]
        public void IIRFilter_For8kHz_PassesSpeechBand_AndStopsAboveNyquist()
        {
            var filter = new CIIRFilter(CWaveHeader.Frequency.F8);

            Func<int, double> peak = freq =>
            {
                filter.Init();
                // Integer division comes first, giving about 20 cycles of the tone.
                int n = filter.ConvertSamplingBase / freq * 20;
                double max = 0;
                for (int i = 0; i < n; i++)
                {
                    double y = filter.CalcurateIIR(0.5 * Math.Sin(2 * Math.PI * freq * i / filter.ConvertSamplingBase));
                    // Only the second half is measured, so the filter's start-up transient is
                    // excluded.
                    if (i > n / 2) max = Math.Max(max, Math.Abs(y));
                }
                return max;
            };

            // Input amplitude is 0.5. A 1000 Hz tone must pass almost unchanged, and 6000 Hz,
            // above the 4000 Hz Nyquist limit of 8 kHz, must be nearly removed.
            Assert.InRange(peak(1000), 0.4, 0.6);
            Assert.InRange(peak(6000), 0.0, 0.05);
        }

        [Fact]
        public void CommonLogic_ULawConversion_AndSilencePadding()
        {
            // G.711 μ-law: 無音は0xFF、正の最大は0x80、負の最大は0x00
            Assert.Equal(0xFF, CCommonLogic.PCMToULaw(0));
            Assert.Equal(0x80, CCommonLogic.PCMToULaw(short.MaxValue));
            Assert.Equal(0x00, CCommonLogic.PCMToULaw(short.MinValue));
            // -16384 must survive the PCM → double → PCM round trip exactly.
            Assert.Equal(-16384, CCommonLogic.DoubleToPCM(CCommonLogic.PCMToDouble(BitConverter.GetBytes((short)-16384), 0)));

            // 8000バイトに満たない音声は無音で埋める（μ-lawは0xFF）
            byte[] pad = CCommonLogic.NonSoundAlignment(3000, CWaveHeader.FormatId.MU_LAW, CWaveHeader.ChannelNum.MONORAL, CWaveHeader.Frequency.F8, CWaveHeader.BitPerSample.B8);
            // 3000 bytes + 5000 bytes of padding = 8000 bytes, one second of 8 kHz 8-bit mono.
            Assert.Equal(5000, pad.Length);
            Assert.All(pad, b => Assert.Equal(0xFF, b));
            // Data already longer than 8000 bytes gets no padding; it is not rounded up to the
            // next 8000.
            Assert.Empty(CCommonLogic.NonSoundAlignment(9000, CWaveHeader.FormatId.MU_LAW, CWaveHeader.ChannelNum.MONORAL, CWaveHeader.Frequency.F8, CWaveHeader.BitPerSample.B8));
        }
    }
}
