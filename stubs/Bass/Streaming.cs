// Stand-in for BASS (Un4seen.Bass.Misc encoders and streaming: EncoderLAME, EncoderOGG,
// EncoderWinampAACplus, SHOUTcast, ICEcast, BroadCast): a real source connection to the Icecast or
// SHOUTcast server, titles and listener counts through the server's admin calls, and as audio the
// stand-in's silent output, framed for the mount's content type (MP3, Ogg Opus or ADTS AAC frames).
// The external encoder programs are looked for as the program expects, but not run.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace Un4seen.Bass.Misc
{
    public interface IBaseEncoder
    {
        int EncoderHandle { get; }
        bool Stop();
    }

    internal interface IHasCore { EncCore Core { get; } }

    /// <summary>What the three encoders share: the source channel, the handle and the silent frames.</summary>
    internal sealed class EncCore
    {
        static readonly Dictionary<int, ICastServer> servers = new Dictionary<int, ICastServer>();
        readonly string[] exes;
        public int Channel, Handle;
        public string Directory = "";
        public Func<Silence> Make;

        public EncCore(int channel, params string[] exes) { Channel = channel; this.exes = exes; }

        public bool Exists { get { return exes.Any(e => File.Exists(Path.Combine(Directory ?? "", e))); } }

        public static ICastServer ServerOf(int handle)
        {
            lock (servers) { ICastServer s; return handle != 0 && servers.TryGetValue(handle, out s) ? s : null; }
        }

        public bool Start(ICastServer server)
        {
            lock (Un4seen.Bass.Core.L) { if (Un4seen.Bass.Core.Get(Channel) == null) return false; }
            if (Handle == 0) Handle = Un4seen.Bass.Core.NewHandle();
            lock (servers) servers[Handle] = server;
            return true;
        }

        public bool Stop()
        {
            if (Handle == 0) return false;
            lock (servers) servers.Remove(Handle);
            Handle = 0;
            return true;
        }
    }

    /// <summary>Silent audio in one format: a stream header and frames of a fixed number of samples.</summary>
    internal sealed class Silence
    {
        public string ContentType;
        public int Rate, Samples, Kbps;
        public Func<byte[]> Head = () => new byte[0];
        public Func<long, byte[]> Frame;

        public static Silence Mp3(int kbps, int rate, bool mono)
        {
            int[] brs = { 0, 32, 40, 48, 56, 64, 80, 96, 112, 128, 160, 192, 224, 256, 320 };
            int[] srs = { 44100, 48000, 32000 };
            int bi = Array.IndexOf(brs, kbps), si = Array.IndexOf(srs, rate);
            if (bi <= 0) { bi = 9; kbps = 128; }
            if (si < 0) { si = 0; rate = 44100; }
            // An MPEG-1 layer III frame whose side information is all zero decodes to silence.
            var f = new byte[144000 * kbps / rate];
            f[0] = 0xFF; f[1] = 0xFB; f[2] = (byte)(bi << 4 | si << 2); f[3] = (byte)(mono ? 0xC0 : 0x00);
            return new Silence { ContentType = "audio/mpeg", Rate = rate, Samples = 1152, Kbps = kbps, Frame = _ => f };
        }

        public static Silence Aac(int kbps)
        {
            // ADTS header (AAC-LC, 44100 Hz, mono, 11 bytes) and a silent single-channel element.
            var f = new byte[] { 0xFF, 0xF1, 0x50, 0x40, 0x01, 0x7F, 0xFC, 0x01, 0x40, 0x20, 0x07 };
            return new Silence { ContentType = "audio/aacp", Rate = 44100, Samples = 1024, Kbps = kbps, Frame = _ => f };
        }

        /// <summary>Ogg Opus: head and tags pages, then pages of ten 20 ms packets that carry no sound.</summary>
        public static Silence Ogg(int kbps)
        {
            int serial = new Random().Next();
            var head = new MemoryStream();
            var w = new BinaryWriter(head);
            w.Write(Encoding.ASCII.GetBytes("OpusHead")); w.Write((byte)1); w.Write((byte)2); w.Write((ushort)312);
            w.Write(44100); w.Write((short)0); w.Write((byte)0);
            var tags = new MemoryStream();
            var t = new BinaryWriter(tags);
            var vendor = Encoding.ASCII.GetBytes("BASS stand-in");
            t.Write(Encoding.ASCII.GetBytes("OpusTags")); t.Write(vendor.Length); t.Write(vendor); t.Write(0);
            return new Silence
            {
                ContentType = "application/ogg", Rate = 48000, Samples = 9600, Kbps = kbps,
                Head = () => Page(2, 0, serial, 0, new[] { head.ToArray() }).Concat(Page(0, 0, serial, 1, new[] { tags.ToArray() })).ToArray(),
                Frame = n => Page(0, 312 + (n + 1) * 9600, serial, (int)n + 2, Enumerable.Repeat(new byte[] { 0xFC }, 10).ToArray()),
            };
        }

        static uint[] crc;

        static byte[] Page(byte type, long granule, int serial, int seq, byte[][] packets)
        {
            if (crc == null)
            {
                var c = new uint[256];
                for (uint i = 0; i < 256; i++)
                {
                    uint r = i << 24;
                    for (int k = 0; k < 8; k++) r = (r & 0x80000000) != 0 ? (r << 1) ^ 0x04C11DB7 : r << 1;
                    c[i] = r;
                }
                crc = c;
            }
            var segs = new List<byte>();
            foreach (var p in packets)
            {
                int len = p.Length;
                while (len >= 255) { segs.Add(255); len -= 255; }
                segs.Add((byte)len);
            }
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("OggS")); w.Write((byte)0); w.Write(type); w.Write(granule);
            w.Write(serial); w.Write(seq); w.Write(0); w.Write((byte)segs.Count); w.Write(segs.ToArray());
            foreach (var p in packets) w.Write(p);
            var page = ms.ToArray();
            uint sum = 0;
            foreach (var b in page) sum = (sum << 8) ^ crc[((sum >> 24) & 0xFF) ^ b];
            BitConverter.GetBytes(sum).CopyTo(page, 22);
            return page;
        }
    }

    public class EncoderLAME : IBaseEncoder, IDisposable, IHasCore
    {
        public enum LAMEMode { Default, Stereo, JointStereo, ForcedJointStereo, DualMono, Mono }
        public enum LAMEQuality { Q0, Q1, Q2, Q3, Q4, Q5, Q6, Q7, Q8, Q9, None, Speed, Quality }

        readonly EncCore core;
        EncCore IHasCore.Core { get { return core; } }

        public EncoderLAME(int channel)
        {
            core = new EncCore(channel, "lame.exe", "lame");
            // Only the bitrate, target rate and mono mode shape the frames; LAME_Quality is never
            // read. A bitrate or rate outside the MPEG-1 layer III tables in Silence.Mp3 falls
            // back to 128 kbps or 44100 Hz, where LAME would encode it (22050 Hz as MPEG-2, for
            // example).
            core.Make = () => Silence.Mp3(LAME_Bitrate, LAME_TargetSampleRate > 0 ? LAME_TargetSampleRate : 44100, LAME_Mode == LAMEMode.Mono);
        }

        public string EncoderDirectory { get { return core.Directory; } set { core.Directory = value; } }
        public bool EncoderExists { get { return core.Exists; } }
        public int EncoderHandle { get { return core.Handle; } }
        /// <summary>
        /// InputFile, OutputFile and UseAsyncQueue are stored but never read in this stub, since no
        /// encoder process runs; in BASS.NET they shape how the external encoder is fed and where
        /// its output goes.
        /// </summary>
        public string InputFile { get; set; }
        public string OutputFile { get; set; }
        public bool UseAsyncQueue { get; set; }
        public int LAME_Bitrate { get; set; } = 128;
        public LAMEMode LAME_Mode { get; set; }
        public int LAME_TargetSampleRate { get; set; }
        public LAMEQuality LAME_Quality { get; set; } = LAMEQuality.Quality;
        public bool Stop() { return core.Stop(); }
        public void Dispose() { core.Stop(); }
    }

    public class EncoderOGG : IBaseEncoder, IDisposable, IHasCore
    {
        readonly EncCore core;
        EncCore IHasCore.Core { get { return core; } }

        public EncoderOGG(int channel)
        {
            core = new EncCore(channel, "oggenc2.exe", "oggenc.exe", "oggenc");
            // The frames sent are Ogg Opus, not the Ogg Vorbis that oggenc makes. Only OGG_Bitrate
            // is used, and only in the server's bitrate header; the quality, managed-bitrate,
            // minimum, maximum and custom options are never read.
            core.Make = () => Silence.Ogg(OGG_Bitrate);
        }

        public string EncoderDirectory { get { return core.Directory; } set { core.Directory = value; } }
        public bool EncoderExists { get { return core.Exists; } }
        public int EncoderHandle { get { return core.Handle; } }
        public string InputFile { get; set; }
        public string OutputFile { get; set; }
        public bool UseAsyncQueue { get; set; }
        public bool OGG_UseQualityMode { get; set; }
        public bool OGG_UseManagedBitrate { get; set; }
        public int OGG_Bitrate { get; set; } = 128;
        public int OGG_MinBitrate { get; set; }
        public int OGG_MaxBitrate { get; set; }
        public string OGG_CustomOptions { get; set; }
        public bool Stop() { return core.Stop(); }
        public void Dispose() { core.Stop(); }
    }

    public class EncoderWinampAACplus : IBaseEncoder, IDisposable, IHasCore
    {
        readonly EncCore core;
        EncCore IHasCore.Core { get { return core; } }

        public EncoderWinampAACplus(int channel)
        {
            core = new EncCore(channel, "enc_aacPlus.exe");
            // The frames are always the fixed 44100 Hz mono ADTS frame; AACPlus_HE,
            // AACPlus_EnableParametricStereo, AACPlus_High and AACPlus_UseMp4Output are never
            // read, and AACPlus_Bitrate only reaches the server's bitrate header.
            core.Make = () => Silence.Aac(AACPlus_Bitrate);
        }

        public string EncoderDirectory { get { return core.Directory; } set { core.Directory = value; } }
        public bool EncoderExists { get { return core.Exists; } }
        public int EncoderHandle { get { return core.Handle; } }
        public string InputFile { get; set; }
        public string OutputFile { get; set; }
        public bool UseAsyncQueue { get; set; }
        public int AACPlus_Bitrate { get; set; } = 64;
        public bool AACPlus_HE { get; set; }
        public bool AACPlus_EnableParametricStereo { get; set; }
        public bool AACPlus_High { get; set; }
        public bool AACPlus_UseMp4Output { get; set; }
        public bool Stop() { return core.Stop(); }
        public void Dispose() { core.Stop(); }
    }

    public interface IStreamingServer
    {
        IBaseEncoder Encoder { get; }
        string SongTitle { get; set; }
        string SongUrl { get; set; }
        bool Disconnect();
    }

    /// <summary>What BroadCast needs from a server: a source connection, titles and listeners.</summary>
    internal interface ICastServer
    {
        bool Connect(string contentType, int kbps, out string answer);
        Stream Output { get; }
        bool Connected { get; }
        void Close();
        bool SendTitle(string song, string url);
        int Listeners(string password);
    }

    /// <summary>The socket of a source connection and the small HTTP calls to the server's admin pages.</summary>
    internal sealed class Link
    {
        TcpClient tcp;
        public NetworkStream Stream;
        public bool Connected { get { var t = tcp; return t != null && t.Connected; } }

        public bool Open(string host, int port, string request, Func<Link, string, bool> accepted, out string answer)
        {
            Close();
            try
            {
                tcp = new TcpClient();
                var ar = tcp.BeginConnect(host, port, null, null);
                if (!ar.AsyncWaitHandle.WaitOne(5000)) throw new IOException("timeout connecting to " + host + ":" + port);
                tcp.EndConnect(ar);
                Stream = tcp.GetStream();
                Stream.ReadTimeout = 5000;
                Stream.WriteTimeout = 5000;
                Write(request);
                answer = ReadLine() ?? "no answer";
                if (accepted(this, answer)) return true;
            }
            catch (Exception ex) { answer = ex.Message; }
            Close();
            return false;
        }

        public void Write(string s)
        {
            var b = Encoding.UTF8.GetBytes(s);
            Stream.Write(b, 0, b.Length);
        }

        public string ReadLine()
        {
            var sb = new StringBuilder();
            int b;
            while ((b = Stream.ReadByte()) >= 0 && b != '\n') sb.Append((char)b);
            return b < 0 && sb.Length == 0 ? null : sb.ToString().TrimEnd('\r');
        }

        public void Close()
        {
            try { if (tcp != null) tcp.Close(); } catch (Exception) { }
            tcp = null;
            Stream = null;
        }

        /// <summary>A GET to the server's admin pages; the body, or null when the server refuses.</summary>
        public static string Get(string url, string user, string password, string agent)
        {
            try
            {
                var req = (HttpWebRequest)WebRequest.Create(url);
                req.Proxy = null;
                req.Timeout = 5000;
                req.UserAgent = agent;
                if (user != null)
                    req.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(user + ":" + password));
                using (var resp = (HttpWebResponse)req.GetResponse())
                using (var r = new StreamReader(resp.GetResponseStream()))
                    return r.ReadToEnd();
            }
            catch (Exception) { return null; }
        }

        public static int Count(string body, string element)
        {
            if (body == null) return -1;
            var m = Regex.Match(body, "<" + element + ">\\s*(\\d+)\\s*</" + element + ">", RegexOptions.IgnoreCase);
            return m.Success ? int.Parse(m.Groups[1].Value) : -1;
        }
    }

    public class SHOUTcast : IStreamingServer, ICastServer
    {
        readonly Link link = new Link();

        /// <summary>
        /// useBASS is ignored: this stub always opens its own TCP source connection through Link,
        /// whereas in BASS.NET the flag chooses between the BASSenc add-on's casting functions and
        /// the class's own connection.
        /// </summary>
        public SHOUTcast(IBaseEncoder encoder, bool useBASS) { Encoder = encoder; }

        public IBaseEncoder Encoder { get; private set; }
        public string SongTitle { get; set; }
        public string SongUrl { get; set; }
        public string ServerAddress { get; set; } = "localhost";
        public int ServerPort { get; set; } = 8000;
        public string Password { get; set; } = "";
        public string Username { get; set; } = "";
        public bool PublicFlag { get; set; }
        public string Genre { get; set; } = "";
        public string StationName { get; set; } = "";
        public string Url { get; set; } = "";
        public string Aim { get; set; } = "";
        public string Icq { get; set; } = "";
        public string Irc { get; set; } = "";
        /// <summary>
        /// Setting UseSHOUTcastv2 makes Connect fail here, where BASS.NET would connect with the v2
        /// protocol; SID, v2SendSongTitleOnly and Username are never read.
        /// </summary>
        public bool UseSHOUTcastv2 { get; set; }
        public string SID { get; set; } = "1";
        public bool v2SendSongTitleOnly { get; set; }

        public bool Disconnect() { link.Close(); return true; }

        Stream ICastServer.Output { get { return link.Stream; } }
        bool ICastServer.Connected { get { return link.Connected; } }
        void ICastServer.Close() { link.Close(); }

        /// <summary>SHOUTcast v1: the password on the source port (base port + 1), then the stream headers.</summary>
        bool ICastServer.Connect(string contentType, int kbps, out string answer)
        {
            if (UseSHOUTcastv2) { answer = "SHOUTcast v2 is not supported by the BASS stand-in"; return false; }
            string headers = "icy-name:" + StationName + "\r\nicy-genre:" + Genre + "\r\nicy-url:" + Url +
                             "\r\nicy-pub:" + (PublicFlag ? 1 : 0) + "\r\nicy-br:" + kbps + "\r\nicy-irc:" + Irc +
                             "\r\nicy-icq:" + Icq + "\r\nicy-aim:" + Aim + "\r\ncontent-type:" + contentType + "\r\n\r\n";
            return link.Open(ServerAddress, ServerPort + 1, Password + "\r\n", (l, a) =>
            {
                if (!a.StartsWith("OK")) return false;
                string line;
                while (l.Stream.DataAvailable && !string.IsNullOrEmpty(line = l.ReadLine())) { }
                l.Write(headers);
                return true;
            }, out answer);
        }

        bool ICastServer.SendTitle(string song, string url)
        {
            string u = "http://" + ServerAddress + ":" + ServerPort + "/admin.cgi?pass=" + Uri.EscapeDataString(Password ?? "") +
                       "&mode=updinfo&song=" + Uri.EscapeDataString(song ?? "") + "&url=" + Uri.EscapeDataString(url ?? "");
            return Link.Get(u, null, null, "Mozilla/5.0 (BASS stand-in)") != null;
        }

        int ICastServer.Listeners(string password)
        {
            string u = "http://" + ServerAddress + ":" + ServerPort + "/admin.cgi?pass=" + Uri.EscapeDataString(password ?? "") + "&mode=viewxml";
            return Link.Count(Link.Get(u, null, null, "Mozilla/5.0 (BASS stand-in)"), "CURRENTLISTENERS");
        }
    }

    public class ICEcast : IStreamingServer, ICastServer
    {
        readonly Link link = new Link();

        /// <summary>
        /// As with SHOUTcast, useBASS is ignored and the connection is always this class's own
        /// socket.
        /// </summary>
        public ICEcast(IBaseEncoder encoder, bool useBASS) { Encoder = encoder; }

        public IBaseEncoder Encoder { get; private set; }
        public string SongTitle { get; set; }
        public string SongUrl { get; set; }
        public string ServerAddress { get; set; } = "localhost";
        public int ServerPort { get; set; } = 8000;
        public string MountPoint { get; set; } = "/stream";
        public string Username { get; set; } = "source";
        public string Password { get; set; } = "";
        public string AdminUsername { get; set; } = "admin";
        public bool PublicFlag { get; set; }
        public string StreamGenre { get; set; } = "";
        public string StreamName { get; set; } = "";
        public string StreamDescription { get; set; } = "";
        public string StreamUrl { get; set; } = "";

        public bool Disconnect() { link.Close(); return true; }

        Stream ICastServer.Output { get { return link.Stream; } }
        bool ICastServer.Connected { get { return link.Connected; } }
        void ICastServer.Close() { link.Close(); }

        string Base { get { return "http://" + ServerAddress + ":" + ServerPort; } }

        bool ICastServer.Connect(string contentType, int kbps, out string answer)
        {
            string auth = Convert.ToBase64String(Encoding.UTF8.GetBytes(Username + ":" + Password));
            string req = "SOURCE " + MountPoint + " HTTP/1.0\r\nAuthorization: Basic " + auth +
                         "\r\nUser-Agent: BASS stand-in\r\nContent-Type: " + contentType + "\r\nice-name: " + StreamName +
                         "\r\nice-genre: " + StreamGenre + "\r\nice-description: " + StreamDescription + "\r\nice-url: " + StreamUrl +
                         "\r\nice-public: " + (PublicFlag ? 1 : 0) + "\r\nice-bitrate: " + kbps + "\r\n\r\n";
            return link.Open(ServerAddress, ServerPort, req, (l, a) =>
            {
                if (!Regex.IsMatch(a, "^HTTP/1\\.[01] 200")) return false;
                string line;
                while (!string.IsNullOrEmpty(line = l.ReadLine())) { }
                return true;
            }, out answer);
        }

        bool ICastServer.SendTitle(string song, string url)
        {
            string u = Base + "/admin/metadata?mount=" + Uri.EscapeDataString(MountPoint) + "&mode=updinfo&song=" + Uri.EscapeDataString(song ?? "");
            if (!string.IsNullOrEmpty(url)) u += "&url=" + Uri.EscapeDataString(url);
            string body = Link.Get(u, Username, Password, "BASS stand-in");
            return body != null && !body.Contains("<return>0</return>");
        }

        int ICastServer.Listeners(string password)
        {
            string u = Base + "/admin/listclients?mount=" + Uri.EscapeDataString(MountPoint);
            return Link.Count(Link.Get(u, AdminUsername, password, "BASS stand-in"), "Listeners");
        }
    }

    public enum BroadCastEventType
    {
        Connected = 0, Disconnected = 1, ConnectionLost = 3, ConnectionError = 4,
        ReconnectTry = 5, UnsuccessfulReconnect = 6, EncoderStarted = 7, EncoderStartError = 8,
        SongTitleUpdated = 15, SongTitleUpdateError = 16, Reconnected = 17,
    }

    public class BroadCastEventArgs : EventArgs
    {
        public BroadCastEventArgs(BroadCastEventType type, object data) { EventType = type; Data = data; }
        public BroadCastEventType EventType { get; private set; }
        public object Data { get; private set; }
    }

    public delegate void BroadCastEventHandler(object sender, BroadCastEventArgs e);

    /// <summary>Starts the encoder, connects to the server and sends the silent frames in real time;
    /// reconnects when asked to. Notifications arrive on the UI thread.</summary>
    public class BroadCast
    {
        readonly ICastServer cast;
        readonly EncCore enc;
        DateTime? connectedAt;
        Thread pump;
        volatile bool running;

        public BroadCast(IStreamingServer server)
        {
            Server = server;
            cast = (ICastServer)server;
            enc = ((IHasCore)server.Encoder).Core;
            ReconnectTimeout = 5;
            Un4seen.Bass.Core.CaptureUi();
        }

        public IStreamingServer Server { get; private set; }
        public bool AutoReconnect { get; set; }
        public int ReconnectTimeout { get; set; }
        public event BroadCastEventHandler Notification;
        public bool IsStarted { get { return enc.Handle != 0; } }
        public bool IsConnected { get { return cast.Connected; } }

        public TimeSpan TotalConnectionTime
        {
            get { var t = connectedAt; return t.HasValue && IsConnected ? DateTime.Now - t.Value : TimeSpan.Zero; }
        }

        void Notify(BroadCastEventType type, object data)
        {
            var n = Notification;
            if (n != null) Un4seen.Bass.Core.Post(() => n(this, new BroadCastEventArgs(type, data)));
        }

        public bool AutoConnect()
        {
            if (!enc.Start(cast)) { Notify(BroadCastEventType.EncoderStartError, enc.Channel); return false; }
            Notify(BroadCastEventType.EncoderStarted, enc.Handle);
            Silence s = enc.Make();
            bool ok = Connect(s);
            if ((ok || AutoReconnect) && pump == null)
            {
                running = true;
                pump = new Thread(() => Pump(s)) { IsBackground = true, Name = "BASS stand-in broadcast" };
                pump.Start();
            }
            return ok;
        }

        bool Connect(Silence s)
        {
            string answer;
            if (!cast.Connect(s.ContentType, s.Kbps, out answer))
            {
                Notify(BroadCastEventType.ConnectionError, answer);
                return false;
            }
            connectedAt = DateTime.Now;
            Notify(BroadCastEventType.Connected, answer);
            return true;
        }

        void Pump(Silence s)
        {
            var clock = Stopwatch.StartNew();
            long frames = 0, sent = 0;
            bool head = true;
            DateTime lastTry = DateTime.Now;
            while (running)
            {
                var output = cast.Output;
                if (cast.Connected && output != null && enc.Handle != 0)
                {
                    try
                    {
                        var ms = new MemoryStream();
                        if (head) { var h = s.Head(); ms.Write(h, 0, h.Length); head = false; }
                        double due = (clock.Elapsed.TotalSeconds + 0.5) * s.Rate;
                        while (sent < due) { var f = s.Frame(frames++); ms.Write(f, 0, f.Length); sent += s.Samples; }
                        if (ms.Length > 0) output.Write(ms.GetBuffer(), 0, (int)ms.Length);
                    }
                    catch (Exception)
                    {
                        cast.Close();
                        Notify(BroadCastEventType.ConnectionLost, null);
                        lastTry = DateTime.Now;
                    }
                }
                else if (AutoReconnect && enc.Handle != 0 && (DateTime.Now - lastTry).TotalSeconds >= Math.Max(1, ReconnectTimeout))
                {
                    lastTry = DateTime.Now;
                    Notify(BroadCastEventType.ReconnectTry, null);
                    string answer;
                    if (cast.Connect(s.ContentType, s.Kbps, out answer))
                    {
                        connectedAt = DateTime.Now;
                        clock.Restart(); frames = 0; sent = 0; head = true;
                        Notify(BroadCastEventType.Reconnected, answer);
                    }
                    else Notify(BroadCastEventType.UnsuccessfulReconnect, answer);
                }
                else if (!AutoReconnect && !cast.Connected) break;
                Thread.Sleep(100);
            }
            pump = null;
        }

        public bool Disconnect()
        {
            running = false;
            cast.Close();
            enc.Stop();
            Notify(BroadCastEventType.Disconnected, null);
            return true;
        }

        public bool UpdateTitle(string song, string url)
        {
            Server.SongTitle = song;
            Server.SongUrl = url;
            bool ok = IsConnected && cast.SendTitle(song, url);
            Notify(ok ? BroadCastEventType.SongTitleUpdated : BroadCastEventType.SongTitleUpdateError, song);
            return ok;
        }

        public int GetListeners(string password)
        {
            return IsConnected ? cast.Listeners(password) : -1;
        }
    }
}
