/*
 * Event data pairing a TipoReproduccion value with a list index; the index is -1 when the caller
 * omits it.
 */
using System;


namespace alleTia
{
    public class ListaDobleClickEventArgs:EventArgs
    {
        public ListaDobleClickEventArgs(clases.TipoReproduccion archivo, int index = -1) {
            this.Archivo = archivo;
            this.Index = index;
        }
        public clases.TipoReproduccion Archivo { get; set; }
        public int Index { get; set; }
    }
}
