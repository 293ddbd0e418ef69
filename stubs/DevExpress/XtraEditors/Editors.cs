// Stand-in for the DevExpress editors (DevExpress.XtraEditors: TextEdit, MemoEdit, CheckEdit,
// ComboBoxEdit, ImageComboBoxEdit, SpinEdit, TimeEdit, DateEdit, ColorEdit, PictureEdit,
// TrackBarControl, ProgressBarControl, MarqueeProgressBarControl, RadioGroup), each built on the
// matching System.Windows.Forms control. EditValue and the change events work for user and code
// changes; the Properties objects (Repository.cs) drive the real control; looks are stored.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.Utils
{
    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public string ToolTip { get; set; }
    }
}

namespace DevExpress.XtraEditors
{
    internal static class EditorHelper
    {
        /// <summary>Puts the stored font and colours on the control (Empty/unset means inherited).</summary>
        internal static void ApplyAppearance(Control c, AppearanceObject a)
        {
            if (a.HasFont) c.Font = a.Font;
            if (!a.ForeColor.IsEmpty) c.ForeColor = a.ForeColor;
            if (!a.BackColor.IsEmpty)
                try { c.BackColor = a.BackColor; } catch (ArgumentException) { }
        }

        internal static BorderStyle ToBorderStyle(BorderStyles b, BorderStyle byDefault)
        {
            switch (b)
            {
                case BorderStyles.NoBorder: return BorderStyle.None;
                // The four flat styles all become the same single-line border, so HotFlat's change
                // of look when the mouse is over the editor is not drawn here, unlike DevExpress.
                case BorderStyles.Simple: case BorderStyles.Flat: case BorderStyles.HotFlat: case BorderStyles.UltraFlat: return BorderStyle.FixedSingle;
                case BorderStyles.Style3D: return BorderStyle.Fixed3D;
                default: return byDefault;
            }
        }

        internal static HorizontalAlignment ToHorizontal(HorzAlignment h)
        {
            return h == HorzAlignment.Center ? HorizontalAlignment.Center : h == HorzAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
        }
    }

    public class TextEdit : TextBox, IDxEdit
    {
        readonly RepositoryItemTextEdit properties;
        string toolTip;

        public TextEdit() : this(new RepositoryItemTextEdit()) { }

