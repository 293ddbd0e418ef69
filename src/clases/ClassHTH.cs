/*
 * Plays spoken time, temperature and humidity announcements and keeps the weather readings behind
 * them up to date. darHora, darTemperatura and darHumedad each pick mp3 clips from subfolders of
 * the HTH folder, append them to the shared audios queue along with matching titles, and call
 * iniciarPlaydeHTH. That method raises AtenuarEvent and starts the Mixer only when nothing was
 * already queued. onAudioTerminado removes each finished clip, then plays the next one or raises
 * AtenuarEvent to restore the level. Separately, a five-minute timer runs a BackgroundWorker that
 * fetches weather into rss; on completion it saves humidity, temperature and update time into the
 * settings that the announcements read.
 */
using System;
using System.Collections.Generic;
using System.Management;
using System.Windows.Forms;
using System.IO;
using TagLib;
using File = System.IO.File;

namespace alleTia.clases
{
    public class ClassHTH
    {

        /// <summary>
        /// Interval between weather refreshes in minutes; initAutomatico turns it into 5 * 60 *
        /// 1000 = 300000 ms for the timer.
        /// </summary>
        const int minutos_actualizacion = 5;

        /// <summary>
        /// Gain applied to the mixer before each clip; with 0, setGanancia is not called at all.
        /// </summary>
        public int Ganancia { get; set; }

        /// <summary>
        /// Percentage taken off the level when an announcement starts: iniciarPlaydeHTH sends 100 -
        /// Atenuacion, so 30 gives 70.
        /// </summary>
        public int Atenuacion { get; set; }

        /// <summary>
        /// Static, so shared by every instance; doPlay copies it into the mixer volume before each
        /// clip.
        /// </summary>
        public static int Volumen { get; set; }

        /// <summary>
        /// Humidity last announced; darHumedad reloads it from settings and clamps it before each
        /// use.
        /// </summary>
        public int Humedad { get; set; }

        /// <summary>
        /// Temperature last announced; darTemperatura reloads it from settings before each use.
        /// </summary>
        public int Temperatura { get; set; }

        /// <summary>
        /// True when an announcement arrives while clips are still queued, which makes
        /// iniciarPlaydeHTH only append instead of starting playback again.
        /// </summary>
        public bool Reproduciendo { get; set; }


        /// <summary>
        /// Raised with a reduced level when an announcement starts and with 100 when the queue
        /// empties.
        /// </summary>
        public event EventHandler<VolumenEventArgs> AtenuarEvent;

        /// <summary>
        /// Raised after each refresh attempt; the args carry rss on success and are empty on
        /// failure or when a refresh is already running.
        /// </summary>
        public event EventHandler<YahooWeatherEventArgs> ClimaActualizadoEvent;

        /// <summary>
        /// Holds one entry per queued clip: the title for an announcement's first clip and an empty
        /// string for the rest. doPlay removes the first entry each time it starts a clip.
        /// </summary>
        private List<string> _textoHTHParaStreaming;
        /// <summary>
        /// Title and subtype of the song on air, which onTerminaronTodos sends back to streaming
        /// once the mixer reports that all clips are done.
        /// </summary>
        public static string _cancionAlAire;
        public static SubTipo _subtipoCancionAlAire;

        /// <summary>
        /// Created on demand in Play and set back to null when it reports all clips finished, so
        /// the next Play builds a new one and subscribes to it again.
        /// </summary>
        Mixer mixer1;
        /// <summary>
        /// These three flags are set by escribirLeameTXT: each is true only when every clip of its
        /// group was found.
        /// </summary>
        public static bool TieneLosAudiosHora { get; set; }
        public static bool TieneLosAudiosTemperatura { get; set; }
        public static bool TieneLosAudiosHumedad { get; set; }

