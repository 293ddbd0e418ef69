namespace alleTia.controles
{
    partial class ConfigSatelite
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ConfigSatelite));
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.botCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.botGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.txtUrl = new DevExpress.XtraEditors.TextEdit();
            this.tabTipo = new DevExpress.XtraTab.XtraTabControl();
            this.tabWebRadio = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tabLineIn = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.comboLineIN = new DevExpress.XtraEditors.ComboBoxEdit();
            this.chkInternet = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtDTMFConexion = new DevExpress.XtraEditors.TextEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtDTMFCorte = new DevExpress.XtraEditors.TextEdit();
            this.chkFade = new DevExpress.XtraEditors.CheckEdit();
            this.radioTipoEspera = new DevExpress.XtraEditors.RadioGroup();
            this.txtNombre = new DevExpress.XtraEditors.TextEdit();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.botCue = new DevExpress.XtraEditors.SimpleButton();
            this.comboStreaming = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.txtStreaming = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.chkDTMF = new DevExpress.XtraEditors.CheckEdit();
            this.chkPlayOnRetome = new DevExpress.XtraEditors.CheckEdit();
            this.spinReestablecimiento = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.lblGain = new DevExpress.XtraEditors.LabelControl();
            this.gain = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.lblVolumen = new DevExpress.XtraEditors.LabelControl();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.lblUmbral = new DevExpress.XtraEditors.LabelControl();
            this.umbral = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.lblSilencio = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.silencio = new DevExpress.XtraEditors.TrackBarControl();
            this.chkEventosInmediatosCortan = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.vol = new DevExpress.XtraEditors.TrackBarControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.Sensibilidad = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.groupControl5 = new DevExpress.XtraEditors.GroupControl();
            this.lblNombre = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabTipo)).BeginInit();
            this.tabTipo.SuspendLayout();
            this.tabWebRadio.SuspendLayout();
            this.tabLineIn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLineIN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInternet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDTMFConexion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDTMFCorte.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFade.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioTipoEspera.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStreaming.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreaming.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDTMF.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlayOnRetome.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinReestablecimiento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gain)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gain.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.umbral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.umbral.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.silencio)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.silencio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEventosInmediatosCortan.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vol)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.vol.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Sensibilidad)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sensibilidad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).BeginInit();
            this.groupControl5.SuspendLayout();
            this.SuspendLayout();
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "cancel.png");
            this.image24.Images.SetKeyName(1, "save.png");
            // 
            // botCancelar
            // 
            this.botCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.botCancelar.ImageIndex = 0;
            this.botCancelar.ImageList = this.image24;
            this.botCancelar.Location = new System.Drawing.Point(103, 508);
            this.botCancelar.Name = "botCancelar";
            this.botCancelar.Size = new System.Drawing.Size(82, 34);
            this.botCancelar.TabIndex = 3;
            this.botCancelar.Text = "Cancelar";
            this.botCancelar.Click += new System.EventHandler(this.botCancelar_Click);
            // 
            // botGuardar
            // 
            this.botGuardar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.botGuardar.ImageIndex = 1;
            this.botGuardar.ImageList = this.image24;
            this.botGuardar.Location = new System.Drawing.Point(15, 508);
            this.botGuardar.Name = "botGuardar";
            this.botGuardar.Size = new System.Drawing.Size(82, 34);
            this.botGuardar.TabIndex = 2;
            this.botGuardar.Text = "Guardar";
            this.botGuardar.Click += new System.EventHandler(this.botGuardar_Click);
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl24.Location = new System.Drawing.Point(14, 17);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(21, 16);
            this.labelControl24.TabIndex = 49;
            this.labelControl24.Text = "Url:";
            // 
            // txtUrl
            // 
            this.txtUrl.Location = new System.Drawing.Point(41, 14);
            this.txtUrl.Name = "txtUrl";
            this.txtUrl.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtUrl.Properties.Appearance.Options.UseFont = true;
            this.txtUrl.Size = new System.Drawing.Size(343, 22);
            this.txtUrl.TabIndex = 48;
            this.txtUrl.EditValueChanged += new System.EventHandler(this.txtUrl_EditValueChanged);
            // 
            // tabTipo
            // 
            this.tabTipo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabTipo.Location = new System.Drawing.Point(13, 17);
            this.tabTipo.Name = "tabTipo";
            this.tabTipo.SelectedTabPage = this.tabWebRadio;
            this.tabTipo.Size = new System.Drawing.Size(564, 80);
            this.tabTipo.TabIndex = 50;
            this.tabTipo.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabWebRadio,
            this.tabLineIn});
            // 
            // tabWebRadio
            // 
            this.tabWebRadio.Controls.Add(this.labelControl1);
            this.tabWebRadio.Controls.Add(this.labelControl24);
            this.tabWebRadio.Controls.Add(this.txtUrl);
            this.tabWebRadio.Name = "tabWebRadio";
            this.tabWebRadio.Size = new System.Drawing.Size(558, 52);
            this.tabWebRadio.Text = "Internet Radio";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl1.Location = new System.Drawing.Point(390, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(130, 16);
            this.labelControl1.TabIndex = 50;
            this.labelControl1.Text = "http://dirección ip:port";
            // 
            // tabLineIn
            // 
            this.tabLineIn.Controls.Add(this.labelControl17);
            this.tabLineIn.Controls.Add(this.comboLineIN);
            this.tabLineIn.Name = "tabLineIn";
            this.tabLineIn.Size = new System.Drawing.Size(558, 52);
            this.tabLineIn.Text = "Line IN";
            // 
            // labelControl17
            // 
            this.labelControl17.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl17.Location = new System.Drawing.Point(14, 17);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(101, 16);
            this.labelControl17.TabIndex = 39;
            this.labelControl17.Text = "Linea de entrada:";
            // 
            // comboLineIN
            // 
            this.comboLineIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.comboLineIN.Location = new System.Drawing.Point(121, 14);
            this.comboLineIN.Name = "comboLineIN";
            this.comboLineIN.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.comboLineIN.Properties.Appearance.Options.UseFont = true;
            this.comboLineIN.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboLineIN.Size = new System.Drawing.Size(402, 22);
            this.comboLineIN.TabIndex = 40;
            this.comboLineIN.SelectedIndexChanged += new System.EventHandler(this.comboLineIN_SelectedIndexChanged);
            // 
            // chkInternet
            // 
            this.chkInternet.Location = new System.Drawing.Point(223, 17);
            this.chkInternet.Name = "chkInternet";
            this.chkInternet.Properties.Caption = "Conectar via internet";
            this.chkInternet.Size = new System.Drawing.Size(137, 19);
            this.chkInternet.TabIndex = 51;
            this.chkInternet.CheckedChanged += new System.EventHandler(this.chWebRadio_CheckedChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 54);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(91, 13);
            this.labelControl2.TabIndex = 55;
            this.labelControl2.Text = "Tono de Conexión:";
            // 
            // txtDTMFConexion
            // 
            this.txtDTMFConexion.Location = new System.Drawing.Point(114, 51);
            this.txtDTMFConexion.Name = "txtDTMFConexion";
            this.txtDTMFConexion.Size = new System.Drawing.Size(144, 20);
            this.txtDTMFConexion.TabIndex = 56;
            this.txtDTMFConexion.EditValueChanged += new System.EventHandler(this.txtDTMF_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 80);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(73, 13);
            this.labelControl3.TabIndex = 57;
            this.labelControl3.Text = "Tono de Corte:";
            // 
            // txtDTMFCorte
            // 
            this.txtDTMFCorte.Location = new System.Drawing.Point(114, 77);
            this.txtDTMFCorte.Name = "txtDTMFCorte";
            this.txtDTMFCorte.Size = new System.Drawing.Size(144, 20);
            this.txtDTMFCorte.TabIndex = 58;
            this.txtDTMFCorte.EditValueChanged += new System.EventHandler(this.txtDTMF_EditValueChanged);
            // 
            // chkFade
            // 
            this.chkFade.Location = new System.Drawing.Point(14, 70);
            this.chkFade.Name = "chkFade";
            this.chkFade.Properties.Caption = "Realizar fade in / fade out en cada transición";
            this.chkFade.Size = new System.Drawing.Size(243, 19);
            this.chkFade.TabIndex = 52;
            // 
            // radioTipoEspera
            // 
            this.radioTipoEspera.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radioTipoEspera.Location = new System.Drawing.Point(2, 21);
            this.radioTipoEspera.Name = "radioTipoEspera";
            this.radioTipoEspera.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.radioTipoEspera.Properties.Appearance.Options.UseFont = true;
            this.radioTipoEspera.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Inmediato (cortar audio al aire)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Esperar solo si es artístico/auspicio al aire"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Esperar audio al aire (tambien espera música)"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Esperar todos los eventos próximos")});
            this.radioTipoEspera.Size = new System.Drawing.Size(296, 102);
            this.radioTipoEspera.TabIndex = 85;
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(15, 442);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtNombre.Properties.Appearance.Options.UseFont = true;
            this.txtNombre.Size = new System.Drawing.Size(169, 22);
            this.txtNombre.TabIndex = 86;
            this.txtNombre.EditValueChanged += new System.EventHandler(this.txtNombre_EditValueChanged);
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(17, 422);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(130, 13);
            this.labelControl21.TabIndex = 87;
            this.labelControl21.Text = "Nombre de la conexión (*):";
            // 
            // botCue
            // 
            this.botCue.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botCue.Image = global::alleTia.Properties.Resources.headphones_chico;
            this.botCue.Location = new System.Drawing.Point(586, 63);
            this.botCue.Name = "botCue";
            this.botCue.Size = new System.Drawing.Size(71, 27);
            this.botCue.TabIndex = 88;
            this.botCue.Text = "Escuchar";
            this.botCue.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // comboStreaming
            // 
            this.comboStreaming.Location = new System.Drawing.Point(15, 52);
            this.comboStreaming.Name = "comboStreaming";
            this.comboStreaming.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.comboStreaming.Properties.Appearance.Options.UseFont = true;
            this.comboStreaming.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboStreaming.Properties.Items.AddRange(new object[] {
            "Texto Fijo",
            "Title recibido desde estación cabecera",
            "Station Name recibido desde estación cabecera",
            "Title (Station Name) recibido desde estación cabecera"});
            this.comboStreaming.Size = new System.Drawing.Size(298, 22);
            this.comboStreaming.TabIndex = 89;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(15, 33);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(83, 13);
            this.labelControl22.TabIndex = 90;
            this.labelControl22.Text = "Usar como Título:";
            // 
            // txtStreaming
            // 
            this.txtStreaming.Location = new System.Drawing.Point(15, 98);
            this.txtStreaming.Name = "txtStreaming";
            this.txtStreaming.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtStreaming.Properties.Appearance.Options.UseFont = true;
            this.txtStreaming.Size = new System.Drawing.Size(298, 22);
            this.txtStreaming.TabIndex = 91;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(15, 82);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(52, 13);
            this.labelControl16.TabIndex = 92;
            this.labelControl16.Text = "Texto Fijo:";
            // 
            // chkDTMF
            // 
            this.chkDTMF.Location = new System.Drawing.Point(10, 27);
            this.chkDTMF.Name = "chkDTMF";
            this.chkDTMF.Properties.Caption = "usar Tonos DTMF";
            this.chkDTMF.Size = new System.Drawing.Size(115, 19);
            this.chkDTMF.TabIndex = 93;
            // 
            // chkPlayOnRetome
            // 
            this.chkPlayOnRetome.Location = new System.Drawing.Point(13, 119);
            this.chkPlayOnRetome.Name = "chkPlayOnRetome";
            this.chkPlayOnRetome.Properties.Caption = "Hacer Play luego de retomar la señal por error de conexión";
            this.chkPlayOnRetome.Size = new System.Drawing.Size(309, 19);
            this.chkPlayOnRetome.TabIndex = 94;
            // 
            // spinReestablecimiento
            // 
            this.spinReestablecimiento.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.spinReestablecimiento.Location = new System.Drawing.Point(180, 148);
            this.spinReestablecimiento.Name = "spinReestablecimiento";
            this.spinReestablecimiento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinReestablecimiento.Properties.IsFloatValue = false;
            this.spinReestablecimiento.Properties.Mask.EditMask = "N00";
            this.spinReestablecimiento.Properties.MaxValue = new decimal(new int[] {
            90,
            0,
            0,
            0});
            this.spinReestablecimiento.Size = new System.Drawing.Size(71, 20);
            this.spinReestablecimiento.TabIndex = 96;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(16, 151);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(158, 13);
            this.labelControl4.TabIndex = 97;
            this.labelControl4.Text = "Tiempo de re-establecimiento(*):";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(257, 151);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(21, 13);
            this.labelControl5.TabIndex = 98;
            this.labelControl5.Text = "seg.";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(15, 174);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(259, 26);
            this.labelControl6.TabIndex = 99;
            this.labelControl6.Text = "(*) al volver la señal luego de un corte, cuanto tiempo \r\n      esperar para que sea considerada estable.\r\n";
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.comboStreaming);
            this.groupControl1.Controls.Add(this.labelControl22);
            this.groupControl1.Controls.Add(this.labelControl16);
            this.groupControl1.Controls.Add(this.txtStreaming);
            this.groupControl1.Location = new System.Drawing.Point(319, 107);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(337, 134);
            this.groupControl1.TabIndex = 100;
            this.groupControl1.Text = "mi streaming cuando esta el satelite al aire";
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.lblGain);
            this.groupControl2.Controls.Add(this.chkFade);
            this.groupControl2.Controls.Add(this.gain);
            this.groupControl2.Controls.Add(this.labelControl9);
            this.groupControl2.Controls.Add(this.lblVolumen);
            this.groupControl2.Controls.Add(this.labelControl13);
            this.groupControl2.Controls.Add(this.lblUmbral);
            this.groupControl2.Controls.Add(this.umbral);
            this.groupControl2.Controls.Add(this.labelControl10);
            this.groupControl2.Controls.Add(this.lblSilencio);
            this.groupControl2.Controls.Add(this.labelControl8);
            this.groupControl2.Controls.Add(this.silencio);
            this.groupControl2.Controls.Add(this.chkEventosInmediatosCortan);
            this.groupControl2.Controls.Add(this.labelControl7);
            this.groupControl2.Controls.Add(this.vol);
            this.groupControl2.Controls.Add(this.chkPlayOnRetome);
            this.groupControl2.Controls.Add(this.labelControl6);
            this.groupControl2.Controls.Add(this.labelControl4);
            this.groupControl2.Controls.Add(this.labelControl5);
            this.groupControl2.Controls.Add(this.spinReestablecimiento);
            this.groupControl2.Location = new System.Drawing.Point(319, 247);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(338, 295);
            this.groupControl2.TabIndex = 101;
            this.groupControl2.Text = "varios";
            // 
            // lblGain
            // 
            this.lblGain.Location = new System.Drawing.Point(278, 40);
            this.lblGain.Name = "lblGain";
            this.lblGain.Size = new System.Drawing.Size(21, 13);
            this.lblGain.TabIndex = 114;
            this.lblGain.Text = "6 dB";
            // 
            // gain
            // 
            this.gain.EditValue = 10;
            this.gain.Location = new System.Drawing.Point(170, 37);
            this.gain.Name = "gain";
            this.gain.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.gain.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gain.Properties.Maximum = 12;
            this.gain.Properties.ShowValueToolTip = true;
            this.gain.Size = new System.Drawing.Size(102, 45);
            this.gain.TabIndex = 113;
            this.gain.Value = 10;
            this.gain.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.gain_BeforeShowValueToolTip);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(177, 24);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(48, 13);
            this.labelControl9.TabIndex = 112;
            this.labelControl9.Text = "Ganancia:";
            // 
            // lblVolumen
            // 
            this.lblVolumen.Location = new System.Drawing.Point(117, 40);
            this.lblVolumen.Name = "lblVolumen";
            this.lblVolumen.Size = new System.Drawing.Size(17, 13);
            this.lblVolumen.TabIndex = 111;
            this.lblVolumen.Text = "5%";
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(16, 217);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(98, 13);
            this.labelControl13.TabIndex = 110;
            this.labelControl13.Text = "Detector de silencio:";
            // 
            // lblUmbral
            // 
            this.lblUmbral.Location = new System.Drawing.Point(227, 263);
            this.lblUmbral.Name = "lblUmbral";
            this.lblUmbral.Size = new System.Drawing.Size(17, 13);
            this.lblUmbral.TabIndex = 109;
            this.lblUmbral.Text = "5%";
            // 
            // umbral
            // 
            this.umbral.EditValue = 5;
            this.umbral.Location = new System.Drawing.Point(98, 263);
            this.umbral.Name = "umbral";
            this.umbral.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.umbral.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.umbral.Properties.Maximum = 50;
            this.umbral.Properties.Minimum = 5;
            this.umbral.Properties.ShowValueToolTip = true;
            this.umbral.Size = new System.Drawing.Size(123, 45);
            this.umbral.TabIndex = 107;
            this.umbral.Value = 5;
            this.umbral.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.umbral_BeforeShowValueToolTip);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(55, 264);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(37, 13);
            this.labelControl10.TabIndex = 106;
            this.labelControl10.Text = "Umbral:";
            // 
            // lblSilencio
            // 
            this.lblSilencio.Location = new System.Drawing.Point(228, 238);
            this.lblSilencio.Name = "lblSilencio";
            this.lblSilencio.Size = new System.Drawing.Size(36, 13);
            this.lblSilencio.TabIndex = 105;
            this.lblSilencio.Text = "60 seg.";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(54, 238);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(38, 13);
            this.labelControl8.TabIndex = 104;
            this.labelControl8.Text = "Tiempo:";
            // 
            // silencio
            // 
            this.silencio.EditValue = null;
            this.silencio.Location = new System.Drawing.Point(98, 235);
            this.silencio.Name = "silencio";
            this.silencio.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.silencio.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.silencio.Properties.Maximum = 60;
            this.silencio.Properties.ShowValueToolTip = true;
            this.silencio.Size = new System.Drawing.Size(124, 45);
            this.silencio.TabIndex = 103;
            this.silencio.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.silencio_BeforeShowValueToolTip);
            // 
            // chkEventosInmediatosCortan
            // 
            this.chkEventosInmediatosCortan.Location = new System.Drawing.Point(14, 94);
            this.chkEventosInmediatosCortan.Name = "chkEventosInmediatosCortan";
            this.chkEventosInmediatosCortan.Properties.Caption = "Los Eventos Inmediatos pueden cortar esta señal";
            this.chkEventosInmediatosCortan.Size = new System.Drawing.Size(265, 19);
            this.chkEventosInmediatosCortan.TabIndex = 102;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(15, 24);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(44, 13);
            this.labelControl7.TabIndex = 101;
            this.labelControl7.Text = "Volumen:";
            // 
            // vol
            // 
            this.vol.EditValue = 10;
            this.vol.Location = new System.Drawing.Point(10, 37);
            this.vol.Name = "vol";
            this.vol.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.vol.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.vol.Properties.Maximum = 100;
            this.vol.Properties.ShowValueToolTip = true;
            this.vol.Size = new System.Drawing.Size(102, 45);
            this.vol.TabIndex = 100;
            this.vol.Value = 10;
            this.vol.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.vol_BeforeShowValueToolTip);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.labelControl14);
            this.groupControl3.Controls.Add(this.labelControl12);
            this.groupControl3.Controls.Add(this.Sensibilidad);
            this.groupControl3.Controls.Add(this.labelControl11);
            this.groupControl3.Controls.Add(this.labelControl2);
            this.groupControl3.Controls.Add(this.chkDTMF);
            this.groupControl3.Controls.Add(this.txtDTMFCorte);
            this.groupControl3.Controls.Add(this.labelControl3);
            this.groupControl3.Controls.Add(this.txtDTMFConexion);
            this.groupControl3.Location = new System.Drawing.Point(13, 107);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(300, 134);
            this.groupControl3.TabIndex = 102;
            this.groupControl3.Text = "automatizar satelite";
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(114, 107);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(18, 13);
            this.labelControl14.TabIndex = 117;
            this.labelControl14.Text = "alta";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(237, 107);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(21, 13);
            this.labelControl12.TabIndex = 116;
            this.labelControl12.Text = "baja";
            // 
            // Sensibilidad
            // 
            this.Sensibilidad.EditValue = 10;
            this.Sensibilidad.Location = new System.Drawing.Point(135, 103);
            this.Sensibilidad.Name = "Sensibilidad";
            this.Sensibilidad.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.Sensibilidad.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.Sensibilidad.Properties.Maximum = 11;
            this.Sensibilidad.Properties.Minimum = 1;
            this.Sensibilidad.Properties.ShowValueToolTip = true;
            this.Sensibilidad.Size = new System.Drawing.Size(102, 45);
            this.Sensibilidad.TabIndex = 115;
            this.Sensibilidad.Value = 10;
            this.Sensibilidad.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.Sensibilidad_BeforeShowValueToolTip);
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(12, 107);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(59, 13);
            this.labelControl11.TabIndex = 114;
            this.labelControl11.Text = "Sensibilidad:";
            // 
            // groupControl5
            // 
            this.groupControl5.Controls.Add(this.radioTipoEspera);
            this.groupControl5.Location = new System.Drawing.Point(13, 246);
            this.groupControl5.Name = "groupControl5";
            this.groupControl5.Size = new System.Drawing.Size(300, 125);
            this.groupControl5.TabIndex = 104;
            this.groupControl5.Text = "esperar para conectar satelite";
            // 
            // lblNombre
            // 
            this.lblNombre.Location = new System.Drawing.Point(17, 470);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(251, 13);
            this.lblNombre.TabIndex = 105;
            this.lblNombre.Text = "(*) no modifique este nombre si va a utilizar eventos";
            // 
            // ConfigSatelite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(665, 554);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.chkInternet);
            this.Controls.Add(this.groupControl5);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.botCue);
            this.Controls.Add(this.labelControl21);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.tabTipo);
            this.Controls.Add(this.botCancelar);
            this.Controls.Add(this.botGuardar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ConfigSatelite";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Configurar Satélite";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.ConfigSatelite_FormClosing);
            this.Load += new System.EventHandler(this.ConfigSatelite_Load);
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtUrl.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tabTipo)).EndInit();
            this.tabTipo.ResumeLayout(false);
            this.tabWebRadio.ResumeLayout(false);
            this.tabWebRadio.PerformLayout();
            this.tabLineIn.ResumeLayout(false);
            this.tabLineIn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboLineIN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkInternet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDTMFConexion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDTMFCorte.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkFade.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioTipoEspera.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombre.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStreaming.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtStreaming.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkDTMF.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkPlayOnRetome.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinReestablecimiento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gain.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gain)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.umbral.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.umbral)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.silencio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.silencio)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkEventosInmediatosCortan.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vol.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.vol)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.Sensibilidad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sensibilidad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl5)).EndInit();
            this.groupControl5.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.Utils.ImageCollection image24;
        private DevExpress.XtraEditors.SimpleButton botCancelar;
        private DevExpress.XtraEditors.SimpleButton botGuardar;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.TextEdit txtUrl;
        private DevExpress.XtraTab.XtraTabControl tabTipo;
        private DevExpress.XtraTab.XtraTabPage tabWebRadio;
        private DevExpress.XtraTab.XtraTabPage tabLineIn;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.ComboBoxEdit comboLineIN;
        private DevExpress.XtraEditors.CheckEdit chkInternet;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtDTMFConexion;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtDTMFCorte;
        private DevExpress.XtraEditors.CheckEdit chkFade;
        private DevExpress.XtraEditors.RadioGroup radioTipoEspera;
        private DevExpress.XtraEditors.TextEdit txtNombre;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.SimpleButton botCue;
        private DevExpress.XtraEditors.ComboBoxEdit comboStreaming;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.TextEdit txtStreaming;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.CheckEdit chkDTMF;
        private DevExpress.XtraEditors.CheckEdit chkPlayOnRetome;
        private DevExpress.XtraEditors.SpinEdit spinReestablecimiento;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.GroupControl groupControl3;
        private DevExpress.XtraEditors.GroupControl groupControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.TrackBarControl vol;
        private DevExpress.XtraEditors.CheckEdit chkEventosInmediatosCortan;
        private DevExpress.XtraEditors.LabelControl lblSilencio;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TrackBarControl silencio;
        private DevExpress.XtraEditors.TrackBarControl umbral;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl lblUmbral;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.LabelControl lblVolumen;
        private DevExpress.XtraEditors.LabelControl lblNombre;
        private DevExpress.XtraEditors.LabelControl lblGain;
        private DevExpress.XtraEditors.TrackBarControl gain;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TrackBarControl Sensibilidad;
        private DevExpress.XtraEditors.LabelControl labelControl11;
    }
}
