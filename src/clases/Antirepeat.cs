/*
 * Picks a random song from a folder or an M3U list while skipping songs already played, recording
 * each pick in text files under the folderAntirepeat setting. Folder history lives in Carpetas and
 * list history in Listas, one file per source with one song path per line. When a history holds at
 * least as many lines as there are candidates, it is deleted and every candidate becomes available
 * again. A folder pick is recorded for each folder from the library root down to the song's own
 * folder, so later picks from a parent folder skip it too.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace alleTia.clases
{
    public class Antirepeat
    {
        /// <summary>
        /// Seeded once per process from the clock ticks and shared by both pickers.
        /// </summary>
        private static readonly Random rnd = new Random((int)DateTime.Now.Ticks);

        private static BibliotecasMusica biblio = BibliotecasMusica.Instance;

        /// <summary>
        /// Number of candidates left after played songs were removed, as set by the last filtering
        /// call.
        /// </summary>
        public static int CantidadSinReproducir = 0;

        /// <summary>
        /// Total audio files found by the last getAleatorioFromCarpeta scan, counted before played
        /// songs are removed.
        /// </summary>
        public static int CantidadVerdeEnfuente = 0;

        /// <summary>
        /// Optional handlers, called with a null sender, that receive the candidate list before the
        /// random pick.
        /// </summary>
        public static SACAROJOS sacadorDeRojos = null;

        public static SACACELESTES sacadorDeCelestes = null;

        /// <summary>
        /// Returns an empty string when Fuente is not an existing directory or contains no audio
        /// file at any depth. Filtering can never empty a non-empty list, because it only removes
        /// entries when the history is shorter than the list.
        /// </summary>
        public static string getAleatorioFromCarpeta(string Fuente)
        {
            List<string> list = new List<string>();
            if (!ClassFuente.esCarpeta(Fuente))
            {
                return "";
            }
            string[] files = Directory.GetFiles(Fuente, "*.*", SearchOption.AllDirectories);
            foreach (string nombre in files)
            {
                string[] extAudio = AudioExtensions.extAudio;
                foreach (string ext in extAudio)
                {
                    // Application.DoEvents runs for every extension test of every file, which
                    // keeps the UI message loop responsive during large scans.
                    Application.DoEvents();
                    if (Path.GetExtension(nombre.ToLower()) == ext)
                    {
                        list.Add(nombre);
                        break;
                    }
                }
            }
            if (list.Count > 0)
            {
                // Here the handlers see every audio file in the folder before played ones are
                // removed. getAleatorioFromLista calls them after filtering.
                if (sacadorDeRojos != null)
                {
                    sacadorDeRojos(null, new SacaRojoEventArgs(list, true));
                }
                if (sacadorDeCelestes != null)
                {
                    sacadorDeCelestes(null, new SacaCelesteEventArgs(list));
                }
            }
            CantidadVerdeEnfuente = list.Count;
            if (list.Count > 0)
            {
                list = borrarYaReproducidos(Fuente, list);
            }
            string result = "";
            if (list.Count > 0)
            {
                // The upper bound of rnd.Next is exclusive, so index runs from 0 to Count-1.
                int index = rnd.Next(0, list.Count);
                result = list[index];
                // Fuente is used only to find the library root. The song is then written to the
                // history of each folder on its path.
                AsentarReproduccion(Fuente, result);
            }
            return result;
        }

        /// <summary>
        /// Only .m3u paths are accepted; .rot, .seq and .pls lists return an empty string. Here the
        /// handlers run after filtering, even when the list is empty.
        /// </summary>
        public static string getAleatorioFromLista(string Fuente)
        {
            List<string> list = new List<string>();
            if (!ClassFuente.esListaM3U(Fuente))
            {
                return "";
            }
            list = ClassM3U.getAudiosFromM3U(Fuente);
            list = borrarYaReproducidos_FromLista(Fuente, list);
            if (sacadorDeRojos != null)
            {
                sacadorDeRojos(null, new SacaRojoEventArgs(list, true));
            }
            if (sacadorDeCelestes != null)
            {
                sacadorDeCelestes(null, new SacaCelesteEventArgs(list));
            }
            string result = "";
            if (list.Count > 0)
            {
                int index = rnd.Next(0, list.Count);
                result = list[index];
                AsentarReproduccion_FromLista(Fuente, result);
            }
            return result;
        }

        /// <summary>
        /// Removal uses exact equality on full paths. Example: 10 audio files and a 4-line history
        /// remove up to those 4 paths, leaving at least 6. With 10 or more lines the history is
        /// deleted and all 10 stay, which starts a new round.
        /// </summary>
        private static List<string> borrarYaReproducidos(string Fuente, List<string> list)
        {
            if (list.Count == 0)
            {
                return list;
            }
            string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Carpetas");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            // The folder path is lowercased before being passed to datos.CleanFileName with "-",
            // so paths that differ only in case share one history file.
            string outputFile = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");
            if (File.Exists(outputFile))
            {
                IEnumerable<string> lineas = File.ReadLines(outputFile);
                List<string> items = lineas.ToList();
                if (list.Count() > items.Count())
                {
                    for (int i = 0; i < items.Count; i++)
                    {
                        list.Remove(items[i]);
                    }
                }
                else
                {
                    File.Delete(outputFile);
                }
            }
            CantidadSinReproducir = list.Count;
            return list;
        }

        /// <summary>
        /// Builds a prefix for each ancestor folder of the song, joined with "-". For example,
        /// C:\Musica\Rock gives "C:", "C:-Musica" and "C:-Musica-Rock". The song is removed from
        /// any history file found for those names.
        /// </summary>
        public static void QuitarAsientoDeCancion(string cancion)
        {
            try
            {
                string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Carpetas");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                string directoryName = Path.GetDirectoryName(cancion);
                string[] carpetas = directoryName.Split(Path.DirectorySeparatorChar);
                string prefijo = "";
                for (int i = 0; i < carpetas.Length; i++)
                {
                    prefijo += carpetas[i];
                    string outputFile = Path.Combine(folder, datos.CleanFileName(prefijo.ToLower(), "-") + ".txt");
                    if (File.Exists(outputFile))
                    {
                        QuitarCancion(outputFile, cancion);
                    }
                    prefijo += "-";
                }
            }
            catch
            {
                // Errors are logged with the song path instead of being thrown.
                log.writeLine("error quitando cancion de antirepeat " + cancion, LogType.Error);
            }
        }

        /// <summary>
        /// Rewrites the history without any line equal to the song. If nothing remains, the file is
        /// deleted, so the next filtering treats that source as fresh.
        /// </summary>
        private static void QuitarCancion(string filename, string cancion)
        {
            List<string> list = new List<string>();
            using (StreamReader streamReader = new StreamReader(filename))
            {
                string linea;
                while ((linea = streamReader.ReadLine()) != null)
                {
                    if (linea != cancion)
                    {
                        list.Add(linea);
                    }
                }
            }
            if (list.Count > 0)
            {
                using (StreamWriter streamWriter = File.CreateText(filename))
                {
                    foreach (string item in list)
                    {
                        streamWriter.WriteLine(item);
                    }
                }
            }
            else
            {
                File.Delete(filename);
            }
        }

        /// <summary>
        /// Uses the song's own folder as Fuente. AsentarReproduccion uses it only to look up the
        /// library root.
        /// </summary>
        public static void AsentarCancion(string cancion)
        {
            AsentarReproduccion(Path.GetDirectoryName(cancion), cancion);
        }

        /// <summary>
        /// Example: root D:\Lib and song D:\Lib\Rock\80s\a.mp3 give the relative path Rock\80s, so
        /// Asentar runs for D:\Lib\Rock and then D:\Lib\Rock\80s. The root itself gets a record
        /// only when the song lies directly in it. Every error is swallowed.
        /// </summary>
        private static void AsentarReproduccion(string Fuente, string cancion)
        {
            try
            {
                string biblioteca = biblio.getBiblioteca(Fuente);
                // String.Replace removes every occurrence of the root text. Substring then drops
                // the separator that followed the root.
                string path = Path.GetDirectoryName(cancion).Replace(biblioteca, "");
                if (path != "")
                {
                    path = path.Substring(1, path.Length - 1);
                }
                string[] carpetas = path.Split(Path.DirectorySeparatorChar);
                for (int i = 0; i < carpetas.Length; i++)
                {
                    string subPath = biblioteca + Path.DirectorySeparatorChar;
                    for (int j = 0; j <= i; j++)
                    {
                        if (carpetas[j] != "")
                        {
                            subPath = subPath + carpetas[j] + Path.DirectorySeparatorChar;
                        }
                    }
                    Asentar(Path.GetDirectoryName(subPath), cancion);
                    Application.DoEvents();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Appends one line per call with no duplicate check. A song recorded twice counts twice
        /// toward the line count that triggers a reset.
        /// </summary>
        private static void Asentar(string Fuente, string cancion)
        {
            string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Carpetas");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string outputFile = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");
            if (!File.Exists(outputFile))
            {
                using (StreamWriter streamWriter = File.CreateText(outputFile))
                {
                    streamWriter.WriteLine(cancion);
                }
            }
            else
            {
                using (StreamWriter streamWriter = File.AppendText(outputFile))
                {
                    streamWriter.WriteLine(cancion);
                }
            }
        }

        /// <summary>
        /// Follows the same rule as the folder version, but with history in Listas and a Contains
        /// check before each Remove. On an empty list, any existing history is deleted because 0 is
        /// never greater than its line count.
        /// </summary>
        private static List<string> borrarYaReproducidos_FromLista(string Fuente, List<string> list)
        {
            string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Listas");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string basePath = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");
            if (File.Exists(basePath))
            {
                IEnumerable<string> lineas = File.ReadLines(basePath);
                List<string> items = lineas.ToList();
                if (list.Count() > items.Count())
                {
                    foreach (string item in items)
                    {
                        if (list.Contains(item))
                        {
                            list.Remove(item);
                        }
                    }
                }
                else
                {
                    File.Delete(basePath);
                }
            }
            CantidadSinReproducir = list.Count;
            return list;
        }

        private static void AsentarReproduccion_FromLista(string Fuente, string cancion)
        {
            if (cancion != null && Fuente != null && !cancion.ToLower().StartsWith("http://"))
            {
                string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Listas");
                if (!Directory.Exists(folder))
                {
                    Directory.CreateDirectory(folder);
                }
                string outputFile = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");
                if (!File.Exists(outputFile))
                {
                    using (StreamWriter streamWriter = File.CreateText(outputFile))
                    {
                        streamWriter.WriteLine(cancion);
                    }
                }
                else
                {
                    using (StreamWriter streamWriter = File.AppendText(outputFile))
                    {
                        streamWriter.WriteLine(cancion);
                    }
                }
            }
        }

        /// <summary>
        /// Keeps one position per source in Indices, overwriting the file on each call.
        /// ObtenerIndice reads it back.
        /// </summary>
        public static void AsentarIndice(string Fuente, int indice)
        {
            string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Indices");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string path = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");
            using (StreamWriter streamWriter = File.CreateText(path))
            {
                streamWriter.WriteLine(indice);
            }
        }

        public static int ObtenerIndice(string Fuente)
        {
            string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Indices");
            if (!Directory.Exists(folder))
            {
                Directory.CreateDirectory(folder);
            }
            string path = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");
            int result;
            if (File.Exists(path))
            {
                using (TextReader textReader = new StreamReader(path))
                {
                    // Convert.ToInt16 limits stored values to -32768..32767 and throws on larger
                    // or non-numeric text. An empty file gives a null line, which converts to 0,
                    // and a missing file also returns 0.
                    result = Convert.ToInt16(textReader.ReadLine());
                    return result;
                }
            }
            return 0;
        }

        /// <summary>
        /// Deletes folder histories and indices but leaves the Listas histories. Failures are
        /// ignored.
        /// </summary>
        internal static void Reiniciar()
        {
            try
            {
                string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Carpetas");
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, recursive: true);
                }
                folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Indices");
                if (Directory.Exists(folder))
                {
                    Directory.Delete(folder, recursive: true);
                }
            }
            catch
            {
            }
        }
    }
}
