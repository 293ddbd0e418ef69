/*
 * Holds application-wide static state and helper routines. The state covers flags and playback
 * values shared across the program, plus audio-card and volume values loaded from application
 * settings. The helpers clean file names, list audio files by search term, pick a random subset of
 * them, map audio kinds to extensions, show message boxes, classify paths by configured folders
 * and build non-colliding file names. Because every field is static, the instance constructor acts
 * as an initializer: each new datos overwrites the shared settings-derived values and clears its
 * flags. The folder-based checks read Properties.Settings.Default on every call, so setting
 * changes apply at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using alleTia.comercial;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;

namespace alleTia
{
    public class datos
    {
        #region CONSTANTES

        /// <summary>
        /// Extensiones para las imagenes utilizadas en toda la aplicacion
        /// </summary>
        public static readonly string[] extensionesImagen = new[] { ".jpg", ".png" };

        private const string STR_AlleTia = "alleTia";

        /// <summary>
        /// Cantidad de Minutos que pasan desde la ultima cancion Activo / Espacio Publicitario para activar
        /// el automatismo alleTia
        /// </summary>
        public const int MINUTOS_SIN_AVISO_ALLETIA = 28;

        public const int TIMEOUT_WEB_SERVICE = 60000;
        #endregion

        #region VARIABLES

        public static DevExpress.Skins.Skin currentSkin;

        public static double segundosRemanentes;

        public static bool primeraVez, DebeReleerDetectorSilencio, DebeCambiarDevice, DebeReleerArtisticos,
            DebeReleerEventos, DebeReleerTandas, RequiereAtencionProgramador, VerMas;

        public static int PosicSplit;

        public static bool HayTandasPendientesDeEmision;

        /// <summary>
        /// Starts at DateTime.MinValue, so the first assignment through finalCancionActual that is
        /// later than that is accepted.
        /// </summary>
        private static DateTime _finalCancionActual;
  
        /// <summary>
        /// Almacena el final de la programacion.
        /// </summary>
        public static DateTime finActualPrograma;

        public static string programaActualNombre, formatoActualNombre;
        public static bool actualEsLocucion, DandoHTH;

        public static bool SatelitePlay;
        public static bool SateliteEsperando;
        public static bool EventosInmediatosDetienenSatelite;
        public static bool SateliteAutoPlayLoading;
        public static bool SateliteAbierto{ get; set; }
        #endregion

        #region PROPIEDADES

        /// <summary>
        /// Volumen del audioPlayer1.
        /// Se utiliza para restaurar el volumen por defecto cuando se para la reproducción
        /// </summary>
        public static int masterVolumen { get; set; }

        /// <summary>
        /// Driver de la targeta de audio principal
        /// </summary>
        public static int TarjetaAudioPrincipal { get; set; }

        /// <summary>
        /// Driver de la targeta de audio secundaria
        /// </summary>
        public static int TarjetaAudioSecundaria { get; set; }

        /// <summary>
        /// Define si se usa en mostrar en tooltip la ruta del fichero o el nombre en los mouseHover
        /// de los grids y listas de audios.
        /// </summary>

        public static toString_OPCIONES ToString_Opciones { get; set; }

        /// <summary>
        /// Only moves forward: a value is stored only when it is later than the current one. With
        /// 10:05 stored, setting 10:03 is ignored and 10:07 replaces it, and nothing in this class
        /// moves it back.
        /// </summary>
        public static DateTime finalCancionActual
        {
            get { return _finalCancionActual; }
            set
            {
                if (value > _finalCancionActual)
                    _finalCancionActual = value;
            }
        }
        #endregion


        public static bool nuevasTandas;
        public static DateTime ULTIMO_AVISO_ALLETIA;

        public static string MiprocesadorSize;

        /// <summary>
        /// Copies both audio device numbers and the volume from settings and sets the tooltip mode
        /// to name plus extension. It also clears several reload and pending flags, and because
        /// they are static, creating another datos resets them for every user of the class.
        /// </summary>
        public datos()
        {
            // Cargar master volumen

            TarjetaAudioPrincipal = Properties.Settings.Default.device1;
            TarjetaAudioSecundaria = Properties.Settings.Default.device2;
            ToString_Opciones = toString_OPCIONES.NOMBRE_EXTENSION;

            masterVolumen = Properties.Settings.Default.volumen;

            DebeReleerArtisticos = false;
            DebeReleerEventos = false;
            RequiereAtencionProgramador = false;
            DebeReleerTandas = false;
            VerMas = false;
            DebeCambiarDevice = false;
            HayTandasPendientesDeEmision = false;
        }

        public static DateTime Now
        {
            get { return DateTime.Now; }
        }

        public static bool init_Clase_Datos()
        {
   
            return true;
        }

        /// <summary>
        /// Elimina los caracteres invalidos para nombrar archivos en un string
        /// </summary>
        /// <param name="fileName">Cadena original</param>
        /// <returns>Cadena limpia de caracteres</returns>
        public static string CleanFileName(string fileName)
        {
            // Folds over the platform's invalid file name characters, removing every occurrence of
            // each in turn. On Windows "a:b?.mp3" becomes "ab.mp3", and a null fileName throws
            // because Replace is called on it.
            return Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(), string.Empty));
        }

        /// <summary>
        /// Elimina los caracteres invalidos para nombrar archivos en un string
        /// </summary>
        /// <param name="fileName">Cadena original</param>
        /// <param name="reemplazo">Cadena por la que se reemplazaran los caracteres eliminados</param>
        /// <returns>Cadena limpia de caracteres</returns>
        public static string CleanFileName(string fileName, string reemplazo)
        {
            // Same fold as the single-argument overload, but substitutes reemplazo: with "_" on
            // Windows, "a:b.mp3" becomes "a_b.mp3".
            return Path.GetInvalidFileNameChars().Aggregate(fileName, (current, c) => current.Replace(c.ToString(), reemplazo));
        }

        public static bool EsImagen(string filename)
        {
            if (filename == null)
                return false;

            bool resp = false;

            // Comprobar si es Imagen
            foreach (string ext in extensionesImagen)
            {
                // The extension is lowercased first, so "foto.JPG" matches while "foto.jpeg" does
                // not.
                if (Path.GetExtension(filename).ToLower() == ext)
                {
                    resp = true;
                    break;
                }
            }

            return resp;
        }

        /// <summary>
        /// Builds a Directory.GetFiles pattern from buscar and keeps only files whose extension is
        /// in clases.AudioExtensions.extAudio. Any exception, such as a missing folder, is logged
        /// and turned into an empty list, so an empty result does not tell failure from no matches.
        /// </summary>
        public static List<string> GetMusicFiles(string path, string buscar = "*.*", SearchOption searchOptions = SearchOption.AllDirectories)
        {
            try
            {
                string busqueda;
                // The default "*.*" passes through and an empty term also means all files. Any
                // other term is trimmed and wrapped as a contains pattern, so " rock " gives
                // "*rock*.*".
                if (buscar != "*.*")
                {
                    if (buscar == "")
                    {
                        busqueda = "*.*";
                    }
                    else
                    {
                        busqueda = string.Format("*{0}*.*", buscar.Trim());
                    }
                }
                else
                {
                    busqueda = buscar;
                }

                string[] todosLosFicheros = Directory.GetFiles(path, busqueda, searchOptions);

                List<string> resp = new List<string>();

                foreach (string s in todosLosFicheros)
                {
                    foreach (string ext in clases.AudioExtensions.extAudio)
                    {
                        // The whole path is lowercased before its extension is compared exactly
                        // with each entry, and the break keeps a file from being added twice.
                        if (Path.GetExtension(s.ToLower()) == ext)
                        {
                            resp.Add(s);
                            break;
                        }
                    }
                }

                return resp;
            }
            catch (Exception ex)
            {
                log.writeLine(string.Format("GetMusicFiles: {0} {1}", ex.Source, ex.Message), LogType.Error);
                return new List<string>();
            }
        }

        /// <summary>
        /// Same pattern and extension filtering as GetMusicFiles, then returns at most cant of the
        /// matched files in random order. There is no try/catch here, so errors from
        /// Directory.GetFiles reach the caller.
        /// </summary>
        public static List<string> GetAnyMusicFiles(string path, string buscar, SearchOption searchOptions, int cant)
        {
            string busqueda;
            if (buscar != "*.*")
            {
                if (buscar == "")
                {
                    busqueda = "*.*";
                }
                else
                {
                    busqueda = string.Format("*{0}*.*", buscar.Trim());
                }
            }
            else
            {
                busqueda = buscar;
            }

            string[] todosLosFicheros = Directory.GetFiles(path, busqueda, searchOptions);

            List<string> resp = new List<string>();
            foreach (string s in todosLosFicheros)
            {
                foreach (string ext in clases.AudioExtensions.extAudio)
                {
                    if (Path.GetExtension(s.ToLower()) == ext)
                    {
                        resp.Add(s);
                        break;
                    }
                }
            }

            Random Alatorio = new Random();
            Dictionary<Int32, String> misAudios = new Dictionary<Int32, String>();
            List<Int32> pos = new List<Int32>();
            Int32 alAzar;
            bool encontrado = false;
            // Gives each matched file a distinct random key from 0 to resp.Count - 1 by redrawing
            // until an unused key comes up, so the keys form a shuffled permutation of the
            // positions.
            foreach (string audio2 in resp)
            {
                while (!encontrado)
                {
                    alAzar = Alatorio.Next(0, resp.Count);
                    if (pos.IndexOf(alAzar) == -1)
                    {
                        pos.Add(alAzar);
                        misAudios.Add(alAzar, audio2);
                        encontrado = true;
                    }
                }
                encontrado = false;
            }

            Int32 cuantos;
            // Clamps the count to the number of files; a cant of zero or less yields an empty
            // list.
            if (cant < misAudios.Count)
                cuantos = cant;
            else
                cuantos = misAudios.Count;

            List<string> audiosElegidos = new List<string>();
            // Since the keys are a full permutation, every key from 0 to cuantos - 1 exists. With
            // 5 files and cant 3, the files that drew keys 0, 1 and 2 are returned in that order.
            for (Int32 j = 0; j < cuantos; j++)
            {
                String audio;
                if (misAudios.TryGetValue(j, out audio))
                {
                    audiosElegidos.Add(audio);
                }
            }

            return audiosElegidos;
        }

        /// <summary>
        /// Carpeta and any unlisted kind return null, so callers must check before iterating. Audio
        /// returns the shared extAudio array itself rather than a new one.
        /// </summary>
        public static string[] getExtension(TipoAudio tipo)
        {
            string[] resp;
            switch (tipo)
            {
                case TipoAudio.Audio:
                    resp = clases.AudioExtensions.extAudio;
                    break;
                case TipoAudio.Carpeta:
                    resp = null;
                    break;
                case TipoAudio.Lista:
                    resp = new string[] { ".m3u", ".pls" };
                    break;
                case TipoAudio.Secuencia:
                    resp = new string[] { ".seq" };
                    break;
                case TipoAudio.Rotacion:
                    resp = new string[] { ".rot" };
                    break;
                default:
                    resp = null;
                    break;
            }
            
            return resp;
        }

        public static void Mensaje(string mensaje)
        {
            XtraMessageBox.Show(mensaje, STR_AlleTia, MessageBoxButtons.OK);
        }

        public static void MensajeDebug(string mensaje)
        {

        }

        public static void MensajeError(string mensaje)
        {
            // Same as Mensaje but shows the hand (error) icon.
            XtraMessageBox.Show(mensaje, STR_AlleTia, MessageBoxButtons.OK, MessageBoxIcon.Hand);
        }

        public static DialogResult Pregunta(string pregunta)
        {
            // Returns DialogResult.Yes or DialogResult.No.
            return XtraMessageBox.Show(pregunta, STR_AlleTia, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }

        public static string GetFileName(string path)
        {
            // Keeps the text after the last DirectorySeparatorChar, so "C:\musica\tema.mp3" gives
            // "tema.mp3". A path ending in the separator gives an empty string.
            string[] cachitos = path.Split(Path.DirectorySeparatorChar);
            return cachitos[cachitos.Length - 1];
        }

        /// <summary>
        /// Reads favoritos.m3u from the configured lists folder on each call. It looks for an
        /// exact, case-sensitive match of the whole filename string among the entries, and returns
        /// false for an empty name or an unset folder.
        /// </summary>
        public static bool isFavorito(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename) || string.IsNullOrWhiteSpace(Properties.Settings.Default.folderListas))
                return false;

            string archivo = Path.Combine(Properties.Settings.Default.folderListas, "favoritos.m3u");
            List<string> temaFav = new List<string>();
            temaFav.AddRange(ClassM3U.getAudiosFromM3U(archivo));

            return temaFav.Contains(filename);
        }

        public static bool isArtistico(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename) || string.IsNullOrWhiteSpace(Properties.Settings.Default.folderArte))
                return false;

            // Plain case-sensitive substring test, so the configured folder may appear anywhere in
            // the path. isAviso and isHTH apply the same rule with their own folders.
            if (filename.Contains(Properties.Settings.Default.folderArte))
                return true;

            return false;
        }

        public static bool isAviso(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename) || string.IsNullOrWhiteSpace(Properties.Settings.Default.folderAvisos))
                return false;

            if (filename.Contains(Properties.Settings.Default.folderAvisos))
                return true;

            return false;
        }

        public static bool isHTH(string filename)
        {
            if (string.IsNullOrWhiteSpace(filename) || string.IsNullOrWhiteSpace(Properties.Settings.Default.folderHTH))
                return false;

            if (filename.Contains(Properties.Settings.Default.folderHTH))
                return true;

            return false;
        }

        /// <summary>
        /// Returns a full path in folder whose file does not exist yet, keeping the extension of
        /// filename and appending "(n)" to the name as needed.
        /// </summary>
        public static string CreateNameSeguro(string folder, string filename)
        {
            int contador = 1;
            string nombre = Path.GetFileNameWithoutExtension(filename);

            // A trailing "(...)" group is dropped first so numbering restarts from the bare name:
            // "tema(2).mp3" gives base "tema". The group is kept when the first ')' is not the
            // last character, as in "a(b)c".
            if (nombre.Contains("(") && nombre.Contains(")"))
            {
                int abre = nombre.IndexOf('(');
                int cierra = nombre.IndexOf(')');
                if (cierra > abre && cierra == nombre.Length - 1)
                    nombre = nombre.Substring(0, abre);
            }

            string ext = Path.GetExtension(filename);
            string nombreFinal = nombre;
            // Tries the bare name, then name(1), name(2) and so on. If tema.mp3 and tema(1).mp3
            // exist, the result ends in tema(2).mp3.
            while (File.Exists(Path.Combine(folder, nombreFinal + ext)))
            {
                nombreFinal = string.Format("{0}({1})", nombre, contador);
                contador = contador + 1;
            }

            return Path.Combine(folder, nombreFinal + ext);
        }


    }
    
}
