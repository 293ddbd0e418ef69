/*
 * Keeps a list of TipoConexion entries and persists it as satelites.xml in the folder named by the
 * folderStreaming setting. The constructor makes sure a Streaming folder exists, Save writes the
 * whole object, and Load replaces Items from that file. checkConexionesValidas loads that list and
 * accepts a semicolon-separated string only if every name in it is known. PisarEventArgs carries a
 * list of strings and two integers for an event.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;


namespace alleTia.clases
{
    [Serializable]
    public class TipoConexiones
    {
        [XmlElement("Items")]
        public List<TipoConexion> Items { get; set; }

        /// <summary>
        /// The setting is updated only when the folder is created here, so an existing folder
        /// leaves folderStreaming as it was.
        /// </summary>
        public TipoConexiones()
        {
            string carpeta = Path.Combine(Properties.Settings.Default.folderDatos, "Streaming");
            if (!Directory.Exists(carpeta))
            {
                Directory.CreateDirectory(carpeta);
                Properties.Settings.Default.folderStreaming = carpeta;
                Properties.Settings.Default.Save();
            }

            Items = new List<TipoConexion>();
        }

        public void Save()
        {
            string carpetaSatelites = Path.Combine(Properties.Settings.Default.folderStreaming, "satelites.xml");
            XmlSerializer serializer = new XmlSerializer(typeof(clases.TipoConexiones));
            TextWriter writer = new StreamWriter(carpetaSatelites);
            serializer.Serialize(writer, this);
            writer.Close();
        }


        /// <summary>
        /// Items is cleared first, so a missing or unreadable file leaves an empty list rather than
        /// the previous entries.
        /// </summary>
        public void Load()
        {
            if (this.Items != null)
            {
                this.Items.Clear();
            }
            string carpetaSatelites = Path.Combine(Properties.Settings.Default.folderStreaming, "satelites.xml");

            if (System.IO.File.Exists(carpetaSatelites))
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(clases.TipoConexiones));
                    TextReader reader = new StreamReader(carpetaSatelites);
                    Object obj = serializer.Deserialize(reader);
                    reader.Close();
                    clases.TipoConexiones cpr = (clases.TipoConexiones)obj;
                    // Takes the deserialized list as a whole, with no merging into the existing
                    // one.
                    this.Items = cpr.Items;
                }
                catch
                {
                    log.writeLine("error cargando satelites", LogType.Error);
                }
            }
        }

        /// <summary>
        /// Returns the input unchanged only if each segment equals some NombreInterno,
        /// case-sensitively; for example, "A;B" with items A and B gives "A;B", while "A;C" gives
        /// "".
        /// </summary>
        public static string checkConexionesValidas(string conexiones)
        {
            clases.TipoConexiones conexionesTodo = new clases.TipoConexiones();
            conexionesTodo.Load();

            // A trailing separator yields a final empty segment, which must also match for the
            // input to pass.
            string[] total = conexiones.Split(';');

            if (total == null || total.Length == 0)
            {
                return "";
            }

            for (int i = 0; i < total.Length; i++)
            {
                bool encontrado = false;
                for (int j = 0; j < conexionesTodo.Items.Count; j++)
                {
                    if (total[i] == conexionesTodo.Items[j].NombreInterno)
                    {
                        encontrado = true;
                        break;
                    }
                }

                if (!encontrado)
                {
                    return "";
                }
            }

            return conexiones;
        }

    }

    /// <summary>
    /// The constructor stores the list reference as given, so later changes by the caller are
    /// visible through Pisador.
    /// </summary>
    public class PisarEventArgs : EventArgs
    {
        public List<string> Pisador { get; set; }	
        public int Atenuacion { get; set; }	
        public int Ganancia { get; set; }
        
        public PisarEventArgs(List<string> pisador,int atenuacion,int ganancia)
        {
            Pisador = pisador;
            Atenuacion = atenuacion;
            Ganancia = ganancia;
        }	
    }
}
