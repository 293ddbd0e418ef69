// Stand-in for DevExpress XtraScheduler storage (SchedulerStorage, AppointmentStorage, Appointment,
// RecurrenceInfo, AppointmentLabel, Resource): keeps appointments, expands daily/weekly recurrences
// (minus deleted occurrences) into time-range queries, and saves and reads them in this stand-in's
// own plain XML format (not the vendor's).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Xml;

namespace DevExpress.XtraScheduler
{
    /// <summary>
    /// Every setter of an appointment that sits in a storage raises SchedulerStorage.Changed. So do
    /// Add, Remove, Clear, ReadXml, and a label EndUpdate that leaves no BeginUpdate open.
    /// GetAppointments walks the stored items and hands each pattern the queried range. The
    /// pattern's Occurrences numbers the airing days through RecurrenceInfo.Days and skips the
    /// numbers kept in its DeletedIndexes. Deleting an occurrence only adds its number there.
    /// DevExpress also has ChangedOccurrence, which this stub lacks, so an airing can be removed
    /// but not edited on its own.
    /// </summary>
    public enum AppointmentType { Normal, Pattern, Occurrence, DeletedOccurrence }
    /// <summary>
    /// DevExpress also offers Minutely, Hourly, Monthly and Yearly series; this stub repeats only
    /// daily or weekly.
    /// </summary>
    public enum RecurrenceType { Daily, Weekly }
    /// <summary>
    /// DevExpress also has OccurrenceCount, which ends a series after a number of airings; here a
    /// series ends only by date or never.
    /// </summary>
    public enum RecurrenceRange { NoEndDate, EndByDate }

    /// <summary>
    /// DevExpress also defines combined values such as EveryDay, WorkDays and WeekendDays; here
    /// only single days exist, so they must be joined with |.
    /// </summary>
    [Flags]
    public enum WeekDays { Sunday = 1, Monday = 2, Tuesday = 4, Wednesday = 8, Thursday = 16, Friday = 32, Saturday = 64 }

    /// <summary>A colour with a name; an appointment's LabelId is its index in the storage's Labels.</summary>
    public class AppointmentLabel
    {
        public AppointmentLabel(Color color, string displayName) { Color = color; DisplayName = displayName ?? ""; }
        internal Color Color { get; private set; }
        internal string DisplayName { get; private set; }
    }

    public class AppointmentLabelCollection : List<AppointmentLabel>
    {
        int lockCount;
        internal event EventHandler Changed;

        public void BeginUpdate() { lockCount++; }

        public void EndUpdate()
        {
            if (lockCount > 0) lockCount--;
            if (lockCount == 0) Changed?.Invoke(this, EventArgs.Empty);
        }

        internal Color ColorOf(int labelId)
        {
            return labelId >= 0 && labelId < Count ? this[labelId].Color : Color.WhiteSmoke;
        }
    }

    public class Resource
    {
        internal Resource(int id) { Id = id; }
        internal int Id { get; private set; }
        public string Caption { get; set; }
    }

    public class ResourceStorage
    {
        internal readonly List<Resource> Items = new List<Resource>();
        public void Add(Resource resource) { Items.Add(resource); }
    }

    /// <summary>How a pattern repeats. Occurrence times of day come from the pattern's Start and End.</summary>
    public class RecurrenceInfo
    {
        public RecurrenceType Type { get; set; }
        public int Periodicity { get; set; } = 1;
        public WeekDays WeekDays { get; set; }
        public DateTime Start { get; set; }
        public DateTime End { get; set; }
        public RecurrenceRange Range { get; set; }

        internal RecurrenceInfo Clone() { return (RecurrenceInfo)MemberwiseClone(); }

        /// <summary>The days (midnight) in [from, to] on which the series airs, each with its index
        /// counted from the first airing on or after Start.</summary>
        internal IEnumerable<KeyValuePair<int, DateTime>> Days(DateTime from, DateTime to)
        {
            DateTime first = Start.Date;
            int p = Math.Max(1, Periodicity);
            int mask = (int)WeekDays & 127, perWeek = Bits(mask);
            if (Type == RecurrenceType.Weekly && perWeek == 0) yield break;
            int skipped = Bits(mask & ((1 << (int)first.DayOfWeek) - 1));
            DateTime last = to.Date;
            for (DateTime d = from.Date > first ? from.Date : first; d <= last; d = d < last ? d.AddDays(1) : DateTime.MaxValue)
            {
                if (Range == RecurrenceRange.EndByDate && d > End.Date) yield break;
                int days = (d - first).Days;
                if (Type == RecurrenceType.Daily)
                {
                    if (days % p == 0) yield return new KeyValuePair<int, DateTime>(days / p, d);
                    continue;
                }
                int week = Week(d) - Week(first), dow = (int)d.DayOfWeek;
                if ((mask & (1 << dow)) == 0 || week % p != 0) continue;
                int index = week / p * perWeek + Bits(mask & ((1 << dow) - 1)) - skipped;
                yield return new KeyValuePair<int, DateTime>(index, d);
            }
        }

