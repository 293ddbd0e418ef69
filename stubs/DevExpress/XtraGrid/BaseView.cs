// Stand-in for DevExpress XtraGrid.Views.Base (BaseView, focused-row and custom-draw cell events,
// scroll and filter-panel enums): the view side of the grid stand-in, built on System.Windows.Forms.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    public enum ScrollVisibility { Auto, Never, Always }
    public enum ShowFilterPanelMode { Default, Never }

    /// <summary>A view shown by a GridControl. It is a component, not a control.</summary>
    public abstract class BaseView : Component, ISupportInitialize
    {
        GridControl gridControl;
        int initCount;

        public string Name { get; set; }

        public GridControl GridControl
        {
            get { return gridControl; }
            set
            {
                if (gridControl == value) return;
                gridControl = value;
                if (value != null && value.MainView == null) value.MainView = this;
            }
        }

        internal bool IsInitializing { get { return initCount > 0; } }

        public void BeginInit() { initCount++; }

        public void EndInit()
        {
            if (initCount > 0) initCount--;
            if (initCount == 0) OnEndInit();
        }

        internal virtual void OnEndInit() { }

        /// <summary>Reloads the rows from the data source (after changes a plain list does not report).</summary>
        public abstract void RefreshData();

        internal abstract void OnDataSourceChanged();
    }

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }
        public int PrevFocusedRowHandle { get; private set; }
        public int FocusedRowHandle { get; private set; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    /// <summary>One data cell about to be painted; Handled = true skips the default content.</summary>
    public class RowCellCustomDrawEventArgs : EventArgs
    {
        internal RowCellCustomDrawEventArgs(GraphicsCache cache, Rectangle bounds, AppearanceObject appearance,
            int rowHandle, GridColumn column, object cellValue, string displayText)
        {
            Cache = cache; Bounds = bounds; Appearance = appearance;
            RowHandle = rowHandle; Column = column; CellValue = cellValue; DisplayText = displayText;
        }
        public GraphicsCache Cache { get; private set; }
        public Graphics Graphics { get { return Cache.Graphics; } }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string DisplayText { get; set; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);
}
