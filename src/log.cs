/*
 * Writes tab-separated log lines of time, type and text to a daily file in the folderLOG setting,
 * and copies Play, Aviso, Evento and Error lines into monthly files of their own. The readers walk
 * a date range one day at a time, split each line on tabs, map the type text to LogType and keep
 * only the types their view needs. A line that fails to parse is skipped on its own. A separate
 * daily file holds streaming messages with only a time prefix, and it is written and read for the
 * current day. writeLine and writeLine_streaming swallow every exception.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace alleTia
{
    public class log
    {
        /// <summary>
        /// Name of the file being read at the moment, kept so the catch in readLogNotificaciones
        /// can say which file failed.
        /// </summary>
        private static string _fileError = "";

        /// <summary>
        /// Lee el log de música para el histórico
        /// </summary>
        public static List<HistoLogClass> readLog(DateTime desde, DateTime hasta, Boolean full = false)
        {
            // Dates are compared by day only, so every day from desde to hasta is read inclusive;
            // a desde later than hasta gives an empty list.
            List<HistoLogClass> lstLogs = new List<HistoLogClass>();

            var d = desde;

            var parentFolder = Properties.Settings.Default.folderLOG;


            while (d.Date <= hasta.Date)
            {
                // Uses the same log-yyyy-MM-dd.txt daily file name that writeLine builds, taken
                // from the loop day.
                string fileName = Path.Combine(parentFolder, String.Format("log-{0:yyyy-MM-dd}.txt", d));

                if (File.Exists(fileName))
                {
                    IEnumerable<String> lstLines = File.ReadLines(fileName);
                    foreach (var line in lstLines)
                    {
                        string[] s2 = line.Split('\t');

                        try
                        {
                            // Lines with fewer than three tab fields are ignored, and any fields
                            // past the third are ignored too.
                            if (s2.Length > 2)
                            {
                                // Parsed with the current culture; the / in writeLine's format
                                // string also becomes that culture's date separator, so reading
                                // matches writing only while the culture stays the same.
                                DateTime fecha = Convert.ToDateTime(s2[0]);
                                String texto = s2[2];

                                // Error is the fallback for unknown type names. Neither branch
                                // below keeps Error, so unknown types are dropped along with real
                                // Error lines.
                                var ok = LogType.Error;

                                var s = s2[1];

                                switch (s)
                                {
                                    case "Play": ok = LogType.Play; break;
                                    case "Aviso": ok = LogType.Aviso; break;
                                    case "Arte":
                                    // Pisador lines come back as Arte.
                                    case "Pisador": ok = LogType.Arte; break;
                                    case "HTH": ok = LogType.HTH; break;
                                    case "Streaming": ok = LogType.Streaming; break;
                                    case "Satelite": ok = LogType.Satelite; break;
                                }

                                // With full, the six listed types are kept; otherwise only Play
                                // lines are kept, which is the music history.
                                if (full)
                                {
                                    if (ok == LogType.Arte || ok == LogType.Aviso || ok == LogType.Play || ok == LogType.HTH || ok == LogType.Streaming || ok == LogType.Satelite)
                                    {
                                        var logln = new HistoLogClass(fecha, ok, texto);
                                        lstLogs.Add(logln);
                                    }

                                }
                                else if (ok == LogType.Play)
                                {
                                    var logln = new HistoLogClass(fecha, ok, texto);
                                    lstLogs.Add(logln);
                                }


                            }
                        }
                        catch { }
                    }
                }
                d = d.AddDays(1);
            }

            return lstLogs;
        }

        /// <summary>
        /// Lee el log de configuracion y errores para mostrar notificaciones
        /// </summary>
        public static List<HistoLogClass> readLogNotificaciones(DateTime desde, DateTime hasta)
        {
            // A failure outside the per-line handlers abandons the whole read. The file name is
            // reported through statusClass.writeStatus and an empty list is returned.
            try
            {
                List<HistoLogClass> lstLogs = new List<HistoLogClass>();

                var d = desde;

                var parentFolder = Properties.Settings.Default.folderLOG;


                while (d.Date <= hasta.Date)
                {
                    //lee el día que necesite del log normal
                    string fileName = Path.Combine(parentFolder, String.Format("log-{0:yyyy-MM-dd}.txt", d));
                    _fileError = fileName;

                    if (File.Exists(fileName))
                    {
                        IEnumerable<String> lstLines = File.ReadLines(fileName);
                        foreach (var line in lstLines)
                        {
                            string[] s2 = line.Split('\t');

                            if (s2.Length > 2)
                            {
                                try
                                {
                                    // Null characters are stripped before parsing, so a line with
                                    // stray \0 characters still yields its date.
                                    DateTime fecha = Convert.ToDateTime(s2[0].Replace("\0", ""));
                                        String texto = s2[2];

                                        // Play serves as a not-matched marker, so from the daily
                                        // file only Entrada, Salida, Info and Satelite lines are
                                        // kept.
                                        var ok = LogType.Play;

                                        var s = s2[1];

                                        switch (s)
                                        {
                                            case "Entrada": ok = LogType.Entrada; break;
                                            case "Salida": ok = LogType.Salida; break;
                                            case "Info": ok = LogType.Info; break;
                                            case "Satelite": ok = LogType.Satelite; break;
                                        }

                                        if (ok != LogType.Play)
                                        {

                                            var logln = new HistoLogClass(fecha, ok, texto);
                                            lstLogs.Add(logln);

                                        }


                                }
                                catch { }
                            }
                        }

                    }

                    //lee el mes que necesite del log de error
                    fileName = Path.Combine(parentFolder, String.Format("log-error-{0:yyyy-MM}.txt", d));
                    _fileError = fileName;
                    if (File.Exists(fileName))
                    {
                        IEnumerable<String> lstLines = File.ReadLines(fileName);
                        foreach (var line in lstLines)
                        {
                            try
                            {
                                string[] s2 = line.Split('\t');

                                if (s2.Length > 2)
                                {
                                    DateTime fecha = Convert.ToDateTime(s2[0].Replace("\0", ""));

                                    // The monthly error file is read again for every day in the
                                    // range, and only lines dated on that day are taken, so each
                                    // error is added once.
                                    if (d.Date == fecha.Date)
                                    {
                                        String texto = s2[2];

                                        var ok = LogType.Play;

                                        var s = s2[1];

                                        switch (s)
                                        {
                                            case "Error": ok = LogType.Error; break;

                                        }

                                        if (ok != LogType.Play)
                                        {
                                            // Error lines whose text contains BASS_OK are left out
                                            // of the notifications.
                                            if (ok != LogType.Error || !texto.Contains("BASS_OK"))
                                            {
                                                var logln = new HistoLogClass(fecha, ok, texto);
                                                lstLogs.Add(logln);
                                            }
                                        }
                                        
                                    }
                                }
                            }
                            catch { }

                        }
                    }

                    d = d.AddDays(1);
                }

                // Lines are appended file by file and day by day, so the final order comes from
                // HistoLogClass's own comparison.
                lstLogs.Sort();
                return lstLogs;
            }
            catch 
            {
                clases.statusClass.writeStatus(String.Format("Error leyendo LOG: {0}", Path.GetFileName(_fileError)), true, false);
                return new List<HistoLogClass>();
            }
        }

        public static void writeLine(string fullTexto, LogType tipo)
        {
            try
            {
                // Stamps the line with datos.Now as yyyy/MM/dd HH:mm:ss, then adds the type name
                // and the text, all separated by tabs; this is the layout both readers split on.
                string texto = String.Format("{0:yyyy/MM/dd HH:mm:ss}\t{1}\t{2}", datos.Now, tipo, fullTexto);

                string parentFolder = Properties.Settings.Default.folderLOG;
                // An empty log folder setting turns logging off.
                if (parentFolder == "") { return; }

                // A missing log folder is created only when the data folder exists. Otherwise the
                // data folder setting is cleared and saved, and the line is lost.
                if (!Directory.Exists(parentFolder))
                {
                    if (Directory.Exists(Properties.Settings.Default.folderDatos))
                    {
                        Directory.CreateDirectory(parentFolder);
                    }
                    else
                    {
                        Properties.Settings.Default.folderDatos = String.Empty;
                        Properties.Settings.Default.Save();
                        return;
                    }
                    
                }

                string fileName = Path.Combine(parentFolder, String.Format("log-{0:yyyy-MM-dd}.txt", datos.Now));

                if (!File.Exists(fileName))
                {
                    using (StreamWriter sw = File.CreateText(fileName))
                    {
                        sw.WriteLine(texto);
                    }
                }
                else
                {
                    using (StreamWriter sw = File.AppendText(fileName))
                    {
                        sw.WriteLine(texto);
                    }
                }

                // Copies the same formatted line to the monthly file for its type. Any failure
                // here is swallowed after the daily line has already been written.
                if (tipo == LogType.Play) { writeLine_musica(texto); }
                if (tipo == LogType.Aviso) { writeLine_avisos(texto); }
                if (tipo == LogType.Evento) { writeLine_eventos(texto); }
                if (tipo == LogType.Error) { writeLine_error(texto, fullTexto); }

            }
            catch { }
            
        }

        /// <summary>
        /// Monthly music file; its exceptions go up to the catch in writeLine.
        /// </summary>
        private static void writeLine_musica (string txt)
        {
            string parentFolder = Properties.Settings.Default.folderLOG;
            string fileName = Path.Combine(parentFolder, String.Format("log-musica-{0:yyyy-MM}.txt", datos.Now));

            if (!File.Exists(fileName))
            {
                using (StreamWriter sw = File.CreateText(fileName))
                {
                    sw.WriteLine(txt);
                }
            }
            else
            {
                using (StreamWriter sw = File.AppendText(fileName))
                {
                    sw.WriteLine(txt);
                }
            }
        }

        /// <summary>
        /// Monthly error file, which readLogNotificaciones reads back and filters by day.
        /// </summary>
        private static void writeLine_error(string txt, String texto_error)
        {
            string parentFolder = Properties.Settings.Default.folderLOG;
            string fileName = Path.Combine(parentFolder, String.Format("log-error-{0:yyyy-MM}.txt", datos.Now));

            if (!File.Exists(fileName))
            {
                using (StreamWriter sw = File.CreateText(fileName))
                {
                    sw.WriteLine(txt);
                }
            }
            else
            {
                using (StreamWriter sw = File.AppendText(fileName))
                {
                    sw.WriteLine(txt);
                }
            }
        }

        /// <summary>
        /// Uses its own folder setting, creates that folder whenever it is missing and swallows its
        /// own errors.
        /// </summary>
        private static void writeLine_avisos(string txt)
        {
            // Lines that mention alleTia.mp3 are left out of the ads log.
            if (txt.Contains("alleTia.mp3")) { return; }

            var parentFolder = Properties.Settings.Default.folderLOGAvisos;
            try
            {
                if (!Directory.Exists(parentFolder))
                {
                    Directory.CreateDirectory(parentFolder);
                }
                string fileName = Path.Combine(parentFolder, String.Format("log-avisos-{0:yyyy-MM}.txt", datos.Now));

                if (!File.Exists(fileName))
                {
                    using (StreamWriter sw = File.CreateText(fileName))
                    {
                        sw.WriteLine(txt);
                    }
                }
                else
                {
                    using (StreamWriter sw = File.AppendText(fileName))
                    {
                        sw.WriteLine(txt);
                    }
                }
            }
            catch { }
            
        }

        /// <summary>
        /// Monthly events file, written the same way as the music file.
        /// </summary>
        private static void writeLine_eventos(string txt)
        {
            string parentFolder = Properties.Settings.Default.folderLOG;
            string fileName = Path.Combine(parentFolder, String.Format("log-eventos-{0:yyyy-MM}.txt", datos.Now));

            if (!File.Exists(fileName))
            {
                using (StreamWriter sw = File.CreateText(fileName))
                {
                    sw.WriteLine(txt);
                }
            }
            else
            {
                using (StreamWriter sw = File.AppendText(fileName))
                {
                    sw.WriteLine(txt);
                }
            }
        }

        /// <summary>
        /// Streaming messages go to a daily file named with a two-digit year. Each line carries
        /// only the time, because the date is in the file name, and the format is separate from the
        /// tab-separated log.
        /// </summary>
        public static void writeLine_streaming(string txt)
        {
            try
            {
                string parentFolder = Properties.Settings.Default.folderLOG;
                var ahora = datos.Now;
                string fileName = Path.Combine(parentFolder, String.Format("streaming-{0:yy-MM-dd}.txt", ahora));

                if (!File.Exists(fileName))
                {
                    using (StreamWriter sw = File.CreateText(fileName))
                    {
                        sw.WriteLine(String.Format("{0:HH:mm:ss} - {1}", ahora, txt));
                    }
                }
                else
                {
                    using (StreamWriter sw = File.AppendText(fileName))
                    {
                        sw.WriteLine(String.Format("{0:HH:mm:ss} - {1}", ahora, txt));
                    }
                }
            }
            catch
            {
                
            }
            
        }

        /// <summary>
        /// Returns every line of today's streaming file as written, or an empty list when the file
        /// does not exist; on a read error the list is cleared instead of being returned partly
        /// filled.
        /// </summary>
        public static List<string> readStreaming()
        {
            List<string> lines = new List<string>();
            try
            {
                var ahora = datos.Now;
                string parentFolder = Properties.Settings.Default.folderLOG;
                string fileName = Path.Combine(parentFolder, String.Format("streaming-{0:yy-MM-dd}.txt", ahora));

                if (File.Exists(fileName))
                {
                    lines.AddRange(File.ReadLines(fileName));
                }
            }
            catch
            {
                lines.Clear();
            }

            return lines;

        }




    }
}