        // Weeks run Sunday to Saturday; 0001-01-01 is a Monday.
        static int Week(DateTime d) { return ((d - DateTime.MinValue).Days + 1) / 7; }

        static int Bits(int m) { int n = 0; for (; m != 0; m &= m - 1) n++; return n; }
    }

    /// <summary>A show: normal (one airing), a recurrence pattern, or one generated occurrence of a
    /// pattern (a snapshot whose RecurrencePattern is the pattern).</summary>
    public class Appointment
    {
        internal AppointmentStorage storage;
        internal AppointmentType Type;
        internal readonly SortedSet<int> DeletedIndexes = new SortedSet<int>();
        string subject = "", description = "";
        DateTime start, end;
        int labelId, statusId, resourceId;
        bool allDay, hasReminder;
        RecurrenceInfo recurrence;
        Appointment pattern;
        int index = -1;

        internal Appointment(AppointmentType type)
        {
            Type = type;
            if (type == AppointmentType.Pattern) recurrence = new RecurrenceInfo();
        }

        public string Subject { get { return subject; } set { subject = value; Changed(); } }
        public string Description { get { return description; } set { description = value; Changed(); } }

        /// <summary>Moving the start keeps the duration.</summary>
        public DateTime Start
        {
            get { return start; }
            set { end = value + (end - start); start = value; Changed(); }
        }

        public DateTime End { get { return end; } set { end = value; Changed(); } }
        public int LabelId { get { return labelId; } set { labelId = value; Changed(); } }
        public int StatusId { get { return statusId; } set { statusId = value; Changed(); } }
        /// <summary>
        /// In DevExpress ResourceId is an object; this stub stores an int, which is 0 unless set.
        /// </summary>
        public int ResourceId { get { return resourceId; } set { resourceId = value; Changed(); } }
        internal bool AllDay { get { return allDay; } set { allDay = value; Changed(); } }
        internal bool HasReminder { get { return hasReminder; } set { hasReminder = value; Changed(); } }

        /// <summary>Null for a one-off show; an occurrence gives its pattern's.</summary>
        public RecurrenceInfo RecurrenceInfo { get { return pattern != null ? pattern.recurrence : recurrence; } }
        public Appointment RecurrencePattern { get { return pattern; } }
        public int RecurrenceIndex { get { return index; } }

        /// <summary>Removes one airing of this pattern (only deleted occurrences are supported).</summary>
        public Appointment CreateException(AppointmentType type, int recurrenceIndex)
        {
            // DevExpress also accepts ChangedOccurrence here and gives back an exception that can
            // be edited; this stub throws for every type but DeletedOccurrence.
            if (Type != AppointmentType.Pattern || type != AppointmentType.DeletedOccurrence)
                throw new InvalidOperationException("Only a pattern can get a deleted-occurrence exception.");
            DeletedIndexes.Add(recurrenceIndex);
            Changed();
            return new Appointment(AppointmentType.DeletedOccurrence) { pattern = this, index = recurrenceIndex };
        }

        /// <summary>An occurrence deletes only itself; anything else leaves the storage (a pattern
        /// with all its airings).</summary>
        public void Delete()
        {
            if (Type == AppointmentType.Occurrence)
                pattern.CreateException(AppointmentType.DeletedOccurrence, index);
            else if (storage != null)
                storage.Remove(this);
        }

        void Changed() { if (storage != null) storage.owner.RaiseChanged(); }

        internal Appointment Clone()
        {
            var a = new Appointment(Type);
            a.Assign(this);
            return a;
        }

        /// <summary>Copies every stored value of src (not the storage it sits in).</summary>
        internal void Assign(Appointment src)
        {
            Type = src.Type;
            subject = src.subject; description = src.description;
            start = src.start; end = src.end;
            labelId = src.labelId; statusId = src.statusId; resourceId = src.resourceId;
            allDay = src.allDay; hasReminder = src.hasReminder;
            recurrence = src.recurrence == null ? null : src.recurrence.Clone();
            pattern = src.pattern; index = src.index;
            DeletedIndexes.Clear();
            DeletedIndexes.UnionWith(src.DeletedIndexes);
            Changed();
        }

        internal void SetRecurrence(RecurrenceInfo info)
        {
            Type = info == null ? AppointmentType.Normal : AppointmentType.Pattern;
            recurrence = info;
            DeletedIndexes.Clear();
        }

