/*
 * Defines one scheduled playback event: what it plays (Fuente, Tipo, Archivo, Nombre), the date
 * window (Desde, Hasta, NuncaExpira), the weekdays it runs on, and either a repeat interval or a
 * single output per day. The display properties NombreStr, Salidas, Expira and Flag are computed
 * from these fields. verificarError fills TieneError and ErrorStr, and NombreStr and Flag read
 * them, so it must run before they can show an error. getSalidas lists output times by calling
 * getSalidasXDia once per day, and each call is filtered by getActivo. The set* helpers rewrite
 * the dates, hours or weekday flags relative to datos.Now.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using alleTia.clases;
using alleTia.Properties;
using System.IO;
using System.Windows.Forms;

namespace alleTia
{
    /// <summary>
    /// Serialized by XmlSerializer inside Eventos. Only members marked XmlElement are stored, and
    /// the XmlIgnore members are recomputed or reset after loading.
    /// </summary>
    [Serializable]
    public class EventoMaker : IComparable
    {
        /// <summary>
        /// Identity key. Eventos.Replace, Remove and getEvento match events by this value alone.
        /// </summary>
        [XmlElement("clave")]
        public Guid clave { get; set; }

        [XmlElement("Inactivo")]
        public bool Inactivo { get; set; }
        /// <summary>
        /// Only Inactivo is stored, and this property is just its negation.
        /// </summary>
        [XmlIgnore]
        public bool Activo { get { return !Inactivo; } }

        [XmlElement("Grupo")]
        public string Grupo { get; set; }

        [XmlElement("Nombre")]
        public string Nombre { get; set; }
        /// <summary>
        /// Label shown for the event. An error text from verificarError takes priority over the
        /// name.
        /// </summary>
        [XmlIgnore]
        public string NombreStr
        {
            get
            {
                if (TieneError)
                {
                    return ErrorStr;
                }
                switch (Fuente)
                {
                    case TipoFuente.Audio:
                    case TipoFuente.Carpeta:
                    case TipoFuente.Lista:
                    case TipoFuente.Rotacion:
                    case TipoFuente.Secuencia:
                        // File-based sources show only the file or folder name, without the
                        // directory.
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
                        // third are shown. For example, "x|Radio|FM" gives "Radio FM".
                        string[] _items = Nombre.Split('|');
                        return string.Format("{0} {1}", _items[1], _items[2]);
                    case TipoFuente.Satelite:
                        switch (Tipo)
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
                        // An "HTH|n" code selects which announcements are overlaid. Any unlisted
                        // code gets the same text as "HTH|0".
                        if (Nombre.StartsWith("HTH|"))
                        {
                            switch (Nombre)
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
                                default:
                                    return "Pisar con HTH - Hora,Temp.Humedad";
                            }
                        }
                        else
                        {
                            return "Pisar con " + System.IO.Path.GetFileName(Nombre);
                        }

                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Short expiry label: "-" when the event never expires, otherwise the date part of Hasta.
        /// </summary>
        [XmlIgnore]
        public string Expira
        {
            get
            {
                if (NuncaExpira)
                {
                    return "-";
                }
                else
                {
                    return Hasta.ToString("dd/MM/yy");
                }
            }
        }

        /// <summary>
        /// Schedule summary, checked in order: inactive, then expired as of datos.Now, then single
        /// daily output, then the time range with its repeat interval.
        /// </summary>
        [XmlIgnore]
        public string Salidas 
        {
            get
            {
                if (this.Inactivo)
                {
                    return "este evento no esta activo";
                }
                if (this.getVencido(datos.Now))
                {
                    return "Vencido!";
                }
                if (UnicaVezAlDia)
                {
                    return Desde.ToString("HH:mm:ss") + " unica salida";
                }
                string _desde = Desde.ToString("HH:mm:ss");
                string _hasta = Hasta.ToString("HH:mm:ss");
                string _con;
                // The threshold is exactly one hour. At or above it, hours are shown, so a span of
                // 1:30:00 gives "1h:30m:0s". Below it, only minutes and seconds are shown, so a
                // span of 0:45:00 gives "45m:0s".
                TimeSpan _1h1m = new TimeSpan(0, 1, 0, 0);
                if (span >= _1h1m)
                {
                    _con = string.Format("{0:%h}h:{0:%m}m:{0:%s}s", span);
                }
                else
                {
                    _con = string.Format("{0:%m}m:{0:%s}s", span);
                }

                return string.Format("{0} - {1} repite cada {2}", _desde, _hasta, _con);
            }
        }

        [XmlElement("Archivo")]
        public string Archivo { get; set; }

        [XmlElement("Fuente")]
        public TipoFuente Fuente { get; set; }

        /// <summary>
        /// Name of the Fuente enum value as text.
        /// </summary>
        [XmlIgnore]
        public string FuenteStr
        {
            get
            {
                return this.Fuente.ToString().Trim();
            }
        }

        /// <summary>
        /// Runtime-only error state, written only by verificarError and never saved to the XML
        /// file.
        /// </summary>
        [XmlIgnore]
        public bool TieneError { get; set; }
        [XmlIgnore]
        public string ErrorStr { get; set; }
        /// <summary>
        /// Numeric category code. An error gives 10 and expiry gives 9, and both take priority over
        /// the source. WebRadio and Satelite share 8, and any other source value gives -1.
        /// </summary>
        [XmlIgnore]
        public int Flag
        {
            get
            {
                if (TieneError)
                {
                    return 10;
                }
                if (getVencido(datos.Now))
                {
                    return 9;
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

        [XmlElement("Tipo")]
        public EventoAccion Tipo { get; set; }

        [XmlElement("Inmediato")]
        public bool Inmediato { get; set; }

        /// <summary>
        /// Gives both the first date the event is active (getActivo) and the time of day of its
        /// first output (getSalidasXDia, calcSalidas).
        /// </summary>
        [XmlElement("Desde")]
        public DateTime Desde { get; set; }

        [XmlElement("NuncaExpira")]
        public bool NuncaExpira { get; set; }

        /// <summary>
        /// Gives the last active date and the time of day of the last output. getVencido compares
        /// against its full date and time.
        /// </summary>
        [XmlElement("Hasta")]
        public DateTime Hasta { get; set; }

        /// <summary>
        /// When true, each active day has only the output at Desde's time, and span is ignored.
        /// </summary>
        [XmlElement("UnicaVezAlDia")]
        public bool UnicaVezAlDia { get; set; }

        [XmlElement("Color")]
        public int Color { get; set; }

        /// <summary>
        /// NO TOCAR: este campo es para trabajar en el codigo
        /// </summary>
        [XmlIgnore]
        public TimeSpan span { get { return this._frecuencia; } set { this._frecuencia = value; } }
        //NO TOCAR: este campo es para el archivo de configuracion
        private TimeSpan _frecuencia;
        //NO TOCAR: este campo es para el archivo de configuracion
        [XmlElement("Frecuencia")]
        public long Frecuencia { get { return this._frecuencia.Ticks; } set { this._frecuencia = new TimeSpan(value); } }


        /// <summary>
        /// Weekday flags, read only through getDiaActivo and set in groups by the setTodosLosDias,
        /// setNingunDia, setLunVie and setFinde presets.
        /// </summary>
        [XmlElement("Lun")]
        public bool Lun { get; set; }
        [XmlElement("Mar")]
        public bool Mar { get; set; }
        [XmlElement("Mie")]
        public bool Mie { get; set; }
        [XmlElement("Jue")]
        public bool Jue { get; set; }
        [XmlElement("Vie")]
        public bool Vie { get; set; }
        [XmlElement("Sab")]
        public bool Sab { get; set; }
        [XmlElement("Dom")]
        public bool Dom { get; set; }


        /// <summary>
        /// XmlSerializer needs a parameterless constructor to rebuild events from the file.
        /// </summary>
        public EventoMaker()
        {
        }

        /// <summary>
        /// Clears TieneError but leaves ErrorStr untouched. The first failing check sets both and
        /// stops. Only the Secuencia and Audio branch replaces ErrorStr on success.
        /// </summary>
        public void verificarError()
        {
            this.TieneError = false;
            // With Tipo Play, Audio, Lista and Rotacion need their file to exist.
            if (this.Fuente == TipoFuente.Audio || this.Fuente == TipoFuente.Lista || this.Fuente == TipoFuente.Rotacion)
            {
                if (this.Tipo == EventoAccion.Play)
                {
                    if (!File.Exists(this.Archivo))
                    {
                        this.ErrorStr = string.Format("Falta el archivo {0}",System.IO.Path.GetFileName(this.Archivo));
                        this.TieneError = true;
                        return;
                    }
                }
            }
            // This branch always returns, so the later Tipo checks never run for Audio or
            // Secuencia. The inner scan of entries runs even when Tipo is not Play.
            if (this.Fuente == TipoFuente.Audio || this.Fuente == TipoFuente.Secuencia)
            {
                if (this.Tipo == EventoAccion.Play)
                {
                    if (!File.Exists(this.Archivo))
                    {
                        this.ErrorStr = string.Format("Falta el archivo {0}", System.IO.Path.GetFileName(this.Archivo));
                        this.TieneError = true;
                        return;
                    }
                }
                // An empty result means every entry passed, so TieneError ends up false.
                this.ErrorStr = verificarInteriorSecuencia(Archivo);
                this.TieneError = (this.ErrorStr != "");
                return;
            }
            // With Tipo Play, a folder source needs its directory to exist.
            if (this.Fuente == TipoFuente.Carpeta)
            {
                if (this.Tipo == EventoAccion.Play)
                {
                    if (!Directory.Exists(this.Archivo))
                    {
                        this.ErrorStr = string.Format("Falta la carpeta {0}", System.IO.Path.GetFileName(this.Archivo));
                        this.TieneError = true;
                        return;
                    }
                }
            }
            // Announcement actions need ClassHTH to report that the matching audio set is present.
            if (this.Tipo == EventoAccion.Hora && !ClassHTH.TieneLosAudiosHora)
            {
                this.ErrorStr = "Faltan los audios para dar la hora";
                this.TieneError = true;
            }
            else if (this.Tipo == EventoAccion.Temperatura && !ClassHTH.TieneLosAudiosTemperatura)
            {
                this.ErrorStr = "Faltan los audios para dar la temperatura";
                this.TieneError = true;
            }
            else if (this.Tipo == EventoAccion.Humedad && !ClassHTH.TieneLosAudiosHumedad)
            {
                this.ErrorStr = "Faltan los audios para dar la humedad";
                this.TieneError = true;
            }
            else if (this.Tipo == EventoAccion.Pisador && !this.Archivo.StartsWith("HTH|"))
            {
                if (!ClassFuente.esArte(this.Archivo) && !ClassFuente.esCarpetaDeArte(this.Archivo))
                {
                    if (!ClassFuente.esLista(this.Archivo) || !ReglasPisador.IsListaOkParaPisador(this.Archivo, false))
                    {
                        this.ErrorStr = "no es posible pisar con esta fuente";
                        this.TieneError = true;
                    }
                }
            }
        }

        /// <summary>
        /// Goes through the entries that ClassM3U.getAudiosFromSeq returns, classifies each with
        /// TipoReproduccion, and adds one message per problem. Each message ends in ". " so several
        /// read as sentences, and an entry can add more than one. An empty string means no problem
        /// was found.
        /// </summary>
        private string verificarInteriorSecuencia(string Archivo)
        {
            string _return = "";
            List<string> _items = ClassM3U.getAudiosFromSeq(Archivo);
            for (int i = 0; i < _items.Count; i++)
            {
                TipoReproduccion _t = new TipoReproduccion(_items[i]);
                if (_t.SubTipo == SubTipo.Hora && !ClassHTH.TieneLosAudiosHora)
                {
                    _return += "Faltan los audios para dar la hora. ";
                }
                if (_t.SubTipo == SubTipo.Temperatura && !ClassHTH.TieneLosAudiosTemperatura)
                {
                    _return += "Faltan los audios para dar la temperatura. ";
                }
                if (_t.SubTipo == SubTipo.Humedad && !ClassHTH.TieneLosAudiosHumedad)
                {
                    _return += "Faltan los audios para dar la humedad. ";
                }
                // File-based entry types must exist as files, and folder entries must exist as
                // directories.
                if (_t.Tipo == TipoAudio.Audio || _t.Tipo == TipoAudio.Secuencia || _t.Tipo == TipoAudio.Rotacion || _t.Tipo == TipoAudio.Lista)
                {
                    if (!File.Exists(_items[i]))
                    {
                        _return += string.Format("Falta el archivo {0}. ", System.IO.Path.GetFileName(_items[i]));
                    }
                }
                if (_t.Tipo == TipoAudio.Carpeta)
                {
                    if (!Directory.Exists(_items[i]))
                    {
                        _return += string.Format("Falta la carpeta {0}. ", System.IO.Path.GetFileName(_items[i]));
                    }
                }
            }

            return _return;
        }

        /// <summary>
        /// Sets a one-week window starting on the first Monday on or after today, and keeps the
        /// existing times of day. For example, if today is Wednesday, Desde is next Monday and
        /// Hasta is the Sunday six days later.
        /// </summary>
        public void setSemana()
        {
            DateTime _lunes = this.getLunes();
            this.Desde = _lunes;
            this.Hasta = new DateTime(_lunes.Year, _lunes.Month, _lunes.Day, this.Hasta.Hour, this.Hasta.Minute, this.Hasta.Second);
            this.Hasta = this.Hasta.AddDays(6);
        }

        /// <summary>
        /// Same as setSemana but spans two weeks. Hasta is the second Sunday, 13 days after that
        /// Monday.
        /// </summary>
        public void setQuincena()
        {
            DateTime _lunes = this.getLunes();
            this.Desde = _lunes;
            this.Hasta = new DateTime(_lunes.Year, _lunes.Month, _lunes.Day, this.Hasta.Hour, this.Hasta.Minute, this.Hasta.Second);
            this.Hasta = this.Hasta.AddDays(13);
        }

        /// <summary>
        /// Sets a window covering the current month. Going one month forward and one day back gives
        /// the last day, so 1 February becomes 1 March and then 28 or 29 February.
        /// </summary>
        public void setMes()
        {
            DateTime _primero = this.getPrimero();
            this.Desde = _primero;
            this.Hasta = new DateTime(_primero.Year, _primero.Month, _primero.Day, this.Hasta.Hour, this.Hasta.Minute, this.Hasta.Second);
            this.Hasta = this.Hasta.AddMonths(1);
            this.Hasta = this.Hasta.AddDays(-1);
        }

        /// <summary>
        /// Covers three months from the first of this month. For example, 1 January gives 31 March.
        /// </summary>
        public void setTrimestre()
        {
            DateTime _primero = this.getPrimero();
            this.Desde = _primero;
            this.Hasta = new DateTime(_primero.Year, _primero.Month, _primero.Day, this.Hasta.Hour, this.Hasta.Minute, this.Hasta.Second);
            this.Hasta = this.Hasta.AddMonths(3);
            this.Hasta = this.Hasta.AddDays(-1);
        }

        /// <summary>
        /// Covers six months from the first of this month. For example, 1 January gives 30 June.
        /// </summary>
        public void setSemestre()
        {
            DateTime _primero = this.getPrimero();
            this.Desde = _primero;
            this.Hasta = new DateTime(_primero.Year, _primero.Month, _primero.Day, this.Hasta.Hour, this.Hasta.Minute, this.Hasta.Second);
            this.Hasta = this.Hasta.AddMonths(6);
            this.Hasta = this.Hasta.AddDays(-1);
        }

        /// <summary>
        /// Only steps forward, so a Monday returns today and any other day returns a date up to six
        /// days ahead. The time of day comes from Desde.
        /// </summary>
        private DateTime getLunes()
        {
            DateTime _lunes = new DateTime(datos.Now.Year, datos.Now.Month, datos.Now.Day, this.Desde.Hour, this.Desde.Minute, this.Desde.Second);
            for (; _lunes.DayOfWeek != DayOfWeek.Monday; )
            {
                _lunes = _lunes.AddDays(1);
            }
            return _lunes;
        }

        /// <summary>
        /// First day of datos.Now's month, with Desde's time of day.
        /// </summary>
        private DateTime getPrimero()
        {
            DateTime _primero = new DateTime(datos.Now.Year, datos.Now.Month, 1, this.Desde.Hour, this.Desde.Minute, this.Desde.Second);
            return _primero;
        }

        public void setspan1()
        {
            this.span = new TimeSpan(1, 0, 0);
        }

        /// <summary>
        /// The time presets change only the times of day and keep both dates. 23:59:59 keeps the
        /// last output within the same day.
        /// </summary>
        public void set024()
        {
            this.Desde = new DateTime(this.Desde.Year, this.Desde.Month, this.Desde.Day, 0, 0, 0);
            this.Hasta = new DateTime(this.Hasta.Year, this.Hasta.Month, this.Hasta.Day, 23, 59, 59);
        }
        public void set820()
        {
            this.Desde = new DateTime(this.Desde.Year, this.Desde.Month, this.Desde.Day, 8, 0, 0);
            this.Hasta = new DateTime(this.Hasta.Year, this.Hasta.Month, this.Hasta.Day, 20, 0, 0);
        }
        public void set813()
        {
            this.Desde = new DateTime(this.Desde.Year, this.Desde.Month, this.Desde.Day, 8, 0, 0);
            this.Hasta = new DateTime(this.Hasta.Year, this.Hasta.Month, this.Hasta.Day, 13, 0, 0);
        }
        public void set1320()
        {
            this.Desde = new DateTime(this.Desde.Year, this.Desde.Month, this.Desde.Day, 13, 0, 0);
            this.Hasta = new DateTime(this.Hasta.Year, this.Hasta.Month, this.Hasta.Day, 20, 0, 0);
        }
        public void set2024()
        {
            this.Desde = new DateTime(this.Desde.Year, this.Desde.Month, this.Desde.Day, 20, 0, 0);
            this.Hasta = new DateTime(this.Hasta.Year, this.Hasta.Month, this.Hasta.Day, 23, 59, 59);
        }

        /// <summary>
        /// Counts the outputs in one day from Desde's time to Hasta's time, inclusive, stepping by
        /// span. Both times are placed on today's date so they can be compared. For example, 08:00
        /// to 20:00 every hour gives 13. span must be positive or the loop cannot end.
        /// </summary>
        public int calcSalidas()
        {
            int i = 0;
            if (UnicaVezAlDia)
            {
                return 1;
            }
            DateTime now = new DateTime(datos.Now.Year, datos.Now.Month, datos.Now.Day, this.Desde.Hour, this.Desde.Minute, this.Desde.Second);
            DateTime hasta = new DateTime(datos.Now.Year, datos.Now.Month, datos.Now.Day, Hasta.Hour, Hasta.Minute, Hasta.Second);
            // A start time after the end time is reported to the user, and the method returns -1.
            if (now > hasta)
            {
                datos.MensajeError("Verifique los horarios del evento");
                return -1;
            }
            else if (now == hasta)
            {
                var r = datos.Pregunta("Desea convertirlo en un evento de una unica salida diaria?");
                if (r == DialogResult.Yes)
                {
                    UnicaVezAlDia = true;
                    Hasta = Hasta.AddHours(1);
                }
                return 1;
            }
            else
            {
                i++;
                if (!this.UnicaVezAlDia)
                {
                    // The counter already holds the start time. Each step adds one only while the
                    // new time is still no later than the end time.
                    while (now <= hasta)
                    {
                        now = now.Add(this.span);
                        if (now <= hasta)
                        {
                            i++;
                        }
                    }
                }
                return i;
            }
        }

        /// <summary>
        /// Weekday presets: every day, no day, Monday to Friday, and Saturday plus Sunday.
        /// </summary>
        public void setTodosLosDias()
        {
            this.Lun = true;
            this.Mar = true;
            this.Mie = true;
            this.Jue = true;
            this.Vie = true;
            this.Sab = true;
            this.Dom = true;
        }

        public void setNingunDia()
        {
            this.Lun = false;
            this.Mar = false;
            this.Mie = false;
            this.Jue = false;
            this.Vie = false;
            this.Sab = false;
            this.Dom = false;
        }

        public void setLunVie()
        {
            this.Lun = true;
            this.Mar = true;
            this.Mie = true;
            this.Jue = true;
            this.Vie = true;
            this.Sab = false;
            this.Dom = false;
        }

        public void setFinde()
        {
            this.Lun = false;
            this.Mar = false;
            this.Mie = false;
            this.Jue = false;
            this.Vie = false;
            this.Sab = true;
            this.Dom = true;
        }

        /// <summary>
        /// Compares full date and time, so on its last day the event counts as expired only after
        /// Hasta's time, not at midnight.
        /// </summary>
        public bool getVencido(DateTime fecha)
        {
            if (this.NuncaExpira)
            {
                return false;
            }
            return fecha > this.Hasta;
        }

        /// <summary>
        /// Compares dates only, without times. An inactive event, or a date before Desde's date, is
        /// never active. Events that never expire then depend only on their weekday flag, while the
        /// others must also fall on or before Hasta's date.
        /// </summary>
        public bool getActivo(DateTime fecha)
        {
            if (this.Inactivo)
            {
                return false;
            }
            if (fecha.Date < this.Desde.Date)
            {
                return false;
            }
            if (this.NuncaExpira)
            {
                return this.getDiaActivo(fecha.DayOfWeek);
            }
            return fecha.Date <= this.Hasta.Date && fecha.Date >= this.Desde.Date && this.getDiaActivo(fecha.DayOfWeek);
        }

        /// <summary>
        /// Maps the day of the week to the matching flag.
        /// </summary>
        private bool getDiaActivo(DayOfWeek dia)
        {
            switch (dia)
            {
                case DayOfWeek.Sunday:
                    return this.Dom;
                case DayOfWeek.Monday:
                    return this.Lun;
                case DayOfWeek.Tuesday:
                    return this.Mar;
                case DayOfWeek.Wednesday:
                    return this.Mie;
                case DayOfWeek.Thursday:
                    return this.Jue;
                case DayOfWeek.Friday:
                    return this.Vie;
                case DayOfWeek.Saturday:
                    return this.Sab;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Builds the outputs on fecha's date from Desde's time to Hasta's time, and keeps only
        /// those at or after fecha itself. Passing a midnight date returns the whole day. For
        /// example, 08:00 to 10:00 every 30 minutes with fecha at 09:10 returns only 09:30 and
        /// 10:00.
        /// </summary>
        public List<DateTime> getSalidasXDia(DateTime fecha)
        {
            List<DateTime> _return = new List<DateTime>();
            if (this.getActivo(fecha))
            {
                DateTime _desde = new DateTime(fecha.Year, fecha.Month, fecha.Day, this.Desde.Hour, this.Desde.Minute, this.Desde.Second);
                DateTime _hasta = new DateTime(fecha.Year, fecha.Month, fecha.Day, this.Hasta.Hour, this.Hasta.Minute, this.Hasta.Second);
                if (_desde >= fecha)
                {
                    _return.Add(_desde);
                }
                if (!this.UnicaVezAlDia)
                {
                    while (_desde <= _hasta)
                    {
                        _desde = _desde.Add(this.span);
                        // Both bounds are checked because stepping can pass Hasta's time, and
                        // because the earlier times may come before fecha.
                        if (_desde <= _hasta && _desde >= fecha)
                        {
                            _return.Add(_desde);
                        }
                    }
                }
            }
            return _return;
        }

        /// <summary>
        /// Collects the outputs of every calendar day from desde to hasta, inclusive, then removes
        /// those outside the exact moments. The list stays in time order because the days go
        /// forward and each day's times increase.
        /// </summary>
        public List<DateTime> getSalidas(DateTime desde, DateTime hasta)
        {
            List<DateTime> salidas = new List<DateTime>();
            for (DateTime fecha = desde; fecha.Date <= hasta.Date; fecha = fecha.AddDays(1.0))
            {
                salidas.AddRange(this.getSalidasXDia(fecha.Date));
            }
            for (int i = 0; i < salidas.Count; i++)
            {
                // Stepping back one after RemoveAt keeps the entry that shifts into index i from
                // being skipped.
                if (salidas[i] < desde || salidas[i] > hasta)
                {
                    salidas.RemoveAt(i);
                    i--;
                }
            }
            return salidas;
        }

        #region implementacion

        /// <summary>
        /// ordenar los eventos de menor a mayor que su hora de salida
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        Int32 IComparable.CompareTo(Object obj)
        {
            // The cast throws if obj is a different type. Comparing zero-padded "HHmmss" text
            // orders events by time of day, ignoring the date, so "083000" sorts before "130000".
            EventoMaker _arg2 = (EventoMaker)obj;
            return string.Compare(this.Desde.ToString("HHmmss"), _arg2.Desde.ToString("HHmmss"));
        }

        #endregion
    }
}
