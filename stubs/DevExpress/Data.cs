// Stand-in for DevExpress.Data (custom summary event, sort order, summary type), used by the
// grid stand-in; plain .NET types.
using System;

namespace DevExpress.Data
{
    public enum ColumnSortOrder { None, Ascending, Descending }
    public enum SummaryItemType { Sum, Count, Custom, None }
    public enum CustomSummaryProcess { Start, Finalize }

    public class CustomSummaryEventArgs : EventArgs
    {
        public CustomSummaryEventArgs() { SummaryProcess = CustomSummaryProcess.Finalize; IsTotalSummary = true; }

        /// <summary>The value the footer shows; the handler sets it.</summary>
        public object TotalValue { get; set; }
        public CustomSummaryProcess SummaryProcess { get; set; }
        public bool IsTotalSummary { get; set; }
    }

    public delegate void CustomSummaryEventHandler(object sender, CustomSummaryEventArgs e);
}
