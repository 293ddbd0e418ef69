using System.Drawing;

namespace alleTia.controles
{
    /// <summary>
    /// Diálogo con la página ConfigExportTXT: archivos .txt de canción actual, siguiente y
    /// últimas canciones, y su formato.
    /// </summary>
    public class HistoConfig : FormPagina
    {
        public HistoConfig() : base(new ConfigExportTXT(), "Exportar canción actual, siguiente y últimas (.txt)", new Size(570, 445)) { }
    }
}
