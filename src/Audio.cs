/*
 * Describes one entry by its path. It sorts the path into audio, folder, list, sequence or
 * rotation, and into music, art or advert, and for audio files reads intro and play-count tags on
 * a BackgroundWorker. The filename constructor runs Init, which builds and starts the worker. When
 * the worker finishes it is disposed, IsReadyTag is set and ReadyTag is raised. Only FullName,
 * Tipo, SubTipo and Duration are serialized, so a deserialized instance has no tag strings and
 * Exists stays false.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using alleTia.clases;
using alleTia.Properties;

namespace alleTia
{
    [Serializable]
    public class Audio
    {

        /// <summary>
        /// Created only in Init when the path is audio. LoadTagAsync needs it, so it can be called
        /// only on instances built that way.
        /// </summary>
        private BackgroundWorker backTag;

        public event EventHandler<EventArgs> ReadyTag;

        void Init(string filename)
        {
            IsReadyTag = false;
            // A null or empty path gives NoAudio and Musica with Exists false, and no worker is
            // created.
            if (filename == null || filename == "")
            {
                this.Tipo = TipoAudio.NoAudio;
                this.SubTipo = SubTipo.Musica;
                this.Exists = false;
                return;
            }
            var info = new FileInfo(filename);
            this.FullName = info.FullName;
            // Folder membership is a substring test on the full path. The art folder is tested
            // first, so a path containing both folders counts as Artistico.
            if (this.FullName.Contains(Settings.Default.folderArte))
            {
                this.SubTipo = SubTipo.Artistico;
            }
            else if (this.FullName.Contains(Settings.Default.folderAvisos))
            {
                this.SubTipo = SubTipo.Aviso;
            }
            else
            {
                this.SubTipo = SubTipo.Musica;
            }

            this.Exists = info.Exists;
            var att = info.Attributes;

            if (ClassFuente.esAudio(info.FullName))
            {
                this.Tipo = TipoAudio.Audio;
                this.backTag = new BackgroundWorker();
                this.backTag.DoWork += this.Tag_DoWork;
                this.backTag.RunWorkerCompleted += this.Tag_RunWorkerCompleted;
                this.LoadTagAsync();
            }
            else
            {
                this.Tipo = TipoAudio.NoAudio;
                // Playlist types are recognised only for files: Windows marks them Archive, Mono
                // reports a plain file as Normal.
                var isFile = (att & (FileAttributes.Archive | FileAttributes.Normal)) != 0;
                var isdir = Directory.Exists(info.FullName);
                if (isdir)
                {
                    this.Tipo = TipoAudio.Carpeta;
                }
                if (isFile)
                {
                    // The extension is lowered before matching, so .M3U and .m3u both give Lista.
                    // Both .pls and .seq give Secuencia, and any other extension gives NoAudio.
                    switch (info.Extension.ToLower())
                    {
                        case ".m3u":
                            this.Tipo = TipoAudio.Lista;
                            break;
                        case ".pls":
                            this.Tipo = TipoAudio.Secuencia;
                            break;
                        case ".seq":
                            this.Tipo = TipoAudio.Secuencia;
                            break;
                        case ".rot":
                            this.Tipo = TipoAudio.Rotacion;
                            break;
                        default:
                            this.Tipo = TipoAudio.NoAudio;
                            break;
                    }
                }
            }
        }

        public void LoadTagAsync()
        {
            this.backTag.RunWorkerAsync();
        }
        /// <summary>
        /// BackgroundWorker raises this through the SynchronizationContext captured when
        /// RunWorkerAsync ran, so in a UI app handlers run on the UI thread. ReadyTag receives null
        /// event args.
        /// </summary>
        void Tag_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.backTag.Dispose();
            this.IsReadyTag = true;
            if (this.ReadyTag != null)
            {
                this.ReadyTag(this, null);
            }
        }
        void Tag_DoWork(object sender, DoWorkEventArgs e)
        {
            if (!this.IsReadyTag)
            {
                this.leerTags();
            }
        }

        /// <summary>
        /// Reads the tags synchronously. A value of -1 from id3Tags means the tag is absent and
        /// gives an empty string; otherwise Intro is formatted by BassInterface.GetDurationStr and
        /// Veces is printed as a number.
        /// </summary>
        public void leerTags()
        {
            var tags = new id3Tags(this.FullName);
            tags.readInformacion();
            if (tags.Intro != -1)
            {
                IntroStr = BassInterface.GetDurationStr(tags.Intro, true);
            }
            else
            {
                IntroStr = "";
            }

            VecesStr = "";
            if (tags.Veces != -1)
            {
                VecesStr = tags.Veces.ToString();
            }
            else
            {
                VecesStr = "";
            }
        }
        /// <summary>
        /// XmlSerializer builds instances through this parameterless form. No classification or tag
        /// reading runs here, and FullName starts as an empty string.
        /// </summary>
        public Audio()
        {
            this.IntroStr = "";
            this.OutroStr = "";
            this.VecesStr = "";
            this.FullName = "";
            // The ToString format is copied from the datos setting at construction, so changing
            // that setting later leaves existing instances as they were.
            this.ToStringOptions = datos.ToString_Opciones;
        }
        public Audio(string filename)
        {
            this.IntroStr = "";
            this.OutroStr = "";
            this.VecesStr = "";
            this.Init(filename);
            this.ToStringOptions = datos.ToString_Opciones;
        }
        [XmlIgnore]
        public toString_OPCIONES ToStringOptions { get; set; }

        [XmlAttribute("FullName")]
        public string FullName { get; set; }

        [XmlIgnore]
        public string IntroStr { get; set; }

        [XmlIgnore]
        public string OutroStr { get; set; }

        [XmlIgnore]
        public string VecesStr { get; set; }

        [XmlIgnore]
        public bool IsReadyTag { get; set; }

        /// <summary>
        /// Computed from FullName on every read; nothing is cached.
        /// </summary>
        [XmlIgnore]
        public string Carpeta
        {
            get
            {
                var info = new FileInfo(this.FullName);
                return info.DirectoryName;
            }
        }
        [XmlIgnore]
        public string Extension
        {
            get
            {
                var info = new FileInfo(this.FullName);
                return info.Extension;

            }
        }
        [XmlIgnore]
        public string Name
        {
            get
            {
                return Path.GetFileNameWithoutExtension(this.FullName);
            }
        }

        [XmlAttribute("Tipo")]
        public TipoAudio Tipo { get; set; }

        [XmlAttribute("SubTipo")]
        public SubTipo SubTipo { get; set; }

        [XmlAttribute("Duration")]
        public string Duration { get; set; }

        [XmlIgnore]
        public bool Exists { get; set; }

        /// <summary>
        /// RUTA gives the full path and NOMBRE_EXTENSION gives the file name. NOMBRE or any other
        /// value gives the name without extension: for dir/a.mp3 these are dir/a.mp3, a.mp3 and a.
        /// </summary>
        public override string ToString()
        {
            switch (this.ToStringOptions)
            {
                case toString_OPCIONES.NOMBRE:
                    return Path.GetFileNameWithoutExtension(this.FullName);
                case toString_OPCIONES.RUTA:
                    return this.FullName;
                case toString_OPCIONES.NOMBRE_EXTENSION:
                    return Path.GetFileName(this.FullName);
                default:
                    return Path.GetFileNameWithoutExtension(this.FullName);
            }
        }
    }
}
