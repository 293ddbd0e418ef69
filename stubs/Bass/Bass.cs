// Stand-in for BASS (Un4seen.Bass.Bass, BassNet, Utils, BASSTimer): the calls the program makes,
// answered by the stand-in engine (Engine.cs). No sound is decoded or played; the one sound
// device is a placeholder ("no sound" is device 0, as in BASS).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;

namespace Un4seen.Bass
{
    public static class BassNet
    {
        /// <summary>
        /// Both arguments are ignored and the body is empty; in Bass.Net this call registers the
        /// key.
        /// </summary>
        public static void Registration(string eMail, string registrationKey) { }
    }

    public static class Bass
    {
        static BASSError Ok() { return Core.Err = BASSError.BASS_OK; }
        static bool Fail(BASSError e) { Core.Err = e; return false; }

        public static BASSError BASS_ErrorGetCode() { return Core.Err; }

        public static bool BASS_Init(int device, int freq, BASSInit flags, IntPtr win)
        {
            Core.CaptureUi();
            lock (Core.L)
            {
                if (device == -1) device = 1;
                if (device < 0 || device > 1) return Fail(BASSError.BASS_ERROR_DEVICE);
                if (Core.Inited[device]) return Fail(BASSError.BASS_ERROR_ALREADY);
                Core.Inited[device] = true;
                Core.LastInit = device;
                Core.CurDevice = device;
                Ok();
                return true;
            }
        }

        public static bool BASS_SetDevice(int device)
        {
            lock (Core.L)
            {
                if (device < 0 || device > 1) return Fail(BASSError.BASS_ERROR_DEVICE);
                if (!Core.Inited[device]) return Fail(BASSError.BASS_ERROR_INIT);
                Core.CurDevice = device;
                Ok();
                return true;
            }
        }

        public static bool BASS_Free()
        {
            lock (Core.L)
            {
                if (!Core.Inited.Any(x => x)) return Fail(BASSError.BASS_ERROR_INIT);
                foreach (var c in Core.Chans.Values.ToList()) if (Core.Chans.ContainsKey(c.Handle)) Core.Free(c);
                Core.Inited[0] = Core.Inited[1] = false;
                Core.LastInit = -1;
                Ok();
                return true;
            }
        }

        public static bool BASS_Stop()
        {
            lock (Core.L)
            {
                foreach (var c in Core.Chans.Values)
                    if (!c.Decode && c.State == BASSActive.BASS_ACTIVE_PLAYING) c.State = BASSActive.BASS_ACTIVE_PAUSED;
                Ok();
                return true;
            }
        }

        public static bool BASS_SetConfig(BASSConfig option, int newvalue)
        {
            lock (Core.L) Core.Config[option] = newvalue;
            Ok();
            return true;
        }

        public static bool BASS_SetConfig(BASSConfig option, bool newvalue)
        {
            return BASS_SetConfig(option, newvalue ? 1 : 0);
        }

        public static int BASS_PluginLoad(string file)
        {
            // Only checks that the file exists and returns a fresh handle: nothing is loaded, so
            // no formats are added, unlike BASS, which loads the plugin.
            if (!File.Exists(file)) { Fail(BASSError.BASS_ERROR_FILEOPEN); return 0; }
            Ok();
            return Core.NewHandle();
        }

        public static bool BASS_PluginFree(int handle)
        {
            if (handle == 0) return Fail(BASSError.BASS_ERROR_HANDLE);
            Ok();
            return true;
        }

        public static BASS_DEVICEINFO[] BASS_GetDeviceInfos()
        {
            // A fixed pair of devices is returned whatever hardware is present, where BASS lists
            // the system's real output devices.
            return new[]
            {
                new BASS_DEVICEINFO { name = "No sound", driver = "" },
                new BASS_DEVICEINFO { name = "Stand-in output", driver = "stand-in" },
            };
        }

        public static BASS_DEVICEINFO[] BASS_RecordGetDeviceInfos()
        {
            return new[] { new BASS_DEVICEINFO { name = "Stand-in input", driver = "stand-in" } };
        }

        public static bool BASS_RecordInit(int device)
        {
            lock (Core.L)
            {
                if (device != -1 && device != 0) return Fail(BASSError.BASS_ERROR_DEVICE);
                if (Core.RecInited) return Fail(BASSError.BASS_ERROR_ALREADY);
                Core.RecInited = true;
                Ok();
                return true;
            }
        }

