/*
 * Keeps the list of internet radio entries and stores it as radios.xml in the streaming folder
 * through XmlSerializer. The constructor makes sure the folder exists, Load replaces Items from
 * the file and Save writes the whole object back.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;

namespace alleTia.clases
{
    [Serializable]
    public class WebRadiosClass
    {
        [XmlElement("Items")]
        public List<RadioConnection> Items { get; set; }

        /// <summary>
        /// XmlSerializer also calls this constructor while deserializing, so Load runs the folder
        /// check a second time. The folderStreaming setting is written only when the folder is
        /// created; otherwise the stored setting is used as is.
        /// </summary>
        public WebRadiosClass()
        {
            // Comprueba que exista la carpeta \alleTia\Streaming. Si no la crea y guarda el user.config
            string folderStreaming = Path.Combine(Properties.Settings.Default.folderDatos, "Streaming");
            if (!Directory.Exists(folderStreaming))
            {
                Directory.CreateDirectory(folderStreaming);
                Properties.Settings.Default.folderStreaming = folderStreaming;
                Properties.Settings.Default.Save();
            }

            Items = new List<RadioConnection>();
        }

        public void Save()
        {
            string fn = Path.Combine(Properties.Settings.Default.folderStreaming, "radios.xml");
            XmlSerializer s = new XmlSerializer(typeof(WebRadiosClass));
            TextWriter w = new StreamWriter(fn);
            s.Serialize(w, this);
            w.Close();
        }
        public void Load()
        {
            // Clearing first means a missing or unreadable file leaves an empty list.
            if (Items != null)
                Items.Clear();

            string fn = Path.Combine(Properties.Settings.Default.folderStreaming, "radios.xml");
            
            if (File.Exists(fn))
            {
                try
                {
                    XmlSerializer s = new XmlSerializer(typeof(WebRadiosClass));
                    TextReader r = new StreamReader(fn);
                    object obj = s.Deserialize(r);
                    r.Close();
                    WebRadiosClass _wrc = ((WebRadiosClass)obj);
                    // Replaces the list object, so a reference to the old Items list held
                    // elsewhere does not see the loaded entries.
                    Items = _wrc.Items;
                }
                catch 
                {
                    log.writeLine("error cargando radios de internet", LogType.Error);
                }

            }
        }

        public bool Contains(RadioConnection radio)
        {
            foreach (RadioConnection rc in Items)
            {
                // A match needs all three fields equal, including exact equality of the double
                // seconds.
                if (rc.Nombre == radio.Nombre && rc.Url == radio.Url && rc.Segundos == radio.Segundos) return true;
            }
            return false;
        }
    }

    [Serializable]
    public class RadioConnection
    {
        [XmlElement("Nombre")]
        public string Nombre { get; set; }
        [XmlElement("Url")]
        public string Url { get; set; }

        [XmlElement("Segundos")]
        public double Segundos { get; set; }

        /// <summary>
        /// Formats the stored seconds through BassInterface.
        /// </summary>
        public string Duracion()
        {
            return BassInterface.GetDurationStrLarga(Segundos);
        }

        public override string ToString()
        {
            return string.Format("{0} ({1})", Nombre, BassInterface.GetDurationStrLarga(Segundos));
        }
    }
}
