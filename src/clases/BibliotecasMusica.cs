/*
 * Keeps one shared list of music library folder paths, saved as bibliotecas.xml in the data
 * folder. Add and Remove change the list and write it back through Save. Load replaces the list
 * with what the file holds. getBiblioteca matches a folder path against the stored entries by
 * substring and returns one of them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using alleTia.Properties;

namespace alleTia.clases
{
    public class BibliotecasMusica
    {
        #region MyRegion
        /// <summary>
        /// Created on first access to Instance, so every caller shares the same Items list.
        /// </summary>
        private static readonly Lazy<BibliotecasMusica> instance = new Lazy<BibliotecasMusica>(() => new BibliotecasMusica());
        public List<string> Items { get; set; }

        private BibliotecasMusica() 
        {
            Items = new List<string>();
        }

        public static BibliotecasMusica Instance
        {get {return instance.Value;}}
        #endregion
       
        
        /// <summary>
        /// A path already in the list is not added again, but Save still runs and rewrites the
        /// file.
        /// </summary>
        public void Add(string carpeta)
        {
            bool existe = false;
            foreach (string item in Items)
            {
                if (item == carpeta)
                {
                    existe = true;
                    break;
                }
            }

            if (!existe) Items.Add(carpeta);
            this.Save();
        }

        public void Remove(string carpeta)
        {
            // Writes the file only when an entry was actually removed.
            if (Items.Remove(carpeta))
                this.Save();
        }

        public void Save()
        {
            string configFile = Path.Combine(Settings.Default.folderDatos, "bibliotecas.xml");
            XmlSerializer serializer = new XmlSerializer(typeof(BibliotecasMusica));
            TextWriter textWriter = new StreamWriter(configFile);
            serializer.Serialize(textWriter, this);
            textWriter.Close();
        }

        public void Load()
        {
            // Clearing first means that a missing or unreadable file leaves the list empty.
            if (Items != null) Items.Clear();
            string configFile = Path.Combine(Settings.Default.folderDatos, "bibliotecas.xml");
            if (File.Exists(configFile))
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(BibliotecasMusica));
                    TextReader textReader = new StreamReader(configFile);
                    object obj = serializer.Deserialize(textReader);
                    textReader.Close();
                    // The deserialized object is a separate temporary instance; only its Items
                    // list is taken over.
                    BibliotecasMusica tmp = (BibliotecasMusica)obj;
                    this.Items = tmp.Items;
                    
                }
                catch { log.writeLine("error cargando bibliotecas de musica", LogType.Error); }
            }
        }

        //lo usa history, devuelve el teorico path de la carpeta (de musica)
        //la mas grande
        internal string getBiblioteca(string carpeta)
        {
            List<string> listaC = new List<string>();

            //busco todos, si contiene url biblioteca y son de la misma familia 
            for (int i = 0; i < Items.Count; i++)
            {
                // Matches any entry that appears anywhere inside carpeta, not only at its start.
                if ((carpeta.Contains(Items[i]) || carpeta == Items[i]))
                {
                    listaC.Add(Items[i]);
                }
            }

            if (listaC.Count == 0)
            {
                return "";
            }

            if (listaC.Count == 1)
            {
                return listaC[0];
            }

            //devolver la mas grande
            string canonica = "";
            foreach (string item in listaC)
            {
                // Keeps the shortest match. Example: entries C:\M and C:\M\Rock both match
                // C:\M\Rock\80s, and C:\M wins because its length is 4 against 9.
                if (canonica == "" || item.Length < canonica.Length) canonica = item;
            }

                return canonica;
        }
    }
}
