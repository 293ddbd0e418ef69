/*
 * Edits one scheduler appointment as a "program": a name, an audio source, start and end times, a
 * label, and an optional weekly recurrence. EditorForm_Load first copies the appointment into the
 * controls, then creates an AppointmentFormController over it. The OK handler validates the
 * controls and writes them to that controller. It then builds or removes a weekly recurrence,
 * checks for time conflicts, calls ApplyChanges and closes. The source buttons fill the read-only
 * source box and set the controller's StatusId, so they depend on Load having already created the
 * controller.
 */
using System;
using System.Windows.Forms;
using System.Globalization;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;

namespace alleTia.controles.Scheduler {
    public class EditorForm : DevExpress.XtraEditors.XtraForm {
        /// <summary>
        /// Status codes written to controller.StatusId by the source buttons. They record which
        /// kind of source the description holds, and they reach the appointment only when
        /// ApplyChanges runs.
        /// </summary>
        private const int statusCarpeta = 2;        //carpeta de archivos
        private const int statusLista = 0;          //archivo m3u
        private const int statusInternet = 1;       //url stream
        private const int statusSatelite = 3;       // fuente linein
        #region Fields

        /// <summary>
        /// Created in EditorForm_Load and null before it. It buffers every edit until ApplyChanges,
        /// so cancelling or returning early from OK leaves the appointment untouched.
        /// </summary>
        AppointmentFormController controller;
        SchedulerControl control;
        Appointment apt;
        /// <summary>
        /// Set only by the folder and playlist buttons, to the chosen path. The line-in and URL
        /// buttons change the text box but not this field.
        /// </summary>
        public string fuente;
        /// <summary>
        /// Mirrors chUnico. True means a one-off program with the weekday boxes disabled.
        /// </summary>
        private bool UnicaSalida = false;
        

        #endregion

        #region Static Methods

        /// <summary>
        /// Tests one flag bit. With a mask holding Monday and Friday, asking for Friday gives a
        /// nonzero AND and returns true, while asking for Sunday gives 0 and returns false.
        /// </summary>
        static bool IsDaySet(int bitmask, int day) {
            return ((bitmask & day) > 0);
        }

        #endregion

        #region Properties
        protected AppointmentStorage Appointments { get { return control.Storage.Appointments; } }

        #endregion

        #region Constructors
        public EditorForm(SchedulerControl control, Appointment apt) {
            InitializeComponent();
            this.apt = apt;
            this.control = control;
        }

        #endregion

        #region Events

