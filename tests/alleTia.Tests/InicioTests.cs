using System;
using System.IO;
using alleTia.Properties;
using Xunit;
using static alleTia.Tests.Entorno;

namespace alleTia.Tests
{
    public class InicioTests
    {
        /// <summary>
        /// The main form as Main builds it, started behind the licence and notice-file checks:
        /// it loads its parts, runs the staged start-up and, on closing, saves the list and window.
        /// </summary>
        [Fact]
        public void ElFormularioPrincipalArrancaYGuardaAlCerrar()
        {
            string raiz = Carpetas();
            string cancion = Wav(Path.Combine(raiz, "musica"), "uno.wav", 3);
            UI(() =>
            {
                new datos();
                var f = new easyPrincipal();
                Assert.True((bool)Campo(f, "_saleCancelando"));   // the notice file is missing here
                Fijar(f, "_saleCancelando", false);
                Llamar(f, "onInicioSetPantalla");
                f.Show();
                Assert.True(EsperarQue(() => (int)Campo(f, "_pasoInicial") >= 5, 15000));
                Assert.True(f.Visible);
                Assert.True(((DevExpress.XtraBars.BarItem)Campo(f, "botHTHRibbon")).Enabled);

                var lista = (alleTia.controles.ListaReproduccion)Campo(f, "list1");
                lista.AddDobleClick(cancion);
                Esperar(300);
                f.Close();
                Assert.True(f.IsDisposed);
            });
            Assert.Contains(cancion, File.ReadAllText(Directory.GetFiles(Settings.Default.folderDatos, "*aire*")[0]));
        }
    }
}
