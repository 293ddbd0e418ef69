/*
 * Lets the user pick the music, jingles and playlists folders and switch automatic rereading on or
 * off, storing each choice in the application settings. Each button opens the shared folder dialog
 * through its own picker method. That method starts from the path remembered for that button in
 * this instance, or else from the music folder. A changed result goes to a save method that
 * updates settings, refreshes the read-only text boxes, persists and logs. A new music folder also
 * resets the other two folders to subfolders of it.
 */
using System;
using System.Windows.Forms;

namespace alleTia.controles.Configurar {
    public class configCarpetasAudios : DevExpress.XtraEditors.XtraUserControl {
		/// <summary>
		/// Last folder accepted in each picker, kept only while this control lives; empty means
		/// nothing chosen yet, so the dialog opens at the passed folder instead.
		/// </summary>
		string _recordarPath = "";
		string _recordarPathArte = "";
		string _recordarPathLista = "";

		private System.ComponentModel.IContainer components = null;
		private DevExpress.Utils.ImageCollection image24;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private DevExpress.XtraEditors.SimpleButton botBuscar;
		private DevExpress.XtraEditors.TextEdit txtMusica;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.TextEdit txtListas;
		private DevExpress.XtraEditors.TextEdit txtArtisticos;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SimpleButton botArte;
		private DevExpress.XtraEditors.SimpleButton botListas;
		private DevExpress.XtraEditors.CheckEdit checkReload;
		private DevExpress.XtraEditors.PictureEdit pictureEdit7;


		public configCarpetasAudios() {
			InitializeComponent();
			fillTextos();
			// Set after InitializeComponent wires CheckedChanged, so when the stored value is true
			// the handler runs here and saves that same value back.
			checkReload.Checked = Properties.Settings.Default.releerMusicaAuto ;
		}

		private void botBuscar_Click(object sender, EventArgs e) {
			string folder = Properties.Settings.Default.folderMusica;
			string otra = cambiar(folder, "Seleccione la carpeta:");
			// Cancel returns the starting folder unchanged, so nothing is saved; picking the
			// current music folder again also counts as no change.
			if (folder != otra) {
				saveAll(otra);

			}
		}

		/// <summary>
		/// Always replaces the jingles and playlists folders with fixed subfolders of the new music
		/// folder, dropping any separate choice. For example, "D:\Musica" gives
		/// "D:\Musica\alleTia Artisticos" and "D:\Musica\alleTia Listas".
		/// </summary>
		private void saveAll(string carpetaPrincipal) {
			Properties.Settings.Default.folderMusica =  carpetaPrincipal;

			Properties.Settings.Default.folderArte = System.IO.Path.Combine(Properties.Settings.Default.folderMusica, "alleTia Artisticos");
			Properties.Settings.Default.folderListas = System.IO.Path.Combine(Properties.Settings.Default.folderMusica, "alleTia Listas");
			if (!System.IO.Directory.Exists(Properties.Settings.Default.folderArte)) {
				System.IO.Directory.CreateDirectory(Properties.Settings.Default.folderArte);
			}
			if (!System.IO.Directory.Exists(Properties.Settings.Default.folderListas)) {
				System.IO.Directory.CreateDirectory(Properties.Settings.Default.folderListas);
			}
			// Text boxes are refreshed from the in-memory settings before Save writes them out.
			fillTextos();
			Properties.Settings.Default.Save();
			log.writeLine("Se modificó la carpeta de música " +Properties.Settings.Default.folderMusica, LogType.Info);
		}

		private void fillTextos() {
			txtMusica.Text = Properties.Settings.Default.folderMusica;
			txtArtisticos.Text = Properties.Settings.Default.folderArte;
			txtListas.Text = Properties.Settings.Default.folderListas;
		}


		//pide la carpeta al usuario y retorna la elegida, o la original si se canceló.
		private string cambiar(string folder, string descrip = "Seleccione la carpeta:") {

			//ver si recordó
			if (_recordarPath != "") {
				folderBrowserDialog1.SelectedPath = _recordarPath;
			} else {
				folderBrowserDialog1.SelectedPath = folder;
			}
			folderBrowserDialog1.ShowNewFolderButton = true;
			folderBrowserDialog1.Description = descrip;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
				folder = folderBrowserDialog1.SelectedPath;
				_recordarPath = folder; //recordar
			}
			return folder;
		}
		private void botArte_Click(object sender, EventArgs e) {
			string folder = Properties.Settings.Default.folderMusica;
			// The dialog starts from, and the result is compared with, the music folder rather
			// than the current jingles folder; cancel, or choosing the music folder itself, leaves
			// the setting as it was.
			string otra = cambiarArte(folder, "Seleccione la carpeta:");
			if (folder != otra) {
				saveArte(otra);

			}
		}

