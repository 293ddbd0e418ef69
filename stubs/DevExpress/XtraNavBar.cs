// Stand-in for DevExpress XtraNavBar (NavBarControl, NavBarGroup, NavBarItem, NavBarItemLink,
// NavBarLinkEventArgs), built on System.Windows.Forms: a scrollable panel that paints its groups
// (caption bar unless hidden, then the links of expanded groups with their small images) and raises
// the item's LinkClicked when a link is clicked. Looks are stored only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    public class NavBarLinkEventArgs : EventArgs
    {
        internal NavBarLinkEventArgs(NavBarItemLink link) { Link = link; }
        /// <summary>
        /// Link is internal here, so handlers outside this assembly cannot read it, unlike
        /// DevExpress, where NavBarLinkEventArgs.Link is public.
        /// </summary>
        internal NavBarItemLink Link { get; private set; }
    }

    public class NavBarItem : Component
    {
        string caption = "";
        int smallImageIndex = -1;
        internal NavBarControl owner;

        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; Repintar(); } }
        public int SmallImageIndex { get { return smallImageIndex; } set { smallImageIndex = value; Repintar(); } }
        public SuperToolTip SuperTip { get; set; }

        public event NavBarLinkEventHandler LinkClicked;

        internal void OnLinkClicked(NavBarItemLink link)
        {
            if (LinkClicked != null) LinkClicked(this, new NavBarLinkEventArgs(link));
        }

        void Repintar() { if (owner != null) owner.Reubicar(); }
    }

    public class NavBarItemLink
    {
        public NavBarItemLink(NavBarItem item) { Item = item; }
        /// <summary>
        /// Item is internal here, unlike DevExpress, where NavBarItemLink.Item is public.
        /// </summary>
        internal NavBarItem Item { get; private set; }
        internal NavBarGroup Group { get; set; }
    }

    public class NavLinkCollection : IEnumerable
    {
        readonly NavBarGroup owner;
        internal readonly List<NavBarItemLink> list = new List<NavBarItemLink>();
        internal NavLinkCollection(NavBarGroup owner) { this.owner = owner; }

        public void AddRange(NavBarItemLink[] links)
        {
            foreach (NavBarItemLink l in links)
            {
                l.Group = owner;
                list.Add(l);
            }
            owner.Repintar();
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class NavBarGroup : Component
    {
        readonly NavLinkCollection itemLinks;
        string caption = "";
        bool expanded;
        internal NavBarControl owner;

        public NavBarGroup() { itemLinks = new NavLinkCollection(this); }

        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value ?? ""; Repintar(); } }
        public bool Expanded { get { return expanded; } set { expanded = value; Repintar(); } }
        public NavLinkCollection ItemLinks { get { return itemLinks; } }

        internal void Repintar()
        {
            if (owner == null) return;
            foreach (NavBarItemLink l in itemLinks.list) l.Item.owner = owner;
            owner.Reubicar();
        }
    }

    public class NavBarGroupCollection : IEnumerable
    {
        readonly NavBarControl owner;
        internal readonly List<NavBarGroup> list = new List<NavBarGroup>();
        internal NavBarGroupCollection(NavBarControl owner) { this.owner = owner; }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup g in groups)
            {
                list.Add(g);
                g.owner = owner;
                g.Repintar();
            }
            owner.Reubicar();
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class NavItemCollection : IEnumerable
    {
        readonly NavBarControl owner;
        internal readonly List<NavBarItem> list = new List<NavBarItem>();
        internal NavItemCollection(NavBarControl owner) { this.owner = owner; }

        public void AddRange(NavBarItem[] items)
        {
            foreach (NavBarItem i in items)
            {
                list.Add(i);
                i.owner = owner;
            }
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class NavPaneOptions
    {
        public int ExpandedWidth { get; set; }
        public bool ShowExpandButton { get; set; }
    }

    public class NavBarControl : Panel, ISupportInitialize
    {
        const int AltoCabecera = 24;
        readonly NavBarGroupCollection groups;
        readonly NavItemCollection items;
        readonly NavPaneOptions optionsNavPane = new NavPaneOptions();
        readonly ToolTip tip = new ToolTip();
        /// <summary>Painted rows: a group caption (link null) or a link, with its bounds.</summary>
        readonly List<KeyValuePair<Rectangle, object>> filas = new List<KeyValuePair<Rectangle, object>>();
        ImageCollection smallImages;
        bool hideGroupCaptions;
        object encima, elegido;

        public NavBarControl()
        {
            groups = new NavBarGroupCollection(this);
            items = new NavItemCollection(this);
            AutoScroll = true;
            DoubleBuffered = true;
            BackColor = SystemColors.Window;
        }

        public NavBarGroupCollection Groups { get { return groups; } }
        public NavItemCollection Items { get { return items; } }
        public NavPaneOptions OptionsNavPane { get { return optionsNavPane; } }
        public NavBarGroup ActiveGroup { get; set; }
        public bool ShowGroupHint { get; set; }
        public bool HideGroupCaptions { get { return hideGroupCaptions; } set { hideGroupCaptions = value; Reubicar(); } }

        public ImageCollection SmallImages
        {
            get { return smallImages; }
            set
            {
                if (smallImages != null) smallImages.Changed -= AlCambiarImagenes;
                smallImages = value;
                if (smallImages != null) smallImages.Changed += AlCambiarImagenes;
                Reubicar();
            }
        }

        public void BeginInit() { }
        public void EndInit() { Reubicar(); }

        void AlCambiarImagenes(object sender, EventArgs e) { Reubicar(); }

        int AltoLink
        {
            get
            {
                int img = smallImages != null ? smallImages.ImageSize.Height : 16;
                return Math.Max(img, Font.Height) + 8;
            }
        }

        /// <summary>Lays the rows out again (groups, captions, links) and repaints.</summary>
        internal void Reubicar()
        {
            filas.Clear();
            int y = 0, ancho = ClientSize.Width;
            foreach (NavBarGroup g in groups.list)
            {
                if (!hideGroupCaptions)
                {
                    filas.Add(new KeyValuePair<Rectangle, object>(new Rectangle(0, y, ancho, AltoCabecera), g));
                    y += AltoCabecera;
                }
                if (!g.Expanded && !hideGroupCaptions) continue;
                foreach (NavBarItemLink l in g.ItemLinks.list)
                {
                    filas.Add(new KeyValuePair<Rectangle, object>(new Rectangle(0, y, ancho, AltoLink), l));
                    y += AltoLink;
                }
                y += 4;
            }
            AutoScrollMinSize = new Size(0, y);
            Invalidate();
        }

        object Fila(Point p)
        {
            p.Offset(-AutoScrollPosition.X, -AutoScrollPosition.Y);
            foreach (KeyValuePair<Rectangle, object> f in filas)
                if (f.Key.Contains(p)) return f.Value;
            return null;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Reubicar();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics gr = e.Graphics;
            gr.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
            foreach (KeyValuePair<Rectangle, object> f in filas)
            {
                Rectangle r = f.Key;
                var g = f.Value as NavBarGroup;
                if (g != null)
                {
                    gr.FillRectangle(SystemBrushes.Control, r);
                    gr.DrawLine(SystemPens.ControlDark, r.Left, r.Bottom - 1, r.Right, r.Bottom - 1);
                    using (var negrita = new Font(Font, FontStyle.Bold))
                        TextRenderer.DrawText(gr, g.Caption, negrita, new Rectangle(r.X + 6, r.Y, r.Width - 6, r.Height),
                            SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                    continue;
                }
                var l = (NavBarItemLink)f.Value;
                if (f.Value == elegido) gr.FillRectangle(SystemBrushes.Highlight, r);
                else if (f.Value == encima) gr.FillRectangle(SystemBrushes.ControlLight, r);
                int x = r.X + 6;
                Image img = smallImages != null ? smallImages.GetImage(l.Item.SmallImageIndex) : null;
                if (img != null) gr.DrawImage(img, x, r.Y + (r.Height - img.Height) / 2, img.Width, img.Height);
                if (smallImages != null) x += smallImages.ImageSize.Width + 6;
                TextRenderer.DrawText(gr, l.Item.Caption, Font, new Rectangle(x, r.Y, r.Right - x, r.Height),
                    f.Value == elegido ? SystemColors.HighlightText : SystemColors.ControlText,
                    TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            object f = Fila(e.Location);
            if (f == encima) return;
            encima = f;
            var l = f as NavBarItemLink;
            // The SuperTip is shown only as the ToString text of a plain WinForms ToolTip, unlike
            // DevExpress, which shows the super tooltip itself.
            tip.SetToolTip(this, l != null && l.Item.SuperTip != null ? l.Item.SuperTip.ToString() : "");
            Cursor = f != null ? Cursors.Hand : Cursors.Default;
            Invalidate();
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            encima = null;
            Invalidate();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Button != MouseButtons.Left) return;
            object f = Fila(e.Location);
            var g = f as NavBarGroup;
            if (g != null)
            {
                g.Expanded = !g.Expanded;
                return;
            }
            var l = f as NavBarItemLink;
            if (l == null) return;
            elegido = l;
            Invalidate();
            l.Item.OnLinkClicked(l);
        }
    }
}
