namespace alleTia
{
    partial class easyPrincipal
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
            DevExpress.XtraSplashScreen.SplashScreenManager splashScreenManager1 = new DevExpress.XtraSplashScreen.SplashScreenManager(this, null, true, true);
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(easyPrincipal));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            this.ribbon = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.applicationMenu1 = new DevExpress.XtraBars.Ribbon.ApplicationMenu(this.components);
            this.barButtonItem3 = new DevExpress.XtraBars.BarButtonItem();
            this.botActivar = new DevExpress.XtraBars.BarButtonItem();
            this.botAbout = new DevExpress.XtraBars.BarButtonItem();
            this.image16 = new DevExpress.Utils.ImageCollection(this.components);
            this.barDockAire = new DevExpress.XtraBars.BarButtonItem();
            this.barFavoritos = new DevExpress.XtraBars.BarEditItem();
            this.repositoryFavoritos = new DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox();
            this.imageFavoritos = new DevExpress.Utils.ImageCollection(this.components);
            this.misSkin = new DevExpress.XtraBars.RibbonGalleryBarItem();
            this.status = new DevExpress.XtraBars.BarStaticItem();
            this.barEditLista = new DevExpress.XtraBars.BarButtonItem();
            this.barEditFinal = new DevExpress.XtraBars.BarButtonItem();
            this.botOscuro = new DevExpress.XtraBars.BarButtonItem();
            this.botOcultarReproductor = new DevExpress.XtraBars.BarCheckItem();
            this.botOcultarLista = new DevExpress.XtraBars.BarCheckItem();
            this.botOcultarAsistente = new DevExpress.XtraBars.BarCheckItem();
            this.botHTHRibbon = new DevExpress.XtraBars.BarButtonItem();
            this.botClaro = new DevExpress.XtraBars.BarButtonItem();
            this.WaveClasic = new DevExpress.XtraBars.BarButtonItem();
            this.waveVerde = new DevExpress.XtraBars.BarButtonItem();
            this.waveAzul = new DevExpress.XtraBars.BarButtonItem();
            this.barStreaming = new DevExpress.XtraBars.BarButtonItem();
            this.botDescargar = new DevExpress.XtraBars.BarButtonItem();
            this.botApple = new DevExpress.XtraBars.BarButtonItem();
            this.statusCambios = new DevExpress.XtraBars.BarStaticItem();
            this.botSatelite = new DevExpress.XtraBars.BarButtonItem();
            this.botContadorDeVeces = new DevExpress.XtraBars.BarButtonItem();
            this.botAntirepeatReset = new DevExpress.XtraBars.BarButtonItem();
            this.botListaRojaReset = new DevExpress.XtraBars.BarButtonItem();
            this.image32 = new DevExpress.Utils.ImageCollection(this.components);
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.rPageActivar = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPage2 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonVer = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.ribbonStatusBar = new DevExpress.XtraBars.Ribbon.RibbonStatusBar();
            this.panelAire = new DevExpress.XtraEditors.PanelControl();
            this.defaultLookAndFeel1 = new DevExpress.LookAndFeel.DefaultLookAndFeel(this.components);
            this.splitMain = new DevExpress.XtraEditors.SplitContainerControl();
            this.tabIzquierda = new DevExpress.XtraTab.XtraTabControl();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.tabLista = new DevExpress.XtraTab.XtraTabPage();
            this.splitListas = new DevExpress.XtraEditors.SplitContainerControl();
            this.tabPageEventos = new DevExpress.XtraTab.XtraTabPage();
            this.tabPageTandas = new DevExpress.XtraTab.XtraTabPage();
            this.tabDerecha = new DevExpress.XtraTab.XtraTabControl();
            this.tabBuscador = new DevExpress.XtraTab.XtraTabPage();
            this.musicSearch1 = new alleTia.controles.MusicSearch();
            this.tabArbol = new DevExpress.XtraTab.XtraTabPage();
            this.tabArboles = new DevExpress.XtraTab.XtraTabControl();
            this.xtraTabPage1 = new DevExpress.XtraTab.XtraTabPage();
            this.arbol1 = new ArbolLista();
            this.xtraTabPage2 = new DevExpress.XtraTab.XtraTabPage();
            this.arbol2 = new ArbolLista();
            this.xtraTabPage3 = new DevExpress.XtraTab.XtraTabPage();
            this.arbol3 = new ArbolLista();
            this.tabArte = new DevExpress.XtraTab.XtraTabPage();
            this.tabPisadores = new DevExpress.XtraTab.XtraTabPage();
            this.ucPisadores1 = new alleTia.controles.UCPisadores();
            this.tabWeb = new DevExpress.XtraTab.XtraTabPage();
            this.webSearch1 = new WebSearch();
            this.tabPageProgramacion = new DevExpress.XtraTab.XtraTabPage();
            this.tabHisto = new DevExpress.XtraTab.XtraTabPage();
            this.histo1 = new alleTia.controles.Histo();
            this.tabConfigurar = new DevExpress.XtraTab.XtraTabPage();
            this.config1 = new alleTia.controles.Config();
            this.timerSplashSong = new System.Windows.Forms.Timer(this.components);
            this.timerListaEventos = new System.Windows.Forms.Timer(this.components);
            this.timerConfig = new System.Windows.Forms.Timer(this.components);
            this.timerStatus = new System.Windows.Forms.Timer(this.components);
            this.backStreamingConnect = new System.ComponentModel.BackgroundWorker();
            this.timerInicio = new System.Windows.Forms.Timer(this.components);
            this.backNuevasVersiones = new System.ComponentModel.BackgroundWorker();
            this.backOyentes = new System.ComponentModel.BackgroundWorker();
            this.timerOyentes = new System.Windows.Forms.Timer(this.components);
            this.timerCambiosEnMusica = new System.Windows.Forms.Timer(this.components);
            this.timerSatelite = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryFavoritos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageFavoritos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAire)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabIzquierda)).BeginInit();
            this.tabIzquierda.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            this.tabLista.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitListas)).BeginInit();
            this.splitListas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabDerecha)).BeginInit();
            this.tabDerecha.SuspendLayout();
            this.tabBuscador.SuspendLayout();
            this.tabArbol.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tabArboles)).BeginInit();
            this.tabArboles.SuspendLayout();
            this.xtraTabPage1.SuspendLayout();
            this.xtraTabPage2.SuspendLayout();
            this.xtraTabPage3.SuspendLayout();
            this.tabPisadores.SuspendLayout();
            this.tabWeb.SuspendLayout();
            this.tabHisto.SuspendLayout();
            this.tabConfigurar.SuspendLayout();
            this.SuspendLayout();
            // 
            // ribbon
            // 
            this.ribbon.ApplicationButtonDropDownControl = this.applicationMenu1;
            this.ribbon.ApplicationIcon = alleTia.Properties.Resources.parlante48;
            this.ribbon.ExpandCollapseItem.Id = 0;
            this.ribbon.Images = this.image16;
            this.ribbon.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbon.ExpandCollapseItem,
            this.barDockAire,
            this.barFavoritos,
            this.misSkin,
            this.status,
            this.barEditLista,
            this.barEditFinal,
            this.barButtonItem3,
            this.botAbout,
            this.botActivar,
            this.botOscuro,
            this.botOcultarReproductor,
            this.botOcultarLista,
            this.botOcultarAsistente,
            this.botHTHRibbon,
            this.botClaro,
            this.WaveClasic,
            this.waveVerde,
            this.waveAzul,
            this.barStreaming,
            this.botDescargar,
            this.botApple,
            this.statusCambios,
            this.botSatelite,
            this.botContadorDeVeces,
            this.botAntirepeatReset,
            this.botListaRojaReset});
            this.ribbon.LargeImages = this.image32;
            this.ribbon.Location = new System.Drawing.Point(0, 0);
            this.ribbon.MaxItemId = 54;
            this.ribbon.Name = "ribbon";
            this.ribbon.PageHeaderItemLinks.Add(this.barFavoritos);
            this.ribbon.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1,
            this.ribbonPage2});
            this.ribbon.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryFavoritos,
            this.repositoryItemCheckEdit1});
            this.ribbon.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.True;
            this.ribbon.ShowToolbarCustomizeItem = false;
            this.ribbon.Size = new System.Drawing.Size(1286, 147);
            this.ribbon.StatusBar = this.ribbonStatusBar;
            this.ribbon.Toolbar.ItemLinks.Add(this.barDockAire);
            this.ribbon.Toolbar.ItemLinks.Add(this.barEditLista);
            this.ribbon.Toolbar.ItemLinks.Add(this.botSatelite);
            this.ribbon.Toolbar.ShowCustomizeItem = false;
            // 
            // applicationMenu1
            // 
            this.applicationMenu1.ItemLinks.Add(this.barButtonItem3);
            this.applicationMenu1.ItemLinks.Add(this.botActivar, true);
            this.applicationMenu1.ItemLinks.Add(this.botAbout);
            this.applicationMenu1.Name = "applicationMenu1";
            this.applicationMenu1.Ribbon = this.ribbon;
            // 
            // barButtonItem3
            // 
            this.barButtonItem3.Caption = "Editar Listas .M3U .ROT .SEQ";
            this.barButtonItem3.Id = 18;
            this.barButtonItem3.ImageIndex = 9;
            this.barButtonItem3.LargeImageIndex = 9;
            this.barButtonItem3.Name = "barButtonItem3";
            this.barButtonItem3.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem3_ItemClick);
            // 
            // botActivar
            // 
            this.botActivar.Caption = "Activar versión comercial";
            this.botActivar.Id = 20;
            this.botActivar.LargeImageIndex = 13;
            this.botActivar.Name = "botActivar";
            this.botActivar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botActivar_ItemClick);
            // 
            // botAbout
            // 
            this.botAbout.Caption = "Acerca de alleTia";
            this.botAbout.Id = 19;
            this.botAbout.ImageIndex = 6;
            this.botAbout.LargeImageIndex = 12;
            this.botAbout.Name = "botAbout";
            this.botAbout.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botAbout_ItemClick);
            // 
            // image16
            // 
            this.image16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image16.ImageStream")));
            this.image16.Images.SetKeyName(0, "sort_down.png");
            this.image16.Images.SetKeyName(1, "sort_up.png");
            this.image16.Images.SetKeyName(2, "speaker-ok.png");
            this.image16.Images.SetKeyName(3, "speaker-remove.png");
            this.image16.Images.SetKeyName(4, "ok.png");
            this.image16.Images.SetKeyName(5, "warning.png");
            this.image16.Images.SetKeyName(6, "info.png");
            this.image16.Images.SetKeyName(7, "alarm.png");
            this.image16.Images.SetKeyName(8, "document_music.png");
            this.image16.Images.SetKeyName(9, "disc-list.png");
            this.image16.Images.SetKeyName(10, "sound.png");
            this.image16.Images.SetKeyName(11, "musicalizador.png");
            this.image16.Images.SetKeyName(12, "window-check.png");
            this.image16.Images.SetKeyName(13, "cloudiness_partly (2).png");
            this.image16.Images.SetKeyName(14, "execute16.png");
            this.image16.Images.SetKeyName(15, "cancel16.png");
            this.image16.Images.SetKeyName(16, "download16.png");
            this.image16.Images.SetKeyName(17, "lista.png");
            this.image16.Images.SetKeyName(18, "execute16.png");
            // 
            // barDockAire
            // 
            this.barDockAire.Caption = "Reproductor Abajo";
            this.barDockAire.Id = 1;
            this.barDockAire.ImageIndex = 0;
            this.barDockAire.LargeImageIndex = 0;
            this.barDockAire.Name = "barDockAire";
            this.barDockAire.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barDockAire_ItemClick);
            // 
            // barFavoritos
            // 
            this.barFavoritos.AutoHideEdit = false;
            this.barFavoritos.Edit = this.repositoryFavoritos;
            this.barFavoritos.EditValue = "";
            this.barFavoritos.Id = 2;
            this.barFavoritos.Name = "barFavoritos";
            this.barFavoritos.Width = 210;
            this.barFavoritos.EditValueChanged += new System.EventHandler(this.barFavoritos_EditValueChanged);
            // 
            // repositoryFavoritos
            // 
            this.repositoryFavoritos.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.repositoryFavoritos.Appearance.Options.UseFont = true;
            this.repositoryFavoritos.AppearanceDropDown.Font = new System.Drawing.Font("Tahoma", 10F);
            this.repositoryFavoritos.AppearanceDropDown.Options.UseFont = true;
            this.repositoryFavoritos.AutoHeight = false;
            this.repositoryFavoritos.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryFavoritos.Name = "repositoryFavoritos";
            this.repositoryFavoritos.PopupFormMinSize = new System.Drawing.Size(400, 400);
            this.repositoryFavoritos.PopupSizeable = true;
            this.repositoryFavoritos.SmallImages = this.imageFavoritos;
            // 
            // imageFavoritos
            // 
            this.imageFavoritos.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageFavoritos.ImageStream")));
            this.imageFavoritos.Images.SetKeyName(0, "favorite.png");
            this.imageFavoritos.Images.SetKeyName(1, "banderaVerde.png");
            this.imageFavoritos.Images.SetKeyName(2, "002_14.png");
            this.imageFavoritos.Images.SetKeyName(3, "banderaRoja.png");
            // 
            // misSkin
            // 
            this.misSkin.Caption = "ribbonGalleryBarItem1";
            this.misSkin.Id = 7;
            this.misSkin.Name = "misSkin";
            // 
            // status
            // 
            this.status.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.status.Caption = "ok.";
            this.status.Id = 10;
            this.status.ItemAppearance.Normal.Font = new System.Drawing.Font("Tahoma", 10F);
            this.status.ItemAppearance.Normal.Options.UseFont = true;
            this.status.Name = "status";
            this.status.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditLista
            // 
            this.barEditLista.Caption = "Editar una Lista";
            this.barEditLista.Id = 11;
            this.barEditLista.ImageIndex = 17;
            this.barEditLista.LargeImageIndex = 15;
            this.barEditLista.Name = "barEditLista";
            this.barEditLista.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditLista_ItemClick);
            // 
            // barEditFinal
            // 
            this.barEditFinal.Caption = "Editar Marcas \r\nInicio, Intro, Pisador, Fin";
            this.barEditFinal.Id = 13;
            this.barEditFinal.ImageIndex = 10;
            this.barEditFinal.LargeImageIndex = 8;
            this.barEditFinal.Name = "barEditFinal";
            toolTipTitleItem1.Text = "Marcas de Audio";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Puede definir el inicio, intro, lugar para pisar y final de canción. Estas marcas se guardan en el IDV3 TAG del audio.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.barEditFinal.SuperTip = superToolTip1;
            this.barEditFinal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barEditFinal_ItemClick);
            // 
            // botOscuro
            // 
            this.botOscuro.Caption = "Tema Oscuro";
            this.botOscuro.Id = 21;
            this.botOscuro.Name = "botOscuro";
            this.botOscuro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botOscuro_ItemClick);
            // 
            // botOcultarReproductor
            // 
            this.botOcultarReproductor.Caption = "Ocultar Reproductor";
            this.botOcultarReproductor.Id = 24;
            this.botOcultarReproductor.Name = "botOcultarReproductor";
            this.botOcultarReproductor.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.botOcultarReproductor_CheckedChanged);
            // 
            // botOcultarLista
            // 
            this.botOcultarLista.Caption = "Ocultar Lista";
            this.botOcultarLista.Id = 25;
            this.botOcultarLista.Name = "botOcultarLista";
            this.botOcultarLista.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.botOcultarLista_CheckedChanged);
            // 
            // botOcultarAsistente
            // 
            this.botOcultarAsistente.Caption = "Ocultar Asistente";
            this.botOcultarAsistente.Id = 26;
            this.botOcultarAsistente.Name = "botOcultarAsistente";
            this.botOcultarAsistente.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.botOcultarAsistente_CheckedChanged);
            // 
            // botHTHRibbon
            // 
            this.botHTHRibbon.Caption = "H.T.H.";
            this.botHTHRibbon.Id = 31;
            this.botHTHRibbon.ImageIndex = 13;
            this.botHTHRibbon.LargeImageIndex = 14;
            this.botHTHRibbon.Name = "botHTHRibbon";
            this.botHTHRibbon.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botHTHRibbon_ItemClick);
            // 
            // botClaro
            // 
            this.botClaro.Caption = "Tema Claro";
            this.botClaro.Id = 34;
            this.botClaro.Name = "botClaro";
            this.botClaro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botClaro_ItemClick);
            // 
            // WaveClasic
            // 
            this.WaveClasic.Caption = "Wave Clásico";
            this.WaveClasic.Id = 35;
            this.WaveClasic.Name = "WaveClasic";
            this.WaveClasic.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.WaveClasic_ItemClick);
            // 
            // waveVerde
            // 
            this.waveVerde.Caption = "Wave Verde Agua";
            this.waveVerde.Id = 36;
            this.waveVerde.Name = "waveVerde";
            this.waveVerde.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.waveVerde_ItemClick);
            // 
            // waveAzul
            // 
            this.waveAzul.Caption = "Wave Azul";
            this.waveAzul.Id = 37;
            this.waveAzul.Name = "waveAzul";
            this.waveAzul.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.waveAzul_ItemClick);
            // 
            // barStreaming
            // 
            this.barStreaming.Caption = "Streaming subir señal";
            this.barStreaming.Id = 38;
            this.barStreaming.ImageIndex = 15;
            this.barStreaming.LargeImageIndex = 17;
            this.barStreaming.Name = "barStreaming";
            this.barStreaming.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barStreaming_ItemClick);
            // 
            // botDescargar
            // 
            this.botDescargar.Caption = "nueva versión disponible";
            this.botDescargar.Id = 42;
            this.botDescargar.ImageIndex = 16;
            this.botDescargar.Name = "botDescargar";
            toolTipTitleItem2.Text = "Descargar nueva versión";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Hay una nueva versión de alleTia disponible para descargar. Actualizar su versión a la mas reciente posible siempre es conveniente.";
            toolTipTitleItem3.LeftIndent = 6;
            toolTipTitleItem3.Text = "presione para descargar el instalador - la musica continuará";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            superToolTip2.Items.Add(toolTipTitleItem3);
            this.botDescargar.SuperTip = superToolTip2;
            this.botDescargar.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            this.botDescargar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botDescargar_ItemClick);
            // 
            // botApple
            // 
            this.botApple.Caption = "Tema Apple";
            this.botApple.Id = 43;
            this.botApple.Name = "botApple";
            this.botApple.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botApple_ItemClick);
            // 
            // statusCambios
            // 
            this.statusCambios.Id = 45;
            this.statusCambios.Name = "statusCambios";
            this.statusCambios.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // botSatelite
            // 
            this.botSatelite.Caption = "Conectar con Satelite";
            this.botSatelite.Id = 46;
            this.botSatelite.ImageIndex = 14;
            this.botSatelite.LargeImageIndex = 16;
            this.botSatelite.Name = "botSatelite";
            this.botSatelite.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botSatelite_ItemClick);
            // 
            // botContadorDeVeces
            // 
            this.botContadorDeVeces.Caption = "Reiniciar contador de reproducciones";
            this.botContadorDeVeces.Id = 47;
            this.botContadorDeVeces.LargeImageIndex = 18;
            this.botContadorDeVeces.Name = "botContadorDeVeces";
            this.botContadorDeVeces.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.barButtonItem1_ItemClick);
            // 
            // botAntirepeatReset
            // 
            this.botAntirepeatReset.Caption = "Reiniciar Antirepeat";
            this.botAntirepeatReset.Id = 52;
            this.botAntirepeatReset.LargeImageIndex = 18;
            this.botAntirepeatReset.Name = "botAntirepeatReset";
            this.botAntirepeatReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botAntirepeatReset_ItemClick);
            // 
            // botListaRojaReset
            // 
            this.botListaRojaReset.Caption = "Reiniciar Lista Roja";
            this.botListaRojaReset.Id = 53;
            this.botListaRojaReset.LargeImageIndex = 18;
            this.botListaRojaReset.Name = "botListaRojaReset";
            this.botListaRojaReset.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botListaRojaReset_ItemClick);
            // 
            // image32
            // 
            this.image32.ImageSize = new System.Drawing.Size(32, 32);
            this.image32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image32.ImageStream")));
            this.image32.Images.SetKeyName(0, "sort_down.png");
            this.image32.Images.SetKeyName(1, "sort_up.png");
            this.image32.Images.SetKeyName(2, "speaker-check.png");
            this.image32.Images.SetKeyName(3, "speaker-remove.png");
            this.image32.Images.SetKeyName(4, "ok.png");
            this.image32.Images.SetKeyName(5, "warning.png");
            this.image32.Images.SetKeyName(6, "document_music.png");
            this.image32.Images.SetKeyName(7, "alarm.png");
            this.image32.Images.SetKeyName(8, "sound.png");
            this.image32.Images.SetKeyName(9, "disc-list.png");
            this.image32.Images.SetKeyName(10, "music-add.png");
            this.image32.Images.SetKeyName(11, "folder_open-gear.png");
            this.image32.Images.SetKeyName(12, "info.png");
            this.image32.Images.SetKeyName(13, "key.png");
            this.image32.Images.SetKeyName(14, "weather.png");
            this.image32.Images.SetKeyName(15, "lista.png");
            this.image32.Images.SetKeyName(16, "execute.png");
            this.image32.Images.SetKeyName(17, "cancel.png");
            this.image32.Images.SetKeyName(18, "refresh.png");
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.rPageActivar,
            this.ribbonPageGroup5,
            this.ribbonPageGroup1,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "Menu";
            // 
            // rPageActivar
            // 
            this.rPageActivar.ItemLinks.Add(this.botActivar);
            this.rPageActivar.Name = "rPageActivar";
            this.rPageActivar.Text = "activar";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.botHTHRibbon);
            this.ribbonPageGroup5.ItemLinks.Add(this.barStreaming, true);
            this.ribbonPageGroup5.ItemLinks.Add(this.botSatelite);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "servicios";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.AllowTextClipping = false;
            this.ribbonPageGroup1.ItemLinks.Add(this.barDockAire);
            this.ribbonPageGroup1.ItemLinks.Add(this.misSkin);
            this.ribbonPageGroup1.ItemLinks.Add(this.botOscuro);
            this.ribbonPageGroup1.ItemLinks.Add(this.botClaro);
            this.ribbonPageGroup1.ItemLinks.Add(this.botApple);
            this.ribbonPageGroup1.ItemLinks.Add(this.WaveClasic, true);
            this.ribbonPageGroup1.ItemLinks.Add(this.waveVerde);
            this.ribbonPageGroup1.ItemLinks.Add(this.waveAzul);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "pantalla";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.AllowTextClipping = false;
            this.ribbonPageGroup2.ItemLinks.Add(this.barEditLista);
            this.ribbonPageGroup2.ItemLinks.Add(this.barEditFinal);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "editores";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.botListaRojaReset);
            this.ribbonPageGroup3.ItemLinks.Add(this.botAntirepeatReset);
            this.ribbonPageGroup3.ItemLinks.Add(this.botContadorDeVeces);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "reiniciar";
            // 
            // ribbonPage2
            // 
            this.ribbonPage2.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonVer});
            this.ribbonPage2.Name = "ribbonPage2";
            this.ribbonPage2.Text = "Ver";
            // 
            // ribbonVer
            // 
            this.ribbonVer.ItemLinks.Add(this.botOcultarLista);
            this.ribbonVer.ItemLinks.Add(this.botOcultarAsistente);
            this.ribbonVer.ItemLinks.Add(this.botOcultarReproductor);
            this.ribbonVer.Name = "ribbonVer";
            this.ribbonVer.Text = "ver";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // ribbonStatusBar
            // 
            this.ribbonStatusBar.ItemLinks.Add(this.botHTHRibbon);
            this.ribbonStatusBar.ItemLinks.Add(this.barStreaming);
            this.ribbonStatusBar.ItemLinks.Add(this.status);
            this.ribbonStatusBar.ItemLinks.Add(this.botDescargar);
            this.ribbonStatusBar.ItemLinks.Add(this.statusCambios);
            this.ribbonStatusBar.Location = new System.Drawing.Point(0, 570);
            this.ribbonStatusBar.Name = "ribbonStatusBar";
            this.ribbonStatusBar.Ribbon = this.ribbon;
            this.ribbonStatusBar.Size = new System.Drawing.Size(1286, 29);
            // 
            // panelAire
            // 
            this.panelAire.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelAire.Location = new System.Drawing.Point(0, 147);
            this.panelAire.Name = "panelAire";
            this.panelAire.Size = new System.Drawing.Size(1286, 150);
            this.panelAire.TabIndex = 2;
            // 
            // defaultLookAndFeel1
            // 
            this.defaultLookAndFeel1.LookAndFeel.SkinName = "Darkroom";
            // 
            // splitMain
            // 
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 297);
            this.splitMain.Name = "splitMain";
            this.splitMain.Panel1.Controls.Add(this.tabIzquierda);
            this.splitMain.Panel1.Text = "Panel1";
            this.splitMain.Panel2.Controls.Add(this.tabDerecha);
            this.splitMain.Panel2.Text = "Panel2";
            this.splitMain.Size = new System.Drawing.Size(1286, 273);
            this.splitMain.SplitterPosition = 369;
            this.splitMain.TabIndex = 5;
            this.splitMain.Text = "splitContainerControl1";
            this.splitMain.SplitterPositionChanged += new System.EventHandler(this.splitMain_SplitterPositionChanged);
            // 
            // tabIzquierda
            // 
            this.tabIzquierda.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabIzquierda.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.tabIzquierda.Images = this.image24;
            this.tabIzquierda.Location = new System.Drawing.Point(0, 0);
            this.tabIzquierda.Name = "tabIzquierda";
            this.tabIzquierda.SelectedTabPage = this.tabLista;
            this.tabIzquierda.Size = new System.Drawing.Size(369, 273);
            this.tabIzquierda.TabIndex = 0;
            this.tabIzquierda.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabLista,
            this.tabPageEventos,
            this.tabPageTandas});
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "find.png");
            this.image24.Images.SetKeyName(1, "speaker.png");
            this.image24.Images.SetKeyName(2, "alarm.png");
            this.image24.Images.SetKeyName(3, "equalizer.png");
            this.image24.Images.SetKeyName(4, "gear24.png");
            this.image24.Images.SetKeyName(5, "internet.png");
            this.image24.Images.SetKeyName(6, "carpeta.png");
            this.image24.Images.SetKeyName(7, "Dollar.png");
            this.image24.Images.SetKeyName(8, "Palette_32x32.png");
            this.image24.Images.SetKeyName(9, "warning.png");
            this.image24.Images.SetKeyName(10, "pin_red.png");
            this.image24.Images.SetKeyName(11, "notepad.png");
            this.image24.Images.SetKeyName(12, "execute.png");
            this.image24.Images.SetKeyName(13, "cancel.png");
            this.image24.Images.SetKeyName(14, "button_green.png");
            this.image24.Images.SetKeyName(15, "lista.png");
            this.image24.Images.SetKeyName(16, "reproduccion.png");
            // 
            // tabLista
            // 
            this.tabLista.Controls.Add(this.splitListas);
            this.tabLista.ImageIndex = 1;
            this.tabLista.Name = "tabLista";
            this.tabLista.Size = new System.Drawing.Size(367, 237);
            this.tabLista.Text = "Aire";
            // 
            // splitListas
            // 
            this.splitListas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitListas.Horizontal = false;
            this.splitListas.Location = new System.Drawing.Point(0, 0);
            this.splitListas.Name = "splitListas";
            this.splitListas.Panel1.Text = "Panel1";
            this.splitListas.Panel2.Text = "Panel2";
            this.splitListas.Size = new System.Drawing.Size(367, 237);
            this.splitListas.SplitterPosition = 157;
            this.splitListas.TabIndex = 0;
            this.splitListas.Text = "splitContainerControl1";
            // 
            // tabPageEventos
            // 
            this.tabPageEventos.ImageIndex = 2;
            this.tabPageEventos.Name = "tabPageEventos";
            this.tabPageEventos.Size = new System.Drawing.Size(367, 237);
            this.tabPageEventos.Text = "Eventos";
            // 
            // tabPageTandas
            // 
            this.tabPageTandas.ImageIndex = 7;
            this.tabPageTandas.Name = "tabPageTandas";
            this.tabPageTandas.Size = new System.Drawing.Size(367, 237);
            this.tabPageTandas.Text = "Tandas";
            // 
            // tabDerecha
            // 
            this.tabDerecha.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabDerecha.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.tabDerecha.Images = this.image24;
            this.tabDerecha.Location = new System.Drawing.Point(0, 0);
            this.tabDerecha.Name = "tabDerecha";
            this.tabDerecha.SelectedTabPage = this.tabBuscador;
            this.tabDerecha.Size = new System.Drawing.Size(910, 273);
            this.tabDerecha.TabIndex = 0;
            this.tabDerecha.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabBuscador,
            this.tabArbol,
            this.tabArte,
            this.tabPisadores,
            this.tabWeb,
            this.tabPageProgramacion,
            this.tabHisto,
            this.tabConfigurar});
            this.tabDerecha.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabDerecha_SelectedPageChanged);
            // 
            // tabBuscador
            // 
            this.tabBuscador.Controls.Add(this.musicSearch1);
            this.tabBuscador.ImageIndex = 0;
            this.tabBuscador.Name = "tabBuscador";
            this.tabBuscador.Size = new System.Drawing.Size(908, 237);
            this.tabBuscador.Text = "Buscador";
            // 
            // musicSearch1
            // 
            this.musicSearch1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.musicSearch1.Carpeta = null;
            this.musicSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.musicSearch1.Location = new System.Drawing.Point(0, 0);
            this.musicSearch1.MinimumSize = new System.Drawing.Size(285, 130);
            this.musicSearch1.Name = "musicSearch1";
            this.musicSearch1.Padding = new System.Windows.Forms.Padding(8);
            this.musicSearch1.ShowBanderas = false;
            this.musicSearch1.Size = new System.Drawing.Size(908, 237);
            this.musicSearch1.TabIndex = 0;
            // 
            // tabArbol
            // 
            this.tabArbol.Controls.Add(this.tabArboles);
            this.tabArbol.ImageIndex = 6;
            this.tabArbol.Name = "tabArbol";
            this.tabArbol.Size = new System.Drawing.Size(908, 237);
            this.tabArbol.Text = "Arbol";
            // 
            // tabArboles
            // 
            this.tabArboles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabArboles.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Bottom;
            this.tabArboles.Images = this.image24;
            this.tabArboles.Location = new System.Drawing.Point(0, 0);
            this.tabArboles.Name = "tabArboles";
            this.tabArboles.SelectedTabPage = this.xtraTabPage1;
            this.tabArboles.Size = new System.Drawing.Size(908, 237);
            this.tabArboles.TabIndex = 1;
            this.tabArboles.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.xtraTabPage1,
            this.xtraTabPage2,
            this.xtraTabPage3});
            // 
            // xtraTabPage1
            // 
            this.xtraTabPage1.Controls.Add(this.arbol1);
            this.xtraTabPage1.ImageIndex = 6;
            this.xtraTabPage1.Name = "xtraTabPage1";
            this.xtraTabPage1.Size = new System.Drawing.Size(906, 201);
            this.xtraTabPage1.Text = "Música";
            // 
            // arbol1
            // 
            this.arbol1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.arbol1.CancionActual = "";
            this.arbol1.Cargado = false;
            this.arbol1.CarpetaRaiz = null;
            this.arbol1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbol1.Location = new System.Drawing.Point(0, 0);
            this.arbol1.MinimumSize = new System.Drawing.Size(355, 130);
            this.arbol1.Name = "arbol1";
            this.arbol1.Padding = new System.Windows.Forms.Padding(8);
            this.arbol1.ShowBanderas = true;
            this.arbol1.Size = new System.Drawing.Size(906, 201);
            this.arbol1.TabIndex = 0;
            // 
            // xtraTabPage2
            // 
            this.xtraTabPage2.Controls.Add(this.arbol2);
            this.xtraTabPage2.ImageIndex = 16;
            this.xtraTabPage2.Name = "xtraTabPage2";
            this.xtraTabPage2.Size = new System.Drawing.Size(906, 201);
            this.xtraTabPage2.Text = "Artística";
            // 
            // arbol2
            // 
            this.arbol2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.arbol2.CancionActual = "";
            this.arbol2.Cargado = false;
            this.arbol2.CarpetaRaiz = null;
            this.arbol2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbol2.Location = new System.Drawing.Point(0, 0);
            this.arbol2.MinimumSize = new System.Drawing.Size(355, 130);
            this.arbol2.Name = "arbol2";
            this.arbol2.Padding = new System.Windows.Forms.Padding(8);
            this.arbol2.ShowBanderas = true;
            this.arbol2.Size = new System.Drawing.Size(906, 201);
            this.arbol2.TabIndex = 0;
            // 
            // xtraTabPage3
            // 
            this.xtraTabPage3.Controls.Add(this.arbol3);
            this.xtraTabPage3.ImageIndex = 15;
            this.xtraTabPage3.Name = "xtraTabPage3";
            this.xtraTabPage3.Size = new System.Drawing.Size(906, 201);
            this.xtraTabPage3.Text = "Listas";
            // 
            // arbol3
            // 
            this.arbol3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.arbol3.CancionActual = "";
            this.arbol3.Cargado = false;
            this.arbol3.CarpetaRaiz = null;
            this.arbol3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.arbol3.Location = new System.Drawing.Point(0, 0);
            this.arbol3.MinimumSize = new System.Drawing.Size(355, 130);
            this.arbol3.Name = "arbol3";
            this.arbol3.Padding = new System.Windows.Forms.Padding(8);
            this.arbol3.ShowBanderas = true;
            this.arbol3.Size = new System.Drawing.Size(906, 201);
            this.arbol3.TabIndex = 0;
            // 
            // tabArte
            // 
            this.tabArte.ImageIndex = 8;
            this.tabArte.Name = "tabArte";
            this.tabArte.Size = new System.Drawing.Size(908, 237);
            this.tabArte.Text = "Artísticos";
            // 
            // tabPisadores
            // 
            this.tabPisadores.Controls.Add(this.ucPisadores1);
            this.tabPisadores.ImageIndex = 14;
            this.tabPisadores.Name = "tabPisadores";
            this.tabPisadores.Size = new System.Drawing.Size(908, 237);
            this.tabPisadores.Text = "Pisadores";
            // 
            // ucPisadores1
            // 
            this.ucPisadores1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ucPisadores1.Location = new System.Drawing.Point(0, 0);
            this.ucPisadores1.MinimumSize = new System.Drawing.Size(422, 0);
            this.ucPisadores1.Name = "ucPisadores1";
            this.ucPisadores1.Size = new System.Drawing.Size(908, 237);
            this.ucPisadores1.TabIndex = 0;
            // 
            // tabWeb
            // 
            this.tabWeb.Controls.Add(this.webSearch1);
            this.tabWeb.ImageIndex = 5;
            this.tabWeb.Name = "tabWeb";
            this.tabWeb.Size = new System.Drawing.Size(908, 237);
            this.tabWeb.Text = "Web";
            // 
            // webSearch1
            // 
            this.webSearch1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webSearch1.Location = new System.Drawing.Point(0, 0);
            this.webSearch1.Name = "webSearch1";
            this.webSearch1.Size = new System.Drawing.Size(908, 237);
            this.webSearch1.TabIndex = 0;
            // 
            // tabPageProgramacion
            // 
            this.tabPageProgramacion.ImageIndex = 11;
            this.tabPageProgramacion.Name = "tabPageProgramacion";
            this.tabPageProgramacion.Size = new System.Drawing.Size(908, 237);
            this.tabPageProgramacion.Text = "Programación";
            // 
            // tabHisto
            // 
            this.tabHisto.Controls.Add(this.histo1);
            this.tabHisto.ImageIndex = 10;
            this.tabHisto.Name = "tabHisto";
            this.tabHisto.Size = new System.Drawing.Size(908, 237);
            this.tabHisto.Text = "Histo";
            // 
            // histo1
            // 
            this.histo1.CancionActual = null;
            this.histo1.CancionSiguiente = null;
            this.histo1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.histo1.Location = new System.Drawing.Point(0, 0);
            this.histo1.Name = "histo1";
            this.histo1.Padding = new System.Windows.Forms.Padding(8);
            this.histo1.Size = new System.Drawing.Size(908, 237);
            this.histo1.TabIndex = 0;
            // 
            // tabConfigurar
            // 
            this.tabConfigurar.Controls.Add(this.config1);
            this.tabConfigurar.ImageIndex = 4;
            this.tabConfigurar.Name = "tabConfigurar";
            this.tabConfigurar.Size = new System.Drawing.Size(908, 237);
            this.tabConfigurar.Text = "Configurar";
            // 
            // config1
            // 
            this.config1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.config1.Location = new System.Drawing.Point(0, 0);
            this.config1.Name = "config1";
            this.config1.Size = new System.Drawing.Size(908, 237);
            this.config1.TabIndex = 0;
            // 
            // timerSplashSong
            // 
            this.timerSplashSong.Interval = 4000;
            this.timerSplashSong.Tick += new System.EventHandler(this.timerSplashSong_Tick);
            // 
            // timerListaEventos
            // 
            this.timerListaEventos.Interval = 500;
            this.timerListaEventos.Tick += new System.EventHandler(this.timerListaEventos_Tick);
            // 
            // timerConfig
            // 
            this.timerConfig.Interval = 3000;
            this.timerConfig.Tick += new System.EventHandler(this.timerConfig_Tick);
            // 
            // timerStatus
            // 
            this.timerStatus.Interval = 5000;
            this.timerStatus.Tick += new System.EventHandler(this.timerStatus_Tick);
            // 
            // timerInicio
            // 
            this.timerInicio.Interval = 1000;
            this.timerInicio.Tick += new System.EventHandler(this.timerInicio_Tick);
            // 
            // backNuevasVersiones
            // 
            this.backNuevasVersiones.WorkerSupportsCancellation = true;
            this.backNuevasVersiones.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backNuevasVersiones_DoWork);
            this.backNuevasVersiones.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backNuevasVersiones_RunWorkerCompleted);
            // 
            // backOyentes
            // 
            this.backOyentes.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backOyentes_DoWork);
            // 
            // timerOyentes
            // 
            this.timerOyentes.Enabled = true;
            this.timerOyentes.Interval = 20000;
            this.timerOyentes.Tick += new System.EventHandler(this.timerOyentes_Tick);
            // 
            // timerCambiosEnMusica
            // 
            this.timerCambiosEnMusica.Tick += new System.EventHandler(this.timerCambiosEnMusica_Tick);
            // 
            // timerSatelite
            // 
            this.timerSatelite.Interval = 1000;
            this.timerSatelite.Tick += new System.EventHandler(this.timerSatelite_Tick);
            // 
            // easyPrincipal
            // 
            this.AllowFormGlass = DevExpress.Utils.DefaultBoolean.False;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1286, 599);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.panelAire);
            this.Controls.Add(this.ribbonStatusBar);
            this.Controls.Add(this.ribbon);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(1055, 600);
            this.Name = "easyPrincipal";
            this.Ribbon = this.ribbon;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.StatusBar = this.ribbonStatusBar;
            this.Text = "alleTia";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.easyPrincipal_FormClosing);
            this.Load += new System.EventHandler(this.easyPrincipal_Load);
            this.Shown += new System.EventHandler(this.easyPrincipal_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.ribbon)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.applicationMenu1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryFavoritos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageFavoritos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelAire)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabIzquierda)).EndInit();
            this.tabIzquierda.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            this.tabLista.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitListas)).EndInit();
            this.splitListas.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabDerecha)).EndInit();
            this.tabDerecha.ResumeLayout(false);
            this.tabBuscador.ResumeLayout(false);
            this.tabArbol.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.tabArboles)).EndInit();
            this.tabArboles.ResumeLayout(false);
            this.xtraTabPage1.ResumeLayout(false);
            this.xtraTabPage2.ResumeLayout(false);
            this.xtraTabPage3.ResumeLayout(false);
            this.tabPisadores.ResumeLayout(false);
            this.tabWeb.ResumeLayout(false);
            this.tabHisto.ResumeLayout(false);
            this.tabConfigurar.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraBars.Ribbon.RibbonControl ribbon;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.Ribbon.RibbonStatusBar ribbonStatusBar;
        private DevExpress.XtraEditors.PanelControl panelAire;
        private DevExpress.LookAndFeel.DefaultLookAndFeel defaultLookAndFeel1;
        private DevExpress.XtraEditors.SplitContainerControl splitMain;
        private DevExpress.XtraTab.XtraTabControl tabIzquierda;
        private DevExpress.XtraTab.XtraTabPage tabLista;
        private DevExpress.XtraTab.XtraTabControl tabDerecha;
        private DevExpress.XtraTab.XtraTabPage tabBuscador;
        private DevExpress.XtraTab.XtraTabPage tabArbol;
        private DevExpress.XtraTab.XtraTabPage tabWeb;
        private System.Windows.Forms.Timer timerSplashSong;
        private DevExpress.XtraBars.BarButtonItem barDockAire;
        private DevExpress.XtraTab.XtraTabPage tabArte;
        private DevExpress.XtraBars.BarEditItem barFavoritos;
        private DevExpress.Utils.ImageCollection imageFavoritos;
        private DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox repositoryFavoritos;
        private DevExpress.Utils.ImageCollection image16;
        private DevExpress.Utils.ImageCollection image32;
        private DevExpress.Utils.ImageCollection image24;
        private DevExpress.XtraTab.XtraTabPage tabConfigurar;
        private DevExpress.XtraEditors.SplitContainerControl splitListas;
        private System.Windows.Forms.Timer timerListaEventos;
        private System.Windows.Forms.Timer timerConfig;
        private DevExpress.XtraBars.RibbonGalleryBarItem misSkin;
        private DevExpress.XtraBars.BarStaticItem status;
        private System.Windows.Forms.Timer timerStatus;
        private DevExpress.XtraBars.BarButtonItem barEditLista;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.BarButtonItem barEditFinal;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup rPageActivar;
        private DevExpress.XtraBars.Ribbon.ApplicationMenu applicationMenu1;
        private DevExpress.XtraBars.BarButtonItem barButtonItem3;
        private DevExpress.XtraBars.BarButtonItem botAbout;
        private DevExpress.XtraTab.XtraTabPage tabHisto;
        private DevExpress.XtraBars.BarButtonItem botActivar;
        private DevExpress.XtraBars.BarButtonItem botOscuro;
        private System.ComponentModel.BackgroundWorker backStreamingConnect;
        private DevExpress.XtraTab.XtraTabPage tabPageProgramacion;
        private DevExpress.XtraBars.BarCheckItem botOcultarReproductor;
        private DevExpress.XtraBars.BarCheckItem botOcultarLista;
        private DevExpress.XtraBars.BarCheckItem botOcultarAsistente;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonVer;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraTab.XtraTabPage tabPageEventos;
        private System.Windows.Forms.Timer timerInicio;
        private DevExpress.XtraBars.BarButtonItem botHTHRibbon;
        private DevExpress.XtraTab.XtraTabPage tabPageTandas;
        private DevExpress.XtraBars.BarButtonItem botClaro;
        private DevExpress.XtraBars.BarButtonItem WaveClasic;
        private DevExpress.XtraBars.BarButtonItem waveVerde;
        private DevExpress.XtraBars.BarButtonItem waveAzul;
        private DevExpress.XtraBars.BarButtonItem barStreaming;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private alleTia.controles.MusicSearch musicSearch1;
        private ArbolLista arbol1;
        private WebSearch webSearch1;
        private alleTia.controles.Config config1;
        private alleTia.controles.Histo histo1;
        private DevExpress.XtraBars.BarButtonItem botDescargar;
        private System.ComponentModel.BackgroundWorker backNuevasVersiones;
        private DevExpress.XtraBars.BarButtonItem botApple;
        private System.ComponentModel.BackgroundWorker backOyentes;
        private System.Windows.Forms.Timer timerOyentes;
        private System.Windows.Forms.Timer timerCambiosEnMusica;
        private DevExpress.XtraBars.BarStaticItem statusCambios;
        private DevExpress.XtraTab.XtraTabPage tabPisadores;
        private alleTia.controles.UCPisadores ucPisadores1;
        private DevExpress.XtraBars.BarButtonItem botSatelite;
        private System.Windows.Forms.Timer timerSatelite;
        private DevExpress.XtraTab.XtraTabControl tabArboles;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage1;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage2;
        private DevExpress.XtraTab.XtraTabPage xtraTabPage3;
        private ArbolLista arbol2;
        private ArbolLista arbol3;
        private DevExpress.XtraBars.BarButtonItem botContadorDeVeces;
        private DevExpress.XtraBars.BarButtonItem botAntirepeatReset;
        private DevExpress.XtraBars.BarButtonItem botListaRojaReset;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
    }
}