        /// <summary>
        /// Queue of clip paths; the head is the clip currently playing, and it is removed only when
        /// it finishes.
        /// </summary>
        private List<string> audios;
        /// <summary>
        /// Handle received by the constructor and passed to each new Mixer.
        /// </summary>
        private IntPtr IP;

        private Timer timerYahooUpdate;
        private System.ComponentModel.BackgroundWorker backYahoo;
        /// <summary>
        /// Written by backYahoo_DoWork and read by backYahoo_RunWorkerCompleted; it keeps its
        /// previous value when DoWork skips the download.
        /// </summary>
        private rssClass rss;

        #region constructor

        public ClassHTH(IntPtr ipMain)
        {
            // Folder checks run first so that folderHTH and the TieneLosAudios flags are set;
            // initAutomatico comes last and may start a weather download at once when updates are
            // enabled.
            CheckCarpetaHTH();

            // Starting values come from saved settings; Humedad and Temperatura are read again
            // before each announcement.
            Ganancia = alleTia.Properties.Settings.Default.HTHGanacia;
            Atenuacion = alleTia.Properties.Settings.Default.HTHAtenuar;
            Humedad = alleTia.Properties.Settings.Default.HTHHumedad;
            Temperatura = alleTia.Properties.Settings.Default.HTHTemperatura;
            IP = ipMain;

            audios = new List<string>();
            _textoHTHParaStreaming = new List<string>();
            
            initAutomatico();
        }

        #endregion

        #region public methods

        /// <summary>
        /// Verifica que existan todos los archivos necesarios para emitir el HTH
        /// Actualiza las estáticas
        /// </summary>
        public static void CheckCarpetaHTH()
        {
            string folderHora = "";
            string folderTemperatura = "";
            string folderHumedad = "";
            // The HTH folder is always placed under folderDatos; a differing saved folderHTH is
            // overwritten and saved, so later lookups through folderHTH follow this path.
            string carpetaHTH = Path.Combine(alleTia.Properties.Settings.Default.folderDatos, "HTH");
            if (alleTia.Properties.Settings.Default.folderHTH != carpetaHTH)
            {
                alleTia.Properties.Settings.Default.folderHTH = carpetaHTH;
                alleTia.Properties.Settings.Default.Save();
                log.writeLine("fue actualizada la carpeta de HTH: " + carpetaHTH, LogType.Info);
            }

            folderHora = Path.Combine(carpetaHTH, "Hora");
            folderTemperatura = Path.Combine(carpetaHTH, "Temperatura");
            folderHumedad = Path.Combine(carpetaHTH, "Humedad");

            // The three subfolders are created here only together with a newly created HTH folder.
            if (!Directory.Exists(carpetaHTH))
            {
                Directory.CreateDirectory(carpetaHTH);

                if (!Directory.Exists(folderHora))
                {
                    Directory.CreateDirectory(folderHora);
                }
                if (!Directory.Exists(folderTemperatura))
                {
                    Directory.CreateDirectory(folderTemperatura);
                }
                if (!Directory.Exists(folderHumedad))
                {
                    Directory.CreateDirectory(folderHumedad);
                }
                log.writeLine("fue creada la carpeta de HTH: " + carpetaHTH, LogType.Info);
            }
            // The readme and the three static flags are refreshed on every call, whether or not
            // any folder was created.
            escribirLeameTXT(folderHora, folderTemperatura, folderHumedad, carpetaHTH);
        }

