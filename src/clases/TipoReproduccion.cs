/*
 * TipoReproduccion models one entry that can be queued or scheduled: an audio file, a folder, an
 * HTH item, a satellite action or an entry that overlays the next song. The constructors classify
 * the input and fill in defaults. For audio they read the duration synchronously through
 * BassInterface and start tag reading on a BackgroundWorker. Waveform rendering and cue-point
 * detection start only when LoadAsync or LoadWaveAsync is called. Each background job sets its
 * IsReady flag and raises ReadyTag or ReadyWave when it finishes. Instances sort through
 * IComparable by Horario, then satellite action, immediacy, Aviso subtype and finally
 * OrdenEnSecuencia.
 */
using alleTia.Properties;
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using TagLib;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Tags;
using Un4seen.Bass.Misc;

namespace alleTia.clases
{
    public class TipoReproduccion :IComparable
    {
        /// <summary>
        /// Shared by every instance. The filename constructor asks it for an overlay rule string of
        /// the form "path|bool|int|int".
        /// </summary>
        private static ReglasPisador reglasPisadores = ReglasPisador.Instance;

        /// <summary>
        /// Raised from Wave_RunWorkerCompleted after the waveform and cue points are set, with null
        /// event args.
        /// </summary>
        public event EventHandler<EventArgs> ReadyWave;
        /// <summary>
        /// Raised from Tag_RunWorkerCompleted after leerTags has run, with null event args.
        /// </summary>
        public event EventHandler<EventArgs> ReadyTag;
        /// <summary>
        /// Created only by the two filename-based constructors, so HTH, satellite and overlay
        /// entries leave it null. Its completed handler disposes it.
        /// </summary>
        private readonly BackgroundWorker backWave;
        private readonly BackgroundWorker backTag;
        public bool IsError { get; set; }
        public bool IsReadyWave { get; set; }
        public bool IsReadyTag { get; set; }
        /// <summary>
        /// The constructors set 0 for files and HTH, 8 for satellite actions, and 10 or 11 for
        /// intro or outro overlay entries.
        /// </summary>
        public int Flag { get; set; }
        public TipoAudio Tipo { get; set; }
        public SubTipo SubTipo { get; set; }
        public String FileName { get; set; }
        public String Name { get; set; }
        public String Artista { get; set; }
        public String Titulo { get; set; }
        public String Album { get; set; }
        public String Year { get; set; }
        public String Genero { get; set; }
        public String DuracionStr { get; set; }
        public double Duracion { get; set; }
        public String IntroStr { get; set; }
        public Image CoverImage { get; set; }
        public WaveForm Wave { get; set; }
        public long TrackDuration { get; set; }
        /// <summary>
        /// Byte offsets into the decoded stream, filled by SetTrackCuePoints. They default to 0 and
        /// the full byte length, and narrow to the detected cue points when detection succeeds.
        /// </summary>
        public long StartTrackPos { get; set; }
        public long NextTrackPos { get; set; }
        public Boolean Inmediato { get; set; }
        public Boolean EraInmediato { get; set; }
        public DateTime Horario { get; set; }
        public String EventoClave { get; set; }
        /// <summary>
        /// Defaults to int.MaxValue, so entries without an explicit order sort after ordered ones
        /// when all earlier comparison keys tie.
        /// </summary>
        public int OrdenEnSecuencia { get; set; }
        /// <summary>
        /// Holds the overlay file path or an "HTH|n" spec. It is empty when no overlay rule
        /// applies.
        /// </summary>
        public String PisarCon { get; set; }
        /// <summary>
        /// Builds a display label for the overlay. For example, PisarCon "HTH|2" with PisarIntro
        /// true gives "Intro: HTH - Temperatura", and "C:\a\jingle.mp3" with PisarIntro false gives
        /// "Outro: jingle.mp3". A null, empty or whitespace PisarCon returns null.
        /// </summary>
        public String PisarPreview
        {
            get
            {
                if (!String.IsNullOrWhiteSpace(PisarCon))
                {
                    if (PisarIntro)
                    {
                        if (PisarCon.StartsWith("HTH|"))
                        {
                            String txt = "Intro: HTH";
                            // The "HTH|" prefix check guarantees Split yields at least two parts,
                            // so index 1 exists. "0" or any value not listed leaves the plain
                            // "Intro: HTH" label.
                            String[] HTHConfiguracion = PisarCon.Split('|');
                                switch (HTHConfiguracion[1])
                                {
                                    case "0": break;
                                    case "1": txt += " - Hora"; break;
                                    case "2": txt += " - Temperatura"; break;
                                    case "3": txt += " - Humedad"; break;
                                    case "4": txt += " - Temperatura y Humedad"; break;
                            }
                                return txt;
                        }
                        else
                        {

                            return "Intro: " + Path.GetFileName(PisarCon);
                        }
                    }
                    else
                    {
                        return "Outro: " + Path.GetFileName(PisarCon);
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// PisarIntro, PisarAtenuacion and PisarGanancia come from fields 1 to 3 of the rule string
        /// parsed in the filename constructor.
        /// </summary>
        public Boolean PisarIntro { get; set; }
        public int PisarAtenuacion { get; set; }
        public int PisarGanancia { get; set; }
        public Boolean IsSatelite { get; set; }
        public EventoAccion Accion { get; set; }
        public Boolean DesdeListaEventos { get; set; }
        /// <summary>
        /// Set true only by the TipoFuente constructor. PisarProximaEnIntro then tells intro
        /// overlays from outro overlays.
        /// </summary>
        public Boolean isPisarProximaCancion { get; set; }
        public Boolean PisarProximaEnIntro { get; set; }

        public override string ToString()
        {
            // Setting Length to 300 truncates longer names and pads shorter ones with '\0'
            // characters, so the result is always exactly 300 characters long.
            String resultado = new StringBuilder(this.Name, 300) { Length = 300 }.ToString();
            return resultado;
        }

        #region IComparable Members

        /// <summary>
        /// obj must be a non-null TipoReproduccion. All four secondary comparisons are computed up
        /// front, but only the first nonzero key in the order Horario, satellite, immediacy, Aviso,
        /// sequence is returned. For example, with equal Horario and equal satellite rank, an
        /// Inmediato entry returns -1 against a non-immediate one and sorts first.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            TipoReproduccion eventoNuevo = (TipoReproduccion)obj;
            int comHorario = DateTime.Compare(this.Horario, eventoNuevo.Horario);
            int comInmediato = CompararInmediato(eventoNuevo);
            int comEvento = CompararEvento(eventoNuevo);
            int comSecuencia = CompararSecuencia(eventoNuevo);
            int comSatelite = CompararSatelite(eventoNuevo);
            if (comHorario == 0)
            {
                if (comSatelite == 0)
                {
                    if (comInmediato == 0)
                    {
                        if (comEvento == 0)
                        {
                            return comSecuencia;
                        }
                        else
                        {
                            return comEvento;
                        }
                    }
                    else
                    {
                        return comInmediato;
                    }

                }
                else
                {
                    return comSatelite;
                }
            }
            else
            {
                return comHorario;
            }

        }

        /// <summary>
        /// Compares explicitly instead of subtracting, so two entries holding the int.MaxValue
        /// default cannot overflow.
        /// </summary>
        private int CompararSecuencia(TipoReproduccion e)
        {
            if (this.OrdenEnSecuencia < e.OrdenEnSecuencia)
            {
                return -1;
            }
            else if (this.OrdenEnSecuencia > e.OrdenEnSecuencia)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Later checks overwrite earlier ones, so the last matching line decides. Traced case by
        /// case, the resulting order is SatelitePause first, then SateliteCerrar, then every other
        /// action, and SatelitePlay last. For example, Cerrar against Pause gets -1 from the first
        /// check but 1 from the Pause check, so Pause sorts first.
        /// </summary>
        private int CompararSatelite(TipoReproduccion e)
        {
            int resultado = 0;
            if (this.Accion == EventoAccion.SateliteCerrar && e.Accion != EventoAccion.SateliteCerrar) { resultado = -1; }
            if (this.Accion != EventoAccion.SateliteCerrar && e.Accion == EventoAccion.SateliteCerrar) { resultado = 1; }
            if (this.Accion == EventoAccion.SatelitePause && e.Accion != EventoAccion.SatelitePause) { resultado = -1; }
            if (this.Accion != EventoAccion.SatelitePause && e.Accion == EventoAccion.SatelitePause) { resultado = 1; }
            if (this.Accion == EventoAccion.SatelitePlay && e.Accion != EventoAccion.SatelitePlay) { resultado = 1; }
            if (this.Accion != EventoAccion.SatelitePlay && e.Accion == EventoAccion.SatelitePlay) { resultado = -1; }

            return resultado;
        }

        /// <summary>
        /// Entries with SubTipo Aviso sort after all other subtypes; two Aviso or two non-Aviso
        /// entries tie.
        /// </summary>
        private int CompararEvento(TipoReproduccion e)
        {
            int resultado = 0;
            if (this.SubTipo == SubTipo.Aviso && e.SubTipo != SubTipo.Aviso) { resultado = 1; }
            if (this.SubTipo != SubTipo.Aviso && e.SubTipo == SubTipo.Aviso) { resultado = -1; }
            return resultado;
        }

        /// <summary>
        /// Immediate entries sort before non-immediate ones.
        /// </summary>
        private int CompararInmediato(TipoReproduccion e)
        {
            if (this.Inmediato && !e.Inmediato)
            {
                return -1;
            }
            else if (!this.Inmediato && e.Inmediato)
            {
                return 1;
            }
            else
            {
                return 0;
            }
        }

        #endregion

        /// <summary>
        /// A null or whitespace name marks the entry BASSError and returns at once, leaving every
        /// other property at its default. This includes OrdenEnSecuencia, which stays 0.
        /// </summary>
        public TipoReproduccion(String filename)
        {
            if (String.IsNullOrWhiteSpace(filename))
            {
                this.Tipo = TipoAudio.BASSError;
                return;
            }
            OrdenEnSecuencia = int.MaxValue;
            Artista = "";
            Album = "";
            Titulo = "";
            Year = "";
            DuracionStr = "";
            Duracion = 0;
            IntroStr = "";
            Genero = "";
            CoverImage = null;
            DesdeListaEventos = false;

            // HTH entries get no workers, Wave or duration. Their subtype is chosen below by
            // substring.
            if (esHTH(filename))
            {
                this.FileName = filename;
                this.Name = filename;
                this.Tipo = TipoAudio.HTH;
                this.Flag = 0;
                // Any HTH name containing neither "Hora" nor "Temperatura" falls through to
                // Humedad.
                if (filename.Contains("Hora"))
                {
                    this.SubTipo = SubTipo.Hora;
                }
                else if (filename.Contains("Temperatura"))
                {
                    this.SubTipo = SubTipo.Temperatura;
                }
                else
                {
                    this.SubTipo = SubTipo.Humedad;
                }
            }
            else
            {
                // The workers are created before the artistic and folder checks, so folders also
                // own them even though they return early.
                this.IsReadyWave = false;
                this.backWave = new BackgroundWorker();
                backWave.DoWork += new DoWorkEventHandler(Wave_DoWork);
                backWave.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Wave_RunWorkerCompleted);

                this.backTag = new BackgroundWorker();
                backTag.DoWork += new DoWorkEventHandler(Tag_DoWork);
                backTag.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Tag_RunWorkerCompleted);

                this.Flag = 0;
                this.FileName = filename;
                this.Name = Path.GetFileName(filename);
                this.Tipo = TipoAudio.Audio;
                if (datos.isArtistico(filename))
                {
                    this.Tipo = TipoAudio.Arte;
                    this.SubTipo = SubTipo.Artistico;
                }
                else if (Directory.Exists(filename))
                {
                    this.Tipo = TipoAudio.Carpeta;
                    PisarCon = "";
                    PisarAtenuacion = 0;
                    PisarGanancia = 0;
                    PisarIntro = true;
                    OrdenEnSecuencia = int.MaxValue;
                    Artista = "";
                    Album = "";
                    Titulo = "";
                    Year = "";
                    DuracionStr = "";
                    Duracion = 0;
                    IntroStr = "";
                    Genero = "";
                    CoverImage = null;
                    DesdeListaEventos = false;
                    this.IsError = false;
                    return;
                }
                else
                {
                    this.SubTipo = SubTipo.Musica;
                    // An empty response means no overlay rule; the else branch then clears
                    // PisarCon and defaults PisarIntro to true.
                    String respuesta = reglasPisadores.getPisador(filename);




                    if (respuesta != "")
                    {
                        try
                        {
                            // For example, "C:\j\in.mp3|True|3|2" sets PisarCon to the path,
                            // PisarIntro to true, attenuation to 3 and gain to 2. A missing field
                            // or an unparsable value jumps to the catch, which resets only
                            // PisarCon and PisarIntro. Attenuation and gain keep whatever was
                            // assigned before the failure.
                            string[] nombres = respuesta.Split('|');
                            PisarCon = nombres[0];
                            PisarIntro = Convert.ToBoolean(nombres[1]);
                            PisarAtenuacion = Convert.ToInt32(nombres[2]);
                            PisarGanancia = Convert.ToInt32(nombres[3]);

                        }
                        catch
                        {
                            PisarCon = "";
                            PisarIntro = true;
                        }
                    }
                    else
                    {
                        PisarCon = "";
                        PisarIntro = true;
                    }
                }



                // Artistic and music entries both reach this point. The duration is read
                // synchronously, and -1 marks the file as unreadable through IsError.
                this.Wave = new WaveForm();
                this.Duracion = BassInterface.getDuracion(FileName);
                this.IsError = this.Duracion == -1;
                if (!this.IsError)
                {
                    this.DuracionStr = BassInterface.GetDurationStrLarga(this.Duracion);
                }
                else
                {
                    this.DuracionStr = "";
                }
                // Tag reading starts here on a worker thread. IsReadyTag and ReadyTag follow only
                // when the worker completes.
                LoadTagAsync();
            }
        }

        /// <summary>
        /// The caller fixes Tipo and SubTipo. No overlay rule is looked up and PisarIntro is false,
        /// but the duration is still read and tag loading still starts.
        /// </summary>
        public TipoReproduccion(String filename, TipoAudio tipo, SubTipo subtipo)
        {
            if (String.IsNullOrWhiteSpace(filename))
            {
                this.Tipo = TipoAudio.BASSError;
                return;
            }
            OrdenEnSecuencia = int.MaxValue;
            Artista = "";
            Album = "";
            Titulo = "";
            Year = "";
            DuracionStr = "";
            Duracion = 0;
            IntroStr = "";
            Genero = "";
            CoverImage = null;
            DesdeListaEventos = false;

           
            {
                this.Tipo = tipo;
                this.SubTipo = subtipo;
                this.IsReadyWave = false;
                this.backWave = new BackgroundWorker();
                backWave.DoWork += new DoWorkEventHandler(Wave_DoWork);
                backWave.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Wave_RunWorkerCompleted);

                this.backTag = new BackgroundWorker();
                backTag.DoWork += new DoWorkEventHandler(Tag_DoWork);
                backTag.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Tag_RunWorkerCompleted);

                this.Flag = 0;
                this.FileName = filename;
                this.Name = Path.GetFileName(filename);
                PisarCon = "";
                PisarIntro = false;

                this.Wave = new WaveForm();
                this.Duracion = BassInterface.getDuracion(FileName);
                this.IsError = this.Duracion == -1;
                if (!this.IsError)
                {
                    this.DuracionStr = BassInterface.GetDurationStrLarga(this.Duracion);
                }
                else
                {
                    this.DuracionStr = "";
                }
                LoadTagAsync();
            }
        }

