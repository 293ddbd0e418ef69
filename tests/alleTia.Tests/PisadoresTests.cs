using System.Collections;

namespace alleTia.Tests
{
    public class PisadoresTests : Prueba
    {
        /// <summary>
        /// A rule made in the Pisadores tab for a folder is saved with the attenuation its slider
        /// shows, read back by the next start, and
        /// when a song of that folder plays its jingle goes over the intro: the tile's mixer plays
        /// it and the player ducks the song. A song from another folder plays untouched.
        /// </summary>
        [Fact]
        public void LaReglaDeCarpetaPisaLaIntroDeSusCancionesTrasReiniciar()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string otra = Wav(Path.Combine(musica, "Pop"), "otra.wav", 20);
            string tema = Wav(Path.Combine(musica, "Rock"), "tema.wav", 20);
            string jingle = Wav(Settings.Default.folderArte, "jingle.wav", 2);
            UI(() =>
            {
                var f = Abrir();
                Dialogo<EditorReglas>(() => Llamar(Campo(f, "ucPisadores1"), "botNueva_Click", null, EventArgs.Empty), editor =>
                {
                    // what the folder and jingle pickers hand over when they return OK
                    Llamar(editor, "setPisar", Path.Combine(musica, "Rock"), 1);
                    Llamar(editor, "setPisador", jingle, 0);
                    Llamar(editor, "botGuardar_Click", null, EventArgs.Empty);
                });
                Assert.Equal(20, Assert.Single(ReglasPisador.Instance.Reglas).Atenuar);
                Cerrar(f);
            });

            ReglasPisador.Instance.Reglas.Clear();   // a new process starts with no rules
            UI(() =>
            {
                var f = Abrir();
                Assert.Single(ReglasPisador.Instance.Reglas);
                int volumen = ((Air)Campo(f, "aire1")).getVolumen();
                var aire = Sonar(f, otra, tema);
                Esperar(3000);
                Assert.True(aire.IsPlaying);
                Assert.Null(Campo(f, "arte1"));   // no jingle over the other folder's song
                Assert.Equal(volumen, aire.getVolumen());

                Assert.True(EsperarQue(() => ((TipoReproduccion)Campo(aire, "myNext"))?.FileName == tema));
                Llamar(aire, "botNext_MouseUp", null, null);
                Assert.True(EsperarQue(() => Campo(f, "arte1") != null &&
                    ((IEnumerable)Campo(Campo(Campo(f, "arte1"), "mixer1"), "streams")).Cast<object>().Any(m => (string)Campo(m, "filename") == jingle)));
                Assert.True(EsperarQue(() => aire.getVolumen() < volumen));
                Cerrar(f);
            });
        }

        static ReglaPisador Regla(string carpeta, string jingle) => new ReglaPisador
        {
            Activo = true, Orden = 1, Pisar = carpeta, TipoAPisar = 1, Pisador = jingle, TipoPisador = 0,
            PisarIntro = true, Atenuar = 20, Desde = DateTime.Today, Hasta = DateTime.Today.AddSeconds(86399)
        };

        /// <summary>
        /// Without PisarSiempre a rule pisa only on its days; PisarSiempre ignores them.
        /// </summary>
        [Fact]
        public void LaReglaPisaSoloEnSusDiasSalvoPisarSiempre()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string tema = Wav(Path.Combine(musica, "Rock"), "tema.wav", 1);
            string jingle = Wav(Settings.Default.folderArte, "jingle.wav", 1);
            var regla = Regla(Path.Combine(musica, "Rock"), jingle);
            ReglasPisador.Instance.Reglas = new List<ReglaPisador> { regla };
            DayOfWeek hoy = DateTime.Now.DayOfWeek;
            regla.Lun = hoy == DayOfWeek.Monday; regla.Mar = hoy == DayOfWeek.Tuesday; regla.Mie = hoy == DayOfWeek.Wednesday;
            regla.Jue = hoy == DayOfWeek.Thursday; regla.Vie = hoy == DayOfWeek.Friday; regla.Sab = hoy == DayOfWeek.Saturday;
            regla.Dom = hoy == DayOfWeek.Sunday;

            Assert.Equal(jingle + "|True|20|0", ReglasPisador.Instance.getPisador(tema));
            regla.Lun = !regla.Lun; regla.Mar = !regla.Mar; regla.Mie = !regla.Mie; regla.Jue = !regla.Jue;
            regla.Vie = !regla.Vie; regla.Sab = !regla.Sab; regla.Dom = !regla.Dom;
            Assert.Equal("", ReglasPisador.Instance.getPisador(tema));
            regla.PisarSiempre = true;
            Assert.StartsWith(jingle + "|", ReglasPisador.Instance.getPisador(tema));
        }

        /// <summary>
        /// A rule whose jingle file is gone does not pisa; the next rule that names the song does.
        /// </summary>
        [Fact]
        public void SinElArchivoDelPisadorRigeLaReglaSiguiente()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string tema = Wav(Path.Combine(musica, "Rock"), "tema.wav", 1);
            string jingle = Wav(Settings.Default.folderArte, "jingle.wav", 1);
            var perdida = Regla(Path.Combine(musica, "Rock"), Path.Combine(Settings.Default.folderArte, "borrado.wav"));
            perdida.PisarSiempre = true;
            ReglasPisador.Instance.Reglas = new List<ReglaPisador> { perdida };
            Assert.Equal("", ReglasPisador.Instance.getPisador(tema));

            var segunda = Regla(musica, jingle);
            segunda.Orden = 2;
            segunda.PisarSiempre = true;
            ReglasPisador.Instance.Reglas.Add(segunda);
            Assert.StartsWith(jingle + "|", ReglasPisador.Instance.getPisador(tema));
        }
    }
}