        /// <summary>
        /// Busca cuales son los archivos que falta para emitir los HTH y escribe un archivo leaME.txt
        /// </summary>
        /// <param name="folderHora"></param>
        /// <param name="folderTemperatura"></param>
        /// <param name="folderHumedad"></param>
        /// <param name="carpetaHTH"></param>
        private static void escribirLeameTXT(string folderHora, string folderTemperatura, string folderHumedad, string carpetaHTH)
        {
            bool TODO_BIEN = true;
            string archivoSemaforoOK = "";
            string q;
            archivoSemaforoOK = Path.Combine(carpetaHTH, "leame.txt");

            // File.CreateText replaces any existing leame.txt, so the file reflects only the
            // latest check.
            using (StreamWriter outputFile = File.CreateText(archivoSemaforoOK))
            {
                string complete_path_audio = "";
                outputFile.WriteLine("alleTia HTH");
                outputFile.WriteLine("");
                outputFile.WriteLine("Para poder dar los HTH. Ud deberá grabar y copiar ");
                outputFile.WriteLine("en la carpeta de datos, los audios detallados a continuación:");
                outputFile.WriteLine("");
                outputFile.WriteLine("-------------------------------------------------------------------------------------");
                outputFile.WriteLine("Audios de Horas y Minutos.");
                outputFile.WriteLine("-------------------------------------------------------------------------------------");
                outputFile.WriteLine("Audios HRSxx.mp3 deben contener una locución que diga: \"es la hora ...\" ");
                outputFile.WriteLine("Audios MINxx.mp3 deben contener una locución que diga: \"... minutos\" ");
                outputFile.WriteLine("El Audio MIN00.mp3 podria decir: \"en punto\" ");
                outputFile.WriteLine("");

                // Checks HRS00.mp3 to HRS23.mp3; a missing file is listed with its full path, a
                // present one by file name followed by ok.
                for (int i = 0; i < 24; i++)
                {
                    q = string.Format("HRS{0:00}.mp3", i);
                    complete_path_audio = Path.Combine(folderHora, q);
                    if (!File.Exists(complete_path_audio))
                    {
                        outputFile.WriteLine(complete_path_audio + "  no fue encontrado.");
                        TODO_BIEN = false;
                    }
                    else
                    {
                        outputFile.WriteLine(Path.GetFileName(complete_path_audio) + " ok");
                    }
                }
                outputFile.WriteLine("");
                // Checks MIN00.mp3 to MIN59.mp3 in the same Hora folder; together with the hour
                // clips these decide TieneLosAudiosHora.
                for (int i = 0; i < 60; i++)
                {
                    q = string.Format("MIN{0:00}.mp3", i);
                    complete_path_audio = Path.Combine(folderHora, q);
                    if (!File.Exists(complete_path_audio))
                    {
                        outputFile.WriteLine(complete_path_audio + "  no fue encontrado.");
                        TODO_BIEN = false;
                    }
                    else
                    {
                        outputFile.WriteLine(Path.GetFileName(complete_path_audio) + " ok");
                    }
                }

                TieneLosAudiosHora = TODO_BIEN;
                TODO_BIEN = true;
                outputFile.WriteLine("");
                outputFile.WriteLine("");
                outputFile.WriteLine("-------------------------------------------------------------------------------------");
                outputFile.WriteLine("Audios de Temperatura.");
                outputFile.WriteLine("-------------------------------------------------------------------------------------");
                outputFile.WriteLine("Audios TMPxxx.mp3 deben contener una locución que diga: \"la temperatura ... grados\" ");
                outputFile.WriteLine("Audio BAJOCERO.mp3 deben contener una locución que diga: \"bajo cero\" ");
                outputFile.WriteLine("");

                // Checks TMP000.mp3 to TMP050.mp3 with three digits, because darTemperatura names
                // the clip by the absolute temperature; -3 and 3 both use TMP003.mp3.
                for (int i = 0; i < 51; i++)
                {
                    q = string.Format("TMP{0:000}.mp3", i);
                    complete_path_audio = Path.Combine(folderTemperatura, q);
                    if (!File.Exists(complete_path_audio))
                    {
                        outputFile.WriteLine(complete_path_audio + "  no fue encontrado.");
                        TODO_BIEN = false;
                    }
                    else
                    {
                        outputFile.WriteLine(Path.GetFileName(complete_path_audio) + " ok");
                    }
                }
                outputFile.WriteLine("");

                // BAJOCERO.mp3 counts toward TieneLosAudiosTemperatura even though it is played
                // only for negative readings.
                complete_path_audio = Path.Combine(folderTemperatura, "BAJOCERO.mp3");
                if (!File.Exists(complete_path_audio))
                {
                    outputFile.WriteLine(complete_path_audio + "  no fue encontrado.");
                    TODO_BIEN = false;
                }
                else
                {
                    outputFile.WriteLine(Path.GetFileName(complete_path_audio) + " ok");
                }

                TieneLosAudiosTemperatura = TODO_BIEN;
                TODO_BIEN = true;
                outputFile.WriteLine("");
                outputFile.WriteLine("");
                outputFile.WriteLine("-------------------------------------------------------------------------------------");
                outputFile.WriteLine("Audios de Humedad.");
                outputFile.WriteLine("-------------------------------------------------------------------------------------");
                outputFile.WriteLine("Audios HUxxx.mp3 deben contener una locución que diga: \" la humedad ... porciento \" ");
                outputFile.WriteLine("");


                // Checks HU005.mp3 to HU100.mp3, matching the 5 to 100 range that darHumedad
                // clamps to.
                for (int i = 5; i < 101; i++)
                {
                    q = string.Format("HU{0:000}.mp3", i);
                    complete_path_audio = Path.Combine(folderHumedad, q);
                    if (!File.Exists(complete_path_audio))
                    {
                        outputFile.WriteLine(complete_path_audio + "  no fue encontrado.");
                        TODO_BIEN = false;
                    }
                    else
                    {
                        outputFile.WriteLine(Path.GetFileName(complete_path_audio) + " ok");
                    }
                }
                outputFile.WriteLine("");
                outputFile.WriteLine("");

                TieneLosAudiosHumedad = TODO_BIEN;

                // Writes one summary line when all groups are complete, otherwise one line for
                // each incomplete group.
                if (TieneLosAudiosHora && TieneLosAudiosHumedad && TieneLosAudiosTemperatura)
                {
                    outputFile.WriteLine("Fueron encontrados todos los audios necesarios para emitir el HTH");
                }
                else
                {
                    if (!TieneLosAudiosHora)
                    {
                        outputFile.WriteLine("Faltan los audios de Hora para emitir el HTH");
                    }
                    if (!TieneLosAudiosTemperatura)
                    {
                        outputFile.WriteLine("Faltan los audios de Temeperatura para emitir el HTH");
                    }
                    if (!TieneLosAudiosHumedad)
                    {
                        outputFile.WriteLine("Faltan los audios de Humedad para emitir el HTH");
                    }
                }

            }

        }

