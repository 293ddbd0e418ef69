/*
 * Runs four end-to-end tests of the application's network features, each against a real server
 * process started on a free local port: HTH weather and clip download through an HTTP responder,
 * FTP upload to pyftpdlib, streaming to icecast2, and satellite reception from an icecast2 mount.
 * Each test builds its own folders and starts its server in a using block, so the server stops
 * even when an assertion fails. It then drives forms on the UI thread by reading private fields
 * and calling private handlers by name, and polls for asynchronous results with EsperarQue. Shared
 * helpers prepare what the servers need: a silent clip pack, a per-port Icecast config, a
 * process-wide http_proxy, and Emisora, a second Icecast source.
 */
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;

namespace alleTia.Tests
{
    /// <summary>
    /// The jobs that talk to servers, each against a local one the test starts on 127.0.0.1 (a
    /// free port) and stops: the responder of stubs/responder for HTH (weather feed and clip pack,
    /// reached through http_proxy), pyftpdlib for the FTP upload, icecast2 for streaming and the
    /// satellite. Their configuration and data are in servers/.
    /// </summary>
    public class ServidoresTests : Prueba
    {
        [Fact]
        public void HTHLeeElTiempoDelServidorDescargaLosAudiosYLosDa()
        {
            // Carpetas gives the test its own root folder, so files copied or written here start
            // from what this test puts there.
            string raiz = Carpetas();
            string web = Path.Combine(raiz, "web");
            // Copiar uses File.Copy without overwrite, so it relies on web not already holding
            // these files.
            Copiar(Path.Combine(Servers, "responder"), web);
            string feed = Path.Combine(web, "weather.yahooapis.com", "forecastrss", "w=466887");
            // The feed's lastBuildDate is rewritten to the current local time in an
            // invariant-culture format with an ART suffix, so the form sees the weather data as
            // fresh and not stale.
            string ahora = DateTime.Now.ToString("ddd, d MMM yyyy h:mm tt", CultureInfo.InvariantCulture);
            File.WriteAllText(feed, Regex.Replace(File.ReadAllText(feed), "<lastBuildDate>.*</lastBuildDate>", "<lastBuildDate>" + ahora + " ART</lastBuildDate>"));
            string pack = Path.Combine(web, "www.hth-audios.example", "hth", "Julio Rivas - Argentina");
            // Pack writes the clip pack beside the feed, at the path FormHTH downloads from
            // through the responder.
            Pack(pack);
            int puerto = PuertoLibre();
            // The responder script gets the port and the web folder as arguments, and Servidor is
            // also given the port.
            using (new Servidor("/usr/bin/python3", Comillas(Path.Combine(Raiz, "stubs", "responder", "responder.py")) + " " + puerto + " " + Comillas(web), puerto))
            using (new Proxy("http://127.0.0.1:" + puerto))
            {
                UI(() =>
                {
                    var f = Abrir();
                    var hth = (ClassHTH)Campo(f, "miHTH");
                    var audios = (List<string>)Campo(hth, "audios");
                    Settings.Default.YahooWHabilitado = true;
                    Settings.Default.HTHTemperatura = 15;
                    Settings.Default.HTHHumedad = 40;
                    // Stamping the last update three hours back makes the stored temperature and
                    // humidity old, which the assertion after the first temperature click depends
                    // on.
                    Settings.Default.HTHDateActualizacion = DateTime.Now.AddHours(-3);
                    using (var form = new alleTia.forms.FormHTH(hth))
                    {
                        form.Show();
                        ((DevExpress.XtraEditors.ComboBoxEdit)Campo(form, "comboLocutor")).SelectedIndex = 0;
                        Llamar(form, "botDescargar_Click", null, EventArgs.Empty);
                        // Downloading all 232 clips can take a while, so this wait allows 60
                        // seconds.
                        Assert.True(EsperarQue(() => Texto(form, "lblDescargando") == "Fueron instalados todos los audios necesarios.", 60000));
                        Llamar(form, "botTemperatura_Click", null, EventArgs.Empty);
                        // Clicking temperature with old data must queue nothing.
                        Assert.Empty(audios);   // the data is old, and opening the form left it old

                        ((Control)Campo(form, "txtCodigo")).Text = "466887";
                        // Fetching with code 466887 reads the forecastrss feed file patched above.
                        Llamar(form, "botObtener_Click", null, EventArgs.Empty);
                        // Only the first reading is awaited, because humidity and city are filled
                        // by the same fetch.
                        Assert.True(EsperarQue(() => Texto(form, "txtTemperatura") == "21 ºC"));
                        Assert.Equal("64%", Texto(form, "txtHumedad"));
                        Assert.Equal("Tandil, Argentina", Texto(form, "txtCiudad"));

                        Llamar(form, "botTemperatura_Click", null, EventArgs.Empty);
                        Llamar(form, "botHumedad_Click", null, EventArgs.Empty);
                        // With a temperature of 21 and humidity of 64, the clip names are
                        // zero-padded to three digits, TMP021 and HU064, the same format Pack
                        // used.
                        string tmp = Path.Combine(Settings.Default.folderHTH, "Temperatura", "TMP021.mp3");
                        string hu = Path.Combine(Settings.Default.folderHTH, "Humedad", "HU064.mp3");
                        // The two clicks must queue exactly these two paths, in click order.
                        Assert.Equal(new[] { tmp, hu }, audios);
                        // The installed clip must be byte-identical to the pack file, which shows
                        // it was downloaded and not generated.
                        Assert.Equal(File.ReadAllBytes(Path.Combine(pack, "Temperatura", "TMP021.mp3")), File.ReadAllBytes(tmp));
                        // Waits until the queue has been played through and datos no longer
                        // reports HTH as being given.
                        Assert.True(EsperarQue(() => audios.Count == 0 && !datos.DandoHTH));
                        form.Close();
                    }
                    // Cerrar disposes of the main form opened by Abrir, after the HTH form is
                    // closed.
                    Cerrar(f);
                });
            }
        }

