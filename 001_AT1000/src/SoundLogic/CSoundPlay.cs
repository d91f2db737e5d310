/*
 * Plays a sound through the winmm waveOut API from a single buffer held in memory. A SetData
 * overload loads the whole sound into SoundData and, through ReadData, builds the WaveFormat that
 * Play later opens the device with; the overload without arguments reads a headerless work file
 * using a FormatInfo the caller has set. Play copies the data from the StartTime position into
 * unmanaged memory, prepares one WAVEHDR and writes it without a callback. Playing, PlayTime and
 * Level poll that header's done flag and the device position, and Close, which Play and Stop both
 * call, returns the device and frees the unmanaged memory.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace AT_1000.SoundLogic
{
    /// <summary>
    /// 音声再生クラス（winmm の waveOut API で再生する）
    /// </summary>
    /// <remarks>
    /// SetData で音声データを全てメモリに読み込み、Play で読込済みデータを StartTime の位置から
    /// 1つのバッファとして waveOutWrite する。コールバックは使わず（CALLBACK_NULL）、再生終了は
    /// WAVEHDR の WHDR_DONE をポーリングして判定する。
    /// </remarks>
    public class CSoundPlay
    {
        #region winmm

        /// <summary>
        /// Each winmm call returns an MMRESULT, and Play compares every such result against
        /// MMSYSERR_NOERROR.
        /// </summary>
        [DllImport("winmm.dll")]
        private static extern int waveOutOpen(out IntPtr hWaveOut, int uDeviceID, ref CWaveHeader.WAVEFORMATEX lpFormat, IntPtr dwCallback, IntPtr dwInstance, WaveOutOpenFlags dwFlags);

        [DllImport("winmm.dll")]
        private static extern int waveOutPrepareHeader(IntPtr hWaveOut, IntPtr lpWaveOutHdr, int uSize);

        [DllImport("winmm.dll")]
        private static extern int waveOutWrite(IntPtr hWaveOut, IntPtr lpWaveOutHdr, int uSize);

        [DllImport("winmm.dll")]
        private static extern int waveOutGetPosition(IntPtr hWaveOut, ref MMTIME lpInfo, int uSize);

        [DllImport("winmm.dll")]
        private static extern int waveOutReset(IntPtr hWaveOut);

        [DllImport("winmm.dll")]
        private static extern int waveOutUnprepareHeader(IntPtr hWaveOut, IntPtr lpWaveOutHdr, int uSize);

        [DllImport("winmm.dll")]
        private static extern int waveOutClose(IntPtr hWaveOut);

        /// <summary>WAVE_MAPPER（既定の再生デバイス）</summary>
        private const int WAVE_MAPPER = -1;

        /// <summary>WAVEHDR.dwFlags：デバイスがバッファの再生を終えた</summary>
        private const int WHDR_DONE = 0x00000001;

        #endregion

        #region フィールド

        /// <summary>
        /// 再生する音声のフォーマット（SetData(string) で読み込んだファイルの値に更新される。
        /// SetData() の前には呼び出し元が設定する）
        /// </summary>
        public CDefines.FORMAT_INFO FormatInfo;

        /// <summary>読み込んだ音声データ</summary>
        private byte[] SoundData = null;

        /// <summary>再生デバイスのハンドル</summary>
        private IntPtr WaveOut = IntPtr.Zero;

        /// <summary>デバイスに渡したWAVEHDR（アンマネージメモリ）</summary>
        private IntPtr WaveHdr = IntPtr.Zero;

        /// <summary>デバイスに渡した音声データ（アンマネージメモリ）</summary>
        private IntPtr WaveData = IntPtr.Zero;

        /// <summary>デバイスに渡した音声データの SoundData 内での開始位置（バイト）</summary>
        private int PlayOffset = 0;

        /// <summary>再生フォーマット</summary>
        private CWaveHeader.WAVEFORMATEX WaveFormat;

        /// <summary>
        /// The setter keeps _StartTime non-negative; _ErrorMessage holds the message from the last
        /// failure and is not cleared when a later call succeeds.
        /// </summary>
        private bool _SetDataResult = false;
        private int _StartTime = 0;
        private string _ErrorMessage = "";

        #endregion

        #region プロパティ

        /// <summary>
        /// 最後の SetData が成功したか
        /// </summary>
        public bool SetDataResult
        {
            get { return this._SetDataResult; }
        }

        /// <summary>
        /// 再生中か（再生終了・停止後は false）
        /// </summary>
        public bool Playing
        {
            get
            {
                // Both handles are zero before the first Play and after Close, so the flag read
                // below never touches freed memory.
                if (this.WaveOut == IntPtr.Zero || this.WaveHdr == IntPtr.Zero)
                {
                    return false;
                }
                // The flag is read from the unmanaged header, because the device updates the
                // memory it was given, not the managed WAVEHDR built in Play.
                return (this.GetHeaderFlags() & WHDR_DONE) == 0;
            }
        }

        /// <summary>
        /// 読み込んだ音声の総再生時間（ミリ秒）
        /// </summary>
        public int TotalTime
        {
            get
            {
                if (this.SoundData == null)
                {
                    return 0;
                }
                // For example, 8000 bytes at 16000 bytes per second is 500 ms.
                return this.BytesToTime(this.SoundData.Length);
            }
        }

        /// <summary>
        /// 再生位置（ミリ秒、0～TotalTime）。再生していない時は StartTime
        /// </summary>
        public int PlayTime
        {
            get
            {
                if (this.WaveOut == IntPtr.Zero)
                {
                    // With no device open, the position is where the next Play will start.
                    return this._StartTime;
                }
                // The device stays open after the buffer finishes, so a finished buffer reports
                // the full length.
                if (!this.Playing)
                {
                    // 最後まで再生した
                    return this.TotalTime;
                }
                // The device counts from the start of the copied buffer, which lies PlayOffset
                // bytes into SoundData, so the two are added: offset 32000 plus 8000 played, at
                // 16000 bytes per second, gives 2500 ms.
                return Math.Min(this.BytesToTime(this.PlayOffset + this.GetPositionBytes()), this.TotalTime);
            }
        }

        /// <summary>
        /// 再生開始位置（ミリ秒）
        /// </summary>
        public int StartTime
        {
            // Negative values become 0; values past the end make Play restart from the beginning.
            set { this._StartTime = Math.Max(0, value); }
        }

        /// <summary>
        /// 再生位置の音量レベル（0～10、CDefines.LevelThreshold で判定）
        /// </summary>
        public int Level
        {
            get
            {
                if (!this.Playing)
                {
                    return 0;
                }
                // The window starts at the byte being played and spans one status-check interval;
                // at 16000 bytes per second a 100 ms interval covers 1600 bytes.
                int start = this.PlayOffset + this.GetPositionBytes();
                int length = (int)((long)this.WaveFormat.nAvgBytesPerSec * CDefines.SoundStatusCheckInterval / 1000);
                return GetLevel(this.GetPeak(start, length));
            }
        }

        /// <summary>
        /// エラーメッセージ
        /// </summary>
        public string ErrorMessage
        {
            get { return this._ErrorMessage; }
        }

        #endregion

        #region 公開メソッド

        /// <summary>
        /// 作業用の音声ファイル（CDefines.TempVoiceFile、ヘッダ無し）を FormatInfo の形式として読み込む
        /// </summary>
        /// <returns>[true]: 成功, [false]: 失敗</returns>
        public bool SetData()
        {
            // State is cleared first, so a failed load leaves SoundData null and Play refuses to
            // start instead of playing an older sound.
            this._SetDataResult = false;
            this.SoundData = null;
            // The work file has no header, so the data starts at byte 0 and runs for the whole
            // file size.
            this.FormatInfo.HeaderLength = 0;
            this.FormatInfo.SoundDataLength = 0;

            try
            {
                if (!File.Exists(CDefines.TempVoiceFile))
                {
                    this._ErrorMessage = string.Format("音声ファイルがありません。({0})", CDefines.TempVoiceFile);
                    return false;
                }
                this.FormatInfo.SoundDataLength = (uint)new FileInfo(CDefines.TempVoiceFile).Length;
                this._SetDataResult = this.ReadData(CDefines.TempVoiceFile);
            }
            catch (Exception ex)
            {
                this._ErrorMessage = ex.Message;
                this._SetDataResult = false;
            }
            return this._SetDataResult;
        }

        /// <summary>
        /// 音声ファイル（AT-1000形式またはRIFF WAVE形式）を読み込む
        /// </summary>
        /// <param name="waveFile">音声ファイル</param>
        /// <returns>[true]: 成功, [false]: 失敗</returns>
        public bool SetData(string waveFile)
        {
            this._SetDataResult = false;
            this.SoundData = null;

            try
            {
                // ReadFileHeader fills FormatInfo by reference, including the header length and
                // data length that ReadData uses to find the samples.
                if (!CSoundFileRead.ReadFileHeader(waveFile, ref this.FormatInfo))
                {
                    this._ErrorMessage = string.Format("音声ファイルのヘッダを読み込めません。({0})", waveFile);
                    return false;
                }
                this._SetDataResult = this.ReadData(waveFile);
            }
            catch (Exception ex)
            {
                this._ErrorMessage = ex.Message;
                this._SetDataResult = false;
            }
            return this._SetDataResult;
        }

        /// <summary>
        /// 読み込んだ音声を StartTime の位置から再生する
        /// </summary>
        /// <returns>[true]: 再生開始, [false]: 失敗</returns>
        public bool Play()
        {
            // Releasing any earlier playback first lets the handle, header and buffer fields be
            // reused.
            this.Close();

            if (this.SoundData == null || this.SoundData.Length == 0)
            {
                this._ErrorMessage = "再生する音声データがありません。";
                return false;
            }

            // 開始位置（ブロック境界に合わせる）。最後まで進んでいる時は先頭から再生する
            int align = Math.Max(1, (int)this.WaveFormat.nBlockAlign);
            // The byte offset is computed in long and rounded down to a block boundary, so
            // playback never starts inside a frame; 10 ms at 44100 bytes per second with 4-byte
            // blocks gives 441, trimmed to 440.
            long offset = (long)this._StartTime * this.WaveFormat.nAvgBytesPerSec / 1000;
            offset -= offset % align;
            // An offset at or past the end, as after playing to the end, restarts from 0.
            if (offset >= this.SoundData.Length)
            {
                offset = 0;
            }
            this.PlayOffset = (int)offset;
            int length = this.SoundData.Length - this.PlayOffset;

            // With CALLBACK_NULL no completion notice arrives, so callers poll Playing. On failure
            // the handle is zeroed, because Close takes zero to mean that no device is open.
            int ret = waveOutOpen(out this.WaveOut, WAVE_MAPPER, ref this.WaveFormat, IntPtr.Zero, IntPtr.Zero, WaveOutOpenFlags.CALLBACK_NULL);
            if (ret != (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
            {
                this.WaveOut = IntPtr.Zero;
                this.SetWinmmError("再生デバイスを開けませんでした。", ret);
                return false;
            }

            // Only the bytes from PlayOffset onward are copied, into unmanaged memory that keeps a
            // fixed address while the device reads it after waveOutWrite returns.
            this.WaveData = Marshal.AllocHGlobal(length);
            Marshal.Copy(this.SoundData, this.PlayOffset, this.WaveData, length);

            // The header is built with all other fields zero and then copied into its own
            // unmanaged block, which is what the device receives and updates.
            WAVEHDR hdr = new WAVEHDR();
            hdr.lpData = this.WaveData;
            hdr.dwBufferLength = (uint)length;
            this.WaveHdr = Marshal.AllocHGlobal(Marshal.SizeOf(typeof(WAVEHDR)));
            Marshal.StructureToPtr(hdr, this.WaveHdr, false);

            // A header must be prepared before it is written; on either failure Close frees the
            // memory allocated above.
            ret = waveOutPrepareHeader(this.WaveOut, this.WaveHdr, Marshal.SizeOf(typeof(WAVEHDR)));
            if (ret != (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
            {
                this.SetWinmmError("再生バッファを準備できませんでした。", ret);
                this.Close();
                return false;
            }

            ret = waveOutWrite(this.WaveOut, this.WaveHdr, Marshal.SizeOf(typeof(WAVEHDR)));
            if (ret != (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
            {
                this.SetWinmmError("再生を開始できませんでした。", ret);
                this.Close();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 再生を停止し、再生デバイスを閉じる
        /// </summary>
        public void Stop()
        {
            if (this.WaveOut != IntPtr.Zero)
            {
                // Resetting stops output at once and returns the buffer marked as done.
                waveOutReset(this.WaveOut);
            }
            this.Close();
        }

        /// <summary>
        /// 再生デバイスと再生バッファを解放する（読み込んだ音声データは残す）
        /// </summary>
        public void Close()
        {
            if (this.WaveOut != IntPtr.Zero)
            {
                if (this.WaveHdr != IntPtr.Zero)
                {
                    // A header cannot be unprepared while the device still holds it, so unfinished
                    // playback is reset first. The header is unprepared before the device closes,
                    // and memory is freed only after closing, so the device never refers to freed
                    // memory.
                    if ((this.GetHeaderFlags() & WHDR_DONE) == 0)
                    {
                        waveOutReset(this.WaveOut);
                    }
                    waveOutUnprepareHeader(this.WaveOut, this.WaveHdr, Marshal.SizeOf(typeof(WAVEHDR)));
                }
                waveOutClose(this.WaveOut);
                this.WaveOut = IntPtr.Zero;
            }
            if (this.WaveHdr != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this.WaveHdr);
                this.WaveHdr = IntPtr.Zero;
            }
            if (this.WaveData != IntPtr.Zero)
            {
                Marshal.FreeHGlobal(this.WaveData);
                this.WaveData = IntPtr.Zero;
            }
            // Only PlayOffset is reset; SoundData, WaveFormat and the start time are kept for the
            // next Play.
            this.PlayOffset = 0;
        }

        #endregion

        #region 内部処理

        /// <summary>
        /// FormatInfo の位置・長さで音声データを読み込み、再生フォーマットを作る
        /// </summary>
        private bool ReadData(string file)
        {
            // A field left at NON means the format was not recognised, so no WAVEFORMATEX is
            // built.
            if (this.FormatInfo.FormatId == CWaveHeader.FormatId.NON
                || this.FormatInfo.ChannelNum == CWaveHeader.ChannelNum.NON
                || this.FormatInfo.Frequency == CWaveHeader.Frequency.NON
                || this.FormatInfo.BitPerSample == CWaveHeader.BitPerSample.NON)
            {
                this._ErrorMessage = "再生できない音声フォーマットです。";
                return false;
            }
            this.WaveFormat = new CWaveHeader.WAVEFORMATEX(this.FormatInfo.FormatId, this.FormatInfo.ChannelNum, this.FormatInfo.Frequency, this.FormatInfo.BitPerSample);

            // ヘッダの長さがファイルの残りより長い時は、ファイルにある分だけ読む
            long rest = new FileInfo(file).Length - this.FormatInfo.HeaderLength;
            // A negative remainder gives 0 bytes; a 10002-byte file with a 44-byte header and
            // 12000 declared bytes gives 9958.
            int length = (int)Math.Max(0, Math.Min((long)this.FormatInfo.SoundDataLength, rest));
            // A trailing partial block is dropped: 9958 becomes 9956 with 4-byte blocks.
            length -= length % Math.Max(1, (int)this.WaveFormat.nBlockAlign);

            byte[] data = null;
            // SoundData is replaced only after a successful read, so on failure it stays null from
            // the reset in SetData.
            if (!CSoundFileRead.ReadWaveData(file, this.FormatInfo, ref data, 0, length))
            {
                this._ErrorMessage = string.Format("音声データを読み込めません。({0})", file);
                return false;
            }
            this.SoundData = data;
            return true;
        }

        /// <summary>
        /// バイト数を再生時間（ミリ秒）に変換する
        /// </summary>
        private int BytesToTime(long bytes)
        {
            // A zero rate, as before any format is loaded, gives 0 instead of dividing by zero.
            if (this.WaveFormat.nAvgBytesPerSec == 0)
            {
                return 0;
            }
            // Multiplying in long keeps large byte counts from overflowing before the division.
            return (int)(bytes * 1000 / this.WaveFormat.nAvgBytesPerSec);
        }

        /// <summary>
        /// デバイスが返した再生位置（このバッファの先頭からのバイト数）
        /// </summary>
        private int GetPositionBytes()
        {
            MMTIME time = new MMTIME();
            // Bytes are requested, but the device may answer in another unit and report it in
            // wType, so each known unit is converted; a failed query gives 0, which puts the
            // position at PlayOffset.
            time.wType = (uint)TimeType.TIME_BYTES;
            if (waveOutGetPosition(this.WaveOut, ref time, Marshal.SizeOf(typeof(MMTIME))) != (int)CDefines.WINMM_ERROR_CODE.MMSYSERR_NOERROR)
            {
                return 0;
            }

            long bytes;
            switch ((TimeType)time.wType)
            {
                case TimeType.TIME_BYTES:
                    bytes = time.cb;
                    break;
                case TimeType.TIME_SAMPLES:
                    // For example, 1000 samples with 4-byte blocks is 4000 bytes.
                    bytes = (long)time.sample * this.WaveFormat.nBlockAlign;
                    break;
                case TimeType.TIME_MS:
                    bytes = (long)time.ms * this.WaveFormat.nAvgBytesPerSec / 1000;
                    break;
                default:
                    bytes = 0;
                    break;
            }
            // Clamped to the copied length, so PlayTime and Level never look past the end of
            // SoundData.
            return (int)Math.Min(bytes, (long)(this.SoundData.Length - this.PlayOffset));
        }

        /// <summary>
        /// デバイスに渡した WAVEHDR の dwFlags
        /// </summary>
        private int GetHeaderFlags()
        {
            // dwFlags is read at its field offset in the unmanaged WAVEHDR, where the device sets
            // WHDR_DONE.
            return Marshal.ReadInt32(this.WaveHdr, (int)Marshal.OffsetOf(typeof(WAVEHDR), "dwFlags"));
        }

        /// <summary>
        /// 指定範囲の最大振幅（16bit換算）
        /// </summary>
        private int GetPeak(int start, int length)
        {
            int peak = 0;
            int end = Math.Min(this.SoundData.Length, start + length);
            // step is bytes per sample, not per frame, so for stereo the samples of both channels
            // are measured in turn.
            int step = Math.Max(1, (int)this.FormatInfo.BitPerSample / 8);
            // start is rounded down to a sample boundary, for example 1001 to 1000 for 16-bit
            // data, and the loop stops at the last whole sample before end.
            for (int i = start - start % step; i + step <= end; i += step)
            {
                int value;
                if (this.FormatInfo.FormatId == CWaveHeader.FormatId.MU_LAW)
                {
                    value = ULawToPCM(this.SoundData[i]);
                }
                else if (this.FormatInfo.BitPerSample == CWaveHeader.BitPerSample.B8)
                {
                    // 8-bit PCM is unsigned around 0x80; shifting left by 8 brings it to the
                    // 16-bit scale, so 0x00 gives -32768 and 0xFF gives 32512.
                    value = (this.SoundData[i] - 0x80) << 8;
                }
                else
                {
                    value = BitConverter.ToInt16(this.SoundData, i);
                }
                peak = Math.Max(peak, Math.Abs(value));
            }
            return peak;
        }

        /// <summary>
        /// 最大振幅を表示レベル（0～10）に変換する
        /// </summary>
        private static int GetLevel(int peak)
        {
            int level = 0;
            // The level is the number of thresholds the peak reaches, so a peak below all of them
            // gives 0.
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
        /// μ-law（G.711）の1サンプルを16bit PCMに変換する
        /// </summary>
        private static int ULawToPCM(byte ulaw)
        {
            // This reverses PCMToULaw: the byte is inverted, and the mantissa is shifted back with
            // the 0x84 bias, scaled by the exponent, and then the bias is removed. For 0xCE, u =
            // 0x31 and t = ((1 << 3) + 132) << 3 = 1120; 1120 − 132 = 988, so a 1000 encoded
            // earlier comes back as 988, and 0xFF gives 0.
            int u = ~ulaw & 0xFF;
            int t = (((u & 0x0F) << 3) + 0x84) << ((u & 0x70) >> 4);
            return ((u & 0x80) != 0) ? (0x84 - t) : (t - 0x84);
        }

        /// <summary>
        /// winmm のエラーをエラーメッセージにする
        /// </summary>
        private void SetWinmmError(string message, int code)
        {
            // Casting the code to the enum prints its name; a code the enum does not define prints
            // as its number.
            this._ErrorMessage = string.Format("{0}({1})", message, ((CDefines.WINMM_ERROR_CODE)code).ToString());
        }

        #endregion
    }
}
