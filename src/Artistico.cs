/*
 * Holds one artistic audio entry in a form XmlSerializer can write: its name, file, the Pisador
 * and Doble flags, and text and background colours.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;

namespace alleTia
{
    [Serializable]
    public class Artistico
    {
        public Artistico()
        {

        }

        /// <summary>
        /// Doble always starts false here; every other field comes from the arguments.
        /// </summary>
        public Artistico(string archivo, string nombre, bool pisador, Color ColorTexto, Color ColorFondo)
        {
            this.Archivo = archivo;
            this.Nombre = nombre;
            this.Pisador = pisador;
            this.Doble = false;
            this.ForeColor = ColorTexto;
            this.BackColor = ColorFondo;
        }
        [XmlElement("Nombre")]
        public string Nombre { get; set; }
        [XmlElement("Archivo")]
        public string Archivo { get; set; }
        [XmlElement("Pisador")]
        public bool Pisador { get; set; }
        [XmlElement("Doble")]
        public bool Doble { get; set; }
        /// <summary>
        /// XmlSerializer does not write Color, so the colour is stored as its ARGB integer in
        /// IntForeColor and rebuilt when read. BackColor works the same way through IntBackColor.
        /// </summary>
        [XmlIgnore]
        public Color ForeColor { get { return Color.FromArgb(IntForeColor); } set { IntForeColor = value.ToArgb(); } }
        [XmlElement("ForeColor")]
        public int IntForeColor { get; set; }
        [XmlIgnore]
        public Color BackColor { get { return Color.FromArgb(IntBackColor); } set { IntBackColor = value.ToArgb(); } }
        [XmlElement("BackColor")]
        public int IntBackColor { get; set; }

    }
}
