namespace alleTia.forms
{
    partial class FormHTH
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormHTH));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            this.botHora = new DevExpress.XtraEditors.SimpleButton();
            this.image32 = new DevExpress.Utils.ImageCollection(this.components);
            this.botTemperatura = new DevExpress.XtraEditors.SimpleButton();
            this.botHumedad = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtHora = new DevExpress.XtraEditors.TextEdit();
            this.botCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.spinTemperatura = new DevExpress.XtraEditors.SpinEdit();
            this.spinHumedad = new DevExpress.XtraEditors.SpinEdit();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.tab = new DevExpress.XtraTab.XtraTabControl();
            this.image16 = new DevExpress.Utils.ImageCollection(this.components);
            this.tabMain = new DevExpress.XtraTab.XtraTabPage();
            this.lblLocucion = new DevExpress.XtraEditors.LabelControl();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.lblDatosRegistrados = new DevExpress.XtraEditors.LabelControl();
            this.txViento = new DevExpress.XtraEditors.TextEdit();
            this.labelControl20 = new DevExpress.XtraEditors.LabelControl();
            this.txMin = new DevExpress.XtraEditors.TextEdit();
            this.txPresion = new DevExpress.XtraEditors.TextEdit();
            this.labelControl23 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl21 = new DevExpress.XtraEditors.LabelControl();
            this.txMax = new DevExpress.XtraEditors.TextEdit();
            this.labelControl22 = new DevExpress.XtraEditors.LabelControl();
            this.tabYahoo = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.spinObsoleto = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl18 = new DevExpress.XtraEditors.LabelControl();
            this.txtTemperatura = new DevExpress.XtraEditors.TextEdit();
            this.labelControl13 = new DevExpress.XtraEditors.LabelControl();
            this.txtHumedad = new DevExpress.XtraEditors.TextEdit();
            this.txtPresion = new DevExpress.XtraEditors.TextEdit();
            this.labelControl19 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl17 = new DevExpress.XtraEditors.LabelControl();
            this.txtViento = new DevExpress.XtraEditors.TextEdit();
            this.txtCiudad = new DevExpress.XtraEditors.TextEdit();
            this.labelControl14 = new DevExpress.XtraEditors.LabelControl();
            this.lblActualizado = new DevExpress.XtraEditors.LabelControl();
            this.txtHigh = new DevExpress.XtraEditors.TextEdit();
            this.labelControl16 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl15 = new DevExpress.XtraEditors.LabelControl();
            this.txtLow = new DevExpress.XtraEditors.TextEdit();
            this.botInfo = new DevExpress.XtraEditors.SimpleButton();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.chActivarYahoo = new DevExpress.XtraEditors.CheckEdit();
            this.botObtener = new DevExpress.XtraEditors.SimpleButton();
            this.txtCodigo = new DevExpress.XtraEditors.TextEdit();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.tabConfig = new DevExpress.XtraTab.XtraTabPage();
            this.labelControl24 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.poteAtenuacion = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.poteGanancia = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.tabDescarga = new DevExpress.XtraTab.XtraTabPage();
            this.labelLocutor = new DevExpress.XtraEditors.LabelControl();
            this.lblDescargando = new DevExpress.XtraEditors.LabelControl();
            this.progressDescarga = new DevExpress.XtraEditors.ProgressBarControl();
            this.botDescargar = new DevExpress.XtraEditors.SimpleButton();
            this.tabAyuda = new DevExpress.XtraTab.XtraTabPage();
            this.leame = new DevExpress.XtraEditors.MemoEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.wait = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.backDescarga = new System.ComponentModel.BackgroundWorker();
            this.comboLocutor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl25 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.image32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHora.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTemperatura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHumedad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab)).BeginInit();
            this.tab.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image16)).BeginInit();
            this.tabMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txViento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txMin.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPresion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txMax.Properties)).BeginInit();
            this.tabYahoo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinObsoleto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemperatura.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHumedad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPresion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtViento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiudad.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHigh.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLow.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chActivarYahoo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigo.Properties)).BeginInit();
            this.tabConfig.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia.Properties)).BeginInit();
            this.tabDescarga.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressDescarga.Properties)).BeginInit();
            this.tabAyuda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.leame.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wait.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLocutor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // botHora
            // 
            this.botHora.ImageIndex = 0;
            this.botHora.ImageList = this.image32;
            this.botHora.Location = new System.Drawing.Point(11, 27);
            this.botHora.Name = "botHora";
            this.botHora.Size = new System.Drawing.Size(114, 49);
            this.botHora.TabIndex = 0;
            this.botHora.Text = "Dar la Hora";
            this.botHora.Click += new System.EventHandler(this.botHora_Click);
            // 
            // image32
            // 
            this.image32.ImageSize = new System.Drawing.Size(32, 32);
            this.image32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image32.ImageStream")));
            this.image32.Images.SetKeyName(0, "dateTime.png");
            this.image32.Images.SetKeyName(1, "weather.png");
            this.image32.Images.SetKeyName(2, "cloudiness_low.png");
            this.image32.Images.SetKeyName(3, "info.png");
            // 
            // botTemperatura
            // 
            this.botTemperatura.ImageIndex = 2;
            this.botTemperatura.ImageList = this.image32;
            this.botTemperatura.Location = new System.Drawing.Point(11, 92);
            this.botTemperatura.Name = "botTemperatura";
            this.botTemperatura.Size = new System.Drawing.Size(114, 49);
            this.botTemperatura.TabIndex = 1;
            this.botTemperatura.Text = "Temperatura";
            this.botTemperatura.Click += new System.EventHandler(this.botTemperatura_Click);
            // 
            // botHumedad
            // 
            this.botHumedad.ImageIndex = 1;
            this.botHumedad.ImageList = this.image32;
            this.botHumedad.Location = new System.Drawing.Point(11, 157);
            this.botHumedad.Name = "botHumedad";
            this.botHumedad.Size = new System.Drawing.Size(114, 49);
            this.botHumedad.TabIndex = 2;
            this.botHumedad.Text = "Humedad";
            this.botHumedad.Click += new System.EventHandler(this.botHumedad_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(155, 45);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(60, 13);
            this.labelControl2.TabIndex = 4;
            this.labelControl2.Text = "Hora Actual:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(155, 107);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(99, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Temperatura Actual:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(155, 172);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(82, 13);
            this.labelControl4.TabIndex = 6;
            this.labelControl4.Text = "Humedad Actual:";
            // 
            // txtHora
            // 
            this.txtHora.EditValue = "00:00";
            this.txtHora.Location = new System.Drawing.Point(258, 38);
            this.txtHora.Name = "txtHora";
            this.txtHora.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtHora.Properties.Appearance.Options.UseFont = true;
            this.txtHora.Properties.Appearance.Options.UseTextOptions = true;
            this.txtHora.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtHora.Properties.ReadOnly = true;
            this.txtHora.Size = new System.Drawing.Size(68, 26);
            this.txtHora.TabIndex = 7;
            // 
            // botCerrar
            // 
            this.botCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.botCerrar.Location = new System.Drawing.Point(297, 11);
            this.botCerrar.Name = "botCerrar";
            this.botCerrar.Size = new System.Drawing.Size(75, 23);
            this.botCerrar.TabIndex = 10;
            this.botCerrar.Text = "Cerrar";
            this.botCerrar.Click += new System.EventHandler(this.botCerrar_Click);
            // 
            // spinTemperatura
            // 
            this.spinTemperatura.EditValue = new decimal(new int[] {
            21,
            0,
            0,
            0});
            this.spinTemperatura.Location = new System.Drawing.Point(258, 99);
            this.spinTemperatura.Name = "spinTemperatura";
            this.spinTemperatura.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.spinTemperatura.Properties.Appearance.Options.UseFont = true;
            this.spinTemperatura.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinTemperatura.Properties.EditValueChangedDelay = 500;
            this.spinTemperatura.Properties.IsFloatValue = false;
            this.spinTemperatura.Properties.Mask.EditMask = "N00";
            this.spinTemperatura.Properties.MaxValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spinTemperatura.Properties.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            -2147483648});
            this.spinTemperatura.Size = new System.Drawing.Size(68, 26);
            this.spinTemperatura.TabIndex = 11;
            this.spinTemperatura.EditValueChanged += new System.EventHandler(this.spinTemperatura_EditValueChanged);
            // 
            // spinHumedad
            // 
            this.spinHumedad.EditValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spinHumedad.Location = new System.Drawing.Point(258, 164);
            this.spinHumedad.Name = "spinHumedad";
            this.spinHumedad.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.spinHumedad.Properties.Appearance.Options.UseFont = true;
            this.spinHumedad.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinHumedad.Properties.EditValueChangedDelay = 500;
            this.spinHumedad.Properties.IsFloatValue = false;
            this.spinHumedad.Properties.Mask.EditMask = "N00";
            this.spinHumedad.Properties.MaxValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinHumedad.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinHumedad.Size = new System.Drawing.Size(68, 26);
            this.spinHumedad.TabIndex = 12;
            this.spinHumedad.EditValueChanged += new System.EventHandler(this.spinHumedad_EditValueChanged);
            // 
            // timer1
            // 
            this.timer1.Interval = 500;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // tab
            // 
            this.tab.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tab.Images = this.image16;
            this.tab.Location = new System.Drawing.Point(0, 0);
            this.tab.Name = "tab";
            this.tab.SelectedTabPage = this.tabMain;
            this.tab.Size = new System.Drawing.Size(387, 396);
            this.tab.TabIndex = 15;
            this.tab.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabMain,
            this.tabYahoo,
            this.tabConfig,
            this.tabDescarga,
            this.tabAyuda});
            // 
            // image16
            // 
            this.image16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image16.ImageStream")));
            this.image16.Images.SetKeyName(0, "internet.png");
            // 
            // tabMain
            // 
            this.tabMain.Controls.Add(this.lblLocucion);
            this.tabMain.Controls.Add(this.groupControl1);
            this.tabMain.Controls.Add(this.botHora);
            this.tabMain.Controls.Add(this.botTemperatura);
            this.tabMain.Controls.Add(this.botHumedad);
            this.tabMain.Controls.Add(this.spinHumedad);
            this.tabMain.Controls.Add(this.labelControl2);
            this.tabMain.Controls.Add(this.spinTemperatura);
            this.tabMain.Controls.Add(this.labelControl3);
            this.tabMain.Controls.Add(this.labelControl4);
            this.tabMain.Controls.Add(this.txtHora);
            this.tabMain.Name = "tabMain";
            this.tabMain.Size = new System.Drawing.Size(385, 368);
            this.tabMain.Text = "HTH";
            // 
            // lblLocucion
            // 
            this.lblLocucion.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblLocucion.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblLocucion.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblLocucion.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblLocucion.Location = new System.Drawing.Point(10, 347);
            this.lblLocucion.Name = "lblLocucion";
            this.lblLocucion.Padding = new System.Windows.Forms.Padding(3);
            this.lblLocucion.Size = new System.Drawing.Size(371, 19);
            this.lblLocucion.TabIndex = 68;
            this.lblLocucion.Text = "Hay una locución al aire!!!";
            this.lblLocucion.Visible = false;
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.lblDatosRegistrados);
            this.groupControl1.Controls.Add(this.txViento);
            this.groupControl1.Controls.Add(this.labelControl20);
            this.groupControl1.Controls.Add(this.txMin);
            this.groupControl1.Controls.Add(this.txPresion);
            this.groupControl1.Controls.Add(this.labelControl23);
            this.groupControl1.Controls.Add(this.labelControl21);
            this.groupControl1.Controls.Add(this.txMax);
            this.groupControl1.Controls.Add(this.labelControl22);
            this.groupControl1.Location = new System.Drawing.Point(9, 217);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(377, 127);
            this.groupControl1.TabIndex = 67;
            this.groupControl1.Text = "mas datos";
            // 
            // lblDatosRegistrados
            // 
            this.lblDatosRegistrados.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblDatosRegistrados.Location = new System.Drawing.Point(14, 100);
            this.lblDatosRegistrados.Name = "lblDatosRegistrados";
            this.lblDatosRegistrados.Size = new System.Drawing.Size(12, 16);
            this.lblDatosRegistrados.TabIndex = 67;
            this.lblDatosRegistrados.Text = "...";
            // 
            // txViento
            // 
            this.txViento.Location = new System.Drawing.Point(63, 36);
            this.txViento.Name = "txViento";
            this.txViento.Properties.ReadOnly = true;
            this.txViento.Size = new System.Drawing.Size(76, 20);
            this.txViento.TabIndex = 63;
            // 
            // labelControl20
            // 
            this.labelControl20.Location = new System.Drawing.Point(14, 65);
            this.labelControl20.Name = "labelControl20";
            this.labelControl20.Size = new System.Drawing.Size(39, 13);
            this.labelControl20.TabIndex = 66;
            this.labelControl20.Text = "Presión:";
            // 
            // txMin
            // 
            this.txMin.Location = new System.Drawing.Point(246, 36);
            this.txMin.Name = "txMin";
            this.txMin.Properties.ReadOnly = true;
            this.txMin.Size = new System.Drawing.Size(76, 20);
            this.txMin.TabIndex = 59;
            // 
            // txPresion
            // 
            this.txPresion.Location = new System.Drawing.Point(63, 62);
            this.txPresion.Name = "txPresion";
            this.txPresion.Properties.ReadOnly = true;
            this.txPresion.Size = new System.Drawing.Size(76, 20);
            this.txPresion.TabIndex = 65;
            // 
            // labelControl23
            // 
            this.labelControl23.Location = new System.Drawing.Point(150, 39);
            this.labelControl23.Name = "labelControl23";
            this.labelControl23.Size = new System.Drawing.Size(83, 13);
            this.labelControl23.TabIndex = 60;
            this.labelControl23.Text = "Mínima para Hoy:";
            // 
            // labelControl21
            // 
            this.labelControl21.Location = new System.Drawing.Point(14, 40);
            this.labelControl21.Name = "labelControl21";
            this.labelControl21.Size = new System.Drawing.Size(34, 13);
            this.labelControl21.TabIndex = 64;
            this.labelControl21.Text = "Viento:";
            // 
            // txMax
            // 
            this.txMax.Location = new System.Drawing.Point(246, 62);
            this.txMax.Name = "txMax";
            this.txMax.Properties.ReadOnly = true;
            this.txMax.Size = new System.Drawing.Size(76, 20);
            this.txMax.TabIndex = 61;
            // 
            // labelControl22
            // 
            this.labelControl22.Location = new System.Drawing.Point(146, 65);
            this.labelControl22.Name = "labelControl22";
            this.labelControl22.Size = new System.Drawing.Size(87, 13);
            this.labelControl22.TabIndex = 62;
            this.labelControl22.Text = "Máxima para Hoy:";
            // 
            // tabYahoo
            // 
            this.tabYahoo.Controls.Add(this.labelControl10);
            this.tabYahoo.Controls.Add(this.spinObsoleto);
            this.tabYahoo.Controls.Add(this.labelControl9);
            this.tabYahoo.Controls.Add(this.pictureEdit1);
            this.tabYahoo.Controls.Add(this.groupControl2);
            this.tabYahoo.Controls.Add(this.botInfo);
            this.tabYahoo.Controls.Add(this.chActivarYahoo);
            this.tabYahoo.Controls.Add(this.botObtener);
            this.tabYahoo.Controls.Add(this.txtCodigo);
            this.tabYahoo.Controls.Add(this.labelControl11);
            this.tabYahoo.Name = "tabYahoo";
            this.tabYahoo.Size = new System.Drawing.Size(385, 368);
            this.tabYahoo.Text = "Yahoo El Tiempo";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(255, 341);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(119, 13);
            this.labelControl10.TabIndex = 63;
            this.labelControl10.Text = "min. que no se actualiza.";
            // 
            // spinObsoleto
            // 
            this.spinObsoleto.EditValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.spinObsoleto.Location = new System.Drawing.Point(193, 337);
            this.spinObsoleto.Name = "spinObsoleto";
            this.spinObsoleto.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.spinObsoleto.Properties.Appearance.Options.UseFont = true;
            this.spinObsoleto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinObsoleto.Properties.EditValueChangedDelay = 500;
            this.spinObsoleto.Properties.IsFloatValue = false;
            this.spinObsoleto.Properties.Mask.EditMask = "N00";
            this.spinObsoleto.Properties.MaxValue = new decimal(new int[] {
            300,
            0,
            0,
            0});
            this.spinObsoleto.Properties.MinValue = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.spinObsoleto.Size = new System.Drawing.Size(56, 20);
            this.spinObsoleto.TabIndex = 62;
            this.spinObsoleto.EditValueChanged += new System.EventHandler(this.spinObsoleto_EditValueChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(11, 341);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(176, 13);
            this.labelControl9.TabIndex = 61;
            this.labelControl9.Text = "Dejar de emitir Temp. y Hum. si hace";
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::alleTia.Properties.Resources.yahoo100;
            this.pictureEdit1.Location = new System.Drawing.Point(11, 13);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new System.Drawing.Size(100, 100);
            this.pictureEdit1.TabIndex = 59;
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.labelControl18);
            this.groupControl2.Controls.Add(this.txtTemperatura);
            this.groupControl2.Controls.Add(this.labelControl13);
            this.groupControl2.Controls.Add(this.txtHumedad);
            this.groupControl2.Controls.Add(this.txtPresion);
            this.groupControl2.Controls.Add(this.labelControl19);
            this.groupControl2.Controls.Add(this.labelControl12);
            this.groupControl2.Controls.Add(this.labelControl17);
            this.groupControl2.Controls.Add(this.txtViento);
            this.groupControl2.Controls.Add(this.txtCiudad);
            this.groupControl2.Controls.Add(this.labelControl14);
            this.groupControl2.Controls.Add(this.lblActualizado);
            this.groupControl2.Controls.Add(this.txtHigh);
            this.groupControl2.Controls.Add(this.labelControl16);
            this.groupControl2.Controls.Add(this.labelControl15);
            this.groupControl2.Controls.Add(this.txtLow);
            this.groupControl2.Location = new System.Drawing.Point(11, 140);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(366, 182);
            this.groupControl2.TabIndex = 60;
            this.groupControl2.Text = "RSS Yahoo El Tiempo";
            // 
            // labelControl18
            // 
            this.labelControl18.Location = new System.Drawing.Point(14, 37);
            this.labelControl18.Name = "labelControl18";
            this.labelControl18.Size = new System.Drawing.Size(37, 13);
            this.labelControl18.TabIndex = 46;
            this.labelControl18.Text = "Ciudad:";
            // 
            // txtTemperatura
            // 
            this.txtTemperatura.Location = new System.Drawing.Point(87, 58);
            this.txtTemperatura.Name = "txtTemperatura";
            this.txtTemperatura.Properties.ReadOnly = true;
            this.txtTemperatura.Size = new System.Drawing.Size(72, 20);
            this.txtTemperatura.TabIndex = 43;
            // 
            // labelControl13
            // 
            this.labelControl13.Location = new System.Drawing.Point(211, 61);
            this.labelControl13.Name = "labelControl13";
            this.labelControl13.Size = new System.Drawing.Size(39, 13);
            this.labelControl13.TabIndex = 58;
            this.labelControl13.Text = "Presión:";
            // 
            // txtHumedad
            // 
            this.txtHumedad.Location = new System.Drawing.Point(87, 82);
            this.txtHumedad.Name = "txtHumedad";
            this.txtHumedad.Properties.ReadOnly = true;
            this.txtHumedad.Size = new System.Drawing.Size(72, 20);
            this.txtHumedad.TabIndex = 44;
            // 
            // txtPresion
            // 
            this.txtPresion.Location = new System.Drawing.Point(284, 58);
            this.txtPresion.Name = "txtPresion";
            this.txtPresion.Properties.ReadOnly = true;
            this.txtPresion.Size = new System.Drawing.Size(72, 20);
            this.txtPresion.TabIndex = 57;
            // 
            // labelControl19
            // 
            this.labelControl19.Location = new System.Drawing.Point(14, 61);
            this.labelControl19.Name = "labelControl19";
            this.labelControl19.Size = new System.Drawing.Size(66, 13);
            this.labelControl19.TabIndex = 45;
            this.labelControl19.Text = "Temperatura:";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(14, 109);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(34, 13);
            this.labelControl12.TabIndex = 56;
            this.labelControl12.Text = "Viento:";
            // 
            // labelControl17
            // 
            this.labelControl17.Location = new System.Drawing.Point(14, 85);
            this.labelControl17.Name = "labelControl17";
            this.labelControl17.Size = new System.Drawing.Size(49, 13);
            this.labelControl17.TabIndex = 47;
            this.labelControl17.Text = "Humedad:";
            // 
            // txtViento
            // 
            this.txtViento.Location = new System.Drawing.Point(87, 106);
            this.txtViento.Name = "txtViento";
            this.txtViento.Properties.ReadOnly = true;
            this.txtViento.Size = new System.Drawing.Size(72, 20);
            this.txtViento.TabIndex = 55;
            // 
            // txtCiudad
            // 
            this.txtCiudad.Location = new System.Drawing.Point(87, 34);
            this.txtCiudad.Name = "txtCiudad";
            this.txtCiudad.Properties.ReadOnly = true;
            this.txtCiudad.Size = new System.Drawing.Size(270, 20);
            this.txtCiudad.TabIndex = 48;
            // 
            // labelControl14
            // 
            this.labelControl14.Location = new System.Drawing.Point(211, 109);
            this.labelControl14.Name = "labelControl14";
            this.labelControl14.Size = new System.Drawing.Size(40, 13);
            this.labelControl14.TabIndex = 54;
            this.labelControl14.Text = "Máxima:";
            // 
            // lblActualizado
            // 
            this.lblActualizado.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lblActualizado.Location = new System.Drawing.Point(14, 159);
            this.lblActualizado.Name = "lblActualizado";
            this.lblActualizado.Size = new System.Drawing.Size(12, 16);
            this.lblActualizado.TabIndex = 49;
            this.lblActualizado.Text = "...";
            // 
            // txtHigh
            // 
            this.txtHigh.Location = new System.Drawing.Point(284, 106);
            this.txtHigh.Name = "txtHigh";
            this.txtHigh.Properties.ReadOnly = true;
            this.txtHigh.Size = new System.Drawing.Size(72, 20);
            this.txtHigh.TabIndex = 53;
            // 
            // labelControl16
            // 
            this.labelControl16.Location = new System.Drawing.Point(14, 142);
            this.labelControl16.Name = "labelControl16";
            this.labelControl16.Size = new System.Drawing.Size(179, 13);
            this.labelControl16.TabIndex = 50;
            this.labelControl16.Text = "Actualizacion de los datos del tiempo:";
            // 
            // labelControl15
            // 
            this.labelControl15.Location = new System.Drawing.Point(211, 85);
            this.labelControl15.Name = "labelControl15";
            this.labelControl15.Size = new System.Drawing.Size(36, 13);
            this.labelControl15.TabIndex = 52;
            this.labelControl15.Text = "Mínima:";
            // 
            // txtLow
            // 
            this.txtLow.Location = new System.Drawing.Point(284, 82);
            this.txtLow.Name = "txtLow";
            this.txtLow.Properties.ReadOnly = true;
            this.txtLow.Size = new System.Drawing.Size(72, 20);
            this.txtLow.TabIndex = 51;
            // 
            // botInfo
            // 
            this.botInfo.ImageIndex = 0;
            this.botInfo.ImageList = this.image24;
            this.botInfo.Location = new System.Drawing.Point(245, 13);
            this.botInfo.Name = "botInfo";
            this.botInfo.Size = new System.Drawing.Size(69, 26);
            this.botInfo.TabIndex = 59;
            this.botInfo.Text = "ayuda";
            this.botInfo.Click += new System.EventHandler(this.botInfo_Click);
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "help.png");
            this.image24.Images.SetKeyName(1, "globe.png");
            // 
            // chActivarYahoo
            // 
            this.chActivarYahoo.Location = new System.Drawing.Point(162, 90);
            this.chActivarYahoo.Name = "chActivarYahoo";
            this.chActivarYahoo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.chActivarYahoo.Properties.Appearance.Options.UseFont = true;
            this.chActivarYahoo.Properties.Caption = "Activar RSS Yahoo El Tiempo";
            this.chActivarYahoo.Size = new System.Drawing.Size(215, 22);
            this.chActivarYahoo.TabIndex = 34;
            this.chActivarYahoo.CheckedChanged += new System.EventHandler(this.chActivarYahoo_CheckedChanged);
            // 
            // botObtener
            // 
            this.botObtener.Location = new System.Drawing.Point(164, 50);
            this.botObtener.Name = "botObtener";
            this.botObtener.Size = new System.Drawing.Size(150, 34);
            this.botObtener.TabIndex = 33;
            this.botObtener.Text = "Obtener Datos del Tiempo";
            this.botObtener.Click += new System.EventHandler(this.botObtener_Click);
            // 
            // txtCodigo
            // 
            this.txtCodigo.EditValue = "466887";
            this.txtCodigo.Location = new System.Drawing.Point(164, 13);
            this.txtCodigo.Name = "txtCodigo";
            this.txtCodigo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.txtCodigo.Properties.Appearance.Options.UseFont = true;
            this.txtCodigo.Size = new System.Drawing.Size(75, 26);
            this.txtCodigo.TabIndex = 24;
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(119, 21);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(39, 13);
            this.labelControl11.TabIndex = 23;
            this.labelControl11.Text = "WOEID:";
            // 
            // tabConfig
            // 
            this.tabConfig.Controls.Add(this.labelControl24);
            this.tabConfig.Controls.Add(this.labelControl1);
            this.tabConfig.Controls.Add(this.poteAtenuacion);
            this.tabConfig.Controls.Add(this.labelControl7);
            this.tabConfig.Controls.Add(this.labelControl8);
            this.tabConfig.Controls.Add(this.poteGanancia);
            this.tabConfig.Controls.Add(this.labelControl6);
            this.tabConfig.Controls.Add(this.labelControl5);
            this.tabConfig.Name = "tabConfig";
            this.tabConfig.Size = new System.Drawing.Size(385, 368);
            this.tabConfig.Text = "Configurar";
            // 
            // labelControl24
            // 
            this.labelControl24.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl24.Location = new System.Drawing.Point(12, 108);
            this.labelControl24.Name = "labelControl24";
            this.labelControl24.Size = new System.Drawing.Size(314, 13);
            this.labelControl24.TabIndex = 32;
            this.labelControl24.Text = "si aumenta excesivamente la ganancia el HTH puede distorsionar!";
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.DodgerBlue;
            this.labelControl1.Location = new System.Drawing.Point(12, 258);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(274, 13);
            this.labelControl1.TabIndex = 31;
            this.labelControl1.Text = "a mayor atenuación de la música, el HTH saldrá mas claro";
            // 
            // poteAtenuacion
            // 
            this.poteAtenuacion.EditValue = 85;
            this.poteAtenuacion.Location = new System.Drawing.Point(12, 207);
            this.poteAtenuacion.Name = "poteAtenuacion";
            this.poteAtenuacion.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.poteAtenuacion.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.poteAtenuacion.Properties.Maximum = 100;
            this.poteAtenuacion.Properties.ShowValueToolTip = true;
            this.poteAtenuacion.Properties.TickFrequency = 10;
            this.poteAtenuacion.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteAtenuacion.Size = new System.Drawing.Size(294, 45);
            toolTipTitleItem1.Text = "Atenuador";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "porcentaje de volumen que se atenua la canción al aire al presionar un pisador.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.poteAtenuacion.SuperTip = superToolTip1;
            this.poteAtenuacion.TabIndex = 27;
            this.poteAtenuacion.Value = 85;
            this.poteAtenuacion.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.poteAtenuacion_BeforeShowValueToolTip);
            this.poteAtenuacion.MouseEnter += new System.EventHandler(this.poteAtenuacion_MouseEnter);
            this.poteAtenuacion.MouseLeave += new System.EventHandler(this.poteAtenuacion_MouseLeave);
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(311, 71);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(32, 13);
            this.labelControl7.TabIndex = 29;
            this.labelControl7.Text = "+12dB";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(315, 220);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(29, 13);
            this.labelControl8.TabIndex = 30;
            this.labelControl8.Text = "100%";
            // 
            // poteGanancia
            // 
            this.poteGanancia.EditValue = null;
            this.poteGanancia.Location = new System.Drawing.Point(11, 57);
            this.poteGanancia.Name = "poteGanancia";
            this.poteGanancia.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.poteGanancia.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.poteGanancia.Properties.Maximum = 12;
            this.poteGanancia.Properties.ShowValueToolTip = true;
            this.poteGanancia.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteGanancia.Size = new System.Drawing.Size(294, 45);
            toolTipTitleItem2.Text = "Ganancia";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Ganancia aplicada al audio pisador";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.poteGanancia.SuperTip = superToolTip2;
            this.poteGanancia.TabIndex = 28;
            this.poteGanancia.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.poteGanancia_BeforeShowValueToolTip);
            this.poteGanancia.MouseEnter += new System.EventHandler(this.poteGanancia_MouseEnter);
            this.poteGanancia.MouseLeave += new System.EventHandler(this.poteGanancia_MouseLeave);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(11, 191);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(254, 13);
            this.labelControl6.TabIndex = 17;
            this.labelControl6.Text = "Atenuación aplicado al aire para emitir el pisador HTH";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(11, 43);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(201, 13);
            this.labelControl5.TabIndex = 16;
            this.labelControl5.Text = "Ganancia aplicada a las locuciones de HTH";
            // 
            // tabDescarga
            // 
            this.tabDescarga.Controls.Add(this.labelControl25);
            this.tabDescarga.Controls.Add(this.comboLocutor);
            this.tabDescarga.Controls.Add(this.labelLocutor);
            this.tabDescarga.Controls.Add(this.lblDescargando);
            this.tabDescarga.Controls.Add(this.progressDescarga);
            this.tabDescarga.Controls.Add(this.botDescargar);
            this.tabDescarga.ImageIndex = 0;
            this.tabDescarga.Name = "tabDescarga";
            this.tabDescarga.Size = new System.Drawing.Size(385, 368);
            this.tabDescarga.Text = "Descargar";
            // 
            // labelLocutor
            // 
            this.labelLocutor.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.labelLocutor.Appearance.ForeColor = System.Drawing.SystemColors.Highlight;
            this.labelLocutor.Location = new System.Drawing.Point(22, 176);
            this.labelLocutor.Name = "labelLocutor";
            this.labelLocutor.Size = new System.Drawing.Size(0, 14);
            this.labelLocutor.TabIndex = 3;
            // 
            // lblDescargando
            // 
            this.lblDescargando.Location = new System.Drawing.Point(23, 126);
            this.lblDescargando.Name = "lblDescargando";
            this.lblDescargando.Size = new System.Drawing.Size(12, 13);
            this.lblDescargando.TabIndex = 2;
            this.lblDescargando.Text = "...";
            // 
            // progressDescarga
            // 
            this.progressDescarga.Location = new System.Drawing.Point(22, 146);
            this.progressDescarga.Name = "progressDescarga";
            this.progressDescarga.Size = new System.Drawing.Size(336, 15);
            this.progressDescarga.TabIndex = 1;
            // 
            // botDescargar
            // 
            this.botDescargar.Enabled = false;
            this.botDescargar.ImageIndex = 1;
            this.botDescargar.ImageList = this.image24;
            this.botDescargar.Location = new System.Drawing.Point(22, 89);
            this.botDescargar.Name = "botDescargar";
            this.botDescargar.Size = new System.Drawing.Size(113, 31);
            this.botDescargar.TabIndex = 0;
            this.botDescargar.Text = "Descargar HTH";
            this.botDescargar.Click += new System.EventHandler(this.botDescargar_Click);
            // 
            // tabAyuda
            // 
            this.tabAyuda.Controls.Add(this.leame);
            this.tabAyuda.Name = "tabAyuda";
            this.tabAyuda.Size = new System.Drawing.Size(385, 368);
            this.tabAyuda.Text = "Ayuda";
            // 
            // leame
            // 
            this.leame.Dock = System.Windows.Forms.DockStyle.Fill;
            this.leame.Location = new System.Drawing.Point(0, 0);
            this.leame.Name = "leame";
            this.leame.Properties.ReadOnly = true;
            this.leame.Properties.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.leame.Properties.WordWrap = false;
            this.leame.Size = new System.Drawing.Size(385, 368);
            this.leame.TabIndex = 0;
            this.leame.UseOptimizedRendering = true;
            // 
            // panelControl2
            // 
            this.panelControl2.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.panelControl2.Appearance.Options.UseBackColor = true;
            this.panelControl2.Controls.Add(this.wait);
            this.panelControl2.Controls.Add(this.botCerrar);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 396);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(387, 44);
            this.panelControl2.TabIndex = 17;
            // 
            // wait
            // 
            this.wait.EditValue = 0;
            this.wait.Location = new System.Drawing.Point(12, 20);
            this.wait.Name = "wait";
            this.wait.Properties.MarqueeAnimationSpeed = 50;
            this.wait.Size = new System.Drawing.Size(241, 6);
            this.wait.TabIndex = 35;
            this.wait.Visible = false;
            // 
            // backDescarga
            // 
            this.backDescarga.WorkerReportsProgress = true;
            this.backDescarga.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backDescarga_DoWork);
            this.backDescarga.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backDescarga_ProgressChanged);
            this.backDescarga.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backDescarga_RunWorkerCompleted);
            // 
            // comboLocutor
            // 
            this.comboLocutor.Location = new System.Drawing.Point(22, 41);
            this.comboLocutor.Name = "comboLocutor";
            this.comboLocutor.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 9F);
            this.comboLocutor.Properties.Appearance.Options.UseFont = true;
            this.comboLocutor.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboLocutor.Properties.Items.AddRange(new object[] {
            "Julio Rivas - Argentina",
            "Pablo Serrano - España"});
            this.comboLocutor.Size = new System.Drawing.Size(336, 20);
            this.comboLocutor.TabIndex = 5;
            this.comboLocutor.SelectedIndexChanged += new System.EventHandler(this.comboLocutor_SelectedIndexChanged);
            // 
            // labelControl25
            // 
            this.labelControl25.Location = new System.Drawing.Point(24, 21);
            this.labelControl25.Name = "labelControl25";
            this.labelControl25.Size = new System.Drawing.Size(93, 13);
            this.labelControl25.TabIndex = 6;
            this.labelControl25.Text = "Seleccione Locutor:";
            // 
            // FormHTH
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(387, 440);
            this.Controls.Add(this.tab);
            this.Controls.Add(this.panelControl2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "FormHTH";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Hora - Temperatura - Humedad";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormHTH_FormClosing);
            this.Load += new System.EventHandler(this.FormHTH_Load);
            ((System.ComponentModel.ISupportInitialize)(this.image32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHora.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTemperatura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHumedad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tab)).EndInit();
            this.tab.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.image16)).EndInit();
            this.tabMain.ResumeLayout(false);
            this.tabMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txViento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txMin.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txPresion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txMax.Properties)).EndInit();
            this.tabYahoo.ResumeLayout(false);
            this.tabYahoo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinObsoleto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            this.groupControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtTemperatura.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHumedad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtPresion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtViento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCiudad.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtHigh.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLow.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chActivarYahoo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtCodigo.Properties)).EndInit();
            this.tabConfig.ResumeLayout(false);
            this.tabConfig.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia)).EndInit();
            this.tabDescarga.ResumeLayout(false);
            this.tabDescarga.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.progressDescarga.Properties)).EndInit();
            this.tabAyuda.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.leame.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.wait.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboLocutor.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion


        private DevExpress.XtraEditors.SimpleButton botHora;
        private DevExpress.XtraEditors.SimpleButton botTemperatura;
        private DevExpress.XtraEditors.SimpleButton botHumedad;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtHora;
        private DevExpress.XtraEditors.SimpleButton botCerrar;
        private DevExpress.XtraEditors.SpinEdit spinTemperatura;
        private DevExpress.XtraEditors.SpinEdit spinHumedad;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraTab.XtraTabControl tab;
        private DevExpress.XtraTab.XtraTabPage tabMain;
        private DevExpress.XtraTab.XtraTabPage tabConfig;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.TrackBarControl poteAtenuacion;
        private DevExpress.XtraEditors.TrackBarControl poteGanancia;
        private DevExpress.XtraTab.XtraTabPage tabYahoo;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.TextEdit txtCodigo;
        private DevExpress.XtraEditors.MarqueeProgressBarControl wait;
        private DevExpress.XtraEditors.GroupControl groupControl2;
        private DevExpress.XtraEditors.CheckEdit chActivarYahoo;
        private DevExpress.XtraEditors.SimpleButton botObtener;
        private DevExpress.XtraEditors.LabelControl labelControl13;
        private DevExpress.XtraEditors.TextEdit txtPresion;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TextEdit txtViento;
        private DevExpress.XtraEditors.LabelControl labelControl14;
        private DevExpress.XtraEditors.TextEdit txtHigh;
        private DevExpress.XtraEditors.LabelControl labelControl15;
        private DevExpress.XtraEditors.TextEdit txtLow;
        private DevExpress.XtraEditors.LabelControl labelControl16;
        private DevExpress.XtraEditors.LabelControl lblActualizado;
        private DevExpress.XtraEditors.TextEdit txtCiudad;
        private DevExpress.XtraEditors.LabelControl labelControl17;
        private DevExpress.XtraEditors.LabelControl labelControl18;
        private DevExpress.XtraEditors.LabelControl labelControl19;
        private DevExpress.XtraEditors.TextEdit txtHumedad;
        private DevExpress.XtraEditors.TextEdit txtTemperatura;
        private DevExpress.XtraEditors.SimpleButton botInfo;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.LabelControl lblDatosRegistrados;
        private DevExpress.XtraEditors.TextEdit txViento;
        private DevExpress.XtraEditors.LabelControl labelControl20;
        private DevExpress.XtraEditors.TextEdit txMin;
        private DevExpress.XtraEditors.TextEdit txPresion;
        private DevExpress.XtraEditors.LabelControl labelControl23;
        private DevExpress.XtraEditors.LabelControl labelControl21;
        private DevExpress.XtraEditors.TextEdit txMax;
        private DevExpress.XtraEditors.LabelControl labelControl22;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.SpinEdit spinObsoleto;
        private DevExpress.XtraTab.XtraTabPage tabAyuda;
        private DevExpress.XtraEditors.MemoEdit leame;
        private DevExpress.XtraEditors.LabelControl lblLocucion;
        private DevExpress.XtraTab.XtraTabPage tabDescarga;
        private System.ComponentModel.BackgroundWorker backDescarga;
        private DevExpress.XtraEditors.LabelControl lblDescargando;
        private DevExpress.XtraEditors.ProgressBarControl progressDescarga;
        private DevExpress.XtraEditors.SimpleButton botDescargar;
        private DevExpress.XtraEditors.LabelControl labelLocutor;
        private DevExpress.XtraEditors.LabelControl labelControl24;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.ImageCollection image32;
        private DevExpress.Utils.ImageCollection image24;
        private DevExpress.Utils.ImageCollection image16;
        private DevExpress.XtraEditors.ComboBoxEdit comboLocutor;
        private DevExpress.XtraEditors.LabelControl labelControl25;
    }
}
