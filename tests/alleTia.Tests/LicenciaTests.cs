using alleTia.forms;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

namespace alleTia.Tests
{
    public class LicenciaTests : Prueba
    {
        const string Rechazo = "La clave de registro no es válida para este e-mail.";

        /// <summary>
        /// The stand-in of the vendor's service (stubs/vendor/freemp3addon_server.py) on a free
        /// port, announcing the version line given ("{0}" is its address), serving the download;
        /// the program's service setting points at it.
        /// </summary>
        static Servidor Servicio(string version, out string descarga)
        {
            int puerto = PuertoLibre();
            string carpeta = Path.Combine(Path.GetTempPath(), "alleTiaTest", Guid.NewGuid().ToString("N").Substring(0, 8));
            Directory.CreateDirectory(carpeta);
            string datos = Path.Combine(carpeta, "version.txt");
            descarga = Path.Combine(carpeta, "nueva.zip");
            File.WriteAllText(datos, string.Format(version, "http://127.0.0.1:" + puerto) + "\n");
            File.WriteAllText(descarga, "instalador de la version nueva");
            Settings.Default.alleTia_e_FreeMp3AddOn = "http://127.0.0.1:" + puerto + "/FreeMp3AddOn.asmx";
            return new Servidor("/usr/bin/python3", string.Join(" ", Comillas(Path.Combine(Raiz, "stubs/vendor/freemp3addon_server.py")), puerto, Comillas(datos), Comillas(descarga)), puerto);
        }

        /// <summary>
        /// With the folders not set, the start opens the first-time wizard; the folders chosen in
        /// it are set and created with the working folders under them.
        /// </summary>
        [Fact]
        public void SinCarpetasElArranqueAbreElAsistenteYCreaLasCarpetas()
        {
            string raiz = Path.Combine(Path.GetTempPath(), "alleTiaTest", Guid.NewGuid().ToString("N").Substring(0, 8));
            UI(() =>
            {
                easyPrincipal f = null;
                Dialogo<FormPrimevaVez>(() =>
                {
                    new datos();
                    f = new easyPrincipal();
                }, w =>
                {
                    ((Control)Campo(w, "txtDatos")).Text = Path.Combine(raiz, "datos");
                    ((Control)Campo(w, "txtMusica")).Text = Path.Combine(raiz, "musica");
                    Llamar(w, "botAceptar_Click", null, EventArgs.Empty);
                });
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
                Dialogo<AboutForm>(() => Llamar(f, "botAbout_ItemClick", null, null), a =>
                {
                    version = Texto(a, "lblVersion");
                    ((SimpleButton)Campo(a, "botCerrar")).PerformClick();
                    Assert.False(a.Visible);
                });
                Assert.StartsWith("Versión ", version);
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
            using (Servicio("20|9.9|01/01/2030|{0}/g.zip|{0}/c.zip", out _))
                UI(() =>
                {
                    var f = Abrir();
                    var mensajes = new List<string>();
                    int vueltas = 0;
                    Dialogo<formRegistro>(() => Llamar(f, "botActivar_ItemClick", null, null), r =>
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
                    Assert.Equal(new[] { "error de registro.", Rechazo }, mensajes);
                    Assert.False(File.Exists(activador.GetFn()));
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
            try
            {
                using (Servicio("20|9.9|01/01/2030|{0}/descargas/alleTia-nueva.zip|{0}/descargas/comercial.zip", out string servida))
                    UI(() =>
                    {
                        var f = Abrir();
                        var boton = (BarItem)Campo(f, "botDescargar");
                        Fijar(f, "_cancionesContadas", 149);
                        Assert.Equal(BarItemVisibility.Never, boton.Visibility);
                        Sonar(f, cancion);
                        Comercial(false);   // the licence check passed only for the song start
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
                        Assert.Equal(File.ReadAllText(servida), File.ReadAllText(bajado));
                        descarga.Close();
                        Assert.Equal(20, (int)Campo(f, "ID_VERSION_PARA_DESCARGA"));
                        Cerrar(f);
                    });
            }
            finally
            {
                File.Delete(bajado);
                if (!habiaBajadas) Directory.Delete(bajadas);
            }
        }
    }
}