        public static bool BASS_RecordFree()
        {
            lock (Core.L)
            {
                if (!Core.RecInited) return Fail(BASSError.BASS_ERROR_INIT);
                foreach (var c in Core.Chans.Values.Where(x => x.Kind == Kind.Record).ToList()) Core.Free(c);
                Core.RecInited = false;
                Ok();
                return true;
            }
        }

        /// <summary>A recording channel of the stand-in's input, which is silent.</summary>
        public static int BASS_RecordStart(int freq, int chans, BASSFlag flags, RECORDPROC proc, IntPtr user)
        {
            lock (Core.L)
            {
                if (!Core.RecInited) { Fail(BASSError.BASS_ERROR_INIT); return 0; }
                // The RECORDPROC and user arguments are never used, so no data is ever handed to
                // the program, whereas BASS calls the procedure with recorded samples.
                var c = Core.Add(new Chan
                {
                    Kind = Kind.Record, Flags = flags, Rate = freq, Chans = chans, Bps = 2,
                    Type = BASSChannelType.BASS_CTYPE_RECORD, State = BASSActive.BASS_ACTIVE_PLAYING,
                });
                return c.Handle;
            }
        }

        public static int BASS_StreamCreateFile(string file, long offset, long length, BASSFlag flags)
        {
            Core.CaptureUi();
            lock (Core.L)
            {
                if (!Core.DeviceOk(flags)) return 0;
            }
            BASSError e;
            var m = Media.Open(file, out e);   // outside the lock: it reads the file
            if (m == null) { Core.Err = e; return 0; }
            lock (Core.L)
            {
                // offset and length are ignored and the channel spans the whole media, while BASS
                // starts the stream at offset and limits it to length bytes.
                var c = Core.Add(new Chan
                {
                    Kind = Kind.File, Flags = flags, Path = file, Media = m, Type = m.Type,
                    Rate = m.Rate, Chans = m.Chans, Frames = m.Frames,
                });
                return c.Handle;
            }
        }

        public static int BASS_StreamCreateURL(string url, int offset, BASSFlag flags, DOWNLOADPROC proc, IntPtr user)
        {
            Core.CaptureUi();
            int timeout;
            lock (Core.L)
            {
                if (!Core.DeviceOk(flags)) return 0;
                timeout = Core.Config.ContainsKey(BASSConfig.BASS_CONFIG_NET_TIMEOUT) ? Core.Config[BASSConfig.BASS_CONFIG_NET_TIMEOUT] : 5000;
            }
            BASSError e;
            var u = UrlStream.Open(url, timeout, proc, user, out e);
            if (u == null) { Core.Err = e; return 0; }
            lock (Core.L)
            {
                // offset is ignored, and the type is only ever OGG or MP3, chosen from the content
                // type, whereas BASS detects the stream's format.
                var c = Core.Add(new Chan
                {
                    Kind = Kind.Url, Flags = flags, Path = url, Url = u, Rate = u.Rate, Chans = u.Chans,
                    Type = u.ContentType.Contains("ogg") ? BASSChannelType.BASS_CTYPE_STREAM_OGG : BASSChannelType.BASS_CTYPE_STREAM_MP3,
                });
                return c.Handle;
            }
        }

