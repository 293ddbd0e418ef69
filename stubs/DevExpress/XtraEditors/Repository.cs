// Stand-in for DevExpress.XtraEditors.Repository (the editors' Properties objects: RepositoryItem
// and its subclasses) and DevExpress.XtraEditors.Controls (EditorButton, ImageComboBoxItem,
// RadioGroupItem, their collections and enums): plain classes that store the settings and tell
// the editor showing them when they change.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Setting changes reach the showing editor along one path: collections, mask, appearance and
    /// radio items raise their own Changed event, and the owning RepositoryItem subscribes in its
    /// constructor and turns each one into PropertiesChanged. Between BeginInit and EndInit,
    /// initCount is above zero, so those notifications are dropped; the final EndInit then raises
    /// one PropertiesChanged covering the whole batch. Some setters (AutoHeight, AllowFocused, the
    /// plain auto-properties) raise nothing. CreateEditor builds a control that takes the settings
    /// object, and CreateByEditorName picks the settings class from an editor name, falling back to
    /// text-edit settings for any name not listed.
    /// </summary>
    public enum HighlightStyle { Default, Skinned }

    /// <summary>What every editor control offers to hosts (bar items, grid cells).</summary>
    internal interface IDxEdit
    {
        object EditValue { get; set; }
        event EventHandler EditValueChanged;
    }
}

namespace DevExpress.XtraEditors.Controls
{
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D }
    /// <summary>
    /// Only three values here, while the library's ButtonPredefines has many more (DropDown, Close,
    /// Search and others), so the numeric values of these members differ from the library's.
    /// </summary>
    public enum ButtonPredefines { Glyph, Combo, Ellipsis }
    public enum PictureSizeMode { Clip, Stretch, Zoom, Squeeze }
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }
    public enum ProgressKind { Horizontal, Vertical }

    /// <summary>Ordered item list that reports each change to its owner.</summary>
    public class EditorItemCollection<T> : IEnumerable<T>, IEnumerable
    {
        internal readonly List<T> list = new List<T>();
        internal event EventHandler Changed;

        internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public int Count { get { return list.Count; } }
        public T this[int index] { get { return list[index]; } }
        public void Add(T item) { list.Add(item); OnChanged(); }
        public void AddRange(T[] items) { list.AddRange(items); OnChanged(); }
        public void Clear() { list.Clear(); OnChanged(); }
        public IEnumerator<T> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class EditorButton
    {
        public EditorButton() : this(ButtonPredefines.Ellipsis) { }
        public EditorButton(ButtonPredefines kind) { Kind = kind; }
        public ButtonPredefines Kind { get; set; }
    }

    public class EditorButtonCollection : EditorItemCollection<EditorButton> { }

    public class ImageComboBoxItem
    {
        public ImageComboBoxItem(string description, object value, int imageIndex)
        {
            Description = description; Value = value; ImageIndex = imageIndex;
        }
        public string Description { get; set; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Description ?? ""; }
    }

    public class ImageComboBoxItemCollection : EditorItemCollection<ImageComboBoxItem>
    {
        /// <summary>The item whose Value equals the given value (numbers and enums compare by number).</summary>
        internal ImageComboBoxItem FindByValue(object value)
        {
            foreach (ImageComboBoxItem i in list)
                if (SameValue(i.Value, value)) return i;
            return null;
        }

        internal static bool SameValue(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null) return false;
            if (IsNumber(a) && IsNumber(b))
                return Convert.ToInt64(a, CultureInfo.InvariantCulture) == Convert.ToInt64(b, CultureInfo.InvariantCulture);
            return a.ToString() == b.ToString();
        }

        static bool IsNumber(object o)
        {
            return o is Enum || o is int || o is short || o is long || o is byte || o is sbyte
                || o is ushort || o is uint || o is ulong;
        }
    }

    public class RadioGroupItem
    {
        string description;
        internal event EventHandler Changed;

        public RadioGroupItem(object value, string description) { Value = value; this.description = description; }
        public object Value { get; set; }
        public string Description
        {
            get { return description; }
            set { description = value; Changed?.Invoke(this, EventArgs.Empty); }
        }
        public override string ToString() { return description ?? ""; }
    }

    public class RadioGroupItemCollection : EditorItemCollection<RadioGroupItem>
    {
        internal RadioGroupItemCollection() { }
    }

    /// <summary>Items of a combo box: any objects (strings, device infos...).</summary>
    public class ComboBoxItemCollection : IEnumerable
    {
        internal readonly List<object> list = new List<object>();
        internal event EventHandler Changed;

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public int Count { get { return list.Count; } }
        public int Add(object item) { list.Add(item); OnChanged(); return list.Count - 1; }
        public void AddRange(ICollection items) { foreach (object o in items) list.Add(o); OnChanged(); }
        public void Clear() { list.Clear(); OnChanged(); }
        public bool Contains(object item) { return list.Contains(item); }
        public int IndexOf(object item) { return list.IndexOf(item); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }
}

