/*
 * Runs the on-air playback deck: the current item plays as one channel of the shared BASS mixer
 * while one queued item waits in myNext. setSiguiente queues an item and playAhora interrupts;
 * both lead to setActual, which adds a new Song paused, places cue points from tags or the file
 * name, and then plays it. A 50 ms BASSTimer tick measures elapsed and remaining time, starts the
 * crossfade into the queued item at the cue end minus premix, counts silence, and refreshes the
 * clock, cursor and VU bars. A second timer raises the pisador file list at a computed second, and
 * HTH audio plays as one or two chained files.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Windows.Forms;

using alleTia.clases;

using DevExpress.Utils;
using DevExpress.XtraEditors;

using Un4seen.Bass;
using Un4seen.Bass.AddOn.Mix;


namespace alleTia.controles
{
    /// <summary>
    /// State is shared through fields: _actual is the current Song, _previa the one fading out,
    /// myNext the queued item, and datos carries flags that other code also sets (DandoHTH, the
    /// satellite flags, actualEsLocucion). The two BackgroundWorker DoWork handlers run on worker
    /// threads and read myNext and _cancionParaActualizar, which the UI side may change while they
    /// run.
    /// </summary>
    public class Air : DevExpress.XtraEditors.XtraUserControl
    {

        #region / Eventos (event args ready) /

        public event EventHandler<HTHEventArgs> DarHTH;
        /// <summary>
        /// Publishes a newly started item. It stores the item as _cancionActual only when SubTipo
        /// is Musica, so picTag_Click keeps showing the last song while art plays. It then raises
        /// NewActual with a MiniTag built from the item's fields. Unless the item is Hora,
        /// Temperatura, Humedad or Satelite, it also sends the cover and on-air data through
        /// ClassFTP when ftpHabilitado is set.
        /// </summary>
        private void lanzarNewActual(TipoReproduccion cancion)
        {
            //me interesan solo los tipos de musica para poner en aire
            if (cancion.SubTipo == SubTipo.Musica)
            {
                _cancionActual = cancion;
            }

            if (NewActual != null)
            {
                // The ninth MiniTag argument is true only for music items; the last one carries
                // IsSatelite here, whereas lanzarNewSiguiente always passes false.
                NewActual(this, new MiniTagEventArgs(new MiniTag(cancion.FileName, cancion.Name,
                    cancion.Artista, cancion.Titulo, cancion.Album, cancion.DuracionStr, cancion.CoverImage,
                    cancion.SubTipo == SubTipo.Musica, cancion.SubTipo, cancion.Duracion, cancion.IsSatelite)));
            }

            // Hour, temperature, humidity and satellite items stop here, so they never reach the
            // FTP step and _ftpActualEnviado keeps its previous value.
            if (cancion.SubTipo == SubTipo.Hora || cancion.SubTipo == SubTipo.Temperatura
                || cancion.SubTipo == SubTipo.Humedad || cancion.Tipo == TipoAudio.Satelite)
            {
                return; //no enviar por FTP
            }

            //procedimiento al aire en FTP
            if (Properties.Settings.Default.ftpHabilitado)
            {
                // _ftpActualEnviado becomes true whether the upload succeeds or throws. Its only
                // reader is lanzarNewSiguiente, so next-item uploads follow any attempted on-air
                // upload.
                try
                {
                    // The cover is cast to Bitmap. A non-Bitmap image, like any failure in the
                    // upload, lands in the catch below.
                    ClassCover.setCoverImage((Bitmap)cancion.CoverImage);
                    ClassFTP.enviarPorFTP(false);
                    _ftpActualEnviado = true;
                }
                catch { _ftpActualEnviado = true; }
            }
        }
        /// <summary>
        /// Raises NewSiguiente for the queued item. It then uploads that item with
        /// ClassFTP.enviarPorFTP(true) only when three conditions hold: an on-air upload has been
        /// attempted, the item is not Hora/Temperatura/Humedad, and both ftpHabilitado and
        /// ftpSubirSiguiente are set. Upload exceptions are swallowed.
        /// </summary>
        private void lanzarNewSiguiente(TipoReproduccion cancion)
        {
            //procedimiento siguiente en FTP
            if (NewSiguiente != null)
                NewSiguiente(this, new MiniTagEventArgs(new MiniTag(cancion.FileName, cancion.Name,
                    cancion.Artista, cancion.Titulo, cancion.Album, cancion.DuracionStr, cancion.CoverImage,
                    cancion.SubTipo == SubTipo.Musica, cancion.SubTipo, cancion.Duracion, false)));

            // _ftpActualEnviado starts false in the constructor and only lanzarNewActual's FTP
            // branch sets it. If FTP has never been attempted during this session, no next item is
            // ever uploaded.
            if (false == _ftpActualEnviado)
            {
                return; //por si se cambio el flag ftpHabilitado durante la reproduccion
            }

            if (cancion.SubTipo == SubTipo.Hora || cancion.SubTipo == SubTipo.Temperatura
                || cancion.SubTipo == SubTipo.Humedad)
            {
                return; //no enviar por FTP
            }

            try
            {
                if (Properties.Settings.Default.ftpHabilitado && Properties.Settings.Default.ftpSubirSiguiente)
                {
                    ClassFTP.enviarPorFTP(true);
                }
            }
            catch { }
        }

        /// <summary>
        /// Keeps a mix point only if it lies past 90% of the track length; otherwise the full
        /// duration is used, so the mix waits for the end. Example with byte positions: a duration
        /// of 1,000,000 gives min10 = 900,000. A NextTrackPos of 950,000 is kept, while 800,000
        /// becomes 1,000,000.
        /// </summary>
        private static long checkNextTrackPos(long trackDuration, long nextTrackPos)
        {
            long min10 = Convert.ToInt64(trackDuration * 0.9);
            if (nextTrackPos > min10)
            {
                return nextTrackPos;
            }
            else
            {
                return trackDuration;
            }
        }

        public event EventHandler<EventArgs> ReleerFavoritos;

        public event EventHandler<MiniTagEventArgs> SplashInfo;

        /// <summary>
        /// Raised with null arguments on every update tick while nothing is queued and no satellite
        /// autoplay load is running. Handlers must therefore tolerate a call roughly every 50 ms.
        /// </summary>
        public event EventHandler<EventArgs> NecesitoSiguiente;

        public event EventHandler<MiniTagEventArgs> NewActual;
        /// <summary>
        /// Raised by setActual after a pisar-next item is consumed, carrying that item's FileName.
        /// </summary>
        public event EventHandler<CueEventArgs> BorrarPisador;
        public event EventHandler<MiniTagEventArgs> NewSiguiente;
        /// <summary>
        /// Raised when an item's end time first becomes known, and again after a restart or a
        /// waveform seek. datos.finalCancionActual is updated just before it fires.
        /// </summary>
        public event EventHandler<EventArgs> NewHoraTermina;
        /// <summary>
        /// Carries the pisador file list, attenuation and gain once timerPisador reaches the
        /// scheduled second.
        /// </summary>
        public event EventHandler<PisarEventArgs> PisarEvent;

        /// <summary>
        /// Raised from the backAumentarVeces worker, so handlers run off the UI thread.
        /// </summary>
        public event EventHandler<CueEventArgs> RefrescarTags;
        /// <summary>
        /// Raised by PlaySiguiente while datos.SateliteEsperando is set, before its satellite-play
        /// early return.
        /// </summary>
        public event EventHandler<EventArgs> InformarASateliteSiguienteCancion;

        #endregion / Eventos (event args ready) /

        /// <summary>
        /// Makes an item current, and the order of tests decides what happens. A null item stops
        /// playback. An empty FileName is only announced. A pisar-next item only stores a pending
        /// pisador. Satellite items only raise their connection event. Anything else becomes a new
        /// Song, is added paused to the mixer, gets cue points from lanzar, and is played unless a
        /// locution clip must wait for a running HTH. The null path returns without restarting
        /// timerUpdate, leaving that to the caller, as playAhora does.
        /// </summary>
        private void setActual(TipoReproduccion cancion)
        {
            timerUpdate.Stop();
            if (cancion == null)
            {
                //simplemente detengo la reproduccion
                stopReproduccion();

                // If an HTH was playing when playback ended, autoRun is set so that the next
                // setSiguiente starts the queued item on its own.
                if (datos.DandoHTH) //reproduciendo HTH, pero el tema termino.
                {
                    autoRun = true; //algo habra en la cola que le pondra playnext
                }

                return;
            }

            // In this case _actual and the mixer are left untouched; only the announcement and the
            // possible FTP upload happen.
            if (cancion.FileName == "")
            {
                //es audio emitido en FTP
                lanzarNewActual(cancion);
                timerUpdate.Start();
                return;
            }

            // The item is not played. Its FileName becomes a pending pisador through
            // PisarProximaCancion, which drops strings it does not accept, and BorrarPisador
            // reports which file was consumed.
            if (cancion.isPisarProximaCancion)
            {
                PisarProximaCancion(cancion.FileName, cancion.PisarProximaEnIntro);
                if (BorrarPisador != null)
                {
                    BorrarPisador(this, new CueEventArgs(cancion.FileName));
                }
                timerUpdate.Start();
                return;
            }

            // Satellite items clear any scheduled pisador and turn Accion into one of the
            // satellite events. No local stream is created, and _actual keeps its value.
            if (cancion.IsSatelite)
            {
                //eventos satelitales
                SetSinPisador();
                lanzarNewActual(cancion);

                switch (cancion.Accion)
                {
                    case EventoAccion.SateliteAbrir:
                        EventoEstablecerConexionSatelite(cancion.FileName);
                        break;

                    case EventoAccion.SateliteAbriryPlay:
                        EventoCambiarConexionSatelite(cancion.FileName);
                        break;

                    case EventoAccion.SatelitePlay:
                        EventoPlaySatelite();
                        break;

                    case EventoAccion.SatelitePause:
                        EventoPauseSatelite();
                        break;

                    case EventoAccion.SateliteCerrar:
                        EventoCerrarSatelite();
                        break;
                }
                timerUpdate.Start();
                return;
            }

            // actualEsLocucion lives in datos and is read by every tick, which keeps this stream
            // paused while datos.DandoHTH is set.
            datos.actualEsLocucion = cancion.SubTipo == SubTipo.Artistico || cancion.SubTipo == SubTipo.Aviso;
            _actual = new Song(cancion.FileName, cancion.Tipo, cancion.SubTipo);
            // The slider volume is applied to the new stream before it joins the mixer, so it
            // never plays at a different level.
            adjVolumen();
            // The stream is added with AUTOFREE and paused at once, so lanzar can seek to the
            // start cue before anything is heard.
            BassMix.BASS_Mixer_StreamAddChannel(StreamingClass.mixer,
                _actual.stream, BASSFlag.BASS_MIXER_DOWNMIX | BASSFlag.BASS_STREAM_AUTOFREE);
            BassMix.BASS_Mixer_ChannelPause(_actual.stream);
            lanzar(cancion);

            if (datos.actualEsLocucion && datos.DandoHTH)
            {
                //en caso de que se inicie un audio de locucion por un evento durante
                //una reproduccion HTH, corto el pasaje que se estaba poniendo y dejo todo pausado
                //hasta que termine el HTH
                BassMix.BASS_Mixer_ChannelPause(_actual.stream);
                pausado_x_HTH = true;
            }
            else
            {
                BassMix.BASS_Mixer_ChannelPlay(_actual.stream);
            }

            pausado = false;
            habilitarBotonera();

            // Favorite marking is disabled for items with Flag 4 and for art and announcement
            // items; other items re-enable the star.
            if (cancion.Flag == 4 || cancion.SubTipo == SubTipo.Artistico ||
                cancion.SubTipo == SubTipo.Aviso)
            {
                picFavorito.Enabled = false;
            }
            else
            {
                picFavorito.Enabled = true;
            }

            lblOnAir.Text = cancion.Name;
            lblOnAir.SelectionLength = 0;
            DesdeListaDeEventos = cancion.DesdeListaEventos;

            // A null cover shows ClassCover.logoRadioImg. Any exception while assigning the image
            // is logged, and the built-in no-cover image is shown instead.
            try
            {
                if (cancion.CoverImage == null)
                {
                    picTag_FolderImage.Image = ClassCover.logoRadioImg;
                }
                else
                {
                    picTag_FolderImage.Image = cancion.CoverImage;
                }
            }
            catch
            {
                log.writeLine(
                    string.Format("Error en la imagen del audio: {0}", cancion.FileName),
                    LogType.Error);

                picTag_FolderImage.Image = Properties.Resources.NOcoverAlleTia;
            }

            // A pending pisador from an earlier pisar-next item is merged here, before logging and
            // before the pisador setup below reads PisarCon.
            if (_pisadorPendiente != "")
            {
                cancion = inicializarPisadorPendiente(cancion);
            }

            writelog_actual(cancion);

            lanzarNewActual(cancion);

            #region configuro las variables del pisador

            // A pisador is scheduled only for non-Arte items with a non-empty PisarCon. Otherwise
            // any earlier schedule is cleared and timerPisador is stopped.
            if (cancion.Tipo != TipoAudio.Arte && cancion.PisarCon != "" && cancion.PisarCon != null)
            {
                inicializarPisador(cancion);
            }
            else
            {
                SetSinPisador();
            }

            #endregion configuro las variables del pisador

            timerUpdate.Start();

            // Resetting this flag lets calculos raise NewHoraTermina once for the new item.
            _aviseHoraTermina = false;
        }

        /// <summary>
        /// Places the start and mix cue points on the new _actual. If backSiguiente already decoded
        /// the item, its waveform and cue positions are reused; otherwise Song.SetTrackCuePoints
        /// computes them. In both paths BuscaMarca runs last, so tag or file-name marks override,
        /// and a tag NextTrack is applied after checkNextTrackPos and is not held to the 90% rule.
        /// Finally the stream is moved forward to the start cue if it sits before it.
        /// </summary>
        private void lanzar(TipoReproduccion cancion)
        {
            if (cancion.Wave != null && cancion.Wave.Wave != null)
            {
                //si ya esta decodificado, no vuelvo a leer
                _actual.Waveform = cancion.Wave;
                _actual.StartTrackPos = cancion.StartTrackPos;
                _actual.NextTrackPos = cancion.NextTrackPos;

                _actual.NextTrackPos = checkNextTrackPos(_actual.TrackDuration, _actual.NextTrackPos);
                _tieneMarcas = BuscaMarca();
            }
            else
            {
                // SetTrackCuePoints runs between the two BuscaMarca calls, so whatever positions
                // it writes are replaced by the marks from the last call.
                _tieneMarcas = BuscaMarca();
                _actual.SetTrackCuePoints();
                _actual.NextTrackPos = checkNextTrackPos(_actual.TrackDuration, _actual.NextTrackPos);
                _tieneMarcas = BuscaMarca();    //si hay datos en el tag los pone en las posiciones correctas
            }
            _actual.GetPosition(out _posActual);

            // The seek only goes forward: a stream already past StartTrackPos keeps its position.
            if (_posActual < _actual.StartTrackPos)
            {
                BassMix.BASS_Mixer_ChannelSetPosition(_actual.stream, _actual.StartTrackPos);
            }
        }

        /// <summary>
        /// HTH files are logged under the announcement name and other art under the file path. The
        /// file alleTia.mp3 is never logged.
        /// </summary>
        private void writelog_actual(TipoReproduccion cancion)
        {
            // The branch uses the Song's SubTipo, but the HTH test and the HTH name both come from
            // the TipoReproduccion.
            if (_actual.SubTipo == SubTipo.Aviso)
            {
                log.writeLine(_actual.fileName, LogType.Aviso);
            }
            else if (_actual.SubTipo == SubTipo.Artistico)
            {
                if (datos.isHTH(cancion.FileName))
                {
                    // reproducirHora and reproducirTemperatura set _faltaParteDeHTH only after the
                    // first setActual, and the tick clears it only after the second. So within
                    // this branch the first part is logged and the second part is skipped.
                    if (false == _faltaParteDeHTH)
                    {
                        log.writeLine(cancion.Name, LogType.HTH);
                    }
                }
                else
                {
                    log.writeLine(_actual.fileName, LogType.Arte);
                }
            }
            else
            {
                // Play lines are written only for non-null names, and never for a path containing
                // the fixed announcement file name.
                if (_actual.fileName != null)
                {
                    if (false == _actual.fileName.Contains("alleTia.mp3"))
                    {
                        log.writeLine(_actual.fileName, LogType.Play);
                    }
                }
            }
        }

        /// <summary>
        /// Queues the next item. Settings are reloaded first, so mix times follow the latest
        /// preferences. A null item clears the queue and stops playback only when nothing is
        /// current. A non-null item is announced; if nothing is playing and autoRun or a satellite
        /// flag is set, it starts at once through PlaySiguiente.
        /// </summary>
        public void setSiguiente(TipoReproduccion cancion)
        {
            timerUpdate.Stop();

            reloadSettings();

            myNext = cancion;

            if (myNext == null)
            {
                if (_actual == null)
                {
                    //estaba reproduciendo Stop End, Stop Final o simplemente nada y llego una orden
                    //de Stop del satelite para cancelar la reproduccion actual.
                    stopReproduccion();
                }
            }
            else
            {
                lanzarNewSiguiente(cancion);

                if (_actual == null)
                {
                    if (autoRun || datos.SatelitePlay || datos.SateliteEsperando || datos.SateliteAbierto)
                    {
                        // autoRun is reset to the configured value before PlaySiguiente, which can
                        // set it true again if it ends up stopping.
                        autoRun = Properties.Settings.Default.autoRun;
                        PlaySiguiente();
                        // During satellite play PlaySiguiente returns early, so the item is only
                        // displayed on the deck, not played.
                        if (datos.SatelitePlay)
                        {
                            MostrarSiguienteCancion(cancion);
                        }
                    }
                }
            }

            habilitarBotonera();
            timerUpdate.Start();
        }

        /// <summary>
        /// Copies fade lengths in milliseconds and the silence settings into fields.
        /// _UmbralSilencio scales the setting by 32765/1000 in integer math, matching the VU bar
        /// range: a setting of 20 gives 20*32765/1000 = 655.
        /// </summary>
        private void reloadSettings()
        {
            VelocSiguiente_ms = Properties.Settings.Default.tiempoBotonSiguiente;
            VelocSeparador_ms = Properties.Settings.Default.tiempoSeparador;
            VelocMezclador_ms = Properties.Settings.Default.tiempoMezclador;
            VelocAvisos_ms = Properties.Settings.Default.tiempoAvisos;
            _TiempoEnSilencio = Properties.Settings.Default.TiempoEnSilencio;
            _UmbralSilencio = (Properties.Settings.Default.UmbralDeSilencio * 32765) / 1000;
            _DetectarSilencio = Properties.Settings.Default.DetectarSilencio;
        }

        /// <summary>
        /// Reloads only the silence-detection subset of reloadSettings, without touching the fade
        /// lengths.
        /// </summary>
        public void refreshDetectorSilencio()
        {
            _TiempoEnSilencio = Properties.Settings.Default.TiempoEnSilencio;
            _UmbralSilencio = (Properties.Settings.Default.UmbralDeSilencio * 32765) / 1000;
            _DetectarSilencio = Properties.Settings.Default.DetectarSilencio;
        }

        /// <summary>
        /// Starts an item right away and fades out any current one, with a length chosen by type:
        /// the mixer time for satellites, 300 ms for HTH, and the separator time otherwise. HTH
        /// items are rendered by reproducirHTH; all others go through setActual. A null item fades
        /// out and stops through setActual(null). Every branch except satellites discards the
        /// queued item.
        /// </summary>
        public void playAhora(TipoReproduccion cancion)
        {
            timerUpdate.Stop();
            if (cancion != null)
            {
                switch (cancion.Tipo)
                {
                case TipoAudio.Satelite:
                    //este no interrumpe necesariamente sino esperara
                    if (_actual != null)
                    {
                        AtenuoActual(VelocMezclador_ms);
                    }
                    setActual(cancion);
                    break;

                case TipoAudio.HTH:
                    //interrumpe porque el contenido se actualiza en este mismo momento
                    if (_actual != null)
                    {
                        AtenuoActual(300);
                    }
                    // reproducirHTH may play nothing when data is stale or files are missing. The
                    // item is still announced and the queue cleared.
                    reproducirHTH(cancion.SubTipo, cancion.DesdeListaEventos);
                    lanzarNewActual(cancion);
                    myNext = null;
                    break;

                default:
                    if (_actual != null)
                    {
                        AtenuoActual(VelocSeparador_ms);
                    }
                    setActual(cancion);
                    myNext = null;
                    break;
                }
            }
            else
            {
                if (_actual != null)
                {
                    AtenuoActual(VelocSeparador_ms);
                }
                setActual(cancion);
                myNext = null;
            }

            timerUpdate.Start();
        }

        /// <summary>
        /// Fades out and clears the current item on a satellite stop. When called from another
        /// thread, it marshals onto the UI thread with BeginInvoke. Unlike stopReproduccion, it
        /// shows the satellite image in the waveform box and the logo in the cover box, and leaves
        /// the buttons as they are.
        /// </summary>
        public void stopAhoraPorSatelite()
        {
            MethodInvoker method = new MethodInvoker(delegate()
            {
                //simplemente detengo la reproduccion
                AtenuoActual(VelocSeparador_ms);

                lblOnAir.Text = "";
                lblRemanente.Text = "";
                lblElapsed.Text = "";

                _actual = null;
                _cancionActual = null;
                pausado = false;
                WForm.Image = Properties.Resources.emitiendoSatWForm;
                picTag_FolderImage.Image = ClassCover.logoRadioImg;
            });

            if (this.InvokeRequired)
            {
                BeginInvoke(method);
            }
            else
            {
                method();
            }
        }

        /// <summary>
        /// Plays a file as a second mixer channel over the current audio. When Song.finalizo
        /// reports that it ended, the tick disposes it and ramps the slider back to 100.
        /// </summary>
        public void pisar(string filename)
        {
            _pisador = new Song(filename, TipoAudio.Audio, SubTipo.Artistico);
            BassMix.BASS_Mixer_StreamAddChannel(StreamingClass.mixer,
                _pisador.stream, BASSFlag.BASS_MIXER_DOWNMIX | BASSFlag.BASS_STREAM_AUTOFREE);
        }

        #region / PRIVADOS /

        /// <summary>
        /// Counts updateReloj calls; the weekday and date labels refresh once it passes 300.
        /// </summary>
        private int _CadaMinuto;
        private bool _ftpActualEnviado;

        /// <summary>
        /// True whenever a current Song exists, including while it is paused.
        /// </summary>
        public bool IsPlaying
        {
            get
            {
                return _actual != null;
            }
        }

        /// <summary>
        /// BASS_SetDevice picks the device used by later BASS calls on this thread; it does not run
        /// BASS_Init again.
        /// </summary>
        public int SetDevice
        {
            set
            {
                device = value;
                Bass.BASS_SetDevice(device);
            }
        }

        private int _UmbralSilencio = 0;
        /// <summary>
        /// _TicksSilencio grows once per VU read, which happens every third 50 ms tick. A
        /// _TiempoEnSilencio of 20 therefore means about 3 s of silence.
        /// </summary>
        private int _TiempoEnSilencio = 0;
        private bool _DetectarSilencio = false;

        /// <summary>
        /// Fast mode moves the slider 5 steps down or 4 up per timerAtenuador tick, instead of 2
        /// down or 1 up.
        /// </summary>
        private bool atenuarRapido = true;

        /// <summary>
        /// Interval of timerUpdate in ms. The 6-tick clock, 5-tick label and 3-tick VU counters are
        /// built on it.
        /// </summary>
        private int _updateInterval = 50; // every 50 msec
        /// <summary>
        /// Fade and mix lengths in milliseconds. reloadSettings overwrites them from settings on
        /// each setSiguiente.
        /// </summary>
        public int VelocSiguiente_ms = 4000;
        public int VelocSeparador_ms = 1000;
        public int VelocMezclador_ms = 4000;
        public int VelocAvisos_ms = 800;

        // playback
        private Song _previa;
        /// <summary>
        /// The current Song. Null means nothing is on air, and most handlers test this first.
        /// </summary>
        private Song _actual;
        private Song _pisador;

        private bool _tieneMarcas;
        /// <summary>
        /// Created in Air_Load, so methods that stop or start it need the control to be loaded
        /// first.
        /// </summary>
        private Un4seen.Bass.BASSTimer timerUpdate;
        /// <summary>
        /// Tag data of the current file, replaced by each leerTAG call. Intro, Outro, Start and
        /// NextTrack are in seconds, and -1 means absent.
        /// </summary>
        private id3Tags infoTag;

        /// <summary>
        /// -1 selects BASS's default device; the constructor replaces it with the device1 setting.
        /// </summary>
        private int device = -1;

        /// <summary>
        /// Last music item announced; picTag_Click builds its info splash from it.
        /// </summary>
        private TipoReproduccion _cancionActual;
        /// <summary>
        /// A call made while the worker is still busy is simply ignored.
        /// </summary>
        private void SiguientesinWave_leerAsync()
        {
            //este metodo saca la imagen de la cancion a leer y la guarda para el proximo cambio de play.
            if (false == backSiguiente.IsBusy)
            {
                backSiguiente.RunWorkerAsync();
            }
        }
        /// <summary>
        /// Runs on a worker thread. It opens the queued file as a separate Song and computes its
        /// cue points and waveform, so lanzar can reuse them instead of decoding again.
        /// </summary>
        private void backSiguiente_DoWork(object sender, DoWorkEventArgs e)
        {
            if (myNext != null)
            {
                _auxSiguiente = new Song(myNext.FileName);
                _auxSiguiente.SetTrackCuePoints();
            }
        }
        /// <summary>
        /// Back on the UI thread, the results are copied into myNext only if it still names the
        /// same file. This keeps a queue change during the read from attaching the wrong waveform.
        /// The helper Song is disposed either way.
        /// </summary>
        private void backSiguiente_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (myNext != null)
            {
                if (_auxSiguiente.fileName == myNext.FileName)
                {
                    myNext.Wave = _auxSiguiente.Waveform;
                    myNext.StartTrackPos = _auxSiguiente.StartTrackPos;
                    myNext.NextTrackPos = _auxSiguiente.NextTrackPos;
                }
            }
            if (_auxSiguiente != null)
            {
                _auxSiguiente.Dispose();
            }
        }

        private Song _auxSiguiente;
        private TipoReproduccion myNext;
        /// <summary>
        /// Seconds from the current position to NextTrackPos, recomputed every tick by calculos.
        /// </summary>
        private double _remanenteToMix = 0d;
        /// <summary>
        /// Clock time at which the mix point is reached. It is null when the remaining time is
        /// exactly zero.
        /// </summary>
        public DateTime? _horaTermina;
        /// <summary>
        /// Ensures calculos raises NewHoraTermina only once per item.
        /// </summary>
        private bool _aviseHoraTermina = false;

        /// <summary>
        /// User pause state toggled by botPause. While it is set, no new silence readings are
        /// counted.
        /// </summary>
        private bool pausado = false;
        /// <summary>
        /// Toggled by clicking lblRemanente: true shows the remaining time, false shows the end
        /// clock time.
        /// </summary>
        private bool _verRemanente = false;
        /// <summary>
        /// Seconds before the cue end at which the crossfade starts, set by CalculaTiemposDeMix.
        /// </summary>
        private double preMix_seg = 0d;
        /// <summary>
        /// Elapsed seconds of the current item. calculos writes it through its out parameter each
        /// tick, and the pisador timer and intro countdown read it.
        /// </summary>
        private double Transcurrido_seg = 0d;
        /// <summary>
        /// Last byte position read from the current stream. A value of -1 marks the item finished
        /// in calculos.
        /// </summary>
        private long _posActual = 0;
        /// <summary>
        /// While set, NextTrackPos sits at the track end, Next is disabled, silence detection is
        /// off, and PlaySiguiente stops instead of playing.
        /// </summary>
        private bool StopEnd = false;    //reproduccion detenida al finalizar cancion actual
        /// <summary>
        /// Toggled by botLocucion; true while the air volume is lowered.
        /// </summary>
        private bool _locucionON = false;
        /// <summary>
        /// Direction and target of the timerAtenuador ramp; _recuerdoVolAire keeps the slider value
        /// from before locution lowered it.
        /// </summary>
        private bool _bajar = false;
        private int _nuevoVol = 0;
        private int _recuerdoVolAire = 0;
        /// <summary>
        /// Fade length in seconds used when the tick starts the mix.
        /// </summary>
        private double MixTime_seg = 0d;
        /// <summary>
        /// Pen for the position cursor, reused by every DrawWavePosition call.
        /// </summary>
        private Pen p = new Pen(WC.posicion);

        /// <summary>
        /// Counts update ticks; the clock refreshes every sixth one.
        /// </summary>
        private int ticks_update_reloj = 0;
        /// <summary>
        /// Set while code moves the slider, so volumen_EditValueChanged does not save those steps
        /// as the user's volume.
        /// </summary>
        private bool _atenuando = false;

        public bool DesdeListaDeEventos = false;

        public bool autoRun = false;    //espera una cancion para reproducir aunque estaba detenido

        /// <summary>
        /// True only while this control has paused the current locution stream because
        /// datos.DandoHTH is set. The tick resumes the stream once that condition clears.
        /// </summary>
        private bool pausado_x_HTH = false;
        private int _TicksSilencio = 0;
        private int ticksUpdate = 0;

        private int vuUpdate = 0;

        private bool _formatoHora24;
        /// <summary>
        /// True between mouse down and mouse up on Next; it blocks PlaySiguiente and silence
        /// detection meanwhile.
        /// </summary>
        private bool _presionandobotNext;

        /// <summary>
        /// File name whose play count was last queued for increment. The same name is not counted
        /// twice in a row.
        /// </summary>
        private string _cancionParaActualizar;

        /// <summary>
        /// NextTrackPos saved when Stop End is switched on. It is restored when Stop End is
        /// switched off and is drawn as the red marker.
        /// </summary>
        private long _nextTrackRecordadoxStopFinal;

        #region pisador

        /// <summary>
        /// Raw PisarCon of the current item; the 'HTH|n' form picks an HTH file set by the digit n.
        /// </summary>
        private string _pisarCon;
        private string _pisadorStr;
        /// <summary>
        /// Files passed in PisarEvent, in play order.
        /// </summary>
        private List<string> _pisadorAutomatico;
        private int _atenuacionPisadorAutomatico;
        private int _gananciaPisadorAutomatico;
        private bool _pisarIntro;
        /// <summary>
        /// Second of the current item at which the pisador fires; -1 means none.
        /// </summary>
        private double _posicionPisador_Seg;
        /// <summary>
        /// Set once PisarEvent has fired, so it fires only once per item.
        /// </summary>
        private bool _pisadorEjecutado;
        /// <summary>
        /// True for end pisadores, whose position must move earlier by preMix_seg once the tick has
        /// computed it.
        /// </summary>
        private bool _necesitaRecalcular;

        /// <summary>
        /// File or 'HTH|n' kept for the next music item. It starts null; setActual's != "" test
        /// lets null through, and inicializarPisadorPendiente then ignores it.
        /// </summary>
        private string _pisadorPendiente;
        private bool _pisadorPendienteIntro;

        /// <summary>
        /// Second file of a two-part HTH. The flag below makes the tick play it, instead of the
        /// queue, at the mix point.
        /// </summary>
        private TipoReproduccion _HTH_SegundaParte = null;
        private bool _faltaParteDeHTH = false;

        #endregion pisador

        #endregion / PRIVADOS /

        #region pisador

        /// <summary>
        /// Clears any scheduled pisador, stops its timer and redraws the markers without it.
        /// </summary>
        private void SetSinPisador()
        {
            _posicionPisador_Seg = -1d;
            _necesitaRecalcular = false;
            _pisadorEjecutado = false;
            timerPisador.Stop();
            _pisadorStr = "";
            DibujaFondo();
        }

        /// <summary>
        /// Same reset as SetSinPisador, but it marks the pisador as done, so the marker and intro
        /// countdown stop accounting for it. Exceptions only go to the debug message.
        /// </summary>
        private void SetPisadorEmitido()
        {
            try
            {
                _posicionPisador_Seg = -1d;
                _necesitaRecalcular = false;
                _pisadorEjecutado = true;
                timerPisador.Stop();
                _pisadorStr = "";
                DibujaFondo();
            }
            catch (Exception excp)
            {
                datos.MensajeDebug(string.Format("SetPisadorEmitido: {0}",excp.Message));
            }
        }

        /// <summary>
        /// Computes the second at which the pisador fires. In intro mode that is Intro minus the
        /// pisador length. In end mode it is Outro if the pisador fits before the end point,
        /// otherwise it is timed to end exactly there, and CalculaTiemposDeMix later subtracts
        /// preMix_seg. Example: with NextTrack 200 s and a 8.5 s pisador, Outro 180 leaves 20 s, so
        /// it fires at 180; Outro 195 leaves 5 s, so it fires at 191.5.
        /// </summary>
        private void inicializarPisador(TipoReproduccion cancion)
        {
            _pisadorEjecutado = false;
            double duracionPisador = generarPisador(cancion);

            _atenuacionPisadorAutomatico = cancion.PisarAtenuacion;
            _gananciaPisadorAutomatico = cancion.PisarGanancia;

            if (cancion.PisarIntro)
            {
                _necesitaRecalcular = false;
                if (infoTag.Intro != -1d)
                {
                    _posicionPisador_Seg = infoTag.Intro - duracionPisador;
                }
                else
                {
                    // With no Intro mark, the pisador fires at half of MixTime_seg as last set by
                    // CalculaTiemposDeMix; for example 4 s gives 2 s.
                    _posicionPisador_Seg = MixTime_seg / 2d;
                }
            }
            else    //pisa el final
            {
                _necesitaRecalcular = true;

                double nextTrack;
                if (infoTag.NextTrack != -1d) //uso el cue del tag que sugiere cuando comienza a callar
                {
                    nextTrack = infoTag.NextTrack;
                }
                else   //uso el cue que marcaba el final del audio
                {
                    // Without a NextTrack tag, the stream's NextTrackPos, already placed by
                    // lanzar, is converted from bytes to seconds.
                    nextTrack = Bass.BASS_ChannelBytes2Seconds(_actual.stream, _actual.NextTrackPos);
                }
                if (infoTag.Outro != -1d) //si hay dato de outro me fijo si entra
                {
                    double antesDelFinal = nextTrack - infoTag.Outro;

                    if (antesDelFinal > duracionPisador) //entra
                    {
                        _posicionPisador_Seg = infoTag.Outro;
                    }
                    else //desea un pisado que no entra inicia en el final de la cancion
                    {
                        _posicionPisador_Seg = nextTrack - duracionPisador;
                    }
                }
                else
                {
                    _posicionPisador_Seg = nextTrack - duracionPisador;
                }
            }

            Bass.BASS_ChannelSeconds2Bytes(_actual.stream, _posicionPisador_Seg);
            if (infoTag.Intro != -1d)
            {
                Bass.BASS_ChannelSeconds2Bytes(_actual.stream, infoTag.Intro);
            }
            DibujaFondo();

            // Zeroing elapsed time keeps the timer from firing on stale data before the next
            // update tick. timerPisador has no Interval set, so it uses the WinForms default of
            // 100 ms.
            Transcurrido_seg = 0d;
            timerPisador.Start();
        }

        /// <summary>
        /// Fills _pisadorAutomatico and _pisadorStr from PisarCon and returns the pisador length in
        /// seconds. A plain path gives one file plus 0.5 s. An 'HTH|n' string gives the files
        /// chosen by n through getDuracionPisadorHTH and sets _pisarIntro; any unrecognized n falls
        /// back to all three parts.
        /// </summary>
        private double generarPisador(TipoReproduccion cancion)
        {
			_pisarCon = cancion.PisarCon;
            _pisadorAutomatico = new List<string>();

            double segundosPisador;
            if (cancion.PisarCon.StartsWith("HTH|") == false)
            {
                _pisadorStr = Path.GetFileName(cancion.PisarCon);
                _pisadorAutomatico.Add(cancion.PisarCon);
                segundosPisador = BassInterface.getDuracion(_pisadorAutomatico[0]) + 0.5;
                _pisarIntro = cancion.PisarIntro;
            }
            else    //es HTH
            {
                // Only the element after the first bar is used. 'HTH|' with nothing after it gives
                // an empty string, which falls to the default case.
                string []xx = cancion.PisarCon.Split('|');
                string hth = xx[1];
                _pisadorStr = "HTH";
                _pisarIntro = true;

                List<string> archivos = new List<string>();
                switch (hth)
                {
                case "0": //hora, temperatura y humedad
                    segundosPisador = getDuracionPisadorHTH(true, true, true, out archivos);
                    break;

                case "1":
                    segundosPisador = getDuracionPisadorHTH(true, false, false, out archivos);
                    _pisadorStr += " - Hora";
                    break;

                case "2":
                    segundosPisador = getDuracionPisadorHTH(false, true, false, out archivos);
                    _pisadorStr += " - Temperatura";
                    break;

                case "3":
                    segundosPisador = getDuracionPisadorHTH(false, false, true, out archivos);
                    _pisadorStr += " - Humedad";
                    break;

                case "4":
                    segundosPisador = getDuracionPisadorHTH(false, true, true, out archivos);
                    _pisadorStr += " - Temperatura y Humedad";
                    break;

                default: //hora, temperatura y humedad
                    segundosPisador = getDuracionPisadorHTH(true, true, true, out archivos); 
                    break;
                }

                _pisadorAutomatico.AddRange(archivos);
            }

            return segundosPisador;
        }

        /// <summary>
        /// Shifts an end pisador earlier by the premix once, on the first CalculaTiemposDeMix after
        /// scheduling, so it lines up with the crossfade start. Example: 191.5 s with a 4000 ms
        /// mixer time gives preMix 4/2.5 = 1.6 s, moving it to 189.9 s.
        /// </summary>
        private void recalcularPosicionPisador()
        {
            if (!_necesitaRecalcular) return;
            _posicionPisador_Seg -= preMix_seg;
            _necesitaRecalcular = false;
            DibujaFondo();

        }

        /// <summary>
        /// Fires once elapsed time reaches the scheduled second. For HTH pisadores the file list is
        /// rebuilt first, so the current time and settings are used. atenuarRapido is then forced
        /// on, PisarEvent receives the list, and SetPisadorEmitido stops the timer.
        /// </summary>
        private void timerPisador_Tick(object sender, EventArgs e)
        {
            if (_pisadorEjecutado == false)
            {
                if (_posicionPisador_Seg <= Transcurrido_seg)
                {
                    if (_pisarCon.StartsWith("HTH|"))
                    {
                        volver_a_leerHTH();
                    }

                    atenuarRapido = true;
                    if (PisarEvent != null)
                    {
                        List<string> _nuevoPisador = new List<string>();
                        // A fresh list is passed, so the handler does not hold the field that
                        // volver_a_leerHTH later replaces.
                        _nuevoPisador.AddRange(_pisadorAutomatico);
                        PisarEvent(this, new PisarEventArgs(_nuevoPisador, _atenuacionPisadorAutomatico, _gananciaPisadorAutomatico));
                    }
                    SetPisadorEmitido();
                }
            }
        }

        /// <summary>
        /// Rebuilds the HTH file list with the same digit mapping as generarPisador but ignores the
        /// durations. Attenuation and gain come from the HTH settings instead of the item's values.
        /// </summary>
        private void volver_a_leerHTH()
        {
            string[] xx = _pisarCon.Split('|');
            string hth = xx[1];
            _pisarIntro = true;

            List<string> archivos = new List<string>();
            switch (hth)
            {
            case "0": //hora, temperatura y humedad
                getDuracionPisadorHTH(true, true, true, out archivos);
                break;

            case "1":
                getDuracionPisadorHTH(true, false, false, out archivos);
                break;

            case "2":
                getDuracionPisadorHTH(false, true, false, out archivos);
                break;

            case "3":
                getDuracionPisadorHTH(false, false, true, out archivos);
                break;

            case "4":
                getDuracionPisadorHTH(false, true, true, out archivos);
                break;

            default: //hora, temperatura y humedad
                getDuracionPisadorHTH(true, true, true, out archivos);
                break;
            }
            _pisadorAutomatico = new List<string>();
            _pisadorAutomatico.AddRange(archivos);

            _atenuacionPisadorAutomatico = Properties.Settings.Default.HTHAtenuar;
            _gananciaPisadorAutomatico = Properties.Settings.Default.HTHGanacia;
        }

        /// <summary>
        /// Stores a pisador for the next music item. HTH strings are accepted only as HTH|0 to
        /// HTH|4, and any other HTH-prefixed string is dropped. Other files are accepted only when
        /// ClassFuente.esArte approves them; those also preset attenuation 30 and gain 0, which
        /// inicializarPisador later replaces with the item's own values.
        /// </summary>
        public void PisarProximaCancion(string pisador, bool pisarIntro)
        {
            if (pisador.StartsWith("HTH"))
            {
                if (pisador == "HTH|0" || pisador == "HTH|1" || pisador == "HTH|2" || pisador == "HTH|3" || pisador == "HTH|4")
                {
                    _pisadorPendiente = pisador;
                    _pisadorPendienteIntro = pisarIntro;
                }

                return;
            }

            if (ClassFuente.esArte(pisador))
            {
                _pisadorPendiente = pisador;
                _pisadorPendienteIntro = pisarIntro;
                _atenuacionPisadorAutomatico = 30;
                _gananciaPisadorAutomatico = 0;
            }
        }

        /// <summary>
        /// Moves the pending pisador into the item only when the item already has a non-null
        /// PisarCon and is Audio/Musica. Otherwise the pending value waits for a later item. The
        /// item is changed in place and returned.
        /// </summary>
        private TipoReproduccion inicializarPisadorPendiente(TipoReproduccion cancion)
        {
            if (cancion.PisarCon != null)
            {
                if (cancion.Tipo == TipoAudio.Audio && cancion.SubTipo == SubTipo.Musica)
                {
                    if (!string.IsNullOrWhiteSpace(_pisadorPendiente))
                    {
                        cancion.PisarCon = _pisadorPendiente;
                        cancion.PisarIntro = _pisadorPendienteIntro;
                        _pisadorPendiente = "";
                        return cancion;
                    }
                }
            }

            return cancion;
        }
        #endregion pisador

        #region Actualizar Reloj. Se ejecuta en forma recurrente

        /// <summary>
        /// Runs every sixth update tick, about every 300 ms. It refreshes the clock in 24 h or 12 h
        /// form, the weekday and date occasionally, and the intro countdown. The countdown targets
        /// the earlier of the Intro mark and a pending pisador second.
        /// </summary>
        private void updateReloj()
        {
            //reloj en la botonera principal
            if (_formatoHora24)
            {
                labelHora.Text = string.Format("{0:HH:mm:ss}", datos.Now);
            }
            else
            {
                labelHora.Text = string.Format("{0:hh:mm:ss}", datos.Now);
            }

            //actualizo el reloj del dia y fecha aprox cada 1 min
            _CadaMinuto += 1;
            // The counter must reach 301, so at 300 ms per call the date labels refresh roughly
            // every 90 s.
            if (_CadaMinuto > 300)
            {
                //actualizo 1 vez por minuto
                labelDia.Text = string.Format("{0:dddd}", datos.Now);
                labelFecha.Text = string.Format("{0:dd/MM/yyyy}", datos.Now);
                _CadaMinuto = 0;
            }

            // During satellite play there is no local tag, so the countdown is skipped.
            if (datos.SatelitePlay)
            {
                //es un satelite
                labelIntro.Visible = false;
                return;
            }

            // intro algo
            if (infoTag != null)
            {
                if (infoTag.Intro != -1f)
                {
                    //avisa cuando se acerca el intro.
                    double my_Intro;
                    if (_pisadorStr != "")
                    {
                        //inicia el pisado
                        if (_posicionPisador_Seg < infoTag.Intro)
                        {
                            my_Intro = _posicionPisador_Seg;
                        }
                        else
                        {
                            my_Intro = infoTag.Intro;
                        }
                    }
                    else
                    {
                        //inicia el intro
                        my_Intro = infoTag.Intro;
                    }

                    // The label hides once the target passes or the pisador has fired. Rounding to
                    // whole seconds means 7.6 s left shows as Intro:08.
                    if (Transcurrido_seg <= my_Intro && !_pisadorEjecutado)
                    {
                        cantSegRemanenteIntro = Math.Round((my_Intro - Transcurrido_seg), 0);
                        labelIntro.Text = string.Format("Intro:{0:00.#}", cantSegRemanenteIntro);
                        labelIntro.Visible = true;
                    }
                    else
                    {
                        labelIntro.Visible = false;
                    }
                }
                else
                {
                    labelIntro.Visible = false;
                }
            }
        }
        /// <summary>
        /// Last intro countdown value in seconds; leerTAG seeds it with the Intro mark.
        /// </summary>
        private double cantSegRemanenteIntro;

        //cada 50 ms se ejecuta este metodo
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            // The tick stops its own timer and restarts it only at the end, so ticks cannot pile
            // up while this one runs.
            timerUpdate.Stop();

            // A finished pisar Song is freed and the slider ramps back to 100, undoing any
            // lowering applied while it played.
            if (_pisador != null)
            {
                if (_pisador.finalizo)
                {
                    setVolumen(100);  //si se uso atenuado.
                    _pisador.Dispose();
                    _pisador = null;
                }
            }           

            picArte.Visible = datos.actualEsLocucion;

            if (_actual != null)
            {
                // Keeps a locution item paused while an HTH is playing and resumes it afterwards.
                // pausado_x_HTH ensures only a stream paused here gets resumed.
                if (datos.actualEsLocucion && datos.DandoHTH)
                {
                    BassMix.BASS_Mixer_ChannelPause(_actual.stream);
                    pausado_x_HTH = true;
                }
                else if (pausado_x_HTH)
                {
                    BassMix.BASS_Mixer_ChannelPlay(_actual.stream);
                    pausado_x_HTH = false;
                }
            }

            if (myNext == null && datos.SateliteAutoPlayLoading == false && NecesitoSiguiente != null)
            {
                NecesitoSiguiente(this, null);
            }

            if (_actual == null)
            {
                // With nothing on air the VU bars are zeroed.
                L.Position = 0;
                R.Position = 0;
            }
            else
            {
                // Filled by calculos, which also writes the Transcurrido_seg field through its out
                // parameter of the same name.
                double _CueEnd_seg;
                bool supereCueEnd;
                //me ajusto a los tiempos de atenuado.
                //con esto me entero si supere el tiempo de mezcla (puede que haya sido un salto) 
                //y no me re-calculo el mezclado.
                calculos(out Transcurrido_seg, out _CueEnd_seg, out supereCueEnd);
                if (myNext != null)
                {
                    // The mix starts when elapsed time reaches the cue end minus premix, when a
                    // seek jumped past the cue end, or when the stream finished. Example: a cue
                    // end of 200 s and a premix of 1.6 s start the fade at 198.4 s.
                    if (Transcurrido_seg >= _CueEnd_seg - preMix_seg || supereCueEnd || _actual.finalizo)
                    {
                        // Convert.ToInt16 caps the fade at 32767 ms; a MixTime_seg of 4 s gives
                        // 4000.
                        AtenuoActual(Convert.ToInt16(MixTime_seg * 1000d));

                        // A two-part HTH plays its second file here instead of the queue, leaving
                        // myNext for the following mix point.
                        if (_faltaParteDeHTH)
                        {
                            setActual(_HTH_SegundaParte);
                            _faltaParteDeHTH = false;
                        }
                        else
                        {
                            PlaySiguiente();
                        }
                    }
                }
                else if (_actual.finalizo)
                {
                    // With nothing queued, a finished item stops playback and arms autoRun, so the
                    // next queued item starts by itself.
                    StopEnd = false;
                    stopReproduccion();
                    autoRun = true;
                }
            }

            ticks_update_reloj++;
            if (ticks_update_reloj == 6)
            {
                ticks_update_reloj = 0;
                updateReloj();
                habilitarBotonera();    //cada 300 ms me aseguro que quede habilitada
            }

            UpdateProgress();

            timerUpdate.Start();
        }
        #endregion timer --

        /// <summary>
        /// Redraws the waveform cursor every tick, the elapsed and end labels every fifth tick, and
        /// the VU bars every third tick; the VU read also drives silence detection.
        /// BASS_ChannelGetLevel packs the left level in the low word and the right level in the
        /// high word, matching the bars' 32765 maximum.
        /// </summary>
        private void UpdateProgress()
        {
            if (_actual != null)
            {
                _actual.GetPosition(out _posActual);
                DrawWavePosition(_posActual, _actual.TrackDuration);

                ticksUpdate++;
                if (ticksUpdate == 5)
                {
                    ticksUpdate = 0;
                    //Pongo la info
                    if (_verRemanente)
                    {
                        lblRemanente.Text = "Remanente: " + BassInterface.GetDurationStrLarga(_remanenteToMix);
                    }
                    else
                    {
                        // Convert.ToDateTime of a null _horaTermina gives DateTime.MinValue, which
                        // shows as 00:00:00 in 24 h form.
                        if (_formatoHora24)
                            lblRemanente.Text = "Termina: " + Convert.ToDateTime(_horaTermina).ToString("HH:mm:ss");
                        else
                            lblRemanente.Text = "Termina: " + Convert.ToDateTime(_horaTermina).ToString("hh:mm:ss");
                    }
                    lblElapsed.Text = BassInterface.GetDurationStrLarga(Transcurrido_seg);
                }
                vuUpdate++;
                if (vuUpdate == 3)
                {
                    vuUpdate = 0;
                    int cLevel = Bass.BASS_ChannelGetLevel(StreamingClass.mixer);

                    // A level of -1 zeroes the bars and is counted as silence with alFinal false,
                    // so the track position does not matter.
                    if (cLevel == -1)
                    {
                        L.Position = 0;
                        R.Position = 0;
                        DetectandoSilencio(false);
                        return;
                    }
                    int cLvleft = Utils.LowWord32(cLevel);
                    int cLvRight = Utils.HighWord32(cLevel);
                    // Silence needs both channels under the threshold. Any louder reading resets
                    // the count and hides the icon.
                    if (cLvleft < _UmbralSilencio && cLvRight < _UmbralSilencio)
                    {
                        DetectandoSilencio(true);
                    }
                    else
                    {
                        _TicksSilencio = 0;
                        picSilencio.Visible = false;
                    }

                    L.Position = cLvleft;
                    R.Position = cLvRight;
                }
            }
        }

        /// <summary>
        /// Publishes the end time to datos.finalCancionActual and NewHoraTermina. It does nothing
        /// while the time is unknown, and it swallows handler exceptions.
        /// </summary>
        private void enviarNewHoraTermina()
        {
            try
            {
                if (_horaTermina.HasValue)
                {
                    datos.finalCancionActual = Convert.ToDateTime(_horaTermina);
                    if (NewHoraTermina != null)
                    {
                        NewHoraTermina(this, new EventArgs());
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Counts low-level readings and forces a skip once they reach _TiempoEnSilencio. It is
        /// inactive while the setting is off, Next is held, or Stop End is armed. While paused no
        /// readings are added, but an existing count can still trigger. With alFinal true, silence
        /// in the first quarter of the bytes is ignored: for a 4,000,000-byte track, positions up
        /// to 1,000,000 are not counted.
        /// </summary>
        private void DetectandoSilencio(bool alFinal)
        {
            if (_DetectarSilencio == false || _presionandobotNext || StopEnd)
            {
                return;
            }

            if (pausado == false)
            {
                long cueEnd = Convert.ToInt64(_actual.TrackDuration * 0.25);
                if (alFinal == false || _posActual > cueEnd)
                {
                    _TicksSilencio += 1;
                    picSilencio.Visible = true;
                }
            }

            // At the limit the item fades over the separator time and the queue advances. With
            // nothing queued, PlaySiguiente stops playback instead.
            if (_TicksSilencio >= _TiempoEnSilencio)
            {
                AtenuoActual(VelocSeparador_ms);
                PlaySiguiente();
                _TicksSilencio = 0;
                picSilencio.Visible = false;
            }
        }

        /// <summary>
        /// True shows the cover panel and false hides it.
        /// </summary>
        public void ShowAlbumImage(bool ocultar)
        {
            panelControl2.Visible = ocultar;
        }
        /// <summary>
        /// Does the per-tick timing. It refreshes mix parameters, reads the byte position, converts
        /// position and cue end to seconds, and flags a jump past the cue end. The Song is marked
        /// finished at or past its length, or on a -1 position. Remaining seconds go to datos, and
        /// the first non-null end time for each item raises NewHoraTermina.
        /// </summary>
        private void calculos(out double Transcurrido_seg, out double cueEnd_seg, out bool supereCueEnd)
        {
            CalculaTiemposDeMix();
            _actual.GetPosition(out _posActual);

            Transcurrido_seg = _actual.ConvertPositionToSegs(_posActual);
            cueEnd_seg = _actual.ConvertPositionToSegs(_actual.NextTrackPos);
            supereCueEnd = _actual.NextTrackPos < _posActual;
            // Remaining time is measured to NextTrackPos, not to the file end. After a seek past
            // that point it is negative, and the end time lies in the past.
            _remanenteToMix = Bass.BASS_ChannelBytes2Seconds(_actual.stream, (_actual.NextTrackPos - _posActual));
            if (_posActual >= _actual.TrackDuration || _posActual == -1)
            {
                _actual.finalizo = true;
            }

            datos.segundosRemanentes = _remanenteToMix;
            // Exactly zero remaining clears _horaTermina.
            if (_remanenteToMix != 0d)
            {
                _horaTermina = datos.Now.AddSeconds(_remanenteToMix);
            }
            else
            {
                _horaTermina = null;
            }

            if (_horaTermina != null && _aviseHoraTermina == false)
            {
                _aviseHoraTermina = true;
                enviarNewHoraTermina();
            }
        }
        /// <summary>
        /// Chooses fade length and premix from the item types. Art fades over the separator time
        /// and announcements over the avisos time, both without premix. Music uses the mixer time
        /// with premix = mix / 2.5, unless the next item is art or an announcement, which takes
        /// that item's time. Example: a 4000 ms mixer gives 4 s and 1.6 s; music followed by art
        /// with a 1000 ms separator gives 1 s and 0.4 s.
        /// </summary>
        private void CalculaTiemposDeMix()
        {
            bool compararConSiguiente;

            if (_actual.SubTipo == SubTipo.Artistico || _actual.SubTipo == SubTipo.Aviso)
            {
                preMix_seg = 0d;
                if (_actual.SubTipo == SubTipo.Artistico)
                {
                    MixTime_seg = Convert.ToDouble(VelocSeparador_ms) / 1000d;
                }
                else
                {
                    MixTime_seg = Convert.ToDouble(VelocAvisos_ms) / 1000d;
                }
                compararConSiguiente = false;
            }
            else
            {
                MixTime_seg = Convert.ToDouble(VelocMezclador_ms) / 1000d;
                preMix_seg = MixTime_seg / 2.5d;
                compararConSiguiente = true;
            }
            if (compararConSiguiente)
            {
                if (myNext != null)
                {
                    if (myNext.SubTipo == SubTipo.Artistico || myNext.SubTipo == SubTipo.Aviso)
                    {
                        if (myNext.SubTipo == SubTipo.Artistico)
                        {
                            MixTime_seg = Convert.ToDouble(VelocSeparador_ms) / 1000d;
                        }
                        else
                        {
                            MixTime_seg = Convert.ToDouble(VelocAvisos_ms) / 1000d;
                        }
                        preMix_seg = MixTime_seg / 2.5d;
                    }
                }
            }

            if (myNext == null || StopEnd)
            {
                // With nothing queued or Stop End armed, the setting is read directly rather than
                // VelocMezclador_ms, and there is no premix.
                MixTime_seg = Convert.ToDouble(Properties.Settings.Default.tiempoMezclador) / 1000d;
                preMix_seg = 0d;
            }

            // Runs every tick but acts only once per scheduled end pisador.
            recalcularPosicionPisador();

        }

        #region HTH
        /// <summary>
        /// Dispatches on SubTipo; any other value plays nothing.
        /// </summary>
        private void reproducirHTH(SubTipo subTipo, bool desdeListaEventos)
        {
            switch (subTipo)
            {
            case SubTipo.Hora:
                reproducirHora(desdeListaEventos);
                break;

            case SubTipo.Temperatura:
                reproducirTemperatura(desdeListaEventos);
                break;

            case SubTipo.Humedad:
                reproducirHumedad(desdeListaEventos);
                break;
            }
        }
        /// <summary>
        /// Plays the humidity file for the current setting. It tries the HU prefix, then HUM, with
        /// a three-digit value, e.g. 63 gives HU063.mp3. Stale data or missing files leave playback
        /// unchanged and are reported on the status bar. The item is built as HTH and retyped as
        /// Arte/Artistico before setActual, so it mixes with art timing.
        /// </summary>
        private void reproducirHumedad(bool desdeListaEventos)
        {
            if (ClassHTH.checkDatosObsoletos())
            {
                statusClass.writeStatus("El dato de Humedad es obsoleto.", true, false);
                return;
            }

            int Humedad = Properties.Settings.Default.HTHHumedad;
            // Values below 5 become 5 and values above 100 become 100; for example 2 plays
            // HU005.mp3.
            if (Humedad < 05)
            {
                Humedad = 05;
            }
            else if (Humedad > 100)
            {
                Humedad = 100;
            }


            string carpeta = Path.Combine(Properties.Settings.Default.folderHTH, "Humedad");  
            string archivo = string.Format("HU{0:000}.mp3", Humedad);
            string audio = Path.Combine(carpeta, archivo);

            if (File.Exists(audio) == false)
            {
                archivo = string.Format("HUM{0:000}.mp3", Humedad);
                audio = Path.Combine(carpeta, archivo);
                if (File.Exists(audio) == false)
                {
                    statusClass.writeStatus("faltan audios para emitir este HTH", true, false);
                    log.writeLine("faltan audios para emitir HTH Humedad", LogType.Error);
                    return;
                }
            }

            TipoReproduccion cancion = new TipoReproduccion(
                audio, TipoAudio.HTH, SubTipo.Humedad);
            cancion.Name = string.Format("Humedad {0}%", Humedad);
            cancion.Tipo = TipoAudio.Arte;
            cancion.SubTipo = SubTipo.Artistico;
            cancion.DesdeListaEventos = desdeListaEventos;

            setActual(cancion);

            // Humidity is a single file, so no second part is pending.
            _faltaParteDeHTH = false;
        }
        /// <summary>
        /// Plays TMPnnn.mp3 for the absolute temperature. Below zero, BAJOCERO.mp3 follows as a
        /// second part. Both files are checked before anything plays. Example: -4 plays TMP004.mp3
        /// and then, at the mix point, BAJOCERO.mp3.
        /// </summary>
        private void reproducirTemperatura(bool desdeListaEventos)
        {
            if (ClassHTH.checkDatosObsoletos())
            {
                statusClass.writeStatus("El dato de Temperatura es obsoleto.", true, false);
                return;
            }

            int Temperatura = Properties.Settings.Default.HTHTemperatura;
            string carpeta = Path.Combine(Properties.Settings.Default.folderHTH, "Temperatura");
            string archivo = string.Format("TMP{0:000}.mp3", Math.Abs(Temperatura));
            string  audio = Path.Combine(carpeta, archivo);
            string segundaParte;
            if (Temperatura < 0)
            {
                segundaParte = Path.Combine(carpeta, "BAJOCERO.mp3");
            }
            else
            {
                segundaParte = "";
            }

            if (File.Exists(audio) == false)
            {
                statusClass.writeStatus("faltan audios para emitir este HTH", true, false);
                log.writeLine("faltan audios para emitir HTH Temperatura", LogType.Error);
                return;
            }
            if (segundaParte != "" && File.Exists(segundaParte) == false)
            {
                statusClass.writeStatus("falta BAJOCERO.mp3", true, false);
                log.writeLine("falta BAJOCERO.mp3", LogType.Error);
                return;
            }

            TipoReproduccion cancion = new TipoReproduccion(
                audio, TipoAudio.HTH, SubTipo.Temperatura);
            cancion.Name = string.Format("Temperatura {0}º", Temperatura);
            cancion.Tipo = TipoAudio.Arte;
            cancion.SubTipo = SubTipo.Artistico;
            cancion.DesdeListaEventos = desdeListaEventos;

            setActual(cancion);

            _faltaParteDeHTH = false;
            if (segundaParte != "")
            {
                _HTH_SegundaParte = new TipoReproduccion(segundaParte, TipoAudio.HTH, SubTipo.Temperatura);
                _HTH_SegundaParte.Name = string.Format("Temperatura {0}º", Temperatura);
                _HTH_SegundaParte.Tipo = TipoAudio.Arte;
                _HTH_SegundaParte.SubTipo = SubTipo.Artistico;
                _HTH_SegundaParte.DesdeListaEventos = desdeListaEventos;
                _faltaParteDeHTH = true;
            }
        }
        /// <summary>
        /// Plays HRSnn.mp3 for the hour and then MINnn.mp3 as a second part, both from a single
        /// datos.Now read so they match. Example: 14:05 gives HRS14.mp3 followed by MIN05.mp3.
        /// Unlike temperature and humidity, stale data is not checked.
        /// </summary>
        private void reproducirHora(bool desdeListaEventos)
        {
            string audio;
            string audio2;
            DateTime ahora = datos.Now;

            string carpeta = Path.Combine(Properties.Settings.Default.folderHTH, "Hora");
            string archivo = string.Format("HRS{0:00}.mp3", ahora.Hour);
            string archivo2 = string.Format("MIN{0:00}.mp3", ahora.Minute);

            audio = Path.Combine(carpeta, archivo);
            audio2 = Path.Combine(carpeta, archivo2);

            if (File.Exists(audio) == false || File.Exists(audio2) == false)
            {
                statusClass.writeStatus("faltan audios para emitir este HTH", true, false);
                log.writeLine("faltan audios para emitir HTH Hora", LogType.Error);
                return;
            }

            TipoReproduccion cancion = new TipoReproduccion(audio, TipoAudio.HTH, SubTipo.Hora);
            _HTH_SegundaParte = new TipoReproduccion(audio2, TipoAudio.HTH, SubTipo.Hora);

            cancion.Name = string.Format("Hora {0:HH:mm}", ahora);
            cancion.Tipo = TipoAudio.Arte;
            cancion.SubTipo = SubTipo.Artistico;
            cancion.DesdeListaEventos = desdeListaEventos;

            _HTH_SegundaParte.Name = string.Format("Hora {0:HH:mm}", ahora);
            _HTH_SegundaParte.Tipo = TipoAudio.Arte;
            _HTH_SegundaParte.SubTipo = SubTipo.Artistico;
            _HTH_SegundaParte.DesdeListaEventos = desdeListaEventos;

            setActual(cancion);
            _faltaParteDeHTH = true;

        }

        //----------------------------------
        private double getDuracionPisadorHTH(bool darHora, bool darTemperatura, bool darHumedad, out List<string> archivos)
        {
            // Sums the lengths of the selected parts and concatenates their files in hour,
            // temperature, humidity order. A part whose files are missing or whose data is stale
            // adds 0 s and no files.
            double duracion = 0d;
            archivos = new List<string>();

            List<string> archivosHora = new List<string>();
            List<string> archivosTemperatura = new List<string>();
            List<string> archivosHumedad = new List<string>();

            if (darHora)
            {
                duracion = getDuracionHora(out archivosHora);
            }

            if (darTemperatura)
            {
                duracion += getDuracionTemperatura(out archivosTemperatura);
            }
            
            if (darHumedad)
            {
                duracion += getDuracionHumedad(out archivosHumedad);
            }

            archivos.AddRange(archivosHora);
            archivos.AddRange(archivosTemperatura);
            archivos.AddRange(archivosHumedad);
            return duracion;
        }
        /// <summary>
        /// Same clamp as reproducirHumedad, but only the HU prefix is tried. Length is the file
        /// plus 0.5 s, or 0 when the data is stale or the file is absent.
        /// </summary>
        private double getDuracionHumedad(out List<string> archivos)
        {
            double duracion = 0d;
            archivos = new List<string>();

            if (false == ClassHTH.checkDatosObsoletos())
            {
                int Humedad = Properties.Settings.Default.HTHHumedad;
                if (Humedad < 05)
                {
                    Humedad = 05;
                }
                else if (Humedad > 100)
                {
                    Humedad = 100;
                }

                string carpeta = Path.Combine(Properties.Settings.Default.folderHTH, "Humedad");
                string archivo = string.Format("HU{0:000}.mp3", Humedad);
                string audio = Path.Combine(carpeta, archivo);

                if (true == File.Exists(audio))
                {
                    duracion =  BassInterface.getDuracion(audio) + 0.5;
                    archivos.Add(audio);
                }
            }
            return duracion;
        }
        /// <summary>
        /// Below zero both files are required and 1.0 s is added; otherwise it is one file plus 0.5
        /// s. Example: lengths of 1.2 s and 0.9 s give 3.1 s.
        /// </summary>
        private double getDuracionTemperatura(out List<string> archivos)
        {
            double duracion = 0d;
            archivos = new List<string>();
            if (false == ClassHTH.checkDatosObsoletos())
            {
                int Temperatura = Properties.Settings.Default.HTHTemperatura;
                string carpeta = Path.Combine(Properties.Settings.Default.folderHTH, "Temperatura");
                string archivo = string.Format("TMP{0:000}.mp3", Math.Abs(Temperatura));
                string audio = Path.Combine(carpeta, archivo);

                if (Temperatura < 0)
                {
                    string tiemos = Path.Combine(carpeta, "BAJOCERO.mp3");
                    if (File.Exists(audio) && File.Exists(tiemos))
                    {
                        duracion = BassInterface.getDuracion(audio) + BassInterface.getDuracion(tiemos) + 1.0;
                        archivos.Add(audio);
                        archivos.Add(tiemos);
                    }
                }
                else if(File.Exists(audio))
                {
                    duracion = BassInterface.getDuracion(audio) + 0.5;
                    archivos.Add(audio);
                }
            }
            return duracion;
        }
        /// <summary>
        /// Needs both the hour and minute files. Length is their sum plus 1.0 s, i.e. 0.5 s per
        /// file as in the other parts. Stale data is not checked here.
        /// </summary>
        private double getDuracionHora(out List<string> archivos)
        {
            double duracion = 0d;
            archivos = new List<string>();

            string audio;
            string audio2;
            DateTime ahora = datos.Now;

            string carpeta = Path.Combine(Properties.Settings.Default.folderHTH, "Hora");
            string archivo = string.Format("HRS{0:00}.mp3", ahora.Hour);
            string archivo2 = string.Format("MIN{0:00}.mp3", ahora.Minute);

            audio = Path.Combine(carpeta, archivo);
            audio2 = Path.Combine(carpeta, archivo2);

            if (File.Exists(audio) && File.Exists(audio2))
            {
                duracion =  BassInterface.getDuracion(audio) + BassInterface.getDuracion(audio2) + 1.0;
                archivos.Add(audio);
                archivos.Add(audio2);
            }

            return duracion;
        }
        #endregion HTH
        #region --- Eventos Satelitales ---
        /// <summary>
        /// Raised from setActual according to a satellite item's Accion. The two connection events
        /// carry the item's FileName as the connection string.
        /// </summary>
        public event EventHandler<SateliteEventArgs> ConectarSatelite;
        public event EventHandler<SateliteEventArgs> ConectarPlaySatelite;
        public event EventHandler<EventArgs> PlaySatelite;
        public event EventHandler<EventArgs> PauseSatelite;
        public event EventHandler<EventArgs> CerrarSatelite;

        private void EventoEstablecerConexionSatelite(string conexionStr)
        {
            if (ConectarSatelite != null)
            {
                SateliteEventArgs args = new SateliteEventArgs(conexionStr);
                ConectarSatelite(this, args);
            }
        }
        private void EventoCambiarConexionSatelite(string conexionStr)
        {
            if (ConectarPlaySatelite != null)
            {
                SateliteEventArgs args = new SateliteEventArgs(conexionStr);
                ConectarPlaySatelite(this, args);
            }
        }
        private void EventoPlaySatelite()
        {
            if (PlaySatelite != null)
            {
                PlaySatelite(this, new EventArgs());
            }
        }
        private void EventoPauseSatelite()
        {
            if (PauseSatelite != null)
            {
                PauseSatelite(this, new EventArgs());
            }
        }
        private void EventoCerrarSatelite()
        {
            if (CerrarSatelite != null)
            {
                CerrarSatelite(this, new EventArgs());
            }
        }
        /// <summary>
        /// Shows an item's name and cover without playing it; setSiguiente calls it during
        /// satellite play. Satellite items themselves are ignored.
        /// </summary>
        public void MostrarSiguienteCancion(TipoReproduccion cancion)
        {
            if (cancion.IsSatelite)
            {
                return;
            }

            if (cancion.Flag == 4 || cancion.SubTipo == SubTipo.Artistico ||
                cancion.SubTipo == SubTipo.Aviso)
            {
                picFavorito.Enabled = false;
            }
            else
            {
                picFavorito.Enabled = true;
            }

            lblOnAir.Text = cancion.Name;
            lblOnAir.SelectionLength = 0;
            picSilencio.Visible = false;

            try
            {
                if (cancion.CoverImage == null)
                {
                    picTag_FolderImage.Image = ClassCover.logoRadioImg;
                }
                else
                {
                    picTag_FolderImage.Image = cancion.CoverImage;
                }
            }
            catch
            {
                log.writeLine(
                    string.Format("Error en la imagen del audio: {0}", cancion.FileName),
                    LogType.Error);

                picTag_FolderImage.Image = Properties.Resources.NOcoverAlleTia;
            }
        }
        #endregion Eventos satelialrs

        #region botonera

        /// <summary>
        /// Holding Next starts fading the current item over the button setting while blocking
        /// PlaySiguiente. A fade already running on the same Song is not restarted.
        /// </summary>
        private void botNext_MouseDown(object sender, MouseEventArgs e)
        {
            _presionandobotNext = true;
            AtenuoActual(Properties.Settings.Default.tiempoBotonSiguiente);
        }
        /// <summary>
        /// Release clears the block and advances. If nothing is queued, PlaySiguiente stops
        /// playback and arms autoRun.
        /// </summary>
        private void botNext_MouseUp(object sender, MouseEventArgs e)
        {
            _presionandobotNext = false;
            PlaySiguiente();
            lblRemanente.Focus();
        }
        /// <summary>
        /// Restarts through Song.Play, recomputes the remaining time from StartTrackPos to
        /// NextTrackPos, and republishes the end time.
        /// </summary>
        private void botReinicio_Click(object sender, EventArgs e)
        {
            if (_actual != null)
            {
                _actual.Play();
                pausado = false;
                _remanenteToMix = Bass.BASS_ChannelBytes2Seconds(_actual.stream, (_actual.NextTrackPos - _actual.StartTrackPos));
                _horaTermina = datos.Now.AddSeconds(_remanenteToMix);
                enviarNewHoraTermina();
            }
        }
        /// <summary>
        /// Toggles Stop End. Switching it on saves NextTrackPos and moves it to the track end, so
        /// no early crossfade happens; switching it off restores the saved value. The markers are
        /// redrawn either way.
        /// </summary>
        private void botStopEnd_Click(object sender, EventArgs e)
        {
            if (_actual == null)
            {
                return;
            }

            if (false == StopEnd)
            {
                _nextTrackRecordadoxStopFinal = _actual.NextTrackPos;
                _actual.NextTrackPos = _actual.TrackDuration;
                StopEnd = true;
            }
            else
            {
                _actual.NextTrackPos = _nextTrackRecordadoxStopFinal;
                StopEnd = false;
            }
            DibujaFondo();
        }
        /// <summary>
        /// Acts only while an item is current; stopReproduccion fades it over the mixer time.
        /// </summary>
        private void botStop_Click(object sender, EventArgs e)
        {
            if (_actual != null)
            {
                StreamingClass.EnviarNombreDeLaEmisora(); //el jockey no va a llamar a watcher off
                stopReproduccion();
            }
        }
        /// <summary>
        /// Pauses the mixer channel directly and records it in pausado, which stops silence
        /// counting; the HTH pause uses its own flag instead.
        /// </summary>
        private void botPause_Click(object sender, EventArgs e)
        {
            if (_actual != null)
            {
                if (pausado == false)
                {
                    BassMix.BASS_Mixer_ChannelPause(_actual.stream);
                    pausado = true;
                }
                else
                {
                    BassMix.BASS_Mixer_ChannelPlay(_actual.stream);
                    pausado = false;
                }
            }
        }
        /// <summary>
        /// With nothing current, the queued item plays at once; then a paused current item is
        /// resumed. If nothing is queued either, playAhora(null) runs the stop path, which clears
        /// pausado.
        /// </summary>
        private void botPlay_Click(object sender, EventArgs e)
        {
            if (_actual == null)
            {
                playAhora(myNext);
            }
            if (pausado)    //puede ser que estaba detenido, asi que siempre chequeo pausado
            {
                BassMix.BASS_Mixer_ChannelPlay(_actual.stream);
                pausado = false;
            }
        }
        /// <summary>
        /// The first click lowers the air to PorcAtenuacion percent of the slider and relabels the
        /// button. The second click ramps back to the remembered value. Example: a slider at 80
        /// with 70% gives 56.
        /// </summary>
        private void botLocucion_Click(object sender, EventArgs e)
        {
            _locucionON = !_locucionON;
            if (_locucionON == false)
            {
                AtenuarAire(true, PorcAtenuacion);
                botLocucion.Text = "Locución";
            }
            else
            {
                AtenuarAire(false, PorcAtenuacion);
                botLocucion.Text = "Subir";
            }
        }

        #endregion botonera

        #region volumen --

        /// <summary>
        /// Maps the slider's 0..100 onto BASS volume 0..1 for the current stream only; new streams
        /// get it in setActual.
        /// </summary>
        private void adjVolumen()
        {
            if (_actual != null)
            {
                float volAux = Convert.ToInt16(volumen.Value) / 100f;
                Bass.BASS_ChannelSetAttribute(_actual.stream, BASSAttribute.BASS_ATTRIB_VOL, volAux);
            }
        }

        /// <summary>
        /// Every slider change is applied to the stream. Only changes made outside a ramp are saved
        /// to settings and passed to ClassHTH and TileArtisticos.
        /// </summary>
        private void volumen_EditValueChanged(object sender, EventArgs e)
        {
            adjVolumen();
            if (!_atenuando)
            {
                int nuevoVol = Convert.ToInt16(volumen.Value);
                Properties.Settings.Default.volumen = nuevoVol;
                clases.ClassHTH.Volumen = nuevoVol;
                TileArtisticos.Volumen = nuevoVol;
            }
        }

        #endregion volumen --

        #region labels

        private void lblRemanente_Click(object sender, EventArgs e)
        {
            _verRemanente = !_verRemanente;
        }
        private void labelHora_Click(object sender, EventArgs e)
        {
            _formatoHora24 = !_formatoHora24;
        }
        #endregion labels

        #region funciones locución & volumen
        /// <summary>
        /// Percent of the slider kept while locution lowers the air; the context menu sets it to
        /// 70, 50 or 30.
        /// </summary>
        public int PorcAtenuacion = 70;
        /// <summary>
        /// _atenuando only surrounds the setVolumen call, which just starts timerAtenuador; the
        /// ramp ticks set the flag themselves.
        /// </summary>
        private void AtenuarAire(bool RetornarANormal, int myVol)
        {
            _atenuando = true;
            if (RetornarANormal)
            {
                setVolumen(_recuerdoVolAire);
            }
            else
            {
                _recuerdoVolAire = volumen.Value;
                setVolumen((myVol * _recuerdoVolAire) / 100);
            }
            _atenuando = false;
        }
        /// <summary>
        /// With inicial the slider jumps at once. Otherwise the target is stored and timerAtenuador
        /// ramps toward it, with the direction fixed from the slider value at this call.
        /// </summary>
        public void setVolumen(int nuevoVolumen, bool inicial = false)
        {
            if (inicial)
            {
                volumen.Value = nuevoVolumen;
                return;
            }

            _nuevoVol = nuevoVolumen;
            _bajar = (volumen.Value > _nuevoVol);
            timerAtenuador.Start();
        }
        public int getVolumen()
        {
            return volumen.Value;
        }

        private void volumen_BeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            e.ShowArgs.ToolTip = string.Format("Volumen {0} %", volumen.Value);
        }

        /// <summary>
        /// Moves the slider 2 or 5 steps down, or 1 or 4 up, per tick, and stops once the target is
        /// reached or passed. Each step raises EditValueChanged, which applies the volume. Example:
        /// going down fast from 100 toward 56 stops at 55 after nine ticks. The 1 ms interval is
        /// limited in practice by the WinForms timer resolution.
        /// </summary>
        private void timerAtenuador_Tick(object sender, EventArgs e)
        {
            _atenuando = true;
            if (_bajar)
            {
                volumen.Value -= 1;
                volumen.Value -= 1;

                if (atenuarRapido)
                {
                    volumen.Value -= 1;
                    volumen.Value -= 1;
                    volumen.Value -= 1;
                }
            }
            else
            {
                volumen.Value += 1;
                if (atenuarRapido)
                {
                    volumen.Value += 1;
                    volumen.Value += 1;
                    volumen.Value += 1;
                }
            }

            if (_bajar)
            {
                if (volumen.Value <= _nuevoVol)
                {
                    timerAtenuador.Stop();
                }
            }
            else
            {
                if (volumen.Value >= _nuevoVol)
                {
                    timerAtenuador.Stop();
                }
            }
            _atenuando = false;
        }

        /// <summary>
        /// Menu choices only set the ramp speed or the locution percentage. Speed applies from the
        /// next ramp tick; the percentage applies on the next locution toggle.
        /// </summary>
        private void atenuarRápidoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            atenuarRapido = true;
            atenuarRápidoToolStripMenuItem.Checked = true;
            atenuarLentoToolStripMenuItem.Checked = false;
        }

        private void atenuarLentoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            atenuarRapido = false;
            atenuarLentoToolStripMenuItem.Checked = true;
            atenuarRápidoToolStripMenuItem.Checked = false;
        }

        private void volumenAl70ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PorcAtenuacion = 70;
        }

        private void volumenAl50ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PorcAtenuacion = 50;
        }

        private void volumenAl30ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PorcAtenuacion = 30;
        }

        #endregion funciones locución & volumen

        /// <summary>
        /// Para modo "Button" sobre las imagenes, es decir imagenes que "actuan" como botones
        /// </summary>
        private void picTag_MouseEnter(object sender, EventArgs e)
        {
            Cursor = Cursors.Hand;
        }
        private void picTag_MouseLeave(object sender, EventArgs e)
        {
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Returns when no music item has been announced or the current stream's type is Satelite;
        /// otherwise raises SplashInfo with the last music item's tag data.
        /// </summary>
        private void picTag_Click(object sender, EventArgs e)
        {
            if (_cancionActual == null || _actual.Tipo == TipoAudio.Satelite)
            {
                return;
            }

            if (SplashInfo != null)
                SplashInfo(this, new MiniTagEventArgs(new MiniTag(_cancionActual.FileName, _cancionActual.Name,
                    _cancionActual.Artista, _cancionActual.Titulo, _cancionActual.Album, _cancionActual.DuracionStr,
                    _cancionActual.CoverImage, _cancionActual.SubTipo == SubTipo.Musica, _cancionActual.SubTipo,
                    _cancionActual.Duracion, false)));
        }

        /// <summary>
        /// Adds the current file to misFavoritos and disables the star until the next item
        /// re-enables it. It then asks the host to reload favorites.
        /// </summary>
        private void picFavorito_Click(object sender, EventArgs e)
        {
            if (_actual == null)
            {
                return;
            }

            misFavoritos.Add(_actual.fileName);
            picFavorito.Enabled = false;
            datos.Mensaje(string.Format("La Canción: \r\n{0}\r\nahora es favorita!", lblOnAir.Text));
            if (ReleerFavoritos != null)
            {
                ReleerFavoritos(this, null);
            }
        }

        /// <summary>
        /// Totalmente configurable. Obtiene el inicio en base al string del TAG
        /// </summary>
        /// <returns>devuelve la posición en segundos</returns>
        /// <param name="_MarcaFile">Tag</param>
        private double getInicio(string _MarcaFile)
        {
            // Expects 'final;inicio' and returns the second field in seconds. Any other field
            // count, or a non-numeric value under the current culture's decimal separator, gives
            // -1. Example: '5;2.5' gives 2.5.
            string[] strSplit = _MarcaFile.Split(';');

            if (strSplit.Length != 2)
            {
                return -1f;
            }

            try
            {
                double cue = Convert.ToDouble(strSplit[1]);
                return cue;
            }
            catch
            {
                return -1f;
            }
        }
        /// <summary>
        /// Totalmente configurable. Obtiene el final en base al string del TAG
        /// </summary>
        /// <returns>devuelve la posición en segundos</returns>
        /// <param name="_MarcaFile">Tag</param>
        private double getFinal(string _MarcaFile)
        {
            // A lone number is itself the end offset; otherwise the first field is used. Example:
            // '5;2.5' gives 5, '7' gives 7 and 'abc' gives -1.
            string[] strSplit = _MarcaFile.Split(';');
            if (strSplit.Length < 2)
            {
                //esta es la posición del cuepoint, convierte a doble por las dudas
                try
                {
                    double cue = Convert.ToDouble(_MarcaFile);
                    return cue;
                }
                catch
                {
                    return -1f;
                }
            }

            try
            {
                double cue = Convert.ToDouble(strSplit[0]);
                return cue;
            }
            catch
            {
                return -1f;
            }
        }

        /// <summary>
        /// Busca en el Tag de la cancion actual si tuviera los siguientes datos activos: INTRO - OUTRO - INICIO - FINAL
        /// </summary>
        /// <returns>si encontro datos para configurar</returns>
        private bool BuscaMarca()
        {
            // Tag marks win: if any of the four tag marks exists, Start and NextTrack are applied
            // and the result is true, even when only Intro or Outro is present. Otherwise a file
            // name ending in '~final;inicio' sets the start in seconds from the beginning and the
            // end in seconds before the track end. Example: 'song~5;2.5.mp3' on a 200 s file
            // starts at 2.5 s and mixes at 195 s.
            if (_actual.fileName == null)
            {
                return false;
            }

            if (leerTAG())
            {
                if (infoTag.Start != -1d)
                {
                    long cue = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, infoTag.Start);
                    _actual.StartTrackPos = cue;
                }
                if (infoTag.NextTrack != -1d)
                {
                    long cue = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, infoTag.NextTrack);
                    _actual.NextTrackPos = cue;
                }
                return true;
            }

            //puede aplicar una nomenclatura en base a los caracteres especiales "~" y ";"
            if (_actual.fileName.Contains("~"))
            {
                //nomenclatura a la derecha ini;final
                try
                {
                    string[] xx = Path.GetFileNameWithoutExtension(_actual.fileName).Split('~');
                    string ultimo = xx[xx.Length - 1];

                    double ini = getInicio(ultimo);
                    double end = getFinal(ultimo);
                    bool jumpCalculateCueInSeg = false;

                    if (ini != -1d)
                    {
                        long cue = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, ini);
                        _actual.StartTrackPos = cue;
                        jumpCalculateCueInSeg = true;
                    }

                    if (end != -1d)
                    {
                        // Track length is converted from bytes to seconds before the end offset is
                        // subtracted.
                        double posEnSegundos = Bass.BASS_ChannelBytes2Seconds(_actual.stream, _actual.TrackDuration);
                        double nuevoCue = posEnSegundos - end;
                        long cue = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, nuevoCue);
                        _actual.NextTrackPos = cue;
                        jumpCalculateCueInSeg = true;
                    }
                    return jumpCalculateCueInSeg;
                }
                catch { return false; }
            }

            return false;
        }

        #region pisador

        /// <summary>
        /// Reads the tag of the current file into a new infoTag and seeds the intro countdown.
        /// Reports whether Start, NextTrack, Intro or Outro is present, with -1 meaning absent.
        /// </summary>
        private bool leerTAG()
        {
            infoTag = new id3Tags(_actual.fileName);
            infoTag.readInformacion();

            if (infoTag.Intro != -1d)
            {
                cantSegRemanenteIntro = infoTag.Intro;
            }
            else
            {
                labelIntro.Visible = false;
            }

            if (infoTag.Start != -1d || infoTag.NextTrack != -1d || infoTag.Intro != -1d || infoTag.Outro != -1d)
            {
                return true;
            }

            return false;
        }
        #endregion pisador

        /// <summary>
        /// initReproductor runs BASS_Init and StreamingClass.initMixer before timerUpdate is
        /// created and started, so the mixer is set up before the first tick.
        /// </summary>
        private void Air_Load(object sender, EventArgs e)
        {
            initReproductor();

            //Start the timer 
            timerUpdate = new BASSTimer(_updateInterval);
            timerUpdate.Tick += new EventHandler(timerUpdate_Tick);
            timerUpdate.Start();

            picSilencio.Visible = false;
        }

        /// <summary>
        /// Only reads settings and fills the date labels; audio setup happens in Air_Load, which
        /// passes this control's Handle to BASS_Init.
        /// </summary>
        public Air()
        {
            InitializeComponent();
            _ftpActualEnviado = false;
            device = Properties.Settings.Default.device1;
            _formatoHora24 = true;

            labelDia.Text = string.Format("{0:dddd}", datos.Now);
            labelFecha.Text = string.Format("{0:dd/MM/yyyy}", datos.Now);
        }

        /// <summary>
        /// Initializes BASS at 44100 Hz on the configured device, then the shared mixer, even if
        /// BASS_Init failed. A failure is logged with the BASS error code unless it reads BASS_OK.
        /// On success the device is selected and the slider volume applied.
        /// </summary>
        private bool initReproductor()
        {
            // initialize the right output device
            bool er = Bass.BASS_Init(device, 44100, BASSInit.BASS_DEVICE_DEFAULT, this.Handle);
            StreamingClass.initMixer();
            if (!er)
            {
                string a = Bass.BASS_ErrorGetCode().ToString();
                if (a != "BASS_OK")
                {
                    log.writeLine(string.Format("{0} iniciando reproductor.", a), LogType.Error);
                }
            }
            else
            {
                Bass.BASS_SetDevice(device);
                //configuro volumen
                adjVolumen();
            }

            return er;
        }

        /// <summary>
        /// Clicking the waveform seeks: the X coordinate maps to a byte position across the whole
        /// file. On success, the remaining time and end clock are recomputed and published. A click
        /// past NextTrackPos makes the next tick start the mix.
        /// </summary>
        private void WForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (_actual == null || _actual.Waveform == null)
            {
                return;
            }

            long position = _actual.Waveform.GetBytePositionFromX((int)e.X, WForm.Width, -1, -1);

            if (BassMix.BASS_Mixer_ChannelSetPosition(_actual.stream, position))
            {
                _remanenteToMix = Bass.BASS_ChannelBytes2Seconds(_actual.stream, _actual.NextTrackPos - position);
                _horaTermina = datos.Now.AddSeconds(_remanenteToMix);
                enviarNewHoraTermina();
            }
        }

        private void Air_SizeChanged(object sender, EventArgs e)
        {
            DibujaFondo();
        }

        /// <summary>
        /// Rebuilds the waveform background with markers for start, intro, a pending pisador and
        /// the mix point, converting seconds to bytes with the current stream. With Stop End armed,
        /// only the saved mix point is drawn, in red. A pisador at second 0 or earlier, or one
        /// already fired, gets no marker.
        /// </summary>
        private void DibujaFondo()
        {
            if (_actual == null || _actual.Waveform == null)
            {
                return;
            }

            long cuePisador = -1;
            if (_posicionPisador_Seg > 0d && _pisadorEjecutado == false)
            {
                cuePisador = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, _posicionPisador_Seg);
            }

            long cueIntro = -1;
            long cueOutro;
            if (infoTag != null)
            {
                if (infoTag.Intro != -1d)
                {
                    cueIntro = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, infoTag.Intro);
                }

                if (infoTag.Outro != -1d)
                {
                    cueOutro = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, infoTag.Outro);
                }
            }

            _actual.Waveform.ClearAllMarker();
            if (false == StopEnd)
            {
                _actual.Waveform.ColorMarker = WC.marker;
                _actual.Waveform.AddMarker("inicio", _actual.StartTrackPos);
                if (cueIntro != -1)
                {
                    _actual.Waveform.AddMarker("intro", cueIntro);
                }
                if (cuePisador != -1)
                {
                    _actual.Waveform.AddMarker("pisador", cuePisador);
                }
                _actual.Waveform.AddMarker("final", _actual.NextTrackPos);
                DrawWave();
            }
            else
            {
                _actual.Waveform.ColorMarker = Color.Red;
                _actual.Waveform.AddMarker("Stop Final", _nextTrackRecordadoxStopFinal);
                DrawWave();
            }
        }

        /// <summary>
        /// Disposes the previous background bitmap before assigning one rendered at the box's
        /// current size, calling GC.Collect each time.
        /// </summary>
        private void DrawWave()
        {
            if (_actual.Waveform != null)
            {
                if (WForm.BackgroundImage != null)
                {
                    WForm.BackgroundImage.Dispose();
                    GC.Collect();
                }

                WForm.BackgroundImage = null;
                WForm.BackgroundImage = (Bitmap)_actual.Waveform.CreateBitmap(WForm.Width, WForm.Height, -1, -1, true);
            }
            else
            {
                WForm.BackgroundImage = null;
            }
        }

        /// <summary>
        /// Draws the cursor on a fresh transparent bitmap in Image, over the waveform in
        /// BackgroundImage, and disposes the previous one. X is the position divided by bytes per
        /// pixel. Example: 10,000,000 bytes over 250 px is 40,000 per px, so position 2,520,000
        /// draws at x = 63.
        /// </summary>
        private void DrawWavePosition(long pos ,long len)
        {
            if (WForm.Width == 0)
            {
                return;
            }
            if (pos == -1)
            {
                return;
            }

            Bitmap bmp = new Bitmap(WForm.Width, WForm.Height);
            Image anterior = WForm.Image;
            WForm.Image = bmp;
            if (anterior != null)
            {
                anterior.Dispose();
            }
            Graphics g = Graphics.FromImage(bmp);

            double segs = (double)len / (double)WForm.Width;
            int actual = (int)Math.Round((pos / segs));

            p.Width = 2;
            g.DrawLine(p, actual, 0, actual, WForm.Height - 1);
            g.Dispose();
        }

        #region metodos de reproduccion

        /// <summary>
        /// Advances to the queued item. It returns at once while Next is held, tells a waiting
        /// satellite, and returns during satellite play. With nothing queued it stops and arms
        /// autoRun; with Stop End armed it stops and disarms it. An HTH item goes through
        /// reproducirHTH and is announced, and anything else through setActual. Clearing myNext
        /// makes the tick ask for a new one through NecesitoSiguiente.
        /// </summary>
        private void PlaySiguiente()
        {
            if (_presionandobotNext)
            {
                return; //es posible que algun evento realice este llamado debido al cambio de volumen con el boton policia
            }

            if (datos.SateliteEsperando && InformarASateliteSiguienteCancion != null)
                InformarASateliteSiguienteCancion(this, new EventArgs());

            if (datos.SatelitePlay)
                return;

            if (myNext == null)
            {
                stopReproduccion();
                autoRun = true;
            }
            else
            {
                if (StopEnd)
                {
                    WForm.Image = null;
                    StopEnd = false;
                    stopReproduccion();
                    return;
                }

                if (myNext.Tipo == TipoAudio.HTH)
                {
                    reproducirHTH(myNext.SubTipo, myNext.DesdeListaEventos);

                    lanzarNewActual(myNext);
                    myNext = null;
                }
                else
                {
                    setActual(myNext);
                    myNext = null;
                }
            }
        }

        /// <summary>
        /// Fades out over the mixer time through _previa, then clears the labels and the current
        /// item. The waveform box shows the loading image unless an HTH is playing. Later ticks and
        /// button handlers test the null _actual.
        /// </summary>
        private void stopReproduccion()
        {
            AtenuoActual(VelocMezclador_ms);

            lblOnAir.Text = "";
            lblRemanente.Text = "";
            lblElapsed.Text = "";

            _actual = null;
            _cancionActual = null;
            pausado = false;
            if (false == datos.DandoHTH)
            {
                WForm.Image = Properties.Resources.cargandoWForm;
            }
            GC.Collect();
            habilitarBotonera();
        }

        /// <summary>
        /// Stops and disposes the update timer; no stream is released here.
        /// </summary>
        public void CloseReproduccion()
        {
            timerUpdate.Stop();
            timerUpdate.Dispose();
        }

        #endregion metodos de reproduccion

        #region Botoneria

        /// <summary>
        /// With no current item the buttons keep their previous state. Otherwise Next is enabled
        /// only when an item is queued and Stop End is off, and the other buttons are enabled.
        /// </summary>
        private void habilitarBotonera()
        {
            if (_actual == null)
            {
                //las 4 operaciones estan habilitadas siempre y cuando halla una cancion actual. si no hay no hay operaciones posible:
                return;
            }
            else
            {
                //hay reproduccion actual, pero se habilitan los botones en base a la
                //disponibilidad o no del SIGUIENTE
                bool hayActual = (!(_actual == null));
                botNext.Enabled = (myNext != null && !StopEnd);
                botPlay.Enabled = (myNext != null ? true : hayActual);
                botPause.Enabled = hayActual;
                botReinicio.Enabled = hayActual;
                botStop.Enabled = hayActual;
                botStopEnd.Enabled = hayActual;
                botLocucion.Enabled = hayActual;
            }
        }

        #endregion Botoneria

        #region atenuar actual

        /// <summary>
        /// Starts fading the current Song and makes it _previa; a second call for the same Song is
        /// ignored. The Song that was fading before is disposed first, and if its file differs from
        /// the last counted one, its play count is updated on backAumentarVeces. Each item is
        /// therefore counted when the following fade begins. A queued HTH forces a 300 ms fade
        /// whatever the caller asked.
        /// </summary>
        private void AtenuoActual(int FadeOut_ms)
        {
            if (_actual != null && _actual == _previa)
            {
                return; //el actual ya se esta atenuando
            }
            bool musicaAumentarVeces;
            if (_previa != null)
            {
                // Comparing with the last counted name keeps a file that is faded several times in
                // a row from being counted again.
                if (_previa.fileName != _cancionParaActualizar)
                {
                    _cancionParaActualizar = _previa.fileName;
                    musicaAumentarVeces = true;
                }
                else
                {
                    musicaAumentarVeces = false;
                }

                _previa.Dispose();
                if (musicaAumentarVeces)
                {
                    if (false == backAumentarVeces.IsBusy)
                    {
                        backAumentarVeces.RunWorkerAsync();
                    }
                }
            }
            else
            {
                musicaAumentarVeces = false;
            }
            if (myNext != null && myNext.Tipo == TipoAudio.HTH)
            {
                FadeOut_ms = 300;
            }

            if (_actual != null)
            {
                _previa = _actual;
                _previa.AttenuatePlayback(FadeOut_ms);
            }
        }

        /// <summary>
        /// Runs on a worker thread. It increments the play count in the file's tag and raises
        /// RefrescarTags, skipping files under the HTH folder, the announcements folder or the
        /// program folder. The activador announcement file is not counted but still triggers the
        /// refresh.
        /// </summary>
        private void backAumentarVeces_DoWork(object sender, DoWorkEventArgs e)
        {
            //Actualizacion de Veces cancion reproducida
            if (_cancionParaActualizar.Contains(Properties.Settings.Default.folderHTH) == false &&
                _cancionParaActualizar.Contains(Properties.Settings.Default.folderAvisos) == false &&
                _cancionParaActualizar.Contains(Application.StartupPath) == false)           
            {
                if (_cancionParaActualizar != activador.avisoAlleTiaMp3)
                {
                    id3Tags.AumentarReproducciones(_cancionParaActualizar);
                }

                if (RefrescarTags != null)
                {
                    RefrescarTags(this, new CueEventArgs(_cancionParaActualizar));
                }
            }
        }

        #endregion atenuar actual

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl panelDeck;
        private System.Windows.Forms.PictureBox WForm;
        private DevExpress.XtraEditors.SimpleButton botLocucion;
        private DevExpress.XtraEditors.SimpleButton botStopEnd;
        private DevExpress.XtraEditors.SimpleButton botStop;
        private DevExpress.XtraEditors.SimpleButton botReinicio;
        private DevExpress.XtraEditors.SimpleButton botPause;
        private DevExpress.XtraEditors.SimpleButton botPlay;
        private DevExpress.XtraEditors.SimpleButton botNext;
        private DevExpress.XtraEditors.TrackBarControl volumen;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.Utils.ImageCollection image32;
        private DevExpress.Utils.ImageCollection image16;
        private DevExpress.XtraEditors.LabelControl lblElapsed;
        private DevExpress.XtraEditors.LabelControl lblRemanente;
        private DevExpress.Utils.ImageCollection image24;
        private DevExpress.XtraEditors.LabelControl labelHora;
        private DevExpress.XtraEditors.LabelControl labelDia;
        private DevExpress.XtraEditors.LabelControl labelFecha;
        private DevExpress.XtraEditors.PictureEdit picFavorito;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.ProgressBarControl L;
        private DevExpress.XtraEditors.ProgressBarControl R;
        private System.Windows.Forms.PictureBox picTag_FolderImage;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private System.ComponentModel.BackgroundWorker backSiguiente;
        private System.Windows.Forms.Timer timerAtenuador;
        private System.Windows.Forms.ContextMenuStrip contextLocucion;
        private System.Windows.Forms.ToolStripMenuItem atenuarRápidoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem atenuarLentoToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem volumenAl70ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem volumenAl50ToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem volumenAl30ToolStripMenuItem;
        private DevExpress.XtraEditors.PictureEdit picNext;
        private DevExpress.XtraEditors.PictureEdit picSilencio;
        private DevExpress.XtraEditors.PictureEdit picArte;
        private DevExpress.XtraEditors.TextEdit lblOnAir;
        private System.Windows.Forms.Timer timerPisador;
        private DevExpress.XtraEditors.LabelControl labelIntro;
        private System.ComponentModel.BackgroundWorker backAumentarVeces;

        /// <summary>
        /// Disposes only the component container; timerUpdate is released by CloseReproduccion.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds and lays out the deck's buttons, slider, labels, VU bars, pictures, tooltips and
        /// locution context menu. It wires the button, slider, label, timer, worker and
        /// Load/SizeChanged handlers, and sets timerAtenuador to 1 ms. timerUpdate is not created
        /// here but in Air_Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Air));
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip9 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem9 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem9 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip10 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem10 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem10 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip11 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem11 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem11 = new DevExpress.Utils.ToolTipItem();
            this.panelDeck = new DevExpress.XtraEditors.PanelControl();
            this.WForm = new System.Windows.Forms.PictureBox();
            this.botLocucion = new DevExpress.XtraEditors.SimpleButton();
            this.contextLocucion = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.atenuarRápidoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.atenuarLentoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.volumenAl70ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.volumenAl50ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.volumenAl30ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.image32 = new DevExpress.Utils.ImageCollection(this.components);
            this.botStopEnd = new DevExpress.XtraEditors.SimpleButton();
            this.image16 = new DevExpress.Utils.ImageCollection(this.components);
            this.botStop = new DevExpress.XtraEditors.SimpleButton();
            this.botReinicio = new DevExpress.XtraEditors.SimpleButton();
            this.botPause = new DevExpress.XtraEditors.SimpleButton();
            this.botPlay = new DevExpress.XtraEditors.SimpleButton();
            this.botNext = new DevExpress.XtraEditors.SimpleButton();
            this.volumen = new DevExpress.XtraEditors.TrackBarControl();
            this.lblElapsed = new DevExpress.XtraEditors.LabelControl();
            this.lblRemanente = new DevExpress.XtraEditors.LabelControl();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.labelHora = new DevExpress.XtraEditors.LabelControl();
            this.labelDia = new DevExpress.XtraEditors.LabelControl();
            this.labelFecha = new DevExpress.XtraEditors.LabelControl();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblOnAir = new DevExpress.XtraEditors.TextEdit();
            this.picFavorito = new DevExpress.XtraEditors.PictureEdit();
            this.L = new DevExpress.XtraEditors.ProgressBarControl();
            this.R = new DevExpress.XtraEditors.ProgressBarControl();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.picTag_FolderImage = new System.Windows.Forms.PictureBox();
            this.backSiguiente = new System.ComponentModel.BackgroundWorker();
            this.timerAtenuador = new System.Windows.Forms.Timer(this.components);
            this.timerPisador = new System.Windows.Forms.Timer(this.components);
            this.labelIntro = new DevExpress.XtraEditors.LabelControl();
            this.picArte = new DevExpress.XtraEditors.PictureEdit();
            this.picNext = new DevExpress.XtraEditors.PictureEdit();
            this.picSilencio = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.backAumentarVeces = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.panelDeck)).BeginInit();
            this.panelDeck.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.WForm)).BeginInit();
            this.contextLocucion.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.lblOnAir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFavorito.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.L.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.R.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picTag_FolderImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSilencio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelDeck
            // 
            this.panelDeck.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelDeck.Appearance.BackColor2 = System.Drawing.Color.Silver;
            this.panelDeck.Appearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.panelDeck.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.ForwardDiagonal;
            this.panelDeck.Appearance.Options.UseBorderColor = true;
            this.panelDeck.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.panelDeck.Controls.Add(this.WForm);
            this.panelDeck.Location = new System.Drawing.Point(3, 5);
            this.panelDeck.Name = "panelDeck";
            this.panelDeck.Padding = new System.Windows.Forms.Padding(5);
            this.panelDeck.Size = new System.Drawing.Size(297, 140);
            this.panelDeck.TabIndex = 23;
            // 
            // WForm
            // 
            this.WForm.BackColor = System.Drawing.Color.Transparent;
            this.WForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WForm.Image = global::alleTia.Properties.Resources.cargandoWForm;
            this.WForm.Location = new System.Drawing.Point(7, 7);
            this.WForm.Name = "WForm";
            this.WForm.Size = new System.Drawing.Size(283, 126);
            this.WForm.TabIndex = 32;
            this.WForm.TabStop = false;
            this.WForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WForm_MouseDown);
            // 
            // botLocucion
            // 
            this.botLocucion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botLocucion.ContextMenuStrip = this.contextLocucion;
            this.botLocucion.ImageIndex = 1;
            this.botLocucion.ImageList = this.image32;
            this.botLocucion.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.botLocucion.Location = new System.Drawing.Point(306, 70);
            this.botLocucion.Name = "botLocucion";
            this.botLocucion.Size = new System.Drawing.Size(55, 71);
            toolTipTitleItem1.Text = "Locución";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Baja y Sube el audio para poder hablar sobre la cancion actual.\r\nPresione boton derecho sobre este botón para configurar opciones";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.botLocucion.SuperTip = superToolTip1;
            this.botLocucion.TabIndex = 40;
            this.botLocucion.Text = "Locución";
            this.botLocucion.Click += new System.EventHandler(this.botLocucion_Click);
            // 
            // contextLocucion
            // 
            this.contextLocucion.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.atenuarRápidoToolStripMenuItem,
            this.atenuarLentoToolStripMenuItem,
            this.toolStripSeparator1,
            this.volumenAl70ToolStripMenuItem,
            this.volumenAl50ToolStripMenuItem,
            this.volumenAl30ToolStripMenuItem});
            this.contextLocucion.Name = "contextLocucion";
            this.contextLocucion.Size = new System.Drawing.Size(159, 120);
            // 
            // atenuarRápidoToolStripMenuItem
            // 
            this.atenuarRápidoToolStripMenuItem.Checked = true;
            this.atenuarRápidoToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.atenuarRápidoToolStripMenuItem.Image = global::alleTia.Properties.Resources.action_sound_high;
            this.atenuarRápidoToolStripMenuItem.Name = "atenuarRápidoToolStripMenuItem";
            this.atenuarRápidoToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.atenuarRápidoToolStripMenuItem.Text = "atenuar rápido";
            this.atenuarRápidoToolStripMenuItem.Click += new System.EventHandler(this.atenuarRápidoToolStripMenuItem_Click);
            // 
            // atenuarLentoToolStripMenuItem
            // 
            this.atenuarLentoToolStripMenuItem.Image = global::alleTia.Properties.Resources.action_sound_low__2_;
            this.atenuarLentoToolStripMenuItem.Name = "atenuarLentoToolStripMenuItem";
            this.atenuarLentoToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.atenuarLentoToolStripMenuItem.Text = "atenuar lento";
            this.atenuarLentoToolStripMenuItem.Click += new System.EventHandler(this.atenuarLentoToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(155, 6);
            // 
            // volumenAl70ToolStripMenuItem
            // 
            this.volumenAl70ToolStripMenuItem.Name = "volumenAl70ToolStripMenuItem";
            this.volumenAl70ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.volumenAl70ToolStripMenuItem.Text = "volumen al 70%";
            this.volumenAl70ToolStripMenuItem.Click += new System.EventHandler(this.volumenAl70ToolStripMenuItem_Click);
            // 
            // volumenAl50ToolStripMenuItem
            // 
            this.volumenAl50ToolStripMenuItem.Name = "volumenAl50ToolStripMenuItem";
            this.volumenAl50ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.volumenAl50ToolStripMenuItem.Text = "volumen al 50%";
            this.volumenAl50ToolStripMenuItem.Click += new System.EventHandler(this.volumenAl50ToolStripMenuItem_Click);
            // 
            // volumenAl30ToolStripMenuItem
            // 
            this.volumenAl30ToolStripMenuItem.Name = "volumenAl30ToolStripMenuItem";
            this.volumenAl30ToolStripMenuItem.Size = new System.Drawing.Size(158, 22);
            this.volumenAl30ToolStripMenuItem.Text = "volumen al 30%";
            this.volumenAl30ToolStripMenuItem.Click += new System.EventHandler(this.volumenAl30ToolStripMenuItem_Click);
            // 
            // image32
            // 
            this.image32.ImageSize = new System.Drawing.Size(32, 32);
            this.image32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image32.ImageStream")));
            this.image32.Images.SetKeyName(0, "button_green_goto_last (2).png");
            this.image32.Images.SetKeyName(1, "record (2).png");
            this.image32.Images.SetKeyName(2, "button_green_pause (2).png");
            this.image32.Images.SetKeyName(3, "button_green_play (2).png");
            this.image32.Images.SetKeyName(4, "button_green_stop (2).png");
            this.image32.Images.SetKeyName(5, "favorito32.png");
            // 
            // botStopEnd
            // 
            this.botStopEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botStopEnd.Appearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.botStopEnd.Appearance.Options.UseBorderColor = true;
            this.botStopEnd.ImageIndex = 5;
            this.botStopEnd.ImageList = this.image16;
            this.botStopEnd.Location = new System.Drawing.Point(506, 112);
            this.botStopEnd.Name = "botStopEnd";
            this.botStopEnd.Size = new System.Drawing.Size(83, 29);
            toolTipTitleItem2.Text = "Stop al final";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "ESpera al final del audio y detiene la reproducción continua";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.botStopEnd.SuperTip = superToolTip2;
            this.botStopEnd.TabIndex = 39;
            this.botStopEnd.Text = "Stop Final";
            this.botStopEnd.Click += new System.EventHandler(this.botStopEnd_Click);
            // 
            // image16
            // 
            this.image16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image16.ImageStream")));
            this.image16.Images.SetKeyName(0, "button_green_pause.png");
            this.image16.Images.SetKeyName(1, "button_green_play.png");
            this.image16.Images.SetKeyName(2, "button_green_repeat.png");
            this.image16.Images.SetKeyName(3, "button_green_shuffle.png");
            this.image16.Images.SetKeyName(4, "button_green_arrow_left (2).png");
            this.image16.Images.SetKeyName(5, "button_green_sound_mute (2).png");
            this.image16.Images.SetKeyName(6, "star (3).png");
            this.image16.Images.SetKeyName(7, "action_sound_low (2).png");
            this.image16.Images.SetKeyName(8, "action_sound_high.png");
            // 
            // botStop
            // 
            this.botStop.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botStop.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
            this.botStop.Appearance.BackColor2 = System.Drawing.Color.Red;
            this.botStop.Appearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.botStop.Appearance.Options.UseBackColor = true;
            this.botStop.Appearance.Options.UseBorderColor = true;
            this.botStop.ImageIndex = 4;
            this.botStop.ImageList = this.image32;
            this.botStop.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.botStop.Location = new System.Drawing.Point(534, 70);
            this.botStop.Name = "botStop";
            this.botStop.Size = new System.Drawing.Size(55, 38);
            toolTipTitleItem3.Text = "Stop";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "detiene el audio mediante una suave atenuación";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.botStop.SuperTip = superToolTip3;
            this.botStop.TabIndex = 38;
            this.botStop.Click += new System.EventHandler(this.botStop_Click);
            // 
            // botReinicio
            // 
            this.botReinicio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botReinicio.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 192, 128);
            this.botReinicio.Appearance.BackColor2 = System.Drawing.Color.FromArgb(255, 128, 0);
            this.botReinicio.Appearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.botReinicio.Appearance.Options.UseBackColor = true;
            this.botReinicio.Appearance.Options.UseBorderColor = true;
            this.botReinicio.ImageIndex = 4;
            this.botReinicio.ImageList = this.image16;
            this.botReinicio.Location = new System.Drawing.Point(420, 112);
            this.botReinicio.Name = "botReinicio";
            this.botReinicio.Size = new System.Drawing.Size(83, 29);
            toolTipTitleItem4.Text = "Reiniciar";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "vuelve a sonar desde el principio";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.botReinicio.SuperTip = superToolTip4;
            this.botReinicio.TabIndex = 37;
            this.botReinicio.Text = "Reinicio";
            this.botReinicio.Click += new System.EventHandler(this.botReinicio_Click);
            // 
            // botPause
            // 
            this.botPause.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botPause.Appearance.BackColor = System.Drawing.Color.FromArgb(255, 255, 128);
            this.botPause.Appearance.BackColor2 = System.Drawing.Color.Yellow;
            this.botPause.Appearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.botPause.Appearance.Options.UseBackColor = true;
            this.botPause.Appearance.Options.UseBorderColor = true;
            this.botPause.ImageIndex = 2;
            this.botPause.ImageList = this.image32;
            this.botPause.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.botPause.Location = new System.Drawing.Point(477, 70);
            this.botPause.Name = "botPause";
            this.botPause.Size = new System.Drawing.Size(55, 38);
            toolTipTitleItem5.Text = "Pause";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Detiene el audio inmediatamente";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.botPause.SuperTip = superToolTip5;
            this.botPause.TabIndex = 36;
            this.botPause.Click += new System.EventHandler(this.botPause_Click);
            // 
            // botPlay
            // 
            this.botPlay.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botPlay.Appearance.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
            this.botPlay.Appearance.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 0);
            this.botPlay.Appearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.botPlay.Appearance.Options.UseBackColor = true;
            this.botPlay.Appearance.Options.UseBorderColor = true;
            this.botPlay.ImageIndex = 3;
            this.botPlay.ImageList = this.image32;
            this.botPlay.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.botPlay.Location = new System.Drawing.Point(420, 70);
            this.botPlay.Name = "botPlay";
            this.botPlay.Size = new System.Drawing.Size(55, 38);
            toolTipTitleItem6.Text = "Play";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "comienza a sonar el audio";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.botPlay.SuperTip = superToolTip6;
            this.botPlay.TabIndex = 35;
            this.botPlay.Click += new System.EventHandler(this.botPlay_Click);
            // 
            // botNext
            // 
            this.botNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botNext.Appearance.BackColor = System.Drawing.Color.Cyan;
            this.botNext.Appearance.BackColor2 = System.Drawing.Color.FromArgb(0, 192, 192);
            this.botNext.Appearance.BorderColor = System.Drawing.Color.FromArgb(64, 64, 64);
            this.botNext.Appearance.GradientMode = System.Drawing.Drawing2D.LinearGradientMode.BackwardDiagonal;
            this.botNext.Appearance.Options.UseBackColor = true;
            this.botNext.Appearance.Options.UseBorderColor = true;
            this.botNext.ImageIndex = 0;
            this.botNext.ImageList = this.image32;
            this.botNext.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.botNext.Location = new System.Drawing.Point(363, 70);
            this.botNext.Name = "botNext";
            this.botNext.Size = new System.Drawing.Size(55, 71);
            toolTipTitleItem7.Text = "Siguiente";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Al presionar comienza a atenuar el audio actual. A liberar el boton mezcla el audio siguiente";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.botNext.SuperTip = superToolTip7;
            this.botNext.TabIndex = 34;
            this.botNext.Text = "Siguiente";
            this.botNext.MouseDown += new System.Windows.Forms.MouseEventHandler(this.botNext_MouseDown);
            this.botNext.MouseUp += new System.Windows.Forms.MouseEventHandler(this.botNext_MouseUp);
            // 
            // volumen
            // 
            this.volumen.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.volumen.EditValue = 100;
            this.volumen.Location = new System.Drawing.Point(622, 106);
            this.volumen.Name = "volumen";
            this.volumen.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.volumen.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.volumen.Properties.Maximum = 100;
            this.volumen.Properties.ShowValueToolTip = true;
            this.volumen.Properties.TickFrequency = 10;
            this.volumen.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.volumen.Size = new System.Drawing.Size(151, 45);
            this.volumen.TabIndex = 41;
            this.volumen.Value = 100;
            this.volumen.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.volumen_BeforeShowValueToolTip);
            this.volumen.EditValueChanged += new System.EventHandler(this.volumen_EditValueChanged);
            // 
            // lblElapsed
            // 
            this.lblElapsed.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblElapsed.Location = new System.Drawing.Point(306, 44);
            this.lblElapsed.Name = "lblElapsed";
            this.lblElapsed.Size = new System.Drawing.Size(28, 13);
            this.lblElapsed.TabIndex = 45;
            this.lblElapsed.Text = "00:00";
            // 
            // lblRemanente
            // 
            this.lblRemanente.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRemanente.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.lblRemanente.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRemanente.Location = new System.Drawing.Point(683, 44);
            this.lblRemanente.Name = "lblRemanente";
            this.lblRemanente.Size = new System.Drawing.Size(124, 13);
            this.lblRemanente.TabIndex = 44;
            this.lblRemanente.Text = "00:00:00";
            this.lblRemanente.Click += new System.EventHandler(this.lblRemanente_Click);
            this.lblRemanente.MouseEnter += new System.EventHandler(this.picTag_MouseEnter);
            this.lblRemanente.MouseLeave += new System.EventHandler(this.picTag_MouseLeave);
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "star (2).png");
            // 
            // labelHora
            // 
            this.labelHora.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelHora.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.labelHora.Appearance.Font = new System.Drawing.Font("Tahoma", 15F, System.Drawing.FontStyle.Bold);
            this.labelHora.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelHora.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelHora.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelHora.Location = new System.Drawing.Point(706, 70);
            this.labelHora.Name = "labelHora";
            this.labelHora.Size = new System.Drawing.Size(99, 30);
            this.labelHora.TabIndex = 47;
            this.labelHora.Click += new System.EventHandler(this.labelHora_Click);
            this.labelHora.MouseEnter += new System.EventHandler(this.picTag_MouseEnter);
            this.labelHora.MouseLeave += new System.EventHandler(this.picTag_MouseLeave);
            // 
            // labelDia
            // 
            this.labelDia.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelDia.Location = new System.Drawing.Point(600, 70);
            this.labelDia.Name = "labelDia";
            this.labelDia.Size = new System.Drawing.Size(36, 13);
            this.labelDia.TabIndex = 48;
            this.labelDia.Text = "Sabado";
            // 
            // labelFecha
            // 
            this.labelFecha.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelFecha.Location = new System.Drawing.Point(600, 87);
            this.labelFecha.Name = "labelFecha";
            this.labelFecha.Size = new System.Drawing.Size(56, 13);
            this.labelFecha.TabIndex = 49;
            this.labelFecha.Text = "06/10/2012";
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Appearance.BackColor = System.Drawing.Color.Black;
            this.panelControl1.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.panelControl1.Appearance.Options.UseBackColor = true;
            this.panelControl1.Appearance.Options.UseBorderColor = true;
            this.panelControl1.Controls.Add(this.lblOnAir);
            this.panelControl1.Controls.Add(this.picFavorito);
            this.panelControl1.Location = new System.Drawing.Point(306, 7);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(501, 34);
            this.panelControl1.TabIndex = 51;
            // 
            // lblOnAir
            // 
            this.lblOnAir.Location = new System.Drawing.Point(5, 4);
            this.lblOnAir.Name = "lblOnAir";
            this.lblOnAir.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 13F);
            this.lblOnAir.Properties.Appearance.Options.UseFont = true;
            this.lblOnAir.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.lblOnAir.Properties.ReadOnly = true;
            this.lblOnAir.Size = new System.Drawing.Size(462, 26);
            this.lblOnAir.TabIndex = 51;
            this.lblOnAir.TabStop = false;
            // 
            // picFavorito
            // 
            this.picFavorito.EditValue = global::alleTia.Properties.Resources.favorite;
            this.picFavorito.Location = new System.Drawing.Point(473, 3);
            this.picFavorito.Name = "picFavorito";
            this.picFavorito.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picFavorito.Properties.Appearance.Options.UseBackColor = true;
            this.picFavorito.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picFavorito.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picFavorito.Size = new System.Drawing.Size(25, 28);
            toolTipTitleItem8.Text = "Favorito";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Convierte la cancion actual en favorita";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.picFavorito.SuperTip = superToolTip8;
            this.picFavorito.TabIndex = 50;
            this.picFavorito.Click += new System.EventHandler(this.picFavorito_Click);
            this.picFavorito.MouseEnter += new System.EventHandler(this.picTag_MouseEnter);
            this.picFavorito.MouseLeave += new System.EventHandler(this.picTag_MouseLeave);
            // 
            // L
            // 
            this.L.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.L.Location = new System.Drawing.Point(375, 45);
            this.L.Name = "L";
            this.L.Properties.Maximum = 32765;
            this.L.Size = new System.Drawing.Size(260, 5);
            this.L.TabIndex = 52;
            // 
            // R
            // 
            this.R.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.R.Location = new System.Drawing.Point(375, 52);
            this.R.Name = "R";
            this.R.Properties.Maximum = 32765;
            this.R.Size = new System.Drawing.Size(260, 5);
            this.R.TabIndex = 53;
            // 
            // panelControl2
            // 
            this.panelControl2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.Black;
            this.panelControl2.Appearance.BorderColor = System.Drawing.Color.Gray;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Appearance.Options.UseBorderColor = true;
            this.panelControl2.Controls.Add(this.picTag_FolderImage);
            this.panelControl2.Location = new System.Drawing.Point(813, 7);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Padding = new System.Windows.Forms.Padding(1);
            this.panelControl2.Size = new System.Drawing.Size(140, 140);
            this.panelControl2.TabIndex = 52;
            // 
            // picTag_FolderImage
            // 
            this.picTag_FolderImage.BackColor = System.Drawing.Color.Transparent;
            this.picTag_FolderImage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.picTag_FolderImage.Image = global::alleTia.Properties.Resources.NOcoverAlleTia;
            this.picTag_FolderImage.Location = new System.Drawing.Point(3, 3);
            this.picTag_FolderImage.Name = "picTag_FolderImage";
            this.picTag_FolderImage.Size = new System.Drawing.Size(134, 134);
            this.picTag_FolderImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picTag_FolderImage.TabIndex = 32;
            this.picTag_FolderImage.TabStop = false;
            this.picTag_FolderImage.Click += new System.EventHandler(this.picTag_Click);
            this.picTag_FolderImage.MouseEnter += new System.EventHandler(this.picTag_MouseEnter);
            this.picTag_FolderImage.MouseLeave += new System.EventHandler(this.picTag_MouseLeave);
            // 
            // backSiguiente
            // 
            this.backSiguiente.WorkerSupportsCancellation = true;
            this.backSiguiente.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backSiguiente_DoWork);
            this.backSiguiente.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backSiguiente_RunWorkerCompleted);
            // 
            // timerAtenuador
            // 
            this.timerAtenuador.Interval = 1;
            this.timerAtenuador.Tick += new System.EventHandler(this.timerAtenuador_Tick);
            // 
            // timerPisador
            // 
            this.timerPisador.Tick += new System.EventHandler(this.timerPisador_Tick);
            // 
            // labelIntro
            // 
            this.labelIntro.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labelIntro.Appearance.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.labelIntro.Appearance.BorderColor = System.Drawing.Color.DarkGray;
            this.labelIntro.Appearance.Font = new System.Drawing.Font("Tahoma", 13F, System.Drawing.FontStyle.Bold);
            this.labelIntro.Appearance.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.labelIntro.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.labelIntro.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.labelIntro.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.labelIntro.Location = new System.Drawing.Point(706, 43);
            this.labelIntro.Name = "labelIntro";
            this.labelIntro.Padding = new System.Windows.Forms.Padding(0, 0, 8, 0);
            this.labelIntro.Size = new System.Drawing.Size(101, 30);
            this.labelIntro.TabIndex = 56;
            this.labelIntro.Text = "Intro:12";
            this.labelIntro.Visible = false;
            // 
            // picArte
            // 
            this.picArte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picArte.EditValue = global::alleTia.Properties.Resources.arte;
            this.picArte.Location = new System.Drawing.Point(653, 43);
            this.picArte.Name = "picArte";
            this.picArte.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picArte.Properties.Appearance.Options.UseBackColor = true;
            this.picArte.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picArte.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picArte.Size = new System.Drawing.Size(16, 16);
            toolTipTitleItem9.Text = "Favorito";
            toolTipItem9.LeftIndent = 6;
            toolTipItem9.Text = "Convierte la cancion actual en favorita";
            superToolTip9.Items.Add(toolTipTitleItem9);
            superToolTip9.Items.Add(toolTipItem9);
            this.picArte.SuperTip = superToolTip9;
            this.picArte.TabIndex = 55;
            this.picArte.Visible = false;
            // 
            // picNext
            // 
            this.picNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picNext.EditValue = global::alleTia.Properties.Resources.ok1;
            this.picNext.Location = new System.Drawing.Point(636, 42);
            this.picNext.Name = "picNext";
            this.picNext.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picNext.Properties.Appearance.Options.UseBackColor = true;
            this.picNext.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picNext.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picNext.Size = new System.Drawing.Size(16, 16);
            toolTipTitleItem10.Text = "Favorito";
            toolTipItem10.LeftIndent = 6;
            toolTipItem10.Text = "Convierte la cancion actual en favorita";
            superToolTip10.Items.Add(toolTipTitleItem10);
            superToolTip10.Items.Add(toolTipItem10);
            this.picNext.SuperTip = superToolTip10;
            this.picNext.TabIndex = 51;
            // 
            // picSilencio
            // 
            this.picSilencio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSilencio.EditValue = global::alleTia.Properties.Resources.action_sound_mute;
            this.picSilencio.Location = new System.Drawing.Point(667, 73);
            this.picSilencio.Name = "picSilencio";
            this.picSilencio.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picSilencio.Properties.Appearance.Options.UseBackColor = true;
            this.picSilencio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picSilencio.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picSilencio.Size = new System.Drawing.Size(24, 24);
            toolTipTitleItem11.Text = "Favorito";
            toolTipItem11.LeftIndent = 6;
            toolTipItem11.Text = "Convierte la cancion actual en favorita";
            superToolTip11.Items.Add(toolTipTitleItem11);
            superToolTip11.Items.Add(toolTipItem11);
            this.picSilencio.SuperTip = superToolTip11;
            this.picSilencio.TabIndex = 54;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pictureEdit1.EditValue = global::alleTia.Properties.Resources.parlante32_2;
            this.pictureEdit1.Location = new System.Drawing.Point(595, 113);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(33, 33);
            this.pictureEdit1.TabIndex = 42;
            // 
            // backAumentarVeces
            // 
            this.backAumentarVeces.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backAumentarVeces_DoWork);
            // 
            // Air
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelIntro);
            this.Controls.Add(this.picArte);
            this.Controls.Add(this.picNext);
            this.Controls.Add(this.picSilencio);
            this.Controls.Add(this.R);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.L);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.labelFecha);
            this.Controls.Add(this.labelDia);
            this.Controls.Add(this.labelHora);
            this.Controls.Add(this.lblElapsed);
            this.Controls.Add(this.lblRemanente);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.volumen);
            this.Controls.Add(this.botLocucion);
            this.Controls.Add(this.botStopEnd);
            this.Controls.Add(this.botStop);
            this.Controls.Add(this.botReinicio);
            this.Controls.Add(this.botPause);
            this.Controls.Add(this.botPlay);
            this.Controls.Add(this.botNext);
            this.Controls.Add(this.panelDeck);
            this.Name = "Air";
            this.Size = new System.Drawing.Size(958, 150);
            this.Load += new System.EventHandler(this.Air_Load);
            this.SizeChanged += new System.EventHandler(this.Air_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.panelDeck)).EndInit();
            this.panelDeck.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.WForm)).EndInit();
            this.contextLocucion.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.image32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.lblOnAir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picFavorito.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.L.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.R.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.picTag_FolderImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picArte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picNext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picSilencio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion Component Designer generated code
    }
}
