/*
 * Wraps the BASS audio library for a preview ("cue") player on a second output device, plus
 * helpers that probe files for validity and length and format seconds as text. Cue opens one
 * stream at a time into streamCue, from a URL, a LINE-IN recording device fed through a mixer, or
 * a local file. Play, Pause and the seek methods act on that shared handle and do nothing when it
 * is 0. Init initialises the default device, and Cue then initialises the device named by the
 * device2 setting. ShowCue and CloseCue track a single FormCue window through a static flag.
 */
using System;
using System.Windows.Forms;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Mix;
using Un4seen.Bass.Misc;
using Un4seen.Bass.AddOn.Sfx;
using Un4seen.Bass.AddOn.Wma;

namespace alleTia.clases
{
    public class BassInterface
    {
        
        #region cue basslib

        
        /// <summary>
        /// BASS handles for the preview output and for the LINE-IN recording channel.
        /// </summary>
        private static int streamCue,cueLine;
        private static int deviceCue;
        /// <summary>
        /// Holding the DOWNLOADPROC in a static field keeps the delegate reachable while native
        /// BASS code may still call it.
        /// </summary>
        private static DOWNLOADPROC myStreamCreateURL;
        private static int cueLineIN;
        private static bool FormCue_IsShow = false;
        private static alleTia.FormCue cue1;

        /// <summary>
        /// Registers Bass.Net and initialises the default output device (-1) at 44100 Hz for the
        /// given window handle, and marks no preview window as open.
        /// </summary>
        public static void Init(IntPtr ipMain)
        {
            BassNet.Registration("registered.user@mail.example", "BASS-REGISTRATION-KEY");
            Bass.BASS_Init(-1, 44100, BASSInit.BASS_DEVICE_DEFAULT, ipMain);
            streamCue = 0;
            FormCue_IsShow = false;
        }
        /// <summary>
        /// Opening a stream is the test. A nonzero handle means BASS could open the file, and that
        /// stream is freed at once.
        /// </summary>
        public static bool IsValidMusic(string filename)
        {
            int n = Bass.BASS_StreamCreateFile(filename, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT); //don't play but check if is a music
            bool ret = (n != 0); //is music?
            if (n != 0) Bass.BASS_StreamFree(n);
            return ret;
        }
        /// <summary>
        /// Accepts "h:mm:ss" (with an optional "h" after the hours) or "mm:ss". Example: "1h:02:03"
        /// gives 3600 + 120 + 3 = 3723. A single part, or any text that fails to convert, returns
        /// -1.
        /// </summary>
        public static double getDuracionDesdeStr(string param1)
        {
            try
            {
                string[] param=param1.Split(':');
                int h = 0;
                int m = 0;
                double s = 0;
                if (param.Length == 3)
                {
                    h = Convert.ToInt32(param[0].Replace("h",""));
                    m = Convert.ToInt32(param[1]);
                    s = Convert.ToDouble(param[2]);
                }
                else
                {
                    h = 0;
                    m = Convert.ToInt32(param[0]);
                    s = Convert.ToDouble(param[1]);
                }
                return h * 3600 + m * 60 + s;
            }
            catch
            {
                return -1;
            }
        }
        /// <summary>
        /// The byte length is converted to seconds and truncated, not rounded, to two decimals, so
        /// 183.4567 becomes 183.45. Returns -1 when BASS cannot open the file.
        /// </summary>
        public static double getDuracion(string filename)
        {
            int n = Bass.BASS_StreamCreateFile(filename, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT); //don't play but check if is a music
            if (n == 0) return -1;
            double duration=-1;
            long pos = Bass.BASS_ChannelGetLength(n); // position in bytes
            double seconds = Bass.BASS_ChannelBytes2Seconds(n, pos); // the total time length
            duration = seconds;
            duration = Math.Truncate(duration * 100) / 100; 
            // release the stream
            Bass.BASS_StreamFree(n);
            
            return duration; // Return duration of the track or -1. Duration is in seconds.
        }
        /// <summary>
        /// Unlike getDuracion, the seconds are not truncated. Convert.ToInt64 rounds seconds times
        /// 1000 to the nearest millisecond.
        /// </summary>
        public static long getDuracionMS(string filename)
        {
            int n = Bass.BASS_StreamCreateFile(filename, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT); //don't play but check if is a music
            double duration = -1;

                long pos = Bass.BASS_ChannelGetLength(n); // position in bytes
                double seconds = Bass.BASS_ChannelBytes2Seconds(n, pos); // the total time length
                duration = seconds;
                // release the stream
                Bass.BASS_StreamFree(n);
                return Convert.ToInt64(duration * 1000);

        }

