/*
 * Edits and triggers the hour, temperature and humidity announcements held by the ClassHTH object
 * passed in, and persists every setting through Properties.Settings. On load it restores saved
 * values, starts a half-second clock timer, subscribes to weather updates and opens the download
 * tab if any of the three audio sets is missing. Weather readings arrive through
 * ClimaActualizadoEvent and are copied into the spin editors, whose change handlers push them into
 * hth and settings. The download tab runs a BackgroundWorker that first empties the three audio
 * folders, then fetches 232 mp3 files for the chosen speaker, reporting progress per file, and the
 * completion handler rechecks the folders.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using alleTia.clases;
using System.IO;
using System.Net;

namespace alleTia.forms
{
    public partial class FormHTH : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// Shared logic object received from the caller; every slider, spin and button on this form
        /// reads or writes its properties.
        /// </summary>
        private alleTia.clases.ClassHTH hth;
        /// <summary>
        /// Count of files requested in the current download run; DoWork resets it to 0 and
        /// descargar increments it before computing the percentage.
        /// </summary>
        private int _index;
        /// <summary>
        /// Target folders for the download; they stay empty until borrarHTH fills them, so
        /// borrarHTH must run before descargarHTH.
        /// </summary>
        private string _folderHora = "";
        private string _folderTemperatura = "";
        private string _folderHumedad = "";

        public FormHTH(alleTia.clases.ClassHTH hth)
        {
            //iniciando el formulario
            InitializeComponent();
            //inicia la logica
            this.hth = hth;
            // The designer puts "..." here; it is cleared so the download tab starts blank.
            lblDescargando.Text = "";
            
        }
        //form load
        private void FormHTH_Load(object sender, EventArgs e)
        {
            //poniendo valores guardados
            spinHumedad.Value = Properties.Settings.Default.HTHHumedad;
            // These values equal the stored ones, so when the spin handlers fire they save the
            // same numbers and leave the update timestamp untouched.
            spinTemperatura.Value = Properties.Settings.Default.HTHTemperatura;
            // Stored minutes threshold; the designer limits the spin to 30 through 300.
            spinObsoleto.Value = Properties.Settings.Default.HTHActualizacionObsoleta;
            // The sliders only show the stored values here; hth receives them when the mouse
            // enters a slider or saveDisco runs.
            poteAtenuacion.EditValue = Properties.Settings.Default.HTHAtenuar;
            poteGanancia.EditValue = Properties.Settings.Default.HTHGanacia;
            //leyendo la hora actual
            txtHora.Text = string.Format(@"{0:HH:mm}", datos.Now);
            //iniciando timer
            timer1.Start();
            // The subscription and first refresh happen after the spins are restored, so incoming
            // weather data overrides the stored readings.
            initYahooWeather();
            // Fills the help tab from disk; nothing else on the form depends on it.
            initLeameTxt();
            //vereficacion de audios
            if (!ClassHTH.TieneLosAudiosHora || !ClassHTH.TieneLosAudiosHumedad || !ClassHTH.TieneLosAudiosTemperatura)
            {
                // Sends the user straight to the download tab when any one of the three audio sets
                // is missing.
                tab.SelectedTabPage = tabDescarga;
            }
        }
        //puesta del leame
        private void initLeameTxt()
        {
            // leame.txt is read from the folderHTH setting, not from the download folders built in
            // borrarHTH.
            string path = Path.Combine(Properties.Settings.Default.folderHTH, "leame.txt");
            if (!File.Exists(path))
            {
                // A missing file leaves the read-only memo empty, without an error.
                return;
            }
            // Each line of the file becomes one memo line; the designer turns word wrap off and
            // shows both scroll bars.
            string[] lineas= File.ReadLines(path).ToArray();
            leame.Lines = lineas;
        }
        //form closing
        private void FormHTH_FormClosing(object sender, FormClosingEventArgs e)
        {
            //detiene los eventos del timer
            timer1.Stop();
        }
        //boton cerrar
        private void botCerrar_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosing, which stops the clock timer.
            Close();
        }
        //spin temperatura cambios
        private void spinTemperatura_EditValueChanged(object sender, EventArgs e)
        {
            // The spin has IsFloatValue off and a range of -50 to 50, so the cast keeps the whole
            // value.
            hth.Temperatura = (int)spinTemperatura.Value;
            // The comparison runs before the setting is overwritten; only a real change stamps the
            // update time.
            if (hth.Temperatura != alleTia.Properties.Settings.Default.HTHTemperatura)
                alleTia.Properties.Settings.Default.HTHDateActualizacion = datos.Now;
            // The value is saved even when unchanged, so every edit writes the settings file.
            alleTia.Properties.Settings.Default.HTHTemperatura = hth.Temperatura;
            alleTia.Properties.Settings.Default.Save();
            DateTime date = alleTia.Properties.Settings.Default.HTHDateActualizacion;
            // {1:0} rounds the elapsed minutes, so a value stamped at 10:00 and shown at 10:24:40
            // reads "hace 25 minutos".
            lblActualizado.Text = string.Format("{0} hace {1:0} minutos.", date, datos.Now.Subtract(date).TotalMinutes);
            // The main tab mirrors the same text as the weather tab.
            lblDatosRegistrados.Text = lblActualizado.Text;
        }
        //spin humedad cambios
        private void spinHumedad_EditValueChanged(object sender, EventArgs e)
        {
            // Same flow as temperature; the designer limits humidity to 5 through 100, matching
            // the HU005 to HU100 files downloaded below.
            hth.Humedad = (int)spinHumedad.Value;
            if (hth.Humedad != alleTia.Properties.Settings.Default.HTHHumedad)
                alleTia.Properties.Settings.Default.HTHDateActualizacion = datos.Now;
            alleTia.Properties.Settings.Default.HTHHumedad = hth.Humedad;
            alleTia.Properties.Settings.Default.Save();
            DateTime date = alleTia.Properties.Settings.Default.HTHDateActualizacion;
            lblActualizado.Text = string.Format("{0} hace {1:0} minutos.", date, datos.Now.Subtract(date).TotalMinutes);
            lblDatosRegistrados.Text = lblActualizado.Text;
        }
        //timer refrescar hora actual
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 500 ms, so the HH:mm text lags the real minute change by at most half a
            // second.
            txtHora.Text = string.Format(@"{0:HH:mm}", datos.Now);
            // While datos.actualEsLocucion is true, the red banner shows and all three manual
            // buttons are disabled.
            lblLocucion.Visible = datos.actualEsLocucion;
            botHora.Enabled = !datos.actualEsLocucion;
            botTemperatura.Enabled = !datos.actualEsLocucion;
            botHumedad.Enabled = !datos.actualEsLocucion;
        }
        //botones emisiones manuales de hora, temperatura y humedad
        private void botHora_Click(object sender, EventArgs e)
        {
            // Each button starts one announcement on demand through hth.
            hth.darHora();
        }
        private void botTemperatura_Click(object sender, EventArgs e)
        {
            hth.darTemperatura();
        }
        //boton de humedad
        private void botHumedad_Click(object sender, EventArgs e)
        {
            hth.darHumedad();
        }
        //resumentes de las atenuaciones y ganancias del hth
        private void poteAtenuacion_BeforeShowValueToolTip(object sender, DevExpress.XtraEditors.TrackBarValueToolTipEventArgs e)
        {
            // The slider runs 0 to 100, so the tooltip reads as a percentage of attenuation.
            e.ShowArgs.ToolTip = string.Format("Atenuar aire {0} %", (int)poteAtenuacion.EditValue);
        }
        private void poteGanancia_BeforeShowValueToolTip(object sender, DevExpress.XtraEditors.TrackBarValueToolTipEventArgs e)
        {
            // The gain slider runs 0 to 12, matching the +12dB label beside it.
            e.ShowArgs.ToolTip = string.Format("aplicando {0} dB de Ganancia a los HTH\r\n\r\n"+
                "0 dB representa el volumen real del pisador, aumente la ganancia solo si "+
                "sus audios estan grabados a bajo volumen\r\neste proceso es digital y puede distorsionar el audio", (int)poteGanancia.EditValue);
        }
        //configuar el volumen del hth
        private void poteAtenuacion_MouseEnter(object sender, EventArgs e)
        {
            // Entering records the current value in hth, which MouseLeave then compares with the
            // slider's value.
            hth.Atenuacion = (int)poteAtenuacion.EditValue;
        }
        private void poteGanancia_MouseEnter(object sender, EventArgs e)
        {
            hth.Ganancia = (int)poteGanancia.EditValue;
        }
        //guardando atenuaciones y ganancias luego de cambiar
        private void poteAtenuacion_MouseLeave(object sender, EventArgs e)
        {
            // A value of 85 on entry dragged to 70 gives 85 != 70, so saveDisco runs; a hover
            // without a change skips the disk write.
            if (hth.Atenuacion != (int)poteAtenuacion.EditValue)
            {
                // saveDisco stores both sliders, not only the one that changed.
                saveDisco();
            }
        }
        private void poteGanancia_MouseLeave(object sender, EventArgs e)
        {
            if (hth.Ganancia != (int)poteGanancia.EditValue)
            {
                saveDisco();
            }
        }
        //guarda hth atenuacion volumen en el disco rigido
        private void saveDisco()
        {
            // Value and EditValue are the same track bar value; both hth and the settings get the
            // current position of both sliders.
            hth.Atenuacion = poteAtenuacion.Value;
            alleTia.Properties.Settings.Default.HTHAtenuar = hth.Atenuacion;
            hth.Ganancia = poteGanancia.Value;
            alleTia.Properties.Settings.Default.HTHGanacia = hth.Ganancia;
            alleTia.Properties.Settings.Default.Save();
        }
        //boton de informacion de yahoo el tiempo
        private void botInfo_Click(object sender, EventArgs e)
        {
            // Explains how to find the WOEID code typed into txtCodigo; nothing is validated here.
            MessageBox.Show("Para que alleTia pueda obtener los datos del tiempo del servicio RSS "
                +"Yahoo El Tiempo. Ud. deberá proporcionar el codigo WOEID de su ciudad.\r\n\r\n"
                +"   1) Ingrese al sitio web de Yahoo (weather.yahoo.com)\r\n"
                +"   2) Escriba el nombre de su ciudad para poder ver el tiempo.\r\n"
                +"   3) En la barra de dirección de su navegador podrá obtener\r\n"
                +"      el código de yahoo necesario para acceder al servicio.\r\n\r\n"
                +"Ejemplos:\r\n\r\n"
                +"http://ar.tiempo.yahoo.com/argentina/buenos-aires/tandil-466887\r\n"
                +"codigo WOEID: 466887  para Tandil, Argentina.\r\n\r\n"
                +"http://weather.yahoo.com/colombia/bogota d.c./bogota d.c.-368148\r\n"
                +"codigo WOEID: 368148 para Bogota, Colombia.\r\n", "Yahoo El Tiempo", 
                MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        //initializa la lectura del clima actual
        private void initYahooWeather()
        {
            // The handler is attached before the refresh is requested, so the result of that first
            // request reaches this form.
            hth.ClimaActualizadoEvent += new EventHandler<YahooWeatherEventArgs>(onActualizacionDeClima);
            hth.ActualizarDatosDelTiempo();
            // Setting Checked to true from false raises CheckedChanged, which turns on automatic
            // updates; a false value raises nothing.
            txtCodigo.Text = Properties.Settings.Default.YahooWCode;
            chActivarYahoo.Checked = Properties.Settings.Default.YahooWHabilitado;
        }
        //lector de los datos del clima
        private void onActualizacionDeClima(object sender, YahooWeatherEventArgs e)
        {
            // A null rss means the reading failed and goes to sinLectura.
            alleTia.clases.rssClass rss = e.rss;
            // The marquee stays visible for the length of this handler and is hidden at its end
            // whatever the outcome.
            wait.Visible = true;
            if (rss != null)
            {
                try
                {
                    txtCiudad.Text = string.Format("{0}, {1}", rss.channel.location.city, rss.channel.location.country);
                    // The window title switches to the city's name once a reading succeeds.
                    this.Text = "El Tiempo en " + rss.channel.location.city;
                    txtTemperatura.Text = string.Format("{0} º{1}", rss.channel.item.condition.temp, rss.channel.units.temperature);
                    txtHumedad.Text = string.Format("{0}%", rss.channel.atmosphere.humidity);
                    txtViento.Text = string.Format("{0} {1}", rss.channel.wind.speed, rss.channel.units.speed);
                    txtLow.Text = string.Format("{0} º{1}", rss.channel.item.forecast.minima, rss.channel.units.temperature);
                    txtHigh.Text = string.Format("{0} º{1}", rss.channel.item.forecast.maxima, rss.channel.units.temperature);
                    txtPresion.Text = string.Format("{0} {1}", rss.channel.atmosphere.presure, rss.channel.units.pressure);
                    DateTime date = alleTia.Properties.Settings.Default.HTHDateActualizacion;
                    // MinValue means no spin edit has ever been stamped, so the feed's own build
                    // time is shown instead.
                    if (date != DateTime.MinValue)
                    {
                        lblActualizado.Text = string.Format("{0} hace {1:0} minutos.", date, datos.Now.Subtract(date).TotalMinutes);
                    }
                    else
                    {
                        lblActualizado.Text = string.Format("{0}.", rss.channel.lastBuildDate);
                    }
                    // Setting the spin values raises their EditValueChanged handlers after the 500
                    // ms delay. Those handlers store the feed readings in settings; only a value
                    // that differs from the stored one stamps the update time with now. If the
                    // humidity text does not convert, the catch shows the stored values instead.
                    spinHumedad.EditValue = Convert.ToInt16(rss.channel.atmosphere.humidity);
                    // The main-tab fields copy the weather-tab texts set above, so both tabs show
                    // one reading.
                    spinTemperatura.EditValue = rss.channel.item.condition.temp;
                    txViento.Text = txtViento.Text;
                    txPresion.Text = txtPresion.Text;
                    txMin.Text = txtLow.Text;
                    txMax.Text = txtHigh.Text;
                    lblDatosRegistrados.Text = lblActualizado.Text;
                }
                catch
                {
                    // Any exception while reading the feed fields, including a null child object,
                    // falls back to the stored values.
                    sinLectura();
                }
            }
            else
            {
                sinLectura();
            }
            // Focus returns to the code box with the caret at the end of the text, ready for
            // another WOEID.
            txtCodigo.Focus();
            txtCodigo.Select(txtCodigo.Text.Length, 0);
            wait.Visible = false;
        }
        //si la lectura de clima fracaso
        private void sinLectura()
        {
            // Shows the values kept in settings; temperature always gets a ºC suffix here,
            // whatever units the feed uses.
            txtCiudad.Text = "No se pudo obtener el tiempo.";
            txtHumedad.Text = Properties.Settings.Default.HTHHumedad.ToString()+"%";
            txtTemperatura.Text = Properties.Settings.Default.HTHTemperatura.ToString() + "ºC";
        }
        //activacion o desactivacion de la actualizacion del clima
        private void chActivarYahoo_CheckedChanged(object sender, EventArgs e)
        {
            // Toggling only starts or cancels automatic updates in hth; the wait marquee is hidden
            // again when a reading arrives.
            if (chActivarYahoo.Checked)
            {
                wait.Visible = true;
                hth.YahooAutomatico();
            }
            else
            {
                wait.Visible = false;
                hth.YahooCancelAutomatico();
            }
            // Focus moves to the read-only city box, away from the check box.
            txtCiudad.Focus();
        }
        //actualizar el tiempo manualmente
        private void botObtener_Click(object sender, EventArgs e)
        {
            obtenerTiempo();
        }
        //metodo manual de actualizar el tiempo de yahoo
        private void obtenerTiempo()
        {
            // Clearing the city box marks the request as pending until onActualizacionDeClima
            // fills it.
            txtCiudad.Text = "";
            wait.Visible = true;
            if (!chActivarYahoo.Checked)
            {
                // Forcing the check raises CheckedChanged, so automatic updates start before this
                // manual refresh.
                chActivarYahoo.Checked = true;
            }
            // The trimmed code is saved before the refresh is requested.
            alleTia.Properties.Settings.Default.YahooWCode = txtCodigo.Text.Trim();
            alleTia.Properties.Settings.Default.Save();
            hth.ActualizarDatosDelTiempo();
        }

        private void spinObsoleto_EditValueChanged(object sender, EventArgs e)
        {
            // Only the threshold is stored; the designer bounds it to 30 through 300 minutes.
            alleTia.Properties.Settings.Default.HTHActualizacionObsoleta = (int)spinObsoleto.Value;
            alleTia.Properties.Settings.Default.Save();
        }
        //dwscarga de los audios del hth para su funcionamiento
        private void botDescargar_Click(object sender, EventArgs e)
        {
            // When all three sets are already present, the user must confirm, because DoWork
            // deletes the current files before downloading.
            if (ClassHTH.TieneLosAudiosHora && ClassHTH.TieneLosAudiosHumedad && ClassHTH.TieneLosAudiosTemperatura)
            {
                if(datos.Pregunta("Este equipo tiene todos los audios para dar el HTH\r\nSi continua los audios actuales se borrarán. Descarga igualmente?") == DialogResult.Yes)
                {
                    // IsBusy blocks a second RunWorkerAsync while a run is active, which
                    // BackgroundWorker would reject with an exception.
                    if (!backDescarga.IsBusy)
                    {
                        backDescarga.RunWorkerAsync();
                    }
                }
            }
            else
            {
                if (!backDescarga.IsBusy)
                {
                    backDescarga.RunWorkerAsync();
                }
            }
        }
        /// <summary>
        /// Downloads in order: 24 HRS and 60 MIN files, 51 TMP files plus BAJOCERO, then 96 HU
        /// files, for 84 + 52 + 96 = 232 in all.
        /// </summary>
        private void descargarHTH(string locutor)
        {
            string nombre="";
            string local = _folderHora;
            string remoto = string.Format("http://www.hth-audios.example/hth/{0}/Hora", locutor);
            // HRS00 to HRS23; {0:00} pads to two digits.
            for (int f = 0; f < 24; f++)
            {
                nombre = string.Format("HRS{0:00}.mp3", f);
                descargar(nombre, local, remoto);
            }
            for (int f = 0; f < 60; f++)
            {
                nombre = string.Format("MIN{0:00}.mp3", f);
                descargar(nombre, local, remoto);
            }
            local = _folderTemperatura;
            remoto = string.Format("http://www.hth-audios.example/hth/{0}/Temperatura", locutor);
            // TMP000 to TMP050, padded to three digits.
            for (int f = 0; f < 51; f++)
            {
                nombre = string.Format("TMP{0:000}.mp3", f);
                descargar(nombre, local, remoto);
            }
            nombre = "BAJOCERO.mp3";
            descargar(nombre, local, remoto);
            local = _folderHumedad;
            remoto = string.Format("http://www.hth-audios.example/hth/{0}/Humedad", locutor);
            // The loop starts at 5, matching the humidity spin's minimum, and ends at HU100.
            for (int f = 5; f < 101; f++)
            {
                nombre = string.Format("HU{0:000}.mp3", f);
                descargar(nombre, local, remoto);
            }
            // The last file already reports 232*100/232 = 100, so this only replaces the label
            // text.
            backDescarga.ReportProgress(100, "Descarga Completa!");
        }
        private void descargar(string nombre, string local, string remoto)
        {
            // The counter is raised before reporting, so the first file reports 1*100/232 = 0 and
            // the 116th reports 50.
            _index++;
            int porcentaje = _index * 100 / 232;
            //el 232 es el total de audios de un locutor!!!
            backDescarga.ReportProgress(porcentaje, nombre);
            using (WebClient wc = new WebClient())
            {
                // The download runs synchronously on the worker thread; an exception here ends
                // DoWork and skips every remaining file.
                wc.DownloadFile(string.Format("{0}/{1}", remoto, nombre), Path.Combine(local, nombre));
            }

        }
        private void backDescarga_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Must run first: it sets the three folder fields that descargarHTH uses as targets.
            borrarHTH();
            _index = 0;
            // The combo text becomes a path segment of the remote address.
            descargarHTH(comboLocutor.Text);
        }
        private void backDescarga_ProgressChanged(object sender, System.ComponentModel.ProgressChangedEventArgs e)
        {
            // Runs on the UI thread; UserState is the file name or a status message passed to
            // ReportProgress.
            progressDescarga.Text = e.ProgressPercentage + "%";
            progressDescarga.EditValue = e.ProgressPercentage;
            lblDescargando.Text = (string)e.UserState;
            Application.DoEvents();
        }
        private void backDescarga_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Rechecks the folders so the three flags reflect what actually landed on disk,
            // whether or not the run finished.
            ClassHTH.CheckCarpetaHTH();
            if (ClassHTH.TieneLosAudiosHora && ClassHTH.TieneLosAudiosHumedad && ClassHTH.TieneLosAudiosTemperatura)
            {
                lblDescargando.Text = "Fueron instalados todos los audios necesarios.";
            }
            else
            {
                lblDescargando.Text = "Faltan algunos audios. Intentelo mas tarde.";
            }
        }
        private void borrarHTH()
        {
            try
            {
                // The bar resets to 0 while deleting; the message ends up blank in the final
                // ReportProgress below.
                backDescarga.ReportProgress(0,"Borrando audios actuales...");
                // The folders are built from the folderDatos setting as HTH\Hora, HTH\Temperatura
                // and HTH\Humedad.
                string f = Path.Combine(alleTia.Properties.Settings.Default.folderDatos, "HTH");
                _folderHora = Path.Combine(f, "Hora");
                _folderTemperatura = Path.Combine(f, "Temperatura");
                _folderHumedad = Path.Combine(f, "Humedad");
                // Only files at the top level are deleted; subfolders are kept.
                string[] archivos = Directory.GetFiles(_folderHora, "*", SearchOption.TopDirectoryOnly);
                foreach (string s in archivos)
                {
                    System.IO.File.Delete(s);
                }
                string[] archivosT = Directory.GetFiles(_folderTemperatura, "*", SearchOption.TopDirectoryOnly);
                foreach (string s in archivosT)
                {
                    System.IO.File.Delete(s);
                }
                string[] archivosH = Directory.GetFiles(_folderHumedad, "*", SearchOption.TopDirectoryOnly);
                foreach (string s in archivosH)
                {
                    System.IO.File.Delete(s);
                }
            }
            catch
            {
                
            }
            // Reported even when deletion failed, clearing the label before the first file.
            backDescarga.ReportProgress(0, "");
        }
        private void comboLocutor_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The designer disables the download button until a speaker is chosen here.
            botDescargar.Enabled = true;
            // Index 0 and 1 match the two combo entries; any other index keeps the previous text.
            switch (comboLocutor.SelectedIndex)
            {
                case 0:
                    // Credits and contact text for the first speaker.
                    labelLocutor.Text = "Se descargarán desde www.hth-audios.example los audios\r\n"
                        +"grabados por Julio Rivas - Locutor Nacional de Argentina.\r\n"
                        +"A quien agradecemos por su aporte.\r\n\r\n"
                        + "Datos para contratar a Julio:\r\n\r\n"
                        + "Julio Rivas Locutor Nacional, Mat. N° 0000\r\n"
                        + "E-mail: julio.rivas@hth-audios.example\r\n"
                        + "Tel.:+54 0000 00000000";
                    break;
                case 1:
                    // Credits for the second speaker.
                    labelLocutor.Text = "Se descargarán desde www.hth-audios.example los audios\r\n"
                        + "grabados por Pablo Serrano - Locutor de España.\r\n"
                        + "A quien agradecemos por su aporte.";
                    break;
            }
            // Focus moves to the now-enabled button so the download can start straight away.
            botDescargar.Focus();
        }

    }
}
