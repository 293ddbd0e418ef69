/*
 * Carries foreground, background and border colors as settable event data.
 */
using System;
using System.Drawing;

namespace alleTia.controles
{
    public class ColoresEventArgs : EventArgs
    {
        public Color ForeColor { set; get; }
        public Color BackColor { set; get; }
        public Color BorderColor { set; get; }
    } 
}
