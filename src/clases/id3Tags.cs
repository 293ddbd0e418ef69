/*
 * Reads and writes four numeric values (Start, Intro, Outro, NextTrack) and an integer count
 * (Veces) kept inside an audio file's metadata as semicolon-separated "Key: value" text. A caller
 * builds an instance with a path, calls readInformacion to fill the properties, changes them, then
 * calls writeInformacion. The static AumentarReproducciones and ResetReproducciones follow that
 * same read-modify-write order for the count. Every property uses -1 to mean absent, and errors
 * are swallowed. A failed read therefore leaves properties at -1 or at whatever was parsed before
 * the error.
 */
using System;
using System.IO;

using TagLib.Id3v2;

using DevExpress.XtraTab;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;


using System.Media;
using System.IO.Compression;
using System.Linq;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;


using System.Net.NetworkInformation;

using System.Collections.Generic;
using System.Drawing.Design;

namespace alleTia.clases
{
    public class id3Tags
    {
        public string FileName { get; set; }
        /// <summary>
        /// Each value stays -1 until a read finds it. escribirFrame omits any property still at -1,
        /// so a real value of exactly -1 cannot be stored.
        /// </summary>
        public double Start { get; set; }
        public double Intro { get; set; }
        public double Outro { get; set; }
        public double NextTrack { get; set; }
        public int Veces { get; set; }

        /// <summary>
        /// All values start at -1 so that a file with no stored data, or one whose read fails,
        /// reports every field as absent.
        /// </summary>
        public id3Tags(string filename)
        {
            FileName = filename;

            Start = -1;
            Intro = -1;
            Outro = -1;
            NextTrack = -1;
            Veces = -1;
        }

        /// <summary>
        /// Properties whose key is not found in the stored text keep their current value rather
        /// than being reset to -1.
        /// </summary>
        public void readInformacion()
        {
            
            try
            {
                // Files by extension: .mp3 and .wav keep the values in a user text frame named
                // "alleTia". Every other type, .wma among them, keeps them in the comment field.
                if (soportaId3v2(FileName))
                {
                    leerId3v2();
                }
                else
                {
                    leerDesdeComentario();
                }
            }
            catch
            {
            }
        }

        private void leerDesdeComentario()
        {
            try
            {

                // Reading this storage goes through the Bass tags add-on, while writing the same
                // files goes through TagLib in escribirenCometario.
                Un4seen.Bass.AddOn.Tags.TAG_INFO tags = Un4seen.Bass.AddOn.Tags.BassTags.BASS_TAG_GetFromFile(FileName);
                if (tags != null)
                {
                    string comentario = tags.comment;
                    if (comentario.StartsWith("alleTia;"))
                    {
                        // 8 is the length of the "alleTia;" prefix. A comment without the
                        // prefix leaves all fields untouched.
                        leerComentario(comentario.Substring(8));
                    }
                }
            }
            catch
            {

            }
        }

        private void leerId3v2()
        {
            TagLib.File fich = TagLib.File.Create(FileName);
            // GetTag without the create flag gives null when the file has no ID3v2 tag, and then
            // nothing is read.
            TagLib.Id3v2.Tag id = fich.GetTag(TagLib.TagTypes.Id3v2) as TagLib.Id3v2.Tag;
            if (id != null)
            {
                IEnumerable<TagLib.Id3v2.Frame> tags = id.GetFrames();
                foreach (TagLib.Id3v2.Frame frame in tags)
                {
                    TagLib.Id3v2.UserTextInformationFrame f = frame as TagLib.Id3v2.UserTextInformationFrame;
                    // If several "alleTia" frames exist, each one is parsed in turn, so values
                    // from a later frame overwrite earlier ones.
                    if (f != null && f.Description == "alleTia" && f.Text.Length > 0)
                    {
                        // Only the first text string of the frame is parsed.
                        leerComentario(f.Text[0]);
                    }
                }
            }
            fich.Dispose();
        }

