using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using alleTia.clases;
using alleTia.controles;
using alleTia.controles.Configurar;
using alleTia.Properties;
using DevExpress.XtraEditors;
using Xunit;
using static alleTia.Tests.Entorno;

namespace alleTia.Tests
{
    /// <summary>
    /// The six existing pages of the Configurar tab, each built by its link in Config as the user
    /// opens it: every change is saved and then used by the part that reads it.
    /// </summary>
    public class ConfiguracionTests
    {
        /// <summary>Shows the Configurar tab and opens a page by its navigation link.</summary>
        static T Pagina<T>(easyPrincipal f, string enlace) where T : Control
        {
            var tabs = (DevExpress.XtraTab.XtraTabControl)Campo(f, "tabDerecha");
            tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)Campo(f, "tabConfigurar");
            var config = (Config)Campo(f, "config1");
            Llamar(config, enlace, null, null);
            Esperar(200);
            return ((SplitContainerControl)Campo(config, "split")).Panel2.Controls.OfType<T>().Single();
        }

        /// <summary>Opciones: event expiry is saved, and the events list drops an event that late.</summary>
        [Fact]
        public void OpcionesGuardaElVencimientoDeEventosYLaListaLoAplica()
        {
            string raiz = Carpetas();
            string aviso = Wav(Path.Combine(raiz, "musica"), "aviso.wav", 2);
            UI(() =>
            {
                var f = ConElPrograma.Abrir();
                var pagina = Pagina<ConfigGeneral>(f, "navInicio_LinkClicked");
                ((CheckEdit)Campo(pagina, "checkExpiraEvento")).Checked = false;
                ((CheckEdit)Campo(pagina, "checkExpiraEvento")).Checked = true;
                ((SpinEdit)Campo(pagina, "spinMinutosExpiraEvento")).EditValue = 1m;
                Settings.Default.Reload();
                Assert.True(Settings.Default.expiraEventos);
                Assert.Equal(1, Settings.Default.expiraEventosMin);

                var lista = new ListaEventosReproduccion();
                int vencidos = 0;
                lista.EventoOnAir += (s, e) => vencidos++;
                var maker = new EventoMaker { clave = Guid.NewGuid(), Archivo = aviso, Nombre = aviso, Tipo = EventoAccion.ReproducirAudio };
                lista.IngresarEventosInminentes(new System.Collections.Generic.List<EventoProximo> { new EventoProximo(maker, DateTime.Now.AddMinutes(-2)) { Archivo = aviso, Nombre = aviso } });
                Assert.True(EsperarQue(() => vencidos == 1, 5000));
                Assert.Equal(0, lista.CantEventos);
                lista.Dispose();

                ((CheckEdit)Campo(pagina, "checkExpiraEvento")).Checked = false;
                Assert.False(Settings.Default.expiraEventos);
                ConElPrograma.Cerrar(f);
            });
        }

        /// <summary>
        /// Audios: a new music folder brings its jingles and lists folders, saved and created; the
        /// jingles folder is where the program looks for art. Without "observar" the music
        /// watcher ignores changes.
        /// </summary>
        [Fact]
        public void AudiosGuardaLasCarpetasYElObservadorLasRespeta()
        {
            string raiz = Carpetas();
            string nueva = Path.Combine(raiz, "otraMusica");
            Directory.CreateDirectory(nueva);
            UI(() =>
            {
                var f = ConElPrograma.Abrir();
                var pagina = Pagina<configCarpetasAudios>(f, "navCarpetas_LinkClicked");
                Llamar(pagina, "saveAll", nueva);   // what Buscar does with the chosen folder
                Assert.Equal(Path.Combine(nueva, "alleTia Artisticos"), ((TextEdit)Campo(pagina, "txtArtisticos")).Text);
                string cortina = Wav(Settings.Default.folderArte, "cortina.wav", 1);
                Assert.True(ClassFuente.esArte(cortina));
                Assert.True(Directory.Exists(Settings.Default.folderListas));

                ((CheckEdit)Campo(pagina, "checkReload")).Checked = false;
                Llamar(f, "onCambiosMusica", null, new FileSystemEventArgs(WatcherChangeTypes.Created, nueva, "x.wav"));
                Assert.False(((Timer)Campo(f, "timerCambiosEnMusica")).Enabled);
                ((CheckEdit)Campo(pagina, "checkReload")).Checked = true;
                Llamar(f, "onCambiosMusica", null, new FileSystemEventArgs(WatcherChangeTypes.Created, nueva, "x.wav"));
                Assert.True(((Timer)Campo(f, "timerCambiosEnMusica")).Enabled);
                ConElPrograma.Cerrar(f);
            });
            Settings.Default.Reload();
            Assert.Equal(nueva, Settings.Default.folderMusica);
        }