        [Fact]
        public void FTPSubeLosArchivosDeLaCancionNuevaYLaPruebaDeConexion()
        {
            string raiz = Carpetas();
            string sitio = Path.Combine(raiz, "sitio");
            Directory.CreateDirectory(Path.Combine(sitio, "rds"));
            Directory.CreateDirectory(Path.Combine(sitio, "img"));
            // Two 4-second WAV files give the two songs whose titles are checked on the server.
            string cancion = Wav(Path.Combine(raiz, "musica"), "Uno - Primera.wav", 4);
            string segunda = Wav(Path.Combine(raiz, "musica"), "Dos - Segunda.wav", 4);
            // Including the current song in the history makes histo get the playing song too.
            Settings.Default.histo_incluirActual = true;
            // ClassFTP runs its uploads on a static BackgroundWorker named back; the upload is
            // finished once that worker is no longer busy.
            bool FtpLibre() => !((System.ComponentModel.BackgroundWorker)Campo(typeof(ClassFTP), "back")).IsBusy;
            int puerto = PuertoLibre();
            using (new Servidor("/usr/bin/python3", "-m pyftpdlib -i 127.0.0.1 -p " + puerto + " -w -u radio -P clave -d " + Comillas(sitio), puerto))
            {
                UI(() =>
                {
                    var f = Abrir();
                    // Comercial is called before the settings are made.
                    Comercial();
                    var host = new Form();
                    var config = new alleTia.controles.Configurar.configSubirFTP { Dock = DockStyle.Fill };
                    host.Controls.Add(config);
                    host.Show();
                    ((DevExpress.XtraEditors.CheckEdit)Campo(config, "checkHabilitarFTP")).Checked = true;
                    ((Control)Campo(config, "txtServidorFTP")).Text = "127.0.0.1:" + puerto;
                    ((Control)Campo(config, "txtUsuarioFTP")).Text = "radio";
                    ((Control)Campo(config, "txtClaveFTP")).Text = "clave";
                    ((Control)Campo(config, "txtCarpetaInfoFTP")).Text = "rds";
                    ((Control)Campo(config, "txtCarpetaImageFTP")).Text = "img";
                    // Saving the settings can start the worker, so the test waits for it before
                    // playing a song, so that no upload is already running.
                    Llamar(config, "botGuardar_Click", null, EventArgs.Empty);
                    Assert.True(EsperarQue(FtpLibre));

                    // Double-clicking a list entry plays the first song, which starts the upload
                    // of the current-song file, the history and the cover thumbnail.
                    Llamar(f, "onDobleClickEnLista", null, new ListaDobleClickEventArgs(new TipoReproduccion(cancion)));
                    string actual = Path.Combine(sitio, "rds", Settings.Default.ftpActual);
                    string histo = Path.Combine(sitio, "rds", Settings.Default.ftpHisto);
                    // The wait checks for the title too, since the file may already exist with
                    // older content while the upload is still running.
                    Assert.True(EsperarQue(() => File.Exists(actual) && File.Exists(histo) && File.ReadAllText(actual).Contains("Primera")));
                    // The uploaded current-song file must match the local one in folderDatos
                    // exactly.
                    Assert.Equal(File.ReadAllText(Path.Combine(Settings.Default.folderDatos, Settings.Default.currentSongFile)), File.ReadAllText(actual));
                    // The cover is uploaded as the thumbnail name plus the configured image
                    // extension in the img folder.
                    Assert.True(File.Exists(Path.Combine(sitio, "img", Settings.Default.CoverMiniaturaName + Settings.Default.CoverImagenExtension)));

                    // the next song (same cover, not sent again): histo.txt is written while it is uploaded
                    Assert.True(EsperarQue(FtpLibre));
                    Llamar(f, "onDobleClickEnLista", null, new ListaDobleClickEventArgs(new TipoReproduccion(segunda)));
                    // Both conditions are needed: the new title shows that the upload began, and a
                    // free worker shows that it ended.
                    Assert.True(EsperarQue(() => File.ReadAllText(actual).Contains("Segunda") && FtpLibre()));
                    Assert.Contains("Segunda", File.ReadAllText(Path.Combine(Settings.Default.folderDatos, Settings.Default.histoSongFile)));

                    // Deleting the uploaded file first lets the connection test prove that it
                    // uploads again.
                    File.Delete(actual);
                    Llamar(config, "botTest_Click", null, EventArgs.Empty);
                    // The test button's result is checked right after the call, with no wait, so
                    // botTest_Click finishes its upload before returning.
                    Assert.Equal("ok!", Texto(config, "txtLastUpdate"));
                    Assert.True(File.Exists(actual));
                    host.Close();
                    Cerrar(f);
                });
            }
        }

