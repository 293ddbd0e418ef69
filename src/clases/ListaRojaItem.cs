/*
 * Holds one red-list entry. Only Archivo is written to XML; Nombre derives the file name from it,
 * and Bandera always reads 0.
 */
using System.Xml.Serialization;

namespace alleTia.clases
{
    public class ListaRojaItem
    {
        public string Archivo { get; set; }

        [XmlIgnore]
        public int Bandera
        {
            get { return 0; }
        }

        [XmlIgnore]
        public string Nombre
        {
            get { return System.IO.Path.GetFileName(Archivo); }
        }

        public ListaRojaItem() { }

        public ListaRojaItem(string arch)
        {
            this.Archivo = arch;
        }

    }
}
