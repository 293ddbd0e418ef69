// Stand-in for BASS (Un4seen.Bass enums, delegates and info classes): only the members the
// program uses, with BASS's own numbers and names (the program compares error names as text).
using System;

namespace Un4seen.Bass
{
    [Flags]
    public enum BASSFlag
    {
        BASS_DEFAULT = 0,
        BASS_SAMPLE_SOFTWARE = 0x10,
        BASS_SAMPLE_FLOAT = 0x100,
        BASS_MIXER_BUFFER = 0x2000,
        // PRESCAN, NONSTOP and PAUSE share one bit, as in BASS; each function reads it its own way.
        BASS_STREAM_PRESCAN = 0x20000,
        BASS_MIXER_NONSTOP = 0x20000,
        BASS_MIXER_PAUSE = 0x20000,
        BASS_STREAM_AUTOFREE = 0x40000,
        BASS_STREAM_BLOCK = 0x100000,
        BASS_STREAM_DECODE = 0x200000,
        BASS_MIXER_DOWNMIX = 0x400000,
        BASS_STREAM_STATUS = 0x800000,
    }

    public enum BASSSync
    {
        BASS_SYNC_POS = 0,
        BASS_SYNC_END = 2,
        BASS_SYNC_META = 4,
        BASS_SYNC_SLIDE = 5,
        BASS_SYNC_DOWNLOAD = 7,
    }

    public enum BASSActive
    {
        BASS_ACTIVE_STOPPED = 0,
        BASS_ACTIVE_PLAYING = 1,
        BASS_ACTIVE_PAUSED = 3,
    }

    public enum BASSAttribute
    {
        BASS_ATTRIB_FREQ = 1,
        BASS_ATTRIB_VOL = 2,
    }

    public enum BASSConfig
    {
        BASS_CONFIG_BUFFER = 0,
        BASS_CONFIG_UPDATEPERIOD = 1,
        BASS_CONFIG_FLOATDSP = 9,
        BASS_CONFIG_NET_TIMEOUT = 11,
        BASS_CONFIG_NET_BUFFER = 12,
        BASS_CONFIG_NET_PREBUF = 15,
        BASS_CONFIG_DEV_DEFAULT = 36,
        BASS_CONFIG_NET_READTIMEOUT = 37,
    }

    public enum BASSInit
    {
        BASS_DEVICE_DEFAULT = 0,
    }

    public enum BASSError
    {
        BASS_OK = 0,
        BASS_ERROR_MEM = 1,
        BASS_ERROR_FILEOPEN = 2,
        BASS_ERROR_HANDLE = 5,
        BASS_ERROR_FORMAT = 6,
        BASS_ERROR_POSITION = 7,
        BASS_ERROR_INIT = 8,
        BASS_ERROR_ALREADY = 14,
        BASS_ERROR_ILLPARAM = 20,
        BASS_ERROR_DEVICE = 23,
        BASS_ERROR_NOPLAY = 24,
        BASS_ERROR_NONET = 32,
        BASS_ERROR_NOTAVAIL = 37,
        BASS_ERROR_DECODE = 38,
        BASS_ERROR_TIMEOUT = 40,
        BASS_ERROR_FILEFORM = 41,
        BASS_ERROR_BUSY = 46,
        BASS_ERROR_WMA = 1001,
        BASS_ERROR_UNKNOWN = -1,
    }

    public enum BASSChannelType
    {
        BASS_CTYPE_RECORD = 2,
        BASS_CTYPE_STREAM = 0x10000,
        BASS_CTYPE_STREAM_OGG = 0x10002,
        BASS_CTYPE_STREAM_MP3 = 0x10005,
        BASS_CTYPE_STREAM_WMA = 0x10300,
        BASS_CTYPE_STREAM_MIXER = 0x10800,
        BASS_CTYPE_STREAM_SPLIT = 0x10801,
        BASS_CTYPE_STREAM_WAV = 0x40000,
    }

    public enum BASSData
    {
        BASS_DATA_FFT1024 = unchecked((int)0x80000002),
    }

    public enum BASSStreamFilePosition
    {
        BASS_FILEPOS_CURRENT = 0,
        BASS_FILEPOS_DOWNLOAD = 1,
        BASS_FILEPOS_END = 2,
        BASS_FILEPOS_WMA_BUFFER = 1000,
    }

    public enum BASSTag
    {
        BASS_TAG_ICY = 4,
        BASS_TAG_META = 5,
    }

    public enum BASSFXType
    {
        BASS_FX_BFX_DAMP = 0x10008,
        BASS_FX_BFX_COMPRESSOR2 = 0x10011,
    }

    public delegate void SYNCPROC(int handle, int channel, int data, IntPtr user);
    public delegate void DSPPROC(int handle, int channel, IntPtr buffer, int length, IntPtr user);
    public delegate bool RECORDPROC(int handle, IntPtr buffer, int length, IntPtr user);
    public delegate void DOWNLOADPROC(IntPtr buffer, int length, IntPtr user);

    public class BASS_DEVICEINFO
    {
        public string name = "";
        public string driver = "";
        internal bool enabled = true;

        public bool IsEnabled { get { return enabled; } }

        public override string ToString() { return name; }
    }

    public class BASS_CHANNELINFO
    {
        public int freq;
        public int chans;
        public BASSFlag flags;
        public BASSChannelType ctype;
        public string filename;
    }
}