		/// <summary>
		/// Works like cambiar but remembers in _recordarPathArte, so each of the three buttons
		/// reopens at its own last pick.
		/// </summary>
		private string cambiarArte(string folder, string descrip = "Seleccione la carpeta:") {

			//ver si recordó
			if (_recordarPathArte != "") {
				folderBrowserDialog1.SelectedPath = _recordarPathArte;
			} else {
				folderBrowserDialog1.SelectedPath = folder;
			}
			folderBrowserDialog1.ShowNewFolderButton = true;
			folderBrowserDialog1.Description = descrip;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
				folder = folderBrowserDialog1.SelectedPath;
				_recordarPathArte = folder; //recordar
			}
			return folder;
		}
		private void saveArte(string carpetaArte) {
			// Only the jingles path changes here; unlike saveAll, the folder is not created if
			// missing.
			Properties.Settings.Default.folderArte  = carpetaArte;

			fillTextos();
			Properties.Settings.Default.Save();
			log.writeLine("Se modificó la carpeta de Artísticos " +Properties.Settings.Default.folderArte, LogType.Info);
		}

		private void botListas_Click(object sender, EventArgs e) {
			string folder = Properties.Settings.Default.folderMusica;
			// Same comparison against the music folder as the jingles button uses.
			string otra = cambiarLista(folder, "Seleccione la carpeta:");
			if (folder != otra) {
				saveLista(otra);
			}
		}

		/// <summary>
		/// Works like cambiar, with its own remembered path in _recordarPathLista.
		/// </summary>
		private string cambiarLista(string folder, string descrip = "Seleccione la carpeta:") {

			//ver si recordó
			if (_recordarPathLista != "") {
				folderBrowserDialog1.SelectedPath = _recordarPathLista;
			} else {
				folderBrowserDialog1.SelectedPath = folder;
			}
			folderBrowserDialog1.ShowNewFolderButton = true;
			folderBrowserDialog1.Description = descrip;
			if (folderBrowserDialog1.ShowDialog() == DialogResult.OK) {
				folder = folderBrowserDialog1.SelectedPath;
				_recordarPathLista = folder; //recordar
			}
			return folder;
		}


		private void saveLista(string carpetaLista) {
			Properties.Settings.Default.folderListas = carpetaLista;
			fillTextos();
			Properties.Settings.Default.Save();
			log.writeLine("Se modificó la carpeta de Listas " + Properties.Settings.Default.folderListas, LogType.Info);
			}

		private void checkReload_CheckedChanged(object sender, EventArgs e) {
			// Persisted at once on every toggle, including the one the constructor's assignment
			// can trigger.
			Properties.Settings.Default.releerMusicaAuto = checkReload.Checked;
			Properties.Settings.Default.Save();
        }

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// All three buttons share image index 0, and the text boxes are read-only, so paths change
		/// only through the buttons.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(configCarpetasAudios));
			DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
			DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
			DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
			this.image24 = new DevExpress.Utils.ImageCollection(this.components);
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.botBuscar = new DevExpress.XtraEditors.SimpleButton();
			this.txtMusica = new DevExpress.XtraEditors.TextEdit();
			this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.txtListas = new DevExpress.XtraEditors.TextEdit();
			this.txtArtisticos = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.botArte = new DevExpress.XtraEditors.SimpleButton();
			this.botListas = new DevExpress.XtraEditors.SimpleButton();
			this.checkReload = new DevExpress.XtraEditors.CheckEdit();
			this.pictureEdit7 = new DevExpress.XtraEditors.PictureEdit();
			((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMusica.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtListas.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtisticos.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.checkReload.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// image24
			// 
			this.image24.ImageSize = new System.Drawing.Size(24, 24);
			this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
			this.image24.Images.SetKeyName(0, "folder_browse.png");
			this.image24.Images.SetKeyName(1, "cloud.png");
			// 
			// botBuscar
			// 
			this.botBuscar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.botBuscar.ImageIndex = 0;
			this.botBuscar.ImageList = this.image24;
			this.botBuscar.Location = new System.Drawing.Point(494, 75);
			this.botBuscar.Name = "botBuscar";
			this.botBuscar.Size = new System.Drawing.Size(75, 32);
			this.botBuscar.TabIndex = 58;
			this.botBuscar.Text = "Buscar";
			this.botBuscar.Click += new System.EventHandler(this.botBuscar_Click);
			// 
			// txtMusica
			// 
			this.txtMusica.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtMusica.Location = new System.Drawing.Point(28, 87);
			this.txtMusica.Name = "txtMusica";
			this.txtMusica.Properties.ReadOnly = true;
			this.txtMusica.Size = new System.Drawing.Size(460, 20);
			this.txtMusica.TabIndex = 55;
			// 
			// labelControl4
			// 
			this.labelControl4.Appearance.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.labelControl4.Location = new System.Drawing.Point(29, 67);
			this.labelControl4.Name = "labelControl4";
			this.labelControl4.Size = new System.Drawing.Size(116, 14);
			this.labelControl4.TabIndex = 56;
			this.labelControl4.Text = "Carpeta de Música:";
			// 
			// labelControl3
			// 
			this.labelControl3.Location = new System.Drawing.Point(28, 357);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(31, 13);
			this.labelControl3.TabIndex = 61;
			this.labelControl3.Text = "Listas:";
			// 
			// txtListas
			// 
			this.txtListas.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtListas.Location = new System.Drawing.Point(92, 352);
			this.txtListas.Name = "txtListas";
			this.txtListas.Properties.ReadOnly = true;
			this.txtListas.Size = new System.Drawing.Size(396, 20);
			this.txtListas.TabIndex = 62;
			// 
			// txtArtisticos
			// 
			this.txtArtisticos.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtArtisticos.Location = new System.Drawing.Point(92, 308);
			this.txtArtisticos.Name = "txtArtisticos";
			this.txtArtisticos.Properties.ReadOnly = true;
			this.txtArtisticos.Size = new System.Drawing.Size(396, 20);
			this.txtArtisticos.TabIndex = 60;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(28, 312);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(48, 13);
			this.labelControl2.TabIndex = 59;
			this.labelControl2.Text = "Artísticos:";
			// 
			// botArte
			// 
			this.botArte.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.botArte.ImageIndex = 0;
			this.botArte.ImageList = this.image24;
			this.botArte.Location = new System.Drawing.Point(494, 302);
			this.botArte.Name = "botArte";
			this.botArte.Size = new System.Drawing.Size(75, 32);
			this.botArte.TabIndex = 63;
			this.botArte.Text = "Cambiar";
			this.botArte.Click += new System.EventHandler(this.botArte_Click);
			// 
			// botListas
			// 
			this.botListas.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.botListas.ImageIndex = 0;
			this.botListas.ImageList = this.image24;
			this.botListas.Location = new System.Drawing.Point(494, 346);
			this.botListas.Name = "botListas";
			this.botListas.Size = new System.Drawing.Size(75, 32);
			this.botListas.TabIndex = 64;
			this.botListas.Text = "Cambiar";
			this.botListas.Click += new System.EventHandler(this.botListas_Click);
			// 
			// checkReload
			// 
			this.checkReload.Location = new System.Drawing.Point(74, 130);
			this.checkReload.Name = "checkReload";
			this.checkReload.Properties.Caption = "Observar y releer música ante cambios en la carpeta";
			this.checkReload.Size = new System.Drawing.Size(281, 19);
			toolTipTitleItem1.Text = "Reload Automático";
			toolTipItem1.LeftIndent = 6;
			toolTipItem1.Text = "Si se producen cambios dentro de la carpeta de música (mover de lugar , copiar nuevas , borrar ) alleTia espera 30 segundos y relee toda la carpeta.";
			superToolTip1.Items.Add(toolTipTitleItem1);
			superToolTip1.Items.Add(toolTipItem1);
			this.checkReload.SuperTip = superToolTip1;
			this.checkReload.TabIndex = 68;
			this.checkReload.CheckedChanged += new System.EventHandler(this.checkReload_CheckedChanged);
			// 
			// pictureEdit7
			// 
			this.pictureEdit7.EditValue = global::alleTia.Properties.Resources.refresh;
			this.pictureEdit7.Location = new System.Drawing.Point(27, 123);
			this.pictureEdit7.Name = "pictureEdit7";
			this.pictureEdit7.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.pictureEdit7.Properties.Appearance.Options.UseBackColor = true;
			this.pictureEdit7.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
			this.pictureEdit7.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
			this.pictureEdit7.Size = new System.Drawing.Size(32, 32);
			this.pictureEdit7.TabIndex = 67;
			// 
			// configCarpetasAudios
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.checkReload);
			this.Controls.Add(this.pictureEdit7);
			this.Controls.Add(this.botListas);
			this.Controls.Add(this.botArte);
			this.Controls.Add(this.labelControl3);
			this.Controls.Add(this.txtListas);
			this.Controls.Add(this.txtArtisticos);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.botBuscar);
			this.Controls.Add(this.txtMusica);
			this.Controls.Add(this.labelControl4);
			this.Name = "configCarpetasAudios";
			this.Size = new System.Drawing.Size(597, 450);
			((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtMusica.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtListas.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtArtisticos.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.checkReload.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureEdit7.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

    }
}
