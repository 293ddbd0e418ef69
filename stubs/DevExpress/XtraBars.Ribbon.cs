// Stand-in for DevExpress XtraBars.Ribbon (RibbonForm, RibbonControl, RibbonPage, RibbonPageGroup,
// RibbonStatusBar, ApplicationMenu, the quick access toolbar), built on System.Windows.Forms: a
// header strip (application menu button, quick access items, page headers, page-header items) over
// a body showing the selected page's groups as columns of ToolStrip items. Looks are stored only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars.Ribbon
{
    public enum ShowPageHeadersMode { Default, Show, Hide }
    public enum RibbonQuickAccessToolbarLocation { Default, Hidden }

    public class RibbonForm : XtraForm
    {
        /// <summary>
        /// Ribbon and StatusBar are only stored, and the form keeps the plain WinForms caption.
        /// DevExpress instead draws the ribbon's application button and quick access toolbar into a
        /// RibbonForm's title bar.
        /// </summary>
        public RibbonControl Ribbon { get; set; }
        public RibbonStatusBar StatusBar { get; set; }
        public DefaultBoolean AllowFormGlass { get; set; }
    }

    public class RibbonBarItems : IEnumerable
    {
        readonly List<BarItem> list = new List<BarItem>();
        public void AddRange(BarItem[] items) { foreach (BarItem i in items) if (!list.Contains(i)) list.Add(i); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>Editor settings registered with the ribbon (registration only).</summary>
    public class RibbonRepositoryItems : IEnumerable
    {
        readonly List<RepositoryItem> list = new List<RepositoryItem>();
        public void AddRange(RepositoryItem[] items) { list.AddRange(items); }
        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class RibbonPageCollection : IEnumerable
    {
        readonly RibbonControl owner;
        internal readonly List<RibbonPage> list = new List<RibbonPage>();
        internal RibbonPageCollection(RibbonControl owner) { this.owner = owner; }

        public void AddRange(RibbonPage[] pages)
        {
            foreach (RibbonPage p in pages)
            {
                list.Add(p);
                p.Ribbon = owner;
            }
            owner.Programar();
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class RibbonPageGroupCollection : IEnumerable
    {
        readonly RibbonPage owner;
        internal readonly List<RibbonPageGroup> list = new List<RibbonPageGroup>();
        internal RibbonPageGroupCollection(RibbonPage owner) { this.owner = owner; }

        public void AddRange(RibbonPageGroup[] groups)
        {
            foreach (RibbonPageGroup g in groups)
            {
                list.Add(g);
                g.Page = owner;
            }
            if (owner.Ribbon != null) owner.Ribbon.Programar();
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    public class RibbonPage : Component
    {
        readonly RibbonPageGroupCollection groups;
        string text = "";

        public RibbonPage() { groups = new RibbonPageGroupCollection(this); }

        public string Name { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; if (Ribbon != null) Ribbon.Programar(); } }
        public RibbonPageGroupCollection Groups { get { return groups; } }
        internal RibbonControl Ribbon { get; set; }
    }

    public class RibbonPageGroup : Component
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        string text = "";

        public RibbonPageGroup()
        {
            itemLinks.ObtenerRibbon = () => Page != null ? Page.Ribbon : null;
            itemLinks.Cambio = () => { if (Page != null && Page.Ribbon != null) Page.Ribbon.Programar(); };
        }

        public string Name { get; set; }
        public string Text { get { return text; } set { text = value ?? ""; if (Page != null && Page.Ribbon != null) Page.Ribbon.Programar(); } }
        /// <summary>
        /// AllowMinimize and AllowTextClipping are stored only. A group here never collapses into a
        /// single drop-down button; the page panel scrolls instead. DevExpress collapses groups
        /// that allow it when the ribbon is too narrow.
        /// </summary>
        public bool AllowMinimize { get; set; }
        public bool AllowTextClipping { get; set; }
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        internal RibbonPage Page { get; set; }
    }

    public class RibbonQuickAccessToolbar
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        internal RibbonQuickAccessToolbar(RibbonControl ribbon)
        {
            itemLinks.ObtenerRibbon = () => ribbon;
            itemLinks.Cambio = ribbon.Programar;
        }

        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }
        /// <summary>
        /// Stored only: no customize drop-down is added after the toolbar items, unlike DevExpress,
        /// which shows one at the end of the quick access toolbar when this is true.
        /// </summary>
        public bool ShowCustomizeItem { get; set; }
    }

    /// <summary>The application button's drop-down: its links become menu entries.</summary>
    public class ApplicationMenu : Component, ISupportInitialize
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();

        public ApplicationMenu() { itemLinks.ObtenerRibbon = () => Ribbon; }
        public ApplicationMenu(IContainer container) : this() { if (container != null) container.Add(this); }

        public string Name { get; set; }
        public RibbonControl Ribbon { get; set; }
        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }

        public void BeginInit() { }
        public void EndInit() { }

        internal void Llenar(ToolStripItemCollection destino)
        {
            RibbonControl.Vaciar(destino);
            foreach (BarItemLink l in itemLinks.list)
            {
                if (l.BeginGroup && destino.Count > 0) destino.Add(new ToolStripSeparator());
                destino.Add(l.CrearVista(TipoVista.Menu));
            }
        }
    }

    public class RibbonStatusBar : StatusStrip
    {
        readonly BarItemLinkCollection itemLinks = new BarItemLinkCollection();
        RibbonControl ribbon;

        public RibbonStatusBar()
        {
            LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            itemLinks.ObtenerRibbon = () => ribbon;
            itemLinks.Cambio = Construir;
        }

        public BarItemLinkCollection ItemLinks { get { return itemLinks; } }

        public RibbonControl Ribbon
        {
            get { return ribbon; }
            set
            {
                if (ribbon != null) ribbon.ImagenesCambiadas -= Actualizar;
                ribbon = value;
                if (ribbon != null) ribbon.ImagenesCambiadas += Actualizar;
                Actualizar(this, EventArgs.Empty);
            }
        }

        void Actualizar(object sender, EventArgs e) { foreach (BarItemLink l in itemLinks.list) l.Actualizar(); }

        void Construir()
        {
            RibbonControl.Vaciar(Items);
            foreach (BarItemLink l in itemLinks.list)
            {
                if (l.BeginGroup && Items.Count > 0) Items.Add(new ToolStripSeparator());
                Items.Add(l.CrearVista(TipoVista.Estado));
            }
        }
    }

    /// <summary>
    /// Page headers over the selected page's groups. Minimized shows the headers only; a header
    /// click then opens the page until a command of it is clicked.
    /// </summary>
    public class RibbonControl : UserControl, ISupportInitialize
    {
        /// <summary>Height of the three item rows of a group; the caption goes below.</summary>
        internal const int AltoFilas = 68;
        const int AltoCuerpo = AltoFilas + 24;

        readonly ToolStrip cabecera = new ToolStrip();
        readonly Panel cuerpo = new Panel();
        readonly RibbonPageCollection pages;
        readonly RibbonBarItems items = new RibbonBarItems();
        readonly RibbonRepositoryItems repositoryItems = new RibbonRepositoryItems();
        readonly BarItemLinkCollection pageHeaderItemLinks = new BarItemLinkCollection();
        readonly BarItemLinkCollection propios = new BarItemLinkCollection();
        readonly RibbonQuickAccessToolbar toolbar;
        readonly BarButtonItem expandCollapseItem = new BarButtonItem();
        ImageCollection images, largeImages;
        RibbonPage seleccionada;
        bool minimized, abiertoTemporal, pendiente;
        int initCount;
        readonly Dictionary<RibbonPage, Control> paneles = new Dictionary<RibbonPage, Control>();

        /// <summary>Raised when Images or LargeImages change, so status bars refresh their pictures.</summary>
        internal event EventHandler ImagenesCambiadas;

        public RibbonControl()
        {
            pages = new RibbonPageCollection(this);
            toolbar = new RibbonQuickAccessToolbar(this);
            pageHeaderItemLinks.ObtenerRibbon = () => this;
            pageHeaderItemLinks.Cambio = Programar;
            propios.ObtenerRibbon = () => this;
            expandCollapseItem.ItemClick += (s, e) => Minimized = !Minimized;
            cabecera.GripStyle = ToolStripGripStyle.Hidden;
            cabecera.Dock = DockStyle.Top;
            cabecera.ImageScalingSize = new Size(16, 16);
            cuerpo.Dock = DockStyle.Fill;
            Controls.Add(cuerpo);
            Controls.Add(cabecera);
            Dock = DockStyle.Top;
            ShowApplicationButton = DefaultBoolean.Default;
            ShowCategoryInCaption = true;
            ShowToolbarCustomizeItem = true;
            ActualizarAlto();
        }

        public object ApplicationButtonDropDownControl { get; set; }
        public Bitmap ApplicationIcon { get; set; }
        public BarItem ExpandCollapseItem { get { return expandCollapseItem; } }
        public RibbonBarItems Items { get { return items; } }
        public RibbonPageCollection Pages { get { return pages; } }
        public RibbonRepositoryItems RepositoryItems { get { return repositoryItems; } }
        public BarItemLinkCollection PageHeaderItemLinks { get { return pageHeaderItemLinks; } }
        public RibbonQuickAccessToolbar Toolbar { get { return toolbar; } }
        public RibbonStatusBar StatusBar { get; set; }
        public int MaxItemId { get; set; }
        public DefaultBoolean ShowApplicationButton { get; set; }
        public bool ShowCategoryInCaption { get; set; }
        public DefaultBoolean ShowExpandCollapseButton { get; set; }
        /// <summary>
        /// ShowFullScreenButton and ShowPageHeadersMode are stored only. The stub never adds a
        /// full-screen button and always shows page headers. DevExpress adds that button when it is
        /// True and hides the headers when the mode is Hide.
        /// </summary>
        public DefaultBoolean ShowFullScreenButton { get; set; }
        public ShowPageHeadersMode ShowPageHeadersMode { get; set; }
        public bool ShowToolbarCustomizeItem { get; set; }
        public RibbonQuickAccessToolbarLocation ToolbarLocation { get; set; }

        public ImageCollection Images
        {
            get { return images; }
            set { CambiarImagenes(ref images, value); }
        }

        public ImageCollection LargeImages
        {
            get { return largeImages; }
            set { CambiarImagenes(ref largeImages, value); }
        }

        public bool Minimized
        {
            get { return minimized; }
            set
            {
                minimized = value;
                abiertoTemporal = false;
                expandCollapseItem.Caption = minimized ? "\u25BC" : "\u25B2";
                ActualizarAlto();
            }
        }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0 && pendiente) Construir();
        }

        void CambiarImagenes(ref ImageCollection campo, ImageCollection value)
        {
            if (campo != null) campo.Changed -= AlCambiarImagenes;
            campo = value;
            if (campo != null) campo.Changed += AlCambiarImagenes;
            AlCambiarImagenes(this, EventArgs.Empty);
        }

        void AlCambiarImagenes(object sender, EventArgs e)
        {
            foreach (BarItem i in TodosLosItems()) i.Refrescar();
            if (ImagenesCambiadas != null) ImagenesCambiadas(this, EventArgs.Empty);
        }

        IEnumerable<BarItem> TodosLosItems()
        {
            var vistos = new List<BarItem>();
            foreach (BarItem i in items) vistos.Add(i);
            foreach (RibbonPage p in pages.list)
                foreach (RibbonPageGroup g in p.Groups.list)
                    foreach (BarItemLink l in g.ItemLinks.list)
                        if (!vistos.Contains(l.Item)) vistos.Add(l.Item);
            return vistos;
        }

        /// <summary>Rebuilds the views now, or at EndInit while the designer is filling the ribbon.</summary>
        internal void Programar()
        {
            if (initCount > 0) pendiente = true;
            else Construir();
        }

        void Construir()
        {
            pendiente = false;
            SuspendLayout();
            cabecera.SuspendLayout();
            Vaciar(cabecera.Items);
            foreach (Control c in paneles.Values) c.Dispose();
            paneles.Clear();
            propios.list.Clear();

            var menu = ApplicationButtonDropDownControl as ApplicationMenu;
            if (ShowApplicationButton == DefaultBoolean.True || (ShowApplicationButton == DefaultBoolean.Default && menu != null))
            {
                var boton = new ToolStripDropDownButton();
                boton.Image = ApplicationIcon != null ? new Bitmap(ApplicationIcon, 20, 20) : null;
                boton.ImageScaling = ToolStripItemImageScaling.None;
                boton.DropDownItems.Add(new ToolStripMenuItem());
                boton.DropDownOpening += (s, e) =>
                {
                    if (menu != null) menu.Llenar(boton.DropDownItems);
                    else boton.DropDownItems.Clear();
                };
                cabecera.Items.Add(boton);
            }
            if (ToolbarLocation != RibbonQuickAccessToolbarLocation.Hidden && toolbar.ItemLinks.list.Count > 0)
            {
                foreach (BarItemLink l in toolbar.ItemLinks.list) cabecera.Items.Add(l.CrearVista(TipoVista.Barra));
                cabecera.Items.Add(new ToolStripSeparator());
            }
            if (seleccionada == null || !pages.list.Contains(seleccionada))
                seleccionada = pages.list.Count > 0 ? pages.list[0] : null;
            foreach (RibbonPage p in pages.list)
            {
                RibbonPage pagina = p;
                var encabezado = new ToolStripButton(p.Text) { Tag = p, Checked = p == seleccionada };
                encabezado.Click += (s, e) => ElegirPagina(pagina);
                cabecera.Items.Add(encabezado);
                Control panel = ConstruirPagina(p);
                panel.Visible = p == seleccionada;
                paneles[p] = panel;
                cuerpo.Controls.Add(panel);
            }
            if (ShowExpandCollapseButton == DefaultBoolean.True)
            {
                ToolStripItem v = propios.Add(expandCollapseItem).CrearVista(TipoVista.Barra);
                v.Alignment = ToolStripItemAlignment.Right;
                cabecera.Items.Add(v);
            }
            for (int i = pageHeaderItemLinks.list.Count - 1; i >= 0; i--)
            {
                ToolStripItem v = pageHeaderItemLinks.list[i].CrearVista(TipoVista.Barra);
                v.Alignment = ToolStripItemAlignment.Right;
                cabecera.Items.Add(v);
            }
            expandCollapseItem.Caption = minimized ? "\u25BC" : "\u25B2";
            cabecera.ResumeLayout(true);
            ResumeLayout(true);
            ActualizarAlto();
        }

        Control ConstruirPagina(RibbonPage p)
        {
            var panel = new FlowLayoutPanel();
            panel.Dock = DockStyle.Fill;
            panel.WrapContents = false;
            panel.AutoScroll = true;   // groups wider than the window stay reachable
            panel.FlowDirection = FlowDirection.LeftToRight;
            foreach (RibbonPageGroup g in p.Groups.list) panel.Controls.Add(new VistaGrupo(g));
            return panel;
        }

        internal static void Vaciar(ToolStripItemCollection items)
        {
            var viejos = new ToolStripItem[items.Count];
            items.CopyTo(viejos, 0);
            items.Clear();
            foreach (ToolStripItem i in viejos) i.Dispose();
        }

        void ElegirPagina(RibbonPage p)
        {
            if (minimized && abiertoTemporal && p == seleccionada)
            {
                CerrarTemporal();
                return;
            }
            seleccionada = p;
            foreach (ToolStripItem i in cabecera.Items)
            {
                var b = i as ToolStripButton;
                if (b != null && b.Tag is RibbonPage) b.Checked = b.Tag == p;
            }
            foreach (KeyValuePair<RibbonPage, Control> kv in paneles) kv.Value.Visible = kv.Key == p;
            if (minimized)
            {
                abiertoTemporal = true;
                ActualizarAlto();
            }
        }

        /// <summary>Closes a page opened from a minimized ribbon (after one of its commands ran).</summary>
        internal void CerrarTemporal()
        {
            if (!abiertoTemporal) return;
            abiertoTemporal = false;
            ActualizarAlto();
        }

        void ActualizarAlto()
        {
            bool verCuerpo = !minimized || abiertoTemporal;
            cuerpo.Visible = verCuerpo;
            Height = cabecera.PreferredSize.Height + (verCuerpo ? AltoCuerpo : 0);
        }

        protected override void OnHandleCreated(EventArgs e)
        {
            base.OnHandleCreated(e);
            if (pendiente && initCount == 0) Construir();
        }
    }

    /// <summary>A group: its links in columns (a large item alone, small ones three high) over its caption.</summary>
    internal sealed class VistaGrupo : Panel
    {
        readonly List<ToolStrip> columnas = new List<ToolStrip>();
        readonly Label titulo = new Label();

        internal VistaGrupo(RibbonPageGroup g)
        {
            Height = RibbonControl.AltoFilas + 22;
            Margin = new Padding(0, 0, 2, 0);
            titulo.Text = g.Text;
            titulo.AutoSize = false;
            titulo.Dock = DockStyle.Bottom;
            titulo.Height = 16;
            titulo.TextAlign = ContentAlignment.MiddleCenter;
            titulo.ForeColor = SystemColors.GrayText;
            Controls.Add(titulo);
            ToolStrip actual = null;
            int enColumna = 0;
            foreach (BarItemLink l in g.ItemLinks.list)
            {
                ToolStripItem v = l.CrearVista(TipoVista.Grupo);
                bool sola = l.Grande || (l.Item is BarEditItem && v.Height > RibbonControl.AltoFilas / 2);
                if (actual == null || sola || l.BeginGroup || enColumna >= 3)
                {
                    actual = NuevaColumna();
                    enColumna = 0;
                }
                actual.Items.Add(v);
                enColumna++;
                if (sola) enColumna = 3;
            }
            g.ItemLinks.VistaCambiada = Ubicar;
            Ubicar();
        }

        ToolStrip NuevaColumna()
        {
            var c = new ToolStrip();
            c.Dock = DockStyle.None;
            c.AutoSize = false;
            c.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            c.GripStyle = ToolStripGripStyle.Hidden;
            c.CanOverflow = false;
            c.Renderer = new ToolStripProfessionalRenderer { RoundedEdges = false };
            c.Padding = new Padding(1);
            columnas.Add(c);
            Controls.Add(c);
            return c;
        }

        void Ubicar()
        {
            if (IsDisposed) return;
            int x = 2;
            foreach (ToolStrip c in columnas)
            {
                bool alguno = false;
                foreach (ToolStripItem i in c.Items) alguno |= i.Available;
                c.Visible = alguno;
                if (!alguno) continue;
                c.PerformLayout();
                c.Bounds = new Rectangle(new Point(x, 1), c.GetPreferredSize(Size.Empty));
                x += c.Width + 2;
            }
            Width = Math.Max(x, TextRenderer.MeasureText(titulo.Text, titulo.Font).Width + 8);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.DrawLine(SystemPens.ControlDark, Width - 1, 4, Width - 1, Height - 4);
        }
    }
}
