/*
 * A tree-list operation finds the node whose full-column cell text exactly equals the given string
 * and sets that node's state image to the given index. The matched node is exposed through Node.
 */
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace alleTia
{
    class ReemplazaBandera : TreeListOperation
    {
        TreeListNode foundNode;

        readonly TreeListColumn columnFull;
        readonly string _cancion;
        readonly int _imageIndex;

        public ReemplazaBandera(TreeListColumn column, string cancion, int imageIndex)
        {
            this.foundNode = null;
            this.columnFull = column;
            this._cancion = cancion;
            this._imageIndex = imageIndex;
        }

        public override void Execute(TreeListNode node)
        {
            string cellStrValue = node[columnFull].ToString();
            if (cellStrValue == _cancion)
            {
                foundNode = node;
                // Only the state image changes, and the node's cell values stay as they were.
                node.StateImageIndex = _imageIndex;
            }
        }
        /// <summary>
        /// Returning false after a match stops the iterator from descending into further children.
        /// </summary>
        public override bool NeedsVisitChildren(TreeListNode node)
        {
            return (foundNode == null);
        }
        public TreeListNode Node { get { return foundNode; } }
    }
}
