using DevExpress.XtraSplashScreen;
using Un4seen.Bass;

namespace alleTia.Tests
{
    public class HistoTests : Prueba
    {
        /// <summary>Presses Next and waits until the given song is on air.</summary>
        static void Siguiente(Air aire, string cancion)
        {
            Assert.True(EsperarQue(() => ((TipoReproduccion)Campo(aire, "myNext"))?.FileName == cancion));
            Llamar(aire, "botNext_MouseUp", null, null);
            Assert.True(EsperarQue(() => ((TipoReproduccion)Campo(aire, "_cancionActual"))?.FileName == cancion));
        }

        static readonly string[] Opciones = { "histo_solonombre", "histo_mayusculas", "histo_especiales", "histo_parentesis", "histo_separador" };

        static void Formato(params bool[] valores)
        {
            for (int i = 0; i < Opciones.Length; i++) Settings.Default[Opciones[i]] = valores[i];
        }

        /// <summary>
        /// The songs in the play list (with their flags) are there again, in the same order, when
        /// the program starts after closing.
        /// </summary>
        [Fact]
        public void LaListaVuelveAlReiniciar()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string uno = Wav(musica, "uno.wav", 3), dos = Wav(musica, "dos.wav", 3);
            string[] antes = null;
            string[] Guardadas(easyPrincipal f) => ((IList<TipoReproduccion>)Campo(Lista(f), "dt")).Select(c => c.Flag + "|" + c.FileName).ToArray();
            UI(() =>
            {
                var f = Abrir();
                Agregar(f, uno, dos);
                antes = Guardadas(f);
                Cerrar(f);
            });
            UI(() =>
            {
                var f = Abrir();
                Assert.Equal(new[] { uno, dos }, Filas(Lista(f)));
                Assert.Equal(antes, Guardadas(f));
                Cerrar(f);
            });
        }

