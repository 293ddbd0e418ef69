using System;

namespace alleTia.clases
{
    /// <summary>
    /// A message for the status bar (or the HTH button), sent through statusClass.
    /// </summary>
    public class StatusEventArgs : EventArgs
    {
        public StatusEventArgs(string texto, bool esError, bool refreshList, BotonStatus boton)
        {
            this.Texto = texto;
            this.MensajeDeError = esError;
            this.RefrescaListaReproduccion = refreshList;
            this.Boton = boton;
        }
        public StatusEventArgs(string texto, bool esError, BotonStatus boton) : this(texto, esError, false, boton) { }
        public string Texto { get; set; }
        public bool MensajeDeError { get; set; }
        public bool RefrescaListaReproduccion { get; set; }
        public BotonStatus Boton { get; set; }
    }
}
