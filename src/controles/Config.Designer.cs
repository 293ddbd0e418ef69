namespace alleTia.controles
{
    partial class Config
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Config));
            this.navBarConfig = new DevExpress.XtraNavBar.NavBarControl();
            this.navGeneral = new DevExpress.XtraNavBar.NavBarGroup();
            this.navInicio = new DevExpress.XtraNavBar.NavBarItem();
            this.navCarpetas = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarItem1 = new DevExpress.XtraNavBar.NavBarItem();
            this.navHisto = new DevExpress.XtraNavBar.NavBarItem();
            this.navRadiologo = new DevExpress.XtraNavBar.NavBarItem();
            this.navFTP = new DevExpress.XtraNavBar.NavBarItem();
            this.navSatelite = new DevExpress.XtraNavBar.NavBarItem();
            this.navBarGroup2 = new DevExpress.XtraNavBar.NavBarGroup();
            this.navSilencio = new DevExpress.XtraNavBar.NavBarItem();
            this.navTiemposMezclador = new DevExpress.XtraNavBar.NavBarItem();
            this.navTarjetas = new DevExpress.XtraNavBar.NavBarItem();
            this.navCompresor = new DevExpress.XtraNavBar.NavBarItem();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.split = new DevExpress.XtraEditors.SplitContainerControl();
            ((System.ComponentModel.ISupportInitialize)(this.navBarConfig)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.split)).BeginInit();
            this.split.SuspendLayout();
            this.SuspendLayout();
            // 
            // navBarConfig
            // 
            this.navBarConfig.ActiveGroup = this.navGeneral;
            this.navBarConfig.Dock = System.Windows.Forms.DockStyle.Fill;
            this.navBarConfig.Groups.AddRange(new DevExpress.XtraNavBar.NavBarGroup[] {
            this.navGeneral,
            this.navBarGroup2});
            this.navBarConfig.HideGroupCaptions = true;
            this.navBarConfig.Items.AddRange(new DevExpress.XtraNavBar.NavBarItem[] {
            this.navCarpetas,
            this.navTiemposMezclador,
            this.navInicio,
            this.navTarjetas,
            this.navSilencio,
            this.navHisto,
            this.navBarItem1,
            this.navFTP,
            this.navRadiologo,
            this.navSatelite,
            this.navCompresor});
            this.navBarConfig.Location = new System.Drawing.Point(0, 0);
            this.navBarConfig.Name = "navBarConfig";
            this.navBarConfig.OptionsNavPane.ExpandedWidth = 141;
            this.navBarConfig.OptionsNavPane.ShowExpandButton = false;
            this.navBarConfig.ShowGroupHint = false;
            this.navBarConfig.Size = new System.Drawing.Size(141, 452);
            this.navBarConfig.SmallImages = this.image24;
            this.navBarConfig.TabIndex = 0;
            this.navBarConfig.Text = "navBarControl1";
            // 
            // navGeneral
            // 
            this.navGeneral.Caption = "General";
            this.navGeneral.Expanded = true;
            this.navGeneral.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navInicio),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navCarpetas),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navBarItem1),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navHisto),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navRadiologo),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navFTP),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navSatelite)});
            this.navGeneral.Name = "navGeneral";
            // 
            // navInicio
            // 
            this.navInicio.Caption = "Opciones";
            this.navInicio.Name = "navInicio";
            this.navInicio.SmallImageIndex = 3;
            this.navInicio.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navInicio_LinkClicked);
            // 
            // navCarpetas
            // 
            this.navCarpetas.Caption = "Audios";
            this.navCarpetas.Name = "navCarpetas";
            this.navCarpetas.SmallImageIndex = 0;
            this.navCarpetas.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navCarpetas_LinkClicked);
            // 
            // navBarItem1
            // 
            this.navBarItem1.Caption = "easyTanda";
            this.navBarItem1.Name = "navBarItem1";
            this.navBarItem1.SmallImageIndex = 13;
            this.navBarItem1.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navBarItem1_LinkClicked);
            // 
            // navHisto
            // 
            this.navHisto.Caption = "R.D.S.";
            this.navHisto.Name = "navHisto";
            this.navHisto.SmallImageIndex = 9;
            this.navHisto.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navHisto_LinkClicked);
            // 
            // navRadiologo
            // 
            this.navRadiologo.Caption = "Logo Radio";
            this.navRadiologo.Name = "navRadiologo";
            this.navRadiologo.SmallImageIndex = 15;
            this.navRadiologo.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navRadiologo_LinkClicked);
            // 
            // navFTP
            // 
            this.navFTP.Caption = "FTP webpage";
            this.navFTP.Name = "navFTP";
            this.navFTP.SmallImageIndex = 14;
            this.navFTP.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navFTP_LinkClicked);
            // 
            // navSatelite
            // 
            this.navSatelite.Caption = "Satélite";
            this.navSatelite.Name = "navSatelite";
            this.navSatelite.SmallImageIndex = 11;
            this.navSatelite.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navSatelite_LinkClicked);
            // 
            // navBarGroup2
            // 
            this.navBarGroup2.Caption = "Reproductor";
            this.navBarGroup2.Expanded = true;
            this.navBarGroup2.ItemLinks.AddRange(new DevExpress.XtraNavBar.NavBarItemLink[] {
            new DevExpress.XtraNavBar.NavBarItemLink(this.navTarjetas),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navTiemposMezclador),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navSilencio),
            new DevExpress.XtraNavBar.NavBarItemLink(this.navCompresor)});
            this.navBarGroup2.Name = "navBarGroup2";
            // 
            // navSilencio
            // 
            this.navSilencio.Caption = "Silencio";
            this.navSilencio.Name = "navSilencio";
            this.navSilencio.SmallImageIndex = 8;
            this.navSilencio.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navSilencio_LinkClicked);
            // 
            // navTiemposMezclador
            // 
            this.navTiemposMezclador.Caption = "Tiempos";
            this.navTiemposMezclador.Name = "navTiemposMezclador";
            this.navTiemposMezclador.SmallImageIndex = 2;
            this.navTiemposMezclador.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navTiemposMezclador_LinkClicked);
            // 
            // navTarjetas
            // 
            this.navTarjetas.Caption = "Salidas";
            this.navTarjetas.Name = "navTarjetas";
            this.navTarjetas.SmallImageIndex = 4;
            this.navTarjetas.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navTarjetas_LinkClicked);
            // 
            // navCompresor
            // 
            this.navCompresor.Caption = "A.G.C.";
            this.navCompresor.Name = "navCompresor";
            this.navCompresor.SmallImageIndex = 16;
            toolTipTitleItem1.Text = "A.G.C.";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Auto gain control - procesadores de audio.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.navCompresor.SuperTip = superToolTip1;
            this.navCompresor.LinkClicked += new DevExpress.XtraNavBar.NavBarLinkEventHandler(this.navCompresor_LinkClicked);
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "folder_browse.png");
            this.image24.Images.SetKeyName(1, "music2.png");
            this.image24.Images.SetKeyName(2, "equalizer-edit.png");
            this.image24.Images.SetKeyName(3, "options.png");
            this.image24.Images.SetKeyName(4, "speaker.png");
            this.image24.Images.SetKeyName(5, "alarm.png");
            this.image24.Images.SetKeyName(6, "disc-list.png");
            this.image24.Images.SetKeyName(7, "music-add.png");
            this.image24.Images.SetKeyName(8, "action_sound_mute.png");
            this.image24.Images.SetKeyName(9, "pin_red.png");
            this.image24.Images.SetKeyName(10, "database.png");
            this.image24.Images.SetKeyName(11, "execute.png");
            this.image24.Images.SetKeyName(12, "network_database.png");
            this.image24.Images.SetKeyName(13, "Dollar.png");
            this.image24.Images.SetKeyName(14, "globe.png");
            this.image24.Images.SetKeyName(15, "picture.png");
            this.image24.Images.SetKeyName(16, "speaker-volume.png");
            // 
            // split
            // 
            this.split.Dock = System.Windows.Forms.DockStyle.Fill;
            this.split.Location = new System.Drawing.Point(0, 0);
            this.split.Name = "split";
            this.split.Panel1.Controls.Add(this.navBarConfig);
            this.split.Panel1.Text = "Panel1";
            this.split.Panel2.Text = "Panel2";
            this.split.Size = new System.Drawing.Size(710, 452);
            this.split.SplitterPosition = 141;
            this.split.TabIndex = 1;
            this.split.Text = "splitContainerControl1";
            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.split);
            this.Name = "Config";
            this.Size = new System.Drawing.Size(710, 452);
            this.VisibleChanged += new System.EventHandler(this.Config_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.navBarConfig)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.split)).EndInit();
            this.split.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraNavBar.NavBarControl navBarConfig;
        private DevExpress.XtraNavBar.NavBarGroup navGeneral;
        private DevExpress.XtraEditors.SplitContainerControl split;
        private DevExpress.XtraNavBar.NavBarItem navCarpetas;
        private DevExpress.Utils.ImageCollection image24;
        private DevExpress.XtraNavBar.NavBarGroup navBarGroup2;
        private DevExpress.XtraNavBar.NavBarItem navTiemposMezclador;
        private DevExpress.XtraNavBar.NavBarItem navInicio;
        private DevExpress.XtraNavBar.NavBarItem navTarjetas;
        private DevExpress.XtraNavBar.NavBarItem navSilencio;
        private DevExpress.XtraNavBar.NavBarItem navHisto;
        private DevExpress.XtraNavBar.NavBarItem navBarItem1;
        private DevExpress.XtraNavBar.NavBarItem navFTP;
        private DevExpress.XtraNavBar.NavBarItem navRadiologo;
        private DevExpress.XtraNavBar.NavBarItem navSatelite;
        private DevExpress.XtraNavBar.NavBarItem navCompresor;
    }
}
