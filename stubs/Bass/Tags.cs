// Stand-in for BASS (Un4seen.Bass.AddOn.Tags: BassTags, TAG_INFO, TagPicture): tags of a real
// audio file read with TagLibSharp.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;

namespace Un4seen.Bass.AddOn.Tags
{
    public static class BassTags
    {
        /// <summary>The file's tags, or null when it is missing or not audio. The title falls back to the file name.</summary>
        public static TAG_INFO BASS_TAG_GetFromFile(string file)
        {
            try
            {
                if (!System.IO.File.Exists(file)) return null;
                using (var f = TagLib.File.Create(file))
                {
                    if (f.Properties == null || (f.Properties.MediaTypes & TagLib.MediaTypes.Audio) == 0) return null;
                    var t = f.Tag;
                    var info = new TAG_INFO
                    {
                        filename = file,
                        title = string.IsNullOrEmpty(t.Title) ? Path.GetFileNameWithoutExtension(file) : t.Title,
                        artist = t.FirstPerformer ?? t.FirstAlbumArtist ?? "",
                        album = t.Album ?? "",
                        year = t.Year > 0 ? t.Year.ToString() : "",
                        genre = t.FirstGenre ?? "",
                        comment = t.Comment ?? "",
                    };
                    foreach (var p in t.Pictures)
                    {
                        try { info.pictures.Add(new TagPicture { PictureImage = Image.FromStream(new MemoryStream(p.Data.Data)) }); }
                        catch (Exception) { }
                    }
                    return info;
                }
            }
            catch (Exception)
            {
                return null;
            }
        }
    }

    [Serializable]
    public class TAG_INFO
    {
        public string filename = "";
        public string title = "";
        public string artist = "";
        public string album = "";
        public string year = "";
        public string genre = "";
        public string comment = "";
        internal readonly List<TagPicture> pictures = new List<TagPicture>();

        public int PictureCount { get { return pictures.Count; } }

        public TagPicture PictureGet(int i) { return i >= 0 && i < pictures.Count ? pictures[i] : null; }
    }

    [Serializable]
    public class TagPicture
    {
        public Image PictureImage { get; internal set; }
    }
}
