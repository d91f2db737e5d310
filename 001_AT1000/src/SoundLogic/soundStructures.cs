using System;
using System.Runtime.InteropServices;

namespace AT_1000.SoundLogic
{
    /// <summary>
    /// This is a union. wType at offset 0 selects which of the overlapping fields from offset 4
    /// holds the value. The SMPTE bytes run up to offset 11, so the struct is 12 bytes.
    /// </summary>
    [StructLayout(LayoutKind.Explicit)]
    public struct MMTIME
    {
        [FieldOffset(0)]
        public uint wType;

        [FieldOffset(4)]
        public uint ms;
        [FieldOffset(4)]
        public uint sample;
        [FieldOffset(4)]
        public uint cb;

        [FieldOffset(4)]
        public uint ticks;
        [FieldOffset(4)]
        public byte hour;
        [FieldOffset(5)]
        public byte min;
        [FieldOffset(6)]
        public byte sec;
        [FieldOffset(7)]
        public byte frame;
        [FieldOffset(8)]
        public byte fps;
        [FieldOffset(9)]
        public byte dummy;
        [FieldOffset(10)]
        public byte pad0;
        [FieldOffset(11)]
        public byte pad1;
        [FieldOffset(4)]
        public uint midiSongPtrPos;
    }

    public enum TimeStampSetting
    {
        FLOOR,
        CEIL,
        ROUND,
        Format_MMSS,
        Format_MMSSM
    };

    public enum TimeType
    {
        /// <summary>
        /// These are distinct bits, and a value from this enum is what goes into MMTIME.wType.
        /// </summary>
        TIME_MS = 0x0001,  // Milliseconds. 
        TIME_SAMPLES = 0x0002,  // Samples.
        TIME_BYTES = 0x0004,  // Byte count. 
        TIME_SMPTE = 0x0008,  // SMPTE
        TIME_MIDI = 0x0010,  // MIDI
        TIME_TICKS = 0x0020   // Ticks within MIDI stream
    }

    public struct WAVEHDR
    {
        /// <summary>
        /// No StructLayout is given, so the C# default of sequential layout applies. IntPtr is 4 or
        /// 8 bytes depending on the process, so the field offsets differ between 32-bit and 64-bit.
        /// </summary>
        public IntPtr lpData;                 // pointer to locked data block 
        public uint dwBufferLength;         // length of data block 
        public uint dwBytesRecorded;          // used for input only 
        public IntPtr dwUser;                // for client's use 
        public uint dwFlags;                 // assorted flags (see defines) 
        public uint dwLoops;                 // loop control counter 
        public IntPtr lpNext;                 // PWaveHdr, reserved for driver 
        public IntPtr reserved;              // reserved for driver 
    }

    /// <summary>waveOutOpen のコールバック種別</summary>
    public enum WaveOutOpenFlags
    {
        /// <summary>No callback</summary>
        CALLBACK_NULL = 0x00000,

        /// <summary>Window callback</summary>
        CALLBACK_WINDOW = 0x10000,

        /// <summary>Unused. Unsupported.</summary>
        CALLBACK_TASK = 0x20000,

        /// <summary>Callback handler</summary>
        CALLBACK_FUNCTION = 0x30000,

        /// <summary>Event callback</summary>
        CALLBACK_EVENT = 0x50000
    }
}
