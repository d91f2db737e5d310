/*
 * Builds and converts the headers of WAVE audio and of a 64-byte header with its own layout. A
 * single format flag byte encodes both codec and sample rate. The static mapping methods turn that
 * flag into a format id, a frequency and a bit depth, and GetFormatFlag maps id and frequency
 * back. Each constructor derives these values and fills the 44-byte RIFF header and a
 * WAVEFORMATEX; the flag-based ones also fill or keep the private header. GetPrivateFileHeaderAt
 * serializes that private header byte by byte, with multi-byte numbers big-endian and the current
 * time as BCD digits.
 */
using System;
using System.Runtime.InteropServices;

namespace AT_1000.SoundLogic
{
    public class CWaveHeader
    {
        /// <summary>
        /// Mirrors the Windows WAVEFORMATEX layout. The two derived fields follow from the others:
        /// 44100 Hz mono 16-bit gives nAvgBytesPerSec = 44100*1*16/8 = 88200 and nBlockAlign =
        /// 1*16/8 = 2.
        /// </summary>
        public struct WAVEFORMATEX
        {
            public ushort wFormatTag;        // Byte 20,21  Offset: RIFF Chunkを除いた先頭から20
            public ushort nChannels;         // Byte 22,23  Offset: RIFF Chunkを除いた先頭から22
            public uint nSamplesPerSec;     // Byte 24-27  Offset: RIFF Chunkを除いた先頭から24
            public uint nAvgBytesPerSec;    // Byte 28-31  Offset: RIFF Chunkを除いた先頭から28
            public ushort nBlockAlign;       // Byte 32,33  Offset: RIFF Chunkを除いた先頭から32
            public ushort wBitsPerSample;    // Byte 34,35  Offset: RIFF Chunkを除いた先頭から34
            public ushort cbSize;            // Byte 36,37  Offset: RIFF Chunkを除いた先頭から36

            public WAVEFORMATEX(CWaveHeader.FormatId id, CWaveHeader.ChannelNum ch, CWaveHeader.Frequency fs, CWaveHeader.BitPerSample bps)
            {
                this.wFormatTag = (ushort)id;
                this.nChannels = (ushort)ch;
                this.nSamplesPerSec = (uint)fs;
                this.nAvgBytesPerSec = (uint)(((uint)fs) * (ushort)ch * (ushort)bps) / 8;
                this.nBlockAlign = (ushort)(((ushort)ch * (ushort)bps) / 8);
                this.wBitsPerSample = (ushort)bps;
                // cbSize 0 means no extra format bytes follow, matching
                // WAVE_OUT_EXTRA_HEADER_SIZE.
                this.cbSize = 0;
            }
        }

        /// <summary>
        /// The uints and ushorts in this order fall on natural alignment, so sequential marshalling
        /// adds no padding. Marshal.SizeOf therefore gives 44, equal to WAVE_FILE_HEADER_SIZE.
        /// </summary>
        public struct WAVE_FILE_HEADER
        {
            public uint RiffStr;            // Byte 0-3    Offset: 0
            public uint FileSize;           // Byte 4-7    Offset: 4
            public uint WaveStr;            // Byte 8-11   Offset: 8
            public uint FmtStr;             // Byte 12-15  Offset: 12
            public uint FmtSize;            // Byte 16-19  Offset: 16
            public ushort FmtId;             // Byte 20-21  Offset: 20
            public ushort Channel;           // Byte 22-23  Offset: 22
            public uint Fs;                 // Byte 24-27  Offset: 24
            public uint BytePerSec;         // Byte 28-31  Offset: 28
            public ushort BlockSize;         // Byte 32-33  Offset: 32
            public ushort BitPerSample;      // Byte 34-35  Offset: 34
            public uint DataStr;            // Byte 36-39  Offset: 36
            public uint DataSize;           // Byte 40-43  Offset: 40

