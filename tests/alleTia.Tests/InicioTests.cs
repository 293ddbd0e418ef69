namespace alleTia.Tests
{
    public class InicioTests : Prueba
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
                var f = Abrir();
                Assert.True(f.Visible);
                Assert.True(((DevExpress.XtraBars.BarItem)Campo(f, "botHTHRibbon")).Enabled);

                Lista(f).AddDobleClick(cancion);
                Esperar(300);
                Cerrar(f);
                Assert.True(f.IsDisposed);
            });
            Assert.Contains(cancion, File.ReadAllText(Directory.GetFiles(Settings.Default.folderDatos, "*aire*")[0]));
        }
    }
}
