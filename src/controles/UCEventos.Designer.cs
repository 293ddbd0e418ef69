namespace alleTia.controles
{
    partial class UCEventos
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCEventos));
            this.tabPrincipal = new DevExpress.XtraTab.XtraTabControl();
            this.tabProximos = new DevExpress.XtraTab.XtraTabPage();
            this.gridProximos = new DevExpress.XtraGrid.GridControl();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColumn12 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn8 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColHorario = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn9 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn10 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColGrupo11 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn13 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.botEditarEventos = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.spinHoras = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.tabEditar = new DevExpress.XtraTab.XtraTabPage();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gridColActivo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColFlag = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColNombre = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColInmediato = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColDesde = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColExpira = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColSalidas = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn7 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColGrupo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridColumn14 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemPictureEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.lblFiltro = new DevExpress.XtraEditors.LabelControl();
            this.comboFiltro = new DevExpress.XtraEditors.ComboBoxEdit();
            this.botVerificar = new DevExpress.XtraEditors.SimpleButton();
            this.botExpirador = new DevExpress.XtraEditors.SimpleButton();
            this.botModificar = new DevExpress.XtraEditors.SimpleButton();
            this.botNuevo = new DevExpress.XtraEditors.SimpleButton();
            this.botBorrar = new DevExpress.XtraEditors.SimpleButton();
            this.chHabilitado = new DevExpress.XtraEditors.CheckEdit();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.panel = new DevExpress.XtraEditors.PanelControl();
            this.lblFinCancion = new DevExpress.XtraEditors.LabelControl();
            this.pic = new DevExpress.XtraEditors.PictureEdit();
            this.backVerificar = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.tabPrincipal)).BeginInit();
            this.tabPrincipal.SuspendLayout();
            this.tabProximos.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridProximos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinHoras.Properties)).BeginInit();
            this.tabEditar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFiltro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chHabilitado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).BeginInit();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // tabPrincipal
            // 
            this.tabPrincipal.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabPrincipal.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.tabPrincipal.Location = new System.Drawing.Point(6, 34);
            this.tabPrincipal.Name = "tabPrincipal";
            this.tabPrincipal.SelectedTabPage = this.tabProximos;
            this.tabPrincipal.Size = new System.Drawing.Size(730, 522);
            this.tabPrincipal.TabIndex = 0;
            this.tabPrincipal.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.tabProximos,
            this.tabEditar});
            this.tabPrincipal.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.tabPrincipal_SelectedPageChanged);
            // 
            // tabProximos
            // 
            this.tabProximos.Controls.Add(this.gridProximos);
            this.tabProximos.Controls.Add(this.panelControl2);
            this.tabProximos.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabProximos.Name = "tabProximos";
            this.tabProximos.Size = new System.Drawing.Size(704, 520);
            this.tabProximos.Text = "Ver Próximos";
            // 
            // gridProximos
            // 
            this.gridProximos.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridProximos.Location = new System.Drawing.Point(0, 0);
            this.gridProximos.MainView = this.gridView2;
            this.gridProximos.Name = "gridProximos";
            this.gridProximos.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit2});
            this.gridProximos.Size = new System.Drawing.Size(704, 486);
            this.gridProximos.TabIndex = 7;
            this.gridProximos.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView2});
            // 
            // gridView2
            // 
            this.gridView2.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColumn12,
            this.gridColumn8,
            this.gridColHorario,
            this.gridColumn9,
            this.gridColumn10,
            this.gridColumn11,
            this.gridColGrupo11,
            this.gridColumn13});
            this.gridView2.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
            this.gridView2.GridControl = this.gridProximos;
            this.gridView2.Name = "gridView2";
            this.gridView2.OptionsBehavior.AllowAddRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.AllowDeleteRows = DevExpress.Utils.DefaultBoolean.False;
            this.gridView2.OptionsBehavior.Editable = false;
            this.gridView2.OptionsCustomization.AllowColumnMoving = false;
            this.gridView2.OptionsCustomization.AllowFilter = false;
            this.gridView2.OptionsCustomization.AllowGroup = false;
            this.gridView2.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView2.OptionsCustomization.AllowRowSizing = true;
            this.gridView2.OptionsCustomization.AllowSort = false;
            this.gridView2.OptionsFilter.AllowFilterEditor = false;
            this.gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView2.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView2.OptionsView.ShowGroupPanel = false;
            this.gridView2.RowHeight = 30;
            // 
            // gridColumn12
            // 
            this.gridColumn12.Caption = "En Lista";
            this.gridColumn12.FieldName = "Entregado";
            this.gridColumn12.MaxWidth = 45;
            this.gridColumn12.MinWidth = 45;
            this.gridColumn12.Name = "gridColumn12";
            this.gridColumn12.Visible = true;
            this.gridColumn12.VisibleIndex = 0;
            this.gridColumn12.Width = 45;
            // 
            // gridColumn8
            // 
            this.gridColumn8.Caption = " ";
            this.gridColumn8.FieldName = "Flag";
            this.gridColumn8.MaxWidth = 40;
            this.gridColumn8.MinWidth = 40;
            this.gridColumn8.Name = "gridColumn8";
            this.gridColumn8.Visible = true;
            this.gridColumn8.VisibleIndex = 1;
            this.gridColumn8.Width = 40;
            // 
            // gridColHorario
            // 
            this.gridColHorario.Caption = "Horario";
            this.gridColHorario.DisplayFormat.FormatString = "dd/MM HH:mm:ss";
            this.gridColHorario.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColHorario.FieldName = "Horario";
            this.gridColHorario.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.gridColHorario.MaxWidth = 120;
            this.gridColHorario.MinWidth = 120;
            this.gridColHorario.Name = "gridColHorario";
            this.gridColHorario.Visible = true;
            this.gridColHorario.VisibleIndex = 2;
            this.gridColHorario.Width = 120;
            // 
            // gridColumn9
            // 
            this.gridColumn9.Caption = "Nombre";
            this.gridColumn9.FieldName = "NombreStr";
            this.gridColumn9.Name = "gridColumn9";
            this.gridColumn9.Visible = true;
            this.gridColumn9.VisibleIndex = 3;
            this.gridColumn9.Width = 174;
            // 
            // gridColumn10
            // 
            this.gridColumn10.Caption = "Inmediato";
            this.gridColumn10.FieldName = "Inmediato";
            this.gridColumn10.MaxWidth = 57;
            this.gridColumn10.MinWidth = 30;
            this.gridColumn10.Name = "gridColumn10";
            this.gridColumn10.Visible = true;
            this.gridColumn10.VisibleIndex = 4;
            this.gridColumn10.Width = 56;
            // 
            // gridColumn11
            // 
            this.gridColumn11.Caption = "Salidas";
            this.gridColumn11.FieldName = "Salidas";
            this.gridColumn11.Name = "gridColumn11";
            this.gridColumn11.Visible = true;
            this.gridColumn11.VisibleIndex = 5;
            this.gridColumn11.Width = 193;
            // 
            // gridColGrupo11
            // 
            this.gridColGrupo11.Caption = "Grupo";
            this.gridColGrupo11.FieldName = "Grupo";
            this.gridColGrupo11.MaxWidth = 90;
            this.gridColGrupo11.Name = "gridColGrupo11";
            this.gridColGrupo11.Visible = true;
            this.gridColGrupo11.VisibleIndex = 6;
            // 
            // gridColumn13
            // 
            this.gridColumn13.Caption = "Archivo";
            this.gridColumn13.FieldName = "Archivo";
            this.gridColumn13.Name = "gridColumn13";
            // 
            // repositoryItemPictureEdit2
            // 
            this.repositoryItemPictureEdit2.Name = "repositoryItemPictureEdit2";
            this.repositoryItemPictureEdit2.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // panelControl2
            // 
            this.panelControl2.Controls.Add(this.botEditarEventos);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Controls.Add(this.spinHoras);
            this.panelControl2.Controls.Add(this.labelControl1);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl2.Location = new System.Drawing.Point(0, 486);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(704, 34);
            this.panelControl2.TabIndex = 6;
            // 
            // botEditarEventos
            // 
            this.botEditarEventos.Location = new System.Drawing.Point(205, 4);
            this.botEditarEventos.Name = "botEditarEventos";
            this.botEditarEventos.Size = new System.Drawing.Size(75, 25);
            this.botEditarEventos.TabIndex = 58;
            this.botEditarEventos.Text = "editar...";
            this.botEditarEventos.Click += new System.EventHandler(this.botEditarEventos_Click);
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
            2,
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
            2,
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
            // tabEditar
            // 
            this.tabEditar.Controls.Add(this.grid);
            this.tabEditar.Controls.Add(this.panelControl1);
            this.tabEditar.Font = new System.Drawing.Font("Tahoma", 9F);
            this.tabEditar.Name = "tabEditar";
            this.tabEditar.Size = new System.Drawing.Size(701, 516);
            this.tabEditar.Text = "Editar Eventos";
            // 
            // grid
            // 
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Location = new System.Drawing.Point(0, 0);
            this.grid.MainView = this.gridView1;
            this.grid.Name = "grid";
            this.grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemPictureEdit1});
            this.grid.Size = new System.Drawing.Size(701, 476);
            this.grid.TabIndex = 6;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            // 
            // gridView1
            // 
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gridColActivo,
            this.gridColFlag,
            this.gridColNombre,
            this.gridColInmediato,
            this.gridColDesde,
            this.gridColExpira,
            this.gridColSalidas,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4,
            this.gridColumn5,
            this.gridColumn6,
            this.gridColumn7,
            this.gridColGrupo,
            this.gridColumn14});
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
            // gridColActivo
            // 
            this.gridColActivo.Caption = "Activo";
            this.gridColActivo.FieldName = "Activo";
            this.gridColActivo.MaxWidth = 45;
            this.gridColActivo.MinWidth = 45;
            this.gridColActivo.Name = "gridColActivo";
            this.gridColActivo.Visible = true;
            this.gridColActivo.VisibleIndex = 0;
            this.gridColActivo.Width = 45;
            // 
            // gridColFlag
            // 
            this.gridColFlag.Caption = " ";
            this.gridColFlag.FieldName = "Flag";
            this.gridColFlag.MaxWidth = 40;
            this.gridColFlag.MinWidth = 40;
            this.gridColFlag.Name = "gridColFlag";
            this.gridColFlag.Visible = true;
            this.gridColFlag.VisibleIndex = 1;
            this.gridColFlag.Width = 40;
            // 
            // gridColNombre
            // 
            this.gridColNombre.Caption = "Nombre";
            this.gridColNombre.FieldName = "NombreStr";
            this.gridColNombre.MinWidth = 80;
            this.gridColNombre.Name = "gridColNombre";
            this.gridColNombre.Visible = true;
            this.gridColNombre.VisibleIndex = 2;
            this.gridColNombre.Width = 82;
            // 
            // gridColInmediato
            // 
            this.gridColInmediato.Caption = "Inmediato";
            this.gridColInmediato.FieldName = "Inmediato";
            this.gridColInmediato.MinWidth = 30;
            this.gridColInmediato.Name = "gridColInmediato";
            this.gridColInmediato.Visible = true;
            this.gridColInmediato.VisibleIndex = 3;
            this.gridColInmediato.Width = 51;
            // 
            // gridColDesde
            // 
            this.gridColDesde.Caption = "Desde";
            this.gridColDesde.DisplayFormat.FormatString = "dd/MM/yy";
            this.gridColDesde.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.gridColDesde.FieldName = "Desde";
            this.gridColDesde.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.gridColDesde.MaxWidth = 55;
            this.gridColDesde.MinWidth = 55;
            this.gridColDesde.Name = "gridColDesde";
            this.gridColDesde.Visible = true;
            this.gridColDesde.VisibleIndex = 4;
            this.gridColDesde.Width = 55;
            // 
            // gridColExpira
            // 
            this.gridColExpira.Caption = "Hasta";
            this.gridColExpira.FieldName = "Expira";
            this.gridColExpira.ImageAlignment = System.Drawing.StringAlignment.Center;
            this.gridColExpira.MaxWidth = 55;
            this.gridColExpira.MinWidth = 55;
            this.gridColExpira.Name = "gridColExpira";
            this.gridColExpira.Visible = true;
            this.gridColExpira.VisibleIndex = 5;
            this.gridColExpira.Width = 55;
            // 
            // gridColSalidas
            // 
            this.gridColSalidas.Caption = "Horario";
            this.gridColSalidas.FieldName = "Salidas";
            this.gridColSalidas.Name = "gridColSalidas";
            this.gridColSalidas.Visible = true;
            this.gridColSalidas.VisibleIndex = 6;
            this.gridColSalidas.Width = 99;
            // 
            // gridColumn1
            // 
            this.gridColumn1.Caption = "Lun";
            this.gridColumn1.FieldName = "Lun";
            this.gridColumn1.MaxWidth = 30;
            this.gridColumn1.MinWidth = 30;
            this.gridColumn1.Name = "gridColumn1";
            this.gridColumn1.Visible = true;
            this.gridColumn1.VisibleIndex = 7;
            this.gridColumn1.Width = 30;
            // 
            // gridColumn2
            // 
            this.gridColumn2.Caption = "Mar";
            this.gridColumn2.FieldName = "Mar";
            this.gridColumn2.MaxWidth = 30;
            this.gridColumn2.MinWidth = 30;
            this.gridColumn2.Name = "gridColumn2";
            this.gridColumn2.Visible = true;
            this.gridColumn2.VisibleIndex = 8;
            this.gridColumn2.Width = 30;
            // 
            // gridColumn3
            // 
            this.gridColumn3.Caption = "Mie";
            this.gridColumn3.FieldName = "Mie";
            this.gridColumn3.MaxWidth = 30;
            this.gridColumn3.MinWidth = 30;
            this.gridColumn3.Name = "gridColumn3";
            this.gridColumn3.Visible = true;
            this.gridColumn3.VisibleIndex = 9;
            this.gridColumn3.Width = 30;
            // 
            // gridColumn4
            // 
            this.gridColumn4.Caption = "Jue";
            this.gridColumn4.FieldName = "Jue";
            this.gridColumn4.MaxWidth = 30;
            this.gridColumn4.MinWidth = 30;
            this.gridColumn4.Name = "gridColumn4";
            this.gridColumn4.Visible = true;
            this.gridColumn4.VisibleIndex = 10;
            this.gridColumn4.Width = 30;
            // 
            // gridColumn5
            // 
            this.gridColumn5.Caption = "Vie";
            this.gridColumn5.FieldName = "Vie";
            this.gridColumn5.MaxWidth = 30;
            this.gridColumn5.MinWidth = 30;
            this.gridColumn5.Name = "gridColumn5";
            this.gridColumn5.Visible = true;
            this.gridColumn5.VisibleIndex = 11;
            this.gridColumn5.Width = 30;
            // 
            // gridColumn6
            // 
            this.gridColumn6.Caption = "Sab";
            this.gridColumn6.FieldName = "Sab";
            this.gridColumn6.MaxWidth = 30;
            this.gridColumn6.MinWidth = 30;
            this.gridColumn6.Name = "gridColumn6";
            this.gridColumn6.Visible = true;
            this.gridColumn6.VisibleIndex = 12;
            this.gridColumn6.Width = 30;
            // 
            // gridColumn7
            // 
            this.gridColumn7.Caption = "Dom";
            this.gridColumn7.FieldName = "Dom";
            this.gridColumn7.MaxWidth = 30;
            this.gridColumn7.MinWidth = 30;
            this.gridColumn7.Name = "gridColumn7";
            this.gridColumn7.Visible = true;
            this.gridColumn7.VisibleIndex = 13;
            this.gridColumn7.Width = 30;
            // 
            // gridColGrupo
            // 
            this.gridColGrupo.Caption = "Grupo";
            this.gridColGrupo.FieldName = "Grupo";
            this.gridColGrupo.MaxWidth = 90;
            this.gridColGrupo.Name = "gridColGrupo";
            this.gridColGrupo.Visible = true;
            this.gridColGrupo.VisibleIndex = 14;
            this.gridColGrupo.Width = 45;
            // 
            // gridColumn14
            // 
            this.gridColumn14.Caption = "Archivo";
            this.gridColumn14.FieldName = "Nombre";
            this.gridColumn14.Name = "gridColumn14";
            // 
            // repositoryItemPictureEdit1
            // 
            this.repositoryItemPictureEdit1.Name = "repositoryItemPictureEdit1";
            this.repositoryItemPictureEdit1.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            // 
            // panelControl1
            // 
            this.panelControl1.Controls.Add(this.lblFiltro);
            this.panelControl1.Controls.Add(this.comboFiltro);
            this.panelControl1.Controls.Add(this.botVerificar);
            this.panelControl1.Controls.Add(this.botExpirador);
            this.panelControl1.Controls.Add(this.botModificar);
            this.panelControl1.Controls.Add(this.botNuevo);
            this.panelControl1.Controls.Add(this.botBorrar);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelControl1.Location = new System.Drawing.Point(0, 476);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(701, 40);
            this.panelControl1.TabIndex = 5;
            // 
            // lblFiltro
            // 
            this.lblFiltro.Location = new System.Drawing.Point(5, 12);
            this.lblFiltro.Name = "lblFiltro";
            this.lblFiltro.Size = new System.Drawing.Size(33, 13);
            this.lblFiltro.TabIndex = 56;
            this.lblFiltro.Text = "Grupo:";
            // 
            // comboFiltro
            // 
            this.comboFiltro.Location = new System.Drawing.Point(44, 9);
            this.comboFiltro.Name = "comboFiltro";
            this.comboFiltro.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboFiltro.Size = new System.Drawing.Size(87, 20);
            this.comboFiltro.TabIndex = 55;
            this.comboFiltro.SelectedIndexChanged += new System.EventHandler(this.comboFiltro_SelectedIndexChanged);
            // 
            // botVerificar
            // 
            this.botVerificar.Location = new System.Drawing.Point(506, 6);
            this.botVerificar.Name = "botVerificar";
            this.botVerificar.Size = new System.Drawing.Size(75, 25);
            this.botVerificar.TabIndex = 21;
            this.botVerificar.Text = "Verificar";
            this.botVerificar.Click += new System.EventHandler(this.botVerificar_Click);
            // 
            // botExpirador
            // 
            this.botExpirador.Location = new System.Drawing.Point(380, 6);
            this.botExpirador.Name = "botExpirador";
            this.botExpirador.Size = new System.Drawing.Size(102, 25);
            this.botExpirador.TabIndex = 20;
            this.botExpirador.Text = "Borrar Vencidos...";
            this.botExpirador.Click += new System.EventHandler(this.botExpirador_Click);
            // 
            // botModificar
            // 
            this.botModificar.Location = new System.Drawing.Point(218, 6);
            this.botModificar.Name = "botModificar";
            this.botModificar.Size = new System.Drawing.Size(75, 25);
            this.botModificar.TabIndex = 19;
            this.botModificar.Text = "Modificar";
            this.botModificar.Click += new System.EventHandler(this.botModificar_Click);
            // 
            // botNuevo
            // 
            this.botNuevo.Location = new System.Drawing.Point(137, 6);
            this.botNuevo.Name = "botNuevo";
            this.botNuevo.Size = new System.Drawing.Size(75, 25);
            this.botNuevo.TabIndex = 17;
            this.botNuevo.Text = "Nuevo";
            this.botNuevo.Click += new System.EventHandler(this.botNuevo_Click);
            // 
            // botBorrar
            // 
            this.botBorrar.Location = new System.Drawing.Point(299, 6);
            this.botBorrar.Name = "botBorrar";
            this.botBorrar.Size = new System.Drawing.Size(75, 25);
            this.botBorrar.TabIndex = 18;
            this.botBorrar.Text = "Borrar";
            this.botBorrar.Click += new System.EventHandler(this.botBorrar_Click);
            // 
            // chHabilitado
            // 
            this.chHabilitado.Location = new System.Drawing.Point(41, 5);
            this.chHabilitado.Name = "chHabilitado";
            this.chHabilitado.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.chHabilitado.Properties.Appearance.Options.UseFont = true;
            this.chHabilitado.Properties.Caption = "Eventos Habilitados";
            this.chHabilitado.Size = new System.Drawing.Size(218, 23);
            toolTipTitleItem1.Text = "Habilitar los Eventos";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Los eventos interrumpen la lista de reproducción disparando separadores, pisadores, HTH etc. Estos pueden deshabilitarse en general desde esta casilla de verificación.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.chHabilitado.SuperTip = superToolTip1;
            this.chHabilitado.TabIndex = 51;
            this.chHabilitado.CheckedChanged += new System.EventHandler(this.chHabilitado_CheckedChanged);
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "music.png");
            this.image24.Images.SetKeyName(1, "carpeta.png");
            this.image24.Images.SetKeyName(2, "lista.png");
            this.image24.Images.SetKeyName(3, "rotacion.png");
            this.image24.Images.SetKeyName(4, "secuencia.png");
            this.image24.Images.SetKeyName(5, "dateTime24.png");
            this.image24.Images.SetKeyName(6, "cloudiness_low.png");
            this.image24.Images.SetKeyName(7, "weather (2).png");
            this.image24.Images.SetKeyName(8, "execute.png");
            this.image24.Images.SetKeyName(9, "Scheduler_32x32.png");
            this.image24.Images.SetKeyName(10, "exclamacion.png");
            this.image24.Images.SetKeyName(11, "pisarIntro.png");
            this.image24.Images.SetKeyName(12, "pisarOutro.png");
            // 
            // panel
            // 
            this.panel.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panel.Controls.Add(this.lblFinCancion);
            this.panel.Controls.Add(this.pic);
            this.panel.Controls.Add(this.chHabilitado);
            this.panel.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel.Location = new System.Drawing.Point(6, 0);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(730, 34);
            this.panel.TabIndex = 52;
            // 
            // lblFinCancion
            // 
            this.lblFinCancion.Location = new System.Drawing.Point(237, 12);
            this.lblFinCancion.Name = "lblFinCancion";
            this.lblFinCancion.Size = new System.Drawing.Size(125, 13);
            this.lblFinCancion.TabIndex = 54;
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
            // backVerificar
            // 
            this.backVerificar.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backVerificar_DoWork);
            // 
            // UCEventos
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabPrincipal);
            this.Controls.Add(this.panel);
            this.Name = "UCEventos";
            this.Padding = new System.Windows.Forms.Padding(6, 0, 6, 6);
            this.Size = new System.Drawing.Size(742, 562);
            this.Load += new System.EventHandler(this.UCEventos_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabPrincipal)).EndInit();
            this.tabPrincipal.ResumeLayout(false);
            this.tabProximos.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridProximos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.spinHoras.Properties)).EndInit();
            this.tabEditar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemPictureEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.panelControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboFiltro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chHabilitado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panel)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pic.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        private DevExpress.XtraTab.XtraTabControl tabPrincipal;
        private DevExpress.XtraTab.XtraTabPage tabEditar;
        private DevExpress.XtraTab.XtraTabPage tabProximos;
        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColFlag;
        private DevExpress.XtraGrid.Columns.GridColumn gridColNombre;
        private DevExpress.XtraGrid.Columns.GridColumn gridColInmediato;
        private DevExpress.XtraGrid.Columns.GridColumn gridColDesde;
        private DevExpress.XtraGrid.Columns.GridColumn gridColExpira;
        private DevExpress.XtraGrid.Columns.GridColumn gridColSalidas;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn5;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn6;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn7;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit1;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        private DevExpress.XtraEditors.CheckEdit chHabilitado;
        private DevExpress.XtraEditors.SimpleButton botExpirador;
        private DevExpress.XtraEditors.SimpleButton botModificar;
        private DevExpress.XtraEditors.SimpleButton botNuevo;
        private DevExpress.XtraEditors.SimpleButton botBorrar;
        private DevExpress.XtraGrid.GridControl gridProximos;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn8;
        private DevExpress.XtraGrid.Columns.GridColumn gridColHorario;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn9;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn10;
        private DevExpress.XtraEditors.Repository.RepositoryItemPictureEdit repositoryItemPictureEdit2;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SpinEdit spinHoras;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.Utils.ImageCollection image24;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn12;
        private DevExpress.XtraEditors.PanelControl panel;
        private DevExpress.XtraEditors.PictureEdit pic;
        private DevExpress.XtraEditors.SimpleButton botEditarEventos;
        private DevExpress.XtraEditors.LabelControl lblFinCancion;
        private DevExpress.XtraGrid.Columns.GridColumn gridColActivo;
        private DevExpress.XtraEditors.SimpleButton botVerificar;
        private System.ComponentModel.BackgroundWorker backVerificar;
        private DevExpress.XtraGrid.Columns.GridColumn gridColGrupo;
        private DevExpress.XtraEditors.LabelControl lblFiltro;
        private DevExpress.XtraEditors.ComboBoxEdit comboFiltro;
        private DevExpress.XtraGrid.Columns.GridColumn gridColGrupo11;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn13;
        private DevExpress.XtraGrid.Columns.GridColumn gridColumn14;
    }
}