            public WAVE_FILE_HEADER(CWaveHeader.FormatId id, CWaveHeader.ChannelNum ch, CWaveHeader.Frequency fs, CWaveHeader.BitPerSample bps, uint size)
            {
                this.RiffStr = STRING_RIFF;
                // The RIFF size counts everything after its own 8-byte id and size fields: data
                // size plus the 44-byte header minus 8. For example, 16000 data bytes give 16036.
                this.FileSize = size + (uint)Marshal.SizeOf(typeof(CWaveHeader.WAVE_FILE_HEADER)) - 8;
                this.WaveStr = STRING_WAVE;
                this.FmtStr = STRING_FMT;
                // 16 is the length of the fmt chunk body from FmtId through BitPerSample: 2 + 2 +
                // 4 + 4 + 2 + 2 bytes. This header has no cbSize field.
                this.FmtSize = FMT_SIZE;
                this.FmtId = (ushort)id;
                this.Channel = (ushort)ch;
                this.Fs = (uint)fs;
                // Same derivation as in WAVEFORMATEX: 8000 Hz mono 8-bit mu-law gives 8000 bytes
                // per second and a block of 1 byte.
                this.BytePerSec = (uint)(((uint)fs) * (ushort)ch * (ushort)bps) / 8;
                this.BlockSize = (ushort)(((ushort)ch * (ushort)bps) / 8);
                this.BitPerSample = (ushort)bps;
                this.DataStr = STRING_DATA;
                this.DataSize = size;
            }
        }

        /// <summary>
        /// StructToHeaderAt writes the fields in declaration order to exactly 64 bytes: 4 + 4 + 7 +
        /// 1 + 32 + 1 + 1 + 1 + 13, which is PRIVATE_FILE_HEADER_SIZE. Its arrays are references,
        /// so a default-constructed instance has them null until the constructor or
        /// InitializeStructArray allocates them.
        /// </summary>
        public struct PRIVATE_FILE_HEADER_AT
        {
            public uint HeaderCode;        // 0-3    Offset: 0
            public uint DataSize;            // 4-7    Offset: 4
            public byte[] RecordDate;        // 8-14   Offset: 8
            public byte SoundInfo;           // 15     Offset: 15
            public byte[] NumberDisplay;     // 16-47  Offset: 16
            public byte FmtFlag;             // 48     Offset: 48
            public byte HoyaFlag;            // 49     Offset: 49
            public byte CreateFlag;          // 50     Offset: 50
            public byte[] Reserved;          // 51-63  Offset: 51

            public PRIVATE_FILE_HEADER_AT(uint size, byte[] date, CWaveHeader.FormatFlag ff, CWaveHeader.HoyaFlag hf, CWaveHeader.CreateFlag cf)
            {
                this.HeaderCode = CWaveHeader.STRING_AT_HEADER_CODE;
                this.DataSize = size;
                this.RecordDate = new byte[DATETIME_LENGTH];
                // A date array of any length other than DATETIME_LENGTH is ignored, and RecordDate
                // stays all zero.
                if (this.RecordDate.Length == date.Length) {
                    for (int i = 0; i < this.RecordDate.Length; ++i) {
                        this.RecordDate[i] = date[i];
                    }
                }
                // NumberDisplay and Reserved are filled with 0xff rather than left zero.
                this.SoundInfo = CWaveHeader.DEFAULT_AT_SOUND_INFO;
                this.NumberDisplay = new byte[NUMBER_DISPLAY_LENGTH];
                for (int i = 0; i < this.NumberDisplay.Length; ++i) {
                    this.NumberDisplay[i] = 0xff;
                }
                // Assignment order here has no effect on output. The byte order comes from
                // StructToHeaderAt, which writes FmtFlag, HoyaFlag, then CreateFlag.
                this.HoyaFlag = (byte)hf;
                this.FmtFlag = (byte)ff;
                this.CreateFlag = (byte)cf;
                this.Reserved = new byte[RESERVED_LENGTH_AT];
                for (int i = 0; i < this.Reserved.Length; ++i) {
                    this.Reserved[i] = 0xff;
                }
            }

            /// <summary>
            /// Allocates zeroed arrays of the serialized lengths, replacing any existing ones; it
            /// touches no other field.
            /// </summary>
            public void InitializeStructArray()
            {
                this.RecordDate = new byte[DATETIME_LENGTH];
                this.NumberDisplay = new byte[NUMBER_DISPLAY_LENGTH];
                this.Reserved = new byte[RESERVED_LENGTH_AT];
            }
        }

