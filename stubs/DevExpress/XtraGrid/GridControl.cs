// Stand-in for DevExpress XtraGrid (GridControl, summary items, ColumnSortMode), built on
// System.Windows.Forms: a UserControl hosting a DataGridView in virtual mode (rows come from the
// MainView, cells are painted here) plus a footer strip that shows the column summaries. Mouse and
// key events are re-raised by the GridView; drag and drop events by the GridControl itself.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid
{
    /// <summary>
    /// This stub's ColumnSortMode has no Custom member, unlike DevExpress's, which has one for
    /// sorting through the CustomColumnSort event.
    /// </summary>
    public enum ColumnSortMode { Default, Value, DisplayText }

    public class GridSummaryItem
    {
        public GridSummaryItem() : this(SummaryItemType.None, "", "") { }

        public GridSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
        {
            SummaryType = summaryType; FieldName = fieldName; DisplayFormat = displayFormat;
        }

        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public string DisplayFormat { get; set; }
        /// <summary>The value computed after the last data refresh.</summary>
        public object SummaryValue { get; internal set; }

        internal string GetDisplayText()
        {
            if (SummaryValue == null) return "";
            if (string.IsNullOrEmpty(DisplayFormat)) return Convert.ToString(SummaryValue);
            try { return string.Format(DisplayFormat, SummaryValue); }
            catch (FormatException) { return Convert.ToString(SummaryValue); }
        }
    }

    public class GridColumnSummaryItem : GridSummaryItem
    {
        public GridColumnSummaryItem() { }
        public GridColumnSummaryItem(SummaryItemType summaryType) : base(summaryType, "", "") { }
        public GridColumnSummaryItem(SummaryItemType summaryType, string fieldName, string displayFormat)
            : base(summaryType, fieldName, displayFormat) { }
    }

    public class GridColumnSummaryItemCollection : IEnumerable<GridSummaryItem>, IEnumerable
    {
        readonly List<GridSummaryItem> list = new List<GridSummaryItem>();
        internal GridColumnSummaryItemCollection() { }

        public int Count { get { return list.Count; } }
        public GridSummaryItem this[int index] { get { return list[index]; } }
        public void AddRange(GridSummaryItem[] items) { list.AddRange(items); }
        public IEnumerator<GridSummaryItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>Editor settings registered with a grid; Add(name) creates them by editor name.</summary>
    public class GridRepositoryItemCollection : IEnumerable<RepositoryItem>, IEnumerable
    {
        readonly List<RepositoryItem> list = new List<RepositoryItem>();

        public RepositoryItem Add(string editorName)
        {
            RepositoryItem item = RepositoryItem.CreateByEditorName(editorName);
            list.Add(item);
            return item;
        }

        public int Add(RepositoryItem item) { list.Add(item); return list.Count - 1; }
        public void AddRange(RepositoryItem[] items) { list.AddRange(items); }
        public IEnumerator<RepositoryItem> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    public class GridViewCollection : IEnumerable<BaseView>, IEnumerable
    {
        readonly List<BaseView> list = new List<BaseView>();

        public void Add(BaseView view) { if (!list.Contains(view)) list.Add(view); }
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
        public IEnumerator<BaseView> GetEnumerator() { return list.GetEnumerator(); }
        IEnumerator IEnumerable.GetEnumerator() { return list.GetEnumerator(); }
    }

    /// <summary>The grid control: shows its MainView's rows over DataSource.</summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        readonly Surface surface;
        readonly Footer footer;
        readonly GridRepositoryItemCollection repositoryItems = new GridRepositoryItemCollection();
        readonly GridViewCollection viewCollection = new GridViewCollection();
        BaseView mainView;
        object dataSource;
        int updateCount, syncing, templateHeight = -1;
        int[] heights = new int[0];

        public GridControl()
        {
            surface = new Surface(this);
            footer = new Footer(this);
            Controls.Add(surface);
            Controls.Add(footer);
        }

        GridView View { get { return mainView as GridView; } }

        public BaseView MainView
        {
            get { return mainView; }
            set
            {
                if (mainView == value) return;
                mainView = value;
                if (value == null) return;
                viewCollection.Add(value);
                value.GridControl = this;
                ApplyLayout();
                value.OnDataSourceChanged();
            }
        }

        /// <summary>A list of objects (BindingList changes show at once; other lists after RefreshData).</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (dataSource == value) { if (mainView != null) mainView.RefreshData(); return; }
                dataSource = value;
                if (mainView != null) mainView.OnDataSourceChanged();
            }
        }

        public GridRepositoryItemCollection RepositoryItems { get { return repositoryItems; } }
        public GridViewCollection ViewCollection { get { return viewCollection; } }

        public void BeginUpdate() { updateCount++; }

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            if (updateCount > 0) return;
            if (DataDirty) { DataDirty = false; if (mainView != null) mainView.RefreshData(); }
            surface.Invalidate();
        }

        internal bool IsUpdateLocked { get { return updateCount > 0; } }
        internal bool DataDirty { get; set; }

        public void RefreshDataSource() { if (mainView != null) mainView.RefreshData(); }

        /// <summary>
        /// In this stub the main view is returned for any point inside the client area; DevExpress
        /// returns the view under the point, which can be a detail view.
        /// </summary>
        public BaseView GetViewAt(Point pt) { return ClientRectangle.Contains(pt) ? mainView : null; }

        /// <summary>
        /// BeginInit does nothing in this stub, unlike DevExpress, where it holds off grid updates
        /// until the matching EndInit. Here only the view's own BeginInit/EndInit defers
        /// ApplyLayout.
        /// </summary>
        public void BeginInit() { }
        public void EndInit() { if (View != null && !View.IsInitializing) ApplyLayout(); }

        public new bool Focus() { return surface.Focus(); }

        /// <summary>Starts a drag from the grid; afterwards the grid forgets the pressed button.</summary>
        public new DragDropEffects DoDragDrop(object data, DragDropEffects allowedEffects)
        {
            DragDropEffects result = surface.DoDragDrop(data, allowedEffects);
            surface.EndMousePress();
            return result;
        }

        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set { base.AllowDrop = value; surface.AllowDrop = value; footer.AllowDrop = value; }
        }

        public override ContextMenuStrip ContextMenuStrip
        {
            get { return base.ContextMenuStrip; }
            set { base.ContextMenuStrip = value; surface.ContextMenuStrip = value; }
        }

        #region layout: view settings to the DataGridView
        /// <summary>Applies the view's columns and options, then its rows.</summary>
        internal void ApplyLayout()
        {
            GridView v = View;
            if (v == null || v.IsInitializing) return;
            syncing++;
            try
            {
                bool auto = v.OptionsView.ColumnAutoWidth;
                footer.Visible = v.OptionsView.ShowFooter;
                footer.Height = Font.Height + 10;
                surface.MultiSelect = v.OptionsSelection.MultiSelect;
                surface.ScrollBars = (v.VertScrollVisibility != ScrollVisibility.Never ? ScrollBars.Vertical : ScrollBars.None)
                    | (!auto && v.HorzScrollVisibility != ScrollVisibility.Never ? ScrollBars.Horizontal : ScrollBars.None);
                surface.AutoSizeColumnsMode = auto ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
                surface.DefaultCellStyle.Font = v.RowFont;
                bool rebuilt = SyncColumns(v, auto);
                int th = v.BaseRowHeight;
                if (th != templateHeight)
                {
                    surface.RowCount = 0;
                    surface.RowTemplate.Height = th;
                    templateHeight = th;
                    rebuilt = true;
                }
                SyncRows(v, rebuilt);
            }
            finally { syncing--; }
            surface.Invalidate();
            footer.Invalidate();
        }

        bool SyncColumns(GridView v, bool auto)
        {
            List<GridColumn> vis = v.Columns.VisibleOrder();
            bool same = vis.Count == surface.Columns.Count;
            for (int i = 0; same && i < vis.Count; i++) same = surface.Columns[i].Tag == vis[i];
            if (!same)
            {
                surface.RowCount = 0;
                foreach (GridColumn c in v.Columns) c.Shown = null;
                surface.Columns.Clear();
                foreach (GridColumn c in vis)
                {
                    var dc = new DataGridViewTextBoxColumn();
                    dc.Tag = c;
                    dc.SortMode = DataGridViewColumnSortMode.NotSortable;
                    surface.Columns.Add(dc);
                    c.Shown = dc;
                }
            }
            for (int i = 0; i < vis.Count; i++)
            {
                GridColumn c = vis[i];
                DataGridViewColumn dc = surface.Columns[i];
                int w = c.StoredWidth;
                bool fixedWidth = c.OptionsColumn.FixedWidth;
                dc.HeaderText = c.Caption ?? c.FieldName;
                dc.MinimumWidth = Math.Max(2, Math.Min(c.MinWidth, w));
                dc.AutoSizeMode = auto && fixedWidth ? DataGridViewAutoSizeColumnMode.None : DataGridViewAutoSizeColumnMode.NotSet;
                if (auto && !fixedWidth) dc.FillWeight = Math.Max(1, w);
                else dc.Width = w;
                dc.Resizable = fixedWidth ? DataGridViewTriState.False : DataGridViewTriState.True;
                dc.HeaderCell.Style.Alignment = ToCellAlignment(c.AppearanceHeader);
            }
            return !same;
        }

        static DataGridViewContentAlignment ToCellAlignment(AppearanceObject a)
        {
            if (!a.Options.UseTextOptions) return DataGridViewContentAlignment.MiddleLeft;
            switch (a.TextOptions.HAlignment)
            {
                case HorzAlignment.Center: return DataGridViewContentAlignment.MiddleCenter;
                case HorzAlignment.Far: return DataGridViewContentAlignment.MiddleRight;
                default: return DataGridViewContentAlignment.MiddleLeft;
            }
        }

        /// <summary>Row count and per-row heights (CalcRowHeight), then the focused row.</summary>
        void SyncRows(GridView v, bool rebuilt)
        {
            int n = surface.Columns.Count == 0 ? 0 : v.RowCount;
            if (rebuilt) heights = new int[0];
            if (surface.RowCount != n) surface.RowCount = n;
            int old = heights.Length;
            if (old != n)
            {
                Array.Resize(ref heights, n);
                for (int i = old; i < n; i++) heights[i] = templateHeight;
            }
            for (int i = 0; i < n; i++)
            {
                int h = v.HasCalcRowHeight ? v.RaiseCalcRowHeight(i, templateHeight) : templateHeight;
                if (h != heights[i]) { surface.Rows[i].Height = h; heights[i] = h; }
            }
            ShowFocusedRow(false);
        }

        /// <summary>The view's rows changed (new data, filter or sort).</summary>
        internal void OnViewDataChanged()
        {
            GridView v = View;
            if (v == null) return;
            syncing++;
            try { SyncRows(v, false); }
            finally { syncing--; }
            surface.Invalidate();
        }

        internal void InvalidateFooter() { footer.Invalidate(); }
        #endregion

        #region focus, selection, scrolling, hit test
        /// <summary>Moves the DataGridView's current row to the view's focused row.</summary>
        internal void ShowFocusedRow(bool fromCode)
        {
            GridView v = View;
            if (v == null) return;
            int f = v.FocusedRowHandle;
            syncing++;
            try
            {
                if (f < 0 || f >= surface.RowCount || surface.Columns.Count == 0)
                {
                    if (f < 0 && surface.CurrentCell != null) surface.CurrentCell = null;
                    return;
                }
                DataGridViewCell cur = surface.CurrentCell;
                if (cur == null || cur.RowIndex != f)
                    surface.CurrentCell = surface[cur == null ? 0 : cur.ColumnIndex, f];
                else if (fromCode)
                {
                    if (!surface.MultiSelect) surface.Rows[f].Selected = true;
                    MakeRowVisible(f);
                }
            }
            finally { syncing--; }
        }

        internal GridColumn FocusedColumn
        {
            get
            {
                DataGridViewCell cur = surface.CurrentCell;
                if (cur != null) return (GridColumn)surface.Columns[cur.ColumnIndex].Tag;
                return surface.Columns.Count > 0 ? (GridColumn)surface.Columns[0].Tag : null;
            }
        }

        internal void SelectRow(int rowHandle)
        {
            if (rowHandle < surface.RowCount) surface.Rows[rowHandle].Selected = true;
        }

        internal int[] GetSelectedRows()
        {
            var l = new List<int>();
            foreach (DataGridViewRow r in surface.SelectedRows) l.Add(r.Index);
            l.Sort();
            return l.ToArray();
        }

        /// <summary>Top of the rows area and its bottom, in DataGridView coordinates.</summary>
        void RowsArea(out int top, out int bottom)
        {
            top = surface.ColumnHeadersVisible ? surface.ColumnHeadersHeight : 0;
            bottom = surface.ClientSize.Height;
            if (surface.HorizontalBar.Visible) bottom -= surface.HorizontalBar.Height;
        }

        /// <summary>The row at a pixel of the scrolled rows area (0 = top of the first row), or -1 past the last.</summary>
        int RowAtOffset(int offset)
        {
            int acc = 0;
            for (int i = 0; i < heights.Length; i++)
            {
                acc += heights[i];
                if (offset < acc) return i;
            }
            return -1;
        }

        int OffsetOfRow(int row)
        {
            int acc = 0;
            for (int i = 0; i < row && i < heights.Length; i++) acc += heights[i];
            return acc;
        }

        /// <summary>First row shown (even partly), from the vertical scroll offset.</summary>
        internal int TopRowIndex
        {
            get { return Math.Max(0, RowAtOffset(surface.VerticalScrollingOffset)); }
            set
            {
                if (value < 0 || value >= surface.RowCount) return;
                int top, bottom;
                RowsArea(out top, out bottom);
                SetScrollOffset(Math.Max(0, Math.Min(OffsetOfRow(value), OffsetOfRow(heights.Length) - (bottom - top))));
            }
        }

        void SetScrollOffset(int offset)
        {
            if (surface.VerticalScrollingOffset == offset) return;
            surface.ScrollVertically(offset);
            if (surface.VerticalScrollingOffset != offset) surface.FirstDisplayedScrollingRowIndex = Math.Max(0, RowAtOffset(offset));
        }

        /// <summary>Scrolls the least needed to show a whole row.</summary>
        void MakeRowVisible(int row)
        {
            int top, bottom;
            RowsArea(out top, out bottom);
            int off = surface.VerticalScrollingOffset, rowTop = OffsetOfRow(row), rowBottom = rowTop + heights[row];
            if (rowTop < off) SetScrollOffset(rowTop);
            else if (rowBottom > off + bottom - top) SetScrollOffset(Math.Min(rowTop, rowBottom - (bottom - top)));
        }

        internal int LeftCoord
        {
            get { return surface.HorizontalScrollingOffset; }
            set { surface.HorizontalScrollingOffset = Math.Max(0, value); }
        }

        internal bool IsLastVisibleRow(int rowHandle)
        {
            int top, bottom;
            RowsArea(out top, out bottom);
            int off = surface.VerticalScrollingOffset, end = off + bottom - top;
            int lastShown = RowAtOffset(end - 1);
            if (lastShown < 0) lastShown = heights.Length - 1;
            int lastFull = OffsetOfRow(lastShown + 1) <= end ? lastShown : lastShown - 1;
            return rowHandle >= Math.Max(lastFull, TopRowIndex) && rowHandle <= lastShown;
        }

        GridColumn ColumnAtX(int x)
        {
            int xx = -surface.HorizontalScrollingOffset;
            foreach (DataGridViewColumn dc in surface.Columns)
            {
                xx += dc.Width;
                if (x < xx) return (GridColumn)dc.Tag;
            }
            return null;
        }

        /// <summary>What lies at a point in GridControl coordinates: header, row cell, the empty area below the rows...</summary>
        internal GridHitInfo CalcHitInfo(Point pt)
        {
            var info = new GridHitInfo(pt);
            if (footer.Visible && footer.Bounds.Contains(pt)) { info.HitTest = GridHitTest.Footer; return info; }
            if (!surface.Bounds.Contains(pt)) return info;
            int x = pt.X - surface.Left, y = pt.Y - surface.Top, top, bottom;
            RowsArea(out top, out bottom);
            if (surface.VerticalBar.Visible && x >= surface.ClientSize.Width - surface.VerticalBar.Width)
            { info.HitTest = GridHitTest.VScrollBar; return info; }
            if (y >= bottom)
            {
                if (surface.HorizontalBar.Visible) info.HitTest = GridHitTest.HScrollBar;
                return info;
            }
            info.Column = ColumnAtX(x);
            if (y < top)
            {
                if (info.Column != null) info.HitTest = GridHitTest.Column;
                return info;
            }
            int row = RowAtOffset(y - top + surface.VerticalScrollingOffset);
            if (row < 0) { info.HitTest = GridHitTest.EmptyRow; info.Column = null; return info; }
            info.RowHandle = row;
            info.HitTest = info.Column != null ? GridHitTest.RowCell : GridHitTest.Row;
            return info;
        }

        DXMouseEventArgs ToGridArgs(MouseEventArgs e)
        {
            return new DXMouseEventArgs(e.Button, e.Clicks, e.X + surface.Left, e.Y + surface.Top, e.Delta);
        }
        #endregion

        #region painting
        void PaintCell(DataGridViewCellPaintingEventArgs e)
        {
            GridView v = View;
            GridColumn c = (GridColumn)surface.Columns[e.ColumnIndex].Tag;
            Graphics g = e.Graphics;
            Rectangle cell = e.CellBounds;
            bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
            object value = v.GetRowCellValue(e.RowIndex, c);
            AppearanceObject app = v.CellAppearance(c, value, selected);
            using (var b = new SolidBrush(app.BackColor)) g.FillRectangle(b, cell);
            using (var p = new Pen(surface.GridColor))
            {
                if (v.OptionsView.ShowHorizontalLines != DefaultBoolean.False) g.DrawLine(p, cell.Left, cell.Bottom - 1, cell.Right - 1, cell.Bottom - 1);
                if (v.OptionsView.ShowVerticalLines != DefaultBoolean.False) g.DrawLine(p, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
            }
            var bounds = new Rectangle(cell.X, cell.Y, cell.Width - 1, cell.Height - 1);
            var cache = new GraphicsCache(g);
            var args = new RowCellCustomDrawEventArgs(cache, bounds, app, e.RowIndex, c, value, v.GetDisplayText(c, value));
            GraphicsState state = g.Save();
            g.SetClip(bounds, CombineMode.Intersect);
            try
            {
                v.RaiseCustomDrawCell(args);
                if (!args.Handled) PaintContent(g, cache, bounds, c, value, args.DisplayText, app);
            }
            finally { g.Restore(state); }
        }

        /// <summary>
        /// In this stub, cells are drawn here and not by the column's repository editor as in
        /// DevExpress. Only image combo boxes, check edits or bool values, and Image values get
        /// special drawing. Any other ColumnEdit shows the display text.
        /// </summary>
        static void PaintContent(Graphics g, GraphicsCache cache, Rectangle r, GridColumn c, object value, string text, AppearanceObject app)
        {
            Rectangle textRect = Rectangle.Inflate(r, -3, 0);
            RepositoryItemImageComboBox combo = c.ColumnEdit as RepositoryItemImageComboBox;
            if (combo != null)
            {
                var item = combo.Items.FindByValue(value);
                Image img = item != null && combo.SmallImages != null ? combo.SmallImages.Images[item.ImageIndex] : null;
                if (img != null)
                {
                    if (combo.GlyphAlignment == HorzAlignment.Center) { DrawImage(g, img, r, true); return; }
                    Rectangle ir = DrawImage(g, img, r, false);
                    textRect = new Rectangle(ir.Right + 3, r.Y, Math.Max(0, r.Right - ir.Right - 3), r.Height);
                }
            }
            else if (c.ColumnEdit is RepositoryItemCheckEdit || value is bool)
            {
                int s = Math.Min(13, Math.Min(r.Width, r.Height));
                var box = new Rectangle(r.X + (r.Width - s) / 2, r.Y + (r.Height - s) / 2, s, s);
                ControlPaint.DrawCheckBox(g, box, ButtonState.Flat | (value is bool && (bool)value ? ButtonState.Checked : ButtonState.Normal));
                return;
            }
            else if (value is Image)
            {
                DrawImage(g, (Image)value, r, true);
                return;
            }
            app.DrawString(cache, text, textRect);
        }

        /// <summary>Draws an image at its size (smaller if the cell is smaller), centred or at the left.</summary>
        static Rectangle DrawImage(Graphics g, Image img, Rectangle r, bool center)
        {
            float scale = Math.Min(1f, Math.Min((float)r.Width / img.Width, (float)r.Height / img.Height));
            int w = (int)(img.Width * scale), h = (int)(img.Height * scale);
            var ir = new Rectangle(center ? r.X + (r.Width - w) / 2 : r.X + 2, r.Y + (r.Height - h) / 2, w, h);
            g.DrawImage(img, ir);
            return ir;
        }

        void PaintFooter(Graphics g, Rectangle client)
        {
            g.Clear(SystemColors.Control);
            GridView v = View;
            if (v == null) return;
            var cache = new GraphicsCache(g);
            int x = surface.Left - surface.HorizontalScrollingOffset;
            foreach (DataGridViewColumn dc in surface.Columns)
            {
                GridColumn c = (GridColumn)dc.Tag;
                var r = new Rectangle(x + 1, 2, dc.Width - 2, client.Height - 4);
                x += dc.Width;
                // In this stub only a column's first summary item is drawn, in a single footer
                // line; DevExpress shows each item of a column's Summary collection.
                if (c.Summary.Count == 0 || r.Width <= 0) continue;
                var app = new AppearanceObject();
                app.Font = Font;
                var args = new FooterCellCustomDrawEventArgs(cache, r, c, app);
                v.RaiseCustomDrawFooterCell(args);
                if (args.Handled) continue;
                ControlPaint.DrawBorder(g, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
                app.DrawString(cache, c.Summary[0].GetDisplayText(), Rectangle.Inflate(r, -3, 0));
            }
        }
        #endregion

        /// <summary>The grid proper: a read-only DataGridView in virtual mode, painted by the GridControl.</summary>
        class Surface : DataGridView
        {
            readonly GridControl owner;

            public Surface(GridControl owner)
            {
                this.owner = owner;
                DoubleBuffered = true;
                VirtualMode = true;
                // In this stub cells are never edited in place, whatever the view's options say.
                // In DevExpress, an editable view opens the column's editor in the cell.
                ReadOnly = true;
                EditMode = DataGridViewEditMode.EditProgrammatically;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                AllowUserToOrderColumns = false;
                RowHeadersVisible = false;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                MultiSelect = false;
                ShowCellToolTips = false;
                StandardTab = true;
                BorderStyle = BorderStyle.None;
                BackgroundColor = SystemColors.Window;
                ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
                Dock = DockStyle.Fill;
            }

            internal ScrollBar HorizontalBar { get { return HorizontalScrollBar; } }
            internal ScrollBar VerticalBar { get { return VerticalScrollBar; } }

            /// <summary>
            /// Scrolls to a pixel offset through the scroll bar, as a user's scroll does (on Mono, setting
            /// FirstDisplayedScrollingRowIndex does not move the rows).
            /// </summary>
            internal void ScrollVertically(int offset)
            {
                ScrollBar bar = VerticalScrollBar;
                if (!bar.Visible) return;
                int value = Math.Max(bar.Minimum, Math.Min(offset, bar.Maximum - bar.LargeChange + 1));
                bar.Value = value;
                System.Reflection.MethodInfo onScroll = typeof(ScrollBar).GetMethod("OnScroll",
                    System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (onScroll != null) onScroll.Invoke(bar, new object[] { new ScrollEventArgs(ScrollEventType.ThumbPosition, value) });
            }

            /// <summary>After a drag the button is up; let the grid end its press.</summary>
            internal void EndMousePress()
            {
                base.OnMouseUp(new MouseEventArgs(MouseButtons.Left, 0, -1, -1, 0));
            }

            protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e)
            {
                GridView v = owner.View;
                if (v != null && e.ColumnIndex < Columns.Count)
                {
                    GridColumn c = (GridColumn)Columns[e.ColumnIndex].Tag;
                    e.Value = v.GetDisplayText(c, v.GetRowCellValue(e.RowIndex, c));
                }
                base.OnCellValueNeeded(e);
            }

            protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0 && owner.View != null)
                {
                    owner.PaintCell(e);
                    e.Handled = true;
                    return;
                }
                base.OnCellPainting(e);
            }

            protected override void OnCurrentCellChanged(EventArgs e)
            {
                base.OnCurrentCellChanged(e);
                if (owner.syncing == 0 && owner.View != null && CurrentCell != null)
                    owner.View.SetFocusedFromGrid(CurrentCell.RowIndex);
            }

            protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
            {
                base.OnColumnWidthChanged(e);
                owner.footer.Invalidate();
                GridColumn c = e.Column.Tag as GridColumn;
                if (c == null || owner.syncing > 0) return;
                if (AutoSizeColumnsMode != DataGridViewAutoSizeColumnsMode.Fill)
                {
                    if (c.MaxWidth > 0 && e.Column.Width > c.MaxWidth) e.Column.Width = c.MaxWidth;
                    else c.SetWidthFromGrid(e.Column.Width);
                }
                else if (MouseButtons == MouseButtons.Left)
                {
                    // The user drags a border: keep the new proportions as the columns' widths.
                    foreach (DataGridViewColumn dc in Columns) ((GridColumn)dc.Tag).SetWidthFromGrid(dc.Width);
                }
            }

            protected override void OnScroll(ScrollEventArgs e)
            {
                base.OnScroll(e);
                owner.footer.Invalidate();
            }

            // Mouse events go to the view first (in GridControl coordinates); Handled skips the grid's own handling.
            protected override void OnMouseDown(MouseEventArgs e)
            {
                GridView v = owner.View;
                DXMouseEventArgs a = owner.ToGridArgs(e);
                if (v != null) v.RaiseMouseDown(a);
                if (a.Handled) return;
                if (v != null && e.Button == MouseButtons.Right)
                {
                    GridHitInfo hi = owner.CalcHitInfo(a.Location);
                    if (hi.RowHandle >= 0 && hi.RowHandle != v.FocusedRowHandle) v.FocusedRowHandle = hi.RowHandle;
                }
                base.OnMouseDown(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                DXMouseEventArgs a = owner.ToGridArgs(e);
                if (owner.View != null) owner.View.RaiseMouseMove(a);
                if (!a.Handled) base.OnMouseMove(e);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                DXMouseEventArgs a = owner.ToGridArgs(e);
                if (owner.View != null) owner.View.RaiseMouseUp(a);
                if (!a.Handled) base.OnMouseUp(e);
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                if (owner.View != null) owner.View.RaiseClick(e);
            }

            protected override void OnDoubleClick(EventArgs e)
            {
                base.OnDoubleClick(e);
                if (owner.View != null) owner.View.RaiseDoubleClick(e);
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                if (owner.View != null) owner.View.RaiseKeyDown(e);
                if (!e.Handled) base.OnKeyDown(e);
            }

            protected override void OnDragEnter(DragEventArgs e) { owner.OnDragEnter(e); }
            protected override void OnDragOver(DragEventArgs e) { owner.OnDragOver(e); }
            protected override void OnDragDrop(DragEventArgs e) { owner.OnDragDrop(e); }
            protected override void OnDragLeave(EventArgs e) { owner.OnDragLeave(e); }
        }

        /// <summary>The footer strip: one cell per column with a summary.</summary>
        class Footer : Control
        {
            readonly GridControl owner;

            public Footer(GridControl owner)
            {
                this.owner = owner;
                SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer
                    | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
                Dock = DockStyle.Bottom;
                Height = 24;
                Visible = false;
            }

            protected override void OnPaint(PaintEventArgs e) { owner.PaintFooter(e.Graphics, ClientRectangle); }
            protected override void OnDragEnter(DragEventArgs e) { owner.OnDragEnter(e); }
            protected override void OnDragOver(DragEventArgs e) { owner.OnDragOver(e); }
            protected override void OnDragDrop(DragEventArgs e) { owner.OnDragDrop(e); }
            protected override void OnDragLeave(EventArgs e) { owner.OnDragLeave(e); }
        }
    }
}
