/*
 * Converts an audio file into the program's wave format on a background worker while showing
 * progress. Once the dialog is shown, it creates the output file and starts the worker. The worker
 * reads the source header and writes a header sized for the converted data. It then hands PCM
 * sources to an IIR-filter resampler that outputs PCM or μ-law, and copies μ-law sources byte for
 * byte when their format matches the target. Both paths read through a 28,800,000-byte buffer,
 * flush a fixed output buffer as it fills, report progress and pad short results. A close request
 * during conversion becomes a cancellation, and the completion handler either shows the finished
 * state or aborts the dialog.
 */
using System;
using System.IO;
using System.Windows.Forms;
using AT_1000.SoundLogic;
using SoundApp.SoundLogic;
using CWaveHeader = AT_1000.SoundLogic.CWaveHeader;
using CCommonLogic = AT_1000.SoundLogic.CCommonLogic;

namespace SoundApp
{
    public partial class frmConvertDialog : frmProgressDialog
    {
        /// <summary>
        /// Filled from the source file's header at the start of the worker.
        /// </summary>
        CDefines.FORMAT_INFO OriginFormat;
        CDefines.FORMAT_INFO ConvertFormat;
        string InputFile;
        string OutputFile;
        int OutputChannelId;
        /// <summary>
        /// Bytes of sound data written after the header, padding included; set by the converter
        /// that ran.
        /// </summary>
        public int OutputLength;
        /// <summary>
        /// Opened when the dialog is shown; closed when the worker completes, or on closing if no
        /// conversion is running.
        /// </summary>
        FileStream FileWriter;
        /// <summary>
        /// True from the start of DoWork until completion; FormClosing uses it to refuse closing
        /// mid-conversion.
        /// </summary>
        public bool Converting;

        /// <summary>
        /// Only stores the parameters; no file is touched until the dialog is shown.
        /// </summary>
        public frmConvertDialog(string input_file, CDefines.FORMAT_INFO convert_format, string output_file, int ch)
        {
            InitializeComponent();
            InputFile = input_file;
            ConvertFormat = convert_format;
            OutputFile = output_file;
            OutputChannelId = ch;
            Message = "変換中です。しばらくお待ちください。";
            Converting = false;
        }

        private void frmConvertDialog_Shown(object sender, EventArgs e)
        {
            // FileMode.Create truncates any file already at OutputFile.
            FileWriter = new FileStream(OutputFile, FileMode.Create);

            SetControlProcessing();
            btnCancel.Focus();
            // The worker starts only after the stream exists, because DoWork writes the header
            // into it at once.
            bgwConvert.RunWorkerAsync();
        }

        private void frmConvertDialog_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Refuses the close and asks the worker to stop; the completion handler then closes
            // the dialog with Abort.
            if (Converting)
            {
                e.Cancel = true;
                bgwConvert.CancelAsync();
            }
            else if (FileWriter != null) FileWriter.Close();
        }

        private void bgwConvert_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            Converting = true;

            // ファイル属性取得
            CSoundFileRead.ReadFileHeader(InputFile, ref OriginFormat);

            // ファイルヘッダ作成
            int block_length = (int)ConvertFormat.BitPerSample / 8 * (int)ConvertFormat.ChannelNum;
            // Holds (int)Frequency blocks of the target format; the converters fill it as a ring
            // and flush it each time it is full.
            byte[] output_data = new byte[(int)ConvertFormat.Frequency * block_length];
            // Scales the source byte count by the target-to-source ratio of bits × rate ×
            // channels, all multiplied in long before dividing. For example, with values 16, 16000
            // and 2 and 64000 bytes, converting to 8, 8000 and 1 gives 64000·8·8000·1/16/16000/2 =
            // 8000.
            long output_sound_length = (long)OriginFormat.SoundDataLength * (int)ConvertFormat.BitPerSample * (int)ConvertFormat.Frequency * (int)ConvertFormat.ChannelNum
                                         / (int)OriginFormat.BitPerSample / (int)OriginFormat.Frequency / (int)OriginFormat.ChannelNum;
            // The floor of 8000 matches the padding the converters add when output falls short of
            // 8000 bytes.
            if (output_sound_length < 8000) output_sound_length = 8000;

            CWaveHeader wave_header = new CWaveHeader((uint)output_sound_length,
                                                        CWaveHeader.GetFormatFlag(ConvertFormat.FormatId, ConvertFormat.Frequency),
                                                        ConvertFormat.ChannelNum,
                                                        CWaveHeader.HoyaFlag.NOT_HOYA,
                                                        CWaveHeader.CreateFlag.PC_SOFTWARE);
            // The header carries this estimated length, not the count actually written later.
            byte[] headerbuffer = wave_header.GetPrivateFileHeaderAt();
            FileWriter.Write(headerbuffer, 0, headerbuffer.Length);