        /// <summary>
        /// "Escuchar" on a song of the music tree opens the cue window playing it: its position
        /// and VU move, and Stop stops the cue channel. "Escuchar" on a song of the play list
        /// replaces that window with one playing the list's song.
        /// </summary>
        [Fact]
        public void EscucharEnElArbolYEnLaListaSuenaEnElCue()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string delArbol = Wav(musica, "arbol.wav", 20), deLaLista = Wav(musica, "lista.wav", 20);
            void SuenaYSeDetiene(string cancion)
            {
                var cue = Application.OpenForms.OfType<FormCue>().Single();
                Assert.Equal("Escuchar - " + Path.GetFileName(cancion), cue.Text);
                var posicion = (TrackBar)Campo(cue, "trackPosicion");
                Assert.True(EsperarQue(() => posicion.Value >= 5 && ((ProgressBar)Campo(cue, "vuIzquierda")).Value > 0));
                int canal = (int)Campo(typeof(BassInterface), "streamCue");
                Assert.Equal(BASSActive.BASS_ACTIVE_PLAYING, Bass.BASS_ChannelIsActive(canal));
                Llamar(cue, "botStop_Click", null, EventArgs.Empty);
                Esperar(300);
                Assert.Equal(BASSActive.BASS_ACTIVE_STOPPED, Bass.BASS_ChannelIsActive(canal));
                Assert.Equal(0, posicion.Value);
            }
            UI(() =>
            {
                var f = Abrir();
                Solapa(f, "tabArbol");
                var arbol = (ArbolLista)Campo(f, "arbol1");
                Arbol(arbol).FocusedNode = Nodo(arbol, delArbol);
                Llamar(arbol, "escucharToolStripMenuItem_Click", null, EventArgs.Empty);
                SuenaYSeDetiene(delArbol);

                Agregar(f, deLaLista);
                Llamar(Lista(f), "escucharToolStripMenuItem_Click_1", null, EventArgs.Empty);
                SuenaYSeDetiene(deLaLista);
                Application.OpenForms.OfType<FormCue>().Single().Close();
                Cerrar(f);
            });
        }

        /// <summary>
        /// With muestraSplashNuevaCancion off a new song shows no splash; with it on each new song
        /// shows the splash with its name.
        /// </summary>
        [Fact]
        public void CadaCancionNuevaMuestraSuSplash()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string uno = Wav(musica, "uno.wav", 20), dos = Wav(musica, "dos.wav", 20), tres = Wav(musica, "tres.wav", 20);
            string Nombre() => Texto(Application.OpenForms.OfType<SplashActual>().Single(), "lblNombre");
            Settings.Default.muestraSplashNuevaCancion = false;
            UI(() => AlAire((f, aire) =>
            {
                Assert.True(EsperarQue(() => ((TipoReproduccion)Campo(aire, "_cancionActual"))?.FileName == uno));
                Esperar(300);
                Assert.Null(SplashScreenManager.Default);
                Settings.Default.muestraSplashNuevaCancion = true;
                Siguiente(aire, dos);
                Assert.True(EsperarQue(() => SplashScreenManager.Default != null && Nombre() == "dos.wav"));
                Siguiente(aire, tres);
                Assert.True(EsperarQue(() => Nombre() == "tres.wav"));
            }, uno, dos, tres));
        }

        /// <summary>
        /// The Histo tab lists the songs played, in the order they were played.
        /// </summary>
        [Fact]
        public void LaSolapaHistoListaLasCancionesEnOrden()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string uno = Wav(musica, "uno.wav", 20), dos = Wav(musica, "dos.wav", 20), tres = Wav(musica, "tres.wav", 20);
            UI(() => AlAire((f, aire) =>
            {
                Solapa(f, "tabHisto");
                Siguiente(aire, dos);
                Siguiente(aire, tres);
                var histo = (ListView)Campo(Campo(f, "histo1"), "listHisto");
                Assert.True(EsperarQue(() => histo.Items.Cast<ListViewItem>().Select(i => i.SubItems[2].Text)
                    .SequenceEqual(new[] { "uno.wav", "dos.wav", "tres.wav" })));
            }, uno, dos, tres));
        }

        /// <summary>
        /// The current, next and last-songs files are written in the data folder under the names
        /// the export settings give, each song shaped by the format options; the last songs come
        /// newest first, histo_cant of them, counting the current one when histo_incluirActual.
        /// </summary>
        [Fact]
        public void LosArchivosDeActualSiguienteYUltimasSiguenLaConfiguracion()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string[] canciones = new[] { "uno", "dos", "tres", "cuatro" }.Select(n => Wav(musica, n + ".wav", 20)).ToArray();
            var s = Settings.Default;
            string Leer(string nombre) => File.ReadAllText(Path.Combine(s.folderDatos, nombre)).Trim();
            s.currentSongFile = "ahora.txt"; s.nextSongFile = "despues.txt"; s.histoSongFile = "ultimas.txt";
            s.histo_cant = 2; s.histo_incluirActual = true;
            Formato(true, true, false, false, false);
            UI(() => AlAire((f, aire) =>
            {
                Siguiente(aire, canciones[1]);
                Siguiente(aire, canciones[2]);
                Assert.True(EsperarQue(() => Leer("ahora.txt") == "TRES" && Leer("despues.txt") == "CUATRO"));
                Assert.True(EsperarQue(() => File.ReadAllLines(Path.Combine(s.folderDatos, "ultimas.txt"))
                    .SequenceEqual(new[] { "TRES", "DOS" })));
            }, canciones));
        }

        /// <summary>
        /// histo_solonombre also drops a leading track number written "02 -"; a name whose first
        /// part is not a number is kept whole.
        /// </summary>
        [Fact]
        public void SoloNombreQuitaElNumeroDePista()
        {
            Formato(true, false, false, false, false);
            Assert.Equal("Tema", Histo.formatearEjemplo("/musica/02 - Tema.mp3"));
            Assert.Equal("Los 5 - Tema", Histo.formatearEjemplo("/musica/Los 5 - Tema.mp3"));
        }
    }
}
