/*
 * Keeps an in-memory list of the audio files under one folder and filters it as the user types.
 * reload hands Carpeta to the background worker, which builds a fresh MusicClass list; the
 * completion handler swaps that list into _canciones on the UI thread and calls buscar. buscar
 * folds the typed text, takes the matching rows, sets their flags through getBandera, sorts them
 * and rebuilds the ListView. Flag changes and renames from the main form update the cached rows in
 * place. The menu and double-click hand the selected full path out through the events.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using alleTia.clases;
using alleTia.Properties;
using DevExpress.XtraEditors;

namespace alleTia.controles
{
    /// <summary>
    /// Search tab: the audios of a music folder (and its subfolders) are read once as MusicClass
    /// rows, and the text typed lists those whose folded name contains the folded text, with the
    /// red-list and celeste flags, in MusicClass order.
    /// </summary>
    public class MusicSearch : XtraUserControl
    {
        /// <summary>
        /// Raised with false on double-click and with true for each selected row from the menu;
        /// whether it has a subscriber also decides whether the menu item is visible.
        /// </summary>
        public event EventHandler<DobleClickEventArgs> BuscadorDobleClickEvent;
        public event EventHandler<CueEventArgs> CueEvent;
        public event EventHandler<CueEventArgs> EditarFinalEvent;
        /// <summary>
        /// getBandera asks this for every matched row that is not artistic and not red; the handler
        /// sets Celeste, and with no handler those rows are green.
        /// </summary>
        public event EventHandler<esCelesteEventArgs> EsCelesteEvent;

        /// <summary>
        /// Current root of the search; refreshBiblio resets it to the music folder when it no
        /// longer exists, and buscar strips it from the folder column.
        /// </summary>
        public string Carpeta { get; set; }
        /// <summary>
        /// When false, getBandera returns 0 and both list-change handlers do nothing.
        /// </summary>
        public bool ShowBanderas { get; set; }

        // Same flag numbers as the music tree (ArbolBase): they order the rows in MusicClass.
        const int _banderaVerde = 3;
        const int _banderaRoja = 4;
        const int _banderaCeleste = 10;
        /// <summary>
        /// No image is added under this key, so artistic rows show no icon.
        /// </summary>
        const int _banderaArte = 11;

        static ClassListaRoja rojos = ClassListaRoja.Instance;
        static BibliotecasMusica biblio = BibliotecasMusica.Instance;

        /// <summary>
        /// Replaced as a whole in RunWorkerCompleted on the UI thread, so buscar never walks a list
        /// that is still being built.
        /// </summary>
        List<MusicClass> _canciones = new List<MusicClass>();
        /// <summary>
        /// Set when a read is requested while one is running, so that exactly one more read follows
        /// it.
        /// </summary>
        bool _releer;
        /// <summary>
        /// True while refreshBiblio rebuilds the combo, so the text it sets does not count as a
        /// user choice.
        /// </summary>
        bool _llenandoCombo;

        public MusicSearch()
        {
            InitializeComponent();
            // Keys are the flag numbers as strings, matching the ImageKey = Bandera.ToString()
            // used in buscar and cambiarBandera.
            imageBanderas.Images.Add(_banderaVerde.ToString(), bandera(Color.LimeGreen));
            imageBanderas.Images.Add(_banderaRoja.ToString(), bandera(Color.Red));
            imageBanderas.Images.Add(_banderaCeleste.ToString(), bandera(Color.DeepSkyBlue));
        }

        private static Bitmap bandera(Color color)
        {
            // Same 16x16 size as imageBanderas: a gray pole at x 3 to 4 and a 9 by 7 coloured
            // cloth beside it at the top.
            Bitmap bmp = new Bitmap(16, 16);
            using (Graphics g = Graphics.FromImage(bmp))
            {
                g.FillRectangle(Brushes.DimGray, 3, 1, 2, 14);
                using (SolidBrush b = new SolidBrush(color))
                    g.FillRectangle(b, 5, 2, 9, 7);
            }
            return bmp;
        }

        //pliega como MusicClass.NameLower: minusculas y vocales sin acento
        private static string plegar(string texto)
        {
            // ToLower runs first, so uppercase accented vowels are folded too: "CANCIÓN" becomes
            // "cancion".
            return texto.ToLower().Replace('á', 'a').Replace('é', 'e').Replace('í', 'i').Replace('ó', 'o').Replace('ú', 'u');
        }

        #region carga
        /// <summary>
        /// An empty folder means Carpeta, or the music folder when Carpeta is empty too.
        /// </summary>
        public void loadMusic(string folder)
        {
            // For example, loadMusic("") with Carpeta also blank reads
            // Settings.Default.folderMusica.
            if (string.IsNullOrWhiteSpace(folder))
                folder = string.IsNullOrWhiteSpace(Carpeta) ? Settings.Default.folderMusica : Carpeta;
            Carpeta = folder;
            // The combo is refreshed first so that a folder that has disappeared is replaced by
            // the music folder before reload reads Carpeta.
            refreshBiblio();
            reload();
        }

        //vuelve a leer del disco la carpeta actual
        public void reload()
        {
            if (string.IsNullOrWhiteSpace(Carpeta))
                return;
            // RunWorkerAsync throws on a busy worker, so the request is remembered in _releer and
            // the completion handler starts it.
            if (backLeer.IsBusy)
            {
                _releer = true;
                return;
            }
            // This text stays until buscar writes the count at the end of the read.
            lblCantidad.Text = "leyendo...";
            backLeer.RunWorkerAsync(Carpeta);
        }

        /// <summary>
        /// Runs on the worker thread and touches no control; every row starts with flag 0 and gets
        /// its real flag only when a search matches it.
        /// </summary>
        void backLeer_DoWork(object sender, DoWorkEventArgs e)
        {
            List<MusicClass> canciones = new List<MusicClass>();
            foreach (string file in datos.GetMusicFiles((string)e.Argument))
            {
                canciones.Add(new MusicClass(file, 0));
            }
            e.Result = canciones;
        }

        void backLeer_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // Reading e.Result after an error would throw, so a failed read keeps the previous
            // list.
            if (e.Error == null)
                _canciones = (List<MusicClass>)e.Result;
            // When a newer read is pending, buscar is skipped here and runs after that read
            // finishes.
            if (_releer)
            {
                _releer = false;
                reload();
                return;
            }
            buscar();
        }

        /// <summary>
        /// The combo holds the music folder and the libraries. A current folder that no longer
        /// exists falls back to the music folder.
        /// </summary>
        public void refreshBiblio()
        {
            _llenandoCombo = true;
            comboMusica.Properties.Items.Clear();
            // Order is the music folder, then the libraries, then the current folder if it exists;
            // List.Contains drops exact duplicates.
            List<string> carpetas = new List<string>();
            if (!string.IsNullOrWhiteSpace(Settings.Default.folderMusica))
                carpetas.Add(Settings.Default.folderMusica);
            foreach (string item in biblio.Items)
            {
                if (!carpetas.Contains(item)) carpetas.Add(item);
            }
            if (!string.IsNullOrWhiteSpace(Carpeta) && Directory.Exists(Carpeta) && !carpetas.Contains(Carpeta))
                carpetas.Add(Carpeta);
            comboMusica.Properties.Items.AddRange(carpetas.ToArray());
            bool cambio = !string.IsNullOrWhiteSpace(Carpeta) && !Directory.Exists(Carpeta);
            if (cambio)
                Carpeta = Settings.Default.folderMusica;
            // Setting Text can raise SelectedIndexChanged, which _llenandoCombo turns into a
            // no-op.
            comboMusica.Text = Carpeta;
            _llenandoCombo = false;
            // reload runs after the flag is cleared, so a later combo change is handled normally.
            if (cambio)
                reload();
        }

        private void comboMusica_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Picking the folder already in use does not read it again.
            if (_llenandoCombo || comboMusica.Text == Carpeta)
                return;
            // The folder may have been removed since the combo was filled; refreshBiblio rebuilds
            // the list and puts the text back to Carpeta.
            if (!Directory.Exists(comboMusica.Text))
            {
                datos.Mensaje("Esta carpeta no se encuentra disponible");
                refreshBiblio();
                return;
            }
            // The folder is remembered with the same key the music tree uses.
            Settings.Default.ultimaCarpetaBuscador = comboMusica.Text;
            Settings.Default.Save();
            loadMusic(comboMusica.Text);
        }
        #endregion

        #region busqueda
        /// <summary>
        /// Every keystroke scans all of _canciones again.
        /// </summary>
        private void txtBuscar_EditValueChanged(object sender, EventArgs e)
        {
            buscar();
        }

        /// <summary>
        /// Blank text lists nothing.
        /// </summary>
        private void buscar()
        {
            // Both sides are folded, so "  Canción " looks for "cancion" inside NameLower.
            string texto = plegar(txtBuscar.Text.Trim());
            List<MusicClass> encontradas = new List<MusicClass>();
            if (texto != "")
            {
                foreach (MusicClass m in _canciones)
                {
                    if (m.NameLower.Contains(texto))
                    {
                        // The flag is worked out at search time for matching rows only, so it
                        // follows the current red list and celeste answer.
                        m.Bandera = getBandera(m.FullName);
                        encontradas.Add(m);
                    }
                }
                // The flags must be set before this sort, since MusicClass orders rows by them.
                encontradas.Sort();
            }

            listCanciones.BeginUpdate();
            listCanciones.Items.Clear();
            foreach (MusicClass m in encontradas)
            {
                // The folder column is made relative: with Carpeta "C:\Musica", a file in
                // "C:\Musica\Rock" shows "Rock", and one in the root shows an empty folder.
                string carpeta = Path.GetDirectoryName(m.FullName);
                if (!string.IsNullOrEmpty(Carpeta) && carpeta.StartsWith(Carpeta))
                    carpeta = carpeta.Substring(Carpeta.Length).TrimStart(Path.DirectorySeparatorChar);
                ListViewItem item = new ListViewItem(new string[] { m.Name, carpeta });
                item.Tag = m;
                // Keys "0" and "11" have no image, so those rows show no icon.
                item.ImageKey = m.Bandera.ToString();
                listCanciones.Items.Add(item);
            }
            listCanciones.EndUpdate();
            // For example, blank text shows "3400 audios", and 12 matches show "12 de 3400".
            lblCantidad.Text = texto == "" ? string.Format("{0} audios", _canciones.Count) : string.Format("{0} de {1}", encontradas.Count, _canciones.Count);
        }

        //roja, celeste (ya en la lista de reproduccion) o verde; los artisticos no llevan bandera
        private int getBandera(string cancion, bool mirarRoja = true)
        {
            // The checks run in this order and the first match wins: artistic, red, celeste, then
            // green.
            if (!ShowBanderas) return 0;
            if (datos.isArtistico(cancion)) return _banderaArte;
            // mirarRoja false lets OnlistaRojaChanged skip the red-list check.
            if (mirarRoja && rojos.esRoja(cancion)) return _banderaRoja;
            esCelesteEventArgs args = new esCelesteEventArgs(cancion);
            if (EsCelesteEvent != null) EsCelesteEvent(this, args);
            return args.Celeste ? _banderaCeleste : _banderaVerde;
        }

        /// <summary>
        /// Updates the cache and the visible rows by exact full path; rows are not re-sorted until
        /// the next buscar.
        /// </summary>
        private void cambiarBandera(string cancion, int bandera)
        {
            foreach (MusicClass m in _canciones)
            {
                if (m.FullName == cancion) m.Bandera = bandera;
            }
            foreach (ListViewItem item in listCanciones.Items)
            {
                if (((MusicClass)item.Tag).FullName == cancion) item.ImageKey = bandera.ToString();
            }
        }
        #endregion

        #region avisos del principal
        /// <summary>
        /// Artistic songs keep _banderaArte whatever the lists say.
        /// </summary>
        public void OnlistaRojaChanged(ListaRojaEventArgs e)
        {
            if (!ShowBanderas || datos.isArtistico(e.Cancion))
                return;
            // Leaving the red list gives back the green or celeste flag; the song may still be in
            // the red list while this event runs.
            cambiarBandera(e.Cancion, e.EliminadaDeLista ? getBandera(e.Cancion, false) : _banderaRoja);
        }

        public void OnCelesteChanged(ListaCelesteEventArgs e)
        {
            if (!ShowBanderas || datos.isArtistico(e.Cancion))
                return;
            // Red wins over celeste, as in the tree.
            int bandera = e.EliminadaDeLista ? _banderaVerde : _banderaCeleste;
            // This check runs after celeste or green has been chosen, so it can override both.
            if (rojos.esRoja(e.Cancion)) bandera = _banderaRoja;
            cambiarBandera(e.Cancion, bandera);
        }

        /// <summary>
        /// The row is rebuilt under the new name and keeps its flag; buscar then refilters, so the
        /// renamed song can appear in the list or drop out of it.
        /// </summary>
        public void OnRename(RenameEventArgs e)
        {
            for (int i = 0; i < _canciones.Count; i++)
            {
                if (_canciones[i].FullName == e.oldName)
                    _canciones[i] = new MusicClass(e.newName, _canciones[i].Bandera);
            }
            buscar();
        }
        #endregion

        #region lista y menu
        /// <summary>
        /// Only the first selected row counts here; null when nothing is selected.
        /// </summary>
        private string seleccionada
        {
            get
            {
                if (listCanciones.SelectedItems.Count == 0) return null;
                return ((MusicClass)listCanciones.SelectedItems[0].Tag).FullName;
            }
        }

        private void listCanciones_DoubleClick(object sender, EventArgs e)
        {
            string path = seleccionada;
            if (path != null && BuscadorDobleClickEvent != null)
                BuscadorDobleClickEvent(this, new DobleClickEventArgs(path, false));
        }

        private void menuCanciones_Opening(object sender, CancelEventArgs e)
        {
            // The menu never opens without a selection, so every action has a row to work on.
            if (listCanciones.SelectedItems.Count == 0)
            {
                e.Cancel = true;
                return;
            }
            // Each action shows only when someone listens to it.
            sumarMenuItem.Visible = BuscadorDobleClickEvent != null;
            escucharMenuItem.Visible = CueEvent != null;
            editarFinalMenuItem.Visible = EditarFinalEvent != null;
        }

        private void sumarMenuItem_Click(object sender, EventArgs e)
        {
            // Raises the event once per selected row.
            foreach (ListViewItem item in listCanciones.SelectedItems)
            {
                if (BuscadorDobleClickEvent != null)
                    BuscadorDobleClickEvent(this, new DobleClickEventArgs(((MusicClass)item.Tag).FullName, true));
            }
        }

        private void escucharMenuItem_Click(object sender, EventArgs e)
        {
            string path = seleccionada;
            if (path != null && CueEvent != null)
                CueEvent(this, new CueEventArgs(path));
        }

        private void editarFinalMenuItem_Click(object sender, EventArgs e)
        {
            string path = seleccionada;
            if (path != null && EditarFinalEvent != null)
                EditarFinalEvent(this, new CueEventArgs(path));
        }
        #endregion

        /// <summary>
        /// components owns imageBanderas and menuCanciones, which were created with it in
        /// InitializeComponent.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the top panel with the folder combo (pick-only, because its text editor is
        /// disabled) and the search box, which gets focus first through TabIndex 0, plus the
        /// two-column detail list that fills the rest.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panelArriba = new DevExpress.XtraEditors.PanelControl();
            this.lblCarpeta = new DevExpress.XtraEditors.LabelControl();
            this.comboMusica = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblBuscar = new DevExpress.XtraEditors.LabelControl();
            this.txtBuscar = new DevExpress.XtraEditors.TextEdit();
            this.lblCantidad = new DevExpress.XtraEditors.LabelControl();
            this.listCanciones = new System.Windows.Forms.ListView();
            this.imageBanderas = new System.Windows.Forms.ImageList(this.components);
            this.menuCanciones = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sumarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.escucharMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editarFinalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.backLeer = new System.ComponentModel.BackgroundWorker();
            this.panelArriba.SuspendLayout();
            this.menuCanciones.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelArriba
            // 
            this.panelArriba.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelArriba.Controls.Add(this.lblCarpeta);
            this.panelArriba.Controls.Add(this.comboMusica);
            this.panelArriba.Controls.Add(this.lblBuscar);
            this.panelArriba.Controls.Add(this.txtBuscar);
            this.panelArriba.Controls.Add(this.lblCantidad);
            this.panelArriba.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelArriba.Name = "panelArriba";
            this.panelArriba.Size = new System.Drawing.Size(337, 62);
            // 
            // lblCarpeta
            // 
            this.lblCarpeta.Location = new System.Drawing.Point(4, 8);
            this.lblCarpeta.Name = "lblCarpeta";
            this.lblCarpeta.Size = new System.Drawing.Size(60, 16);
            this.lblCarpeta.Text = "Buscar en:";
            // 
            // comboMusica
            // 
            this.comboMusica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboMusica.Location = new System.Drawing.Point(70, 5);
            this.comboMusica.Name = "comboMusica";
            this.comboMusica.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboMusica.Size = new System.Drawing.Size(263, 20);
            this.comboMusica.TabIndex = 1;
            this.comboMusica.SelectedIndexChanged += new System.EventHandler(this.comboMusica_SelectedIndexChanged);
            // 
            // lblBuscar
            // 
            this.lblBuscar.Location = new System.Drawing.Point(4, 37);
            this.lblBuscar.Name = "lblBuscar";
            this.lblBuscar.Size = new System.Drawing.Size(60, 16);
            this.lblBuscar.Text = "Buscar:";
            // 
            // txtBuscar
            // 
            this.txtBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.txtBuscar.Location = new System.Drawing.Point(70, 34);
            this.txtBuscar.Name = "txtBuscar";
            this.txtBuscar.Size = new System.Drawing.Size(173, 20);
            this.txtBuscar.TabIndex = 0;
            this.txtBuscar.EditValueChanged += new System.EventHandler(this.txtBuscar_EditValueChanged);
            // 
            // lblCantidad
            // 
            this.lblCantidad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblCantidad.Location = new System.Drawing.Point(249, 37);
            this.lblCantidad.Name = "lblCantidad";
            this.lblCantidad.Size = new System.Drawing.Size(84, 16);
            // 
            // listCanciones
            // 
            this.listCanciones.Columns.Add("Nombre", 300);
            this.listCanciones.Columns.Add("Carpeta", 200);
            this.listCanciones.ContextMenuStrip = this.menuCanciones;
            this.listCanciones.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listCanciones.FullRowSelect = true;
            this.listCanciones.HideSelection = false;
            this.listCanciones.Name = "listCanciones";
            this.listCanciones.SmallImageList = this.imageBanderas;
            this.listCanciones.TabIndex = 2;
            this.listCanciones.View = System.Windows.Forms.View.Details;
            this.listCanciones.DoubleClick += new System.EventHandler(this.listCanciones_DoubleClick);
            // 
            // imageBanderas
            // 
            this.imageBanderas.ColorDepth = System.Windows.Forms.ColorDepth.Depth32Bit;
            this.imageBanderas.ImageSize = new System.Drawing.Size(16, 16);
            // 
            // menuCanciones
            // 
            this.menuCanciones.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sumarMenuItem,
            this.escucharMenuItem,
            this.editarFinalMenuItem});
            this.menuCanciones.Name = "menuCanciones";
            this.menuCanciones.Opening += new System.ComponentModel.CancelEventHandler(this.menuCanciones_Opening);
            // 
            // sumarMenuItem
            // 
            this.sumarMenuItem.Name = "sumarMenuItem";
            this.sumarMenuItem.Text = "Sumar a la Lista de Reproducción";
            this.sumarMenuItem.Click += new System.EventHandler(this.sumarMenuItem_Click);
            // 
            // escucharMenuItem
            // 
            this.escucharMenuItem.Name = "escucharMenuItem";
            this.escucharMenuItem.Text = "Escuchar";
            this.escucharMenuItem.Click += new System.EventHandler(this.escucharMenuItem_Click);
            // 
            // editarFinalMenuItem
            // 
            this.editarFinalMenuItem.Name = "editarFinalMenuItem";
            this.editarFinalMenuItem.Text = "Editar Ini, Intro, Pisador, Fin";
            this.editarFinalMenuItem.Click += new System.EventHandler(this.editarFinalMenuItem_Click);
            // 
            // backLeer
            // 
            this.backLeer.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backLeer_DoWork);
            this.backLeer.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backLeer_RunWorkerCompleted);
            // 
            // MusicSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listCanciones);
            this.Controls.Add(this.panelArriba);
            this.Name = "MusicSearch";
            this.Size = new System.Drawing.Size(353, 310);
            this.panelArriba.ResumeLayout(false);
            this.panelArriba.PerformLayout();
            this.menuCanciones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.PanelControl panelArriba;
        private DevExpress.XtraEditors.LabelControl lblCarpeta;
        private DevExpress.XtraEditors.ComboBoxEdit comboMusica;
        private DevExpress.XtraEditors.LabelControl lblBuscar;
        private DevExpress.XtraEditors.TextEdit txtBuscar;
        private DevExpress.XtraEditors.LabelControl lblCantidad;
        private System.Windows.Forms.ListView listCanciones;
        private System.Windows.Forms.ImageList imageBanderas;
        private System.Windows.Forms.ContextMenuStrip menuCanciones;
        private System.Windows.Forms.ToolStripMenuItem sumarMenuItem;
        private System.Windows.Forms.ToolStripMenuItem escucharMenuItem;
        private System.Windows.Forms.ToolStripMenuItem editarFinalMenuItem;
        private System.ComponentModel.BackgroundWorker backLeer;
    }
}