            // データ変換開始
            if (OriginFormat.FormatId == CWaveHeader.FormatId.PCM
                && (ConvertFormat.FormatId == CWaveHeader.FormatId.PCM || ConvertFormat.FormatId == CWaveHeader.FormatId.MU_LAW))
            {
                // A PCM source may become PCM or μ-law, and a μ-law source only μ-law; any other
                // pair cancels after only the header has been written.
                if (!ConvertPCM(ref output_data))
                {
                    e.Cancel = true;
                    return;
                }
            }
            else if (OriginFormat.FormatId == CWaveHeader.FormatId.MU_LAW && ConvertFormat.FormatId == CWaveHeader.FormatId.MU_LAW)
            {
                if (!ConvertULawtoULaw(ref output_data))
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                e.Cancel = true;
                return;
            }
            // Catches a cancellation requested after the converter returned.
            if (((System.ComponentModel.BackgroundWorker)sender).CancellationPending)
            {
                e.Cancel = true;
                return;
            }
        }

        private void bgwConvert_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            this.Progress = e.ProgressPercentage;
        }

        private void bgwConvert_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Cleared before Close so FormClosing does not turn this close into another cancel.
            Converting = false;
            FileWriter.Close();

            // Success shows 100% and the finished controls; a cancellation or an exception from
            // DoWork sets Abort and closes.
            if (!e.Cancelled && e.Error == null)
            {
                Progress = 100;
                Message = "変換が終了しました。";
                SetControlFinish();
            }
            else
            {
                DialogResult = DialogResult.Abort;
                Close();
            }
        }

        /// <summary>
        /// Upsamples each source frame to the filter's base rate, runs the IIR filter, then keeps
        /// every sampling_count-th output. With a source at base/2 and a target at base/6, each
        /// frame is filtered twice and one output is kept per six, so three source frames yield one
        /// output sample. Stereo frames are averaged to mono first.
        /// </summary>
        private bool ConvertPCM(ref byte[] output_data)
        {
            CIIRFilter IIRFilter = new CIIRFilter(ConvertFormat.Frequency);
            IIRFilter.Init();

            int filter_output = IIRFilter.ConvertSamplingBase / (int)OriginFormat.Frequency;
            int sampling_count = IIRFilter.ConvertSamplingBase / (int)ConvertFormat.Frequency;
            int sampling_status = 0;

            int origin_samples = (int)OriginFormat.BitPerSample / 8;
            int origin_block_Length = (int)OriginFormat.BitPerSample / 8 * (int)OriginFormat.ChannelNum;
            int output_Length = (int)ConvertFormat.BitPerSample / 8;
            double wave_data = 0;
            short output_wave_data = 0;
            byte[] output_pcm = new byte[output_Length];
            // The source is read in 28,800,000-byte pieces, reloaded when count reaches a multiple
            // of that size; the frame size must divide it for the reload to fire.
            byte[] origin_data = new byte[28800000];

            OutputLength = 0;

            // count is the byte offset of the current source frame; the second channel of a stereo
            // frame starts origin_samples bytes further on.
            for (uint count = 0; count < OriginFormat.SoundDataLength; count++)
            {
                // 元データ読込
                if (count % 28800000 == 0)
                {
                    if ((OriginFormat.SoundDataLength - count) < 28800000) CSoundFileRead.ReadWaveData(InputFile, OriginFormat, ref origin_data, count, (int)(OriginFormat.SoundDataLength - count));
                    else CSoundFileRead.ReadWaveData(InputFile, OriginFormat, ref origin_data, count, 28800000);
                }

                // ステレオならモノラルに変換
                if (OriginFormat.ChannelNum == CWaveHeader.ChannelNum.MONORAL) wave_data = CCommonLogic.PCMToDouble(origin_data, (int)(count % 28800000));
                else wave_data = (CCommonLogic.PCMToDouble(origin_data, (int)(count % 28800000)) + CCommonLogic.PCMToDouble(origin_data, (int)(count % 28800000) + origin_samples)) / 2;

                for (int filter_count = 0; filter_count < filter_output; filter_count++)
                {
                    // フィルタ実施
                    output_wave_data = CCommonLogic.DoubleToPCM(IIRFilter.CalcurateIIR(wave_data));

                    // 変換前後のサンプリング周波数調整
                    sampling_status++;
                    // Decimation: only the sampling_count-th filter output of each run is stored,
                    // then the counter resets.
                    if (sampling_status == sampling_count)
                    {
                        switch (ConvertFormat.FormatId)
                        {
                            case CWaveHeader.FormatId.PCM:
                                output_pcm = BitConverter.GetBytes(output_wave_data);
                                for (int pcm_count = 0; pcm_count < output_Length; pcm_count++)
                                {
                                    // Copies the low output_Length bytes of the 16-bit sample; the
                                    // index stays in range because the buffer length is a multiple
                                    // of output_Length.
                                    output_data[OutputLength % output_data.Length + pcm_count] = output_pcm[pcm_count];
                                }
                                break;
                            case CWaveHeader.FormatId.MU_LAW:
                                output_data[OutputLength % output_data.Length] = CCommonLogic.PCMToULaw(output_wave_data);
                                break;
                            default:
                                break;
                        }
                        sampling_status = 0;
                        // OutputLength is the running total; its remainder against the buffer
                        // length gives the write position in the ring.
                        OutputLength += output_Length;

                        // 読み込み済み容量がOutputDataの容量を超えた場合、書込みを行う
                        if (OutputLength % output_data.Length == 0)
                        {
                            // 変換中断
                            if (bgwConvert.CancellationPending) return false;

                            // Flushes the full buffer; cancellation is checked only at these
                            // flushes and once after the loop.
                            FileWriter.Write(output_data, 0, output_data.Length);

                            // プログレスバーの進捗状況を報告
                            bgwConvert.ReportProgress((int)((ulong)count * 100 / OriginFormat.SoundDataLength));
                        }
                    }
                }
                // Subtracts one because the loop's own increment adds the last byte; for a 4-byte
                // frame count goes 0, 4, 8.
                count += (uint)origin_block_Length - 1;
            }
            // 変換中断
            if (bgwConvert.CancellationPending) return false;

            // 原データの書込みが残っている場合は書込みを行う
            if (OutputLength % output_data.Length != 0)
            {
                // Writes the part of the ring filled since the last flush.
                FileWriter.Write(output_data, 0, OutputLength % output_data.Length);

                // 8000バイトに満たないのでPCPくずし付加
                if (OutputLength < 8000)
                {
                    // Output under 8000 bytes is padded with whatever NonSoundAlignment returns
                    // for the target format, and that padding is counted in OutputLength.
                    byte[] PCPBase = CCommonLogic.NonSoundAlignment((uint)OutputLength, ConvertFormat.FormatId, ConvertFormat.ChannelNum,
                                                                                        ConvertFormat.Frequency, ConvertFormat.BitPerSample);
                    FileWriter.Write(PCPBase, 0, PCPBase.Length);
                    OutputLength += PCPBase.Length;
                }
            }

            // The stream is closed here; the completion handler calls Close on it again.
            FileWriter.Close();
            return true;
        }

        /// <summary>
        /// Handles only a μ-law source whose rate, channels and bits all match the target. It
        /// copies raw bytes in chunks the size of output_data and returns false for any other
        /// combination.
        /// </summary>
        private bool ConvertULawtoULaw(ref byte[] output_data)
        {
            byte[] buffer = new byte[28800000];

            if (OriginFormat.Frequency == ConvertFormat.Frequency
                && OriginFormat.ChannelNum == ConvertFormat.ChannelNum
                && OriginFormat.BitPerSample == ConvertFormat.BitPerSample)
            {
                // Checking per chunk lets a cancel stop the copy within one chunk.
                for (uint count = 0; count < OriginFormat.SoundDataLength; count += (uint)output_data.Length)
                {
                    // 変換中断
                    if (bgwConvert.CancellationPending) return false;

                    // 原データ読み込み
                    if (count % 28800000 == 0)
                    {
                        // The reload fires only when count lands on a multiple of 28,800,000,
                        // which needs the chunk size to divide it.
                        if ((OriginFormat.SoundDataLength - count) < 28800000) CSoundFileRead.ReadWaveData(InputFile, OriginFormat, ref buffer, count, (int)(OriginFormat.SoundDataLength - count));
                        else CSoundFileRead.ReadWaveData(InputFile, OriginFormat, ref buffer, count, 28800000);
                    }

                    // Chunks that end before the data end are written whole; the final chunk
                    // writes just the remaining bytes.
                    if (count + output_data.Length < OriginFormat.SoundDataLength)
                    {
                        FileWriter.Write(buffer, (int)(count % 28800000), output_data.Length);

                        // プログレスバーの進捗状況を報告
                        bgwConvert.ReportProgress((int)((ulong)count * 100 / OriginFormat.SoundDataLength));
                    }
                    else
                    {
                        FileWriter.Write(buffer, (int)(count % 28800000), (int)(OriginFormat.SoundDataLength - count));
                        // A final chunk starting before byte 8000 is padded, sized from the full
                        // source length, and OutputLength includes that padding.
                        if (count < 8000)
                        {
                            // 8000バイトに満たないのでPCPくずし付加
                            byte[] PCPBase = CCommonLogic.NonSoundAlignment(OriginFormat.SoundDataLength, ConvertFormat.FormatId, ConvertFormat.ChannelNum,
                                                                                                            ConvertFormat.Frequency, ConvertFormat.BitPerSample);
                            FileWriter.Write(PCPBase, 0, PCPBase.Length);
                            OutputLength = (int)(OriginFormat.SoundDataLength + PCPBase.Length);
                        }
                        else OutputLength = (int)OriginFormat.SoundDataLength;
                    }
                }
            }
            // 周波数・チャネル数・ビット数の違う変換はできない
            else return false;

            return true;
        }
    }
}
