/*
 * Holds the metadata of one audio item and classifies its source from the path passed in: a folder
 * or prefix marked as HTH, an http web radio stream, or the alleTia.mp3 file beside the
 * executable. MiniTagEventArgs wraps one MiniTag so it can be passed through an event.
 */
using System;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System.Drawing;
using alleTia.radioLibrary;
using alleTia.admin;
using System.IO;

namespace alleTia.controles {
    public class MiniTag 
    {
        public string FileName { get; set; }
        public string Name { get; set; }
        public string Artista { get; set; }
        public string Titulo { get; set; }
        public string Album { get; set; }

        public string Duracion { get; set; }
        public Image Cover { get; set; }
        public bool IsMusic { get; set; }
        public bool IsHTH { get; set; }
        public bool IsWebRadio { get; set; }
        public bool IsAlleTiaMP3 { get; set; }
        public bool IsSatelite { get; set; }
        public SubTipo subTipo { get; set; }
        public double TotalSeconds { get; set; }

        public MiniTag(string fi, string na, string ar, string ti, string al, string du, Image co, bool isMusic, SubTipo subtipo, double totSegundos, bool isSatelite = false)
        {
            // Satellite items store only FileName and Name, so the flags stay false, the strings
            // null and TotalSeconds 0.
            if (isSatelite)
            {
                IsSatelite = true;
                FileName = fi;
                Name = na;
                return;
            }
            else
                IsSatelite = false;
            
            
            
            FileName = fi;
            // The "HTH" prefix test is case-sensitive, while the configured folder may appear
            // anywhere in the path.
            IsHTH = (fi.StartsWith("HTH") || fi.Contains(Properties.Settings.Default.folderHTH));
            IsWebRadio = fi.ToLower().StartsWith("http://");
            // This is an exact string match, so a relative path or a different letter case is not
            // recognised.
            IsAlleTiaMP3 = (fi == Path.Combine(Application.StartupPath, "alleTia.mp3"));
            
            Name = na;
            Artista = ar;
            Titulo = ti;
            Album = al;
            Duracion = du;
            Cover = co;
            IsMusic = isMusic;
            subTipo = subtipo;
            TotalSeconds = totSegundos;
        }
    }

    public class MiniTagEventArgs : EventArgs
    {
        public MiniTag tag { get; set; }

        public MiniTagEventArgs(MiniTag t)
        {
            this.tag = t;
        }
    }
}
