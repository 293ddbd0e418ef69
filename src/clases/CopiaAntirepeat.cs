using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;

namespace alleTia.clases
{
    /// <summary>
    /// Picks a random unplayed track from a folder or an M3U list. Played tracks are stored one
    /// line per file in a text file per source under folderAntirepeat, named from the lowercased
    /// source path. The cycle restarts once everything has been played.
    /// </summary>
    public class CopiaAntirepeat
    {
        /// <summary>
        /// Cantidad canciones sin reproducir en la carpeta seleccionada.
        /// </summary>
        public static int CantidadSinReproducir = 0;

        /// <summary>
        /// Cantidad de canciones en verde en carpeta seleccionada.
        /// </summary>
        public static int CantidadVerdeEnfuente = 0;

        /// <summary>
        /// invcoa al SacaRojoFromMusica
        /// </summary>
        public static SACAROJOS sacadorDeRojos;

        /// <summary>
        /// invcoa al SacaCelesteFromMusica
        /// </summary>
        public static SACACELESTES sacadorDeCelestes;

        /// <summary>
        /// Shared by both pickers, so consecutive calls do not create generators with the same
        /// seed.
        /// </summary>
        private static readonly Random rnd = new Random((int)DateTime.Now.Ticks);

        public static string getAleatorioFromCarpeta(string Fuente)
        {
            //pone cancion adentro del historicoarchivo
            List<string> list = new List<string>();
            // An empty string also means no track was found below.
            if (ClassFuente.esCarpeta(Fuente) == false) return "";
            // The scan is recursive. Extensions are matched against the lowercased extension, so
            // entries in extAudio must be lowercase with a leading dot.
            string[] doblefilter = Directory.GetFiles(Fuente, @"*.*", SearchOption.AllDirectories);

            foreach (string nombre in doblefilter)
            {
                foreach (string ext in AudioExtensions.extAudio)
                {
                    // Keeps the message loop running during long scans.
                    Application.DoEvents();
                    if (Path.GetExtension(nombre.ToLower()) == ext) //esta extension esta?
                    {
                        list.Add(nombre); //lo agrega
                        break;
                    }
                }
            }

            // Here the red and celeste filters run before the history filter, so
            // CantidadVerdeEnfuente counts tracks not blocked by them, whether played or not.
            if (sacadorDeRojos != null)
                sacadorDeRojos(null, new SacaRojoEventArgs(list, true));

            if (sacadorDeCelestes != null)
                sacadorDeCelestes(null, new SacaCelesteEventArgs(list));

            CantidadVerdeEnfuente = list.Count;
            list = borrarYaReproducidos(Fuente, list);

            string Aleatorio = "";

            if (list.Count > 0)
            {
                // The upper bound is exclusive, so the index runs from 0 to Count-1.
                int Numero = rnd.Next(0, list.Count);
                Aleatorio = list[Numero];
                // Recorded immediately, so this folder won't return the track again until its
                // cycle restarts.
                AsentarReproduccion(Fuente, Aleatorio);
            }
            
            return Aleatorio;
        }

        public static string getAleatorioFromLista(string Fuente)
        {
            List<string> list = new List<string>();

            if (ClassFuente.esListaM3U(Fuente) == false) return "";

            list = ClassM3U.getAudiosFromM3U(Fuente);

            // Unlike the folder picker, history is removed before the red and celeste filters.
            // CantidadSinReproducir therefore includes tracks those filters then drop.
            list = borrarYaReproducidos_FromLista(Fuente, list);

            if (sacadorDeRojos != null)
                sacadorDeRojos(null, new SacaRojoEventArgs(list, true));

            if (sacadorDeCelestes != null)
                sacadorDeCelestes(null, new SacaCelesteEventArgs(list));

            string Aleatorio = "";

            if (list.Count > 0)
            {
                int Numero = rnd.Next(0, list.Count);
                Aleatorio = list[Numero];
                AsentarReproduccion_FromLista(Fuente, Aleatorio);
            }

            return Aleatorio;
        }

        private static List<string> borrarYaReproducidos(string Fuente, List<string> list)
        {
            string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Carpetas");
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

            string outputFile = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");
            // Cycle rule: while candidates outnumber history lines, played ones are removed.
            // Otherwise the history is deleted and every candidate is eligible again. For example,
            // 10 candidates with 9 lines leave 1; 10 with 10 start a new cycle with all 10.
            if (File.Exists(outputFile))
            {
                // List the file, pull in to an enumerable
                IEnumerable<string> lineas = File.ReadLines(outputFile);
                List<string> items = lineas.ToList<string>();

                //ok, leer de la lista hasta que ambas sumen iguales
                if (list.Count() > items.Count<string>())
                {
                    //ten en cuenta que puede seguir habiendo archivos borrados
                    foreach (string item2 in items)
                    {
                        // Lines for files no longer present are skipped here, but they still count
                        // in the comparison above.
                        if (list.Contains(item2)) list.Remove(item2); 
                    }
                }

                else File.Delete(outputFile);
            }

            CantidadSinReproducir = list.Count;
            return list;
        }

