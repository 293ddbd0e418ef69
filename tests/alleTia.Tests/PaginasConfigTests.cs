using System.Collections;
using System.Drawing;
using alleTia.controles.Configurar;
using DevExpress.XtraEditors;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Fx;
using Un4seen.Bass.Misc;

namespace alleTia.Tests
{
    public class PaginasConfigTests : Prueba
    {
        /// <summary>
        /// The silence page saves detection, time and level; the main window's config timer hands
        /// them to the air player's detector, and a new page reads them back from the reloaded settings.
        /// </summary>
        [Fact]
        public void ElSilencioSeGuardaYLlegaAlDetectorDelAire()
        {
            Carpetas();
            UI(() =>
            {
                var f = Abrir();
                var pagina = Pagina<configSilencio>(f, "navSilencio");
                ((CheckEdit)Campo(pagina, "checkDetectar")).Checked = true;
                ((SpinEdit)Campo(pagina, "spinSegundos")).EditValue = 6;
                ((TrackBarControl)Campo(pagina, "umbral")).Value = 80;
                Assert.True(datos.DebeReleerDetectorSilencio);
                var aire = Campo(f, "aire1");
                Assert.True(EsperarQue(() => !datos.DebeReleerDetectorSilencio, 5000));
                Assert.True((bool)Campo(aire, "_DetectarSilencio"));
                Assert.Equal(40, Campo(aire, "_TiempoEnSilencio"));   // 6 s in counts of 150 ms
                Assert.Equal(80 * 32765 / 1000, Campo(aire, "_UmbralSilencio"));

                Settings.Default.Reload();
                var otra = new configSilencio();
                Assert.True(((CheckEdit)Campo(otra, "checkDetectar")).Checked);
                Assert.Equal(6m, ((SpinEdit)Campo(otra, "spinSegundos")).EditValue);
                Assert.Equal(80, ((TrackBarControl)Campo(otra, "umbral")).Value);
                Cerrar(f);
            });
        }

        /// <summary>
        /// A new easyTanda folder chosen on its page moves the tandas and LOG folders into it and
        /// the Tandas tab at once lists the coming tanda found there; the setting survives a reload.
        /// </summary>
        [Fact]
        public void LaCarpetaDeEasyTandaCambiaLasTandasQueSeListan()
        {
            string raiz = Carpetas();
            string nube = Path.Combine(raiz, "nube");
            DateTime hora = DateTime.Now.AddMinutes(30);
            string carpeta = Path.Combine(nube, "Tandas", hora.Date == DateTime.Today ? "" : hora.ToString("yyyy-MM-dd"));
            Directory.CreateDirectory(carpeta);
            string tanda = Path.Combine(carpeta, "tanda" + hora.ToString("HHmm") + ".m3u");
            File.WriteAllText(tanda, Wav(Path.Combine(raiz, "avisos"), "aviso.wav", 1) + "\n");
            UI(() =>
            {
                var f = Abrir();
                var tandas = (IList)Campo(Campo(f, "ucTandas1"), "dt");
                Assert.DoesNotContain(tandas.Cast<TipoTanda>(), t => t.Archivo == tanda);
                var pagina = Pagina<configNubeTanda>(f, "navBarItem1");
                Llamar(pagina, "saveAll", nube);   // what the folder dialog hands over on OK
                Assert.Contains(tandas.Cast<TipoTanda>(), t => t.Archivo == tanda);

                Settings.Default.Reload();
                var otra = new configNubeTanda();
                Assert.Equal(nube, ((TextEdit)Campo(otra, "txtEasyTanda")).Text);
                Assert.Equal(Path.Combine(nube, "Tandas"), ((TextEdit)Campo(otra, "txtTandas")).Text);
                Assert.True(Directory.Exists(((TextEdit)Campo(otra, "txtLOG")).Text));
                Cerrar(f);
            });
        }

        /// <summary>
        /// The chosen logo is copied into the data folder and becomes the cover shown when a song
        /// has none; after a reload and the start's initCover a new page shows it again.
        /// </summary>
        [Fact]
        public void ElLogoDeLaRadioSeCopiaYSeUsaComoTapa()
        {
            string raiz = Carpetas();
            string png = Path.Combine(raiz, "logo.png");
            using (var b = new Bitmap(7, 5)) b.Save(png, System.Drawing.Imaging.ImageFormat.Png);
            UI(() =>
            {
                var f = Abrir();
                var pagina = Pagina<ConfigRadioLogo>(f, "navRadiologo");
                Llamar(pagina, "guardar", png);   // what the file dialog hands over on OK
                Assert.True(File.Exists(Path.Combine(Settings.Default.folderDatos, "logoEmisora.png")));
                Assert.Equal(new Size(7, 5), ClassCover.logoRadioImg.Size);

                Settings.Default.Reload();
                ClassCover.logoRadioImg = null;
                ClassCover.initCover();
                var otra = new ConfigRadioLogo();
                Assert.Equal(new Size(7, 5), ((PictureEdit)Campo(otra, "picLogo")).Image.Size);
                Llamar(otra, "botQuitar_Click", null, EventArgs.Empty);
                Assert.NotEqual(new Size(7, 5), ClassCover.logoRadioImg.Size);
                Cerrar(f);
            });
        }

