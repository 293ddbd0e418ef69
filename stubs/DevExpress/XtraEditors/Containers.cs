// Stand-in for DevExpress SimpleButton, LabelControl, GroupControl, PanelControl,
// SplitContainerControl and ImageListBoxControl (DevExpress.XtraEditors), built on the WinForms
// Button, Label, GroupBox, Panel, SplitContainer and ListBox. Appearance colours and fonts are
// put on the real controls; other looks are stored.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Each control is the WinForms control it derives from. Its AppearanceObject pushes changes
    /// onto the real control through EditorHelper on every Changed event. SplitContainerControl
    /// keeps its own SplitterPosition and applies it again on resize, on handle creation and in
    /// EndInit, clamped to the minimum panel sizes. The applying and userMoving flags let it tell
    /// its own moves from user drags, so only a user drag changes the stored position and raises
    /// SplitterPositionChanged. ImageListBoxControl keeps ImageListBoxItem objects in the base
    /// ListBox items and owner-draws each one with its image from the ImageCollection.
    /// </summary>
    public enum ImageLocation { Default, TopCenter, MiddleCenter }
    /// <summary>
    /// There is no Vertical value here, unlike the DevExpress enum, which also has one.
    /// </summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal }
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    public class SimpleButton : Button
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        readonly UserLookAndFeel lookAndFeel;
        ImageCollection imageList;
        int imageIndex = -1;
        ImageLocation imageLocation;
        SuperToolTip superTip;

        public SimpleButton()
        {
            lookAndFeel = new UserLookAndFeel(this);
            appearance.Changed += (s, e) => EditorHelper.ApplyAppearance(this, appearance);
            UseVisualStyleBackColor = true;
            ApplyImageLocation();
        }

        public AppearanceObject Appearance { get { return appearance; } }
        public UserLookAndFeel LookAndFeel { get { return lookAndFeel; } }
        public BorderStyles ButtonStyle { get; set; }

        /// <summary>The image strip; the button shows its image at ImageIndex.</summary>
        public new ImageCollection ImageList
        {
            get { return imageList; }
            set
            {
                if (imageList != null) imageList.Changed -= ImagesChanged;
                imageList = value;
                if (imageList != null) imageList.Changed += ImagesChanged;
                ShowImage();
            }
        }

        public new int ImageIndex
        {
            get { return imageIndex; }
            set { imageIndex = value; ShowImage(); }
        }

        void ImagesChanged(object sender, EventArgs e) { ShowImage(); }

        void ShowImage()
        {
            if (imageList != null && imageIndex >= 0) Image = imageList.GetImage(imageIndex);
        }

        public ImageLocation ImageLocation
        {
            get { return imageLocation; }
            set { imageLocation = value; ApplyImageLocation(); }
        }

        void ApplyImageLocation()
        {
            switch (imageLocation)
            {
                case ImageLocation.TopCenter:
                    ImageAlign = ContentAlignment.TopCenter; TextImageRelation = TextImageRelation.ImageAboveText; break;
                case ImageLocation.MiddleCenter:
                    ImageAlign = ContentAlignment.MiddleCenter; TextImageRelation = TextImageRelation.Overlay; break;
                default:
                    ImageAlign = ContentAlignment.MiddleLeft; TextImageRelation = TextImageRelation.ImageBeforeText; break;
            }
        }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; TipHelper.Set(this, value); }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && imageList != null) imageList.Changed -= ImagesChanged;
            base.Dispose(disposing);
        }
    }

    public class LabelControl : Label
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        LabelAutoSizeMode autoSizeMode;
        BorderStyles borderStyle;
        SuperToolTip superTip;

        public LabelControl()
        {
            AutoSize = true;
            appearance.Changed += (s, e) => ApplyAppearance();
        }

        public AppearanceObject Appearance { get { return appearance; } }

        void ApplyAppearance()
        {
            EditorHelper.ApplyAppearance(this, appearance);
            TextAlign = appearance.ContentAlignment;
        }

        /// <summary>None keeps the size given; the other modes fit the text.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return autoSizeMode; }
            set { autoSizeMode = value; AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal; }
        }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; base.BorderStyle = EditorHelper.ToBorderStyle(value, System.Windows.Forms.BorderStyle.None); }
        }

        public SuperToolTip SuperTip
        {
            get { return superTip; }
            set { superTip = value; TipHelper.Set(this, value); }
        }
    }

    public class GroupControl : GroupBox, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();

        public GroupControl() { appearance.Changed += (s, e) => EditorHelper.ApplyAppearance(this, appearance); }

        public AppearanceObject Appearance { get { return appearance; } }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>Panel with an optional thin border and a gradient background from its Appearance.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        readonly AppearanceObject appearance = new AppearanceObject();
        BorderStyles borderStyle;

        public PanelControl()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            appearance.Changed += (s, e) => { EditorHelper.ApplyAppearance(this, appearance); Invalidate(); };
        }

        public AppearanceObject Appearance { get { return appearance; } }

        public new BorderStyles BorderStyle
        {
            get { return borderStyle; }
            set { borderStyle = value; Invalidate(); }
        }

        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            if (!appearance.BackColor2.IsEmpty) appearance.FillBackground(e.Graphics, ClientRectangle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (borderStyle == BorderStyles.NoBorder) return;
            Color c = appearance.BorderColor.IsEmpty ? SystemColors.ControlDark : appearance.BorderColor;
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, c, ButtonBorderStyle.Solid);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }

    /// <summary>One side of a SplitContainerControl (a panel filling the split's own panel).</summary>
    public class SplitGroupPanel : Panel
    {
        readonly SplitContainerControl owner;
        readonly bool first;
        int minSize;

        internal SplitGroupPanel(SplitContainerControl owner, bool first)
        {
            this.owner = owner;
            this.first = first;
            Dock = DockStyle.Fill;
        }

        /// <summary>The smallest size of this side.</summary>
        public int MinSize
        {
            get { return minSize; }
            set
            {
                minSize = Math.Max(0, value);
                try
                {
                    if (first) owner.Panel1MinSize = minSize; else owner.Panel2MinSize = minSize;
                }
                catch (ArgumentException) { }
                catch (InvalidOperationException) { }
            }
        }
    }

    /// <summary>
    /// Split container whose SplitterPosition is kept as set (applied once the control is big
    /// enough) and changed by the user dragging the splitter.
    /// </summary>
    public class SplitContainerControl : SplitContainer, ISupportInitialize
    {
        readonly SplitGroupPanel panel1, panel2;
        int position;
        bool horizontal = true, applying, userMoving;
        SplitPanelVisibility panelVisibility;

        public SplitContainerControl()
        {
            Panel1MinSize = 0;
            Panel2MinSize = 0;
            FixedPanel = FixedPanel.Panel1;
            panel1 = new SplitGroupPanel(this, true);
            panel2 = new SplitGroupPanel(this, false);
            base.Panel1.Controls.Add(panel1);
            base.Panel2.Controls.Add(panel2);
            position = SplitterDistance;
            SplitterMoving += (s, e) => userMoving = true;
            SplitterMoved += OnSplitterMovedByUser;
        }

        public new SplitGroupPanel Panel1 { get { return panel1; } }
        public new SplitGroupPanel Panel2 { get { return panel2; } }

        /// <summary>True: the panels sit side by side; false: one above the other.</summary>
        public bool Horizontal
        {
            get { return horizontal; }
            set
            {
                horizontal = value;
                applying = true;
                try { Orientation = value ? Orientation.Vertical : Orientation.Horizontal; }
                finally { applying = false; }
                ApplyPosition();
            }
        }

        public int SplitterPosition
        {
            get { return position; }
            set
            {
                if (value == position) return;
                position = value;
                ApplyPosition();
                SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SplitterPositionChanged;

        public SplitPanelVisibility PanelVisibility
        {
            get { return panelVisibility; }
            set
            {
                panelVisibility = value;
                applying = true;
                try
                {
                    Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                    Panel2Collapsed = value == SplitPanelVisibility.Panel1;
                }
                finally { applying = false; }
                ApplyPosition();
            }
        }

        void ApplyPosition()
        {
            int total = horizontal ? Width : Height;
            int max = total - SplitterWidth - Panel2MinSize;
            if (max < Panel1MinSize) return;
            int d = Math.Max(Panel1MinSize, Math.Min(max, position));
            if (d == SplitterDistance) return;
            applying = true;
            try { SplitterDistance = d; }
            catch (ArgumentException) { }
            catch (InvalidOperationException) { }
            finally { applying = false; }
        }

        void OnSplitterMovedByUser(object sender, SplitterEventArgs e)
        {
            bool byUser = userMoving;
            userMoving = false;
            if (applying || !byUser || SplitterDistance == position) return;
            position = SplitterDistance;
            SplitterPositionChanged?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            ApplyPosition();
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            ApplyPosition();
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { ApplyPosition(); }
    }

    public class ImageListBoxItem
    {
        public ImageListBoxItem(object value, int imageIndex) { Value = value; ImageIndex = imageIndex; }
        public object Value { get; set; }
        public int ImageIndex { get; set; }
        public override string ToString() { return Value == null ? "" : Value.ToString(); }
    }

    public class ImageListBoxItemCollection : IEnumerable
    {
        readonly ImageListBoxControl owner;
        internal ImageListBoxItemCollection(ImageListBoxControl owner) { this.owner = owner; }

        ListBox.ObjectCollection Base { get { return owner.BaseItems; } }

        public void Add(object value, int imageIndex) { Base.Add(new ImageListBoxItem(value, imageIndex)); }
        public void Clear() { Base.Clear(); }
        public IEnumerator GetEnumerator() { return Base.GetEnumerator(); }
    }

    /// <summary>List box drawing each item's image (from ImageList) before its text.</summary>
    public class ImageListBoxControl : ListBox, ISupportInitialize
    {
        readonly ImageListBoxItemCollection items;
        ImageCollection imageList;

        public ImageListBoxControl()
        {
            items = new ImageListBoxItemCollection(this);
            DrawMode = DrawMode.OwnerDrawFixed;
            IntegralHeight = false;
        }

        internal ObjectCollection BaseItems { get { return base.Items; } }

        public new ImageListBoxItemCollection Items { get { return items; } }

        public ImageCollection ImageList
        {
            get { return imageList; }
            set
            {
                imageList = value;
                ItemHeight = Math.Max(Font.Height, value == null ? 0 : value.ImageSize.Height) + 2;
                Invalidate();
            }
        }

        protected override void OnDrawItem(DrawItemEventArgs e)
        {
            e.DrawBackground();
            if (e.Index >= 0 && e.Index < base.Items.Count)
            {
                var item = base.Items[e.Index] as ImageListBoxItem;
                int x = e.Bounds.X + 2;
                Image img = item == null || imageList == null ? null : imageList.GetImage(item.ImageIndex);
                if (img != null)
                {
                    e.Graphics.DrawImage(img, x, e.Bounds.Y + (e.Bounds.Height - img.Height) / 2, img.Width, img.Height);
                    x += img.Width + 4;
                }
                TextRenderer.DrawText(e.Graphics, base.Items[e.Index].ToString(), e.Font,
                    new Rectangle(x, e.Bounds.Y, Math.Max(0, e.Bounds.Right - x), e.Bounds.Height), e.ForeColor,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
            e.DrawFocusRectangle();
            base.OnDrawItem(e);
        }

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
    }
}
