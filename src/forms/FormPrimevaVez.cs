/*
 * Runs a first-start dialog that asks for a data folder and a music folder, prefilled from saved
 * settings or from the user's Documents and Music folders. On Aceptar it creates both folders,
 * derives the other work folders from them, creates those, saves the settings and registers the
 * music folder as a library. The caller reads cancelo after the dialog closes; only that whole
 * sequence finishing turns it false.
 */
using DevExpress.XtraEditors;
using alleTia.Properties;
using System;
using System.IO;
using System.Windows.Forms;

namespace alleTia.forms
{
    /// <summary>
    /// Asistente de la primera vez: elige la carpeta de datos y la de música y arma las carpetas
    /// de trabajo que dependen de ellas.
    /// </summary>
    public class FormPrimevaVez : XtraForm
    {
        /// <summary>
        /// Queda en true salvo que se acepte con las dos carpetas listas.
        /// </summary>
        public bool cancelo = true;

        public FormPrimevaVez()
        {
            InitializeComponent();
            // An empty stored setting counts as unset. The data default is an alleTia folder
            // inside My Documents, and it is not created until Aceptar.
            txtDatos.Text = Settings.Default.folderDatos != "" ? Settings.Default.folderDatos : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "alleTia");
            txtMusica.Text = Settings.Default.folderMusica != "" ? Settings.Default.folderMusica : Environment.GetFolderPath(Environment.SpecialFolder.MyMusic);
        }

        private void botDatos_Click(object sender, EventArgs e)
        {
            elegir(txtDatos, "Seleccione la carpeta de datos de alleTia");
        }

        private void botMusica_Click(object sender, EventArgs e)
        {
            elegir(txtMusica, "Seleccione la carpeta de música");
        }

