/*
 * Question and answer for one song: the asker fills Cancion, and a handler sets Celeste, which
 * otherwise stays false.
 */
using System;


namespace alleTia
{
    public class esCelesteEventArgs : EventArgs
    {
        public esCelesteEventArgs()
        {
            this.Cancion = string.Empty;
        }
        public esCelesteEventArgs(string cancion)
        {
            this.Cancion = cancion;
        }
        public string Cancion { get; set; }
        public bool Celeste { get; set; }
    }
}
