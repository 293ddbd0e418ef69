/*
 * A dialog holding a configComercial control and a Cerrar button: when the control raises
 * TengoResult, focus moves to the button, and clicking it closes the form.
 */
using DevExpress.XtraEditors;
using System;

namespace alleTia.forms
{
    /// <summary>
    /// Activar versión comercial: aloja configComercial, que registra en la web y muestra su
    /// propio resultado.
    /// </summary>
    public class formRegistro : XtraForm
    {
        public formRegistro()
        {
            InitializeComponent();
        }

        private void onTengoResult(object sender, EventArgs e)
        {
            botCerrar.Focus();
        }

        private void botCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.configComercial1 = new alleTia.controles.configComercial();
            this.botCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // configComercial1
            // 
            this.configComercial1.Location = new System.Drawing.Point(0, 0);
            this.configComercial1.Name = "configComercial1";
            this.configComercial1.Size = new System.Drawing.Size(502, 274);
            this.configComercial1.TabIndex = 0;
            this.configComercial1.TengoResult += new System.EventHandler<System.EventArgs>(this.onTengoResult);
            // 
            // botCerrar
            // 
            this.botCerrar.Location = new System.Drawing.Point(415, 280);
            this.botCerrar.Name = "botCerrar";
            this.botCerrar.Size = new System.Drawing.Size(75, 23);
            this.botCerrar.TabIndex = 1;
            this.botCerrar.Text = "Cerrar";
            this.botCerrar.Click += new System.EventHandler(this.botCerrar_Click);
            // 
            // formRegistro
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(502, 315);
            this.Controls.Add(this.configComercial1);
            this.Controls.Add(this.botCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "formRegistro";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Activar versión comercial";
            this.ResumeLayout(false);
        }

        private alleTia.controles.configComercial configComercial1;
        private DevExpress.XtraEditors.SimpleButton botCerrar;
    }
}
