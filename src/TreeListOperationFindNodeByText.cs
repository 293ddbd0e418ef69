/*
 * A tree-list operation records a node whose cell in the given column begins with the given text,
 * exposes it through Node, and then stops descending into children.
 */
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace alleTia
{
    class TreeListOperationFindNodeByText : TreeListOperation
    {
        TreeListNode foundNode;
        TreeListColumn column;
        string substr;

        public TreeListOperationFindNodeByText(TreeListColumn column, string substr)
        {
            this.foundNode = null;
            this.column = column;
            this.substr = substr;
        }
        public override void Execute(TreeListNode node)
        {
            string cellStrValue = node[column].ToString();
            // StartsWith without a comparison argument is culture-sensitive and case-sensitive. An
            // empty substr matches every visited node, and each later match overwrites foundNode.
            if (cellStrValue.StartsWith(substr))
            {
                this.foundNode = node;
            }
        }
        public override bool NeedsVisitChildren(TreeListNode node)
        {
            return (foundNode == null);
        }
        public TreeListNode Node { get { return foundNode; } }
    }

}
