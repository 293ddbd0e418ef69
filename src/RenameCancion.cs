/*
 * A tree-list operation renames one node. The node whose full-column text equals the old string
 * gets the new string in that column, and the file-name part of the new string in the name column.
 */
using System.IO;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace alleTia
{
    class RenameCancion : TreeListOperation
    {
        TreeListNode foundNode;

        readonly TreeListColumn columnFull;
        readonly TreeListColumn columnName;
        readonly string _cancion;
        readonly string _newname;

        public RenameCancion(TreeListColumn colFull, TreeListColumn colName,  string cancion, string newName)
        {
            foundNode = null;
            columnFull = colFull;
            columnName = colName;
            _cancion = cancion;
            _newname = newName;
        }

        public override void Execute(TreeListNode node)
        {
            if (node[columnFull].ToString() == _cancion)
            {
                foundNode = node;
                node[columnFull] = _newname;
                // Path.GetFileName keeps only what follows the last directory separator, so a
                // newName of @"C:\musica\b.mp3" puts "b.mp3" in the name column.
                node[columnName] = Path.GetFileName(_newname);
            }
        }
        public override bool NeedsVisitChildren(TreeListNode node)
        {
            return (foundNode == null);
        }
        public TreeListNode Node { get { return foundNode; } }
    }
}
