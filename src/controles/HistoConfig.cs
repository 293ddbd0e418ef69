using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleTia.controles
{
    /// <summary>
    /// Diálogo con la página ConfigExportTXT: archivos .txt de canción actual, siguiente y
    /// últimas canciones, y su formato. La página guarda cada cambio al hacerlo.
    /// </summary>
    public class HistoConfig : XtraForm
    {
        public HistoConfig()
        {
            InitializeComponent();
        }

        private void botCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.configExportTXT1 = new alleTia.controles.ConfigExportTXT();
            this.panelBotones = new System.Windows.Forms.Panel();
            this.botCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.panelBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // configExportTXT1
            // 
            this.configExportTXT1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.configExportTXT1.Name = "configExportTXT1";
            this.configExportTXT1.TabIndex = 0;
            // 
            // panelBotones
            // 
            this.panelBotones.Controls.Add(this.botCerrar);
            this.panelBotones.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelBotones.Name = "panelBotones";
            this.panelBotones.Size = new System.Drawing.Size(570, 40);
            // 
            // botCerrar
            // 
            this.botCerrar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botCerrar.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.botCerrar.Location = new System.Drawing.Point(483, 8);
            this.botCerrar.Name = "botCerrar";
            this.botCerrar.Size = new System.Drawing.Size(75, 23);
            this.botCerrar.TabIndex = 1;
            this.botCerrar.Text = "Cerrar";
            this.botCerrar.Click += new System.EventHandler(this.botCerrar_Click);
            // 
            // HistoConfig
            // 
            this.AcceptButton = this.botCerrar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(570, 445);
            this.Controls.Add(this.configExportTXT1);
            this.Controls.Add(this.panelBotones);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "HistoConfig";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Exportar canción actual, siguiente y últimas (.txt)";
            this.panelBotones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private alleTia.controles.ConfigExportTXT configExportTXT1;
        private System.Windows.Forms.Panel panelBotones;
        private DevExpress.XtraEditors.SimpleButton botCerrar;
    }
}
