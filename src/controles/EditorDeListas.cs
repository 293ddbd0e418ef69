/*
 * Edits playlist files (.m3u, .pls, .seq, .rot) in a DevExpress user control. Three ArbolLista
 * trees and a MusicSearch on the left supply entries by double-click and preview them on cue; the
 * grid on the right shows the open list's entries held in dt. The open file's path lives in
 * lblNombre.Text, and an empty string there means no list is open. Adding, drag reordering,
 * deleting and sorting all end in SaveList, which rewrites that file in the grid's displayed
 * order. timer1 re-derives the ribbon's enabled state every 500 ms, and timerScroll scrolls the
 * grid while a drag runs.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using alleTia.clases;
using alleTia.Properties;

#endregion

namespace alleTia.controles {
    public class EditorDeListas : XtraUserControl {
        /// <summary>
        /// Entries of the open list, bound to the grid. Their order is the data-source order;
        /// sorting changes only the view order, and SaveList writes the view order.
        /// </summary>
        private BindingList<ClassFuente> dt = new BindingList<ClassFuente>(); 
        /// <summary>
        /// Raised with the old and new path when a list file is replaced on disk by rename or by a
        /// save as another type, so listeners can update what they hold.
        /// </summary>
        public event EventHandler<RenameEventArgs> Renombrar;
        /// <summary>
        /// Row that FillAudios selects in the side audio list. getAudios sets it to the next
        /// rotation position for .rot files and to 0 for other list files; folders leave it
        /// unchanged.
        /// </summary>
        private int _nextIndexInRot = 0;
        /// <summary>
        /// Count of NoAudio entries, filled by LoadLista and cleared by botBorrarInexistentes.
        /// timer1 uses it to enable the "borrar inexistentes" button and to put the count in its
        /// caption.
        /// </summary>
        private int _NoAudios = 0;
        /// <summary>
        /// Full path of favoritos.m3u in the lists folder. While it is the open list, only Audio
        /// entries are accepted and the HTH buttons are disabled.
        /// </summary>
        private string _listFavoritos;
        /// <summary>
        /// Type of the open list file, set by LoadLista. timer1 uses it to disable the "save as"
        /// button for the type the list already has.
        /// </summary>
        private TipoAudio _tipoActual = TipoAudio.Carpeta;
        /// <summary>
        /// Row handle under the pointer during a drag, set by grid_DragOver. It equals DataRowCount
        /// when the pointer is over the empty area below the last row.
        /// </summary>
        private int _destino;
        /// <summary>
        /// Row handle where a left-button drag started, or -1. External file drags also reset it to
        /// -1, which is how grid_DragDrop tells a file drop from a row move.
        /// </summary>
        private int _origen;
        /// <summary>
        /// Hit info of the left-button press that may start a row drag. It is cleared once the drag
        /// starts so MouseMove does not start it twice.
        /// </summary>
        private GridHitInfo _downHitInfo;
        /// <summary>
        /// True when the last pointer move during a drag went toward the top; timerScroll_Tick
        /// recomputes it on each tick.
        /// </summary>
        private bool subiendo = false;
        /// <summary>
        /// Previous and current drag target rows, updated only when the target changes, so their
        /// comparison gives the drag direction even while the pointer rests on one row.
        /// </summary>
        private int _prevIndex;
        private int _actualIndex = 0;

        private System.ComponentModel.IContainer components;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.BarButtonItem botAbrirLista;
        private DevExpress.XtraBars.BarButtonItem botGuardarOtroNombre;
        private DevExpress.XtraBars.BarButtonItem botNuevaLista;
        private DevExpress.XtraBars.BarButtonItem botAbrirFavoritos;
        private DevExpress.XtraBars.BarButtonItem botBorrarListaDeDisco;
        private DevExpress.XtraBars.BarButtonItem botVer;
        private DevExpress.Utils.ImageCollection image32;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem botGuardarComoLista;
        private DevExpress.XtraBars.BarButtonItem botGuardarComoRot;
        private DevExpress.XtraBars.BarButtonItem botGuardarComoSeq;
        private DevExpress.XtraBars.BarButtonItem botOrdenarAZ;
        private DevExpress.XtraBars.BarButtonItem botOrdenarZA;
        private DevExpress.XtraBars.BarButtonItem botOrdenAleatorio;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.BarButtonItem botBorrarSeleccionado;
        private DevExpress.XtraBars.BarButtonItem botBorrarInexistentes;
        private DevExpress.Utils.ImageCollection image16;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl2;
        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn ColBandera;
        private DevExpress.XtraGrid.Columns.GridColumn ColName;
        private DevExpress.XtraGrid.Columns.GridColumn colFN;
        private DevExpress.Utils.ImageCollection image24;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem escucharToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFD;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        /// <summary>
        /// Shows the open list's full path and is the editor's record of which file is open; load,
        /// save, rename and delete all read it.
        /// </summary>
        private DevExpress.XtraEditors.LabelControl lblNombre;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraBars.BarButtonItem botClonar;
        private DevExpress.XtraBars.BarEditItem botVerAudios;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblCant;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ImageListBoxControl list;
        private DevExpress.XtraGrid.Columns.GridColumn colAleatorio;
        private System.Windows.Forms.Timer timerScroll;
        private DevExpress.XtraTab.XtraTabControl xtraTabControl1;
        private DevExpress.XtraTab.XtraTabPage tabMusica;
        private DevExpress.XtraTab.XtraTabPage tabBuscador;
        private MusicSearch musicSearch1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraBars.BarButtonItem botAbrirUltima;
        private System.Windows.Forms.ToolStripMenuItem darLaHoraToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem darLaTemperaturaToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem darLaHumedadToolStripMenuItem;
        private DevExpress.XtraBars.BarButtonItem botHora;
        private DevExpress.XtraBars.BarButtonItem botTemperatura;
        private DevExpress.XtraBars.BarButtonItem botHumedad;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraGrid.Columns.GridColumn colDuracion;
        private ArbolLista arbolLista1;
        private DevExpress.XtraTab.XtraTabPage tabArte;
        private ArbolLista arbolLista2;
        private DevExpress.XtraTab.XtraTabPage tabListas;
        private ArbolLista arbolLista3;

        /// <summary>
        /// Default constructor: builds the designer layout, then wires the trees, search and grid
        /// through init.
        /// </summary>
        public EditorDeListas() {
            InitializeComponent();
            init();
        }

        /// <summary>
        /// Wires the source panes and starts polling. It must run after InitializeComponent because
        /// it uses controls and the grid columns the designer created.
        /// </summary>
        private void init() {
            // Reading Handle forces the control's window handle to be created so it can be passed
            // to the audio engine.
            BassInterface.Init(new IntPtr(Handle.ToInt32()));
            _listFavoritos = Path.Combine(Settings.Default.folderListas, "favoritos.m3u");
            // The three trees share the same event handlers and differ only in which Show* flag
            // selects their content. Each flag is set before Init and Cargado is set after it.
            arbolLista1.ShowBanderas = false;
            arbolLista1.ShowArbolMusica = true;
            arbolLista1.CueEvent += onCueArbol;
            arbolLista1.ArbolDobleClickEvent += OnDobleClick_en_Arbol_o_Buscador;
            arbolLista1.Init();
            arbolLista1.Cargado = true;

            arbolLista2.ShowBanderas = false;
            arbolLista2.ShowArbolArte = true;
            arbolLista2.CueEvent += onCueArbol;
            arbolLista2.ArbolDobleClickEvent += OnDobleClick_en_Arbol_o_Buscador;
            arbolLista2.Init();
            arbolLista2.Cargado = true;

            arbolLista3.ShowBanderas = false;
            arbolLista3.ShowArbolListas = true;
            arbolLista3.CueEvent += onCueArbol;
            arbolLista3.ArbolDobleClickEvent += OnDobleClick_en_Arbol_o_Buscador;
            arbolLista3.Init();
            arbolLista3.Cargado = true;

            musicSearch1.ShowBanderas = false;
            musicSearch1.Carpeta = Settings.Default.folderMusica;
            musicSearch1.BuscadorDobleClickEvent += OnDobleClick_en_Arbol_o_Buscador;
            musicSearch1.CueEvent += onCueArbol;
            musicSearch1.loadMusic("");

            initFlags();
            initGrid();
            // Ver Audios stays hidden until a list holding a folder or another list is loaded, and
            // starts unchecked so the side panel is collapsed.
            botVerAudios.Visibility = BarItemVisibility.Never;
            botVerAudios.EditValue = false;
            // With no remembered list, the "ultima" button is hidden from the start.
            if (Settings.Default.ultimaListaAbierta == "") botAbrirUltima.Visibility = BarItemVisibility.Never;
            timer1.Start();
        }

        /// <summary>
        /// Opens the given list right away. LoadLista does not touch the label, so the path is set
        /// here afterwards; without it the editor would hold entries but report no list.
        /// </summary>
        public EditorDeListas(string fullname) {
            InitializeComponent();
            init();
            LoadLista(fullname);
            lblNombre.Text = fullname;
        }

        /// <summary>
        /// Cue requests from any source pane preview the song through BassInterface.ShowCue.
        /// </summary>
        private void onCueArbol(object sender, CueEventArgs e) {
            BassInterface.ShowCue(e.Song);
        }

        private void botVer_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            // Toggles the shared datos.VerMas flag. The button is hidden in the designer.
            datos.VerMas = !datos.VerMas;
        }

        /// <summary>
        /// Runs every 500 ms and derives the UI state from lblNombre, dt, _tipoActual and _NoAudios
        /// instead of updating it inside each action. It also writes the list name into the
        /// parent's title. For example, with a .rot list open, "Guardar como ROT" is disabled while
        /// M3U and SEQ stay enabled.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e) {
            bool hayAlgo = lblNombre.Text != "";
            bool hayLista = dt.Count > 0;
            bool esFav = lblNombre.Text == _listFavoritos;

            Parent.Text = "Editor de listas: " + Path.GetFileName(lblNombre.Text);
            botBorrarListaDeDisco.Enabled = hayAlgo;
            botGuardarOtroNombre.Enabled = hayAlgo;
            botGuardarComoLista.Enabled = hayAlgo && !(_tipoActual == TipoAudio.Lista);
            botGuardarComoRot.Enabled = hayAlgo && !(_tipoActual == TipoAudio.Rotacion);
            botGuardarComoSeq.Enabled = hayAlgo && !(_tipoActual == TipoAudio.Secuencia);
            botClonar.Enabled = hayAlgo;
            botOrdenAleatorio.Enabled = hayLista;
            botOrdenarAZ.Enabled = hayLista;
            botOrdenarZA.Enabled = hayLista;
            botBorrarInexistentes.Enabled = hayLista && _NoAudios != 0;
            if (_NoAudios != 0)
                botBorrarInexistentes.Caption = string.Format("borrar inexistentes ({0})", _NoAudios);
            else
                botBorrarInexistentes.Caption = "borrar inexistentes";
            botBorrarSeleccionado.Enabled = hayLista;
            // The Ver Audios check shows or hides the second panel holding the audio list.
            bool verAudios = (bool)botVerAudios.EditValue;
            if (verAudios)
                splitContainerControl2.PanelVisibility = SplitPanelVisibility.Both;
            else
                splitContainerControl2.PanelVisibility = SplitPanelVisibility.Panel1;
            // The three HTH buttons are disabled while favorites is open, matching the audio-only
            // rule in AddHTH.
            botHumedad.Enabled = !esFav;
            botHora.Enabled = !esFav;
            botTemperatura.Enabled = !esFav;
        }

        /// <summary>
        /// Builds the image combo for the Icono column. Item values 0 to 11 map one-to-one to the
        /// same image indexes in image24, so a row whose Icono value is 4 shows rotacion.png.
        /// </summary>
        private void initFlags() {
            var ed = grid.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            ed.SmallImages = image24;
            ed.Items.Add(new ImageComboBoxItem("Carpeta", 0, 0));
            ed.Items.Add(new ImageComboBoxItem("Musica", 1, 1));
            ed.Items.Add(new ImageComboBoxItem("Lista", 2, 2));
            ed.Items.Add(new ImageComboBoxItem("Secuencia", 3, 3));
            ed.Items.Add(new ImageComboBoxItem("Rotacion", 4, 4));
            ed.Items.Add(new ImageComboBoxItem("NoAudio", 5, 5));
            ed.Items.Add(new ImageComboBoxItem("BassError", 6, 6));
            ed.Items.Add(new ImageComboBoxItem("Arte", 7, 7));
            ed.Items.Add(new ImageComboBoxItem("Hora", 8, 8));
            ed.Items.Add(new ImageComboBoxItem("Temperatura", 9, 9));
            ed.Items.Add(new ImageComboBoxItem("Humedad", 10, 10));
            ed.Items.Add(new ImageComboBoxItem("WebRadio", 11, 11));
            ed.GlyphAlignment = HorzAlignment.Center;
            gridView1.Columns["Icono"].ColumnEdit = ed;
            gridView1.Columns["Icono"].Width = 4;
        }

        /// <summary>
        /// Binds dt to the grid, starts with the side panel collapsed and sizes the Name column
        /// from the grid width, leaving 250 pixels for the other columns.
        /// </summary>
        private void initGrid() {
            grid.DataSource = dt;
            splitContainerControl2.PanelVisibility = SplitPanelVisibility.Panel1;
            gridView1.Columns["Name"].Width = grid.Width - 250;
        }

        /// <summary>
        /// Context-menu preview of the focused row. A negative handle means no data row is focused,
        /// and only Audio and Arte entries are sent to ShowCue.
        /// </summary>
        private void escucharToolStripMenuItem_Click(object sender, EventArgs e) {
            int handle = gridView1.FocusedRowHandle;
            if (handle < 0) return;
            ClassFuente fuente = (ClassFuente)gridView1.GetRow(handle);
            if (fuente.Tipo == TipoAudio.Audio || fuente.Tipo == TipoAudio.Arte) {
                BassInterface.ShowCue(fuente.fileName);
            }
        }

        /// <summary>
        /// Replaces the grid contents with the entries of a list file. The file's own type is read
        /// first. Then each entry is wrapped in a ClassFuente, NoAudio entries are counted, and Ver
        /// Audios is shown when any entry is neither Audio nor NoAudio.
        /// </summary>
        private void LoadLista(string filename) {
            ClassFuente fte = new ClassFuente(filename, false);
            _tipoActual = fte.Tipo;
            _NoAudios = 0;
            List<string> lista = ClassM3U.getItems(filename);
            dt.Clear();
            botVerAudios.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            foreach (string item in lista) {
                fte = new ClassFuente(item, true);
                dt.Add(fte);
                if (fte.Tipo != TipoAudio.Audio && fte.Tipo != TipoAudio.NoAudio) botVerAudios.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                if (fte.Tipo == TipoAudio.NoAudio) _NoAudios++;
            }
            botVerAudios.EditValue = false;
            grid.DataSource = dt;
        }

        /// <summary>
        /// Copies the open list file to a name picked in a save dialog, keeping its extension. With
        /// ConservarAnterior true this is a clone; with false the original is then deleted, which
        /// makes it a rename, and Renombrar is raised.
        /// </summary>
        private void RenameOClonar(bool ConservarAnterior) {
            string fileName = lblNombre.Text;
            string ext = Path.GetExtension(lblNombre.Text);
            // The dialog filter is chosen from the current extension; any other extension,
            // including an empty label, returns without showing a dialog.
            switch (ext.ToLower()) {
                case ".m3u":
                    saveFileDialog1.Filter = "Lista Aleatoria|*.m3u";
                    break;
                case ".pls":
                    saveFileDialog1.Filter = "Secuencia|*.pls";
                    break;
                case ".seq":
                    saveFileDialog1.Filter = "Secuencia|*.seq";
                    break;
                case ".rot":
                    saveFileDialog1.Filter = "Rotacion|*.rot";
                    break;
                default:
                    return;
            }
            saveFileDialog1.RestoreDirectory = true;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = ext.ToLower();
            saveFileDialog1.ValidateNames = true;
            saveFileDialog1.InitialDirectory = Settings.Default.folderListas;
            // A clone proposes the name datos.CreateNameSeguro builds from the current folder and
            // file name; a rename proposes the current name.
            if (ConservarAnterior)
                saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(datos.CreateNameSeguro(Path.GetDirectoryName(lblNombre.Text), Path.GetFileName(lblNombre.Text)));
            else
                saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(lblNombre.Text);
            if (saveFileDialog1.ShowDialog() != DialogResult.OK) return;
            // The comparison is exact and case-sensitive, so "lista.M3U" saved from "lista.m3u" is
            // rejected too.
            if (ext != Path.GetExtension(saveFileDialog1.FileName)) {
                datos.Mensaje("No puede cambiar la extensión. Si lo desea guarde como otro tipo de lista.");
                return;
            }
            lblNombre.Text = saveFileDialog1.FileName;

            // Choosing the same path leaves the file untouched. The copy is taken from disk, which
            // is current because each edit has already called SaveList.
            if (fileName != lblNombre.Text) {
                try {
                    bool existe = File.Exists(lblNombre.Text);

                    // Goes ahead when the target does not exist, or when it exists and the user
                    // agrees to delete it first; otherwise the label is restored to the source
                    // path.
                    if ((existe && datos.Pregunta(string.Format("{0} existe, desea borrarlo?", lblNombre.Text)) == DialogResult.Yes) || !existe) {
                        if (existe) File.Delete(lblNombre.Text);
                        File.Copy(fileName, lblNombre.Text);
                        if (!ConservarAnterior) {
                            File.Delete(fileName);
                            if (Renombrar != null)
                                Renombrar.Invoke(this, new RenameEventArgs(fileName, lblNombre.Text, true));
                        }
                    } else {
                        lblNombre.Text = fileName;
                    }
                } catch (Exception ex) {
                    datos.Mensaje("Error clonando lista\r\n" + ex.Message);
                    log.writeLine(string.Format("clonando lista: {0} {1}", ex.Source, ex.Message), LogType.Error);
                }
            }
        }

        private void botAbrirFavoritos_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            LoadLista(_listFavoritos);
            lblNombre.Text = _listFavoritos;
        }

        private void botNuevaLista_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            NuevaLista();

        }

        /// <summary>
        /// Starts a list in the lists folder under the name datos.CreateNameSeguro returns for
        /// "lista.m3u", and writes it empty at once so later SaveList calls have a file of type
        /// Lista. Add, double-click and HTH insertion call it when no list is open.
        /// </summary>
        private void NuevaLista() {
            lblNombre.Text = datos.CreateNameSeguro(Settings.Default.folderListas, "lista.m3u");
            dt.Clear();
            grid.DataSource = dt;
            ClassM3U.saveAsM3U(lblNombre.Text, new List<string>());
        }

        /// <summary>
        /// The picked list is loaded, shown, and remembered in Settings for the "ultima" button.
        /// </summary>
        private void botAbrirLista_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            openFD.InitialDirectory = Settings.Default.folderListas;
            openFD.FileName = "";
            openFD.CheckPathExists = true;
            openFD.AddExtension = true;
            openFD.Filter = "Listas|*.m3u;*.pls;*.seq;*.rot";
            if (openFD.ShowDialog() != DialogResult.OK) return;
            LoadLista(openFD.FileName);
            lblNombre.Text = openFD.FileName;
            Settings.Default.ultimaListaAbierta = openFD.FileName;
        }

        /// <summary>
        /// Reopens the remembered list if the file still exists; otherwise the setting is cleared.
        /// </summary>
        private void botAbrirUltima_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            string laUltima = Settings.Default.ultimaListaAbierta;
            if (File.Exists(laUltima) && laUltima != "") {
                LoadLista(laUltima);
                lblNombre.Text = laUltima;
            } else {
                Settings.Default.ultimaListaAbierta = "";
            }
        }

        private void botRename_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            RenameOClonar(false);
        }

        private void botClonar_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            RenameOClonar(true);
        }

        /// <summary>
        /// Deletes the open list file after confirmation. The warning is stronger when
        /// Eventos.ListaEnUso reports the list as used by the station's events. On success the
        /// editor is left with no list open.
        /// </summary>
        private void botBorrarListaDeDisco_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            bool EnUso = Eventos.ListaEnUso(lblNombre.Text);
            string s = "";
            if (EnUso)
                s = "ATENCION. La lista que esta por borrar forma parte de los eventos de la emisora." +
                    "\r\n\r\nEsta seguro de borrarla? " + lblNombre.Text;
            else
                s = "Borra la lista:\r\n" + lblNombre.Text;
            if (datos.Pregunta(s) != DialogResult.Yes) return;
            try {
                File.Delete(lblNombre.Text);
                dt.Clear();
                grid.DataSource = dt;
                lblNombre.Text = "";
                botVerAudios.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            } catch (Exception ex) {
                datos.Mensaje("Se produjo un error borrando la lista:\r\n" + ex.Message);
                log.writeLine(string.Format("Borrando lista: {0} {1}", ex.Source, ex.Message), LogType.Error);
            }
        }

        private void gridView1_FocusedRowChanged(object sender, DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventArgs e) {
            verAudiosDelFocusedItem();
        }

        /// <summary>
        /// Refreshes the side audio list for the focused row, only while Ver Audios is checked.
        /// Audio rows clear it, and every other type goes to FillAudios.
        /// </summary>
        private void verAudiosDelFocusedItem() {
            bool verAudios = (bool)botVerAudios.EditValue;
            if (verAudios) {
                int handle = gridView1.FocusedRowHandle;
                if (handle < 0) return;
                ClassFuente fuente = (ClassFuente)gridView1.GetRow(handle);
                if (fuente.Tipo != TipoAudio.Audio) {
                    FillAudios(fuente);
                } else {
                    list.Items.Clear();
                    lblCant.Text = "";
                }
            }
        }

        /// <summary>
        /// Fills the side list with the file names of the entry's audios, each with image 1, and
        /// selects _nextIndexInRot when there is at least one audio.
        /// </summary>
        private void FillAudios(ClassFuente fte) {
            list.Items.Clear();
            List<string> lista = getAudios(fte);
            foreach (string item in lista) {
                list.Items.Add(Path.GetFileName(item), 1);
            }
            if (lista.Count > 0) {
                list.SelectedIndex = _nextIndexInRot;            
            }
        }

        /// <summary>
        /// Collects the audio paths an entry stands for. A folder is scanned recursively; a list
        /// file is read according to its extension. The count goes to lblCant, and any other
        /// extension yields an empty list.
        /// </summary>
        private List<string> getAudios(ClassFuente fte) {
            List<string> ret = new List<string>();
            if (fte.Tipo == TipoAudio.Carpeta) {
                ret = getFromCarpeta(fte.fileName);
                lblCant.Text = ret.Count.ToString();
                return ret;
            }
            _nextIndexInRot = 0;
            string ext = Path.GetExtension(fte.fileName).ToLower();
            switch (ext) {
                case ".m3u":
                    ret = ClassM3U.getAudiosFromM3U(fte.fileName);
                    break;
                case ".seq":
                case ".pls":
                     ret = ClassM3U.getAudiosFromSeq(fte.fileName);
                    break;
                case ".rot":
                    ret = ClassM3U.getAudiosFromRot(fte.fileName, false);
                    // getAudiosFromRot leaves the next rotation position in a static field of
                    // ClassM3U, so it must be read right after that call. It is stored minus one
                    // as a zero-based index.
                    _nextIndexInRot = ClassM3U.nexIndex_UltimaRotacionLeida - 1;
                    break;
                default:
                    break;
            }
            lblCant.Text = ret.Count.ToString();
            return ret;
        }

        /// <summary>
        /// Returns every file under the folder, subfolders included, whose lower-cased extension
        /// equals one of AudioExtensions.extAudio. A path that esCarpeta rejects gives an empty
        /// list.
        /// </summary>
        private static List<string> getFromCarpeta(string fuente) {
            List<string> ret = new List<string>();
            if (!ClassFuente.esCarpeta(fuente)) return ret;
            string[] files = Directory.GetFiles(fuente, "*.*", SearchOption.AllDirectories);
            foreach (string item in files) {
                foreach (string ext in AudioExtensions.extAudio) {
                    // Pumps UI messages during the scan so the window keeps responding on large
                    // folders; other UI events can run in the middle of it.
                    Application.DoEvents();
                    if (Path.GetExtension(item.ToLower()) == ext) {
                        ret.Add(item);
                        break;
                    }
                }
            }
            return ret;
        }

        private void botVerAudios_EditValueChanged(object sender, EventArgs e) {
            verAudiosDelFocusedItem();
        }

        /// <summary>
        /// Rewrites the open list file from the grid. The loop index is passed to GetRow as a row
        /// handle, so rows are written in the view's displayed order, which is how the sort buttons
        /// persist their order.
        /// </summary>
        private void SaveList() {
            List<string> listado = new List<string>();
            for (int i = 0; i < dt.Count; i++) {
                ClassFuente fte = gridView1.GetRow(i) as ClassFuente;
                listado.Add(fte.fileName);
            }
            // The output format follows the type ClassFuente reports for the list file itself.
            // Types other than Lista, Secuencia and Rotacion write nothing.
            ClassFuente fuente = new ClassFuente(lblNombre.Text, true);
            switch (fuente.Tipo) {
                case TipoAudio.Lista:
                    ClassM3U.saveAsM3U(lblNombre.Text, listado);
                    break;
                case TipoAudio.Secuencia:
                    ClassM3U.saveAsSeq(lblNombre.Text, listado);
                    break;
                case TipoAudio.Rotacion:
                    ClassM3U.saveAsRot(lblNombre.Text, listado, 1);                    
                    break;
            }
        }

        /// <summary>
        /// Saves the entries under the same base name in the folder with the other type's
        /// extension, using the name datos.CreateNameSeguro returns, and makes that file the open
        /// list. It then offers to delete the original; a deletion raises Renombrar, and a failed
        /// one is only logged.
        /// </summary>
        private void SaveListAs(TipoAudio tipo) {
            List<string> listado = new List<string>();
            for (int i = 0; i < dt.Count; i++) {
                ClassFuente fte = gridView1.GetRow(i) as ClassFuente;
                listado.Add(fte.fileName);
            }
            string fileOrig = lblNombre.Text;
            string fileName = Path.GetFileNameWithoutExtension(lblNombre.Text);
            string carpeta = Path.GetDirectoryName(lblNombre.Text);
            string fileNameGuardado = "";
            switch (tipo) {
                case TipoAudio.Lista:
                    fileNameGuardado = datos.CreateNameSeguro(carpeta, fileName + ".m3u");
                    ClassM3U.saveAsM3U(fileNameGuardado, listado);
                    break;
                case TipoAudio.Secuencia:
                    fileNameGuardado = datos.CreateNameSeguro(carpeta, fileName + ".seq");
                    ClassM3U.saveAsSeq(fileNameGuardado, listado);
                    break;
                case TipoAudio.Rotacion:
                    fileNameGuardado = datos.CreateNameSeguro(carpeta, fileName + ".rot");
                    ClassM3U.saveAsRot(fileNameGuardado, listado, 1);
                    break;
            }
            LoadLista(fileNameGuardado);
            lblNombre.Text = fileNameGuardado;
            if (datos.Pregunta(string.Format("La lista fue guardada como: {1}\r\nBorra la lista: {0}?", Path.GetFileName(fileOrig), Path.GetFileName(fileNameGuardado))) == DialogResult.Yes) {
                try {
                    File.Delete(fileOrig);
                    if (Renombrar != null)
                        Renombrar.Invoke(this, new RenameEventArgs(fileOrig, lblNombre.Text, true));
                } catch {
                    log.writeLine(string.Format("Error borrando lista: {0}", Path.GetFileName(fileOrig)), LogType.Error);
                }
            }
        }

        #region Botones de Ordenes y Borrados
        /// <summary>
        /// Sorts the view by Name inside a BeginSort/EndSort pair. ClearSorting drops any earlier
        /// sort, so the sorts do not stack. dt keeps its order; SaveList writes the sorted view
        /// order.
        /// </summary>
        private void botOrdenarAZ_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            gridView1.BeginSort();
            gridView1.ClearSorting();
            gridView1.Columns["Name"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            gridView1.Columns["Name"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            gridView1.EndSort();
            gridView1.FocusedRowHandle = 0;
            SaveList();
        }

        private void botOrdenarZA_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            gridView1.BeginSort();
            gridView1.ClearSorting();
            gridView1.Columns["Name"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            gridView1.Columns["Name"].SortOrder = DevExpress.Data.ColumnSortOrder.Descending;
            gridView1.EndSort();
            gridView1.FocusedRowHandle = 0;
            SaveList();
        }

        /// <summary>
        /// Gives each entry a random Aleatorio value from 0 to 99 and sorts the view by that hidden
        /// column. With only 100 values, ties are possible. The random generator is seeded from the
        /// clock ticks.
        /// </summary>
        private void botOrdenAleatorio_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            Random ran = new Random((int)DateTime.Now.Ticks);
            for (int i = 0; i < dt.Count; i++) {
                dt[i].Aleatorio = ran.Next(0, 100);
            }
            gridView1.BeginSort();
            gridView1.ClearSorting();
            gridView1.Columns["Aleatorio"].SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            gridView1.Columns["Aleatorio"].SortOrder = DevExpress.Data.ColumnSortOrder.Ascending;
            gridView1.EndSort();
            gridView1.FocusedRowHandle = 0;
            SaveList();
        }

        private void botBorrarSeleccionado_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            borrarFocused();
        }

        /// <summary>
        /// The Delete key in the grid removes the focused entry, the same as the ribbon button.
        /// </summary>
        private void gridView1_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.Delete) {
                borrarFocused();
            }
        }

        /// <summary>
        /// Removes the focused entry and keeps the focus at the same position, or on the new last
        /// row when the last row was removed. For example, with 5 rows, deleting handle 4 leaves 4
        /// rows and focuses handle 3. The list is then saved.
        /// </summary>
        private void borrarFocused() {
            int handle = gridView1.FocusedRowHandle;
            ClassFuente obj = gridView1.GetRow(gridView1.FocusedRowHandle) as ClassFuente;
            dt.Remove(obj);
            if (handle < dt.Count)
                gridView1.FocusedRowHandle = handle;
            else
                gridView1.FocusedRowHandle = dt.Count - 1;
            SaveList();
        }

        /// <summary>
        /// Removes every NoAudio entry. The i-- rechecks the slot the next entry shifted into, so
        /// in [A,X,Y,B] with X and Y missing, both go and [A,B] remains.
        /// </summary>
        private void botBorrarInexistentes_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            for (int i = 0; i < dt.Count; i++) {
                if (dt[i].Tipo == TipoAudio.NoAudio) {
                    dt.RemoveAt(i);
                    i--;
                }
            }
            _NoAudios = 0;
            SaveList();
        }

        #endregion

        #region Guardar como...
        private void botGuardarComoLista_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            SaveListAs(TipoAudio.Lista);
        }

        private void botGuardarComoRot_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            SaveListAs(TipoAudio.Rotacion);
        }

        private void botGuardarComoSeq_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            SaveListAs(TipoAudio.Secuencia);
        }
        #endregion

        /// <summary>
        /// Auto-scrolls during a drag and speeds up each time it scrolls. Moving up on the top
        /// visible row, other than row 0, scrolls up one and focuses it. Moving down while the view
        /// reports its last visible row, and it is not the last row, scrolls down one. The interval
        /// drops by 50 while above 60: 200, 150, 100, 50.
        /// </summary>
        private void timerScroll_Tick(object sender, EventArgs e) {
            subiendo = _prevIndex > _actualIndex;
            if (subiendo && (_actualIndex == gridView1.TopRowIndex && _actualIndex != 0)) {
                gridView1.TopRowIndex -= 1;
                gridView1.FocusedRowHandle = gridView1.TopRowIndex;
                if (timerScroll.Interval > 60) {
                    timerScroll.Interval -= 50;
                }
            } else if (!subiendo && gridView1.IsLastVisibleRow && !gridView1.IsLastRow) {
                gridView1.TopRowIndex += 1;
                if (timerScroll.Interval > 60) {
                    timerScroll.Interval -= 50;
                }
            } 
        }

        /// <summary>
        /// Arms a possible row drag on a plain left click over a data row: it records the start
        /// row, resets the direction state and starts auto-scroll at 200 ms. Clicks with modifier
        /// keys leave _origen at -1 and arm nothing.
        /// </summary>
        private void gridView_MouseDown(object sender, MouseEventArgs e) {
            _origen = -1;
            GridView view = sender as GridView;
            GridHitInfo info = view.CalcHitInfo(new Point(e.X, e.Y));
            if (Control.ModifierKeys != Keys.None) return;
            if (e.Button == MouseButtons.Left && info.RowHandle >= 0) {
                _downHitInfo = info;
                _origen = info.RowHandle;
                _prevIndex = _origen;
                _actualIndex = _origen;
                subiendo = false;
                timerScroll.Interval = 200;
                timerScroll.Start();                        
            }
        }

        /// <summary>
        /// Releasing the button stops auto-scroll, whether or not a drag started.
        /// </summary>
        private void gridView1_MouseUp(object sender, MouseEventArgs e) {
              timerScroll.Stop();            
        }

        /// <summary>
        /// Starts the drag once the pointer leaves a SystemInformation.DragSize rectangle centered
        /// on the press point. This keeps small jitters from turning a click into a move. The row's
        /// ClassFuente is the drag data, and the mouse event is marked handled.
        /// </summary>
        private void gridView_MouseMove(object sender, MouseEventArgs e) {
            GridView view = sender as GridView;
            GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));

            if (e.Button == MouseButtons.Left && _downHitInfo != null) {
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(_downHitInfo.HitPoint.X - dragSize.Width / 2,
                                                    _downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)) && _downHitInfo.RowHandle >= 0) {
                    var obj = view.GetRow(_downHitInfo.RowHandle) as ClassFuente;
                    if (obj != null) view.GridControl.DoDragDrop(obj, DragDropEffects.Move);
                    _downHitInfo = null;
                    DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                }
            }
        }
                
        /// <summary>
        /// Tracks the drop target. The empty area below the rows maps to DataRowCount, meaning
        /// "append". Row data gets Move and dropped files get Copy; a file drag also clears
        /// _origen. The target row is focused, and the direction fields change only when the target
        /// row changes.
        /// </summary>
        private void grid_DragOver(object sender, DragEventArgs e) {            
            GridControl grid = (GridControl)sender;
            Point gridPoint = new Point(e.X, e.Y);
            gridPoint = grid.PointToClient(gridPoint);
            GridView view = grid.GetViewAt(gridPoint) as GridView;
            if (view == null) {
                return;
            }
            GridHitInfo hi = view.CalcHitInfo(gridPoint);
            if (hi.HitTest == GridHitTest.EmptyRow) {
                _destino = view.DataRowCount;
            } else {
                _destino = hi.RowHandle;
            }
            if (_destino >= 0 && e.Data.GetDataPresent(typeof(ClassFuente))) {
                e.Effect = DragDropEffects.Move;
            } else if (_destino >= 0 && e.Data.GetDataPresent(DataFormats.FileDrop)) {
                e.Effect = DragDropEffects.Copy;                
                _origen = -1;
            } else {
                e.Effect = DragDropEffects.None;
            }
            gridView1.FocusedRowHandle = _destino;
            if (_destino != _actualIndex) {
                _prevIndex = _actualIndex;
                _actualIndex = _destino;
            }
        }

        /// <summary>
        /// Restarts auto-scroll on entry. Only external file drops get an effect here; row moves
        /// are granted their effect in DragOver.
        /// </summary>
        private void grid_DragEnter(object sender, DragEventArgs e) {
            timerScroll.Interval = 200;           
            timerScroll.Start();
            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                e.Effect = DragDropEffects.Copy;                
                _origen = -1;
            } else {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Applies the drop and saves. A Move with no recorded start row, or a drop onto the start
        /// row or onto no row, is ignored. Files are inserted at the target row through Add.
        /// </summary>
        private void grid_DragDrop(object sender, DragEventArgs e) {            
            timerScroll.Interval = 200;
            timerScroll.Stop();
            if (_origen < 0 && e.Effect == DragDropEffects.Move) return;
            if (_destino == _origen || _destino < 0) return;
            int newIndex;
            if (e.Effect == DragDropEffects.Copy && e.Data.GetDataPresent(DataFormats.FileDrop)) {
                newIndex = _destino;
                string[] fileList = (string[])e.Data.GetData(DataFormats.FileDrop);                
                Add(newIndex, fileList);
            } else {
                ClassFuente obj = e.Data.GetData(typeof(ClassFuente)) as ClassFuente;
                newIndex = _destino;
                // View handles are mapped to dt indexes, since the view may be sorted. A target
                // past the last row maps to dt.Count.
                int origen = gridView1.GetDataSourceRowIndex(_origen);
                int destino = _destino >= gridView1.DataRowCount ? dt.Count : gridView1.GetDataSourceRowIndex(_destino);
                // Moving down inserts after the target and then removes the old slot. For example,
                // in [A,B,C,D], dragging A (0) onto C (2) inserts at 3 and then removes 0, giving
                // [B,C,A,D]. A target at the end appends instead.
                if (origen < destino) {
                    if (destino + 1 >= dt.Count) {
                        dt.Add(obj);
                        newIndex++;
                    }
                    else
                        dt.Insert(destino + 1, obj);
                    dt.RemoveAt(origen);
                } else {
                    dt.Insert(destino, obj);
                    dt.RemoveAt(origen + 1);
                }
            }
            grid.DataSource = dt;
            gridView1.FocusedRowHandle = newIndex;
            SaveList();
        }

        /// <summary>
        /// Adds dropped files at index, or appends when index is past the end. index advances after
        /// each insert so the files keep their dropped order. Favorites accepts only Audio entries,
        /// and the caller saves afterwards.
        /// </summary>
        private void Add(int index, string[] files) {
            if (lblNombre.Text == "") NuevaLista();
            bool addLast = (index >= dt.Count);
            foreach (string filename in files) {
                ClassFuente fte = new ClassFuente(filename, true);
                if ((lblNombre.Text == _listFavoritos && fte.Tipo == TipoAudio.Audio) ||
                    lblNombre.Text != _listFavoritos) {
                        if (addLast)
                            dt.Add(fte);
                        else
                            dt.Insert(index, fte);
                        index++;
                        if (fte.Tipo != TipoAudio.Audio && fte.Tipo != TipoAudio.NoAudio)
                            botVerAudios.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                }
            }
        }

        /// <summary>
        /// Appends a file picked in a tree or the search pane to the open list, creating a new list
        /// if none is open. It saves at once and focuses the new last row. Favorites accepts only
        /// Audio entries.
        /// </summary>
        private void OnDobleClick_en_Arbol_o_Buscador(object sender, DobleClickEventArgs e) {
            if (lblNombre.Text == "") NuevaLista();
            ClassFuente fte = new ClassFuente(e.Archivo, false);
            if ((lblNombre.Text == _listFavoritos && fte.Tipo == TipoAudio.Audio) ||
                lblNombre.Text != _listFavoritos) {
                dt.Add(fte);        
                SaveList();
                if (fte.Tipo != TipoAudio.Audio && fte.Tipo != TipoAudio.NoAudio)
                    botVerAudios.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                gridView1.FocusedRowHandle = dt.Count - 1;
            }
        }

        /// <summary>
        /// Appends an HTH entry for the given subtype. Its ClassFuente is built from a name such as
        /// "HTH - Hora", and HTH entries do not reveal Ver Audios. It returns true in every case.
        /// </summary>
        private bool AddHTH(SubTipo subTipo) {
            string fileName;
            switch (subTipo) {
                case SubTipo.Hora:
                    fileName = "HTH - Hora";
                    break;
                case SubTipo.Temperatura:
                    fileName = "HTH - Temperatura";
                    break;
                case SubTipo.Humedad:
                    fileName = "HTH - Humedad";
                    break;
                default:
                    fileName = "";
                    break;
            }
            if (lblNombre.Text == "") NuevaLista();
            ClassFuente fte = new ClassFuente(fileName, false);
            if ((lblNombre.Text == _listFavoritos && fte.Tipo == TipoAudio.Audio) ||
                lblNombre.Text != _listFavoritos) {
                dt.Add(fte);        
                SaveList();
                if (fte.Tipo != TipoAudio.Audio && fte.Tipo != TipoAudio.NoAudio && fte.Tipo != TipoAudio.HTH)
                    botVerAudios.Visibility = DevExpress.XtraBars.BarItemVisibility.Always;
                gridView1.FocusedRowHandle = dt.Count - 1;
            }
            return true;
        }
                
        private void darLaHoraToolStripMenuItem_Click(object sender, EventArgs e) {
            AddHTH(SubTipo.Hora);
        }

        private void darLaTemperaturaToolStripMenuItem_Click(object sender, EventArgs e) {
            AddHTH(SubTipo.Temperatura);
        }

        private void darLaHumedadToolStripMenuItem_Click(object sender, EventArgs e) {
            AddHTH(SubTipo.Humedad);
        }

        private void botDarHora_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            AddHTH(SubTipo.Hora);
        }

        private void botTemperatura_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            AddHTH(SubTipo.Temperatura);
        }

        private void botHumedad_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
            AddHTH(SubTipo.Humedad);
        }

        private void botRadioInternet_ItemClick(object sender, DevExpress.XtraBars.ItemClickEventArgs e) {
        }

        private void onCue(object sender, CueEventArgs e) {
            BassInterface.ShowCue(e.Song);
        }

        /// <summary>
        /// Footer summary for the Name column: sums Duracion over all entries and formats the total
        /// with GetDurationStrLarga.
        /// </summary>
        private void gridView1_CustomSummaryCalculate(object sender, CustomSummaryEventArgs e) {
            double duracion = 0;
            for (int i = 0; i < dt.Count; i++) {
                duracion += dt[i].Duracion;
            }
            e.TotalValue = "Duración Total: " + BassInterface.GetDurationStrLarga(duracion);
        }

        protected override void Dispose(bool disposing) {
            if (disposing && components != null) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. It wires the ribbon buttons, the grid drag events and the view's mouse,
        /// key and focus events, and sets timer1 to 500 ms and timerScroll to 200 ms. The grid
        /// columns bind Icono, Name, DuracionStr, the hidden Aleatorio and fileName.
        /// </summary>
        private void InitializeComponent() {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorDeListas));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            image16 = new DevExpress.Utils.ImageCollection(components);
            botAbrirLista = new DevExpress.XtraBars.BarButtonItem();
            botGuardarOtroNombre = new DevExpress.XtraBars.BarButtonItem();
            botNuevaLista = new DevExpress.XtraBars.BarButtonItem();
            botAbrirFavoritos = new DevExpress.XtraBars.BarButtonItem();
            botBorrarListaDeDisco = new DevExpress.XtraBars.BarButtonItem();
            botVer = new DevExpress.XtraBars.BarButtonItem();
            botGuardarComoLista = new DevExpress.XtraBars.BarButtonItem();
            botGuardarComoRot = new DevExpress.XtraBars.BarButtonItem();
            botGuardarComoSeq = new DevExpress.XtraBars.BarButtonItem();
            botOrdenarAZ = new DevExpress.XtraBars.BarButtonItem();
            botOrdenarZA = new DevExpress.XtraBars.BarButtonItem();
            botOrdenAleatorio = new DevExpress.XtraBars.BarButtonItem();
            botBorrarSeleccionado = new DevExpress.XtraBars.BarButtonItem();
            botBorrarInexistentes = new DevExpress.XtraBars.BarButtonItem();
            botClonar = new DevExpress.XtraBars.BarButtonItem();
            botVerAudios = new DevExpress.XtraBars.BarEditItem();
            repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            botAbrirUltima = new DevExpress.XtraBars.BarButtonItem();
            botHora = new DevExpress.XtraBars.BarButtonItem();
            botTemperatura = new DevExpress.XtraBars.BarButtonItem();
            botHumedad = new DevExpress.XtraBars.BarButtonItem();
            image32 = new DevExpress.Utils.ImageCollection(components);
            ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            tabMusica = new DevExpress.XtraTab.XtraTabPage();
            arbolLista1 = new ArbolLista();
            tabBuscador = new DevExpress.XtraTab.XtraTabPage();
            musicSearch1 = new MusicSearch();
            tabArte = new DevExpress.XtraTab.XtraTabPage();
            arbolLista2 = new ArbolLista();
            tabListas = new DevExpress.XtraTab.XtraTabPage();
            arbolLista3 = new ArbolLista();
            splitContainerControl2 = new DevExpress.XtraEditors.SplitContainerControl();
            grid = new DevExpress.XtraGrid.GridControl();
            contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(components);
            escucharToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            darLaHoraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            darLaTemperaturaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            darLaHumedadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            ColBandera = new DevExpress.XtraGrid.Columns.GridColumn();
            ColName = new DevExpress.XtraGrid.Columns.GridColumn();
            colDuracion = new DevExpress.XtraGrid.Columns.GridColumn();
            colAleatorio = new DevExpress.XtraGrid.Columns.GridColumn();
            colFN = new DevExpress.XtraGrid.Columns.GridColumn();
            panelControl2 = new DevExpress.XtraEditors.PanelControl();
            labelControl1 = new DevExpress.XtraEditors.LabelControl();
            lblNombre = new DevExpress.XtraEditors.LabelControl();
            labelControl4 = new DevExpress.XtraEditors.LabelControl();
            list = new DevExpress.XtraEditors.ImageListBoxControl();
            image24 = new DevExpress.Utils.ImageCollection(components);
            panelControl1 = new DevExpress.XtraEditors.PanelControl();
            lblCant = new DevExpress.XtraEditors.LabelControl();
            labelControl2 = new DevExpress.XtraEditors.LabelControl();
            openFD = new System.Windows.Forms.OpenFileDialog();
            timer1 = new System.Windows.Forms.Timer(components);
            saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            timerScroll = new System.Windows.Forms.Timer(components);
            ((System.ComponentModel.ISupportInitialize)(ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(image16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(image32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).BeginInit();
            splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).BeginInit();
            xtraTabControl1.SuspendLayout();
            tabMusica.SuspendLayout();
            tabBuscador.SuspendLayout();
            tabArte.SuspendLayout();
            tabListas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl2)).BeginInit();
            splitContainerControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(grid)).BeginInit();
            contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).BeginInit();
            panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(list)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).BeginInit();
            panelControl1.SuspendLayout();
            SuspendLayout();
            // 
            // ribbon
            // 
            ribbon.ExpandCollapseItem.Id = 0;
            ribbon.Images = image16;
            ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            ribbon.ExpandCollapseItem,
            botAbrirLista,
            botGuardarOtroNombre,
            botNuevaLista,
            botAbrirFavoritos,
            botBorrarListaDeDisco,
            botVer,
            botGuardarComoLista,
            botGuardarComoRot,
            botGuardarComoSeq,
            botOrdenarAZ,
            botOrdenarZA,
            botOrdenAleatorio,
            botBorrarSeleccionado,
            botBorrarInexistentes,
            botClonar,
            botVerAudios,
            botAbrirUltima,
            botHora,
            botTemperatura,
            botHumedad});
            ribbon.LargeImages = image32;
            ribbon.Location = new System.Drawing.Point(0, 0);
            ribbon.MaxItemId = 32;
            ribbon.Name = "ribbon";
            ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            ribbonPage1,
            ribbonPage2});
            ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            repositoryItemCheckEdit1});
            ribbon.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            ribbon.ShowCategoryInCaption = false;
            ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            ribbon.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Hide;
            ribbon.ShowToolbarCustomizeItem = false;
            ribbon.Size = new System.Drawing.Size(1127, 117);
            ribbon.Toolbar.ShowCustomizeItem = false;
            ribbon.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // image16
            // 
            image16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image16.ImageStream")));
            image16.Images.SetKeyName(0, "delete.png");
            image16.Images.SetKeyName(1, "sort_down.png");
            image16.Images.SetKeyName(2, "sort_up.png");
            image16.Images.SetKeyName(3, "warning.png");
            image16.Images.SetKeyName(4, "refresh.png");
            image16.Images.SetKeyName(5, "save.png");
            image16.Images.SetKeyName(6, "save_as.png");
            image16.Images.SetKeyName(7, "favorite.png");
            image16.Images.SetKeyName(8, "zoom_in.png");
            image16.Images.SetKeyName(9, "cancel.png");
            image16.Images.SetKeyName(10, "folder_open.png");
            image16.Images.SetKeyName(11, "dateTime16.png");
            image16.Images.SetKeyName(12, "temperatura16.png");
            image16.Images.SetKeyName(13, "humedad16.png");
            image16.Images.SetKeyName(14, "execute16.png");
            // 
            // botAbrirLista
            // 
            botAbrirLista.Caption = "Abrir Lista";
            botAbrirLista.Id = 2;
            botAbrirLista.LargeImageIndex = 1;
            botAbrirLista.Name = "botAbrirLista";
            botAbrirLista.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botAbrirLista_ItemClick);
            // 
            // botGuardarOtroNombre
            // 
            botGuardarOtroNombre.Caption = "Renombrar";
            botGuardarOtroNombre.Id = 4;
            botGuardarOtroNombre.ImageIndex = 6;
            botGuardarOtroNombre.LargeImageIndex = 7;
            botGuardarOtroNombre.Name = "botGuardarOtroNombre";
            toolTipTitleItem1.Text = "Renombrar";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "guarda la lista con otro nombre. Se pierde la lista original. Se mantiene la extension o tipo de lista";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            botGuardarOtroNombre.SuperTip = superToolTip1;
            botGuardarOtroNombre.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botRename_ItemClick);
            // 
            // botNuevaLista
            // 
            botNuevaLista.Caption = "Nueva Lista";
            botNuevaLista.Id = 5;
            botNuevaLista.LargeImageIndex = 4;
            botNuevaLista.Name = "botNuevaLista";
            botNuevaLista.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botNuevaLista_ItemClick);
            // 
            // botAbrirFavoritos
            // 
            botAbrirFavoritos.Caption = "Abrir Favoritos";
            botAbrirFavoritos.Id = 11;
            botAbrirFavoritos.ImageIndex = 7;
            botAbrirFavoritos.LargeImageIndex = 15;
            botAbrirFavoritos.Name = "botAbrirFavoritos";
            botAbrirFavoritos.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botAbrirFavoritos_ItemClick);
            // 
            // botBorrarListaDeDisco
            // 
            botBorrarListaDeDisco.Caption = "Borrar Lista de disco";
            botBorrarListaDeDisco.Id = 13;
            botBorrarListaDeDisco.ImageIndex = 0;
            botBorrarListaDeDisco.LargeImageIndex = 13;
            botBorrarListaDeDisco.Name = "botBorrarListaDeDisco";
            botBorrarListaDeDisco.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botBorrarListaDeDisco_ItemClick);
            // 
            // botVer
            // 
            botVer.Caption = "Cambiar Vista";
            botVer.Id = 15;
            botVer.LargeImageIndex = 16;
            botVer.Name = "botVer";
            botVer.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            botVer.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botVer_ItemClick);
            // 
            // botGuardarComoLista
            // 
            botGuardarComoLista.Caption = "Guardar como M3U";
            botGuardarComoLista.Id = 16;
            botGuardarComoLista.ImageIndex = 6;
            botGuardarComoLista.LargeImageIndex = 7;
            botGuardarComoLista.Name = "botGuardarComoLista";
            botGuardarComoLista.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botGuardarComoLista_ItemClick);
            // 
            // botGuardarComoRot
            // 
            botGuardarComoRot.Caption = "Guardar como ROT";
            botGuardarComoRot.Id = 17;
            botGuardarComoRot.ImageIndex = 6;
            botGuardarComoRot.LargeImageIndex = 7;
            botGuardarComoRot.Name = "botGuardarComoRot";
            botGuardarComoRot.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botGuardarComoRot_ItemClick);
            // 
            // botGuardarComoSeq
            // 
            botGuardarComoSeq.Caption = "Guardar como SEQ";
            botGuardarComoSeq.Id = 18;
            botGuardarComoSeq.ImageIndex = 6;
            botGuardarComoSeq.LargeImageIndex = 7;
            botGuardarComoSeq.Name = "botGuardarComoSeq";
            botGuardarComoSeq.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botGuardarComoSeq_ItemClick);
            // 
            // botOrdenarAZ
            // 
            botOrdenarAZ.Caption = "ordenar A..Z";
            botOrdenarAZ.Id = 19;
            botOrdenarAZ.ImageIndex = 1;
            botOrdenarAZ.Name = "botOrdenarAZ";
            botOrdenarAZ.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botOrdenarAZ_ItemClick);
            // 
            // botOrdenarZA
            // 
            botOrdenarZA.Caption = "ordenar Z..A";
            botOrdenarZA.Id = 20;
            botOrdenarZA.ImageIndex = 2;
            botOrdenarZA.Name = "botOrdenarZA";
            botOrdenarZA.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botOrdenarZA_ItemClick);
            // 
            // botOrdenAleatorio
            // 
            botOrdenAleatorio.Caption = "orden Aleatorio";
            botOrdenAleatorio.Id = 21;
            botOrdenAleatorio.ImageIndex = 4;
            botOrdenAleatorio.Name = "botOrdenAleatorio";
            botOrdenAleatorio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botOrdenAleatorio_ItemClick);
            // 
            // botBorrarSeleccionado
            // 
            botBorrarSeleccionado.Caption = "borrar seleccionado";
            botBorrarSeleccionado.Id = 22;
            botBorrarSeleccionado.ImageIndex = 0;
            botBorrarSeleccionado.Name = "botBorrarSeleccionado";
            botBorrarSeleccionado.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botBorrarSeleccionado_ItemClick);
            // 
            // botBorrarInexistentes
            // 
            botBorrarInexistentes.Caption = "borrar inexistentes";
            botBorrarInexistentes.Id = 23;
            botBorrarInexistentes.ImageIndex = 9;
            botBorrarInexistentes.Name = "botBorrarInexistentes";
            botBorrarInexistentes.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botBorrarInexistentes_ItemClick);
            // 
            // botClonar
            // 
            botClonar.Caption = "Clonar";
            botClonar.Id = 24;
            botClonar.LargeImageIndex = 6;
            botClonar.Name = "botClonar";
            toolTipTitleItem2.Text = "Clonar";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "guarda la lista con otro nombre. Se conserva la lista original. Se mantiene la extension o tipo de lista";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            botClonar.SuperTip = superToolTip2;
            botClonar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botClonar_ItemClick);
            // 
            // botVerAudios
            // 
            botVerAudios.Caption = "Ver Audios";
            botVerAudios.Edit = repositoryItemCheckEdit1;
            botVerAudios.EditValue = false;
            botVerAudios.Id = 25;
            botVerAudios.ImageIndex = 8;
            botVerAudios.Name = "botVerAudios";
            botVerAudios.EditValueChanged += new System.EventHandler(botVerAudios_EditValueChanged);
            // 
            // repositoryItemCheckEdit1
            // 
            repositoryItemCheckEdit1.AllowFocused = false;
            repositoryItemCheckEdit1.Appearance.BackColor = System.Drawing.Color.Transparent;
            repositoryItemCheckEdit1.Appearance.Options.UseBackColor = true;
            repositoryItemCheckEdit1.AutoHeight = false;
            repositoryItemCheckEdit1.Caption = "Check";
            repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // botAbrirUltima
            // 
            botAbrirUltima.Caption = "ultima";
            botAbrirUltima.Id = 26;
            botAbrirUltima.ImageIndex = 10;
            botAbrirUltima.Name = "botAbrirUltima";
            botAbrirUltima.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botAbrirUltima_ItemClick);
            // 
            // botHora
            // 
            botHora.Caption = "dar Hora";
            botHora.Id = 27;
            botHora.ImageIndex = 11;
            botHora.Name = "botHora";
            botHora.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botDarHora_ItemClick);
            // 
            // botTemperatura
            // 
            botTemperatura.Caption = "dar Temperatura";
            botTemperatura.Id = 29;
            botTemperatura.ImageIndex = 12;
            botTemperatura.Name = "botTemperatura";
            botTemperatura.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botTemperatura_ItemClick);
            // 
            // botHumedad
            // 
            botHumedad.Caption = "dar Humedad";
            botHumedad.Id = 30;
            botHumedad.ImageIndex = 13;
            botHumedad.Name = "botHumedad";
            botHumedad.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(botHumedad_ItemClick);
            // 
            // image32
            // 
            image32.ImageSize = new System.Drawing.Size(32, 32);
            image32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image32.ImageStream")));
            image32.Images.SetKeyName(0, "alarm.png");
            image32.Images.SetKeyName(1, "folder_open-share.png");
            image32.Images.SetKeyName(2, "list-add.png");
            image32.Images.SetKeyName(3, "list-delete.png");
            image32.Images.SetKeyName(4, "list-new.png");
            image32.Images.SetKeyName(5, "save.png");
            image32.Images.SetKeyName(6, "save_all.png");
            image32.Images.SetKeyName(7, "save_as.png");
            image32.Images.SetKeyName(8, "sort.png");
            image32.Images.SetKeyName(9, "alarm-add.png");
            image32.Images.SetKeyName(10, "alarm-delete.png");
            image32.Images.SetKeyName(11, "alarm-new.png");
            image32.Images.SetKeyName(12, "alarm-remove.png");
            image32.Images.SetKeyName(13, "delete.png");
            image32.Images.SetKeyName(14, "tool_pencil.png");
            image32.Images.SetKeyName(15, "favorite.png");
            image32.Images.SetKeyName(16, "window_panel_left.png");
            image32.Images.SetKeyName(17, "window_panel_right.png");
            image32.Images.SetKeyName(18, "execute.png");
            // 
            // ribbonPage1
            // 
            ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            ribbonPageGroup1,
            ribbonPageGroup2,
            ribbonPageGroup4});
            ribbonPage1.Name = "ribbonPage1";
            ribbonPage1.Text = "Archivos";
            // 
            // ribbonPageGroup1
            // 
            ribbonPageGroup1.ItemLinks.Add(botVer);
            ribbonPageGroup1.ItemLinks.Add(botAbrirFavoritos, true);
            ribbonPageGroup1.ItemLinks.Add(botAbrirLista);
            ribbonPageGroup1.ItemLinks.Add(botAbrirUltima);
            ribbonPageGroup1.ItemLinks.Add(botNuevaLista, true);
            ribbonPageGroup1.ItemLinks.Add(botGuardarOtroNombre);
            ribbonPageGroup1.ItemLinks.Add(botClonar);
            ribbonPageGroup1.ItemLinks.Add(botBorrarListaDeDisco);
            ribbonPageGroup1.Name = "ribbonPageGroup1";
            ribbonPageGroup1.Text = "Listas m3u, rot, seq";
            // 
            // ribbonPageGroup2
            // 
            ribbonPageGroup2.ItemLinks.Add(botGuardarComoLista);
            ribbonPageGroup2.ItemLinks.Add(botGuardarComoRot);
            ribbonPageGroup2.ItemLinks.Add(botGuardarComoSeq);
            ribbonPageGroup2.Name = "ribbonPageGroup2";
            ribbonPageGroup2.Text = "Cambiar tipo de Lista";
            // 
            // ribbonPageGroup4
            // 
            ribbonPageGroup4.AllowMinimize = false;
            ribbonPageGroup4.ItemLinks.Add(botHora);
            ribbonPageGroup4.ItemLinks.Add(botTemperatura);
            ribbonPageGroup4.ItemLinks.Add(botHumedad);
            ribbonPageGroup4.Name = "ribbonPageGroup4";
            ribbonPageGroup4.Text = "HTH";
            // 
            // ribbonPage2
            // 
            ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            ribbonPageGroup3});
            ribbonPage2.Name = "ribbonPage2";
            ribbonPage2.Text = "Mas opciones";
            // 
            // ribbonPageGroup3
            // 
            ribbonPageGroup3.ItemLinks.Add(botOrdenarAZ);
            ribbonPageGroup3.ItemLinks.Add(botOrdenarZA);
            ribbonPageGroup3.ItemLinks.Add(botOrdenAleatorio);
            ribbonPageGroup3.ItemLinks.Add(botBorrarSeleccionado);
            ribbonPageGroup3.ItemLinks.Add(botBorrarInexistentes);
            ribbonPageGroup3.ItemLinks.Add(botVerAudios);
            ribbonPageGroup3.Name = "ribbonPageGroup3";
            ribbonPageGroup3.Text = "Misc.";
            // 
            // splitContainerControl1
            // 
            splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl1.Location = new System.Drawing.Point(0, 117);
            splitContainerControl1.Name = "splitContainerControl1";
            splitContainerControl1.Panel1.Controls.Add(xtraTabControl1);
            splitContainerControl1.Panel1.MinSize = 360;
            splitContainerControl1.Panel1.Text = "Panel1";
            splitContainerControl1.Panel2.Controls.Add(splitContainerControl2);
            splitContainerControl1.Panel2.Text = "Panel2";
            splitContainerControl1.Size = new System.Drawing.Size(1127, 469);
            splitContainerControl1.SplitterPosition = 465;
            splitContainerControl1.TabIndex = 1;
            splitContainerControl1.Text = "splitContainerControl1";
            // 
            // xtraTabControl1
            // 
            xtraTabControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            xtraTabControl1.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Right;
            xtraTabControl1.Location = new System.Drawing.Point(0, 0);
            xtraTabControl1.Name = "xtraTabControl1";
            xtraTabControl1.SelectedTabPage = tabMusica;
            xtraTabControl1.Size = new System.Drawing.Size(465, 469);
            xtraTabControl1.TabIndex = 1;
            xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            tabBuscador,
            tabMusica,
            tabArte,
            tabListas});
            // 
            // tabMusica
            // 
            tabMusica.Controls.Add(arbolLista1);
            tabMusica.Name = "tabMusica";
            tabMusica.Size = new System.Drawing.Size(463, 444);
            tabMusica.Text = "Bibliotecas de Música";
            // 
            // arbolLista1
            // 
            arbolLista1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            arbolLista1.CancionActual = "";
            arbolLista1.Cargado = false;
            arbolLista1.CarpetaRaiz = null;
            arbolLista1.Dock = System.Windows.Forms.DockStyle.Fill;
            arbolLista1.Location = new System.Drawing.Point(0, 0);
            arbolLista1.MinimumSize = new System.Drawing.Size(355, 130);
            arbolLista1.Name = "arbolLista1";
            arbolLista1.Padding = new System.Windows.Forms.Padding(8);
            arbolLista1.ShowBanderas = true;
            arbolLista1.Size = new System.Drawing.Size(463, 444);
            arbolLista1.TabIndex = 0;
            // 
            // tabBuscador
            // 
            tabBuscador.Controls.Add(musicSearch1);
            tabBuscador.Name = "tabBuscador";
            tabBuscador.Size = new System.Drawing.Size(463, 444);
            tabBuscador.Text = "Buscador";
            // 
            // musicSearch1
            // 
            musicSearch1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            musicSearch1.Carpeta = "";
            musicSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
            musicSearch1.Location = new System.Drawing.Point(0, 0);
            musicSearch1.MinimumSize = new System.Drawing.Size(285, 130);
            musicSearch1.Name = "musicSearch1";
            musicSearch1.Padding = new System.Windows.Forms.Padding(8);
            musicSearch1.ShowBanderas = true;
            musicSearch1.Size = new System.Drawing.Size(463, 444);
            musicSearch1.TabIndex = 0;
            // 
            // tabArte
            // 
            tabArte.Controls.Add(arbolLista2);
            tabArte.Name = "tabArte";
            tabArte.Size = new System.Drawing.Size(463, 444);
            tabArte.Text = "Artísticas";
            // 
            // arbolLista2
            // 
            arbolLista2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            arbolLista2.CancionActual = "";
            arbolLista2.Cargado = false;
            arbolLista2.CarpetaRaiz = null;
            arbolLista2.Dock = System.Windows.Forms.DockStyle.Fill;
            arbolLista2.Location = new System.Drawing.Point(0, 0);
            arbolLista2.MinimumSize = new System.Drawing.Size(355, 130);
            arbolLista2.Name = "arbolLista2";
            arbolLista2.Padding = new System.Windows.Forms.Padding(8);
            arbolLista2.ShowBanderas = true;
            arbolLista2.Size = new System.Drawing.Size(463, 444);
            arbolLista2.TabIndex = 0;
            // 
            // tabListas
            // 
            tabListas.Controls.Add(arbolLista3);
            tabListas.Name = "tabListas";
            tabListas.Size = new System.Drawing.Size(463, 444);
            tabListas.Text = "Otras Listas";
            // 
            // arbolLista3
            // 
            arbolLista3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            arbolLista3.CancionActual = "";
            arbolLista3.Cargado = false;
            arbolLista3.CarpetaRaiz = null;
            arbolLista3.Dock = System.Windows.Forms.DockStyle.Fill;
            arbolLista3.Location = new System.Drawing.Point(0, 0);
            arbolLista3.MinimumSize = new System.Drawing.Size(355, 130);
            arbolLista3.Name = "arbolLista3";
            arbolLista3.Padding = new System.Windows.Forms.Padding(8);
            arbolLista3.ShowBanderas = true;
            arbolLista3.Size = new System.Drawing.Size(463, 444);
            arbolLista3.TabIndex = 0;
            // 
            // splitContainerControl2
            // 
            splitContainerControl2.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainerControl2.Location = new System.Drawing.Point(0, 0);
            splitContainerControl2.Name = "splitContainerControl2";
            splitContainerControl2.Panel1.Controls.Add(grid);
            splitContainerControl2.Panel1.Controls.Add(panelControl2);
            splitContainerControl2.Panel1.Text = "Panel1";
            splitContainerControl2.Panel2.Controls.Add(list);
            splitContainerControl2.Panel2.Controls.Add(panelControl1);
            splitContainerControl2.Panel2.Text = "Panel2";
            splitContainerControl2.Size = new System.Drawing.Size(655, 469);
            splitContainerControl2.SplitterPosition = 636;
            splitContainerControl2.TabIndex = 0;
            splitContainerControl2.Text = "splitContainerControl2";
            // 
            // grid
            // 
            grid.AllowDrop = true;
            grid.ContextMenuStrip = contextMenuStrip1;
            grid.Dock = System.Windows.Forms.DockStyle.Fill;
            grid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            grid.Location = new System.Drawing.Point(0, 22);
            grid.MainView = gridView1;
            grid.Name = "grid";
            grid.Size = new System.Drawing.Size(636, 447);
            grid.TabIndex = 2;
            grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            gridView1});
            grid.DragDrop += new System.Windows.Forms.DragEventHandler(grid_DragDrop);
            grid.DragEnter += new System.Windows.Forms.DragEventHandler(grid_DragEnter);
            grid.DragOver += new System.Windows.Forms.DragEventHandler(grid_DragOver);
            // 
            // contextMenuStrip1
            // 
            contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            escucharToolStripMenuItem,
            darLaHoraToolStripMenuItem,
            darLaTemperaturaToolStripMenuItem,
            darLaHumedadToolStripMenuItem});
            contextMenuStrip1.Name = "contextMenuStrip1";
            contextMenuStrip1.Size = new System.Drawing.Size(175, 92);
            // 
            // escucharToolStripMenuItem
            // 
            escucharToolStripMenuItem.Image = global::alleTia.Properties.Resources.headphones_chico;
            escucharToolStripMenuItem.Name = "escucharToolStripMenuItem";
            escucharToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            escucharToolStripMenuItem.Text = "Escuchar";
            escucharToolStripMenuItem.Click += new System.EventHandler(escucharToolStripMenuItem_Click);
            // 
            // darLaHoraToolStripMenuItem
            // 
            darLaHoraToolStripMenuItem.Image = global::alleTia.Properties.Resources.evento16;
            darLaHoraToolStripMenuItem.Name = "darLaHoraToolStripMenuItem";
            darLaHoraToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            darLaHoraToolStripMenuItem.Text = "dar la Hora";
            darLaHoraToolStripMenuItem.Click += new System.EventHandler(darLaHoraToolStripMenuItem_Click);
            // 
            // darLaTemperaturaToolStripMenuItem
            // 
            darLaTemperaturaToolStripMenuItem.Image = global::alleTia.Properties.Resources.temperatura16;
            darLaTemperaturaToolStripMenuItem.Name = "darLaTemperaturaToolStripMenuItem";
            darLaTemperaturaToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            darLaTemperaturaToolStripMenuItem.Text = "dar la Temperatura";
            darLaTemperaturaToolStripMenuItem.Click += new System.EventHandler(darLaTemperaturaToolStripMenuItem_Click);
            // 
            // darLaHumedadToolStripMenuItem
            // 
            darLaHumedadToolStripMenuItem.Image = global::alleTia.Properties.Resources.humedad16;
            darLaHumedadToolStripMenuItem.Name = "darLaHumedadToolStripMenuItem";
            darLaHumedadToolStripMenuItem.Size = new System.Drawing.Size(174, 22);
            darLaHumedadToolStripMenuItem.Text = "dar la Humedad";
            darLaHumedadToolStripMenuItem.Click += new System.EventHandler(darLaHumedadToolStripMenuItem_Click);
            // 
            // gridView1
            // 
            gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
            gridView1.Appearance.Row.Options.UseFont = true;
            gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            ColBandera,
            ColName,
            colDuracion,
            colAleatorio,
            colFN});
            gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
            gridView1.GridControl = grid;
            gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowGroup = false;
            gridView1.OptionsCustomization.AllowSort = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowDetailButtons = false;
            gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            gridView1.OptionsView.ShowFooter = true;
            gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.RowHeight = 30;
            gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            gridView1.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(gridView1_CustomSummaryCalculate);
            gridView1.FocusedRowChanged += new DevExpress.XtraGrid.Views.Base.FocusedRowChangedEventHandler(gridView1_FocusedRowChanged);
            gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(gridView1_KeyDown);
            gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(gridView_MouseDown);
            gridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(gridView1_MouseUp);
            gridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(gridView_MouseMove);
            // 
            // ColBandera
            // 
            ColBandera.Caption = " ";
            ColBandera.FieldName = "Icono";
            ColBandera.MaxWidth = 45;
            ColBandera.MinWidth = 45;
            ColBandera.Name = "ColBandera";
            ColBandera.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
            ColBandera.OptionsColumn.FixedWidth = true;
            ColBandera.Visible = true;
            ColBandera.VisibleIndex = 0;
            ColBandera.Width = 45;
            // 
            // ColName
            // 
            ColName.Caption = "Archivo";
            ColName.FieldName = "Name";
            ColName.MaxWidth = 900;
            ColName.MinWidth = 200;
            ColName.Name = "ColName";
            ColName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom)});
            ColName.Visible = true;
            ColName.VisibleIndex = 1;
            ColName.Width = 249;
            // 
            // colDuracion
            // 
            colDuracion.AppearanceCell.Options.UseTextOptions = true;
            colDuracion.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colDuracion.AppearanceHeader.Options.UseTextOptions = true;
            colDuracion.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colDuracion.Caption = "Duración";
            colDuracion.FieldName = "DuracionStr";
            colDuracion.MinWidth = 50;
            colDuracion.Name = "colDuracion";
            colDuracion.Visible = true;
            colDuracion.VisibleIndex = 2;
            colDuracion.Width = 120;
            // 
            // colAleatorio
            // 
            colAleatorio.Caption = "Aleatorio";
            colAleatorio.FieldName = "Aleatorio";
            colAleatorio.Name = "colAleatorio";
            // 
            // colFN
            // 
            colFN.Caption = "Filename";
            colFN.FieldName = "fileName";
            colFN.MinWidth = 60;
            colFN.Name = "colFN";
            colFN.Visible = true;
            colFN.VisibleIndex = 3;
            // 
            // panelControl2
            // 
            panelControl2.Controls.Add(labelControl1);
            panelControl2.Controls.Add(lblNombre);
            panelControl2.Controls.Add(labelControl4);
            panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl2.Location = new System.Drawing.Point(0, 0);
            panelControl2.Name = "panelControl2";
            panelControl2.Size = new System.Drawing.Size(636, 22);
            panelControl2.TabIndex = 3;
            // 
            // labelControl1
            // 
            labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            labelControl1.Location = new System.Drawing.Point(611, 4);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new System.Drawing.Size(0, 13);
            labelControl1.TabIndex = 5;
            labelControl1.Text = "\r\n";
            // 
            // lblNombre
            // 
            lblNombre.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            lblNombre.Location = new System.Drawing.Point(45, 4);
            lblNombre.Name = "lblNombre";
            lblNombre.Size = new System.Drawing.Size(0, 14);
            lblNombre.TabIndex = 4;
            // 
            // labelControl4
            // 
            labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            labelControl4.Location = new System.Drawing.Point(5, 1);
            labelControl4.Name = "labelControl4";
            labelControl4.Size = new System.Drawing.Size(34, 18);
            labelControl4.TabIndex = 3;
            labelControl4.Text = "Lista:";
            // 
            // list
            // 
            list.Dock = System.Windows.Forms.DockStyle.Fill;
            list.ImageList = image24;
            list.Location = new System.Drawing.Point(0, 22);
            list.Name = "list";
            list.Size = new System.Drawing.Size(12, 447);
            list.TabIndex = 5;
            // 
            // image24
            // 
            image24.ImageSize = new System.Drawing.Size(24, 24);
            image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            image24.Images.SetKeyName(0, "carpeta.png");
            image24.Images.SetKeyName(1, "music.png");
            image24.Images.SetKeyName(2, "lista.png");
            image24.Images.SetKeyName(3, "secuencia.png");
            image24.Images.SetKeyName(4, "rotacion.png");
            image24.Images.SetKeyName(5, "cancel.png");
            image24.Images.SetKeyName(6, "exclamacion.png");
            image24.Images.SetKeyName(7, "music2.png");
            image24.Images.SetKeyName(8, "dateTime24.png");
            image24.Images.SetKeyName(9, "cloudiness_low.png");
            image24.Images.SetKeyName(10, "weather.png");
            image24.Images.SetKeyName(11, "execute.png");
            // 
            // panelControl1
            // 
            panelControl1.Controls.Add(lblCant);
            panelControl1.Controls.Add(labelControl2);
            panelControl1.Dock = System.Windows.Forms.DockStyle.Top;
            panelControl1.Location = new System.Drawing.Point(0, 0);
            panelControl1.Name = "panelControl1";
            panelControl1.Size = new System.Drawing.Size(12, 22);
            panelControl1.TabIndex = 4;
            // 
            // lblCant
            // 
            lblCant.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            lblCant.Location = new System.Drawing.Point(54, 4);
            lblCant.Name = "lblCant";
            lblCant.Size = new System.Drawing.Size(0, 14);
            lblCant.TabIndex = 4;
            // 
            // labelControl2
            // 
            labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            labelControl2.Location = new System.Drawing.Point(3, 0);
            labelControl2.Name = "labelControl2";
            labelControl2.Size = new System.Drawing.Size(47, 18);
            labelControl2.TabIndex = 3;
            labelControl2.Text = "Audios:";
            // 
            // openFD
            // 
            openFD.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            timer1.Interval = 500;
            timer1.Tick += new System.EventHandler(timer1_Tick);
            // 
            // timerScroll
            // 
            timerScroll.Interval = 200;
            timerScroll.Tick += new System.EventHandler(timerScroll_Tick);
            // 
            // EditorDeListas
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Controls.Add(splitContainerControl1);
            Controls.Add(ribbon);
            Name = "EditorDeListas";
            Size = new System.Drawing.Size(1127, 586);
            ((System.ComponentModel.ISupportInitialize)(ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(image16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(image32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl1)).EndInit();
            splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(xtraTabControl1)).EndInit();
            xtraTabControl1.ResumeLayout(false);
            tabMusica.ResumeLayout(false);
            tabBuscador.ResumeLayout(false);
            tabArte.ResumeLayout(false);
            tabListas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainerControl2)).EndInit();
            splitContainerControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(grid)).EndInit();
            contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl2)).EndInit();
            panelControl2.ResumeLayout(false);
            panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(list)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(panelControl1)).EndInit();
            panelControl1.ResumeLayout(false);
            panelControl1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }

}
