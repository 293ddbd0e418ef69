/*
 * Holds the list of events, which is saved and loaded as one XML file, eventos.xml, in
 * Settings.Default.folderEventos. Load replaces the list from that file, drops WebRadio events,
 * and saves the file again if any were dropped. Replace, Remove and getEvento find an event by its
 * clave Guid, and Ordenar sorts the list with EventoMaker's own comparison. ListaEnUso reads a
 * fresh copy from disk, so it reflects the saved file rather than any list held in memory.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using alleTia.Properties;

namespace alleTia
{
    [Serializable]
    public class Eventos
    {
        [XmlAttribute("Name")]
        public string Name { get; set; }

        [XmlElement("Items")]
        public List<EventoMaker> Items { get; set; }

        /// <summary>
        /// Starting with an empty list lets the lookups work before Load. XmlSerializer also uses
        /// this constructor.
        /// </summary>
        public Eventos()
        {
            this.Name = "eventos";
            this.Items = new List<EventoMaker>();
        }

        /// <summary>
        /// Creates the folder if needed, then overwrites eventos.xml with the whole list.
        /// </summary>
        public void Save()
        {
            if (!Directory.Exists(Settings.Default.folderEventos))
            {
                Directory.CreateDirectory(Settings.Default.folderEventos);
            }
            string path = System.IO.Path.Combine(Settings.Default.folderEventos, "eventos.xml");
            XmlSerializer _seri = new XmlSerializer(typeof(Eventos));
            TextWriter _file = new StreamWriter(path);
            _seri.Serialize(_file, this);
            _file.Close();
        }

        /// <summary>
        /// Clears the list first, so it stays empty when the file is missing or cannot be read.
        /// Read errors are logged, not thrown.
        /// </summary>
        public void Load()
        {
            if (this.Items != null)
            {
                this.Items.Clear();
            }
            string _file = System.IO.Path.Combine(Settings.Default.folderEventos, "eventos.xml");
            if (File.Exists(_file))
            {
                TextReader _reader = null;
                try
                {
                    XmlSerializer _seri = new XmlSerializer(typeof(Eventos));
                    _reader = new StreamReader(_file);
                    object _data = _seri.Deserialize(_reader);
                    _reader.Close();
                    Eventos _eventos = (Eventos)_data;
                    this.Name = _eventos.Name;
                    bool _guardar = false;
                    for (int i = 0; i < _eventos.Items.Count; i++)
                    {
                        // Removes WebRadio events. Stepping back one keeps the next entry from
                        // being skipped, and the flag makes the file be saved again without them.
                        if (_eventos.Items[i].Fuente == TipoFuente.WebRadio)
                        {
                            _eventos.Items.RemoveAt(i);
                            i--;
                            _guardar = true;
                        }
                    }
                    this.Items = _eventos.Items;
                    if (_guardar)
                    {
                        Save();
                    }
                }
                catch(Exception err)
                {
                    log.writeLine(string.Format("error cargando eventos: {0} {1}",err.Source,err.Message), LogType.Error);
                }
            }
        }

        /// <summary>
        /// Replaces only the first event with the same clave. If none matches, nothing is added.
        /// </summary>
        public void Replace(EventoMaker ev)
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (ev.clave == this.Items[i].clave)
                {
                    this.Items[i] = ev;
                    break;
                }
            }
        }

        /// <summary>
        /// Removes only the first event with the same clave.
        /// </summary>
        public void Remove(EventoMaker ev)
        {
            for (int i = 0; i < this.Items.Count; i++)
            {
                if (ev.clave == this.Items[i].clave)
                {
                    this.Items.RemoveAt(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Uses EventoMaker's IComparable, so events are ordered by Desde's time of day alone.
        /// List.Sort is not stable, so events with equal times may change order.
        /// </summary>
        public void Ordenar()
        {
            this.Items.Sort();
        }

        /// <summary>
        /// Exact string equality on Archivo.
        /// </summary>
        public bool Contiene(string lista)
        {
            foreach (EventoMaker item in this.Items)
            {
                if (item.Archivo == lista)
                {
                    return true;
                }
            }
            return false;
        }

        public static bool ListaEnUso(string lista)
        {
            Eventos _eventos = new Eventos();
            _eventos.Load();
            if (_eventos.Contiene(lista))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Returns null when no event has this clave.
        /// </summary>
        public EventoMaker getEvento(Guid clave)
        {
            foreach (EventoMaker eventoMaker in this.Items)
            {
                if (eventoMaker.clave == clave)
                {
                    return eventoMaker;
                }
            }
            return null;
        }
    }
}