        /// <summary>
        /// All three start as default structs, and the default PRIVATE_FILE_HEADER_AT has null
        /// arrays. Only the constructors that take a format flag or a private header replace it.
        /// </summary>
        public CWaveHeader.WAVE_FILE_HEADER WaveFileHeader = new CWaveHeader.WAVE_FILE_HEADER();
        public CWaveHeader.WAVEFORMATEX WaveOutHeader = new CWaveHeader.WAVEFORMATEX();
        public CWaveHeader.PRIVATE_FILE_HEADER_AT PrivateFileHeader = new CWaveHeader.PRIVATE_FILE_HEADER_AT();

        /// <summary>WAVE用のヘッダーを作成する</summary>
        /// <param name="id">FormatId   フォーマットID</param>
        /// <param name="ch">ChannelNum 音声チャンネル数</param>
        /// <param name="fs">Frequency  サンプリング周波数</param>
        /// <param name="bps">BitPerSample 音声のビット数</param>
        /// <param name="size">wavファイルのサイズ</param>
        public CWaveHeader(CWaveHeader.FormatId id, CWaveHeader.ChannelNum ch, CWaveHeader.Frequency fs, CWaveHeader.BitPerSample bps, uint size)
        {
            // Leaves PrivateFileHeader at its default, whose arrays are null. Serializing it first
            // needs InitializeStructArray or a replacement header.
            this.WaveFileHeader = new CWaveHeader.WAVE_FILE_HEADER(id, ch, fs, bps, size);
            this.WaveOutHeader = new CWaveHeader.WAVEFORMATEX(id, ch, fs, bps);
        }

        /// <summary>WAVE用のヘッダーを作成する</summary>
        /// <param name="header"> AT-1000PC独自のwavファイルのヘッダーを元にWAVEのヘッダーを作成する</param>
        public CWaveHeader(CWaveHeader.PRIVATE_FILE_HEADER_AT header)
        {
            // All three values come from the single FmtFlag byte. An unlisted flag yields NON for
            // each, which gives zero rates and sizes in both WAVE headers.
            CWaveHeader.FormatId id = CWaveHeader.FormatFlagToFormatId((CWaveHeader.FormatFlag)header.FmtFlag);
            CWaveHeader.Frequency fs = CWaveHeader.FormatFlagToFs((CWaveHeader.FormatFlag)header.FmtFlag);
            CWaveHeader.BitPerSample bps = CWaveHeader.FormatFlagToBPS((CWaveHeader.FormatFlag)header.FmtFlag);
            // The private header carries no channel count, so mono is used. Its DataSize becomes
            // the RIFF data size.
            this.WaveFileHeader = new CWaveHeader.WAVE_FILE_HEADER(id, CWaveHeader.ChannelNum.MONORAL, fs, bps, header.DataSize);
            this.WaveOutHeader = new CWaveHeader.WAVEFORMATEX(id, CWaveHeader.ChannelNum.MONORAL, fs, bps);
            // The struct is stored as a copy, but its arrays are still the same objects as in the
            // caller's header.
            this.PrivateFileHeader = header;
        }

