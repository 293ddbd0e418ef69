namespace alleTia.forms
{
    partial class FormEditorMarcas
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormEditorMarcas));
            this.image16 = new DevExpress.Utils.ImageCollection(this.components);
            this.image32 = new DevExpress.Utils.ImageCollection(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.WForm = new System.Windows.Forms.PictureBox();
            this.ribbonControl1 = new DevExpress.XtraBars.Ribbon.RibbonControl();
            this.botAbrir = new DevExpress.XtraBars.BarButtonItem();
            this.botGuardar = new DevExpress.XtraBars.BarButtonItem();
            this.botMarcarInicio = new DevExpress.XtraBars.BarButtonItem();
            this.botPlayInicio = new DevExpress.XtraBars.BarButtonItem();
            this.botBorrarInicio = new DevExpress.XtraBars.BarButtonItem();
            this.botEstablecerIntro = new DevExpress.XtraBars.BarButtonItem();
            this.botPlayIntro = new DevExpress.XtraBars.BarButtonItem();
            this.botBorrarIntro = new DevExpress.XtraBars.BarButtonItem();
            this.botDetenerInicio = new DevExpress.XtraBars.BarButtonItem();
            this.botDetenerIntro = new DevExpress.XtraBars.BarButtonItem();
            this.botEstablecerOutro = new DevExpress.XtraBars.BarButtonItem();
            this.botPlayPisador = new DevExpress.XtraBars.BarButtonItem();
            this.botDetenerPisador = new DevExpress.XtraBars.BarButtonItem();
            this.botBorrarPisador = new DevExpress.XtraBars.BarButtonItem();
            this.botEstablecerFinal = new DevExpress.XtraBars.BarButtonItem();
            this.botPlayFinal = new DevExpress.XtraBars.BarButtonItem();
            this.botDetenerFinal = new DevExpress.XtraBars.BarButtonItem();
            this.botBorrarFinal = new DevExpress.XtraBars.BarButtonItem();
            this.botAyuda = new DevExpress.XtraBars.BarButtonItem();
            this.botPlayPausar = new DevExpress.XtraBars.BarButtonItem();
            this.botRew = new DevExpress.XtraBars.BarButtonItem();
            this.botFfw = new DevExpress.XtraBars.BarButtonItem();
            this.vol = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemTrackBar();
            this.ribbonPage1 = new DevExpress.XtraBars.Ribbon.RibbonPage();
            this.ribbonPageGroup1 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup6 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup2 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup3 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup4 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.ribbonPageGroup5 = new DevExpress.XtraBars.Ribbon.RibbonPageGroup();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.botGuardarClose = new DevExpress.XtraBars.BarButtonItem();
            ((System.ComponentModel.ISupportInitialize)(this.image16)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.WForm)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // image16
            // 
            this.image16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image16.ImageStream")));
            this.image16.Images.SetKeyName(0, "delete.png");
            this.image16.Images.SetKeyName(1, "save.png");
            this.image16.Images.SetKeyName(2, "save_as.png");
            this.image16.Images.SetKeyName(3, "sound-check.png");
            this.image16.Images.SetKeyName(4, "Delete_16x16.png");
            this.image16.Images.SetKeyName(5, "button_green_play.png");
            this.image16.Images.SetKeyName(6, "button_green_pause.png");
            this.image16.Images.SetKeyName(7, "button_green_arrow_right.png");
            this.image16.Images.SetKeyName(8, "rew16.png");
            this.image16.Images.SetKeyName(9, "ffw16.png");
            this.image16.Images.SetKeyName(10, "save16.png");
            this.image16.Images.SetKeyName(11, "open16.png");
            // 
            // image32
            // 
            this.image32.ImageSize = new System.Drawing.Size(32, 32);
            this.image32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image32.ImageStream")));
            this.image32.Images.SetKeyName(0, "music.png");
            this.image32.Images.SetKeyName(1, "folder_open-share.png");
            this.image32.Images.SetKeyName(2, "save.png");
            this.image32.Images.SetKeyName(3, "save_as.png");
            this.image32.Images.SetKeyName(4, "delete.png");
            this.image32.Images.SetKeyName(5, "sound-ok.png");
            this.image32.Images.SetKeyName(6, "sound-remove.png");
            this.image32.Images.SetKeyName(7, "Delete_32x32.png");
            this.image32.Images.SetKeyName(8, "intro.png");
            this.image32.Images.SetKeyName(9, "pisador.png");
            this.image32.Images.SetKeyName(10, "info.png");
            this.image32.Images.SetKeyName(11, "button_green_play.png");
            this.image32.Images.SetKeyName(12, "button_green_play_backward.png");
            this.image32.Images.SetKeyName(13, "button_green_play_forward.png");
            this.image32.Images.SetKeyName(14, "button_green_pause.png");
            // 
            // timer1
            // 
            this.timer1.Interval = 50;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // WForm
            // 
            this.WForm.BackColor = System.Drawing.Color.Black;
            this.WForm.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WForm.Location = new System.Drawing.Point(0, 96);
            this.WForm.Name = "WForm";
            this.WForm.Size = new System.Drawing.Size(1015, 173);
            this.WForm.TabIndex = 47;
            this.WForm.TabStop = false;
            this.WForm.MouseDown += new System.Windows.Forms.MouseEventHandler(this.WForm_MouseDown);
            // 
            // ribbonControl1
            // 
            this.ribbonControl1.ExpandCollapseItem.Id = 0;
            this.ribbonControl1.Images = this.image16;
            this.ribbonControl1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.ribbonControl1.ExpandCollapseItem,
            this.botAbrir,
            this.botGuardar,
            this.botMarcarInicio,
            this.botPlayInicio,
            this.botBorrarInicio,
            this.botEstablecerIntro,
            this.botPlayIntro,
            this.botBorrarIntro,
            this.botDetenerInicio,
            this.botDetenerIntro,
            this.botEstablecerOutro,
            this.botPlayPisador,
            this.botDetenerPisador,
            this.botBorrarPisador,
            this.botEstablecerFinal,
            this.botPlayFinal,
            this.botDetenerFinal,
            this.botBorrarFinal,
            this.botAyuda,
            this.botPlayPausar,
            this.botRew,
            this.botFfw,
            this.vol,this.botGuardarClose});
            this.ribbonControl1.LargeImages = this.image32;
            this.ribbonControl1.Location = new System.Drawing.Point(0, 0);
            this.ribbonControl1.MaxItemId = 28;
            this.ribbonControl1.Name = "ribbonControl1";
            this.ribbonControl1.Pages.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPage[] {
            this.ribbonPage1});
            this.ribbonControl1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTrackBar1,
            this.repositoryItemCheckEdit1});
            this.ribbonControl1.ShowApplicationButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowCategoryInCaption = false;
            this.ribbonControl1.ShowExpandCollapseButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowFullScreenButton = DevExpress.Utils.DefaultBoolean.False;
            this.ribbonControl1.ShowPageHeadersMode = DevExpress.XtraBars.Ribbon.ShowPageHeadersMode.Show;
            this.ribbonControl1.ShowToolbarCustomizeItem = false;
            this.ribbonControl1.Size = new System.Drawing.Size(1015, 96);
            this.ribbonControl1.Toolbar.ShowCustomizeItem = false;
            this.ribbonControl1.ToolbarLocation = DevExpress.XtraBars.Ribbon.RibbonQuickAccessToolbarLocation.Hidden;
            // 
            // botAbrir
            // 
            this.botAbrir.Caption = "Abrir de Disco";
            this.botAbrir.Id = 1;
            this.botAbrir.ImageIndex = 11;
            this.botAbrir.LargeImageIndex = 1;
            this.botAbrir.Name = "botAbrir";
            this.botAbrir.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botAbrir_ItemClick);
            // 
            // botGuardar
            // 
            this.botGuardar.Caption = "Guardar";
            this.botGuardar.Id = 2;
            this.botGuardar.ImageIndex = 10;
            this.botGuardar.LargeImageIndex = 2;
            this.botGuardar.Name = "botGuardar";
            this.botGuardar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botGuardar_ItemClick);
            // 
            // botMarcarInicio
            // 
            this.botMarcarInicio.Caption = "Establecer Inicio";
            this.botMarcarInicio.Id = 3;
            this.botMarcarInicio.LargeImageIndex = 5;
            this.botMarcarInicio.Name = "botMarcarInicio";
            this.botMarcarInicio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botMarcarInicio_ItemClick);
            // 
            // botPlayInicio
            // 
            this.botPlayInicio.Caption = "Play";
            this.botPlayInicio.Id = 4;
            this.botPlayInicio.ImageIndex = 5;
            this.botPlayInicio.Name = "botPlayInicio";
            this.botPlayInicio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botPlayInicio_ItemClick);
            // 
            // botBorrarInicio
            // 
            this.botBorrarInicio.Caption = "Borrar";
            this.botBorrarInicio.Id = 5;
            this.botBorrarInicio.ImageIndex = 0;
            this.botBorrarInicio.Name = "botBorrarInicio";
            this.botBorrarInicio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botBorrarInicio_ItemClick);
            // 
            // botEstablecerIntro
            // 
            this.botEstablecerIntro.Caption = "Intro";
            this.botEstablecerIntro.Id = 8;
            this.botEstablecerIntro.LargeImageIndex = 8;
            this.botEstablecerIntro.Name = "botEstablecerIntro";
            this.botEstablecerIntro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botEstablecerIntro_ItemClick);
            // 
            // botPlayIntro
            // 
            this.botPlayIntro.Caption = "Play";
            this.botPlayIntro.Id = 9;
            this.botPlayIntro.ImageIndex = 5;
            this.botPlayIntro.Name = "botPlayIntro";
            this.botPlayIntro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botPlayIntro_ItemClick);
            // 
            // botBorrarIntro
            // 
            this.botBorrarIntro.Caption = "Borrar";
            this.botBorrarIntro.Id = 10;
            this.botBorrarIntro.ImageIndex = 0;
            this.botBorrarIntro.Name = "botBorrarIntro";
            this.botBorrarIntro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botBorrarIntro_ItemClick);
            // 
            // botDetenerInicio
            // 
            this.botDetenerInicio.Caption = "Pausar";
            this.botDetenerInicio.Id = 11;
            this.botDetenerInicio.ImageIndex = 6;
            this.botDetenerInicio.Name = "botDetenerInicio";
            this.botDetenerInicio.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botDetenerInicio_ItemClick);
            // 
            // botDetenerIntro
            // 
            this.botDetenerIntro.Caption = "Pausar";
            this.botDetenerIntro.Id = 12;
            this.botDetenerIntro.ImageIndex = 6;
            this.botDetenerIntro.Name = "botDetenerIntro";
            this.botDetenerIntro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botDetenerIntro_ItemClick);
            // 
            // botEstablecerOutro
            // 
            this.botEstablecerOutro.Caption = "Outro";
            this.botEstablecerOutro.Id = 13;
            this.botEstablecerOutro.LargeImageIndex = 9;
            this.botEstablecerOutro.Name = "botEstablecerOutro";
            this.botEstablecerOutro.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botEstablecerPisador_ItemClick);
            // 
            // botPlayPisador
            // 
            this.botPlayPisador.Caption = "Play";
            this.botPlayPisador.Id = 14;
            this.botPlayPisador.ImageIndex = 5;
            this.botPlayPisador.Name = "botPlayPisador";
            this.botPlayPisador.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botPlayPisador_ItemClick);
            // 
            // botDetenerPisador
            // 
            this.botDetenerPisador.Caption = "Pausar";
            this.botDetenerPisador.Id = 15;
            this.botDetenerPisador.ImageIndex = 6;
            this.botDetenerPisador.Name = "botDetenerPisador";
            this.botDetenerPisador.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botDetenerPisador_ItemClick);
            // 
            // botBorrarPisador
            // 
            this.botBorrarPisador.Caption = "Borrar";
            this.botBorrarPisador.Id = 16;
            this.botBorrarPisador.ImageIndex = 0;
            this.botBorrarPisador.Name = "botBorrarPisador";
            this.botBorrarPisador.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botBorrarPisador_ItemClick);
            // 
            // botEstablecerFinal
            // 
            this.botEstablecerFinal.Caption = "Establecer Final";
            this.botEstablecerFinal.Id = 17;
            this.botEstablecerFinal.LargeImageIndex = 6;
            this.botEstablecerFinal.Name = "botEstablecerFinal";
            this.botEstablecerFinal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botEstablecerFinal_ItemClick);
            // 
            // botPlayFinal
            // 
            this.botPlayFinal.Caption = "Play";
            this.botPlayFinal.Id = 18;
            this.botPlayFinal.ImageIndex = 5;
            this.botPlayFinal.Name = "botPlayFinal";
            this.botPlayFinal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botPlayFinal_ItemClick);
            // 
            // botDetenerFinal
            // 
            this.botDetenerFinal.Caption = "Pausar";
            this.botDetenerFinal.Id = 19;
            this.botDetenerFinal.ImageIndex = 6;
            this.botDetenerFinal.Name = "botDetenerFinal";
            this.botDetenerFinal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botDetenerFinal_ItemClick);
            // 
            // botBorrarFinal
            // 
            this.botBorrarFinal.Caption = "Borrar";
            this.botBorrarFinal.Id = 20;
            this.botBorrarFinal.ImageIndex = 0;
            this.botBorrarFinal.Name = "botBorrarFinal";
            this.botBorrarFinal.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botBorrarFinal_ItemClick);
            // 
            // botAyuda
            // 
            this.botAyuda.Caption = "Ayuda";
            this.botAyuda.Id = 21;
            this.botAyuda.LargeImageIndex = 10;
            this.botAyuda.Name = "botAyuda";
            this.botAyuda.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botAyuda_ItemClick);
            // 
            // botPlayPausar
            // 
            this.botPlayPausar.Caption = "Play";
            this.botPlayPausar.Id = 22;
            this.botPlayPausar.ImageIndex = 5;
            this.botPlayPausar.Name = "botPlayPausar";
            this.botPlayPausar.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botPlayPausar_ItemClick);
            // 
            // botRew
            // 
            this.botRew.Caption = "Rew";
            this.botRew.Id = 23;
            this.botRew.ImageIndex = 8;
            this.botRew.Name = "botRew";
            this.botRew.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botRew_ItemClick);
            // 
            // botFfw
            // 
            this.botFfw.Caption = "FFw";
            this.botFfw.Id = 24;
            this.botFfw.ImageIndex = 9;
            this.botFfw.Name = "botFfw";
            this.botFfw.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botFfw_ItemClick);
            // 
            // vol
            // 
            this.vol.Edit = this.repositoryItemTrackBar1;
            this.vol.EditHeight = 150;
            this.vol.Id = 25;
            this.vol.Name = "vol";
            this.vol.Width = 25;
            this.vol.EditValueChanged += new System.EventHandler(this.vol_EditValueChanged);
            // 
            // repositoryItemTrackBar1
            // 
            this.repositoryItemTrackBar1.LabelAppearance.Options.UseTextOptions = true;
            this.repositoryItemTrackBar1.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.repositoryItemTrackBar1.Maximum = 100;
            this.repositoryItemTrackBar1.Name = "repositoryItemTrackBar1";
            this.repositoryItemTrackBar1.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.repositoryItemTrackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            // 
            // ribbonPage1
            // 
            this.ribbonPage1.Groups.AddRange(new DevExpress.XtraBars.Ribbon.RibbonPageGroup[] {
            this.ribbonPageGroup1,
            this.ribbonPageGroup6,
            this.ribbonPageGroup2,
            this.ribbonPageGroup3,
            this.ribbonPageGroup4,
            this.ribbonPageGroup5});
            this.ribbonPage1.Name = "ribbonPage1";
            this.ribbonPage1.Text = "ribbonPage1";
            // 
            // ribbonPageGroup1
            // 
            this.ribbonPageGroup1.ItemLinks.Add(this.botAbrir);
            this.ribbonPageGroup1.ItemLinks.Add(this.botGuardarClose);
            this.ribbonPageGroup1.ItemLinks.Add(this.botGuardar);
            this.ribbonPageGroup1.ItemLinks.Add(this.botAyuda,true);
            this.ribbonPageGroup1.Name = "ribbonPageGroup1";
            this.ribbonPageGroup1.Text = "Canción";
            // 
            // ribbonPageGroup6
            // 
            this.ribbonPageGroup6.ItemLinks.Add(this.botPlayPausar);
            this.ribbonPageGroup6.ItemLinks.Add(this.botRew);
            this.ribbonPageGroup6.ItemLinks.Add(this.botFfw);
            this.ribbonPageGroup6.ItemLinks.Add(this.vol);
            this.ribbonPageGroup6.Name = "ribbonPageGroup6";
            this.ribbonPageGroup6.Text = "Play";
            // 
            // ribbonPageGroup2
            // 
            this.ribbonPageGroup2.ItemLinks.Add(this.botMarcarInicio);
            this.ribbonPageGroup2.ItemLinks.Add(this.botPlayInicio);
            this.ribbonPageGroup2.ItemLinks.Add(this.botDetenerInicio);
            this.ribbonPageGroup2.ItemLinks.Add(this.botBorrarInicio);
            this.ribbonPageGroup2.Name = "ribbonPageGroup2";
            this.ribbonPageGroup2.Text = "Marca Inicio";
            // 
            // ribbonPageGroup3
            // 
            this.ribbonPageGroup3.ItemLinks.Add(this.botEstablecerIntro);
            this.ribbonPageGroup3.ItemLinks.Add(this.botPlayIntro);
            this.ribbonPageGroup3.ItemLinks.Add(this.botDetenerIntro);
            this.ribbonPageGroup3.ItemLinks.Add(this.botBorrarIntro);
            this.ribbonPageGroup3.Name = "ribbonPageGroup3";
            this.ribbonPageGroup3.Text = "Marca Intro";
            // 
            // ribbonPageGroup4
            // 
            this.ribbonPageGroup4.ItemLinks.Add(this.botEstablecerOutro);
            this.ribbonPageGroup4.ItemLinks.Add(this.botPlayPisador);
            this.ribbonPageGroup4.ItemLinks.Add(this.botDetenerPisador);
            this.ribbonPageGroup4.ItemLinks.Add(this.botBorrarPisador);
            this.ribbonPageGroup4.Name = "ribbonPageGroup4";
            this.ribbonPageGroup4.Text = "Marca Outro";
            // 
            // ribbonPageGroup5
            // 
            this.ribbonPageGroup5.ItemLinks.Add(this.botEstablecerFinal);
            this.ribbonPageGroup5.ItemLinks.Add(this.botPlayFinal);
            this.ribbonPageGroup5.ItemLinks.Add(this.botDetenerFinal);
            this.ribbonPageGroup5.ItemLinks.Add(this.botBorrarFinal);
            this.ribbonPageGroup5.Name = "ribbonPageGroup5";
            this.ribbonPageGroup5.Text = "Marca Final";
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Caption = "Check";
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // botGuardarClose
            // 
            this.botGuardarClose.Caption = "Guardar y Cerrar";
            this.botGuardarClose.Id = 27;
            this.botGuardarClose.ImageIndex = 1;
            this.botGuardarClose.LargeImageIndex = 2;
            this.botGuardarClose.Name = "botGuardarClose";
            this.botGuardarClose.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.botGuardarClose_ItemClick);
            // 
            // FormEditorMarcas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1015, 269);
            this.Controls.Add(this.WForm);
            this.Controls.Add(this.ribbonControl1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(703, 294);
            this.Name = "FormEditorMarcas";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Editor de Marcas de Audio";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormEditorMarcas_FormClosing);
            this.Load += new System.EventHandler(this.FormEditorMarcas_Load);
            this.Shown += new System.EventHandler(this.FormEditorMarcas_Shown);
            this.Resize += new System.EventHandler(this.FormEditorMarcas_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.image16)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.WForm)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ribbonControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.Utils.ImageCollection image16;
        private DevExpress.Utils.ImageCollection image32;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.PictureBox WForm;
        private DevExpress.XtraBars.Ribbon.RibbonControl ribbonControl1;
        private DevExpress.XtraBars.Ribbon.RibbonPage ribbonPage1;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup1;
        private DevExpress.XtraBars.BarButtonItem botAbrir;
        private DevExpress.XtraBars.BarButtonItem botGuardar;
        private DevExpress.XtraBars.BarButtonItem botMarcarInicio;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup2;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup3;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup4;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup5;
        private DevExpress.XtraBars.BarButtonItem botPlayInicio;
        private DevExpress.XtraBars.BarButtonItem botBorrarInicio;
        private DevExpress.XtraBars.BarButtonItem botEstablecerIntro;
        private DevExpress.XtraBars.BarButtonItem botPlayIntro;
        private DevExpress.XtraBars.BarButtonItem botBorrarIntro;
        private DevExpress.XtraBars.BarButtonItem botDetenerInicio;
        private DevExpress.XtraBars.BarButtonItem botDetenerIntro;
        private DevExpress.XtraBars.BarButtonItem botEstablecerOutro;
        private DevExpress.XtraBars.BarButtonItem botPlayPisador;
        private DevExpress.XtraBars.BarButtonItem botDetenerPisador;
        private DevExpress.XtraBars.BarButtonItem botBorrarPisador;
        private DevExpress.XtraBars.BarButtonItem botEstablecerFinal;
        private DevExpress.XtraBars.BarButtonItem botPlayFinal;
        private DevExpress.XtraBars.BarButtonItem botDetenerFinal;
        private DevExpress.XtraBars.BarButtonItem botBorrarFinal;
        private DevExpress.XtraBars.BarButtonItem botAyuda;
        private DevExpress.XtraBars.BarButtonItem botPlayPausar;
        private DevExpress.XtraBars.BarButtonItem botRew;
        private DevExpress.XtraBars.BarButtonItem botFfw;
        private DevExpress.XtraBars.Ribbon.RibbonPageGroup ribbonPageGroup6;
        private DevExpress.XtraBars.BarEditItem vol;
        private DevExpress.XtraEditors.Repository.RepositoryItemTrackBar repositoryItemTrackBar1;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private DevExpress.XtraBars.BarButtonItem botGuardarClose;
    }
}
