/*
 * Shows a group of audio clips as tiles, loaded from a ".arte" file in the configured tile folder,
 * and plays or forwards a clip when its tile is clicked. miArtistica holds the open group:
 * LoadArte replaces it, the sliders write to it, and guardarDisco rebuilds it from the tiles in
 * Groups[0] and saves it after every drag-drop or menu edit. A checked tile raises SepararEvent;
 * an unchecked one is played through mixer1 and raises AtenuarEvent once, tracked by volBajado,
 * until the mixer reports that every clip has finished. The constructor loads a group, while the
 * Load handler repeats that setup and then creates mixer1, which tile clicks and PisarCancion
 * need.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using alleTia.clases;
using alleTia.forms;

using alleTia.Properties;
namespace alleTia.controles {
    public partial class TileArtisticos : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// Raised when a pisador starts while the volume is not yet lowered, and again with level
        /// 100 when the mixer reports that all clips have ended.
        /// </summary>
        public event EventHandler<VolumenEventArgs> AtenuarEvent;
        /// <summary>
        /// Raised with the clip's Audio when a checked tile is clicked; this control does not play
        /// that clip itself.
        /// </summary>
        public event EventHandler<SeparadorEventArgs> SepararEvent;
        /// <summary>
        /// Raised by the "Escuchar" menu item with the tile's file path.
        /// </summary>
        public event EventHandler<CueEventArgs> CueEvent;
        /// <summary>
        /// Handle passed to the Mixer constructor; the Load handler overwrites it with ipMain, so
        /// ipMain must hold the handle before the control loads.
        /// </summary>
        IntPtr IP;
        private ClassArtisticos miArtistica;
        public IntPtr ipMain;
        /// <summary>
        /// Static, so it is shared by every instance; the constructor resets it to 100 and each
        /// playback copies it into mixer1.volumen.
        /// </summary>
        public static int Volumen { get; set; }
        //DRAG&DROP
        DevExpress.XtraEditors.TileItemViewInfo itemInfo = null;
        /// <summary>
        /// Hit result of the last right-click or drag-over; tileArte_DragDrop reads it to choose
        /// between adding and replacing a tile.
        /// </summary>
        DevExpress.XtraEditors.TileControlHitInfo infoTile;
        /// <summary>
        /// Whether the last right-click landed on a tile; it controls which context-menu items are
        /// enabled.
        /// </summary>
        bool _inItem = false;
        string _itemText = "";

        /// <summary>
        /// True once an attenuation request has been sent and not yet released by
        /// onTodosTerminados; it keeps overlapping clips from sending repeated requests.
        /// </summary>
        bool volBajado = false;
        Mixer mixer1;
        private void TileArtisticos_Load(object sender, EventArgs e) {

            // Replaces the handle given to the constructor with the public ipMain field.
            IP = ipMain;

            // A second group is added here, after the constructor's group; only Groups[0] ever
            // receives tiles.
            DevExpress.XtraEditors.TileGroup group1 = new DevExpress.XtraEditors.TileGroup() { Text = "arrastre audios hasta aquí..." };
            tileArte.Groups.Add(group1);
            // If the stored default group has no file, the first ".arte" file is used instead, or
            // a new group is created when none exist.
            if (!File.Exists(Path.Combine(Settings.Default.folderTile, Settings.Default.defaultFileArte + ".arte"))) {
                Settings.Default.defaultFileArte = Path.GetFileNameWithoutExtension(getFirstArchivo());
                Settings.Default.Save();
            }

            LoadArte(Settings.Default.defaultFileArte);
            InitCombo(Settings.Default.defaultFileArte);

            fillEstadistica();
            // Must run before any tile click or PisarCancion call, since those use mixer1.
            InitPlayerPisadores();
        }

        Point p = Point.Empty;
        public TileArtisticos(IntPtr ipMain) {

            InitializeComponent();
            Volumen = 100;


            IP = ipMain;


            DevExpress.XtraEditors.TileGroup group1 = new DevExpress.XtraEditors.TileGroup() { Text = "arrastre audios hasta aquí..." };
            tileArte.Groups.Add(group1);
            if (!File.Exists(Path.Combine(Settings.Default.folderTile, Settings.Default.defaultFileArte + ".arte"))) {
                // This stores the name with its extension, unlike the Load handler; LoadArte and
                // InitCombo strip the extension, so both forms load the same group.
                Settings.Default.defaultFileArte = Path.GetFileName(getFirstArchivo());
                Settings.Default.Save();
            }
            LoadArte(Settings.Default.defaultFileArte);
            InitCombo(Settings.Default.defaultFileArte);
        }

        /// <summary>
        /// Returns the path of the first ".arte" file found. If there are none, it saves an empty
        /// group named "misArtisticos", since that file cannot exist yet, and returns that group's
        /// Grupo.
        /// </summary>
        private string getFirstArchivo() {
            string[] files = Directory.GetFiles(Settings.Default.folderTile, "*.arte", SearchOption.TopDirectoryOnly);
            if (files.Length > 0) {
                return files[0];
            }

            ClassArtisticos ar = new ClassArtisticos(Path.GetFileNameWithoutExtension(CreateNameSeguro(Settings.Default.folderTile, "misArtisticos.arte")));
            ar.Save();
            return ar.Grupo;
        }
        private void fillEstadistica() {

        }

        /// <summary>
        /// Fills the combo with each group file name, without extension, and selects the one
        /// matching nombre, or the first entry when nothing matches. Setting SelectedIndex can
        /// raise comboGrupo_SelectedIndexChanged, which reloads that group when miArtistica is
        /// already set.
        /// </summary>
        public void InitCombo(string nombre) {
            nombre = Path.GetFileNameWithoutExtension(nombre);
            string[] files = Directory.GetFiles(Settings.Default.folderTile, "*.arte", SearchOption.TopDirectoryOnly);
            comboGrupo.Properties.Items.Clear();

            // With no group files, an in-memory group with default colors is set up and nothing is
            // written to disk.
            if (files.Length == 0) {
                miArtistica = new ClassArtisticos("misArtisticos");
                miArtistica.SetDefaultColors();
                comboGrupo.Properties.Items.Add("misArtisticos");
                comboGrupo.SelectedIndex = 0;
                return;
            }
            int idSel = -1;
            foreach (string file in files) {
                comboGrupo.Properties.Items.Add(Path.GetFileNameWithoutExtension(file));
                if (nombre == Path.GetFileNameWithoutExtension(file)) {
                    idSel = comboGrupo.Properties.Items.Count - 1;
                }
            }
            if (idSel == -1 && files.Length > 0) {
                comboGrupo.SelectedIndex = 0;

                return;
            }
            comboGrupo.SelectedIndex = idSel;
        }

        /// <summary>
        /// Re-reads the folder, reselects the stored default group or the first group, and then
        /// loads whatever the combo now shows.
        /// </summary>
        public void Reload() {
            InitCombo(Settings.Default.defaultFileArte);
            LoadArte(comboGrupo.Text);
        }

        /// <summary>
        /// Clears the tiles of every group and, for a non-empty name, loads that group and rebuilds
        /// its tiles. An empty name leaves miArtistica as it was.
        /// </summary>
        public void LoadArte(string nombre) {
            nombre = Path.GetFileNameWithoutExtension(nombre);
            for (int i = 0; i < tileArte.Groups.Count; i++) {
                tileArte.Groups[i].Items.Clear();
            }

            if (nombre != "") {
                // miArtistica is replaced before the sliders are set, so the EditValueChanged
                // handlers those assignments raise save into the new group and not into the
                // previous one.
                miArtistica = new ClassArtisticos(nombre);
                comboGrupo.Text = nombre;
                miArtistica.Load();

                poteAtenuacion.EditValue = miArtistica.Atenuar;
                poteGanancia.EditValue = miArtistica.Ganancia;
                AddTileItemsFromDisco();
            }

            // Guard for an empty name on first use, when miArtistica can still be null.
            if (miArtistica != null)
                tileArte.ItemSize = miArtistica.DefaultSize;
            tileArte.Focus();
        }

        /// <summary>
        /// Only entries that ClassFuente.esAudio accepts and whose track is readable (Lejible) get
        /// a tile. Because obtenerTilesDePantalla rebuilds Items from the tiles, skipped entries
        /// are dropped from the file at the next save.
        /// </summary>
        private void AddTileItemsFromDisco() {
            tileArte.Groups[0].Items.Clear();
            foreach (Artistico item in miArtistica.Items) {
                if (ClassFuente.esAudio(item.Archivo)) {
                    TileTrack track = new TileTrack(new Audio(item.Archivo));
                    if (track.Lejible) {
                        // Name keeps the full path used for playback and Tag keeps the display
                        // name; Checked is the inverse of Pisador, and Doble maps to a wide tile.
                        DevExpress.XtraEditors.TileItem tileItem1 = new DevExpress.XtraEditors.TileItem() {
                            Name = track.Audio.FullName,
                            Tag = item.Nombre,
                            Text =
                                string.Format("<size=+2>{0}</size></br><size=-1>{1}</size>", item.Nombre,
                                              track.DuracionStr),
                            TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter,
                            Checked = !item.Pisador,
                            ItemSize = item.Doble
                                        ? DevExpress.XtraEditors.TileItemSize.Wide
                                        : DevExpress.XtraEditors.TileItemSize.Default
                        };
                        setColor(tileItem1, item.ForeColor, item.BackColor, System.Drawing.Color.Transparent);

                        tileItem1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem1_ItemClick);
                        tileArte.Groups[0].Items.Add(tileItem1);
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same colors for the normal, hovered and selected states, so a tile keeps its
        /// look when pointed at or selected; the Use flags are set only on the normal appearance.
        /// </summary>
        private static void setColor(DevExpress.XtraEditors.TileItem item, System.Drawing.Color fore,
                                     System.Drawing.Color back, System.Drawing.Color border) {

            item.AppearanceItem.Normal.ForeColor = fore;
            item.AppearanceItem.Normal.BackColor = back;
            item.AppearanceItem.Hovered.ForeColor = fore;
            item.AppearanceItem.Hovered.BackColor = back;
            item.AppearanceItem.Selected.ForeColor = fore;
            item.AppearanceItem.Selected.BackColor = back;
            item.AppearanceItem.Normal.BorderColor = border;
            item.AppearanceItem.Hovered.BorderColor = border;
            item.AppearanceItem.Selected.BorderColor = border;

            item.AppearanceItem.Normal.Options.UseBorderColor = true;
            item.AppearanceItem.Normal.Options.UseBackColor = true;
            item.AppearanceItem.Normal.Options.UseForeColor = true;

        }

        private void comboGrupo_SelectedIndexChanged(object sender, EventArgs e) {
            // Skips the selection changes that happen before any group has been loaded.
            if (miArtistica == null) {
                return;
            }
            LoadArte(comboGrupo.Text);
            // Remembers the chosen group so it opens again as the default.
            Settings.Default.defaultFileArte = miArtistica.Grupo;
            Settings.Default.Save();
        }

        /// <summary>
        /// Reloads the group from disk so that the group-level values restored by Load survive,
        /// then replaces its Items with one Artistico per tile in display order. Pisador is stored
        /// as not Checked, and Doble is true only for wide tiles.
        /// </summary>
        private void obtenerTilesDePantalla() {
            miArtistica = new ClassArtisticos(comboGrupo.Text);
            miArtistica.Load();
            miArtistica.Items.Clear();
            foreach (DevExpress.XtraEditors.TileItem item in tileArte.Groups[0].Items) {
                Artistico art = new Artistico();
                art.Archivo = item.Name;
                art.Nombre = item.Tag.ToString();
                art.ForeColor = item.AppearanceItem.Normal.ForeColor;
                art.BackColor = item.AppearanceItem.Normal.BackColor;
                art.Pisador = !item.Checked;
                art.Doble = item.ItemSize == DevExpress.XtraEditors.TileItemSize.Wide ? true : false;

                miArtistica.Add(art);
            }
        }
        /// <summary>
        /// Returns a path in folder that does not exist yet by adding a counter. For example, if
        /// "a.arte" and "a(1).arte" exist, the loop tries "a(1)" and then returns "a(2).arte".
        /// </summary>
        static string CreateNameSeguro(string folder, string filename) {
            int i = 1;

            string name = Path.GetFileNameWithoutExtension(filename);
            string ext = Path.GetExtension(filename);

            string file = name;
            while (File.Exists(Path.Combine(folder, file + ext))) {
                file = string.Format("{0}({1})", name, i);
                i++;
            }
            return Path.Combine(folder, file + ext);
        }

        /// <summary>
        /// Common save path for edits: tiles to model, model to disk, the group made the default,
        /// and the combo refreshed so a new or renamed group appears.
        /// </summary>
        private void guardarDisco() {
            obtenerTilesDePantalla();
            miArtistica.Save();
            Settings.Default.defaultFileArte = miArtistica.Grupo;
            Settings.Default.Save();
            InitCombo(miArtistica.Grupo);
            fillEstadistica();
            tileArte.Focus();

        }
        #region DRAG&DROP

        private void tileArte_DragDrop(object sender, DragEventArgs e) {
            // The tile size is reset to the group default before new tiles are added.
            tileArte.ItemSize = miArtistica.DefaultSize;

            if (e.Data.GetDataPresent(DataFormats.FileDrop)) {
                string[] FileList = (string[])e.Data.GetData(DataFormats.FileDrop);
                foreach (String file in FileList) {
                    if (ClassFuente.esAudio(file)) {
                        // If the drop point hit a tile, each audio file replaces that same tile,
                        // so with several files the last one wins; otherwise each file is added as
                        // a new tile. Files that are not audio are ignored.
                        if (!infoTile.InItem) {
                            AddItem(file);
                        }
                        else
                            ChangeItem(file);
                    }
                }
                // Saves once after all files are processed, even when none of them was audio.
                guardarDisco();
            }
        }

        private void tileArte_DragEnter(object sender, DragEventArgs e) {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
                e.Effect = DragDropEffects.Copy;
            else
                e.Effect = DragDropEffects.None;
        }

        /// <summary>
        /// Records where the drag currently points, since DragDrop itself does no hit test.
        /// </summary>
        private void tileArte_DragOver(object sender, DragEventArgs e) {
            DevExpress.XtraEditors.TileControl c = sender as DevExpress.XtraEditors.TileControl;
            p = c.PointToClient(new Point(e.X, e.Y));
            this.infoTile = c.CalcHitInfo(p);
            if (this.infoTile.InItem)
                itemInfo = this.infoTile.ItemInfo;
        }

        /// <summary>
        /// New tiles take the group's colors. Tag holds the Audio object, whose text later becomes
        /// the saved name. A clip with TrackDuration above 4 starts as a checked separator; one of
        /// 3 starts as a pisador.
        /// </summary>
        private void AddItem(String file) {
            TileTrack track = new TileTrack(new Audio(file));

            DevExpress.XtraEditors.TileItem tileItem1 = new DevExpress.XtraEditors.TileItem() {
                Name = track.Audio.FullName,
                Tag = track.Audio,
                Text = string.Format("<size=+2>{0}</size></br><size=-1>{1}</size>", track.Audio, track.DuracionStr),
                TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter,
                Checked = track.TrackDuration > 4
            };

            setColor(tileItem1, miArtistica.ForeColor, miArtistica.BackColor, System.Drawing.Color.Transparent);

            tileItem1.ItemClick += new DevExpress.XtraEditors.TileItemClickEventHandler(this.tileItem1_ItemClick);
            tileArte.Groups[0].Items.Add(tileItem1);
        }

        /// <summary>
        /// Replaces the file, text and role of the tile under the drop point while keeping its size
        /// and colors.
        /// </summary>
        private void ChangeItem(String file) {
            TileTrack track = new TileTrack(new Audio(file));
            this.itemInfo.Item.Name = track.Filename;
            this.itemInfo.Item.Tag = track.Audio;
            this.itemInfo.Item.Text = string.Format("<size=+2>{0}</size></br><size=-1>{1}</size>", track.Audio, track.DuracionStr);
            this.itemInfo.Item.TextAlignment = DevExpress.XtraEditors.TileItemContentAlignment.MiddleCenter;
            this.itemInfo.Item.Checked = track.TrackDuration > 4;

        }

        /// <summary>
        /// Only a right-click captures the tile and its name, for the context menu opened by that
        /// same click.
        /// </summary>
        private void tileArte_MouseDown(object sender, MouseEventArgs e) {
            if (e.Button == MouseButtons.Right) {
                DevExpress.XtraEditors.ITileControl ctrl = sender as DevExpress.XtraEditors.ITileControl;
                DevExpress.XtraEditors.TileControlViewInfo Info = ctrl.ViewInfo;
                infoTile = Info.CalcHitInfo(e.Location);
                _inItem = infoTile.InItem;
                if (infoTile.InItem) {
                    this.itemInfo = infoTile.ItemInfo;
                    _itemText = itemInfo.Item.Tag.ToString();
                }
            }
        }


        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e) {
            // itemInfo stays null only until the first tile is hit; after that, _inItem decides
            // whether the per-tile items are enabled.
            if (this.itemInfo != null) {
                escucharToolStripMenuItem.Enabled = this._inItem;
                borrarMenuItem.Enabled = this._inItem;
                personalizarMenuItem.Enabled = this._inItem;
                cambiarMenuItem.Enabled = this._inItem;
                transformarEnDobleToolStripMenuItem.Enabled = this._inItem;
                transformarEnSimpleToolStripMenuItem.Enabled = this._inItem;
                // A checked tile is a separator, so the menu offers to turn it into a pisador, and
                // the reverse for an unchecked tile.
                if (this.itemInfo.Item.Checked) {
                    cambiarMenuItem.Text = "Convertir en Pisador";
                }
                else
                    cambiarMenuItem.Text = "Convertir en Separador";

                escucharToolStripMenuItem.Text = "Escuchar " + _itemText;
                borrarMenuItem.Text = "Borrar " + _itemText;
                personalizarMenuItem.Text = "Personalizar " + _itemText;
                // Only the size change that applies is shown: the rectangular option for a square
                // tile and the square option for a wide one.
                transformarEnDobleToolStripMenuItem.Visible = !itemInfo.IsLarge;
                transformarEnSimpleToolStripMenuItem.Visible = itemInfo.IsLarge;
            }
            else {
                escucharToolStripMenuItem.Text = "Escuchar";
                borrarMenuItem.Text = "Borrar";
                personalizarMenuItem.Text = "Personalizar";
                cambiarMenuItem.Text = "Convertir en...";
                escucharToolStripMenuItem.Enabled = false;
                borrarMenuItem.Enabled = false;
                personalizarMenuItem.Enabled = false;
                cambiarMenuItem.Enabled = false;
                transformarEnDobleToolStripMenuItem.Visible = false;
                transformarEnSimpleToolStripMenuItem.Visible = false;
            }
        }

        private void transformarEnDobleToolStripMenuItem_Click(object sender, EventArgs e) {
            itemInfo.Item.ItemSize = DevExpress.XtraEditors.TileItemSize.Wide;
            guardarDisco();

        }

        private void transformarEnSimpleToolStripMenuItem_Click(object sender, EventArgs e) {
            itemInfo.Item.ItemSize = DevExpress.XtraEditors.TileItemSize.Default;
            guardarDisco();

        }

        private void borrarMenuItem_Click(object sender, EventArgs e) {
            tileArte.Groups[0].Items.Remove(itemInfo.Item);
            guardarDisco();

        }

        private void cambiarMenuItem_Click(object sender, EventArgs e) {
            // Toggling Checked swaps the tile between separator and pisador, and the next save
            // writes that as Pisador.
            itemInfo.Item.Checked = !itemInfo.Item.Checked;
            guardarDisco();
        }

        /// <summary>
        /// Opens the editor with the tile's colors, name and duration. Only when the user does not
        /// cancel are the colors, the shown text and the Tag, which becomes the saved name, updated
        /// and written.
        /// </summary>
        private void personalizarMenuItem_Click(object sender, EventArgs e) {
            using (EditTile frm = new EditTile()) {
                frm.Texto = itemInfo.Item.AppearanceItem.Normal.ForeColor;
                frm.Fondo = itemInfo.Item.AppearanceItem.Normal.BackColor;
                frm.Nombre = itemInfo.Item.Tag.ToString();
                TileTrack track = new TileTrack(new Audio(itemInfo.Item.Name));
                frm.DuracionStr = track.DuracionStr;
                frm.ShowDialog();
                if (!frm.cancelado) {
                    setColor(itemInfo.Item, frm.Texto, frm.Fondo, System.Drawing.Color.Transparent);
                    itemInfo.Item.Text = frm.Nombre;
                    itemInfo.Item.Tag = frm.txtBoton.Text;
                    guardarDisco();
                }
            }
        }
        #endregion

        /// <summary>
        /// Adds every selected file as a new tile and then saves once.
        /// </summary>
        private void agregarArtisticosToolStripMenuItem_Click(object sender, EventArgs e) {
            openFileDialog1.InitialDirectory = Settings.Default.folderArte;
            openFileDialog1.FileName = "";
            openFileDialog1.CheckPathExists = true;
            openFileDialog1.AddExtension = true;
            openFileDialog1.FilterIndex = 0;
            openFileDialog1.Filter = AudioExtensions.audioSeleccion;
            openFileDialog1.Multiselect = true;
            if (openFileDialog1.ShowDialog() == DialogResult.OK) {
                foreach (string file in openFileDialog1.FileNames) {
                    AddItem(file);
                }
                // Files are added without the esAudio check used for drag-drop.
                guardarDisco();
            }
        }

        private void poteAtenuacion_BeforeShowValueToolTip(object sender, DevExpress.XtraEditors.TrackBarValueToolTipEventArgs e) {
            e.ShowArgs.ToolTip = string.Format("Atenuar aire {0} %", poteAtenuacion.EditValue);
        }



        private void poteGanancia_BeforeShowValueToolTip(object sender, DevExpress.XtraEditors.TrackBarValueToolTipEventArgs e) {
            e.ShowArgs.ToolTip = string.Format("aplicando {0} dB de Ganancia a los pisadores\r\n\r\n" +
                "0 dB representa el volumen real del pisador, aumente la ganancia solo si sus audios estan grabados a bajo volumen\r\n" +
                "este proceso es digital y puede distorsionar el artístico (clip)", poteGanancia.EditValue);
        }

        /// <summary>
        /// Saves the current group under a new name picked by the user, suggesting a free
        /// "misArtisticos" name; the file under the previous name is not removed here.
        /// </summary>
        private void guardarComoToolStripMenuItem_Click(object sender, EventArgs e) {
            saveFileDialog1.InitialDirectory = Settings.Default.folderTile;
            saveFileDialog1.Filter = "grupo de artisticos|*.arte";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = ".arte";
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(CreateNameSeguro(Settings.Default.folderTile, "misArtisticos.arte"));
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
                miArtistica.Grupo = Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
                miArtistica.Save();
                InitCombo(miArtistica.Grupo);
                LoadArte(miArtistica.Grupo);
                // The new default is set in memory only; it is written when a later call saves
                // Settings.
                Settings.Default.defaultFileArte = miArtistica.Grupo;
            }

        }

        /// <summary>
        /// Reloads from disk after the dialog closes, whether or not anything was changed.
        /// </summary>
        private void personalizarGrupoToolStripMenuItem_Click(object sender, EventArgs e) {
            using (PersonalizarGrupoArte frm = new PersonalizarGrupoArte()) {
                frm.ShowDialog();
                Reload();
            }
        }

        /// <summary>
        /// Every slider movement saves the whole group; these handlers also run when LoadArte sets
        /// the slider values.
        /// </summary>
        private void poteAtenuacion_EditValueChanged(object sender, EventArgs e) {
            miArtistica.Atenuar = poteAtenuacion.Value;
            miArtistica.Save();
        }

        private void poteGanancia_EditValueChanged(object sender, EventArgs e) {
            miArtistica.Ganancia = poteGanancia.Value;
            miArtistica.Save();
        }

        /// <summary>
        /// Deletes only after the user confirms. Reload then falls back to the first remaining
        /// group, or to an in-memory "misArtisticos" group when no files remain.
        /// </summary>
        private void borrarTodoElGrupoToolStripMenuItem_Click(object sender, EventArgs e) {
            if (datos.Pregunta(string.Format("Esta seguro de borrar el grupo {0} ?", comboGrupo.Text)) == DialogResult.Yes) {
                miArtistica.Delete();
                Reload();

            }
        }

        private void escucharToolStripMenuItem_Click(object sender, EventArgs e) {
            string item = itemInfo.Item.Name;

            if(CueEvent!=null)
                CueEvent(this, new CueEventArgs(item));
        }

        /// <summary>
        /// Like "Guardar como", but it clears the items first, so the new group keeps only the
        /// current group-level settings.
        /// </summary>
        private void nuevoGrupoVacioToolStripMenuItem_Click(object sender, EventArgs e) {
            saveFileDialog1.InitialDirectory = Settings.Default.folderTile;
            saveFileDialog1.Filter = "grupo de artisticos|*.arte";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = ".arte";
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(CreateNameSeguro(Settings.Default.folderTile, "misArtisticos.arte"));
            if (saveFileDialog1.ShowDialog() == DialogResult.OK) {
                miArtistica.Grupo = Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
                miArtistica.Items.Clear();
                miArtistica.Save();
                InitCombo(miArtistica.Grupo);
                LoadArte(miArtistica.Grupo);
                Settings.Default.defaultFileArte = miArtistica.Grupo;
            }
        }


        /// <summary>
        /// Creates the player for pisadores and listens for the end of all playback to release the
        /// attenuation.
        /// </summary>
        public void InitPlayerPisadores() {
            mixer1 = new Mixer(IP, 10, 600, 0);
            mixer1.volumen = Volumen;
            mixer1.MixerTerminaronTodos += new EventHandler<MixerTodosTerminadosEventArgs>(onTodosTerminados);
        }
        /// <summary>
        /// Raises AtenuarEvent with level 100 and clears volBajado, so the next pisador sends a new
        /// attenuation request.
        /// </summary>
        void onTodosTerminados(object sender, MixerTodosTerminadosEventArgs e) {
            VolumenEventArgs e2 = new VolumenEventArgs(false, true,100);
            if (AtenuarEvent != null)
                AtenuarEvent(this, e2);

            volBajado = false;
        }
        /// <summary>
        /// Does nothing when the tile's file no longer exists. A checked tile is passed on through
        /// SepararEvent; an unchecked one plays through mixer1 with the current Volumen and the
        /// group gain (0 to 12 on the slider) and is logged as a pisador.
        /// </summary>
        private void tileItem1_ItemClick(object sender, DevExpress.XtraEditors.TileItemEventArgs e) {
            Audio track = new Audio(e.Item.Name) { ToStringOptions = toString_OPCIONES.NOMBRE };
            DevExpress.XtraEditors.TileItem item1 = (DevExpress.XtraEditors.TileItem)sender;
            
            if (track.Exists) {
                if (item1.Checked) {
                    SeparadorEventArgs e2 = new SeparadorEventArgs(track, true);
                    if (this.SepararEvent != null)
                        this.SepararEvent(this, e2);
                }
                else {
                    mixer1.volumen = Volumen;
                    mixer1.setGanancia(Convert.ToInt16(miArtistica.Ganancia));
                    mixer1.PlayStop(track.FullName);

                    log.writeLine(track.FullName, LogType.Pisador);
                    if (!volBajado) {
                        // The slider stores how much to keep, so a value of 30 asks listeners for
                        // a level of 70.
                        int atenua = 100 - miArtistica.Atenuar;
                        VolumenEventArgs e2 = new VolumenEventArgs(!volBajado, false, atenua);
                        if (AtenuarEvent != null)
                            AtenuarEvent(this, e2);
                    }
                    volBajado = true;
                }
            }
        }
        /// <summary>
        /// Plays a pisador chosen by the caller with its own attenuation and gain, using Play
        /// instead of the click's PlayStop. The volume is lowered only if it is not already down.
        /// </summary>
        public void PisarCancion(string pisador, int atenuacion, int ganancia) {
            mixer1.volumen = Volumen;
            mixer1.setGanancia(ganancia);
            mixer1.Play(pisador);
            log.writeLine(pisador, LogType.Pisador);
            if (!volBajado) {
                int atenua = 100 - atenuacion;
                VolumenEventArgs e2 = new VolumenEventArgs(!volBajado, false, atenua);
                if (AtenuarEvent != null)
                    AtenuarEvent(this, e2);
                volBajado = true;
            }
        }
        /// <summary>
        /// Plays several pisadores through MultiPlay under one attenuation request; unlike the
        /// single-file overload, it does not write to the log.
        /// </summary>
        public void PisarCancion(List<string> pisador, int atenuacion, int ganancia) {
            mixer1.volumen = Volumen;
            mixer1.setGanancia(ganancia);
            mixer1.MultiPlay(pisador);
            if (!volBajado) {
                int atenua = 100 - atenuacion;
                VolumenEventArgs e2 = new VolumenEventArgs(!volBajado, false, atenua);
                if (AtenuarEvent != null)
                    AtenuarEvent(this, e2);
                volBajado = true;
            }
        }


    }
}
