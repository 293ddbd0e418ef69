// Stand-in for BASS (Un4seen.Bass.Misc: WaveForm, Visuals, DSP_StereoEnhancer): the waveform is
// rendered from PCM WAV samples (peaks per frame of FrameResolution seconds) and drawn with
// System.Drawing; for other formats it reports that it could not render. Visuals draws the
// stand-in's silent output. The stereo enhancer is plain.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;

namespace Un4seen.Bass.Misc
{
    public class WaveForm
    {
        public enum WAVEFORMDRAWTYPE { Stereo }

        [Flags]
        public enum MARKERDRAWTYPE
        {
            None = 0, Line = 1, Name = 2,
            NameBoxFillInverted = 32, NameAndPosition = 64, ShowTime = 128,
        }

        /// <summary>The rendered peaks (0..1) of each frame, left and right.</summary>
        public class WaveBuffer
        {
            public float[] Left, Right;
        }

        readonly string file;
        readonly List<Tuple<string, long, Color>> markers = new List<Tuple<string, long, Color>>();
        int rate = 44100, chans = 2, bps = 4;
        volatile bool rendered;
        volatile WaveBuffer wave;

        public WaveForm() { FrameResolution = 0.02; }

        public WaveForm(string fileName) : this() { file = fileName; }

        public double FrameResolution { get; set; }
        public int CallbackFrequency { get; set; }
        public Color ColorBackground { get; set; } = Color.Black;
        public Color ColorLeft { get; set; } = Color.Green;
        public Color ColorLeftEnvelope { get; set; }
        public Color ColorRight { get; set; } = Color.Green;
        public Color ColorRightEnvelope { get; set; }
        public Color ColorMarker { get; set; } = Color.White;
        public WAVEFORMDRAWTYPE DrawWaveForm { get; set; }
        public MARKERDRAWTYPE DrawMarker { get; set; }
        public float MarkerLength { get; set; } = 1f;
        public bool IsRendered { get { return rendered; } }
        public WaveBuffer Wave { get { return wave; } }

        /// <summary>Renders the file's peaks; false when the file is not a PCM WAV the stand-in can read.</summary>
        public bool RenderStart(bool background, BASSFlag flags)
        {
            WavFile w;
            try { w = file == null ? null : WavFile.Read(file); } catch (Exception) { w = null; }
            if (w == null || FrameResolution <= 0) { Core.Err = BASSError.BASS_ERROR_FILEFORM; return false; }
            rate = w.Rate; chans = w.Chans; bps = (flags & BASSFlag.BASS_SAMPLE_FLOAT) != 0 ? 4 : 2;
            int perFrame = Math.Max(1, (int)Math.Round(FrameResolution * w.Rate));
            Action render = () =>
            {
                var l = new List<float>();
                var r = new List<float>();
                try { w.Blocks(perFrame, l, r); } catch (Exception) { }
                wave = new WaveBuffer { Left = l.ToArray(), Right = r.ToArray() };
                rendered = true;
            };
            if (background) Task.Run(render); else render();
            return true;
        }

        /// <summary>Takes the byte format of the channel that plays the file.</summary>
        public bool SyncPlayback(int channel)
        {
            lock (Core.L)
            {
                var c = Core.Get(channel);
                if (c == null) return false;
                rate = c.Rate; chans = c.Chans; bps = c.Bps;
                return true;
            }
        }

        long FrameBytes(double frame)
        {
            return (long)Math.Floor(frame * FrameResolution * rate) * chans * bps;
        }

        /// <summary>The first point above dBStart and the last point above dBEnd, in bytes.</summary>
        public bool GetCuePoints(ref long startpos, ref long endpos, double dBStart, double dBEnd, bool findZeroCrossing)
        {
            var w = wave;
            if (w == null || w.Left.Length == 0) return false;
            float ts = (float)Math.Pow(10, dBStart / 20), te = (float)Math.Pow(10, dBEnd / 20);
            int n = w.Left.Length, first = -1, last = -1;
            for (int i = 0; i < n && first < 0; i++) if (Math.Max(w.Left[i], w.Right[i]) >= ts) first = i;
            for (int i = n - 1; i >= 0 && last < 0; i--) if (Math.Max(w.Left[i], w.Right[i]) >= te) last = i;
            if (first < 0 || last < 0) return false;
            // findZeroCrossing is not read here, so both positions stay on frame boundaries,
            // whereas BASS.NET moves the cue points to a zero crossing when it is true.
            startpos = FrameBytes(first);
            endpos = FrameBytes(last + 1);
            return true;
        }

