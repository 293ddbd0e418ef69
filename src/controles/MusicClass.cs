/*
 * Pairs a file path with a numeric flag and a normalised name key, so lists of files sort first by
 * flag and then by name, ignoring case and accents.
 */
using System;
using System.IO;

namespace alleTia.controles
{
    using System.Reflection;

    [Obfuscation(Exclude = true, Feature = "Apply to member * when property and public: renaming")]
    class MusicClass : IComparable
    {
        public string FullName { get; set; }
        public string Name { get; set; }
        public int Bandera { get; set; }
        public string NameLower { get; set; }

        public MusicClass(string full, int bandera)
        {
            Bandera = bandera;
            FullName = full;
            Name = Path.GetFileName(full);
            // Lowercases first so that capital accented vowels are also folded, e.g.
            // "C:\m\Canción.mp3" gives "cancion".
            NameLower = Path.GetFileNameWithoutExtension(full).ToLower().Replace('á', 'a').Replace('é', 'e').Replace('í', 'i').Replace('ó', 'o').Replace('ú', 'u'); ;
        }

        public override string ToString()
        {
            return Name;
        }

        #region IComparable Members

        /// <summary>
        /// A lower Bandera always sorts first, whatever the name, e.g. (1, "zeta") before (2,
        /// "alfa").
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            MusicClass M = (MusicClass)obj;
            int cmp;

            int b = this.Bandera;
            int otra = M.Bandera;
            if (b < otra)
                return -1;
            else if (otra < b)
                return 1;

            cmp = string.Compare(NameLower, M.NameLower);

            return cmp;

        }

        #endregion
    }

}