        /// <summary>
        /// Ejecuta el HTH de hora
        /// </summary>
        public void darHora()
        {
            try
            {
                string oArchivoHoras;
                string oArchivoMinuto;
                string q;
                // datos.Now supplies the time; at 14:05 this queues HRS14.mp3 then MIN05.mp3 and
                // logs Hora 14:05.
                DateTime oFechaCompleta = datos.Now;

                string folderHora = Path.Combine(alleTia.Properties.Settings.Default.folderHTH, "Hora");
                q = string.Format("HRS{0:00}.mp3", oFechaCompleta.Hour);
                oArchivoHoras = Path.Combine(folderHora, q);
                q = string.Format("MIN{0:00}.mp3", oFechaCompleta.Minute);
                oArchivoMinuto = Path.Combine(folderHora, q);

                // Both clips must exist; if either is missing, nothing is queued.
                if (!File.Exists(oArchivoHoras) || !File.Exists(oArchivoMinuto))
                {
                    statusClass.writeStatus("faltan audios para emitir este HTH", true, false);
                    log.writeLine("faltan audios para emitir HTH Hora", LogType.Error);
                    return;
                }

                // Computed before adding: a non-empty queue means playback is already running, and
                // the new clips simply wait behind it.
                Reproduciendo = (audios.Count > 0);
                audios.Add(oArchivoHoras);
                audios.Add(oArchivoMinuto);

                string cancion = string.Format("Hora {0:HH:mm}", oFechaCompleta);
                log.writeLine(cancion, LogType.HTH);

                // The title is sent when the hour clip starts; the empty entry keeps the list
                // aligned with the minute clip.
                _textoHTHParaStreaming.Add(cancion);
                _textoHTHParaStreaming.Add("");
                
                iniciarPlaydeHTH();

            }
            catch (Exception er)
            {
                log.writeLine(string.Format("No pudo emitir HTH Hora {0} {1}", er.Source, er.Message), LogType.Error);
            }
        }