        internal TextEdit(RepositoryItemTextEdit properties)
        {
            this.properties = properties;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemTextEdit Properties { get { return properties; } }

        protected virtual void ApplyProperties()
        {
            ReadOnly = properties.ReadOnly;
            BorderStyle = EditorHelper.ToBorderStyle(properties.BorderStyle, BorderStyle.Fixed3D);
            EditorHelper.ApplyAppearance(this, properties.Appearance);
            TextAlign = EditorHelper.ToHorizontal(properties.Appearance.TextOptions.HAlignment);
        }

        public object EditValue
        {
            // EditValue here is always the Text string, so a number or other object that is set
            // comes back as its string form, and null comes back as an empty string; DevExpress's
            // TextEdit instead keeps and returns the object that was set, including null.
            get { return Text; }
            set { Text = value == null ? "" : value.ToString(); }
        }

        public event EventHandler EditValueChanged;

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; TipHelper.Set(this, value); }
        }
    }

    public class MemoEdit : TextEdit
    {
        public MemoEdit() : base(new RepositoryItemMemoEdit()) { Multiline = true; }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            var p = base.Properties as RepositoryItemMemoEdit;
            if (p == null) return;
            Multiline = true;
            ScrollBars = p.ScrollBars;
            WordWrap = p.WordWrap;
        }

        /// <summary>
        /// Only stored; nothing in this stub reads it, so it changes no drawing, unlike DevExpress,
        /// where it selects the memo's rendering mode.
        /// </summary>
        public bool UseOptimizedRendering { get; set; }
    }

    public class CheckEdit : CheckBox, IDxEdit
    {
        readonly RepositoryItemCheckEdit properties;
        SuperToolTip superTip;

        public CheckEdit() : this(new RepositoryItemCheckEdit()) { }

        internal CheckEdit(RepositoryItemCheckEdit properties)
        {
            this.properties = properties;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemCheckEdit Properties { get { return properties; } }

        void ApplyProperties()
        {
            if (base.Text != properties.Caption) base.Text = properties.Caption;
            EditorHelper.ApplyAppearance(this, properties.Appearance);
            AutoCheck = !properties.ReadOnly;
        }

        /// <summary>The caption; the same text as Properties.Caption.</summary>
        public override string Text
        {
            get { return base.Text; }
            set { base.Text = value; if (properties != null && properties.Caption != (value ?? "")) properties.Caption = value; }
        }

        public object EditValue
        {
            get { return Checked; }
            set { Checked = value != null && value != DBNull.Value && Convert.ToBoolean(value); }
        }

        public event EventHandler EditValueChanged;

        protected override void OnCheckedChanged(EventArgs e)
        {
            base.OnCheckedChanged(e);
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; TipHelper.Set(this, value); }
        }
    }

    public class ComboBoxEdit : ComboBox, IDxEdit
    {
        readonly RepositoryItemComboBox properties;
        object lastValue;
        bool mirroring;

        public ComboBoxEdit() : this(new RepositoryItemComboBox()) { }

        internal ComboBoxEdit(RepositoryItemComboBox properties)
        {
            this.properties = properties;
            // DropDown style keeps any EditValue on show, as DevExpress does; typing is blocked
            // when the text editor is disabled.
            DropDownStyle = ComboBoxStyle.DropDown;
            properties.Items.Changed += (s, e) => MirrorItems();
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            MirrorItems();
            ApplyProperties();
        }

        public RepositoryItemComboBox Properties { get { return properties; } }

        bool TextLocked { get { return properties.TextEditStyle != TextEditStyles.Standard || properties.ReadOnly; } }

        void ApplyProperties()
        {
            if (Sorted != properties.Sorted) Sorted = properties.Sorted;
            EditorHelper.ApplyAppearance(this, properties.Appearance);
        }

        void MirrorItems()
        {
            string text = Text;
            mirroring = true;
            try
            {
                BeginUpdate();
                base.Items.Clear();
                foreach (object o in properties.Items) base.Items.Add(o);
                EndUpdate();
                int i = FindStringExact(text);
                if (i >= 0) base.SelectedIndex = i; else Text = text;
            }
            finally { mirroring = false; }
            RaiseIfChanged();
        }

        /// <summary>Index in the list; an index out of range selects nothing.</summary>
        public new int SelectedIndex
        {
            get { return base.SelectedIndex; }
            set
            {
                if (value < -1 || value >= base.Items.Count) value = -1;
                base.SelectedIndex = value;
                if (value == -1) Text = "";
            }
        }

        public object EditValue
        {
            get
            {
                if (base.SelectedIndex >= 0) return base.SelectedItem;
                return Text == "" ? null : Text;
            }
            set
            {
                int i = value == null ? -1 : base.Items.IndexOf(value);
                if (i < 0 && value != null) i = FindStringExact(value.ToString());
                if (i >= 0) base.SelectedIndex = i;
                else { base.SelectedIndex = -1; Text = value == null ? "" : value.ToString(); }
                RaiseIfChanged();
            }
        }

        public event EventHandler EditValueChanged;

        void RaiseIfChanged()
        {
            if (mirroring) return;
            object v = EditValue;
            if (Equals(v, lastValue)) return;
            lastValue = v;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (mirroring) return;
            base.OnSelectedIndexChanged(e);
            RaiseIfChanged();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            RaiseIfChanged();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            if (TextLocked) e.Handled = true;
            base.OnKeyPress(e);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            bool onText = e.X < Width - SystemInformation.VerticalScrollBarWidth - 2;
            if (TextLocked && onText && !properties.ReadOnly && e.Button == MouseButtons.Left && base.Items.Count > 0) DroppedDown = true;
        }
    }

    public class ImageComboBoxEdit : ComboBox, IDxEdit
    {
        readonly RepositoryItemImageComboBox properties;
        object lastValue;
        bool mirroring, readOnly;

        public ImageComboBoxEdit() : this(new RepositoryItemImageComboBox()) { }

        internal ImageComboBoxEdit(RepositoryItemImageComboBox properties)
        {
            this.properties = properties;
            DropDownStyle = ComboBoxStyle.DropDownList;
            DrawMode = DrawMode.OwnerDrawFixed;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemImageComboBox Properties { get { return properties; } }

        void ApplyProperties()
        {
            EditorHelper.ApplyAppearance(this, properties.Appearance);
            // ReadOnly is shown by disabling the whole control, so it greys out and cannot take
            // focus; a read-only DevExpress editor stays enabled and focusable and only refuses
            // changes.
            if (readOnly != properties.ReadOnly) { readOnly = properties.ReadOnly; Enabled = !readOnly; }
            int height = properties.SmallImages == null ? 0 : properties.SmallImages.ImageSize.Height;
            ItemHeight = Math.Max(Font.Height, height) + 2;
            bool same = base.Items.Count == properties.Items.Count;
            for (int i = 0; same && i < base.Items.Count; i++) same = base.Items[i] == (object)properties.Items[i];
            if (same) { Invalidate(); return; }
            object value = EditValue;
            mirroring = true;
            try
            {
                base.Items.Clear();
                foreach (ImageComboBoxItem item in properties.Items) base.Items.Add(item);
                ImageComboBoxItem found = properties.Items.FindByValue(value);
                base.SelectedIndex = found == null ? -1 : base.Items.IndexOf(found);
            }
            finally { mirroring = false; }
            RaiseIfChanged();
        }

        /// <summary>The Value of the selected item (null when none is selected).</summary>
        public object EditValue
        {
            get { var i = SelectedItem as ImageComboBoxItem; return i == null ? null : i.Value; }
            set
            {
                ImageComboBoxItem found = properties.Items.FindByValue(value);
                base.SelectedIndex = found == null ? -1 : base.Items.IndexOf(found);
                RaiseIfChanged();
            }
        }

        public event EventHandler EditValueChanged;

        void RaiseIfChanged()
        {
            if (mirroring) return;
            object v = EditValue;
            if (Equals(v, lastValue)) return;
            lastValue = v;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            if (mirroring) return;
            base.OnSelectedIndexChanged(e);
            RaiseIfChanged();
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                var item = (ImageComboBoxItem)base.Items[e.Index];
                int x = e.Bounds.X + 2;
                Image img = properties.SmallImages == null ? null : properties.SmallImages.GetImage(item.ImageIndex);
                if (img != null)
                {
                    e.Graphics.DrawImage(img, x, e.Bounds.Y + (e.Bounds.Height - img.Height) / 2, img.Width, img.Height);
                    x += img.Width + 4;
                }
                TextRenderer.DrawText(e.Graphics, item.Description, e.Font,
                    new Rectangle(x, e.Bounds.Y, e.Bounds.Right - x, e.Bounds.Height), e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }
    }

    public class SpinEdit : NumericUpDown, IDxEdit
    {
        readonly RepositoryItemSpinEdit properties;
        decimal? pending;
        bool applying;

        public SpinEdit() : this(new RepositoryItemSpinEdit()) { }

        internal SpinEdit(RepositoryItemSpinEdit properties)
        {
            this.properties = properties;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemSpinEdit Properties { get { return properties; } }

        bool Loading { get { return properties.IsLoading; } }

        void ApplyProperties()
        {
            if (Loading) return;
            decimal min = properties.MinValue, max = properties.MaxValue;
            // When both limits are zero, this stub substitutes a fixed range of plus or minus
            // 999999999, so larger values are clamped; DevExpress applies no limit at all in that
            // case.
            if (min == 0 && max == 0) { min = -999999999m; max = 999999999m; }
            decimal v = pending ?? base.Value;
            pending = null;
            // Applying the range and the value set while loading raises no EditValueChanged.
            applying = true;
            Minimum = Math.Min(min, max);
            Maximum = Math.Max(min, max);
            DecimalPlaces = Places();
            ReadOnly = properties.ReadOnly;
            InterceptArrowKeys = !properties.ReadOnly;
            EditorHelper.ApplyAppearance(this, properties.Appearance);
            Value = v;
            applying = false;
        }

        int Places()
        {
            string m = properties.Mask.EditMask;
            int n;
            if (m.Length > 1 && (m[0] == 'N' || m[0] == 'n' || m[0] == 'F' || m[0] == 'f') && int.TryParse(m.Substring(1), out n)) return n;
            return properties.IsFloatValue && m.Length > 0 ? 2 : 0;
        }

        /// <summary>The number, kept within Minimum and Maximum.</summary>
        public new decimal Value
        {
            get { return pending ?? base.Value; }
            set
            {
                if (Loading) { pending = value; return; }
                base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
            }
        }

        public object EditValue
        {
            get { return Value; }
            set { Value = value == null || value == DBNull.Value ? 0m : Convert.ToDecimal(value); }
        }

        public event EventHandler EditValueChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (!applying) EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    public class TimeEdit : DateTimePicker, IDxEdit
    {
        readonly RepositoryItemTimeEdit properties;
        DateTime time;
        bool setting;

        public TimeEdit() : this(new RepositoryItemTimeEdit()) { }

        internal TimeEdit(RepositoryItemTimeEdit properties)
        {
            this.properties = properties;
            Format = DateTimePickerFormat.Custom;
            ShowUpDown = true;
            time = base.Value;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemTimeEdit Properties { get { return properties; } }

        void ApplyProperties()
        {
            string f = properties.Mask.EditMask;
            if (string.IsNullOrEmpty(f)) f = properties.DisplayFormat.FormatString;
            if (string.IsNullOrEmpty(f)) f = "HH:mm:ss";
            CustomFormat = f;
            EditorHelper.ApplyAppearance(this, properties.Appearance);
        }

        /// <summary>The whole DateTime; the control shows and edits its time of day.</summary>
        public DateTime Time
        {
            get { return time; }
            set
            {
                if (value == time) return;
                time = value;
                setting = true;
                try { base.Value = DateHelper.Clamp(this, value); }
                finally { setting = false; }
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get { return time; }
            set { Time = value is DateTime ? (DateTime)value : DateTime.MinValue; }
        }

        public event EventHandler EditValueChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            // Only the time of day is edited here; the date stays the one given (it may lie
            // outside the picker's range).
            DateTime t = time.Date + base.Value.TimeOfDay;
            if (setting || t == time) return;
            time = t;
            EditValueChanged?.Invoke(this, EventArgs.Empty);
        }
    }

    internal static class DateHelper
    {
        /// <summary>The date within the picker's range, keeping its time of day.</summary>
        internal static DateTime Clamp(DateTimePicker p, DateTime d)
        {
            if (d < p.MinDate) return p.MinDate.Date.AddDays(1) + d.TimeOfDay;
            if (d > p.MaxDate) return p.MaxDate.Date.AddDays(-1) + d.TimeOfDay;
            return d;
        }
    }

    public class DateEdit : DateTimePicker, IDxEdit
    {
        readonly RepositoryItemDateEdit properties;
        object editValue;
        bool setting;

        public DateEdit() : this(new RepositoryItemDateEdit()) { }

        internal DateEdit(RepositoryItemDateEdit properties)
        {
            this.properties = properties;
            Format = DateTimePickerFormat.Custom;
            editValue = base.Value.Date;
            properties.PropertiesChanged += (s, e) => UpdateDisplay();
            UpdateDisplay();
        }

        public RepositoryItemDateEdit Properties { get { return properties; } }

        void UpdateDisplay()
        {
            string f = properties.DisplayFormat.FormatString;
            CustomFormat = editValue == null ? " " : string.IsNullOrEmpty(f) ? System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern : f;
            EditorHelper.ApplyAppearance(this, properties.Appearance);
        }

        /// <summary>The date; DateTime.MinValue while the editor is empty.</summary>
        public DateTime DateTime
        {
            get { return editValue is DateTime ? (DateTime)editValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        /// <summary>A DateTime, or null for an empty editor.</summary>
        public object EditValue
        {
            get { return editValue; }
            set
            {
                object v = value is DateTime ? value : null;
                if (Equals(v, editValue)) return;
                editValue = v;
                if (v != null)
                {
                    setting = true;
                    try { base.Value = DateHelper.Clamp(this, (DateTime)v); }
                    finally { setting = false; }
                }
                UpdateDisplay();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        protected override void OnValueChanged(EventArgs e)
        {
            base.OnValueChanged(e);
            if (!setting) EditValue = base.Value;
        }

        protected override void OnCloseUp(EventArgs e)
        {
            base.OnCloseUp(e);
            if (editValue == null) EditValue = base.Value;
        }
    }

    /// <summary>A colour swatch with its name; a click opens a ColorDialog.</summary>
    public class ColorEdit : Control, IDxEdit
    {
        readonly RepositoryItemColorEdit properties = new RepositoryItemColorEdit();
        Color color = Color.Empty;

        public ColorEdit()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
            BackColor = SystemColors.Window;
            properties.PropertiesChanged += (s, e) => Invalidate();
        }

        public RepositoryItemColorEdit Properties { get { return properties; } }

        /// <summary>Always a boxed Color (Color.Empty when none is chosen).</summary>
        public object EditValue
        {
            get { return color; }
            set
            {
                Color c = value is Color ? (Color)value : Color.Empty;
                if (c == color) return;
                color = c;
                Invalidate();
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (properties.ReadOnly) return;
            // This stub opens the standard Windows ColorDialog, unlike DevExpress, whose ColorEdit
            // drops down its own popup with a palette of colours.
            using (var d = new ColorDialog())
            {
                d.Color = color;
                d.FullOpen = true;
                if (d.ShowDialog(FindForm()) == DialogResult.OK) EditValue = d.Color;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle r = ClientRectangle;
            ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            var swatch = new Rectangle(3, 3, Math.Max(1, r.Height - 6), Math.Max(1, r.Height - 6));
            if (!color.IsEmpty)
                using (var b = new SolidBrush(color)) e.Graphics.FillRectangle(b, swatch);
            e.Graphics.DrawRectangle(Pens.Gray, swatch);
            string name = color.IsEmpty ? "" : color.IsNamedColor ? color.Name : string.Format("{0}, {1}, {2}", color.R, color.G, color.B);
            TextRenderer.DrawText(e.Graphics, name, Font, new Rectangle(swatch.Right + 4, 0, r.Width - swatch.Right - 24, r.Height),
                ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            ControlPaint.DrawComboButton(e.Graphics, new Rectangle(r.Right - 18, 1, 17, r.Height - 2), ButtonState.Flat);
        }
    }

    public class PictureEdit : PictureBox, IDxEdit
    {
        readonly RepositoryItemPictureEdit properties;
        string toolTip;
        SuperToolTip superTip;

        public PictureEdit() : this(new RepositoryItemPictureEdit()) { }

        internal PictureEdit(RepositoryItemPictureEdit properties)
        {
            this.properties = properties;
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemPictureEdit Properties { get { return properties; } }

        void ApplyProperties()
        {
            SizeMode = ToSizeMode(properties.SizeMode);
            BorderStyle = EditorHelper.ToBorderStyle(properties.BorderStyle, BorderStyle.FixedSingle);
            if (!properties.Appearance.BackColor.IsEmpty) BackColor = properties.Appearance.BackColor;
        }

        internal static PictureBoxSizeMode ToSizeMode(PictureSizeMode m)
        {
            switch (m)
            {
                case PictureSizeMode.Stretch: return PictureBoxSizeMode.StretchImage;
                case PictureSizeMode.Zoom: return PictureBoxSizeMode.Zoom;
                // Squeeze is treated as Zoom here, so a picture smaller than the editor is
                // enlarged to fit; DevExpress's Squeeze keeps a small picture at its own size and
                // only shrinks one that is too large.
                case PictureSizeMode.Squeeze: return PictureBoxSizeMode.Zoom;
                default: return PictureBoxSizeMode.Normal;
            }
        }

        /// <summary>The Image shown.</summary>
        public object EditValue
        {
            get { return Image; }
            set
            {
                // Only an Image is taken, so anything else, including a byte array of image data,
                // clears the picture; DevExpress's PictureEdit also accepts image bytes as its
                // EditValue.
                Image img = value as Image;
                if (img == Image) return;
                Image = img;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; TipHelper.Set(this, value); }
        }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; TipHelper.Set(this, value); }
        }
    }

    public class TrackBarValueToolTipEventArgs : EventArgs
    {
        readonly ToolTipControllerShowEventArgs showArgs = new ToolTipControllerShowEventArgs();
        public ToolTipControllerShowEventArgs ShowArgs { get { return showArgs; } }
    }

    public delegate void TrackBarValueToolTipEventHandler(object sender, TrackBarValueToolTipEventArgs e);

    /// <summary>Track bar whose EditValue is always a boxed int; Value clamps to the range.</summary>
    public class TrackBarControl : TrackBar, IDxEdit, ISupportInitialize
    {
        readonly RepositoryItemTrackBar properties;
        int? pending;
        int initCount;
        bool applying;
        string toolTip;
        SuperToolTip superTip;
        ToolTip valueTip;

        public TrackBarControl() : this(new RepositoryItemTrackBar()) { }

        internal TrackBarControl(RepositoryItemTrackBar properties)
        {
            this.properties = properties;
            // Mono's TrackBar raises these events without calling the virtual On* methods.
            ValueChanged += (s, e) => { if (!applying) EditValueChanged?.Invoke(this, EventArgs.Empty); };
            Scroll += (s, e) => ShowValueTip();
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemTrackBar Properties { get { return properties; } }

        bool Loading { get { return initCount > 0 || properties.IsLoading; } }

        void ApplyProperties()
        {
            if (Loading) return;
            int v = pending ?? base.Value;
            pending = null;
            Orientation = properties.Orientation;
            TickStyle = properties.TickStyle;
            TickFrequency = Math.Max(1, properties.TickFrequency);
            // The value set while loading is applied without raising EditValueChanged.
            applying = true;
            SetRange(Math.Min(properties.Minimum, properties.Maximum), Math.Max(properties.Minimum, properties.Maximum));
            Value = v;
            applying = false;
        }

        public new int Value
        {
            get { return pending ?? base.Value; }
            set
            {
                if (Loading) { pending = value; return; }
                base.Value = Math.Max(Minimum, Math.Min(Maximum, value));
            }
        }

        /// <summary>The value as a boxed int; null means Minimum.</summary>
        public object EditValue
        {
            get { return Value; }
            set { Value = value == null || value == DBNull.Value ? (Loading ? properties.Minimum : Minimum) : Convert.ToInt32(value); }
        }

        public event EventHandler EditValueChanged;
        public event TrackBarValueToolTipEventHandler BeforeShowValueToolTip;

        protected override void OnMouseHover(EventArgs e)
        {
            base.OnMouseHover(e);
            ShowValueTip();
        }

        void ShowValueTip()
        {
            if (!properties.ShowValueToolTip) return;
            var args = new TrackBarValueToolTipEventArgs();
            args.ShowArgs.ToolTip = Value.ToString();
            BeforeShowValueToolTip?.Invoke(this, args);
            if (string.IsNullOrEmpty(args.ShowArgs.ToolTip)) return;
            if (valueTip == null) valueTip = new ToolTip();
            Point p = PointToClient(Cursor.Position);
            valueTip.Show(args.ShowArgs.ToolTip, this, p.X + 12, p.Y + 16, 2000);
        }

        public new void BeginInit() { initCount++; }

        public new void EndInit()
        {
            if (initCount > 0) initCount--;
            ApplyProperties();
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; TipHelper.Set(this, value); }
        }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; TipHelper.Set(this, value); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && valueTip != null) valueTip.Dispose();
            base.Dispose(disposing);
        }
    }

    public class ProgressBarControl : ProgressBar, IDxEdit
    {
        readonly RepositoryItemProgressBar properties = new RepositoryItemProgressBar();

        public ProgressBarControl()
        {
            properties.PropertiesChanged += (s, e) => ApplyProperties();
            ApplyProperties();
        }

        public RepositoryItemProgressBar Properties { get { return properties; } }

        void ApplyProperties()
        {
            int p = Position;
            Minimum = Math.Min(properties.Minimum, properties.Maximum);
            Maximum = Math.Max(properties.Minimum, properties.Maximum);
            Position = p;
        }

        /// <summary>The bar's value, kept within Minimum and Maximum.</summary>
        public int Position
        {
            get { return Value; }
            set
            {
                int v = Math.Max(Minimum, Math.Min(Maximum, value));
                if (v == Value) return;
                Value = v;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public object EditValue
        {
            get { return Position; }
            set { Position = value == null || value == DBNull.Value ? Minimum : Convert.ToInt32(value); }
        }

        public event EventHandler EditValueChanged;
    }

    public class MarqueeProgressBarControl : ProgressBar, IDxEdit
    {
        readonly RepositoryItemMarqueeProgressBar properties = new RepositoryItemMarqueeProgressBar();
        object editValue;

        public MarqueeProgressBarControl()
        {
            Style = ProgressBarStyle.Marquee;
            properties.PropertiesChanged += (s, e) => MarqueeAnimationSpeed = properties.MarqueeAnimationSpeed;
            MarqueeAnimationSpeed = properties.MarqueeAnimationSpeed;
        }

        public RepositoryItemMarqueeProgressBar Properties { get { return properties; } }

        /// <summary>Stored only: the bar keeps moving whatever its value.</summary>
        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(value, editValue)) return;
                editValue = value;
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;
    }

    /// <summary>Radio buttons built from Properties.Items; SelectedIndex picks one.</summary>
    public class RadioGroup : Panel, IDxEdit
    {
        readonly RepositoryItemRadioGroup properties = new RepositoryItemRadioGroup();
        readonly List<RadioButton> buttons = new List<RadioButton>();
        int selectedIndex = -1;
        string toolTip;
        bool building;

        public RadioGroup()
        {
            BorderStyle = BorderStyle.FixedSingle;
            properties.PropertiesChanged += (s, e) => Build();
        }

        public RepositoryItemRadioGroup Properties { get { return properties; } }

        void Build()
        {
            building = true;
            try
            {
                EditorHelper.ApplyAppearance(this, properties.Appearance);
                while (buttons.Count > properties.Items.Count)
                {
                    RadioButton b = buttons[buttons.Count - 1];
                    buttons.RemoveAt(buttons.Count - 1);
                    Controls.Remove(b);
                    b.Dispose();
                }
                while (buttons.Count < properties.Items.Count)
                {
                    var b = new RadioButton { AutoCheck = true, TabStop = true };
                    b.CheckedChanged += ButtonCheckedChanged;
                    buttons.Add(b);
                    Controls.Add(b);
                }
                for (int i = 0; i < buttons.Count; i++)
                {
                    buttons[i].Text = properties.Items[i].Description;
                    buttons[i].Enabled = !properties.ReadOnly;
                    buttons[i].Checked = i == selectedIndex;
                }
                if (selectedIndex >= buttons.Count) selectedIndex = -1;
                LayoutButtons();
            }
            finally { building = false; }
        }

        void LayoutButtons()
        {
            int n = buttons.Count;
            if (n == 0) return;
            Rectangle area = DisplayRectangle;
            area.Inflate(-2, -2);
            int cols = properties.Columns;
            if (cols <= 0) cols = area.Height / n >= 20 ? 1 : n;
            int rows = (n + cols - 1) / cols;
            int w = Math.Max(1, area.Width / cols), h = Math.Max(1, area.Height / rows);
            for (int i = 0; i < n; i++)
                buttons[i].Bounds = new Rectangle(area.X + (i % cols) * w, area.Y + (i / cols) * h, w, h);
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            LayoutButtons();
        }

        void ButtonCheckedChanged(object sender, EventArgs e)
        {
            var b = (RadioButton)sender;
            if (building || !b.Checked) return;
            SelectedIndex = buttons.IndexOf(b);
        }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value < -1 || value >= properties.Items.Count) value = -1;
                if (value == selectedIndex) return;
                selectedIndex = value;
                building = true;
                try { for (int i = 0; i < buttons.Count; i++) buttons[i].Checked = i == value; }
                finally { building = false; }
                SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
                EditValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedIndexChanged;
        public event EventHandler EditValueChanged;

        /// <summary>The Value of the selected item; setting it selects the item with that value.</summary>
        public object EditValue
        {
            get { return selectedIndex < 0 ? null : properties.Items[selectedIndex].Value; }
            set
            {
                int found = -1;
                for (int i = 0; i < properties.Items.Count && found < 0; i++)
                    if (ImageComboBoxItemCollection.SameValue(properties.Items[i].Value, value)) found = i;
                SelectedIndex = found;
            }
        }

        public string ToolTip
        {
            get { return toolTip; }
            set { toolTip = value; TipHelper.Set(this, value); foreach (RadioButton b in buttons) TipHelper.Set(b, value); }
        }
    }
}
