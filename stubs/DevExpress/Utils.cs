// Stand-in for DevExpress.Utils (ImageCollection, ImageCollectionStreamer, SuperToolTip family,
// AppearanceObject, FormatInfo, DXMouseEventArgs, alignment and format enums) and
// DevExpress.Utils.Drawing (GraphicsCache), built on System.Windows.Forms and System.Drawing.
// Looks are plain stored properties; missing images are blank placeholders.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum VertAlignment { Default, Top, Center, Bottom }
    public enum FormatType { None, Numeric, DateTime, Custom }

    /// <summary>Serialized image strip. Our .resx files give null, so it holds nothing.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
    }

    /// <summary>Ordered images of an ImageCollection; SetKeyName grows it with blank placeholders.</summary>
    public class ImageCollectionImages : IEnumerable
    {
        readonly ImageCollection owner;
        internal readonly List<Image> list = new List<Image>();
        internal readonly List<string> keys = new List<string>();

        internal ImageCollectionImages(ImageCollection owner) { this.owner = owner; }

        public Image this[int index]
        {
            get { return index >= 0 && index < list.Count ? list[index] : null; }
        }

        public Image this[string key]
        {
            get { int i = keys.IndexOf(key); return i < 0 ? null : list[i]; }
        }

        public void SetKeyName(int index, string name)
        {
            while (list.Count <= index) { list.Add(owner.Blank()); keys.Add(""); }
            keys[index] = name;
            owner.OnChanged();
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>Image strip component; images are addressed by index (SetKeyName order).</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        Size imageSize = new Size(16, 16);
        ImageCollectionStreamer stream;
        ImageList imageList;
        readonly ImageCollectionImages images;

        /// <summary>Raised when the images or their size change (controls refresh their pictures).</summary>
        internal event EventHandler Changed;

        public ImageCollection() { images = new ImageCollectionImages(this); }

        public ImageCollection(IContainer container) : this()
        {
            if (container != null) container.Add(this);
        }

        public ImageCollectionImages Images { get { return images; } }

        public Size ImageSize
        {
            get { return imageSize; }
            set
            {
                imageSize = value;
                for (int i = 0; i < images.list.Count; i++)
                    if (images.list[i].Tag as string == "blank") images.list[i] = Blank();
                OnChanged();
            }
        }

        public ImageCollectionStreamer ImageStream
        {
            get { return stream; }
            // The stream is only stored, and no images are read from it, whereas DevExpress loads
            // the serialized images into Images when this is set. Here Images holds only what
            // SetKeyName creates.
            set
            {
                stream = value;
            }
        }

        public void BeginInit() { }
        public void EndInit() { }

        internal Image Blank()
        {
            var b = new Bitmap(Math.Max(1, imageSize.Width), Math.Max(1, imageSize.Height));
            b.Tag = "blank";
            return b;
        }

        internal void OnChanged()
        {
            if (imageList != null) { imageList.Dispose(); imageList = null; }
            Changed?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>The same images as a WinForms ImageList (rebuilt after each change).</summary>
        internal ImageList ImageList
        {
            get
            {
                if (imageList == null)
                {
                    imageList = new ImageList();
                    imageList.ColorDepth = ColorDepth.Depth32Bit;
                    imageList.ImageSize = new Size(Math.Max(1, imageSize.Width), Math.Max(1, imageSize.Height));
                    foreach (Image i in images.list) imageList.Images.Add(i);
                }
                return imageList;
            }
        }

        /// <summary>Image at index, or null when the index is out of range.</summary>
        internal Image GetImage(int index) { return images[index]; }
    }

    public class ToolTipItem
    {
        public string Text { get; set; }
        public int LeftIndent { get; set; }
    }

    public class ToolTipTitleItem : ToolTipItem { }

    public class SuperToolTipItemCollection : IEnumerable
    {
        internal readonly List<ToolTipItem> list = new List<ToolTipItem>();
        public void Add(ToolTipItem item) { list.Add(item); }
        public void Clear() { list.Clear(); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class SuperToolTipSetupArgs
    {
        readonly ToolTipTitleItem title = new ToolTipTitleItem();
        readonly ToolTipItem contents = new ToolTipItem();
        public ToolTipTitleItem Title { get { return title; } }
        public ToolTipItem Contents { get { return contents; } }
    }

    public class SuperToolTip
    {
        readonly SuperToolTipItemCollection items = new SuperToolTipItemCollection();

        public SuperToolTipItemCollection Items { get { return items; } }

        public void Setup(SuperToolTipSetupArgs args)
        {
            items.Clear();
            if (!string.IsNullOrEmpty(args.Title.Text)) items.Add(args.Title);
            if (!string.IsNullOrEmpty(args.Contents.Text)) items.Add(args.Contents);
        }

        /// <summary>The items' texts, one per line (what the plain tooltip shows).</summary>
        public override string ToString()
        {
            var parts = new List<string>();
            foreach (ToolTipItem i in items.list)
                if (!string.IsNullOrEmpty(i.Text)) parts.Add(i.Text);
            return string.Join(Environment.NewLine, parts.ToArray());
        }
    }

    /// <summary>One shared WinForms ToolTip for ToolTip and SuperTip properties.</summary>
    internal static class TipHelper
    {
        static ToolTip tip;

        internal static void Set(Control c, string text)
        {
            if (tip == null) tip = new ToolTip();
            tip.SetToolTip(c, text ?? "");
        }

        internal static void Set(Control c, SuperToolTip s)
        {
            Set(c, s == null ? "" : s.ToString());
        }
    }

    public class DXMouseEventArgs : MouseEventArgs
    {
        public DXMouseEventArgs(MouseButtons buttons, int clicks, int x, int y, int delta)
            : base(buttons, clicks, x, y, delta) { }

        public bool Handled { get; set; }

        public static DXMouseEventArgs GetMouseArgs(MouseEventArgs e)
        {
            return e as DXMouseEventArgs ?? new DXMouseEventArgs(e.Button, e.Clicks, e.X, e.Y, e.Delta);
        }
    }

    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        /// <summary>The value as text with FormatString ("HH:mm:ss", "N0" or "{0:...}").</summary>
        public string GetDisplayText(object value)
        {
            if (value == null || value == DBNull.Value) return "";
            if (FormatType == FormatType.None || string.IsNullOrEmpty(FormatString)) return value.ToString();
            if (FormatString.Contains("{0")) return string.Format(FormatString, value);
            var f = value as IFormattable;
            return f != null ? f.ToString(FormatString, null) : value.ToString();
        }
    }

    public class AppearanceOptions
    {
        internal Action Changed;
        bool useFont, useForeColor, useBackColor, useBorderColor, useTextOptions;
        public bool UseFont { get { return useFont; } set { useFont = value; Changed?.Invoke(); } }
        public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; Changed?.Invoke(); } }
        public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; Changed?.Invoke(); } }
        public bool UseBorderColor { get { return useBorderColor; } set { useBorderColor = value; Changed?.Invoke(); } }
        public bool UseTextOptions { get { return useTextOptions; } set { useTextOptions = value; Changed?.Invoke(); } }
    }

    public class TextOptions
    {
        internal Action Changed;
        HorzAlignment hAlignment;
        VertAlignment vAlignment;
        public HorzAlignment HAlignment { get { return hAlignment; } set { hAlignment = value; Changed?.Invoke(); } }
        public VertAlignment VAlignment { get { return vAlignment; } set { vAlignment = value; Changed?.Invoke(); } }
    }

    /// <summary>Stored look of a control or cell; Changed lets a control apply it.</summary>
    public class AppearanceObject
    {
        Font font;
        Color foreColor, backColor, backColor2, borderColor;
        LinearGradientMode gradientMode;
        readonly AppearanceOptions options = new AppearanceOptions();
        readonly TextOptions textOptions = new TextOptions();

        internal event EventHandler Changed;

        public AppearanceObject()
        {
            options.Changed = OnChanged;
            textOptions.Changed = OnChanged;
        }

        void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }

        public Font Font
        {
            get { return font ?? Control.DefaultFont; }
            set { font = value; OnChanged(); }
        }
        public Color ForeColor { get { return foreColor; } set { foreColor = value; OnChanged(); } }
        public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
        public Color BackColor2 { get { return backColor2; } set { backColor2 = value; OnChanged(); } }
        public Color BorderColor { get { return borderColor; } set { borderColor = value; OnChanged(); } }
        public LinearGradientMode GradientMode { get { return gradientMode; } set { gradientMode = value; OnChanged(); } }
        public AppearanceOptions Options { get { return options; } }
        public TextOptions TextOptions { get { return textOptions; } }

        internal bool HasFont { get { return font != null; } }

        /// <summary>Copies every stored value from another appearance.</summary>
        internal void Assign(AppearanceObject a)
        {
            font = a.font; foreColor = a.foreColor; backColor = a.backColor; backColor2 = a.backColor2;
            borderColor = a.borderColor; gradientMode = a.gradientMode;
            options.UseFont = a.options.UseFont; options.UseForeColor = a.options.UseForeColor;
            options.UseBackColor = a.options.UseBackColor; options.UseBorderColor = a.options.UseBorderColor;
            options.UseTextOptions = a.options.UseTextOptions;
            textOptions.HAlignment = a.textOptions.HAlignment; textOptions.VAlignment = a.textOptions.VAlignment;
            OnChanged();
        }

        public StringFormat GetStringFormat()
        {
            var sf = new StringFormat();
            sf.Trimming = StringTrimming.EllipsisCharacter;
            sf.FormatFlags |= StringFormatFlags.NoWrap;
            sf.Alignment = ToStringAlignment((int)textOptions.HAlignment);
            sf.LineAlignment = textOptions.VAlignment == VertAlignment.Default
                ? StringAlignment.Center : ToStringAlignment((int)textOptions.VAlignment);
            return sf;
        }

        static StringAlignment ToStringAlignment(int a)
        {
            // Default and Near/Top draw at the start, Center in the middle, Far/Bottom at the end.
            return a == 2 ? StringAlignment.Center : a == 3 ? StringAlignment.Far : StringAlignment.Near;
        }

        internal ContentAlignment ContentAlignment
        {
            get
            {
                int h = textOptions.HAlignment == HorzAlignment.Center ? 1 : textOptions.HAlignment == HorzAlignment.Far ? 2 : 0;
                int v = textOptions.VAlignment == VertAlignment.Top ? 0 : textOptions.VAlignment == VertAlignment.Bottom ? 2 : 1;
                return (ContentAlignment)(1 << (v * 4 + h));
            }
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds)
        {
            DrawString(cache, text, bounds, Font, GetStringFormat());
        }

        public void DrawString(GraphicsCache cache, string text, Rectangle bounds, Font font, StringFormat format)
        {
            Color c = foreColor.IsEmpty ? SystemColors.ControlText : foreColor;
            using (var b = new SolidBrush(c))
                cache.Graphics.DrawString(text ?? "", font ?? Font, b, bounds, format);
        }

        /// <summary>Fills the bounds with BackColor (and BackColor2 as a gradient).</summary>
        internal void FillBackground(Graphics g, Rectangle bounds)
        {
            if (backColor.IsEmpty || bounds.Width <= 0 || bounds.Height <= 0) return;
            if (backColor2.IsEmpty)
                using (var b = new SolidBrush(backColor)) g.FillRectangle(b, bounds);
            else
                using (var b = new LinearGradientBrush(bounds, backColor, backColor2, gradientMode)) g.FillRectangle(b, bounds);
        }
    }
}

namespace DevExpress.Utils.Drawing
{
    /// <summary>Wraps the Graphics a custom-draw handler paints on.</summary>
    public class GraphicsCache
    {
        public GraphicsCache(Graphics g) { Graphics = g; }
        public Graphics Graphics { get; private set; }
    }
}
