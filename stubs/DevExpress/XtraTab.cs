// Stand-in for DevExpress XtraTab (XtraTabControl, XtraTabPage, page change events) and the
// DevExpress.XtraTab.Buttons namespace, built on System.Windows.Forms TabControl/TabPage: a hidden
// page (PageVisible) leaves the tab strip and comes back at its place; a disabled page cannot be
// chosen by the user; the page icons come from an ImageCollection.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraTab
{
    public enum TabHeaderLocation { Top, Bottom, Left, Right }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);
    public delegate void TabPageChangingEventHandler(object sender, TabPageChangingEventArgs e);

    public class TabPageChangedEventArgs : EventArgs
    {
        internal TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page) { PrevPage = prevPage; Page = page; }
        internal XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public class TabPageChangingEventArgs : TabPageChangedEventArgs
    {
        internal TabPageChangingEventArgs(XtraTabPage prevPage, XtraTabPage page) : base(prevPage, page) { }
        public bool Cancel { get; set; }
    }

    public class XtraTabPage : TabPage
    {
        bool pageVisible = true;
        internal XtraTabControl dueño;

        public bool PageVisible
        {
            get { return pageVisible; }
            set
            {
                if (pageVisible == value) return;
                pageVisible = value;
                if (dueño != null) dueño.CambiarVisibilidad(this);
            }
        }

        public bool PageEnabled
        {
            get { return Enabled; }
            set { Enabled = value; if (Parent != null) Parent.Invalidate(); }
        }
    }

    public class XtraTabControl : TabControl, ISupportInitialize
    {
        /// <summary>Every page in its order, hidden ones included (where a shown page goes back).</summary>
        readonly List<XtraTabPage> todas = new List<XtraTabPage>();
        XtraTabPage pendiente, ultima;
        bool moviendo, programatico;
        ImageCollection images;
        TabHeaderLocation headerLocation;

        public event TabPageChangedEventHandler SelectedPageChanged;
        public event TabPageChangingEventHandler SelectedPageChanging;

        public TabHeaderLocation HeaderLocation
        {
            get { return headerLocation; }
            set
            {
                headerLocation = value;
                Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom
                    : value == TabHeaderLocation.Left ? TabAlignment.Left
                    : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top;
            }
        }

        public ImageCollection Images
        {
            get { return images; }
            set
            {
                if (images != null) images.Changed -= AlCambiarImagenes;
                images = value;
                if (images != null) images.Changed += AlCambiarImagenes;
                AlCambiarImagenes(this, EventArgs.Empty);
            }
        }

        void AlCambiarImagenes(object sender, EventArgs e) { ImageList = images != null ? images.ImageList : null; }

        /// <summary>The shown page. Set before the page is added, it is chosen when the page arrives.</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return SelectedTab as XtraTabPage ?? pendiente; }
            set
            {
                if (value == null) return;
                if (!TabPages.Contains(value))
                {
                    if (!todas.Contains(value)) pendiente = value;
                    return;
                }
                if (value == SelectedTab) return;
                var args = new TabPageChangingEventArgs(ultima, value);
                if (SelectedPageChanging != null) SelectedPageChanging(this, args);
                if (args.Cancel) return;
                programatico = true;
                try { SelectedTab = value; }
                finally { programatico = false; }
                Notificar();
            }
        }

        public void BeginInit() { }
        public void EndInit() { Notificar(); }

        internal void CambiarVisibilidad(XtraTabPage p)
        {
            TabPage seleccionada = SelectedTab;
            moviendo = true;
            try
            {
                if (!p.PageVisible)
                {
                    if (TabPages.Contains(p)) TabPages.Remove(p);
                }
                else if (!TabPages.Contains(p))
                {
                    int indice = 0;
                    foreach (XtraTabPage q in todas)
                    {
                        if (q == p) break;
                        if (TabPages.Contains(q)) indice++;
                    }
                    TabPages.Insert(indice, p);
                }
                // The shown page stays shown when another page leaves or comes back.
                if (seleccionada != null && seleccionada != p && TabPages.Contains(seleccionada) && SelectedTab != seleccionada)
                    SelectedTab = seleccionada;
            }
            finally { moviendo = false; }
            Notificar();
        }

        /// <summary>Raises SelectedPageChanged when the shown page is not the last one reported.</summary>
        void Notificar()
        {
            var actual = SelectedTab as XtraTabPage;
            if (actual == ultima) return;
            XtraTabPage previa = ultima;
            ultima = actual;
            if (SelectedPageChanged != null) SelectedPageChanged(this, new TabPageChangedEventArgs(previa, actual));
        }

        protected override void OnSelecting(TabControlCancelEventArgs e)
        {
            base.OnSelecting(e);
            var p = e.TabPage as XtraTabPage;
            if (programatico || moviendo || e.Cancel || p == null || p == ultima) return;
            if (!p.PageEnabled)
            {
                e.Cancel = true;
                return;
            }
            var args = new TabPageChangingEventArgs(ultima, p);
            if (SelectedPageChanging != null) SelectedPageChanging(this, args);
            e.Cancel = args.Cancel;
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (!moviendo) Notificar();
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            var p = e.Control as XtraTabPage;
            if (p == null || moviendo) return;
            p.dueño = this;
            if (!todas.Contains(p)) todas.Add(p);
            if (!p.PageVisible)
            {
                CambiarVisibilidad(p);
                return;
            }
            if (p == pendiente)
            {
                pendiente = null;
                programatico = true;
                try { SelectedTab = p; }
                finally { programatico = false; }
            }
            Notificar();
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            var p = e.Control as XtraTabPage;
            if (p == null || moviendo) return;
            todas.Remove(p);
            p.dueño = null;
            Notificar();
        }
    }
}

namespace DevExpress.XtraTab.Buttons
{
    /// <summary>Placeholder: the program imports this namespace but uses none of its types.</summary>
    public sealed class TabButtonsNamespace { }
}
