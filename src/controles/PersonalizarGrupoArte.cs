using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleTia.controles
{
    /// <summary>
    /// Diálogo con la página configArte: colores, tamaño, atenuación y ganancia del grupo de
    /// artísticos, guardar como y borrar. La página guarda cada cambio al hacerlo.
    /// </summary>
    public class PersonalizarGrupoArte : XtraForm
    {
        public PersonalizarGrupoArte()
        {
            InitializeComponent();
        }

        private void botCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.configArte1 = new alleTia.controles.configArte();
            this.panelBotones = new System.Windows.Forms.Panel();
            this.botCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.panelBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // configArte1
            // 
            this.configArte1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configArte1.Name = "configArte1";
            this.configArte1.TabIndex = 0;
            // 
            // panelBotones
            // 
            this.panelBotones.Controls.Add(this.botCerrar);
            this.panelBotones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBotones.Name = "panelBotones";
            this.panelBotones.Size = new System.Drawing.Size(551, 40);
            // 
            // botCerrar
            // 
            this.botCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botCerrar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.botCerrar.Location = new System.Drawing.Point(464, 8);
            this.botCerrar.Name = "botCerrar";
            this.botCerrar.Size = new System.Drawing.Size(75, 23);
            this.botCerrar.TabIndex = 1;
            this.botCerrar.Text = "Cerrar";
            this.botCerrar.Click += new System.EventHandler(this.botCerrar_Click);
            // 
            // PersonalizarGrupoArte
            // 
            this.AcceptButton = this.botCerrar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(551, 319);
            this.Controls.Add(this.configArte1);
            this.Controls.Add(this.panelBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "PersonalizarGrupoArte";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Personalizar grupo de artísticos";
            this.panelBotones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private alleTia.controles.configArte configArte1;
        private System.Windows.Forms.Panel panelBotones;
        private DevExpress.XtraEditors.SimpleButton botCerrar;
    }
}
