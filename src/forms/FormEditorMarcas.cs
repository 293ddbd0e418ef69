/*
 * Edits the cue marks of one audio file: start, intro, outro and final (next-track) points. A Song
 * is opened on the secondary output device, marks are read from the file's ID3 tag through
 * id3Tags, and each mark is held both as a byte position for seeking and drawing and as seconds
 * for saving. Marks are drawn over the waveform, a 50 ms timer draws the playback line, and saving
 * writes the seconds back to the tag. Names with a '~' suffix can have their marks moved into the
 * tag, after which the file is renamed and Renombrar is raised.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Un4seen.Bass;
using Un4seen.BassWasapi;
using Un4seen.Bass.AddOn.Cd;
using Un4seen.Bass.AddOn.Fx;
using Un4seen.Bass.Misc;

using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid;
using DevExpress.Skins;
using alleTia.clases;
using DevExpress.XtraEditors;


namespace alleTia.forms
{
    public partial class FormEditorMarcas : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Raised by quitarViñeta with the old and new path after the file is copied to its name
        /// without the '~' suffix, and raised again with the paths swapped if the old file cannot
        /// be deleted.
        /// </summary>
        public event EventHandler<RenameEventArgs> Renombrar;
        id3Tags infoTag;
        string onair;
        Song _actual;
        /// <summary>
        /// Last byte position read by timer1_Tick. The Play/Pause button, adelantar and rebobinar
        /// start from it, so it can trail the real position by up to one tick.
        /// </summary>
        long _posActual;
        /// <summary>
        /// BASS device index taken from the device2 setting; it is made current before every Song
        /// is created, because BASS_SetDevice selects the device for the calling thread.
        /// </summary>
        int deviceCue;
        /// <summary>
        /// Seconds twins of the byte marks below, with -1 meaning unset; these are the values
        /// guardarTAGS writes to the tag.
        /// </summary>
        double inicioSegundos;
        double pisadorSegundos;
        double introSegundos;
        double finalSegundos;
        /// <summary>
        /// Seconds from the final mark to the end of the track; this is the number used in the '~'
        /// file-name suffix.
        /// </summary>
        double remanenteSegundos;
        /// <summary>
        /// Byte positions in the stream, -1 meaning no mark. They drive the waveform markers and
        /// which Play/Pausar mark buttons are enabled.
        /// </summary>
        long marcaFinal;
        long marcaInicio;
        long marcaIntro;
        long marcaOutro;
        /// <summary>
        /// Cue points Song computed on its own, kept so DibujaFondo can show them as "auto" markers
        /// when no manual start or final mark exists.
        /// </summary>
        long NextTrackAutomatico;
        long StartTrackAutomatico;
        /// <summary>
        /// Set by every mark or erase action; cleared by leerTAG and by botGuardarClose. It enables
        /// botGuardar and triggers the save prompt on closing or opening another file.
        /// </summary>
        bool sinGuardar;
        public string Cancion { get; set; }
        /// <summary>
        /// Setting OnAir to the same path string as Cancion closes the editor, so a file that goes
        /// on air is not edited at the same time.
        /// </summary>
        public string OnAir
        {
            get { return onair; }
            set
            {
                onair = value;
                if (OnAir == Cancion) { this.Close(); }
            }
        }
        public FormEditorMarcas()
        {
            InitializeComponent();
            KeyPreview = true;            
            StartPosition = FormStartPosition.CenterScreen;
            deviceCue = Properties.Settings.Default.device2;
            // BASS is initialised at 44100 Hz on the secondary device; the volume trackbar starts
            // at 70, which adjVolumen turns into 0.7.
            Bass.BASS_Init(deviceCue, 44100, BASSInit.BASS_DEVICE_DEFAULT, IntPtr.Zero);
            Bass.BASS_SetDevice(deviceCue);
            vol.EditValue = (int)70;
        }

        private void FormEditorMarcas_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Runs the load only after the form is shown. If both output settings point to the same
        /// device the user is warned, and on a refusal Close is called and the flag skips the rest.
        /// </summary>
        private void FormEditorMarcas_Shown(object sender, EventArgs e)
        {
            bool cancelaSalida = false;
            if (Properties.Settings.Default.device1 == Properties.Settings.Default.device2)
            {
                if (datos.Pregunta("Advertencia!\r\nLa Salida Principal y la Secundaria son la misma.\r\nSi abre este editor se va a escuchar al aire este audio.\r\nUd. deberia tener 2 placas de audio y configurar la Salida Secundaria  en una segunda placa.\r\nAbre de todos modos?") != DialogResult.Yes)
                {
                    cancelaSalida = true;
                    this.Close();
                }
            }  
            if (!cancelaSalida)
            {
                // Lets pending window messages run so the form paints before the file is opened.
                Application.DoEvents();
                if (Cancion != null)
                {
                    // Marks are reset first because leerViñetas sets only the start and final
                    // marks.
                    marcaInicio = -1; marcaFinal = -1; marcaIntro = -1; marcaOutro = -1;
                    checkVinetas();
                    setActual();                  
                }
                habilitaBotonera();
            }
        }

        private void FormEditorMarcas_Resize(object sender, EventArgs e)
        {
            DibujaFondo();
        }

        /// <summary>
        /// Offers to save pending changes, then stops and disposes the current song. GuardarEnDisco
        /// here uses its default recargar, so it reopens the file before the song is disposed
        /// below.
        /// </summary>
        private void FormEditorMarcas_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (sinGuardar)
            {
                if (datos.Pregunta("Guarda los cambios?") == DialogResult.Yes)
                { GuardarEnDisco(); }
            }
            if (_actual != null)
            {
                _actual.StopPlayback();
                _actual.Dispose();
            }
        }

        /// <summary>
        /// Shows the file dialog; only after OK is the current song released. If there are changes
        /// and the user agrees, GuardarEnDisco(false) releases it; otherwise, including a refusal,
        /// it is stopped and disposed directly.
        /// </summary>
        private void botAbrir_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            openFileDialog1.FileName = "";
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.AddExtension = true;
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.Filter = AudioExtensions.audioSeleccionReducida;
            openFileDialog1.Multiselect = false;
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                if (sinGuardar && datos.Pregunta("Guarda los cambios?") == DialogResult.Yes)
                { GuardarEnDisco(false); }
                else if (_actual != null)
                { _actual.StopPlayback(); _actual.Dispose(); }
                // Cleared so setActual does not dispose a song that was already disposed above.
                _actual = null;
                Cancion = openFileDialog1.FileName;
                checkVinetas();
                setActual();
            }
        }

        /// <summary>
        /// Acts only when the name without extension contains '~' and the user agrees. A temporary
        /// Song supplies the stream that leerViñetas needs for seconds-to-bytes conversion; it is
        /// disposed before the tag is written to the still-suffixed file, and the file is renamed
        /// afterwards.
        /// </summary>
        private void checkVinetas()
        {
            if (System.IO.Path.GetFileNameWithoutExtension(Cancion).Contains("~"))
            {
                if (datos.Pregunta("Este archivo contiene viñetas (''~''), quiere guardar esta información en el IDv3 Tag del audio?") == DialogResult.Yes)
                {
                    Bass.BASS_SetDevice(deviceCue);
                    _actual = new Song(Cancion, deviceCue);
                    leerViñetas();
                    _actual.StopPlayback();
                    _actual.Dispose();
                    guardarTAGS();
                    quitarViñeta();
                }
            }
        }

        private void botGuardarClose_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GuardarEnDisco(false);
            sinGuardar = false;
            this.Close();
        }

        private void botGuardar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            GuardarEnDisco();
        }
        private void botAyuda_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {

        }
        
        #region Defino variables internas
        /// <summary>
        /// Order matters: the old song is disposed, marks reset, a new Song created, and leerTAG
        /// run while the stream exists for the conversions. After play starts, Song's cue points
        /// are saved as the "auto" values and then widened to 0 and the full duration, so playback
        /// covers the whole file.
        /// </summary>
        private void setActual()
        {
            if (_actual != null)
            {
                _actual.Dispose();
            }
            initVariables();
            Bass.BASS_SetDevice(deviceCue);
            _actual = new Song(Cancion, deviceCue);
            leerTAG();
            this.Text = "Editor de Marcas: " + System.IO.Path.GetFileName(Cancion);
            Bass.BASS_SetDevice(deviceCue);
            adjVolumen();
            _actual.Play();
            _actual.SetTrackCuePoints();
            StartTrackAutomatico = _actual.StartTrackPos;
            _actual.StartTrackPos = 0;
            NextTrackAutomatico = _actual.NextTrackPos;
            _actual.NextTrackPos = _actual.TrackDuration;
            DibujaFondo();
            timer1.Start();
            habilitaBotonera();
        }
        private void initVariables()
        {
            marcaInicio = -1; marcaIntro = -1; marcaOutro = -1; marcaFinal = -1;
            inicioSegundos = -1; pisadorSegundos = -1; introSegundos = -1; finalSegundos = -1;remanenteSegundos = -1;
        }

        #endregion

        #region Botonera Play

        /// <summary>
        /// Also serves as state: ImageIndex 6 with "Pause" means playing and 5 with "Play " means
        /// stopped, which botPlayPausar_ItemClick reads back. The Borrar buttons are not toggled
        /// here.
        /// </summary>
        private void habilitaBotonera()
        {
            bool valor = (_actual != null);
            botRew.Enabled = valor;
            botFfw.Enabled = valor;
            botPlayPausar.Enabled = valor;
            
            if (_actual != null && _actual.IsPlaying())
            {
                botPlayPausar.ImageIndex = 6;
                botPlayPausar.Caption = "Pause";
            }
            else
            {
                botPlayPausar.ImageIndex = 5;
                botPlayPausar.Caption = "Play ";
            }
            botMarcarInicio.Enabled = valor;
            botEstablecerIntro.Enabled = valor;
            botEstablecerOutro.Enabled = valor;
            botEstablecerFinal.Enabled = valor;
            botPlayInicio.Enabled = (marcaInicio != -1);
            botDetenerInicio.Enabled = (marcaInicio != -1);
            botPlayIntro.Enabled = (marcaIntro != -1);
            botDetenerIntro.Enabled = (marcaIntro != -1);
            botPlayPisador.Enabled = (marcaOutro != -1);
            botDetenerPisador.Enabled = (marcaOutro != -1);
            botPlayFinal.Enabled = (marcaFinal != -1);
            botDetenerFinal.Enabled = (marcaFinal != -1);
            botGuardar.Enabled = sinGuardar;
        }

        private void adjVolumen()
        {
            if (_actual != null)
            {
                // The trackbar runs 0 to 100, so the value is scaled to BASS's 0.0 to 1.0 range;
                // for example 70 becomes 0.7.
                float vol1 = (float)(Convert.ToInt16(vol.EditValue) / 100.0);
                Bass.BASS_ChannelSetAttribute(_actual.stream, BASSAttribute.BASS_ATTRIB_VOL, vol1);
            }
        }

        private void vol_EditValueChanged(object sender, EventArgs e)
        {
            if (_actual != null) { adjVolumen(); }
        }

        /// <summary>
        /// Tag values are in seconds, with -1 meaning absent; each present one is converted to a
        /// byte position on the current stream.
        /// </summary>
        private void leerTAG()
        {
            if (_actual != null)
            {
                infoTag = new id3Tags(Cancion);
                infoTag.readInformacion();

                if (infoTag.Start != -1)
                { marcaInicio = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, infoTag.Start); }
                else
                { marcaInicio = -1; }
                if (infoTag.Intro != -1)
                { marcaIntro = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, infoTag.Intro); }
                else
                { marcaIntro = -1; }
                if (infoTag.Outro != -1)
                { marcaOutro = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, infoTag.Outro); }
                else
                { marcaOutro = -1; }
                if (infoTag.NextTrack != -1)
                { marcaFinal = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, infoTag.NextTrack); }
                else
                { marcaFinal = -1; }

                inicioSegundos = infoTag.Start;
                introSegundos = infoTag.Intro;
                pisadorSegundos = infoTag.Outro;
                finalSegundos = infoTag.NextTrack;
                // Remaining time is the track length minus the next-track point, rounded to two
                // decimals; for example 215.37 s total and 210.12 s gives 5.25.
                if (infoTag.NextTrack != -1)
                {
                    double total = Bass.BASS_ChannelBytes2Seconds(_actual.stream, _actual.TrackDuration);
                    remanenteSegundos = (double)Math.Round(total - infoTag.NextTrack, 2);
                }
                else
                { remanenteSegundos = -1; }

                sinGuardar = false;
            }
        }

        /// <summary>
        /// Parses the text after the last '~' of the file name as "final;inicio", where final is
        /// seconds remaining at the end. For "tema~5.25;1.50" on a 200 s track, the start is 1.50
        /// s, remanenteSegundos is 5.25 and finalSegundos is 194.75. Intro and outro are cleared. A
        /// failure part way leaves the marks already set.
        /// </summary>
        private void leerViñetas()
        {
            string sinviñeta = System.IO.Path.GetFileNameWithoutExtension(Cancion);
            if (sinviñeta.Contains("~")) 
            {
                sinviñeta = sinviñeta.Substring(0,sinviñeta.IndexOf("~"));
            }
            string extension = System.IO.Path.GetExtension(Cancion);

            if (Cancion.Contains("~"))
            {
                try
                {
                    string[] viñetas = System.IO.Path.GetFileNameWithoutExtension(Cancion).Split('~');
                    string vineta = viñetas[viñetas.Length - 1];
                    double inicio = getInicioDesdeNombre(vineta);
                    double final = getFinalDesdeNombre(vineta);

                    pisadorSegundos = -1; introSegundos = -1;

                    if (inicio != -1)
                    {
                        long ini = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, inicio);
                        inicioSegundos = inicio;
                        marcaInicio = ini;
                    }
                    else
                    {
                        marcaInicio = -1;
                        inicioSegundos = -1;
                    }
                    if (final != -1)
                    {
                        remanenteSegundos = final;
                        double total =  Bass.BASS_ChannelBytes2Seconds(_actual.stream, _actual.TrackDuration);
                        finalSegundos = total - remanenteSegundos;
                        long fin = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, finalSegundos);
                        marcaFinal = fin;
                    }
                    else
                    {
                        marcaFinal = -1;
                        finalSegundos = -1;
                        remanenteSegundos = -1;
                    }
                }
                catch
                { }
            }
        }

        private double getInicioDesdeNombre(string vineta)
        {
            string[] fecha = vineta.Split(';');
            if (fecha.Length != 2)
            {
                return -1;
            }
            else
            {
                try
                {
                    double res = Convert.ToDouble(fecha[1]);
                    return res;
                }
                catch
                {
                    return -1;
                }
            }
        }

        /// <summary>
        /// With no ';' the whole text is parsed, otherwise the first field: "5.25" and "5.25;1.50"
        /// both give 5.25. A parse failure gives -1.
        /// </summary>
        private double getFinalDesdeNombre(string vineta)
        {
            string[] fecha = vineta.Split(';');
            if (fecha.Length<2)
            {
                try
                {
                    double res = Convert.ToDouble(vineta); return res;
                }
                catch
                { return -1; }
            }
            else 
            {
                try
                {
                    double res = Convert.ToDouble(fecha[0]); return res;
                }
                catch
                { return -1; }
            }           
        }

        /// <summary>
        /// The new name is the part before the first '~'. File.Copy does not overwrite, so if that
        /// name already exists nothing changes. Cancion and listeners are switched to the copy
        /// before the old file is deleted; if that delete fails, the copy is deleted instead and
        /// Cancion and listeners are switched back to the old file.
        /// </summary>
        private void quitarViñeta()
        {
            string sinviñeta = System.IO.Path.GetFileNameWithoutExtension(Cancion);
            if (sinviñeta.Contains("~"))
            {
                sinviñeta = sinviñeta.Substring(0, sinviñeta.IndexOf("~"));
            }
            else
            { return; }
            string extension = System.IO.Path.GetExtension(Cancion);
            // The new name stays in the same folder and keeps the extension; for example
            // "tema~5.25;1.50.mp3" becomes "tema.mp3".
            string nombre = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Cancion), sinviñeta + extension);
            try
            {
                System.IO.File.Copy(Cancion, nombre);
                string al = Cancion;
                Cancion = nombre;
                RenameEventArgs args = new RenameEventArgs(al, nombre);
                if (Renombrar != null) { Renombrar(this, args); }
                try
                {
                    System.IO.File.Delete(al);
                }
                catch
                {
                    System.IO.File.Delete(nombre);
                    Cancion = al;
                    if (Renombrar != null) { Renombrar(this, new RenameEventArgs(nombre, al)); }
                }
            }
            catch
            { }
            
        }

        /// <summary>
        /// Builds a suffix in the format leerViñetas parses, using culture "n2" formatting. Start
        /// 1.5 and remaining 5.25 give "~5.25;1.50", remaining only gives "~5.25", and start only
        /// gives "~-1.00;1.50", whose -1 is read back as no final mark. No marks give an empty
        /// string.
        /// </summary>
        private string getVinetaActual()
        {
            string inicio;
            if (marcaInicio ==-1) { inicio = ""; }
            else { inicio = inicioSegundos.ToString("n2"); }
            string final;
            if (marcaFinal == -1) { final = ""; }
            else { final = remanenteSegundos.ToString("n2"); }

            if (final == "" && inicio == "") { return (""); }
            if (inicio == "") { return ("~" + final); }
            else if(final!="") { return ("~" + final + ";" + inicio); }
            else 
            { return ("~" + ((-1.0).ToString("n2")) + ";" + (inicio)); } 
        }
        #endregion

        #region Primer Barrido para marcas                


        /// <summary>
        /// Maps the click's X over the whole waveform (-1, -1 means the full range) to a byte
        /// position and plays from there.
        /// </summary>
        private void WForm_MouseDown(object sender, MouseEventArgs e)
        {
            if (_actual == null || _actual.Waveform == null)
                return;
            long p = _actual.Waveform.GetBytePositionFromX(e.X, WForm.Width, -1, -1);
            PlayDesde(p);
        }

        /// <summary>
        /// Markers are rebuilt from scratch: white "auto" markers stand in for a missing start or
        /// final, and the colour is switched to yellow before each manual mark is added. The
        /// waveform bitmap is then redrawn so the markers appear.
        /// </summary>
        private void DibujaFondo()
        {
            if (_actual == null || _actual.Waveform == null)
                return;
            _actual.Waveform.ColorMarker = Color.White;
            _actual.Waveform.ClearAllMarker();

            if (marcaInicio == -1)
            { _actual.Waveform.AddMarker("ini auto", StartTrackAutomatico); }
            else 
            { _actual.Waveform.ColorMarker = Color.Yellow; _actual.Waveform.AddMarker("INI", marcaInicio); }
            if (marcaFinal == -1)
            { _actual.Waveform.AddMarker("fin auto", NextTrackAutomatico); }
            else 
            { _actual.Waveform.ColorMarker = Color.Yellow; _actual.Waveform.AddMarker("FIN", marcaFinal); }
            if (marcaIntro != -1)
            { _actual.Waveform.ColorMarker = Color.Yellow; _actual.Waveform.AddMarker(" Intro ", marcaIntro); }
            if (marcaOutro != -1)
            { _actual.Waveform.ColorMarker = Color.Yellow; _actual.Waveform.AddMarker(" Outro ", marcaOutro); }            
            DrawWave();
        }
        /// <summary>
        /// The waveform goes into BackgroundImage, while the position line uses Image, so each
        /// timer tick redraws only the line and not the waveform.
        /// </summary>
        private void DrawWave()
        {
            if (_actual.Waveform != null)
            {
                WForm.BackgroundImage = null;
                WForm.BackgroundImage = _actual.Waveform.CreateBitmap(WForm.Width, WForm.Height, -1, -1, true);
            }
            else
            { WForm.BackgroundImage = null; }
        }        

        /// <summary>
        /// The line's x is pos scaled to the control's width: with len 4,000,000 bytes and width
        /// 1000 the scale is 4000, so pos 1,000,000 draws at x 250. A new bitmap is made each tick,
        /// and the old one is disposed after it is replaced.
        /// </summary>
        private void DrawWavePosition(long pos, long len)
        {
            if (WForm.Width == 0)
                return;
            if (pos == -1)
                return;

            Bitmap bmp = new Bitmap(WForm.Width, WForm.Height);
            Image viejo = WForm.Image;
            WForm.Image = bmp;
            if (viejo != null) { viejo.Dispose(); }
            Graphics g = Graphics.FromImage(bmp);
            Pen p = new Pen(SystemColors.Highlight);

            double scale = (double)len / (double)WForm.Width; // scale
            int x = (int)Math.Round(pos / scale);

            p.Width = 2;
            g.DrawLine(p, x, 0, x, WForm.Height - 1);
            g.Dispose();
            p.Dispose();
            this.Focus();
        }
        #endregion
        
        #region Funciones Play/Pause

        /// <summary>
        /// Every 50 ms the position is read; at or past the track's end playback restarts from 0,
        /// so the editor loops the file.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            if (_actual != null)
            {
                _actual.GetPosition(out _posActual);
                if (_posActual >= _actual.TrackDuration)
                {
                    PlayDesde(0);
                    _posActual = 0;
                }
                DrawWavePosition(_posActual, _actual.TrackDuration);
            }
        }

        /// <summary>
        /// Starts playback if it has stopped, then seeks, so a mark or click position plays even
        /// from a paused state.
        /// </summary>
        private void PlayDesde(long posic)
        {
            if(!_actual.IsPlaying()){_actual.Play();}
            _actual.SetPositionInBytes(posic);
            habilitaBotonera();
        }

        private void botPlayInicio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (marcaInicio != -1)
            {
                PlayDesde(marcaInicio);
            }
        }
        private void botPlayIntro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (marcaIntro != -1)
            {
                PlayDesde(marcaIntro);
            }
        }
        private void botPlayPisador_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (marcaOutro != -1)
            {
                PlayDesde(marcaOutro);
            }
        }
        private void botPlayFinal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (marcaFinal != -1)
            {
                PlayDesde(marcaFinal);
            }
        }

        /// <summary>
        /// Seeks before pausing, so the stopped position is exactly the mark and the next Play
        /// continues from it.
        /// </summary>
        private void PauseEn(long posic)
        {
            _actual.SetPositionInBytes(posic);
            if (_actual.IsPlaying()) { _actual.PausePlayback(); }
            habilitaBotonera();
        }

        private void botDetenerInicio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (marcaInicio != -1)
            {
                PauseEn(marcaInicio);
            }
        }
        private void botDetenerIntro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (marcaIntro != -1)
            {
                PauseEn(marcaIntro);
            }
        }
        private void botDetenerPisador_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (marcaOutro != -1)
            {
                PauseEn(marcaOutro);
            }
        }
        private void botDetenerFinal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (marcaFinal != -1)
            {
                PauseEn(marcaFinal);
            }
        }
        #endregion

        #region Botonera Marcas
        private void botMarcarInicio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MarcarInicio();
        }
        private void botEstablecerIntro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MarcarIntro();
        }
        private void botEstablecerPisador_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MarcarPisador();
        }
        private void botEstablecerFinal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            MarcarFinal();
        }

        /// <summary>
        /// The mark is the current playback position. The waveform is redrawn before the seconds
        /// are worked out because drawing needs only the byte mark. Remaining seconds come from the
        /// byte gap to the end: a 200 s track marked at 194.75 s gives 5.25. The buttons that call
        /// this are disabled while no song is loaded.
        /// </summary>
        private void MarcarFinal()
        {
         sinGuardar = true; _actual.GetPosition(out marcaFinal);
            DibujaFondo();
            finalSegundos = Bass.BASS_ChannelBytes2Seconds(_actual.stream, marcaFinal);
            remanenteSegundos = Bass.BASS_ChannelBytes2Seconds(_actual.stream, _actual.TrackDuration - marcaFinal);
            habilitaBotonera();
            Application.DoEvents();
        }

        private void MarcarInicio()
        {
         sinGuardar = true; _actual.GetPosition(out marcaInicio); 
            DibujaFondo(); 
            inicioSegundos = Bass.BASS_ChannelBytes2Seconds(_actual.stream, marcaInicio);
            habilitaBotonera();
            Application.DoEvents();
        }

        private void MarcarIntro()
        {
         sinGuardar = true; _actual.GetPosition(out marcaIntro); 
            DibujaFondo(); 
            introSegundos = Bass.BASS_ChannelBytes2Seconds(_actual.stream, marcaIntro);
            habilitaBotonera();
            Application.DoEvents();
        }
        
        private void MarcarPisador()
        {
         sinGuardar = true; _actual.GetPosition(out marcaOutro); 
            DibujaFondo(); 
            pisadorSegundos = Bass.BASS_ChannelBytes2Seconds(_actual.stream, marcaOutro);
            habilitaBotonera();
            Application.DoEvents();
        }
        #endregion

        #region Borrar Marcas
        private void botBorrarInicio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QuitarMarcaIni();
        }
        private void botBorrarIntro_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QuitarMarcaIntro();
        }
        private void botBorrarPisador_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QuitarMarcaPisador();
        }
        private void botBorrarFinal_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            QuitarMarcaFin();
        }
        /// <summary>
        /// Erasing sets both the byte mark and its seconds to -1, which guardarTAGS writes as
        /// absent, and marks the file as changed.
        /// </summary>
        private void QuitarMarcaIni()
        {
            sinGuardar = true;
            marcaInicio = -1;
            inicioSegundos = -1;
            DibujaFondo();
            habilitaBotonera();
        }
        private void QuitarMarcaFin()
        {
            sinGuardar = true;
            marcaFinal = -1;
            finalSegundos = -1;
            DibujaFondo();
            habilitaBotonera();
        }
        private void QuitarMarcaIntro()
        {
            sinGuardar = true;
            marcaIntro = -1;
            introSegundos = -1;
            DibujaFondo();
            habilitaBotonera();
        }
        private void QuitarMarcaPisador()
        {
            sinGuardar = true;
            marcaOutro = -1;
            pisadorSegundos = -1;
            DibujaFondo();
            habilitaBotonera();
        }
        #endregion

        #region Botonera Negra
        private void botPlayPause_Click(object sender, EventArgs e)
        { }
        private void botPlayPause_MouseClick(object sender, MouseEventArgs e)
        { }
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            _actual.PausePlayback();
            habilitaBotonera();
        }
        private void botAdelanta_Click(object sender, EventArgs e)
        {
            adelantar();
        }
        /// <summary>
        /// Steps 0.5 s forward from the last timer position and wraps to 0 past the end; rebobinar
        /// steps back and stops at 0.
        /// </summary>
        private void adelantar()
        {
            double segundos = Bass.BASS_ChannelBytes2Seconds(_actual.stream, _posActual);
            segundos += 0.5;
            long pos = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, segundos);
            if (pos > _actual.TrackDuration)
            {
                pos = 0;
            }
            _actual.SetPositionInBytes(pos);
        }
        private void botRebobina_Click(object sender, EventArgs e)
        {
            rebobinar();
        }
        private void rebobinar()
        {
            double segundos = Bass.BASS_ChannelBytes2Seconds(_actual.stream, _posActual);
            segundos -= 0.5;
            long pos = Bass.BASS_ChannelSeconds2Bytes(_actual.stream, segundos);
            if (pos < 0)
            {
                pos = 0;
            }
            _actual.SetPositionInBytes(pos);
        }

        /// <summary>
        /// The play/pause state is read from the icon index set by habilitaBotonera: 5 means
        /// stopped, so play resumes from the last timer position.
        /// </summary>
        private void botPlayPausar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            if (botPlayPausar.ImageIndex == 5)
            {
                PlayDesde(_posActual);                
            }
            else
            {
                PauseEn(_posActual);                
            }
            habilitaBotonera();
        }

        private void botRew_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            rebobinar();
        }

        private void botFfw_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e)
        {
            adelantar();
        }

        #endregion

        #region Guardar en Disco
        /// <summary>
        /// The song is stopped and disposed before the tag is written. With recargar the file is
        /// reopened and its tags read again, which also clears sinGuardar; without it _actual stays
        /// disposed, so callers must close the form or replace the song.
        /// </summary>
        private void GuardarEnDisco(bool recargar=true)
        {
            _actual.StopPlayback();
            _actual.Dispose();
            guardarTAGS();
            if (recargar)
            {
                setActual();
            this.Text = "Editor de Marcas: " + System.IO.Path.GetFileName(Cancion);
            habilitaBotonera();
            }
        }
        
        /// <summary>
        /// Existing tag information is read first and only the four mark fields are replaced with
        /// their seconds, -1 for unset, before writing.
        /// </summary>
        private void guardarTAGS()
        {
            id3Tags tags = new id3Tags(Cancion);
            tags.readInformacion();
            tags.Start = inicioSegundos;
            tags.Intro = introSegundos;
            tags.Outro = pisadorSegundos;
            tags.NextTrack = finalSegundos;
            tags.writeInformacion();
        }
        #endregion
    }
}