        /// <summary>
        /// Both browse buttons use this. The dialog opens at the path already typed, and only OK
        /// copies the chosen path back, so cancelling keeps the text as it was.
        /// </summary>
        private void elegir(TextEdit txt, string descripcion)
        {
            folderBrowserDialog1.ShowNewFolderButton = true;
            folderBrowserDialog1.Description = descripcion;
            folderBrowserDialog1.SelectedPath = txt.Text;
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                txt.Text = folderBrowserDialog1.SelectedPath;
            }
        }

        private void botAceptar_Click(object sender, EventArgs e)
        {
            string carpetaDatos = txtDatos.Text.Trim();
            string carpetaMusica = txtMusica.Text.Trim();
            // The check runs after trimming, so a box holding only spaces is rejected too; the
            // message shows and the form stays open.
            if (carpetaDatos == "" || carpetaMusica == "")
            {
                datos.Mensaje("Debe elegir la carpeta de datos y la carpeta de música.");
                return;
            }
            try
            {
                // CreateDirectory also creates missing parent folders and does not fail when the
                // folder already exists, so the wizard can point at existing folders.
                Directory.CreateDirectory(carpetaDatos);
                Directory.CreateDirectory(carpetaMusica);
                Settings s = Settings.Default;
                // GetFullPath stores an absolute path, resolving a relative entry against the
                // current directory.
                s.folderDatos = Path.GetFullPath(carpetaDatos);
                s.folderMusica = Path.GetFullPath(carpetaMusica);
                // The artwork and list folders go under the music folder and the rest under the
                // data folder. For example, a data folder D:\Radio gives D:\Radio\LOG.
                s.folderArte = Path.Combine(s.folderMusica, "alleTia Artisticos");
                s.folderListas = Path.Combine(s.folderMusica, "alleTia Listas");
                // ClassHTH.CheckCarpetaHTH crea la carpeta HTH con sus subcarpetas al volver.
                s.folderHTH = Path.Combine(s.folderDatos, "HTH");
                s.folderStreaming = Path.Combine(s.folderDatos, "Streaming");
                s.folderEventos = Path.Combine(s.folderDatos, "Eventos");
                s.folderTandas = Path.Combine(s.folderDatos, "Tandas");
                s.folderAvisos = Path.Combine(s.folderDatos, "Avisos");
                s.folderTile = Path.Combine(s.folderDatos, "Artisticos");
                s.folderAntirepeat = Path.Combine(s.folderDatos, "Antirepeat");
                s.folderListaRoja = Path.Combine(s.folderDatos, "ListaRoja");
                s.folderLOG = Path.Combine(s.folderDatos, "LOG");
                foreach (string carpeta in new string[] { s.folderArte, s.folderListas, s.folderStreaming, s.folderEventos, s.folderTandas, s.folderAvisos, s.folderTile, s.folderAntirepeat, s.folderListaRoja, s.folderLOG })
                {
                    Directory.CreateDirectory(carpeta);
                }
                // Save runs only after every folder exists, so a creation failure leaves the
                // stored settings unsaved. The values already assigned to Settings.Default stay
                // changed in memory.
                s.Save();
                // La carpeta de música es la primera biblioteca: el árbol, el buscador y el
                // antirepeat la buscan entre las bibliotecas.
                alleTia.clases.BibliotecasMusica.Instance.Add(s.folderMusica);
            }
            catch (Exception ex)
            {
                // Any exception from creating folders, saving or adding the library ends up here,
                // keeping the dialog open with cancelo still true so the paths can be corrected.
                datos.Mensaje("No se pudieron crear las carpetas de trabajo:\r\n" + ex.Message);
                return;
            }
            cancelo = false;
            Close();
        }

        private void botCancelar_Click(object sender, EventArgs e)
        {
            // This leaves cancelo true, as does closing the window from its title bar.
            Close();
        }

        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtDatos = new DevExpress.XtraEditors.TextEdit();
            this.txtMusica = new DevExpress.XtraEditors.TextEdit();
            this.botDatos = new DevExpress.XtraEditors.SimpleButton();
            this.botMusica = new DevExpress.XtraEditors.SimpleButton();
            this.botAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.botCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(480, 13);
            this.labelControl1.Text = "Bienvenido a alleTia. Elija dónde guardar los datos de alleTia y dónde está su música.";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 51);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(100, 13);
            this.labelControl2.Text = "Carpeta de Datos:";
            // 
            // txtDatos
            // 
            this.txtDatos.Location = new System.Drawing.Point(119, 48);
            this.txtDatos.Name = "txtDatos";
            this.txtDatos.Size = new System.Drawing.Size(340, 20);
            this.txtDatos.TabIndex = 0;
            // 
            // botDatos
            // 
            this.botDatos.Location = new System.Drawing.Point(465, 46);
            this.botDatos.Name = "botDatos";
            this.botDatos.Size = new System.Drawing.Size(30, 23);
            this.botDatos.TabIndex = 1;
            this.botDatos.Text = "...";
            this.botDatos.Click += new System.EventHandler(this.botDatos_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(13, 85);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(100, 13);
            this.labelControl3.Text = "Carpeta de Música:";
            // 
            // txtMusica
            // 
            this.txtMusica.Location = new System.Drawing.Point(119, 82);
            this.txtMusica.Name = "txtMusica";
            this.txtMusica.Size = new System.Drawing.Size(340, 20);
            this.txtMusica.TabIndex = 2;
            // 
            // botMusica
            // 
            this.botMusica.Location = new System.Drawing.Point(465, 80);
            this.botMusica.Name = "botMusica";
            this.botMusica.Size = new System.Drawing.Size(30, 23);
            this.botMusica.TabIndex = 3;
            this.botMusica.Text = "...";
            this.botMusica.Click += new System.EventHandler(this.botMusica_Click);
            // 
            // botAceptar
            // 
            this.botAceptar.Location = new System.Drawing.Point(339, 124);
            this.botAceptar.Name = "botAceptar";
            this.botAceptar.Size = new System.Drawing.Size(75, 23);
            this.botAceptar.TabIndex = 4;
            this.botAceptar.Text = "Aceptar";
            this.botAceptar.Click += new System.EventHandler(this.botAceptar_Click);
            // 
            // botCancelar
            // 
            this.botCancelar.Location = new System.Drawing.Point(420, 124);
            this.botCancelar.Name = "botCancelar";
            this.botCancelar.Size = new System.Drawing.Size(75, 23);
            this.botCancelar.TabIndex = 5;
            this.botCancelar.Text = "Cancelar";
            this.botCancelar.Click += new System.EventHandler(this.botCancelar_Click);
            // 
            // FormPrimevaVez
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(509, 160);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.txtDatos);
            this.Controls.Add(this.botDatos);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.txtMusica);
            this.Controls.Add(this.botMusica);
            this.Controls.Add(this.botAceptar);
            this.Controls.Add(this.botCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormPrimevaVez";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Bienvenido a alleTia";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtDatos;
        private DevExpress.XtraEditors.TextEdit txtMusica;
        private DevExpress.XtraEditors.SimpleButton botDatos;
        private DevExpress.XtraEditors.SimpleButton botMusica;
        private DevExpress.XtraEditors.SimpleButton botAceptar;
        private DevExpress.XtraEditors.SimpleButton botCancelar;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
    }
}
