namespace alleTia.controles
{
    partial class configArte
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
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(configArte));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboGrupo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.botMuestra = new DevExpress.XtraEditors.SimpleButton();
            this.colorFondo = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinTamaño = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.colorTexto = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.poteGanancia = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.poteAtenuacion = new DevExpress.XtraEditors.TrackBarControl();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.botGuardarComo = new DevExpress.XtraEditors.SimpleButton();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblCant = new DevExpress.XtraEditors.LabelControl();
            this.botBorrar = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.comboGrupo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorFondo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTamaño.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTexto.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 33);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Grupo:";
            // 
            // comboGrupo
            // 
            this.comboGrupo.Location = new System.Drawing.Point(51, 26);
            this.comboGrupo.Name = "comboGrupo";
            this.comboGrupo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboGrupo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboGrupo.Size = new System.Drawing.Size(248, 20);
            this.comboGrupo.TabIndex = 2;
            this.comboGrupo.SelectedIndexChanged += new System.EventHandler(this.comboGrupo_SelectedIndexChanged);
            // 
            // botMuestra
            // 
            this.botMuestra.Appearance.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            this.botMuestra.Appearance.BorderColor = System.Drawing.Color.White;
            this.botMuestra.Appearance.Options.UseBackColor = true;
            this.botMuestra.Appearance.Options.UseBorderColor = true;
            this.botMuestra.ButtonStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.botMuestra.Location = new System.Drawing.Point(119, 11);
            this.botMuestra.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.UltraFlat;
            this.botMuestra.LookAndFeel.UseDefaultLookAndFeel = false;
            this.botMuestra.Name = "botMuestra";
            this.botMuestra.Size = new System.Drawing.Size(120, 120);
            this.botMuestra.TabIndex = 19;
            this.botMuestra.Text = "muestra";
            // 
            // colorFondo
            // 
            this.colorFondo.EditValue = System.Drawing.Color.Empty;
            this.colorFondo.Location = new System.Drawing.Point(62, 37);
            this.colorFondo.Name = "colorFondo";
            this.colorFondo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorFondo.Properties.ShowSystemColors = false;
            this.colorFondo.Properties.ShowWebColors = false;
            this.colorFondo.Size = new System.Drawing.Size(44, 20);
            this.colorFondo.TabIndex = 18;
            this.colorFondo.EditValueChanged += new System.EventHandler(this.colorFondo_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(14, 67);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(42, 13);
            this.labelControl5.TabIndex = 9;
            this.labelControl5.Text = "Tamaño:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(15, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(34, 13);
            this.labelControl2.TabIndex = 19;
            this.labelControl2.Text = "Fondo:";
            // 
            // spinTamaño
            // 
            this.spinTamaño.EditValue = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.spinTamaño.Location = new System.Drawing.Point(62, 63);
            this.spinTamaño.Name = "spinTamaño";
            this.spinTamaño.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.spinTamaño.Properties.EditValueChangedDelay = 2;
            this.spinTamaño.Properties.IsFloatValue = false;
            this.spinTamaño.Properties.Mask.EditMask = "N00";
            this.spinTamaño.Properties.MaxValue = new decimal(new int[] {
            180,
            0,
            0,
            0});
            this.spinTamaño.Properties.MinValue = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.spinTamaño.Size = new System.Drawing.Size(44, 20);
            this.spinTamaño.TabIndex = 8;
            this.spinTamaño.EditValueChanged += new System.EventHandler(this.spinTamaño_EditValueChanged);
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(16, 15);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(32, 13);
            this.labelControl8.TabIndex = 21;
            this.labelControl8.Text = "Texto:";
            // 
            // colorTexto
            // 
            this.colorTexto.EditValue = System.Drawing.Color.Empty;
            this.colorTexto.Location = new System.Drawing.Point(62, 11);
            this.colorTexto.Name = "colorTexto";
            this.colorTexto.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.colorTexto.Properties.ShowSystemColors = false;
            this.colorTexto.Properties.ShowWebColors = false;
            this.colorTexto.Size = new System.Drawing.Size(44, 20);
            this.colorTexto.TabIndex = 20;
            this.colorTexto.EditValueChanged += new System.EventHandler(this.colorTexto_EditValueChanged);
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(43, 189);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(51, 13);
            this.labelControl10.TabIndex = 26;
            this.labelControl10.Text = "Atenuador";
            // 
            // poteGanancia
            // 
            this.poteGanancia.EditValue = null;
            this.poteGanancia.Location = new System.Drawing.Point(118, 90);
            this.poteGanancia.Name = "poteGanancia";
            this.poteGanancia.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.poteGanancia.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.poteGanancia.Properties.Maximum = 12;
            this.poteGanancia.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.poteGanancia.Properties.ShowValueToolTip = true;
            this.poteGanancia.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteGanancia.Size = new System.Drawing.Size(45, 93);
            toolTipTitleItem1.Text = "Ganancia";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Ganancia aplicada al audio pisador";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.poteGanancia.SuperTip = superToolTip1;
            this.poteGanancia.TabIndex = 1;
            this.poteGanancia.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.poteGanancia_BeforeShowValueToolTip);
            this.poteGanancia.MouseEnter += new System.EventHandler(this.poteGanancia_MouseEnter);
            this.poteGanancia.MouseLeave += new System.EventHandler(this.poteGanancia_MouseLeave);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(56, 75);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(29, 13);
            this.labelControl6.TabIndex = 8;
            this.labelControl6.Text = "100%";
            this.labelControl6.Click += new System.EventHandler(this.labelControl6_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(124, 75);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(32, 13);
            this.labelControl3.TabIndex = 6;
            this.labelControl3.Text = "+12dB";
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(116, 189);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(44, 13);
            this.labelControl9.TabIndex = 25;
            this.labelControl9.Text = "Ganancia";
            // 
            // poteAtenuacion
            // 
            this.poteAtenuacion.EditValue = 85;
            this.poteAtenuacion.Location = new System.Drawing.Point(48, 90);
            this.poteAtenuacion.Name = "poteAtenuacion";
            this.poteAtenuacion.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.poteAtenuacion.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.poteAtenuacion.Properties.Maximum = 100;
            this.poteAtenuacion.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.poteAtenuacion.Properties.ShowValueToolTip = true;
            this.poteAtenuacion.Properties.TickFrequency = 10;
            this.poteAtenuacion.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteAtenuacion.Size = new System.Drawing.Size(45, 93);
            toolTipTitleItem2.Text = "Atenuador";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "porcentaje de volumen que se atenua la canción al aire al presionar un pisador.";
            superToolTip2.Items.Add(toolTipTitleItem2);
            superToolTip2.Items.Add(toolTipItem2);
            this.poteAtenuacion.SuperTip = superToolTip2;
            this.poteAtenuacion.TabIndex = 0;
            this.poteAtenuacion.Value = 85;
            this.poteAtenuacion.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.poteAtenuacion_BeforeShowValueToolTip);
            this.poteAtenuacion.MouseEnter += new System.EventHandler(this.poteAtenuacion_MouseEnter);
            this.poteAtenuacion.MouseLeave += new System.EventHandler(this.poteAtenuacion_MouseLeave);
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "save_as.png");
            this.image24.Images.SetKeyName(1, "button_green_sound_low.png");
            this.image24.Images.SetKeyName(2, "button_green_shuffle.png");
            this.image24.Images.SetKeyName(3, "delete.png");
            // 
            // botGuardarComo
            // 
            this.botGuardarComo.ImageIndex = 0;
            this.botGuardarComo.ImageList = this.image24;
            this.botGuardarComo.Location = new System.Drawing.Point(5, 226);
            this.botGuardarComo.Name = "botGuardarComo";
            this.botGuardarComo.Size = new System.Drawing.Size(114, 32);
            this.botGuardarComo.TabIndex = 28;
            this.botGuardarComo.Text = "Guardar como...";
            this.botGuardarComo.Click += new System.EventHandler(this.botGuardarComo_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.labelControl8);
            this.panelControl1.Controls.Add(this.labelControl2);
            this.panelControl1.Controls.Add(this.spinTamaño);
            this.panelControl1.Controls.Add(this.labelControl5);
            this.panelControl1.Controls.Add(this.botMuestra);
            this.panelControl1.Controls.Add(this.colorTexto);
            this.panelControl1.Controls.Add(this.colorFondo);
            this.panelControl1.Location = new System.Drawing.Point(237, 64);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(303, 195);
            this.panelControl1.TabIndex = 29;
            // 
            // lblCant
            // 
            this.lblCant.Location = new System.Drawing.Point(331, 31);
            this.lblCant.Name = "lblCant";
            this.lblCant.Size = new System.Drawing.Size(48, 13);
            this.lblCant.TabIndex = 30;
            this.lblCant.Text = "0 botones";
            // 
            // botBorrar
            // 
            this.botBorrar.ImageIndex = 3;
            this.botBorrar.ImageList = this.image24;
            this.botBorrar.Location = new System.Drawing.Point(124, 226);
            this.botBorrar.Name = "botBorrar";
            this.botBorrar.Size = new System.Drawing.Size(106, 32);
            this.botBorrar.TabIndex = 31;
            this.botBorrar.Text = "Borrar grupo";
            this.botBorrar.Click += new System.EventHandler(this.botBorrar_Click);
            // 
            // configArte
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.botBorrar);
            this.Controls.Add(this.lblCant);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.poteAtenuacion);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.poteGanancia);
            this.Controls.Add(this.botGuardarComo);
            this.Controls.Add(this.comboGrupo);
            this.Controls.Add(this.labelControl1);
            this.Name = "configArte";
            this.Size = new System.Drawing.Size(551, 279);
            ((System.ComponentModel.ISupportInitialize)(this.comboGrupo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorFondo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinTamaño.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.colorTexto.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboGrupo;
        private DevExpress.XtraEditors.TrackBarControl poteAtenuacion;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TrackBarControl poteGanancia;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.SimpleButton botMuestra;
        private DevExpress.XtraEditors.ColorEdit colorFondo;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinTamaño;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.ColorEdit colorTexto;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.Utils.ImageCollection image24;
        private DevExpress.XtraEditors.SimpleButton botGuardarComo;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.LabelControl lblCant;
        private DevExpress.XtraEditors.SimpleButton botBorrar;
    }
}
