/*
 * Dialog that asks whether to delete everything for the name given or only the chosen day's entry.
 * The constructor fills both radio descriptions and preselects the one-day option; Ok stores the
 * choice in BorrarTodo and closes with OK, while Cancel closes without setting it.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;

namespace alleTia.controles.Scheduler
{
    public partial class DeleteForm : DevExpress.XtraEditors.XtraForm
    {
        public DeleteForm(string nombre, DateTime fechaSeleccionada)
        {
            InitializeComponent();

            radio1.Properties.Items[0].Description =
                string.Format("borrar para siempre {0}", nombre);
            radio1.Properties.Items[1].Description = string.Format(
                "borrar solo la salida del día {0:dd/MM/yyyy}", fechaSeleccionada);

            // Index 1 as default means Ok with no change gives BorrarTodo false, keeping other
            // days.
            radio1.SelectedIndex = 1;
        }

        public bool BorrarTodo;

        private void botCancel_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void botOk_Click(object sender, EventArgs e) {
            BorrarTodo = radio1.SelectedIndex == 0;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
