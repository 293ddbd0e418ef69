/*
 * Base dialog that places a page control, supplied by a derived class, above a bottom strip
 * holding a Close button. The constructor does all the layout from the given title and client
 * size.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleTia.controles
{
    /// <summary>
    /// Diálogo que muestra una página de configuración con un botón Cerrar. La página guarda cada
    /// cambio al hacerlo.
    /// </summary>
    public class FormPagina : XtraForm
    {
        protected readonly Control pagina;
        private readonly Panel panelBotones = new Panel();
        private readonly SimpleButton botCerrar = new SimpleButton();

        protected FormPagina(Control pagina, string titulo, Size tamaño)
        {
            this.pagina = pagina;
            pagina.Dock = DockStyle.Fill;
            panelBotones.Dock = DockStyle.Bottom;
            panelBotones.Size = new Size(tamaño.Width, 40);
            botCerrar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            // Makes ShowDialog return OK when the dialog is closed through this button.
            botCerrar.DialogResult = DialogResult.OK;
            // Right-aligned with a 12-pixel margin: a width of 500 puts the 75-wide button at x
            // 413, so it ends at 488.
            botCerrar.Location = new Point(tamaño.Width - 87, 8);
            botCerrar.Size = new Size(75, 23);
            botCerrar.Text = "Cerrar";
            botCerrar.Click += new EventHandler(botCerrar_Click);
            panelBotones.Controls.Add(botCerrar);
            AcceptButton = botCerrar;
            ClientSize = tamaño;
            // Added before panelBotones, so the panel is docked to the bottom first and the Fill
            // page takes only the space above it.
            Controls.Add(pagina);
            Controls.Add(panelBotones);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = titulo;
        }

        private void botCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
