/*
 * Represents one scheduled occurrence of an EventoMaker at a given time, together with the display
 * text, icon code and schedule summary a list shows for it. Sorting orders occurrences by Horario.
 * When times are equal, satellite actions are ranked, and only if that also ties does the
 * Inmediato flag decide. Clave joins the occurrence time with the maker's key, so repeated firings
 * of one maker get distinct keys.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using alleTia.clases;
using alleTia.Properties;

namespace alleTia
{
    public class EventoProximo : IComparable
    {
        #region Propiedades
        public EventoAccion Accion { get; set; }
        public TipoFuente Fuente { get; set; }
        public DateTime Horario { get; set; }
        public string Archivo { get; set; }
        public string Nombre { get; set; }
        public string Grupo { get; set; }
        public string Clave { get; set; }
        public bool Error { get; set; }
        /// <summary>
        /// File-based sources show the file name taken from Nombre. The format, time, temperature
        /// and humidity types show fixed labels, and unlisted types give an empty string.
        /// </summary>
        public string NombreStr
        {
            get
            {
                switch (Fuente)
                {
                    case TipoFuente.Audio:
                    case TipoFuente.Carpeta:
                    case TipoFuente.Lista:
                    case TipoFuente.Rotacion:
                    case TipoFuente.Secuencia:
                        return Path.GetFileName(Nombre);
                    case TipoFuente.Formato:
                        return "formato";
                    case TipoFuente.Hora:
                        return "Dar Hora";
                    case TipoFuente.Temperatura:
                        return "Dar Temperatura";
                    case TipoFuente.Humedad:
                        return "Dar Humedad";
                    case TipoFuente.WebRadio:
                        // Nombre must hold at least three '|'-separated fields, and the second and
                        // third are shown: id|Radio|Live gives Radio Live.
                        string[] info = Nombre.Split('|');
                        return string.Format("{0} {1}", info[1], info[2]);
                    case TipoFuente.Satelite:
                        switch (Accion)
                        {
                            case EventoAccion.SateliteAbrir:
                                return "Satelite - Establecer conexión: " + Nombre;
                            case EventoAccion.SateliteAbriryPlay:
                                return "Satelite - Conectar y Play: " + Nombre;
                            default:
                                return Nombre;
                        }
                    case TipoFuente.PisarIntro:
                    case TipoFuente.PisarOutro:
                        // HTH|0 to HTH|4 each select a label, and any other HTH| value gets the
                        // same label as HTH|0. Values without that prefix show the file name of
                        // Archivo.
                        if (Archivo.StartsWith("HTH|"))
                        {

                            switch (Archivo)
                            {
                                case "HTH|0":
                                    return "Pisar con HTH - Hora,Temp.Humedad";
                                case "HTH|1":
                                    return "Pisar con HTH - Hora";
                                case "HTH|2":
                                    return "Pisar con HTH - Temperatura";
                                case "HTH|3":
                                    return "Pisar con HTH - Humedad";
                                case "HTH|4":
                                    return "Pisar con HTH - Temp. y Humedad";
                            }
                            return "Pisar con HTH - Hora,Temp.Humedad";
                        }
                        return "Pisar con " + Path.GetFileName(Archivo);
                    default:
                        return "";
                }
            }
        }
        /// <summary>
        /// Error overrides the source type and gives 10. WebRadio and Satelite share 8, and
        /// unlisted types give -1.
        /// </summary>
        public int Flag
        {
            get
            {
                if (Error)
                {
                    return 10;
                }
                switch (Fuente)
                {
                    case TipoFuente.Audio:
                        return 0;
                    case TipoFuente.Carpeta:
                        return 1;
                    case TipoFuente.Lista:
                        return 2;
                    case TipoFuente.Rotacion:
                        return 3;
                    case TipoFuente.Secuencia:
                        return 4;
                    case TipoFuente.Hora:
                        return 5;
                    case TipoFuente.Temperatura:
                        return 6;
                    case TipoFuente.Humedad:
                        return 7;
                    case TipoFuente.WebRadio:
                        return 8;
                    case TipoFuente.Satelite:
                        return 8;
                    case TipoFuente.PisarIntro:
                        return 11;
                    case TipoFuente.PisarOutro:
                        return 12;
                    default:
                        return -1;
                }
            }
        }

        public string Salidas
        {
            get
            {
                // An expired maker shows Vencido! in place of any schedule text; the test uses
                // datos.Now.
                if (this.maker.getVencido(datos.Now))
                {
                    return "Vencido!";
                }
                // A single daily run shows only its start time, for example 08:00:00 unica salida.
                if (maker.UnicaVezAlDia)
                {
                    return maker.Desde.ToString("HH:mm:ss") + " unica salida";
                }
                else
                {
                    string desde = maker.Desde.ToString("HH:mm:ss");
                    string hasta = maker.Hasta.ToString("HH:mm:ss");
                    string span;
                    // Hours appear only for spans of an hour or more: 90 minutes gives 1h:30m:0s,
                    // and 45 seconds gives 0m:45s.
                    TimeSpan unahora = new TimeSpan(0, 1, 0, 0);
                    if (maker.span >= unahora)
                        span = string.Format("{0:%h}h:{0:%m}m:{0:%s}s", maker.span);
                    else
                        span = string.Format("{0:%m}m:{0:%s}s", maker.span);
                    return string.Format("{0} - {1} repite cada {2}", desde, hasta, span);
                }
            }
        }

        /// <summary>
        /// Inmediato affects only the order among events at the same time with equal satellite
        /// rank.
        /// </summary>
        public bool Inmediato { get; set; }
        public bool Entregado { get; set; }
        /// <summary>
        /// Salidas reads maker, so maker must be set before that property is used.
        /// </summary>
        public EventoMaker maker { get; set; }
        #endregion

        #region Interface
        /// <summary>
        /// Both tie-breakers are computed up front but are used only when the Horario values are
        /// equal. The cast throws InvalidCastException for any other type.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            EventoProximo this_ = this;
            EventoProximo other = (EventoProximo)obj;

            int cmpinmediato = this_.CompararInmediato(other);
            int cmpsat = this_.CompararSatelite(other);

            int cmphora = DateTime.Compare(this_.Horario, other.Horario);
            if (cmphora == 0)// es decir son iguales las horas !
            {
                if (cmpsat != 0) return cmpsat;

                return cmpinmediato;
            }
            return cmphora;
        }
        #endregion

        #region Comparaciones

        /// <summary>
        /// Later checks overwrite earlier ones, giving the order SatelitePause, then
        /// SateliteCerrar, then other actions, then SatelitePlay. For example, Cerrar against Pause
        /// first sets -1 and the Pause check then sets 1. Equal actions give 0.
        /// </summary>
        private int CompararSatelite(EventoProximo e)
        {
            int ret = 0;
            if (this.Accion == EventoAccion.SateliteCerrar && e.Accion != EventoAccion.SateliteCerrar)// si es cerrar sube
            {
                ret = -1;
            }
            // si no es cerrar baja!
            if (this.Accion != EventoAccion.SateliteCerrar && e.Accion == EventoAccion.SateliteCerrar)
            {
                ret = 1;
            }
            if (this.Accion == EventoAccion.SatelitePause && e.Accion != EventoAccion.SatelitePause)
            {
                ret = -1;
            }
            if (this.Accion != EventoAccion.SatelitePause && e.Accion == EventoAccion.SatelitePause)
            {
                ret = 1;
            }

            if (this.Accion == EventoAccion.SatelitePlay && e.Accion != EventoAccion.SatelitePlay)
            {
                ret = 1;
            }
            if (this.Accion != EventoAccion.SatelitePlay && e.Accion == EventoAccion.SatelitePlay)
            {
                ret = -1;
            }

            return ret;
        }
        /// <summary>
        /// Immediate events sort before non-immediate ones, and two of the same kind tie.
        /// </summary>
        private int CompararInmediato(EventoProximo e)
        {
            if (this.Inmediato && !e.Inmediato)
            {
                return -1;
            }
            if (!this.Inmediato && e.Inmediato)
            {
                return 1;
            }
            return 0;
        }
        #endregion

        #region ToString
        /// <summary>
        /// Shows the time with seconds followed by the file name of Archivo.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0:HH:mm:ss} {1}", this.Horario, Path.GetFileName(this.Archivo));
        }
        #endregion

        #region Constructores
        /// <summary>
        /// This parameterless form leaves maker, Horario and Clave unset.
        /// </summary>
        public EventoProximo()
        {

        }

        /// <summary>
        /// Clave is a twelve-digit yyMMddHHmmss stamp of Horario, a dash, then maker.clave.
        /// </summary>
        public EventoProximo(EventoMaker ev, DateTime horario)
        {
            this.maker = ev;
            this.Horario = horario;
            this.Clave = string.Format("{0:yyMMddHHmmss}-{1}", this.Horario, maker.clave);
        }
        #endregion
    }
}
