/*
 * Shows the log entries of yesterday and today, the song on air and the next, and writes the
 * current, next and recent-songs text files. Reloading runs log.readLog on a BackgroundWorker; the
 * completion handler, on the thread that started the worker, swaps in the sorted list, redraws the
 * ListView and rewrites the history file, and a request that arrives during a read is remembered
 * and started afterwards. Setting CancionActual writes the current-song file, appends a Play entry
 * when the newest one is a different file, and rewrites the history file; CancionSiguiente only
 * writes the next-song file. Every exported line passes through formatearEjemplo, which the
 * histo_* settings drive.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleTia.Properties;

namespace alleTia.controles
{
    /// <summary>
    /// Solapa "Histo": lo que sonó desde ayer según el log, la canción al aire y la siguiente.
    /// También escribe los .txt de canción actual, siguiente y últimas canciones (folderDatos +
    /// currentSongFile, nextSongFile, histoSongFile) con el formato de las opciones histo_*, que
    /// ClassFTP sube.
    /// </summary>
    public class Histo : XtraUserControl
    {
        private MiniTag _cancionActual;
        private MiniTag _cancionSiguiente;
        /// <summary>
        /// Replaced whole when a reload finishes and appended to by CancionActual; getUltimas
        /// treats its end as the newest entry.
        /// </summary>
        private List<HistoLogClass> _historial = new List<HistoLogClass>();
        private BackgroundWorker backHisto;
        /// <summary>
        /// Only one pending reload is kept: a request for a partial and then for a full reload
        /// during the same read gives one full reload afterwards.
        /// </summary>
        private bool _recargar;
        private bool _recargarCompleto;

        public Histo()
        {
            InitializeComponent();
            backHisto = new BackgroundWorker();
            backHisto.DoWork += new DoWorkEventHandler(backHisto_DoWork);
            backHisto.RunWorkerCompleted += new RunWorkerCompletedEventHandler(backHisto_RunWorkerCompleted);
        }

        #region propiedades
        /// <summary>
        /// Una canción nueva al aire. Si es música escribe el archivo de la canción actual y el de
        /// las últimas canciones; el log puede no haberse releído todavía, así que se suma a la
        /// lista si no es la última.
        /// </summary>
        public MiniTag CancionActual
        {
            get { return _cancionActual; }
            set
            {
                _cancionActual = value;
                // A null song clears the field but leaves the label and the files as they were.
                if (value == null) return;
                lblActual.Text = "Al aire: " + value.Name;
                // Jingles, spots and other non-music show on the label but do not touch the
                // exported files.
                if (value.subTipo != SubTipo.Musica) return;

                escribirArchivo(Settings.Default.currentSongFile, formatearEjemplo(value.FileName));
                // Asked with incluirActual true so the newest Play entry is returned even when it
                // is the song now on air.
                List<HistoLogClass> ultima = getUltimas(1, true);
                if (ultima.Count == 0 || ultima[0].Audio != value.FileName)
                {
                    // The comparison stops a song already in the reloaded log from being added
                    // twice; the ListView is not redrawn here, so this entry shows there only
                    // after the next reload.
                    _historial.Add(new HistoLogClass(datos.Now, LogType.Play, value.FileName));
                }
                escribirHisto();
            }
        }

        /// <summary>
        /// La próxima canción. Solo la música cambia el archivo de la siguiente.
        /// </summary>
        public MiniTag CancionSiguiente
        {
            get { return _cancionSiguiente; }
            set
            {
                _cancionSiguiente = value;
                if (value == null) return;
                lblSiguiente.Text = "Siguiente: " + value.Name;
                if (value.subTipo != SubTipo.Musica) return;

                escribirArchivo(Settings.Default.nextSongFile, formatearEjemplo(value.FileName));
            }
        }
        #endregion

        #region log
        /// <summary>
        /// Relee el log de ayer y hoy en segundo plano; completo incluye artísticos, avisos, HTH,
        /// streaming y satélite. Un pedido que llega mientras lee se hace al terminar.
        /// </summary>
        public void ReloadHistoAsync(bool completo)
        {
            // RunWorkerAsync throws while the worker is busy, so the request is stored and
            // replayed from the completion handler.
            if (backHisto.IsBusy)
            {
                _recargar = true;
                _recargarCompleto = completo;
                return;
            }
            backHisto.RunWorkerAsync(completo);
        }

        private void backHisto_DoWork(object sender, DoWorkEventArgs e)
        {
            DateTime hoy = datos.Now;
            // The window runs from this instant one day back to now; the flag chooses partial or
            // full reading.
            List<HistoLogClass> lista = log.readLog(hoy.AddDays(-1), hoy, (bool)e.Argument);
            lista.Sort();
            e.Result = lista;
        }

        private void backHisto_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // On an error the old history and files stay as they were, but a pending reload still
            // runs.
            if (e.Error == null)
            {
                _historial = (List<HistoLogClass>)e.Result;
                mostrarHistorial();
                escribirHisto();
            }
            // By the time this handler runs IsBusy is false, so the stored request starts at once.
            if (_recargar)
            {
                _recargar = false;
                ReloadHistoAsync(_recargarCompleto);
            }
        }

        private void mostrarHistorial()
        {
            listHisto.BeginUpdate();
            listHisto.Items.Clear();
            foreach (HistoLogClass h in _historial)
            {
                ListViewItem item = new ListViewItem(h.Horario.ToString("dd/MM HH:mm:ss"));
                item.SubItems.Add(h.Tipo.ToString());
                item.SubItems.Add(h.Nombre);
                item.ToolTipText = h.Audio;
                listHisto.Items.Add(item);
            }
            listHisto.EndUpdate();
            if (listHisto.Items.Count > 0)
            {
                // Scrolls to the last row, the newest entry after sorting.
                listHisto.EnsureVisible(listHisto.Items.Count - 1);
            }
        }

        private void Histo_Load(object sender, EventArgs e)
        {
            ReloadHistoAsync(false);
        }
        #endregion

        #region exportacion
        /// <summary>
        /// Las últimas cant canciones (solo música), de la más nueva a la más vieja.
        /// </summary>
        private List<HistoLogClass> getUltimas(int cant, bool incluirActual)
        {
            List<HistoLogClass> ultimas = new List<HistoLogClass>();
            bool primera = true;
            // Walks from newest to oldest and stops after cant music entries; cant 0 or less gives
            // an empty list.
            for (int i = _historial.Count - 1; i >= 0 && ultimas.Count < cant; i--)
            {
                if (_historial[i].Tipo != LogType.Play) continue;
                // La más nueva es la que está al aire.
                if (primera && !incluirActual && _cancionActual != null && _historial[i].Audio == _cancionActual.FileName)
                {
                    primera = false;
                    continue;
                }
                primera = false;
                ultimas.Add(_historial[i]);
            }
            return ultimas;
        }

        private void escribirHisto()
        {
            StringBuilder sb = new StringBuilder();
            // With Encoding.UTF8 the written files begin with a byte order mark.
            foreach (HistoLogClass h in getUltimas(Settings.Default.histo_cant, Settings.Default.histo_incluirActual))
            {
                sb.AppendLine(formatearEjemplo(h.Audio));
            }
            escribirArchivo(Settings.Default.histoSongFile, sb.ToString());
        }

        /// <summary>
        /// El nombre va relativo a folderDatos; si es una ruta completa se usa tal cual.
        /// </summary>
        private static void escribirArchivo(string nombre, string texto)
        {
            // An empty file name or data folder turns the export off without an error.
            if (String.IsNullOrEmpty(nombre) || Settings.Default.folderDatos == "") return;
            try
            {
                File.WriteAllText(Path.Combine(Settings.Default.folderDatos, nombre), texto, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                log.writeLine(String.Format("Histo: no se pudo escribir {0}: {1}", nombre, ex.Message), LogType.Error);
            }
        }

        /// <summary>
        /// Da formato a un archivo según las opciones histo_*, para los .txt exportados y para el
        /// ejemplo de ConfigExportTXT. "C:\Music\01. Interprete - Tema (remix)~0,12.mp3" con todas
        /// las opciones da "INTERPRETE TEMA".
        /// </summary>
        public static string formatearEjemplo(string entrada)
        {
            string Result = entrada;
            if (Result == null) return "";

            //solo el nombre, sin carpeta, extension ni numero de pista
            if (Settings.Default.histo_solonombre)
            {
                Result = Path.GetFileNameWithoutExtension(Result);

                // A leading track number goes only when the text before the first "." parses as an
                // integer: "01. Tema" loses "01." while "Sr. Tema" is kept; "05 - Tema" loses "05
                // -" in the same way.
                if (Result.Contains("."))
                {
                    int numero;
                    if (Int32.TryParse(Result.Split('.')[0].Trim(), out numero))
                        Result = Result.Substring(Result.IndexOf(".") + 1);
                }
                if (Result.Contains("-"))
                {
                    int numero;
                    if (Int32.TryParse(Result.Split('-')[0].Trim(), out numero))
                        Result = Result.Substring(Result.IndexOf("-") + 1);
                }
            }

            // Runs before the accent step, so lowercase accented vowels are already uppercase when
            // that step sees them.
            if (Settings.Default.histo_mayusculas)
                Result = Result.ToUpper();

            // In the summary's example this turns " INTERPRETE - TEMA (REMIX)~0,12" into "
            // INTERPRETE  TEMA (REMIX)~0,12", leaving a double space for the end step.
            if (Settings.Default.histo_separador)
            {
                Result = Result.Replace("-", "");
                Result = Result.Replace(".", "");
                Result = Result.Replace("_", " ");
            }

            if (Settings.Default.histo_especiales)
            {
                // Only vowels with an acute accent are replaced; letters such as ñ or ü stay as
                // they are.
                Result = Result.Replace("á", "a").Replace("é", "e").Replace("í", "i").Replace("ó", "o").Replace("ú", "u");
                Result = Result.Replace("Á", "A").Replace("É", "E").Replace("Í", "I").Replace("Ó", "O").Replace("Ú", "U");
                Result = Result.Replace("'", "");
                // Lo que sigue a "~" son las marcas del audio.
                if (Result.Contains("~"))
                    Result = Result.Substring(0, Result.IndexOf("~"));
            }

            // Only the first "(" and the first ")" after it are cut: "A (x) B (y)" gives "A  B
            // (y)".
            if (Settings.Default.histo_parentesis)
            {
                int p1 = Result.IndexOf("(");
                int p2 = Result.IndexOf(")");
                if (p1 >= 0 && p2 > p1)
                    Result = Result.Substring(0, p1) + Result.Substring(p2 + 1);
            }

            // Trimming and collapsing repeated spaces cleans up the gaps the earlier removals
            // leave, so " INTERPRETE  TEMA " ends as "INTERPRETE TEMA".
            Result = Result.Trim();
            while (Result.Contains("  ")) Result = Result.Replace("  ", " ");
            return Result;
        }
        #endregion

        /// <summary>
        /// Designer layout: the history list fills the area below the top panel that holds the two
        /// song labels.
        /// </summary>
        private void InitializeComponent()
        {
            this.panelCanciones = new System.Windows.Forms.Panel();
            this.lblActual = new System.Windows.Forms.Label();
            this.lblSiguiente = new System.Windows.Forms.Label();
            this.listHisto = new System.Windows.Forms.ListView();
            this.colHora = new System.Windows.Forms.ColumnHeader();
            this.colTipo = new System.Windows.Forms.ColumnHeader();
            this.colNombre = new System.Windows.Forms.ColumnHeader();
            this.panelCanciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelCanciones
            // 
            this.panelCanciones.Controls.Add(this.lblSiguiente);
            this.panelCanciones.Controls.Add(this.lblActual);
            this.panelCanciones.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCanciones.Name = "panelCanciones";
            this.panelCanciones.Size = new System.Drawing.Size(600, 40);
            // 
            // lblActual
            // 
            this.lblActual.AutoEllipsis = true;
            this.lblActual.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblActual.Name = "lblActual";
            this.lblActual.Size = new System.Drawing.Size(600, 18);
            this.lblActual.Text = "Al aire:";
            // 
            // lblSiguiente
            // 
            this.lblSiguiente.AutoEllipsis = true;
            this.lblSiguiente.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblSiguiente.Name = "lblSiguiente";
            this.lblSiguiente.Size = new System.Drawing.Size(600, 18);
            this.lblSiguiente.Text = "Siguiente:";
            // 
            // listHisto
            // 
            this.listHisto.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colHora,
            this.colTipo,
            this.colNombre});
            this.listHisto.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listHisto.FullRowSelect = true;
            this.listHisto.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            this.listHisto.HideSelection = false;
            this.listHisto.Name = "listHisto";
            this.listHisto.ShowItemToolTips = true;
            this.listHisto.TabIndex = 0;
            this.listHisto.View = System.Windows.Forms.View.Details;
            // 
            // colHora
            // 
            this.colHora.Text = "Hora";
            this.colHora.Width = 110;
            // 
            // colTipo
            // 
            this.colTipo.Text = "Tipo";
            this.colTipo.Width = 70;
            // 
            // colNombre
            // 
            this.colNombre.Text = "Audio";
            this.colNombre.Width = 500;
            // 
            // Histo
            // 
            this.Controls.Add(this.listHisto);
            this.Controls.Add(this.panelCanciones);
            this.Name = "Histo";
            this.Size = new System.Drawing.Size(600, 240);
            this.Load += new System.EventHandler(this.Histo_Load);
            this.panelCanciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Panel panelCanciones;
        private System.Windows.Forms.Label lblActual;
        private System.Windows.Forms.Label lblSiguiente;
        private System.Windows.Forms.ListView listHisto;
        private System.Windows.Forms.ColumnHeader colHora;
        private System.Windows.Forms.ColumnHeader colTipo;
        private System.Windows.Forms.ColumnHeader colNombre;
    }
}
