/*
 * Runs the main window of a radio playout program. The constructor starts the BASS audio engine
 * and its plugins, checks the work folders and restores skin and window layout; Load then builds
 * the player, the play lists, the event and tanda panels, HTH and the satellite in a fixed order
 * behind splash notices, and timerInicio finishes the remaining setup one step per tick after
 * Shown. At run time aire1 asks for its next item, and whichever of list1 (music) or list2 (events
 * and tandas) has PlayList set supplies it; each new current item updates the red list, histo,
 * trees, streaming title and update counter. State is shared through the static datos flags and
 * Properties.Settings, and while datos.SatelitePlay is set the satellite control sat1 replaces
 * local playback. Closing saves lists and layout unless _saleCancelando is set.
 */
namespace alleTia
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using System.Threading;
    using System.Collections.Generic;
    using System.Linq;
    using System.Reflection;
    using DevExpress.XtraEditors;
    using DevExpress.XtraSplashScreen;
    using DevExpress.XtraBars;
    using DevExpress.XtraTab;
    using DevExpress.XtraScheduler;
    using alleTia.controles;
    using alleTia.e;
    using alleTia.clases;
    using alleTia.forms;
    using DevExpress.LookAndFeel;
    using DevExpress.XtraBars.Helpers;
    using DevExpress.XtraBars.Ribbon;
    using DevExpress.Utils;
    using System.Management;

    public partial class easyPrincipal : RibbonForm
    {
        /// <summary>
        /// Shared red-list instance: onNewActual adds each regular item that goes on air,
        /// onSacarRojos filters candidates against it, and its BanderaRojaChangedEvent is relayed
        /// to the tree, search and favorites by onCambiolaListaRoja.
        /// </summary>
        private static alleTia.clases.ClassListaRoja rojos = alleTia.clases.ClassListaRoja.Instance;
        /// <summary>
        /// Shared pisador rules; Load makes sure their subfolder exists before loading them and
        /// then runs Consecutivos.
        /// </summary>
        private static alleTia.clases.ReglasPisador reglasPisadores  = alleTia.clases.ReglasPisador.Instance;
        
        /// <summary>
        /// Compared in backNuevasVersiones_RunWorkerCompleted with the number the server reports.
        /// The download button appears only when the server number is greater: 20 shows it, while
        /// 19 or the -1 left by a failed check hide it.
        /// </summary>
        private const int ID_VERSION_COMPILADA        = 19;
        /// <summary>
        /// Starts at 0 and is filled from the first '|' field of the version reply, set to -1 when
        /// the check fails, and overwritten by formularioDescarga_FormClosing with the version the
        /// download form reports.
        /// </summary>
        private int ID_VERSION_PARA_DESCARGA;
        private string VERSION_DETECTADA_STR;
        /// <summary>
        /// Window title; timerConfig_Tick and onInicioSetPantalla append " versión gratis" when the
        /// copy is not commercial.
        /// </summary>
        private const string versionPantalla          = "alleTia 1.08.13";
        /// <summary>
        /// onNewActual counts items put on air and starts the background version check when the
        /// count reaches this number, then resets it. So the first check happens only after 150
        /// items, not at startup.
        /// </summary>
        private const int CHECK_CADA_CANCIONES        = 150;
        
        /// <summary>
        /// Image indexes for barDockAire in image16 and image32: 0 is sort_down and 1 is sort_up.
        /// While the player is on top the button offers to move it down and shows index 0.
        /// </summary>
        private const int _airArriba                   = 0;
        private const int _airAbajo                    = 1;

        /// <summary>
        /// status item icons in image16: 5 is warning and 6 is info. timerStatus_Tick clears the
        /// icon with -1.
        /// </summary>
        private const int _imgWarning                 = 5;
        private const int _imgInfo                    = 6;

        /// <summary>
        /// Streaming button icons in image16 (14 execute16, 15 cancel16). The large pair below
        /// indexes image32 (16 execute, 17 cancel), and the solapa pair matches image24's execute
        /// and cancel keys.
        /// </summary>
        private const int _imageConectado             = 14;
        private const int _imageDesconectado          = 15;

        private const int _imageConectadoLarge        = 16;
        private const int _imageDesconectadoLarge     = 17;

        private const int _imageConectadoSolapa = 12;
        private const int _imageDesconectadoSolapa    = 13;

        /// <summary>
        /// Handles returned by BASS_PluginLoad in the constructor and passed back to
        /// BASS_PluginFree in closeBASS.
        /// </summary>
        int _wmaPlugIn;
        int _aacPlugIn;
        int _flacPlugIn;
        /// <summary>
        /// Set from each new current item. onNewHoraTermina returns at once while the item on air
        /// is HTH, so no format change or event insertion is attempted then.
        /// </summary>
        private bool _actualEsHTH = false;
        /// <summary>
        /// Null while no satellite is open. AbrirSatelite creates it docked right inside panelAire,
        /// and sat1_FinConexion removes it and sets it back to null; most satellite helpers check
        /// it for null first.
        /// </summary>
        alleTia.controles.Satelite sat1;

        /// <summary>
        /// These controls are built in code rather than in the designer: aire1, list1,
        /// programacion1, ucEventos1 and ucTandas1 during Load, while list2 and arte1 are created
        /// only when first needed.
        /// </summary>
        private alleTia.controles.Air aire1;
        private alleTia.controles.Programacion programacion1;
        private alleTia.controles.UCEventos ucEventos1;
        private alleTia.controles.UCTandas ucTandas1;
        private alleTia.controles.ListaReproduccion list1;
        /// <summary>
        /// Created lazily by loadListaReproduccionEventos, the first time an event, a tanda or the
        /// free-version notice needs it, and placed in splitListas.Panel1; code that runs before
        /// that must check it for null.
        /// </summary>
        private alleTia.controles.ListaEventosReproduccion list2;
        private alleTia.controles.TileArtisticos arte1;
        /// <summary>
        /// At most one marks editor is open; null means none. onCloseFinal disposes it and resets
        /// the field so a new one can be opened.
        /// </summary>
        private alleTia.forms.FormEditorMarcas editorMarcas;
        private alleTia.clases.ClassHTH miHTH;
       
        /// <summary>
        /// Kept so formularioDescarga_FormClosing can read the version the form downloaded.
        /// </summary>
        private FormDescarga formularioDescarga;

        /// <summary>
        /// Player volume saved when the first pisador of a series starts. onPisador scales each
        /// pisador level against this value and restores it when RetornarANormal arrives.
        /// </summary>
        private Int32 recuerdoVolAire = 0;
        /// <summary>
        /// Last splitMain position chosen by the user outside VerMas mode; changeMainSplitPosition
        /// restores it when VerMas ends.
        /// </summary>
        private int _recuerdaSplitPos = 0;

        /// <summary>
        /// Items put on air since the last version check; compared with CHECK_CADA_CANCIONES.
        /// </summary>
        private int _cancionesContadas = 0;
        /// <summary>
        /// Set by a failed start, a missing alleTia.mp3 or a rejected registration. FormClosing
        /// reads it to skip the prompt and saving.
        /// </summary>
        private bool _saleCancelando = false;
        /// <summary>
        /// Last music file that went on air, excluding HTH and web radio. It seeds the trees'
        /// CancionActual and the marks editor's OnAir, and it is the song OnEditFinal refuses to
        /// open. _webSiguiente holds the announced next file in the same way.
        /// </summary>
        private string _webFilename = "";
        private string _webSiguiente = "";
        /// <summary>
        /// Visibility flags toggled by the three Ver check items; all start true while the check
        /// items start unchecked, so a checked item means hidden.
        /// </summary>
        private bool verAire = true;
        private bool verLista = true;
        private bool verAsistente = true;
        /// <summary>
        /// Worker created in timerInicio step 3 only when streaming should connect at startup.
        /// </summary>
        private BackgroundWorker backConnStreaming = null;
        /// <summary>
        /// Counts timerInicio ticks; each value runs one startup step.
        /// </summary>
        private int _pasoInicial = 0;
        /// <summary>
        /// Download paths taken from fields 3 and 4 of the version reply and passed to
        /// FormDescarga.
        /// </summary>
        private string _pathGratis = "";
        private string _pathComercial = "";
        /// <summary>
        /// Watches the music folder so that file changes trigger a delayed reload of the tree and
        /// the search.
        /// </summary>
        private System.IO.FileSystemWatcher observador;
        /// <summary>
        /// Seconds left before the music reload; onCambiosMusica resets it to 30 on each change.
        /// </summary>
        private int timerCambiosTick = 0;
        /// <summary>
        /// Counts timerSatelite ticks between checks of the programming format.
        /// </summary>
        private int _ticksSatelite = 0;
        #region constructores
        public easyPrincipal() //este es el que se primero que se crea cuando arranca el programa
        {
            // Any exception during construction sets _saleCancelando, so Load shows its message
            // and closes the form.
            try
            {
                
                InitializeComponent();
                // The form stays hidden until the end of Load; meanwhile only the splash notices
                // are visible.
                this.Visible = false;
                SplashNotificacion("Iniciando alleTia", "", "");
                // For commercial copies the registration mail is copied into emailDescarga and
                // saved; timerInicio step 5 later shows it in the status bar.
                if (activador.isComercial())
                {
                    alleTia.Properties.Settings.Default.emailDescarga = activador.getMail();  
                    Properties.Settings.Default.Save();
                }

                // The 32 or 64 bit label is kept in datos for other code to read.
                if (System.Environment.Is64BitOperatingSystem)
                {
                    datos.MiprocesadorSize = "64Bits";
                }
                else
                {
                    datos.MiprocesadorSize = "32Bits";
                }
                

                log.writeLine("abre alleTia", LogType.Entrada);
                //aquí hacemos parte de la inicialización
                Un4seen.Bass.BassNet.Registration("licensee@mail.example", "BASS_REGISTRATION_KEY");
                // BASS is initialised on this window's handle. This must come before the plugin
                // loads below and before any control that plays audio, so reading Handle here also
                // forces the window handle to be created early.
                alleTia.clases.BassInterface.Init(new IntPtr(this.Handle.ToInt32()));

                // Loads decoders for WMA, AAC and FLAC files; the handles are kept so closeBASS
                // can free them.
                _wmaPlugIn = Un4seen.Bass.Bass.BASS_PluginLoad("basswma.dll");
                _aacPlugIn = Un4seen.Bass.Bass.BASS_PluginLoad("bass_aac.dll");
                _flacPlugIn = Un4seen.Bass.Bass.BASS_PluginLoad("bassflac.dll");
                // Lets the splash notice paint before the slower folder checks start.
                Application.DoEvents();

                // Reset first because checkCarpetasDeTrabajo can show the first-run dialog, and a
                // cancel there sets the flag again.
                _saleCancelando = false;
                checkCarpetasDeTrabajo();
                // A missing alleTia.mp3 skips the screen setup below; Load then reports it and
                // closes.
                _saleCancelando = _saleCancelando || activador.faltaAlleTiaMp3();
                
                if (!_saleCancelando)
                {
                    // Skin, window size, splitters and title are restored only when startup is
                    // going ahead.
                    onInicioSetPantalla();
                }
                                
                // Cover and FTP helpers are initialised even when startup will be cancelled.
                alleTia.clases.ClassCover.initCover();
                alleTia.clases.ClassFTP.InitFtp();

                // Starts the free-version notice clock 10 minutes in the past. onNewActual inserts
                // the notice once 28 minutes have passed since this value, so the first one comes
                // about 18 minutes after start.
                datos.ULTIMO_AVISO_ALLETIA = datos.Now.AddMinutes(-10);
            }
            catch (Exception ex)
            {
                log.writeLine(String.Format("Abriendo alleTia: {0} {1}", ex.Source, ex.Message), LogType.Error);
                datos.Mensaje("Se produjo un error al abrir alleTia\r\n" + ex.Message);
                _saleCancelando = true;
            }
        }

        

        /// <summary>
        /// Shows the first-run dialog. A cancel sets _saleCancelando, which the constructor keeps
        /// and Load turns into a close; an accepted dialog makes sure the HTH folder exists.
        /// </summary>
        private void primeraVez()
        {
            _saleCancelando = false;
            using (FormPrimevaVez formPV = new FormPrimevaVez())
            {
                formPV.ShowDialog();
                if (formPV.cancelo)
                {
                    _saleCancelando = true;
                }
                else
                {
                    alleTia.clases.ClassHTH.CheckCarpetaHTH();
                }
                
            }
            
                        
        }

        /// <summary>
        /// Checks the saved data and music folders, clears any that no longer exist, and runs the
        /// first-run dialog when either is still empty.
        /// </summary>
        private void checkCarpetasDeTrabajo()
        {

            string miCarpetaUnificada      = alleTia.Properties.Settings.Default.folderDatos;
            string miCarpetaMusica         = alleTia.Properties.Settings.Default.folderMusica;

            // A data folder that no longer exists is cleared; an empty setting is left as it is.
            if (!Directory.Exists(miCarpetaUnificada) && miCarpetaUnificada != string.Empty)
            {
                Properties.Settings.Default.folderDatos = string.Empty;
                Properties.Settings.Default.Save();
            }

            // A missing music folder clears both folders, so the first-run dialog asks for the
            // pair again. An empty setting fails Directory.Exists too, but the inner check leaves
            // it alone.
            if (!Directory.Exists(miCarpetaMusica))
            {
                if (miCarpetaMusica != string.Empty)
                {
                    Properties.Settings.Default.folderDatos = string.Empty;
                    Properties.Settings.Default.folderMusica = string.Empty;
                    Properties.Settings.Default.Save();
                }
            }

            if (alleTia.Properties.Settings.Default.folderDatos == string.Empty || alleTia.Properties.Settings.Default.folderMusica == string.Empty)
            {
                // Runs both on a true first start and after either folder was cleared above.
                primeraVez();
            }
            
            // aquí ponemos algunos defaults

            if (String.IsNullOrEmpty(alleTia.Properties.Settings.Default.foldereasyTanda))
            {
                // Only when foldereasyTanda is unset does it default to the data folder, with the
                // log folder beneath it: a data folder D:\alle gives D:\alle\LOG. An existing
                // setting keeps both values.
                alleTia.Properties.Settings.Default.foldereasyTanda    = alleTia.Properties.Settings.Default.folderDatos;
                alleTia.Properties.Settings.Default.folderLOGAvisos    = Path.Combine(alleTia.Properties.Settings.Default.foldereasyTanda, "LOG");
                Properties.Settings.Default.Save();
            }

        }
        
        /// <summary>
        /// Restores the look and layout saved by FormClosing: skin, wave colours, window size and
        /// state, player dock, splitters and title.
        /// </summary>
        private void onInicioSetPantalla()
        {
            // The ribbon starts collapsed, leaving more room for the player and the lists.
            ribbon.Minimized = true;
            // Fills the misSkin gallery so the user can pick any skin; the chosen name is saved at
            // close through ActiveSkinName.
            SkinHelper.InitSkinGallery(misSkin);
            // An empty saved skin falls back to Darkroom, the same skin the designer sets.
            if (alleTia.Properties.Settings.Default.defaultSkin != "")
            {
                UserLookAndFeel.Default.SetSkinStyle(alleTia.Properties.Settings.Default.defaultSkin);
            }
            else
            {
                UserLookAndFeel.Default.SetSkinStyle("Darkroom");    
            }
            
            // WaveColorType 0, 1 and 2 are the same numbers the three Wave buttons save; any other
            // value falls back to Clasica.
            switch(alleTia.Properties.Settings.Default.WaveColorType) 
            {
                case 0:
                    alleTia.clases.WC.Tipo = TipoWaveColor.Clasica;
                    break;
                case 1:
                    alleTia.clases.WC.Tipo = TipoWaveColor.VerdeAgua;
                    break;
                case 2:
                    alleTia.clases.WC.Tipo = TipoWaveColor.Azul;
                    break;
                default:
                    alleTia.clases.WC.Tipo = TipoWaveColor.Clasica;
                    break;
            }

            // The size is applied before the state. FormClosing stores the size only in Normal
            // state, so a session that ends maximized keeps the last normal size.
            this.Width  = alleTia.Properties.Settings.Default.ancho;
            this.Height = alleTia.Properties.Settings.Default.alto;

            // estado mirrors FormClosing: 0 normal, 1 minimized, 2 maximized. The saved position
            // is applied only for 0, and any other value leaves the designer's Normal and
            // CenterScreen.
            switch (alleTia.Properties.Settings.Default.estado)
            {
                case 0:
                    WindowState = System.Windows.Forms.FormWindowState.Normal;
                    // Mono centres a CenterScreen form at its first Show, over the saved place.
                    StartPosition = FormStartPosition.Manual;
                    Location = new Point(alleTia.Properties.Settings.Default.x, alleTia.Properties.Settings.Default.y);
                    break;
                case 1:
                    WindowState = System.Windows.Forms.FormWindowState.Minimized;
                    break;
                case 2:
                    WindowState = System.Windows.Forms.FormWindowState.Maximized;
                    break;
            }

            // The caption offers the opposite position; barDockAire_ItemClick reads this caption
            // to decide which way to move the player.
            if (alleTia.Properties.Settings.Default.reproductorArriba)
            {
                barDockAire.Caption = "Reproductor Abajo";
                barDockAire.ImageIndex = _airArriba;
                barDockAire.LargeImageIndex = _airArriba;
            }
            else
            {
                barDockAire.Caption = "Reproductor Arriba";
                barDockAire.ImageIndex = _airAbajo;
                barDockAire.LargeImageIndex = _airAbajo;
            }


            // At startup only Panel2, holding list1, is visible; onMostrarOcultarLista shows
            // Panel1 when list2 has items.
            this.splitListas.PanelVisibility         = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            this.splitListas.SplitterPosition        = alleTia.Properties.Settings.Default.splitAirePosition;
            this.splitMain.SplitterPosition          = alleTia.Properties.Settings.Default.splitMainPosition;
            // Seeds the remembered splitter position so that changeMainSplitPosition has something
            // to restore before the user drags it.
            this._recuerdaSplitPos = splitMain.SplitterPosition;


            if (activador.isComercial())
            {
                this.Text = versionPantalla;
            }
            else
            {
                this.Text = versionPantalla + " versión gratis";
            }
            

        }
        
        /// <summary>
        /// Load builds the program in dependency order: the red list before the lists that filter
        /// against it, programacion1 before list1 (which asks it for the current format), aire1
        /// before HTH (which subscribes to aire1.DarHTH), and the satellite last because it docks
        /// beside aire1.
        /// </summary>
        private void easyPrincipal_Load(object sender, EventArgs e)
        {
            
            SplashNotificacion("Iniciando alleTia...", "", "");
            
            // Reached after a failed start, a cancelled first-run dialog or a missing alleTia.mp3;
            // all of them show the same message.
            if (_saleCancelando)
            {
                datos.Mensaje("No se pudo cargar un elemento del sistema (alletia.mp3 no se encontró). alleTia se cerrará.\r\nContactese con el servicio técnico de alleTia.\r\nEmail: soporte@support.example");
                log.writeLine("falta alletia.mp3", LogType.Error);
                // Close runs FormClosing with _saleCancelando still set, which frees BASS and
                // clears folderDatos, so the next start opens the first-run dialog.
                this.Close();
                return;
            }
            SplashNotificacion("Cargando Lista Roja...", "", "");
            // The list is loaded before the handler is attached, so the load itself raises nothing
            // here.
            rojos.initListaRoja();
            rojos.BanderaRojaChangedEvent += new EventHandler<ListaRojaEventArgs>(onCambiolaListaRoja);
            
            SplashNotificacion("Cargando Pisadores...", "", "");
            reglasPisadores.checkSubCarpetaPisadores(); //creo la subcarpeta si falta
            reglasPisadores.Load();
            reglasPisadores.Consecutivos();
            
            SplashNotificacion("Cargando Favoritos...", "", "");
            // Subscribes to the favorites events and fills the ribbon combo; the pending-items
            // check for favorites comes later, once list1 exists.
            initFavoritos();
            BibliotecasMusica.Instance.Load();
            //aquí hacemos carga de otras partes

            SplashNotificacion("Cargando programación...", "", "");
            // Must precede loadListaReproduccion, which asks programacion1 for the current format
            // when AutoMusica is on.
            loadProgramacion();

            // comienza cargando el satelite si no debiera cargar el air no estará listo
            if (Properties.Settings.Default.SateliteAutoRun && Properties.Settings.Default.SateliteAutoPlay)
            {
                // The flag is set before loadAire so that the player is created knowing a
                // satellite will take over; loadSateliteAutoRun clears it again when no valid
                // connection is found.
                datos.SateliteAutoPlayLoading = true;
            }

            SplashNotificacion("Cargando audio...", "", "");
            loadAire();

            SplashNotificacion("Cargando Lista de Reproduccion...", "", "");
            loadListaReproduccion();
            // Runs after list1 exists because favorites ask onEsCeleste, which reads list1's
            // pending songs and answers false while list1 is null.
            alleTia.clases.misFavoritos.initCelestesEnFavoritos();
            SplashNotificacion("Iniciando Procesadores de Audio...", "", "");
            // Applies the saved audio processors now that BASS is running.
            initProcesadores();
            

            SplashNotificacion("Cargando HTH...", "", "");
            // Needs aire1, since loadHTH subscribes to its DarHTH event.
            loadHTH();
            
            // Subscribed after HTH is loaded, because mensajeHTH reads miHTH.
            alleTia.clases.statusClass.SendStatusEvent += new EventHandler<StatusEventArgs>(onStatus);
            SplashNotificacion("Cargando eventos y tandas...", "", "");
            // These panels are only created here; Shown connects their events to list2.
            loadEventos();
            loadTandas();
            
            SplashNotificacion("Cargando satelite...", "", "");
            loadSateliteAutoRun();
            
            // The HTH button stays disabled until timerInicio step 1 writes the first HTH status,
            // and the download button stays hidden until a version check says otherwise.
            botHTHRibbon.Enabled = false;
            botDescargar.Visibility = BarItemVisibility.Never;

            // Focusing list1 is what lets a satellite set to connect at start begin trying.
            list1.FocusLista(); //con esto el satelite empieza a intentar conectarse si es que conecta en inicio
            this.Visible = true;
        }

        /// <summary>
        /// The coming tandas are reread from the new folder and shown, and the watcher is restarted
        /// on it.
        /// </summary>
        private void onNuevoOrigenDeTandas(object sender, EventArgs e)
        {
            ucTandas1.revisarTandas();
            ucTandas1.initObservador();
            log.writeLine("Nuevo origen de Tandas " + alleTia.Properties.Settings.Default.folderTandas, LogType.Info);
        }

        /// <summary>
        /// Passes the on/off state and preset index from the config panel to the same processor
        /// call that initProcesadores makes at startup.
        /// </summary>
        private void onCambiarCompresorAudio(object sender, CompresorAudioEventArgs e)
        {
            alleTia.clases.ProcesadoresClass.UpdateCompresor(e.Encendido, e.indexPreset);
        }

        /// <summary>
        /// Only creates and docks the panel; its InsertarTanda, RetirarTanda and TandasSuspendidas
        /// events are connected in Shown.
        /// </summary>
        private void loadTandas()
        {
            ucTandas1 = new UCTandas();
            
            ucTandas1.Dock = DockStyle.Fill;
            
            
            this.tabPageTandas.Controls.Add(ucTandas1);
        }

        /// <summary>
        /// Only creates and docks the panel; its events are connected in Shown.
        /// </summary>
        private void loadEventos()
        {
            
            ucEventos1 = new alleTia.controles.UCEventos();
            
            ucEventos1.Dock = DockStyle.Fill;


            this.tabPageEventos.Controls.Add(ucEventos1);
        }

        /// <summary>
        /// Created before loadListaReproduccion, which reads the current format from it.
        /// </summary>
        private void loadProgramacion()
        {
            programacion1 = new alleTia.controles.Programacion();
            programacion1.Dock = DockStyle.Fill;
            this.tabPageProgramacion.Controls.Add(programacion1);
        }
 

        #endregion
        #region Eventos
        /// <summary>
        /// Shown restarts timerInicio at 1.5 seconds per step and connects the event and tanda
        /// panels to list2, so items only start flowing into list2 once the window is on screen.
        /// </summary>
        private void easyPrincipal_Shown(object sender, EventArgs e)
        {
            timerInicio.Interval = 1500;
            timerInicio.Start();
            //hacemos las conexiones de la agenda
            ucEventos1.InsertarEvento += new EventHandler<EventArgs>(onInsertarEvento);
            // Withdrawal from either panel goes through the same handler, which removes the item
            // from list2 by its key.
            ucEventos1.RetirarEvento += new EventHandler<EventoOnAirEventArgs>(onRetirarLista2);
            ucEventos1.EventosSuspendidos += new EventHandler<EventArgs>(onEventosSuspendidos);

            ucTandas1.InsertarTanda += new EventHandler<EventArgs>(onInsertarTanda);
            ucTandas1.RetirarTanda += new EventHandler<EventoOnAirEventArgs>(onRetirarLista2);
            ucTandas1.TandasSuspendidas += new EventHandler<EventArgs>(onTandasSuspendidas);
            
        }
 

        /// <summary>
        /// Suspending tandas or events clears every item of that kind from list2.
        /// </summary>
        private void onTandasSuspendidas(object sender, EventArgs e)
        {
            list2.BorrarTodasLasTandas();    
        }

        private void onEventosSuspendidos(object sender, EventArgs e)
        {
            list2.BorrarTodosLosEventos();
        }

        /// <summary>
        /// Removes one item from list2 by its key, whether it came from events or from tandas.
        /// </summary>
        private void onRetirarLista2(object sender, EventoOnAirEventArgs e)
        {
            
            list2.RetirarItemXClave(e.Clave);
            
        }

        /// <summary>
        /// Runs one startup step per tick, 1.5 s apart: step 1 loads the search and HTH status,
        /// step 2 connects the config events, step 3 starts streaming, step 4 starts the music
        /// watcher and step 5 shows the mail in the status. Ticks 6 to 14 do nothing, and tick 15
        /// stops the timer about 22 s after Shown.
        /// </summary>
        private void timerInicio_Tick(object sender, EventArgs e)
        {
            _pasoInicial++;
            switch (_pasoInicial)
            {
                case 1:
                    // The search loads here rather than in Load, which keeps startup shorter; it
                    // reads list1's pending songs to mark them.
                    loadBuscador();
                    alleTia.clases.statusClass.writeHTH(miHTH.Temperatura, miHTH.Humedad);
                    botHTHRibbon.Enabled = true;
                    break;
                case 2:
                    config1.NuevoOrigenDeTandas += new EventHandler<EventArgs>(onNuevoOrigenDeTandas);
                    config1.CambiarCompresorAudio += new EventHandler<CompresorAudioEventArgs>(onCambiarCompresorAudio);
                    break;
                case 3:
                    // Subscribes before connecting so that the first notification from the
                    // connection updates the streaming button.
                    StreamingClass.NotificacionEvent += new EventHandler<EventArgs>(onNotificacionEvent);
                    if (alleTia.Properties.Settings.Default.conectarOnLoadStreaming)
                    {
                        SplashNotificacion("Conectando Streaming", alleTia.Properties.Settings.Default.servidorStreaming, "");
                        // The connection runs on a worker thread so that the window keeps
                        // responding; onNotificacionEvent marshals its updates back to the UI
                        // thread.
                        backConnStreaming = new BackgroundWorker();
                        backConnStreaming.DoWork += new DoWorkEventHandler(backConnStreaming_DoWork);
                        backConnStreaming.RunWorkerAsync();
                    }
                    break;
                case 4:
                    initObservadorMusica();
                    break;
                case 5:
                    alleTia.clases.statusClass.writeStatus(alleTia.Properties.Settings.Default.emailDescarga, false, false);
                    break;
                case 15:
                    timerInicio.Stop();
                    break;
            }
       }
        #region conexiones a streaming
       
        /// <summary>
        /// Runs on a thread-pool thread; anything it raises toward the UI has to be marshalled, as
        /// onNotificacionEvent does.
        /// </summary>
        private void backConnStreaming_DoWork(object sender, DoWorkEventArgs e)
        {
            alleTia.clases.StreamingClass.Conectar();
        }

        #endregion

        /// <summary>
        /// Confirms the exit while audio plays, frees BASS, saves list1 and stores window state,
        /// position, splitters and skin for onInicioSetPantalla to restore.
        /// </summary>
        private void easyPrincipal_FormClosing(object sender, FormClosingEventArgs e)
        {

            // On a cancelled start it only frees audio and clears folderDatos, so the next run
            // starts with the first-run dialog; there is no prompt and no layout save.
            if (_saleCancelando)
            {
                closeBASS();
                Properties.Settings.Default.folderDatos = string.Empty;
                Properties.Settings.Default.Save();
                return;
            }

            // Asks only while the local player or the satellite is playing; answering No cancels
            // the close and leaves everything as it was.
            if (aire1.IsPlaying || datos.SatelitePlay)
            {
                
                if (datos.Pregunta("Esta Seguro de Salir de alleTia?") == DialogResult.Yes)
                {
                    aire1.CloseReproduccion();
                }
                else
                {
                    e.Cancel = true;
                    return;
                }

            }

            // Audio is released before the list and layout are saved.
            closeBASS();
            list1.SaveList();
            list1.SaveColumnsWidth();

            // Width and height are stored only in Normal state, so maximizing does not overwrite
            // the remembered normal size.
            switch (this.WindowState)
            {
                case System.Windows.Forms.FormWindowState.Normal:
                    alleTia.Properties.Settings.Default.estado = 0;
                    alleTia.Properties.Settings.Default.ancho  = this.Width;
                    alleTia.Properties.Settings.Default.alto   = this.Height;
                    break;
                case System.Windows.Forms.FormWindowState.Minimized:
                    alleTia.Properties.Settings.Default.estado = 1;
                    break;
                case System.Windows.Forms.FormWindowState.Maximized:
                    alleTia.Properties.Settings.Default.estado = 2;
                    break;
            }
            // x and y are written in every state, but onInicioSetPantalla applies them only when
            // estado is 0.
            alleTia.Properties.Settings.Default.x = this.Location.X;
            alleTia.Properties.Settings.Default.y = this.Location.Y;
            alleTia.Properties.Settings.Default.splitAirePosition = splitListas.SplitterPosition;
            alleTia.Properties.Settings.Default.splitMainPosition = splitMain.SplitterPosition;
            // The skin chosen through the gallery or the theme buttons is saved only here.
            alleTia.Properties.Settings.Default.defaultSkin = UserLookAndFeel.Default.ActiveSkinName;
            alleTia.Properties.Settings.Default.Save();
            
            log.writeLine("cierra alleTia", LogType.Salida);

            
        }

        #endregion 
        /// <summary>
        /// Shuts the satellite first, then frees the plugins and the FX add-on, stops output and
        /// frees BASS; the plugins are released before BASS_Free.
        /// </summary>
        private void closeBASS()
        {
            if (sat1 != null)
            {
                sat1.cerrarSatelite();
            }
            Un4seen.Bass.Bass.BASS_PluginFree(_wmaPlugIn);
            Un4seen.Bass.Bass.BASS_PluginFree(_aacPlugIn);
            Un4seen.Bass.Bass.BASS_PluginFree(_flacPlugIn);
            Un4seen.Bass.AddOn.Fx.BassFx.FreeMe();
            Un4seen.Bass.Bass.BASS_Stop();
            Un4seen.Bass.Bass.BASS_Free();
        }

        /// <summary>
        /// Builds list1, the music play list, wires it to the player and filters, and loads its
        /// saved content.
        /// </summary>
        private void loadListaReproduccion()
        {
            list1 = new alleTia.controles.ListaReproduccion();
            //ponemos los eventos
            list1.Dock               = DockStyle.Fill;
            list1.DobleClickEvent   += new EventHandler<ListaDobleClickEventArgs>(onDobleClickEnLista);
            list1.CueEvent          += new EventHandler<CueEventArgs>(OnCue);
            // list1 calls these delegates to remove red-list and already-pending songs from its
            // candidate list before choosing.
            list1.sacadorDeRojos    = new SACAROJOS(onSacarRojos);
            list1.sacadorDeCelestes = new SACACELESTES(onSacarCelestes);
            list1.CambioElSiguiente += new EventHandler<ListaDobleClickEventArgs>(onCambioSiguienteEnLista);
            list1.CelesteChangedEvent += new EventHandler<ListaCelesteEventArgs>(onCambioListaCeleste);
            list1.EditarFinalEvent += new EventHandler<CueEventArgs>(OnEditFinal);
            //aquí decimos si será lista de reproducción
            list1.PlayList = true;
            string formatoActual;
            // With AutoMusica on, the saved list is reloaded only when the current format equals
            // FormatoActualAlCerrar. Closed during one format and opened during another, list1
            // starts empty and the programmer fills it.
            if (alleTia.Properties.Settings.Default.AutoMusica)
            {
                formatoActual = programacion1.getFormatoActual(true);
                alleTia.Properties.Settings.Default.FormatoActual = formatoActual;
                string fmtInicioCierre = alleTia.Properties.Settings.Default.FormatoActualAlCerrar;
                if (formatoActual == fmtInicioCierre)
                {
                    list1.LoadList();
                }
            }
            else
            {
                list1.LoadList();
            }
            // Panel2 is the part of splitListas visible at startup.
            this.splitListas.Panel2.Controls.Add(list1);
        }

        /// <summary>
        /// Creates the player control, docks its panel top or bottom, wires every player event to
        /// this form and applies the saved timings and volume.
        /// </summary>
        private void loadAire()
        {

            aire1 = new alleTia.controles.Air();
            aire1.Dock = DockStyle.Fill;
            // Docks panelAire the same way barDockAire_ItemClick does.
            if (alleTia.Properties.Settings.Default.reproductorArriba)
            {
                this.panelAire.Dock = DockStyle.Top;
            }
            else
            {
                this.panelAire.Dock = DockStyle.Bottom;
            }
            aire1.NewActual           +=new EventHandler<MiniTagEventArgs>(onNewActual);
            aire1.NewSiguiente        +=new EventHandler<MiniTagEventArgs>(onNewSiguiente);
            aire1.BorrarPisador       +=new EventHandler<CueEventArgs>(onBorrarPisador);
            aire1.NecesitoSiguiente   +=new EventHandler<EventArgs>(onNecesitoSiguiente);
            aire1.SplashInfo          +=new EventHandler<MiniTagEventArgs>(onSplashRequeridoxAire);
            aire1.ReleerFavoritos     +=new EventHandler<EventArgs>(onReleerFavoritos);
            aire1.NewHoraTermina      +=new EventHandler<EventArgs>(onNewHoraTermina);
            aire1.RefrescarTags       +=new EventHandler<CueEventArgs>(onRefrescarTags);
            // The satellite events let the player drive sat1 through this form; the handlers check
            // whether the satellite is in a state to accept each request.
            aire1.InformarASateliteSiguienteCancion += new EventHandler<EventArgs>(onSateliteEsperando);
            aire1.PisarEvent          += new EventHandler<PisarEventArgs>(onPisarEvent);
            aire1.ConectarSatelite    += new EventHandler<SateliteEventArgs>(onConectarSatelite);
            aire1.ConectarPlaySatelite += new EventHandler<SateliteEventArgs>(onCambiarConexionSatelite);
            aire1.PlaySatelite        += new EventHandler<EventArgs>(onPlaySatelite);
            aire1.PauseSatelite       += new EventHandler<EventArgs>(onPauseSatelite);
            aire1.CerrarSatelite      += new EventHandler<EventArgs>(onCerrarSatelite);

            // Button, separator, mixer and ad timings come from settings, in milliseconds.
            aire1.VelocSiguiente_ms   = alleTia.Properties.Settings.Default.tiempoBotonSiguiente;
            aire1.VelocSeparador_ms   = alleTia.Properties.Settings.Default.tiempoSeparador;
            aire1.VelocMezclador_ms   = alleTia.Properties.Settings.Default.tiempoMezclador;
            aire1.VelocAvisos_ms = alleTia.Properties.Settings.Default.tiempoAvisos;
            this.panelAire.Controls.Add(aire1);
            // The volume is set after the control joins the panel; the same volume seeds ClassHTH
            // and TileArtisticos.
            aire1.setVolumen(alleTia.Properties.Settings.Default.volumen, true);
            aire1.autoRun = alleTia.Properties.Settings.Default.autoRun;
        }

        /// <summary>
        /// Set up the three trees (music, artistic, lists) on the first visit to the Arbol tab or
        /// the first pending-song change. Each gets the current song, the shared handlers and Init,
        /// is then marked with list1's pending songs, and has Cargado set so the setup runs only
        /// once.
        /// </summary>
        private void loadArbol()
        {
            this.arbol1.ShowArbolMusica = true;
            this.arbol1.ShowBanderas = true;
            this.arbol1.CancionActual = _webFilename;
            
            this.arbol1.CueEvent += new EventHandler<CueEventArgs>(OnCue);
            this.arbol1.EditarFinalEvent += new EventHandler<CueEventArgs>(OnEditFinal);
            this.arbol1.ArbolDobleClickEvent += new EventHandler<DobleClickEventArgs>(OnDobleClick_en_Arbol_o_Buscador);
            this.arbol1.EsCelesteEvent += new EventHandler<esCelesteEventArgs>(onEsCeleste);
            this.arbol1.Renombrar += new EventHandler<RenameEventArgs>(onRenombrar);
            this.arbol1.Init();
            if (list1 != null)
            {
                List<string> mCelestes = new List<string>();
                mCelestes = list1.getCelestes(true);
                foreach (string cancion in mCelestes)
                {
                    this.arbol1.onCelesteChanged(new ListaCelesteEventArgs(cancion, false));
                }
            }
            // Cargado is what tabDerecha_SelectedPageChanged and onCambioListaCeleste test before
            // calling loadArbol.
            arbol1.Cargado = true;

            this.arbol2.ShowArbolArte = true;
            this.arbol2.ShowBanderas = true;
            this.arbol2.CancionActual = _webFilename;
            this.arbol2.CueEvent += new EventHandler<CueEventArgs>(OnCue);
            this.arbol2.EditarFinalEvent += new EventHandler<CueEventArgs>(OnEditFinal);
            this.arbol2.ArbolDobleClickEvent += new EventHandler<DobleClickEventArgs>(OnDobleClick_en_Arbol_o_Buscador);
            this.arbol2.EsCelesteEvent += new EventHandler<esCelesteEventArgs>(onEsCeleste);
            this.arbol2.Renombrar += new EventHandler<RenameEventArgs>(onRenombrar);
            this.arbol2.Init();

            if (list2 != null)
            {
                List<string> mCelestes = new List<string>();
                mCelestes = list1.getCelestes(true);
                foreach (string cancion in mCelestes)
                {
                    this.arbol2.onCelesteChanged(new ListaCelesteEventArgs(cancion, false));
                }
            }
            arbol2.Cargado = true;

            this.arbol3.ShowArbolListas = true;
            this.arbol3.ShowBanderas = true;
            this.arbol3.CancionActual = _webFilename;
            this.arbol3.CueEvent += new EventHandler<CueEventArgs>(OnCue);
            this.arbol3.EditarFinalEvent += new EventHandler<CueEventArgs>(OnEditFinal);
            this.arbol3.ArbolDobleClickEvent += new EventHandler<DobleClickEventArgs>(OnDobleClick_en_Arbol_o_Buscador);
            this.arbol3.EsCelesteEvent += new EventHandler<esCelesteEventArgs>(onEsCeleste);
            this.arbol3.Renombrar += new EventHandler<RenameEventArgs>(onRenombrar);
            this.arbol3.Init();

            if (list2 != null)
            {
                List<string> mCelestes = new List<string>();
                mCelestes = list1.getCelestes(true);
                foreach (string cancion in mCelestes)
                {
                    this.arbol3.onCelesteChanged(new ListaCelesteEventArgs(cancion, false));
                }
            }
            arbol3.Cargado = true;
        }

        /// <summary>
        /// Connects the search control and loads the last browsed folder; an empty or no longer
        /// existing folder loads with "" instead.
        /// </summary>
        private void loadBuscador()
        {
            this.musicSearch1.CueEvent += new EventHandler<CueEventArgs>(OnCue);
            this.musicSearch1.EditarFinalEvent += new EventHandler<CueEventArgs>(OnEditFinal);
            this.musicSearch1.EsCelesteEvent += new EventHandler<esCelesteEventArgs>(onEsCeleste);
            this.musicSearch1.BuscadorDobleClickEvent += new EventHandler<DobleClickEventArgs>(OnDobleClick_en_Arbol_o_Buscador);
            this.musicSearch1.ShowBanderas = true;
            if (string.IsNullOrWhiteSpace(Properties.Settings.Default.ultimaCarpetaBuscador))
            {
                this.musicSearch1.loadMusic("");  
            }
            else if(!Directory.Exists(Properties.Settings.Default.ultimaCarpetaBuscador))
            {
                this.musicSearch1.loadMusic("");
            }
            else
            {
                this.musicSearch1.loadMusic(Properties.Settings.Default.ultimaCarpetaBuscador);
            }
            

            // Marks songs already pending in list1; any failure here is ignored and the search
            // stays usable.
            try
            {
                List<string> mCelestes = new List<string>();
                mCelestes = list1.getCelestes(true);
                foreach (string cancion in mCelestes)
                {
                    this.musicSearch1.OnCelesteChanged(new ListaCelesteEventArgs(cancion, false));
                }
            }
            catch
            {
                
            }
            
        }

        /// <summary>
        /// Creates the HTH helper on the window handle with the saved volume, refreshes weather
        /// data when the temperature differs from the last saved one, and hooks its volume dips and
        /// the player's HTH requests.
        /// </summary>
        private void loadHTH()
        {
            clases.ClassHTH.Volumen = alleTia.Properties.Settings.Default.volumen;
            miHTH = new clases.ClassHTH(new IntPtr(this.Handle.ToInt32()));
            
            int ultima_temperatura = alleTia.Properties.Settings.Default.HTHTemperatura;
            int actual_temperatura = miHTH.Temperatura;

            // A difference between the saved temperature and the helper's current one triggers a
            // refresh of the weather data.
            if (ultima_temperatura != actual_temperatura)
            {
                miHTH.ActualizarDatosDelTiempo();
            }

            // HTH dips the music through the same onPisador path as the pisadores.
            miHTH.AtenuarEvent += new EventHandler<VolumenEventArgs>(onPisador);
            aire1.DarHTH += new EventHandler<HTHEventArgs>(onDarHTH);
        }

        /// <summary>
        /// Builds list2, the event and tanda list, in splitListas.Panel1 and connects its events;
        /// callers create it only when it is first needed.
        /// </summary>
        private void loadListaReproduccionEventos()
        {
            list2 = new alleTia.controles.ListaEventosReproduccion();
            //ponemos los eventos
            list2.Dock               = DockStyle.Fill;
            list2.MostrarOcultarLista += new EventHandler<EventArgs>(onMostrarOcultarLista);
            list2.CambioElSiguiente += new EventHandler<ListaDobleClickEventArgs>(onCambioSiguienteEnLista);
            list2.EventoOnAir += new EventHandler<EventoOnAirEventArgs>(onEventoOnAir);
            list2.EventoRemovido += new EventHandler<EventoOnAirEventArgs>(onEventoRemovido);
            list2.InmediatoEvent += new EventHandler<ListaDobleClickEventArgs>(onEventoInmediato);
            list2.PausarSatelite += new EventHandler<EventArgs>(onPausarSatelite);
            list2.sacadorDeRojos = new SACAROJOS(onSacarRojos);
            list2.sacadorDeCelestes = new SACACELESTES(onSacarCelestes);
            list2.CelesteChangedEvent += new EventHandler<ListaCelesteEventArgs>(onCambioListaCeleste);
            // Starts undelayed, so list2 takes priority as soon as it has items.
            list2.EventosEstanDemorados  = false;
            list2.EventosDemorados      += new EventHandler<EventArgs>(onEventosDemorados);
            this.splitListas.Panel1.Controls.Add(list2);
        }

        /// <summary>
        /// When events are delayed, list1 feeds the player; otherwise list2 does. The player's next
        /// item is then taken from whichever list now plays.
        /// </summary>
        private void onEventosDemorados(object sender, EventArgs e)
        {
            if (list2.EventosEstanDemorados)
            {
                list1.PlayList = true;
                list2.PlayList = false;
            }
            else
            {
                list1.PlayList = false;
                list2.PlayList = true;
            }

            if (list2.PlayList)
            {
                aire1.setSiguiente(list2.getFirst());
            }
            else
            {
                aire1.setSiguiente(list1.getFirst());
            }
        }

        /// <summary>
        /// An empty or delayed list2 hands playback to list1, and an empty one also hides its panel
        /// and clears the delay. Otherwise both panels are shown and list2 plays. DoEvents lets the
        /// split relayout before the next item is read.
        /// </summary>
        private void onMostrarOcultarLista(object sender, EventArgs e)
        {
            
            if (list2.CantEventos == 0 || list2.EventosEstanDemorados)
            {
                
                if (list2.CantEventos == 0)
                {
                    list2.EventosEstanDemorados           = false;
                    this.splitListas.PanelVisibility      = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
                    System.Windows.Forms.Application.DoEvents();
                } 
                
                list1.PlayList                        = true;
                list2.PlayList                        = false;
                aire1.setSiguiente(list1.getFirst());
            }
            else
            {
                this.splitListas.PanelVisibility        = DevExpress.XtraEditors.SplitPanelVisibility.Both;
                System.Windows.Forms.Application.DoEvents();
                list1.PlayList                          = false;
                list2.PlayList                          = true;
                aire1.setSiguiente(list2.getFirst());
            }
            
        }

        /// <summary>
        /// One-shot of 500 ms, started only by setSiguienteAire1's fallback; it hides list2's
        /// panel.
        /// </summary>
        private void timerListaEventos_Tick(object sender, EventArgs e)
        {
            timerListaEventos.Stop();
            this.splitListas.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
        }

        /// <summary>
        /// An item from list2 has gone on air; its key is removed from both the events and the
        /// tandas panels because either may own it.
        /// </summary>
        private void onEventoOnAir(object sender, EventoOnAirEventArgs e)
        {
            
            ucEventos1.BorrarDeLista(e.Clave, false);
            ucTandas1.BorrarDeLista(e.Clave, false);
        }

        /// <summary>
        /// As with on air, but through removal; list2 also supplies a new next item when it plays
        /// and is not delayed.
        /// </summary>
        private void onEventoRemovido(object sender, EventoOnAirEventArgs e)
        {
            ucEventos1.BorrarDeLista(e.Clave,true);
            ucTandas1.BorrarDeLista(e.Clave, true);
            
            if (list2.PlayList && !list2.EventosEstanDemorados)
            {
                aire1.setSiguiente(list2.getFirst());
            }


        }

        /// <summary>
        /// Plays a list2 item at once. Plain items go straight to the player, while satellite items
        /// dispatch on Accion, with FileName holding the connection name. Play and pause run only
        /// when the satellite state allows and are logged otherwise. In every case the item leaves
        /// list2 afterward.
        /// </summary>
        private void onEventoInmediato(object sender, ListaDobleClickEventArgs e)
        {
            // estos casos son eventos de satelite
            if (!e.Archivo.IsSatelite)
            {
                aire1.playAhora(e.Archivo);
            }
            else
            {
                switch (e.Archivo.Accion)
                {
                    case EventoAccion.SateliteAbrir:
                        doEventoEstablecerConexionSatelite(e.Archivo.FileName);
                        break;
                    case EventoAccion.SateliteAbriryPlay:
                        doEventoCambiarConexionSatelite(e.Archivo.FileName);
                        break;
                    case EventoAccion.SatelitePlay:
                        if (PuedoPlaySatelite())
                        {
                            aire1.playAhora(e.Archivo);
                        }
                        else
                        {
                            log.writeLine("Evento SatelitePlay no se puede ejecutar", LogType.Error);
                        }
                        break;
                    case EventoAccion.SatelitePause:
                        if (PuedoPausarSatelite())
                        {
                            aire1.playAhora(e.Archivo);
                        }
                        else
                        {
                            log.writeLine("Evento SatelitePause no se puede ejecutar", LogType.Error);
                        }
                        break;
                    case EventoAccion.SateliteCerrar:
                        aire1.playAhora(e.Archivo);
                        break;

                }
            }
            list2.RemoveOnAir(e.Archivo.FileName);

        }

        /// <summary>
        /// Ensures list2 exists, then copies in the events due soon.
        /// </summary>
        private void onInsertarEvento(object sender, EventArgs e)
        {
            if (list2 == null)
            {
                loadListaReproduccionEventos();      
            }
             
            list2.IngresarEventosInminentes(ucEventos1.ProveerEventosInminentes());
        }

        /// <summary>
        /// Ensures list2 exists, then copies in the tandas due soon.
        /// </summary>
        private void onInsertarTanda(object sender, EventArgs e)
        {
            if (list2 == null)
            {
                loadListaReproduccionEventos();
            }

            list2.IngresarTandasInminentes(ucTandas1.ProveerTandasInminentes());
        }


        /// <summary>
        /// Removes every red-list path from the candidates unless aceptaRojos is set. After each
        /// removal the scan restarts, so duplicates go too: candidates [a,b,a] with red [a] lose
        /// the first a, then the second, and a third pass finds nothing and ends.
        /// </summary>
        private void onSacarRojos(object sender, SacaRojoEventArgs e)
        {
            if (Properties.Settings.Default.aceptaRojos) { return; }

            bool quitado = true;
            while (quitado)
            {
                quitado = false;
                for (int i = 0; i < rojos.listaRoja.Count; i++)
                {
                    if (e.Listado.Contains(rojos.listaRoja[i].Archivo))
                    {
                        if (e.Listado.Remove(rojos.listaRoja[i].Archivo))
                        {
                            quitado = true;
                            break;
                        }
                    }
                }
            }


        }
        /// <summary>
        /// Removes songs already pending in list1 or list2 from the candidates, also skipped when
        /// aceptaRojos is set. After a removal, i-- rechecks the same song, so a song listed twice
        /// in the candidates is removed both times.
        /// </summary>
        public void onSacarCelestes(object sender, SacaCelesteEventArgs e)
        {
            
            //estos no los miro:
            if (Properties.Settings.Default.aceptaRojos) { return; }
            List<string> mCelestes = new List<string>();
            if (list1 != null)
            {
                mCelestes.AddRange(list1.getCelestes(true));    
            }
            if (list2 != null)
            {
                mCelestes.AddRange(list2.getCelestes(true));
            }
            
            for (int i = 0; i < mCelestes.Count; i++)
            {
                if (e.Listado.Contains(mCelestes[i]))
                {
                    e.Listado.Remove(mCelestes[i]);
                    i--;
                }
            }
        }

        /// <summary>
        /// Forwards a red-list change to the music tree, the search and the favorites so that their
        /// flags refresh.
        /// </summary>
        private void onCambiolaListaRoja(object sender, ListaRojaEventArgs e)
        {
            arbol1.OnlistaRojaChanged(e);
            musicSearch1.OnlistaRojaChanged(e);
            alleTia.clases.misFavoritos.OnlistaRojaChanged(e);
        }

        /// <summary>
        /// Applies only once the player exists; it sets list1's permission and saves the choice.
        /// </summary>
        private void aceptarRojos(bool acepta)
        {
            if (aire1 != null)
            {
                list1.PermiteRojos = acepta;
                Properties.Settings.Default.aceptaRojos = acepta;
                Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Artistic files never count as pending. The trees are loaded first if needed, because
        /// marking needs an initialised tree.
        /// </summary>
        private void onCambioListaCeleste(object sender, ListaCelesteEventArgs e)
        {
            //aquí mandamos hacia todos los demás buscadores
            if (datos.isArtistico(e.Cancion))
            {
                return;
            }
            if(!arbol1.Cargado)
            {
                loadArbol();
            }
            arbol1.onCelesteChanged(e);
            musicSearch1.OnCelesteChanged(e);
            alleTia.clases.misFavoritos.OnCelesteChanged(e);
            
        }


        /// <summary>
        /// Answers whether a song is pending in list1, then in list2. The value passed in is always
        /// overwritten, and false is the answer while list1 is null and list2 lacks the song.
        /// </summary>
        public void onEsCeleste(object sender, esCelesteEventArgs e)
        {
            bool estaEnLista = e.Celeste;
            if (list1 != null)
            {
                estaEnLista = list1.getCelestes(true).Contains(e.Cancion);
            }
            else
            {
                estaEnLista = false;
            }

            if(!estaEnLista && list2 != null)
            {
                estaEnLista = list2.getCelestes(true).Contains(e.Cancion);    
            }
            e.Celeste = estaEnLista;
        }
        private void onGetCelestes(object sender, GetListaCelesteEventArgs e)
        {
            e.ListaReproduccion = list1.getCelestes(true);
        }
        /// <summary>
        /// Removes the song from whichever list currently feeds the player.
        /// </summary>
        private void onBorrarPisador(object sender, CueEventArgs e)
        {
            
            
            if (list1.PlayList)
            {
                list1.RemoveOnAir(e.Song);
            }
            else if (list2.PlayList)
            {
                list2.RemoveOnAir(e.Song);
            }
        }


        #region eventos asociados con metadatos

        /// <summary>
        /// Handles each item that goes on air. It clears the item from the playing list, shows the
        /// splash, checks tandas and events, updates histo, tree, web, red list, editor and
        /// streaming title, counts toward the version check and, in the free version, keeps the
        /// notice going.
        /// </summary>
        private void onNewActual(object sender, MiniTagEventArgs e)
        {

            
            if (e.tag != null && e.tag.FileName != "")
            {
                // Satellite items are only cleared from list2 and return early; they never reach
                // the red list, histo or streaming title.
                if (e.tag.IsSatelite)
                {
                    if (list2.PlayList)
                    {
                        list2.RemoveOnAir(e.tag.FileName);
                    }
                    return;    
                }
                
                
                //quitamos onAir 
                if (list1.PlayList)
                {
                    // Only the list that fed the player is cleared; list1 is checked first.
                    list1.RemoveOnAir(e.tag.FileName);
                }
                else if (list2.PlayList)
                {
                    list2.RemoveOnAir(e.tag.FileName);
                }

                if (e.tag.subTipo == SubTipo.Musica)
                {
                    // The song splash is shown only for music, not for artistic or HTH items.
                    SplashCancion(e.tag);
                }
                //tandas
                if (e.tag.TotalSeconds > 120)
                {
                    //revisamos si falta alguna tanda
                    if (datos.nuevasTandas)
                    {
                        
                        // Only items longer than 120 seconds get here, so short jingles do not
                        // trigger queue checks. A pending datos.nuevasTandas reread runs once and
                        // clears the flag.
                        ucTandas1.revisarTandas();
                        datos.nuevasTandas = false;
                    }

                    try
                    {
                        // Failures while checking tandas or events are ignored so the rest of the
                        // update still runs.
                        ucTandas1.CheckTandasSiProximasEstaVacio();
                    }
                    catch
                    {
                    }

                    try
                    {
                        ucEventos1.CheckEventosSiProximosEstaVacio();
                    }
                    catch
                    {
                    }

                }
                
                //aquí la parte del histo
                if (histo1 != null && !e.tag.IsHTH && !e.tag.IsWebRadio)
                {
                    // Histo skips HTH and web radio items.
                    histo1.ReloadHistoAsync(false);
                    histo1.CancionActual = e.tag;
                }

                //aquí la parte del arbol
                if (arbol1 != null && !e.tag.IsHTH && !e.tag.IsWebRadio)
                {
                    arbol1.CancionActual = e.tag.FileName;
                }
                //webradios
                if(e.tag.FileName != _webFilename && e.tag.IsMusic && !e.tag.IsHTH && !e.tag.IsWebRadio)
                {
                    // Only a new music file changes _webFilename; the web search runs only while
                    // its tab is visible, and tabDerecha_SelectedPageChanged catches up when it is
                    // selected.
                    _webFilename = e.tag.FileName;
                    try
                    {
                        if (tabDerecha.SelectedTabPage == tabWeb)
                        {
                            webSearch1.SearchFilename(_webFilename);
                        }
                    }
                    catch (Exception ex)
                    {
                        log.writeLine(String.Format("Busqueda web: {0} {1}", ex.Message, ex.Source), LogType.Error);
                    }
                    
                }
                
                try
                {
                    // Artistic audio, ads, HTH and alleTia.mp3 never enter the red list; only
                    // music and other regular files are marked.
                    if (!datos.isArtistico(e.tag.FileName) && !datos.isAviso(e.tag.FileName) && !e.tag.IsHTH && !e.tag.IsAlleTiaMP3)
                    {
                        rojos.Add(e.tag.FileName);
                    }
                }
                catch
                {
                    
                }
                
                if (editorMarcas != null && !e.tag.IsHTH && !e.tag.IsWebRadio)
                {
                    // An open marks editor learns what is on air, which it uses to protect that
                    // file.
                    editorMarcas.OnAir = e.tag.FileName;
                }
                _actualEsHTH = e.tag.IsHTH;
                // Every non-satellite item counts, including HTH and artistic items.
                _cancionesContadas++;

                if (_cancionesContadas >= CHECK_CADA_CANCIONES)
                {
                    try
                    {
                        // IsBusy stops overlapping checks, and the count is reset even when
                        // starting the worker throws.
                        if (!backNuevasVersiones.IsBusy)
                        {
                            backNuevasVersiones.RunWorkerAsync();
                        }
                    }
                    catch(Exception ex)
                    {
                        log.writeLine(String.Format("Error conectando a www.updates.example: {0} {1}", ex.Source, ex.Message), LogType.Error);
                    }
                    _cancionesContadas = 0;
                }
                try
                {
                    // HTH is never sent to streaming; web radio sends its display name and other
                    // items send their file name.
                    if (!e.tag.IsHTH)
                    {
                        if (e.tag.IsWebRadio)
                        {
                            alleTia.clases.StreamingClass.EnviarTituloDeCancion(e.tag.Name, e.tag.subTipo, false);
                        }
                        else
                        {

                            
                            alleTia.clases.StreamingClass.EnviarTituloDeCancion(e.tag.FileName, e.tag.subTipo, false);
                        }
                        
                    }
                }
                catch (Exception ex)
                {
                    log.writeLine(String.Format("error actualizando título de canción para streaming {0}", ex.Message), LogType.Error);
                }

                // The free version rechecks for alleTia.mp3 on every item. If it is missing the
                // form closes with _saleCancelando set, so FormClosing skips the exit prompt and
                // saving.
                if (!activador.isComercial()) //si no es comercial revisamos que alletia.mp3 exista
                {
                    if (activador.faltaAlleTiaMp3())
                    {
                        datos.MensajeError(String.Format("falta el audio:\r\n {0} \r\nEsta versión gratis debe ser reinstalada.", Path.Combine(Application.StartupPath, "alleTia.mp3")));
                        _saleCancelando = true;
                        this.Close();
                        return;
                    }
                    // Every 28 minutes the free version inserts its notice into list2, creating
                    // list2 if needed.
                    if (datos.ULTIMO_AVISO_ALLETIA.AddMinutes(28) < datos.Now)
                    {
                        if (list2 == null)
                        {
                            loadListaReproduccionEventos();
                        }

                        list2.insertAvisoAlleTia();
                        datos.ULTIMO_AVISO_ALLETIA = datos.Now;
                    }                   
                }
                
                
            }
        }

        /// <summary>
        /// Plays a preview of the song through BassInterface.
        /// </summary>
        private void OnCue(object sender, CueEventArgs e)
        {
            BassInterface.ShowCue(e.Song);
        }
        private void onReleerFavoritos(object sender, EventArgs e)
        {
            fillFavoritos();
        }

        /// <summary>
        /// Passes the announced next item to histo and, for music, to the web tab; the web search
        /// is updated only while that tab is visible.
        /// </summary>
        private void onNewSiguiente(object sender, MiniTagEventArgs e)
        {
            
            if (e.tag != null && histo1 != null)
            {
                histo1.CancionSiguiente = e.tag;
            }

            //webradios
            if (e.tag != null && e.tag.FileName != "" && e.tag.FileName != _webSiguiente && e.tag.IsMusic)
            {
                _webSiguiente = e.tag.FileName;
                if (tabDerecha.SelectedTabPage == tabWeb)
                {
                    webSearch1.SetSiguiente(_webSiguiente);
                }
                
            }
        }

        /// <summary>
        /// Runs when the player reports a new end time. With AutoMusica it switches formats when
        /// the schedule changed: it saves the new one, restarts list1's programmer and clears
        /// list1. Then it queues imminent events and tandas. Any error is swallowed.
        /// </summary>
        private void onNewHoraTermina (object sender, EventArgs e)
        {
            
            try
            {
                if (_actualEsHTH)
                {
                    return;
                }



                if (alleTia.Properties.Settings.Default.AutoMusica)
                {
                    string nombreActual = datos.formatoActualNombre;
                    string formatoActual = programacion1.getFormatoActual(true);
                    // A null format name means nothing has been scheduled yet, so no switch
                    // happens.
                    if (datos.formatoActualNombre != null && nombreActual != formatoActual)
                    {
                        alleTia.Properties.Settings.Default.FormatoActual = formatoActual;
                        log.writeLine("Programando: " + formatoActual, LogType.Info);
                        list1.initProgramador();
                        list1.Clear();
                    }
                }

                agregarEventosTandasInminentes();




            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Collects events and tandas due soon; list2 is created only when there is at least one of
        /// either.
        /// </summary>
        private void agregarEventosTandasInminentes()
        {
            List<EventoProximo> eventosInminentes = new List<EventoProximo>();
            List<clases.TipoTanda> tandasInminentes = new List<clases.TipoTanda>();

            eventosInminentes = ucEventos1.ProveerEventosInminentes();
            tandasInminentes = ucTandas1.ProveerTandasInminentes();

            if (eventosInminentes.Count <= 0 && tandasInminentes.Count <= 0)
            {
            }
            else
            {
                if (list2 == null)
                {
                    loadListaReproduccionEventos();
                }

                if (eventosInminentes.Count > 0)
                {
                    list2.IngresarEventosInminentes(eventosInminentes);
                }

                if (tandasInminentes.Count > 0)
                {
                    list2.IngresarTandasInminentes(tandasInminentes);
                }
            }            
        }


        private void onNecesitoSiguiente(object sender, EventArgs e)
        {
            setSiguienteAire1();
        }

        /// <summary>
        /// Gives the player its next item from the playing list. If neither list plays, list1 is
        /// restored and timerListaEventos hides list2's panel after 500 ms.
        /// </summary>
        private void setSiguienteAire1()
        {
            if (list1.PlayList)
            {
                aire1.setSiguiente(list1.getFirst());
            }
            else if (list2.PlayList)
            {
                aire1.setSiguiente(list2.getFirst());
            }
            else
            {
                //esto no debiera pasar nunca pero igualpodemos previnir
                list1.PlayList = true;
                list2.PlayList = false;
                aire1.setSiguiente(list1.getFirst());
                timerListaEventos.Start();
            }
        }

        private void onSplashRequeridoxAire(object sender, MiniTagEventArgs e)
        {
            SplashCancion(e.tag);
        }

        #endregion eventos asociados con metadatos

        
        /// <summary>
        /// Both lists raise this when their head changes, so the player's next item follows it.
        /// </summary>
        private void onCambioSiguienteEnLista(object sender, ListaDobleClickEventArgs e)
        {
            
            aire1.setSiguiente(e.Archivo);
        }
        
        private void onDobleClickEnLista(object sender, ListaDobleClickEventArgs e)
        {
            aire1.playAhora(e.Archivo);
            
        }


        /// <summary>
        /// A list file opened without Reproducir goes to a modal list editor; anything else is
        /// added to list1.
        /// </summary>
        private void OnDobleClick_en_Arbol_o_Buscador(object sender, DobleClickEventArgs e)
        {
            if (ClassFuente.esLista(e.Archivo) && !e.Reproducir)
            {
                //abrir editor de listas
                XtraForm frm = new XtraForm();
                frm.StartPosition = FormStartPosition.CenterScreen;
                frm.ShowIcon = false;
                frm.Text = "Editor de listas";
                frm.Width = 1000;
                frm.Height = 650;
                // The editor is disposed when the dialog closes; renames made inside it go through
                // onRenombrar.
                using (alleTia.controles.EditorDeListas editor = new alleTia.controles.EditorDeListas(e.Archivo))
                {
                    editor.Dock = DockStyle.Fill;
                    editor.Renombrar += new EventHandler<RenameEventArgs>(onRenombrar);
                    frm.Controls.Add(editor);
                    frm.ShowDialog();
                }
                
            }
            else
            {
                list1.AddDobleClick(e.Archivo);
            }
            
        }
        /// <summary>
        /// Ducking: the first pisador of a series saves the player volume, and each event sets
        /// Volumen percent of that saved value. A saved 80 with Volumen 30 gives 80*30/100 = 24.
        /// RetornarANormal restores 80.
        /// </summary>
        private void onPisador(object sender, VolumenEventArgs e)
        {
            if (e.RetornarANormal == false)
            {
                if (e.PrimerPisador == true)
                {
                    recuerdoVolAire = aire1.getVolumen();
                }
                aire1.setVolumen(e.Volumen * recuerdoVolAire / 100,false);
            }
            else
            {
                aire1.setVolumen(recuerdoVolAire, false);
            }
        }

        /// <summary>
        /// A separator plays at once as artistic audio; a file the player type reports as an error
        /// is skipped.
        /// </summary>
        private void onSeparador( object sender, SeparadorEventArgs e)
        {
            alleTia.clases.TipoReproduccion tipo = new alleTia.clases.TipoReproduccion(e.Separador.FullName);
            if (!tipo.IsError)
            {
                tipo.SubTipo = SubTipo.Artistico;
                tipo.Tipo    = TipoAudio.Audio;
                aire1.playAhora(tipo);
            }
            
        }
        /// <summary>
        /// The first pisador creates the artistic tile and its pisador players, even if the tab was
        /// never opened.
        /// </summary>
        private void onPisarEvent(object sender, PisarEventArgs e)
        {
            //solapa pisadores
            if (arte1 == null)
            {
                LoadTileArtisticos();//aparte del tiel solo necesita la solapa de artísticos abierta para cargar los botones y soundplayers
                arte1.InitPlayerPisadores();
            }
            arte1.PisarCancion(e.Pisador,e.Atenuacion, e.Ganancia);
        }
        #region splash song
        /// <summary>
        /// Shows the current song for 4 s near the lower right of the primary screen: on 1920x1080
        /// the point is (1920-500, 1080-160) = (1420, 920). It does nothing when the setting is
        /// off.
        /// </summary>
        private void SplashCancion(alleTia.controles.MiniTag t)
        {
            if (!Properties.Settings.Default.muestraSplashNuevaCancion)
            {
                return;
            }
            int XPos, YPos;
            Rectangle resolution = Screen.PrimaryScreen.Bounds;
            XPos = (int)resolution.Width - 500;
            YPos = (int)Screen.PrimaryScreen.Bounds.Height - 160;
            Point miLocalizacion = new Point(XPos, YPos);
            SplashScreenManager.ShowForm(this, typeof(SplashActual), true, true, false, DevExpress.XtraSplashScreen.SplashFormStartPosition.Manual, miLocalizacion);

            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.SetNombre, t.Name);
            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.Set1, "Titulo: " + t.Titulo);
            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.Set2, "Artista: " + t.Artista);
            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.Set3, "Album: " + t.Album);
            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.Set4, "Duración: " + t.Duracion);
            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.SetImagen, t.Cover);
            // Restarting the timer gives every new song a full 4 s.
            timerSplashSong.Stop();
            timerSplashSong.Interval = 4000;
            timerSplashSong.Start();
        }

        /// <summary>
        /// Startup notices reuse the splash form with the program name and a default cover. The 1 s
        /// close timer restarts on each call, so the splash closes a second after the last notice.
        /// </summary>
        private void SplashNotificacion(string texto1, string texto2 = "", string texto3 = "")
        {
            
            int XPos, YPos;
            Rectangle resolution = Screen.PrimaryScreen.Bounds;
            XPos = (int)resolution.Width / 2;
            YPos = (int)Screen.PrimaryScreen.Bounds.Height / 2;
            Point miLocalizacion = new Point(XPos, YPos);
            
            SplashScreenManager.ShowForm(this, typeof(SplashActual), true, true, false, DevExpress.XtraSplashScreen.SplashFormStartPosition.Default, miLocalizacion);
            
            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.SetNombre, "alleTia");
            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.Set1, texto1);
            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.Set2, texto2);
            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.Set3, texto3);
            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.Set4, "");
            SplashScreenManager.Default.SendCommand(SplashActual.SplashScreenCommand.SetImagen, alleTia.Properties.Resources.NOcoverAlleTia);
            
            timerSplashSong.Stop();
            timerSplashSong.Interval = 1000;
            timerSplashSong.Start();
        }

        

        /// <summary>
        /// One-shot; it closes whichever splash is showing.
        /// </summary>
        private void timerSplashSong_Tick(object sender, EventArgs e)
        {
            timerSplashSong.Stop();
            SplashScreenManager.CloseForm();
        }

        #endregion splash song
        /// <summary>
        /// The caption is the state: "Reproductor Abajo" means the player is on top, so this moves
        /// it down. The setting is written to disk with the next Save, at the latest in
        /// FormClosing.
        /// </summary>
        private void barDockAire_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (barDockAire.Caption == "Reproductor Abajo")
            {
                barDockAire.Caption = "Reproductor Arriba";
                barDockAire.ImageIndex = _airAbajo;
                barDockAire.LargeImageIndex = _airAbajo;
                panelAire.Dock = DockStyle.Bottom;
                alleTia.Properties.Settings.Default.reproductorArriba = false;
            }
            else
            {
                barDockAire.Caption = "Reproductor Abajo";
                barDockAire.ImageIndex = _airArriba;
                barDockAire.LargeImageIndex = _airArriba;
                panelAire.Dock = DockStyle.Top;
                alleTia.Properties.Settings.Default.reproductorArriba = true;
            }
        }

        private void botCarpetasOrdenar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (FormCarpetasDeMusica editor = new FormCarpetasDeMusica())
            {
                editor.ShowDialog();
                
            }
        }

        private void barButtonItem3_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            openEditorListas();
        }

        private void botAbout_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (AboutForm miForm = new AboutForm())
            {
                miForm.ShowDialog();
            }
        }

        /// <summary>
        /// timerConfig runs while the registration dialog is open, so the title changes to the
        /// commercial one as soon as activation succeeds.
        /// </summary>
        private void botActivar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            timerConfig.Start();

            using (formRegistro miEditor = new forms.formRegistro())
            {
                miEditor.ShowDialog();
            }
            timerConfig.Stop();
        }

        /// <summary>
        /// Remembers the user's splitter only outside VerMas mode, so collapsing to 0 does not
        /// overwrite it.
        /// </summary>
        private void splitMain_SplitterPositionChanged(object sender, EventArgs e)
        {
            if (!datos.VerMas)
            {
                _recuerdaSplitPos = splitMain.SplitterPosition;
            }
        }

        /// <summary>
        /// Polls every 3 s while the config tab or registration dialog is open, acting on flags
        /// other code sets in datos: VerMas, a programmer restart and the silence detector. The
        /// timer is stopped while it works so ticks cannot overlap.
        /// </summary>
        private void timerConfig_Tick(object sender, EventArgs e)
        {
            timerConfig.Stop();
            changeMainSplitPosition();
            if (datos.RequiereAtencionProgramador)
            {
                datos.RequiereAtencionProgramador = false;
                list1.initProgramador();
            }

            if (activador.isComercial())
            {
                this.Text = versionPantalla;
            }
            else
            {
                this.Text = versionPantalla + " versión gratis";
            }

            if (datos.DebeReleerDetectorSilencio)
            {
                aire1.refreshDetectorSilencio();
                datos.DebeReleerDetectorSilencio = false;
            }
            timerConfig.Start();
        }

        /// <summary>
        /// VerMas collapses the left panel, remembering its width, and leaving VerMas restores it:
        /// a position of 369 is saved, set to 0, and later put back to 369.
        /// </summary>
        private void changeMainSplitPosition()
        {
            if (datos.VerMas && splitMain.SplitterPosition != 0)
            {
                _recuerdaSplitPos = splitMain.SplitterPosition;
                splitMain.SplitterPosition = 0;
            }
            else if (!datos.VerMas && _recuerdaSplitPos != splitMain.SplitterPosition)
            {
                splitMain.SplitterPosition = _recuerdaSplitPos;
            }
        }

        /// <summary>
        /// Each tab gets its own refresh on selection; leaving Configurar also ends VerMas and
        /// stops the config poll.
        /// </summary>
        private void tabDerecha_SelectedPageChanged(object sender, TabPageChangedEventArgs e)
        {
            if (tabDerecha.SelectedTabPage == tabConfigurar)
            {
                timerConfig.Start();
            }
            else
            {
                datos.VerMas = false;
                changeMainSplitPosition();
                timerConfig.Stop();
            }

            // The web tab catches up with the current and next songs it missed while hidden.
            if (tabDerecha.SelectedTabPage == tabWeb)
            {
                webSearch1.SetSiguiente(_webSiguiente);
                webSearch1.SearchFilename(_webFilename);
            }
            
            if (tabDerecha.SelectedTabPage == tabBuscador)
            {
                musicSearch1.refreshBiblio();
            }

            if (tabDerecha.SelectedTabPage == tabArbol)
            {
                // The trees are built on the first visit.
                if (!arbol1.Cargado)
                {
                    loadArbol();
                }
                arbol1.refreshBiblio();
            }
            
            // The artistic tile is built on the first visit and reloaded later only when
            // datos.DebeReleerArtisticos is set.
            if (tabDerecha.SelectedTabPage == tabArte)
            {
                if (datos.DebeReleerArtisticos == true && arte1 != null)
                {
                    datos.DebeReleerArtisticos = false;
                    arte1.Reload();
                }
                if (arte1 == null)
                {
                    datos.DebeReleerArtisticos = false;
                    LoadTileArtisticos();
                }
            }
        }

        /// <summary>
        /// Creates the artistic tile on the window handle, wires ducking, separators and preview,
        /// and places it in tabArte inside a filling panel. Its static Volumen is a copy of the
        /// player volume taken now.
        /// </summary>
        private void LoadTileArtisticos()
        {
            arte1 = new alleTia.controles.TileArtisticos(new IntPtr(this.Handle.ToInt32()));
            
            arte1.Dock = DockStyle.Fill;
            arte1.AtenuarEvent        += new EventHandler<VolumenEventArgs>(onPisador);
            arte1.SepararEvent        += new EventHandler<SeparadorEventArgs>(onSeparador);
            arte1.CueEvent            += new EventHandler<CueEventArgs>(OnCue);
            TileArtisticos.Volumen     = aire1.getVolumen();



            DevExpress.XtraEditors.PanelControl p = new DevExpress.XtraEditors.PanelControl()
            {
                Dock = DockStyle.Fill
            };

            tabArte.Controls.Add(p);
            p.Controls.Add(arte1);
        
        }

        #region favoritos
        /// <summary>
        /// Subscribes to favorite changes and pending-song queries, then fills the combo.
        /// </summary>
        private void initFavoritos()
        {
            alleTia.clases.misFavoritos.EsCelesteEvent += new EventHandler<esCelesteEventArgs>(onEsCeleste);
            alleTia.clases.misFavoritos.ReloadEvent += new EventHandler<EventArgs>(onCambiaronLosFavoritos);
            fillFavoritos();
        }

        private void onCambiaronLosFavoritos(object sender, EventArgs e)
        {
            fillFavoritos();
        }

        /// <summary>
        /// Rebuilds the favorites combo: a placeholder first with value "" and no image, then one
        /// item per favorite with its path as value and Bandera as the imageFavoritos index. The
        /// combo is hidden when there are no favorites.
        /// </summary>
        private void fillFavoritos()
        {
            this.repositoryFavoritos.SmallImages = imageFavoritos;
            repositoryFavoritos.Items.Clear();
            List<alleTia.clases.ShowFavorito> favoritos = alleTia.clases.misFavoritos.getFavoritos();
            DevExpress.XtraEditors.Controls.ImageComboBoxItem loading = new DevExpress.XtraEditors.Controls.ImageComboBoxItem("seleccione un favorito...", "", -1);
            repositoryFavoritos.Items.Add(loading);
            foreach (alleTia.clases.ShowFavorito favorito in favoritos)
            {
                DevExpress.XtraEditors.Controls.ImageComboBoxItem item = new DevExpress.XtraEditors.Controls.ImageComboBoxItem(favorito.Name, favorito.FullName, favorito.Bandera);
                repositoryFavoritos.Items.Add(item);
            }
            if (favoritos.Count == 0)
            {
                barFavoritos.Visibility = BarItemVisibility.Never;
            }
            else
            {
                barFavoritos.Visibility = BarItemVisibility.Always;
            }

        }

        /// <summary>
        /// Choosing a favorite adds it to list1 and resets the value to "", which raises this
        /// handler again and returns at the empty check.
        /// </summary>
        private void barFavoritos_EditValueChanged(object sender, EventArgs e)
        {
            
            if (this.barFavoritos.EditValue == null || this.barFavoritos.EditValue.ToString() == "")
            {
                return;
            }
            string filename = this.barFavoritos.EditValue.ToString();
            list1.AddFavorito(filename);
            this.barFavoritos.EditValue = "";
        }
        #endregion

        #region editores
        /// <summary>
        /// Re-enables the button once the non-modal list editor closes.
        /// </summary>
        private void onEditorClose(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            this.barEditLista.Enabled = true;
        }


        private void barEditLista_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            openEditorListas();
            
        }


        
        /// <summary>
        /// Opens the list editor without blocking the main window; the button stays disabled until
        /// onEditorClose runs.
        /// </summary>
        private void openEditorListas()
        {
            this.barEditLista.Enabled = false;
            XtraForm frm = new XtraForm();
            frm.FormClosed += new System.Windows.Forms.FormClosedEventHandler(onEditorClose);
            frm.StartPosition = FormStartPosition.CenterScreen;
            frm.ShowIcon = false;
            frm.Text = "Editor de listas";
            frm.Width = 1100;
            frm.Height = 650;
            EditorDeListas editor = new alleTia.controles.EditorDeListas();
            editor.Dock = DockStyle.Fill;
            editor.Renombrar += new EventHandler<RenameEventArgs>(onRenombrar);
            frm.Controls.Add(editor);
            frm.Show();
        }


        /// <summary>
        /// Propagates a rename. A file updates the search, the tree, the red list, both play lists,
        /// favorites and artistic sets; a list updates the programming. Events are updated in both
        /// cases.
        /// </summary>
        private void onRenombrar(object sender, RenameEventArgs e)
        {
            if (!e.esLista)
            {
                //rojos
                if (musicSearch1 != null)
                {
                    musicSearch1.OnRename(e);
                }
                if (arbol1 != null)
                {
                    arbol1.OnRename(e);
                }
                //celestes no tiene que hacer nada
                rojos.Rename(e.oldName, e.newName);
                if (list1 != null)
                {
                    list1.OnRename(e);
                }
                if (list2 != null)
                {
                    list2.OnRename(e);
                }
                //favoritos
                ClassFuente.onRename(e);
                // Favorites are reloaded only when ClassFuente reports it changed one.
                if (ClassFuente.FavoritosModificado)
                {
                    misFavoritos.initFavoritos();
                    initFavoritos();
                }

                renameEnArtisticos(e);
            }
            else
            {
                if (programacion1 != null)
                {
                    programacion1.RenameProgramas(e);
                }
            }
            renameEnEventos(e);
            
        }

        /// <summary>
        /// Loads the events, rewrites each one whose file path matches the old name exactly (Nombre
        /// keeps the extension), and saves and refreshes the panel only when something changed.
        /// Errors are logged with the old name.
        /// </summary>
        private void renameEnEventos(RenameEventArgs e)
        {
            //eventos
            try
            {
                Eventos mEventos = new Eventos();

                mEventos.Load();
                bool hayAlguna = false;
                foreach ( EventoMaker em in mEventos.Items)
                {
                    if (em.Archivo == e.oldName)
                    {
                        em.Archivo = e.newName;
                        em.Nombre = Path.GetFileName(e.newName);
                        hayAlguna = true;
                    }
                }



                if (hayAlguna)
                {
                    mEventos.Save();
                    if (ucEventos1 != null)
                    {
                        ucEventos1.RefreshEventosRenombrados();
                    }
                }
            }
            catch
            {
                log.writeLine(String.Format("Error renombrando en eventos: {0}", e.oldName), LogType.Error);
            }
        }

        /// <summary>
        /// Scans every .arte file under folderTile and its subfolders, renaming matching entries
        /// with Nombre without extension. The tile reloads only when the changed file is the
        /// default one, given with or without ".arte".
        /// </summary>
        private void renameEnArtisticos(RenameEventArgs e)
        {
            
            #region renombrar lo relativo a eventosArtisticos
            string carpeta = alleTia.Properties.Settings.Default.folderTile;
            string[] archivos = Directory.GetFiles(carpeta, "*.arte", SearchOption.AllDirectories);
            foreach (string archivo in archivos)
            {
                string filenameSearch = Path.GetFileNameWithoutExtension(archivo);
                
                ClassArtisticos mArte = new ClassArtisticos(filenameSearch);
                mArte.Load();
                bool hayQueGuardar = false;
                foreach (Artistico myArt in mArte.Items)
                {
                    if (myArt.Archivo == e.oldName)
	                {
                        myArt.Archivo = e.newName;
                        myArt.Nombre = Path.GetFileNameWithoutExtension(e.newName);
                        hayQueGuardar = true;
	                }
                }

                

                if (hayQueGuardar)
                {

                    mArte.Save();
                    string artisticoPred = Properties.Settings.Default.defaultFileArte;
                    
                    if (artisticoPred == filenameSearch || artisticoPred == filenameSearch + ".arte")
                    {
                        if (arte1 != null)
                        {
                            arte1.LoadArte(filenameSearch);
                        }
                    }
                }
                
                
            }

            #endregion
        }

        /// <summary>
        /// Opens the marks editor for what is on air; while one is open, the click does nothing.
        /// </summary>
        private void barEditFinal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (editorMarcas == null)
            {

                editorMarcas = new alleTia.forms.FormEditorMarcas();
                editorMarcas.OnAir = _webFilename;
                editorMarcas.FormClosed += new System.Windows.Forms.FormClosedEventHandler(onCloseFinal);
                editorMarcas.Renombrar += new EventHandler<RenameEventArgs>(onRenombrar);
                // Shown may run inside Show (Mono does), and it can already rename or close.
                editorMarcas.Show();
            }
        }
        /// <summary>
        /// Opens the editor for another song, refusing the one currently on air; it also does
        /// nothing while an editor is already open.
        /// </summary>
        private void OnEditFinal(object sender, CueEventArgs e)
        {
            if (editorMarcas == null)
            {
                if (e.Song != _webFilename)
                {
                    //no permite cambiar lo que está sonando
                    editorMarcas = new alleTia.forms.FormEditorMarcas();
                    editorMarcas.OnAir = _webFilename;
                    editorMarcas.Cancion = e.Song;
                    editorMarcas.FormClosed += new System.Windows.Forms.FormClosedEventHandler(onCloseFinal);
                    editorMarcas.Renombrar += new EventHandler<RenameEventArgs>(onRenombrar);
                    // Shown may run inside Show (Mono does), and it can already rename or close.
                    editorMarcas.Show();
                }
            }
            
        }

        /// <summary>
        /// After editing, list1 rereads the intro mark and the tree refreshes the tags of the
        /// edited song, then the editor is disposed and cleared so a new one can open.
        /// </summary>
        private void onCloseFinal(object sender, System.Windows.Forms.FormClosedEventArgs e)
        {
            if (list1 != null)
            {
                list1.releerIntro(editorMarcas.Cancion);    
            }
            if (arbol1 != null)
            {
                arbol1.refrescarTags(editorMarcas.Cancion);
            }
            editorMarcas.Dispose();
            editorMarcas = null;
        }

        /// <summary>
        /// The player may raise this from another thread, so the tree update is queued onto the UI
        /// thread when needed.
        /// </summary>
        private void onRefrescarTags(object sender, CueEventArgs e)
        {
            MethodInvoker delegado = delegate()
            {
                if (arbol1 != null)
                {
                    arbol1.refrescarTags(e.Song);
                } 
                
            };

            if (InvokeRequired)
            {
                BeginInvoke(delegado);
            }
            else
            {
                delegado();
            } 
        }


        

        #endregion editores

        /// <summary>
        /// The flag is toggled instead of reading Checked, so it stays in step only because both
        /// start as visible and unchecked.
        /// </summary>
        private void botOcultarReproductor_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            verAire = !verAire;
            panelAire.Visible = verAire;
        }

        /// <summary>
        /// If both panels would be hidden, unchecking the other item runs its handler, which shows
        /// it again. With the list hidden, hiding the assistant sets both false; the list item's
        /// handler then makes verLista true and shows Panel1, and this method also ends with
        /// Panel1.
        /// </summary>
        private void botOcultarLista_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            verLista = !verLista;
            if (!verAsistente && !verLista)
            {
                botOcultarAsistente.Checked = false;
            }
            
            if (verLista && verAsistente)
            {
                splitMain.PanelVisibility = SplitPanelVisibility.Both;
            }
            else if (!verLista && verAsistente)
            {
                splitMain.PanelVisibility = SplitPanelVisibility.Panel2;
            }
            else if (verLista && !verAsistente)
            {
                splitMain.PanelVisibility = SplitPanelVisibility.Panel1;
            }
        }

        /// <summary>
        /// Mirror of botOcultarLista_CheckedChanged with the roles swapped; one panel always stays
        /// visible.
        /// </summary>
        private void botOcultarAsistente_CheckedChanged(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            verAsistente = !verAsistente;
            if (!verAsistente && !verLista)
            {
                botOcultarLista.Checked = false;
            }
            
            if (verLista && verAsistente)
            {
                splitMain.PanelVisibility = SplitPanelVisibility.Both;
            }
            else if (!verLista && verAsistente)
            {
                splitMain.PanelVisibility = SplitPanelVisibility.Panel2;
            }
            else if (verLista && !verAsistente)
            {
                splitMain.PanelVisibility = SplitPanelVisibility.Panel1;
            }
        }

        /// <summary>
        /// The status text is refreshed after the HTH dialog, which may have changed the values.
        /// </summary>
        private void botHTHRibbon_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (alleTia.forms.FormHTH f = new forms.FormHTH(miHTH))
            {
                f.ShowDialog();    
            }
            alleTia.clases.statusClass.writeHTH(miHTH.Temperatura, miHTH.Humedad);
        }

        /// <summary>
        /// Maps the player's request to the hour, temperature or humidity announcement; other
        /// subtypes are ignored.
        /// </summary>
        private void onDarHTH(object sender, HTHEventArgs e)
        {
            switch (e.TipoHTH)
            {
                case SubTipo.Hora:
                    miHTH.darHora();
                    break;
                case SubTipo.Temperatura:
                    miHTH.darTemperatura();
                    break;
                case SubTipo.Humedad:
                    miHTH.darHumedad();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Skin buttons change only the live skin; FormClosing saves it.
        /// </summary>
        private void botOscuro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UserLookAndFeel.Default.SetSkinStyle("Darkroom"); 
        }

        private void botClaro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UserLookAndFeel.Default.SetSkinStyle("DevExpress Style"); 
        }

        private void botApple_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            UserLookAndFeel.Default.SetSkinStyle("McSkin");   
        }

        /// <summary>
        /// Wave colour changes are saved at once, using the same numbers onInicioSetPantalla reads,
        /// and apply from the next song.
        /// </summary>
        private void WaveClasic_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            alleTia.clases.WC.Tipo = TipoWaveColor.Clasica;
            alleTia.clases.statusClass.writeStatus("los cambios se veran reflejados a partir de la próxima canción", false, false);
            Properties.Settings.Default.WaveColorType = 0;
            Properties.Settings.Default.Save();
        }

        private void waveVerde_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            alleTia.clases.WC.Tipo = TipoWaveColor.VerdeAgua;
            alleTia.clases.statusClass.writeStatus("los cambios se veran reflejados a partir de la próxima canción", false, false);
            Properties.Settings.Default.WaveColorType = 1;
            Properties.Settings.Default.Save();
        }

        private void waveAzul_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            alleTia.clases.WC.Tipo = TipoWaveColor.Azul;
            alleTia.clases.statusClass.writeStatus("los cambios se veran reflejados a partir de la próxima canción", false, false);
            Properties.Settings.Default.WaveColorType = 2;
            Properties.Settings.Default.Save();
        }

        private void barStreaming_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            using (FormStreaming streaming = new FormStreaming())
            {
                streaming.ShowDialog();
            }    
        }

        /// <summary>
        /// May be raised from the connection worker, so the button update is marshalled to the UI
        /// thread. The caption shows the server or a default text, and the icon reflects
        /// IsConectado.
        /// </summary>
        private void onNotificacionEvent(object sender, EventArgs e)
        {
            MethodInvoker delegado = delegate()
            {
                string servidor;
                if (Properties.Settings.Default.servidorStreaming != "")
                {
                    servidor = Properties.Settings.Default.servidorStreaming;
                }
                else
                {
                    servidor = "Streaming subir señal";
                }
                barStreaming.Caption = servidor;

                SuperToolTip t = new SuperToolTip();
                SuperToolTipSetupArgs superTip = new SuperToolTipSetupArgs();
                superTip.Title.Text = "Streaming";
                superTip.Contents.Text = "Conectado a " + barStreaming.Caption;
                if (StreamingClass.IsConectado())
                {
                    barStreaming.ImageIndex = _imageConectado;
                    barStreaming.LargeImageIndex = _imageConectadoLarge;
                }
                else
                {
                    barStreaming.ImageIndex = _imageDesconectado;
                    barStreaming.LargeImageIndex = _imageDesconectadoLarge;
                }
                t.Setup(superTip);
                barStreaming.SuperTip = t;
                return;
            };

            if (InvokeRequired)
            {
                BeginInvoke(delegado);
            }
            else
            {
                delegado();
            }


        }

        /// <summary>
        /// Routes status messages to the status item or the HTH button.
        /// </summary>
        private void onStatus(Object sender, StatusEventArgs e)
        {
            switch (e.Boton)
            {
                case BotonStatus.Status:
                    mensajeStatus(e);
                    break;
                case BotonStatus.HTH:
                    mensajeHTH(e);
                    break;
            }
        }

        /// <summary>
        /// When the helper's temperature differs from the saved one, the saved humidity and
        /// temperature are copied into the helper before the button caption is set.
        /// </summary>
        private void mensajeHTH(StatusEventArgs e)
        {
            //el mensaje ya llega abreviado
            
            int ultima_temperatura = alleTia.Properties.Settings.Default.HTHTemperatura;
            int actual_temperatura = miHTH.Temperatura;

            if (ultima_temperatura != actual_temperatura)
            {
                miHTH.Humedad = alleTia.Properties.Settings.Default.HTHHumedad;
                miHTH.Temperatura = alleTia.Properties.Settings.Default.HTHTemperatura;
            }
            
            botHTHRibbon.Caption = e.Texto;

        }

        /// <summary>
        /// Shows a message with a warning or info icon; timerStatus restores "ok." after 5 s. Some
        /// messages also ask list1 to redraw.
        /// </summary>
        private void mensajeStatus(StatusEventArgs e)
        {
            timerStatus.Start();
            if (e.MensajeDeError)
            {
                status.ImageIndex = _imgWarning;
            }
            else
            {
                status.ImageIndex = _imgInfo;

            }
            status.Caption = e.Texto;
            if (e.RefrescaListaReproduccion)
            {
                list1.RefreshData();
            }
        }
        private void timerStatus_Tick(object sender, EventArgs e)
        {
            status.ImageIndex = -1;
            timerStatus.Stop();
            status.Caption = "ok.";
        }

        /// <summary>
        /// Runs on a worker thread. The reply is '|' separated: version id, version text, date,
        /// free path and commercial path, so "20|1.09|d|p1|p2" gives id 20 and the text "1.09 de
        /// fecha d". A reply with fewer fields or a non-number lands in catch and sets -1.
        /// </summary>
        private void backNuevasVersiones_DoWork(object sender, DoWorkEventArgs e)
        {
            try
            {
                FreeMp3AddOn obj = new FreeMp3AddOn();
                obj.Timeout = 60000; // = 60 segundos para chequear
                string clave = activador.getClaveDeRegistro();
                
                string version = obj.getVersionAlleTia(clave);
                // This reply makes the completed handler remove the registration and close the
                // program.
                if (version == "pirata")
                {
                    log.writeLine("Se detectó una copia ilegal, La clave de registro fue dada de baja.", LogType.Error);
                    _saleCancelando = true;
                }
                else
                {
                    _saleCancelando = false;
                    string[] versiones = version.Split(new char[] { '|' });
                    VERSION_DETECTADA_STR = String.Format("{0} de fecha {1}",versiones[1],versiones[2]);
                    ID_VERSION_PARA_DESCARGA = Convert.ToInt16(versiones[0]);
                    _pathGratis = versiones[3];
                    _pathComercial = versiones[4];
                }
            }
            catch (Exception ex)
            {
                log.writeLine(String.Format("{0} en {1}", ex.Message, ex.Source), LogType.Error);
                _saleCancelando = false;
                ID_VERSION_PARA_DESCARGA = -1;
                VERSION_DETECTADA_STR = "";
            }
        }

        /// <summary>
        /// Runs on the UI thread. A flagged registration shows an error, deletes it and closes;
        /// FormClosing then sees _saleCancelando. The download button follows the version
        /// comparison either way.
        /// </summary>
        private void backNuevasVersiones_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                if (_saleCancelando)
                {
                    datos.MensajeError("Hay problemas con la clave de registro\r\nPongase en contacto con el soporte técnico de alleTia");
                    try
                    {
                        log.writeLine("Hay problemas con la clave de registro. Pongase en contacto con el soporte técnico de alleTia", LogType.Error);
                        activador.BorrarRegistro();
                    }
                    catch
                    {

                    }
                    this.Close();
                }
                
                if (ID_VERSION_PARA_DESCARGA > ID_VERSION_COMPILADA)
                {
                    this.botDescargar.Visibility = BarItemVisibility.Always;
                }
                else
                {
                    this.botDescargar.Visibility = BarItemVisibility.Never;
                }

            }
            catch
            {

            }
        }

        /// <summary>
        /// Opens the download form without blocking, so the music keeps playing; esUpdate is always
        /// false here.
        /// </summary>
        private void botDescargar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            try
            {
                string email = "";
                bool esUpdate = true;
                email = activador.getMail();
                esUpdate = false;

                formularioDescarga = new FormDescarga(VERSION_DETECTADA_STR, email, esUpdate, _pathGratis, _pathComercial);
                formularioDescarga.FormClosing += new FormClosingEventHandler(formularioDescarga_FormClosing);
                formularioDescarga.Show();
            }
            catch
            {
            }
            
        }


        /// <summary>
        /// Keeps the version the form reports, so the button stays hidden until a newer one is
        /// announced.
        /// </summary>
        private void formularioDescarga_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            if (formularioDescarga != null)
            {

                ID_VERSION_PARA_DESCARGA = (int)formularioDescarga.versionDescargada;
                e.Cancel = false;
                
            }
        }

        /// <summary>
        /// Every 20 s, enabled from the designer, it polls listeners on a worker unless one is
        /// still running.
        /// </summary>
        private void timerOyentes_Tick(object sender, EventArgs e)
        {
            if (!backOyentes.IsBusy)
            {
                backOyentes.RunWorkerAsync();    
            }
        }

        /// <summary>
        /// Queries listeners only while streaming is connected; the value is stored in
        /// StreamingClass.
        /// </summary>
        private void backOyentes_DoWork(object sender, DoWorkEventArgs e)
        {
            if (StreamingClass.IsConectado())
            {
                StreamingClass.OyentesActuales = StreamingClass.getOyentes();    
            }
            
        }

        /// <summary>
        /// Watches the music folder and its subfolders for renamed, deleted and created files; no
        /// watcher is made when the folder is unset or missing.
        /// </summary>
        private void initObservadorMusica()
        {
            string folderTest = alleTia.Properties.Settings.Default.folderMusica;
            if (folderTest == null || folderTest == string.Empty || !Directory.Exists(folderTest)) { return; }
            observador = new FileSystemWatcher(folderTest);
            observador.EnableRaisingEvents = true;
            observador.Renamed += new RenamedEventHandler(onCambiosMusica);
            observador.Deleted += new FileSystemEventHandler(onCambiosMusica);
            observador.Created += new FileSystemEventHandler(onCambiosMusica);
            observador.IncludeSubdirectories = true;
        }

        /// <summary>
        /// Watcher events arrive on pool threads and are marshalled. Each change resets a 30 s
        /// countdown, so a burst of copies causes a single reload 30 s after the last change.
        /// Nothing happens while releerMusicaAuto is off.
        /// </summary>
        private void onCambiosMusica(object sender, FileSystemEventArgs e)
        {
            if (!alleTia.Properties.Settings.Default.releerMusicaAuto)
            {
                return;
            }
            MethodInvoker delegado = delegate()
            {
                timerCambiosEnMusica.Stop();
                timerCambiosEnMusica.Interval = 1000;
                timerCambiosEnMusica.Start();
                timerCambiosTick = 30;
                statusCambios.Caption = String.Format("cambios en la música detectados... {0}",timerCambiosTick);
            };

            if (InvokeRequired)
            {
                BeginInvoke(delegado);
            }
            else
            {
                delegado();
            }


        }

        /// <summary>
        /// Counts down once a second in the status bar; at zero it reloads the tree only if it was
        /// built, always reloads the search, and stops.
        /// </summary>
        private void timerCambiosEnMusica_Tick(object sender, EventArgs e)
        {
            
            timerCambiosTick--;
            if (timerCambiosTick > 0)
            {
                statusCambios.Caption = String.Format("cambios en la música detectados... {0}", timerCambiosTick);
            }
            else
            {
                log.writeLine("Se detectaron cambios en la carpeta de música", LogType.Info);
                statusCambios.Caption = "";
                if (arbol1.Cargado)
                {
                    arbol1.Reload();    
                }
                musicSearch1.reload();
                timerCambiosEnMusica.Stop();    
            }
        }


        /// <summary>
        /// Opens the saved satellite connection at startup. With no connection string, or none of
        /// its names still existing, the auto-run settings are cleared and saved so the next start
        /// does not retry.
        /// </summary>
        private void loadSateliteAutoRun()
        {
            if (Properties.Settings.Default.SateliteAutoRun)
            {
                if (string.IsNullOrWhiteSpace(Properties.Settings.Default.SateliteAutoConn))
                {
                    Properties.Settings.Default.SateliteAutoRun = false;
                    Properties.Settings.Default.SateliteAutoPlay = false;
                    Properties.Settings.Default.Save();
                    datos.SateliteAutoPlayLoading = false;
                    return;
                }

                List<TipoConexion> conex = getConexion(alleTia.Properties.Settings.Default.SateliteAutoConn);
                if (conex != null)
                {
                    AbrirSatelite(conex, alleTia.Properties.Settings.Default.SateliteAutoPlay);
                }
                else
                {
                    Properties.Settings.Default.SateliteAutoConn = "";
                    Properties.Settings.Default.SateliteAutoRun = false;
                    Properties.Settings.Default.SateliteAutoPlay = false;
                    Properties.Settings.Default.Save();
                    datos.SateliteAutoPlayLoading = false;
                }

            }
        }

       

        /// <summary>
        /// If a satellite exists and is not playing, its connection is ended first; if it is
        /// playing, the request is refused and logged. Unknown connection names are logged as well.
        /// </summary>
        private void doEventoEstablecerConexionSatelite(string conexion)
        {
            if (sat1 != null)
            {
                
                if (!datos.SatelitePlay)
                {
                    sat1.FinalizarConexion();
                }
                else
                {
                    log.writeLine(String.Format("Evento SateliteAbrir ''{0}'' no se pudo ejecutar, el satelite esta en reproducción.", conexion), LogType.Error);
                    return;
                }
                
            }

            List<TipoConexion> single_item = getConexion(conexion);

            if (single_item == null)
            {
                log.writeLine(String.Format("Evento SateliteAbrir no se pudo ejecutar, la conexión ''{0}'' no existe.", conexion), LogType.Error);
                return;
            }
            log.writeLine("Evento SateliteAbrir : " + conexion, LogType.Satelite);
            AbrirSatelite(single_item);


        }

        /// <summary>
        /// Uses only the first connection found. It switches an open satellite or opens a new one
        /// with autoplay, then starts satellite playback.
        /// </summary>
        private void doEventoCambiarConexionSatelite(string conexion)
        {
            
            List<TipoConexion> single_item = getConexion(conexion);

            if (single_item == null)
            {
                log.writeLine(String.Format("Evento SateliteAbriryPlay no se pudo ejecutar, la conexión ''{0}'' no existe.", conexion), LogType.Error);
                return;
            }

            if (sat1 != null)
            {
                sat1.CambiarConexion(single_item[0], true);
                comienzaSatelite();
                
            }
            else
            {
                AbrirSatelite(single_item[0], true);
                comienzaSatelite();
            }

        }
        

        /// <summary>
        /// Modal picker; a null Seleccion means the user chose nothing.
        /// </summary>
        private void botSatelite_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            alleTia.controles.FormSatelite f = new alleTia.controles.FormSatelite();
            f.CueEvent += new EventHandler<CueEventArgs>(OnCue);
            
            f.ShowDialog();
            if (f.Seleccion != null)
            {
                if (sat1 != null)
                {
                    sat1.CambiarConexion(f.Seleccion,f.HacerPlay);
                }
                else
                {
                    AbrirSatelite(f.Seleccion,f.HacerPlay);
                }
            }
        }

        /// <summary>
        /// Wraps one connection in a list. Apart from that, both overloads set the control up the
        /// same way, starting at index 0 and docking it right in panelAire beside the player.
        /// </summary>
        private void AbrirSatelite(alleTia.clases.TipoConexion conn, bool autoPlay = false)
        {
            List<alleTia.clases.TipoConexion> myConns = new List<alleTia.clases.TipoConexion>();
            myConns.Add(conn);

            sat1 = new alleTia.controles.Satelite();
            sat1.Conn = myConns;

            sat1.IndexConn = 0;
            sat1.AutoPlay = autoPlay;
            sat1.Dock = System.Windows.Forms.DockStyle.Right;
            sat1.NecesitoReconexion += new EventHandler<alleTia.controles.CortarSateliteEventArgs>(sat1_NecesitoReconexion);
            sat1.NecesitoCortarSatelite += new EventHandler<controles.CortarSateliteEventArgs>(sat1_NecesitoCortarSatelite);
            sat1.FinConexion += new EventHandler<EventArgs>(sat1_FinConexion);
            sat1.CambioTituloSatelite += new EventHandler<alleTia.controles.CambioTituloEventArgs>(sat1_CambioTituloSatelite);
            this.panelAire.Controls.Add(sat1);
            sat1.loadConexionAsync();
        }

        private void AbrirSatelite(List<alleTia.clases.TipoConexion> conn, bool autoPlay = false)
        {
            sat1 = new alleTia.controles.Satelite();
            sat1.Conn = conn;

            sat1.IndexConn = 0;
            sat1.AutoPlay = autoPlay;
            sat1.Dock = System.Windows.Forms.DockStyle.Right;
            sat1.NecesitoReconexion += new EventHandler<alleTia.controles.CortarSateliteEventArgs>(sat1_NecesitoReconexion);
            sat1.NecesitoCortarSatelite += new EventHandler<controles.CortarSateliteEventArgs>(sat1_NecesitoCortarSatelite);
            sat1.FinConexion += new EventHandler<EventArgs>(sat1_FinConexion);
            sat1.CambioTituloSatelite += new EventHandler<alleTia.controles.CambioTituloEventArgs>(sat1_CambioTituloSatelite);
            this.panelAire.Controls.Add(sat1);
            sat1.loadConexionAsync();
        }

        /// <summary>
        /// Splits the names on ';' and keeps each one that matches a saved connection, in the order
        /// given, skipping unknown names: "a;zz;b" with a and b saved gives [a, b]. It returns null
        /// when nothing matches.
        /// </summary>
        private List<TipoConexion> getConexion(string conexionNombre)
        {
            List<string> cadena = conexionNombre.Split(new char[] { ';' }).ToList();
            List<alleTia.clases.TipoConexion> conex = new List<alleTia.clases.TipoConexion>();
            alleTia.clases.TipoConexiones myConns = new clases.TipoConexiones();
            myConns.Load();
            foreach (string satMem in cadena)
            {
                foreach (alleTia.clases.TipoConexion miSat in myConns.Items)
                {
                    if (miSat.NombreInterno == satMem)
                    {
                        conex.Add(miSat);
                        break;
                    }
                }
            }
            if (conex.Count > 0)
            {
                return conex;
            }
            else
            {
                return null;
            }
        }

        private void doEventoCerrarSatelite()
        {
            if (sat1 != null)
            {
                log.writeLine("Evento SateliteCerrar", LogType.Satelite);
                sat1.FinalizarConexion();
            }
        }

        /// <summary>
        /// Starts satellite playback only when connected and not already playing.
        /// </summary>
        private void doEventoPlaySatelite()
        {
            if (sat1 != null)
            {
                if (sat1.IsConectado && !sat1.playOn)
                {
                    log.writeLine("Evento SatelitePlay", LogType.Satelite);
                    comienzaSatelite();
                }
            }
        }

        /// <summary>
        /// Cuts the satellite only while it plays, then hands the player back to the lists.
        /// </summary>
        private void doEventoPauseSatelite()
        {
            if (sat1 != null)
            {
                if (sat1.playOn)
                {
                    log.writeLine("Evento SatelitePause", LogType.Satelite);
                    cortarSatelite();    
                }
            }
        }

        /// <summary>
        /// The Puedo* checks read only sat1 and its playOn flag; opening is allowed only when no
        /// satellite exists.
        /// </summary>
        private bool PuedoConectarSatelite()
        {
            if (sat1 == null)
            {
                return true;
            }
            else
            {
                return false;
            }
            
        }

        private bool PuedoPausarSatelite()
        {
            if (sat1 != null)
            {
                if (sat1.playOn)
                {
                    return true;
                }
            }
            return false;
        }

        private bool PuedoPlaySatelite()
        {
            if (sat1 != null)
            {
                if (!sat1.playOn)
                {
                    return true;
                }
            }
            return false;
        }

        private bool PuedoCerrarSatelite()
        {
            if (sat1 != null)
            {
                return true;
            }
            return false;
        }

        private void onConectarSatelite(object sender, alleTia.controles.SateliteEventArgs e)
        {
            if (PuedoConectarSatelite())
            {
                doEventoEstablecerConexionSatelite(e.Conexion);
            }
            else
            {
                log.writeLine("Evento SateliteAbrir no se pudo ejecutar", LogType.Error);
            }
        }
        
        private void onCambiarConexionSatelite(object sender, alleTia.controles.SateliteEventArgs e)
        {
            doEventoCambiarConexionSatelite(e.Conexion);
        }

        private void onPlaySatelite(object sender, EventArgs e)
        {
            if (PuedoPlaySatelite())
            {
                doEventoPlaySatelite();
            }
            else
            {
                log.writeLine("Evento SatelitePlay no se pudo ejecutar", LogType.Error);
            }
        }

        private void onPauseSatelite(object sender, EventArgs e)
        {
            if (PuedoPausarSatelite())
            {
                doEventoPauseSatelite();
            }
            else
            {
                log.writeLine("Evento SatelitePause no se pudo ejecutar", LogType.Error);
            }
        }

        private void onCerrarSatelite(object sender, EventArgs e)
        {
            if (PuedoCerrarSatelite())
            {
                doEventoCerrarSatelite();
            }
            else
            {
                log.writeLine("Evento SateliteCerrar no se pudo ejecutar", LogType.Error);
            }
        }
        //esto se invoca aquí para tratar de congelar el programa mientras arranca el satelite
        private void comienzaSatelite()
        {
            // Stops local playback, marks the satellite as playing, starts its audio and starts
            // timerSatelite so events and tandas keep being queued. It is queued onto the UI
            // thread when needed.
            MethodInvoker delegado = delegate()
            {
                if (sat1 != null)
                {
                    aire1.stopAhoraPorSatelite();
                    datos.actualEsLocucion = false;
                    datos.SatelitePlay = true;
                    datos.SateliteEsperando = false;
                    sat1.ConectarSateliteInmediato();
                    timerSatelite.Start();
                    
                }
                else
                {
                    log.writeLine("se intento comenzar satelite antes de iniciar", LogType.Error);
                }
            };

            if (InvokeRequired)
            {
                BeginInvoke(delegado);
            }
            else
            {
                delegado();
            }
            
        }

        /// <summary>
        /// Pausing alone would leave the player with nothing queued, so the next item from the
        /// playing list is set.
        /// </summary>
        private void cortarSatelite()
        {
            pausarSatelite();
            setSiguienteAire1();
        }

        private void onPausarSatelite(object sender, EventArgs e)
        {
            pausarSatelite();
        }

        /// <summary>
        /// The timer is stopped before the satellite audio is cut, so no tick queues items in
        /// between.
        /// </summary>
        private void pausarSatelite()
        {
            timerSatelite.Stop();
            datos.SatelitePlay = false;
            if (sat1 != null)
            {
                sat1.CortarSateliteInmediato();
            }
        }

        /// <summary>
        /// Sends the satellite title to streaming: types 0 and 1 send the title, 2 the station and
        /// 3 "title (station)". Other types send nothing.
        /// </summary>
        void sat1_CambioTituloSatelite(object sender, alleTia.controles.CambioTituloEventArgs e)
        {
            switch (e.Tipo)
            {
                case 0:
                case 1:
                    alleTia.clases.StreamingClass.EnviarTituloDeCancion(e.Title, SubTipo.Musica, true);
                    break;
                case 2:
                    alleTia.clases.StreamingClass.EnviarTituloDeCancion(e.Station, SubTipo.Musica, true);
                    break;
                case 3:
                    alleTia.clases.StreamingClass.EnviarTituloDeCancion(e.Title + " (" + e.Station + ")", SubTipo.Musica, true);
                    break;
            }
        }

        /// <summary>
        /// Tears the satellite down: it stops the timer and audio, gives the player its next item,
        /// removes and closes the control, and clears the satellite flags in datos.
        /// </summary>
        private void sat1_FinConexion(object sender, EventArgs e)
        {
            timerSatelite.Stop();
            datos.SatelitePlay = false;
            sat1.CortarSateliteInmediato();
            
            setSiguienteAire1();

            this.panelAire.Controls.Remove(sat1);
            sat1.closeConexion();
            sat1 = null;
            datos.SateliteEsperando = false;
            datos.SateliteAutoPlayLoading = false;
            datos.SateliteAbierto = false;
           
        }

        private void sat1_NecesitoCortarSatelite(object sender, alleTia.controles.CortarSateliteEventArgs e)
        {
            
            cortarSatelite();
        }

        /// <summary>
        /// Decides whether the satellite may resume: TipoEspera 1 only when no locution is on air,
        /// 3 only when the player is not playing from the events list, and 0 always. Anything else
        /// marks it as waiting.
        /// </summary>
        private void sat1_NecesitoReconexion(object sender, alleTia.controles.CortarSateliteEventArgs e)
        {
            if (e.TipoEspera == 1 && datos.actualEsLocucion == false)
            {
                
                comienzaSatelite();
            }
            else if (e.TipoEspera == 3 && aire1.DesdeListaDeEventos == false)
            {
                comienzaSatelite();
            }
            else if (e.TipoEspera == 0)
            {
                comienzaSatelite();
            }
            else
            {
                datos.SateliteEsperando = true;
            }    
        }

        /// <summary>
        /// When the player reports it is free, a waiting satellite resumes for types 1 and 2, and
        /// for type 3 only while list1 plays.
        /// </summary>
        private void onSateliteEsperando(object sender, EventArgs e)
        {
            int tipo = sat1.GetTipoEspera();
            switch (tipo)
            {
                case 0:
                    return;
                case 1:
                case 2:
                    comienzaSatelite();
                    break;
                case 3:
                    if (list1.PlayList)
                    {
                        comienzaSatelite();
                    }
                    break;
                default:
                    return;
            }
            
        }

        /// <summary>
        /// Ticks each second during satellite play and returns without work until the panels exist.
        /// Each tick pushes the end of the current song a minute ahead and queues imminent events;
        /// on every 46th tick (counter above 45) it also checks for a format change.
        /// </summary>
        private void timerSatelite_Tick(object sender, EventArgs e)
        {
            if (programacion1 == null || ucEventos1 == null || ucTandas1 == null)
            {
                return;
            }
            else
            {
                //eventos y tandas
                timerSatelite.Stop();
                datos.finalCancionActual = datos.Now.AddMinutes(1);
                _ticksSatelite++;

                if (_ticksSatelite > 45)
                {
                    _ticksSatelite = 0;
                    if (alleTia.Properties.Settings.Default.AutoMusica)
                    {
                        string nombreActual = datos.formatoActualNombre;
                        string formatoActual = programacion1.getFormatoActual(true);
                        if (datos.formatoActualNombre != null && nombreActual != formatoActual)
                        {
                            alleTia.Properties.Settings.Default.FormatoActual = formatoActual;
                            log.writeLine("Programando: " + formatoActual, LogType.Info);
                            list1.initProgramador();
                            list1.Clear();
                        }
                    }
                }

                agregarEventosTandasInminentes();

                timerSatelite.Start();
            }    
        }

        /// <summary>
        /// Opens the play-count reset form without blocking.
        /// </summary>
        private void barButtonItem1_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            alleTia.controles.FormBorrarCuentaReproducciones f = new alleTia.controles.FormBorrarCuentaReproducciones();
            f.Show();
        }

        /// <summary>
        /// The red list is reset only after confirmation.
        /// </summary>
        private void botListaRojaReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (datos.Pregunta("Esta seguro que desea pasar a verde todas las canciones que figuran como rojas?") == DialogResult.Yes)
            {
                rojos.Reiniciar(); 
            }
        }

        private void botAntirepeatReset_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (datos.Pregunta("Esta seguro que desea resetar el sistema de Antirepeat?") == DialogResult.Yes)
            {
                alleTia.clases.Antirepeat.Reiniciar(); 
            }
        }

        /// <summary>
        /// Applies only the processors that are enabled, first clamping out-of-range presets:
        /// stereo outside 0..4 becomes 0, damp outside 0..2 becomes 0, and compressor outside 0..6
        /// becomes 3, so a saved 9 gives 3. The clamped values are not saved here.
        /// </summary>
        private static void initProcesadores()
        {

            alleTia.clases.ProcesadoresClass.InitProcesadores();

            if (Properties.Settings.Default.proStereoON)
            {
                if (Properties.Settings.Default.proStereoIndex < 0 || Properties.Settings.Default.proStereoIndex > 4)
                {
                    Properties.Settings.Default.proStereoIndex = 0;
                }
                alleTia.clases.ProcesadoresClass.UpdateStereoEnhanced(Properties.Settings.Default.proStereoON, Properties.Settings.Default.proStereoIndex);
            }

            if (Properties.Settings.Default.proDampON)
            {
                if (Properties.Settings.Default.proDampIndex < 0 || Properties.Settings.Default.proDampIndex > 2)
                {
                    Properties.Settings.Default.proDampIndex = 0;
                }
                alleTia.clases.ProcesadoresClass.UpdateDamp(Properties.Settings.Default.proDampON, Properties.Settings.Default.proDampIndex);
                
            }

            if (Properties.Settings.Default.proComprON)
            {
                if (Properties.Settings.Default.proComprIndex < 0 || Properties.Settings.Default.proComprIndex > 6)
                {
                    Properties.Settings.Default.proComprIndex = 3;//normal;
                }
                alleTia.clases.ProcesadoresClass.UpdateCompresor(Properties.Settings.Default.proComprON, Properties.Settings.Default.proComprIndex);

            }


        }
    }



}