        /// <summary>
        /// Builds a satellite action entry with no audio. IsReadyWave is true and an empty WaveForm
        /// is set, so consumers treat the wave as loaded. backWave stays null, so LoadWaveAsync
        /// does nothing.
        /// </summary>
        public TipoReproduccion(EventoAccion accion, String nombreConexion)
        {
            IsSatelite = true;
            Accion = accion;
            switch (accion)
            {
                case EventoAccion.SateliteAbrir:
                    Name = "Establecer conexión con " + nombreConexion;
                    FileName = nombreConexion;
                    break;
                case EventoAccion.SateliteAbriryPlay:
                    Name = "Satelite - Conectar y Play: " + nombreConexion;
                    FileName = nombreConexion;
                    break;
                default:
                    // Actions other than the two opening ones use the enum name as both Name and
                    // FileName.
                    Name = accion.ToString();
                    FileName = Name;
                    break;
            }
            Tipo = TipoAudio.Satelite;
            SubTipo = SubTipo.Satelite;
            Flag = 8;
            OrdenEnSecuencia = int.MaxValue;
            Artista = "";
            Album = "";
            Titulo = "";
            Year = "";
            DuracionStr = "";
            Duracion = 0;
            IntroStr = "";
            Genero = "";
            CoverImage = null;
            DesdeListaEventos = true;
            Wave = new WaveForm();
            IsReadyWave = true;
        }