        /// <summary>R.D.S.: the text options are saved, shown on the sample and used for the exported song.</summary>
        [Fact]
        public void RdsGuardaElFormatoYLoUsaAlExportarLaCancion()
        {
            string raiz = Carpetas();
            string cancion = Wav(Path.Combine(raiz, "musica"), "01. Interprete - Tema (remix).wav", 2);
            UI(() =>
            {
                var f = ConElPrograma.Abrir();
                var pagina = Pagina<ConfigExportTXT>(f, "navHisto_LinkClicked");
                ((CheckEdit)Campo(pagina, "checkMayusculas")).Checked = true;
                ((CheckEdit)Campo(pagina, "checkParentesis")).Checked = true;
                Assert.Equal(((TextEdit)Campo(pagina, "txtEjemplo")).Text.ToUpper(), ((TextEdit)Campo(pagina, "txtEjemplo")).Text);

                var histo = (Histo)Campo(f, "histo1");
                histo.CancionActual = new MiniTag(cancion, "Tema", "", "", "", "", null, true, SubTipo.Musica, 2);
                string exportado = File.ReadAllText(Path.Combine(Settings.Default.folderDatos, Settings.Default.currentSongFile));
                Assert.Contains("INTERPRETE", exportado);
                Assert.DoesNotContain("remix", exportado.ToLower());
                ((CheckEdit)Campo(pagina, "checkMayusculas")).Checked = false;
                ((CheckEdit)Campo(pagina, "checkParentesis")).Checked = false;
                ConElPrograma.Cerrar(f);
            });
        }

