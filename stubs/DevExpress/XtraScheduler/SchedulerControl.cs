// Stand-in for DevExpress XtraScheduler SchedulerControl: a UserControl that paints a week (or day)
// view of its storage (days x time slots, appointments in their label colour and text), navigates,
// zooms, selects cells and appointments, resizes appointments and raises the events the program
// handles (edit form, recurrent delete, display text, popup menu, resized). Options, views and looks
// are plain stored properties unless the painting uses them.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;

namespace DevExpress.XtraScheduler
{
    public enum SchedulerViewType { Day, WorkWeek }
    public enum FirstDayOfWeek { Sunday, Monday, Tuesday, Wednesday, Thursday, Friday, Saturday }
    public enum RecurrentAppointmentAction { Ask, Occurrence, Series }
    public enum AppointmentConflictsMode { Allowed }
    public enum AppointmentSnapToCellsMode { Always, Disabled }
    public enum UsedAppointmentType { None, All }

    public class TimeRuler { }

    public class TimeInterval
    {
        public TimeInterval(DateTime start, DateTime end) { Start = start; End = end; }
        public DateTime Start { get; private set; }
        public DateTime End { get; private set; }
    }

    public class TimeOfDayInterval
    {
        public TimeSpan Start { get; set; }
        public TimeSpan End { get; set; }
    }

    public class AppointmentDisplayOptions
    {
        public AppointmentSnapToCellsMode SnapToCellsMode { get; set; }
    }

    public class SchedulerViewBase
    {
        internal readonly SchedulerControl control;
        internal SchedulerViewBase(SchedulerControl control) { this.control = control; }

        /// <summary>The appointments and occurrences shown, in order of start.</summary>
        public AppointmentBaseCollection GetAppointments() { return control.VisibleAppointments(); }
    }

    public class DayView : SchedulerViewBase
    {
        TimeSpan timeScale = TimeSpan.FromMinutes(30);
        bool showWorkTimeOnly;

        internal DayView(SchedulerControl control) : base(control)
        {
            TimeRulers = new List<TimeRuler>();
            WorkTime = new TimeOfDayInterval { Start = TimeSpan.FromHours(8), End = TimeSpan.FromHours(18) };
            AppointmentDisplayOptions = new AppointmentDisplayOptions();
            ShowAllDayArea = true;
        }

        public List<TimeRuler> TimeRulers { get; private set; }
        public TimeOfDayInterval WorkTime { get; private set; }
        public AppointmentDisplayOptions AppointmentDisplayOptions { get; private set; }
        /// <summary>
        /// Stored only: this stub never paints an all-day area, unlike DevExpress, which shows one
        /// above the time cells while this is true.
        /// </summary>
        public bool ShowAllDayArea { get; set; }

        public TimeSpan TimeScale
        {
            get { return timeScale; }
            set { control.KeepTopTime(); timeScale = value > TimeSpan.Zero ? value : TimeSpan.FromHours(1); control.Invalidate(); }
        }

        public bool ShowWorkTimeOnly
        {
            get { return showWorkTimeOnly; }
            set { showWorkTimeOnly = value; control.Invalidate(); }
        }

        internal virtual int DayCount { get { return 1; } }
    }

    public class WorkWeekView : DayView
    {
        bool showFullWeek;
        internal WorkWeekView(SchedulerControl control) : base(control) { }

        public bool ShowFullWeek
        {
            get { return showFullWeek; }
            set { showFullWeek = value; control.Invalidate(); }
        }

        internal override int DayCount { get { return showFullWeek ? 7 : 5; } }
    }

    public class SchedulerViewRepository
    {
        internal SchedulerViewRepository(SchedulerControl control)
        {
            DayView = new DayView(control);
            WorkWeekView = new WorkWeekView(control);
        }

        public DayView DayView { get; private set; }
        public WorkWeekView WorkWeekView { get; private set; }
    }

