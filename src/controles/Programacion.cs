/*
 * Keeps a weekly schedule of radio programs, where each appointment's Description holds the folder
 * or playlist path to play, and decides which source should fill the playback list at a given
 * moment. Appointments are read from Programas.xml in the events folder when the control is built,
 * and written back through guardarEnDisco after edits, deletes, resizes, renames and changes to
 * the fill source. getFormatoActual finds the appointment covering now, or the end of the current
 * song, and copies its end, name and source into the shared datos fields. When no program covers
 * that moment, it falls back to the FormatoParaCompletar setting. The AutoMusica setting, mirrored
 * by chHabilitado and panelHabilitados, turns this scheduling on or off.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using System.IO;

namespace alleTia.controles
{
    public partial class Programacion : DevExpress.XtraEditors.XtraUserControl
    {
        #region "Funciones"
        /// <summary>
        /// StatusId values checked in schedulerControl1_InitAppointmentDisplayText: 2 shows the
        /// description as a folder and 0 as a list file name; any other id leaves the text
        /// unchanged.
        /// </summary>
        const int statusCarpeta = 2;
        const int statusLista = 0;
        /// <summary>
        /// Path of Programas.xml; stays unset when folderEventos is empty at construction, until
        /// setFileName assigns it.
        /// </summary>
        string fileName;
        static alleTia.clases.ClassListaRoja rojos = alleTia.clases.ClassListaRoja.Instance;

        /// <summary>
        /// True only while the constructor runs, so chHabilitado_CheckedChanged ignores the Checked
        /// value set during loading.
        /// </summary>
        bool _iniciando;
        
        /// <summary>
        /// Obtiene el siguiente comienzo ded programa
        /// </summary>
        /// <returns></returns>
        DateTime getProximoComienzo(){
            // Takes the earliest appointment in the storage for the week following datos.Now that
            // starts after datos.Now. DateTime.MaxValue means none was found.
            DateTime proximo = DateTime.MaxValue;
            // The query returns appointments overlapping the next seven days, including one
            // already running, so the Start > Now test keeps only programs still to begin.
            // Example: at Monday 10:00 with programs at 09:00-11:00 and 12:00, the result is
            // 12:00.
            foreach (Appointment a in schedulerStorage1.GetAppointments(datos.Now, datos.Now.AddDays(7)))
                if (a.Start >datos.Now && a.Start < proximo)
                    proximo = a.Start;
            // DateTime.MaxValue means no program starts within the next week.
            return proximo;
        }
        /// <summary>
        /// obtiene el archivo con el que se debe completar. Ya sea carpeta o lista
        /// </summary>
        /// <param name="alTerminoDeActual">false si considera el tiempo actual,
        /// true considera el tiempo al terminar la cancion actual</param>
        /// <returns></returns>
        public string getFormatoActual(Boolean alTerminoDeActual = false)
        {
            // Stays empty when AutoMusica is off, and no datos field is touched in that case.
            string Formato="";
            if (Properties.Settings.Default.AutoMusica) {
                DateTime deCuando;
                if (alTerminoDeActual){
                    // MinValue means no song end is known, so the current time is used instead.
                    if (datos.finalCancionActual == DateTime.MinValue)
                        deCuando = datos.Now;
                    else
                        deCuando = datos.finalCancionActual;
                }
                else
                    deCuando = datos.Now;
                // The ±10 minute window only narrows the search; the loop below still requires the
                // appointment to contain deCuando. Example: at 10:05 a program from 10:10 to 11:00
                // is returned here but not chosen.
                AppointmentBaseCollection apps =
                            schedulerStorage1.GetAppointments(deCuando.AddMinutes(-10),deCuando.AddMinutes(10));
		        bool encontre = false;
                // No program near this moment: play the fill source until the next program begins.
                if (apps.Count ==0){
                    Formato =  Properties.Settings.Default.FormatoParaCompletar;
                    datos.formatoActualNombre = Formato;
                    // For a folder this is the folder's own name; for a list it is the file name
                    // with its extension.
                    datos.programaActualNombre = Path.GetFileName(Formato);
                    datos.finActualPrograma = this.getProximoComienzo();
                }
                else{
				    foreach (Appointment a in apps)
				    {
                        // Both ends are inclusive, so at 11:00, where one program ends and another
                        // starts, the first one in collection order wins.
                        if (a.Start <= deCuando && a.End >= deCuando){
					        Formato = a.Description;
					        datos.finActualPrograma = a.End;
					        datos.programaActualNombre = a.Subject;
					        datos.formatoActualNombre = a.Description;
					        encontre = true;
					        break;
				        }
				    }
				    // Programs were near but none covered deCuando, so the same fallback as above
				    // applies.
				    if (!encontre){
					    Formato =  Properties.Settings.Default.FormatoParaCompletar;
					    datos.formatoActualNombre = Formato;
					    datos.programaActualNombre = Path.GetFileName(Formato);
					    datos.finActualPrograma = this.getProximoComienzo();
				    }
			    }
            }
            else
                Formato = "";
            return Formato;
        }

        /// <summary>
        /// Paths without an extension are shown as folders in brackets: "D:\Musica\Rock" shows
        /// "[Rock]", while "D:\Listas\noche.m3u" shows "noche.m3u".
        /// </summary>
        public void mostrarSinPrograma(){
            // en la aplicacion txtDefault tiene que mostrar el nombre de la lista o carpeta que se toma de referencia
            // si no existe ningún programa en ese horario
            if (Path.GetExtension(Properties.Settings.Default.FormatoParaCompletar) == "")
                txtDefault.Text = String.Format("[{0}]", Path.GetFileName(Properties.Settings.Default.FormatoParaCompletar));
            else
                txtDefault.Text = String.Format("{0}", Path.GetFileName(Properties.Settings.Default.FormatoParaCompletar));
            txtDefault.ToolTip = String.Format("Para un rango horario que no exista programa definido utilizar\r\n{0}", Properties.Settings.Default.FormatoParaCompletar);
        }
        #endregion

        #region "Eventos"
        /// <summary>
        /// Reloads the schedule after folderEventos changes; on any failure the file is deleted,
        /// the storage emptied and AutoMusica switched off.
        /// </summary>
        public void setFileName(){
            fileName = Path.Combine(Properties.Settings.Default.folderEventos, "Programas.xml");
			try
            {
                this.schedulerControl1.Storage.Appointments.Items.ReadXml(fileName);
                chHabilitado.Checked = Properties.Settings.Default.AutoMusica;
            }
			catch
			{
				if (File.Exists(fileName))
					File.Delete(fileName);
				this.schedulerControl1.Storage.Appointments.Clear();
                Properties.Settings.Default.AutoMusica = false;                //lo deshabilito porque no hay programas
			}
        }

        /// <summary>
        /// InitializeComponent must run before onLoad, which configures the controls it creates;
        /// _iniciando brackets both steps.
        /// </summary>
        public Programacion()
        {
            InitializeComponent();
            this._iniciando = true;
            if (alleTia.Properties.Settings.Default.folderEventos != "")
                fileName = System.IO.Path.Combine(alleTia.Properties.Settings.Default.folderEventos, "Programas.xml");
            
            onLoad();
            // Read after onLoad because a failed load there switches AutoMusica off.
            panelHabilitados.Visible = !Properties.Settings.Default.AutoMusica;
            comboZoom.SelectedIndex = Properties.Settings.Default.zoomProgramas;
            _iniciando = false;
        }
        
        /// <summary>
        /// Sets up the work-week view, the single resource and the style labels before reading the
        /// XML, so loaded appointments find their resource and labels in place.
        /// </summary>
        private void onLoad()
		{
            schedulerControl1.OptionsCustomization.AllowAppointmentConflicts = AppointmentConflictsMode.Allowed;
			this.schedulerControl1.ActiveViewType = DevExpress.XtraScheduler.SchedulerViewType.WorkWeek;
			this.schedulerControl1.OptionsView.FirstDayOfWeek = DevExpress.XtraScheduler.FirstDayOfWeek.Monday;
			// Ask routes deletion of recurring programs through
			// schedulerControl1_DeleteRecurrentAppointmentFormShowing.
			schedulerControl1.OptionsBehavior.RecurrentAppointmentDeleteAction = RecurrentAppointmentAction.Ask;
			schedulerControl1.OptionsBehavior.RecurrentAppointmentEditAction = RecurrentAppointmentAction.Ask;
			// With in-place editing off, edits go through the custom editor opened in
			// schedulerControl1_EditAppointmentFormShowing.
			this.schedulerControl1.OptionsCustomization.AllowInplaceEditor = DevExpress.XtraScheduler.UsedAppointmentType.None;
            // Appointments are drawn at their exact times instead of being stretched to whole
            // cells, which matters at the 1 hour scale.
            schedulerControl1.WorkWeekView.AppointmentDisplayOptions.SnapToCellsMode = AppointmentSnapToCellsMode.Disabled;
            schedulerControl1.WorkWeekView.ShowAllDayArea = false;
            schedulerControl1.Views.WorkWeekView.ShowFullWeek = true;
            schedulerControl1.Views.WorkWeekView.ShowWorkTimeOnly = false;
            schedulerControl1.Views.WorkWeekView.WorkTime.Start = TimeSpan.FromHours(06);
            schedulerControl1.Views.WorkWeekView.WorkTime.End = TimeSpan.FromHours(20);
            schedulerControl1.Views.WorkWeekView.TimeScale = TimeSpan.FromHours(1);
            this.comboZoom.SelectedIndex = 0;
			// Resource id 1 is the id botAdd_Click gives to every new program.
			Resource resource = this.schedulerStorage1.CreateResource(1);
			resource.Caption = "Radio Scheduler";
			this.schedulerStorage1.Resources.Add(resource);
			// Opens the view on the week containing datos.Now.
			this.schedulerControl1.Start = datos.Now; 
            loadEstilos();
            this.mostrarSinPrograma();
            try
            {
                this.schedulerControl1.Storage.Appointments.Items.ReadXml(fileName);
            chHabilitado.Checked = Properties.Settings.Default.AutoMusica;
            }
			catch (IOException)
			{
				this.schedulerControl1.Storage.Appointments.Clear();
                Properties.Settings.Default.AutoMusica = false;
			}
			catch
			{
				if (File.Exists(fileName))
					File.Delete(fileName);
				this.schedulerControl1.Storage.Appointments.Clear();
                Properties.Settings.Default.AutoMusica = false;                //lo deshabilito porque no hay programas
			}           
        }

        /// <summary>
        /// Rebuilds the appointment labels from the saved styles, in the order of estilos.Items;
        /// BeginUpdate/EndUpdate apply the clear and the adds as one change.
        /// </summary>
        void loadEstilos()
        {
            schedulerControl1.Storage.Appointments.Labels.BeginUpdate();
            schedulerControl1.Storage.Appointments.Labels.Clear();
			EstilosdePrograma estilos = new EstilosdePrograma();
			estilos.Load();
			foreach (EstiloDePrograma label in estilos.Items)
				schedulerControl1.Storage.Appointments.Labels.Add(new AppointmentLabel(label.color, label.nombre));
            schedulerControl1.Storage.Appointments.Labels.EndUpdate();
        }

        private void schedulerControl1_EditAppointmentFormShowing(object sender, AppointmentFormEventArgs e)
        {
            // Replaces the built-in editor; setting e.Handled stops the scheduler from showing its
            // own form afterwards.
            controles.Scheduler.EditorForm form = new controles.Scheduler.EditorForm((DevExpress.XtraScheduler.SchedulerControl)sender, e.Appointment);
			try
			{
				form.LookAndFeel.ParentLookAndFeel = schedulerControl1.LookAndFeel;
				e.DialogResult = form.ShowDialog();
                // Runs whatever the dialog returns, so even a cancelled edit rewrites the file and
                // recomputes the current source.
                guardarEnDisco();
				e.Handled = true;
			}
			finally
			{
				form.Dispose();
			}
        }

        private void schedulerControl1_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
		{
			// vaciamso la lista para eliminar los menu indeseados
			e.Menu.Items.Clear();
		}

        private void schedulerControl1_InitAppointmentDisplayText(object sender, AppointmentDisplayTextEventArgs e)
        {
            // Changes only the text drawn on the appointment; the stored Description keeps the
            // full path that getFormatoActual returns.
            string apariencia;
            int estado = e.Appointment.StatusId;
            if (estado == statusCarpeta)
            {
                apariencia = Path.GetFileName(e.Description);
                e.Description = String.Format("Carpeta [{0}]", apariencia);
            }
            if (estado == statusLista)
            {
                apariencia = Path.GetFileName(e.Description);
                e.Description = apariencia;
            }
        }

        private void schedulerControl1_DeleteRecurrentAppointmentFormShowing(object sender, DeleteRecurrentAppointmentFormEventArgs e)
        {
            // Suppress the standard form.
            e.Handled = true;
            if (schedulerControl1.SelectedAppointments.Count > 0) {
                // Manage deleting appointments by yourself.
                Appointment apt = schedulerControl1.SelectedAppointments[0];
                // Only the first selected appointment is handled, and the selected interval's
                // start is passed along with its subject.
                alleTia.controles.Scheduler.DeleteForm frm = new alleTia.controles.Scheduler.DeleteForm(apt.Subject, schedulerControl1.SelectedInterval.Start);
                DialogResult res = frm.ShowDialog();
                if (res == DialogResult.OK) {
                    // BorrarTodo removes the whole series; otherwise only this occurrence becomes
                    // a deleted exception, and the rest of the series stays.
                    if (frm.BorrarTodo) {
                        apt.RecurrencePattern.Delete();
                    }
                    else
                        apt.RecurrencePattern.CreateException(AppointmentType.DeletedOccurrence, apt.RecurrenceIndex);
                    // Saving is delayed by the timer rather than done here; timer1_Tick stops it
                    // and saves once.
                    timer1.Interval = 500;
                    timer1.Start();
                }
            }
        }

        /// <summary>
        /// Resizing changes times in memory only; the 500 ms timer writes them to disk.
        /// </summary>
        private void schedulerControl1_AppointmentResized(object sender, AppointmentResizeEventArgs e)
        {
            timer1.Interval = 500;
            timer1.Start();
        }
        #endregion

        #region "Botones"
        private void botAdd_Click(object sender, EventArgs e)
        {
            // A new program takes the selected time range and an empty source; it is only saved if
            // the edit form path reaches guardarEnDisco.
            Appointment apt = schedulerStorage1.CreateAppointment(AppointmentType.Normal);
			// Numbered by the current count, e.g. with 3 stored programs the new one is "Programa
			// 3".
			apt.Subject = "Programa " + schedulerStorage1.Appointments.Count.ToString();
            apt.Description = "";
            apt.Start = schedulerControl1.SelectedInterval.Start;
            apt.End = schedulerControl1.SelectedInterval.End;
            apt.ResourceId = 1;
			schedulerControl1.ShowEditAppointmentForm(apt);
        }

        private void botEstilos_Click(object sender, EventArgs e)
        {
            alleTia.controles.Scheduler.EstilosForm frmEditor = new controles.Scheduler.EstilosForm();
			frmEditor.ShowDialog();
            // recargar los labels
            loadEstilos();
        }

        private void botHoy_Click(object sender, EventArgs e)
        {
            this.schedulerControl1.GoToToday();
            this.schedulerControl1.Focus();
        }
        
        private void comboZoom_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Index 0 gives 60, 1 gives 30 and 2 gives 15 minute rows; the index is also saved as
            // zoomProgramas.
            int opcion = this.comboZoom.SelectedIndex;
            switch (opcion)
            {
                case 0:
                    this.schedulerControl1.Views.WorkWeekView.TimeScale = TimeSpan.FromMinutes(60);
                    break;
                case 1:
                    this.schedulerControl1.Views.WorkWeekView.TimeScale = TimeSpan.FromMinutes(30);
                    break;
                case 2:
                    this.schedulerControl1.Views.WorkWeekView.TimeScale = TimeSpan.FromMinutes(15);
                    break;
                default:
                    this.schedulerControl1.Views.WorkWeekView.TimeScale = TimeSpan.FromMinutes(60);
                    break;
            }
            Properties.Settings.Default.zoomProgramas = opcion;
            Properties.Settings.Default.Save();
            this.schedulerControl1.Focus();      
        }
        
        private void botAtras_Click(object sender, EventArgs e)
        {
            // Moves the visible range back one week; botAdelante_Click moves it forward the same
            // way.
            this.schedulerControl1.Start = this.schedulerControl1.Start.AddDays(-7);
            this.schedulerControl1.Focus();
        }

        private void botAdelante_Click(object sender, EventArgs e)
        {
            this.schedulerControl1.Start = this.schedulerControl1.Start.AddDays(7);
            this.schedulerControl1.Focus();
        }

        private void chHabilitado_CheckedChanged(object sender, EventArgs e)
        {
            if (_iniciando) return;
            // Only appointments in the visible view are counted, so programs in other weeks still
            // trigger the warning.
            if (chHabilitado.Checked && this.schedulerControl1.ActiveView.GetAppointments().Count == 0)
            {
                datos.Mensaje(String.Format("Aun no ha definido ningún programa.\r\nLa lista se completara con música obtenida en: \r\n{0}\r\nPara todos los dias en todos los horarios.", alleTia.Properties.Settings.Default.FormatoParaCompletar));
                // With no programs, the fill source becomes the current source at once.
                Properties.Settings.Default.FormatoActual = Properties.Settings.Default.FormatoParaCompletar;
            }
            Properties.Settings.Default.AutoMusica = chHabilitado.Checked;
            Properties.Settings.Default.Save();
            panelHabilitados.Visible = !alleTia.Properties.Settings.Default.AutoMusica;
            
            // Refreshes datos so the status line below can name the current program.
            getFormatoActual(true);
            if( panelHabilitados.Visible)
                alleTia.clases.statusClass.writeStatus("Deshabilito la programación. Musicaliza en forma manual ", false, true);
            else
                alleTia.clases.statusClass.writeStatus("Programación habilitada, programa actual " + datos.programaActualNombre, false, true);
        }

        private void botCarpeta_Click(object sender, EventArgs e)
        {
            // The dialog opens in the music folder setting; the chosen folder becomes the fill
            // source for hours without a program.
            BrowserCarpetas.SelectedPath = Properties.Settings.Default.folderMusica;
            if (BrowserCarpetas.ShowDialog() == DialogResult.OK)
            {
                alleTia.Properties.Settings.Default.FormatoParaCompletar = BrowserCarpetas.SelectedPath;
                // With no programs, the new fill source is also the current source.
                if (schedulerControl1.Storage.Appointments.Items.Count == 0)
                    alleTia.Properties.Settings.Default.FormatoActual = BrowserCarpetas.SelectedPath;
                alleTia.Properties.Settings.Default.Save();
                this.mostrarSinPrograma();
                // Saves and recomputes so a change takes effect for the upcoming song.
                this.guardarEnDisco();
            }
        }

        private void botLista_Click(object sender, EventArgs e)
        {
            BrowserListas.InitialDirectory = alleTia.Properties.Settings.Default.folderListas;
            BrowserListas.FileName = "";
            BrowserListas.CheckPathExists = true;
            BrowserListas.AddExtension = true;
            BrowserListas.FilterIndex = 1;
            // Allows .m3u, .pls, .seq and .rot lists; the chosen full path is stored as the fill
            // source.
            BrowserListas.Filter = "Listas |*.m3u;*.pls;*.seq;*.rot";
            if (BrowserListas.ShowDialog() == DialogResult.OK)
            {
                alleTia.Properties.Settings.Default.FormatoParaCompletar = BrowserListas.FileName;
                if (schedulerControl1.Storage.Appointments.Items.Count == 0)
                    alleTia.Properties.Settings.Default.FormatoActual = BrowserListas.FileName;
                alleTia.Properties.Settings.Default.Save();
                this.mostrarSinPrograma();
                this.guardarEnDisco();
            }
        }
        
        /// <summary>
        /// Stopping first makes each Start in the handlers above produce a single save.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            timer1.Stop();
            guardarEnDisco();
        }

        /// <summary>
        /// graba el archivo xml con los programas
        /// </summary>
        private void guardarEnDisco()
        {
            // necesito gurdar los datos en disco ahora porque quiero que este actualizada la programación y con esos datos
            // compleer la lista
			this.schedulerControl1.BeginUpdate();
			// An empty schedule removes the file instead of writing empty XML; the next load then
			// takes the IOException path and switches AutoMusica off.
			if (this.schedulerControl1.Storage.Appointments.Items.Count > 0)
				this.schedulerControl1.Storage.Appointments.Items.WriteXml(fileName);
			else
				File.Delete(fileName);
            this.schedulerControl1.Refresh();
			this.schedulerControl1.EndUpdate();
            // Uses the end of the current song so the next song follows the schedule just saved.
            getFormatoActual(true);
            alleTia.clases.statusClass.writeStatus("Programa actual: " + datos.programaActualNombre, false, true);
       }

        /// <summary>
        /// Points every program whose source exactly equals e.oldName to e.newName, and saves only
        /// if one changed; errors are logged instead of thrown.
        /// </summary>
        public void RenameProgramas(clases.RenameEventArgs e)
        {
            try
            {
                bool renombre = false;
                foreach (Appointment p in this.schedulerControl1.Storage.Appointments.Items)
                {
                    if (p.Description == e.oldName)
                    { 
                        p.Description = e.newName;
                        renombre = true;
                    }
                }
                if (renombre) this.guardarEnDisco();
            }
            catch { log.writeLine(String.Format("Error renombrando en programación: {0}",e.oldName), LogType.Error); }
        }
        

        #endregion

    }

}
