// Stand-in for DevExpress XtraGrid.Views.Grid (GridView, its options, row-height and footer draw
// events) and XtraGrid.Views.Grid.ViewInfo (GridHitInfo, GridHitTest), built on System.Windows.Forms:
// the view binds its rows by reflection from each column's FieldName, keeps them in view order
// (filter, then sort), tracks focus and raises the grid's events with itself as sender.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus }

    /// <summary>Base of the option groups: every change re-applies the view's layout.</summary>
    public class GridOptionsBase
    {
        internal Action Changed;
        protected void Set<T>(ref T field, T value) { field = value; Changed?.Invoke(); }
    }

    public class GridOptionsView : GridOptionsBase
    {
        bool showFooter, showGroupPanel = true, columnAutoWidth = true, showDetailButtons = true,
            showGroupExpandCollapseButtons = true, rowAutoHeight, autoCalcPreviewLineCount;
        int bestFitMaxRowCount = -1;
        ShowFilterPanelMode showFilterPanelMode;
        DefaultBoolean showHorizontalLines, showVerticalLines;

        public bool ShowFooter { get { return showFooter; } set { Set(ref showFooter, value); } }
        public bool ShowGroupPanel { get { return showGroupPanel; } set { Set(ref showGroupPanel, value); } }
        public bool ColumnAutoWidth { get { return columnAutoWidth; } set { Set(ref columnAutoWidth, value); } }
        public bool ShowDetailButtons { get { return showDetailButtons; } set { Set(ref showDetailButtons, value); } }
        public bool ShowGroupExpandCollapseButtons { get { return showGroupExpandCollapseButtons; } set { Set(ref showGroupExpandCollapseButtons, value); } }
        public bool RowAutoHeight { get { return rowAutoHeight; } set { Set(ref rowAutoHeight, value); } }
        public bool AutoCalcPreviewLineCount { get { return autoCalcPreviewLineCount; } set { Set(ref autoCalcPreviewLineCount, value); } }
        public int BestFitMaxRowCount { get { return bestFitMaxRowCount; } set { Set(ref bestFitMaxRowCount, value); } }
        public ShowFilterPanelMode ShowFilterPanelMode { get { return showFilterPanelMode; } set { Set(ref showFilterPanelMode, value); } }
        public DefaultBoolean ShowHorizontalLines { get { return showHorizontalLines; } set { Set(ref showHorizontalLines, value); } }
        public DefaultBoolean ShowVerticalLines { get { return showVerticalLines; } set { Set(ref showVerticalLines, value); } }
    }

    /// <summary>Grids here are read-only: cells are never edited, rows are added and removed by code.</summary>
    public class GridOptionsBehavior : GridOptionsBase
    {
        bool editable = true;
        DefaultBoolean allowAddRows, allowDeleteRows;

        public bool Editable { get { return editable; } set { Set(ref editable, value); } }
        public DefaultBoolean AllowAddRows { get { return allowAddRows; } set { Set(ref allowAddRows, value); } }
        public DefaultBoolean AllowDeleteRows { get { return allowDeleteRows; } set { Set(ref allowDeleteRows, value); } }
    }

    /// <summary>Header sorting, grouping, filtering and column moving are off in every grid of the program.</summary>
    public class GridOptionsCustomization : GridOptionsBase
    {
        bool allowColumnMoving = true, allowFilter = true, allowGroup = true, allowQuickHideColumns = true,
            allowRowSizing, allowSort = true;

        public bool AllowColumnMoving { get { return allowColumnMoving; } set { Set(ref allowColumnMoving, value); } }
        public bool AllowFilter { get { return allowFilter; } set { Set(ref allowFilter, value); } }
        public bool AllowGroup { get { return allowGroup; } set { Set(ref allowGroup, value); } }
        public bool AllowQuickHideColumns { get { return allowQuickHideColumns; } set { Set(ref allowQuickHideColumns, value); } }
        public bool AllowRowSizing { get { return allowRowSizing; } set { Set(ref allowRowSizing, value); } }
        public bool AllowSort { get { return allowSort; } set { Set(ref allowSort, value); } }
    }

    public class GridOptionsSelection : GridOptionsBase
    {
        bool enableAppearanceFocusedCell = true, multiSelect;

        public bool EnableAppearanceFocusedCell { get { return enableAppearanceFocusedCell; } set { Set(ref enableAppearanceFocusedCell, value); } }
        public bool MultiSelect { get { return multiSelect; } set { Set(ref multiSelect, value); } }
    }

    public class GridOptionsFilter : GridOptionsBase
    {
        bool allowFilterEditor = true;
        public bool AllowFilterEditor { get { return allowFilterEditor; } set { Set(ref allowFilterEditor, value); } }
    }

    public class GridViewAppearances
    {
        readonly AppearanceObject row = new AppearanceObject();
        public AppearanceObject Row { get { return row; } }
    }

    public class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
        public int RowHandle { get; private set; }
        public int RowHeight { get; set; }
    }

    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    /// <summary>One footer cell about to be painted; the handler may change its appearance.</summary>
    public class FooterCellCustomDrawEventArgs : EventArgs
    {
        internal FooterCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, GridColumn column, AppearanceObject appearance)
        {
            Cache = cache; Bounds = bounds; Column = column; Appearance = appearance;
        }
        public GraphicsCache Cache { get; private set; }
        public Rectangle Bounds { get; private set; }
        public GridColumn Column { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void FooterCellCustomDrawEventHandler(object sender, FooterCellCustomDrawEventArgs e);

    /// <summary>
    /// A table view of the grid's DataSource. Row handles are positions in view order (after the
    /// filter and the sort); GetRow(handle) gives the bound object.
    /// </summary>
    public class GridView : BaseView
    {
        static readonly Regex filterPattern = new Regex(@"^\s*\[(?<f>[^\]]+)\]\s*=\s*'(?<v>(?:[^']|'')*)'\s*$");

        readonly GridColumnCollection columns;
        readonly GridViewAppearances appearance = new GridViewAppearances();
        readonly GridOptionsView optionsView = new GridOptionsView();
        readonly GridOptionsBehavior optionsBehavior = new GridOptionsBehavior();
        readonly GridOptionsCustomization optionsCustomization = new GridOptionsCustomization();
        readonly GridOptionsSelection optionsSelection = new GridOptionsSelection();
        readonly GridOptionsFilter optionsFilter = new GridOptionsFilter();
        readonly List<GridColumn> sortedColumns = new List<GridColumn>();

        IList list = new object[0];
        IBindingList bound;
        int[] rows = new int[0];
        int focused = -1;
        int sortLock;
        int rowHeight = -1;
        string activeFilter = "", filterField, filterValue;
        ScrollVisibility horzScroll, vertScroll;
        bool inSummary, summaryAgain;

        public GridView()
        {
            columns = new GridColumnCollection(this);
            optionsView.Changed = optionsBehavior.Changed = optionsCustomization.Changed =
                optionsSelection.Changed = optionsFilter.Changed = OnColumnChanged;
            appearance.Row.Changed += (s, e) => OnColumnChanged();
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event FooterCellCustomDrawEventHandler CustomDrawFooterCell;
        public event RowHeightEventHandler CalcRowHeight;
        public event CustomSummaryEventHandler CustomSummaryCalculate;
        public event KeyEventHandler KeyDown;
        public event MouseEventHandler MouseDown;
        public event MouseEventHandler MouseUp;
        public event MouseEventHandler MouseMove;
        public event EventHandler Click;
        public event EventHandler DoubleClick;

        public GridColumnCollection Columns { get { return columns; } }
        public GridViewAppearances Appearance { get { return appearance; } }
        public GridOptionsView OptionsView { get { return optionsView; } }
        public GridOptionsBehavior OptionsBehavior { get { return optionsBehavior; } }
        public GridOptionsCustomization OptionsCustomization { get { return optionsCustomization; } }
        public GridOptionsSelection OptionsSelection { get { return optionsSelection; } }
        public GridOptionsFilter OptionsFilter { get { return optionsFilter; } }
        public DrawFocusRectStyle FocusRectStyle { get; set; }
        public string PreviewFieldName { get; set; }
        public int PreviewIndent { get; set; }
        public int RowSeparatorHeight { get; set; }

        public ScrollVisibility HorzScrollVisibility { get { return horzScroll; } set { horzScroll = value; OnColumnChanged(); } }
        public ScrollVisibility VertScrollVisibility { get { return vertScroll; } set { vertScroll = value; OnColumnChanged(); } }

        /// <summary>Height of a row in pixels; -1 sizes it from the row font.</summary>
        public int RowHeight { get { return rowHeight; } set { rowHeight = value; OnColumnChanged(); } }

        internal Font RowFont { get { return appearance.Row.Font; } }
        internal int BaseRowHeight { get { return rowHeight > 0 ? rowHeight : RowFont.Height + 6; } }

        GridControl Grid
        {
            get { GridControl g = GridControl; return g != null && g.MainView == this ? g : null; }
        }

        internal void OnColumnChanged()
        {
            if (!IsInitializing && Grid != null) Grid.ApplyLayout();
        }

        internal override void OnEndInit()
        {
            if (Grid == null) return;
            Grid.ApplyLayout();
            RefreshData();
        }

        #region data
        internal override void OnDataSourceChanged()
        {
            if (bound != null) bound.ListChanged -= OnListChanged;
            bound = null;
            list = GetList(Grid == null ? null : Grid.DataSource);
            bound = list as IBindingList;
            if (bound != null) bound.ListChanged += OnListChanged;
            RefreshData();
        }

        static IList GetList(object source)
        {
            IListSource ls = source as IListSource;
            if (ls != null) source = ls.GetList();
            if (source is IList) return (IList)source;
            var copy = new ArrayList();
            if (source is IEnumerable) foreach (object o in (IEnumerable)source) copy.Add(o);
            return copy;
        }

        void OnListChanged(object sender, ListChangedEventArgs e)
        {
            GridControl g = Grid;
            if (g != null && g.IsHandleCreated && g.InvokeRequired) { g.BeginInvoke((MethodInvoker)RefreshData); return; }
            RefreshData();
        }

        /// <summary>Rebuilds the view order from the data source, filter and sort; keeps focus in range.</summary>
        public override void RefreshData()
        {
            GridControl g = Grid;
            if (g == null || IsInitializing) return;
            if (g.IsUpdateLocked) { g.DataDirty = true; return; }
            if (bound == null) list = GetList(g.DataSource);

            var idx = new List<int>(list.Count);
            for (int i = 0; i < list.Count; i++)
                if (filterField == null || Convert.ToString(GetValue(list[i], filterField)) == filterValue) idx.Add(i);
            if (sortedColumns.Count > 0)
                idx.Sort((a, b) =>
                {
                    foreach (GridColumn c in sortedColumns)
                    {
                        int r = CompareValues(c, list[a], list[b]);
                        if (c.SortOrder == ColumnSortOrder.Descending) r = -r;
                        if (r != 0) return r;
                    }
                    return a.CompareTo(b);
                });
            rows = idx.ToArray();

            int old = focused;
            if (rows.Length == 0) focused = -1;
            else if (focused < 0) focused = 0;
            else if (focused >= rows.Length) focused = rows.Length - 1;
            g.OnViewDataChanged();
            if (old != focused) OnFocusedRowChanged(old);
            if (g.DataSource != null) CalcSummaries();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && bound != null) { bound.ListChanged -= OnListChanged; bound = null; }
            base.Dispose(disposing);
        }

        static object GetValue(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row)[field];
            return pd == null ? null : pd.GetValue(row);
        }

        int CompareValues(GridColumn c, object x, object y)
        {
            object a = GetValue(x, c.FieldName), b = GetValue(y, c.FieldName);
            if (c.SortMode == ColumnSortMode.DisplayText)
                return string.Compare(GetDisplayText(c, a), GetDisplayText(c, b), StringComparison.CurrentCulture);
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a is string && b is string) return string.Compare((string)a, (string)b, StringComparison.CurrentCulture);
            try { return Comparer.Default.Compare(a, b); }
            catch (ArgumentException) { return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture); }
        }

        public int RowCount { get { return rows.Length; } }
        public int DataRowCount { get { return rows.Length; } }

        internal bool IsValidRow(int rowHandle) { return rowHandle >= 0 && rowHandle < rows.Length; }

        public object GetRow(int rowHandle)
        {
            return IsValidRow(rowHandle) && rows[rowHandle] < list.Count ? list[rows[rowHandle]] : null;
        }

        public object GetFocusedRow() { return GetRow(focused); }

        /// <summary>The index in the data source of the row shown at rowHandle; -1 for no row.</summary>
        public int GetDataSourceRowIndex(int rowHandle) { return IsValidRow(rowHandle) ? rows[rowHandle] : -1; }

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            return column == null ? null : GetValue(GetRow(rowHandle), column.FieldName);
        }

        /// <summary>The cell text: the image-combo item's description, or the value through DisplayFormat.</summary>
        internal string GetDisplayText(GridColumn column, object value)
        {
            RepositoryItemImageComboBox combo = column.ColumnEdit as RepositoryItemImageComboBox;
            if (combo != null)
            {
                var item = combo.Items.FindByValue(value);
                if (item != null) return item.Description ?? "";
            }
            try { return column.DisplayFormat.GetDisplayText(value); }
            catch (FormatException) { return Convert.ToString(value); }
        }

        /// <summary>Removes the row's object from the bound list.</summary>
        public void DeleteRow(int rowHandle)
        {
            if (!IsValidRow(rowHandle) || list.IsReadOnly || list.IsFixedSize) return;
            list.RemoveAt(rows[rowHandle]);
            if (bound == null) RefreshData();
        }
        #endregion

        #region sort and filter
        public void BeginSort() { sortLock++; }

        public void EndSort()
        {
            if (sortLock > 0) sortLock--;
            if (sortLock == 0) RefreshData();
        }

        public void ClearSorting()
        {
            foreach (GridColumn c in sortedColumns) c.ClearSortOrder();
            sortedColumns.Clear();
            if (sortLock == 0) RefreshData();
        }

        internal void OnSortOrderChanged(GridColumn column)
        {
            sortedColumns.Remove(column);
            if (column.SortOrder != ColumnSortOrder.None) sortedColumns.Add(column);
            if (sortLock == 0) RefreshData();
        }

        /// <summary>"" (no filter) or the one form the program builds: [Field] = 'text' ('' escapes a quote).</summary>
        public string ActiveFilterString
        {
            get { return activeFilter; }
            set
            {
                activeFilter = value ?? "";
                // This stub recognises only the form [Field] = 'text'; any other string, even a
                // valid criteria expression, clears the filter so that every row is shown, whereas
                // DevExpress parses its full criteria language.
                Match m = filterPattern.Match(activeFilter);
                filterField = m.Success ? m.Groups["f"].Value : null;
                filterValue = m.Success ? m.Groups["v"].Value.Replace("''", "'") : null;
                RefreshData();
            }
        }
        #endregion

        #region focus, selection, scrolling
        public int FocusedRowHandle
        {
            get { return focused; }
            set
            {
                int h = value;
                if (rows.Length == 0) h = -1;
                else if (h >= rows.Length) h = rows.Length - 1;
                else if (h < 0) return;
                int old = focused;
                focused = h;
                if (Grid != null) Grid.ShowFocusedRow(true);
                if (old != h) OnFocusedRowChanged(old);
            }
        }

        /// <summary>The user moved the focus in the grid.</summary>
        internal void SetFocusedFromGrid(int rowHandle)
        {
            if (rowHandle == focused || !IsValidRow(rowHandle)) return;
            int old = focused;
            focused = rowHandle;
            OnFocusedRowChanged(old);
        }

        void OnFocusedRowChanged(int old)
        {
            if (FocusedRowChanged != null) FocusedRowChanged(this, new FocusedRowChangedEventArgs(old, focused));
        }

        public GridColumn FocusedColumn { get { return Grid == null ? null : Grid.FocusedColumn; } }

        public void MoveLast() { FocusedRowHandle = rows.Length - 1; }

        public void SelectRow(int rowHandle) { if (Grid != null && IsValidRow(rowHandle)) Grid.SelectRow(rowHandle); }

        public int[] GetSelectedRows()
        {
            if (Grid == null) return new int[0];
            if (!optionsSelection.MultiSelect) return focused >= 0 ? new[] { focused } : new int[0];
            return Grid.GetSelectedRows();
        }

        public bool IsLastRow { get { return focused >= 0 && focused == rows.Length - 1; } }

        /// <summary>Whether the focused row is the last row shown on screen.</summary>
        public bool IsLastVisibleRow { get { return Grid != null && focused >= 0 && Grid.IsLastVisibleRow(focused); } }

        /// <summary>Handle of the first row shown (vertical scroll position).</summary>
        public int TopRowIndex
        {
            get { return Grid == null ? 0 : Grid.TopRowIndex; }
            set { if (Grid != null && rows.Length > 0) Grid.TopRowIndex = Math.Max(0, Math.Min(value, rows.Length - 1)); }
        }

        /// <summary>Horizontal scroll position in pixels.</summary>
        public int LeftCoord
        {
            get { return Grid == null ? 0 : Grid.LeftCoord; }
            set { if (Grid != null) Grid.LeftCoord = value; }
        }

        public void Focus() { if (GridControl != null) GridControl.Focus(); }

        /// <summary>What lies at a point in GridControl client coordinates.</summary>
        public GridHitInfo CalcHitInfo(Point pt)
        {
            return Grid == null ? new GridHitInfo(pt) : Grid.CalcHitInfo(pt);
        }
        #endregion

        #region summaries and events raised by the grid
        /// <summary>Computes the footer summaries; Custom ones come from CustomSummaryCalculate.</summary>
        void CalcSummaries()
        {
            if (inSummary) { summaryAgain = true; return; }
            inSummary = true;
            try
            {
                // A handler that changes the data gets one more pass with the new rows.
                int pass = 0;
                do
                {
                    summaryAgain = false;
                    foreach (GridColumn c in columns)
                        foreach (GridSummaryItem item in c.Summary)
                        {
                            // Only Count and Custom summaries get a value in this stub. Sum,
                            // Average, Min and Max items are skipped and keep their previous
                            // SummaryValue, whereas DevExpress computes them from the rows.
                            if (item.SummaryType == SummaryItemType.Count) { item.SummaryValue = rows.Length; continue; }
                            if (item.SummaryType != SummaryItemType.Custom) continue;
                            // CustomSummaryCalculate is raised once per Custom item, with
                            // arguments built by the parameterless constructor and no item, row or
                            // stage set here. DevExpress instead raises it for a Start stage, once
                            // per row in a Calculate stage, and then for a Finalize stage.
                            var e = new CustomSummaryEventArgs();
                            if (CustomSummaryCalculate != null) CustomSummaryCalculate(this, e);
                            item.SummaryValue = e.TotalValue;
                        }
                } while (summaryAgain && ++pass < 2);
            }
            finally { inSummary = false; }
            if (Grid != null) Grid.InvalidateFooter();
        }

        internal bool HasCalcRowHeight { get { return CalcRowHeight != null; } }

        internal int RaiseCalcRowHeight(int rowHandle, int height)
        {
            var e = new RowHeightEventArgs(rowHandle, height);
            CalcRowHeight(this, e);
            return Math.Max(4, e.RowHeight);
        }

        internal void RaiseCustomDrawCell(RowCellCustomDrawEventArgs e) { if (CustomDrawCell != null) CustomDrawCell(this, e); }
        internal void RaiseCustomDrawFooterCell(FooterCellCustomDrawEventArgs e) { if (CustomDrawFooterCell != null) CustomDrawFooterCell(this, e); }
        internal void RaiseKeyDown(KeyEventArgs e) { if (KeyDown != null) KeyDown(this, e); }
        internal void RaiseMouseDown(MouseEventArgs e) { if (MouseDown != null) MouseDown(this, e); }
        internal void RaiseMouseUp(MouseEventArgs e) { if (MouseUp != null) MouseUp(this, e); }
        internal void RaiseMouseMove(MouseEventArgs e) { if (MouseMove != null) MouseMove(this, e); }
        internal void RaiseClick(EventArgs e) { if (Click != null) Click(this, e); }
        internal void RaiseDoubleClick(EventArgs e) { if (DoubleClick != null) DoubleClick(this, e); }

        /// <summary>How a data cell looks: the row appearance, the column's alignment, selection colours.</summary>
        internal AppearanceObject CellAppearance(GridColumn column, object value, bool selected)
        {
            AppearanceObject row = appearance.Row;
            var a = new AppearanceObject();
            a.Font = row.Font;
            a.ForeColor = selected ? SystemColors.HighlightText : row.ForeColor.IsEmpty ? SystemColors.WindowText : row.ForeColor;
            a.BackColor = selected ? SystemColors.Highlight : row.BackColor.IsEmpty ? SystemColors.Window : row.BackColor;
            HorzAlignment h = column.AppearanceCell.Options.UseTextOptions ? column.AppearanceCell.TextOptions.HAlignment : HorzAlignment.Default;
            if (h == HorzAlignment.Default && (value is int || value is long || value is double || value is decimal || value is float))
                h = HorzAlignment.Far;
            a.TextOptions.HAlignment = h;
            a.TextOptions.VAlignment = VertAlignment.Center;
            return a;
        }
        #endregion
    }
}

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    public enum GridHitTest { None, Row, RowCell, Column, EmptyRow, Footer, VScrollBar, HScrollBar }

    public class GridHitInfo
    {
        internal GridHitInfo(Point hitPoint) { HitPoint = hitPoint; RowHandle = int.MinValue; }

        public Point HitPoint { get; private set; }
        public GridHitTest HitTest { get; internal set; }
        /// <summary>The row's handle (0 or more), or a negative number off the data rows.</summary>
        public int RowHandle { get; internal set; }
        public DevExpress.XtraGrid.Columns.GridColumn Column { get; internal set; }
    }
}
