/*
 * Event data carrying a SubTipo value that is set when the event is raised.
 */
using System;

namespace alleTia
{
    public class HTHEventArgs : EventArgs
    {
        public SubTipo TipoHTH { get; set; }
        public HTHEventArgs(SubTipo tipoHTH)
        {
            TipoHTH = tipoHTH;
        }
    }
}
