namespace alleTia.controles
{
    partial class Satelite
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Satelite));
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            this.lblCue = new DevExpress.XtraEditors.LabelControl();
            this.lblOnAir = new DevExpress.XtraEditors.LabelControl();
            this.volSatelite = new DevExpress.XtraEditors.TrackBarControl();
            this.volCue = new DevExpress.XtraEditors.TrackBarControl();
            this.panelExterno = new DevExpress.XtraEditors.PanelControl();
            this.lblBitrate = new DevExpress.XtraEditors.LabelControl();
            this.picSilencio = new DevExpress.XtraEditors.PictureEdit();
            this.lblTitle = new DevExpress.XtraEditors.LabelControl();
            this.lblStation = new DevExpress.XtraEditors.LabelControl();
            this.lblRecibidos = new DevExpress.XtraEditors.LabelControl();
            this.panelControl3 = new DevExpress.XtraEditors.PanelControl();
            this.panelControl4 = new DevExpress.XtraEditors.PanelControl();
            this.lblGain = new DevExpress.XtraEditors.LabelControl();
            this.lblFadeOut = new DevExpress.XtraEditors.LabelControl();
            this.lblConectarInmediato = new DevExpress.XtraEditors.LabelControl();
            this.botCortar = new DevExpress.XtraEditors.SimpleButton();
            this.image32 = new DevExpress.Utils.ImageCollection(this.components);
            this.botPlay = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.pic = new System.Windows.Forms.PictureBox();
            this.botCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.image16 = new DevExpress.Utils.ImageCollection(this.components);
            this.labelInfo = new DevExpress.XtraEditors.LabelControl();
            this.timerDTMFClear = new System.Windows.Forms.Timer(this.components);
            this.backFadeOut = new System.ComponentModel.BackgroundWorker();
            this.backFadeIn = new System.ComponentModel.BackgroundWorker();
            this.timerPrincipal = new System.Windows.Forms.Timer(this.components);
            this.backFinal = new System.ComponentModel.BackgroundWorker();
            this.backInicial = new System.ComponentModel.BackgroundWorker();
            this.timerRetry = new System.Windows.Forms.Timer(this.components);
            this.timerRestablecer = new System.Windows.Forms.Timer(this.components);
            this.timerSilencio = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.volSatelite)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volSatelite.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volCue)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.volCue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelExterno)).BeginInit();
            this.panelExterno.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSilencio.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).BeginInit();
            this.panelControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).BeginInit();
            this.panelControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image32)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image16)).BeginInit();
            this.SuspendLayout();
            // 
            // lblCue
            // 
            this.lblCue.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            this.lblCue.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblCue.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblCue.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblCue.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblCue.Location = new System.Drawing.Point(2, 2);
            this.lblCue.Name = "lblCue";
            this.lblCue.Size = new System.Drawing.Size(40, 21);
            this.lblCue.TabIndex = 38;
            this.lblCue.Text = "CUE";
            this.lblCue.Click += new System.EventHandler(this.lblCue_Click);
            this.lblCue.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
            this.lblCue.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            // 
            // lblOnAir
            // 
            this.lblOnAir.Appearance.BackColor = System.Drawing.Color.Red;
            this.lblOnAir.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblOnAir.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.lblOnAir.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.lblOnAir.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblOnAir.Location = new System.Drawing.Point(5, 2);
            this.lblOnAir.Margin = new System.Windows.Forms.Padding(3, 0, 3, 0);
            this.lblOnAir.Name = "lblOnAir";
            this.lblOnAir.Size = new System.Drawing.Size(51, 33);
            this.lblOnAir.TabIndex = 37;
            this.lblOnAir.Text = "ON AIR";
            // 
            // volSatelite
            // 
            this.volSatelite.EditValue = 100;
            this.volSatelite.Location = new System.Drawing.Point(0, 2);
            this.volSatelite.Name = "volSatelite";
            this.volSatelite.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.volSatelite.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.volSatelite.Properties.Maximum = 100;
            this.volSatelite.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.volSatelite.Properties.TickFrequency = 10;
            this.volSatelite.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.volSatelite.Size = new System.Drawing.Size(45, 70);
            this.volSatelite.TabIndex = 53;
            this.volSatelite.Value = 100;
            this.volSatelite.EditValueChanged += new System.EventHandler(this.volSatelite_EditValueChanged);
            // 
            // volCue
            // 
            this.volCue.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.volCue.EditValue = null;
            this.volCue.Location = new System.Drawing.Point(0, 29);
            this.volCue.Name = "volCue";
            this.volCue.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.volCue.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.volCue.Properties.Maximum = 100;
            this.volCue.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.volCue.Properties.TickFrequency = 20;
            this.volCue.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.volCue.Size = new System.Drawing.Size(45, 46);
            this.volCue.TabIndex = 54;
            this.volCue.EditValueChanged += new System.EventHandler(this.volCue_EditValueChanged);
            // 
            // panelExterno
            // 
            this.panelExterno.Controls.Add(this.lblBitrate);
            this.panelExterno.Controls.Add(this.picSilencio);
            this.panelExterno.Controls.Add(this.lblTitle);
            this.panelExterno.Controls.Add(this.lblOnAir);
            this.panelExterno.Controls.Add(this.lblStation);
            this.panelExterno.Controls.Add(this.lblRecibidos);
            this.panelExterno.Controls.Add(this.panelControl3);
            this.panelExterno.Controls.Add(this.panelControl4);
            this.panelExterno.Controls.Add(this.panelControl2);
            this.panelExterno.Controls.Add(this.botCerrar);
            this.panelExterno.Controls.Add(this.labelInfo);
            this.panelExterno.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelExterno.Location = new System.Drawing.Point(0, 5);
            this.panelExterno.MaximumSize = new System.Drawing.Size(380, 140);
            this.panelExterno.Name = "panelExterno";
            this.panelExterno.Size = new System.Drawing.Size(365, 140);
            this.panelExterno.TabIndex = 55;
            // 
            // lblBitrate
            // 
            this.lblBitrate.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblBitrate.Appearance.ForeColor = System.Drawing.Color.Black;
            this.lblBitrate.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblBitrate.Location = new System.Drawing.Point(305, 3);
            this.lblBitrate.Name = "lblBitrate";
            this.lblBitrate.Size = new System.Drawing.Size(28, 13);
            this.lblBitrate.TabIndex = 85;
            // 
            // picSilencio
            // 
            this.picSilencio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.picSilencio.EditValue = global::alleTia.Properties.Resources.action_sound_mute;
            this.picSilencio.Location = new System.Drawing.Point(342, 119);
            this.picSilencio.Name = "picSilencio";
            this.picSilencio.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picSilencio.Properties.Appearance.Options.UseBackColor = true;
            this.picSilencio.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picSilencio.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picSilencio.Size = new System.Drawing.Size(20, 20);
            toolTipTitleItem1.Text = "Favorito";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Convierte la cancion actual en favorita";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.picSilencio.SuperTip = superToolTip1;
            this.picSilencio.TabIndex = 83;
            // 
            // lblTitle
            // 
            this.lblTitle.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblTitle.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblTitle.Location = new System.Drawing.Point(62, 22);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(267, 13);
            this.lblTitle.TabIndex = 82;
            // 
            // lblStation
            // 
            this.lblStation.Appearance.Font = new System.Drawing.Font("Tahoma", 8F);
            this.lblStation.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblStation.Location = new System.Drawing.Point(62, 3);
            this.lblStation.Name = "lblStation";
            this.lblStation.Size = new System.Drawing.Size(235, 13);
            this.lblStation.TabIndex = 81;
            // 
            // lblRecibidos
            // 
            this.lblRecibidos.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblRecibidos.Location = new System.Drawing.Point(315, 122);
            this.lblRecibidos.Name = "lblRecibidos";
            this.lblRecibidos.Size = new System.Drawing.Size(43, 13);
            this.lblRecibidos.TabIndex = 79;
            this.lblRecibidos.Text = "recibidos";
            // 
            // panelControl3
            // 
            this.panelControl3.Controls.Add(this.lblCue);
            this.panelControl3.Controls.Add(this.volCue);
            this.panelControl3.Location = new System.Drawing.Point(317, 39);
            this.panelControl3.Name = "panelControl3";
            this.panelControl3.Size = new System.Drawing.Size(44, 80);
            this.panelControl3.TabIndex = 77;
            // 
            // panelControl4
            // 
            this.panelControl4.Controls.Add(this.lblGain);
            this.panelControl4.Controls.Add(this.volSatelite);
            this.panelControl4.Controls.Add(this.lblFadeOut);
            this.panelControl4.Controls.Add(this.lblConectarInmediato);
            this.panelControl4.Controls.Add(this.botCortar);
            this.panelControl4.Controls.Add(this.botPlay);
            this.panelControl4.Location = new System.Drawing.Point(5, 39);
            this.panelControl4.Name = "panelControl4";
            this.panelControl4.Size = new System.Drawing.Size(157, 80);
            this.panelControl4.TabIndex = 78;
            // 
            // lblGain
            // 
            this.lblGain.Appearance.Font = new System.Drawing.Font("Tahoma", 7F);
            this.lblGain.Location = new System.Drawing.Point(8, 67);
            this.lblGain.Name = "lblGain";
            this.lblGain.Size = new System.Drawing.Size(28, 11);
            this.lblGain.TabIndex = 84;
            this.lblGain.Text = "+12dB";
            // 
            // lblFadeOut
            // 
            this.lblFadeOut.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            this.lblFadeOut.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblFadeOut.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblFadeOut.Location = new System.Drawing.Point(101, 3);
            this.lblFadeOut.Name = "lblFadeOut";
            this.lblFadeOut.Padding = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.lblFadeOut.Size = new System.Drawing.Size(51, 13);
            this.lblFadeOut.TabIndex = 80;
            this.lblFadeOut.Text = "fade out";
            this.lblFadeOut.Click += new System.EventHandler(this.lblCortarFadeOut_Click);
            this.lblFadeOut.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
            this.lblFadeOut.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            // 
            // lblConectarInmediato
            // 
            this.lblConectarInmediato.Appearance.BackColor = System.Drawing.Color.SteelBlue;
            this.lblConectarInmediato.Appearance.ForeColor = System.Drawing.Color.White;
            this.lblConectarInmediato.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.lblConectarInmediato.Location = new System.Drawing.Point(47, 3);
            this.lblConectarInmediato.Name = "lblConectarInmediato";
            this.lblConectarInmediato.Padding = new System.Windows.Forms.Padding(3, 0, 0, 0);
            this.lblConectarInmediato.Size = new System.Drawing.Size(51, 13);
            this.lblConectarInmediato.TabIndex = 79;
            this.lblConectarInmediato.Text = "inmediato";
            this.lblConectarInmediato.Click += new System.EventHandler(this.lblConectarInmediato_Click);
            this.lblConectarInmediato.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
            this.lblConectarInmediato.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            // 
            // botCortar
            // 
            this.botCortar.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.botCortar.Appearance.BackColor2 = System.Drawing.Color.Yellow;
            this.botCortar.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.botCortar.Appearance.Options.UseBackColor = true;
            this.botCortar.Appearance.Options.UseBorderColor = true;
            this.botCortar.ImageIndex = 7;
            this.botCortar.ImageList = this.image32;
            this.botCortar.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.botCortar.Location = new System.Drawing.Point(101, 17);
            this.botCortar.Name = "botCortar";
            this.botCortar.Size = new System.Drawing.Size(51, 59);
            toolTipTitleItem2.Text = "Pausar Satélite";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Detiene el satelite y pasa a transmision local en forma manual.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.botCortar.SuperTip = superToolTip2;
            this.botCortar.TabIndex = 56;
            this.botCortar.Text = "Pause";
            this.botCortar.Click += new System.EventHandler(this.botCortar_Click);
            // 
            // image32
            // 
            this.image32.ImageSize = new System.Drawing.Size(32, 32);
            this.image32.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image32.ImageStream")));
            this.image32.Images.SetKeyName(0, "button_green_goto_last (2).png");
            this.image32.Images.SetKeyName(1, "record (2).png");
            this.image32.Images.SetKeyName(2, "button_green_pause (2).png");
            this.image32.Images.SetKeyName(3, "button_green_play (2).png");
            this.image32.Images.SetKeyName(4, "button_green_stop (2).png");
            this.image32.Images.SetKeyName(5, "favorito32.png");
            this.image32.Images.SetKeyName(6, "button_green_sound_high.png");
            this.image32.Images.SetKeyName(7, "button_green_sound_mute.png");
            // 
            // botPlay
            // 
            this.botPlay.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(128)))));
            this.botPlay.Appearance.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.botPlay.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.botPlay.Appearance.Options.UseBackColor = true;
            this.botPlay.Appearance.Options.UseBorderColor = true;
            this.botPlay.ImageIndex = 6;
            this.botPlay.ImageList = this.image32;
            this.botPlay.ImageLocation = DevExpress.XtraEditors.ImageLocation.TopCenter;
            this.botPlay.Location = new System.Drawing.Point(47, 17);
            this.botPlay.Name = "botPlay";
            this.botPlay.Size = new System.Drawing.Size(51, 59);
            toolTipTitleItem3.Text = "Reproducir Satélite";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Conecta en forma manual con la transmisión Satélite.";
            superToolTip3.Items.Add(toolTipTitleItem3);
            superToolTip3.Items.Add(toolTipItem3);
            this.botPlay.SuperTip = superToolTip3;
            this.botPlay.TabIndex = 55;
            this.botPlay.Text = "Play";
            this.botPlay.Click += new System.EventHandler(this.botPlay_Click);
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.pic);
            this.panelControl2.Location = new System.Drawing.Point(165, 39);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(149, 80);
            this.panelControl2.TabIndex = 76;
            // 
            // pic
            // 
            this.pic.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pic.Location = new System.Drawing.Point(2, 2);
            this.pic.Name = "pic";
            this.pic.Size = new System.Drawing.Size(145, 76);
            this.pic.TabIndex = 39;
            this.pic.TabStop = false;
            // 
            // botCerrar
            // 
            this.botCerrar.ImageIndex = 0;
            this.botCerrar.ImageList = this.image16;
            this.botCerrar.Location = new System.Drawing.Point(335, 5);
            this.botCerrar.Name = "botCerrar";
            this.botCerrar.Size = new System.Drawing.Size(25, 30);
            this.botCerrar.TabIndex = 71;
            this.botCerrar.Click += new System.EventHandler(this.botCerrar_Click);
            // 
            // image16
            // 
            this.image16.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image16.ImageStream")));
            this.image16.Images.SetKeyName(0, "delete.png");
            this.image16.Images.SetKeyName(1, "open-16x16.png");
            this.image16.Images.SetKeyName(2, "gear.png");
            // 
            // labelInfo
            // 
            this.labelInfo.Location = new System.Drawing.Point(6, 122);
            this.labelInfo.Name = "labelInfo";
            this.labelInfo.Size = new System.Drawing.Size(121, 13);
            this.labelInfo.TabIndex = 57;
            this.labelInfo.Text = "Esperando tono DTMF 61";
            // 
            // timerDTMFClear
            // 
            this.timerDTMFClear.Interval = 1000;
            this.timerDTMFClear.Tick += new System.EventHandler(this.timerDTMFClear_Tick);
            // 
            // backFadeOut
            // 
            this.backFadeOut.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backFadeOut_DoWork);
            this.backFadeOut.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backFadeOut_RunWorkerCompleted);
            // 
            // backFadeIn
            // 
            this.backFadeIn.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backFadeIn_DoWork);
            // 
            // timerPrincipal
            // 
            this.timerPrincipal.Interval = 50;
            this.timerPrincipal.Tick += new System.EventHandler(this.timerPrincipal_Tick);
            // 
            // backFinal
            // 
            this.backFinal.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backFinal_DoWork);
            // 
            // backInicial
            // 
            this.backInicial.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backInicial_DoWork);
            this.backInicial.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backInicial_RunWorkerCompleted);
            // 
            // timerRetry
            // 
            this.timerRetry.Interval = 10000;
            this.timerRetry.Tick += new System.EventHandler(this.timerRetry_Tick);
            // 
            // timerRestablecer
            // 
            this.timerRestablecer.Interval = 1000;
            this.timerRestablecer.Tick += new System.EventHandler(this.timerRestablecer_Tick);
            // 
            // timerSilencio
            // 
            this.timerSilencio.Tick += new System.EventHandler(this.timerSilencio_Tick);
            // 
            // Satelite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panelExterno);
            this.MaximumSize = new System.Drawing.Size(365, 150);
            this.MinimumSize = new System.Drawing.Size(337, 150);
            this.Name = "Satelite";
            this.Padding = new System.Windows.Forms.Padding(0, 5, 0, 5);
            this.Size = new System.Drawing.Size(365, 150);
            this.Load += new System.EventHandler(this.Satelite_Load);
            ((System.ComponentModel.ISupportInitialize)(this.volSatelite.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volSatelite)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volCue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.volCue)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelExterno)).EndInit();
            this.panelExterno.ResumeLayout(false);
            this.panelExterno.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picSilencio.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl3)).EndInit();
            this.panelControl3.ResumeLayout(false);
            this.panelControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl4)).EndInit();
            this.panelControl4.ResumeLayout(false);
            this.panelControl4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.image32)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pic)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image16)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl lblCue;
        private DevExpress.XtraEditors.LabelControl lblOnAir;
        private System.Windows.Forms.PictureBox pic;
        private DevExpress.XtraEditors.TrackBarControl volSatelite;
        private DevExpress.XtraEditors.TrackBarControl volCue;
        private DevExpress.XtraEditors.PanelControl panelExterno;
        private DevExpress.Utils.ImageCollection image32;
        private DevExpress.XtraEditors.SimpleButton botCortar;
        private DevExpress.XtraEditors.SimpleButton botPlay;
        private DevExpress.XtraEditors.LabelControl labelInfo;
        private DevExpress.Utils.ImageCollection image16;
        private DevExpress.XtraEditors.SimpleButton botCerrar;
        private DevExpress.XtraEditors.PanelControl panelControl3;
        private DevExpress.XtraEditors.PanelControl panelControl4;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl lblConectarInmediato;
        private System.Windows.Forms.Timer timerDTMFClear;
        private DevExpress.XtraEditors.LabelControl lblFadeOut;
        private System.ComponentModel.BackgroundWorker backFadeOut;
        private System.ComponentModel.BackgroundWorker backFadeIn;
        private DevExpress.XtraEditors.LabelControl lblRecibidos;
        private DevExpress.XtraEditors.LabelControl lblTitle;
        private DevExpress.XtraEditors.LabelControl lblStation;
        private System.Windows.Forms.Timer timerPrincipal;
        private System.ComponentModel.BackgroundWorker backFinal;
        private System.ComponentModel.BackgroundWorker backInicial;
        private System.Windows.Forms.Timer timerRetry;
        private System.Windows.Forms.Timer timerRestablecer;
        private System.Windows.Forms.Timer timerSilencio;
        private DevExpress.XtraEditors.PictureEdit picSilencio;
        private DevExpress.XtraEditors.LabelControl lblGain;
        private DevExpress.XtraEditors.LabelControl lblBitrate;
    }
}
