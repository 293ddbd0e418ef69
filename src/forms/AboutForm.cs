/*
 * Shows a fixed-size about dialog with the program name and the version read from the assembly;
 * its one button closes it.
 */
using DevExpress.XtraEditors;
using System;

namespace alleTia.forms
{
    /// <summary>
    /// Acerca de alleTia: nombre y versión del programa.
    /// </summary>
    public class AboutForm : XtraForm
    {
        public AboutForm()
        {
            InitializeComponent();
            // The label exists only after InitializeComponent has run, so the version is set here.
            lblVersion.Text = "Versión " + typeof(AboutForm).Assembly.GetName().Version;
        }

        private void botCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void InitializeComponent()
        {
            this.lblNombre = new DevExpress.XtraEditors.LabelControl();
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.botCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblNombre
            // 
            this.lblNombre.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.lblNombre.Location = new System.Drawing.Point(20, 20);
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(300, 26);
            this.lblNombre.Text = "alleTia";
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(22, 60);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(300, 13);
            // 
            // botCerrar
            // 
            this.botCerrar.Location = new System.Drawing.Point(247, 95);
            this.botCerrar.Name = "botCerrar";
            this.botCerrar.Size = new System.Drawing.Size(75, 23);
            this.botCerrar.TabIndex = 0;
            this.botCerrar.Text = "Cerrar";
            this.botCerrar.Click += new System.EventHandler(this.botCerrar_Click);
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(340, 130);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.botCerrar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AboutForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Acerca de alleTia";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblNombre;
        private DevExpress.XtraEditors.LabelControl lblVersion;
        private DevExpress.XtraEditors.SimpleButton botCerrar;
    }
}
