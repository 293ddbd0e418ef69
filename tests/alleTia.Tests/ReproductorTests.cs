using DevExpress.LookAndFeel;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using Un4seen.Bass;

namespace alleTia.Tests
{
    public class ReproductorTests : Prueba
    {
        static Song Actual(Air aire) => (Song)Campo(aire, "_actual");

        static string EnElAire(Air aire) => Actual(aire)?.fileName;

        /// <summary>Opens the main form and runs the test with the songs on air; the mixer time is 1 s.</summary>
        static void Sonando(Action<easyPrincipal, Air> prueba, params string[] canciones)
        {
            Settings.Default.tiempoMezclador = 1000;
            AlAire(prueba, canciones);
        }

        /// <summary>
        /// Two WAVs play one after the other. Each starts at the start cue the program reads from
        /// its samples; the countdown and the VU move; Pause holds the position; the next song
        /// starts before the first reaches its next-track cue, while the first is still fading; with
        /// nothing queued the player stops when the last one ends.
        /// </summary>
        [Fact]
        public void UnaListaDeWavSuenaTemaTrasTemaMezclandoEnSusMarcas()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string uno = Wav(musica, "uno.wav", 4, 0.3), dos = Wav(musica, "dos.wav", 4, 0.3);
            UI(() => Sonando((f, aire) =>
            {
                Song primera = Actual(aire);
                Assert.Equal(uno, primera.fileName);
                Assert.InRange(Bass.BASS_ChannelBytes2Seconds(primera.stream, primera.StartTrackPos), 0.25, 0.35);
                double cue = Bass.BASS_ChannelBytes2Seconds(primera.stream, primera.NextTrackPos);
                Assert.InRange(cue, 3.6, 3.75);

                var reloj = (Control)Campo(aire, "lblElapsed");
                var vu = (ProgressBarControl)Campo(aire, "L");
                Assert.True(EsperarQue(() => vu.Position > 0 && reloj.Text != "", 2000));
                string antes = reloj.Text;
                Assert.True(EsperarQue(() => reloj.Text != antes, 3000));

                Llamar(aire, "botPause_Click", null, EventArgs.Empty);
                long pausa = Bass.BASS_ChannelGetPosition(primera.stream);
                Esperar(500);
                Assert.Equal(pausa, Bass.BASS_ChannelGetPosition(primera.stream));
                Assert.Equal(0, vu.Position);
                Llamar(aire, "botPause_Click", null, EventArgs.Empty);

                Assert.True(EsperarQue(() => EnElAire(aire) == dos, 6000));
                Assert.Same(primera, Campo(aire, "_previa"));
                Assert.True(Bass.BASS_ChannelBytes2Seconds(primera.stream, Bass.BASS_ChannelGetPosition(primera.stream)) < cue);
                Esperar(300);
                float volumen = 0;
                Assert.True(Bass.BASS_ChannelGetAttribute(primera.stream, BASSAttribute.BASS_ATTRIB_VOL, ref volumen));
                Assert.InRange(volumen, 0.2f, 0.95f);
                Assert.True(Bass.BASS_ChannelGetPosition(Actual(aire).stream) >= Actual(aire).StartTrackPos);

                Assert.True(EsperarQue(() => !aire.IsPlaying, 6000));
                Assert.Equal("", Texto(aire, "lblOnAir"));
            }, uno, dos));
        }