        /// <summary>
        /// Parses text such as "Start: 1.5; Intro: 3; Veces: 4". Splitting on ';' gives "Start:
        /// 1.5", " Intro: 3" and " Veces: 4", and each piece goes to every getter whose key it
        /// contains. Matching is by substring, and pieces with no known key are ignored.
        /// </summary>
        private void leerComentario(string comentario)
        {
            string[] cad = comentario.Split(';');
            for(int i = 0; i < cad.Length; i++)
            {
                if (cad[i].Contains("Start"))
                {
                    getStart(cad[i]);
                }
                
                if(cad[i].Contains("Intro"))
                {
                    getIntro(cad[i]);
                }

                if (cad[i].Contains("Outro"))
                {
                    getOutro(cad[i]);
                }

                if (cad[i].Contains("Next"))
                {
                    getNextTrack(cad[i]);
                }

                if (cad[i].Contains("Veces"))
                {
                    getVeces(cad[i]);
                }

            }
        }

        /// <summary>
        /// Takes the text after the first ':' of one piece, trims it and converts it, so " Veces:
        /// 4" yields 4. A piece without ':', or with a value that fails to convert, leaves the
        /// property unchanged.
        /// </summary>
        private void getVeces(string txt)
        {
            string[] cad = txt.Split(':');
            if (cad.Length > 1)
            {
                try
                {
                    int posicion = Convert.ToInt32(cad[1].Trim());
                    Veces = posicion;
                }
                catch
                {
                }
            }
        }
        private void getNextTrack(string txt)
        {
            string[] cad = txt.Split(':');
            if (cad.Length > 1)
            {
                try
                {
                    double posicion = Convert.ToDouble(cad[1].Trim());
                    NextTrack = posicion;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Start, Intro and Outro follow the getNextTrack pattern and differ only in the property
        /// they set.
        /// </summary>
        private void getOutro(string txt)
        {
            string[] cad = txt.Split(':');
            if (cad.Length > 1)
            {
                try
                {
                    double posicion = Convert.ToDouble(cad[1].Trim());
                    Outro = posicion;
                }
                catch
                {
                }
            }
        }

        private void getIntro(string txt)
        {
            string[] cad = txt.Split(':');
            if (cad.Length > 1)
            {
                try
                {
                    double posicion = Convert.ToDouble(cad[1].Trim());
                    Intro = posicion;
                }
                catch
                {
                }
            }
        }

        private void getStart(string txt)
        {
            string[] cad = txt.Split(':');
            if (cad.Length > 1)
            {
                try
                {
                    double posicion = Convert.ToDouble(cad[1].Trim());
                    Start = posicion;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears the read-only attribute first so the save that follows can write to the file. The
        /// attribute is not restored afterwards, and any exception from either branch is swallowed.
        /// </summary>
        public void writeInformacion()
        {
            
            try
            {
           // REMOVE READ ONLY
                    if (IsFileReadOnly(FileName))
                    {
                        SetFileReadAccess(FileName, false);
                       
                    }



                if (soportaId3v2(FileName))
                {
                    escribirID3v2();
                }
                else
                {
                    escribirenCometario();

                }
            }
            catch (Exception)
            {

            }
        }

        private void escribirID3v2()
        {

            TagLib.File fich = TagLib.File.Create(FileName);
            TagLib.Id3v2.Tag id = fich.GetTag(TagLib.TagTypes.Id3v2) as TagLib.Id3v2.Tag;
            if (id != null)
            {
                TagLib.Id3v2.UserTextInformationFrame frame;
                // Get with create set to true returns the existing "alleTia" frame or a new one.
                // The frame is removed and only added back when there is text, so with every
                // property at -1 it is dropped from the tag.
                frame = TagLib.Id3v2.UserTextInformationFrame.Get(id, "alleTia", TagLib.StringType.UTF16, true);

                id.RemoveFrame(frame);
                string val = escribirFrame();
                if (val != "")
                {
                    frame.Text = new string[] { val };
                    id.AddFrame(frame);
                }
                // The file is saved only when an ID3v2 tag was found.
                fich.Save();
            }
            fich.Dispose();

        }

        private void escribirenCometario()
        {
            TagLib.File fich = TagLib.File.Create(FileName);
            // Each container gets the comment through its own tag type: the Apple tag for .m4a,
            // FLAC metadata for .flac, and the combined tag for anything else.
            switch (Path.GetExtension(FileName).ToLower())
            {
                case ".m4a":
                    TagLib.Tag tagMP4 = fich.GetTag(TagLib.TagTypes.Apple);

                    // The prefix is written even when escribirFrame returns "", which leaves the
                    // comment as "alleTia;".
                    tagMP4.Comment = "alleTia;" + escribirFrame();
                    break;

                case ".flac":
                    TagLib.Tag tagFlac = fich.GetTag(TagLib.TagTypes.FlacMetadata);

                    tagFlac.Comment = "alleTia;" + escribirFrame();
                    break;

                default:
                    try
                    {
                        // Only this default case catches its own errors. When setting the comment
                        // fails, execution still reaches fich.Save below.
                        fich.Tag.Comment = "alleTia;" + escribirFrame();
                    }
                    catch
                    {
                    }
                    break;
            }
            fich.Save();
        }


        private bool soportaId3v2(string FileName)
        {
            // ToLower makes the match case-insensitive, so ".MP3" also counts.
            switch(Path.GetExtension(FileName).ToLower())
            {
                case ".mp3":
                case ".wav":
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds the stored text. For example, Start 3.14159 and Veces 4 with the rest at -1 give
        /// "Start: 3.14; Veces: 4; ", which becomes "Start: 3.14; Veces: 4" once the last two
        /// characters are cut. Returns "" when every property is -1, which is what makes
        /// escribirID3v2 drop its frame.
        /// </summary>
        private string escribirFrame()
        {
            if (Start != -1 || Intro != -1 || Outro != -1 || NextTrack != -1 || Veces != -1)
            {

                string txt = "";
                // Values are rounded to two decimals for output, but the checks below compare the
                // unrounded properties with -1.
                double start = Math.Round(Start, 2);
                double intro = Math.Round(Intro, 2);
                double outro = Math.Round(Outro, 2);
                double next = Math.Round(NextTrack, 2);

                if (Start != -1)
                {
                    txt += String.Format("Start: {0}; ", start);
                }
                if (Intro != -1)
                {
                    txt += String.Format("Intro: {0}; ", intro);
                }
                if (Outro != -1)
                {
                    txt += String.Format("Outro: {0}; ", outro);
                }
                if (NextTrack != -1)
                {
                    txt += String.Format("Next: {0}; ", next);
                }
                if (Veces != -1)
                {
                    txt += String.Format("Veces: {0}; ", Veces);
                }

                // Removes the final "; " so the text ends with a value. The guard above means at
                // least one piece was added, so txt always has more than two characters here.
                txt = txt.Substring(0, txt.Length - 2);
                return txt;
                
            }

            return "";
        }



        private static bool IsFileReadOnly(string FileName)
        {
            FileInfo TheFile = new FileInfo(FileName);
            return TheFile.IsReadOnly;
        }

        private static void SetFileReadAccess(string FileName, bool SetReadOnly)
        {
            FileInfo TheFile = new FileInfo(FileName);
            TheFile.IsReadOnly = SetReadOnly;
            TagLib.File fich = TagLib.File.Create(FileName);
        }

        /// <summary>
        /// Reads the file's stored data, raises the count by one (an absent count becomes 1) and
        /// writes everything back, so the other stored values are kept. A path that does not exist
        /// is skipped, and any failure is swallowed.
        /// </summary>
        public static void AumentarReproducciones(string cancion )
        {
            if (File.Exists(cancion))
            {
                try
                {
                    id3Tags tags = new id3Tags(cancion);
                    tags.readInformacion();
                    if (tags.Veces == -1)
                    {
                        tags.Veces = 1;
                    }
                    else if (tags.Veces <= int.MaxValue)
                    {
                        tags.Veces += 1;
                    }
                    else
                    {

                        tags.Veces = 1;
                    }
                    tags.writeInformacion();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clears the count by setting it to -1 and rewriting, which leaves the other read values
        /// in place. When only the count was stored, an .mp3 or .wav loses its frame entirely.
        /// Nothing is written if no count was found.
        /// </summary>
        public static void ResetReproducciones(string cancion)
        {
            id3Tags tags = new id3Tags(cancion);

            tags.readInformacion();
            if (tags.Veces != -1)
            {
                tags.Veces = -1;
                tags.writeInformacion();
            }

        }
    }


}
