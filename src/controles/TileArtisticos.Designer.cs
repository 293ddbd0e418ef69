namespace alleTia.controles {
    partial class TileArtisticos {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TileArtisticos));
            this.panelAbajo = new DevExpress.XtraEditors.PanelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.poteAtenuacion = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.poteGanancia = new DevExpress.XtraEditors.TrackBarControl();
            this.comboGrupo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.tileArte = new DevExpress.XtraEditors.TileControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.agregarArtisticosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.escucharToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cambiarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.personalizarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transformarEnDobleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.transformarEnSimpleToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.borrarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.personalizarGrupoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.guardarComoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.borrarTodoElGrupoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.nuevoGrupoVacioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.panelAbajo)).BeginInit();
            this.panelAbajo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGrupo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelAbajo
            // 
            this.panelAbajo.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelAbajo.Controls.Add(this.labelControl2);
            this.panelAbajo.Controls.Add(this.labelControl5);
            this.panelAbajo.Controls.Add(this.poteAtenuacion);
            this.panelAbajo.Controls.Add(this.labelControl4);
            this.panelAbajo.Controls.Add(this.labelControl3);
            this.panelAbajo.Controls.Add(this.poteGanancia);
            this.panelAbajo.Controls.Add(this.comboGrupo);
            this.panelAbajo.Controls.Add(this.labelControl1);
            this.panelAbajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAbajo.Location = new System.Drawing.Point(0, 438);
            this.panelAbajo.Name = "panelAbajo";
            this.panelAbajo.Size = new System.Drawing.Size(965, 40);
            this.panelAbajo.TabIndex = 3;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(362, 12);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(29, 13);
            this.labelControl2.TabIndex = 50;
            this.labelControl2.Text = "100%";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(196, 12);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(85, 13);
            this.labelControl5.TabIndex = 49;
            this.labelControl5.Text = "Atenuar Aire: 0%";
            // 
            // poteAtenuacion
            // 
            this.poteAtenuacion.EditValue = 100;
            this.poteAtenuacion.Location = new System.Drawing.Point(280, -4);
            this.poteAtenuacion.Name = "poteAtenuacion";
            this.poteAtenuacion.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.poteAtenuacion.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.poteAtenuacion.Properties.Maximum = 100;
            this.poteAtenuacion.Properties.ShowValueToolTip = true;
            this.poteAtenuacion.Properties.TickFrequency = 10;
            this.poteAtenuacion.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteAtenuacion.Size = new System.Drawing.Size(82, 45);
            this.poteAtenuacion.TabIndex = 48;
            this.poteAtenuacion.Value = 100;
            this.poteAtenuacion.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.poteAtenuacion_BeforeShowValueToolTip);
            this.poteAtenuacion.EditValueChanged += new System.EventHandler(this.poteAtenuacion_EditValueChanged);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(550, 12);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(32, 13);
            this.labelControl4.TabIndex = 47;
            this.labelControl4.Text = "+12dB";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(407, 12);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(69, 13);
            this.labelControl3.TabIndex = 46;
            this.labelControl3.Text = "Ganancia: 0dB";
            // 
            // poteGanancia
            // 
            this.poteGanancia.EditValue = 12;
            this.poteGanancia.Location = new System.Drawing.Point(472, -4);
            this.poteGanancia.Name = "poteGanancia";
            this.poteGanancia.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.poteGanancia.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.poteGanancia.Properties.Maximum = 12;
            this.poteGanancia.Properties.ShowValueToolTip = true;
            this.poteGanancia.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteGanancia.Size = new System.Drawing.Size(82, 45);
            this.poteGanancia.TabIndex = 43;
            this.poteGanancia.Value = 12;
            this.poteGanancia.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.poteGanancia_BeforeShowValueToolTip);
            this.poteGanancia.EditValueChanged += new System.EventHandler(this.poteGanancia_EditValueChanged);
            // 
            // comboGrupo
            // 
            this.comboGrupo.Location = new System.Drawing.Point(44, 6);
            this.comboGrupo.Name = "comboGrupo";
            this.comboGrupo.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 11F);
            this.comboGrupo.Properties.Appearance.Options.UseFont = true;
            this.comboGrupo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboGrupo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            this.comboGrupo.Size = new System.Drawing.Size(143, 24);
            this.comboGrupo.TabIndex = 1;
            this.comboGrupo.SelectedIndexChanged += new System.EventHandler(this.comboGrupo_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(6, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(33, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Grupo:";
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "dateTime24.png");
            this.image24.Images.SetKeyName(1, "cloudiness_low.png");
            this.image24.Images.SetKeyName(2, "cloudiness_partly.png");
            // 
            // tileArte
            // 
            this.tileArte.AllowDrop = true;
            this.tileArte.AllowSelectedItem = true;
            this.tileArte.AppearanceGroupText.BackColor = System.Drawing.SystemColors.Highlight;
            this.tileArte.AppearanceGroupText.Font = new System.Drawing.Font("Tahoma", 8F);
            this.tileArte.AppearanceGroupText.Options.UseBackColor = true;
            this.tileArte.AppearanceGroupText.Options.UseFont = true;
            this.tileArte.AppearanceGroupText.Options.UseTextOptions = true;
            this.tileArte.AppearanceGroupText.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Bottom;
            this.tileArte.AppearanceText.Font = new System.Drawing.Font("Tahoma", 13F);
            this.tileArte.AppearanceText.Options.UseFont = true;
            this.tileArte.ContextMenuStrip = this.contextMenuStrip1;
            this.tileArte.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tileArte.IndentBetweenGroups = 4;
            this.tileArte.IndentBetweenItems = 6;
            this.tileArte.ItemPadding = new System.Windows.Forms.Padding(3);
            this.tileArte.ItemSize = 100;
            this.tileArte.Location = new System.Drawing.Point(0, 0);
            this.tileArte.MaxId = 1;
            this.tileArte.Name = "tileArte";
            this.tileArte.Padding = new System.Windows.Forms.Padding(0);
            this.tileArte.RowCount = 8;
            this.tileArte.ScrollMode = DevExpress.XtraEditors.TileControlScrollMode.ScrollButtons;
            this.tileArte.ShowText = true;
            this.tileArte.Size = new System.Drawing.Size(965, 438);
            this.tileArte.TabIndex = 4;
            this.tileArte.Text = "Artística";
            this.tileArte.DragDrop += new System.Windows.Forms.DragEventHandler(this.tileArte_DragDrop);
            this.tileArte.DragEnter += new System.Windows.Forms.DragEventHandler(this.tileArte_DragEnter);
            this.tileArte.DragOver += new System.Windows.Forms.DragEventHandler(this.tileArte_DragOver);
            this.tileArte.MouseDown += new System.Windows.Forms.MouseEventHandler(this.tileArte_MouseDown);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.agregarArtisticosToolStripMenuItem,
            this.toolStripSeparator2,
            this.escucharToolStripMenuItem,
            this.cambiarMenuItem,
            this.personalizarMenuItem,
            this.transformarEnDobleToolStripMenuItem,
            this.transformarEnSimpleToolStripMenuItem,
            this.borrarMenuItem,
            this.toolStripSeparator3,
            this.personalizarGrupoToolStripMenuItem,
            this.guardarComoToolStripMenuItem,
            this.borrarTodoElGrupoToolStripMenuItem,
            this.toolStripSeparator4,
            this.nuevoGrupoVacioToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(196, 264);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // agregarArtisticosToolStripMenuItem
            // 
            this.agregarArtisticosToolStripMenuItem.Image = global::alleTia.Properties.Resources.add;
            this.agregarArtisticosToolStripMenuItem.Name = "agregarArtisticosToolStripMenuItem";
            this.agregarArtisticosToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.agregarArtisticosToolStripMenuItem.Text = "Agregar nuevos...";
            this.agregarArtisticosToolStripMenuItem.Click += new System.EventHandler(this.agregarArtisticosToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(192, 6);
            // 
            // escucharToolStripMenuItem
            // 
            this.escucharToolStripMenuItem.Image = global::alleTia.Properties.Resources.headphones_chico;
            this.escucharToolStripMenuItem.Name = "escucharToolStripMenuItem";
            this.escucharToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.escucharToolStripMenuItem.Text = "Escuchar ...";
            this.escucharToolStripMenuItem.Click += new System.EventHandler(this.escucharToolStripMenuItem_Click);
            // 
            // cambiarMenuItem
            // 
            this.cambiarMenuItem.Image = global::alleTia.Properties.Resources.button_green_play1;
            this.cambiarMenuItem.Name = "cambiarMenuItem";
            this.cambiarMenuItem.Size = new System.Drawing.Size(195, 22);
            this.cambiarMenuItem.Text = "Convertir en ...";
            this.cambiarMenuItem.Click += new System.EventHandler(this.cambiarMenuItem_Click);
            // 
            // personalizarMenuItem
            // 
            this.personalizarMenuItem.Image = global::alleTia.Properties.Resources.Palette_16x16;
            this.personalizarMenuItem.Name = "personalizarMenuItem";
            this.personalizarMenuItem.Size = new System.Drawing.Size(195, 22);
            this.personalizarMenuItem.Text = "Personalizar ...";
            this.personalizarMenuItem.Click += new System.EventHandler(this.personalizarMenuItem_Click);
            // 
            // transformarEnDobleToolStripMenuItem
            // 
            this.transformarEnDobleToolStripMenuItem.Image = global::alleTia.Properties.Resources.LayoutFlip_16x16;
            this.transformarEnDobleToolStripMenuItem.Name = "transformarEnDobleToolStripMenuItem";
            this.transformarEnDobleToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.transformarEnDobleToolStripMenuItem.Text = "Botón rectangular";
            this.transformarEnDobleToolStripMenuItem.Click += new System.EventHandler(this.transformarEnDobleToolStripMenuItem_Click);
            // 
            // transformarEnSimpleToolStripMenuItem
            // 
            this.transformarEnSimpleToolStripMenuItem.Image = global::alleTia.Properties.Resources.LayoutFlip_16x16;
            this.transformarEnSimpleToolStripMenuItem.Name = "transformarEnSimpleToolStripMenuItem";
            this.transformarEnSimpleToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.transformarEnSimpleToolStripMenuItem.Text = "Botón cuadrado";
            this.transformarEnSimpleToolStripMenuItem.Click += new System.EventHandler(this.transformarEnSimpleToolStripMenuItem_Click);
            // 
            // borrarMenuItem
            // 
            this.borrarMenuItem.Image = global::alleTia.Properties.Resources.delete;
            this.borrarMenuItem.Name = "borrarMenuItem";
            this.borrarMenuItem.Size = new System.Drawing.Size(195, 22);
            this.borrarMenuItem.Text = "Borrar ...";
            this.borrarMenuItem.Click += new System.EventHandler(this.borrarMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(192, 6);
            // 
            // personalizarGrupoToolStripMenuItem
            // 
            this.personalizarGrupoToolStripMenuItem.Image = global::alleTia.Properties.Resources.Palette_16x16;
            this.personalizarGrupoToolStripMenuItem.Name = "personalizarGrupoToolStripMenuItem";
            this.personalizarGrupoToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.personalizarGrupoToolStripMenuItem.Text = "Personalizar Grupo";
            this.personalizarGrupoToolStripMenuItem.Click += new System.EventHandler(this.personalizarGrupoToolStripMenuItem_Click);
            // 
            // guardarComoToolStripMenuItem
            // 
            this.guardarComoToolStripMenuItem.Image = global::alleTia.Properties.Resources.save_as;
            this.guardarComoToolStripMenuItem.Name = "guardarComoToolStripMenuItem";
            this.guardarComoToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.guardarComoToolStripMenuItem.Text = "Guardar Grupo como...";
            this.guardarComoToolStripMenuItem.Click += new System.EventHandler(this.guardarComoToolStripMenuItem_Click);
            // 
            // borrarTodoElGrupoToolStripMenuItem
            // 
            this.borrarTodoElGrupoToolStripMenuItem.Image = global::alleTia.Properties.Resources.Delete_16x16;
            this.borrarTodoElGrupoToolStripMenuItem.Name = "borrarTodoElGrupoToolStripMenuItem";
            this.borrarTodoElGrupoToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.borrarTodoElGrupoToolStripMenuItem.Text = "Borrar todo el Grupo";
            this.borrarTodoElGrupoToolStripMenuItem.Click += new System.EventHandler(this.borrarTodoElGrupoToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(192, 6);
            // 
            // nuevoGrupoVacioToolStripMenuItem
            // 
            this.nuevoGrupoVacioToolStripMenuItem.Image = global::alleTia.Properties.Resources.add;
            this.nuevoGrupoVacioToolStripMenuItem.Name = "nuevoGrupoVacioToolStripMenuItem";
            this.nuevoGrupoVacioToolStripMenuItem.Size = new System.Drawing.Size(195, 22);
            this.nuevoGrupoVacioToolStripMenuItem.Text = "Nuevo Grupo vacio";
            this.nuevoGrupoVacioToolStripMenuItem.Click += new System.EventHandler(this.nuevoGrupoVacioToolStripMenuItem_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // TileArtisticos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tileArte);
            this.Controls.Add(this.panelAbajo);
            this.Name = "TileArtisticos";
            this.Size = new System.Drawing.Size(965, 478);
            this.Load += new System.EventHandler(this.TileArtisticos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.panelAbajo)).EndInit();
            this.panelAbajo.ResumeLayout(false);
            this.panelAbajo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGrupo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelAbajo;
        private DevExpress.XtraEditors.ComboBoxEdit comboGrupo;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.TileControl tileArte;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem borrarMenuItem;
        private System.Windows.Forms.ToolStripMenuItem personalizarMenuItem;
        private System.Windows.Forms.ToolStripMenuItem agregarArtisticosToolStripMenuItem;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.ToolStripMenuItem cambiarMenuItem;
        private DevExpress.XtraEditors.TrackBarControl poteGanancia;
        private System.Windows.Forms.ToolStripMenuItem guardarComoToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialog1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripMenuItem personalizarGrupoToolStripMenuItem;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.TrackBarControl poteAtenuacion;
        private DevExpress.Utils.ImageCollection image24;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripMenuItem transformarEnDobleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem transformarEnSimpleToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem borrarTodoElGrupoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem escucharToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem nuevoGrupoVacioToolStripMenuItem;
    }
}
