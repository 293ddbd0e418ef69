/*
 * Event argument types for connection controls: one carries a connection string for satellite
 * events, and the other carries station, title and a numeric type for title changes.
 */
using System;
using System.Windows.Forms;
using Un4seen.Bass;
using Un4seen.BassAsio;
using alleTia.clases;
using System.Xml.Serialization;
using alleTia.Editor;
using DbConexion;

namespace alleTia.controles
{
    public class SateliteEventArgs : EventArgs
    { 
        public string Conexion { get; set; }
        public SateliteEventArgs(string conexionStr)
        {
            Conexion = conexionStr;
        }
    }

    public class CambioTituloEventArgs : EventArgs
    {
        public String Station { get; set; }
        public String Title { get; set; }
        public int Tipo { get; set; }
        public CambioTituloEventArgs(String station, String title, int tipo)
        {
            Station = station;
            Title = title;
            Tipo = tipo;
        }
    }
}