        [Fact]
        public void StreamingSeConectaAIcecastEnviaLosTitulosYCuentaLosOyentes()
        {
            string raiz = Carpetas();
            string uno = Wav(Path.Combine(raiz, "musica"), "Uno - Primera.wav", 4);
            string dos = Wav(Path.Combine(raiz, "musica"), "Dos - Segunda.wav", 4);
            string codecs = Path.Combine(Application.StartupPath, "codecs");
            string lame = Path.Combine(codecs, "lame.exe");   // the stand-in only looks for it
            // ponerLame records whether the test created the codecs file, so that the finally
            // block deletes only a file this test made.
            bool ponerLame = !File.Exists(lame);
            if (ponerLame) { Directory.CreateDirectory(codecs); File.WriteAllBytes(lame, new byte[0]); }
            int puerto = PuertoLibre();
            try
            {
                // Icecast writes a config for this port and starts icecast2; the using block stops
                // it before the finally block runs.
                using (Icecast(puerto))
                {
                    UI(() =>
                    {
                        var f = Abrir();
                        Comercial();
                        var servidores = new StreamingServidores();
                        var servidor = new StreamingServidor
                        {
                            NombreInterno = "Local", Tipo = TipoServidor.IceCast, Address = "127.0.0.1", Port = puerto,
                            MountPoint = "radio", Username = "admin", Password = "otra", Encoder = "MP3 Lame",
                            lameBitrate = 128, lameSample = 44100, lameModo = "Default", lameCalidad = "Speed",
                            NombreDeEstacion = "Radio alleTia", URLDeEstacion = "", Genero = "", txNombre = true
                        };
                        servidores.Items.Add(servidor);
                        // Saving the server list makes it available to FormStreaming, which is
                        // chosen by the name Local in servidorStreaming.
                        servidores.Save();
                        Settings.Default.servidorStreaming = "Local";
                        Settings.Default.fuenteStreaming = 0;
                        Settings.Default.reconectarStreaming = false;
                        var antes = new alleTia.forms.FormStreaming();   // a dialog opened and closed before
                        antes.Show();
                        antes.Close();
                        using (var fs = new alleTia.forms.FormStreaming())
                        {
                            fs.Show();
                            Llamar(fs, "botConnect_Click", null, EventArgs.Empty);
                            // read from a copy: the connecting worker adds to the list meanwhile
                            Assert.True(EsperarQue(() => StreamingClass.Notificaciones.ToArray().Any(n => n.Notificacion.StartsWith("Error de conexión"))));
                            Assert.False(StreamingClass.IsConectado());

                            // The first connect used a password the server refuses; this one is
                            // accepted, and saving again makes the next connect read it.
                            servidor.Password = "fuente";
                            servidores.Save();
                            Llamar(fs, "botConnect_Click", null, EventArgs.Empty);
                            // The window title shows the server's internal name followed by
                            // CONECTADO once the connection is made.
                            Assert.True(EsperarQue(() => StreamingClass.IsConectado() && fs.Text == "Local CONECTADO"));

                            foreach (string cancion in new[] { uno, dos })
                            {
                                Llamar(f, "onDobleClickEnLista", null, new ListaDobleClickEventArgs(new TipoReproduccion(cancion)));
                                // Icecast's status-json.xsl reports the mount's title as a JSON
                                // field, so the test looks for the title field holding the file
                                // name without extension, such as Uno - Primera.
                                string titulo = "\"title\":\"" + Path.GetFileNameWithoutExtension(cancion) + "\"";
                                // Http sets no proxy, so this poll goes straight to the local
                                // Icecast server.
                                Assert.True(EsperarQue(() => Http("http://127.0.0.1:" + puerto + "/status-json.xsl").Contains(titulo)));
                            }

                            // A raw TCP client that asks for /radio counts as one listener on the
                            // mount.
                            using (var oyente = new TcpClient("127.0.0.1", puerto))
                            {
                                var pedido = Encoding.ASCII.GetBytes("GET /radio HTTP/1.0\r\n\r\n");
                                oyente.GetStream().Write(pedido, 0, pedido.Length);
                                // The half second lets Icecast register the listener before the
                                // timer tick asks for the count.
                                Esperar(500);
                                Llamar(f, "timerOyentes_Tick", null, EventArgs.Empty);
                                Assert.True(EsperarQue(() => Texto(fs, "txtOyentes") == "1"));
                            }

                            // Disconnecting is checked by polling, as the connection state changes
                            // asynchronously.
                            Llamar(fs, "botDesconn_Click", null, EventArgs.Empty);
                            Assert.True(EsperarQue(() => !StreamingClass.IsConectado()));
                            fs.Close();
                        }
                        Cerrar(f);
                    });
                }
            }
            finally
            {
                // Runs even when a step above fails, so a codecs file made by the test never
                // outlives it.
                if (ponerLame) File.Delete(lame);
            }
        }

