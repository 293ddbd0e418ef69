using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using alleTia.Properties;

namespace alleTia.controles
{
    /// <summary>
    /// Guarda una lista de textos, uno por línea, en "&lt;nombre&gt;.lst" dentro de folderDatos. La
    /// lista de reproducción la usa para guardarse al cerrar y recuperarse al iniciar.
    /// </summary>
    public class SaverList
    {
        private string _nombre;

        public SaverList(string nombre)
        {
            _nombre = nombre;
            Items = new List<string>();
        }

        public List<string> Items
        { get; set; }

        private string getArchivo()
        {
            return Path.Combine(Settings.Default.folderDatos, datos.CleanFileName(_nombre) + ".lst");
        }

        /// <summary>
        /// Reemplaza Items con las líneas del archivo; sin archivo la lista queda vacía. Las líneas
        /// vacías se descartan.
        /// </summary>
        public void Load()
        {
            Items.Clear();
            string archivo = getArchivo();
            if (File.Exists(archivo))
            {
                foreach (string linea in File.ReadAllLines(archivo, Encoding.UTF8))
                {
                    if (linea.Trim() != "") Items.Add(linea);
                }
            }
        }

        /// <summary>
        /// Reescribe el archivo completo con Items. Sin carpeta de datos no guarda nada.
        /// </summary>
        public void Save()
        {
            if (Settings.Default.folderDatos == "") return;
            File.WriteAllLines(getArchivo(), Items.ToArray(), Encoding.UTF8);
        }
    }
}