        public static bool BASS_StreamFree(int handle)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return false;
                Core.Free(c);
                Ok();
                return true;
            }
        }

        public static long BASS_StreamGetFilePosition(int handle, BASSStreamFilePosition mode)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return -1;
                if (c.Url != null && mode != BASSStreamFilePosition.BASS_FILEPOS_WMA_BUFFER)
                {
                    Ok();
                    return mode == BASSStreamFilePosition.BASS_FILEPOS_END ? c.Url.ContentLength : c.Url.Downloaded;
                }
                if (c.Kind == Kind.File && mode != BASSStreamFilePosition.BASS_FILEPOS_WMA_BUFFER)
                {
                    long size = new FileInfo(c.Path).Length;
                    Ok();
                    return mode == BASSStreamFilePosition.BASS_FILEPOS_CURRENT && c.Frames > 0 ? (long)(size * (c.Pos / c.Frames)) : size;
                }
                Fail(BASSError.BASS_ERROR_NOTAVAIL);
                return -1;
            }
        }

        public static bool BASS_ChannelPlay(int handle, bool restart)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return false;
                if (c.Decode) return Fail(BASSError.BASS_ERROR_DECODE);
                if (restart || (c.Frames >= 0 && c.Pos >= c.Frames)) c.Pos = 0;
                c.Ended = false;
                c.State = BASSActive.BASS_ACTIVE_PLAYING;
                Ok();
                return true;
            }
        }

        public static bool BASS_ChannelPause(int handle)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return false;
                if (c.Decode) return Fail(BASSError.BASS_ERROR_DECODE);
                if (c.State != BASSActive.BASS_ACTIVE_PLAYING) return Fail(BASSError.BASS_ERROR_NOPLAY);
                c.State = BASSActive.BASS_ACTIVE_PAUSED;
                Ok();
                return true;
            }
        }

        public static bool BASS_ChannelStop(int handle)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return false;
                if (c.Decode) c.Ended = true;
                else c.State = BASSActive.BASS_ACTIVE_STOPPED;
                c.Sliding = false;
                Ok();
                return true;
            }
        }

        public static BASSActive BASS_ChannelIsActive(int handle)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return BASSActive.BASS_ACTIVE_STOPPED;
                Ok();
                if (c.Ended || (c.Url != null && c.Url.Eof)) return BASSActive.BASS_ACTIVE_STOPPED;
                return c.Decode ? BASSActive.BASS_ACTIVE_PLAYING : c.State;
            }
        }

        public static BASS_CHANNELINFO BASS_ChannelGetInfo(int handle)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return null;
                Ok();
                return new BASS_CHANNELINFO { freq = c.Rate, chans = c.Chans, flags = c.Flags, ctype = c.Type, filename = c.Path };
            }
        }

        public static long BASS_ChannelGetLength(int handle)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return -1;
                if (c.Frames < 0) { Fail(BASSError.BASS_ERROR_NOTAVAIL); return -1; }
                Ok();
                return c.Bytes(c.Frames);
            }
        }

        public static long BASS_ChannelGetPosition(int handle)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return -1;
                Ok();
                return c.Bytes(c.Pos);
            }
        }

        public static bool BASS_ChannelSetPosition(int handle, long pos)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                return c != null && Seek(c, pos);
            }
        }

        public static bool BASS_ChannelSetPosition(int handle, double seconds)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                return c != null && Seek(c, c.Bytes(seconds * c.Rate));
            }
        }

        internal static bool Seek(Chan c, long pos)
        {
            if (c.Frames < 0 || c.Kind != Kind.File) return Fail(BASSError.BASS_ERROR_NOTAVAIL);
            if (pos < 0 || pos > c.Bytes(c.Frames)) return Fail(BASSError.BASS_ERROR_POSITION);
            c.Pos = pos / (c.Chans * c.Bps);
            c.Ended = false;
            Ok();
            return true;
        }

        public static double BASS_ChannelBytes2Seconds(int handle, long pos)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return -1;
                Ok();
                return pos / (double)(c.Rate * c.Chans * c.Bps);
            }
        }

        public static long BASS_ChannelSeconds2Bytes(int handle, double pos)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return -1;
                Ok();
                return c.Bytes(pos * c.Rate);
            }
        }

        public static bool BASS_ChannelSetAttribute(int handle, BASSAttribute attrib, float value)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return false;
                if (attrib == BASSAttribute.BASS_ATTRIB_VOL)
                {
                    c.Vol = Math.Max(0f, value);
                    c.Sliding = false;
                }
                else c.Attr[attrib] = value;
                Ok();
                return true;
            }
        }

        public static bool BASS_ChannelGetAttribute(int handle, BASSAttribute attrib, ref float value)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return false;
                float v;
                // Attributes never set, other than volume and frequency, fail with ILLPARAM here,
                // while BASS returns their default values.
                if (attrib == BASSAttribute.BASS_ATTRIB_VOL) value = c.Vol;
                else if (c.Attr.TryGetValue(attrib, out v)) value = v;
                else if (attrib == BASSAttribute.BASS_ATTRIB_FREQ) value = c.Rate;
                else return Fail(BASSError.BASS_ERROR_ILLPARAM);
                Ok();
                return true;
            }
        }

        /// <summary>Moves the volume over time; a target of -1 fades to 0 and then stops the channel.</summary>
        public static bool BASS_ChannelSlideAttribute(int handle, BASSAttribute attrib, float value, int time)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return false;
                if (attrib != BASSAttribute.BASS_ATTRIB_VOL)
                {
                    // Non-volume attributes are set at once and time is ignored, unlike BASS,
                    // which slides them over time as it does volume.
                    c.Attr[attrib] = value;
                    Ok();
                    return true;
                }
                c.SlideStops = value < 0;
                c.SlideFrom = c.Vol;
                c.SlideTo = Math.Max(0f, value);
                c.SlideT0 = Core.Now;
                c.SlideMs = Math.Max(0, time);
                c.Sliding = true;
                Ok();
                return true;
            }
        }

        public static int BASS_ChannelGetLevel(int handle)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return -1;
                bool playing = c.Decode ? !c.Ended : c.State == BASSActive.BASS_ACTIVE_PLAYING;
                if (!playing) { Fail(BASSError.BASS_ERROR_NOPLAY); return -1; }
                float l, r;
                Core.Level(c, out l, out r);
                Ok();
                return Core.Pack(l, r);
            }
        }

        /// <summary>The stand-in's output is silence: the buffer is zeroed.</summary>
        public static int BASS_ChannelGetData(int handle, IntPtr buffer, int length)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return -1;
                // A length holding BASS_DATA flags, such as an FFT request, is negative as an int
                // and fails here with ILLPARAM, while BASS returns FFT or other data for it.
                if (length <= 0 || buffer == IntPtr.Zero) { Fail(BASSError.BASS_ERROR_ILLPARAM); return -1; }
                Marshal.Copy(new byte[length], 0, buffer, length);
                Ok();
                return length;
            }
        }

        public static IntPtr BASS_ChannelGetTags(int handle, BASSTag tags)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return IntPtr.Zero;
                var list = new List<string>();
                if (c.Url != null && tags == BASSTag.BASS_TAG_META && c.Url.Meta != null) list.Add(c.Url.Meta);
                if (c.Url != null && tags == BASSTag.BASS_TAG_ICY && c.Url.Headers.Any(h => h.StartsWith("icy-", StringComparison.OrdinalIgnoreCase)))
                    list.AddRange(c.Url.Headers);
                if (list.Count == 0) { Fail(BASSError.BASS_ERROR_NOTAVAIL); return IntPtr.Zero; }
                var bytes = Encoding.UTF8.GetBytes(string.Join("\0", list) + "\0\0");
                if (c.TagMem != IntPtr.Zero) Marshal.FreeHGlobal(c.TagMem);
                c.TagMem = Marshal.AllocHGlobal(bytes.Length);
                Marshal.Copy(bytes, 0, c.TagMem, bytes.Length);
                Ok();
                return c.TagMem;
            }
        }

        public static int BASS_ChannelSetSync(int handle, BASSSync type, long param, SYNCPROC proc, IntPtr user)
        {
            Core.CaptureUi();
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return 0;
                return AddSync(c, type, param, proc, user);
            }
        }

        internal static int AddSync(Chan c, BASSSync type, long param, SYNCPROC proc, IntPtr user)
        {
            if (proc == null) { Fail(BASSError.BASS_ERROR_ILLPARAM); return 0; }
            var s = new Sync { Handle = Core.NewHandle(), Type = type, Param = param, Proc = proc, User = user };
            c.Syncs.Add(s);
            Ok();
            return s.Handle;
        }

        public static bool BASS_ChannelRemoveSync(int handle, int sync)
        {
            lock (Core.L)
            {
                var c = Core.Get(handle);
                if (c == null) return false;
                if (c.Syncs.RemoveAll(s => s.Handle == sync) == 0) return Fail(BASSError.BASS_ERROR_HANDLE);
                Ok();
                return true;
            }
        }

        // DSP and FX: plain. The stand-in has no samples to hand them, so they are only kept.
        static readonly Dictionary<int, object> fx = new Dictionary<int, object>();

        public static int BASS_ChannelSetDSP(int handle, DSPPROC proc, IntPtr user, int priority)
        {
            lock (Core.L)
            {
                if (Core.Get(handle) == null) return 0;
                Ok();
                // The DSPPROC is never called and the handle is not stored, whereas BASS calls the
                // procedure with each block of samples.
                return Core.NewHandle();
            }
        }

        public static int BASS_ChannelSetFX(int handle, BASSFXType type, int priority)
        {
            lock (Core.L)
            {
                if (Core.Get(handle) == null) return 0;
                // No effect is applied to the sound; the handle only keys the parameters stored by
                // BASS_FXSetParameters.
                int h = Core.NewHandle();
                fx[h] = null;
                Ok();
                return h;
            }
        }

        public static bool BASS_ChannelRemoveFX(int handle, int fxHandle)
        {
            lock (Core.L)
            {
                if (Core.Get(handle) == null) return false;
                if (!fx.Remove(fxHandle)) return Fail(BASSError.BASS_ERROR_HANDLE);
                Ok();
                return true;
            }
        }

        public static bool BASS_FXSetParameters(int handle, object par)
        {
            lock (Core.L)
            {
                if (!fx.ContainsKey(handle)) return Fail(BASSError.BASS_ERROR_HANDLE);
                fx[handle] = par;
                Ok();
                return true;
            }
        }

        public static bool BASS_FXGetParameters(int handle, object par)
        {
            lock (Core.L)
            {
                object have;
                if (!fx.TryGetValue(handle, out have)) return Fail(BASSError.BASS_ERROR_HANDLE);
                if (have != null && par != null && have.GetType() == par.GetType())
                    foreach (var f in par.GetType().GetFields()) f.SetValue(par, f.GetValue(have));
                Ok();
                return true;
            }
        }
    }

    public static class Utils
    {
        /// <summary>"MMSSF" gives "mm:ss.f" (minutes may pass 59), "HHMMSSF" gives "hh:mm:ss.f".</summary>
        public static string FixTimespan(double seconds, string format)
        {
            if (double.IsNaN(seconds) || seconds < 0) seconds = 0;
            long tenths = (long)Math.Floor(seconds * 10);
            long s = tenths / 10 % 60, f = tenths % 10;
            string inv(long v) => v.ToString("00", System.Globalization.CultureInfo.InvariantCulture);
            if (format.StartsWith("HH"))
                return inv(tenths / 36000) + ":" + inv(tenths / 600 % 60) + ":" + inv(s) + (format.EndsWith("F") ? "." + f : "");
            return inv(tenths / 600) + ":" + inv(s) + (format.EndsWith("F") ? "." + f : "");
        }

        public static int LowWord32(int number) { return number & 0xFFFF; }

        public static int HighWord32(int number) { return (number >> 16) & 0xFFFF; }

        public static int FFTFrequency2Index(int frequency, int length, int samplerate)
        {
            int i = (int)Math.Round((double)frequency * length / samplerate);
            return Math.Max(0, Math.Min(length / 2 - 1, i));
        }

        /// <summary>The strings of a block of NUL-terminated strings that ends with an empty one.</summary>
        public static string[] IntPtrToArrayNullTermAnsi(IntPtr pointer)
        {
            if (pointer == IntPtr.Zero) return null;
            var list = new List<string>();
            var cur = new List<byte>();
            for (int i = 0; ; i++)
            {
                byte b = Marshal.ReadByte(pointer, i);
                if (b != 0) { cur.Add(b); continue; }
                if (cur.Count == 0) break;
                list.Add(Encoding.Default.GetString(cur.ToArray()));
                cur.Clear();
            }
            return list.ToArray();
        }
    }

    /// <summary>A timer that ticks on the thread that created it (the UI thread), as the player needs.</summary>
    public class BASSTimer : IDisposable
    {
        readonly System.Windows.Forms.Timer timer;

        public event EventHandler Tick;

        public BASSTimer(int interval)
        {
            timer = new System.Windows.Forms.Timer { Interval = Math.Max(1, interval) };
            timer.Tick += (s, e) => { var t = Tick; if (t != null) t(this, e); };
        }

        public void Start() { timer.Start(); }

        public void Stop() { timer.Stop(); }

        public void Dispose() { timer.Dispose(); }
    }
}
