/*
 * Captures audio from the default winmm input device in one of two modes: monitoring, which only
 * measures level and elapsed time, or recording, which also accumulates the audio for saving. Open
 * allocates a ring of unmanaged buffers and queues them. Start begins input and launches a
 * background thread that repeatedly drains finished buffers, in queue order, through TakeBuffers.
 * AddData turns each buffer into a peak level, a sample count and, when recording, bytes in the
 * save format. The UI thread reads this state through the properties while that thread writes it,
 * both under Lock. Stop ends capture: it drains the last partial buffer, frees the device and can
 * write the file.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace AT_1000.SoundLogic
{
    /// <summary>
    /// 録音・モニタークラス（winmm の waveIn API で入力する）
    /// </summary>
    /// <remarks>
    /// 入力デバイスは指定フォーマットのサンプリング周波数・チャンネル数の16bit PCMで開き、
    /// μ-law のフォーマットでは保存用データに変換して貯める。コールバックは使わず（CALLBACK_NULL）、
    /// 内部スレッドが WAVEHDR の WHDR_DONE をポーリングして、埋まったバッファを取り込み・再登録する。
    /// 呼び出し元はタイマーで Recording／Monitoring／Level／RecordTime などを読み、Stop で終了する。
    /// </remarks>
    public class CSoundRecord
    {
        #region winmm

        /// <summary>
        /// The results of open, prepare, add and start are compared with MMSYSERR_NOERROR, and
        /// failures are turned into text through SetWinmmError.
        /// </summary>
        [DllImport("winmm.dll")]
        private static extern int waveInOpen(out IntPtr hWaveIn, int uDeviceID, ref CWaveHeader.WAVEFORMATEX lpFormat, IntPtr dwCallback, IntPtr dwInstance, WaveOutOpenFlags dwFlags);

        [DllImport("winmm.dll")]
        private static extern int waveInPrepareHeader(IntPtr hWaveIn, IntPtr lpWaveInHdr, int uSize);

        [DllImport("winmm.dll")]
        private static extern int waveInAddBuffer(IntPtr hWaveIn, IntPtr lpWaveInHdr, int uSize);

        [DllImport("winmm.dll")]
        private static extern int waveInStart(IntPtr hWaveIn);

        [DllImport("winmm.dll")]
        private static extern int waveInStop(IntPtr hWaveIn);

        [DllImport("winmm.dll")]
        private static extern int waveInReset(IntPtr hWaveIn);

        [DllImport("winmm.dll")]
        private static extern int waveInUnprepareHeader(IntPtr hWaveIn, IntPtr lpWaveInHdr, int uSize);

        [DllImport("winmm.dll")]
        private static extern int waveInClose(IntPtr hWaveIn);

        /// <summary>WAVE_MAPPER（既定の録音デバイス）</summary>
        private const int WAVE_MAPPER = -1;

        /// <summary>WAVEHDR.dwFlags：デバイスがバッファを埋め終えた</summary>
        private const int WHDR_DONE = 0x00000001;

        #endregion

        #region 定数

        /// <summary>入力バッファの数</summary>
        private const int BufferCount = 8;

        /// <summary>入力バッファをポーリングする間隔（ミリ秒）</summary>
        private const int PollInterval = 20;

        #endregion

        #region フィールド

        /// <summary>保存フォーマット</summary>
        private CWaveHeader.FormatFlag Format;
        /// <summary>
        /// Derived once in the constructor from the format flag. Channel and Frequency are also
        /// cast to numbers and used as the channel count and sample rate in the time and length
        /// arithmetic. A NON value in either makes Open refuse to start.
        /// </summary>
        private CWaveHeader.ChannelNum Channel;
        private CWaveHeader.FormatId FormatId;
        private CWaveHeader.Frequency Frequency;

        /// <summary>入力デバイスのフォーマット（16bit PCM）</summary>
        private CWaveHeader.WAVEFORMATEX WaveFormat;

        /// <summary>入力デバイスのハンドル</summary>
        private IntPtr WaveIn = IntPtr.Zero;

        /// <summary>WAVEHDR（アンマネージメモリ）</summary>
        private IntPtr[] WaveHdr = new IntPtr[BufferCount];

        /// <summary>入力バッファ（アンマネージメモリ）</summary>
        private IntPtr[] WaveData = new IntPtr[BufferCount];

        /// <summary>次に埋まるバッファの番号</summary>
        private int NextBuffer = 0;

        /// <summary>バッファを取り込むスレッド</summary>
        private Thread PollThread = null;
        /// <summary>
        /// Close sets this flag and then joins the thread, so the polling loop must check it on
        /// each pass for Join to return. It is volatile so the loop sees the change without taking
        /// Lock.
        /// </summary>
        private volatile bool PollStop = false;

        /// <summary>スレッドとの排他</summary>
        private readonly object Lock = new object();

        /// <summary>録音データ（保存フォーマット）</summary>
        private MemoryStream RecordData = new MemoryStream();

        /// <summary>入力したサンプル数（1チャンネル分）</summary>
        private long InputSamples = 0;

        /// <summary>
        /// These fields are shared with the polling thread, which writes them in AddData and
        /// TakeBuffers, while callers read them through the properties. All of these accesses are
        /// made under Lock.
        /// </summary>
        private bool _Recording = false;
        private bool _Monitoring = false;
        private bool _RecordingError = false;
        private bool _MonitoringError = false;
        private bool _StopLengthOver = false;
        private int _Level = 0;
        private int _RecordLength = 0;
        private string _ErrorMessage = "";

        #endregion

        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="format">保存する音声のフォーマットフラグ</param>
        /// <param name="ch">チャンネル数</param>
        public CSoundRecord(CWaveHeader.FormatFlag format, CWaveHeader.ChannelNum ch)
        {
            this.Format = format;
            this.Channel = ch;
            this.FormatId = CWaveHeader.FormatFlagToFormatId(format);
            this.Frequency = CWaveHeader.FormatFlagToFs(format);
            // The device is always opened as 16-bit PCM with the save channel count and sample
            // rate, whatever the save format. μ-law conversion happens later in AddData.
            this.WaveFormat = new CWaveHeader.WAVEFORMATEX(CWaveHeader.FormatId.PCM, ch, this.Frequency, CWaveHeader.BitPerSample.B16);
        }

        #endregion

        #region プロパティ

        /// <summary>
        /// 録音中か（上限到達・エラーで止まった後は false）
        /// </summary>
        public bool Recording
        {
            get { lock (this.Lock) { return this._Recording; } }
        }

        /// <summary>
        /// モニター中か（エラーで止まった後は false）
        /// </summary>
        public bool Monitoring
        {
            get { lock (this.Lock) { return this._Monitoring; } }
        }

        /// <summary>
        /// モニター中にエラーが発生した
        /// </summary>
        public bool MonitoringError
        {
            get { lock (this.Lock) { return this._MonitoringError; } }
        }

        /// <summary>
        /// 録音中にエラーが発生した（それまでの録音データは Stop で保存できる）
        /// </summary>
        public bool RecordingError
        {
            get { lock (this.Lock) { return this._RecordingError; } }
        }

        /// <summary>
        /// 録音が上限（CDefines.MessageMaxLength／MessageMaxTime）に達して止まった
        /// </summary>
        public bool StopLengthOver
        {
            get { lock (this.Lock) { return this._StopLengthOver; } }
        }

        /// <summary>
        /// 入力音量レベル（0～10、CDefines.LevelThreshold で判定）
        /// </summary>
        public int Level
        {
            get { lock (this.Lock) { return this._Level; } }
        }

        /// <summary>
        /// 録音時間・モニター時間（ミリ秒）
        /// </summary>
        public int RecordTime
        {
            get
            {
                lock (this.Lock)
                {
                    // A NON frequency returns 0 without dividing by it.
                    if (this.Frequency == CWaveHeader.Frequency.NON)
                    {
                        return 0;
                    }
                    // Divides per-channel samples by the rate. For example, with a rate value of
                    // 8000 and 12000 samples counted, 12000*1000/8000 gives 1500 ms. Stop does not
                    // clear InputSamples, so the last time stays readable until the next Open.
                    return (int)(this.InputSamples * 1000 / (long)this.Frequency);
                }
            }
        }

        /// <summary>
        /// 録音データ長（バイト、保存フォーマット）。Stop で保存した後は保存したデータ長
        /// </summary>
        public int RecordLength
        {
            get { lock (this.Lock) { return this._RecordLength; } }
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            get { lock (this.Lock) { return this._ErrorMessage; } }
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 録音を開始する（モニター中はそのまま録音に切り替える）
        /// </summary>
        /// <returns>[true]: 開始, [false]: 失敗</returns>
        public bool Record()
        {
            lock (this.Lock)
            {
                // Switching from monitoring keeps the device and polling thread running and only
                // clears the accumulated counts. Recording time therefore starts from zero at the
                // switch, without reopening input.
                if (this._Monitoring)
                {
                    this._Monitoring = false;
                    this.ClearData();
                    this._Recording = true;
                    return true;
                }
            }
            // Open closes any earlier session and resets all flags. That is why _Recording is set
            // only after Open succeeds, and before Start, so the first buffers the thread takes
            // are stored.
            if (!this.Open())
            {
                return false;
            }
            lock (this.Lock)
            {
                this._Recording = true;
            }
            return this.Start();
        }

        /// <summary>
        /// モニター（入力レベルの表示のみ、保存しない）を開始する
        /// </summary>
        /// <returns>[true]: 開始, [false]: 失敗</returns>
        public bool Monitor()
        {
            // Monitor always reopens the device, even during a recording, because Open runs Close
            // and then ClearData. Any unsaved recording data is dropped.
            if (!this.Open())
            {
                return false;
            }
            lock (this.Lock)
            {
                this._Monitoring = true;
            }
            return this.Start();
        }

        /// <summary>
        /// 録音・モニターを終了し、録音データをAT-1000形式のファイルに保存する
        /// </summary>
        /// <param name="file">保存ファイル（null の時は保存せずに破棄する）</param>
        /// <param name="ch">チャンネルID</param>
        /// <returns>[true]: 成功, [false]: 保存失敗</returns>
        public bool Stop(string file, int ch)
        {
            // Close runs first so the final partly filled buffer is added to RecordData before the
            // flags are cleared. After Close, no other thread touches these fields.
            this.Close();

            bool result = true;
            lock (this.Lock)
            {
                this._Recording = false;
                this._Monitoring = false;
                this._RecordingError = false;
                this._MonitoringError = false;
                this._StopLengthOver = false;
                this._Level = 0;

                // The write happens under Lock. RecordData is then replaced whether or not the
                // write succeeded. ErrorMessage keeps any failure text, because Stop does not
                // clear it.
                if (file != null)
                {
                    result = this.WriteFile(file, ch);
                }
                this.RecordData = new MemoryStream();
            }
            return result;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// 入力デバイスを開いて、入力バッファを登録する
        /// </summary>
        private bool Open()
        {
            // Close first releases any earlier handle, thread and buffers, so Open can be called
            // repeatedly. The flags are then reset before any device call.
            this.Close();
            lock (this.Lock)
            {
                this.ClearData();
                this._Recording = false;
                this._Monitoring = false;
                this._RecordingError = false;
                this._MonitoringError = false;
                this._StopLengthOver = false;
                this._ErrorMessage = "";
            }

            // This check runs after the reset, so ErrorMessage holds only this failure.
            if (this.Frequency == CWaveHeader.Frequency.NON || this.Channel == CWaveHeader.ChannelNum.NON)
            {
                this.SetError("録音できない音声フォーマットです。");
                return false;
            }

            // With CALLBACK_NULL, winmm sends no notification. Completion is found by polling each
            // header's dwFlags in TakeBuffers.
            int ret = waveInOpen(out this.WaveIn, WAVE_MAPPER, ref this.WaveFormat, IntPtr.Zero, IntPtr.Zero, WaveOutOpenFlags.CALLBACK_NULL);
            if (ret != (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
            {
                // Zeroing the handle makes Close skip the device calls for a handle that never
                // opened.
                this.WaveIn = IntPtr.Zero;
                this.SetWinmmError("録音デバイスを開けませんでした。", ret);
                return false;
            }

            // 1バッファはステータス確認間隔分の長さ
            int length = (int)((long)this.WaveFormat.nAvgBytesPerSec * CDefines.SoundStatusCheckInterval / 1000);
            // Rounded down to whole frames so no buffer ends mid-sample. For example, 16000 bytes
            // per second with an interval of 100 gives 1600 bytes, already a multiple of a 2- or
            // 4-byte frame.
            length -= length % this.WaveFormat.nBlockAlign;
            for (int i = 0; i < BufferCount; i++)
            {
                // Each header is built in managed memory and copied to its own unmanaged block,
                // and winmm only receives that pointer. The device updates dwFlags and
                // dwBytesRecorded in place, which a managed copy would not see.
                this.WaveData[i] = Marshal.AllocHGlobal(length);
                WAVEHDR hdr = new WAVEHDR();
                hdr.lpData = this.WaveData[i];
                hdr.dwBufferLength = (uint)length;
                this.WaveHdr[i] = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WAVEHDR)));
                Marshal.StructureToPtr(hdr, this.WaveHdr[i], false);

                // Buffers are prepared and queued in index order. TakeBuffers expects them to
                // complete in that same order, starting at NextBuffer.
                ret = waveInPrepareHeader(this.WaveIn, this.WaveHdr[i], Marshal.SizeOf(typeof(WAVEHDR)));
                if (ret == (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
                {
                    ret = waveInAddBuffer(this.WaveIn, this.WaveHdr[i], Marshal.SizeOf(typeof(WAVEHDR)));
                }
                if (ret != (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
                {
                    // A failure of either call sets the error text and ends Open with false.
                    this.SetWinmmError("録音バッファを準備できませんでした。", ret);
                    this.Close();
                    return false;
                }
            }
            // Points at buffer 0, the first one queued and so the first one winmm fills.
            this.NextBuffer = 0;
            return true;
        }

        /// <summary>
        /// 入力を開始して、取り込みスレッドを起動する
        /// </summary>
        private bool Start()
        {
            // The buffers are already queued by Open, so input starts filling buffer 0 at once.
            int ret = waveInStart(this.WaveIn);
            if (ret != (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
            {
                // On failure the session is torn down and both mode flags are cleared, because the
                // caller set one of them before calling Start.
                this.SetWinmmError("録音を開始できませんでした。", ret);
                this.Close();
                lock (this.Lock)
                {
                    this._Recording = false;
                    this._Monitoring = false;
                }
                return false;
            }

            this.PollStop = false;
            // A background thread does not keep the process alive at exit if capture is left
            // running.
            this.PollThread = new Thread(this.PollBuffer);
            this.PollThread.IsBackground = true;
            this.PollThread.Start();
            return true;
        }

        /// <summary>
        /// 取り込みスレッドを止め、入力デバイスとバッファを解放する（最後の途中までのバッファも取り込む）
        /// </summary>
        private void Close()
        {
            // The thread is stopped before the device is touched, so TakeBuffers never runs on two
            // threads at once and NextBuffer is not shared. If the thread already ended by itself,
            // Join returns immediately.
            if (this.PollThread != null)
            {
                this.PollStop = true;
                this.PollThread.Join();
                this.PollThread = null;
            }

            if (this.WaveIn != IntPtr.Zero)
            {
                // waveInStop marks the buffer being filled as done with its partial byte count.
                // The following TakeBuffers(false) collects that tail without requeueing, and
                // waveInReset then returns any remaining buffers before they are unprepared.
                waveInStop(this.WaveIn);
                this.TakeBuffers(false);
                waveInReset(this.WaveIn);
                for (int i = 0; i < BufferCount; i++)
                {
                    if (this.WaveHdr[i] != IntPtr.Zero)
                    {
                        waveInUnprepareHeader(this.WaveIn, this.WaveHdr[i], Marshal.SizeOf(typeof(WAVEHDR)));
                    }
                }
                waveInClose(this.WaveIn);
                this.WaveIn = IntPtr.Zero;
            }

            // Unmanaged memory is freed only after the handle is closed. The pointers are zeroed
            // so a second Close does nothing here.
            for (int i = 0; i < BufferCount; i++)
            {
                if (this.WaveHdr[i] != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(this.WaveHdr[i]);
                    this.WaveHdr[i] = IntPtr.Zero;
                }
                if (this.WaveData[i] != IntPtr.Zero)
                {
                    Marshal.FreeHGlobal(this.WaveData[i]);
                    this.WaveData[i] = IntPtr.Zero;
                }
            }
        }

        /// <summary>
        /// 取り込みスレッド：埋まったバッファを順に取り込んで再登録する
        /// </summary>
        private void PollBuffer()
        {
            // The loop ends when Close sets PollStop, or when TakeBuffers reports the length limit
            // or a requeue error. In the second case the device stays open until Stop calls Close.
            while (!this.PollStop)
            {
                if (!this.TakeBuffers(true))
                {
                    return;
                }
                Thread.Sleep(PollInterval);
            }
        }

        /// <summary>
        /// 埋まったバッファを順に取り込む
        /// </summary>
        /// <param name="requeue">取り込んだバッファを再登録する</param>
        /// <returns>[true]: 続行, [false]: 上限到達・エラーで終了</returns>
        private bool TakeBuffers(bool requeue)
        {
            // The WAVEHDR field offsets are looked up so the flags and byte count can be read and
            // written directly in unmanaged memory, without copying the whole structure back.
            int flagsOffset = (int)Marshal.OffsetOf(typeof(WAVEHDR), "dwFlags");
            int recordedOffset = (int)Marshal.OffsetOf(typeof(WAVEHDR), "dwBytesRecorded");

            // Makes at most one pass over the ring. Starting at NextBuffer, buffers are taken in
            // queue order until the first one not yet marked done.
            for (int n = 0; n < BufferCount; n++)
            {
                IntPtr hdr = this.WaveHdr[this.NextBuffer];
                int flags = Marshal.ReadInt32(hdr, flagsOffset);
                if ((flags & WHDR_DONE) == 0)
                {
                    break;
                }

                int recorded = Marshal.ReadInt32(hdr, recordedOffset);
                // Truncated to whole frames. For example, with 1603 bytes recorded and a 4-byte
                // frame, 1600 bytes are copied.
                byte[] data = new byte[recorded - recorded % this.WaveFormat.nBlockAlign];
                Marshal.Copy(this.WaveData[this.NextBuffer], data, 0, data.Length);
                // Clearing WHDR_DONE and the byte count in place stops the same buffer being taken
                // twice. This matters for the final TakeBuffers(false) in Close, where buffers are
                // not requeued.
                Marshal.WriteInt32(hdr, flagsOffset, flags & ~WHDR_DONE);
                Marshal.WriteInt32(hdr, recordedOffset, 0);

                // When AddData reports the limit, the buffer is neither requeued nor passed, and
                // the poll thread ends.
                if (!this.AddData(data))
                {
                    return false;
                }

                if (requeue)
                {
                    // The same prepared header is handed back to winmm, so the buffers cycle
                    // without new allocations.
                    int ret = waveInAddBuffer(this.WaveIn, hdr, Marshal.SizeOf(typeof(WAVEHDR)));
                    if (ret != (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
                    {
                        // A requeue failure ends whichever mode was active, sets the matching
                        // error flag and stops polling. The data already stored stays in
                        // RecordData for Stop to save.
                        lock (this.Lock)
                        {
                            this.SetWinmmError("録音バッファを登録できませんでした。", ret);
                            if (this._Recording)
                            {
                                this._RecordingError = true;
                            }
                            if (this._Monitoring)
                            {
                                this._MonitoringError = true;
                            }
                            this._Recording = false;
                            this._Monitoring = false;
                            this._Level = 0;
                        }
                        return false;
                    }
                }
                // Advances around the ring, wrapping from the last index back to 0.
                this.NextBuffer = (this.NextBuffer + 1) % BufferCount;
            }
            return true;
        }

        /// <summary>
        /// 入力データ（16bit PCM）を取り込み、レベル・時間を更新する。録音中は保存フォーマットで貯める
        /// </summary>
        /// <returns>[true]: 続行, [false]: 上限に達した</returns>
        private bool AddData(byte[] data)
        {
            // Takes the peak over every 16-bit value in the buffer, with all channels interleaved
            // together. Math.Abs on an int avoids overflow, so -32768 gives 32768.
            int peak = 0;
            for (int i = 0; i + 1 < data.Length; i += 2)
            {
                peak = Math.Max(peak, Math.Abs((int)BitConverter.ToInt16(data, i)));
            }

            lock (this.Lock)
            {
                // Buffers drained by Close after the limit or an error arrive here with both flags
                // false and are dropped without changing level or time.
                if (!this._Recording && !this._Monitoring)
                {
                    return true;
                }
                this._Level = GetLevel(peak);

                // Monitoring only counts frames for RecordTime; nothing is stored.
                if (!this._Recording)
                {
                    this.InputSamples += data.Length / this.WaveFormat.nBlockAlign;
                    return true;
                }

                // 上限（サンプル数・時間）までの分だけ貯める
                bool ulaw = (this.FormatId == CWaveHeader.FormatId.MU_LAW);
                // The limit, in per-channel samples, is the smaller of the sample cap and the time
                // cap converted with the rate. For example, a time cap of 60000 ms at a rate value
                // of 8000 gives 480000.
                long maxSamples = Math.Min((long)CDefines.MessageMaxLength, (long)CDefines.MessageMaxTime * (long)this.Frequency / 1000);
                // Only frames that still fit are kept. With a limit of 1000, 900 already stored
                // and 400 frames in the buffer, 100 frames are taken. In stereo, count is then 200
                // values, written as 200 μ-law bytes or 400 PCM bytes.
                int samples = (int)Math.Min(data.Length / this.WaveFormat.nBlockAlign, maxSamples - this.InputSamples);
                int count = samples * (int)this.Channel;
                for (int i = 0; i < count; i++)
                {
                    if (ulaw)
                    {
                        this.RecordData.WriteByte(CCommonLogic.PCMToULaw(BitConverter.ToInt16(data, i * 2)));
                    }
                    else
                    {
                        this.RecordData.Write(data, i * 2, 2);
                    }
                }
                this.InputSamples += samples;
                this._RecordLength = (int)this.RecordData.Length;

                // Reaching the limit ends recording under Lock, and the false return stops the
                // poll thread. StopLengthOver tells the caller why recording stopped.
                if (this.InputSamples >= maxSamples)
                {
                    this._StopLengthOver = true;
                    this._Recording = false;
                    this._Level = 0;
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 録音データをAT-1000形式のファイルに書き込む（8000バイトに満たない時は無音を付ける）
        /// </summary>
        private bool WriteFile(string file, int ch)
        {
            try
            {
                // The padding from NonSoundAlignment depends on the stored length and format, and
                // it is counted in the header length. The file holds the header, then the data,
                // then the padding.
                CWaveHeader.BitPerSample bps = CWaveHeader.FormatFlagToBPS(this.Format);
                byte[] pad = CCommonLogic.NonSoundAlignment((uint)this.RecordData.Length, this.FormatId, this.Channel, this.Frequency, bps);
                uint length = (uint)(this.RecordData.Length + pad.Length);

                CWaveHeader header = new CWaveHeader(length, this.Format, this.Channel, CWaveHeader.HoyaFlag.NOT_HOYA, CWaveHeader.CreateFlag.PC_SOFTWARE);
                byte[] headerAt = header.GetPrivateFileHeaderAt();

                // FileMode.Create replaces an existing file of the same name.
                using (FileStream stream = new FileStream(file, FileMode.Create, FileAccess.Write))
                {
                    stream.Write(headerAt, 0, headerAt.Length);
                    this.RecordData.WriteTo(stream);
                    stream.Write(pad, 0, pad.Length);
                }
                // From here on, RecordLength reports the written audio length including the
                // padding.
                this._RecordLength = (int)length;
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including one from building the header, becomes the error text
                // with the channel id and file name. Stop holds Lock while calling WriteFile, so
                // these fields are set without locking again.
                this._ErrorMessage = string.Format("チャンネル{0}の録音ファイルを書き込めませんでした。({1})\r\n{2}", ch, file, ex.Message);
                return false;
            }
        }

        /// <summary>
        /// 録音データ・時間・レベルを初期化する
        /// </summary>
        private void ClearData()
        {
            // Called only with Lock held, from Record and Open. A new stream replaces the old one.
            this.RecordData = new MemoryStream();
            this.InputSamples = 0;
            this._RecordLength = 0;
            this._Level = 0;
        }

        /// <summary>
        /// 最大振幅を表示レベル（0～10）に変換する
        /// </summary>
        private static int GetLevel(int peak)
        {
            int level = 0;
            // Counts how many LevelThreshold values the peak reaches, whatever order the enum
            // lists them in. A peak at or above three of them gives 3, and the level can be at
            // most the number of members.
            foreach (CDefines.LevelThreshold threshold in Enum.GetValues(typeof(CDefines.LevelThreshold)))
            {
                if (peak >= (int)threshold)
                {
                    level++;
                }
            }
            return level;
        }

        /// <summary>
        /// エラーメッセージを設定する
        /// </summary>
        private void SetError(string message)
        {
            lock (this.Lock)
            {
                this._ErrorMessage = message;
            }
        }

        /// <summary>
        /// winmm のエラーをエラーメッセージにする
        /// </summary>
        private void SetWinmmError(string message, int code)
        {
            // For a code that is not a defined member, Enum.ToString prints the number instead of
            // a name.
            this.SetError(string.Format("{0}({1})", message, ((CDefines.WINMM_ERROR_CODE)code).ToString()));
        }

        #endregion
    }
}