namespace DevExpress.XtraEditors.Mask
{
    public class MaskProperties
    {
        internal event EventHandler Changed;
        string editMask = "";
        public string EditMask { get { return editMask; } set { editMask = value ?? ""; Changed?.Invoke(this, EventArgs.Empty); } }
        public CultureInfo Culture { get; set; }
        public bool UseMaskAsDisplayFormat { get; set; }
    }
}

namespace DevExpress.XtraEditors.Repository
{
    using DevExpress.XtraEditors.Mask;

    /// <summary>Settings of an editor. Every change is reported (after EndInit when inside Begin/EndInit).</summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        int initCount;
        bool readOnly, autoHeight = true, allowFocused = true;
        BorderStyles borderStyle;
        readonly AppearanceObject appearance = new AppearanceObject();

        /// <summary>Raised when a setting changes; the editor showing these settings applies them.</summary>
        internal event EventHandler PropertiesChanged;

        public RepositoryItem() { appearance.Changed += (s, e) => OnPropertiesChanged(); }

        public string Name { get; set; }
        public AppearanceObject Appearance { get { return appearance; } }
        public bool ReadOnly { get { return readOnly; } set { readOnly = value; OnPropertiesChanged(); } }
        public bool AutoHeight { get { return autoHeight; } set { autoHeight = value; } }
        public bool AllowFocused { get { return allowFocused; } set { allowFocused = value; } }
        public BorderStyles BorderStyle { get { return borderStyle; } set { borderStyle = value; OnPropertiesChanged(); } }

        public virtual void BeginInit() { initCount++; }

