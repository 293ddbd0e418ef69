using System.Drawing;
using DevExpress.XtraEditors;

namespace alleTia.Tests
{
    public class ArtisticosTests : Prueba
    {
        static TileControl Tiles(TileArtisticos arte) => (TileControl)Campo(arte, "tileArte");

        static TileItem[] Botones(TileArtisticos arte) => Tiles(arte).Groups[0].Items.ToArray();

        /// <summary>
        /// Jingles dropped on the wall become tiles of the one group and are saved with it: a long
        /// one as separator, a short one as pisador. The pisador plays over the song on air and
        /// ducks it until it ends; the separator goes on air at once; a tile whose file is gone
        /// does nothing.
        /// </summary>
        [Fact]
        public void LosArtisticosSeAgreganYSuenanSobreElAire()
        {
            string raiz = Carpetas();
            string cancion = Wav(Path.Combine(raiz, "musica"), "cancion.wav", 10);
            string cortina = Wav(Settings.Default.folderArte, "cortina.wav", 5), voz = Wav(Settings.Default.folderArte, "voz.wav", 1.5);
            UI(() =>
            {
                var f = Abrir();
                var aire = Sonar(f, cancion);
                var arte = Pared(f);
                SoltarEnPared(arte, cortina, voz);

                Assert.Single((System.Collections.IList)Campo(((ITileControl)Tiles(arte)).ViewInfo, "groupTexts"));   // one group header
                Assert.Equal(new[] { cortina, voz }, Botones(arte).Select(t => t.Name));
                Assert.Equal(new[] { true, false }, Botones(arte).Select(t => t.Checked));
                var grupo = new ClassArtisticos(Settings.Default.defaultFileArte);
                grupo.Load();
                Assert.Equal(new[] { cortina + " False", voz + " True" }, grupo.Items.Select(a => a.Archivo + " " + a.Pisador));

                ClicEnPared(arte, 1);
                Assert.Equal(70, Campo(aire, "_nuevoVol"));
                Assert.True(EsperarQue(() => aire.getVolumen() < 100));
                Assert.Equal(cancion, ((Song)Campo(aire, "_actual")).fileName);
                Assert.True(EsperarQue(() => aire.getVolumen() == 100, 8000));

                File.Delete(voz);
                ClicEnPared(arte, 1);
                Esperar(300);
                Assert.Equal(100, aire.getVolumen());

                ClicEnPared(arte, 0);
                var alAire = (Song)Campo(aire, "_actual");
                Assert.Equal(cortina, alAire.fileName);
                Assert.Equal(SubTipo.Artistico, alAire.SubTipo);
                Cerrar(f);
            });
        }

        /// <summary>
        /// The group chosen in the combo is the one shown when the wall is built again after a
        /// restart, with its tiles in their order and colours and a tile turned from separator
        /// into pisador kept so.
        /// </summary>
        [Fact]
        public void ElGrupoElegidoVuelveConSuOrdenYColores()
        {
            string raiz = Carpetas();
            string cortina = Wav(Settings.Default.folderArte, "cortina.wav", 5), voz = Wav(Settings.Default.folderArte, "voz.wav", 2);
            foreach (string nombre in new[] { "Dia", "Noche" })
            {
                var g = new ClassArtisticos(nombre);
                g.Add(new Artistico(cortina, nombre + " cortina", false, Color.White, Color.DarkOrange));
                g.Add(new Artistico(voz, nombre + " voz", true, Color.Black, Color.Yellow));
                g.Save();
            }
            // The one the folder does not list first, which the wall would fall back to.
            string elegido = Path.GetFileNameWithoutExtension(Directory.GetFiles(Settings.Default.folderTile, "*.arte")[1]);
            string[] Vista(TileArtisticos arte) => Botones(arte).Select(t => t.Tag + " " + t.Checked + " " + t.AppearanceItem.Normal.BackColor.ToArgb()).ToArray();
            UI(() =>
            {
                var f = Abrir();
                var arte = Pared(f);
                var combo = (ComboBoxEdit)Campo(arte, "comboGrupo");
                combo.SelectedIndex = combo.Properties.Items.IndexOf(elegido);
                Assert.Equal(new[] { elegido + " cortina True " + Color.DarkOrange.ToArgb(), elegido + " voz False " + Color.Yellow.ToArgb() }, Vista(arte));

                ClicEnPared(arte, 0, MouseButtons.Right);
                Llamar(arte, "cambiarMenuItem_Click", null, EventArgs.Empty);
                Cerrar(f);
            });
            UI(() =>
            {
                var f = Abrir();
                var arte = Pared(f);
                Assert.Equal(elegido, ((ComboBoxEdit)Campo(arte, "comboGrupo")).Text);
                Assert.Equal(new[] { elegido + " cortina False " + Color.DarkOrange.ToArgb(), elegido + " voz False " + Color.Yellow.ToArgb() }, Vista(arte));
                Cerrar(f);
            });
        }

