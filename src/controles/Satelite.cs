/*
 * Runs one incoming satellite feed, either an internet stream or a line-in recording, and decides
 * when it goes to air. backInicial opens the source on a worker thread, and timerRetry moves
 * through Conn every 10 s until one opens. On success, the decoded source is split into three
 * branches: a play branch added to StreamingClass.mixer at zero volume, a cue branch played on a
 * second device, and a branch read for the waveform and the silence level. timerPrincipal then
 * polls every 50 ms for DTMF tones, metadata and signal loss; on loss it frees every handle and
 * reconnects from the first connection. Buttons, DTMF codes and timers raise NecesitoReconexion or
 * NecesitoCortarSatelite, while mute and unmute, with optional fades, switch the play branch's
 * volume. Conn and IndexConn must be set before Load, because most methods index Conn[IndexConn].
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Text;
using System.Management;
using System.Security.Cryptography;
using System.Drawing;
using alleTia.clases;
using alleTia.clases.extensores;
using Un4seen.Bass;
using Un4seen.BassWasapi;
using Un4seen.Bass.AddOn.Mix;
using Un4seen.Bass.Misc;
using DevExpress.XtraNavBar;
using Un4seen.BassAsio;
using Un4seen.Bass.AddOn.Fx;
using Un4seen.Bass.AddOn.Enc;
using System.Xml.Serialization;
using DevExpress.XtraEditors.Repository;
using System.ComponentModel;
using DevExpress.XtraEditors;
using Un4seen.Bass.AddOn.Tags;

namespace alleTia.controles
{
    public partial class Satelite : UserControl
    {
        /// <summary>
        /// FFT bin indexes for the four DTMF column frequencies (1209 to 1633 Hz), filled by
        /// initIndices and read by detectDTMF.
        /// </summary>
        private readonly int[] c = new int[4];
        /// <summary>
        /// FFT bin indexes for the four DTMF row frequencies (697 to 941 Hz), filled alongside c.
        /// </summary>
        private readonly int[] f = new int[4];
        /// <summary>
        /// Minimum FFT magnitude that both a row bin and a column bin must exceed to count as a
        /// tone. Each connection replaces it with (DTMF_Sensibilidad + 10) / 100, so a sensitivity
        /// of 5 gives 0.15.
        /// </summary>
        private float Pico = 0.15f;
        private const int _updateInterval = 50; // timer principal cada: 50ms
        private const int lenghtArray = 1024;
        /// <summary>
        /// Holds the channel's sample frequency as read through BASS_ATTRIB_FREQ, or 44100 for
        /// line-in or when that read fails. It drives the FFT bin mapping and the "k" label.
        /// </summary>
        private int BitRateStream;

        /// <summary>
        /// Kept in a field so the delegate given to BASS is not garbage-collected while the
        /// download sync can still call it.
        /// </summary>
        private SYNCPROC syncProcPerdidaSenial;
        private int syncHandle;

        private bool cueOn;
        private bool isWMA;
        /// <summary>
        /// Set when the feed was lost or went silent, so the next successful connection takes the
        /// restore path (timerRestablecer or PlayOnRetome) instead of the first-connection path.
        /// </summary>
        private bool _satelitePerdido;
        /// <summary>
        /// Written by mute and by the fade-out worker. backFinal waits on it so handles are not
        /// freed in the middle of a fade.
        /// </summary>
        private bool _fadeOutCompleto;

        /// <summary>
        /// True while the play branch is meant to be audible. It decides which DTMF code Accion
        /// checks, whether title changes are reported and whether the volume slider acts.
        /// </summary>
        public bool playOn;

        /// <summary>
        /// The decoded source handle; zero means none. The three output handles below are split
        /// branches of it, and mixerCue is the mixer that plays the cue branch.
        /// </summary>
        private int stream;
        private int mixerCue;
        private int outputPlay;
        private int outputCue;
        private int outputVis;

        private Visuals _vis;

        /// <summary>
        /// Counts timerPrincipal ticks between metadata reads; starting it at 100 forces a read on
        /// the first tick.
        /// </summary>
        private int ticksTitulo;
        private int ticksVis;

        private string Detectados;
        /// <summary>
        /// Decide which code detectDTMF listens for: the connection code while off air, the cut
        /// code while on air.
        /// </summary>
        private bool _esperandoDTMFConexion;
        private bool _esperandoDTMFCorte;
        /// <summary>
        /// Counts automatic retries, shown in the "Reintentando" label and wrapped to 0 at
        /// int.MaxValue.
        /// </summary>
        private int _retrys;

        /// <summary>
        /// Volume from 0 to 100, copied from volSatelite by mute and unmute; it is the start point
        /// of a fade-out and the end point of a fade-in.
        /// </summary>
        private int _volActual = 0;

        /// <summary>
        /// Last tone appended to _detect. The sentinel "Z" matches no key, so the first tone after
        /// a reset is always accepted.
        /// </summary>
        private string _ultimoTono;
        /// <summary>
        /// Running sequence of accepted tones. Accion compares its tail with the configured code,
        /// and timerDTMFClear empties it.
        /// </summary>
        private string _detect;

        private int _rms;
        private int _peak;

        /// <summary>
        /// Seconds counted by timerRestablecer while waiting after a reconnection.
        /// </summary>
        private int _reestablecimientoTicks = 0;

        /// <summary>
        /// Station and title last reported through CambioTituloSatelite. They are blanked while off
        /// air so the first read after going on air reports a change.
        /// </summary>
        private string _station_anterior;
        private string _title_anterior;
        private string _station;
        private string _title;

        /// <summary>
        /// Allowed silence in seconds, compared against timerSilencio ticks scaled by 10.
        /// </summary>
        private int _TiempoEnSilencio;
        /// <summary>
        /// Level threshold on BASS's 0 to 32768 scale: SilencioUmbral times 100.
        /// </summary>
        private int _UmbralSilencio;
        private int _ticksSilencio;
        /// <summary>
        /// Set by CambiarConexion so timerPrincipal shows "cambiando de conexión" instead of
        /// treating the reload as signal loss.
        /// </summary>
        private bool _cambiandoConexion;

        /// <summary>
        /// Makes the AutoPlay request fire once per connection set; CambiarConexion clears it.
        /// </summary>
        private bool _AutoPlayEjecutado;
        /// <summary>
        /// Kept in a field for the same reason as syncProcPerdidaSenial: BASS holds the DSP
        /// callback for the life of the stream.
        /// </summary>
        DSPPROC myDSPAddr;

        private bool _isLoad;

        public Satelite()
        {
            this.InitializeComponent();
        }

        #region prop & event
        public event EventHandler<CortarSateliteEventArgs> NecesitoReconexion;
        public event EventHandler<CortarSateliteEventArgs> NecesitoCortarSatelite;
        /// <summary>
        /// El streaming llegó a su fin y hay que conectar con otro satelite
        /// </summary>
        public event EventHandler<EventArgs> FinConexion;
        public event EventHandler<CambioTituloEventArgs> CambioTituloSatelite;

        public float gananciaDB { get; set; }
        public bool AutoPlay { get; set; }
        /// <summary>
        /// Setting this to true is what triggers AutoPlay, and backInicial_RunWorkerCompleted does
        /// so at the end of each successful connection.
        /// </summary>
        public bool IsLoad
        {
            get { return _isLoad; }
            set
            {
                _isLoad = value;
                if (_isLoad)
                {
                    // Fires only when the play branch exists, AutoPlay is on, it has not fired yet
                    // and there is a listener. It passes 0, the same argument doPlay uses in
                    // immediate mode.
                    if (outputPlay != 0 && this.AutoPlay && !_AutoPlayEjecutado && NecesitoReconexion != null)
                    {
                        NecesitoReconexion(this, new CortarSateliteEventArgs(0));
                        _AutoPlayEjecutado = true;
                    }
                }
            }
        }
        public bool IsConectado { get; set; }
        /// <summary>
        /// Habilitado si se detecta silencio por mas del tiempo especificado en parametros de satelite
        /// </summary>
        public bool IsSilencio { get; set; }
        public List<TipoConexion> Conn { get; set; }
        public int IndexConn { get; set; }

        public bool ReconectarInmediato { get; set; } 
        #endregion

        /// <summary>
        /// Resets the control for Conn[IndexConn]. It clears DTMF state, copies the wait mode, the
        /// immediate-event flag, the volume and the gain from the connection, initialises BASS on
        /// both devices and turns every indicator off. Conn must be non-null and IndexConn in
        /// range; Load and CambiarConexion call it.
        /// </summary>
        private void initSatelite()
        {
            datos.SateliteAbierto = true;
            lblRecibidos.Text = "";
            _esperandoDTMFConexion = false;
            _esperandoDTMFCorte = false;

            // reset silencio
            picSilencio.Visible = false;

            // A TipoEspera of 0 means connect and cut immediately; lblConectarInmediato can toggle
            // this later without touching the connection.
            ReconectarInmediato = (Conn[IndexConn].TipoEspera == 0);
            datos.EventosInmediatosDetienenSatelite = Conn[IndexConn].HabilitaEventosInmediatos;

            volSatelite.Value = Conn[IndexConn].Volumen;
            // Gains outside 0 to 12 dB fall back to 0.
            setGanancia(Conn[IndexConn].Ganancia);

            // device1 is the device that backInicial selects before opening the feed; device2 is
            // where the cue mixer is created.
            Bass.BASS_Init(Properties.Settings.Default.device1, 44100, BASSInit.BASS_DEVICE_DEFAULT, this.Handle);
            Bass.BASS_Init(Properties.Settings.Default.device2, 44100, BASSInit.BASS_DEVICE_DEFAULT, this.Handle);

            _vis = new Visuals();

            apagarBotonerasLuminosas();
            playOn = false;
            botCortar.Enabled = false;
            botPlay.Enabled = false;
            cueOn = false;
            _satelitePerdido = false;

            colorearLabelInmediato();
            colorearLabelFadeOut();
        }

        /// <summary>
        /// Puts every indicator label into its dark, off colours. Only lblOnAir is relit by unmute,
        /// and the others by their own toggles.
        /// </summary>
        private void apagarBotonerasLuminosas()
        {
            lblOnAir.BackColor = Color.Maroon;
            lblOnAir.ForeColor = Color.DimGray;
            lblCue.BackColor = Color.SlateGray;
            lblCue.ForeColor = Color.DimGray;
            lblConectarInmediato.BackColor = Color.SlateGray;
            lblConectarInmediato.ForeColor = Color.DimGray;
            lblFadeOut.BackColor = Color.SlateGray;
            lblFadeOut.ForeColor = Color.DimGray;
        }

        #region inicio/fin conexion

        /// <summary>
        /// Without a connection list the control stays uninitialised, and later calls that index
        /// Conn would throw.
        /// </summary>
        private void Satelite_Load(object sender, EventArgs e)
        {
            if (this.Conn != null)
            {
                initSatelite();
            }
        }

        internal int GetTipoEspera()
        {
            return Conn[IndexConn].TipoEspera;
        }

        /// <summary>
        /// Starts a connection attempt with Conn[IndexConn]. A call while the worker is busy is
        /// ignored. IsLoad is reset so the completion can raise AutoPlay again. timerRetry keeps
        /// trying the next connections every 10 s until the completion stops it on success.
        /// </summary>
        public void loadConexionAsync()
        {
            if (backInicial.IsBusy) return;

            _retrys = 0;
            IsConectado = false;
            IsLoad = false;
            backInicial.RunWorkerAsync();
            timerRetry.Start();
            this.labelInfo.Text = "Conectando " + Conn[IndexConn].NombreInterno;
        }

        private void backInicial_DoWork(object sender, DoWorkEventArgs e)
        {
            if (stream != 0) Bass.BASS_StreamFree(stream);
            if (outputPlay != 0) Bass.BASS_StreamFree(outputPlay);
            if (outputCue != 0) Bass.BASS_StreamFree(outputCue);
            if (outputVis != 0) Bass.BASS_StreamFree(outputVis);

            Bass.BASS_SetDevice(Properties.Settings.Default.device1);

            // Connect and read timeouts are 10 s, the network buffer is 15000 ms and playback
            // waits for 100 percent of that buffer; the channel playback buffer is 5000 ms.
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_NET_TIMEOUT, 10000); //timeout de internet
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_NET_READTIMEOUT, 10000); //timeout de internet
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_NET_BUFFER, 15000);
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_NET_PREBUF, 100);
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_BUFFER, 5000);

            if (Conn[IndexConn].Internet)
            {
                // BASS_STREAM_DECODE keeps BASS from playing the source directly, so it is only
                // consumed through the split streams. BASS_SAMPLE_FLOAT gives 32-bit float
                // samples, which MyDSPGain and RMS read as floats.
                stream = Bass.BASS_StreamCreateURL(Conn[IndexConn].Url, 0, BASSFlag.BASS_SAMPLE_SOFTWARE | BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_PRESCAN | BASSFlag.BASS_STREAM_BLOCK | BASSFlag.BASS_STREAM_DECODE, null, IntPtr.Zero);
                //Probar "http://" si falla reintentar. para que no tengan que cargar el dato siempre
                if (stream == 0)
                {
                    if (!Conn[IndexConn].Url.Contains("://"))
                    {
                        // The prefixed URL is written back into the connection, so later attempts
                        // and the fallback station text use it.
                        Conn[IndexConn].Url = "http://" + Conn[IndexConn].Url;
                        stream = Bass.BASS_StreamCreateURL(Conn[IndexConn].Url, 0, BASSFlag.BASS_SAMPLE_SOFTWARE | BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_PRESCAN | BASSFlag.BASS_STREAM_BLOCK | BASSFlag.BASS_STREAM_DECODE, null, IntPtr.Zero);
                    }
                }
                if (stream == 0)
                {
                    stream = Un4seen.Bass.AddOn.Wma.BassWma.BASS_WMA_StreamCreateURL(Conn[IndexConn].Url, 0, 0, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_BLOCK | BASSFlag.BASS_STREAM_DECODE);
                }

                if (stream == 0)
                {
                    NotificarError();
                }
                else
                {
                    BASS_CHANNELINFO info = Bass.BASS_ChannelGetInfo(stream);
                    // isWMA switches prebufering to the WMA buffer-percentage query.
                    if (info.ctype == BASSChannelType.BASS_CTYPE_STREAM_WMA) isWMA = true;

                    syncProcPerdidaSenial = new SYNCPROC(SenialPerdida);
                    // BASS_SYNC_DOWNLOAD fires when the download ends. SenialPerdida then clears
                    // IsConectado, and timerPrincipal treats that as signal loss.
                    syncHandle = Bass.BASS_ChannelSetSync(stream, BASSSync.BASS_SYNC_DOWNLOAD, 0, syncProcPerdidaSenial, IntPtr.Zero);
                    BitRateStream = detectBitRateSenial(stream);
                }
            }
            else
            {
                // Releases any previous recording device before initialising and selecting the
                // configured line-in.
                Bass.BASS_RecordFree();
                Bass.BASS_RecordInit(Conn[IndexConn].LineInIndex);
                Bass.BASS_SetDevice(Conn[IndexConn].LineInIndex);
                stream = Bass.BASS_RecordStart(44100, 2, BASSFlag.BASS_STREAM_DECODE, null, IntPtr.Zero);
                if (stream == 0)
                {
                    NotificarError();
                }
                // Fixed to the 44100 Hz requested from BASS_RecordStart just above.
                BitRateStream = 44100;
            }
            // A non-zero handle is the only test of success; the completion handler branches on
            // this flag.
            IsConectado = (stream != 0);
        }

        /// <summary>
        /// Turns the last BASS error into a Spanish message and logs it with the connection name.
        /// It must run right after the failed call, since BASS_ErrorGetCode reports only the most
        /// recent error. Codes are matched by their enum names, and any unlisted code gives the
        /// generic text.
        /// </summary>
        private void NotificarError()
        {
            string tipoError = Bass.BASS_ErrorGetCode().ToString();
            switch (tipoError)
            {
                case "BASS_ERROR_TIMEOUT":
                    tipoError = "Agotado el tiempo de espera para esta conexión";
                    break;
                case "BASS_ERROR_FILEOPEN":
                    tipoError = "No se puede abrir esta conexión. Puede ser que no este transmitiendo.";
                    break;
               case "BASS_ERROR_NONET":
                    tipoError = "No hay internet o hay un problema con los proxy de red";
                    break;
               case "BASS_ERROR_ILLPARAM":
                    tipoError = "La dirección Url es invalida";
                    break;
               case "BASS_ERROR_FORMAT":
                    tipoError = "La señal llega con un muestreo invalido (sample error)";
                    break;
               case "BASS_ERROR_UNKNOWN":
                    tipoError = "Error desconocido al abrir conexión";
                    break;
               case "BASS_ERROR_FILEFORM":
                    tipoError = "Verifique que esta conexión este transmitiendo.";
                    break;
                case "BASS_ERROR_MEM":
                    tipoError = "Memoria insuficiente";
                    break;
               case "BASS_ERROR_WMA":
                    tipoError = "Debe estar instalado Windows Media v9 o superior";
                    break;
               case "BASS_ERROR_BUSY":
                    tipoError = "El tarjeta de entrada esta ocupada por otra aplicación.";
                    break;
               default:
                    tipoError = @"otro tipo de error.";
                    break;
            }
            log.writeLine(string.Format("Error en conexión {0}: {1}", Conn[IndexConn].NombreInterno, tipoError), LogType.Error);
        }

        /// <summary>
        /// Loops on the calling thread until more than 75 percent is buffered, updating the label
        /// as it goes. Progress is (download position minus read position) times 100 divided by the
        /// end position: 900 downloaded, 100 read and an end of 1000 give 80, so it stops. A -1
        /// from a query ends the wait at once.
        /// </summary>
        private void prebufering()
        {
            labelInfo.Text = "Buffering...";
            if (!isWMA)
            {
                bool playing = false;
                long filePosition;
                while (!playing)
                {
                    filePosition = Bass.BASS_StreamGetFilePosition(stream, BASSStreamFilePosition.BASS_FILEPOS_END);
                    if (filePosition == -1) return;
                    var progress = (Bass.BASS_StreamGetFilePosition(stream, BASSStreamFilePosition.BASS_FILEPOS_DOWNLOAD) - Bass.BASS_StreamGetFilePosition(stream, BASSStreamFilePosition.BASS_FILEPOS_CURRENT)) * 100f / filePosition;
                    if (progress > 75)
                        playing = true;
                    else
                        labelInfo.Text = string.Format("Buffering... {0}%", progress);
                }
            }
            else
            {
                bool playing = false;
                long buffer;
                while (!playing)
                {
                    // For WMA streams BASS reports the buffer fill directly as a percentage, so no
                    // arithmetic is needed.
                    buffer = Bass.BASS_StreamGetFilePosition(stream, BASSStreamFilePosition.BASS_FILEPOS_WMA_BUFFER);
                    if (buffer == -1) return;
                    if (buffer > 75)
                        playing = true;
                    else
                        labelInfo.Text = string.Format("Buffering... {0}%", buffer);
                }
            }
 
        }

        /// <summary>
        /// Reads the channel's sample frequency; a failed read or an exception gives 44100.
        /// </summary>
        private int detectBitRateSenial(int senial)
        {
            try
            {
                float tamañoSenial = 0;
                bool tam = Bass.BASS_ChannelGetAttribute(senial, BASSAttribute.BASS_ATTRIB_FREQ, ref tamañoSenial);
                if (tam) return Convert.ToInt32(tamañoSenial);
            }
            catch { }
            return 44100;
        }


        /// <summary>
        /// BASS calls this on its own thread, so it only sets the flag and posts the waveform
        /// clearing to the UI thread with BeginInvoke.
        /// </summary>
        private void SenialPerdida(int handle, int channel, int data, IntPtr user)
        {
            IsConectado = false;
            this.BeginInvoke((MethodInvoker)delegate() { pic.Image = null; });
        }

        /// <summary>
        /// Runs on the UI thread after the connection attempt. On success it builds the audio
        /// graph, resets DTMF, text and silence state, and takes either the first-connection path
        /// or the restore path. It restarts timerPrincipal and finally sets IsLoad, which may start
        /// AutoPlay. On failure it only updates the label and leaves timerRetry running.
        /// </summary>
        private void backInicial_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (IsConectado)
            {
                if (IsConectado)
                {

                    // Must run before detection starts, because the FFT bins depend on the
                    // BitRateStream value set in DoWork.
                    initIndices();

                    // The DSP sits on the source, ahead of the splits, so the gain reaches the
                    // play, cue and visual branches alike.
                    aplicarGanancia();

                    // BASS_MIXER_BUFFER on the splits is what lets detectDTMF read FFT data from
                    // outputPlay through BASS_Mixer_ChannelGetData.
                    outputPlay = BassMix.BASS_Split_StreamCreate(stream, BASSFlag.BASS_STREAM_DECODE | BASSFlag.BASS_MIXER_BUFFER, null);
                    outputCue = BassMix.BASS_Split_StreamCreate(stream, BASSFlag.BASS_STREAM_DECODE | BASSFlag.BASS_MIXER_BUFFER, null);
                    outputVis = BassMix.BASS_Split_StreamCreate(stream, BASSFlag.BASS_STREAM_DECODE | BASSFlag.BASS_MIXER_BUFFER, null);
                }
                // 44100 gives 44.1 and the label "44.1k"; Replace turns a locale decimal comma
                // into a dot.
                double BitRate = BitRateStream / (double)1000;
                lblBitrate.Text = string.Format("{0:0.0}k", BitRate).Replace(",", ".");
                timerRetry.Stop();

                // The play branch joins the shared mixer at volume 0 and becomes audible only when
                // unmute raises it.
                BassMix.BASS_Mixer_StreamAddChannel(clases.StreamingClass.mixer, outputPlay, BASSFlag.BASS_MIXER_DOWNMIX | BASSFlag.BASS_MIXER_BUFFER);
                Bass.BASS_ChannelSetAttribute(outputPlay, BASSAttribute.BASS_ATTRIB_VOL, 0);

                Bass.BASS_SetDevice(Properties.Settings.Default.device2);
                // BASS_MIXER_NONSTOP keeps the cue mixer producing output even while its source
                // stalls.
                mixerCue = BassMix.BASS_Mixer_StreamCreate(44100, 2, BASSFlag.BASS_MIXER_NONSTOP);
                Bass.BASS_ChannelPlay(mixerCue, false);

                // Cue monitoring is switched on only if the cue branch was actually added to its
                // mixer.
                bool x = BassMix.BASS_Mixer_StreamAddChannel(mixerCue, outputCue, BASSFlag.BASS_MIXER_DOWNMIX);
                if (x)
                {
                    unmuteCue();
                    cueOn = true;
                }

                _esperandoDTMFConexion = false;
                _esperandoDTMFCorte = false;

                if (Conn[IndexConn].DTMF)
                {
                    labelInfo.Text = string.Format("Esperando tono DTMF {0} para conectar", Conn[IndexConn].DTMF_Conexion);
                    _esperandoDTMFConexion = true;
                }
                else
                {
                    labelInfo.Text = "Presione Play para conectar";
                }
                volSatelite.Value = Conn[IndexConn].Volumen;
                _station = "";
                _title = "";
                getTextos();

                // For example, DTMF_Sensibilidad 20 gives (20 + 10) / 100 = 0.30, so a higher
                // setting requires a stronger tone.
                Pico = (float)(Conn[IndexConn].DTMF_Sensibilidad + 10) / 100;

                botPlay.Enabled = true;

                // After a loss, either wait ReestablecimientoSeg seconds through timerRestablecer,
                // or with 0 seconds go straight on air again when PlayOnRetome is set.
                if (_satelitePerdido) //no es primera conexion
                {
                    if (Conn[IndexConn].ReestablecimientoSeg > 0)
                    {
                        _reestablecimientoTicks = 0;
                        timerRestablecer.Start();
                    }
                    else
                    {
                        _satelitePerdido = false;
                        if (Conn[IndexConn].PlayOnRetome)
                        {
                            retomarSignal();
                        }
                    }
                }
                else
                {
                    _satelitePerdido = false;
                    alleTia.datos.SateliteAutoPlayLoading = false; // para que se pueda conectar un PASE

                    log.writeLine(string.Format("Conexión establecida con {0}", Conn[IndexConn].NombreInterno), LogType.Satelite);
                }
                _cambiandoConexion = false;
                // 100 is already past the 50-tick limit, so the first tick reads station and title
                // at once.
                ticksTitulo = 100;
                ticksVis = 2;

                timerPrincipal.Interval = _updateInterval;
                timerPrincipal.Start();

                IsSilencio = false;
                if (Conn[IndexConn].SilencioSeg > 0)
                {
                    // SilencioUmbral 5 gives 500, compared with each channel's level on the 0 to
                    // 32768 scale; SilencioSeg 0 turns silence detection off.
                    _UmbralSilencio = Conn[IndexConn].SilencioUmbral * 100;
                    _TiempoEnSilencio = Conn[IndexConn].SilencioSeg;
                    _ticksSilencio = 0;
                    timerSilencio.Start();
                }
                else
                {
                    timerSilencio.Stop();
                    picSilencio.Visible = false;
                }

                IsLoad = true;

            }
            else
            {
                // The connection failed: timerRetry stays running and moves to the next connection
                // within 10 s.
                timerSilencio.Stop();
                this.labelInfo.Text = string.Format("Reintentando con: {1}... ({0})", _retrys + 1, Conn[IndexConn].NombreInterno);
            }
        }

        /// <summary>
        /// Every 10 s while not connected and no attempt is running, moves cyclically to the next
        /// connection and retries. With 3 connections, index 2 wraps to 0.
        /// </summary>
        private void timerRetry_Tick(object sender, EventArgs e)
        {
            if (backInicial.IsBusy) return;
            if (IsConectado) return;

            if (_retrys == int.MaxValue) _retrys = 0;
            else _retrys += 1;

            IndexConn += 1;
            if (IndexConn >= Conn.Count) IndexConn = 0;
            datos.SateliteAutoPlayLoading = false;

            backInicial.RunWorkerAsync();
        }

        public void FinalizarConexion()
        {
            // Raising FinConexion is the only effect here; what ends the connection is whoever
            // handles it.
            if (FinConexion != null) FinConexion(this, new EventArgs());
        }

        /// <summary>
        /// Same as FinalizarConexion but silences the play branch first, with a fade if FadeOut is
        /// on.
        /// </summary>
        public void cerrarSatelite()
        {
            mute();
            if (FinConexion != null) FinConexion(this, new EventArgs());
        }

        /// <summary>
        /// Ignored while a close is already running, so handles are not freed twice.
        /// </summary>
        public void closeConexion()
        {
            if (backFinal.IsBusy) return;
            backFinal.RunWorkerAsync();
        }

        /// <summary>
        /// The worker thread only marshals the real work onto the UI thread with BeginInvoke,
        /// because it touches timers and controls.
        /// </summary>
        private void backFinal_DoWork(object sender, DoWorkEventArgs e)
        {
            MethodInvoker chamarControleFinaliza = delegate()
            {
                muteCue();
                timerPrincipal.Stop();
                timerDTMFClear.Stop();
                timerRetry.Stop();
                if (playOn)
                {
                    mute();
                    // DoEvents pumps messages so backFadeOut_RunWorkerCompleted, which runs on the
                    // UI thread, can set _fadeOutCompleto. Without it this loop would block the
                    // thread that has to end it.
                    while (!_fadeOutCompleto)
                    {
                        Application.DoEvents();
                    }
                }

                if (!Conn[IndexConn].Internet)
                {
                    // A line-in recording is stopped explicitly before its handle is freed.
                    Bass.BASS_ChannelStop(stream); //o frena las pistas, o hay que handlear el evento que te dice q termino
                }

                Bass.BASS_StreamFree(stream);
                Bass.BASS_StreamFree(outputCue);
                Bass.BASS_StreamFree(mixerCue);
                Bass.BASS_StreamFree(outputVis);
                Bass.BASS_StreamFree(outputPlay);
                _station = "";
                _title = "";
                _station_anterior = "";
                _title_anterior = "";
                alleTia.datos.SateliteAutoPlayLoading = false;
            };
            if (this.InvokeRequired)
            {
                this.BeginInvoke(chamarControleFinaliza);
            }
            else
            {
                chamarControleFinaliza();
            }
        }

        #endregion

        #region Dtmf

        /// <summary>
        /// Takes the feed off air and rearms the controls for reconnecting: Play is enabled, and
        /// when DTMF is on the connection code is awaited.
        /// </summary>
        public void CortarSateliteInmediato()
        {
            mute();
            botPlay.Enabled = true;
            botCortar.Enabled = false;
            _esperandoDTMFConexion = false;
            _esperandoDTMFCorte = false;

            if (Conn[IndexConn].DTMF)
            {
                labelInfo.Text = string.Format("Esperando tono DTMF {0} para conectar", Conn[IndexConn].DTMF_Conexion);
                _esperandoDTMFConexion = true;
            }
            else
            {
                labelInfo.Text = "Presione Play para conectar";
            }
        }

        /// <summary>
        /// Puts the feed on air on the UI thread, swaps the buttons and, when DTMF is on, starts
        /// listening for the cut code.
        /// </summary>
        public void ConectarSateliteInmediato()
        {
            MethodInvoker chamarControleFinaliza = delegate()
            {
                unmute();
                botPlay.Enabled = false;
                botCortar.Enabled = true;
                _esperandoDTMFConexion = false;
                _esperandoDTMFCorte = false;
                if (Conn[IndexConn].DTMF)
                {
                    labelInfo.Text = string.Format("Esperando tono DTMF {0} para emisión local", Conn[IndexConn].DTMF_Corte);
                    _esperandoDTMFCorte = true;
                }
                else
                {
                    labelInfo.Text = "Presione Pause para pasar a emisión local";
                }
            };
            if (this.InvokeRequired)
            {
                this.BeginInvoke(chamarControleFinaliza);
            }
            else
            {
                chamarControleFinaliza();
            }
        }

        #endregion

        #region Play/Pause

        /// <summary>
        /// Silences the play branch on the UI thread, marshalling there when needed. The current
        /// slider value is captured first so a fade starts from it.
        /// </summary>
        private void mute()
        {
            MethodInvoker chamarControleMute = delegate()
            {
                _volActual = volSatelite.Value;
                // Fades only when FadeOut is on and no fade is running; otherwise the volume drops
                // to 0 at once.
                if (!backFadeOut.IsBusy && Conn[IndexConn].FadeOut)
                {
                    backFadeOut.RunWorkerAsync();
                }
                else
                {
                    Bass.BASS_ChannelSetAttribute(outputPlay, BASSAttribute.BASS_ATTRIB_VOL, (float)0);
                    // If a fade is already running, its completion sets the flag instead.
                    if (!backFadeOut.IsBusy) _fadeOutCompleto = true;
                }
                lblOnAir.BackColor = Color.Maroon;
                lblOnAir.ForeColor = Color.DimGray;
                this.playOn = false;
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(chamarControleMute);
            }
            else
            {
                chamarControleMute();
            }
        }

        /// <summary>
        /// Steps the volume from _volActual/100 down to 0, one step every 15 ms. A volume of 80
        /// gives 81 steps, about 1.2 s.
        /// </summary>
        private void backFadeOut_DoWork(object sender, DoWorkEventArgs e)
        {
            _fadeOutCompleto = false;
            for (int i = _volActual; i >= 0; i--)
            {
                var x = ((float)i / 100);
                System.Threading.Thread.Sleep(15);
                Bass.BASS_ChannelSetAttribute(outputPlay, BASSAttribute.BASS_ATTRIB_VOL, x);
            }
        }

        private void backFadeOut_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            _fadeOutCompleto = true;
        }

        /// <summary>
        /// Steps the volume up from 0 in hundredths, one step every 15 ms. A volume of 100 gives
        /// 100 steps, about 1.5 s.
        /// </summary>
        private void backFadeIn_DoWork(object sender, DoWorkEventArgs e)
        {
            for (int i = 0; i < _volActual; i++)
            {
                var x = ((float)i / 100);
                System.Threading.Thread.Sleep(15);
                Bass.BASS_ChannelSetAttribute(outputPlay, BASSAttribute.BASS_ATTRIB_VOL, x);
            }
        }

        /// <summary>
        /// Makes the play branch audible at the slider volume, faded in when FadeOut is on, and
        /// lights ON AIR.
        /// </summary>
        private void unmute()
        {
            MethodInvoker chamarControleUnmute = delegate()
            {
                _volActual = volSatelite.Value;
                if (!backFadeIn.IsBusy && Conn[IndexConn].FadeOut)
                {
                    backFadeIn.RunWorkerAsync();
                }
                else
                {
                    Bass.BASS_ChannelSetAttribute(outputPlay, BASSAttribute.BASS_ATTRIB_VOL, ((float)_volActual / 100));
                }

                lblOnAir.BackColor = Color.Red;
                lblOnAir.ForeColor = Color.White;

                this.playOn = true;
            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(chamarControleUnmute);
            }
            else
            {
                chamarControleUnmute();
            }
        }

        private void lblCue_Click(object sender, EventArgs e)
        {
            toglecue();
        }

        /// <summary>
        /// Flips cue monitoring; only volume and colours change, and the cue branch stays in its
        /// mixer.
        /// </summary>
        private void toglecue()
        {
            cueOn = !cueOn;

            if (cueOn) unmuteCue();
            else muteCue();

        }

        private void muteCue()
        {
            Bass.BASS_ChannelSetAttribute(outputCue, BASSAttribute.BASS_ATTRIB_VOL, (float)0);
            lblCue.BackColor = Color.SlateGray;
            lblCue.ForeColor = Color.DimGray;
        }

        private void unmuteCue()
        {

            // Uses the cue slider's current value, so the level the user left is restored.
            float vol = ((float)volCue.Value / 100);
            Bass.BASS_ChannelSetAttribute(outputCue, BASSAttribute.BASS_ATTRIB_VOL, vol);
            lblCue.BackColor = Color.SteelBlue;
            lblCue.ForeColor = Color.White;
        }

        #endregion

        #region Actualizador Metadatos y deteccion DTMF

        /// <summary>
        /// Runs every 50 ms while connected. It checks DTMF, refreshes metadata about every 2.5 s,
        /// redraws the waveform and handles loss or silence by tearing down and reconnecting.
        /// </summary>
        private void timerPrincipal_Tick(object sender, EventArgs e)
        {
            // Stopped at the start and restarted at the end, so ticks do not pile up when the work
            // takes longer than 50 ms.
            timerPrincipal.Stop();

            // DTMF is checked only with a live connection, outside the restore wait, and after the
            // play branch exists.
            if (IsConectado && !_satelitePerdido && outputPlay != 0)
            {
                if (Conn[IndexConn].DTMF) detectDTMF();
            }

            ticksTitulo = ticksTitulo + 1;
            // 50 ticks of 50 ms means the texts are read about every 2.5 s.
            if (ticksTitulo >= 50)
            {
                ticksTitulo = 0;
                if (stream != 0) getTextos();
            }

            ticksVis = ticksVis + 1;
            // ticksVis drops to 0 here and is 1 again on the next tick, so the waveform is redrawn
            // on every tick.
            if (ticksVis >= 1)
            {
                ticksVis = 0;
                if (outputVis != 0) pic.Image = _vis.CreateWaveForm(outputVis, pic.Width, pic.Height, Color.Green, Color.Red, Color.Gray, Color.Black, 1, true, false, true);
            }

            if (_cambiandoConexion)
            {
                lblTitle.Text = "cambiando de conexión...";
            }

            // SenialPerdida or timerSilencio set these flags; while CambiarConexion is reloading
            // they are not treated as a loss.
            if (!IsConectado || IsSilencio)
            {
                if (!_cambiandoConexion)
                {
                    _satelitePerdido = true;
                    if (IsSilencio)
                    {
                        lblTitle.Text = "señal en silencio";
                        log.writeLine("Señal en silencio. Satelite " + Conn[IndexConn].NombreInterno, LogType.Satelite);
                    }
                    else
                    {
                        lblTitle.Text = "señal perdida";
                        log.writeLine("Perdida de señal. Satelite " + Conn[IndexConn].NombreInterno, LogType.Satelite);
                    }

                    // If the feed was on air, NecesitoCortarSatelite is raised with 0 so listeners
                    // react to the unannounced cut.
                    if (playOn)
                    {
                        playOn = false; // se corto sin avisar
                        if (NecesitoCortarSatelite != null) NecesitoCortarSatelite(this, new CortarSateliteEventArgs(0));
                    }

                    if (!Conn[IndexConn].Internet)
                    {
                        Bass.BASS_ChannelStop(stream); //o frena las pistas, o hay que handlear el evento que te dice q termino
                    }

                    Bass.BASS_StreamFree(stream);
                    Bass.BASS_StreamFree(outputCue);
                    Bass.BASS_StreamFree(mixerCue);
                    Bass.BASS_StreamFree(outputVis);
                    Bass.BASS_StreamFree(outputPlay);
                    botPlay.Enabled = false;
                    botCortar.Enabled = false;
                    lblOnAir.BackColor = Color.Maroon;
                    lblOnAir.ForeColor = Color.DimGray;
                    lblStation.Text = "";
                    // Reconnection always starts again from the first connection in the list.
                    IndexConn = 0;
                    loadConexionAsync();
                    // The timer is not restarted here; the completion of the new connection starts
                    // it again.
                    return;
                }
            }
            timerPrincipal.Start();
        }

        /// <summary>
        /// Internet feeds read ICY metadata. Line-in feeds show the fixed text, or the connection
        /// name when that text is empty, and raise CambioTituloSatelite only while on air and when
        /// the text changed.
        /// </summary>
        private void getTextos()
        {
            if (Conn[IndexConn].Internet)
            {
                getMetaDatos();
            }
            else
            {
                if (Conn[IndexConn].StreamingTextoFijo == "")
                {
                    this.lblStation.Text = Conn[IndexConn].NombreInterno;
                }
                else
                {
                    this.lblStation.Text = Conn[IndexConn].StreamingTextoFijo;
                    // The fixed text becomes the reported title too, so it reaches title-change
                    // listeners.
                    _title = Conn[IndexConn].StreamingTextoFijo;
                }
                lblTitle.Text = "Título: no disponible";

                // While off air the previous values are blanked, so a change is reported as soon
                // as the feed goes on air.
                if (playOn)
                {
                    //si cambio
                    _station = lblStation.Text;
                    if (this._station_anterior != _station || this._title_anterior != _title)
                    {
                        if (this.CambioTituloSatelite != null)
                        {
                            this.CambioTituloSatelite(this, new CambioTituloEventArgs(_station, _title, Conn[IndexConn].StreamingTipo));
                        }
                    }
                    this._title_anterior = _title;
                    this._station_anterior = _station;
                }
                else
                {
                    this._title_anterior = "";
                    this._station_anterior = "";
                }
            }
        }

        /// <summary>
        /// Reads the station once per connection, since the connection completion blanks _station,
        /// and the title on every call. It updates the labels and raises CambioTituloSatelite on
        /// air when either value changed.
        /// </summary>
        private void getMetaDatos()
        {
            if (string.IsNullOrWhiteSpace(_station))
            {
                _station = getICYStationName();
                if (string.IsNullOrWhiteSpace(_station))
                {
                    // Without an icy-name header the station text becomes the connection name
                    // followed by the URL in parentheses.
                    _station = string.Format("{0} ({1})", Conn[IndexConn].NombreInterno, Conn[IndexConn].Url);
                }
            }

            _title = getMetaTitle();

            lblStation.Text = _station;
            lblTitle.Text = "Título: " + _title;

            //Streaming
            //si la emision satelite no termino, controla cambios de titulo y de estacion
            if (playOn)
            {
                if (this._station_anterior != _station || this._title_anterior != _title)
                {
                    if (this.CambioTituloSatelite != null)
                    {
                        this.CambioTituloSatelite(this, new CambioTituloEventArgs(_station, _title, Conn[IndexConn].StreamingTipo));
                    }
                }
                this._station_anterior = _station;
                this._title_anterior = _title;
            }
            else
            {
                this._title_anterior = "";
                this._station_anterior = "";
            }
        }

        /// <summary>
        /// Reads the stream metadata tag, a string like "StreamTitle='Artist -
        /// Song';StreamUrl='';". It splits on ';', takes the part after '=' in the piece containing
        /// "streamtitle" in any case, and strips the quotes, which gives "Artist - Song". It
        /// returns an empty string when there is no tag.
        /// </summary>
        private string getMetaTitle()
        {
            IntPtr tagsPtr = Bass.BASS_ChannelGetTags(stream, BASSTag.BASS_TAG_META);
            string[] metaText = Utils.IntPtrToArrayNullTermAnsi(tagsPtr);
            if (metaText != null)
            {
                var x = metaText[0];
                string[] meta = x.Split(';');
                for (int i = 0; i < metaText.Length; i++)
                {
                    if (meta[i].ToLower().Contains("streamtitle"))
                    {
                        string[] talbum = meta[i].Split('=');
                        return talbum[1].Replace("'", "");
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Scans the ICY response headers for the "icy-name:" line and returns what follows the
        /// first colon, so "icy-name:Radio Uno" gives "Radio Uno"; it returns empty when the header
        /// is missing.
        /// </summary>
        private string getICYStationName()
        {
            IntPtr tagsPtr = Bass.BASS_ChannelGetTags(stream, BASSTag.BASS_TAG_ICY);
            string[] metaText = Utils.IntPtrToArrayNullTermAnsi(tagsPtr);
            if (metaText != null)
            {
                for (int i = 0; i < metaText.Length; i++)
                {
                    if (metaText[i].Contains("icy-name:"))
                    {
                        string[] talbum = metaText[i].Split(':');
                        return talbum[1];
                    }
                }
            }
            return "";
        }

        /// <summary>
        /// Maps the eight DTMF frequencies to bins of a 1024-point FFT at the stream's sample rate;
        /// at 44100 Hz, 697 Hz lands near bin 16. It also clears the tone history and, when DTMF is
        /// on, sizes the clear timer from the longer code.
        /// </summary>
        private void initIndices()
        {
            //frecuencias
            c[0] = Utils.FFTFrequency2Index(1209, lenghtArray, BitRateStream);
            c[1] = Utils.FFTFrequency2Index(1336, lenghtArray, BitRateStream);
            c[2] = Utils.FFTFrequency2Index(1477, lenghtArray, BitRateStream);
            c[3] = Utils.FFTFrequency2Index(1633, lenghtArray, BitRateStream);

            f[0] = Utils.FFTFrequency2Index(697, lenghtArray, BitRateStream);
            f[1] = Utils.FFTFrequency2Index(770, lenghtArray, BitRateStream);
            f[2] = Utils.FFTFrequency2Index(852, lenghtArray, BitRateStream);
            f[3] = Utils.FFTFrequency2Index(941, lenghtArray, BitRateStream);

            _ultimoTono = "Z";
            _detect = "";
            Detectados = "";

            if (Conn[IndexConn].DTMF)
            {
                int tamaño;

                //busco el tono más grande
                if (Conn[IndexConn].DTMF_Conexion.Length > Conn[IndexConn].DTMF_Corte.Length)
                {
                    tamaño = Conn[IndexConn].DTMF_Conexion.Length;
                }
                else
                {
                    tamaño = Conn[IndexConn].DTMF_Corte.Length;
                }

                // Codes "61" and "62" are both 2 long, so the history is cleared 500 ms after the
                // last accepted tone.
                timerDTMFClear.Interval = tamaño * 250; //.25 segundos por cada tono antes de reiniciar el _detect
            }
        }

        /// <summary>
        /// Sorts the characters and removes adjacent duplicates, so "6161" becomes "1166" and then
        /// "16". Order is not kept.
        /// </summary>
        private string removeRepeatedChars(string _str)
        {
            var charArray = _str.ToCharArray();
            Array.Sort(charArray);
            var stringBuilder = new System.Text.StringBuilder();

            for (int i = 0; i < charArray.Length; i++)
            {
                stringBuilder.Append(charArray[i].ToString());
            }

            for (int i = 0; i < stringBuilder.Length - 1; )
            {
                if (stringBuilder[i + 1] == stringBuilder[i])
                {
                    stringBuilder.Remove(i + 1, 1);
                }
                else
                {
                    i++;
                }
            }
            return stringBuilder.ToString();
        }


        /// <summary>
        /// Takes one FFT frame from the play branch and tests all 16 row and column pairs against
        /// Pico. A key whose row and column both exceed it is appended to _detect if it belongs to
        /// the awaited code and differs from the last tone; each appended tone triggers Accion and
        /// the clear timer.
        /// </summary>
        private void detectDTMF()
        {
            float[] fft = new float[512];
            // BASS_DATA_FFT1024 returns 512 magnitudes covering 0 up to half the sample rate,
            // which is why the array has 512 elements.
            BassMix.BASS_Mixer_ChannelGetData(outputPlay, fft, (int)BASSData.BASS_DATA_FFT1024);

            for (int col = 0; col < 4; col++)
            {
                for (int fil = 0; fil < 4; fil++)
                {
                    float tonoCol = fft[c[col]];
                    float tonofil = fft[f[fil]];
                    bool reconoce = (tonoCol > Pico && tonofil > Pico);

                    if (reconoce)
                    {
                        string detectado = getDetectado(col, fil);
                        // Tones outside the awaited code are ignored; break leaves only the inner
                        // row loop.
                        if ((_esperandoDTMFConexion && !Conn[IndexConn].DTMF_Conexion.Contains(detectado)) || (_esperandoDTMFCorte && !Conn[IndexConn].DTMF_Corte.Contains(detectado)))
                        {
                            break;
                        }

                        // A tone held over several 50 ms ticks is appended once, because it equals
                        // _ultimoTono after the first tick.
                        if (_ultimoTono != detectado)
                        {
                            _detect += detectado;
                            _ultimoTono = detectado;
                            Accion();
                            timerDTMFClear.Start();
                        }
                    }
                }
            }

            Detectados = _detect;
            this.lblRecibidos.Text = _detect;
        }

        /// <summary>
        /// Shows the source's RMS and packed peak in the station label in place of the station
        /// name.
        /// </summary>
        private void getRMS()
        {
            _rms = RMS(stream, out _peak);
            this.lblStation.Text = string.Format("RMS:{0} PEAK:{1}", _rms, _peak);
        }

        //réplica del método dADRMS
        //http://www.un4seen.com/forum/?topic=10350.30;nowap
        private int RMS(int channel, out int peak)
        {
            // Reads 0.05 s of float samples from the channel and returns their RMS scaled to
            // 32768, which is full scale. The peak comes back packed, with lpeak in the high 16
            // bits and rpeak in the low 16 bits.
            peak = 0;
            float sum = 0;
            float peakl = 0;
            float peakr = 0;
            // At 44100 Hz stereo float, 0.05 s is 17640 bytes, or 4410 samples of 4 bytes each.
            int n = (int)Bass.BASS_ChannelSeconds2Bytes(channel, 0.05f);
            int l = n / 4; // length

            var p = IntPtr.Zero;
            try
            {
                p = System.Runtime.InteropServices.Marshal.AllocHGlobal(n);
                // The sample count is recomputed from the bytes actually returned, so a short read
                // is not averaged over unfilled memory.
                n = Bass.BASS_ChannelGetData(channel, p, n);
                l = n / 4;

                var b = new float[l];
                System.Runtime.InteropServices.Marshal.Copy(p, b, 0, l);

                for (int i = 0; i < l; i++)
                {
                    var d = b[i];
                    sum += d * d;
                    if (i % 2 == 0)
                    {
                        if (d > peakr) peakr = d;
                    }
                    else if (d > peakl) peakl = d;
                }
            }
            finally
            {
                System.Runtime.InteropServices.Marshal.FreeHGlobal(p);
            }

            // 1.0 maps to 32768 and each peak is capped at 65535 to fit its 16-bit half. A mean
            // square of 0.25 gives sqrt 0.5, so the RMS is about 23170.
            int lpeak = (int)Math.Round(32768 * peakl);
            if (lpeak > 65535) lpeak = 65535;
            int rpeak = (int)Math.Round(32768 * peakr);
            if (rpeak > 65535) rpeak = 65535;

            peak = (lpeak << 16) | rpeak;
            return (int)(32768 * Math.Sqrt(sum / l));
        }

        /// <summary>
        /// Checks whether the tail of _detect equals the cut code while on air, or the connection
        /// code while off air. For example, "162" ends with "62". A match is logged and raises the
        /// matching event with the connection's TipoEspera.
        /// </summary>
        private void Accion()
        {
            if (playOn)
            {
                string CORTAREMISION = Conn[IndexConn].DTMF_Corte;

                if (_detect.Length >= CORTAREMISION.Length)
                {
                    string verificador = _detect.Substring(_detect.Length - CORTAREMISION.Length);
                    if (verificador == CORTAREMISION)
                    {
                        log.writeLine(string.Format("{0} DTMF de corte detectado {1}", Conn[IndexConn].NombreInterno, CORTAREMISION), LogType.Satelite);
                        if (this.NecesitoCortarSatelite != null)
                        {
                            this.NecesitoCortarSatelite(this, new CortarSateliteEventArgs(Conn[IndexConn].TipoEspera));
                        }
                    }
                }
            }
            else
            {
                string REPRODUCIRMISION = Conn[IndexConn].DTMF_Conexion;
                if (_detect.Length >= REPRODUCIRMISION.Length)
                {
                    string verificador = _detect.Substring(_detect.Length - REPRODUCIRMISION.Length);
                    if (verificador == REPRODUCIRMISION)
                    {
                        log.writeLine(string.Format("{0} DTMF de conexión detectado {1}", Conn[IndexConn].NombreInterno, REPRODUCIRMISION), LogType.Satelite);
                        if (this.NecesitoReconexion != null)
                        {
                            
                            CortarSateliteEventArgs e = new CortarSateliteEventArgs(Conn[IndexConn].TipoEspera);
                            // The event args supply the waiting message shown to the user before
                            // listeners run.
                            labelInfo.Text = e.Mensaje;
                            this.NecesitoReconexion(this, e);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Standard DTMF keypad layout: the row index selects 1-4-7-*, and the column index picks
        /// the key within that row, with A to D in the fourth column. Out-of-range indexes give "".
        /// </summary>
        private string getDetectado(int col, int fil)
        {
            switch (fil)
            {
                case 0:
                    switch (col)
                    {
                        case 0: return "1";
                        case 1: return "2";
                        case 2: return "3";
                        case 3: return "A";
                    }
                    break;
                case 1:
                    switch (col)
                    {
                        case 0: return "4";
                        case 1: return "5";
                        case 2: return "6";
                        case 3: return "B";
                    }
                    break;
                case 2:
                    switch (col)
                    {
                        case 0: return "7";
                        case 1: return "8";
                        case 2: return "9";
                        case 3: return "C";
                    }
                    break;
                case 3:
                    switch (col)
                    {
                        case 0: return "*";
                        case 1: return "0";
                        case 2: return "#";
                        case 3: return "D";
                    }
                    break;
            }
            return "";
        }

        /// <summary>
        /// Fires once after a pause with no new tones; it forgets the partial code and stops
        /// itself.
        /// </summary>
        private void timerDTMFClear_Tick(object sender, EventArgs e)
        {
            _ultimoTono = "Z";
            _detect = "";
            Detectados = _detect;
            this.lblRecibidos.Text = _detect;
            timerDTMFClear.Stop();
        }

        private void botPlay_Click(object sender, EventArgs e)
        {
            log.writeLine("Play Manual " + Conn[IndexConn].NombreInterno, LogType.Satelite);

            doPlay();
        }

        /// <summary>
        /// Raises NecesitoReconexion on the UI thread, with 0 in immediate mode or the connection's
        /// TipoEspera otherwise, and swaps the buttons. It does not unmute; audio changes only
        /// through the public connect and cut methods.
        /// </summary>
        private void doPlay()
        {
            MethodInvoker chamarControlePlay = delegate()
            {

                labelInfo.Text = "esperando emisión local...";

                if (ReconectarInmediato) //conecto inmediatamente
                {
                    if (this.NecesitoReconexion != null) this.NecesitoReconexion(this, new CortarSateliteEventArgs(0));
                }
                else
                {
                    if (this.NecesitoReconexion != null)
                    {
                        CortarSateliteEventArgs e = new CortarSateliteEventArgs(Conn[IndexConn].TipoEspera);
                        labelInfo.Text = e.Mensaje;
                        this.NecesitoReconexion(this, e);
                    }
                }
                botPlay.Enabled = false;
                botCortar.Enabled = true;
                panelExterno.Focus();

            };

            if (this.InvokeRequired)
            {
                this.BeginInvoke(chamarControlePlay);
            }
            else
            {
                chamarControlePlay();
            }
        }

        /// <summary>
        /// Clears the autoplay-loading flag and asks listeners to cut, with 0 in immediate mode or
        /// the connection's TipoEspera otherwise.
        /// </summary>
        private void botCortar_Click(object sender, EventArgs e)
        {
            alleTia.datos.SateliteAutoPlayLoading = false;
            log.writeLine("Pause Manual " + Conn[IndexConn].NombreInterno, LogType.Satelite);

            if (ReconectarInmediato)
            {
                if (this.NecesitoCortarSatelite != null) this.NecesitoCortarSatelite(this, new CortarSateliteEventArgs(0));
            }
            else
            {
                if (this.NecesitoCortarSatelite != null) this.NecesitoCortarSatelite(this, new CortarSateliteEventArgs(Conn[IndexConn].TipoEspera));
            }

            panelExterno.Focus();
        }

        #endregion

        private void volSatelite_EditValueChanged(object sender, EventArgs e)
        {
            // Off air the slider is ignored, so moving it cannot make the muted play branch
            // audible; unmute applies the value later.
            if (!playOn) return;
            float vol = ((float)volSatelite.Value / 100);
            Bass.BASS_ChannelSetAttribute(outputPlay, BASSAttribute.BASS_ATTRIB_VOL, vol);
        }

        private void volCue_EditValueChanged(object sender, EventArgs e)
        {
            // Same guard for the cue branch: while cue is off its volume stays at 0.
            if (!cueOn) return;
            float vol = ((float)volCue.Value / 100);
            Bass.BASS_ChannelSetAttribute(outputCue, BASSAttribute.BASS_ATTRIB_VOL, vol);
        }


        private void lblConectarInmediato_Click(object sender, EventArgs e)
        {
            // Changes only this control's mode; the connection's TipoEspera stays as it was.
            ReconectarInmediato = !ReconectarInmediato;
            colorearLabelInmediato();
            panelExterno.Focus();
        }

        private void colorearLabelInmediato()
        {
            if (ReconectarInmediato)
            {
                lblConectarInmediato.BackColor = Color.SteelBlue;
                lblConectarInmediato.ForeColor = Color.White;
            }
            else
            {
                lblConectarInmediato.BackColor = Color.SlateGray;
                lblConectarInmediato.ForeColor = Color.DimGray;
            }
        }

        private void lblCortarFadeOut_Click(object sender, EventArgs e)
        {
            // Toggles the flag on the connection entry itself, so mute, unmute and later
            // reconnections with this entry follow the new choice.
            Conn[IndexConn].FadeOut = !Conn[IndexConn].FadeOut;
            colorearLabelFadeOut();
            panelExterno.Focus();
        }

        private void colorearLabelFadeOut()
        {
            if (Conn[IndexConn].FadeOut)
            {
                lblFadeOut.BackColor = Color.SteelBlue;
                lblFadeOut.ForeColor = Color.White;
            }
            else
            {
                lblFadeOut.BackColor = Color.SlateGray;
                lblFadeOut.ForeColor = Color.DimGray;
            }
        }

        private void lbl_MouseEnter(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Hand;
        }

        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void botCerrar_Click(object sender, EventArgs e)
        {
            // Only a Yes answer raises FinConexion; the close itself is left to its listeners.
            if (datos.Pregunta("Corta definitivamente esta conexión?") == DialogResult.Yes)
            {
                if (this.FinConexion != null) this.FinConexion(this, new EventArgs());
                log.writeLine(string.Format("Cierre de conexión manual con {0}", Conn[IndexConn].NombreInterno), LogType.Satelite);
            }
        }

        /// <summary>
        /// Ticks once per second after a reconnection following a loss. When the count reaches
        /// ReestablecimientoSeg (for example 5, after about 5 s), it either returns to air through
        /// retomarSignal or waits for a DTMF code or the Play button.
        /// </summary>
        private void timerRestablecer_Tick(object sender, EventArgs e)
        {
            _reestablecimientoTicks = _reestablecimientoTicks + 1;
            if (_reestablecimientoTicks >= Conn[IndexConn].ReestablecimientoSeg)
            {
                timerRestablecer.Stop();
                _satelitePerdido = false;
                if (Conn[IndexConn].PlayOnRetome)
                {
                    retomarSignal();
                }
                else
                {
                    if (Conn[IndexConn].DTMF)
                    {
                        labelInfo.Text = string.Format("Esperando tono DTMF {0} para conectar", Conn[IndexConn].DTMF_Conexion);
                    }
                    else
                    {
                        labelInfo.Text = "Presione Play para conectar";
                    }
                }
            }
            else
            {
                labelInfo.Text = string.Format("esperando reestablecimiento de la señal {0} de {1} seg.", _reestablecimientoTicks, Conn[IndexConn].ReestablecimientoSeg);
            }
        }

        /// <summary>
        /// doPlay raises NecesitoReconexion; playOn is set here directly, so loss handling and DTMF
        /// treat the feed as on air right away.
        /// </summary>
        private void retomarSignal()
        {
            doPlay();
            playOn = true;
            log.writeLine("Retoma señal de satelite " + Conn[IndexConn].NombreInterno, LogType.Satelite);
        }


        #region silencio

        /// <summary>
        /// The designer sets no interval, so the Windows Forms default of 100 ms gives 10 ticks per
        /// second. Consecutive silent ticks are counted, and any sound resets the count and hides
        /// the icon.
        /// </summary>
        private void timerSilencio_Tick(object sender, EventArgs e)
        {
            if (estaEnSilencio())
            {
                _ticksSilencio += 1;
                // With SilencioSeg 3, IsSilencio turns on after more than 30 silent ticks, and
                // timerPrincipal then treats the feed as lost.
                if (_ticksSilencio > _TiempoEnSilencio * 10)
                {
                    IsSilencio = true;
                }
            }
            else
            {
                _ticksSilencio = 0;
                picSilencio.Visible = false;
            }

            if (_ticksSilencio > 0)
            {
                // The icon shows once the count passes a third of the limit: with 3 s, 11 × 3 = 33
                // > 30, so from tick 11.
                picSilencio.Visible = _ticksSilencio * 3 > _TiempoEnSilencio * 10;
            }
        }

        //Determina si el audio esta en silencio
        private bool estaEnSilencio()
        {
            // Samples the visual branch, so silence is measured on the incoming audio whether or
            // not it is on air.
            int nivel = Bass.BASS_ChannelGetLevel(outputVis);
            if (nivel == -1) return true; //sin nivel? is mute

            // BASS packs the left level in the low word and the right in the high word, each from
            // 0 to 32768. Silence needs both under the threshold.
            int canalIzq = Utils.LowWord32(nivel);	// (Information for the left channel)
            int canalDer = Utils.HighWord32(nivel);	// high-Word (Information for the right channel)

            if (canalIzq < _UmbralSilencio && canalDer < _UmbralSilencio) return true;
            return false;
        }

        #endregion

        #region ganancias
        /// <summary>
        /// Accepts 0 to 12 dB and stores it for MyDSPGain; any other value, such as 15, becomes 0.
        /// </summary>
        private void setGanancia(int ganDB)
        {
            if (ganDB >= 0 && ganDB <= 12)
            {
                this.gananciaDB = ganDB;
                lblGain.Text = string.Format("+{0}dB", ganDB);
            }
            else
            {
                this.gananciaDB = 0;
                lblGain.Text = "+0dB";
            }
        }


        /// <summary>
        /// Priority 2 places this DSP in BASS's processing chain on the source stream; the delegate
        /// is stored in a field so it stays alive.
        /// </summary>
        private void aplicarGanancia()
        {
            myDSPAddr = new DSPPROC(MyDSPGain);
            Bass.BASS_ChannelSetDSP(stream, myDSPAddr, IntPtr.Zero, 2);
        }

        /// <summary>
        /// Multiplies every float sample in place by 10^(dB/20). 12 dB gives about 3.98 and 6 dB
        /// about 2.0. A gain of 0, an empty buffer or a null buffer leaves the data untouched.
        /// </summary>
        private unsafe void MyDSPGain(int handle, int channel, IntPtr buffer, int length, IntPtr user)
        {
            if (gananciaDB == 0 || length == 0 || buffer == IntPtr.Zero) return;

            float gd = (float)Math.Pow(10, gananciaDB / 20);

            int a;
            float* d = (float*)(void*)buffer;
            // length is in bytes and each float sample is 4 bytes.
            var tamaño = length / 4;
            for (a = 0; a < tamaño; a++)
            {
                d[a] = d[a] * gd;
            }
        }
        #endregion

        #region metodos publicos

        /// <summary>
        /// Switches to a new connection only when its name differs from the first entry. It
        /// replaces the list with that single entry, reruns initialisation, rearms AutoPlay with
        /// hacerPlay and reconnects. _cambiandoConexion keeps timerPrincipal from treating the
        /// switch as a loss.
        /// </summary>
        internal void CambiarConexion(TipoConexion nuevaConn, bool hacerPlay)
        {
            if (this.Conn[0].NombreInterno != nuevaConn.NombreInterno)
            {
                _cambiandoConexion = true;
                List<TipoConexion> ps = new List<TipoConexion>();
                ps.Add(nuevaConn);

                this.Conn = ps;
                this.IndexConn = 0;
                this._AutoPlayEjecutado = false;
                this.AutoPlay = hacerPlay;
                initSatelite();

                loadConexionAsync();
            }
        }
        #endregion
    }
}