    public class SchedulerOptionsView
    {
        public FirstDayOfWeek FirstDayOfWeek { get; set; } = (FirstDayOfWeek)(int)CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek;
    }

    public class SchedulerOptionsBehavior
    {
        public RecurrentAppointmentAction RecurrentAppointmentDeleteAction { get; set; }
        /// <summary>
        /// Never read in this stub: a double-click on an occurrence always edits its series, unlike
        /// DevExpress, which asks or edits the occurrence according to this setting.
        /// </summary>
        public RecurrentAppointmentAction RecurrentAppointmentEditAction { get; set; }
    }

    public class SchedulerOptionsCustomization
    {
        public AppointmentConflictsMode AllowAppointmentConflicts { get; set; }
        public UsedAppointmentType AllowInplaceEditor { get; set; } = UsedAppointmentType.All;
    }

    public class AppointmentFormEventArgs : EventArgs
    {
        internal AppointmentFormEventArgs(Appointment appointment) { Appointment = appointment; }
        public Appointment Appointment { get; private set; }
        public DialogResult DialogResult { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void AppointmentFormEventHandler(object sender, AppointmentFormEventArgs e);

    public class AppointmentDisplayTextEventArgs : EventArgs
    {
        internal AppointmentDisplayTextEventArgs(Appointment appointment)
        {
            Appointment = appointment;
            Text = appointment.Subject;
            Description = appointment.Description;
        }

        public Appointment Appointment { get; private set; }
        public string Text { get; set; }
        public string Description { get; set; }
    }

    public delegate void AppointmentDisplayTextEventHandler(object sender, AppointmentDisplayTextEventArgs e);

    /// <summary>
    /// Carries nothing in this stub, so handlers cannot tell which appointment was resized, unlike
    /// DevExpress, whose arguments name the source and edited appointments.
    /// </summary>
    public class AppointmentResizeEventArgs : EventArgs { }

    public delegate void AppointmentResizeEventHandler(object sender, AppointmentResizeEventArgs e);

    public class DeleteRecurrentAppointmentFormEventArgs : EventArgs
    {
        public bool Handled { get; set; }
    }

    public delegate void DeleteRecurrentAppointmentFormEventHandler(object sender, DeleteRecurrentAppointmentFormEventArgs e);

    public class PopupMenuShowingEventArgs : EventArgs
    {
        /// <summary>
        /// The menu here is a WinForms ContextMenuStrip holding only New Appointment and, with a
        /// selection, Delete, unlike DevExpress, which passes its own scheduler popup menu with
        /// more commands.
        /// </summary>
        internal PopupMenuShowingEventArgs(ContextMenuStrip menu) { Menu = menu; }
        public ContextMenuStrip Menu { get; private set; }
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    public class SchedulerControl : UserControl, ISupportInitialize
    {
        const int headerHeight = 22, rulerWidth = 50, rowHeight = 22, edge = 4;

        /// <summary>A painted appointment box (one per day the appointment touches).</summary>
        class Box
        {
            public Appointment Appointment;
            public Rectangle Bounds;
            public bool StartsHere, EndsHere;
        }

        SchedulerStorage storage;
        DateTime start = DateTime.Today;
        int updateLock;
        readonly VScrollBar scroll = new VScrollBar();
        TimeSpan? topTime;
        bool scrollPending = true, painted;
        readonly List<Box> boxes = new List<Box>();
        DateTime anchor;
        bool selecting;
        Appointment resizing;
        bool resizingTop;
        DateTime newStart, newEnd;

        public SchedulerControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint |
                     ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = Color.White;
            Views = new SchedulerViewRepository(this);
            OptionsView = new SchedulerOptionsView();
            OptionsBehavior = new SchedulerOptionsBehavior();
            OptionsCustomization = new SchedulerOptionsCustomization();
            LookAndFeel = new UserLookAndFeel(this);
            SelectedAppointments = new AppointmentBaseCollection();
            SelectedInterval = new TimeInterval(start, start + Slot);
            scroll.Dock = DockStyle.Right;
            scroll.ValueChanged += (s, e) => Invalidate();
            Controls.Add(scroll);
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
        public SchedulerViewRepository Views { get; private set; }
        public WorkWeekView WorkWeekView { get { return Views.WorkWeekView; } }
        public SchedulerOptionsView OptionsView { get; private set; }
        public SchedulerOptionsBehavior OptionsBehavior { get; private set; }
        public SchedulerOptionsCustomization OptionsCustomization { get; private set; }
        public TimeInterval SelectedInterval { get; private set; }
        public AppointmentBaseCollection SelectedAppointments { get; private set; }

        SchedulerViewType viewType = SchedulerViewType.Day;
        public SchedulerViewType ActiveViewType
        {
            get { return viewType; }
            set { viewType = value; Invalidate(); }
        }

        public DayView ActiveView { get { return viewType == SchedulerViewType.WorkWeek ? Views.WorkWeekView : Views.DayView; } }

        public SchedulerStorage Storage
        {
            get { return storage; }
            set
            {
                if (storage != null) storage.Changed -= OnStorageChanged;
                storage = value;
                if (storage != null) storage.Changed += OnStorageChanged;
                Invalidate();
            }
        }

        /// <summary>The first day shown: the start of the week holding the date set (a work week
        /// begins on Monday unless the full week is shown).</summary>
        public DateTime Start
        {
            get
            {
                if (viewType != SchedulerViewType.WorkWeek) return start;
                DayOfWeek first = WorkWeekView.ShowFullWeek ? (DayOfWeek)(int)OptionsView.FirstDayOfWeek : DayOfWeek.Monday;
                return start.AddDays(-(((int)start.DayOfWeek - (int)first + 7) % 7));
            }
            set { start = value.Date; Invalidate(); }
        }

        public event AppointmentFormEventHandler EditAppointmentFormShowing;
        public event DeleteRecurrentAppointmentFormEventHandler DeleteRecurrentAppointmentFormShowing;
        public event AppointmentDisplayTextEventHandler InitAppointmentDisplayText;
        public event AppointmentResizeEventHandler AppointmentResized;
        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public void BeginInit() { }
        public void EndInit() { }
        public void BeginUpdate() { updateLock++; }

        public void EndUpdate()
        {
            if (updateLock > 0) updateLock--;
            if (updateLock == 0) Invalidate();
        }

        public void GoToToday() { Start = DateTime.Today; }

        /// <summary>Raises EditAppointmentFormShowing; this stand-in has no form of its own.</summary>
        public void ShowEditAppointmentForm(Appointment apt)
        {
            var e = new AppointmentFormEventArgs(apt);
            // Handled and DialogResult are never read afterwards, so a handler that leaves Handled
            // false changes nothing, unlike DevExpress, which then shows its own appointment form.
            EditAppointmentFormShowing?.Invoke(this, e);
            Invalidate();
        }

        internal AppointmentBaseCollection VisibleAppointments()
        {
            if (storage == null) return new AppointmentBaseCollection();
            DateTime first = Start;
            return storage.GetAppointments(first, first.AddDays(ActiveView.DayCount));
        }

        void OnStorageChanged(object sender, EventArgs e)
        {
            // Drop selected appointments that no longer exist.
            SelectedAppointments.RemoveAll(a =>
            {
                Appointment stored = a.RecurrencePattern ?? a;
                return !storage.Appointments.Items.Contains(stored) ||
                       a.RecurrencePattern != null && stored.DeletedIndexes.Contains(a.RecurrenceIndex);
            });
            Invalidate();
        }

        #region Geometry

        TimeSpan Slot { get { return ActiveView.TimeScale; } }
        TimeSpan FirstTime { get { return ActiveView.ShowWorkTimeOnly ? ActiveView.WorkTime.Start : TimeSpan.Zero; } }
        TimeSpan LastTime { get { return ActiveView.ShowWorkTimeOnly ? ActiveView.WorkTime.End : TimeSpan.FromDays(1); } }
        int RowCount { get { return Math.Max(1, (int)Math.Ceiling((LastTime - FirstTime).Ticks / (double)Slot.Ticks)); } }

        Rectangle Grid
        {
            get
            {
                return new Rectangle(rulerWidth, headerHeight, Math.Max(1, ClientSize.Width - rulerWidth - scroll.Width),
                                     Math.Max(1, ClientSize.Height - headerHeight));
            }
        }

        float ColumnWidth { get { return Grid.Width / (float)ActiveView.DayCount; } }

        int Y(TimeSpan timeOfDay)
        {
            return Grid.Top - scroll.Value + (int)((timeOfDay - FirstTime).Ticks * rowHeight / Slot.Ticks);
        }

        /// <summary>Remembers the time at the top so a new time scale keeps it in view.</summary>
        internal void KeepTopTime()
        {
            if (!painted) return;
            topTime = FirstTime + TimeSpan.FromTicks(Slot.Ticks * scroll.Value / rowHeight);
            scrollPending = true;
        }

        void UpdateScroll()
        {
            int content = RowCount * rowHeight;
            scroll.Minimum = 0;
            scroll.Maximum = Math.Max(0, content - 1);
            scroll.LargeChange = Math.Max(1, Math.Min(Grid.Height, content));
            scroll.SmallChange = rowHeight;
            int max = Math.Max(0, content - Grid.Height);
            int value = scroll.Value;
            if (scrollPending)
            {
                // First shown at the start of work time, later where the top was.
                TimeSpan t = topTime ?? ActiveView.WorkTime.Start;
                value = (int)((t - FirstTime).Ticks * rowHeight / Slot.Ticks);
                scrollPending = false;
            }
            value = Math.Max(0, Math.Min(max, value));
            if (scroll.Value != value) scroll.Value = value;
        }

        bool CellAt(Point p, out DateTime cell)
        {
            cell = DateTime.MinValue;
            Rectangle g = Grid;
            if (!g.Contains(p)) return false;
            int day = Math.Min(ActiveView.DayCount - 1, (int)((p.X - g.Left) / ColumnWidth));
            int row = (p.Y - g.Top + scroll.Value) / rowHeight;
            if (row >= RowCount) return false;
            cell = Start.AddDays(day) + FirstTime + TimeSpan.FromTicks(Slot.Ticks * row);
            return true;
        }

        /// <summary>The time under a point of a given day, to the minute, or to the cell when snapping.</summary>
        DateTime TimeAt(DateTime day, int y)
        {
            long ticks = (long)((y - Grid.Top + scroll.Value) * (double)Slot.Ticks / rowHeight);
            long unit = ActiveView.AppointmentDisplayOptions.SnapToCellsMode == AppointmentSnapToCellsMode.Always
                ? Slot.Ticks : TimeSpan.TicksPerMinute;
            ticks = (long)Math.Round(ticks / (double)unit) * unit;
            TimeSpan t = FirstTime + TimeSpan.FromTicks(ticks);
            if (t < FirstTime) t = FirstTime;
            if (t > LastTime) t = LastTime;
            return day.Date + t;
        }

        Box BoxAt(Point p)
        {
            for (int i = boxes.Count - 1; i >= 0; i--)
                if (boxes[i].Bounds.Contains(p)) return boxes[i];
            return null;
        }

        #endregion

        #region Painting

        protected override void OnPaint(PaintEventArgs e)
        {
            if (updateLock > 0) return;
            UpdateScroll();
            painted = true;
            Graphics g = e.Graphics;
            Rectangle grid = Grid;
            DateTime first = Start;
            DayView view = ActiveView;
            int days = view.DayCount, rows = RowCount;
            float cw = ColumnWidth;
            Color offHours = Color.FromArgb(250, 244, 225), selected = Color.FromArgb(190, 215, 250), line = Color.FromArgb(220, 220, 220);

            g.SetClip(grid);
            using (var linePen = new Pen(line))
            {
                for (int r = 0; r < rows; r++)
                {
                    TimeSpan t = FirstTime + TimeSpan.FromTicks(Slot.Ticks * r);
                    int y = grid.Top - scroll.Value + r * rowHeight;
                    if (y + rowHeight < grid.Top || y > grid.Bottom) continue;
                    for (int d = 0; d < days; d++)
                    {
                        DateTime cell = first.AddDays(d) + t;
                        var rect = new RectangleF(grid.Left + d * cw, y, cw, rowHeight);
                        Color back = cell >= SelectedInterval.Start && cell < SelectedInterval.End ? selected
                            : t >= view.WorkTime.Start && t < view.WorkTime.End ? Color.White : offHours;
                        using (var b = new SolidBrush(back)) g.FillRectangle(b, rect);
                        g.DrawRectangle(linePen, rect.X, rect.Y, rect.Width, rect.Height);
                    }
                }
            }

            boxes.Clear();
            AppointmentBaseCollection shown = VisibleAppointments();
            for (int d = 0; d < days; d++)
                PaintDay(g, first.AddDays(d), grid.Left + d * cw, cw, shown);

            g.ResetClip();
            PaintHeaderAndRuler(g, first, days, cw, rows);
            base.OnPaint(e);
        }

        void PaintDay(Graphics g, DateTime day, float x, float width, AppointmentBaseCollection shown)
        {
            DateTime from = day + FirstTime, to = day + LastTime;
            var parts = new List<Box>();
            var times = new List<KeyValuePair<DateTime, DateTime>>();
            foreach (Appointment a in shown)
            {
                DateTime s = a.Start, en = a.End;
                if (resizing != null && resizing.SameAs(a)) { s = newStart; en = newEnd; }
                if (!Appointment.Intersects(s, en, from, to)) continue;
                parts.Add(new Box { Appointment = a, StartsHere = s >= from, EndsHere = en <= to });
                times.Add(new KeyValuePair<DateTime, DateTime>(s < from ? from : s, en > to ? to : en));
            }
            if (parts.Count == 0) return;

            // Overlapping appointments share the day's width in lanes.
            var laneEnds = new List<DateTime>();
            var lanes = new int[parts.Count];
            for (int i = 0; i < parts.Count; i++)
            {
                int lane = laneEnds.FindIndex(end => end <= times[i].Key);
                if (lane < 0) { lane = laneEnds.Count; laneEnds.Add(times[i].Value); }
                else laneEnds[lane] = times[i].Value;
                lanes[i] = lane;
            }
            float laneWidth = width / laneEnds.Count;
            AppointmentLabelCollection labels = storage.Appointments.Labels;
            using (var font = new Font(Font, FontStyle.Bold))
            {
                for (int i = 0; i < parts.Count; i++)
                {
                    Box box = parts[i];
                    int top = Y(times[i].Key - day), bottom = Y(times[i].Value - day);
                    box.Bounds = new Rectangle((int)(x + lanes[i] * laneWidth) + 2, top + 1,
                                               Math.Max(4, (int)laneWidth - 5), Math.Max(6, bottom - top - 2));
                    boxes.Add(box);

                    var args = new AppointmentDisplayTextEventArgs(box.Appointment);
                    InitAppointmentDisplayText?.Invoke(this, args);
                    using (var b = new SolidBrush(labels.ColorOf(box.Appointment.LabelId)))
                        g.FillRectangle(b, box.Bounds);
                    bool isSelected = SelectedAppointments.Any(sel => sel.SameAs(box.Appointment));
                    using (var pen = new Pen(isSelected ? Color.Black : Color.DimGray, isSelected ? 2 : 1))
                        g.DrawRectangle(pen, box.Bounds);
                    Rectangle text = Rectangle.Inflate(box.Bounds, -3, -2);
                    TextRenderer.DrawText(g, args.Text, font, text, Color.Black,
                                          TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
                    int used = TextRenderer.MeasureText(g, args.Text ?? "", font, text.Size, TextFormatFlags.WordBreak).Height;
                    text = new Rectangle(text.Left, text.Top + used, text.Width, text.Height - used);
                    if (text.Height > 0)
                        TextRenderer.DrawText(g, args.Description, Font, text, Color.Black,
                                              TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
                }
            }
        }

        void PaintHeaderAndRuler(Graphics g, DateTime first, int days, float cw, int rows)
        {
            Rectangle grid = Grid;
            Color header = Color.FromArgb(235, 235, 240);
            using (var b = new SolidBrush(header))
            {
                g.FillRectangle(b, 0, 0, ClientSize.Width, headerHeight);
                g.FillRectangle(b, 0, headerHeight, rulerWidth, ClientSize.Height - headerHeight);
            }
            for (int d = 0; d < days; d++)
            {
                DateTime day = first.AddDays(d);
                var rect = new Rectangle((int)(grid.Left + d * cw), 0, (int)cw, headerHeight);
                if (day == DateTime.Today)
                    using (var b = new SolidBrush(Color.FromArgb(255, 220, 150))) g.FillRectangle(b, rect);
                g.DrawRectangle(Pens.Silver, rect);
                TextRenderer.DrawText(g, day.ToString("ddd dd/MM"), Font, rect, Color.Black,
                                      TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            g.SetClip(new Rectangle(0, grid.Top, rulerWidth, grid.Height));
            for (int r = 0; r < rows; r++)
            {
                TimeSpan t = FirstTime + TimeSpan.FromTicks(Slot.Ticks * r);
                var rect = new Rectangle(0, grid.Top - scroll.Value + r * rowHeight, rulerWidth - 4, rowHeight);
                g.DrawLine(Pens.Silver, rect.Left + (t.Minutes == 0 ? 0 : rulerWidth / 2), rect.Top, rulerWidth, rect.Top);
                TextRenderer.DrawText(g, t.Minutes == 0 ? string.Format("{0:00}:00", t.Hours) : string.Format(":{0:00}", t.Minutes),
                                      Font, rect, Color.Black, TextFormatFlags.Right | TextFormatFlags.Top);
            }
            g.ResetClip();
        }

        #endregion

        #region Mouse and keys

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            DateTime cell;
            bool onCell = CellAt(e.Location, out cell);
            Box box = BoxAt(e.Location);
            if (onCell && !(e.Button == MouseButtons.Right && box == null && cell >= SelectedInterval.Start && cell < SelectedInterval.End))
            {
                anchor = cell;
                SelectedInterval = new TimeInterval(cell, cell + Slot);
            }
            SelectedAppointments.Clear();
            if (box != null)
            {
                SelectedAppointments.Add(box.Appointment);
                if (e.Button == MouseButtons.Left && EdgeAt(box, e.Location) != 0)
                {
                    resizing = box.Appointment;
                    resizingTop = EdgeAt(box, e.Location) < 0;
                    newStart = resizing.Start;
                    newEnd = resizing.End;
                }
            }
            else
                selecting = onCell && e.Button == MouseButtons.Left;
            Invalidate();
        }

        /// <summary>-1 on a box's top edge, 1 on its bottom edge, 0 elsewhere.</summary>
        static int EdgeAt(Box box, Point p)
        {
            if (box.StartsHere && p.Y <= box.Bounds.Top + edge) return -1;
            if (box.EndsHere && p.Y >= box.Bounds.Bottom - edge) return 1;
            return 0;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            DateTime cell;
            if (resizing != null)
            {
                if (!CellAt(new Point(e.X, Math.Max(Grid.Top, Math.Min(Grid.Bottom - 1, e.Y))), out cell)) return;
                DateTime t = TimeAt(cell, e.Y);
                if (resizingTop)
                    newStart = new DateTime(Math.Min(t.Ticks, newEnd.Ticks - TimeSpan.TicksPerMinute));
                else
                    newEnd = new DateTime(Math.Max(t.Ticks, newStart.Ticks + TimeSpan.TicksPerMinute));
                Invalidate();
            }
            else if (selecting && e.Button == MouseButtons.Left)
            {
                if (!CellAt(e.Location, out cell)) return;
                SelectedInterval = cell < anchor ? new TimeInterval(cell, anchor + Slot) : new TimeInterval(anchor, cell + Slot);
                Invalidate();
            }
            else
            {
                Box box = BoxAt(e.Location);
                Cursor = box != null && EdgeAt(box, e.Location) != 0 ? Cursors.SizeNS : Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            selecting = false;
            if (resizing != null)
            {
                Appointment a = resizing;
                resizing = null;
                if (newStart != a.Start || newEnd != a.End)
                {
                    // An occurrence moves the times of its whole series.
                    Appointment target = a.RecurrencePattern ?? a;
                    DateTime end = target.End + (newEnd - a.End);
                    target.Start = target.Start + (newStart - a.Start);
                    target.End = end;
                    AppointmentResized?.Invoke(this, new AppointmentResizeEventArgs());
                }
                Invalidate();
            }
            if (e.Button == MouseButtons.Right) ShowPopupMenu(e.Location);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Button != MouseButtons.Left) return;
            Box box = BoxAt(e.Location);
            DateTime cell;
            // An occurrence is edited as its series.
            if (box != null)
                ShowEditAppointmentForm(box.Appointment.RecurrencePattern ?? box.Appointment);
            else if (CellAt(e.Location, out cell))
                NewAppointment();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            int max = Math.Max(0, scroll.Maximum - scroll.LargeChange + 1);
            scroll.Value = Math.Max(0, Math.Min(max, scroll.Value - e.Delta / 120 * 3 * rowHeight));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete) DeleteSelected();
        }

        void NewAppointment()
        {
            if (storage == null) return;
            Appointment a = storage.CreateAppointment(AppointmentType.Normal);
            a.Start = SelectedInterval.Start;
            a.End = SelectedInterval.End;
            if (storage.Resources.Items.Count > 0) a.ResourceId = storage.Resources.Items[0].Id;
            ShowEditAppointmentForm(a);
        }

        void ShowPopupMenu(Point p)
        {
            var menu = new ContextMenuStrip();
            menu.Items.Add("New Appointment", null, (s, e) => NewAppointment());
            if (SelectedAppointments.Count > 0)
                menu.Items.Add("Delete", null, (s, e) => DeleteSelected());
            PopupMenuShowing?.Invoke(this, new PopupMenuShowingEventArgs(menu));
            if (menu.Items.Count > 0) menu.Show(this, p);
        }

        /// <summary>Deletes the selected appointments. A recurring one follows
        /// OptionsBehavior.RecurrentAppointmentDeleteAction; Ask raises
        /// DeleteRecurrentAppointmentFormShowing and, if no handler handles it, deletes the occurrence.</summary>
        void DeleteSelected()
        {
            foreach (Appointment a in SelectedAppointments.ToArray())
            {
                if (a.RecurrencePattern == null) { a.Delete(); continue; }
                RecurrentAppointmentAction action = OptionsBehavior.RecurrentAppointmentDeleteAction;
                if (action == RecurrentAppointmentAction.Ask)
                {
                    var args = new DeleteRecurrentAppointmentFormEventArgs();
                    DeleteRecurrentAppointmentFormShowing?.Invoke(this, args);
                    if (args.Handled) continue;
                    action = RecurrentAppointmentAction.Occurrence;
                }
                if (action == RecurrentAppointmentAction.Occurrence) a.Delete();
                else if (action == RecurrentAppointmentAction.Series) a.RecurrencePattern.Delete();
            }
            SelectedAppointments.Clear();
            Invalidate();
        }

        #endregion
    }
}
