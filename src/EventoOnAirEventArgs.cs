/*
 * Carries one string to event handlers as an EventArgs subclass; handlers read it through Clave.
 */
using System;

namespace alleTia
{
    public class EventoOnAirEventArgs : EventArgs
    {
        #region Definiciones y Propiedades de Campo

        /// <summary>
        /// Clave has a public setter, so any handler can change it after construction. A null
        /// passed to the constructor is stored as given.
        /// </summary>
        public string Clave { get; set; }

        #endregion

        #region Constructores y Destructores

        public EventoOnAirEventArgs(string clave)
        {
            Clave = clave;
        }

        #endregion

        #region Gets y Sets


        #endregion

        #region Metodos y Procedimientos Publicos


        #endregion

        #region Metodos y Procedimientos Privados


        #endregion

    }
}
