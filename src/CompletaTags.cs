/*
 * A tree-list operation finds the node whose full-column cell text equals the given string and
 * writes the intro and veces strings into two other cells of that node. After the iteration, Node
 * holds the match, or null if no node matched.
 */
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace alleTia
{

    class CompletaTags : TreeListOperation
    {
        TreeListNode foundNode;

        readonly TreeListColumn columnFull;
        readonly TreeListColumn columnIntro;
        readonly TreeListColumn columnVeces;
        readonly string _cancion;
        readonly string _intro;
        readonly string _veces;

        public CompletaTags( TreeListColumn colFull, TreeListColumn colIntro, TreeListColumn colVeces,  string cancion, string introStr, string VecesStr)
        {
            foundNode = null;
            columnFull = colFull;
            columnIntro = colIntro;
            columnVeces = colVeces;
            _cancion = cancion;
            _intro = introStr;
            _veces = VecesStr;
        }

        public override void Execute(TreeListNode node)
        {
            // The comparison is exact, ordinal and case-sensitive on the cell's text, and a null
            // cell value throws at ToString.
            if (node[columnFull].ToString() == _cancion)
            {
                foundNode = node;
                node[columnIntro] = _intro;
                node[columnVeces] = _veces;
            }
        }
        /// <summary>
        /// After a match, the iterator stops descending into child nodes, but nodes outside those
        /// subtrees can still reach Execute.
        /// </summary>
        public override bool NeedsVisitChildren(TreeListNode node)
        {
            return (foundNode == null);
        }
        public TreeListNode Node { get { return foundNode; } }
    }
}