        /// <summary>The occurrences of this pattern that intersect [from, to), deleted ones left out.</summary>
        internal IEnumerable<Appointment> Occurrences(DateTime from, DateTime to)
        {
            TimeSpan length = end - start;
            int back = Math.Max(0, length.Days) + 1;
            DateTime lo = from.Date > DateTime.MinValue.AddDays(back) ? from.Date.AddDays(-back) : DateTime.MinValue;
            foreach (var day in recurrence.Days(lo, to))
            {
                if (DeletedIndexes.Contains(day.Key)) continue;
                var o = Clone();
                o.Type = AppointmentType.Occurrence;
                o.recurrence = null;
                o.DeletedIndexes.Clear();
                o.pattern = this;
                o.index = day.Key;
                o.start = day.Value + start.TimeOfDay;
                o.end = o.start + length;
                if (Intersects(o.start, o.end, from, to)) yield return o;
            }
        }

        internal static bool Intersects(DateTime s, DateTime e, DateTime from, DateTime to)
        {
            return s < to && (e > from || s >= from);
        }

        /// <summary>Same show on the same airing (occurrences are regenerated by every query).</summary>
        internal bool SameAs(Appointment other)
        {
            return other == this || other != null && pattern != null && other.pattern == pattern && other.index == index;
        }
    }

    public class AppointmentBaseCollection : List<Appointment>
    {
        public AppointmentBaseCollection() { }
        public AppointmentBaseCollection(IEnumerable<Appointment> items) : base(items) { }
    }

    /// <summary>The stored appointments (normal ones and patterns), with saving and reading.</summary>
    public class AppointmentCollection : AppointmentBaseCollection
    {
        readonly AppointmentStorage storage;
        internal AppointmentCollection(AppointmentStorage storage) { this.storage = storage; }

        public void WriteXml(string fileName)
        {
            var settings = new XmlWriterSettings { Indent = true };
            using (XmlWriter w = XmlWriter.Create(fileName, settings))
            {
                w.WriteStartElement("Appointments");
                foreach (Appointment a in this)
                {
                    w.WriteStartElement("Appointment");
                    w.WriteAttributeString("Type", a.Type.ToString());
                    w.WriteAttributeString("Subject", a.Subject ?? "");
                    w.WriteAttributeString("Description", a.Description ?? "");
                    w.WriteAttributeString("Start", Date(a.Start));
                    w.WriteAttributeString("End", Date(a.End));
                    w.WriteAttributeString("AllDay", XmlConvert.ToString(a.AllDay));
                    w.WriteAttributeString("HasReminder", XmlConvert.ToString(a.HasReminder));
                    w.WriteAttributeString("LabelId", XmlConvert.ToString(a.LabelId));
                    w.WriteAttributeString("StatusId", XmlConvert.ToString(a.StatusId));
                    w.WriteAttributeString("ResourceId", XmlConvert.ToString(a.ResourceId));
                    RecurrenceInfo r = a.RecurrenceInfo;
                    if (r != null)
                    {
                        w.WriteStartElement("Recurrence");
                        w.WriteAttributeString("Type", r.Type.ToString());
                        w.WriteAttributeString("Periodicity", XmlConvert.ToString(r.Periodicity));
                        w.WriteAttributeString("WeekDays", XmlConvert.ToString((int)r.WeekDays));
                        w.WriteAttributeString("Start", Date(r.Start));
                        w.WriteAttributeString("End", Date(r.End));
                        w.WriteAttributeString("Range", r.Range.ToString());
                        w.WriteEndElement();
                    }
                    foreach (int i in a.DeletedIndexes)
                    {
                        w.WriteStartElement("DeletedOccurrence");
                        w.WriteAttributeString("Index", XmlConvert.ToString(i));
                        w.WriteEndElement();
                    }
                    w.WriteEndElement();
                }
                w.WriteEndElement();
            }
        }

