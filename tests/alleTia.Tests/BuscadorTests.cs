using DevExpress.XtraEditors;

namespace alleTia.Tests
{
    public class BuscadorTests : Prueba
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
            UI(() =>
            {
                var f = Abrir();
                var buscador = (MusicSearch)Campo(f, "musicSearch1");
                var texto = (TextEdit)Campo(buscador, "txtBuscar");
                var filas = (ListView)Campo(buscador, "listCanciones");
                Assert.True(EsperarQue(() => Texto(buscador, "lblCantidad") == "3 audios", 15000));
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
                Assert.True(EsperarQue(() => Filas(Lista(f)).Contains(triste)));
                Cerrar(f);
            });
        }
    }
}