        private static void AsentarReproduccion(string Fuente, string cancion)
        {
            //metodo no optimizado
            try
            {
                // Records the track in the history of every folder from the first level below
                // folderMusica down to its own folder. With root C:\M and C:\M\Rock\80s\a.mp3, the
                // path becomes "Rock\80s", and histories are written for C:\M\Rock and
                // C:\M\Rock\80s. The root gets a history only for tracks directly in it.
                string path = Path.GetDirectoryName(cancion).Replace(Properties.Settings.Default.folderMusica, "");
                // Drops the leading separator left by Replace. A track directly in the root leaves
                // an empty path, whose one empty name makes the loop record the root itself.
                if (path != "")
                    path = path.Substring(1, path.Length - 1);
                string[] Carpetas = path.Split(Path.DirectorySeparatorChar);
                for (int i = 0; i < Carpetas.Length; i++)
                {
                    string SubPath = Properties.Settings.Default.folderMusica + Path.DirectorySeparatorChar;
                    for (int j = 0; j <= i; j++)
                    {
                        if (Carpetas[j] != "")
                        {
                            SubPath += Carpetas[j] + Path.DirectorySeparatorChar;
                        }
                    }
                    // GetDirectoryName trims the trailing separator, so the history name is built
                    // from the folder path without it.
                    Asentar(Path.GetDirectoryName(SubPath), cancion);
                    Application.DoEvents();
                }
            }
            catch { }
        }

        private static void Asentar(string Fuente, string cancion)
        {
            string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Carpetas");
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

            // Must derive the file name exactly as borrarYaReproducidos does, or histories written
            // here are never read back.
            string outputFile = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");
            
            if (!File.Exists(outputFile))
            {
                using (StreamWriter sw = File.CreateText(outputFile))
                {
                    sw.WriteLine(cancion);
                }
            }
            else
            {
                using (StreamWriter sw = File.AppendText(outputFile))
                {
                    sw.WriteLine(cancion);
                }
            }
        }

        private static List<string> borrarYaReproducidos_FromLista(string Fuente, List<string> list)
        {
            string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Listas");
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

            string outputFile = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");

            if (File.Exists(outputFile))
            {
                // List the file, pull in to an enumerable
                IEnumerable<string> lineas = File.ReadLines(outputFile);
                List<string> items = lineas.ToList<string>();

                //ok, leer de la lista hasta que ambas sumen iguales
                //si hay mas archivos en la lista m3u que en el reprod. 
                //es por que se actualizo la lista

                if (list.Count() > items.Count())
                {
                    foreach (string item2 in items)
                    {
                        //hay uno nuevo?
                        if (list.Contains(item2))
                        {
                            list.Remove(item2);
                        }
                    }
                }

                //si hay mas o igual en el ya reproducido 
                //es por que se completo el ciclo 
                //o se actualizo lacarpeta (pero ya no importa)
                else
                {
                    File.Delete(outputFile);
                }
            }

            CantidadSinReproducir = list.Count;

            return list;
        }

        private static void AsentarReproduccion_FromLista(string Fuente, string cancion)
        {
            if (cancion == null || Fuente == null) return;
            // Streams are never recorded, so they can be picked again in the same cycle.
            if (cancion.ToLower().StartsWith("http://")) return;

            string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Listas");
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

            string outputFile = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");

            if (!File.Exists(outputFile))
            {
                using (StreamWriter sw = File.CreateText(outputFile))
                {
                    sw.WriteLine(cancion);
                }
            }
            else
            {
                using (StreamWriter sw = File.AppendText(outputFile))
                {
                    sw.WriteLine(cancion);
                }
            }
        }

        /// <summary>
        /// Overwrites the file with a single number per source.
        /// </summary>
        public static void AsentarIndice(string Fuente, int indice)
        {
            string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Indices");
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

            string outputFile = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");

            using (StreamWriter sw = File.CreateText(outputFile))
            {
                sw.WriteLine(indice);
            }
        }

        public static int ObtenerIndice(string Fuente)
        {
            string folder = Path.Combine(Properties.Settings.Default.folderAntirepeat, "Indices");
            if (!Directory.Exists(folder)) Directory.CreateDirectory(folder);

            string outputFile = Path.Combine(folder, datos.CleanFileName(Fuente.ToLower(), "-") + ".txt");
            if (File.Exists(outputFile))
            {
                using (TextReader reader = new StreamReader(outputFile))
                {
                    // A missing file gives 0, and an empty file reads null, which converts to 0.
                    // Values outside the Int16 range throw.
                    return Convert.ToInt16(reader.ReadLine());
                }
            }
            else return 0;
        }
    }
}
