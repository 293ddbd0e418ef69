/*
 * Event data that holds a string Archivo and a Reproducir flag, both set by the constructor and
 * writable by handlers.
 */
using System;

namespace alleTia
{
    public class DobleClickEventArgs : EventArgs
    {
        public DobleClickEventArgs(string archivo, bool reproducirSiEsLista)
        {
            Archivo = archivo;
            Reproducir = reproducirSiEsLista;
        }

        public string Archivo { get; set; }

        public bool Reproducir { get; set; }
    }

}