        [Fact]
        public void SateliteEscuchaUnMontajeLocalSigueLosEventosYReconecta()
        {
            Carpetas();
            int puerto = PuertoLibre();
            // The satellite listens on the mount /otra, which is a different mount from the /radio
            // used by the streaming test.
            string url = "http://127.0.0.1:" + puerto + "/otra";
            using (Icecast(puerto))
            {
                // The source is connected before the connection is saved, so the mount already
                // exists when the satellite opens.
                var emisora = new Emisora(puerto, "/otra", "Noticias de la tarde");
                try
                {
                    UI(() =>
                    {
                        var f = Abrir();
                        var conexiones = new TipoConexiones();
                        // A single Internet connection named Otra radio points at the mount;
                        // loadListaReproduccionEventos is then called so the main form reads the
                        // saved list.
                        conexiones.Items.Add(new TipoConexion { NombreInterno = "Otra radio", Internet = true, Url = url, TipoEspera = 0, Volumen = 80, DTMF_Conexion = "", DTMF_Corte = "", StreamingTextoFijo = "" });
                        conexiones.Save();
                        Llamar(f, "loadListaReproduccionEventos");

                        Evento(f, EventoAccion.SateliteAbrir, "Otra radio");
                        var sat = (Satelite)Campo(f, "sat1");
                        Assert.True(EsperarQue(() => sat.IsConectado && Texto(sat, "lblTitle") == "Título: Noticias de la tarde", 20000));
                        // The station label shows the ice-name header Emisora sent with SOURCE,
                        // Otra Radio, not the connection name.
                        Assert.Equal("Otra Radio", Texto(sat, "lblStation"));

                        Evento(f, EventoAccion.SatelitePlay, "");
                        Assert.True(EsperarQue(() => sat.playOn && datos.SatelitePlay));
                        Evento(f, EventoAccion.SatelitePause, "");
                        Assert.True(EsperarQue(() => !sat.playOn && !datos.SatelitePlay));

                        // Dropping the source must make the satellite report the lost signal and
                        // keep retrying.
                        emisora.Dispose();
                        Assert.True(EsperarQue(() => Texto(sat, "lblTitle") == "señal perdida", 20000));
                        // A new source on the same mount with a new title must be picked up by the
                        // retry within 40 seconds.
                        emisora = new Emisora(puerto, "/otra", "Noticias de la noche");
                        Assert.True(EsperarQue(() => sat.IsConectado && Texto(sat, "lblTitle") == "Título: Noticias de la noche", 40000));

                        emisora.Dispose();   // closed while it retries, it stays closed
                        Assert.True(EsperarQue(() => Texto(sat, "lblTitle") == "señal perdida", 20000));
                        // Responder("Yes") is set before the close button is clicked, which the
                        // test expects to remove sat1, as the next assertion checks.
                        Responder("Yes");
                        Llamar(sat, "botCerrar_Click", null, EventArgs.Empty);
                        Assert.Null(Campo(f, "sat1"));
                        emisora = new Emisora(puerto, "/otra", "Noticias");
                        // The satellite already closed must not connect to the new source, so the
                        // 15-second wait is expected to time out.
                        Assert.False(EsperarQue(() => sat.IsConectado, 15000));
                        Cerrar(f);
                    });
                }
                finally
                {
                    // The lambda reassigns emisora, so this disposes the last source created; the
                    // earlier ones were disposed inline.
                    emisora.Dispose();
                }
            }
        }

