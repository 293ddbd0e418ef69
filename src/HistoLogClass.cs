/*
 * Builds one log entry from a time, a LogType and an audio string, and derives two numeric codes
 * and a display name from the type in the constructor. Entries compare by time, so a list of them
 * sorts chronologically.
 */
using System;
using System.Reflection;
using System.IO;

namespace alleTia
{
    [Obfuscation(Feature = "Apply to member * when property and public: renaming", Exclude = true)]
    public class HistoLogClass : System.IComparable
    {
        public HistoLogClass(DateTime horario, LogType tipo, string audio)
        {
            this.Horario = horario;
            this.Tipo = tipo;
            this.Audio = audio;
            
            

            // Bandera groups types as Play 0, Arte 1, Aviso 2, HTH 3, and both Streaming and
            // Satelite 4. Evento, Info and any other type keep the int default of 0.
            switch (this.Tipo)
            {
                #region marcado
                case LogType.Play:
                    this.Bandera = 0;
                    break;
                case LogType.Arte:
                    this.Bandera = 1;
                    break;
                case LogType.Aviso:
                    this.Bandera = 2;
                    break;
                case LogType.HTH:
                    this.Bandera = 3;
                    break;
                #endregion

                #region Streaming
                case LogType.Streaming:
                    this.Bandera = 4;
                    break;
                #endregion

                #region satelite
                case LogType.Satelite:
                    this.Bandera = 4;
                    break;
                #endregion

                #region no visible
                case LogType.Evento:
                    break;
                case LogType.Info:
                    break;
                #endregion 
            }

            // Flag is 2 for Error, 3 for Satelite and 1 for every other type, independent of
            // Bandera.
            switch (this.Tipo)
            {
                #region
                case LogType.Error:
                    this.Flag = 2;
                    break;
                #endregion

                #region
                case LogType.Satelite:
                    this.Flag = 3;
                    break;
                #endregion

                #region
                default:
                    this.Flag = 1;
                    break;
                #endregion
            }

            // For HTH, Streaming and Error the audio string is shown whole. Other types keep only
            // its file name part, so Play with C:\musica\tema.mp3 gives tema.mp3.
            if (this.Tipo == LogType.HTH || this.Tipo == LogType.Streaming || this.Tipo == LogType.Error)
            {
                this.Nombre = this.Audio;
            }
            else
            {
                this.Nombre = Path.GetFileName(this.Audio);
            }
        }

        public DateTime Horario { get; set; }
        public LogType Tipo { get; set; }
        public string Audio { get; set; }
        public int Bandera { get; set; }
        public int Flag { get; set; }
        public string Nombre { get; set; }

        #region Members of IComparable
        /// <summary>
        /// Compares by Horario only, and obj must be a HistoLogClass or the cast throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            HistoLogClass compareHisto = (HistoLogClass)obj;

            return DateTime.Compare(this.Horario, compareHisto.Horario);
        }
        #endregion
    }
}