        /// <summary>
        /// When QuitaMinutosSiSonCero is true and the Utils.FixTimespan text starts with "00:",
        /// those three characters are removed.
        /// </summary>
        public static string GetDurationStr(double segundos, bool QuitaMinutosSiSonCero=true)
        {
            string formatted = Utils.FixTimespan(segundos, "MMSSF");
            if (QuitaMinutosSiSonCero == true && formatted.Substring(0, 3) == "00:")
            {
                formatted = formatted.Substring(3);
            }
            return formatted;
        }
        /// <summary>
        /// Below 3600 s the MMSSF form is used. Otherwise the HHMMSSF text is split on ":" into
        /// three parts and rebuilt with "h" after the hours, with a day count and "d" in front
        /// above 86400 s. Example: 90061 s gives d = 1 and a remainder of 3661 s. Any exception
        /// returns an empty string.
        /// </summary>
        public static string GetDurationStrLarga(double segundos)
        {
            try
            {
                if (segundos < 3600)
                {
                    return Utils.FixTimespan(segundos, "MMSSF");
                }
                else
                {
                    double d = 0;
                    double seg_saldo = 0;
                    if (segundos > 86400)
                    {
                        d = Convert.ToDouble(Math.Truncate(Convert.ToDecimal(segundos / 86400)));
                        seg_saldo = segundos - d * 86400;
                    }
                    else seg_saldo = segundos;

                    string str = Utils.FixTimespan(seg_saldo, "HHMMSSF");
                    string[] param = str.Split(':');
                    string ret;
                    if (d > 0)
                    { ret = string.Format("{0}d:{1}", d, string.Format("{0}h:{1}:{2}", param[0], param[1], param[2])); }
                    else ret = string.Format("{0}h:{1}:{2}", param[0], param[1], param[2]);
                    return ret;
                }
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Frees the previous preview first, then initialises and selects the device2 output so the
        /// new stream is created on it. Exceptions are swallowed.
        /// </summary>
        public static void Cue(string filename)
        {
            try
            {
                CueDispose();
                
                    deviceCue = Properties.Settings.Default.device2;
                    Bass.BASS_Init(deviceCue, 44100, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero);
                    Bass.BASS_SetDevice(deviceCue);

                if (filename.ToLower().StartsWith("http://"))
                {
                    myStreamCreateURL = new DOWNLOADPROC(MyDownloadProc);
                    streamCue = Bass.BASS_StreamCreateURL(filename, 0, BASSFlag.BASS_STREAM_STATUS, myStreamCreateURL, IntPtr.Zero);
                    if (streamCue == 0)
                    {
                        streamCue = BassWma.BASS_WMA_StreamCreateURL(filename, 0L, 0L, BASSFlag.BASS_DEFAULT);
                        if (streamCue == 0)
                        {
                            log.writeLine(string.Format("Cue WebRadio: {0} = {1}",filename,Bass.BASS_ErrorGetCode()), LogType.Error);
                            datos.Mensaje(Bass.BASS_ErrorGetCode().ToString());
                            return;
                        }
                    }
                }
                else if (filename.StartsWith("LINE-IN:"))
                { 
                    // "LINE-IN:<n>" names a recording device by number. Its decoding record
                    // channel is added, downmixed, to a non-stop mixer, and that mixer becomes
                    // streamCue.
                    string[] param = filename.Split(':');
                    Int32 device = Convert.ToInt32(param[1]);
                    Bass.BASS_RecordInit(device); //device es el num que identifica al device en la lista de devices de grabacion
                    cueLine = Bass.BASS_RecordStart(44100,2,BASSFlag.BASS_STREAM_DECODE,null,IntPtr.Zero);
                    // BASS_RecordInit changed the current device, so the cue output is selected
                    // again before the mixer is created.
                    Bass.BASS_SetDevice(deviceCue);
                    streamCue = BassMix.BASS_Mixer_StreamCreate(44100, 2, BASSFlag.BASS_MIXER_NONSTOP);
                    Bass.BASS_ChannelPlay(streamCue, false);
                    BassMix.BASS_Mixer_StreamAddChannel(streamCue, cueLine, BASSFlag.BASS_MIXER_DOWNMIX);
                }
                else streamCue = Bass.BASS_StreamCreateFile(filename, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT);
                
                        
            }
            catch { }
        }

        /// <summary>
        /// Receives downloaded data from the URL stream; the body does nothing with it.
        /// </summary>
        private static void MyDownloadProc(IntPtr buffer, int length, IntPtr user)
        {
            if (buffer != IntPtr.Zero)
            {
            }
        }

        /// <summary>
        /// Frees the line-in channel and the preview stream when either handle is nonzero.
        /// </summary>
        public static void CueDispose()
        {
            if (cueLine != 0) Bass.BASS_StreamFree(cueLine);
            if (streamCue != 0) Bass.BASS_StreamFree(streamCue);
        }
        /// <summary>
        /// Seeks to a percentage of the byte length. Example: 50 on a 1,000,000-byte stream seeks
        /// to byte 500,000. The product is computed as long because len is long.
        /// </summary>
        public static void SaltarAudio(int posicionPorcentual)
        {
            if (streamCue == 0) return;
            long len = Bass.BASS_ChannelGetLength(streamCue);
            long p = posicionPorcentual * len / 100;
            Bass.BASS_ChannelSetPosition(streamCue, p);
        }
        #endregion

        /// <summary>
        /// Selects deviceCue before playing. The false argument resumes from the current position
        /// instead of restarting.
        /// </summary>
        public static void Play()
        {
            if (streamCue != 0)
            {
                Bass.BASS_SetDevice(deviceCue);
                Bass.BASS_ChannelPlay(streamCue, false);
            }
        }

        /// <summary>
        /// Stop releases the stream through CueDispose rather than pausing it.
        /// </summary>
        public static void Stop()
        {
            CueDispose();
        }
        public static void Pause()
        {
            if (streamCue != 0)
            {
                Bass.BASS_ChannelPause(streamCue);
                
            }
        }

        /// <summary>
        /// Steps forward by one twentieth of the length. Passing the end wraps to 0 and calls Play.
        /// Example: len 2000 and position 1950 give 2050 ≥ 2000, so the position becomes 0.
        /// </summary>
        public static void Adelantar()
        {
            if (streamCue == 0) return;
            long len = Bass.BASS_ChannelGetLength(streamCue);
            long incremento = len / 20;
            long p = Bass.BASS_ChannelGetPosition(streamCue);
            p = p + incremento;
            if (p >= len)
            {
                p = 0;
                Play();
            }
            Bass.BASS_ChannelSetPosition(streamCue, p);
        }
        /// <summary>
        /// Steps back by one twentieth. Going below 0 wraps to one step before the end: len 2000
        /// and position 50 give -50, then 1900.
        /// </summary>
        public static void Rebobinar()
        {
            if (streamCue == 0) return;
            long len = Bass.BASS_ChannelGetLength(streamCue);
            long incremento = len / 20;
            long p = Bass.BASS_ChannelGetPosition(streamCue);
            p = p - incremento;
            if (p < 0)
            {
                p = len - incremento;
            }
            Bass.BASS_ChannelSetPosition(streamCue, p);
        }

        /// <summary>
        /// The level value is split with Utils.LowWord32 into derecha and Utils.HighWord32 into
        /// izquierda. Both stay 0 when there is no stream.
        /// </summary>
        public static void getVumeter (out int derecha, out int izquierda)
        {
            derecha = 0;
            izquierda=0;
            if (streamCue == 0) return;

            int level = Bass.BASS_ChannelGetLevel(streamCue);
            derecha = Utils.LowWord32(level);
            izquierda = Utils.HighWord32(level);
        }

        /// <summary>
        /// Percentage of bytes played; 300 of 1200 bytes gives 25. The result is 0 when the stream
        /// is not playing or its length is not positive.
        /// </summary>
        public static void getPosicion(out int posic)
        {
            if (Bass.BASS_ChannelIsActive(streamCue) == BASSActive.BASS_ACTIVE_PLAYING)
            {
                long posActual = Bass.BASS_ChannelGetPosition(streamCue);
                long lenTotal = Bass.BASS_ChannelGetLength(streamCue);
                long calc = lenTotal > 0 ? posActual * 100 / lenTotal : 0;
                posic = Convert.ToInt16(calc);
            }
            else
            {
                posic = 0;
            }
        }
        /// <summary>
        /// Keeps one preview window at a time. An open window is closed before a new FormCue is
        /// created and given the file.
        /// </summary>
        public static void ShowCue(string filename)
        {
            if (FormCue_IsShow == true)
            {
                cue1.Close();
            }

            cue1 = new alleTia.FormCue();
            cue1.CueSong(filename);
            FormCue_IsShow = true;
            cue1.Show();
        }
        /// <summary>
        /// Only clears the flag, so the next ShowCue does not close cue1 again. It neither closes
        /// the form nor stops the audio.
        /// </summary>
        public static void CloseCue()
        {
            FormCue_IsShow = false;
        }
    }
}
