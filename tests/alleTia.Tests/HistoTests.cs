using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using alleTia.clases;
using alleTia.controles;
using alleTia.Properties;
using DevExpress.XtraSplashScreen;
using DevExpress.XtraTab;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using Un4seen.Bass;
using Xunit;
using static alleTia.Tests.Entorno;

namespace alleTia.Tests
{
    public class HistoTests
    {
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

        static IList Filas(easyPrincipal f) => (IList)Campo(Campo(f, "list1"), "dt");

        /// <summary>Adds each song at the end of the play list once the one before is in.</summary>
        static void Agregar(easyPrincipal f, params string[] canciones)
        {
            foreach (string c in canciones)
            {
                int antes = Filas(f).Count;
                ((ListaReproduccion)Campo(f, "list1")).AddDobleClick(c);
                Assert.True(EsperarQue(() => Filas(f).Count == antes + 1));
            }
        }

        /// <summary>
        /// Opens the main form with the songs in its play list and runs the test with them on air.
        /// The free edition checks the notice file on every aired item and closes, so meanwhile
        /// activador's cached licence state says it passed; it is put back at the end.
        /// </summary>
        static void AlAire(Action<easyPrincipal, Air> prueba, params string[] canciones)
        {
            var f = Abrir();
            var aire = (Air)Campo(f, "aire1");
            Agregar(f, canciones);
            Assert.True(EsperarQue(() => Campo(aire, "myNext") != null && SplashScreenManager.Default == null));
            object revisado = Campo(typeof(activador), "YaReviseDLL"), licencia = Campo(typeof(activador), "tieneLicencia");
            Fijar(typeof(activador), "YaReviseDLL", true);
            Fijar(typeof(activador), "tieneLicencia", true);
            try
            {
                Llamar(aire, "botPlay_Click", null, EventArgs.Empty);
                prueba(f, aire);
            }
            finally
            {
                Fijar(typeof(activador), "YaReviseDLL", revisado);
                Fijar(typeof(activador), "tieneLicencia", licencia);
                Llamar(aire, "botStop_Click", null, EventArgs.Empty);
                f.Close();
            }
        }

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
        /// Runs the test and then puts back the settings it changes; closing the main form saves
        /// them, so they are saved again.
        /// </summary>
        static void ConAjustes(string[] nombres, Action prueba)
        {
            var antes = nombres.ToDictionary(n => n, n => Settings.Default[n]);
            try { prueba(); }
            finally
            {
                foreach (var a in antes) Settings.Default[a.Key] = a.Value;
                Settings.Default.Save();
            }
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
            string[] Guardadas(easyPrincipal f) => Filas(f).Cast<TipoReproduccion>().Select(c => c.Flag + "|" + c.FileName).ToArray();
            ConAjustes(new[] { "AutoMusica" }, () =>
            {
                Settings.Default.AutoMusica = false;
                UI(() =>
                {
                    var f = Abrir();
                    Agregar(f, uno, dos);
                    antes = Guardadas(f);
                    f.Close();
                });
                UI(() =>
                {
                    var f = Abrir();
                    Assert.Equal(new[] { uno, dos }, Filas(f).Cast<TipoReproduccion>().Select(c => c.FileName));
                    Assert.Equal(antes, Guardadas(f));
                    f.Close();
                });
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
                ((XtraTabControl)Campo(f, "tabDerecha")).SelectedTabPage = (XtraTabPage)Campo(f, "tabArbol");
                var arbol = Campo(f, "arbol1");
                var nodo = new TreeListOperationFindNodeByText((TreeListColumn)Campo(arbol, "colFull"), delArbol);
                var tree = (TreeList)Campo(arbol, "treeList1");
                tree.NodesIterator.DoOperation(nodo);
                tree.FocusedNode = nodo.Node;
                Llamar(arbol, "escucharToolStripMenuItem_Click", null, EventArgs.Empty);
                SuenaYSeDetiene(delArbol);

                Agregar(f, deLaLista);
                Llamar(Campo(f, "list1"), "escucharToolStripMenuItem_Click_1", null, EventArgs.Empty);
                SuenaYSeDetiene(deLaLista);
                Application.OpenForms.OfType<FormCue>().Single().Close();
                f.Close();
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
            string Nombre() => ((Control)Campo(Application.OpenForms.OfType<SplashActual>().Single(), "lblNombre")).Text;
            ConAjustes(new[] { "muestraSplashNuevaCancion" }, () => UI(() =>
            {
                Settings.Default.muestraSplashNuevaCancion = false;
                AlAire((f, aire) =>
                {
                    Assert.True(EsperarQue(() => ((TipoReproduccion)Campo(aire, "_cancionActual"))?.FileName == uno));
                    Esperar(300);
                    Assert.Null(SplashScreenManager.Default);
                    Settings.Default.muestraSplashNuevaCancion = true;
                    Siguiente(aire, dos);
                    Assert.True(EsperarQue(() => SplashScreenManager.Default != null && Nombre() == "dos.wav"));
                    Siguiente(aire, tres);
                    Assert.True(EsperarQue(() => Nombre() == "tres.wav"));
                }, uno, dos, tres);
            }));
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
                ((XtraTabControl)Campo(f, "tabDerecha")).SelectedTabPage = (XtraTabPage)Campo(f, "tabHisto");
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
            ConAjustes(Opciones.Concat(new[] { "currentSongFile", "nextSongFile", "histoSongFile", "histo_cant", "histo_incluirActual" }).ToArray(), () =>
            {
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
            });
        }

        /// <summary>
        /// histo_solonombre keeps only the file name and drops a leading track number, written
        /// "01." or "02 -"; a name whose first part is not a number is kept whole.
        /// </summary>
        [Fact]
        public void SoloNombreQuitaCarpetaExtensionYNumeroDePista()
        {
            ConAjustes(Opciones, () =>
            {
                Formato(true, false, false, false, false);
                Assert.Equal("Interprete - Tema", Histo.formatearEjemplo("/musica/rock/01. Interprete - Tema.mp3"));
                Assert.Equal("Tema", Histo.formatearEjemplo("/musica/02 - Tema.mp3"));
                Assert.Equal("Los 5 - Tema", Histo.formatearEjemplo("/musica/Los 5 - Tema.mp3"));
            });
        }

        /// <summary>
        /// Mayúsculas, separador ("-", "." and "_"), especiales (accents, quotes and the "~" marks)
        /// and paréntesis, each doing its part, give a clean upper-case title.
        /// </summary>
        [Fact]
        public void LasOpcionesLimpianElNombre()
        {
            ConAjustes(Opciones, () =>
            {
                Formato(true, true, true, true, true);
                Assert.Equal("EL CANCION X", Histo.formatearEjemplo("/musica/01. Él - Canción_'x' (vivo)~0,12.mp3"));
            });
        }
    }
}
