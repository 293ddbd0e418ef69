/*
 * Keeps one shared, size-limited queue of tracks, the red list, saved as listaRoja.xml in
 * folderListaRoja. initListaRoja starts an empty list and calls Resize, which loads the file,
 * applies the size and saves. Add appends at the end and evicts from the front once Cantidad is
 * exceeded. It raises BanderaRojaChangedEvent for each track entering or leaving. Callers filter
 * candidate lists with sacarRojos or test single tracks with esRoja.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using alleTia.Properties;

namespace alleTia.clases
{
    public class ClassListaRoja
    {
        #region lazyInstance
        /// <summary>
        /// listaRoja stays null until initListaRoja or a successful Load sets it.
        /// </summary>
        private static readonly Lazy<ClassListaRoja> instance = new Lazy<ClassListaRoja>(() => new ClassListaRoja());

        public static ClassListaRoja Instance
        {
            get
            {
                return instance.Value;
            }
        }
        #endregion

        private const string NombreArchivo = "listaRoja.xml";

        /// <summary>
        /// Raised with a null sender; the flag in the args is true when a track leaves the list and
        /// false when it enters.
        /// </summary>
        public event EventHandler<ListaRojaEventArgs> BanderaRojaChangedEvent;

        /// <summary>
        /// Maximum number of entries; when loading, a stored value of 0 is replaced by the
        /// TamañoListaRoja setting.
        /// </summary>
        public int Cantidad { get; set; }
        public List<ListaRojaItem> listaRoja { get; set; }

        private ClassListaRoja()
        {
            
        }

        /// <summary>
        /// Serializes the public properties Cantidad and listaRoja, creating the folder first when
        /// it is missing. It returns false and logs on failure instead of throwing.
        /// </summary>
        public bool Save()
        {
            if (!Directory.Exists(Settings.Default.folderListaRoja))
            {
                Directory.CreateDirectory(Settings.Default.folderListaRoja);
            }

            string path = Path.Combine(Settings.Default.folderListaRoja, NombreArchivo);

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(ClassListaRoja));

                using (TextWriter textWriter = new StreamWriter(path))
                {
                    serializer.Serialize(textWriter, this);
                    textWriter.Close();
                }
                return true;
            }
            catch (Exception ex)
            {
                log.writeLine(string.Format("Guardando Lista Roja: {0} {1}", ex.Source, ex.Message), LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Replaces listaRoja and Cantidad with the file contents; a missing or unreadable file
        /// leaves the current values as they were.
        /// </summary>
        public void Load()
        {
            string path = Path.Combine(Settings.Default.folderListaRoja, NombreArchivo);
            if (File.Exists(path))
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ClassListaRoja));
                    TextReader textReader = new StreamReader(path);
                    object obj = serializer.Deserialize(textReader);
                    textReader.Close();
                    ClassListaRoja tmp = (ClassListaRoja)obj;
                    this.listaRoja = tmp.listaRoja;
                    this.Cantidad = tmp.Cantidad;
                    if (this.Cantidad == 0)
                    {
                        this.Cantidad = Settings.Default.TamañoListaRoja;
                        Save();
                    }
                }
                catch (Exception ex) 
                {
                    log.writeLine(string.Format("Leyendo Lista Roja {0} {1}", ex.Source, ex.Message), LogType.Error);
                }
            }
        }

        //inicializa la lista roja vacia y la carga del disco
        public void initListaRoja()
        {
            listaRoja = new List<ListaRojaItem>();
            // Resize loads the file over the empty list, so saved entries survive startup.
            Resize(Settings.Default.TamañoListaRoja);
        }
        
        //rearma la cola de rojos del largo seleccionado
        public void Resize(int Newcant)
        {
            try
            {
                Load();
                
                // The new size replaces whatever Load read from the file, then the list is trimmed
                // and saved.
                this.Cantidad = Newcant;
                bool guardar = Cantidad == Newcant;
                // Drops the oldest entries from the front until the list fits; for example, 5
                // entries and Newcant 3 remove the first two. Unlike Add, this raises no leaving
                // event.
                while (listaRoja.Count > Newcant)
                {
                    listaRoja.RemoveAt(0);
                    guardar = true;
                }
                if (guardar)
                {
                    this.Save();
                }
            }
            catch { }
        }

        //poner un archivo en el last de la cola de cambio a rojo
        public void Add(string cancion)
        {
            try
            {
                // Duplicates are not checked, so the same track can appear in the list more than
                // once.
                listaRoja.Add(new ListaRojaItem(cancion));
                IngresoALaLista(cancion);
                
                // Example: with Cantidad 3 and 3 entries, the new one makes 4, so index 0 is
                // reported as leaving and then removed.
                while (listaRoja.Count > Cantidad)
                {
                    SeFueDeLaLista(listaRoja[0].Archivo);
                    listaRoja.RemoveAt(0);
                }
                this.Save();
            }
            catch { }
        }

        public void SeFueDeLaLista(string cancion)
        {
            if (BanderaRojaChangedEvent != null)
            {
                ListaRojaEventArgs args = new ListaRojaEventArgs(cancion, true);
                BanderaRojaChangedEvent(null, args);
            }
        }

        public void IngresoALaLista(string cancion)
        {
            if (BanderaRojaChangedEvent != null)
            {
                ListaRojaEventArgs args = new ListaRojaEventArgs(cancion, false);
                BanderaRojaChangedEvent(null, args);
            }
        }


        //saca rojos de una lista
        public List<string> sacarRojos(List<string> lista)
        {
            // listNew is the caller's own list, so matches are removed from it in place and that
            // same list is returned.
            List<string> listNew = lista;
            
            for (int i = 0; i < listNew.Count; i++ )
            {
                string f = listNew[i];

                //selecciona todas las que no esten en la lista roja
                for (int a = 0; a < listaRoja.Count; a++)
                {
                    if (listaRoja[a].Archivo == f)
                    {
                        listNew.RemoveAt(i);
                        // Steps back so that the element which slid into position i is checked
                        // next.
                        i--;
                        break;
                    }
                }
            }
            return listNew;
        }
        
        //esta en la cola de roja
        public bool esRoja(string cancion)
        {
            // Before initListaRoja or Load has run, every track counts as not red.
            if (listaRoja == null) return false;
            for (int a = 0; a < listaRoja.Count; a++)
            {
                if (listaRoja[a].Archivo == cancion)
                {
                    return true;
                }
            }
            return false;
        }

        //renombrar una cancion
        public void Rename(string oldName, string newName)
        {
            // Only the first entry named oldName is renamed and saved; when nothing matches,
            // nothing is written.
            for (int a = 0; a < listaRoja.Count; a++)
            {
                if (listaRoja[a].Archivo == oldName)
                {
                    listaRoja[a].Archivo = newName;
                    this.Save();
                    return;
                }
            }
        }

        //reiniciar la lista roja
        internal void Reiniciar()
        {
            // Listeners are told that each track is leaving before the list is emptied and the
            // empty list is saved.
            foreach (ListaRojaItem Rojo in listaRoja)
            {
                this.SeFueDeLaLista(Rojo.Archivo);
            }

            this.listaRoja.Clear();

            this.Save();
        }
    }
}