        /// <summary>
        /// Builds an entry that overlays the next song with filename. Only PisarIntro and
        /// PisarOutro set a Flag; any other source leaves Flag 0 and PisarProximaEnIntro false.
        /// </summary>
        public TipoReproduccion(String filename, TipoFuente fuente)
        {
            Accion = EventoAccion.Pisador;
            isPisarProximaCancion = true;
            if (fuente == TipoFuente.PisarIntro)
            {
                PisarProximaEnIntro = true;
                Flag = 10;
            }
            if (fuente == TipoFuente.PisarOutro)
            {
                PisarProximaEnIntro = false;
                Flag = 11;
            }
            Tipo = TipoAudio.PisarProximo;
            SubTipo = SubTipo.PisarProximo;
            FileName = filename;
            if (filename.StartsWith("HTH|"))
            {
                // "HTH|1" to "HTH|4" get specific labels. Any other HTH spec, such as "HTH|0",
                // gets the combined label.
                switch (filename)
                {
                    case "HTH|1":
                        Name = "Pisar con HTH - Hora";
                        break;
                    case "HTH|2":
                        Name = "Pisar con HTH - Temperatura";
                        break;
                    case "HTH|3":
                        Name = "Pisar con HTH - Humedad";
                        break;
                    case "HTH|4":
                        Name = "Pisar con HTH - Temp. y Humedad";
                        break;
                    default:
                        Name = "Pisar con HTH - Hora,Temp.Humedad";
                        break;
                }
            }
            else
            {
                Name = "Pisar con " + Path.GetFileName(filename);
            }
            OrdenEnSecuencia = int.MaxValue;
            Artista = "";
            Album = "";
            Titulo = "";
            Year = "";
            DuracionStr = "";
            Duracion = 0;
            IntroStr = "";
            Genero = "";
            CoverImage = null;
            DesdeListaEventos = true;
            Wave = new WaveForm();
            IsReadyWave = true;
        }

