/*
 * Describes streaming server settings as XML-serializable objects and stores the list of them in
 * servidores.xml under the configured streaming folder. StreamingServidor holds the connection,
 * encoder and metadata options for one server, and StreamingServidores wraps the list. The
 * wrapper's constructor makes sure the Streaming folder exists before Save writes the file or Load
 * reads it. Load replaces Items with what it reads, and getServidor looks a server up by its
 * internal name.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using System.Collections.Generic;

namespace alleTia.clases
{
     /// <summary>
     /// Each property maps to the XML element named in its attribute. If an element name changes,
     /// older files lose that value on load, because XmlSerializer skips elements it does not know.
     /// </summary>
     [Serializable]
    public class StreamingServidor
    {
        #region props
        /// <summary>
        /// nombre interno del servidor
        /// </summary>
        [XmlElement("Nombre")]
        public string NombreInterno { get; set; }

         [XmlElement("Tipo")]
         public TipoServidor Tipo { get; set; }

         /// <summary>
         /// url del servidor sonorcast ... ip directa para icecast
         /// </summary>
        [XmlElement("Address")]
         public string Address { get; set; }

         /// <summary>
         /// port del servidor
         /// </summary>
         [XmlElement("Port")]
         public int Port { get; set; }

        /// <summary>
        /// ID de STREAMING
        /// </summary>
         [XmlElement("SID")]
         public int SID { get; set; }

         [XmlElement("MountPoint")]
         public string MountPoint { get; set; }

        /// <summary>
        /// usuario del servidor
        /// </summary>
         [XmlElement("Username")]
         public string Username { get; set; }

        /// <summary>
        /// password del server
        /// </summary>
         [XmlElement("Password")]
         public string Password { get; set; }

         /// <summary>
         /// encoder pcm o lame
         /// </summary>
         [XmlElement("Encoder")]
         public string Encoder { get; set; }

         /// <summary>
         /// lame bitrate
         /// </summary>
         [XmlElement("lameBitrate")]
         public int lameBitrate { get; set; }

         [XmlElement("lameSample")]
         public int lameSample { get; set; }

         [XmlElement("lameAsync")]
         public bool lameAsync { get; set; }

         [XmlElement("lameModo")]
         public string lameModo { get; set; }

         [XmlElement("lameCalidad")]
         public string lameCalidad { get; set; }

         [XmlElement("aacBitrate")]
         public int aacBitrate { get; set; }

         [XmlElement("aacExtension")]
         public string aacExtension { get; set; }

         [XmlElement("aacHE")]
         public bool aacHE { get; set; }

         [XmlElement("aacParametricStereo")]
         public bool aacParametricStereo { get; set; }

         [XmlElement("aacAsync")]
         public bool aacAsync { get; set; }

         [XmlElement("oggBitrate")]
         public int oggBitrate { get; set; }

         [XmlElement("oggAsync")]
         public bool oggAsync { get; set; }

        /// <summary>
        /// The flags and strings from here on are read back as written, and an element missing from
        /// the file leaves false, 0 or null.
        /// </summary>
        [XmlElement("Public")]
         public Boolean Public { get; set; }

        [XmlElement("Genero")]
         public string Genero { get; set; }

        [XmlElement("URLDeEstacion")]
         public string URLDeEstacion { get; set; }

        [XmlElement("txNombre")]
         public Boolean txNombre { get; set; }

        [XmlElement("txMayusculas")]
         public Boolean txMayusculas { get; set; }

        [XmlElement("txEspeciales")]
         public Boolean txEspeciales { get; set; }

        [XmlElement("txSeparadores")]
         public Boolean txSeparadores { get; set; }

        [XmlElement("txParentesis")]
         public Boolean txParentesis { get; set; }

        [XmlElement("txArtisticos")]
         public Boolean txArtisticos { get; set; }

        [XmlElement("txAvisos")]
         public Boolean txAvisos { get; set; }

        [XmlElement("NombreDeEstacion")]
         public string NombreDeEstacion { get; set; }

        [XmlElement("sendArtWork")]
         public Boolean sendArtWork { get; set; }
        #endregion
    }

    [Serializable]
    public class StreamingServidores
    {
        #region property
        /// <summary>
        /// XmlElement on a list writes each server as its own Items element directly under the
        /// root, with no wrapping list element.
        /// </summary>
        [XmlElement("Items")]
        public List<StreamingServidor> Items { get; set; }
        #endregion

        #region constructor
        /// <summary>
        /// XmlSerializer also calls this parameterless constructor when Load deserializes, so the
        /// folder check runs then too.
        /// </summary>
        public StreamingServidores()
        {
            // The folder is derived from folderDatos. folderStreaming is repointed and saved only
            // when the folder had to be created; otherwise its stored value is used as is.
            string folderPadre = System.IO.Path.Combine(Properties.Settings.Default.folderDatos, "Streaming");
            if (!Directory.Exists(folderPadre))
            {
                Directory.CreateDirectory(folderPadre);
                Properties.Settings.Default.folderStreaming = folderPadre;
                Properties.Settings.Default.Save();
            }

            Items = new List<StreamingServidor>();
        }
        #endregion

        #region public
        public void Save()
        {
            // The file goes wherever folderStreaming points, not folderDatos, and StreamWriter
            // replaces any existing file.
            string ArchivoOPCIONES = Path.Combine(Properties.Settings.Default.folderStreaming, "servidores.xml");

            #region
            XmlSerializer writer = new XmlSerializer(typeof(StreamingServidores));
            TextWriter fun = new StreamWriter(ArchivoOPCIONES);
            writer.Serialize(fun, this);
            fun.Close();
            #endregion
        }
        /// <summary>
        /// carga la lista de servidores desde el archivo
        /// </summary>
        public void Load()
        {
            // Items is emptied first, so a missing or unreadable file leaves an empty list rather
            // than the previous servers.
            if (Items != null)
            {
                Items.Clear();
            }
            
            string Archivologs = Path.Combine(Properties.Settings.Default.folderStreaming, "servidores.xml");

            if (File.Exists(Archivologs))
            {
                try
                {
                    XmlSerializer writer = new XmlSerializer(typeof(StreamingServidores));

                    TextReader fun = new StreamReader(Archivologs);
                    XmlReaderSettings settings = new XmlReaderSettings();
                    // DTDs are refused and no resolver is set, so the reader does not fetch or
                    // expand outside entities while parsing.
                    settings.DtdProcessing = DtdProcessing.Prohibit;
                    settings.XmlResolver = null;
                    XmlReader reader = XmlReader.Create(fun, settings);
                    object obj = writer.Deserialize(reader);
                    reader.Close();
                    fun.Close();
                    StreamingServidores servs = (StreamingServidores)obj;
                    // Items is set to the list of the newly deserialized instance; that list is
                    // not copied into the old one.
                    this.Items = servs.Items;
                }
                catch
                {
                    // Any failure to read or parse is logged as an Error entry and swallowed, so
                    // the caller gets no exception.
                    log.writeLine("error cargando servidores de streaming", LogType.Error);
                }
            }

        }
        /// <summary>
        /// devuelve un servidor con su nombre interno
        /// </summary>
        public StreamingServidor getServidor(string nombre)
        {
            // Linear search using ordinal, case-sensitive string equality. When names repeat the
            // first match is returned, and null means no server has that name.
            foreach (StreamingServidor serv in this.Items)
            {
                if (serv.NombreInterno == nombre)
                {
                    return serv;
                }
            }
            return null;
        }
        #endregion
    }
}
