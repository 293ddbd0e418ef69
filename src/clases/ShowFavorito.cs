/*
 * A favourite song with its full path, display name and a numeric flag, sortable by flag and then
 * by name.
 */
using System;

namespace alleTia.clases
{
    public class ShowFavorito : IComparable
    {
        public string FullName { get; set; }
        public string Name { get; set; }
        public int Bandera { get; set; }

        public ShowFavorito(string full, string nombre, int bandera)
        {
            this.FullName = full;
            this.Name = nombre;
            this.Bandera = bandera;
        }

        /// <summary>
        /// A lower Bandera sorts first, and equal flags fall back to a culture-sensitive
        /// string.Compare on Name. A non-ShowFavorito argument throws InvalidCastException.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            ShowFavorito this_ = this;
            ShowFavorito other = (ShowFavorito)obj;
            int ret;
            int thisBandera = this_.Bandera;
            int otherBandera = other.Bandera;
            if (thisBandera < otherBandera) return -1;
            if (otherBandera < thisBandera) return 1;
            ret = string.Compare(this_.Name, other.Name);
            return ret;
        }
    }
}
