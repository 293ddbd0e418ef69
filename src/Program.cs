using System;
using System.Windows.Forms;

namespace alleTia
{
    static class Program
    {
        /// <summary>
        /// Punto de entrada de la aplicación. El formulario principal hace el resto del inicio.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            new datos();
            Application.Run(new easyPrincipal());
        }
    }
}
