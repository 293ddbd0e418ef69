// Stand-in for DevExpress XtraBars bar items (BarItem, BarButtonItem, BarCheckItem, BarEditItem,
// BarStaticItem, RibbonGalleryBarItem, item links, ItemClickEventArgs) and DevExpress.XtraBars.Helpers
// (SkinHelper), built on System.Windows.Forms: items are not controls; each link that shows an item
// gets a ToolStripItem view that follows the item's caption, state and image. Looks are stored only.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Each BarItem keeps a list of the links that show it. Adding an item to a
    /// BarItemLinkCollection creates a link, records it on the item and calls Cambio so the owner
    /// can rebuild. The owner then asks each link for a ToolStripItem view of the kind its
    /// TipoVista names, and subclasses override CrearVista and ActualizarVista to choose and fill
    /// that view. Any property setter calls Refrescar, which rewrites every link's view and then
    /// calls that collection's VistaCambiada. A click on a view goes through the link to the item's
    /// OnClick, and a click in a ribbon group also calls the ribbon's CerrarTemporal. A
    /// BarEditItem's view hosts an AnfitrionEditor, whose editor writes changes back to EditValue;
    /// the poniendo flag stops values the item itself pushes from coming back.
    /// </summary>
    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    public class ItemClickEventArgs : EventArgs
    {
        internal ItemClickEventArgs(BarItem item, BarItemLink link) { Item = item; Link = link; }
        /// <summary>
        /// Item and Link are internal in this stub, so code outside the stub cannot read them,
        /// unlike DevExpress, where both are public.
        /// </summary>
        internal BarItem Item { get; private set; }
        internal BarItemLink Link { get; private set; }
    }

    public enum BarItemVisibility { Always, Never, OnlyInCustomizing }
    public enum BarItemLinkAlignment { Default, Right }

    /// <summary>Where a link is shown, which decides the kind of its view.</summary>
    internal enum TipoVista { Grupo, Barra, Estado, Menu }

    public class BarItemAppearances
    {
        readonly AppearanceObject normal = new AppearanceObject();
        public AppearanceObject Normal { get { return normal; } }
    }

    /// <summary>One place where an item is shown; it owns the item's view there.</summary>
    public class BarItemLink
    {
        internal readonly BarItemLinkCollection owner;
        internal ToolStripItem vista;
        internal TipoVista tipo;

        internal BarItemLink(BarItem item, bool beginGroup, BarItemLinkCollection owner)
        {
            Item = item;
            BeginGroup = beginGroup;
            this.owner = owner;
        }

        internal BarItem Item { get; private set; }
        internal bool BeginGroup { get; set; }

        internal RibbonControl Ribbon { get { return owner.ObtenerRibbon != null ? owner.ObtenerRibbon() : null; } }

        /// <summary>Large style: a ribbon group link of an item that has a large image.</summary>
        internal bool Grande { get { return tipo == TipoVista.Grupo && Item.LargeImageIndex >= 0 && !(Item is BarEditItem); } }

        internal ToolStripItem CrearVista(TipoVista tipo)
        {
            this.tipo = tipo;
            vista = Item.CrearVista(this);
            vista.ImageScaling = ToolStripItemImageScaling.None;
            Actualizar();
            return vista;
        }

        internal void Actualizar()
        {
            if (vista != null) Item.ActualizarVista(this, vista);
        }

        internal void Click()
        {
            Item.OnClick(this);
            RibbonControl r = Ribbon;
            if (r != null && tipo == TipoVista.Grupo) r.CerrarTemporal();
        }
    }

    public class BarItemLinkCollection : IEnumerable
    {
        internal readonly List<BarItemLink> list = new List<BarItemLink>();
        /// <summary>The ribbon whose image collections the views use.</summary>
        internal Func<RibbonControl> ObtenerRibbon;
        /// <summary>Called after a link is added (the owner rebuilds its views).</summary>
        internal Action Cambio;
        /// <summary>Called after a view of these links changed (the owner may relayout).</summary>
        internal Action VistaCambiada;

        public BarItemLink Add(BarItem item) { return Add(item, false); }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            var link = new BarItemLink(item, beginGroup, this);
            list.Add(link);
            item.links.Add(link);
            if (Cambio != null) Cambio();
            return link;
        }

        public IEnumerator GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>A command: shown by each of its links; raises ItemClick when a view is clicked.</summary>
    public class BarItem : Component
    {
        string caption = "";
        bool enabled = true;
        BarItemVisibility visibility;
        int imageIndex = -1, largeImageIndex = -1;
        SuperToolTip superTip;
        readonly BarItemAppearances itemAppearance = new BarItemAppearances();
        internal readonly List<BarItemLink> links = new List<BarItemLink>();

        public BarItem() { itemAppearance.Normal.Changed += (s, e) => Refrescar(); }

        public int Id { get; set; }
        public string Name { get; set; }

        public string Caption { get { return caption; } set { caption = value ?? ""; Refrescar(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refrescar(); } }
        public BarItemVisibility Visibility { get { return visibility; } set { visibility = value; Refrescar(); } }
        public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Refrescar(); } }
        public int LargeImageIndex { get { return largeImageIndex; } set { largeImageIndex = value; Refrescar(); } }
        public SuperToolTip SuperTip { get { return superTip; } set { superTip = value; Refrescar(); } }
        public BarItemAppearances ItemAppearance { get { return itemAppearance; } }

        public event ItemClickEventHandler ItemClick;

        internal virtual void OnClick(BarItemLink link)
        {
            if (ItemClick != null) ItemClick(this, new ItemClickEventArgs(this, link));
        }

        internal void Refrescar()
        {
            foreach (BarItemLink l in links.ToArray())
            {
                l.Actualizar();
                if (l.owner.VistaCambiada != null) l.owner.VistaCambiada();
            }
        }

        internal virtual ToolStripItem CrearVista(BarItemLink link)
        {
            ToolStripItem v = link.tipo == TipoVista.Menu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            v.Click += (s, e) => link.Click();
            return v;
        }

        internal Image Imagen(BarItemLink link)
        {
            RibbonControl r = link.Ribbon;
            if (r == null) return null;
            if (link.Grande && r.LargeImages != null) return r.LargeImages.GetImage(largeImageIndex);
            if (imageIndex >= 0 && r.Images != null) return r.Images.GetImage(imageIndex);
            if (link.tipo == TipoVista.Menu && largeImageIndex >= 0 && r.LargeImages != null) return r.LargeImages.GetImage(largeImageIndex);
            return null;
        }

        internal virtual void ActualizarVista(BarItemLink link, ToolStripItem v)
        {
            v.Text = caption;
            v.Enabled = enabled;
            bool disponible = visibility != BarItemVisibility.Never && visibility != BarItemVisibility.OnlyInCustomizing;
            if (v.Available != disponible)
            {
                v.Available = disponible;
                // Mono's strips don't lay out again by themselves when an item appears.
                if (v.Owner != null) v.Owner.PerformLayout();
            }
            v.ToolTipText = superTip != null ? superTip.ToString() : "";
            v.Image = Imagen(link);
            if (itemAppearance.Normal.Options.UseFont) v.Font = itemAppearance.Normal.Font;
            if (link.Grande)
            {
                v.TextImageRelation = TextImageRelation.ImageAboveText;
                v.ImageAlign = ContentAlignment.TopCenter;
            }
            v.DisplayStyle = v.Image != null && caption.Length > 0 ? ToolStripItemDisplayStyle.ImageAndText
                : v.Image != null ? ToolStripItemDisplayStyle.Image : ToolStripItemDisplayStyle.Text;
        }
    }

    public class BarButtonItem : BarItem { }

    public class BarCheckItem : BarItem
    {
        bool isChecked;

        public bool Checked
        {
            get { return isChecked; }
            set
            {
                if (isChecked == value) return;
                isChecked = value;
                Refrescar();
                if (CheckedChanged != null) CheckedChanged(this, new ItemClickEventArgs(this, null));
            }
        }

        public event ItemClickEventHandler CheckedChanged;

        internal override void OnClick(BarItemLink link)
        {
            Checked = !Checked;
            base.OnClick(link);
        }

        internal override void ActualizarVista(BarItemLink link, ToolStripItem v)
        {
            base.ActualizarVista(link, v);
            var b = v as ToolStripButton;
            if (b != null) b.Checked = isChecked;
            var m = v as ToolStripMenuItem;
            if (m != null) m.Checked = isChecked;
        }
    }

    public class BarStaticItem : BarItem
    {
        BarItemLinkAlignment alignment;
        StringAlignment textAlignment = StringAlignment.Center;

        public BarItemLinkAlignment Alignment { get { return alignment; } set { alignment = value; Refrescar(); } }
        public StringAlignment TextAlignment { get { return textAlignment; } set { textAlignment = value; Refrescar(); } }

        internal override ToolStripItem CrearVista(BarItemLink link)
        {
            ToolStripItem v = link.tipo == TipoVista.Estado ? new ToolStripStatusLabel() : new ToolStripLabel();
            v.Click += (s, e) => link.Click();
            return v;
        }

        internal override void ActualizarVista(BarItemLink link, ToolStripItem v)
        {
            base.ActualizarVista(link, v);
            v.Alignment = alignment == BarItemLinkAlignment.Right ? ToolStripItemAlignment.Right : ToolStripItemAlignment.Left;
            v.TextAlign = textAlignment == StringAlignment.Near ? ContentAlignment.MiddleLeft
                : textAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleCenter;
        }
    }

    /// <summary>A gallery shown as a drop-down list of its entries (SkinHelper fills it with skins).</summary>
    public class RibbonGalleryBarItem : BarItem
    {
        internal readonly List<string> elementos = new List<string>();
        internal Action<string> alElegir;
        internal Func<string> elegido;

        internal override ToolStripItem CrearVista(BarItemLink link)
        {
            ToolStripDropDownItem v = link.tipo == TipoVista.Menu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            v.DropDownItems.Add(new ToolStripMenuItem());
            v.DropDownOpening += (s, e) =>
            {
                v.DropDownItems.Clear();
                string actual = elegido != null ? elegido() : null;
                foreach (string nombre in elementos)
                {
                    string n = nombre;
                    var m = new ToolStripMenuItem(n) { Checked = n == actual };
                    m.Click += (s2, e2) => { if (alElegir != null) alElegir(n); link.Click(); };
                    v.DropDownItems.Add(m);
                }
            };
            return v;
        }
    }

    /// <summary>An item showing an editor built from its Edit settings; EditValue follows the editor.</summary>
    public class BarEditItem : BarItem
    {
        RepositoryItem edit;
        object editValue;
        int width = -1, editHeight = -1;

        public bool AutoHideEdit { get; set; }
        public RepositoryItem Edit { get { return edit; } set { edit = value; Rehacer(); } }
        public int Width { get { return width; } set { width = value; Rehacer(); } }
        public int EditHeight { get { return editHeight; } set { editHeight = value; Rehacer(); } }

        public object EditValue
        {
            get { return editValue; }
            set
            {
                if (Equals(editValue, value)) return;
                editValue = value;
                foreach (BarItemLink l in links)
                {
                    var host = l.vista as ToolStripControlHost;
                    var a = host != null ? host.Control as AnfitrionEditor : null;
                    if (a != null) a.PonerValor(value);
                }
                if (EditValueChanged != null) EditValueChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler EditValueChanged;

        void Rehacer()
        {
            foreach (BarItemLink l in links)
            {
                var host = l.vista as ToolStripControlHost;
                var a = host != null ? host.Control as AnfitrionEditor : null;
                if (a != null) a.Construir();
            }
        }

        internal override ToolStripItem CrearVista(BarItemLink link)
        {
            var a = new AnfitrionEditor(this, link);
            var host = new ToolStripControlHost(a);
            host.AutoSize = false;
            host.Size = a.Size;
            a.SizeChanged += (s, e) =>
            {
                host.Size = a.Size;
                if (link.owner.VistaCambiada != null) link.owner.VistaCambiada();
            };
            return host;
        }

        internal override void ActualizarVista(BarItemLink link, ToolStripItem v)
        {
            v.Enabled = Enabled;
            v.Available = Visibility != BarItemVisibility.Never && Visibility != BarItemVisibility.OnlyInCustomizing;
            v.ToolTipText = SuperTip != null ? SuperTip.ToString() : "";
            var a = ((ToolStripControlHost)v).Control as AnfitrionEditor;
            if (a != null) a.PonerTitulo(Caption, Imagen(link));
        }
    }

    /// <summary>Caption plus the editor an edit item shows in one link.</summary>
    internal sealed class AnfitrionEditor : Panel
    {
        readonly BarEditItem item;
        readonly BarItemLink link;
        readonly Label titulo = new Label();
        Control editor;
        bool poniendo;

        internal AnfitrionEditor(BarEditItem item, BarItemLink link)
        {
            this.item = item;
            this.link = link;
            titulo.AutoSize = false;
            titulo.TextAlign = ContentAlignment.MiddleLeft;
            titulo.ImageAlign = ContentAlignment.MiddleLeft;
            Controls.Add(titulo);
            Construir();
        }

        /// <summary>Tallest editor the place allows (a ribbon group holds three rows).</summary>
        int AltoMaximo { get { return link.tipo == TipoVista.Grupo ? RibbonControl.AltoFilas : 24; } }

        internal void Construir()
        {
            if (editor != null)
            {
                Controls.Remove(editor);
                editor.Dispose();
                editor = null;
            }
            if (item.Edit != null) editor = item.Edit.CreateEditor();
            if (editor == null) editor = new Label { Text = item.EditValue != null ? item.EditValue.ToString() : "" };
            var dx = editor as IDxEdit;
            if (dx != null)
            {
                PonerValor(item.EditValue);
                dx.EditValueChanged += (s, e) => { if (!poniendo) item.EditValue = dx.EditValue; };
            }
            // Without a set Width a check box shows its box only (the caption is the item's).
            editor.AutoSize = false;
            int ancho = item.Width > 0 ? item.Width : editor is CheckBox ? 18 : 100;
            int alto = item.EditHeight > 0 ? item.EditHeight : editor.Height;
            editor.Size = new Size(ancho, Math.Min(Math.Max(alto, 20), AltoMaximo));
            Controls.Add(editor);
            Ubicar();
        }

        internal void PonerValor(object value)
        {
            var dx = editor as IDxEdit;
            if (dx == null) return;
            poniendo = true;
            try { dx.EditValue = value; }
            finally { poniendo = false; }
        }

        internal void PonerTitulo(string texto, Image imagen)
        {
            titulo.Text = texto;
            titulo.Image = imagen;
            titulo.Padding = imagen != null ? new Padding(imagen.Width + 2, 0, 0, 0) : Padding.Empty;
            titulo.Visible = texto.Length > 0 || imagen != null;
            Ubicar();
        }

        void Ubicar()
        {
            if (editor == null) return;
            int ancho = titulo.Visible ? titulo.PreferredWidth + titulo.Padding.Left + 2 : 0;
            int x = titulo.Visible ? ancho + 2 : 0;
            int alto = Math.Max(editor.Height, titulo.Visible ? titulo.Font.Height + 4 : 0);
            titulo.Bounds = new Rectangle(0, 0, ancho, alto);
            editor.Location = new Point(x, (alto - editor.Height) / 2);
            Size = new Size(x + editor.Width, alto);
        }
    }
}

namespace DevExpress.XtraBars.Helpers
{
    using DevExpress.LookAndFeel;

    public static class SkinHelper
    {
        /// <summary>Fills the gallery with the skins the program names; choosing one applies it.</summary>
        public static void InitSkinGallery(RibbonGalleryBarItem galleryItem)
        {
            galleryItem.elementos.Clear();
            galleryItem.elementos.AddRange(new[] { "DevExpress Style", "Darkroom", "McSkin" });
            galleryItem.alElegir = nombre => UserLookAndFeel.Default.SetSkinStyle(nombre);
            galleryItem.elegido = () => UserLookAndFeel.Default.ActiveSkinName;
        }
    }
}