        /// <summary>
        /// Next (press and release) puts the queued song on air, also when held past the mix point;
        /// a double-click on a row of the play list plays that row now and takes it out of the list.
        /// </summary>
        [Fact]
        public void SiguienteYDobleClicCambianElTemaAlAire()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string uno = Wav(musica, "uno.wav", 6), dos = Wav(musica, "dos.wav", 6), tres = Wav(musica, "tres.wav", 6);
            UI(() => Sonando((f, aire) =>
            {
                Assert.True(EsperarQue(() => ((TipoReproduccion)Campo(aire, "myNext"))?.FileName == dos));
                // held past the mix point, Next leaves the song fading on air (here over 10 s) until
                // it is released
                Song primera = Actual(aire);
                double cue = Bass.BASS_ChannelBytes2Seconds(primera.stream, primera.NextTrackPos);
                Settings.Default.tiempoBotonSiguiente = 10000;
                Llamar(aire, "botNext_MouseDown", null, null);
                Assert.True(EsperarQue(() => Bass.BASS_ChannelGetPosition(primera.stream) == -1 ||
                    Bass.BASS_ChannelBytes2Seconds(primera.stream, Bass.BASS_ChannelGetPosition(primera.stream)) > cue - 0.1, 8000));
                Assert.NotEqual(-1, Bass.BASS_ChannelGetPosition(primera.stream));
                Assert.Same(primera, Actual(aire));
                Llamar(aire, "botNext_MouseUp", null, null);
                Assert.Equal(dos, EnElAire(aire));

                var lista = Lista(f);
                Assert.True(EsperarQue(() => Filas(lista).Count == 1));
                ((DevExpress.XtraGrid.Views.Grid.GridView)Campo(lista, "gridView1")).FocusedRowHandle = 0;
                Llamar(lista, "gridView1_DoubleClick", null, EventArgs.Empty);
                Assert.Equal(tres, EnElAire(aire));
                Assert.Empty(Filas(lista));
            }, uno, dos, tres));
        }

        /// <summary>
        /// A song whose file is gone by the time the list hands it on is logged and skipped: the
        /// one after it is queued instead, and the missing one never goes on air.
        /// </summary>
        [Fact]
        public void UnArchivoQueFaltaSeSaltea()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string uno = Wav(musica, "uno.wav", 4), dos = Wav(musica, "dos.wav", 4), tres = Wav(musica, "tres.wav", 4);
            UI(() => Sonando((f, aire) =>
            {
                File.Delete(dos);
                Assert.True(EsperarQue(() => Campo(aire, "myNext") != null));
                Assert.Equal(tres, ((TipoReproduccion)Campo(aire, "myNext")).FileName);
                Assert.True(EsperarQue(() => EnElAire(aire) == tres, 6000));
            }, uno, dos, tres));
            string registro = File.ReadAllText(Path.Combine(Settings.Default.folderLOG, string.Format("log-{0:yyyy-MM-dd}.txt", DateTime.Now)));
            Assert.Contains("este audio ya no existe : " + dos, registro);
            Assert.DoesNotContain("Play\t" + dos, registro);
        }

        /// <summary>Clicks the view of the item's link in the ribbon group, as the user does.</summary>
        static void Pulsar(RibbonPageGroup grupo, BarItem item)
        {
            foreach (object link in grupo.ItemLinks)
            {
                if (Campo(link, "Item") == item)
                {
                    ((ToolStripItem)Campo(link, "vista")).PerformClick();
                    return;
                }
            }
            throw new InvalidOperationException(item.Caption);
        }

        /// <summary>
        /// The ribbon's commands: the player docks at the bottom and back on top, the player panel
        /// hides and shows, the waveform colours change for the coming songs and the chosen skin
        /// is saved when the program closes.
        /// </summary>
        [Fact]
        public void LaCintaMueveElReproductorYCambiaColoresYTema()
        {
            Carpetas();
            UI(() =>
            {
                var f = Abrir();
                var pantalla = (RibbonPageGroup)Campo(f, "ribbonPageGroup1");
                var ver = (RibbonPageGroup)Campo(f, "ribbonVer");
                var panel = (Control)Campo(f, "panelAire");
                var dock = (BarItem)Campo(f, "barDockAire");

                Pulsar(pantalla, dock);
                Assert.Equal(DockStyle.Bottom, panel.Dock);
                Assert.Equal("Reproductor Arriba", dock.Caption);
                Assert.False(Settings.Default.reproductorArriba);
                Pulsar(pantalla, dock);
                Assert.Equal(DockStyle.Top, panel.Dock);
                Assert.True(Settings.Default.reproductorArriba);

                Pulsar(ver, (BarItem)Campo(f, "botOcultarReproductor"));
                Assert.False(panel.Visible);
                Pulsar(ver, (BarItem)Campo(f, "botOcultarReproductor"));
                Assert.True(panel.Visible);

                Pulsar(pantalla, (BarItem)Campo(f, "waveVerde"));
                Assert.Equal(TipoWaveColor.VerdeAgua, WC.Tipo);
                Assert.Equal(System.Drawing.Color.FromArgb(0x4d, 0xf2, 0xa6).ToArgb(), WC.left.ToArgb());
                Assert.Equal(1, Settings.Default.WaveColorType);

                Pulsar(pantalla, (BarItem)Campo(f, "botApple"));
                Assert.Equal("McSkin", UserLookAndFeel.Default.ActiveSkinName);
                Cerrar(f);
            });
            Assert.Equal("McSkin", Settings.Default.defaultSkin);
        }

        /// <summary>
        /// Each line is written with its kind by name and read back by that name: the music log
        /// gives the songs played; the full log every aired kind (a pisador counts as artistic),
        /// never notices or errors. Days with no file are skipped.
        /// </summary>
        [Fact]
        public void ElRegistroSeEscribeYSeLeePorNombre()
        {
            Carpetas();
            log.writeLine("uno.wav", LogType.Play);
            log.writeLine("cortina.wav", LogType.Pisador);
            log.writeLine("aviso.wav", LogType.Aviso);
            log.writeLine("Hora 10:00", LogType.HTH);
            log.writeLine("abre alleTia", LogType.Entrada);
            log.writeLine("falla", LogType.Error);
            DateTime hoy = datos.Now;
            Assert.Equal(new[] { "Play uno.wav" }, log.readLog(hoy.AddDays(-3), hoy).Select(l => l.Tipo + " " + l.Audio));
            Assert.Equal(new[] { "Play uno.wav", "Arte cortina.wav", "Aviso aviso.wav", "HTH Hora 10:00" },
                log.readLog(hoy, hoy, true).Select(l => l.Tipo + " " + l.Audio));
        }
    }
}
