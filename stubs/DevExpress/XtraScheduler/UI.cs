// Stand-in for DevExpress XtraScheduler.UI: AppointmentFormController (an edit copy of one
// appointment, recurrence editing, and applying the copy to the appointment and its storage) and
// AppointmentLabelEdit (a combo listing the storage's labels with their colours), built on
// System.Windows.Forms.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraScheduler.UI
{
    public class AppointmentFormController
    {
        readonly SchedulerControl control;
        readonly Appointment source;
        readonly Appointment edit;

        public AppointmentFormController(SchedulerControl control, Appointment apt)
        {
            this.control = control;
            source = apt;
            edit = apt.Clone();
        }

        public string Subject { get { return edit.Subject; } set { edit.Subject = value; } }
        public string Description { get { return edit.Description; } set { edit.Description = value; } }
        public DateTime Start { get { return edit.Start; } set { edit.Start = value; } }
        public DateTime End { get { return edit.End; } set { edit.End = value; } }
        public int LabelId { get { return edit.LabelId; } set { edit.LabelId = value; } }
        public int StatusId { get { return edit.StatusId; } set { edit.StatusId = value; } }
        public bool AllDay { get { return edit.AllDay; } set { edit.AllDay = value; } }
        public bool HasReminder { get { return edit.HasReminder; } set { edit.HasReminder = value; } }

        /// <summary>Makes the edit copy a one-off show (its deleted occurrences go with the pattern).</summary>
        public void RemoveRecurrence() { edit.SetRecurrence(null); }

        /// <summary>A pattern to edit the recurrence on: the copy's, or a new weekly one on the
        /// start's weekday. ApplyRecurrence takes it back.</summary>
        public Appointment PrepareToRecurrenceEdit()
        {
            Appointment pattern = edit.Clone();
            if (pattern.RecurrenceInfo == null)
                pattern.SetRecurrence(new RecurrenceInfo
                {
                    Type = RecurrenceType.Weekly,
                    Start = edit.Start.Date,
                    End = edit.Start.Date,
                    WeekDays = (WeekDays)(1 << (int)edit.Start.DayOfWeek),
                });
            return pattern;
        }

        public void ApplyRecurrence(Appointment pattern) { edit.SetRecurrence(pattern.RecurrenceInfo.Clone()); }

        /// <summary>True when conflicts are allowed, else when no other appointment overlaps the copy.</summary>
        public bool IsConflictResolved()
        {
            if (control.OptionsCustomization.AllowAppointmentConflicts == AppointmentConflictsMode.Allowed || control.Storage == null)
                return true;
            foreach (Appointment a in control.Storage.GetAppointments(edit.Start, edit.End))
                if (a != source && a.RecurrencePattern != source) return false;
            return true;
        }

        /// <summary>Writes the copy to the appointment, storing it if it is new.</summary>
        public void ApplyChanges()
        {
            source.Assign(edit);
            AppointmentStorage appointments = control.Storage.Appointments;
            if (!appointments.Items.Contains(source)) appointments.Add(source);
        }
    }

    public class RepositoryItemAppointmentLabel : RepositoryItemButtonEdit
    {
    }

    /// <summary>Lists the labels of Storage with their colours; SelectedIndex is the label id.</summary>
    public class AppointmentLabelEdit : ComboBox
    {
        SchedulerStorage storage;
        int labelId = -1;

        public AppointmentLabelEdit()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            Properties = new RepositoryItemAppointmentLabel();
        }

        public RepositoryItemAppointmentLabel Properties { get; private set; }

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                storage = value;
                Items.Clear();
                if (storage != null)
                    foreach (AppointmentLabel label in storage.Appointments.Labels) Items.Add(label.DisplayName);
                SelectedIndex = labelId;
            }
        }

        /// <summary>A label id without a listed label is kept and given back unchanged.</summary>
        public new int SelectedIndex
        {
            get { return base.SelectedIndex >= 0 ? base.SelectedIndex : labelId; }
            set
            {
                labelId = value;
                base.SelectedIndex = value >= 0 && value < Items.Count ? value : -1;
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && storage != null)
            {
                var swatch = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, 14, e.Bounds.Height - 4);
                using (var b = new SolidBrush(storage.Appointments.Labels.ColorOf(e.Index))) e.Graphics.FillRectangle(b, swatch);
                e.Graphics.DrawRectangle(Pens.Gray, swatch);
                var text = new Rectangle(swatch.Right + 4, e.Bounds.Top, e.Bounds.Width - swatch.Width - 8, e.Bounds.Height);
                TextRenderer.DrawText(e.Graphics, Items[e.Index].ToString(), e.Font, text, e.ForeColor,
                                      TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }
}