        /// <summary>
        /// returna si los datos son obsoletos
        /// </summary>
        /// <returns></returns>
        public static bool checkDatosObsoletos()
        {
            // With weather updates turned off, the data is never treated as stale.
            if (alleTia.Properties.Settings.Default.YahooWHabilitado)
            {
                // Stale once the last update plus HTHActualizacionObsoleta minutes lies in the
                // past: an update at 10:00 with 90 becomes stale after 11:30.
                DateTime Obsoleto = alleTia.Properties.Settings.Default.HTHDateActualizacion.AddMinutes(alleTia.Properties.Settings.Default.HTHActualizacionObsoleta);
                return Obsoleto < datos.Now;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Ejecuta el HTH de temperatura.
        /// </summary>
        public void darTemperatura()
        {
            try
            {
                // A stale reading aborts the announcement; DandoHTH is cleared only if nothing
                // else is queued, so a running announcement keeps it set.
                if (checkDatosObsoletos())
                {
                    if (audios.Count == 0)
                    {
                        datos.DandoHTH = false;
                    }
                    statusClass.writeStatus("El dato de Temperatura es obsoleto.", true, false);
                    return;
                }

                Temperatura = alleTia.Properties.Settings.Default.HTHTemperatura;
                string oArchivoTemperatura;
                string oArchivoBajoCero;

                string folderTemperatura = Path.Combine(alleTia.Properties.Settings.Default.folderHTH, "Temperatura");
                // The file name uses the absolute value: -3 selects TMP003.mp3, and BAJOCERO.mp3
                // is queued after it.
                string q = string.Format("TMP{0:000}.mp3", Math.Abs(Temperatura));
                oArchivoTemperatura = Path.Combine(folderTemperatura, q);
                if (Temperatura < 0)
                {
                    oArchivoBajoCero = Path.Combine(folderTemperatura, "BAJOCERO.mp3");
                }
                else
                {
                    oArchivoBajoCero = "";
                }

                if (!File.Exists(oArchivoTemperatura))
                {
                    statusClass.writeStatus("faltan audios para emitir este HTH", true, false);
                    log.writeLine("faltan audios para emitir HTH Temperatura", LogType.Error);
                    return;
                }
                // An empty oArchivoBajoCero marks a reading that is not negative, so no second
                // clip is checked.
                if (oArchivoBajoCero != "" && !File.Exists(oArchivoBajoCero))
                {
                    statusClass.writeStatus("falta BAJOCERO.mp3", true, false);
                    log.writeLine("falta BAJOCERO.mp3", LogType.Error);
                    return;
                }

                Reproduciendo = (audios.Count > 0);
                audios.Add(oArchivoTemperatura);
                if (oArchivoBajoCero != "")
                {
                    audios.Add(oArchivoBajoCero);
                }

                string temperatura = string.Format("Temperatura {0}ºC", Temperatura);
                log.writeLine(temperatura, LogType.HTH);

                // One title per clip; the extra empty entry pairs with BAJOCERO.mp3 so the list
                // stays aligned with audios.
                _textoHTHParaStreaming.Add(temperatura);
                if (oArchivoBajoCero != "")
                {
                    _textoHTHParaStreaming.Add("");
                }

                iniciarPlaydeHTH();
            }
            catch (Exception er)
            {
                log.writeLine(string.Format("No pudo emitir HTH Temperatura {0} {1}", er.Source, er.Message), LogType.Error);
            }
        }

        /// <summary>
        /// Ejecuta el HTH de humedad
        /// </summary>
        public void darHumedad()
        {
            try
            {
                if (checkDatosObsoletos())
                {
                    if (audios.Count == 0)
                    {
                        datos.DandoHTH = false;
                    }
                    statusClass.writeStatus("El dato de Humedad es obsoleto.", true, false);
                    return;
                }

                string file;
                Humedad = alleTia.Properties.Settings.Default.HTHHumedad;
                // Clamped to 5..100: a reading of 2 announces 5, and 103 announces 100.
                if (Humedad < 5)
                {
                    Humedad = 5;
                }
                if (Humedad > 100)
                {
                    Humedad = 100;
                }

                string folderHumedad = Path.Combine(alleTia.Properties.Settings.Default.folderHTH, "Humedad");
                string q = string.Format("HU{0:000}.mp3", Humedad);
                file = Path.Combine(folderHumedad, q);

                // The HU prefix is tried first, then HUM for the same number, e.g. HU045.mp3 and
                // then HUM045.mp3.
                if (!File.Exists(file))
                {
                    q = string.Format("HUM{0:000}.mp3", Humedad);
                    file = Path.Combine(folderHumedad, q);
                    if (!File.Exists(file))
                    {
                        statusClass.writeStatus("faltan audios para emitir este HTH", true, false);
                        log.writeLine("faltan audios para emitir HTH Humedad", LogType.Error);
                        return;
                    }
                }

                Reproduciendo = (audios.Count > 0);
                audios.Add(file);

                string humedad = string.Format("Humedad {0}%", Humedad);
                log.writeLine(humedad, LogType.HTH);

                // A single clip gets a single title entry.
                _textoHTHParaStreaming.Add(humedad);

                iniciarPlaydeHTH();

            }
            catch (Exception er)
            {
                log.writeLine(string.Format("No pudo emitir HTH Humedad {0} {1}", er.Source, er.Message), LogType.Error);
            }
        }
        #endregion 

        #region private methods

        /// <summary>
        /// Atenua el transmisor y reproduce los audios
        /// </summary>
        private void iniciarPlaydeHTH()
        {
            // Only an announcement that finds the queue idle attenuates and starts the mixer;
            // onAudioTerminado plays the clips that follow.
            if (Reproduciendo == false)
            {
                VolumenEventArgs eventArgs = new VolumenEventArgs(true, false, 100 - Atenuacion);
                if (AtenuarEvent != null)
                {
                    AtenuarEvent(this, eventArgs);
                }
                Play();
            }
        }

        /// <summary>
        /// Reproduce la lista de audioscompleta
        /// </summary>
        private void Play()
        {
            if (audios.Count == 0)
            {
                return;
            }
            
            // First use, or first use after onTerminaronTodos cleared it, builds a mixer and hooks
            // its two completion events.
            if (mixer1 == null)
            {
                mixer1 = new Mixer(IP, 10, 600, 0);
                mixer1.MixerAudioTerminado += new EventHandler<MixerAudioTerminadoEventArgs>(onAudioTerminado);
                mixer1.MixerTerminaronTodos += new EventHandler<MixerTodosTerminadosEventArgs>(onTerminaronTodos);
                Reproduciendo = false;    
            }
            doPlay();
        }

        /// <summary>
        /// Reproduce el audio.
        /// Envia el texto a streaming
        /// </summary>
        private void doPlay()
        {
            // Marks an announcement in progress; it is cleared by onAudioTerminado, by
            // onTerminaronTodos or by a stale-data early return.
            datos.DandoHTH = true;
            if (Ganancia != 0)
            {
                mixer1.setGanancia(Ganancia);
            }
            mixer1.volumen = Volumen;
            // Plays the queue head, which stays in audios until onAudioTerminado removes it.
            mixer1.Play(audios[0]);

            // One title entry is consumed per clip start; empty entries are dropped without being
            // sent, so a multi-clip announcement shows its first title throughout.
            if (_textoHTHParaStreaming.Count > 0)
            {
                if (_textoHTHParaStreaming[0] != "")
                {
                    StreamingClass.EnviarTituloDeCancion(_textoHTHParaStreaming[0], SubTipo.Hora, false);
                }
                _textoHTHParaStreaming.RemoveAt(0);

            }
        }

        /// <summary>
        /// Termino de reproducir el audio
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onAudioTerminado(object sender, MixerAudioTerminadoEventArgs e)
        {
            // Drops the finished head; if clips remain, Play starts the next one, otherwise
            // AtenuarEvent is raised with 100 to restore the level.
            if (audios.Count > 0)
            {
                audios.RemoveAt(0);
                if (audios.Count > 0)
                {
                    Play();
                }
                else
                {
                    datos.DandoHTH = false;
                    VolumenEventArgs eventArgs = new VolumenEventArgs(false, true, 100);
                    if (AtenuarEvent != null)
                    {
                        AtenuarEvent(this, eventArgs);
                    }
                }
            }
        }
        private void onTerminaronTodos(object sender, MixerTodosTerminadosEventArgs e)
        {
            // Clearing the mixer makes the next Play create and subscribe a new one; the title of
            // the song on air is sent to streaming again.
            mixer1 = null;
            StreamingClass.EnviarTituloDeCancion(_cancionAlAire, _subtipoCancionAlAire, false);
            datos.DandoHTH = false;
        }

        /// <summary>
        /// Automatiza la descarga de los datos del tiempo
        /// </summary>
        private void initAutomatico()
        {
            // The timer is created here but started only when weather updates are enabled;
            // otherwise YahooAutomatico starts it later.
            this.backYahoo = new System.ComponentModel.BackgroundWorker();
            this.backYahoo.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backYahoo_DoWork);
            this.backYahoo.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backYahoo_RunWorkerCompleted);
            this.timerYahooUpdate = new System.Windows.Forms.Timer();
            this.timerYahooUpdate.Interval = minutos_actualizacion * 60 * 1000;
            this.timerYahooUpdate.Tick += new System.EventHandler(this.timerYahooUpdate_Tick);
            if (alleTia.Properties.Settings.Default.YahooWHabilitado)
            {
                // One refresh runs immediately, then one on every timer tick.
                ActualizarDatosDelTiempo();
                this.timerYahooUpdate.Start();
            }
        }