        /// <summary>独自のヘッダーを作って、3ヘッダー(独自、Wav、WaveOut)を作る</summary>
        /// <param name="size">wavファイルのサイズ</param>
        /// <param name="ff">独自のフォーマットフラグ</param>
        /// <param name="ch_num">ChannelNum 音声チャンネル数</param>
        /// <param name="hf">HoyaFlag    放送局でコンパイル出来たか</param>
        /// <param name="cf">              独自：本体からDLされた音声 PC上で作られた音声データ</param>
        public CWaveHeader(uint size, CWaveHeader.FormatFlag ff, CWaveHeader.ChannelNum ch_num, CWaveHeader.HoyaFlag hf, CWaveHeader.CreateFlag cf)
        {
            CWaveHeader.Frequency fs       = CWaveHeader.FormatFlagToFs(ff);
            CWaveHeader.BitPerSample bps   = CWaveHeader.FormatFlagToBPS(ff);
            CWaveHeader.FormatId id        = CWaveHeader.FormatFlagToFormatId(ff);
            uint length                    = size / (ushort)ch_num / (((ushort)bps / 8u)) / (((uint)fs / 1000));
            // Stamps the private header with the current local time as 7 BCD bytes from
            // GetDateBCD.
            byte[] date                    = this.GetDateBCD();
            // size is used unchanged as both the private DataSize and the RIFF data size. ch_num
            // affects only the two WAVE headers.
            this.PrivateFileHeader = new CWaveHeader.PRIVATE_FILE_HEADER_AT(size, date, ff, hf, cf);
            this.WaveFileHeader = new CWaveHeader.WAVE_FILE_HEADER(id, ch_num, fs, bps, size);
            this.WaveOutHeader = new CWaveHeader.WAVEFORMATEX(id, ch_num, fs, bps);
        }

        public byte[] GetPrivateFileHeaderAt()
        {
            return this.StructToHeaderAt(this.PrivateFileHeader);
        }

        private byte[] StructToHeaderAt(CWaveHeader.PRIVATE_FILE_HEADER_AT header)
        {
            // Fields are written in declaration order using a running index. HeaderCode and
            // DataSize go most significant byte first, so DataSize 0x00012345 becomes 00 01 23 45
            // at offsets 4 to 7.
            byte[] headerAt_bytes = new byte[CWaveHeader.PRIVATE_FILE_HEADER_SIZE];
            int array_count = 0;
            for (int i = 0; i < 4; ++i) {
                headerAt_bytes[array_count] = (byte)((header.HeaderCode >> (8 * (3 - i)))&0xff);
                ++array_count;
            }

            for (int i = 0; i < 4; ++i) {
                headerAt_bytes[array_count] = (byte)((header.DataSize >> (8 * (3 - i)))&0xff);
                ++array_count;
            }

            // With arrays of the lengths the constructor sets, the date lands at offsets 8 to 14
            // and SoundInfo at 15. NumberDisplay takes 16 to 47, the three flags 48 to 50, and
            // Reserved 51 to 63.
            for (int i = 0; i < header.RecordDate.Length; ++i) {
                headerAt_bytes[array_count] = header.RecordDate[i];
                ++array_count;
            }

            headerAt_bytes[array_count] = header.SoundInfo;
            ++array_count;
            for (int i = 0; i < header.NumberDisplay.Length; ++i) {
                headerAt_bytes[array_count] = header.NumberDisplay[i];
                ++array_count;
            }
            headerAt_bytes[array_count] = header.FmtFlag;
            ++array_count;
            headerAt_bytes[array_count] = header.HoyaFlag;
            ++array_count;
            headerAt_bytes[array_count] = header.CreateFlag;
            ++array_count;
            for (int i = 0; i < header.Reserved.Length; ++i) {
                headerAt_bytes[array_count] = header.Reserved[i];
                ++array_count;
            }

            return headerAt_bytes;
        }

        /// <summary>
        /// Packs a two-digit number as BCD, with tens in the high nibble and units in the low one:
        /// 59 gives 5*16 + 9 = 0x59. Inputs outside 0 to 99 do not give a valid BCD byte.
        /// </summary>
        public static byte NumberToBCD(int num)
        {
            return (byte)((num % 10) + ((num / 10) * 16));
        }

