using alleTia.controles.Configurar;
using DevExpress.XtraEditors;

namespace alleTia.Tests
{
    /// <summary>
    /// Five of the six existing pages of the Configurar tab (FTP webpage: ServidoresTests), each
    /// built by its link in Config as the user opens it: every change is saved and then used by
    /// the part that reads it.
    /// </summary>
    public class ConfiguracionTests : Prueba
    {
        /// <summary>Opciones: event expiry is saved, and the events list drops an event that late.</summary>
        [Fact]
        public void OpcionesGuardaElVencimientoDeEventosYLaListaLoAplica()
        {
            string raiz = Carpetas();
            string aviso = Wav(Path.Combine(raiz, "musica"), "aviso.wav", 2);
            UI(() =>
            {
                var f = Abrir();
                var pagina = Pagina<ConfigGeneral>(f, "navInicio");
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
                lista.IngresarEventosInminentes(new List<EventoProximo> { new EventoProximo(maker, DateTime.Now.AddMinutes(-2)) { Archivo = aviso, Nombre = aviso } });
                Assert.True(EsperarQue(() => vencidos == 1, 5000));
                Assert.Equal(0, lista.CantEventos);
                lista.Dispose();

                ((CheckEdit)Campo(pagina, "checkExpiraEvento")).Checked = false;
                Assert.False(Settings.Default.expiraEventos);
                Cerrar(f);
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
                var f = Abrir();
                var pagina = Pagina<configCarpetasAudios>(f, "navCarpetas");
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
                Cerrar(f);
            });
            Settings.Default.Reload();
            Assert.Equal(nueva, Settings.Default.folderMusica);
        }

        /// <summary>
        /// R.D.S.: the text options are saved, shown on the sample and used for the exported song:
        /// only the name without its track number ("01."), upper case, no separators ("-", "." and
        /// "_"), no accents, quotes or "~" marks, no parentheses.
        /// </summary>
        [Fact]
        public void RdsGuardaElFormatoYLoUsaAlExportarLaCancion()
        {
            string raiz = Carpetas();
            string cancion = Wav(Path.Combine(raiz, "musica"), "01. Él - Canción_'x' (remix)~0,12.wav", 2);
            UI(() =>
            {
                var f = Abrir();
                var pagina = Pagina<ConfigExportTXT>(f, "navHisto");
                foreach (string opcion in new[] { "checkSoloNombre", "checkMayusculas", "checkSeparador", "checkEspeciales", "checkParentesis" })
                    ((CheckEdit)Campo(pagina, opcion)).Checked = true;
                Assert.Equal(((TextEdit)Campo(pagina, "txtEjemplo")).Text.ToUpper(), ((TextEdit)Campo(pagina, "txtEjemplo")).Text);

                var histo = (Histo)Campo(f, "histo1");
                histo.CancionActual = new MiniTag(cancion, "Tema", "", "", "", "", null, true, SubTipo.Musica, 2);
                Assert.Equal("EL CANCION X", File.ReadAllText(Path.Combine(Settings.Default.folderDatos, Settings.Default.currentSongFile)));
                ((CheckEdit)Campo(pagina, "checkMayusculas")).Checked = false;
                ((CheckEdit)Campo(pagina, "checkParentesis")).Checked = false;
                Cerrar(f);
            });
        }

        /// <summary>Salidas: the chosen output is saved, marked to change, and shown again.</summary>
        [Fact]
        public void SalidasGuardaElDispositivoElegido()
        {
            Carpetas();
            UI(() =>
            {
                var f = Abrir();
                var pagina = Pagina<ConfigSalidas>(f, "navTarjetas");
                datos.DebeCambiarDevice = false;
                ((ComboBoxEdit)Campo(pagina, "combo1")).SelectedIndex = 1;
                ((ComboBoxEdit)Campo(pagina, "combo2")).SelectedIndex = 1;
                Assert.True(datos.DebeCambiarDevice);
                Settings.Default.Reload();
                Assert.Equal(1, Settings.Default.device1);
                Assert.Equal(1, Settings.Default.device2);
                pagina = Pagina<ConfigSalidas>(f, "navTarjetas");
                Assert.Equal(1, ((ComboBoxEdit)Campo(pagina, "combo1")).SelectedIndex);
                ((ComboBoxEdit)Campo(pagina, "combo1")).SelectedIndex = 0;
                ((ComboBoxEdit)Campo(pagina, "combo2")).SelectedIndex = 0;
                Assert.Equal(-1, Settings.Default.device1);
                Cerrar(f);
            });
        }

        /// <summary>Tiempos: the suggested fades are saved and the player takes them with its next song.</summary>
        [Fact]
        public void TiemposGuardaLasMezclasYElReproductorLasToma()
        {
            Carpetas();
            UI(() =>
            {
                var f = Abrir();
                var pagina = Pagina<ConfigMixer>(f, "navTiemposMezclador");
                Llamar(pagina, "botSugeridos_Click", null, EventArgs.Empty);
                Settings.Default.Reload();
                Assert.Equal(6000, Settings.Default.tiempoMezclador);
                Assert.Equal(900, Settings.Default.tiempoAvisos);
                var aire = (Air)Campo(f, "aire1");
                aire.setSiguiente(null);
                Assert.Equal(6000, aire.VelocMezclador_ms);
                Cerrar(f);
            });
        }
    }
}