        /// <summary>
        /// Starts only the waveform job; the file constructors already started tag loading.
        /// </summary>
        public void LoadAsync()
        {
            LoadWaveAsync();
        }


        private void LoadTags()
        {
            leerTags();
        }

        /// <summary>
        /// Callers must not call this while the constructor-started read is still running, because
        /// BackgroundWorker.RunWorkerAsync throws InvalidOperationException when the worker is
        /// busy.
        /// </summary>
        public void LoadTagAsync()
        {
            backTag.RunWorkerAsync();
        }

        public void LoadWaveAsync()
        {
            // The null check covers HTH, satellite and overlay entries, which never create
            // backWave.
            if (backWave == null) { return; }
            backWave.RunWorkerAsync();
        }

        #region Lectura de tags

        /// <summary>
        /// The lower-cased extension picks the tag reader: m4a and flac go through TagLib, and
        /// every other extension goes through the BASS tag add-on. id3Tags then reads the intro
        /// marker separately, where -1 means no marker and leaves IntroStr empty.
        /// </summary>
        public void leerTags()
        {
            if (Tipo != TipoAudio.HTH)
            {
                String extension = Path.GetExtension(FileName).ToLower();
                switch (extension)
                {
                    case ".m4a":
                        getTagsFromApple();
                        break;
                    case ".flac":
                        getTagsFromFlac();
                        break;

                    default:
                        getTagsFromID3V2();
                        break;
                }
                id3Tags IdInfo = new id3Tags(FileName);

                IdInfo.readInformacion();
                if (IdInfo.Intro != -1)
                {
                    IntroStr = BassInterface.GetDurationStr(IdInfo.Intro, true);
                }
                else
                {
                    IntroStr = "";
                }
            }
        }