        /// <summary>
        /// Cancela la actuallizacion automática de los datos del tiempo
        /// </summary>
        public void YahooCancelAutomatico()
        {
            // With the timer stopped and the flag saved as off, manual refreshes stop too, because
            // ActualizarDatosDelTiempo checks the flag; exceptions from CancelAsync are ignored.
            timerYahooUpdate.Stop();
            alleTia.Properties.Settings.Default.YahooWHabilitado = false;
            alleTia.Properties.Settings.Default.Save();
            try
            {
                backYahoo.CancelAsync();
            }
            catch { }
        }

        /// <summary>
        /// Habilta la actualizacion de los datos de Yahoo
        /// </summary>
        public void YahooAutomatico()
        {
            alleTia.Properties.Settings.Default.YahooWHabilitado = true;
            alleTia.Properties.Settings.Default.Save();
            // The flag is saved even when the code is "0", but the timer and the refresh start
            // only with any other code.
            if (alleTia.Properties.Settings.Default.YahooWCode != "0")
            {
                timerYahooUpdate.Start();
                ActualizarDatosDelTiempo();
            }
        }

        /// <summary>
        /// Llama a la tarea de actualización de los datos del tiempo
        /// </summary>
        public void ActualizarDatosDelTiempo()
        {
            if (alleTia.Properties.Settings.Default.YahooWHabilitado)
            {
                // A running download is not repeated; listeners instead get an empty
                // YahooWeatherEventArgs, the same as after a failure.
                if (!this.backYahoo.IsBusy)
                {
                    this.backYahoo.RunWorkerAsync();
                }
                else
                {
                    if (this.ClimaActualizadoEvent != null)
                    {
                        YahooWeatherEventArgs eventArgs = new YahooWeatherEventArgs();
                        this.ClimaActualizadoEvent(this, eventArgs);
                    }
                }
            }
        }

