// Stand-in for BASS (BASSmix add-on, Un4seen.Bass.AddOn.Mix.BassMix): mixers hold their source
// channels, move them on with the mixer's clock, pause and seek them, fire their syncs and free
// auto-free sources at their end. Splits copy a source's format. No audio is mixed.
using System;

namespace Un4seen.Bass.AddOn.Mix
{
    public static class BassMix
    {
        static bool Fail(BASSError e) { Core.Err = e; return false; }

        public static int BASS_Mixer_StreamCreate(int freq, int chans, BASSFlag flags)
        {
            Core.CaptureUi();
            lock (Core.L)
            {
                if (!Core.DeviceOk(flags)) return 0;
                if (freq <= 0 || chans <= 0) { Fail(BASSError.BASS_ERROR_ILLPARAM); return 0; }
                var c = Core.Add(new Chan
                {
                    Kind = Kind.Mixer, Flags = flags, Rate = freq, Chans = chans,
                    Type = BASSChannelType.BASS_CTYPE_STREAM_MIXER,
                });
                return c.Handle;
            }
        }

        public static bool BASS_Mixer_StreamAddChannel(int handle, int channel, BASSFlag flags)
        {
            lock (Core.L)
            {
                var m = Core.Get(handle);
                var c = m == null ? null : Core.Get(channel);
                if (m == null || c == null) return false;
                if (m.Kind != Kind.Mixer) return Fail(BASSError.BASS_ERROR_HANDLE);
                if (!c.Decode) return Fail(BASSError.BASS_ERROR_DECODE);
                if (c.Mixer != null) return Fail(BASSError.BASS_ERROR_ALREADY);
                c.Mixer = m;
                c.MixFlags = flags;
                c.MixPaused = (flags & BASSFlag.BASS_MIXER_PAUSE) != 0;
                m.Sources.Add(c);
                Core.Err = BASSError.BASS_OK;
                return true;
            }
        }

        static Chan Source(int handle)
        {
            var c = Core.Get(handle);
            if (c != null && c.Mixer == null) { Core.Err = BASSError.BASS_ERROR_HANDLE; return null; }
            return c;
        }

        public static bool BASS_Mixer_ChannelPlay(int handle)
        {
            lock (Core.L)
            {
                var c = Source(handle);
                if (c == null) return false;
                c.MixPaused = false;
                Core.Err = BASSError.BASS_OK;
                return true;
            }
        }

        public static bool BASS_Mixer_ChannelPause(int handle)
        {
            lock (Core.L)
            {
                var c = Source(handle);
                if (c == null) return false;
                c.MixPaused = true;
                Core.Err = BASSError.BASS_OK;
                return true;
            }
        }

        public static bool BASS_Mixer_ChannelSetPosition(int handle, long pos)
        {
            lock (Core.L)
            {
                var c = Source(handle);
                return c != null && Bass.Seek(c, pos);
            }
        }

        public static int BASS_Mixer_ChannelSetSync(int handle, BASSSync type, long param, SYNCPROC proc, IntPtr user)
        {
            Core.CaptureUi();
            lock (Core.L)
            {
                var c = Source(handle);
                return c == null ? 0 : Bass.AddSync(c, type, param, proc, user);
            }
        }

        /// <summary>The stand-in's sources are silent: the buffer (FFT bins or samples) is zeroed.</summary>
        public static int BASS_Mixer_ChannelGetData(int handle, float[] buffer, int length)
        {
            lock (Core.L)
            {
                var c = Source(handle);
                if (c == null) return -1;
                if (buffer != null) Array.Clear(buffer, 0, buffer.Length);
                Core.Err = BASSError.BASS_OK;
                return length < 0 ? 1024 * c.Chans * 4 : length;
            }
        }

        public static int BASS_Split_StreamCreate(int channel, BASSFlag flags, int[] chanmap)
        {
            lock (Core.L)
            {
                var s = Core.Get(channel);
                if (s == null) return 0;
                // The split copies only the source's rate, sample size and channel count. It takes
                // no data from the source and is not linked to it, so moving, stopping or freeing
                // the source leaves the split alone, unlike a BASSmix split stream, which is fed
                // from its source.
                var c = Core.Add(new Chan
                {
                    Kind = Kind.Split, Flags = flags, Rate = s.Rate, Chans = chanmap != null ? chanmap.Length : s.Chans,
                    Bps = s.Bps, Type = BASSChannelType.BASS_CTYPE_STREAM_SPLIT, State = BASSActive.BASS_ACTIVE_PLAYING,
                });
                return c.Handle;
            }
        }
    }
}
