/*
 * Event data that carries one string, Carpeta, set by the constructor.
 */
using System;

namespace alleTia
{
    public  class ArbolClickEventArgs : EventArgs
    {
        public ArbolClickEventArgs(string carpeta)
        {
            Carpeta = carpeta;
        }

        public string Carpeta { get; set; }
    }

}
