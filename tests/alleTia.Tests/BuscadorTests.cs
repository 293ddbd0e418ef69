using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using alleTia.clases;
using alleTia.controles;
using alleTia.Properties;
using DevExpress.XtraEditors;
using Xunit;
using static alleTia.Tests.Entorno;

namespace alleTia.Tests
{
    public class BuscadorTests
    {
        /// <summary>
        /// The Buscador tab of the main form, loaded by its start-up: the text typed, in any case
        /// and with or without accents, lists the matching songs of the music folder (nothing for
        /// a text that matches none), a song on the red list carries the red flag, and a double
        /// click adds the song to the play list.
        /// </summary>
        [Fact]
        public void ElBuscadorEncuentraSinMayusculasNiAcentosYAgregaALaLista()
        {
            string musica = Path.Combine(Carpetas(), "musica");
            string triste = Wav(musica, "Canción Triste.wav", 2);
            string cuna = Wav(Path.Combine(musica, "rock"), "Cancion de Cuna.wav", 2);
            Wav(musica, "Balada.wav", 2);
            Settings.Default.ultimaCarpetaBuscador = "";
            UI(() =>
            {
                new datos();
                var f = new easyPrincipal();
                Fijar(f, "_saleCancelando", false);
                Llamar(f, "onInicioSetPantalla");
                f.Show();
                var buscador = (MusicSearch)Campo(f, "musicSearch1");
                var texto = (TextEdit)Campo(buscador, "txtBuscar");
                var filas = (ListView)Campo(buscador, "listCanciones");
                Assert.True(EsperarQue(() => ((Control)Campo(buscador, "lblCantidad")).Text == "3 audios", 15000));
                ClassListaRoja.Instance.Add(cuna);
                string[] Listadas() => filas.Items.Cast<ListViewItem>().Select(i => ((MusicClass)i.Tag).FullName).ToArray();

                texto.Text = "CANCION";
                Assert.Equal(new[] { triste, cuna }, Listadas());
                Assert.Equal(new[] { "3", "4" }, filas.Items.Cast<ListViewItem>().Select(i => i.ImageKey));   // green, red
                texto.Text = "zzz";
                Assert.Empty(Listadas());
                texto.Text = "canción tri";
                Assert.Equal(new[] { triste }, Listadas());

                filas.Items[0].Selected = true;
                Llamar(filas, "OnDoubleClick", System.EventArgs.Empty);
                var lista = (IList)Campo(Campo(f, "list1"), "dt");
                Assert.True(EsperarQue(() => lista.Cast<TipoReproduccion>().Any(c => c.FileName == triste)));
                f.Close();
                ((Air)Campo(f, "aire1")).CloseReproduccion();   // the player's clock outlives the closed form
            });
        }
    }
}
