namespace alleTia.controles
{
    partial class Programacion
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
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem2 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.SuperToolTip superToolTip2 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem3 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem2 = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTip3 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem4 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem3 = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Programacion));
            DevExpress.Utils.SuperToolTip superToolTip4 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem5 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem4 = new DevExpress.Utils.ToolTipItem();
            DevExpress.XtraScheduler.TimeRuler timeRuler1 = new DevExpress.XtraScheduler.TimeRuler();
            DevExpress.XtraScheduler.TimeRuler timeRuler2 = new DevExpress.XtraScheduler.TimeRuler();
            this.panelAbajo = new DevExpress.XtraEditors.PanelControl();
            this.chHabilitado = new DevExpress.XtraEditors.CheckEdit();
            this.botCarpeta = new DevExpress.XtraEditors.SimpleButton();
            this.botLista = new DevExpress.XtraEditors.SimpleButton();
            this.txtDefault = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.botAtras = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.botAdelante = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.comboZoom = new DevExpress.XtraEditors.ComboBoxEdit();
            this.botEstilos = new DevExpress.XtraEditors.SimpleButton();
            this.botHoy = new DevExpress.XtraEditors.SimpleButton();
            this.botAdd = new DevExpress.XtraEditors.SimpleButton();
            this.schedulerControl1 = new DevExpress.XtraScheduler.SchedulerControl();
            this.schedulerStorage1 = new DevExpress.XtraScheduler.SchedulerStorage(this.components);
            this.BrowserCarpetas = new System.Windows.Forms.FolderBrowserDialog();
            this.BrowserListas = new System.Windows.Forms.OpenFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.panelHabilitados = new DevExpress.XtraEditors.PanelControl();
            this.picNO = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.panelAbajo)).BeginInit();
            this.panelAbajo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chHabilitado.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefault.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboZoom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHabilitados)).BeginInit();
            this.panelHabilitados.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNO.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // panelAbajo
            // 
            this.panelAbajo.Controls.Add(this.chHabilitado);
            this.panelAbajo.Controls.Add(this.botCarpeta);
            this.panelAbajo.Controls.Add(this.botLista);
            this.panelAbajo.Controls.Add(this.txtDefault);
            this.panelAbajo.Controls.Add(this.labelControl2);
            this.panelAbajo.Controls.Add(this.botAtras);
            this.panelAbajo.Controls.Add(this.botAdelante);
            this.panelAbajo.Controls.Add(this.labelControl1);
            this.panelAbajo.Controls.Add(this.comboZoom);
            this.panelAbajo.Controls.Add(this.botEstilos);
            this.panelAbajo.Controls.Add(this.botHoy);
            this.panelAbajo.Controls.Add(this.botAdd);
            this.panelAbajo.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelAbajo.Location = new System.Drawing.Point(0, 359);
            this.panelAbajo.Name = "panelAbajo";
            this.panelAbajo.Size = new System.Drawing.Size(948, 46);
            this.panelAbajo.TabIndex = 1;
            // 
            // chHabilitado
            // 
            this.chHabilitado.Location = new System.Drawing.Point(6, 14);
            this.chHabilitado.Name = "chHabilitado";
            this.chHabilitado.Properties.Caption = "Habilitado";
            this.chHabilitado.Size = new System.Drawing.Size(75, 19);
            toolTipTitleItem1.Text = "Habilitar el programador de música";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "Deshabilite esta casilla para usar la lista de reproducción en forma manual. Caso contrario se completará a medida que sea necesario con la fuente de audio del programa para la fecha y hora.\r\n";
            toolTipTitleItem2.LeftIndent = 6;
            toolTipTitleItem2.Text = "Todos los horarios sin programa se completan con la lista o carpeta elegida en \"Completar con:\"";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            superToolTip1.Items.Add(toolTipTitleItem2);
            this.chHabilitado.SuperTip = superToolTip1;
            this.chHabilitado.TabIndex = 49;
            this.chHabilitado.CheckedChanged += new System.EventHandler(this.chHabilitado_CheckedChanged);
            // 
            // botCarpeta
            // 
            this.botCarpeta.Location = new System.Drawing.Point(394, 10);
            this.botCarpeta.Name = "botCarpeta";
            this.botCarpeta.Size = new System.Drawing.Size(55, 26);
            toolTipTitleItem3.Text = "Completar Música desde una carpeta";
            toolTipItem2.LeftIndent = 6;
            toolTipItem2.Text = "Rellena la lista de reproducción con los audios contenidos en una carpeta en los horarios que falta un programa. ";
            superToolTip2.Items.Add(toolTipTitleItem3);
            superToolTip2.Items.Add(toolTipItem2);
            this.botCarpeta.SuperTip = superToolTip2;
            this.botCarpeta.TabIndex = 48;
            this.botCarpeta.Text = "Carpeta";
            this.botCarpeta.Click += new System.EventHandler(this.botCarpeta_Click);
            // 
            // botLista
            // 
            this.botLista.Location = new System.Drawing.Point(454, 10);
            this.botLista.Name = "botLista";
            this.botLista.Size = new System.Drawing.Size(55, 26);
            toolTipTitleItem4.Text = "Completar Música desde una Lista";
            toolTipItem3.LeftIndent = 6;
            toolTipItem3.Text = "Rellena la lista de reproducción con audios desde una lista .m3u, .rot, .seq. en los horarios que falta un programa. ";
            superToolTip3.Items.Add(toolTipTitleItem4);
            superToolTip3.Items.Add(toolTipItem3);
            this.botLista.SuperTip = superToolTip3;
            this.botLista.TabIndex = 47;
            this.botLista.Text = "Lista";
            this.botLista.Click += new System.EventHandler(this.botLista_Click);
            // 
            // txtDefault
            // 
            this.txtDefault.Location = new System.Drawing.Point(286, 13);
            this.txtDefault.Name = "txtDefault";
            this.txtDefault.Properties.ReadOnly = true;
            this.txtDefault.Size = new System.Drawing.Size(102, 20);
            this.txtDefault.TabIndex = 14;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(207, 17);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(73, 13);
            this.labelControl2.TabIndex = 13;
            this.labelControl2.Text = "Completar con:";
            // 
            // botAtras
            // 
            this.botAtras.ImageIndex = 0;
            this.botAtras.ImageList = this.imageCollection1;
            this.botAtras.Location = new System.Drawing.Point(532, 10);
            this.botAtras.Name = "botAtras";
            this.botAtras.Size = new System.Drawing.Size(28, 26);
            this.botAtras.TabIndex = 12;
            this.botAtras.Click += new System.EventHandler(this.botAtras_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "arrow_left.png");
            this.imageCollection1.Images.SetKeyName(1, "arrow_right.png");
            this.imageCollection1.Images.SetKeyName(2, "add.png");
            this.imageCollection1.Images.SetKeyName(3, "tool_pencil.png");
            // 
            // botAdelante
            // 
            this.botAdelante.ImageIndex = 1;
            this.botAdelante.ImageList = this.imageCollection1;
            this.botAdelante.Location = new System.Drawing.Point(590, 10);
            this.botAdelante.Name = "botAdelante";
            this.botAdelante.Size = new System.Drawing.Size(28, 26);
            this.botAdelante.TabIndex = 11;
            this.botAdelante.Click += new System.EventHandler(this.botAdelante_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(625, 17);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(30, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "Zoom:";
            // 
            // comboZoom
            // 
            this.comboZoom.EditValue = "1 Hora";
            this.comboZoom.Location = new System.Drawing.Point(661, 13);
            this.comboZoom.Name = "comboZoom";
            this.comboZoom.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.comboZoom.Properties.Items.AddRange(new object[] {
            "1 Hora",
            "30 minutos",
            "15 minutos"});
            this.comboZoom.Size = new System.Drawing.Size(76, 20);
            this.comboZoom.TabIndex = 9;
            this.comboZoom.SelectedIndexChanged += new System.EventHandler(this.comboZoom_SelectedIndexChanged);
            // 
            // botEstilos
            // 
            this.botEstilos.ImageIndex = 3;
            this.botEstilos.ImageList = this.imageCollection1;
            this.botEstilos.Location = new System.Drawing.Point(748, 10);
            this.botEstilos.Name = "botEstilos";
            this.botEstilos.Size = new System.Drawing.Size(66, 26);
            toolTipTitleItem5.Text = "Estilos de Programas";
            toolTipItem4.LeftIndent = 6;
            toolTipItem4.Text = "los diferentes estilos colorean el espacio de tiempo que dura su programa con un color caracteristico para cada ritmo. Ud. puede cambiar el set de estilos presionando este boton.";
            superToolTip4.Items.Add(toolTipTitleItem5);
            superToolTip4.Items.Add(toolTipItem4);
            this.botEstilos.SuperTip = superToolTip4;
            this.botEstilos.TabIndex = 6;
            this.botEstilos.Text = "Estilos";
            this.botEstilos.Click += new System.EventHandler(this.botEstilos_Click);
            // 
            // botHoy
            // 
            this.botHoy.ImageIndex = 3;
            this.botHoy.Location = new System.Drawing.Point(561, 10);
            this.botHoy.Name = "botHoy";
            this.botHoy.Size = new System.Drawing.Size(28, 26);
            this.botHoy.TabIndex = 5;
            this.botHoy.Text = "hoy";
            this.botHoy.Click += new System.EventHandler(this.botHoy_Click);
            // 
            // botAdd
            // 
            this.botAdd.ImageIndex = 2;
            this.botAdd.ImageList = this.imageCollection1;
            this.botAdd.Location = new System.Drawing.Point(83, 10);
            this.botAdd.Name = "botAdd";
            this.botAdd.Size = new System.Drawing.Size(118, 26);
            this.botAdd.TabIndex = 2;
            this.botAdd.Text = "Agregar Programa";
            this.botAdd.Click += new System.EventHandler(this.botAdd_Click);
            // 
            // schedulerControl1
            // 
            this.schedulerControl1.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.WorkWeek;
            this.schedulerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.schedulerControl1.Location = new System.Drawing.Point(0, 43);
            this.schedulerControl1.Name = "schedulerControl1";
            this.schedulerControl1.Size = new System.Drawing.Size(948, 316);
            this.schedulerControl1.Start = new System.DateTime(2013, 6, 24, 0, 0, 0, 0);
            this.schedulerControl1.Storage = this.schedulerStorage1;
            this.schedulerControl1.TabIndex = 2;
            this.schedulerControl1.Text = "schedulerControl1";
            this.schedulerControl1.Views.DayView.TimeRulers.Add(timeRuler1);
            this.schedulerControl1.Views.WorkWeekView.TimeRulers.Add(timeRuler2);
            this.schedulerControl1.InitAppointmentDisplayText += new DevExpress.XtraScheduler.AppointmentDisplayTextEventHandler(this.schedulerControl1_InitAppointmentDisplayText);
            this.schedulerControl1.AppointmentResized += new DevExpress.XtraScheduler.AppointmentResizeEventHandler(this.schedulerControl1_AppointmentResized);
            this.schedulerControl1.PopupMenuShowing += new DevExpress.XtraScheduler.PopupMenuShowingEventHandler(this.schedulerControl1_PopupMenuShowing);
            this.schedulerControl1.EditAppointmentFormShowing += new DevExpress.XtraScheduler.AppointmentFormEventHandler(this.schedulerControl1_EditAppointmentFormShowing);
            this.schedulerControl1.DeleteRecurrentAppointmentFormShowing += new DevExpress.XtraScheduler.DeleteRecurrentAppointmentFormEventHandler(this.schedulerControl1_DeleteRecurrentAppointmentFormShowing);
            // 
            // BrowserListas
            // 
            this.BrowserListas.FileName = "openFileDialog1";
            // 
            // timer1
            // 
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // panelHabilitados
            // 
            this.panelHabilitados.Controls.Add(this.picNO);
            this.panelHabilitados.Controls.Add(this.labelControl3);
            this.panelHabilitados.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelHabilitados.Location = new System.Drawing.Point(0, 0);
            this.panelHabilitados.Name = "panelHabilitados";
            this.panelHabilitados.Size = new System.Drawing.Size(948, 43);
            this.panelHabilitados.TabIndex = 3;
            // 
            // picNO
            // 
            this.picNO.EditValue = global::alleTia.Properties.Resources.cancel;
            this.picNO.Location = new System.Drawing.Point(7, 5);
            this.picNO.Name = "picNO";
            this.picNO.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picNO.Properties.Appearance.Options.UseBackColor = true;
            this.picNO.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picNO.Size = new System.Drawing.Size(35, 35);
            this.picNO.TabIndex = 1;
            // 
            // labelControl3
            // 
            this.labelControl3.Appearance.Font = new System.Drawing.Font("Tahoma", 12F);
            this.labelControl3.Location = new System.Drawing.Point(48, 9);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(545, 19);
            this.labelControl3.TabIndex = 0;
            this.labelControl3.Text = "La programación esta deshabilitada - Lista de Reproducción en modo manual";
            // 
            // Programacion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.schedulerControl1);
            this.Controls.Add(this.panelHabilitados);
            this.Controls.Add(this.panelAbajo);
            this.Name = "Programacion";
            this.Size = new System.Drawing.Size(948, 405);
            ((System.ComponentModel.ISupportInitialize)(this.panelAbajo)).EndInit();
            this.panelAbajo.ResumeLayout(false);
            this.panelAbajo.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chHabilitado.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtDefault.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboZoom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerControl1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.schedulerStorage1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelHabilitados)).EndInit();
            this.panelHabilitados.ResumeLayout(false);
            this.panelHabilitados.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picNO.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.PanelControl panelAbajo;
        private DevExpress.XtraScheduler.SchedulerControl schedulerControl1;
        private DevExpress.XtraScheduler.SchedulerStorage schedulerStorage1;
        private DevExpress.XtraEditors.SimpleButton botAdd;
        private DevExpress.XtraEditors.SimpleButton botHoy;
        private DevExpress.XtraEditors.SimpleButton botEstilos;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit comboZoom;
        private DevExpress.XtraEditors.SimpleButton botAtras;
        private DevExpress.XtraEditors.SimpleButton botAdelante;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.TextEdit txtDefault;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.SimpleButton botCarpeta;
        private DevExpress.XtraEditors.SimpleButton botLista;
        private System.Windows.Forms.FolderBrowserDialog BrowserCarpetas;
        private System.Windows.Forms.OpenFileDialog BrowserListas;
        private DevExpress.XtraEditors.CheckEdit chHabilitado;
        private System.Windows.Forms.Timer timer1;
        private DevExpress.XtraEditors.PanelControl panelHabilitados;
        private DevExpress.XtraEditors.PictureEdit picNO;
        private DevExpress.XtraEditors.LabelControl labelControl3;
    }
}