        /// <summary>
        /// Sends an event action through the same immediate-event handler the playlist uses,
        /// wrapped in a TipoReproduccion with the connection name.
        /// </summary>
        static void Evento(easyPrincipal f, EventoAccion accion, string conexion)
        {
            Llamar(f, "onEventoInmediato", null, new ListaDobleClickEventArgs(new TipoReproduccion(accion, conexion)));
        }

        /// <summary>
        /// Points to the servers folder under the repository root that holds the data for the test
        /// servers.
        /// </summary>
        static string Servers { get { return Path.Combine(Raiz, "tests", "alleTia.Tests", "servers"); } }

        static Servidor Icecast(int puerto)
        {
            // Each port gets its own config file, so configs for different ports never overwrite
            // each other.
            string config = Path.Combine(Path.GetTempPath(), "alleTiaTest", "icecast-" + puerto + ".xml");
            Directory.CreateDirectory(Path.GetDirectoryName(config));
            // The template's {PUERTO} placeholder is replaced with the port, so icecast2 listens
            // where the test connects.
            File.WriteAllText(config, File.ReadAllText(Path.Combine(Servers, "icecast", "icecast.xml")).Replace("{PUERTO}", puerto.ToString()));
            return new Servidor("icecast2", "-c " + Comillas(config), puerto);
        }