        /// <summary>
        /// Each mu-law flag is the matching PCM flag plus 0x10; mu-law flags map to MU_LAW and PCM
        /// flags to PCM. Any unlisted value, NON included, gives FormatId.NON.
        /// </summary>
        public static CWaveHeader.FormatId FormatFlagToFormatId(CWaveHeader.FormatFlag ff)
        {
            switch (ff) {
                case CWaveHeader.FormatFlag.PCM8: return CWaveHeader.FormatId.PCM;
                case CWaveHeader.FormatFlag.PCM16: return CWaveHeader.FormatId.PCM;
                case CWaveHeader.FormatFlag.PCM22: return CWaveHeader.FormatId.PCM;
                case CWaveHeader.FormatFlag.PCM32: return CWaveHeader.FormatId.PCM;
                case CWaveHeader.FormatFlag.PCM44: return CWaveHeader.FormatId.PCM;
                case CWaveHeader.FormatFlag.MU_LAW8: return CWaveHeader.FormatId.MU_LAW;
                case CWaveHeader.FormatFlag.MU_LAW16: return CWaveHeader.FormatId.MU_LAW;
                case CWaveHeader.FormatFlag.MU_LAW22: return CWaveHeader.FormatId.MU_LAW;
                case CWaveHeader.FormatFlag.MU_LAW32: return CWaveHeader.FormatId.MU_LAW;
                case CWaveHeader.FormatFlag.MU_LAW44: return CWaveHeader.FormatId.MU_LAW;
                default: return CWaveHeader.FormatId.NON;
            }
        }

        /// <summary>
        /// The low nibble picks the rate the same way for both codecs: 1 is 16000, 2 is 22050, 3 is
        /// 32000, 4 is 44100 and 5 is 8000 Hz.
        /// </summary>
        public static CWaveHeader.Frequency FormatFlagToFs(CWaveHeader.FormatFlag ff)
        {
            switch (ff) {
                case CWaveHeader.FormatFlag.PCM8: return CWaveHeader.Frequency.F8;
                case CWaveHeader.FormatFlag.PCM16: return CWaveHeader.Frequency.F16;
                case CWaveHeader.FormatFlag.PCM22: return CWaveHeader.Frequency.F22;
                case CWaveHeader.FormatFlag.PCM32: return CWaveHeader.Frequency.F32;
                case CWaveHeader.FormatFlag.PCM44: return CWaveHeader.Frequency.F44;
                case CWaveHeader.FormatFlag.MU_LAW8: return CWaveHeader.Frequency.F8;
                case CWaveHeader.FormatFlag.MU_LAW16: return CWaveHeader.Frequency.F16;
                case CWaveHeader.FormatFlag.MU_LAW22: return CWaveHeader.Frequency.F22;
                case CWaveHeader.FormatFlag.MU_LAW32: return CWaveHeader.Frequency.F32;
                case CWaveHeader.FormatFlag.MU_LAW44: return CWaveHeader.Frequency.F44;
                default: return CWaveHeader.Frequency.NON;
            }
        }

        /// <summary>
        /// Bit depth follows the codec alone: every PCM flag gives 16 bits and every mu-law flag 8
        /// bits, whatever the rate.
        /// </summary>
        public static CWaveHeader.BitPerSample FormatFlagToBPS(CWaveHeader.FormatFlag ff)
        {
            switch (ff) {
                case CWaveHeader.FormatFlag.PCM8: return CWaveHeader.BitPerSample.B16;
                case CWaveHeader.FormatFlag.PCM16: return CWaveHeader.BitPerSample.B16;
                case CWaveHeader.FormatFlag.PCM22: return CWaveHeader.BitPerSample.B16;
                case CWaveHeader.FormatFlag.PCM32: return CWaveHeader.BitPerSample.B16;
                case CWaveHeader.FormatFlag.PCM44: return CWaveHeader.BitPerSample.B16;
                case CWaveHeader.FormatFlag.MU_LAW8: return CWaveHeader.BitPerSample.B8;
                case CWaveHeader.FormatFlag.MU_LAW16: return CWaveHeader.BitPerSample.B8;
                case CWaveHeader.FormatFlag.MU_LAW22: return CWaveHeader.BitPerSample.B8;
                case CWaveHeader.FormatFlag.MU_LAW32: return CWaveHeader.BitPerSample.B8;
                case CWaveHeader.FormatFlag.MU_LAW44: return CWaveHeader.BitPerSample.B8;
                default: return CWaveHeader.BitPerSample.NON;
            }
        }