        private void getTagsFromFlac()
        {
            // The artist falls back from AlbumArtists to Performers to Artists. Each fallback
            // relies on Artista still being the "" set by the constructor. Year stays "" when the
            // tag holds 0, and the first picture is scaled to a 150x150 thumbnail.
            TagLib.File file = TagLib.File.Create(FileName);
            Tag tag = file.GetTag(TagTypes.FlacMetadata);

            if (tag != null)
            {
                if (tag.AlbumArtists != null && tag.AlbumArtists.Length > 0)
                {
                    this.Artista = tag.AlbumArtists[0];
                }
                if (this.Artista == "")
                {
                    if (tag.Performers != null && tag.Performers.Length > 0)
                    {
                        this.Artista = tag.Performers[0];
                    }
                    if (this.Artista == "")
                    {
                        if (tag.Artists != null && tag.Artists.Length > 0)
                        {
                            this.Artista = tag.Artists[0];
                        }
                    }
                }
                this.Album = tag.Album;
                this.Titulo = tag.Title;
                if (tag.Year != 0)
                {
                    Year = tag.Year.ToString();
                }
                if (tag.Genres != null && tag.Genres.Length > 0)
                {
                    Genero = tag.Genres[0];
                }

                if (tag.Pictures != null && tag.Pictures.Length > 0)
                {
                    byte[] imageData = tag.Pictures[0].Data.Data;
                    CoverImage = Image.FromStream(new MemoryStream(imageData)).GetThumbnailImage(150, 150, null, IntPtr.Zero);
                }
            }
        }

