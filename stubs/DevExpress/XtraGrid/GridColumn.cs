// Stand-in for DevExpress XtraGrid.Columns (GridColumn, its collection and options): the column
// settings the grid stand-in (built on System.Windows.Forms) shows and sorts by.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        internal Action Changed;
        DefaultBoolean allowSort;
        bool fixedWidth;

        public DefaultBoolean AllowSort { get { return allowSort; } set { allowSort = value; } }
        public bool FixedWidth { get { return fixedWidth; } set { fixedWidth = value; Changed?.Invoke(); } }
    }

    /// <summary>A column: shows the bound object's property named FieldName.</summary>
    public class GridColumn
    {
        string caption, fieldName = "";
        int width = 75, minWidth = 20, maxWidth, visibleIndex = -1;
        bool visible;
        RepositoryItem columnEdit;
        ColumnSortOrder sortOrder;
        readonly OptionsColumn optionsColumn = new OptionsColumn();
        readonly AppearanceObject appearanceCell = new AppearanceObject();
        readonly AppearanceObject appearanceHeader = new AppearanceObject();
        readonly FormatInfo displayFormat = new FormatInfo();
        readonly GridColumnSummaryItemCollection summary;

        public GridColumn()
        {
            summary = new GridColumnSummaryItemCollection();
            optionsColumn.Changed = Changed;
            appearanceCell.Changed += (s, e) => Changed();
            appearanceHeader.Changed += (s, e) => Changed();
        }

        internal GridView View { get; set; }

        void Changed() { if (View != null) View.OnColumnChanged(); }

        public string Name { get; set; }
        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public string FieldName { get { return fieldName; } set { fieldName = value ?? ""; Changed(); } }

        /// <summary>The width shown (read back from the grid, so user resizing counts); set, kept between MinWidth and MaxWidth.</summary>
        public int Width
        {
            get { return Shown != null && Shown.DataGridView != null ? Shown.Width : StoredWidth; }
            set { width = value; Changed(); }
        }

        /// <summary>The width asked for (by code or by the user's last resize), 0 MaxWidth meaning no maximum.</summary>
        internal int StoredWidth
        {
            get
            {
                int w = Math.Max(width, minWidth);
                return maxWidth > 0 ? Math.Min(w, maxWidth) : w;
            }
        }

        /// <summary>The grid column showing this column, while it is visible.</summary>
        internal System.Windows.Forms.DataGridViewColumn Shown { get; set; }
        public int MinWidth { get { return minWidth; } set { minWidth = value; Changed(); } }
        public int MaxWidth { get { return maxWidth; } set { maxWidth = value; Changed(); } }

        /// <summary>Set by the grid when the user resizes the column (no layout round trip).</summary>
        internal void SetWidthFromGrid(int w) { width = w; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (!value) visibleIndex = -1;
                else if (visibleIndex < 0) visibleIndex = View == null ? 0 : View.Columns.VisibleCount();
                Changed();
            }
        }

        /// <summary>Position among the visible columns, or -1 when hidden.</summary>
        public int VisibleIndex
        {
            get { return !visible ? -1 : View == null ? visibleIndex : View.Columns.VisibleOrder().IndexOf(this); }
            set
            {
                visibleIndex = value;
                visible = value >= 0;
                Changed();
            }
        }
        internal int StoredVisibleIndex { get { return visibleIndex; } }

        public RepositoryItem ColumnEdit { get { return columnEdit; } set { columnEdit = value; Changed(); } }
        public OptionsColumn OptionsColumn { get { return optionsColumn; } }
        public AppearanceObject AppearanceCell { get { return appearanceCell; } }
        public AppearanceObject AppearanceHeader { get { return appearanceHeader; } }
        public FormatInfo DisplayFormat { get { return displayFormat; } }
        public StringAlignment ImageAlignment { get; set; }
        public GridColumnSummaryItemCollection Summary { get { return summary; } }
        public ColumnSortMode SortMode { get; set; }

        public ColumnSortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                if (sortOrder == value) return;
                sortOrder = value;
                if (View != null) View.OnSortOrderChanged(this);
            }
        }

        internal void ClearSortOrder() { sortOrder = ColumnSortOrder.None; }

        public override string ToString() { return string.IsNullOrEmpty(caption) ? fieldName : caption; }
    }

    /// <summary>Columns of a view, in AddRange order; the string indexer looks a column up by FieldName.</summary>
    public class GridColumnCollection : IEnumerable<GridColumn>, IEnumerable
    {
        readonly GridView view;
        readonly List<GridColumn> list = new List<GridColumn>();

        internal GridColumnCollection(GridView view) { this.view = view; }

        public GridColumn this[int index] { get { return list[index]; } }

        public GridColumn this[string fieldName]
        {
            get
            {
                foreach (GridColumn c in list)
                    if (c.FieldName == fieldName) return c;
                return null;
            }
        }

        /// <summary>
        /// In this stub columns can be added only through AddRange, and none can be removed;
        /// DevExpress's GridColumnCollection also offers Add, AddField, Remove and Clear.
        /// </summary>
        public void AddRange(GridColumn[] columns)
        {
            foreach (GridColumn c in columns) { c.View = view; list.Add(c); }
            view.OnColumnChanged();
        }

        internal int VisibleCount()
        {
            int n = 0;
            foreach (GridColumn c in list) if (c.Visible) n++;
            return n;
        }

        /// <summary>The visible columns in display order (VisibleIndex, then collection order).</summary>
        internal List<GridColumn> VisibleOrder()
        {
            var vis = new List<GridColumn>();
            foreach (GridColumn c in list) if (c.Visible) vis.Add(c);
            var pos = new Dictionary<GridColumn, int>();
            for (int i = 0; i < list.Count; i++) pos[list[i]] = i;
            vis.Sort((a, b) => a.StoredVisibleIndex != b.StoredVisibleIndex
                ? a.StoredVisibleIndex.CompareTo(b.StoredVisibleIndex) : pos[a].CompareTo(pos[b]));
            return vis;
        }

        public IEnumerator<GridColumn> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }
}
