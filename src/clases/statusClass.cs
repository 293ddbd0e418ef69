/*
 * Passes status and temperature/humidity text to whoever subscribes to a static event, with a null
 * sender.
 */
using System;


namespace alleTia.clases
{
    public class statusClass
    {
        public static event EventHandler<StatusEventArgs> SendStatusEvent;
        public static void writeStatus(string texto, bool esError, bool refreshList = false)
        {
            if (SendStatusEvent != null)
                SendStatusEvent(null, new StatusEventArgs(texto, esError, refreshList, BotonStatus.Status));
        }

        public static void writeHTH(int Temperatura, int Humedad)
        {
            // No decimals: temperature 21 and humidity 55 give "21º,55%".
            string texto = string.Format("{0:N00}º,{1:N00}%", Temperatura, Humedad);
            if (SendStatusEvent != null)
                SendStatusEvent(null, new StatusEventArgs(texto, false, BotonStatus.HTH));
        }
    }
}
