/*
 * Describes one scheduled block built from an audio file or playlist: its total length comes from
 * summing playlist entries, and its air time is parsed from the last four characters of the file
 * name. Clave is a timestamp key formatted from that air time.
 */
namespace alleTia.clases
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Runtime.CompilerServices;

    [ObfuscationAttribute(Feature="Apply to member * when property and public: renaming", Exclude=true)]
    public class TipoTanda
    {
        /// <summary>
        /// Horario is never set here and stays null, so Clave is built from a null Horario.
        /// </summary>
        public TipoTanda(string archivo)
        {
            this.Error = false;
            this.Bandera = 0;
            this.Archivo = archivo;
            this.Nombre = Path.GetFileName(archivo);
            // Duracion falls back to 0 when reading fails, so Error stays false even for
            // unreadable files.
            this.Duracion = this.getDuracion(archivo);
            this.Clave = $"{this.Horario:yyMMddHHmmss}";
        }

        public TipoTanda(string archivo, DateTime dia)
        {
            this.Error = false;
            this.Bandera = 0;
            this.Archivo = archivo;
            this.Nombre = Path.GetFileName(archivo);
            this.Duracion = this.getDuracion(archivo);
            this.Horario = getHorario(archivo, dia);
            // Must run after Horario is assigned so the key reflects the parsed time.
            this.Clave = $"{this.Horario:yyMMddHHmmss}";
        }

        /// <summary>
        /// Reads the name as HHMM. For example, "tanda1430" gives 1430, then h=14 and m=30, which
        /// becomes 14:30 on dia. A name shorter than four characters, non-digits, or an
        /// out-of-range hour or minute throws and yields null.
        /// </summary>
        private static DateTime? getHorario(string filename, DateTime dia)
        {
            DateTime? nullable;
            try
            {
                string bsStr = Path.GetFileNameWithoutExtension(filename);
                bsStr = bsStr.Substring(bsStr.Length - 4);
                int bs = Convert.ToInt16(bsStr);
                int h = bs / 100;
                int m = bs % 100;
                DateTime d = new DateTime(dia.Year, dia.Month, dia.Day, h, m, 0);
                DateTime? nullable1 = new DateTime?(d);
                nullable = nullable1;
            }
            catch
            {
                nullable = null;
            }
            return nullable;
        }

        private double getDuracion(string archivo)
        {
            double d;
            try
            {
                double dur = 0.0;
                // Anything that is not audio is treated as an M3U playlist. Its total is the sum
                // of each listed file's duration, and any failure along the way makes the whole
                // result 0.
                if (!ClassFuente.esAudio(archivo))
                {
                    List<string> lista = new List<string>();
                    lista = ClassM3U.getAudiosFromM3U(archivo);
                    foreach (string s in lista)
                    {
                        dur += BassInterface.getDuracion(s);
                    }
                }
                else
                {
                    dur = BassInterface.getDuracion(archivo);
                }
                d = dur;
            }
            catch
            {
                d = 0.0;
            }
            return d;
        }

        public int Bandera { get; set; }

        public string Archivo { get; set; }

        public string Nombre { get; set; }

        public double Duracion { get; set; }

        public string DuracionStr =>
            (BassInterface.GetDurationStr(this.Duracion, true) + "  ");

        public DateTime? Horario { get; set; }

        public bool Entregado { get; set; }

        public string Clave { get; set; }

        public bool Error { get; set; }
    }
}
