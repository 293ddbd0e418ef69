/*
 * Keeps the list of named program styles, each with a colour, and persists it as radioEstilos.xml
 * in folderEventos through XmlSerializer. Load replaces Items from that file, or fills and saves
 * twelve defaults when the file is missing; Save writes the current list back.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Xml.Serialization;
using System.Drawing;
using System.IO;
using alleTia.Properties;
using System.Windows.Forms;

namespace alleTia
{
    public class EstiloDePrograma
    {
        /// <summary>
        /// Not serialized itself; it reads and writes IntColor, the packed ARGB value that goes to
        /// XML as the color element.
        /// </summary>
        [XmlIgnore()] public Color color
        {
            get
            {
                return Color.FromArgb(IntColor);
            }
            set
            {
                IntColor = value.ToArgb();
            }
        }

        [XmlElement("color")] public int IntColor { get; set; }

        public string nombre { get; set; }

        public EstiloDePrograma(Color color, string nombre)
        {
            this.color = color;
            this.nombre = nombre;
        }

        /// <summary>
        /// Parameterless constructor that XmlSerializer needs in order to create instances.
        /// </summary>
        public EstiloDePrograma() 
		{
		} 
        
    }

    [Serializable]
    public class EstilosdePrograma
    {
        [XmlAttribute("Name")] public string Name { get; set; }

        [XmlElement("Items")] public List<EstiloDePrograma> Items { get; set; }

        /// <summary>
        /// Private, so XmlSerializer leaves it out; it is set from settings when the object is
        /// built.
        /// </summary>
        private string filename;

        public EstilosdePrograma()
        {
            this.Name = "misEstilos";
            this.Items = new List<EstiloDePrograma>();
            this.filename = Path.Combine(Settings.Default.folderEventos, "radioEstilos.xml");
        }

        public void Load(    )
        {
            // Items is cleared first; if deserialization throws, the empty catch leaves the list
            // empty.
            if (Items != null)
            {
                Items.Clear();
            }
            if (File.Exists (filename ) )
            {

                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(EstilosdePrograma));
                    TextReader textReader = new StreamReader(filename);
                    Object obj = serializer.Deserialize(textReader);
                    textReader.Close();
                    EstilosdePrograma EstilosdePrograma = (EstilosdePrograma)obj;
                    // Only Items is taken from the deserialized copy; Name and filename keep this
                    // instance's values.
                    this.Items = EstilosdePrograma.Items;
                }
                catch
                {
                }
            }
            else
            {
                // A missing file is created with the defaults, because loadDefault ends with Save.
                loadDefault();
            }
        }

        private void loadDefault()
        {
            // Appends to the list rather than replacing it; Load has already cleared Items.
            Items.Add(new EstiloDePrograma(Color.Snow, "general"));
            Items.Add(new EstiloDePrograma(Color.FromArgb(153, 204, 255), "pop"));
            Items.Add(new EstiloDePrograma(Color.FromArgb(255, 153, 102), "rock"));
            Items.Add(new EstiloDePrograma(Color.FromArgb(102, 204, 204), "anglo"));
            Items.Add(new EstiloDePrograma(Color.FromArgb(255, 255, 153), "80's"));
            Items.Add(new EstiloDePrograma(Color.FromArgb(153, 102, 255), "punk"));
            Items.Add(new EstiloDePrograma(Color.LightCyan, "electrónica"));
            Items.Add(new EstiloDePrograma(Color.LightPink, "romanticos"));
            Items.Add(new EstiloDePrograma(Color.PaleGreen, "clasicos"));
            Items.Add(new EstiloDePrograma(Color.AntiqueWhite, "latinos"));
            Items.Add(new EstiloDePrograma(Color.FromArgb(255, 204, 51), "tropical"));
            Items.Add(new EstiloDePrograma(Color.FromArgb(204, 153, 255), "cuarteto"));
            this.Save();
        }

        public void Save()
        {
            XmlSerializer serializer = new XmlSerializer(typeof(EstilosdePrograma));
            // StreamWriter overwrites the file on each save.
            TextWriter textWriter = new StreamWriter(filename);
            serializer.Serialize(textWriter, this);
            textWriter.Close();
        }
    }
}