        /// <summary>
        /// Inverse of FormatFlagToFormatId and FormatFlagToFs. Bit depth is not an input because
        /// each codec has only one. Any id or frequency without a match, NON included, falls
        /// through to FormatFlag.NON.
        /// </summary>
        public static CWaveHeader.FormatFlag GetFormatFlag(CWaveHeader.FormatId id, CWaveHeader.Frequency fs)
        {
            switch (id) {
                case CWaveHeader.FormatId.PCM:
                    switch (fs) {
                        case CWaveHeader.Frequency.F8:    return CWaveHeader.FormatFlag.PCM8;
                        case CWaveHeader.Frequency.F16:   return CWaveHeader.FormatFlag.PCM16;
                        case CWaveHeader.Frequency.F22:   return CWaveHeader.FormatFlag.PCM22;
                        case CWaveHeader.Frequency.F32:   return CWaveHeader.FormatFlag.PCM32;
                        case CWaveHeader.Frequency.F44:   return CWaveHeader.FormatFlag.PCM44;
                        default: break;
                    }
                    break;
                case CWaveHeader.FormatId.MU_LAW:
                    switch (fs) {
                        case CWaveHeader.Frequency.F8:    return CWaveHeader.FormatFlag.MU_LAW8;
                        case CWaveHeader.Frequency.F16:   return CWaveHeader.FormatFlag.MU_LAW16;
                        case CWaveHeader.Frequency.F22:   return CWaveHeader.FormatFlag.MU_LAW22;
                        case CWaveHeader.Frequency.F32:   return CWaveHeader.FormatFlag.MU_LAW32;
                        case CWaveHeader.Frequency.F44:   return CWaveHeader.FormatFlag.MU_LAW44;
                        default: break;
                    }
                    break;
                default: break;
            }
            return CWaveHeader.FormatFlag.NON;
        }

        /// <summary>
        /// Byte order is seconds, minutes, hours, weekday, day, month, two-digit year. The weekday
        /// is System.DayOfWeek cast directly, Sunday 0 to Saturday 6, which reads the same in BCD.
        /// Month 12 becomes NumberToBCD(12) = 0x12.
        /// </summary>
        private byte[] GetDateBCD()
        {
            byte[] rt_date = new byte[CWaveHeader.DATETIME_LENGTH];
            DateTime now = DateTime.Now;
            rt_date[0] = CWaveHeader.NumberToBCD(now.Second);
            rt_date[1] = CWaveHeader.NumberToBCD(now.Minute);
            rt_date[2] = CWaveHeader.NumberToBCD(now.Hour);
            rt_date[3] = (byte)now.DayOfWeek;
            rt_date[4] = CWaveHeader.NumberToBCD(now.Day);
            rt_date[5] = CWaveHeader.NumberToBCD(now.Month);
            rt_date[6] = CWaveHeader.NumberToBCD(now.Year % 100);
            return rt_date;
        }

        /// <summary>
        /// Matches Marshal.SizeOf of WAVE_FILE_HEADER, the value the RIFF size calculation relies
        /// on.
        /// </summary>
        public const uint WAVE_FILE_HEADER_SIZE = 44;
        public const ushort WAVE_OUT_EXTRA_HEADER_SIZE = 0;
        /// <summary>
        /// Chunk ids are kept as uint values and copied into WAVE_FILE_HEADER's id fields by its
        /// constructor.
        /// </summary>
        public const UInt32 STRING_RIFF = 0x46464952;
        public const UInt32 STRING_WAVE = 0x45564157;
        public const UInt32 STRING_FMT = 0x20746D66;
        public const int FMT_SIZE = 16;
        public const UInt32 STRING_FACT = 0x74636166;
        public const UInt32 STRING_DATA = 0x61746164;
        public const ushort BIT_PER_BYTE = (ushort)CWaveHeader.BitPerSample.B8;
        /// <summary>
        /// The fixed fields plus DATETIME_LENGTH, NUMBER_DISPLAY_LENGTH and RESERVED_LENGTH_AT add
        /// up to this total.
        /// </summary>
        public const uint PRIVATE_FILE_HEADER_SIZE = 64;
        public const uint STRING_ONGN = 0x4E474E4F;
        public const uint RESERVED_LENGTH = 14;
        public const uint STRING_AT_HEADER_CODE = 0x76763731;
        public const byte DEFAULT_AT_SOUND_INFO = 0x80;
        public const int DATETIME_LENGTH = 7;
        public const int NUMBER_DISPLAY_LENGTH = 32;
        public const int RESERVED_LENGTH_AT = 13;