        /// <summary>
        /// Termina la tarea d ebajar los datos del tiempo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backYahoo_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            try
            {
                // A null rss means there is no data yet or the download failed; no event is raised
                // then and the settings stay as they were.
                if (rss != null)
                {

                    // Humidity is converted with Convert.ToInt16; a non-numeric value throws into
                    // the catch, which clears rss and raises an empty event.
                    alleTia.Properties.Settings.Default.HTHHumedad = Convert.ToInt16(rss.channel.atmosphere.humidity);
                    alleTia.Properties.Settings.Default.HTHTemperatura = rss.channel.item.condition.temp;
                    // An unparsable date comes back as DateTime.MinValue and leaves the previous
                    // update time in place, so checkDatosObsoletos measures from the last good
                    // date.
                    DateTime fecha = obtenerFechaActualizacion(rss.channel.lastBuildDate);
                    if (fecha != DateTime.MinValue)
                    {
                        alleTia.Properties.Settings.Default.HTHDateActualizacion = fecha;
                    }
                    alleTia.Properties.Settings.Default.Save();
                    if (this.ClimaActualizadoEvent != null)
                    {
                        YahooWeatherEventArgs eventArgs = new YahooWeatherEventArgs(rss);
                        this.ClimaActualizadoEvent(this, eventArgs);
                    }
                    statusClass.writeHTH(rss.channel.item.condition.temp, Convert.ToInt16(rss.channel.atmosphere.humidity));
                }
            }
            catch
            {
                rss = null;
                if (this.ClimaActualizadoEvent != null)
                {
                    YahooWeatherEventArgs eventArgs = new YahooWeatherEventArgs();
                    this.ClimaActualizadoEvent(this, eventArgs);
                }
            }
        }