        public virtual void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) OnPropertiesChanged();
        }

        internal bool IsLoading { get { return initCount > 0; } }

        protected internal void OnPropertiesChanged()
        {
            if (initCount == 0) PropertiesChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A new editor control bound to these settings (for bar items and grid cells).</summary>
        internal virtual Control CreateEditor() { return null; }

        /// <summary>Settings for an editor named like "ImageComboBoxEdit" (RepositoryItems.Add(name)).</summary>
        internal static RepositoryItem CreateByEditorName(string name)
        {
            switch (name)
            {
                case "ImageComboBoxEdit": return new RepositoryItemImageComboBox();
                case "CheckEdit": return new RepositoryItemCheckEdit();
                case "PictureEdit": return new RepositoryItemPictureEdit();
                case "TrackBarControl": return new RepositoryItemTrackBar();
                case "ComboBoxEdit": return new RepositoryItemComboBox();
                case "SpinEdit": return new RepositoryItemSpinEdit();
                case "MemoEdit": return new RepositoryItemMemoEdit();
                case "TimeEdit": return new RepositoryItemTimeEdit();
                case "DateEdit": return new RepositoryItemDateEdit();
                default: return new RepositoryItemTextEdit();
            }
        }
    }

    public class RepositoryItemTextEdit : RepositoryItem
    {
        internal override Control CreateEditor() { return new TextEdit(this); }
        readonly MaskProperties mask = new MaskProperties();
        readonly FormatInfo displayFormat = new FormatInfo();
        readonly FormatInfo editFormat = new FormatInfo();
        string nullText, nullValuePrompt;

        public RepositoryItemTextEdit() { mask.Changed += (s, e) => OnPropertiesChanged(); }

        public MaskProperties Mask { get { return mask; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public FormatInfo EditFormat { get { return editFormat; } }
        public string NullText { get { return nullText; } set { nullText = value; OnPropertiesChanged(); } }
        public string NullValuePrompt { get { return nullValuePrompt; } set { nullValuePrompt = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        readonly EditorButtonCollection buttons = new EditorButtonCollection();
        TextEditStyles textEditStyle;

        public EditorButtonCollection Buttons { get { return buttons; } }
        public TextEditStyles TextEditStyle { get { return textEditStyle; } set { textEditStyle = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        ScrollBars scrollBars = ScrollBars.Vertical;
        bool wordWrap = true;
        public ScrollBars ScrollBars { get { return scrollBars; } set { scrollBars = value; OnPropertiesChanged(); } }
        public bool WordWrap { get { return wordWrap; } set { wordWrap = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemComboBox : RepositoryItemButtonEdit
    {
        readonly ComboBoxItemCollection items = new ComboBoxItemCollection();
        bool sorted;

        public RepositoryItemComboBox() { items.Changed += (s, e) => OnPropertiesChanged(); }

        internal override Control CreateEditor() { return new ComboBoxEdit(this); }
        public ComboBoxItemCollection Items { get { return items; } }
        public bool Sorted { get { return sorted; } set { sorted = value; OnPropertiesChanged(); } }
        public HighlightStyle HighlightedItemStyle { get; set; }
        public bool ImmediatePopup { get; set; }
    }

    public class RepositoryItemImageComboBox : RepositoryItemButtonEdit
    {
        readonly ImageComboBoxItemCollection items = new ImageComboBoxItemCollection();
        readonly AppearanceObject appearanceDropDown = new AppearanceObject();
        ImageCollection smallImages;

        public RepositoryItemImageComboBox() { items.Changed += (s, e) => OnPropertiesChanged(); }

        internal override Control CreateEditor() { return new ImageComboBoxEdit(this); }
        public ImageComboBoxItemCollection Items { get { return items; } }
        public AppearanceObject AppearanceDropDown { get { return appearanceDropDown; } }
        public ImageCollection SmallImages { get { return smallImages; } set { smallImages = value; OnPropertiesChanged(); } }
        public HorzAlignment GlyphAlignment { get; set; }
        public Size PopupFormMinSize { get; set; }
        public bool PopupSizeable { get; set; }
    }

    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        decimal minValue, maxValue;
        bool isFloatValue = true;

        internal override Control CreateEditor() { return new SpinEdit(this); }
        /// <summary>Both 0 means no limit, as in DevExpress.</summary>
        public decimal MinValue { get { return minValue; } set { minValue = value; OnPropertiesChanged(); } }
        public decimal MaxValue { get { return maxValue; } set { maxValue = value; OnPropertiesChanged(); } }
        public bool IsFloatValue { get { return isFloatValue; } set { isFloatValue = value; OnPropertiesChanged(); } }
        public int EditValueChangedDelay { get; set; }
    }

    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        internal override Control CreateEditor() { return new TimeEdit(this); }
    }

    public class RepositoryItemDateEdit : RepositoryItemButtonEdit
    {
        readonly RepositoryItemTimeEdit calendarTimeProperties = new RepositoryItemTimeEdit();
        internal override Control CreateEditor() { return new DateEdit(this); }
        public RepositoryItemTimeEdit CalendarTimeProperties { get { return calendarTimeProperties; } }
    }

    public class RepositoryItemColorEdit : RepositoryItemButtonEdit
    {
        public bool ShowSystemColors { get; set; }
        public bool ShowWebColors { get; set; }
    }

    public class RepositoryItemCheckEdit : RepositoryItem
    {
        string caption = "";
        internal override Control CreateEditor() { return new CheckEdit(this); }
        public string Caption { get { return caption; } set { caption = value ?? ""; OnPropertiesChanged(); } }
    }

    public class RepositoryItemPictureEdit : RepositoryItem
    {
        PictureSizeMode sizeMode;
        internal override Control CreateEditor() { return new PictureEdit(this); }
        public PictureSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemTrackBar : RepositoryItem
    {
        int minimum, maximum = 10, tickFrequency = 1;
        Orientation orientation = Orientation.Horizontal;
        TickStyle tickStyle = TickStyle.BottomRight;
        readonly AppearanceObject labelAppearance = new AppearanceObject();

        internal override Control CreateEditor() { return new TrackBarControl(this); }
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public int TickFrequency { get { return tickFrequency; } set { tickFrequency = value; OnPropertiesChanged(); } }
        public Orientation Orientation { get { return orientation; } set { orientation = value; OnPropertiesChanged(); } }
        public TickStyle TickStyle { get { return tickStyle; } set { tickStyle = value; OnPropertiesChanged(); } }
        public bool ShowValueToolTip { get; set; }
        public AppearanceObject LabelAppearance { get { return labelAppearance; } }
    }

    public class RepositoryItemProgressBar : RepositoryItem
    {
        int minimum, maximum = 100;
        ProgressKind progressKind;
        public int Minimum { get { return minimum; } set { minimum = value; OnPropertiesChanged(); } }
        public int Maximum { get { return maximum; } set { maximum = value; OnPropertiesChanged(); } }
        public ProgressKind ProgressKind { get { return progressKind; } set { progressKind = value; OnPropertiesChanged(); } }
        public bool ShowTitle { get; set; }
    }

    public class RepositoryItemMarqueeProgressBar : RepositoryItem
    {
        int speed = 100;
        public int MarqueeAnimationSpeed { get { return speed; } set { speed = value; OnPropertiesChanged(); } }
    }

    public class RepositoryItemRadioGroup : RepositoryItem
    {
        readonly RadioGroupItemCollection items = new RadioGroupItemCollection();
        int columns;

        public RepositoryItemRadioGroup()
        {
            items.Changed += (s, e) =>
            {
                foreach (RadioGroupItem i in items) { i.Changed -= ItemChanged; i.Changed += ItemChanged; }
                OnPropertiesChanged();
            };
        }

        void ItemChanged(object sender, EventArgs e) { OnPropertiesChanged(); }

        public RadioGroupItemCollection Items { get { return items; } }
        /// <summary>Buttons per row; 0 puts them all in one row.</summary>
        public int Columns { get { return columns; } set { columns = value; OnPropertiesChanged(); } }
    }
}
