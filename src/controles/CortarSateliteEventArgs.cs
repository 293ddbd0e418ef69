using System;

namespace alleTia.controles {
    /// <summary>
    /// Por si necesitamos en un futuro añadir algo más al evento de cortar satélite.
    /// </summary>
    public class CortarSateliteEventArgs : EventArgs {
        /// <summary>
        /// Wait mode: 0 connects at once, 1 waits for the sponsor spot, 2 for the current audio, 3
        /// for all events.
        /// </summary>
        public int TipoEspera { get; set; }
        public string Mensaje { get; set; }
        /// <summary>
        /// Creamos un mensaje informativo.
        /// </summary>
        /// <param name="tipoEspera">En función al tipo de espera que solicitamos, creamos el evento con el mensaje adecuado</param>
        public CortarSateliteEventArgs(int tipoEspera) {
            this.TipoEspera = tipoEspera;
            // Values outside 0 to 3 match no case, so Mensaje stays null while TipoEspera still
            // keeps the value.
            switch (tipoEspera) {
                case 0: //inmediato
                    this.Mensaje = "Inmediato";
                    break;
                case 1: //auspicios / tandas
                    this.Mensaje = "Espera fin de artístico/auspicio al aire para conectar";
                    break;
                case 2: //eventos - audios
                    this.Mensaje = "Espera fin audio al aire para conectar";
                    break;
                case 3: //eventos - audios - auspicios
                    this.Mensaje = "Espera fin de todos los eventos para conectar";
                    break;
            }
        }
    }
}
