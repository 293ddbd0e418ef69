using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using alleTia.controles;
using alleTia.forms;
using alleTia.Properties;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using Xunit;
using static alleTia.Tests.Entorno;

namespace alleTia.Tests
{
    public class LicenciaTests
    {
        const string Rechazo = "La clave de registro no es válida para este e-mail.";

        /// <summary>
        /// The stand-in of the vendor's service (stubs/vendor/freemp3addon_server.py) on a free
        /// port, announcing the version line given ("{0}" is its address), serving the download;
        /// the program's service setting points at it.
        /// </summary>
        sealed class Servicio : IDisposable
        {
            readonly Process proceso;
            public readonly string Descarga;

            public Servicio(string version)
            {
                var libre = new TcpListener(IPAddress.Loopback, 0);
                libre.Start();
                int puerto = ((IPEndPoint)libre.LocalEndpoint).Port;
                libre.Stop();
                string raiz = AppDomain.CurrentDomain.BaseDirectory;
                while (!File.Exists(Path.Combine(raiz, "stubs/vendor/freemp3addon_server.py")))
                    raiz = Path.GetDirectoryName(raiz.TrimEnd('/'));
                string carpeta = Path.Combine(Path.GetTempPath(), "alleTiaTest", Guid.NewGuid().ToString("N").Substring(0, 8));
                Directory.CreateDirectory(carpeta);
                string datos = Path.Combine(carpeta, "version.txt");
                Descarga = Path.Combine(carpeta, "nueva.zip");
                File.WriteAllText(datos, string.Format(version, "http://127.0.0.1:" + puerto) + "\n");
                File.WriteAllText(Descarga, "instalador de la version nueva");
                proceso = Process.Start(new ProcessStartInfo("/usr/bin/python3",
                    string.Format("\"{0}\" {1} \"{2}\" \"{3}\"", Path.Combine(raiz, "stubs/vendor/freemp3addon_server.py"), puerto, datos, Descarga)) { UseShellExecute = false });
                Assert.True(EsperarQue(() =>
                {
                    try { using (new TcpClient("127.0.0.1", puerto)) return true; } catch (SocketException) { return false; }
                }));
                Settings.Default.alleTia_e_FreeMp3AddOn = "http://127.0.0.1:" + puerto + "/FreeMp3AddOn.asmx";
            }

            public void Dispose()
            {
                proceso.Kill();
                proceso.WaitForExit();
            }
        }

        static easyPrincipal Abrir()
        {
            new datos();
            var f = new easyPrincipal();
            Fijar(f, "_saleCancelando", false);
            Llamar(f, "onInicioSetPantalla");
            f.Show();
            Assert.True(EsperarQue(() => (int)Campo(f, "_pasoInicial") >= 1, 15000));
            return f;
        }

        /// <summary>
        /// Closes the main form; the process goes on, so the player's clock, which the program
        /// stops on closing only while a song plays, is stopped as well.
        /// </summary>
        static void Cerrar(easyPrincipal f)
        {
            f.Close();
            ((Air)Campo(f, "aire1")).CloseReproduccion();
        }

        /// <summary>Runs the action on the dialog of type T once it is open (a modal call follows).</summary>
        static void AlAbrir<T>(Func<T, bool> accion) where T : Form
        {
            var reloj = new Timer { Interval = 100 };
            reloj.Tick += (s, e) =>
            {
                var dialogo = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialogo != null && accion(dialogo)) reloj.Stop();
            };
            reloj.Start();
        }

        /// <summary>
        /// With the folders not set, the start opens the first-time wizard; the folders chosen in
        /// it are set and created with the working folders under them.
        /// </summary>
        [Fact]
        public void SinCarpetasElArranqueAbreElAsistenteYCreaLasCarpetas()
        {
            string raiz = Path.Combine(Path.GetTempPath(), "alleTiaTest", Guid.NewGuid().ToString("N").Substring(0, 8));
            Settings.Default.folderDatos = "";
            Settings.Default.folderMusica = "";
            bool visto = false;
            UI(() =>
            {
                AlAbrir<FormPrimevaVez>(w =>
                {
                    ((Control)Campo(w, "txtDatos")).Text = Path.Combine(raiz, "datos");
                    ((Control)Campo(w, "txtMusica")).Text = Path.Combine(raiz, "musica");
                    Llamar(w, "botAceptar_Click", null, EventArgs.Empty);
                    return visto = true;
                });
                new datos();
                var f = new easyPrincipal();
                Assert.True(visto);
                Assert.Equal(Path.Combine(raiz, "datos"), Settings.Default.folderDatos);
                Assert.Equal(Path.Combine(raiz, "musica"), Settings.Default.folderMusica);
                foreach (string carpeta in new[] { Settings.Default.folderDatos, Settings.Default.folderMusica, Settings.Default.folderArte,
                    Settings.Default.folderListas, Settings.Default.folderTile, Settings.Default.folderListaRoja, Settings.Default.folderHTH })
                    Assert.True(Directory.Exists(carpeta), carpeta);
                Assert.StartsWith(raiz, Settings.Default.folderArte);
                f.Dispose();
            });
        }

        /// <summary>The About item opens the About box, which closes with its button.</summary>
        [Fact]
        public void AcercaDeAbreYCierra()
        {
            Carpetas();
            UI(() =>
            {
                var f = Abrir();
                string version = null;
                AlAbrir<AboutForm>(a =>
                {
                    version = ((Control)Campo(a, "lblVersion")).Text;
                    ((SimpleButton)Campo(a, "botCerrar")).PerformClick();
                    return true;
                });
                Llamar(f, "botAbout_ItemClick", null, null);
                Assert.StartsWith("Versión ", version);
                Assert.Empty(Application.OpenForms.OfType<AboutForm>());
                Cerrar(f);
            });
        }

