namespace alleTia.controles {
    partial class UCTandas {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCTandas));
            this.panel = new DevExpress.XtraEditors.PanelControl();
            this.lblFinCancion = new DevExpress.XtraEditors.LabelControl();
            this.pic = new DevExpress.XtraEditors.PictureEdit();
            this.chHabilitado = new DevExpress.XtraEditors.CheckEdit();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColEnLista = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColHorario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColDuracion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.panelDiaAnterior = new DevExpress.XtraEditors.PanelControl();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.lblCambios = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinHoras = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.timerCambiosEnTandas = new System.Windows.Forms.Timer(this.components);
            this.timerHora = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chHabilitado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDiaAnterior)).BeginInit();
            this.panelDiaAnterior.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHoras.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            this.SuspendLayout();
            // 
            // panel
            // 
            this.panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel.Controls.Add(this.lblFinCancion);
            this.panel.Controls.Add(this.pic);
            this.panel.Controls.Add(this.chHabilitado);
            this.panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel.Location = new System.Drawing.Point(0, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(660, 34);
            this.panel.TabIndex = 53;
            // 
            // lblFinCancion
            // 
            this.lblFinCancion.Location = new System.Drawing.Point(265, 12);
            this.lblFinCancion.Name = "lblFinCancion";
            this.lblFinCancion.Size = new System.Drawing.Size(125, 13);
            this.lblFinCancion.TabIndex = 55;
            this.lblFinCancion.Text = "Cancion Actual Termina a:";
            this.lblFinCancion.Visible = false;
            // 
            // pic
            // 
            this.pic.EditValue = global::alleTia.Properties.Resources.cancel_32x32;
            this.pic.Location = new System.Drawing.Point(4, 0);
            this.pic.Name = "pic";
            this.pic.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pic.Properties.Appearance.Options.UseBackColor = true;
            this.pic.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic.Size = new System.Drawing.Size(35, 35);
            this.pic.TabIndex = 53;
            // 
            // chHabilitado
            // 
            this.chHabilitado.Location = new System.Drawing.Point(41, 5);
            this.chHabilitado.Name = "chHabilitado";
            this.chHabilitado.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.chHabilitado.Properties.Appearance.Options.UseFont = true;
            this.chHabilitado.Properties.Caption = "Tandas Habilitadas";
            this.chHabilitado.Size = new System.Drawing.Size(218, 23);
            toolTipTitleItem1.Text = "Habilitar las Tandas";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "habilita suspende las Tandas exportadas desde easyTanda";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.chHabilitado.SuperTip = superToolTip1;
            this.chHabilitado.TabIndex = 51;
            this.chHabilitado.CheckedChanged += new System.EventHandler(this.chHabilitado_CheckedChanged);
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 34);
            this.grid.MainView = this.gridView1;
            this.grid.Name = "grid";
            this.grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.grid.Size = new System.Drawing.Size(660, 189);
            this.grid.TabIndex = 54;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColEnLista,
            this.gridColFlag,
            this.gridColHorario,
            this.gridColNombre,
            this.gridColDuracion,
            this.gridColumn1});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView1.GridControl = this.grid;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowRowSizing = true;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsFilter.AllowFilterEditor = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsSelection.MultiSelect = true;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.RowHeight = 30;
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // gridColEnLista
            // 
            this.gridColEnLista.Caption = "En Lista";
            this.gridColEnLista.FieldName = "Entregado";
            this.gridColEnLista.MaxWidth = 45;
            this.gridColEnLista.MinWidth = 45;
            this.gridColEnLista.Name = "gridColEnLista";
            this.gridColEnLista.Visible = true;
            this.gridColEnLista.VisibleIndex = 0;
            this.gridColEnLista.Width = 45;
            // 
            // gridColFlag
            // 
            this.gridColFlag.Caption = " ";
            this.gridColFlag.FieldName = "Bandera";
            this.gridColFlag.MaxWidth = 40;
            this.gridColFlag.MinWidth = 40;
            this.gridColFlag.Name = "gridColFlag";
            this.gridColFlag.Visible = true;
            this.gridColFlag.VisibleIndex = 1;
            this.gridColFlag.Width = 40;
            // 
            // gridColHorario
            // 
            this.gridColHorario.Caption = "Horario";
            this.gridColHorario.DisplayFormat.FormatString = "dd/MM HH:mm:ss";
            this.gridColHorario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColHorario.FieldName = "Horario";
            this.gridColHorario.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.gridColHorario.MaxWidth = 100;
            this.gridColHorario.MinWidth = 100;
            this.gridColHorario.Name = "gridColHorario";
            this.gridColHorario.Visible = true;
            this.gridColHorario.VisibleIndex = 2;
            this.gridColHorario.Width = 100;
            // 
            // gridColNombre
            // 
            this.gridColNombre.Caption = "Nombre";
            this.gridColNombre.FieldName = "Nombre";
            this.gridColNombre.MinWidth = 200;
            this.gridColNombre.Name = "gridColNombre";
            this.gridColNombre.Visible = true;
            this.gridColNombre.VisibleIndex = 3;
            this.gridColNombre.Width = 200;
            // 
            // gridColDuracion
            // 
            this.gridColDuracion.AppearanceCell.Options.UseTextOptions = true;
            this.gridColDuracion.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.gridColDuracion.Caption = "Duración";
            this.gridColDuracion.FieldName = "DuracionStr";
            this.gridColDuracion.MaxWidth = 80;
            this.gridColDuracion.MinWidth = 80;
            this.gridColDuracion.Name = "gridColDuracion";
            this.gridColDuracion.Visible = true;
            this.gridColDuracion.VisibleIndex = 4;
            this.gridColDuracion.Width = 80;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Ruta Completa";
            this.gridColumn1.FieldName = "Archivo";
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Width = 177;
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.panelDiaAnterior);
            this.panelControl2.Controls.Add(this.lblCambios);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.spinHoras);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 223);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(660, 34);
            this.panelControl2.TabIndex = 55;
            // 
            // panelDiaAnterior
            // 
            this.panelDiaAnterior.Controls.Add(this.pictureEdit1);
            this.panelDiaAnterior.Controls.Add(this.labelControl3);
            this.panelDiaAnterior.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelDiaAnterior.Location = new System.Drawing.Point(473, 2);
            this.panelDiaAnterior.Name = "panelDiaAnterior";
            this.panelDiaAnterior.Size = new System.Drawing.Size(185, 30);
            this.panelDiaAnterior.TabIndex = 60;
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::alleTia.Properties.Resources.exclamacion;
            this.pictureEdit1.Location = new System.Drawing.Point(5, 1);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.pictureEdit1.Size = new System.Drawing.Size(23, 25);
            this.pictureEdit1.TabIndex = 56;
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(32, 8);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(145, 13);
            this.labelControl3.TabIndex = 59;
            this.labelControl3.Text = "se utiliza tanda de dia anterior";
            // 
            // lblCambios
            // 
            this.lblCambios.Location = new System.Drawing.Point(198, 9);
            this.lblCambios.Name = "lblCambios";
            this.lblCambios.Size = new System.Drawing.Size(12, 13);
            this.lblCambios.TabIndex = 58;
            this.lblCambios.Text = "...";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(138, 10);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(31, 13);
            this.labelControl2.TabIndex = 57;
            this.labelControl2.Text = "horas.";
            // 
            // spinHoras
            // 
            this.spinHoras.EditValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinHoras.Location = new System.Drawing.Point(87, 6);
            this.spinHoras.Name = "spinHoras";
            this.spinHoras.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.spinHoras.Properties.IsFloatValue = false;
            this.spinHoras.Properties.Mask.EditMask = "N00";
            this.spinHoras.Properties.MaxValue = new decimal(new int[] {
            48,
            0,
            0,
            0});
            this.spinHoras.Properties.MinValue = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.spinHoras.Size = new System.Drawing.Size(45, 20);
            this.spinHoras.TabIndex = 56;
            this.spinHoras.EditValueChanged += new System.EventHandler(this.spinHoras_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 10);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(66, 13);
            this.labelControl1.TabIndex = 55;
            this.labelControl1.Text = "Ver Proximas:";
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "Dollar.png");
            this.image24.Images.SetKeyName(1, "exclamacion.png");
            // 
            // timerCambiosEnTandas
            // 
            this.timerCambiosEnTandas.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // timerHora
            // 
            this.timerHora.Interval = 30000;
            this.timerHora.Tick += new System.EventHandler(this.timerHora_Tick);
            // 
            // UCTandas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grid);
            this.Controls.Add(this.panelControl2);
            this.Controls.Add(this.panel);
            this.Name = "UCTandas";
            this.Size = new System.Drawing.Size(660, 257);
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chHabilitado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelDiaAnterior)).EndInit();
            this.panelDiaAnterior.ResumeLayout(false);
            this.panelDiaAnterior.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinHoras.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraEditors.PanelControl panel;
        private DevExpress.XtraEditors.PictureEdit pic;
        private DevExpress.XtraEditors.CheckEdit chHabilitado;
        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gridColHorario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColNombre;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinHoras;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.ImageCollection image24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColDuracion;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColEnLista;
        private DevExpress.XtraEditors.LabelControl lblFinCancion;
        private DevExpress.XtraEditors.LabelControl lblCambios;
        private System.Windows.Forms.Timer timerCambiosEnTandas;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.PanelControl panelDiaAnterior;
        private System.Windows.Forms.Timer timerHora;
    }
}
