/*
 * Shows a folder tree in a DevExpress TreeList that loads lazily, with one of three roots: the
 * music folder chosen in the combo, the art folder or the lists folder. The root is chosen by
 * whichever ShowArbol* setter ran last. The owner sets a mode and then calls Init, which sets the
 * root, builds the tree and columns, and loads the first level. Folders that have content get Tag
 * true, so BeforeExpand loads their children once. Files are filtered by the extensions of the
 * accepted audio types. Clicks, F1, drags and menu actions become events that carry the full path
 * kept in the hidden FullName column.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Nodes;
using System.Windows.Forms;
using alleTia.clases;
using alleTia.Properties;

namespace alleTia
{
    public class ArbolBase : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Raised only on a single click whose first selected node's path exists as a file, so
        /// folder clicks raise nothing.
        /// </summary>
        public event EventHandler<ArbolClickEventArgs> ArbolClickEvent;
        /// <summary>
        /// Raised with false by a double click on any node, folder or file. The "sumar" menu raises
        /// it with true once per selected node.
        /// </summary>
        public event EventHandler<DobleClickEventArgs> ArbolDobleClickEvent;
        public event EventHandler<CueEventArgs> CueEvent;
        public event EventHandler<CueEventArgs> EditarFinalEvent;
        /// <summary>
        /// Forwarded to the list editor opened from the context menu, so renames made there reach
        /// this control's subscribers.
        /// </summary>
        public event EventHandler<alleTia.clases.RenameEventArgs> Renombrar;

        /// <summary>
        /// Root that InitData loads. Init and the Reload worker overwrite it according to
        /// tipoArbol, so a value set directly only lasts until the next of those calls.
        /// </summary>
        public string CarpetaRaiz { get; set; }
        /// <summary>
        /// Path that buscarActual tries to locate. It must contain CarpetaRaiz, or the search
        /// returns without touching the tree.
        /// </summary>
        public string CancionActual { get; set; }
        public bool ShowBanderas { get; set; }
        /// <summary>
        /// Gates the Reload in comboMusica_SelectedIndexChanged, so combo changes do not rebuild
        /// the tree until the owner sets this to true.
        /// </summary>
        public bool Cargado { get; set; }

        /// <summary>
        /// Hidden column that holds each node's full path. Every lookup by text, selection read,
        /// drag and flag change goes through this column.
        /// </summary>
        internal DevExpress.XtraTreeList.Columns.TreeListColumn colFull = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        internal DevExpress.XtraTreeList.Columns.TreeListColumn colNombre = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        internal DevExpress.XtraTreeList.Columns.TreeListColumn colIntro = new DevExpress.XtraTreeList.Columns.TreeListColumn();
        internal DevExpress.XtraTreeList.Columns.TreeListColumn colVeces = new DevExpress.XtraTreeList.Columns.TreeListColumn();

        /// <summary>
        /// Indexes into image24, the tree's StateImageList. They must keep matching the SetKeyName
        /// order in InitializeComponent, where 0 is music.png and 9 is carpeta-abierta.png.
        /// </summary>
        internal const int _imageAudio = 0;
        internal const int _imageLista = 1;
        internal const int _imageCarpetaCerrada = 2;
        internal const int _imageVerde = 3;
        internal const int _imageRojo = 4;
        internal const int _imageLast = 5;
        internal const int _imageInsert = 6;
        internal const int _imageRotacion = 7;
        internal const int _imageSecuencia = 8;
        internal const int _imageCarpetaAbierta = 9;
        internal const int _imageCeleste = 10;

        internal const int _imageArte = 11;
        internal const int _imageAviso = 12;

        /// <summary>
        /// Set only by the ShowArbol* setters. It stays 0 when none was called, so Init then takes
        /// the root from comboMusica.
        /// </summary>
        int tipoArbol; // musica - 0, arte - 1, listas - 2

        /// <summary>
        /// Last expanded node and its full path, recorded in AfterExpand. chkRojos_CheckedChanged
        /// uses them to refocus after rebuilding the tree.
        /// </summary>
        TreeListNode currentNode;
        string currentCarpeta;

        /// <summary>
        /// Does not load anything. The owner must set a ShowArbol* property and then call Init.
        /// </summary>
        public ArbolBase()
        {
            InitializeComponent();
            ShowBanderas = true;
            CancionActual = string.Empty;
            Cargado = false;
        }

        /// <summary>
        /// Order matters: the root is chosen first, then InitTree adds columns and subscribes
        /// handlers, then InitColumns configures them, then InitData reads the disk. InitTree
        /// subscribes with +=, so each extra Init call adds one more subscription per event.
        /// </summary>
        public void Init()
        {
            switch (tipoArbol)
            {
                case 0:
                    CarpetaRaiz = comboMusica.Text;
                    break;
                case 1:
                    CarpetaRaiz = alleTia.Properties.Settings.Default.folderArte;
                    break;
                case 2:
                    CarpetaRaiz = alleTia.Properties.Settings.Default.folderListas;
                    break;
            }
            InitTree();
            InitColumns();
            InitData();
        }

        /// <summary>
        /// Sets CarpetaRaiz, but Init replaces it according to tipoArbol. CancionActual stays null,
        /// which buscarActual rejects.
        /// </summary>
        public ArbolBase(string carpetaInicial)
        {
            InitializeComponent();
            ShowBanderas = true;
            CarpetaRaiz = carpetaInicial;
        }

        /// <summary>
        /// Write-only, and the assigned value is ignored. Any assignment switches to music mode,
        /// shows the library controls and fills the combo through loadBiblio.
        /// </summary>
        public bool ShowArbolMusica
        {
            set
            {
                tipoArbol = 0;
                comboMusica.Visible = true;
                BotOtraUbicacion.Visible = true;
                botQuitar.Visible = true;
                lblArriba.Text = "Buscar en:";
                loadBiblio();

            }
        }

        /// <summary>
        /// Write-only, and the value is ignored. Selects the art root, hides the library controls
        /// and shows the art folder in the label.
        /// </summary>
        public bool ShowArbolArte
        {
            set
            {
                tipoArbol = 1;
                comboMusica.Visible = false;
                BotOtraUbicacion.Visible = false;
                botQuitar.Visible = false;
                lblArriba.Text = string.Format("Artísticos: ({0})", alleTia.Properties.Settings.Default.folderArte);
            }
        }

        /// <summary>
        /// Same as ShowArbolArte, but for the lists folder.
        /// </summary>
        public bool ShowArbolListas
        {
            set
            {
                tipoArbol = 2;
                comboMusica.Visible = false;
                BotOtraUbicacion.Visible = false;
                botQuitar.Visible = false;
                lblArriba.Text = string.Format("Listas: ({0})", alleTia.Properties.Settings.Default.folderListas);
            }
        }

        // Tipos de audio aceptados para cada arbol: ( deberia heredar la implementacion para cada arbol)
        public virtual TipoAudio[] GetAceptados()
        {
            // Drives both the extension search in obtieneTodaslasExtensiones and the file check in
            // TieneHijos. Carpeta is absent, so folders are never matched as files.
            TipoAudio[] ret = { default(TipoAudio), TipoAudio.Audio, TipoAudio.Lista, TipoAudio.Rotacion, TipoAudio.Secuencia };
            return ret;
        }

        // Imagenes asociadas a cada tipo de archivo
        public virtual int GetImage(Audio item)
        {
            // Returns an image24 index for the type. Any type not listed returns -1, which leaves
            // the node without a state image.
            switch (item.Tipo)
            {
                case TipoAudio.Audio:
                    return ArbolBase._imageAudio;
                case TipoAudio.Carpeta:
                    return ArbolBase._imageCarpetaAbierta;
                case TipoAudio.Lista:
                    return ArbolBase._imageLista;
                case TipoAudio.Secuencia:
                    return ArbolBase._imageSecuencia;
                case TipoAudio.Rotacion:
                    return ArbolBase._imageRotacion;
                default:
                    return -1;
            }
        }

        void InitTree()
        {
            treeList1.Columns.Clear();
            // AppendNode value arrays are positional in this column order: full path, name, intro,
            // veces.
            treeList1.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] { colFull, colNombre, colIntro, colVeces });
            treeList1.StateImageList = image24;
            // Each InitTree call adds these handlers again, which is why Init should run only once
            // per control.
            treeList1.Click += new EventHandler(treeList1_Click);
            treeList1.DoubleClick += new EventHandler(treeList1_DoubleClick);
            treeList1.AfterExpand += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList1_AfterExpand);
            treeList1.AfterCollapse += new DevExpress.XtraTreeList.NodeEventHandler(this.treeList1_AfterCollapse);
            treeList1.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.treeList1_BeforeExpand);
            treeList1.MouseMove += new System.Windows.Forms.MouseEventHandler(treeList1_MouseMove);
            treeList1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;

            treeList1.OptionsBehavior.Editable = false;
            treeList1.OptionsSelection.InvertSelection = false;
            // Multi-select lets drag and "sumar" act on several nodes. Click, double click and F1
            // use only Selection[0].
            treeList1.OptionsSelection.MultiSelect = true;
            treeList1.OptionsSelection.EnableAppearanceFocusedCell = false;
            treeList1.OptionsSelection.EnableAppearanceFocusedRow = true;
            treeList1.OptionsView.ShowFocusedFrame = false;
            treeList1.OptionsView.ShowHorzLines = false;
            treeList1.OptionsView.ShowVertLines = false;
            treeList1.OptionsView.ShowRoot = true;
            treeList1.Dock = DockStyle.Fill;
        }

        /// <summary>
        /// Sorting is disabled on every column, so nodes stay in append order: folders first, then
        /// files grouped by extension order.
        /// </summary>
        void InitColumns()
        {
            colFull.Caption = "Nombre Completo";
            colFull.FieldName = "FullName";
            colFull.Visible = false;
            colFull.OptionsColumn.AllowSort = false;

            colNombre.Width = 2000;
            colNombre.MinWidth = 300;
            colNombre.Caption = "";
            colNombre.FieldName = "Name";
            colNombre.VisibleIndex = 0;
            colNombre.Visible = true;
            colNombre.ImageIndex = -1;
            colNombre.OptionsColumn.AllowSort = false;
            colIntro.Width = 40;
            colIntro.MinWidth = 40;


            colIntro.Caption = "Intro";
            colIntro.FieldName = "Intro";
            colIntro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colIntro.VisibleIndex = 1;
            colIntro.Visible = true;
            colIntro.ImageIndex = -1;
            colIntro.OptionsColumn.AllowSort = false;
            colVeces.Width = 40;
            colVeces.MinWidth = 40;
            colVeces.Caption = "Veces";
            colVeces.FieldName = "Veces";
            colVeces.VisibleIndex = 3;
            colVeces.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            colVeces.Visible = true;
            colVeces.ImageIndex = -1;
            colVeces.OptionsColumn.AllowSort = false;
        }

        /// <summary>
        /// Loads only the first level under CarpetaRaiz as root nodes. Callers clear
        /// treeList1.Nodes first, or the nodes would be added twice.
        /// </summary>
        public void InitData()
        {
            InitFolders(this.CarpetaRaiz, null);
        }

        /// <summary>
        /// Loads one level under path as children of pNode, or as roots when pNode is null.
        /// Begin/EndUnboundLoad wrap both the folder and the file appends, so the tree refreshes
        /// once. An error on one folder is logged and the loop goes on. An error listing path is
        /// logged and files are still tried.
        /// </summary>
        void InitFolders(string path, TreeListNode pNode)
        {
            treeList1.BeginUnboundLoad();

            try
            {
                TreeListNode node;
                string[] folders = System.IO.Directory.GetDirectories(path, "*.*", System.IO.SearchOption.TopDirectoryOnly);

                foreach (string folder in folders)
                {
                    try
                    {
                        //Add file to tree as a node
                        DirectoryInfo info = new DirectoryInfo(folder);
                        // Hidden folders never get a node.
                        if ((info.Attributes & FileAttributes.Hidden) != FileAttributes.Hidden)
                        {
                            // Reads the subfolder's own entries only to decide whether it gets an
                            // expand button. Its children are not created until BeforeExpand.
                            bool tieneHijos = TieneHijos(folder); // < que lea solo primer nivel!!!

                            if (tieneHijos)
                            {
                                // Tag true marks the children as not yet loaded.
                                // treeList1_BeforeExpand loads them on the first expand and clears
                                // the mark.
                                node = treeList1.AppendNode(new object[] { folder, info.Name, "", "", "" }, pNode);
                                node.StateImageIndex = ArbolBase._imageCarpetaCerrada;
                                node.HasChildren = tieneHijos;
                                if (node.HasChildren)
                                    node.Tag = true;
                            }
                            else
                            {
                                // Folders with nothing to show still appear, but with no expand
                                // button and no pending-load mark.
                                node = treeList1.AppendNode(new object[] { folder, info.Name, "", "", "" }, pNode);
                                node.StateImageIndex = ArbolBase._imageCarpetaCerrada;
                                node.HasChildren = false;
                                node.Tag = null;
                            }

                        }
                    }
                    catch (Exception ex) { log.writeLine(string.Format("Arbol base init folders: {0}", ex.Message), LogType.Error); }
                }

            }
            catch (Exception ex) { log.writeLine(string.Format("Arbol base init folders: {0}", ex.Message), LogType.Error); }
            // Files are appended after the folders, under the same parent and inside the same
            // unbound load.
            InitFiles(path, pNode);
            treeList1.EndUnboundLoad();
        }

        /// <summary>
        /// Runs one top-level GetFiles per accepted extension and concatenates the results in
        /// extension order, with no de-duplication. Errors are logged and leave whatever nodes were
        /// already appended.
        /// </summary>
        public virtual void InitFiles(string path, TreeListNode pNode)
        {
            try
            {
                TreeListNode node;
                string[] extensiones = obtieneTodaslasExtensiones();

                List<string> resultados = new List<string>();
                foreach (string extension in extensiones)
                {
                    resultados.AddRange(System.IO.Directory.GetFiles(path, "*" + extension, System.IO.SearchOption.TopDirectoryOnly));
                }

                foreach (string file in resultados)
                {
                    //Add file to tree as a node
                    Audio f = new Audio(file);
                    f.ToStringOptions = toString_OPCIONES.NOMBRE_EXTENSION;
                    node = treeList1.AppendNode(new object[] { f.FullName, f.ToString() , "", ""}, pNode);

                    // The file's Tag is its path string, which is non-null. HasChildren is false,
                    // so the node never expands and BeforeExpand never reads this Tag as a pending
                    // load.
                    node.Tag = (object)f.FullName;
                    // Virtual, so derived trees can choose the icon per type.
                    node.StateImageIndex = GetImage(f);
                    node.HasChildren = false;
                }
            }
            catch (Exception ex) { log.writeLine(string.Format("Arbol base init files: {0}", ex.Message), LogType.Error); }


        }

        /// <summary>
        /// Linear search of GetAceptados. A derived override of GetAceptados changes which files
        /// TieneHijos counts.
        /// </summary>
        private bool TipoAceptado(TipoAudio tipo)
        {
            TipoAudio[] accepted = GetAceptados();
            bool salida = false;
            foreach (TipoAudio t in accepted)
            {
                if (tipo == t)
                {
                    salida = true;
                    break;
                }
            }
            return salida;
        }

        /// <summary>
        /// Joins each accepted type's extensions with ";", adds a trailing ";", strips the last ";"
        /// and splits again. For example, arrays {"x","y"} and {"z"} give "x;y;z;", then "x;y;z",
        /// then three entries. Null arrays are skipped. At least one type must return extensions,
        /// because Substring needs a non-empty string.
        /// </summary>
        protected string[] obtieneTodaslasExtensiones()
        {
            string res = "";
            string[] ext;
            foreach (TipoAudio item in GetAceptados())
            {
                ext = datos.getExtension(item);
                if (ext != null)
                {
                    res = res + string.Join(";", ext) + ";";
                }
            }
            res = res.Substring(0, res.Length - 1);
            string[] resa = res.Split(';');
            return resa;
        }

        /// <summary>
        /// Any subfolder at all counts as content, hidden ones included. With no subfolders, the
        /// first file whose Audio type is accepted returns true.
        /// </summary>
        private bool TieneHijos(string path)
        {
            // Both listings run before any check, so the files are read even when a subfolder
            // already decides the answer.
            string[] carpetas = System.IO.Directory.GetDirectories(path, "*.*", System.IO.SearchOption.TopDirectoryOnly);
            string[] archivos = System.IO.Directory.GetFiles(path, "*.*", System.IO.SearchOption.TopDirectoryOnly);

            if (carpetas.Length > 0)
                return true; // hay carpetas

            // entre todos los archivos, debe haber alguno aceptado
            foreach (string a in archivos)
            {
                Audio f = new Audio(a);
                if (TipoAceptado(f.Tipo))
                {
                    return true;
                }
            }

            return false; // no hay nada para mostrar!
        }

        /// <summary>
        /// List nodes keep their icon, and other nodes switch to the open folder icon.
        /// </summary>
        void treeList1_AfterExpand(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (e.Node.StateImageIndex != _imageLista)
                e.Node.StateImageIndex = _imageCarpetaAbierta;
            currentNode = e.Node;
            // Reads the path from the hidden column by its display text.
            currentCarpeta = e.Node.GetDisplayText(this.colFull);
        }

        void treeList1_AfterCollapse(object sender, DevExpress.XtraTreeList.NodeEventArgs e)
        {
            if (e.Node.StateImageIndex != _imageLista)
                e.Node.StateImageIndex = _imageCarpetaCerrada;
        }

        /// <summary>
        /// A non-null Tag marks children not yet loaded. They are loaded once under a wait cursor,
        /// and the Tag is cleared so later expands reuse the same nodes.
        /// </summary>
        void treeList1_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            if (e.Node.Tag != null)
            {
                Cursor current = Cursor.Current;
                Cursor.Current = Cursors.WaitCursor;
                InitFolders(e.Node.GetDisplayText("FullName"), e.Node);
                e.Node.Tag = null;
                Cursor.Current = current;
            }
        }

        /// <summary>
        /// While the left button is held, every mouse move starts a copy drag of all selected paths
        /// as a FileDrop. DoDragDrop blocks until the drop ends, and the selection is then cleared.
        /// </summary>
        void treeList1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                string[] paths = new string[treeList1.Selection.Count];
                int contador = 0;
                foreach (TreeListNode node in treeList1.Selection)
                {
                    Audio audio = new Audio(node[colFull].ToString());
                    paths[contador] = audio.FullName;
                    contador++;
                }
                // FileDrop lets other drop targets receive the selection as a plain list of file
                // paths.
                DataObject dataObject = new DataObject(DataFormats.FileDrop, paths);
                (sender as DevExpress.XtraTreeList.TreeList).DoDragDrop(dataObject, DragDropEffects.Copy);
                treeList1.Selection.Clear();
            }
        }

        void treeList1_Click(object sender, EventArgs e)
        {
            var n = treeList1.Selection[0];

            if (n == null)
                return;

            // The path comes from the hidden FullName column, not from the visible name.
            string path = n[colFull].ToString();

            if (File.Exists(path))
            {
                var args = new ArbolClickEventArgs(path);
                if (ArbolClickEvent != null)
                {
                    ArbolClickEvent(this, args);
                }
            }
        }

        /// <summary>
        /// Raised for folders too. AllowExpandOnDblClick is false in the designer, so a double
        /// click does not also expand the folder.
        /// </summary>
        void treeList1_DoubleClick(object sender, EventArgs e)
        {
            var n = treeList1.Selection[0];

            if (n == null)
                return;

            string path = n[colFull].ToString();

            var args = new DobleClickEventArgs(path, false);
            if (ArbolDobleClickEvent != null)
            {
                ArbolDobleClickEvent(this, args);
            }
        }

        /// <summary>
        /// Queues the same background Reload as botReload.
        /// </summary>
        void botActualizar_Click(object sender, EventArgs e)
        {
            Reload();
        }

        /// <summary>
        /// Rebuilds from the root and refocuses the last expanded folder. Only top-level nodes
        /// exist after InitData, so a deeper folder is not found and the focus is left as it is.
        /// </summary>
        void chkRojos_CheckedChanged(object sender, EventArgs e)
        {
            treeList1.Nodes.Clear();
            InitData();
            if (currentNode != null)
            {
                var find = new TreeListOperationFindNodeByText(colFull, currentCarpeta);
                treeList1.NodesIterator.DoOperation(find);
                if(find.Node!=null)
                    treeList1.FocusedNode = find.Node;
            }
        }

        /// <summary>
        /// Artistic songs are ignored. The node whose full path equals e.Cancion gets the green
        /// flag when it was removed from the list and the red flag otherwise. Errors from the node
        /// walk are logged.
        /// </summary>
        public void OnlistaRojaChanged(ListaRojaEventArgs e)
        {
            if (datos.isArtistico(e.Cancion))
                return;

            var key = e.Cancion;
            int newImage = e.EliminadaDeLista ? _imageVerde : _imageRojo;
            var a = new ReemplazaBandera(colFull, key, newImage);
            try
            {
                treeList1.NodesIterator.DoOperation(a);
            }
            catch (Exception ex)
            {
                log.writeLine(string.Format("Arbol base cambios en rojos: {0}", ex.Message), LogType.Error);
            }

        }

        /// <summary>
        /// Walks all loaded nodes, matching on the old full path. There is no catch here, so
        /// exceptions reach the caller.
        /// </summary>
        public void OnRename(alleTia.clases.RenameEventArgs e)
        {
            var a = new RenameCancion(colFull, colNombre, e.oldName, e.newName);

            treeList1.NodesIterator.DoOperation(a);
        }

        /// <summary>
        /// F1 is always consumed, returning true even when no event is raised. Only nodes of type
        /// Audio raise CueEvent. Other keys go to the base handler.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.F1)
            {
                var n = treeList1.Selection[0];
                if (n == null)
                    return true;
                string path = n[colFull].ToString();
                Audio ta = new Audio(path);
                if (CueEvent != null && ta.Tipo == TipoAudio.Audio)
                {
                    CueEvent(this, new CueEventArgs(path));
                }
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Botones

        void botIrUbicacion_Click(object sender, EventArgs e)
        {
            buscarActual(this.CancionActual);
        }

        /// <summary>
        /// Example: CarpetaRaiz is C:\M and the song is C:\M\Rock\A\s.mp3. aux0 is \Rock\A\s.mp3,
        /// which splits into "", Rock, A and s.mp3. Step 0 combines to C:\M itself, which has no
        /// node, so it is skipped. Steps 1 and 2 find C:\M\Rock and then C:\M\Rock\A and load each
        /// one's children. The loop stops when the path reaches the song's folder.
        /// </summary>
        private void buscarActual(string CancionActual)
        {
            if (CancionActual == null) return;
            if (CancionActual == string.Empty) return;
            // Contains is used, but Substring below assumes CarpetaRaiz sits at the start of the
            // path.
            if (!CancionActual.Contains(CarpetaRaiz)) return;
            treeList1.Nodes.Clear();
            InitData();

            string aux0 = CancionActual.Substring(CarpetaRaiz.Length);
            string lastFolder = System.IO.Path.GetDirectoryName(CancionActual);
            string[] todosLosCaminos = aux0.Split(System.IO.Path.DirectorySeparatorChar);
            string caminoActual = CarpetaRaiz;
            for (int i = 0; i < todosLosCaminos.Length - 1; i++)
            {
                caminoActual = System.IO.Path.Combine(caminoActual, todosLosCaminos[i]);

                var find = new TreeListOperationFindNodeByText(colFull, caminoActual);
                treeList1.NodesIterator.DoOperation(find);
                if (find.Node != null)
                {
                    // Nodes loaded here keep Tag true, because only BeforeExpand clears it.
                    this.InitFolders(caminoActual, find.Node);
                    if (caminoActual == lastFolder)
                        break;
                }
            }

            var find2 = new TreeListOperationFindNodeByText(colFull, CancionActual);
            treeList1.NodesIterator.DoOperation(find2);
            // Focusing expands the ancestors. Detaching the handler stops it from appending the
            // children of those still-marked nodes a second time.
            treeList1.BeforeExpand -= this.treeList1_BeforeExpand;
            if (find2.Node != null)
            {
                treeList1.FocusedNode = find2.Node;
            }
            treeList1.BeforeExpand += this.treeList1_BeforeExpand;
            treeList1.Focus();

        }

        void botReload_Click(object sender, EventArgs e)
        {
            Reload();
        }

        #endregion

        #region Menu

        /// <summary>
        /// The Opening handler cancels the menu when the selection is empty, so Selection[0] has a
        /// node here.
        /// </summary>
        void escucharToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var n = treeList1.Selection[0];
            string path = n[colFull].ToString();
            Audio ta = new Audio(path);
            if (CueEvent != null && ta.Tipo == TipoAudio.Audio)
            {
                CueEvent(this, new CueEventArgs(path));
            }
        }


        /// <summary>
        /// Enabling is decided by the first selected node's type. The edit-final item and its
        /// separator are shown only when something subscribes to EditarFinalEvent. The list editor
        /// entry appears only for Lista, Rotacion and Secuencia, and is titled with the file name.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (treeList1.Selection.Count <= 0)
            {
                e.Cancel = true; return;
            }
            var n = treeList1.Selection[0]; string path = n[colFull].ToString();
            Audio f = new Audio(path);

            escucharToolStripMenuItem.Enabled = f.Tipo == TipoAudio.Audio;
            editarFinalDeCanciónToolStripMenuItem.Enabled = f.Tipo == TipoAudio.Audio;
            toolStripSeparator1.Visible = EditarFinalEvent != null;
            editarFinalDeCanciónToolStripMenuItem.Visible = EditarFinalEvent != null;
             

            if (f.Tipo == TipoAudio.Lista || f.Tipo == TipoAudio.Rotacion || f.Tipo == TipoAudio.Secuencia)
            {
                toolStripSeparator3.Visible = true;
                editarEstaListaToolStripMenuItem.Visible = true;
                editarEstaListaToolStripMenuItem.Text = "Editar " + Path.GetFileName(path);
            }
            else
            {
                editarEstaListaToolStripMenuItem.Visible = false;
                toolStripSeparator3.Visible = false;
            }
        }

        /// <summary>
        /// Opens the list editor for the first selected path in a modal 1000x650 form. The using
        /// block disposes the editor once the dialog closes.
        /// </summary>
        private void editarEstaListaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            XtraForm f = new XtraForm() { 
            StartPosition = FormStartPosition.CenterScreen, ShowIcon = false, Text = "Editor de listas"};
            f.Width = 1000;
            f.Height = 650;

            var n = treeList1.Selection[0];
            string path = n[colFull].ToString();
            using (alleTia.controles.EditorDeListas e1 = new alleTia.controles.EditorDeListas(path))
            {
                e1.Dock = DockStyle.Fill;
                // Adds this control's subscribers as they are at this moment. Handlers added to
                // Renombrar later are not forwarded to the open editor.
                e1.Renombrar += Renombrar;
                f.Controls.Add(e1);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Same type check as F1, but raises EditarFinalEvent with the path.
        /// </summary>
        private void editarFinalDeCanciónToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var n = treeList1.Selection[0];
            string path = n[colFull].ToString();
            Audio f = new Audio(path);
            if (EditarFinalEvent != null && f.Tipo == TipoAudio.Audio)
            {
                EditarFinalEvent(this, new CueEventArgs(path));
            }
        }

        /// <summary>
        /// Raises the event once per selected node, in selection order, with true.
        /// </summary>
        void sumarALaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            var n = treeList1.Selection;
            foreach (TreeListNode node in n)
            {
                string path = node[colFull].ToString();
                Audio ta = new Audio(path);
                if (ArbolDobleClickEvent != null)
                {
                    ArbolDobleClickEvent(this, new DobleClickEventArgs(path, true));
                }
            }
        }

        #endregion

        void botListas_Click(object sender, EventArgs e)
        {
            irACarpeta(alleTia.Properties.Settings.Default.folderListas);
        }

        void botArtisticos_Click(object sender, EventArgs e)
        {
            irACarpeta(alleTia.Properties.Settings.Default.folderArte);
        }

        /// <summary>
        /// Searches only nodes already loaded. If the folder is found, it is focused and expanded,
        /// which loads its children lazily through BeforeExpand.
        /// </summary>
        void irACarpeta(string carpeta)
        {
            var find = new TreeListOperationFindNodeByText(colFull, carpeta);
            treeList1.NodesIterator.DoOperation(find);
            if (find.Node != null)
            {
                treeList1.SetFocusedNode(find.Node);
                treeList1.FocusedNode.Expanded = true;
            }
            treeList1.Focus();
        }
        #region Refrescar

        /// <summary>
        /// A call made while the worker is busy is dropped, not queued.
        /// </summary>
        public void Reload()
        {
            try
            {
                if (!backSearch.IsBusy)
                    backSearch.RunWorkerAsync();
            }
            catch (Exception ex)
            {
                log.writeLine(string.Format("Recargando arbol: {0}", ex.Message), LogType.Error);
            }
        }

        /// <summary>
        /// The worker thread only posts the delegate to the UI thread with BeginInvoke and then
        /// returns, so the rebuild runs on the UI thread. The wait cursor is set there and reset in
        /// RunWorkerCompleted.
        /// </summary>
        void backSearch_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            MethodInvoker d = delegate
            {
                this.Cursor = Cursors.WaitCursor;
                // Same root choice as Init, so a combo change or a settings change takes effect on
                // reload.
                switch (tipoArbol)
                {
                    case 0:
                        CarpetaRaiz = comboMusica.Text;
                        break;
                    case 1:
                        CarpetaRaiz = alleTia.Properties.Settings.Default.folderArte;
                        break;
                    case 2:
                        CarpetaRaiz = alleTia.Properties.Settings.Default.folderListas;
                        break;
                }
                // Clearing first is needed because InitData appends roots and does not replace
                // them.
                treeList1.Nodes.Clear();
                InitData();
                return;
            };
            BeginInvoke(d);
        }

        void backSearch_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        #endregion

        /// <summary>
        /// Refills the combo from the shared library. It uses the last searched folder when that is
        /// set and exists on disk, and otherwise the default music folder.
        /// </summary>
        void loadBiblio()
        {
            comboMusica.Properties.Items.Clear();
            comboMusica.Properties.Items.AddRange(biblio.Items);
            if (string.IsNullOrWhiteSpace(alleTia.Properties.Settings.Default.ultimaCarpetaBuscador)
                || !Directory.Exists(alleTia.Properties.Settings.Default.ultimaCarpetaBuscador))
                comboMusica.Text = alleTia.Properties.Settings.Default.folderMusica;
            else
                comboMusica.Text = alleTia.Properties.Settings.Default.ultimaCarpetaBuscador;
        }

        /// <summary>
        /// Keeps the current text when the library still contains it. Otherwise it falls back to
        /// the default music folder and reloads.
        /// </summary>
        public void refreshBiblio()
        {
            string current = comboMusica.Text;
            comboMusica.Properties.Items.Clear();
            comboMusica.Properties.Items.AddRange(biblio.Items);
            if (!biblio.Items.Contains(current))
            {
                comboMusica.Text = alleTia.Properties.Settings.Default.folderMusica;
                Reload();
            }
        }

        /// <summary>
        /// Static, so every ArbolBase shares one library list. Adds and removes in one control
        /// affect the others after their next loadBiblio.
        /// </summary>
        static BibliotecasMusica biblio = BibliotecasMusica.Instance;

        /// <summary>
        /// An existing folder is saved as the last searched one. A missing folder is reported,
        /// cleared from the settings, removed from the library, and the combo is refilled. The tree
        /// reloads only once Cargado is true.
        /// </summary>
        private void comboMusica_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Directory.Exists(comboMusica.Text))
            {
                alleTia.Properties.Settings.Default.ultimaCarpetaBuscador = comboMusica.Text;
                alleTia.Properties.Settings.Default.Save();
            }
            else
            {
                datos.Mensaje("Esta carpeta no se encuentra disponible");
                alleTia.Properties.Settings.Default.ultimaCarpetaBuscador = "";
                alleTia.Properties.Settings.Default.Save();
                biblio.Remove(comboMusica.Text);
                loadBiblio();
            }

            if (Cargado)
                Reload();
            treeList1.Focus();
        }

        /// <summary>
        /// Last folder picked in the dialog. It is reused as the dialog's start folder ahead of the
        /// combo's folder.
        /// </summary>
        string _recordarPath;

        /// <summary>
        /// A changed path means the dialog was confirmed with a different folder. It is then added
        /// to the library, saved as the last searched folder, made the root and loaded.
        /// </summary>
        private void BotOtraUbicacion_Click(object sender, EventArgs e)
        {
            string origen = comboMusica.Text;
            string aux = cambiar(origen);
            if (origen != aux)
            {
                biblio.Add(aux);
                loadBiblio();
                alleTia.Properties.Settings.Default.ultimaCarpetaBuscador = aux;
                alleTia.Properties.Settings.Default.Save();
                comboMusica.Text = aux;
                this.CarpetaRaiz = aux;
                Reload();
            }
        }

        /// <summary>
        /// Returns the chosen path on OK and returns folder unchanged on cancel, so callers detect
        /// a cancel by comparing with what they passed in.
        /// </summary>
        string cambiar(string folder, string descrip = "Seleccione la carpeta:")
        {

            if (!string.IsNullOrEmpty(_recordarPath))
                folderBrowserDialog1.SelectedPath = _recordarPath;
            else
                folderBrowserDialog1.SelectedPath = folder;
            folderBrowserDialog1.ShowNewFolderButton = true;
            folderBrowserDialog1.Description = descrip;
            string aux =null;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                aux = folderBrowserDialog1.SelectedPath;
                _recordarPath = aux;
            }
            else
            {
                aux = folder;
            }
            return aux;

        }

        /// <summary>
        /// Does nothing unless a combo item is selected. After removing the folder it falls back to
        /// the default music folder and reloads.
        /// </summary>
        private void botQuitar_Click(object sender, EventArgs e)
        {
            if (comboMusica.SelectedIndex == -1)
                return;

            biblio.Remove(comboMusica.Text);
            loadBiblio();
            CarpetaRaiz = alleTia.Properties.Settings.Default.folderMusica;
            comboMusica.Text = CarpetaRaiz;
            Reload();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The image24 key order set here defines the meaning of the _image* constants.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArbolBase));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.treeList1 = new DevExpress.XtraTreeList.TreeList();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sumarALaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.escucharToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.editarFinalDeCanciónToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.editarEstaListaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.botReload = new DevExpress.XtraEditors.SimpleButton();
            this.imageBotones = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.botQuitar = new DevExpress.XtraEditors.SimpleButton();
            this.image16 = new DevExpress.Utils.ImageCollection(this.components);
            this.comboMusica = new DevExpress.XtraEditors.ComboBoxEdit();
            this.BotOtraUbicacion = new DevExpress.XtraEditors.SimpleButton();
            this.lblArriba = new DevExpress.XtraEditors.LabelControl();
            this.backSearch = new System.ComponentModel.BackgroundWorker();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBotones)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMusica.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // treeList1
            // 
            this.treeList1.ContextMenuStrip = this.contextMenuStrip1;
            this.treeList1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.treeList1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.treeList1.Location = new System.Drawing.Point(8, 48);
            this.treeList1.Name = "treeList1";
            this.treeList1.OptionsBehavior.AllowExpandOnDblClick = false;
            this.treeList1.Size = new System.Drawing.Size(337, 254);
            this.treeList1.TabIndex = 0;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sumarALaToolStripMenuItem,
            this.toolStripSeparator2,
            this.escucharToolStripMenuItem,
            this.toolStripSeparator1,
            this.editarFinalDeCanciónToolStripMenuItem,
            this.toolStripSeparator3,
            this.editarEstaListaToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(250, 110);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // sumarALaToolStripMenuItem
            // 
            this.sumarALaToolStripMenuItem.Image = global::alleTia.Properties.Resources.add;
            this.sumarALaToolStripMenuItem.Name = "sumarALaToolStripMenuItem";
            this.sumarALaToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.sumarALaToolStripMenuItem.Text = "Sumar a la Lista de Reproducción";
            this.sumarALaToolStripMenuItem.Click += new System.EventHandler(this.sumarALaToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(246, 6);
            // 
            // escucharToolStripMenuItem
            // 
            this.escucharToolStripMenuItem.Image = global::alleTia.Properties.Resources.headphones_chico;
            this.escucharToolStripMenuItem.Name = "escucharToolStripMenuItem";
            this.escucharToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.escucharToolStripMenuItem.Text = "Escuchar";
            this.escucharToolStripMenuItem.Click += new System.EventHandler(this.escucharToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(246, 6);
            // 
            // editarFinalDeCanciónToolStripMenuItem
            // 
            this.editarFinalDeCanciónToolStripMenuItem.Image = global::alleTia.Properties.Resources.silencio;
            this.editarFinalDeCanciónToolStripMenuItem.Name = "editarFinalDeCanciónToolStripMenuItem";
            this.editarFinalDeCanciónToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.editarFinalDeCanciónToolStripMenuItem.Text = "Editar Ini, Intro, Pisador, Fin";
            this.editarFinalDeCanciónToolStripMenuItem.Click += new System.EventHandler(this.editarFinalDeCanciónToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(246, 6);
            // 
            // editarEstaListaToolStripMenuItem
            // 
            this.editarEstaListaToolStripMenuItem.Image = global::alleTia.Properties.Resources.disc_list;
            this.editarEstaListaToolStripMenuItem.Name = "editarEstaListaToolStripMenuItem";
            this.editarEstaListaToolStripMenuItem.Size = new System.Drawing.Size(249, 22);
            this.editarEstaListaToolStripMenuItem.Text = "Editar esta lista";
            this.editarEstaListaToolStripMenuItem.Click += new System.EventHandler(this.editarEstaListaToolStripMenuItem_Click);
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "music.png");
            this.image24.Images.SetKeyName(1, "lista.png");
            this.image24.Images.SetKeyName(2, "carpeta.png");
            this.image24.Images.SetKeyName(3, "banderaVerde.png");
            this.image24.Images.SetKeyName(4, "banderaRoja.png");
            this.image24.Images.SetKeyName(5, "Arrow - UpRight.png");
            this.image24.Images.SetKeyName(6, "Arrow - DownRight.png");
            this.image24.Images.SetKeyName(7, "rotacion.png");
            this.image24.Images.SetKeyName(8, "secuencia.png");
            this.image24.Images.SetKeyName(9, "carpeta-abierta.png");
            this.image24.Images.SetKeyName(10, "002_14.png");
            this.image24.Images.SetKeyName(11, "music2.png");
            this.image24.Images.SetKeyName(12, "Dollar.png");
            this.image24.Images.SetKeyName(13, "disc-list.png");
            // 
            // botReload
            // 
            this.botReload.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.botReload.ImageIndex = 1;
            this.botReload.ImageList = this.imageBotones;
            this.botReload.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.botReload.Location = new System.Drawing.Point(292, 7);
            this.botReload.Name = "botReload";
            this.botReload.Size = new System.Drawing.Size(35, 26);
            toolTipTitleItem3.Text = "Reload";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Lee todo el disco buscando canciones. \r\nDe manera automática tambien es leido el" +
    " disco al inicio y cuando se detectan cambios externos a este programa en la car" +
    "peta de música.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.botReload.SuperTip = superToolTip3;
            this.botReload.TabIndex = 22;
            this.botReload.Click += new System.EventHandler(this.botReload_Click);
            // 
            // imageBotones
            // 
            this.imageBotones.ImageSize = new System.Drawing.Size(20, 20);
            this.imageBotones.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageBotones.ImageStream")));
            this.imageBotones.Images.SetKeyName(0, "search_32.png");
            this.imageBotones.Images.SetKeyName(1, "Refresh_32x32.png");
            this.imageBotones.Images.SetKeyName(2, "lista.png");
            this.imageBotones.Images.SetKeyName(3, "reproduccion.png");
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.botReload);
            this.panelControl2.Controls.Add(this.botQuitar);
            this.panelControl2.Controls.Add(this.comboMusica);
            this.panelControl2.Controls.Add(this.BotOtraUbicacion);
            this.panelControl2.Controls.Add(this.lblArriba);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(8, 8);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(337, 40);
            this.panelControl2.TabIndex = 27;
            // 
            // botQuitar
            // 
            this.botQuitar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botQuitar.ImageIndex = 1;
            this.botQuitar.ImageList = this.image16;
            this.botQuitar.Location = new System.Drawing.Point(262, 7);
            this.botQuitar.Name = "botQuitar";
            this.botQuitar.Size = new System.Drawing.Size(23, 25);
            toolTipTitleItem4.Text = "Quitar";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "quitar la carpeta actual";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.botQuitar.SuperTip = superToolTip4;
            this.botQuitar.TabIndex = 66;
            this.botQuitar.Click += new System.EventHandler(this.botQuitar_Click);
            // 
            // image16
            // 
            this.image16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image16.ImageStream")));
            this.image16.Images.SetKeyName(0, "sm_add.png");
            this.image16.Images.SetKeyName(1, "sm_delete.png");
            // 
            // comboMusica
            // 
            this.comboMusica.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.comboMusica.Location = new System.Drawing.Point(74, 9);
            this.comboMusica.Name = "comboMusica";
            this.comboMusica.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboMusica.Properties.Appearance.Options.UseFont = true;
            this.comboMusica.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboMusica.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.comboMusica.Properties.ImmediatePopup = true;
            this.comboMusica.Properties.Sorted = true;
            this.comboMusica.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboMusica.Size = new System.Drawing.Size(153, 20);
            this.comboMusica.TabIndex = 65;
            this.comboMusica.SelectedIndexChanged += new System.EventHandler(this.comboMusica_SelectedIndexChanged);
            // 
            // BotOtraUbicacion
            // 
            this.BotOtraUbicacion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.BotOtraUbicacion.ImageIndex = 0;
            this.BotOtraUbicacion.ImageList = this.image16;
            this.BotOtraUbicacion.Location = new System.Drawing.Point(233, 7);
            this.BotOtraUbicacion.Name = "BotOtraUbicacion";
            this.BotOtraUbicacion.Size = new System.Drawing.Size(23, 25);
            toolTipTitleItem2.Text = "Agregar";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Agregar otras carpetas de música";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.BotOtraUbicacion.SuperTip = superToolTip2;
            this.BotOtraUbicacion.TabIndex = 64;
            this.BotOtraUbicacion.Click += new System.EventHandler(this.BotOtraUbicacion_Click);
            // 
            // lblArriba
            // 
            this.lblArriba.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblArriba.Location = new System.Drawing.Point(7, 10);
            this.lblArriba.Name = "lblArriba";
            this.lblArriba.Size = new System.Drawing.Size(61, 16);
            this.lblArriba.TabIndex = 63;
            this.lblArriba.Text = "Buscar en:";
            // 
            // backSearch
            // 
            this.backSearch.WorkerSupportsCancellation = true;
            this.backSearch.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backSearch_DoWork);
            this.backSearch.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backSearch_RunWorkerCompleted);
            // 
            // ArbolBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.treeList1);
            this.Controls.Add(this.panelControl2);
            this.MinimumSize = new System.Drawing.Size(355, 130);
            this.Name = "ArbolBase";
            this.Padding = new System.Windows.Forms.Padding(8);
            this.Size = new System.Drawing.Size(353, 310);
            ((System.ComponentModel.ISupportInitialize)(this.treeList1)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageBotones)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboMusica.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Protected, so derived trees can work on the same TreeList.
        /// </summary>
        protected DevExpress.XtraTreeList.TreeList treeList1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.SimpleButton botReload;
        private DevExpress.Utils.ImageCollection imageBotones;
        private DevExpress.Utils.ImageCollection image24;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem escucharToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem editarFinalDeCanciónToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem sumarALaToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem editarEstaListaToolStripMenuItem;
        internal System.ComponentModel.BackgroundWorker backSearch;
        private DevExpress.Utils.ImageCollection image16;
        private DevExpress.XtraEditors.SimpleButton botQuitar;
        private DevExpress.XtraEditors.ComboBoxEdit comboMusica;
        private DevExpress.XtraEditors.SimpleButton BotOtraUbicacion;
        private DevExpress.XtraEditors.LabelControl lblArriba;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
         

    }
}