        /// <summary>Replaces the appointments with the file's. A missing or unreadable file throws
        /// and leaves the appointments as they were.</summary>
        public void ReadXml(string fileName)
        {
            var doc = new XmlDocument();
            doc.Load(fileName);
            if (doc.DocumentElement.Name != "Appointments")
                throw new InvalidDataException("Not an appointments file: " + fileName);
            var read = new List<Appointment>();
            foreach (XmlNode node in doc.DocumentElement.ChildNodes)
            {
                var e = node as XmlElement;
                if (e == null) continue;
                if (e.Name != "Appointment") throw new InvalidDataException("Unexpected element " + e.Name);
                var type = (AppointmentType)Enum.Parse(typeof(AppointmentType), Attr(e, "Type"));
                if (type != AppointmentType.Normal && type != AppointmentType.Pattern)
                    throw new InvalidDataException("Unexpected appointment type " + type);
                var a = new Appointment(AppointmentType.Normal)
                {
                    Subject = Attr(e, "Subject"),
                    Description = Attr(e, "Description"),
                    Start = ToDate(Attr(e, "Start")),
                    End = ToDate(Attr(e, "End")),
                    AllDay = XmlConvert.ToBoolean(Attr(e, "AllDay")),
                    HasReminder = XmlConvert.ToBoolean(Attr(e, "HasReminder")),
                    LabelId = XmlConvert.ToInt32(Attr(e, "LabelId")),
                    StatusId = XmlConvert.ToInt32(Attr(e, "StatusId")),
                    ResourceId = XmlConvert.ToInt32(Attr(e, "ResourceId")),
                };
                var r = e["Recurrence"];
                if ((r != null) != (type == AppointmentType.Pattern))
                    throw new InvalidDataException("Recurrence does not match the type of " + a.Subject);
                if (r != null)
                    a.SetRecurrence(new RecurrenceInfo
                    {
                        Type = (RecurrenceType)Enum.Parse(typeof(RecurrenceType), Attr(r, "Type")),
                        Periodicity = XmlConvert.ToInt32(Attr(r, "Periodicity")),
                        WeekDays = (WeekDays)XmlConvert.ToInt32(Attr(r, "WeekDays")),
                        Start = ToDate(Attr(r, "Start")),
                        End = ToDate(Attr(r, "End")),
                        Range = (RecurrenceRange)Enum.Parse(typeof(RecurrenceRange), Attr(r, "Range")),
                    });
                foreach (XmlElement d in e.GetElementsByTagName("DeletedOccurrence"))
                    a.DeletedIndexes.Add(XmlConvert.ToInt32(Attr(d, "Index")));
                read.Add(a);
            }
            Clear();
            foreach (Appointment a in read)
            {
                a.storage = storage;
                Add(a);
            }
            storage.owner.RaiseChanged();
        }

        static string Attr(XmlElement e, string name)
        {
            XmlAttribute a = e.Attributes[name];
            if (a == null) throw new InvalidDataException(e.Name + " lacks " + name);
            return a.Value;
        }

        static string Date(DateTime d) { return XmlConvert.ToString(d, XmlDateTimeSerializationMode.RoundtripKind); }
        static DateTime ToDate(string s) { return XmlConvert.ToDateTime(s, XmlDateTimeSerializationMode.RoundtripKind); }
    }

    public class AppointmentStorage
    {
        internal readonly SchedulerStorage owner;

        internal AppointmentStorage(SchedulerStorage owner)
        {
            this.owner = owner;
            Items = new AppointmentCollection(this);
            Labels = new AppointmentLabelCollection();
            Labels.Changed += (s, e) => owner.RaiseChanged();
        }

        public AppointmentCollection Items { get; private set; }
        public AppointmentLabelCollection Labels { get; private set; }
        public int Count { get { return Items.Count; } }

        public void Clear()
        {
            Items.Clear();
            owner.RaiseChanged();
        }

        internal void Add(Appointment a)
        {
            a.storage = this;
            Items.Add(a);
            owner.RaiseChanged();
        }

        internal void Remove(Appointment a)
        {
            if (Items.Remove(a)) owner.RaiseChanged();
        }
    }

    public class SchedulerStorage : Component, ISupportInitialize
    {
        public SchedulerStorage()
        {
            Appointments = new AppointmentStorage(this);
            Resources = new ResourceStorage();
        }

        public SchedulerStorage(IContainer container) : this() { if (container != null) container.Add(this); }

        public AppointmentStorage Appointments { get; private set; }
        public ResourceStorage Resources { get; private set; }

        /// <summary>Raised after any change of the appointments or labels.</summary>
        internal event EventHandler Changed;
        internal void RaiseChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        /// <summary>A new appointment, not yet stored (an edit form's ApplyChanges stores it).</summary>
        public Appointment CreateAppointment(AppointmentType type) { return new Appointment(type); }

        /// <summary>
        /// DevExpress takes the resource id as an object; this stub takes only an int.
        /// </summary>
        public Resource CreateResource(int id) { return new Resource(id); }

        /// <summary>The one-off shows and the occurrences of the patterns that intersect
        /// [start, end), in order of start.</summary>
        public AppointmentBaseCollection GetAppointments(DateTime start, DateTime end)
        {
            var found = new List<Appointment>();
            foreach (Appointment a in Appointments.Items)
            {
                if (a.Type == AppointmentType.Pattern)
                    found.AddRange(a.Occurrences(start, end));
                else if (Appointment.Intersects(a.Start, a.End, start, end))
                    found.Add(a);
            }
            return new AppointmentBaseCollection(found.OrderBy(a => a.Start));
        }

        public void BeginInit() { }
        public void EndInit() { }
    }
}