        /// <summary>
        /// http_proxy for this process, as a run started with it has: web requests read it again.
        /// </summary>
        sealed class Proxy : IDisposable
        {
            /// <summary>
            /// antes is read when the object is made, so Dispose restores the value from before the
            /// constructor; a null value removes the variable.
            /// </summary>
            readonly string antes = Environment.GetEnvironmentVariable("http_proxy");
            public Proxy(string url) { Poner(url); }
            public void Dispose() { Poner(antes); }

            static void Poner(string url)
            {
                Environment.SetEnvironmentVariable("http_proxy", url);
                // The default proxy is rebuilt after the variable changes, so new WebRequest calls
                // pick up the new value.
                WebRequest.DefaultWebProxy = WebRequest.GetSystemWebProxy();
            }
        }

        static string Http(string url, string usuario = null, string clave = null)
        {
            var pedido = (HttpWebRequest)WebRequest.Create(url);
            // Clearing Proxy sends the test's own requests straight to the server, even while the
            // Proxy class is routing the app.
            pedido.Proxy = null;
            if (usuario != null)
                pedido.Headers[HttpRequestHeader.Authorization] = "Basic " + Convert.ToBase64String(Encoding.ASCII.GetBytes(usuario + ":" + clave));
            // GetResponse throws a WebException on an error status, so a failed call reaches the
            // caller as an exception.
            using (var respuesta = pedido.GetResponse())
            using (var r = new StreamReader(respuesta.GetResponseStream()))
                return r.ReadToEnd();
        }

        /// <summary>An MPEG-1 layer III frame (128 kbps, 44.1 kHz, mono) with no sound in it.</summary>
        static byte[] Cuadro()
        {
            // The frame is 417 bytes long; only the four header bytes are set, and the zero bytes
            // after them carry no sound.
            var cuadro = new byte[417];
            cuadro[0] = 0xFF; cuadro[1] = 0xFB; cuadro[2] = 0x90; cuadro[3] = 0xC0;
            return cuadro;
        }