        /// <summary>
        /// "Activar versión comercial" opens the registration form; without a key the program
        /// refuses with its own message, and the licence server refuses a key: the refusal is
        /// shown, no licence file is written and the program stays the free edition.
        /// </summary>
        [Fact]
        public void ActivarVersionComercialRechazaElRegistro()
        {
            Carpetas();
            using (new Servicio("20|9.9|01/01/2030|{0}/g.zip|{0}/c.zip"))
                UI(() =>
                {
                    var f = Abrir();
                    var mensajes = new System.Collections.Generic.List<string>();
                    int vueltas = 0;
                    AlAbrir<formRegistro>(r =>
                    {
                        var registro = (configComercial)Campo(r, "configComercial1");
                        var resultado = (Control)Campo(registro, "labelResult");
                        if ((bool)Campo(Campo(registro, "backgroundWorker1"), "IsBusy") && ++vueltas < 300) return false;
                        if (resultado.Text != "" && !mensajes.Contains(resultado.Text)) mensajes.Add(resultado.Text);
                        if (mensajes.Count == 2 || vueltas >= 300)
                        {
                            Llamar(r, "botCerrar_Click", null, EventArgs.Empty);
                            return true;
                        }
                        ((Control)Campo(registro, "textMail")).Text = "locutor@radio.example";
                        ((Control)Campo(registro, "textClaveDeRegistro")).Text = mensajes.Count == 0 ? "" : "AAAA-BBBB-CCCC";
                        Llamar(registro, "simpleButton1_Click", null, EventArgs.Empty);
                        return false;
                    });
                    Llamar(f, "botActivar_ItemClick", null, null);
                    Assert.Equal(new[] { "error de registro.", Rechazo }, mensajes);
                    Assert.False(File.Exists(activador.GetFn()));
                    activador.YaReviseDLL = false;
                    Assert.False(activador.isComercial());
                    Cerrar(f);
                });
        }

        /// <summary>
        /// When the 150th song starts the program asks the service for the version; a newer one
        /// shows the download button, and the download form saves the served file in the user's
        /// Downloads folder and registers the download.
        /// </summary>
        [Fact]
        public void TrasLaCancion150AvisaLaVersionNuevaYLaDescarga()
        {
            string cancion = Wav(Path.Combine(Carpetas(), "musica"), "cancion.wav", 20);
            string bajadas = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), "Downloads");
            string bajado = Path.Combine(bajadas, "alleTia-nueva.zip");
            bool habiaBajadas = Directory.Exists(bajadas);
            Directory.CreateDirectory(bajadas);   // as on the desktop the download goes to
            Settings.Default.AutoMusica = false;
            Settings.Default.emailDescarga = "";
            using (var servicio = new Servicio("20|9.9|01/01/2030|{0}/descargas/alleTia-nueva.zip|{0}/descargas/comercial.zip"))
                UI(() =>
                {
                    var f = Abrir();
                    var aire = (Air)Campo(f, "aire1");
                    var boton = (BarItem)Campo(f, "botDescargar");
                    ((ListaReproduccion)Campo(f, "list1")).AddDobleClick(cancion);
                    Assert.True(EsperarQue(() => Campo(aire, "myNext") != null));
                    Fijar(f, "_cancionesContadas", 149);
                    Assert.Equal(BarItemVisibility.Never, boton.Visibility);
                    // behind the notice-file check that every song start makes in the free edition
                    object revisado = Campo(typeof(activador), "YaReviseDLL"), licencia = Campo(typeof(activador), "tieneLicencia");
                    Fijar(typeof(activador), "YaReviseDLL", true);
                    Fijar(typeof(activador), "tieneLicencia", true);
                    try { Llamar(aire, "botPlay_Click", null, EventArgs.Empty); }
                    finally
                    {
                        Fijar(typeof(activador), "YaReviseDLL", revisado);
                        Fijar(typeof(activador), "tieneLicencia", licencia);
                    }
                    try
                    {
                        Assert.True(EsperarQue(() => boton.Visibility == BarItemVisibility.Always));

                        Llamar(f, "botDescargar_ItemClick", null, null);
                        var descarga = (FormDescarga)Campo(f, "formularioDescarga");
                        Assert.True(EsperarQue(() => descarga.Visible));
                        ((Control)Campo(descarga, "txtMail")).Text = "oyente@radio.example";
                        Llamar(descarga, "botConfirmar_Click", null, EventArgs.Empty);
                        var bajar = (SimpleButton)Campo(descarga, "botDescargar");
                        Assert.True(EsperarQue(() => bajar.Enabled));
                        bajar.PerformClick();
                        Assert.True(EsperarQue(() => descarga.versionDescargada == 20));
                        Assert.Equal(File.ReadAllText(servicio.Descarga), File.ReadAllText(bajado));
                        descarga.Close();
                        Assert.Equal(20, (int)Campo(f, "ID_VERSION_PARA_DESCARGA"));
                    }
                    finally
                    {
                        Llamar(aire, "botStop_Click", null, EventArgs.Empty);
                        Cerrar(f);
                        File.Delete(bajado);
                        if (!habiaBajadas) Directory.Delete(bajadas);
                    }
                });
        }
    }
}