        /// <summary>
        /// Auto-run with the second of two satellite connections is saved; a new page lists the
        /// chosen one first and checked, and the next start opens the satellite on it alone.
        /// </summary>
        [Fact]
        public void ElSateliteAutomaticoAbreSuConexionAlReiniciar()
        {
            Carpetas();
            int puerto = PuertoLibre();   // nothing answers there: the satellite only tries
            var conexiones = new TipoConexiones();
            foreach (string nombre in new[] { "Uno", "Dos" })
                conexiones.Items.Add(new TipoConexion { NombreInterno = nombre, Internet = true, Url = "http://127.0.0.1:" + puerto + "/" + nombre });
            conexiones.Save();
            UI(() =>
            {
                var f = Abrir();
                var pagina = Pagina<configAutoSatelite>(f, "navSatelite");
                ((CheckEdit)Campo(pagina, "checkAutoRun")).Checked = true;
                var conex = (CheckedListBox)Campo(pagina, "listConexiones");
                conex.SetItemChecked(conex.Items.IndexOf("Dos"), true);
                Assert.True(EsperarQue(() => Settings.Default.SateliteAutoConn == "Dos"));
                Cerrar(f);
            });

            Settings.Default.Reload();
            UI(() =>
            {
                var lista = (CheckedListBox)Campo(new configAutoSatelite(), "listConexiones");
                Assert.Equal(new object[] { "Dos" }, lista.CheckedItems.Cast<object>());
                Assert.Equal("Dos", lista.Items[0]);

                var f = Abrir();
                var sat = Campo(f, "sat1");
                Assert.NotNull(sat);
                Assert.Equal(new[] { "Dos" }, ((List<TipoConexion>)Campo(sat, "Conn")).Select(c => c.NombreInterno));
                Cerrar(f);
            });
        }

        /// <summary>
        /// The A.G.C. page applies stereo and damp straight to the output mixer and the compressor
        /// through the main window, each with its preset; a new page reads them back from the
        /// reloaded settings, and switching them off removes them.
        /// </summary>
        [Fact]
        public void LosProcesadoresSeAplicanAlMezcladorDeSalida()
        {
            Carpetas();
            UI(() =>
            {
                var f = Abrir();
                var pagina = Pagina<configProcesadores>(f, "navCompresor");
                foreach (string p in new[] { "Compresor", "Stereo", "Damp" })
                    ((CheckEdit)Campo(pagina, "check" + p)).Checked = true;
                ((ComboBoxEdit)Campo(pagina, "comboCompresor")).SelectedIndex = 4;
                ((ComboBoxEdit)Campo(pagina, "comboStereo")).SelectedIndex = 4;
                ((ComboBoxEdit)Campo(pagina, "comboDamp")).SelectedIndex = 2;

                var compresor = new BASS_BFX_COMPRESSOR2();
                Assert.True(Bass.BASS_FXGetParameters((int)Campo(typeof(ProcesadoresClass), "_fxComp"), compresor));
                Assert.Equal(-24f, compresor.fThreshold);   // "Fuerte"
                var damp = new BASS_BFX_DAMP();
                Assert.True(Bass.BASS_FXGetParameters((int)Campo(typeof(ProcesadoresClass), "_fxDamp"), damp));
                Assert.Equal(0.95f, damp.fTarget);   // "Fuerte"
                Assert.Equal(9.0, ((DSP_StereoEnhancer)Campo(typeof(ProcesadoresClass), "_stereoEnh")).WideCoeff);

                Settings.Default.Reload();
                var otra = new configProcesadores();
                Assert.Equal(4, ((ComboBoxEdit)Campo(otra, "comboCompresor")).SelectedIndex);
                Assert.Equal(4, ((ComboBoxEdit)Campo(otra, "comboStereo")).SelectedIndex);
                Assert.Equal(2, ((ComboBoxEdit)Campo(otra, "comboDamp")).SelectedIndex);
                foreach (string p in new[] { "Compresor", "Stereo", "Damp" })
                {
                    Assert.True(((CheckEdit)Campo(otra, "check" + p)).Checked);
                    ((CheckEdit)Campo(pagina, "check" + p)).Checked = false;
                }
                Assert.Equal(0, Campo(typeof(ProcesadoresClass), "_fxComp"));
                Assert.Equal(0, Campo(typeof(ProcesadoresClass), "_fxDamp"));
                Cerrar(f);
            });
        }

        /// <summary>
        /// The play-count reset, opened from the main window and confirmed, clears the count the
        /// player wrote into a song's tags and keeps its cue points.
        /// </summary>
        [Fact]
        public void ElReinicioBorraLaCuentaDeReproduccionesYDejaLasMarcas()
        {
            string raiz = Carpetas();
            string cancion = Wav(Path.Combine(raiz, "musica", "Rock"), "tema.wav", 1);
            var marcas = new id3Tags(cancion) { Intro = 0.5 };
            marcas.writeInformacion();
            id3Tags.AumentarReproducciones(cancion);
            id3Tags.AumentarReproducciones(cancion);
            var leidas = new id3Tags(cancion);
            leidas.readInformacion();
            Assert.Equal(2, leidas.Veces);
            UI(() =>
            {
                var f = Abrir();
                Llamar(f, "barButtonItem1_ItemClick", null, null);
                var reset = Application.OpenForms.OfType<FormBorrarCuentaReproducciones>().Single();
                Responder("Yes");
                Llamar(reset, "botComenzar_Click", null, EventArgs.Empty);
                Assert.True(EsperarQue(() => ((LabelControl)Campo(reset, "lblEstado")).Text.StartsWith("Listo")));
                reset.Close();
                Cerrar(f);
            });
            leidas = new id3Tags(cancion);
            leidas.readInformacion();
            Assert.Equal(-1, leidas.Veces);
            Assert.Equal(0.5, leidas.Intro);
        }
    }
}
