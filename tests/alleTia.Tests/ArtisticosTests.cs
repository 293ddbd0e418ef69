using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using alleTia.clases;
using alleTia.controles;
using alleTia.Properties;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using Xunit;
using static alleTia.Tests.Entorno;

namespace alleTia.Tests
{
    public class ArtisticosTests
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

        /// <summary>Closes the form; the deck's clock is stopped first, as closing does while a song plays.</summary>
        static void Cerrar(easyPrincipal f)
        {
            ((Air)Campo(f, "aire1")).CloseReproduccion();
            f.Close();
        }

        /// <summary>Selects the "Artísticos" tab, which builds the tile wall, and waits for it to load.</summary>
        static TileArtisticos Pared(easyPrincipal f)
        {
            ((XtraTabControl)Campo(f, "tabDerecha")).SelectedTabPage = (XtraTabPage)Campo(f, "tabArte");
            var arte = (TileArtisticos)Campo(f, "arte1");
            Assert.True(EsperarQue(() => Campo(arte, "mixer1") != null));
            return arte;
        }

        static TileControl Tiles(TileArtisticos arte) => (TileControl)Campo(arte, "tileArte");

        static TileItem[] Botones(TileArtisticos arte) => Tiles(arte).Groups[0].Items.ToArray();

        /// <summary>Drops the files on an empty spot of the wall, as a drag from the tree or the desktop does.</summary>
        static void Soltar(TileArtisticos arte, params string[] archivos)
        {
            var tiles = Tiles(arte);
            Point p = tiles.PointToScreen(new Point(tiles.Width - 5, tiles.Height - 5));
            var e = new DragEventArgs(new DataObject(DataFormats.FileDrop, archivos), 0, p.X, p.Y, DragDropEffects.Copy, DragDropEffects.Copy);
            Llamar(tiles, "OnDragOver", e);
            Llamar(tiles, "OnDragDrop", e);
        }

        /// <summary>Clicks the middle of the i-th tile (a right click only presses the button, for the menu).</summary>
        static void Clic(TileArtisticos arte, int i, MouseButtons boton = MouseButtons.Left)
        {
            var tiles = Tiles(arte);
            var r = (Rectangle)Campo(((IList)Campo(((ITileControl)tiles).ViewInfo, "items"))[i], "Bounds");
            var e = new MouseEventArgs(boton, 1, r.X + r.Width / 2 + tiles.AutoScrollPosition.X, r.Y + r.Height / 2 + tiles.AutoScrollPosition.Y, 0);
            Llamar(tiles, boton == MouseButtons.Left ? "OnMouseClick" : "OnMouseDown", e);
        }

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
            Settings.Default.AutoMusica = false;
            UI(() =>
            {
                var f = Abrir();
                var aire = (Air)Campo(f, "aire1");
                ((ListaReproduccion)Campo(f, "list1")).AddDobleClick(cancion);
                Assert.True(EsperarQue(() => Campo(aire, "myNext") != null));
                object revisado = Campo(typeof(activador), "YaReviseDLL"), licencia = Campo(typeof(activador), "tieneLicencia");
                Fijar(typeof(activador), "YaReviseDLL", true);
                Fijar(typeof(activador), "tieneLicencia", true);
                try
                {
                    Llamar(aire, "botPlay_Click", null, EventArgs.Empty);
                    var arte = Pared(f);
                    Soltar(arte, cortina, voz);

                    Assert.Equal(1, Tiles(arte).Groups.Count);
                    Assert.Equal(new[] { cortina, voz }, Botones(arte).Select(t => t.Name));
                    Assert.Equal(new[] { true, false }, Botones(arte).Select(t => t.Checked));
                    var grupo = new ClassArtisticos(Settings.Default.defaultFileArte);
                    grupo.Load();
                    Assert.Equal(new[] { cortina + " False", voz + " True" }, grupo.Items.Select(a => a.Archivo + " " + a.Pisador));

                    Clic(arte, 1);
                    Assert.Equal(70, Campo(aire, "_nuevoVol"));
                    Assert.True(EsperarQue(() => aire.getVolumen() < 100));
                    Assert.Equal(cancion, ((Song)Campo(aire, "_actual")).fileName);
                    Assert.True(EsperarQue(() => aire.getVolumen() == 100, 8000));

                    File.Delete(voz);
                    Clic(arte, 1);
                    Esperar(300);
                    Assert.Equal(100, aire.getVolumen());

                    Clic(arte, 0);
                    var alAire = (Song)Campo(aire, "_actual");
                    Assert.Equal(cortina, alAire.fileName);
                    Assert.Equal(SubTipo.Artistico, alAire.SubTipo);
                }
                finally
                {
                    Fijar(typeof(activador), "YaReviseDLL", revisado);
                    Fijar(typeof(activador), "tieneLicencia", licencia);
                    Llamar(aire, "botStop_Click", null, EventArgs.Empty);
                    Cerrar(f);
                }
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

                Clic(arte, 0, MouseButtons.Right);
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
