using System;

namespace alleTia.clases
{
    /// <summary>
    /// A file renamed from oldName to newName; esLista when it is a list.
    /// </summary>
    public class RenameEventArgs : EventArgs
    {
        public RenameEventArgs(string oldName, string newName, bool esLista = false)
        {
            this.oldName = oldName;
            this.newName = newName;
            this.esLista = esLista;
        }
        public string oldName { get; set; }
        public string newName { get; set; }
        public bool esLista { get; set; }
    }
}
