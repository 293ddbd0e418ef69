using System.Drawing;

namespace alleTia.controles
{
    /// <summary>
    /// Diálogo con la página configArte: colores, tamaño, atenuación y ganancia del grupo de
    /// artísticos, guardar como y borrar.
    /// </summary>
    public class PersonalizarGrupoArte : FormPagina
    {
        public PersonalizarGrupoArte() : base(new configArte(), "Personalizar grupo de artísticos", new Size(551, 319)) { }
    }
}