        public enum ProtectFlag : byte
        {
            NOT_PROTECT = 0x00,
            PROTECT = 0x01,
        }

        public enum ChannelType : byte
        {
            /// <summary>
            /// Each channel type is the ASCII code of one character, so the byte reads as that
            /// letter in a raw header.
            /// </summary>
            CHIME      = (byte)'C',
            MESSAGE    = (byte)'M',
            TIMESTAMP  = (byte)'T',
            NOTUSE     = (byte)' ',
            BOSAI      = (byte)'B',
        }

        public enum ProdactName : ulong
        {
            PBS_D500  = 0x303035442D534250,    // PBS-D500 Ver. 8.00以下
            PBS_D600  = 0x303036442D534250,    // PBS-D600 Ver. 9.00以下
            TS_500    = 0x3030352D5354,        // TS-500
            TS_500B   = 0x423030352D5354,      // TS-500B
            TS_500F   = 0x463030352D5354,      // TS-500F
            AT_D39    = 0x3933442d5441,       // AT-D39以下
            AT_1000   = 0x303030312D5441      //AT-1001,AT-1002,AT-1003,AT-1004,AT-1008,AT-1008VF
        }

        public enum FormatId : ushort
        {
            NON   = 0x0000,
            /// <summary>
            /// These values go straight into wFormatTag and FmtId. 1 and 7 are the standard WAVE
            /// format tags for PCM and mu-law.
            /// </summary>
            PCM   = 0x0001,                      // WAVEFORMATEX.wFormatTag
            MU_LAW  = 0x0007,
        }

        public enum ChannelNum : ushort
        {
            NON = 0,
            MONORAL = 1,
            STEREO = 2,
        }

        public enum Frequency : uint
        {
            NON  = 0,
            F8   = 8000,
            F16  = 16000,
            F32  = 32000,
            F22  = 22050,
            F44  = 44100,
        }

        public enum BitPerSample : ushort {
            NON  = 0,
            B8   = 8,
            B16  = 16,
        }

        public enum FormatFlag : byte
        {
            /// <summary>
            /// NON (0) is also what GetFormatFlag returns for an unsupported codec or rate.
            /// </summary>
            NON           = 0x00,
            PCM16         = 0x01,
            PCM22         = 0x02,
            PCM32         = 0x03,
            PCM44         = 0x04,
            PCM8          = 0x05,
            MU_LAW16      = 0x11,
            MU_LAW22      = 0x12,
            MU_LAW32      = 0x13,
            MU_LAW44      = 0x14,
            MU_LAW8       = 0x15,
        }

        public enum HoyaFlag : byte
        {
            NOT_HOYA = 0x00,
            HOYA = 0x01,
        }

        public enum CreateFlag : byte
        {
            UNKNOWN = 0x00,
            MAIN_MACHINE = 0x01,
            PC_SOFTWARE = 0x02,
        }

        /// <summary>
        /// ファイル先頭のヘッダコード（RIFFはそのまま、ATはバイト順変換後の値）
        /// </summary>
        public enum HeaderId : uint
        {
            RIFF = STRING_RIFF,
            AT = STRING_AT_HEADER_CODE,
        }

        /// <summary>
        /// RIFFファイルの形式
        /// </summary>
        public enum FormatTag : uint
        {
            WAVE = STRING_WAVE,
        }

        public enum Volume : byte
        {
            /// <summary>
            /// The M members equal 128 plus their number and the P members equal their number, so
            /// bit 7 separates the two groups and PM0 is 0.
            /// </summary>
            M10 = 138,
            M9 = 137,
            M8 = 136,
            M7 = 135,
            M6 = 134,
            M5 = 133,
            M4 = 132,
            M3 = 131,
            M2 = 130,
            M1 = 129,
            PM0 = 0,
            P1 = 1,
            P2 = 2,
            P3 = 3,
            P4 = 4,
            P5 = 5,
            P6 = 6,
            P7 = 7,
            P8 = 8,
            P9 = 9,
            P10 = 10,
        }
    }
}
