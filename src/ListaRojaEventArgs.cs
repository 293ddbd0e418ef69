/*
 * Two event argument types with the same shape. Each carries a song string and a flag telling
 * whether that song was removed from a list, and both values are fixed at construction and exposed
 * only through getters.
 */
using System;

namespace alleTia
{
    public class ListaRojaEventArgs : EventArgs
    {
        private string _cancion;

        public string Cancion
        {
            get { return _cancion; }
        }

        private bool _eliminadaDeLista;

        public bool EliminadaDeLista
        {
            get { return _eliminadaDeLista; }
        }

        /// <summary>
        /// The audio argument is stored as Cancion unchanged, with no null check.
        /// </summary>
        public ListaRojaEventArgs(string audio, bool eliminadaDeLista)
        {
            _cancion = audio;
            _eliminadaDeLista = eliminadaDeLista;
        }
    }

    public class ListaCelesteEventArgs : EventArgs
    {
        private string _cancion;

        public string Cancion
        {
            get { return _cancion; }
        }

        private bool _eliminadaDeLista;

        public bool EliminadaDeLista
        {
            get { return _eliminadaDeLista; }
        }

        public ListaCelesteEventArgs(string audio, bool eliminadaDeLista)
        {
            _cancion = audio;
            _eliminadaDeLista = eliminadaDeLista;
        }
    }
}