        /// <summary>
        /// FTP webpage: "Guardar Todo" saves the server and choices and uploads the now-playing
        /// file to that server (pyftpdlib on this machine).
        /// </summary>
        [Fact]
        public void FtpGuardaYSubeLaCancionActualAlServidor()
        {
            string raiz = Carpetas();
            string web = Path.Combine(raiz, "web");
            Directory.CreateDirectory(Path.Combine(web, "rds"));
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            int puerto = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            var servidor = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                string.Format("-m pyftpdlib -i 127.0.0.1 -p {0} -w -u radio -P clave -d {1}", puerto, web)) { UseShellExecute = false, RedirectStandardError = true });
            servidor.ErrorDataReceived += (s, e) => { };
            servidor.BeginErrorReadLine();
            string antes = Settings.Default.currentSongFile;
            try
            {
                // The now-playing file as the R.D.S. page's picker stores it: a full path.
                Settings.Default.currentSongFile = Path.Combine(Settings.Default.folderDatos, "alAire.txt");
                File.WriteAllText(Settings.Default.currentSongFile, "Interprete - Tema");
                UI(() =>
                {
                    var f = ConElPrograma.Abrir();
                    var pagina = Pagina<configSubirFTP>(f, "navFTP_LinkClicked");
                    ((CheckEdit)Campo(pagina, "checkHabilitarFTP")).Checked = true;
                    ((TextEdit)Campo(pagina, "txtServidorFTP")).Text = " 127.0.0.1:" + puerto + " ";
                    ((TextEdit)Campo(pagina, "txtUsuarioFTP")).Text = "radio";
                    ((TextEdit)Campo(pagina, "txtClaveFTP")).Text = "clave";
                    ((TextEdit)Campo(pagina, "txtCarpetaInfoFTP")).Text = "rds";
                    ((TextEdit)Campo(pagina, "txtActualFTP")).Text = "actual.txt";
                    ((CheckEdit)Campo(pagina, "checkSubirImagen")).Checked = false;
                    ((CheckEdit)Campo(pagina, "checkSubirUltimas")).Checked = false;
                    ((CheckEdit)Campo(pagina, "checkSubirSiguiente")).Checked = false;
                    Llamar(pagina, "botGuardar_Click", null, EventArgs.Empty);
                    Assert.Equal("127.0.0.1:" + puerto, Settings.Default.ftpServidor);
                    Assert.True(EsperarQue(() => File.Exists(Path.Combine(web, "rds", "actual.txt")), 10000));
                    Assert.True(EsperarQue(() => ((TextEdit)Campo(pagina, "txtLastUpdate")).Text.Length > 5, 5000));
                    ((CheckEdit)Campo(pagina, "checkHabilitarFTP")).Checked = false;
                    Llamar(pagina, "botGuardar_Click", null, EventArgs.Empty);
                    ConElPrograma.Cerrar(f);
                });
                Assert.Equal("Interprete - Tema", File.ReadAllText(Path.Combine(web, "rds", "actual.txt")));
            }
            finally
            {
                servidor.Kill();
                servidor.WaitForExit();
                Settings.Default.currentSongFile = antes;
                Settings.Default.Save();
            }
        }

        /// <summary>Salidas: the chosen output is saved, marked to change, and shown again.</summary>
        [Fact]
        public void SalidasGuardaElDispositivoElegido()
        {
            Carpetas();
            UI(() =>
            {
                var f = ConElPrograma.Abrir();
                var pagina = Pagina<ConfigSalidas>(f, "navTarjetas_LinkClicked");
                datos.DebeCambiarDevice = false;
                ((ComboBoxEdit)Campo(pagina, "combo1")).SelectedIndex = 1;
                ((ComboBoxEdit)Campo(pagina, "combo2")).SelectedIndex = 1;
                Assert.True(datos.DebeCambiarDevice);
                Settings.Default.Reload();
                Assert.Equal(1, Settings.Default.device1);
                Assert.Equal(1, Settings.Default.device2);
                pagina = Pagina<ConfigSalidas>(f, "navTarjetas_LinkClicked");
                Assert.Equal(1, ((ComboBoxEdit)Campo(pagina, "combo1")).SelectedIndex);
                ((ComboBoxEdit)Campo(pagina, "combo1")).SelectedIndex = 0;
                ((ComboBoxEdit)Campo(pagina, "combo2")).SelectedIndex = 0;
                Assert.Equal(-1, Settings.Default.device1);
                ConElPrograma.Cerrar(f);
            });
        }

        /// <summary>Tiempos: the suggested fades are saved and the player takes them with its next song.</summary>
        [Fact]
        public void TiemposGuardaLasMezclasYElReproductorLasToma()
        {
            Carpetas();
            UI(() =>
            {
                var f = ConElPrograma.Abrir();
                var pagina = Pagina<ConfigMixer>(f, "navTiemposMezclador_LinkClicked");
                Llamar(pagina, "botSugeridos_Click", null, EventArgs.Empty);
                Settings.Default.Reload();
                Assert.Equal(6000, Settings.Default.tiempoMezclador);
                Assert.Equal(900, Settings.Default.tiempoAvisos);
                var aire = (Air)Campo(f, "aire1");
                aire.setSiguiente(null);
                Assert.Equal(6000, aire.VelocMezclador_ms);
                ConElPrograma.Cerrar(f);
            });
        }
    }
}