        private void getTagsFromApple()
        {
            // Same field mapping and artist fallback as the FLAC reader, but it reads the Apple
            // metadata block.
            TagLib.File file = TagLib.File.Create(FileName);
            Tag tag = file.GetTag(TagTypes.Apple);

            if (tag != null)
            {
                if (tag.AlbumArtists != null && tag.AlbumArtists.Length > 0)
                {
                    this.Artista = tag.AlbumArtists[0];
                }
                if (this.Artista == "")
                {
                    if (tag.Performers != null && tag.Performers.Length > 0)
                    {
                        this.Artista = tag.Performers[0];
                    }
                    if (this.Artista == "")
                    {
                        if (tag.Artists != null && tag.Artists.Length > 0)
                        {
                            this.Artista = tag.Artists[0];
                        }
                    }
                }
                this.Album = tag.Album;
                this.Titulo = tag.Title;
                if (tag.Year != 0)
                {
                    Year = tag.Year.ToString();
                }
                if (tag.Genres != null && tag.Genres.Length > 0)
                {
                    Genero = tag.Genres[0];
                }

                if (tag.Pictures != null && tag.Pictures.Length > 0)
                {
                    byte[] imageData = tag.Pictures[0].Data.Data;
                    CoverImage = Image.FromStream(new MemoryStream(imageData)).GetThumbnailImage(150, 150, null, IntPtr.Zero);
                }
            }
        }

        private void getTagsFromID3V2()
        {
            // When BASS returns tag info, its fields are copied as they are, replacing the
            // constructor's empty defaults. Only the first embedded picture is used as the cover.
            TAG_INFO tags = BassTags.BASS_TAG_GetFromFile(FileName);
            if (tags != null)
            {
                int num = tags.PictureCount;
                if (num > 0)
                {
                    TagPicture picture = tags.PictureGet(0);
                    this.CoverImage = picture.PictureImage;
                }
                this.Artista = tags.artist;
                this.Album = tags.album;
                this.Titulo = tags.title;
                this.Year = tags.year;
                this.Genero = tags.genre;
            }
        }


        private void Tag_DoWork(object sender, DoWorkEventArgs e)
        {
            // Skips the read if tags are already marked ready.
            if (!IsReadyTag)
            {
                leerTags();
            }
        }
        /// <summary>
        /// BackgroundWorker raises this through the SynchronizationContext captured when the worker
        /// was started. e.Error is not inspected, so IsReadyTag becomes true and ReadyTag fires
        /// even when leerTags threw.
        /// </summary>
        private void Tag_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            backTag.Dispose();
            IsReadyTag = true;
            if (ReadyTag != null)
            {
                ReadyTag(this, null);
            }
        }