        /// <summary>
        /// LoadAppointment runs before the controller exists, which is fine because it reads only
        /// apt and control. The Spanish-culture masks are set afterwards and also drive how the two
        /// time editors display.
        /// </summary>
        private void EditorForm_Load(object sender, EventArgs e) {
            LoadAppointment();

            controller = new AppointmentFormController(control, apt);

           

            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)timeStart.Properties).Mask.Culture = new CultureInfo("es-ES");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)timeStart.Properties).Mask.UseMaskAsDisplayFormat = true;
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)timeEnd.Properties).Mask.Culture = new CultureInfo("es-ES");
            ((DevExpress.XtraEditors.Repository.RepositoryItemTextEdit)timeEnd.Properties).Mask.UseMaskAsDisplayFormat = true;

            txtNombrePrograma.Focus();
        }
        void LoadAppointment()
        {
            // The time editors receive the full DateTime values, not just the time of day, and the
            // date comparison below relies on that.
            dateDesde.DateTime = apt.Start.Date;
            timeStart.Time = apt.Start;
            timeEnd.Time = apt.End;
            
            // When the appointment crosses midnight, the day and month are shown beside both
            // times. For example, a start of 20/06 23:00 and an end of 21/06 01:00 show "20/06"
            // and "21/06".
            if (timeStart.Time.Date != timeEnd.Time.Date) {
                fechaInicio.Text = string.Format("{0:dd/MM}", apt.Start);
                fechaFin.Text = string.Format("{0:dd/MM}", apt.End);
                fechaFin.Visible = true;
                fechaInicio.Visible = true;

            } else {
                fechaFin.Visible = false;
                fechaInicio.Visible = false;
            }


            // The caret is moved to the end so that a long path in the read-only box shows its
            // tail.
            txtFuente.Text = apt.Description;
            txtFuente.SelectionStart = txtFuente.Text.Length;
            txtFuente.SelectionLength = 0;

            txtNombrePrograma.Text = apt.Subject;

            // For a recurring appointment, the end date, the no-end flag and each weekday box come
            // from the stored pattern. Otherwise the defaults are an end one month after the
            // start, no expiry, and a one-off program.
            if (apt.RecurrenceInfo != null) {
                chkNuncaExpira.Checked = apt.RecurrenceInfo.Range == RecurrenceRange.NoEndDate;
                dateHasta.DateTime = apt.RecurrenceInfo.End.Date;
                chDom.Checked = IsDaySet((int)apt.RecurrenceInfo.WeekDays, (int)WeekDays.Sunday);
                chLun.Checked = IsDaySet((int)apt.RecurrenceInfo.WeekDays, (int)WeekDays.Monday);
                chMar.Checked = IsDaySet((int)apt.RecurrenceInfo.WeekDays, (int)WeekDays.Tuesday);
                chMie.Checked = IsDaySet((int)apt.RecurrenceInfo.WeekDays, (int)WeekDays.Wednesday);
                chJue.Checked = IsDaySet((int)apt.RecurrenceInfo.WeekDays, (int)WeekDays.Thursday);
                chVie.Checked = IsDaySet((int)apt.RecurrenceInfo.WeekDays, (int)WeekDays.Friday);
                chSab.Checked = IsDaySet((int)apt.RecurrenceInfo.WeekDays, (int)WeekDays.Saturday);
                // CheckedChanged fires only when the value actually changes. So assigning false to
                // an already unchecked chUnico leaves the weekday boxes enabled as the designer
                // created them, while assigning true here disables them through
                // chUnico_CheckedChanged.
                UnicaSalida = false;
                chUnico.Checked = false;
            } else {
                // AddMonths clamps to the end of the month. A start of 31 January therefore gives
                // an end date of 28 or 29 February.
                dateHasta.DateTime = apt.Start.AddMonths(1);
                chkNuncaExpira.Checked = true;
                UnicaSalida = true;
                chUnico.Checked = true;
            }

            appointmentLabelEdit1.Storage = control.Storage;
            // The combo's index is used directly as the appointment's LabelId, both here and on
            // OK.
            appointmentLabelEdit1.SelectedIndex = apt.LabelId;

        }

        private void botOk_Click(object sender, EventArgs e) {
            // An end at or before the start, or an empty source, returns silently and the dialog
            // stays open with nothing applied.
            if (timeEnd.Time <= timeStart.Time) return;
            if (txtFuente.Text == "") return;

            controller.HasReminder = false;
            // The stored start is 1 ms later than the one shown. For example, 10:00:00.000 is
            // stored as 10:00:00.001.
            controller.Start = timeStart.Time.AddMilliseconds(1);
            controller.End = timeEnd.Time;
            controller.LabelId = appointmentLabelEdit1.SelectedIndex;
            controller.Subject = txtNombrePrograma.Text;
            controller.Description = txtFuente.Text;
            controller.AllDay = false;

            // Any old recurrence is removed first. PrepareToRecurrenceEdit then returns a pattern
            // appointment that is configured as weekly, every week, starting on the date part of
            // dateDesde.
            if (!chUnico.Checked) {
                controller.RemoveRecurrence();
                Appointment aptRec = controller.PrepareToRecurrenceEdit();
                aptRec.RecurrenceInfo.Type = RecurrenceType.Weekly;
                aptRec.RecurrenceInfo.Periodicity = 1;
                
                aptRec.RecurrenceInfo.Start = dateDesde.DateTime.Date;
                if (chkNuncaExpira.Checked) {
                    aptRec.RecurrenceInfo.Range = RecurrenceRange.NoEndDate;
                } else {
                    aptRec.RecurrenceInfo.Range = RecurrenceRange.EndByDate;
                    aptRec.RecurrenceInfo.End = dateHasta.DateTime.Date;
                }
                // The day mask is rebuilt from zero and each checked box ORs in its bit. For
                // example, after the Lun a Vie preset the mask holds Monday to Friday with no
                // weekend bits.
                aptRec.RecurrenceInfo.WeekDays = (WeekDays)0;
                if (chLun.Checked) aptRec.RecurrenceInfo.WeekDays |= WeekDays.Monday;
                if (chMar.Checked) aptRec.RecurrenceInfo.WeekDays |= WeekDays.Tuesday;
                if (chMie.Checked) aptRec.RecurrenceInfo.WeekDays |= WeekDays.Wednesday;
                if (chJue.Checked) aptRec.RecurrenceInfo.WeekDays |= WeekDays.Thursday;
                if (chVie.Checked) aptRec.RecurrenceInfo.WeekDays |= WeekDays.Friday;
                if (chSab.Checked) aptRec.RecurrenceInfo.WeekDays |= WeekDays.Saturday;
                if (chDom.Checked) aptRec.RecurrenceInfo.WeekDays |= WeekDays.Sunday;
                // With no weekday checked the handler returns silently. The recurrence removal
                // above stays pending in the controller and is never applied.
                if (aptRec.RecurrenceInfo.WeekDays == 0) return;

                // On the recurring path the conflict check runs both before the pattern is applied
                // and again below, after it.
                if (!controller.IsConflictResolved()) {
                    MessageBox.Show("conflicto en los rangos horarios.");
                    return;
                }

                controller.ApplyRecurrence(aptRec);
            } else {
                controller.RemoveRecurrence();
            }

            if (!controller.IsConflictResolved()) {
                MessageBox.Show("Existe un conflicto en los rangos horarios de este programa y otro existente.");
                return;
            }

            // Only here do the buffered edits reach the appointment. The OK result tells the
            // caller that the save happened.
            controller.ApplyChanges();
            DialogResult = DialogResult.OK;
            this.Close();
        }

        /// <summary>
        /// ApplyChanges is never called on this path, so the appointment keeps its original values.
        /// </summary>
        private void botCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            this.Close();
        }

        /// <summary>
        /// Each preset sets chUnico as well. Unchecking it here re-enables the weekday boxes
        /// through chUnico_CheckedChanged.
        /// </summary>
        private void botTodos_Click(object sender, EventArgs e) {
            chLun.Checked = true;
            chMar.Checked = true;
            chMie.Checked = true;            
            chJue.Checked = true;
            chVie.Checked = true;
            chSab.Checked = true;
            chDom.Checked = true;
            chUnico.Checked = false;

        }

        /// <summary>
        /// chUnico is set before the days are cleared, so the boxes are disabled first and then
        /// emptied.
        /// </summary>
        private void botNinguno_Click(object sender, EventArgs e) {
            chUnico.Checked = true;
            chLun.Checked = false;
            chMar.Checked = false;
            chMie.Checked = false;
            chJue.Checked = false;
            chVie.Checked = false;
            chSab.Checked = false;
            chDom.Checked = false;
        }

        private void botLunVie_Click(object sender, EventArgs e) {
            chLun.Checked = true;
            chMar.Checked = true;
            chMie.Checked = true;
            chJue.Checked = true;
            chVie.Checked = true;
            chSab.Checked = false;
            chDom.Checked = false;
            chUnico.Checked = false;
        }

        private void botFinde_Click(object sender, EventArgs e) {
            chLun.Checked = false;
            chMar.Checked = false;
            chMie.Checked = false;
            chJue.Checked = false;
            chVie.Checked = false;
            chSab.Checked = true;
            chDom.Checked = true;
            chUnico.Checked = false;
        }

        /// <summary>
        /// Disabled weekday boxes keep their checks, but OK ignores them whenever chUnico is
        /// checked.
        /// </summary>
        private void chUnico_CheckedChanged(object sender, EventArgs e) {
            UnicaSalida = chUnico.Checked;
            chLun.Enabled = !UnicaSalida;
            chMar.Enabled = !UnicaSalida;
            chMie.Enabled = !UnicaSalida;
            chJue.Enabled = !UnicaSalida;
            chVie.Enabled = !UnicaSalida;
            chSab.Enabled = !UnicaSalida;
            chDom.Enabled = !UnicaSalida;

        }

        /// <summary>
        /// While the box is checked, the hidden end date is also ignored by OK, which sets the
        /// range to NoEndDate.
        /// </summary>
        private void chkNuncaExpira_CheckedChanged(object sender, EventArgs e) {
            dateHasta.Visible = !chkNuncaExpira.Checked;
        }

        /// <summary>
        /// The dialog opens at the configured music folder. Cancelling it leaves the text, fuente
        /// and StatusId unchanged.
        /// </summary>
        private void botCarpeta_Click(object sender, EventArgs e) {
            BrowserCarpetas.SelectedPath = alleTia.Properties.Settings.Default.folderMusica;
            if (BrowserCarpetas.ShowDialog() == DialogResult.OK) {
                txtFuente.Text= BrowserCarpetas.SelectedPath;
                txtFuente.SelectionStart = txtFuente.Text.Length;
                txtFuente.SelectionLength = 0;
                fuente = BrowserCarpetas.SelectedPath;
                controller.StatusId = statusCarpeta;
            }
        }

        private void botLista_Click(object sender, EventArgs e) {
            BrowserListas.InitialDirectory = alleTia.Properties.Settings.Default.folderListas;
            // FileName is cleared on every click so the designer's placeholder name is not
            // offered. The filter has a single entry, so FilterIndex 1 selects it.
            BrowserListas.FileName = "";
            BrowserListas.CheckPathExists = true;
            BrowserListas.AddExtension = true;
            BrowserListas.FilterIndex = 1;
            BrowserListas.Filter = "Listas |*.m3u;*.pls;*.seq;*.rot";
            if (BrowserListas.ShowDialog() == DialogResult.OK) {
                txtFuente.Text = BrowserListas.FileName;
                txtFuente.SelectionStart = txtFuente.Text.Length;
                txtFuente.SelectionLength = 0;
                fuente = BrowserListas.FileName;
                controller.StatusId = statusLista;
            }
        }

        /// <summary>
        /// Keeps the end after the start. Moving the start from 08:00 to 10:00 against an end of
        /// 09:00 pushes the end to 12:00. That assignment fires timeEnd_EditValueChanged, whose
        /// test is then false, so the two handlers do not loop.
        /// </summary>
        private void timeStart_EditValueChanged(object sender, EventArgs e) {
            if (timeEnd.Time <= timeStart.Time) {
                timeEnd.Time = timeStart.Time.AddHours(2);
            }
        }

        /// <summary>
        /// This is the mirror rule. An end moved to 07:00 against a start of 08:00 pulls the start
        /// back to 05:00.
        /// </summary>
        private void timeEnd_EditValueChanged(object sender, EventArgs e) {
            if (timeEnd.Time <= timeStart.Time) {
                timeStart.Time = timeEnd.Time.AddHours(-2);
            }
        }

        /// <summary>
        /// Fixed descriptive text is shown for this source. The button is created hidden in
        /// InitializeComponent.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e) {//boton linein
            txtFuente.Text = "Satelite desde Line-IN";
            controller.StatusId = statusSatelite;
        }

        /// <summary>
        /// A fixed placeholder address is shown for this source. This button is also created
        /// hidden.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e) {// boton url
            txtFuente.Text = "http://www.algo.com:9098";
            controller.StatusId = statusInternet;
        }

        #endregion

        #region Windows Form Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            // components stays null unless the designer adds container-owned parts, hence the null
            // check before disposing it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }
        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.chDom = new DevExpress.XtraEditors.CheckEdit();
            this.chSab = new DevExpress.XtraEditors.CheckEdit();
            this.chVie = new DevExpress.XtraEditors.CheckEdit();
            this.chJue = new DevExpress.XtraEditors.CheckEdit();
            this.chMie = new DevExpress.XtraEditors.CheckEdit();
            this.chMar = new DevExpress.XtraEditors.CheckEdit();
            this.chLun = new DevExpress.XtraEditors.CheckEdit();
            this.timeStart = new DevExpress.XtraEditors.TimeEdit();
            this.timeEnd = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.dateDesde = new DevExpress.XtraEditors.DateEdit();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.chUnico = new DevExpress.XtraEditors.CheckEdit();
            this.botFinde = new DevExpress.XtraEditors.SimpleButton();
            this.botLunVie = new DevExpress.XtraEditors.SimpleButton();
            this.botNinguno = new DevExpress.XtraEditors.SimpleButton();
            this.botTodos = new DevExpress.XtraEditors.SimpleButton();
            this.botOk = new DevExpress.XtraEditors.SimpleButton();
            this.botCancel = new DevExpress.XtraEditors.SimpleButton();
            this.appointmentLabelEdit1 = new DevExpress.XtraScheduler.UI.AppointmentLabelEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.chkNuncaExpira = new DevExpress.XtraEditors.CheckEdit();
            this.dateHasta = new DevExpress.XtraEditors.DateEdit();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.botCarpeta = new DevExpress.XtraEditors.SimpleButton();
            this.botLista = new DevExpress.XtraEditors.SimpleButton();
            this.txtFuente = new DevExpress.XtraEditors.TextEdit();
            this.txtNombrePrograma = new DevExpress.XtraEditors.TextEdit();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.BrowserCarpetas = new System.Windows.Forms.FolderBrowserDialog();
            this.BrowserListas = new System.Windows.Forms.OpenFileDialog();
            this.fechaInicio = new DevExpress.XtraEditors.LabelControl();
            this.fechaFin = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.simpleButton2 = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.chDom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chVie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chJue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStart.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEnd.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDesde.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDesde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chUnico.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentLabelEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNuncaExpira.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHasta.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHasta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFuente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombrePrograma.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(15, 165);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(67, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Horario Inicio:";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(15, 192);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(56, 13);
            this.labelControl4.TabIndex = 5;
            this.labelControl4.Text = "Horario Fin:";
            // 
            // chDom
            // 
            this.chDom.Location = new System.Drawing.Point(15, 140);
            this.chDom.Name = "chDom";
            this.chDom.Properties.Caption = "Domingo";
            this.chDom.Size = new System.Drawing.Size(68, 19);
            this.chDom.TabIndex = 30;
            // 
            // chSab
            // 
            this.chSab.Location = new System.Drawing.Point(15, 121);
            this.chSab.Name = "chSab";
            this.chSab.Properties.Caption = "Sabado";
            this.chSab.Size = new System.Drawing.Size(85, 19);
            this.chSab.TabIndex = 29;
            // 
            // chVie
            // 
            this.chVie.Location = new System.Drawing.Point(15, 102);
            this.chVie.Name = "chVie";
            this.chVie.Properties.Caption = "Viernes";
            this.chVie.Size = new System.Drawing.Size(59, 19);
            this.chVie.TabIndex = 28;
            // 
            // chJue
            // 
            this.chJue.Location = new System.Drawing.Point(15, 83);
            this.chJue.Name = "chJue";
            this.chJue.Properties.Caption = "Jueves";
            this.chJue.Size = new System.Drawing.Size(85, 19);
            this.chJue.TabIndex = 27;
            // 
            // chMie
            // 
            this.chMie.Location = new System.Drawing.Point(15, 64);
            this.chMie.Name = "chMie";
            this.chMie.Properties.Caption = "Miercoles";
            this.chMie.Size = new System.Drawing.Size(85, 19);
            this.chMie.TabIndex = 26;
            // 
            // chMar
            // 
            this.chMar.Location = new System.Drawing.Point(15, 45);
            this.chMar.Name = "chMar";
            this.chMar.Properties.Caption = "Martes";
            this.chMar.Size = new System.Drawing.Size(68, 19);
            this.chMar.TabIndex = 25;
            // 
            // chLun
            // 
            this.chLun.Location = new System.Drawing.Point(15, 26);
            this.chLun.Name = "chLun";
            this.chLun.Properties.Caption = "Lunes";
            this.chLun.Size = new System.Drawing.Size(68, 19);
            this.chLun.TabIndex = 24;
            // 
            // timeStart
            // 
            this.timeStart.EditValue = new System.DateTime(2013, 6, 4, 0, 0, 0, 0);
            this.timeStart.Location = new System.Drawing.Point(91, 162);
            this.timeStart.Name = "timeStart";
            this.timeStart.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeStart.Size = new System.Drawing.Size(65, 20);
            this.timeStart.TabIndex = 31;
            this.timeStart.EditValueChanged += new System.EventHandler(this.timeStart_EditValueChanged);
            // 
            // timeEnd
            // 
            this.timeEnd.EditValue = new System.DateTime(2013, 6, 4, 0, 0, 0, 0);
            this.timeEnd.Location = new System.Drawing.Point(91, 188);
            this.timeEnd.Name = "timeEnd";
            this.timeEnd.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEnd.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.timeEnd.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEnd.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.timeEnd.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            this.timeEnd.Size = new System.Drawing.Size(65, 20);
            this.timeEnd.TabIndex = 32;
            this.timeEnd.EditValueChanged += new System.EventHandler(this.timeEnd_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(259, 166);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(61, 13);
            this.labelControl5.TabIndex = 33;
            this.labelControl5.Text = "Fecha Inicio:";
            // 
            // dateDesde
            // 
            this.dateDesde.EditValue = null;
            this.dateDesde.Location = new System.Drawing.Point(323, 162);
            this.dateDesde.Name = "dateDesde";
            this.dateDesde.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateDesde.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateDesde.Size = new System.Drawing.Size(100, 20);
            this.dateDesde.TabIndex = 34;
            // 
            // groupControl1
            // 
            this.groupControl1.Controls.Add(this.chUnico);
            this.groupControl1.Controls.Add(this.botFinde);
            this.groupControl1.Controls.Add(this.botLunVie);
            this.groupControl1.Controls.Add(this.botNinguno);
            this.groupControl1.Controls.Add(this.botTodos);
            this.groupControl1.Controls.Add(this.chLun);
            this.groupControl1.Controls.Add(this.chMar);
            this.groupControl1.Controls.Add(this.chMie);
            this.groupControl1.Controls.Add(this.chJue);
            this.groupControl1.Controls.Add(this.chVie);
            this.groupControl1.Controls.Add(this.chDom);
            this.groupControl1.Controls.Add(this.chSab);
            this.groupControl1.Location = new System.Drawing.Point(15, 223);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(409, 168);
            this.groupControl1.TabIndex = 35;
            this.groupControl1.Text = "Que dias sale el programa?";
            // 
            // chUnico
            // 
            this.chUnico.Location = new System.Drawing.Point(117, 140);
            this.chUnico.Name = "chUnico";
            this.chUnico.Properties.Caption = "Unica Vez";
            this.chUnico.Size = new System.Drawing.Size(71, 19);
            this.chUnico.TabIndex = 35;
            this.chUnico.CheckedChanged += new System.EventHandler(this.chUnico_CheckedChanged);
            // 
            // botFinde
            // 
            this.botFinde.Location = new System.Drawing.Point(311, 93);
            this.botFinde.Name = "botFinde";
            this.botFinde.Size = new System.Drawing.Size(84, 23);
            this.botFinde.TabIndex = 34;
            this.botFinde.Text = "Finde";
            this.botFinde.Click += new System.EventHandler(this.botFinde_Click);
            // 
            // botLunVie
            // 
            this.botLunVie.Location = new System.Drawing.Point(311, 64);
            this.botLunVie.Name = "botLunVie";
            this.botLunVie.Size = new System.Drawing.Size(84, 23);
            this.botLunVie.TabIndex = 33;
            this.botLunVie.Text = "Lun a Vie";
            this.botLunVie.Click += new System.EventHandler(this.botLunVie_Click);
            // 
            // botNinguno
            // 
            this.botNinguno.Location = new System.Drawing.Point(311, 119);
            this.botNinguno.Name = "botNinguno";
            this.botNinguno.Size = new System.Drawing.Size(84, 23);
            this.botNinguno.TabIndex = 32;
            this.botNinguno.Text = "Unica vez";
            this.botNinguno.Click += new System.EventHandler(this.botNinguno_Click);
            // 
            // botTodos
            // 
            this.botTodos.Location = new System.Drawing.Point(311, 35);
            this.botTodos.Name = "botTodos";
            this.botTodos.Size = new System.Drawing.Size(84, 23);
            this.botTodos.TabIndex = 31;
            this.botTodos.Text = "Todos los dias";
            this.botTodos.Click += new System.EventHandler(this.botTodos_Click);
            // 
            // botOk
            // 
            this.botOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.botOk.Location = new System.Drawing.Point(12, 420);
            this.botOk.Name = "botOk";
            this.botOk.Size = new System.Drawing.Size(83, 23);
            this.botOk.TabIndex = 36;
            this.botOk.Text = "Ok";
            this.botOk.Click += new System.EventHandler(this.botOk_Click);
            // 
            // botCancel
            // 
            this.botCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.botCancel.Location = new System.Drawing.Point(101, 420);
            this.botCancel.Name = "botCancel";
            this.botCancel.Size = new System.Drawing.Size(90, 23);
            this.botCancel.TabIndex = 37;
            this.botCancel.Text = "Cancelar";
            this.botCancel.Click += new System.EventHandler(this.botCancel_Click);
            // 
            // appointmentLabelEdit1
            // 
            this.appointmentLabelEdit1.Location = new System.Drawing.Point(321, 31);
            this.appointmentLabelEdit1.Name = "appointmentLabelEdit1";
            this.appointmentLabelEdit1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.appointmentLabelEdit1.Size = new System.Drawing.Size(100, 20);
            this.appointmentLabelEdit1.TabIndex = 38;
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(323, 12);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(29, 13);
            this.labelControl6.TabIndex = 39;
            this.labelControl6.Text = "Estilo:";
            // 
            // chkNuncaExpira
            // 
            this.chkNuncaExpira.Location = new System.Drawing.Point(238, 189);
            this.chkNuncaExpira.Name = "chkNuncaExpira";
            this.chkNuncaExpira.Properties.Caption = "Nunca Expira";
            this.chkNuncaExpira.Size = new System.Drawing.Size(89, 19);
            this.chkNuncaExpira.TabIndex = 40;
            this.chkNuncaExpira.CheckedChanged += new System.EventHandler(this.chkNuncaExpira_CheckedChanged);
            // 
            // dateHasta
            // 
            this.dateHasta.EditValue = null;
            this.dateHasta.Location = new System.Drawing.Point(323, 189);
            this.dateHasta.Name = "dateHasta";
            this.dateHasta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.dateHasta.Properties.CalendarTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.dateHasta.Size = new System.Drawing.Size(100, 20);
            this.dateHasta.TabIndex = 41;
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(15, 67);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(168, 13);
            this.labelControl7.TabIndex = 47;
            this.labelControl7.Text = "Fuente de Audio para el programa:";
            // 
            // botCarpeta
            // 
            this.botCarpeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botCarpeta.Location = new System.Drawing.Point(266, 113);
            this.botCarpeta.Name = "botCarpeta";
            this.botCarpeta.Size = new System.Drawing.Size(75, 23);
            this.botCarpeta.TabIndex = 46;
            this.botCarpeta.Text = "Carpeta";
            this.botCarpeta.Click += new System.EventHandler(this.botCarpeta_Click);
            // 
            // botLista
            // 
            this.botLista.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botLista.Location = new System.Drawing.Point(347, 113);
            this.botLista.Name = "botLista";
            this.botLista.Size = new System.Drawing.Size(75, 23);
            this.botLista.TabIndex = 45;
            this.botLista.Text = "Lista";
            this.botLista.Click += new System.EventHandler(this.botLista_Click);
            // 
            // txtFuente
            // 
            this.txtFuente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtFuente.Location = new System.Drawing.Point(15, 87);
            this.txtFuente.Name = "txtFuente";
            this.txtFuente.Properties.ReadOnly = true;
            this.txtFuente.Size = new System.Drawing.Size(408, 20);
            this.txtFuente.TabIndex = 44;
            // 
            // txtNombrePrograma
            // 
            this.txtNombrePrograma.Location = new System.Drawing.Point(14, 31);
            this.txtNombrePrograma.Name = "txtNombrePrograma";
            this.txtNombrePrograma.Size = new System.Drawing.Size(301, 20);
            this.txtNombrePrograma.TabIndex = 43;
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(15, 12);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(107, 13);
            this.labelControl8.TabIndex = 42;
            this.labelControl8.Text = "Nombre del programa:";
            // 
            // BrowserListas
            // 
            this.BrowserListas.FileName = "openFileDialog1";
            // 
            // fechaInicio
            // 
            this.fechaInicio.Location = new System.Drawing.Point(166, 165);
            this.fechaInicio.Name = "fechaInicio";
            this.fechaInicio.Size = new System.Drawing.Size(28, 13);
            this.fechaInicio.TabIndex = 48;
            this.fechaInicio.Text = "20/06";
            // 
            // fechaFin
            // 
            this.fechaFin.Location = new System.Drawing.Point(166, 192);
            this.fechaFin.Name = "fechaFin";
            this.fechaFin.Size = new System.Drawing.Size(28, 13);
            this.fechaFin.TabIndex = 49;
            this.fechaFin.Text = "21/06";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton1.Location = new System.Drawing.Point(101, 113);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(75, 23);
            this.simpleButton1.TabIndex = 51;
            this.simpleButton1.Text = "Internet";
            this.simpleButton1.Visible = false;
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.simpleButton2.Location = new System.Drawing.Point(184, 113);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new System.Drawing.Size(75, 23);
            this.simpleButton2.TabIndex = 50;
            this.simpleButton2.Text = "Line - IN";
            this.simpleButton2.Visible = false;
            this.simpleButton2.Click += new System.EventHandler(this.simpleButton2_Click);
            // 
            // EditorForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(435, 455);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.simpleButton2);
            this.Controls.Add(this.fechaFin);
            this.Controls.Add(this.fechaInicio);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.botCarpeta);
            this.Controls.Add(this.botLista);
            this.Controls.Add(this.txtFuente);
            this.Controls.Add(this.txtNombrePrograma);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.dateHasta);
            this.Controls.Add(this.chkNuncaExpira);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.appointmentLabelEdit1);
            this.Controls.Add(this.botCancel);
            this.Controls.Add(this.botOk);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.dateDesde);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.timeEnd);
            this.Controls.Add(this.timeStart);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Programa";
            this.Load += new System.EventHandler(this.EditorForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.chDom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chVie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chJue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeStart.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEnd.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDesde.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDesde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.chUnico.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appointmentLabelEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkNuncaExpira.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHasta.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHasta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtFuente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtNombrePrograma.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.CheckEdit chDom;
        private DevExpress.XtraEditors.CheckEdit chSab;
        private DevExpress.XtraEditors.CheckEdit chVie;
        private DevExpress.XtraEditors.CheckEdit chJue;
        private DevExpress.XtraEditors.CheckEdit chMie;
        private DevExpress.XtraEditors.CheckEdit chMar;
        private DevExpress.XtraEditors.CheckEdit chLun;
        private DevExpress.XtraEditors.TimeEdit timeStart;
        private DevExpress.XtraEditors.TimeEdit timeEnd;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.DateEdit dateDesde;
        private DevExpress.XtraEditors.GroupControl groupControl1;
        private DevExpress.XtraEditors.SimpleButton botOk;
        private DevExpress.XtraEditors.SimpleButton botCancel;
        private DevExpress.XtraScheduler.UI.AppointmentLabelEdit appointmentLabelEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.CheckEdit chkNuncaExpira;
        private DevExpress.XtraEditors.DateEdit dateHasta;
        private DevExpress.XtraEditors.CheckEdit chUnico;
        private DevExpress.XtraEditors.SimpleButton botFinde;
        private DevExpress.XtraEditors.SimpleButton botLunVie;
        private DevExpress.XtraEditors.SimpleButton botNinguno;
        private DevExpress.XtraEditors.SimpleButton botTodos;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.SimpleButton botCarpeta;
        private DevExpress.XtraEditors.SimpleButton botLista;
        private DevExpress.XtraEditors.TextEdit txtFuente;
        private DevExpress.XtraEditors.TextEdit txtNombrePrograma;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        /// <summary>
        /// Both dialogs are reused across clicks, and their starting folder or options are
        /// reassigned before each ShowDialog call.
        /// </summary>
        private System.Windows.Forms.FolderBrowserDialog BrowserCarpetas;
        private System.Windows.Forms.OpenFileDialog BrowserListas;
        private DevExpress.XtraEditors.LabelControl fechaInicio;
        private DevExpress.XtraEditors.LabelControl fechaFin;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.SimpleButton simpleButton2;
        #endregion
    }
}
