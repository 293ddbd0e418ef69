/*
 * Carries the state of what is playing in an event: a count, the current and next items, an
 * optional end time and display flags. The constructor derives some of these values.
 */
using System;

namespace alleTia
{
    public class AireEventArgs : EventArgs
    {
        public AireEventArgs(int cantidad, string onAir, string siguiente, DateTime? horaTermina, bool nf,
            bool esMostrable, bool esMostrableSiguiente)
        {
            this.Cantidad = cantidad;
            // Vacia is set only here from the count, so changing Cantidad later leaves it as it
            // was.
            this.Vacia = (cantidad == 0);
            // Keeps just the file name without folder or extension, so C:\musica\tema.mp3 becomes
            // tema, while OnAirFull keeps the whole path.
            this.OnAir = System.IO.Path.GetFileNameWithoutExtension(onAir);
            this.OnAirFull = onAir;
            this.Siguiente = siguiente;
            this.HoraTermina = horaTermina;
            this.NuevoFavorito = nf;
            this.EsMostrableWeb = esMostrable;
            this.EsMostrableWebSiguiente = esMostrableSiguiente;
        }
        public int Cantidad { get; set; }
        public bool Vacia{ get; set; }
        public bool NuevoFavorito { get; set; }
        public string OnAir { get; set; }
        public string OnAirFull { get; set; }
        public string Siguiente { get; set; }
        public DateTime? HoraTermina { get; set; }
        public bool EsMostrableWeb { get; set; }
        public bool EsMostrableWebSiguiente { get; set; }
    }
}