        public long GetBytePositionFromX(int x, int graphicsWidth, int frameStart, int frameEnd)
        {
            var w = wave;
            if (w == null || graphicsWidth <= 0) return -1;
            if (frameStart < 0) frameStart = 0;
            if (frameEnd < 0 || frameEnd >= w.Left.Length) frameEnd = w.Left.Length - 1;
            double frame = frameStart + (double)x * (frameEnd - frameStart + 1) / graphicsWidth;
            return FrameBytes(Math.Max(0, frame));
        }

        public void ClearAllMarker() { lock (markers) markers.Clear(); }

        public bool AddMarker(string name, long position)
        {
            lock (markers)
            {
                markers.RemoveAll(m => m.Item1 == name);
                markers.Add(Tuple.Create(name, position, ColorMarker));
            }
            return true;
        }

        public Bitmap CreateBitmap(int width, int height, int frameStart, int frameEnd, bool highQuality)
        {
            var w = wave;
            if (w == null || width <= 0 || height <= 0 || w.Left.Length == 0) return null;
            if (frameStart < 0) frameStart = 0;
            if (frameEnd < 0 || frameEnd >= w.Left.Length) frameEnd = w.Left.Length - 1;
            if (frameEnd < frameStart) return null;
            int count = frameEnd - frameStart + 1;
            var bmp = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bmp))
            using (var pl = new Pen(ColorLeft))
            using (var pr = new Pen(ColorRight))
            {
                g.Clear(ColorBackground);
                bool stereo = DrawWaveForm == WAVEFORMDRAWTYPE.Stereo;
                float half = stereo ? height / 4f : height / 2f;
                for (int x = 0; x < width; x++)
                {
                    int a = frameStart + (int)((long)x * count / width), b = frameStart + (int)((long)(x + 1) * count / width);
                    float l = 0, r = 0;
                    for (int i = a; i < Math.Max(a + 1, b) && i <= frameEnd; i++) { l = Math.Max(l, w.Left[i]); r = Math.Max(r, w.Right[i]); }
                    if (stereo)
                    {
                        g.DrawLine(pl, x, half - l * half, x, half + l * half);
                        g.DrawLine(pr, x, 3 * half - r * half, x, 3 * half + r * half);
                    }
                    else
                    {
                        float m = Math.Max(l, r);
                        g.DrawLine(pl, x, half - m * half, x, half + m * half);
                    }
                }
                List<Tuple<string, long, Color>> ms;
                lock (markers) ms = markers.ToList();
                long bytesPerFrame = Math.Max(1, FrameBytes(1));
                using (var font = new Font(FontFamily.GenericSansSerif, 7f))
                {
                    foreach (var m in ms)
                    {
                        double f = (double)m.Item2 / bytesPerFrame - frameStart;
                        if (f < 0 || f > count) continue;
                        int x = (int)(f * width / count);
                        using (var p = new Pen(m.Item3))
                        using (var br = new SolidBrush(m.Item3))
                        {
                            g.DrawLine(p, x, 0, x, height * Math.Max(0.1f, Math.Min(1f, MarkerLength)));
                            if ((DrawMarker & (MARKERDRAWTYPE.Name | MARKERDRAWTYPE.NameAndPosition)) != 0)
                                g.DrawString(m.Item1, font, br, x + 1, 0);
                        }
                    }
                }
            }
            return bmp;
        }
    }

    public class Visuals
    {
        /// <summary>The channel's recent output, which in the stand-in is silence: a flat line.</summary>
        public Bitmap CreateWaveForm(int channel, int width, int height, Color colorLeft, Color colorRight, Color colorMiddleLeft,
            Color colorBack, int lineWidth, bool fullSpectrum, bool mono, bool highQuality)
        {
            lock (Core.L)
            {
                if (width <= 0 || height <= 0 || Core.Get(channel) == null) return null;
            }
            var bmp = new Bitmap(width, height);
            using (var g = Graphics.FromImage(bmp))
            using (var p = new Pen(colorMiddleLeft, Math.Max(1, lineWidth)))
            {
                g.Clear(colorBack);
                g.DrawLine(p, 0, height / 2, width, height / 2);
            }
            return bmp;
        }
    }

    /// <summary>Plain: the stand-in has no samples to widen; the settings are kept.</summary>
    public class DSP_StereoEnhancer
    {
        readonly int channel;
        int dsp;

        public DSP_StereoEnhancer(int channel, int priority) { this.channel = channel; WideCoeff = 2.0; }

        public double WideCoeff { get; set; }

        public bool Start()
        {
            if (dsp == 0) dsp = Bass.BASS_ChannelSetDSP(channel, null, IntPtr.Zero, 0);
            return dsp != 0;
        }

        public bool Stop()
        {
            bool was = dsp != 0;
            dsp = 0;
            return was;
        }
    }
}