        /// <summary>
        /// Baja los datos del RSS de yahoo
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void backYahoo_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                // With code "0" the download is skipped and rss keeps its value, so the completion
                // handler republishes the previous data.
                if (alleTia.Properties.Settings.Default.YahooWCode != "0")
                {
                    rss = YahooWeatherForecast.LeerTiempo(alleTia.Properties.Settings.Default.YahooWCode, "c");
                }
            }
            catch
            {
                // A failed download leaves rss null, which the completion handler treats as no
                // data.
                rss = null;
            }
        }

        private void timerYahooUpdate_Tick(object sender, EventArgs e)
        {
            ActualizarDatosDelTiempo();
        }


        /// <summary>
        /// Convierte en dataTime la fecha recibida en formato WIN MON DD HH:II:SS CLD YYYY
        /// </summary>
        /// <param name="lastBuildDate"></param>
        /// <returns></returns>
        private static DateTime obtenerFechaActualizacion(string lastBuildDate)
        {
            try
            {
                DateTime _fecha;
                // Splitting with an empty separator array splits on whitespace; every token except
                // the last is rejoined with a trailing space and parsed, so tokens a b c become "a
                // b ".
                string[] fecha = lastBuildDate.Split(new char[0]);
                string f = "";
                for (int i = 0; i < fecha.Length - 1; i++)
                {
                    f = f + fecha[i] + " ";
                }
                _fecha = DateTime.Parse(f);
                return _fecha;
            }
            catch
            {
                // Any parse failure returns MinValue, which the caller reads as no date.
                return DateTime.MinValue;
            }
        }

        #endregion
    }
}
