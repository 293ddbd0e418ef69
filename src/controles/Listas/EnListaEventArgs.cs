using System;
using System.Windows.Forms;

namespace alleTia.controles.Listas
{
    /// <summary>
    /// Argumentos para el evento se la lista TerminarLista.
    /// </summary>
    public class EnListaEventArgs : EventArgs
    {
        /// <summary>
        /// Obtiene o establece la clave.
        /// </summary>
        public string Clave { get; set; }

        /// <summary>
        /// Obtiene o establece si hubo error.
        /// </summary>
        public bool Error { get; set; }

        /// <summary>
        /// Crea una nueva instancia de la clase con la clave y el estado de error indicado.
        /// </summary>
        /// <param name="clave">Clave</param>
        /// <param name="error">Indica si hubo error</param>
        public EnListaEventArgs(string clave, bool error)
        {
            // Both values are stored as given, with no check, so Clave may be null or empty and
            // handlers must allow for that.
            Clave = clave;
            Error = error;
        }
    }
}
