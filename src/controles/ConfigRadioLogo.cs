using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using alleTia.clases;
using alleTia.Properties;
using DevExpress.XtraEditors;

namespace alleTia.controles
{
    /// <summary>
    /// The station logo: shown when a song has no cover and sent as the FTP image. The chosen
    /// image is copied into folderDatos as logoEmisora.jpg/.png and ImagenEmisora keeps that file
    /// name; a fixed name keeps it apart from the cover thumbnail ClassCover rewrites there.
    /// </summary>
    public class ConfigRadioLogo : DevExpress.XtraEditors.XtraUserControl
    {
        private const string NOMBRE_LOGO = "logoEmisora";

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.PictureEdit picLogo;
        private DevExpress.XtraEditors.LabelControl lblArchivo;
        private DevExpress.XtraEditors.SimpleButton botCambiar;
        private DevExpress.XtraEditors.SimpleButton botQuitar;
        private System.Windows.Forms.OpenFileDialog oFD;

        public ConfigRadioLogo()
        {
            InitializeComponent();
            mostrar();
        }

        private void mostrar()
        {
            picLogo.Image = ClassCover.logoRadioImg;
            if (Settings.Default.ImagenEmisora == "")
            {
                lblArchivo.Text = "Sin logo propio: se usa la imagen de alleTia.";
            }
            else
            {
                lblArchivo.Text = Path.Combine(Settings.Default.folderDatos, Settings.Default.ImagenEmisora);
            }
            botQuitar.Enabled = Settings.Default.ImagenEmisora != "";
        }

        private void botCambiar_Click(object sender, EventArgs e)
        {
            oFD.Filter = "Imágenes|*.jpg;*.png";
            oFD.Title = "Seleccione el logo de la emisora";
            if (oFD.ShowDialog() == DialogResult.OK)
            {
                guardar(oFD.FileName);
            }
        }

        private void guardar(string origen)
        {
            string nombre = NOMBRE_LOGO + Path.GetExtension(origen).ToLower();
            string destino = Path.Combine(Settings.Default.folderDatos, nombre);
            try
            {
                // Opening it first keeps an unreadable file from replacing the current logo.
                using (Bitmap prueba = new Bitmap(origen)) { }
                if (Path.GetFullPath(origen) != Path.GetFullPath(destino))
                {
                    File.Copy(origen, destino, true);
                }
            }
            catch (Exception ex)
            {
                datos.MensajeError("No se pudo usar la imagen: " + ex.Message);
                return;
            }
            Settings.Default.ImagenEmisora = nombre;
            Settings.Default.Save();
            ClassCover.initCover();
            log.writeLine("Se modificó el logo de la emisora " + destino, LogType.Info);
            mostrar();
        }

        private void botQuitar_Click(object sender, EventArgs e)
        {
            Settings.Default.ImagenEmisora = "";
            Settings.Default.Save();
            ClassCover.initCover();
            mostrar();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.picLogo = new DevExpress.XtraEditors.PictureEdit();
            this.lblArchivo = new DevExpress.XtraEditors.LabelControl();
            this.botCambiar = new DevExpress.XtraEditors.SimpleButton();
            this.botQuitar = new DevExpress.XtraEditors.SimpleButton();
            this.oFD = new System.Windows.Forms.OpenFileDialog();
            ((System.ComponentModel.ISupportInitialize)(this.picLogo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(30, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(420, 26);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Logo de la emisora: se muestra cuando el audio no tiene tapa\r\n" +
                "y es la imagen que se sube por FTP.";
            // 
            // picLogo
            // 
            this.picLogo.Location = new System.Drawing.Point(30, 60);
            this.picLogo.Name = "picLogo";
            this.picLogo.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Zoom;
            this.picLogo.Size = new System.Drawing.Size(150, 150);
            this.picLogo.TabIndex = 1;
            // 
            // lblArchivo
            // 
            this.lblArchivo.Location = new System.Drawing.Point(30, 220);
            this.lblArchivo.Name = "lblArchivo";
            this.lblArchivo.Size = new System.Drawing.Size(450, 13);
            this.lblArchivo.TabIndex = 2;
            this.lblArchivo.Text = "";
            // 
            // botCambiar
            // 
            this.botCambiar.Location = new System.Drawing.Point(200, 60);
            this.botCambiar.Name = "botCambiar";
            this.botCambiar.Size = new System.Drawing.Size(110, 30);
            this.botCambiar.TabIndex = 3;
            this.botCambiar.Text = "Cambiar...";
            this.botCambiar.Click += new System.EventHandler(this.botCambiar_Click);
            // 
            // botQuitar
            // 
            this.botQuitar.Location = new System.Drawing.Point(200, 100);
            this.botQuitar.Name = "botQuitar";
            this.botQuitar.Size = new System.Drawing.Size(110, 30);
            this.botQuitar.TabIndex = 4;
            this.botQuitar.Text = "Quitar logo";
            this.botQuitar.Click += new System.EventHandler(this.botQuitar_Click);
            // 
            // ConfigRadioLogo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.botQuitar);
            this.Controls.Add(this.botCambiar);
            this.Controls.Add(this.lblArchivo);
            this.Controls.Add(this.picLogo);
            this.Controls.Add(this.labelControl1);
            this.Name = "ConfigRadioLogo";
            this.Size = new System.Drawing.Size(570, 313);
            ((System.ComponentModel.ISupportInitialize)(this.picLogo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
