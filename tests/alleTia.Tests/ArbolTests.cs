namespace alleTia.Tests
{
    /// <summary>The Arbol tab's music tree (ArbolLista on the stand-in TreeList), as the main form joins it.</summary>
    public class ArbolTests : Prueba
    {
        [Fact]
        public void ElArbolCargaLaCarpetaAlAbrirlaYSumaCancionesALaLista()
        {
            string raiz = Carpetas();
            string rock = Path.Combine(raiz, "musica", "Rock");
            string a = Wav(rock, "a.wav", 3), b = Wav(rock, "b.wav", 3);
            string pop = Path.Combine(raiz, "musica", "Pop"), p = Wav(pop, "p.wav", 3);
            var marcas = new id3Tags(p);
            marcas.readInformacion();
            marcas.Intro = 2;
            marcas.writeInformacion();
            UI(() =>
            {
                var f = Abrir();
                var lista = Lista(f);
                var arbol = AbrirArbol(f);

                var carpeta = Nodo(arbol, rock);
                Assert.Null(Nodo(arbol, a));
                // two folders opened at once: the second's tags are read after the first's
                carpeta.Expanded = true;
                Nodo(arbol, pop).Expanded = true;
                Assert.NotNull(Nodo(arbol, a));
                Assert.Equal(3, Nodo(arbol, a).StateImageIndex);   // green flag
                Assert.True(EsperarQue(() => Convert.ToString(Nodo(arbol, p)[arbol.colIntro]) == BassInterface.GetDurationStr(2)));

                // a double-click adds the song, which turns celeste in the tree
                Arbol(arbol).FocusedNode = Nodo(arbol, a);
                Llamar(arbol, "treeList1_DoubleClick", Arbol(arbol), EventArgs.Empty);
                Assert.True(EsperarQue(() => Filas(lista).Count == 1));
                Assert.Equal(10, Nodo(arbol, a).StateImageIndex);

                // "Sumar a la Lista de Reproducción" adds every selected node
                Arbol(arbol).FocusedNode = Nodo(arbol, b);
                Llamar(arbol, "sumarALaToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.True(EsperarQue(() => Filas(lista).Count == 2));
                Assert.Equal(new[] { a, b }, Filas(lista));

                // a double-clicked folder adds one song picked from it, not one already queued
                Arbol(arbol).FocusedNode = carpeta;
                Llamar(arbol, "treeList1_DoubleClick", Arbol(arbol), EventArgs.Empty);
                Esperar(1000);
                Assert.Equal(2, Filas(lista).Count);
                Cerrar(f);
            });
        }

        [Fact]
        public void ElArbolSumaYQuitaCarpetasYVuelveALeerLaMusicaQueCambia()
        {
            string raiz = Carpetas();
            string otra = Path.Combine(raiz, "otra");
            Wav(Path.Combine(otra, "Blues"), "blues.wav", 3);
            UI(() =>
            {
                var f = Abrir();
                var arbol = AbrirArbol(f);
                var combo = (DevExpress.XtraEditors.ComboBoxEdit)Campo(arbol, "comboMusica");

                // "Otra ubicación": the folder picked in the dialog becomes a library and the root
                Fijar(arbol, "_recordarPath", otra);
                Responder("OK");
                Llamar(arbol, "BotOtraUbicacion_Click", null, EventArgs.Empty);
                Assert.True(EsperarQue(() => Nodo(arbol, Path.Combine(otra, "Blues")) != null));
                Assert.Equal(otra, combo.Text);
                Cerrar(f);
            });
            UI(() =>
            {
                // the library is back at the next start; "Quitar" drops it
                var f = Abrir();
                var arbol = AbrirArbol(f);
                var combo = (DevExpress.XtraEditors.ComboBoxEdit)Campo(arbol, "comboMusica");
                Assert.Contains(otra, combo.Properties.Items.Cast<object>());
                combo.Text = otra;
                Llamar(arbol, "botQuitar_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { Settings.Default.folderMusica }, BibliotecasMusica.Instance.Items);   // the wizard's
                Assert.Equal(Settings.Default.folderMusica, combo.Text);

                // a library that vanished is reported and dropped when chosen
                BibliotecasMusica.Instance.Add(otra);
                Llamar(arbol, "refreshBiblio");
                Directory.Delete(otra, true);
                Responder("OK");
                combo.SelectedIndex = combo.Properties.Items.IndexOf(otra);
                Assert.Equal(new[] { Settings.Default.folderMusica }, BibliotecasMusica.Instance.Items);

                // a new folder in the music folder is read 30 ticks after the last change
                Assert.True(EsperarQue(() => !((System.ComponentModel.BackgroundWorker)Campo(arbol, "backSearch")).IsBusy));
                Esperar(300);
                string jazz = Path.Combine(Settings.Default.folderMusica, "Jazz");
                Wav(jazz, "jazz.wav", 3);
                Assert.True(EsperarQue(() => (int)Campo(f, "timerCambiosTick") == 30));
                Assert.Null(Nodo(arbol, jazz));
                Fijar(f, "timerCambiosTick", 1);
                Assert.True(EsperarQue(() => Nodo(arbol, jazz) != null, 5000));
                Cerrar(f);
            });
        }
    }
}
