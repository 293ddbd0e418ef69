namespace alleTia.controles.Configurar
{
    using alleTia;
    using alleTia.clases;
    using alleTia.forms;
    using alleTia.Properties;
    using DevExpress.Skins;
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraTab;
    using System;
    using System.ComponentModel;
    using System.Net.Sockets;
    using System.Windows.Forms;

    public class configSubirFTP : XtraUserControl
    {
        private SimpleButton botConfigurar;
        private SimpleButton botGuardar;
        private SimpleButton botTest;
        private CheckEdit checkHabilitarFTP;
        private CheckEdit checkPasivo;
        private CheckEdit checkSubirActual;
        private CheckEdit checkSubirImagen;
        private CheckEdit checkSubirSiguiente;
        private CheckEdit checkSubirUltimas;
        private ComboBoxEdit comboExtension;
        private IContainer components;
        private DevExpress.Utils.ImageCollection image24;
        private LabelControl labelControl1;
        private LabelControl labelControl2;
        private LabelControl labelControl3;
        private LabelControl labelControl4;
        private LabelControl labelControl5;
        private LabelControl labelControl6;
        private LabelControl labelControl7;
        private LabelControl labelControl8;
        private LabelControl labelControl9;
        private OpenFileDialog oFD;
        private PictureBox picImagen;
        private TextEdit txtActualFTP;
        private TextEdit txtCarpetaImageFTP;
        private TextEdit txtCarpetaInfoFTP;
        private TextEdit txtClaveFTP;
        private TextEdit txtImageWeb;
        private TextEdit txtLastUpdate;
        private TextEdit txtServidorFTP;
        private TextEdit txtSiguienteFTP;
        private TextEdit txtUltimasFTP;
        private TextEdit txtUsuarioFTP;
        private XtraTabControl xtraTabControl1;
        private XtraTabPage xtraTabPage1;
        private XtraTabPage xtraTabPage2;
        private XtraTabPage xtraTabPage3;

        public configSubirFTP()
        {
            this.InitializeComponent();
        }

        private void botConfigurar_Click(object sender, EventArgs e)
        {
            // ShowDialog blocks until the dialog closes, and the using block then disposes it.
            // This panel re-reads nothing afterwards.
            using (HistoConfig config = new HistoConfig())
            {
                config.ShowDialog();
            }
        }

        private void botGuardar_Click(object sender, EventArgs e)
        {
            // Saving first means the stored settings match the editors before the upload starts.
            this.Salvar();
            ClassFTP.enviarPorFTP(false);
        }

        private void botTest_Click(object sender, EventArgs e)
        {
            // Either outcome overwrites any timestamp in the box until the next upload result
            // arrives.
            if (ClassFTP.TestConexionFTP())
            {
                this.txtLastUpdate.Text = "ok!";
            }
            else
            {
                this.txtLastUpdate.Text = "error";
            }
        }

        private void ClassCover_EnviadoPorFTP(object sender, FTPEventArgs e)
        {
            // When Resultado is true, Horario must hold a value, since reading Value on an empty
            // nullable throws. The text shows two-digit day, month and year, then 24-hour time
            // with seconds.
            if (e.Resultado)
            {
                this.txtLastUpdate.Text = e.Horario.Value.ToString("dd/MM/yy HH:mm:ss");
            }
            else
            {
                this.txtLastUpdate.Text = "error";
            }
        }

        private void configSubirFTP_Load(object sender, EventArgs e)
        {
            this.checkHabilitarFTP.Checked = Settings.Default.ftpHabilitado;
            this.txtServidorFTP.Text = Settings.Default.ftpServidor;
            this.txtUsuarioFTP.Text = Settings.Default.ftpUsuario;
            this.txtClaveFTP.Text = Settings.Default.ftpClave;
            this.checkPasivo.Checked = Settings.Default.ftpModoPasivo;
            // DateTime.MinValue stands for no upload yet, so the box keeps its designer-empty
            // text.
            if (ClassFTP.lastUpdateFTP != DateTime.MinValue)
            {
                this.txtLastUpdate.Text = ClassFTP.lastUpdateFTP.ToString("dd/MM/yy HH:mm:ss");
            }
            this.checkSubirImagen.Checked = Settings.Default.ftpSubirImagen;
            this.txtCarpetaImageFTP.Text = Settings.Default.ftpCarpetaWebImagen;
            // The image name and its extension are stored as separate settings and edited in
            // separate controls.
            this.txtImageWeb.Text = Settings.Default.CoverMiniaturaName;
            this.comboExtension.Text = Settings.Default.CoverImagenExtension;
            // The preview shows the station logo held by ClassCover, not a file picked here.
            this.picImagen.Image = ClassCover.logoRadioImg;
            this.txtCarpetaInfoFTP.Text = Settings.Default.ftpCarpetaWebRDS;
            this.checkSubirActual.Checked = Settings.Default.ftpSubirActual;
            this.txtActualFTP.Text = Settings.Default.ftpActual;
            this.checkSubirSiguiente.Checked = Settings.Default.ftpSubirSiguiente;
            this.txtSiguienteFTP.Text = Settings.Default.ftpSiguiente;
            this.checkSubirUltimas.Checked = Settings.Default.ftpSubirHisto;
            this.txtUltimasFTP.Text = Settings.Default.ftpHisto;
            // From here on, every upload result replaces the last-update text shown at load. Each
            // Load keeps a single subscription.
            ClassFTP.EnviadoPorFTP -= new EventHandler<FTPEventArgs>(this.ClassCover_EnviadoPorFTP);
            ClassFTP.EnviadoPorFTP += new EventHandler<FTPEventArgs>(this.ClassCover_EnviadoPorFTP);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // A new delegate built from the same method and target compares equal to the one
                // added in Load, so this removal detaches it.
                ClassFTP.EnviadoPorFTP -= new EventHandler<FTPEventArgs>(this.ClassCover_EnviadoPorFTP);
            }
            // Only managed teardown (disposing true) releases the container that owns image24.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the three tab pages (server, RDS info and images). The BeginInit/EndInit and
        /// Suspend/ResumeLayout pairs batch the property changes so layout runs once at the end.
        /// The Load handler is attached here, so the settings are read only when the control first
        /// loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(configSubirFTP));
            this.checkHabilitarFTP = new DevExpress.XtraEditors.CheckEdit();
            this.checkPasivo = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtServidorFTP = new DevExpress.XtraEditors.TextEdit();
            this.txtUsuarioFTP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtClaveFTP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.picImagen = new System.Windows.Forms.PictureBox();
            this.txtCarpetaImageFTP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtImageWeb = new DevExpress.XtraEditors.TextEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.comboExtension = new DevExpress.XtraEditors.ComboBoxEdit();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.oFD = new System.Windows.Forms.OpenFileDialog();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.txtCarpetaInfoFTP = new DevExpress.XtraEditors.TextEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.checkSubirActual = new DevExpress.XtraEditors.CheckEdit();
            this.txtActualFTP = new DevExpress.XtraEditors.TextEdit();
            this.txtSiguienteFTP = new DevExpress.XtraEditors.TextEdit();
            this.checkSubirSiguiente = new DevExpress.XtraEditors.CheckEdit();
            this.txtUltimasFTP = new DevExpress.XtraEditors.TextEdit();
            this.checkSubirUltimas = new DevExpress.XtraEditors.CheckEdit();
            this.botGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.botConfigurar = new DevExpress.XtraEditors.SimpleButton();
            this.xtraTabControl1 = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.botTest = new DevExpress.XtraEditors.SimpleButton();
            this.txtLastUpdate = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.checkSubirImagen = new DevExpress.XtraEditors.CheckEdit();
            this.checkHabilitarFTP.Properties.BeginInit();
            this.checkPasivo.Properties.BeginInit();
            this.txtServidorFTP.Properties.BeginInit();
            this.txtUsuarioFTP.Properties.BeginInit();
            this.txtClaveFTP.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.picImagen).BeginInit();
            this.txtCarpetaImageFTP.Properties.BeginInit();
            this.txtImageWeb.Properties.BeginInit();
            this.comboExtension.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.image24).BeginInit();
            this.txtCarpetaInfoFTP.Properties.BeginInit();
            this.checkSubirActual.Properties.BeginInit();
            this.txtActualFTP.Properties.BeginInit();
            this.txtSiguienteFTP.Properties.BeginInit();
            this.checkSubirSiguiente.Properties.BeginInit();
            this.txtUltimasFTP.Properties.BeginInit();
            this.checkSubirUltimas.Properties.BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.xtraTabControl1).BeginInit();
            this.xtraTabControl1.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.txtLastUpdate.Properties.BeginInit();
            this.xtraTabPage3.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.checkSubirImagen.Properties.BeginInit();
            base.SuspendLayout();
            this.checkHabilitarFTP.Location = new System.Drawing.Point(0x92, 0x10d);
            this.checkHabilitarFTP.Name = "checkHabilitarFTP";
            this.checkHabilitarFTP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.checkHabilitarFTP.Properties.Appearance.ForeColor = System.Drawing.SystemColors.Highlight;
            this.checkHabilitarFTP.Properties.Appearance.Options.UseFont = true;
            this.checkHabilitarFTP.Properties.Appearance.Options.UseForeColor = true;
            this.checkHabilitarFTP.Properties.Caption = "Habilitar enviar información via FTP para mejorar su página web";
            this.checkHabilitarFTP.Size = new System.Drawing.Size(0x193, 20);
            this.checkHabilitarFTP.TabIndex = 3;
            this.checkPasivo.Location = new System.Drawing.Point(0x179, 0x1c);
            this.checkPasivo.Name = "checkPasivo";
            this.checkPasivo.Properties.Caption = "Modo Pasivo";
            this.checkPasivo.Size = new System.Drawing.Size(0x5d, 0x13);
            this.checkPasivo.TabIndex = 0;
            this.labelControl1.Location = new System.Drawing.Point(15, 0x1f);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(0x41, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Servidor FTP:";
            this.txtServidorFTP.Location = new System.Drawing.Point(0x59, 0x1a);
            this.txtServidorFTP.Name = "txtServidorFTP";
            this.txtServidorFTP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtServidorFTP.Properties.Appearance.Options.UseFont = true;
            this.txtServidorFTP.Size = new System.Drawing.Size(0x11a, 0x16);
            this.txtServidorFTP.TabIndex = 2;
            this.txtUsuarioFTP.Location = new System.Drawing.Point(0x59, 0x36);
            this.txtUsuarioFTP.Name = "txtUsuarioFTP";
            this.txtUsuarioFTP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtUsuarioFTP.Properties.Appearance.Options.UseFont = true;
            this.txtUsuarioFTP.Size = new System.Drawing.Size(0x8f, 0x16);
            this.txtUsuarioFTP.TabIndex = 4;
            this.labelControl2.Location = new System.Drawing.Point(15, 0x3b);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(0x3d, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "Usuario FTP:";
            this.txtClaveFTP.Location = new System.Drawing.Point(0x59, 0x52);
            this.txtClaveFTP.Name = "txtClaveFTP";
            this.txtClaveFTP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtClaveFTP.Properties.Appearance.Options.UseFont = true;
            this.txtClaveFTP.Size = new System.Drawing.Size(0x8f, 0x16);
            this.txtClaveFTP.TabIndex = 6;
            this.labelControl3.Location = new System.Drawing.Point(15, 0x57);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(0x47, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Password FTP:";
            this.picImagen.Location = new System.Drawing.Point(0x1bf, 0x11);
            this.picImagen.Name = "picImagen";
            this.picImagen.Size = new System.Drawing.Size(0x86, 0x86);
            this.picImagen.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picImagen.TabIndex = 0;
            this.picImagen.TabStop = false;
            this.txtCarpetaImageFTP.Location = new System.Drawing.Point(13, 0x2b);
            this.txtCarpetaImageFTP.Name = "txtCarpetaImageFTP";
            this.txtCarpetaImageFTP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCarpetaImageFTP.Properties.Appearance.Options.UseFont = true;
            this.txtCarpetaImageFTP.Size = new System.Drawing.Size(0x1a2, 0x16);
            this.txtCarpetaImageFTP.TabIndex = 8;
            this.labelControl4.Location = new System.Drawing.Point(13, 0x18);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(0x122, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "subir la imagen a la siguente carpeta dentro de su webpage:";
            this.txtImageWeb.Location = new System.Drawing.Point(0x107, 80);
            this.txtImageWeb.Name = "txtImageWeb";
            this.txtImageWeb.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtImageWeb.Properties.Appearance.Options.UseFont = true;
            this.txtImageWeb.Size = new System.Drawing.Size(0x6b, 0x16);
            this.txtImageWeb.TabIndex = 8;
            this.labelControl5.Location = new System.Drawing.Point(0xb1, 0x55);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(80, 13);
            this.labelControl5.TabIndex = 7;
            this.labelControl5.Text = "Nombre Imagen:";
            this.comboExtension.Location = new System.Drawing.Point(0x178, 80);
            this.comboExtension.Name = "comboExtension";
            this.comboExtension.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.comboExtension.Properties.Appearance.Options.UseFont = true;
            this.comboExtension.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            this.comboExtension.Properties.Items.AddRange(new object[] { ".jpg", ".png" });
            this.comboExtension.Size = new System.Drawing.Size(0x38, 0x16);
            this.comboExtension.TabIndex = 9;
            this.image24.ImageSize = new System.Drawing.Size(0x18, 0x18);
            this.image24.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("image24.ImageStream");
            this.image24.Images.SetKeyName(0, "open-32x32.png");
            this.image24.Images.SetKeyName(1, "Delete_32x32.png");
            this.image24.Images.SetKeyName(2, "ok.png");
            this.image24.Images.SetKeyName(3, "gear24.png");
            this.image24.Images.SetKeyName(4, "save.png");
            this.image24.Images.SetKeyName(5, "pin_red.png");
            this.image24.Images.SetKeyName(6, "globe.png");
            this.image24.Images.SetKeyName(7, "picture-edit.png");
            this.labelControl6.Location = new System.Drawing.Point(13, 0x8a);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(0x114, 13);
            this.labelControl6.TabIndex = 12;
            this.labelControl6.Text = "Si el audio actual no tiene imagen, subir el logo de la radio";
            this.txtCarpetaInfoFTP.Location = new System.Drawing.Point(0x11, 0x2d);
            this.txtCarpetaInfoFTP.Name = "txtCarpetaInfoFTP";
            this.txtCarpetaInfoFTP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtCarpetaInfoFTP.Properties.Appearance.Options.UseFont = true;
            this.txtCarpetaInfoFTP.Size = new System.Drawing.Size(0x1a2, 0x16);
            this.txtCarpetaInfoFTP.TabIndex = 14;
            this.labelControl7.Location = new System.Drawing.Point(0x11, 0x1a);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(300, 13);
            this.labelControl7.TabIndex = 13;
            this.labelControl7.Text = "subir información a la siguente carpeta dentro de su webpage:";
            this.checkSubirActual.Location = new System.Drawing.Point(0x11, 0x4b);
            this.checkSubirActual.Name = "checkSubirActual";
            this.checkSubirActual.Properties.Caption = "subir canción actual:";
            this.checkSubirActual.Size = new System.Drawing.Size(0x7d, 0x13);
            this.checkSubirActual.TabIndex = 0xf;
            this.txtActualFTP.Location = new System.Drawing.Point(0xa6, 0x49);
            this.txtActualFTP.Name = "txtActualFTP";
            this.txtActualFTP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtActualFTP.Properties.Appearance.Options.UseFont = true;
            this.txtActualFTP.Size = new System.Drawing.Size(0x86, 0x16);
            this.txtActualFTP.TabIndex = 0x10;
            this.txtSiguienteFTP.Location = new System.Drawing.Point(0xa6, 0x65);
            this.txtSiguienteFTP.Name = "txtSiguienteFTP";
            this.txtSiguienteFTP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtSiguienteFTP.Properties.Appearance.Options.UseFont = true;
            this.txtSiguienteFTP.Size = new System.Drawing.Size(0x86, 0x16);
            this.txtSiguienteFTP.TabIndex = 0x12;
            this.checkSubirSiguiente.Location = new System.Drawing.Point(0x11, 0x67);
            this.checkSubirSiguiente.Name = "checkSubirSiguiente";
            this.checkSubirSiguiente.Properties.Caption = "subir canción siguiente:";
            this.checkSubirSiguiente.Size = new System.Drawing.Size(0x8f, 0x13);
            this.checkSubirSiguiente.TabIndex = 0x11;
            this.txtUltimasFTP.Location = new System.Drawing.Point(0xa6, 0x81);
            this.txtUltimasFTP.Name = "txtUltimasFTP";
            this.txtUltimasFTP.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtUltimasFTP.Properties.Appearance.Options.UseFont = true;
            this.txtUltimasFTP.Size = new System.Drawing.Size(0x86, 0x16);
            this.txtUltimasFTP.TabIndex = 20;
            this.checkSubirUltimas.Location = new System.Drawing.Point(0x11, 0x83);
            this.checkSubirUltimas.Name = "checkSubirUltimas";
            this.checkSubirUltimas.Properties.Caption = "subir \" las que sonaron \":";
            this.checkSubirUltimas.Size = new System.Drawing.Size(0x8f, 0x13);
            this.checkSubirUltimas.TabIndex = 0x13;
            this.botGuardar.ImageIndex = 4;
            this.botGuardar.ImageList = this.image24;
            this.botGuardar.Location = new System.Drawing.Point(0x11, 0x107);
            this.botGuardar.Name = "botGuardar";
            this.botGuardar.Size = new System.Drawing.Size(0x6f, 0x22);
            this.botGuardar.TabIndex = 13;
            this.botGuardar.Text = "Guardar Todo";
            this.botGuardar.Click += new System.EventHandler(this.botGuardar_Click);
            this.botConfigurar.ImageIndex = 3;
            this.botConfigurar.ImageList = this.image24;
            this.botConfigurar.Location = new System.Drawing.Point(0x151, 0x74);
            this.botConfigurar.Name = "botConfigurar";
            this.botConfigurar.Size = new System.Drawing.Size(0x62, 0x22);
            this.botConfigurar.TabIndex = 13;
            this.botConfigurar.Text = "configurar";
            this.botConfigurar.Click += new System.EventHandler(this.botConfigurar_Click);
            this.xtraTabControl1.Images = this.image24;
            this.xtraTabControl1.Location = new System.Drawing.Point(0x10, 0x18);
            this.xtraTabControl1.Name = "xtraTabControl1";
            this.xtraTabControl1.SelectedTabPage = this.xtraTabPage1;
            this.xtraTabControl1.Size = new System.Drawing.Size(0x25b, 0xd7);
            this.xtraTabControl1.TabIndex = 14;
            this.xtraTabControl1.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] { this.xtraTabPage1, this.xtraTabPage3, this.xtraTabPage2 });
            this.xtraTabPage1.Controls.Add(this.labelControl9);
            this.xtraTabPage1.Controls.Add(this.botTest);
            this.xtraTabPage1.Controls.Add(this.txtLastUpdate);
            this.xtraTabPage1.Controls.Add(this.labelControl8);
            this.xtraTabPage1.Controls.Add(this.txtClaveFTP);
            this.xtraTabPage1.Controls.Add(this.labelControl1);
            this.xtraTabPage1.Controls.Add(this.labelControl3);
            this.xtraTabPage1.Controls.Add(this.checkPasivo);
            this.xtraTabPage1.Controls.Add(this.txtUsuarioFTP);
            this.xtraTabPage1.Controls.Add(this.txtServidorFTP);
            this.xtraTabPage1.Controls.Add(this.labelControl2);
            this.xtraTabPage1.ImageIndex = 6;
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(0x259, 0xb3);
            this.xtraTabPage1.Text = "Servidor FTP";
            this.labelControl9.Location = new System.Drawing.Point(0x153, 0x87);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(0x83, 13);
            this.labelControl9.TabIndex = 10;
            this.labelControl9.Text = "prueba subir canción actual";
            this.botTest.Location = new System.Drawing.Point(0xf8, 130);
            this.botTest.Name = "botTest";
            this.botTest.Size = new System.Drawing.Size(0x55, 0x17);
            this.botTest.TabIndex = 9;
            this.botTest.Text = "Test Conexión";
            this.botTest.Click += new System.EventHandler(this.botTest_Click);
            this.txtLastUpdate.Location = new System.Drawing.Point(0x76, 0x83);
            this.txtLastUpdate.Name = "txtLastUpdate";
            this.txtLastUpdate.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtLastUpdate.Properties.Appearance.Options.UseFont = true;
            this.txtLastUpdate.Properties.ReadOnly = true;
            this.txtLastUpdate.Size = new System.Drawing.Size(0x72, 0x16);
            this.txtLastUpdate.TabIndex = 8;
            this.labelControl8.Location = new System.Drawing.Point(15, 0x88);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(0x61, 13);
            this.labelControl8.TabIndex = 7;
            this.labelControl8.Text = "Ultima actualización:";
            this.xtraTabPage3.Controls.Add(this.botConfigurar);
            this.xtraTabPage3.Controls.Add(this.labelControl7);
            this.xtraTabPage3.Controls.Add(this.txtUltimasFTP);
            this.xtraTabPage3.Controls.Add(this.txtCarpetaInfoFTP);
            this.xtraTabPage3.Controls.Add(this.checkSubirUltimas);
            this.xtraTabPage3.Controls.Add(this.checkSubirActual);
            this.xtraTabPage3.Controls.Add(this.txtSiguienteFTP);
            this.xtraTabPage3.Controls.Add(this.txtActualFTP);
            this.xtraTabPage3.Controls.Add(this.checkSubirSiguiente);
            this.xtraTabPage3.ImageIndex = 5;
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(0x255, 0xb0);
            this.xtraTabPage3.Text = "Enviar información R.D.S.";
            this.xtraTabPage2.Controls.Add(this.checkSubirImagen);
            this.xtraTabPage2.Controls.Add(this.labelControl6);
            this.xtraTabPage2.Controls.Add(this.labelControl4);
            this.xtraTabPage2.Controls.Add(this.picImagen);
            this.xtraTabPage2.Controls.Add(this.txtCarpetaImageFTP);
            this.xtraTabPage2.Controls.Add(this.comboExtension);
            this.xtraTabPage2.Controls.Add(this.labelControl5);
            this.xtraTabPage2.Controls.Add(this.txtImageWeb);
            this.xtraTabPage2.ImageIndex = 7;
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(0x255, 0xb0);
            this.xtraTabPage2.Text = "Enviar Imagenes";
            this.checkSubirImagen.Location = new System.Drawing.Point(11, 80);
            this.checkSubirImagen.Name = "checkSubirImagen";
            this.checkSubirImagen.Properties.Caption = "Subir Imagen";
            this.checkSubirImagen.Size = new System.Drawing.Size(0x59, 0x13);
            this.checkSubirImagen.TabIndex = 13;
            base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
            base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            base.Controls.Add(this.xtraTabControl1);
            base.Controls.Add(this.botGuardar);
            base.Controls.Add(this.checkHabilitarFTP);
            base.Name = "configSubirFTP";
            base.Size = new System.Drawing.Size(0x278, 0x149);
            base.Load += new EventHandler(this.configSubirFTP_Load);
            this.checkHabilitarFTP.Properties.EndInit();
            this.checkPasivo.Properties.EndInit();
            this.txtServidorFTP.Properties.EndInit();
            this.txtUsuarioFTP.Properties.EndInit();
            this.txtClaveFTP.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)this.picImagen).EndInit();
            this.txtCarpetaImageFTP.Properties.EndInit();
            this.txtImageWeb.Properties.EndInit();
            this.comboExtension.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)this.image24).EndInit();
            this.txtCarpetaInfoFTP.Properties.EndInit();
            this.checkSubirActual.Properties.EndInit();
            this.txtActualFTP.Properties.EndInit();
            this.txtSiguienteFTP.Properties.EndInit();
            this.checkSubirSiguiente.Properties.EndInit();
            this.txtUltimasFTP.Properties.EndInit();
            this.checkSubirUltimas.Properties.EndInit();
            ((System.ComponentModel.ISupportInitialize)this.xtraTabControl1).EndInit();
            this.xtraTabControl1.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage1.PerformLayout();
            this.txtLastUpdate.Properties.EndInit();
            this.xtraTabPage3.ResumeLayout(false);
            this.xtraTabPage3.PerformLayout();
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage2.PerformLayout();
            this.checkSubirImagen.Properties.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Text fields are trimmed before storing, so "  user  " is saved as "user". The saved
        /// values are what Load shows next time.
        /// </summary>
        private void Salvar()
        {
            Settings.Default.ftpHabilitado = this.checkHabilitarFTP.Checked;
            Settings.Default.ftpServidor = this.txtServidorFTP.Text.Trim();
            Settings.Default.ftpUsuario = this.txtUsuarioFTP.Text.Trim();
            Settings.Default.ftpClave = this.txtClaveFTP.Text.Trim();
            Settings.Default.ftpModoPasivo = this.checkPasivo.Checked;
            Settings.Default.ftpCarpetaWebImagen = this.txtCarpetaImageFTP.Text.Trim();
            Settings.Default.CoverMiniaturaName = this.txtImageWeb.Text.Trim();
            // Unlike the other text fields, the extension is stored untrimmed, exactly as the
            // combo shows it.
            Settings.Default.CoverImagenExtension = this.comboExtension.Text;
            Settings.Default.ftpSubirImagen = this.checkSubirImagen.Checked;
            Settings.Default.ftpCarpetaWebRDS = this.txtCarpetaInfoFTP.Text.Trim();
            Settings.Default.ftpSubirActual = this.checkSubirActual.Checked;
            Settings.Default.ftpActual = this.txtActualFTP.Text.Trim();
            Settings.Default.ftpSubirSiguiente = this.checkSubirSiguiente.Checked;
            Settings.Default.ftpSiguiente = this.txtSiguienteFTP.Text.Trim();
            Settings.Default.ftpSubirHisto = this.checkSubirUltimas.Checked;
            Settings.Default.ftpHisto = this.txtUltimasFTP.Text.Trim();
            // Without Save, the new values last only in memory for the current session.
            Settings.Default.Save();
        }
    }
}