        /// <summary>
        /// A speaker's clip pack as FormHTH downloads it: the 232 clips, each half a second of
        /// silent MP3 with its name in an ID3v1 tag.
        /// </summary>
        static void Pack(string carpeta)
        {
            var nombres = new List<string>();
            // The pack holds 24 hour clips, 60 minute clips, 51 temperature clips from 0 to 50,
            // one below-zero clip and 96 humidity clips from 5 to 100, which makes 232 in all.
            for (int i = 0; i < 24; i++) nombres.Add("Hora/HRS" + i.ToString("00"));
            for (int i = 0; i < 60; i++) nombres.Add("Hora/MIN" + i.ToString("00"));
            for (int i = 0; i <= 50; i++) nombres.Add("Temperatura/TMP" + i.ToString("000"));
            nombres.Add("Temperatura/BAJOCERO");
            for (int i = 5; i <= 100; i++) nombres.Add("Humedad/HU" + i.ToString("000"));
            // Twenty copies of the frame are joined into one byte array, which every clip reuses.
            byte[] audio = Enumerable.Repeat(Cuadro(), 20).SelectMany(c => c).ToArray();
            foreach (string nombre in nombres)
            {
                string archivo = Path.Combine(carpeta, nombre + ".mp3");
                Directory.CreateDirectory(Path.GetDirectoryName(archivo));
                var tag = new byte[128];
                // An ID3v1 tag is 128 bytes, starting with TAG and followed by the title; only the
                // file name, such as TMP021, goes in the title, and it fits the field.
                Encoding.ASCII.GetBytes("TAG" + Path.GetFileName(nombre)).CopyTo(tag, 0);
                // The last tag byte, the genre, is set to 255.
                tag[127] = 255;
                File.WriteAllBytes(archivo, audio.Concat(tag).ToArray());
            }
        }

        static void Copiar(string desde, string hasta)
        {
            foreach (string archivo in Directory.GetFiles(desde, "*", SearchOption.AllDirectories))
            {
                // The relative path is taken after the source folder and one separator, so desde
                // must not end with a separator.
                string destino = Path.Combine(hasta, archivo.Substring(desde.Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(destino));
                File.Copy(archivo, destino);
            }
        }

        /// <summary>
        /// Another station on an Icecast mount: a source sending silent MP3 in real time, with its
        /// title set through the server's admin page.
        /// </summary>
        sealed class Emisora : IDisposable
        {
            readonly TcpClient tcp = new TcpClient();
            readonly Thread hilo;
            /// <summary>
            /// volatile makes the sending thread see the Dispose flag without caching it.
            /// </summary>
            volatile bool sigue = true;

            public Emisora(int puerto, string montaje, string titulo)
            {
                tcp.Connect("127.0.0.1", puerto);
                var red = tcp.GetStream();
                // The request opens the mount with the SOURCE method, Basic credentials, an
                // audio/mpeg type and the ice-name shown as the station.
                var pedido = Encoding.ASCII.GetBytes("SOURCE " + montaje + " HTTP/1.0\r\nAuthorization: Basic " +
                    Convert.ToBase64String(Encoding.ASCII.GetBytes("source:fuente")) +
                    "\r\nContent-Type: audio/mpeg\r\nice-name: Otra Radio\r\n\r\n");
                red.Write(pedido, 0, pedido.Length);
                var respuesta = new StringBuilder();
                // The 10-second timeout stops the byte-by-byte header read from blocking forever
                // if the server never answers.
                red.ReadTimeout = 10000;
                int letra;
                while (!respuesta.ToString().EndsWith("\r\n\r\n") && (letra = red.ReadByte()) != -1) respuesta.Append((char)letra);
                // Any answer other than 200 fails the test inside the constructor, before the
                // thread starts.
                Assert.StartsWith("HTTP/1.0 200", respuesta.ToString());
                hilo = new Thread(() =>
                {
                    byte[] cuadro = Cuadro();
                    // Sleeping 26 ms after each frame keeps the stream close to real time; an
                    // IOException when the server drops the connection just ends the thread.
                    try { while (sigue) { red.Write(cuadro, 0, cuadro.Length); Thread.Sleep(26); } }
                    catch (IOException) { }
                }) { IsBackground = true };
                hilo.Start();
                // The 300 ms pause lets the mount receive data before its title is set through the
                // admin page.
                Thread.Sleep(300);
                Http("http://127.0.0.1:" + puerto + "/admin/metadata?mount=" + montaje + "&mode=updinfo&song=" + Uri.EscapeDataString(titulo), "admin", "fuente");
            }

            public void Dispose()
            {
                sigue = false;
                // The thread is joined before the socket is closed, so the socket is closed only
                // after the thread has stopped writing.
                hilo.Join();
                tcp.Close();
            }
        }
    }
}