        #endregion

        #region Lectura de WAV

        private void Wave_DoWork(object sender, DoWorkEventArgs e)
        {
            // Skips rendering if the wave is already marked ready, which is the case for satellite
            // and overlay entries.
            if (!IsReadyWave)
            {
                SetTrackCuePoints();
            }
        }

        private void Wave_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Sets IsReadyWave before raising ReadyWave, so handlers see the updated Wave,
            // duration and cue positions.
            backWave.Dispose();
            IsReadyWave = true;
            if (ReadyWave != null)
            {
                ReadyWave(this, null);
            }
        }

        private void SetTrackCuePoints()
        {
            // The stream is decode-only with float samples. It is used to measure length and find
            // cue points, not for playback output. A zero handle skips everything except the final
            // free.
            int stream =
                Bass.BASS_StreamCreateFile(FileName, 0, 0, BASSFlag.BASS_STREAM_DECODE | BASSFlag.BASS_SAMPLE_FLOAT);
            if (stream != 0)
            {

                WaveForm wave = new WaveForm(FileName)
                {
                    ColorBackground = WC.background,
                    ColorLeft = WC.left,
                    ColorLeftEnvelope = Color.Transparent,
                    ColorRight = WC.right,
                    ColorRightEnvelope = Color.Transparent,
                    ColorMarker = WC.marker,
                    DrawWaveForm = WaveForm.WAVEFORMDRAWTYPE.Stereo,
                    DrawMarker = WaveForm.MARKERDRAWTYPE.Line | WaveForm.MARKERDRAWTYPE.NameAndPosition |
                                 WaveForm.MARKERDRAWTYPE.ShowTime,
                    MarkerLength = 0.85f
                };
                // Rendering runs asynchronously inside WaveForm, so the loop below spins without
                // sleeping until IsRendered is set or 5 seconds pass. The wave is stored either
                // way.
                wave.RenderStart(true, BASSFlag.BASS_SAMPLE_FLOAT);

                DateTime timeout = DateTime.Now;
                while (!wave.IsRendered)
                {
                    if (DateTime.Now > timeout.AddSeconds(5))
                    {
                        break;
                    }
                }

                this.Wave = wave;

                wave.SyncPlayback(stream);
                long startPos = 0;
                long nextPos = 0;
                // The length is in bytes. Duracion and DuracionStr are recomputed from it,
                // replacing the constructor's values. The cue positions start as the whole track,
                // 0 to totalLength.
                long totalLength = Bass.BASS_ChannelGetLength(stream);
                this.Duracion = Bass.BASS_ChannelBytes2Seconds(stream, totalLength);
                this.DuracionStr = BassInterface.GetDurationStrLarga(Duracion);
                StartTrackPos = 0;
                NextTrackPos = totalLength;
                // Files for which datos.isAviso reports true, and HTH entries, keep the
                // full-length span. Other files try GetCuePoints with thresholds -24 and -18 and
                // zero-crossing search, and adopt the positions only when it returns true.
                bool iscancion = datos.isAviso(FileName);
                if (!iscancion && this.Tipo != TipoAudio.HTH)
                {
                    if (wave.GetCuePoints(ref startPos, ref nextPos, -24, -18, true))
                    {
                        StartTrackPos = startPos;
                        NextTrackPos = nextPos;
                    }
                }
            }
            Bass.BASS_StreamFree(stream);
        }

        #endregion

        #region Metodos estaticos

        /// <summary>
        /// True only for a non-blank name that starts with "HTH" and has no extension. For example,
        /// "HTH Hora" qualifies, while "HTH_Hora.mp3" does not because its extension is ".mp3".
        /// </summary>
        public static bool esHTH(String filename)
        {
            if (String.IsNullOrWhiteSpace(filename)) {
                return false;
            }
            return (
                filename.StartsWith("HTH") &&
                Path.GetExtension(filename) == ""
                );
        }
        public static bool esWebRadio(String filename)
        {
            if (String.IsNullOrWhiteSpace(filename)) {
                return false;
            }
            return (
                filename.ToLower().StartsWith("http://")
                );
        }

        #endregion


    }
}
