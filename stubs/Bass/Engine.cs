// Stand-in for BASS (the engine behind Un4seen.Bass.Bass and BassMix): a table of handles that
// are never reused, a clock that moves playing channels on, syncs and attribute slides, and the
// media facts read from real files (WAV header, else TagLibSharp). It decodes and plays nothing;
// levels and waveforms are read from PCM WAV samples only.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace Un4seen.Bass
{
    internal enum Kind { File, Mixer, Url, Record, Split }

    internal sealed class Sync
    {
        public int Handle;
        public BASSSync Type;
        public long Param;
        public SYNCPROC Proc;
        public IntPtr User;
    }

    internal sealed class Chan
    {
        public int Handle;
        public Kind Kind;
        public BASSFlag Flags;
        public BASSChannelType Type;
        public int Rate, Chans, Bps;
        public long Frames = -1;            // -1: no length (mixer, URL, recording, split)
        public Media Media;
        public string Path;
        public BASSActive State = BASSActive.BASS_ACTIVE_STOPPED;
        public bool Ended;
        public double Pos;                  // in sample frames
        public float Vol = 1f;
        public readonly Dictionary<BASSAttribute, float> Attr = new Dictionary<BASSAttribute, float>();
        public float SlideFrom, SlideTo;
        public double SlideT0, SlideMs;
        public bool Sliding, SlideStops;
        public readonly List<Sync> Syncs = new List<Sync>();
        public Chan Mixer;                  // the mixer this channel is a source of
        public BASSFlag MixFlags;
        public bool MixPaused;
        public readonly List<Chan> Sources = new List<Chan>();
        public UrlStream Url;
        public bool DownloadFired;
        public IntPtr TagMem;

        public bool Decode { get { return (Flags & BASSFlag.BASS_STREAM_DECODE) != 0; } }
        public long Bytes(double frames) { return (long)Math.Floor(frames) * Chans * Bps; }
    }

    internal static class Core
    {
        internal static readonly object L = new object();
        internal static readonly Dictionary<int, Chan> Chans = new Dictionary<int, Chan>();
        static int next = 0x10000;
        [ThreadStatic] static BASSError err;
        [ThreadStatic] static int threadDev;
        [ThreadStatic] static bool threadDevSet;
        internal static readonly bool[] Inited = new bool[2];
        internal static int LastInit = -1;
        internal static bool RecInited;
        internal static readonly Dictionary<BASSConfig, int> Config = new Dictionary<BASSConfig, int>
        {
            { BASSConfig.BASS_CONFIG_UPDATEPERIOD, 10 }, { BASSConfig.BASS_CONFIG_NET_TIMEOUT, 5000 },
        };
        static SynchronizationContext ui;
        static readonly Stopwatch clock = Stopwatch.StartNew();
        static double last;
        static Thread engine;

        internal static BASSError Err { get { return err; } set { err = value; } }
        internal static int NewHandle() { return Interlocked.Increment(ref next); }
        internal static double Now { get { return clock.Elapsed.TotalSeconds; } }

        internal static int CurDevice
        {
            get { return threadDevSet ? threadDev : LastInit; }
            set { threadDev = value; threadDevSet = true; }
        }

        /// <summary>Remembers the UI thread's context (the first one seen) so callbacks run there.</summary>
        internal static void CaptureUi()
        {
            var c = SynchronizationContext.Current;
            if (ui == null && c != null && c.GetType() != typeof(SynchronizationContext)) ui = c;
            if (engine == null)
            {
                lock (L)
                {
                    if (engine != null) return;
                    last = Now;
                    engine = new Thread(Run) { IsBackground = true, Name = "BASS stand-in clock" };
                    engine.Start();
                }
            }
        }

        /// <summary>Runs a callback on the UI thread when one is known, else on the caller.</summary>
        internal static void Post(Action a)
        {
            var c = ui;
            if (c != null)
            {
                try { c.Post(_ => a(), null); return; } catch (Exception) { }
            }
            a();
        }

        internal static Chan Get(int handle)
        {
            Chan c;
            if (!Chans.TryGetValue(handle, out c)) err = BASSError.BASS_ERROR_HANDLE;
            return c;
        }

        internal static Chan Add(Chan c)
        {
            c.Handle = NewHandle();
            if (c.Bps == 0) c.Bps = (c.Flags & BASSFlag.BASS_SAMPLE_FLOAT) != 0 ? 4 : 2;
            Chans[c.Handle] = c;
            err = BASSError.BASS_OK;
            return c;
        }

        /// <summary>A channel that goes to the output needs an initialized device other than "no sound".</summary>
        internal static bool DeviceOk(BASSFlag flags)
        {
            if ((flags & BASSFlag.BASS_STREAM_DECODE) != 0) return true;
            int d = CurDevice;
            if (d < 0 || !Inited[d]) { err = BASSError.BASS_ERROR_INIT; return false; }
            if (d == 0) { err = BASSError.BASS_ERROR_NOTAVAIL; return false; }
            return true;
        }

        internal static void Free(Chan c)
        {
            Chans.Remove(c.Handle);
            if (c.Mixer != null) c.Mixer.Sources.Remove(c);
            c.Mixer = null;
            foreach (var s in c.Sources.ToList())
            {
                s.Mixer = null;
                if ((s.MixFlags & BASSFlag.BASS_STREAM_AUTOFREE) != 0) Free(s);
            }
            c.Sources.Clear();
            if (c.Url != null) c.Url.Close();
            if (c.TagMem != IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(c.TagMem);
            c.TagMem = IntPtr.Zero;
        }

        internal static bool Advancing(Chan c)
        {
            if (c.Ended) return false;
            if (c.Mixer != null) return !c.MixPaused && Advancing(c.Mixer);
            if (c.Decode) return false;
            return c.State == BASSActive.BASS_ACTIVE_PLAYING;
        }

        internal static bool AutoFree(Chan c)
        {
            return (c.Flags & BASSFlag.BASS_STREAM_AUTOFREE) != 0
                || (c.Mixer != null && (c.MixFlags & BASSFlag.BASS_STREAM_AUTOFREE) != 0);
        }

        static void Fire(Chan c, BASSSync type, List<Action> fire)
        {
            foreach (var s in c.Syncs.Where(x => x.Type == type).ToList())
            {
                int ch = c.Handle;
                fire.Add(() => s.Proc(s.Handle, ch, 0, s.User));
            }
        }

        /// <summary>Stops a channel the way a volume slide to -1 does: no end sync.</summary>
        internal static void StopChannel(Chan c)
        {
            if (c.Decode || c.Mixer != null) c.Ended = true;
            else c.State = BASSActive.BASS_ACTIVE_STOPPED;
            if (AutoFree(c)) Free(c);
        }

        static void Run()
        {
            while (true)
            {
                int period;
                // A configured period below 5 ms, 0 included, still gives a tick every 5 ms in
                // this stub; in BASS, an update period of 0 turns automatic updating off.
                lock (L) { period = Math.Max(5, Config[BASSConfig.BASS_CONFIG_UPDATEPERIOD]); }
                Thread.Sleep(period);
                var fire = new List<Action>();
                lock (L) Tick(fire);
                // Sync procedures collected by Tick run on the captured UI context when there is
                // one, else on this clock thread; BASS itself calls sync procedures from its own
                // threads, not the UI thread.
                foreach (var a in fire) Post(a);
            }
        }

        static void Tick(List<Action> fire)
        {
            double now = Now, dt = now - last;
            last = now;
            foreach (var c in Chans.Values.ToList())
            {
                if (c.Sliding)
                {
                    double t = c.SlideMs <= 0 ? 1 : (now - c.SlideT0) * 1000.0 / c.SlideMs;
                    c.Vol = t >= 1 ? c.SlideTo : (float)(c.SlideFrom + (c.SlideTo - c.SlideFrom) * t);
                    if (t >= 1)
                    {
                        c.Sliding = false;
                        Fire(c, BASSSync.BASS_SYNC_SLIDE, fire);
                        if (c.SlideStops) { StopChannel(c); continue; }
                    }
                }
                if (Advancing(c))
                {
                    long before = c.Bytes(c.Pos);
                    c.Pos += dt * c.Rate;
                    bool end = c.Frames >= 0 && c.Pos >= c.Frames;
                    if (end) c.Pos = c.Frames;
                    long after = c.Bytes(c.Pos);
                    foreach (var s in c.Syncs.Where(x => x.Type == BASSSync.BASS_SYNC_POS).ToList())
                    {
                        if (before < s.Param && s.Param <= after)
                        {
                            int ch = c.Handle;
                            fire.Add(() => s.Proc(s.Handle, ch, 0, s.User));
                        }
                    }
                    if (end)
                    {
                        c.Ended = true;
                        if (!c.Decode) c.State = BASSActive.BASS_ACTIVE_STOPPED;
                        Fire(c, BASSSync.BASS_SYNC_END, fire);
                        if (AutoFree(c)) { Free(c); continue; }
                    }
                }
                if (c.Url != null)
                {
                    if (c.Url.TakeNewMeta()) Fire(c, BASSSync.BASS_SYNC_META, fire);
                    if (c.Url.Eof && !c.DownloadFired)
                    {
                        c.DownloadFired = true;
                        Fire(c, BASSSync.BASS_SYNC_DOWNLOAD, fire);
                    }
                }
            }
        }

        /// <summary>The peak (0..1) of each side: a file's PCM WAV samples over the last 20 ms, a mixer's
        /// playing sources times their volume; silence for what the stand-in cannot read.</summary>
        internal static void Level(Chan c, out float l, out float r)
        {
            l = r = 0;
            if (c.Kind == Kind.Mixer)
            {
                foreach (var s in c.Sources)
                {
                    if (!Advancing(s)) continue;
                    float sl, sr;
                    Level(s, out sl, out sr);
                    float v = s.Vol;
                    l += sl * v;
                    r += sr * v;
                }
                return;
            }
            var w = c.Media == null ? null : c.Media.Wav;
            if (w == null) return;                 // a format the stand-in cannot read: silence
            int n = Math.Max(1, w.Rate / 50);      // the last 20 ms
            long from = Math.Max(0, (long)c.Pos - n);
            w.Peak(from, n, out l, out r);
        }

        /// <summary>Right in the high word, left in the low word, 0..32768 each, as BASS packs levels.</summary>
        internal static int Pack(float l, float r)
        {
            int li = (int)Math.Min(32768, Math.Round(l * 32768));
            int ri = (int)Math.Min(32768, Math.Round(r * 32768));
            return (ri << 16) | li;
        }
    }

    /// <summary>What the stand-in knows of a real audio file: format and length.</summary>
    internal sealed class Media
    {
        public int Rate, Chans;
        public long Frames;
        public WavFile Wav;
        public BASSChannelType Type;

        static readonly Dictionary<string, Tuple<DateTime, long, Media>> cache = new Dictionary<string, Tuple<DateTime, long, Media>>();

        public static Media Open(string path, out BASSError error)
        {
            error = BASSError.BASS_OK;
            FileInfo fi;
            try { fi = new FileInfo(path); } catch (Exception) { error = BASSError.BASS_ERROR_FILEOPEN; return null; }
            if (!fi.Exists) { error = BASSError.BASS_ERROR_FILEOPEN; return null; }
            lock (cache)
            {
                Tuple<DateTime, long, Media> hit;
                if (cache.TryGetValue(fi.FullName, out hit) && hit.Item1 == fi.LastWriteTimeUtc && hit.Item2 == fi.Length)
                    return hit.Item3;
            }
            var m = new Media();
            try
            {
                m.Wav = WavFile.Read(fi.FullName);
                if (m.Wav != null)
                {
                    m.Rate = m.Wav.Rate; m.Chans = m.Wav.Chans; m.Frames = m.Wav.Frames;
                    m.Type = BASSChannelType.BASS_CTYPE_STREAM_WAV;
                }
                else
                {
                    using (var f = TagLib.File.Create(fi.FullName))
                    {
                        var p = f.Properties;
                        if (p == null || (p.MediaTypes & TagLib.MediaTypes.Audio) == 0 || p.AudioSampleRate <= 0 || p.Duration <= TimeSpan.Zero)
                        {
                            error = BASSError.BASS_ERROR_FILEFORM;
                            return null;
                        }
                        m.Rate = p.AudioSampleRate;
                        m.Chans = p.AudioChannels > 0 ? p.AudioChannels : 2;
                        m.Frames = (long)Math.Round(p.Duration.TotalSeconds * m.Rate);
                    }
                    string ext = Path.GetExtension(fi.Name).ToLowerInvariant();
                    m.Type = ext == ".mp3" ? BASSChannelType.BASS_CTYPE_STREAM_MP3
                           : ext == ".ogg" ? BASSChannelType.BASS_CTYPE_STREAM_OGG
                           : ext == ".wma" ? BASSChannelType.BASS_CTYPE_STREAM_WMA
                           : BASSChannelType.BASS_CTYPE_STREAM;
                }
            }
            catch (IOException) { error = BASSError.BASS_ERROR_FILEOPEN; return null; }
            catch (UnauthorizedAccessException) { error = BASSError.BASS_ERROR_FILEOPEN; return null; }
            catch (Exception) { error = BASSError.BASS_ERROR_FILEFORM; return null; }
            lock (cache) cache[fi.FullName] = Tuple.Create(fi.LastWriteTimeUtc, fi.Length, m);
            return m;
        }
    }

    /// <summary>A RIFF WAVE file with PCM (8/16/24/32-bit) or IEEE float samples.</summary>
    internal sealed class WavFile
    {
        public string Path;
        public int Format, Chans, Rate, Bits, Block;
        public long DataOff, Frames;

        public static WavFile Read(string path)
        {
            using (var fs = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (var br = new BinaryReader(fs))
            {
                if (fs.Length < 12 || Id(br) != "RIFF") return null;
                br.ReadInt32();
                if (Id(br) != "WAVE") return null;
                var w = new WavFile { Path = path };
                while (fs.Position + 8 <= fs.Length)
                {
                    string id = Id(br);
                    long size = br.ReadUInt32();
                    long start = fs.Position;
                    if (id == "fmt ")
                    {
                        w.Format = br.ReadUInt16(); w.Chans = br.ReadUInt16(); w.Rate = br.ReadInt32();
                        br.ReadInt32(); w.Block = br.ReadUInt16(); w.Bits = br.ReadUInt16();
                        if (w.Format == 0xFFFE && size >= 40) { br.ReadBytes(8); w.Format = br.ReadUInt16(); }
                    }
                    else if (id == "data")
                    {
                        w.DataOff = start;
                        long len = Math.Min(size, fs.Length - start);
                        if (w.Block <= 0) return null;
                        w.Frames = len / w.Block;
                        break;
                    }
                    fs.Position = start + size + (size & 1);
                }
                bool pcm = w.Format == 1 && (w.Bits == 8 || w.Bits == 16 || w.Bits == 24 || w.Bits == 32);
                bool flt = w.Format == 3 && (w.Bits == 32 || w.Bits == 64);
                if (w.DataOff == 0 || w.Chans <= 0 || w.Rate <= 0 || !(pcm || flt)) return null;
                return w;
            }
        }

        static string Id(BinaryReader br) { return System.Text.Encoding.ASCII.GetString(br.ReadBytes(4)); }

        float Sample(byte[] b, int o)
        {
            switch (Bits)
            {
                case 8: return (b[o] - 128) / 128f;
                case 16: return BitConverter.ToInt16(b, o) / 32768f;
                case 24: return (b[o] | b[o + 1] << 8 | (sbyte)b[o + 2] << 16) / 8388608f;
                case 32: return Format == 3 ? BitConverter.ToSingle(b, o) : BitConverter.ToInt32(b, o) / 2147483648f;
                default: return (float)BitConverter.ToDouble(b, o);
            }
        }

        void PeakOf(byte[] buf, int frames, out float l, out float r)
        {
            l = r = 0;
            int bytes = Bits / 8;
            for (int i = 0; i < frames; i++)
            {
                int o = i * Block;
                float a = Math.Abs(Sample(buf, o));
                float b = Chans > 1 ? Math.Abs(Sample(buf, o + bytes)) : a;
                if (a > l) l = a;
                if (b > r) r = b;
            }
            l = Math.Min(1f, l); r = Math.Min(1f, r);
        }

        /// <summary>The peak of each side over count frames from frame from.</summary>
        public void Peak(long from, int count, out float l, out float r)
        {
            l = r = 0;
            if (from >= Frames) return;
            count = (int)Math.Min(count, Frames - from);
            var buf = new byte[count * Block];
            using (var fs = new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                fs.Position = DataOff + from * Block;
                int got = ReadFull(fs, buf);
                PeakOf(buf, got / Block, out l, out r);
            }
        }

        /// <summary>The peaks of consecutive blocks of the given number of frames, over the whole file.</summary>
        public void Blocks(int framesPerBlock, List<float> ls, List<float> rs)
        {
            var buf = new byte[framesPerBlock * Block];
            using (var fs = new FileStream(Path, FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1 << 16))
            {
                fs.Position = DataOff;
                for (long f = 0; f < Frames; f += framesPerBlock)
                {
                    int n = (int)Math.Min(framesPerBlock, Frames - f);
                    int got = ReadFull(fs, buf, n * Block);
                    float l, r;
                    PeakOf(buf, got / Block, out l, out r);
                    ls.Add(l); rs.Add(r);
                    if (got < n * Block) break;
                }
            }
        }

        static int ReadFull(Stream s, byte[] buf, int len = -1)
        {
            if (len < 0) len = buf.Length;
            int got = 0, n;
            while (got < len && (n = s.Read(buf, got, len - got)) > 0) got += n;
            return got;
        }
    }
}
