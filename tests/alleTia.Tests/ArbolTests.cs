using System;
using System.IO;
using System.Linq;
using alleTia.clases;
using alleTia.controles;
using alleTia.Properties;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using Xunit;
using static alleTia.Tests.Entorno;
using static alleTia.Tests.ListasTests;

namespace alleTia.Tests
{
    /// <summary>The Arbol tab's music tree (ArbolLista on the stand-in TreeList), as the main form joins it.</summary>
    public class ArbolTests
    {
        /// <summary>Shows the Arbol tab and waits for the rebuild it asks for.</summary>
        internal static ArbolLista AbrirArbol(easyPrincipal f, string arbol = "arbol1")
        {
            var tabs = (DevExpress.XtraTab.XtraTabControl)Campo(f, "tabDerecha");
            tabs.SelectedTabPage = (DevExpress.XtraTab.XtraTabPage)Campo(f, "tabArbol");
            var a = (ArbolLista)Campo(f, "arbol1");
            Assert.True(EsperarQue(() => !((System.ComponentModel.BackgroundWorker)Campo(a, "backSearch")).IsBusy));
            Esperar(300);
            return (ArbolLista)Campo(f, arbol);
        }

        internal static TreeList Arbol(ArbolBase a) { return (TreeList)Campo(a, "treeList1"); }

        /// <summary>The loaded node for the path, found with the tree's own search, or null.</summary>
        internal static TreeListNode Nodo(ArbolBase a, string ruta)
        {
            var buscar = new TreeListOperationFindNodeByText(a.colFull, ruta);
            Arbol(a).NodesIterator.DoOperation(buscar);
            return buscar.Node != null && buscar.Node[a.colFull].ToString() == ruta ? buscar.Node : null;
        }

        [Fact]
        public void ElArbolCargaLaCarpetaAlAbrirlaYSumaCancionesALaLista()
        {
            string raiz = Carpetas();
            string rock = Path.Combine(raiz, "musica", "Rock");
            string a = Wav(rock, "a.wav", 3), b = Wav(rock, "b.wav", 3);
            UI(() =>
            {
                var f = Arrancar();
                var lista = (ListaReproduccion)Campo(f, "list1");
                var arbol = AbrirArbol(f);

                var carpeta = Nodo(arbol, rock);
                Assert.Null(Nodo(arbol, a));
                carpeta.Expanded = true;
                Assert.NotNull(Nodo(arbol, a));
                Assert.Equal(3, Nodo(arbol, a).StateImageIndex);   // green flag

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
                f.Close();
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
                var f = Arrancar();
                var arbol = AbrirArbol(f);
                var combo = (DevExpress.XtraEditors.ComboBoxEdit)Campo(arbol, "comboMusica");

                // "Otra ubicación": the folder picked in the dialog becomes a library and the root
                Fijar(arbol, "_recordarPath", otra);
                Responder("OK");
                Llamar(arbol, "BotOtraUbicacion_Click", null, EventArgs.Empty);
                Assert.True(EsperarQue(() => Nodo(arbol, Path.Combine(otra, "Blues")) != null));
                Assert.Equal(otra, combo.Text);
                f.Close();
            });
            BibliotecasMusica.Instance.Items.Clear();   // a new process knows only what it reads back
            UI(() =>
            {
                // the library is back at the next start; "Quitar" drops it
                var f = Arrancar();
                var arbol = AbrirArbol(f);
                var combo = (DevExpress.XtraEditors.ComboBoxEdit)Campo(arbol, "comboMusica");
                Assert.Contains(otra, combo.Properties.Items.Cast<object>());
                combo.Text = otra;
                Llamar(arbol, "botQuitar_Click", null, EventArgs.Empty);
                Assert.Empty(BibliotecasMusica.Instance.Items);
                Assert.Equal(Settings.Default.folderMusica, combo.Text);

                // a library that vanished is reported and dropped when chosen
                BibliotecasMusica.Instance.Add(otra);
                Llamar(arbol, "refreshBiblio");
                Directory.Delete(otra, true);
                Responder("OK");
                combo.SelectedIndex = combo.Properties.Items.IndexOf(otra);
                Assert.Empty(BibliotecasMusica.Instance.Items);

                // a new folder in the music folder is read 30 ticks after the last change
                Assert.True(EsperarQue(() => !((System.ComponentModel.BackgroundWorker)Campo(arbol, "backSearch")).IsBusy));
                Esperar(300);
                string jazz = Path.Combine(Settings.Default.folderMusica, "Jazz");
                Wav(jazz, "jazz.wav", 3);
                Assert.True(EsperarQue(() => (int)Campo(f, "timerCambiosTick") == 30));
                Assert.Null(Nodo(arbol, jazz));
                Fijar(f, "timerCambiosTick", 1);
                Assert.True(EsperarQue(() => Nodo(arbol, jazz) != null, 5000));
                f.Close();
            });
        }
    }
}