        /// <summary>
        /// From the HTH window the time, the temperature and the humidity are said with the clips
        /// of the HTH folder while the air is ducked by the HTH attenuation, and the volume comes
        /// back when they end. A missing clip is reported and nothing plays.
        /// </summary>
        [Fact]
        public void ElHTHDiceHoraTemperaturaYHumedadConLosClipsDeLaCarpeta()
        {
            Carpetas();
            Settings.Default.HTHTemperatura = 21;
            Settings.Default.HTHHumedad = 50;
            UI(() =>
            {
                var f = Abrir();
                var aire = (Air)Campo(f, "aire1");
                string hth = Settings.Default.folderHTH;
                for (int i = 0; i < 60; i++)
                {
                    if (i < 24) Wav(Path.Combine(hth, "Hora"), string.Format("HRS{0:00}.mp3", i), 1, 0.05);
                    Wav(Path.Combine(hth, "Hora"), string.Format("MIN{0:00}.mp3", i), 1, 0.05);
                }
                Wav(Path.Combine(hth, "Temperatura"), "TMP021.mp3", 1, 0.05);
                string humedad = Wav(Path.Combine(hth, "Humedad"), "HU050.mp3", 1, 0.05);

                using (var ventana = new alleTia.forms.FormHTH((ClassHTH)Campo(f, "miHTH")))
                {
                    ventana.Show();
                    foreach (string boton in new[] { "botHora_Click", "botTemperatura_Click", "botHumedad_Click" })
                    {
                        Llamar(ventana, boton, null, EventArgs.Empty);
                        Assert.True(datos.DandoHTH);
                        Assert.Equal(100 - Settings.Default.HTHAtenuar, Campo(aire, "_nuevoVol"));
                        Assert.True(EsperarQue(() => aire.getVolumen() < 100));
                        Assert.True(EsperarQue(() => !datos.DandoHTH && aire.getVolumen() == 100, 8000));
                    }
                    File.Delete(humedad);
                    Llamar(ventana, "botHumedad_Click", null, EventArgs.Empty);
                    Assert.False(datos.DandoHTH);
                    Assert.Equal(100, aire.getVolumen());
                    ventana.Close();
                }
                Cerrar(f);
            });
            var dichos = log.readLog(DateTime.Now, DateTime.Now, true).Where(l => l.Tipo == LogType.HTH).Select(l => l.Audio.Split(' ')[0]);
            Assert.Equal(new[] { "Hora", "Temperatura", "Humedad" }, dichos);
            string registro = File.ReadAllText(Path.Combine(Settings.Default.folderLOG, string.Format("log-{0:yyyy-MM-dd}.txt", DateTime.Now)));
            Assert.Contains("Temperatura 21ºC", registro);
            Assert.Contains("faltan audios para emitir HTH Humedad", registro);
        }
    }
}
