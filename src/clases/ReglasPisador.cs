/*
 * Keeps one lazily built list of ReglaPisador rules for the whole process, read from and written
 * as an XML-serialized list in the Pisadores subfolder of the data folder. getPisador walks a copy
 * of the rules in list order and returns the jingle of the first rule that is active, in its day
 * and time window and names the file through TipoAPisar. Because getPisador goes by list position,
 * Consecutivos is what keeps that order: it sorts with ReglaPisador's own comparison, renumbers
 * Orden from 1 and saves only when a number changed. The static Is...Ok checks validate what a
 * rule may pisar and which jingle it may use, optionally showing a message, and return false
 * through avisar.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using alleTia.Properties;

namespace alleTia.clases
{
    /// <summary>
    /// Process-wide set of pisador rules, kept sorted by Orden and written to
    /// folderDatos\Pisadores\reglasPisador.xml. The first active rule that names a song and is in
    /// its days and hours gives the jingle laid over that song's intro or outro.
    /// </summary>
    public class ReglasPisador
    {
        #region lazyInstance
        /// <summary>
        /// The default Lazy mode runs the factory once, on the first read of Instance, even if
        /// several threads ask at the same time; the constructor only makes an empty list, so
        /// nothing comes from disk until Load is called.
        /// </summary>
        private static readonly Lazy<ReglasPisador> instance = new Lazy<ReglasPisador>(() => new ReglasPisador());

        public static ReglasPisador Instance
        {
            get
            {
                return instance.Value;
            }
        }
        #endregion

        private const string SubCarpeta = "Pisadores";
        private const string NombreArchivo = "reglasPisador.xml";

        /// <summary>
        /// Load swaps in a new list object rather than filling this one, so code that kept the old
        /// reference goes on seeing the old rules.
        /// </summary>
        public List<ReglaPisador> Reglas { get; set; }

        private ReglasPisador()
        {
            Reglas = new List<ReglaPisador>();
        }

        /// <summary>
        /// Rebuilt on every read from the current setting, so a changed folderDatos takes effect at
        /// once; with an empty folderDatos Path.Combine gives just "Pisadores", a path relative to
        /// the working directory, which is why Load and checkSubCarpetaPisadores test the setting
        /// first.
        /// </summary>
        private static string Carpeta
        {
            get { return Path.Combine(Settings.Default.folderDatos, SubCarpeta); }
        }

        //crea la subcarpeta de pisadores en la carpeta de datos si falta
        public void checkSubCarpetaPisadores()
        {
            try
            {
                // Save calls this before writing; when the folder cannot be created the error is
                // only logged here, and the StreamWriter in Save then throws and is logged there.
                if (!string.IsNullOrWhiteSpace(Settings.Default.folderDatos) && !Directory.Exists(Carpeta))
                {
                    Directory.CreateDirectory(Carpeta);
                }
            }
            catch (Exception ex)
            {
                log.writeLine(string.Format("Creando carpeta de pisadores: {0}", ex.Message), LogType.Error);
            }
        }

        /// <summary>
        /// Replaces the rules from disk. A missing or unreadable file leaves the rules as they were.
        /// </summary>
        public void Load()
        {
            // Without a data folder there is nowhere to read from, and the current rules stay in
            // place.
            if (string.IsNullOrWhiteSpace(Settings.Default.folderDatos))
                return;
            string path = Path.Combine(Carpeta, NombreArchivo);
            if (File.Exists(path))
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(List<ReglaPisador>));
                    using (TextReader textReader = new StreamReader(path))
                    {
                        // Reglas is assigned only after Deserialize succeeds, so an empty or
                        // malformed file throws, is logged below and leaves the previous list
                        // untouched.
                        Reglas = (List<ReglaPisador>)serializer.Deserialize(textReader);
                    }
                }
                catch (Exception ex)
                {
                    log.writeLine(string.Format("Leyendo reglas de pisadores: {0} {1}", ex.Source, ex.Message), LogType.Error);
                }
            }
        }

        /// <summary>
        /// Overwrites the whole file. On failure it logs and returns false.
        /// </summary>
        public bool Save()
        {
            try
            {
                checkSubCarpetaPisadores();
                XmlSerializer serializer = new XmlSerializer(typeof(List<ReglaPisador>));
                // StreamWriter truncates any existing file, so the XML always holds exactly the
                // current list.
                using (TextWriter textWriter = new StreamWriter(Path.Combine(Carpeta, NombreArchivo)))
                {
                    serializer.Serialize(textWriter, Reglas);
                }
                return true;
            }
            catch (Exception ex)
            {
                log.writeLine(string.Format("Guardando reglas de pisadores: {0} {1}", ex.Source, ex.Message), LogType.Error);
                return false;
            }
        }

        //ordena las reglas y las numera 1, 2, 3... guardando si algo cambio
        public void Consecutivos()
        {
            // Example: Orden values 3, 7 and 10 become 1, 2 and 3 and the file is saved; a list
            // already numbered 1, 2, 3 changes nothing and is not written. The result of Save is
            // ignored here.
            Reglas.Sort();
            bool cambio = false;
            for (int i = 0; i < Reglas.Count; i++)
            {
                if (Reglas[i].Orden != i + 1)
                {
                    Reglas[i].Orden = i + 1;
                    cambio = true;
                }
            }
            if (cambio)
                Save();
        }

        /// <summary>
        /// "pisador|pisarIntro|atenuar|ganancia" from the first rule, in Orden, that is active now
        /// and names the file; "" when none does or its jingle cannot be found.
        /// </summary>
        public string getPisador(string file)
        {
            // A blank file name matches no rule, so the loop is not entered.
            if (string.IsNullOrWhiteSpace(file))
                return "";
            // The loop runs over a copy, so a Load or an edit that changes Reglas while it runs
            // cannot disturb the iteration.
            ReglaPisador[] reglas = Reglas.ToArray();
            // One time is read for all rules, so every rule is judged against the same instant.
            DateTime ahora = datos.Now;
            foreach (ReglaPisador regla in reglas)
            {
                try
                {
                    // The cheap checks run first; pisa may read an .m3u or the file's tags, so it
                    // runs only for active rules in their window.
                    if (!regla.Activo || !enHorario(regla, ahora) || !pisa(regla, file))
                        continue;
                    // An empty result means the rule's jingle could not be found; the loop then
                    // goes on to the next rule instead of giving up.
                    string pisador = elegirPisador(regla);
                    if (pisador != "")
                        return string.Format("{0}|{1}|{2}|{3}", pisador, regla.PisarIntro, regla.Atenuar, regla.Ganancia);
                }
                catch (Exception ex)
                {
                    // A rule that throws is logged with its Orden and skipped, so one broken rule
                    // does not stop later rules from matching.
                    log.writeLine(string.Format("Regla de pisador {0}: {1}", regla.Orden, ex.Message), LogType.Error);
                }
            }
            return "";
        }

        //siempre, o en el dia de la semana y entre las horas (solo la hora del dia cuenta)
        private static bool enHorario(ReglaPisador regla, DateTime ahora)
        {
            // PisarSiempre ignores both the days and the hours.
            if (regla.PisarSiempre)
                return true;
            bool dia;
            switch (ahora.DayOfWeek)
            {
                case DayOfWeek.Monday: dia = regla.Lun; break;
                case DayOfWeek.Tuesday: dia = regla.Mar; break;
                case DayOfWeek.Wednesday: dia = regla.Mie; break;
                case DayOfWeek.Thursday: dia = regla.Jue; break;
                case DayOfWeek.Friday: dia = regla.Vie; break;
                case DayOfWeek.Saturday: dia = regla.Sab; break;
                // Only Sunday reaches the default branch, since the other six days have their own
                // case.
                default: dia = regla.Dom; break;
            }
            // Both ends are inclusive and only the time of day counts. With Desde 08:00:00 and
            // Hasta 12:00:00, 12:00:00 matches but 12:00:30 does not; a window such as 22:00 to
            // 02:00 matches no time of day, since no time is both at least 22:00 and at most
            // 02:00.
            return dia && ahora.TimeOfDay >= regla.Desde.TimeOfDay && ahora.TimeOfDay <= regla.Hasta.TimeOfDay;
        }

        //la regla nombra al archivo: 0 audio, 1 carpeta (y sus subcarpetas), 2 lista, 3 artista, 4 texto en el nombre
        private static bool pisa(ReglaPisador regla, string file)
        {
            // A rule with nothing to pisar never matches.
            if (string.IsNullOrEmpty(regla.Pisar))
                return false;
            switch (regla.TipoAPisar)
            {
                case 0:
                    return string.Equals(file, regla.Pisar, StringComparison.OrdinalIgnoreCase);
                case 1:
                    // The trailing separator is trimmed and then added once, so "C:\Music" and
                    // "C:\Music\" both become "C:\Music\", which matches "C:\Music\Rock\a.mp3" but
                    // not "C:\Musica\a.mp3".
                    string carpeta = regla.Pisar.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                    return file.StartsWith(carpeta, StringComparison.OrdinalIgnoreCase);
                case 2:
                    // The list is read again on every call, so edits to the .m3u count at once;
                    // paths must be equal apart from case.
                    foreach (string audio in ClassM3U.getAudiosFromM3U(regla.Pisar))
                    {
                        if (string.Equals(file, audio, StringComparison.OrdinalIgnoreCase))
                            return true;
                    }
                    return false;
                case 3:
                    // A substring test over every artist name: a Pisar of "Ana" also matches
                    // "Mariana".
                    return getArtistas(file).IndexOf(regla.Pisar, StringComparison.OrdinalIgnoreCase) >= 0;
                case 4:
                    // Only the name is searched, not the folder or the extension.
                    return Path.GetFileNameWithoutExtension(file).IndexOf(regla.Pisar, StringComparison.OrdinalIgnoreCase) >= 0;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Album artists and performers are joined with "|"; any error while reading tags gives "",
        /// so the file then matches no artist rule.
        /// </summary>
        private static string getArtistas(string file)
        {
            try
            {
                using (TagLib.File tl = TagLib.File.Create(file))
                {
                    return string.Join("|", tl.Tag.AlbumArtists) + "|" + string.Join("|", tl.Tag.Performers);
                }
            }
            catch
            {
                return "";
            }
        }

        //0 el audio; 1 y 2 uno al azar, sin repetir, de la carpeta o de la lista
        private static string elegirPisador(ReglaPisador regla)
        {
            // Cases 1 and 2 return whatever Antirepeat chooses from the folder or list named in
            // Pisador; an unknown type gives "" and the rule is passed over.
            switch (regla.TipoPisador)
            {
                case 0:
                    return File.Exists(regla.Pisador) ? regla.Pisador : "";
                case 1:
                    return Antirepeat.getAleatorioFromCarpeta(regla.Pisador);
                case 2:
                    return Antirepeat.getAleatorioFromLista(regla.Pisador);
                default:
                    return "";
            }
        }

        #region verificaciones
        /// <summary>
        /// It always returns false, so each check can end with return avisar(...); the message is
        /// shown only when asked for.
        /// </summary>
        private static bool avisar(bool mostrarMensaje, string mensaje)
        {
            if (mostrarMensaje)
                datos.Mensaje(mensaje);
            return false;
        }

        //lo que se pisa es música: un audio que existe y no es artístico
        public static bool IsAudioOkParaPisar(string file, bool mostrarMensaje)
        {
            if (!ClassFuente.esAudio(file) || datos.isArtistico(file))
                return avisar(mostrarMensaje, "Elija un audio de música que exista.");
            return true;
        }

        public static bool IsCarpetaOkParaPisar(string carpeta, bool mostrarMensaje)
        {
            if (!ClassFuente.esCarpeta(carpeta) || datos.isArtistico(carpeta))
                return avisar(mostrarMensaje, "Elija una carpeta de música que exista.");
            return true;
        }

        //las listas van en la carpeta de listas
        public static bool IsFolderListasOk(string lista, bool mostrarMensaje)
        {
            string carpeta = Settings.Default.folderListas;
            // The folder gets exactly one trailing separator, so a list in a sibling folder whose
            // name only begins the same way is rejected; a blank folder setting or a blank list
            // also fails.
            if (string.IsNullOrWhiteSpace(carpeta) || string.IsNullOrWhiteSpace(lista) ||
                !lista.StartsWith(carpeta.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                return avisar(mostrarMensaje, string.Format("La lista debe estar en la carpeta de listas: {0}", carpeta));
            return true;
        }

        //una lista .m3u con algun audio de música
        public static bool IsListaOkParaPisar(string lista, bool mostrarMensaje)
        {
            // One music audio is enough: the loop returns true on the first audio that exists as
            // audio and is not artistic; an empty list falls through to the message.
            if (ClassFuente.esListaM3U(lista) && File.Exists(lista))
            {
                foreach (string audio in ClassM3U.getAudiosFromM3U(lista))
                {
                    if (ClassFuente.esAudio(audio) && !datos.isArtistico(audio))
                        return true;
                }
            }
            return avisar(mostrarMensaje, "La lista debe ser .m3u y tener audios de música.");
        }

        //el pisador es un artístico: un audio que existe en la carpeta de artísticos
        public static bool IsAudioOkParaPisador(string file, bool mostrarMensaje)
        {
            if (!ClassFuente.esAudio(file) || !ClassFuente.esArte(file))
                return avisar(mostrarMensaje, string.Format("El pisador debe ser un audio de la carpeta de artísticos: {0}", Settings.Default.folderArte));
            return true;
        }

        public static bool IsCarpetaOkParaPisador(string carpeta, bool mostrarMensaje)
        {
            // A folder inside the artistic folder that holds no music files is rejected, since it
            // has nothing to choose a jingle from.
            if (!ClassFuente.esCarpetaDeArte(carpeta) || datos.GetMusicFiles(carpeta).Count == 0)
                return avisar(mostrarMensaje, string.Format("La carpeta de pisadores debe estar en la carpeta de artísticos ({0}) y tener audios.", Settings.Default.folderArte));
            return true;
        }

        //una lista .m3u con audios, todos artísticos
        public static bool IsListaOkParaPisador(string lista, bool mostrarMensaje)
        {
            if (ClassFuente.esListaM3U(lista) && File.Exists(lista))
            {
                List<string> audios = ClassM3U.getAudiosFromM3U(lista);
                // An empty list starts as not valid, and the first entry that is not an artistic
                // audio ends the loop with ok false.
                bool ok = audios.Count > 0;
                foreach (string audio in audios)
                {
                    if (!ClassFuente.esAudio(audio) || !ClassFuente.esArte(audio))
                    {
                        ok = false;
                        break;
                    }
                }
                if (ok)
                    return true;
            }
            return avisar(mostrarMensaje, "La lista de pisadores debe ser .m3u y tener solo audios de la carpeta de artísticos.");
        }
        #endregion
    }
}
