namespace alleTia.controles
{
    partial class ConfigGeneral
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip5 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem5 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip6 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem6 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem6 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip7 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem7 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem7 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip8 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem8 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem8 = new DevExpress.Utils.ToolTipItem();
            this.checkAutoRun = new DevExpress.XtraEditors.CheckEdit();
            this.checkAceptaRojos = new DevExpress.XtraEditors.CheckEdit();
            this.checkSplash = new DevExpress.XtraEditors.CheckEdit();
            this.lblRojos = new DevExpress.XtraEditors.LabelControl();
            this.spinRojos = new DevExpress.XtraEditors.SpinEdit();
            this.volumen = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.spinMinLista = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.spinCantProgramar = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.checkExpiraTanda = new DevExpress.XtraEditors.CheckEdit();
            this.spinMinutosExpiraTanda = new DevExpress.XtraEditors.SpinEdit();
            this.lblMinutos = new DevExpress.XtraEditors.LabelControl();
            this.pictureEdit6 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit4 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit3 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit5 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit2 = new DevExpress.XtraEditors.PictureEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.pic1 = new DevExpress.XtraEditors.PictureEdit();
            this.spinMinutosExpiraEvento = new DevExpress.XtraEditors.SpinEdit();
            this.lblMinutos2 = new DevExpress.XtraEditors.LabelControl();
            this.checkExpiraEvento = new DevExpress.XtraEditors.CheckEdit();
            this.checkRojosEventos = new DevExpress.XtraEditors.CheckEdit();
            this.checkEventosSatelite = new DevExpress.XtraEditors.CheckEdit();
            this.checkEventosInmediatos = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoRun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAceptaRojos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSplash.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRojos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumen)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumen.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMinLista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCantProgramar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExpiraTanda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMinutosExpiraTanda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMinutosExpiraEvento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExpiraEvento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRojosEventos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEventosSatelite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEventosInmediatos.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkAutoRun
            // 
            this.checkAutoRun.Location = new System.Drawing.Point(71, 25);
            this.checkAutoRun.Name = "checkAutoRun";
            this.checkAutoRun.Properties.Caption = "AutoRun (reproduce música al arrancar)";
            this.checkAutoRun.Size = new System.Drawing.Size(219, 19);
            toolTipTitleItem1.Text = "AutoRun";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Al iniciar alleTia comienza a sonar música";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.checkAutoRun.SuperTip = superToolTip1;
            this.checkAutoRun.TabIndex = 0;
            this.checkAutoRun.CheckedChanged += new System.EventHandler(this.checkAutoRun_CheckedChanged);
            // 
            // checkAceptaRojos
            // 
            this.checkAceptaRojos.Location = new System.Drawing.Point(71, 70);
            this.checkAceptaRojos.Name = "checkAceptaRojos";
            this.checkAceptaRojos.Properties.Caption = "La lista de aire acepta rojos (y celestes)";
            this.checkAceptaRojos.Size = new System.Drawing.Size(219, 19);
            toolTipTitleItem2.Text = "Lista Roja";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Son las ultimas canciones reproducidas, señaladas con una bandera roja para facil" +
    "itar la no repetición de música";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.checkAceptaRojos.SuperTip = superToolTip2;
            this.checkAceptaRojos.TabIndex = 2;
            this.checkAceptaRojos.CheckedChanged += new System.EventHandler(this.checkAceptaRojos_CheckedChanged);
            // 
            // checkSplash
            // 
            this.checkSplash.Location = new System.Drawing.Point(71, 127);
            this.checkSplash.Name = "checkSplash";
            this.checkSplash.Properties.Caption = "Muestra ventana de notificación de canción actual";
            this.checkSplash.Size = new System.Drawing.Size(271, 19);
            toolTipTitleItem3.Text = "Ventana de Notificación";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "A cada canción nueva que suene abre una ventana de notificación con los datos del" +
    " ID3 Tag ";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.checkSplash.SuperTip = superToolTip3;
            this.checkSplash.TabIndex = 4;
            this.checkSplash.CheckedChanged += new System.EventHandler(this.checkSplash_CheckedChanged);
            // 
            // lblRojos
            // 
            this.lblRojos.Location = new System.Drawing.Point(343, 73);
            this.lblRojos.Name = "lblRojos";
            this.lblRojos.Size = new System.Drawing.Size(51, 13);
            this.lblRojos.TabIndex = 10;
            this.lblRojos.Text = "Lista Roja:";
            // 
            // spinRojos
            // 
            this.spinRojos.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinRojos.Location = new System.Drawing.Point(397, 69);
            this.spinRojos.Name = "spinRojos";
            this.spinRojos.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinRojos.Properties.IsFloatValue = false;
            this.spinRojos.Properties.Mask.EditMask = "N00";
            this.spinRojos.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinRojos.Properties.MinValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinRojos.Size = new System.Drawing.Size(50, 20);
            this.spinRojos.TabIndex = 11;
            this.spinRojos.EditValueChanged += new System.EventHandler(this.spinRojos_EditValueChanged);
            // 
            // volumen
            // 
            this.volumen.EditValue = 100;
            this.volumen.Location = new System.Drawing.Point(363, 12);
            this.volumen.Name = "volumen";
            this.volumen.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.volumen.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.volumen.Properties.Maximum = 100;
            this.volumen.Properties.ShowValueToolTip = true;
            this.volumen.Properties.TickFrequency = 10;
            this.volumen.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.volumen.Size = new System.Drawing.Size(136, 45);
            this.volumen.TabIndex = 43;
            this.volumen.Value = 100;
            this.volumen.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.volumen_BeforeShowValueToolTip);
            this.volumen.EditValueChanged += new System.EventHandler(this.volumen_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(448, 73);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(47, 13);
            this.labelControl2.TabIndex = 47;
            this.labelControl2.Text = "canciones";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(73, 171);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(249, 13);
            this.labelControl1.TabIndex = 49;
            this.labelControl1.Text = "Programación - Automatizar la lista de Reproducción";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(105, 197);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(159, 13);
            this.labelControl3.TabIndex = 50;
            this.labelControl3.Text = "Programar cuando la lista llega a:";
            // 
            // spinMinLista
            // 
            this.spinMinLista.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinMinLista.Location = new System.Drawing.Point(272, 194);
            this.spinMinLista.Name = "spinMinLista";
            this.spinMinLista.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinMinLista.Properties.IsFloatValue = false;
            this.spinMinLista.Properties.Mask.EditMask = "N00";
            this.spinMinLista.Properties.MaxValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.spinMinLista.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMinLista.Size = new System.Drawing.Size(50, 20);
            this.spinMinLista.TabIndex = 51;
            this.spinMinLista.EditValueChanged += new System.EventHandler(this.spinMinLista_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(328, 197);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(47, 13);
            this.labelControl4.TabIndex = 52;
            this.labelControl4.Text = "canciones";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(328, 221);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(47, 13);
            this.labelControl5.TabIndex = 55;
            this.labelControl5.Text = "canciones";
            // 
            // spinCantProgramar
            // 
            this.spinCantProgramar.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinCantProgramar.Location = new System.Drawing.Point(272, 218);
            this.spinCantProgramar.Name = "spinCantProgramar";
            this.spinCantProgramar.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinCantProgramar.Properties.IsFloatValue = false;
            this.spinCantProgramar.Properties.Mask.EditMask = "N00";
            this.spinCantProgramar.Properties.MaxValue = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.spinCantProgramar.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinCantProgramar.Size = new System.Drawing.Size(50, 20);
            this.spinCantProgramar.TabIndex = 54;
            this.spinCantProgramar.EditValueChanged += new System.EventHandler(this.spinCantProgramar_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(105, 221);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(107, 13);
            this.labelControl6.TabIndex = 53;
            this.labelControl6.Text = "Al programar agregar:";
            // 
            // checkExpiraTanda
            // 
            this.checkExpiraTanda.Location = new System.Drawing.Point(71, 272);
            this.checkExpiraTanda.Name = "checkExpiraTanda";
            this.checkExpiraTanda.Properties.Caption = "Las Tandas nunca expiran";
            this.checkExpiraTanda.Size = new System.Drawing.Size(251, 19);
            toolTipTitleItem4.Text = "Tandas";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "Si pasada una cantidad de minutos y la tanda\r\nno pudo salir al aire (por ejemplo" +
    " mientras una\r\ntransmision de streaming) se puede borrar este evento tanda.";
            superToolTip4.Items.Add(toolTipTitleItem4);
            superToolTip4.Items.Add(toolTipItem4);
            this.checkExpiraTanda.SuperTip = superToolTip4;
            this.checkExpiraTanda.TabIndex = 57;
            this.checkExpiraTanda.CheckedChanged += new System.EventHandler(this.checkExpiraTanda_CheckedChanged);
            // 
            // spinMinutosExpiraTanda
            // 
            this.spinMinutosExpiraTanda.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinMinutosExpiraTanda.Location = new System.Drawing.Point(328, 271);
            this.spinMinutosExpiraTanda.Name = "spinMinutosExpiraTanda";
            this.spinMinutosExpiraTanda.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinMinutosExpiraTanda.Properties.IsFloatValue = false;
            this.spinMinutosExpiraTanda.Properties.Mask.EditMask = "N00";
            this.spinMinutosExpiraTanda.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinMinutosExpiraTanda.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMinutosExpiraTanda.Size = new System.Drawing.Size(50, 20);
            this.spinMinutosExpiraTanda.TabIndex = 59;
            this.spinMinutosExpiraTanda.EditValueChanged += new System.EventHandler(this.spinMinutosExpiraTanda_EditValueChanged);
            // 
            // lblMinutos
            // 
            this.lblMinutos.Location = new System.Drawing.Point(384, 275);
            this.lblMinutos.Name = "lblMinutos";
            this.lblMinutos.Size = new System.Drawing.Size(37, 13);
            this.lblMinutos.TabIndex = 58;
            this.lblMinutos.Text = "minutos";
            // 
            // pictureEdit6
            // 
            this.pictureEdit6.EditValue = alleTia.Properties.Resources.reproduccion;
            this.pictureEdit6.Location = new System.Drawing.Point(24, 316);
            this.pictureEdit6.Name = "pictureEdit6";
            this.pictureEdit6.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit6.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit6.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit6.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit6.Size = new System.Drawing.Size(32, 32);
            this.pictureEdit6.TabIndex = 60;
            // 
            // pictureEdit4
            // 
            this.pictureEdit4.EditValue = alleTia.Properties.Resources.Dollar1;
            this.pictureEdit4.Location = new System.Drawing.Point(24, 265);
            this.pictureEdit4.Name = "pictureEdit4";
            this.pictureEdit4.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit4.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit4.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit4.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit4.Size = new System.Drawing.Size(32, 32);
            this.pictureEdit4.TabIndex = 56;
            // 
            // pictureEdit3
            // 
            this.pictureEdit3.EditValue = alleTia.Properties.Resources.notepad;
            this.pictureEdit3.Location = new System.Drawing.Point(24, 171);
            this.pictureEdit3.Name = "pictureEdit3";
            this.pictureEdit3.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit3.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit3.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit3.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit3.Size = new System.Drawing.Size(32, 32);
            this.pictureEdit3.TabIndex = 48;
            // 
            // pictureEdit5
            // 
            this.pictureEdit5.EditValue = alleTia.Properties.Resources.parlante32_2;
            this.pictureEdit5.Location = new System.Drawing.Point(340, 17);
            this.pictureEdit5.Name = "pictureEdit5";
            this.pictureEdit5.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit5.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit5.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit5.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit5.Size = new System.Drawing.Size(28, 33);
            this.pictureEdit5.TabIndex = 44;
            // 
            // pictureEdit2
            // 
            this.pictureEdit2.EditValue = alleTia.Properties.Resources.ok;
            this.pictureEdit2.Location = new System.Drawing.Point(24, 120);
            this.pictureEdit2.Name = "pictureEdit2";
            this.pictureEdit2.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit2.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit2.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit2.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit2.Size = new System.Drawing.Size(32, 32);
            this.pictureEdit2.TabIndex = 5;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = alleTia.Properties.Resources.banderaRoja;
            this.pictureEdit1.Location = new System.Drawing.Point(24, 69);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Size = new System.Drawing.Size(32, 32);
            this.pictureEdit1.TabIndex = 3;
            // 
            // pic1
            // 
            this.pic1.EditValue = alleTia.Properties.Resources.speaker_check;
            this.pic1.Location = new System.Drawing.Point(24, 18);
            this.pic1.Name = "pic1";
            this.pic1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pic1.Properties.Appearance.Options.UseBackColor = true;
            this.pic1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pic1.Size = new System.Drawing.Size(32, 32);
            this.pic1.TabIndex = 1;
            // 
            // spinMinutosExpiraEvento
            // 
            this.spinMinutosExpiraEvento.EditValue = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.spinMinutosExpiraEvento.Location = new System.Drawing.Point(328, 315);
            this.spinMinutosExpiraEvento.Name = "spinMinutosExpiraEvento";
            this.spinMinutosExpiraEvento.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinMinutosExpiraEvento.Properties.IsFloatValue = false;
            this.spinMinutosExpiraEvento.Properties.Mask.EditMask = "N00";
            this.spinMinutosExpiraEvento.Properties.MaxValue = new decimal(new int[] {
            500,
            0,
            0,
            0});
            this.spinMinutosExpiraEvento.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinMinutosExpiraEvento.Size = new System.Drawing.Size(50, 20);
            this.spinMinutosExpiraEvento.TabIndex = 63;
            this.spinMinutosExpiraEvento.EditValueChanged += new System.EventHandler(this.spinMinutosExpiraEvento_EditValueChanged);
            // 
            // lblMinutos2
            // 
            this.lblMinutos2.Location = new System.Drawing.Point(384, 318);
            this.lblMinutos2.Name = "lblMinutos2";
            this.lblMinutos2.Size = new System.Drawing.Size(37, 13);
            this.lblMinutos2.TabIndex = 62;
            this.lblMinutos2.Text = "minutos";
            // 
            // checkExpiraEvento
            // 
            this.checkExpiraEvento.Location = new System.Drawing.Point(71, 316);
            this.checkExpiraEvento.Name = "checkExpiraEvento";
            this.checkExpiraEvento.Properties.Caption = "Los Eventos";
            this.checkExpiraEvento.Size = new System.Drawing.Size(251, 19);
            toolTipTitleItem5.Text = "Eventos";
            toolTipItem5.LeftIndent = 6;
            toolTipItem5.Text = "Si pasada una cantidad de minutos y el evento\r\nno pudo salir al aire (por ejemplo" +
    " mientras una\r\ntransmision de streaming) se puede borrar este evento.";
            superToolTip5.Items.Add(toolTipTitleItem5);
            superToolTip5.Items.Add(toolTipItem5);
            this.checkExpiraEvento.SuperTip = superToolTip5;
            this.checkExpiraEvento.TabIndex = 61;
            this.checkExpiraEvento.CheckedChanged += new System.EventHandler(this.checkExpiraEvento_CheckedChanged);
            // 
            // checkRojosEventos
            // 
            this.checkRojosEventos.Location = new System.Drawing.Point(71, 92);
            this.checkRojosEventos.Name = "checkRojosEventos";
            this.checkRojosEventos.Properties.Caption = "Los Eventos aceptan rojos";
            this.checkRojosEventos.Size = new System.Drawing.Size(219, 19);
            toolTipTitleItem6.Text = "Lista Roja en Eventos";
            toolTipItem6.LeftIndent = 6;
            toolTipItem6.Text = "Indique si los eventos aceptan canciones en Rojo. Nota: Los artísticos siempre so" +
    "n aceptados.";
            superToolTip6.Items.Add(toolTipTitleItem6);
            superToolTip6.Items.Add(toolTipItem6);
            this.checkRojosEventos.SuperTip = superToolTip6;
            this.checkRojosEventos.TabIndex = 67;
            this.checkRojosEventos.CheckedChanged += new System.EventHandler(this.checkRojosEventos_CheckedChanged);
            // 
            // checkEventosSatelite
            // 
            this.checkEventosSatelite.Location = new System.Drawing.Point(91, 340);
            this.checkEventosSatelite.Name = "checkEventosSatelite";
            this.checkEventosSatelite.Properties.Caption = "Los Eventos satelite tambien expiran";
            this.checkEventosSatelite.Size = new System.Drawing.Size(231, 19);
            toolTipTitleItem7.Text = "Eventos";
            toolTipItem7.LeftIndent = 6;
            toolTipItem7.Text = "Si pasada una cantidad de minutos y el evento\r\nno pudo salir al aire (por ejemplo" +
    " mientras una\r\ntransmision de streaming) se puede borrar este evento. ";
            superToolTip7.Items.Add(toolTipTitleItem7);
            superToolTip7.Items.Add(toolTipItem7);
            this.checkEventosSatelite.SuperTip = superToolTip7;
            this.checkEventosSatelite.TabIndex = 68;
            // 
            // checkEventosInmediatos
            // 
            this.checkEventosInmediatos.Location = new System.Drawing.Point(91, 360);
            this.checkEventosInmediatos.Name = "checkEventosInmediatos";
            this.checkEventosInmediatos.Properties.Caption = "Los Eventos inmediatos tambien expiran";
            this.checkEventosInmediatos.Size = new System.Drawing.Size(231, 19);
            toolTipTitleItem8.Text = "Eventos";
            toolTipItem8.LeftIndent = 6;
            toolTipItem8.Text = "Si pasada una cantidad de minutos y el evento\r\nno pudo salir al aire (por ejemplo" +
    " mientras una\r\ntransmision de streaming) se puede borrar este evento.";
            superToolTip8.Items.Add(toolTipTitleItem8);
            superToolTip8.Items.Add(toolTipItem8);
            this.checkEventosInmediatos.SuperTip = superToolTip8;
            this.checkEventosInmediatos.TabIndex = 69;
            // 
            // ConfigGeneral
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkEventosInmediatos);
            this.Controls.Add(this.checkEventosSatelite);
            this.Controls.Add(this.checkRojosEventos);
            this.Controls.Add(this.spinMinutosExpiraEvento);
            this.Controls.Add(this.lblMinutos2);
            this.Controls.Add(this.checkExpiraEvento);
            this.Controls.Add(this.pictureEdit6);
            this.Controls.Add(this.spinMinutosExpiraTanda);
            this.Controls.Add(this.lblMinutos);
            this.Controls.Add(this.checkExpiraTanda);
            this.Controls.Add(this.pictureEdit4);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.spinCantProgramar);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.spinMinLista);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pictureEdit3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.pictureEdit5);
            this.Controls.Add(this.volumen);
            this.Controls.Add(this.spinRojos);
            this.Controls.Add(this.lblRojos);
            this.Controls.Add(this.pictureEdit2);
            this.Controls.Add(this.checkSplash);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.checkAceptaRojos);
            this.Controls.Add(this.pic1);
            this.Controls.Add(this.checkAutoRun);
            this.Name = "ConfigGeneral";
            this.Size = new System.Drawing.Size(573, 425);
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoRun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAceptaRojos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkSplash.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinRojos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumen.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volumen)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMinLista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinCantProgramar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExpiraTanda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMinutosExpiraTanda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit6.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit4.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit3.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit5.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinMinutosExpiraEvento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkExpiraEvento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkRojosEventos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEventosSatelite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkEventosInmediatos.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit checkAutoRun;
        private DevExpress.XtraEditors.PictureEdit pic1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.CheckEdit checkAceptaRojos;
        private DevExpress.XtraEditors.PictureEdit pictureEdit2;
        private DevExpress.XtraEditors.CheckEdit checkSplash;
        private DevExpress.XtraEditors.LabelControl lblRojos;
        private DevExpress.XtraEditors.SpinEdit spinRojos;
        private DevExpress.XtraEditors.PictureEdit pictureEdit5;
        private DevExpress.XtraEditors.TrackBarControl volumen;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PictureEdit pictureEdit3;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SpinEdit spinMinLista;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.SpinEdit spinCantProgramar;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.PictureEdit pictureEdit4;
        private DevExpress.XtraEditors.CheckEdit checkExpiraTanda;
        private DevExpress.XtraEditors.SpinEdit spinMinutosExpiraTanda;
        private DevExpress.XtraEditors.LabelControl lblMinutos;
        private DevExpress.XtraEditors.PictureEdit pictureEdit6;
        private DevExpress.XtraEditors.SpinEdit spinMinutosExpiraEvento;
        private DevExpress.XtraEditors.LabelControl lblMinutos2;
        private DevExpress.XtraEditors.CheckEdit checkExpiraEvento;
        private DevExpress.XtraEditors.CheckEdit checkRojosEventos;
        private DevExpress.XtraEditors.CheckEdit checkEventosSatelite;
        private DevExpress.XtraEditors.CheckEdit checkEventosInmediatos;
    }
}
