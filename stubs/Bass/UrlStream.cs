// Stand-in for BASS (internet streams of BASS_StreamCreateURL): a real HTTP connection to the
// URL that asks for icy metadata, keeps the response headers and the latest stream title, and
// notes when the server closes. The audio it receives is not decoded.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Security;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace Un4seen.Bass
{
    internal sealed class UrlStream
    {
        public readonly List<string> Headers = new List<string>();
        public string ContentType = "";
        /// <summary>
        /// Rate and Chans come only from the icy-sr and ice-audio-info headers here, and stay at
        /// 44100 Hz and 2 channels when those headers are absent, whereas BASS takes a stream's
        /// sample format from decoding its audio data.
        /// </summary>
        public int Rate = 44100, Chans = 2;
        public long ContentLength = -1;
        public long Downloaded;
        public volatile bool Eof;
        string meta;
        bool newMeta;
        int metaInt;
        TcpClient tcp;
        Stream stream;
        volatile bool closed;
        DOWNLOADPROC proc;
        IntPtr user;

        public string Meta { get { lock (this) return meta; } }

        public bool TakeNewMeta()
        {
            lock (this) { bool n = newMeta; newMeta = false; return n; }
        }

        public static UrlStream Open(string url, int timeoutMs, DOWNLOADPROC proc, IntPtr user, out BASSError error)
        {
            for (int hop = 0; hop < 5; hop++)
            {
                Uri u;
                if (!Uri.TryCreate(url, UriKind.Absolute, out u) || (u.Scheme != "http" && u.Scheme != "https"))
                {
                    error = BASSError.BASS_ERROR_ILLPARAM;
                    return null;
                }
                var s = new UrlStream { proc = proc, user = user, tcp = new TcpClient() };
                try
                {
                    var ar = s.tcp.BeginConnect(u.Host, u.Port, null, null);
                    if (!ar.AsyncWaitHandle.WaitOne(timeoutMs))
                    {
                        s.tcp.Close();
                        error = BASSError.BASS_ERROR_TIMEOUT;
                        return null;
                    }
                    s.tcp.EndConnect(ar);
                    s.stream = s.tcp.GetStream();
                    if (u.Scheme == "https")
                    {
                        var ssl = new SslStream(s.stream);
                        ssl.AuthenticateAsClient(u.Host);
                        s.stream = ssl;
                    }
                    s.stream.ReadTimeout = timeoutMs;
                    string req = "GET " + u.PathAndQuery + " HTTP/1.0\r\nHost: " + u.Authority +
                                 "\r\nUser-Agent: BASS/2.4\r\nAccept: */*\r\nIcy-MetaData: 1\r\nConnection: close\r\n\r\n";
                    var b = Encoding.ASCII.GetBytes(req);
                    s.stream.Write(b, 0, b.Length);
                    string status = s.ReadLine();
                    if (status == null) { s.Close(); error = BASSError.BASS_ERROR_FILEOPEN; return null; }
                    s.Headers.Add(status);
                    string line, location = null;
                    while (!string.IsNullOrEmpty(line = s.ReadLine()))
                    {
                        s.Headers.Add(line);
                        int c = line.IndexOf(':');
                        if (c < 0) continue;
                        string k = line.Substring(0, c).Trim().ToLowerInvariant(), v = line.Substring(c + 1).Trim();
                        if (k == "icy-metaint") int.TryParse(v, out s.metaInt);
                        else if (k == "content-type") s.ContentType = v.ToLowerInvariant();
                        else if (k == "content-length") long.TryParse(v, out s.ContentLength);
                        else if (k == "location") location = v;
                        else if (k == "icy-sr") int.TryParse(v, out s.Rate);
                        else if (k == "ice-audio-info") s.AudioInfo(v);
                    }
                    string[] parts = status.Split(' ');
                    string code = parts.Length > 1 ? parts[1] : "";
                    if (location != null && code.StartsWith("3"))
                    {
                        s.Close();
                        url = new Uri(u, location).ToString();
                        continue;
                    }
                    if (code != "200") { s.Close(); error = BASSError.BASS_ERROR_FILEOPEN; return null; }
                    if (s.ContentType.StartsWith("text/")) { s.Close(); error = BASSError.BASS_ERROR_FILEFORM; return null; }
                    new Thread(s.Run) { IsBackground = true, Name = "BASS stand-in download" }.Start();
                    error = BASSError.BASS_OK;
                    return s;
                }
                catch (IOException) { s.Close(); error = BASSError.BASS_ERROR_TIMEOUT; return null; }
                catch (Exception) { s.Close(); error = BASSError.BASS_ERROR_FILEOPEN; return null; }
            }
            error = BASSError.BASS_ERROR_FILEOPEN;
            return null;
        }

        void AudioInfo(string v)
        {
            foreach (var kv in v.Split(';'))
            {
                var p = kv.Split('=');
                if (p.Length != 2) continue;
                if (p[0].Trim() == "samplerate" || p[0].Trim() == "ice-samplerate") int.TryParse(p[1], out Rate);
                if (p[0].Trim() == "channels" || p[0].Trim() == "ice-channels") int.TryParse(p[1], out Chans);
            }
            if (Chans <= 0) Chans = 2;
        }

        string ReadLine()
        {
            var sb = new StringBuilder();
            int b;
            while ((b = stream.ReadByte()) >= 0)
            {
                if (b == '\n') return sb.ToString().TrimEnd('\r');
                sb.Append((char)b);
            }
            return sb.Length > 0 ? sb.ToString() : null;
        }

        bool ReadFull(byte[] buf, int len)
        {
            int got = 0, n;
            while (got < len && (n = stream.Read(buf, got, len - got)) > 0) got += n;
            return got == len;
        }

        void Run()
        {
            var buf = new byte[16384];
            int untilMeta = metaInt;
            try
            {
                stream.ReadTimeout = Timeout.Infinite;
                while (!closed)
                {
                    int want = metaInt > 0 ? Math.Min(buf.Length, untilMeta) : buf.Length;
                    int n = stream.Read(buf, 0, want);
                    if (n <= 0) break;
                    Downloaded += n;
                    if (proc != null)
                    {
                        var h = GCHandle.Alloc(buf, GCHandleType.Pinned);
                        try { proc(h.AddrOfPinnedObject(), n, user); } finally { h.Free(); }
                    }
                    if (metaInt <= 0) continue;
                    untilMeta -= n;
                    if (untilMeta > 0) continue;
                    untilMeta = metaInt;
                    int len = stream.ReadByte();
                    if (len < 0) break;
                    if (len == 0) continue;
                    var m = new byte[len * 16];
                    if (!ReadFull(m, m.Length)) break;
                    string text = Encoding.UTF8.GetString(m).TrimEnd('\0');
                    lock (this)
                    {
                        if (text != meta) { meta = text; newMeta = true; }
                    }
                }
            }
            catch (Exception) { }
            if (closed) return;
            if (proc != null) proc(IntPtr.Zero, 0, user);
            Eof = true;
        }

        public void Close()
        {
            closed = true;
            try { if (stream != null) stream.Close(); } catch (Exception) { }
            try { tcp.Close(); } catch (Exception) { }
        }
    }
}
