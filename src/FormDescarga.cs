/*
 * Drives a download dialog: the e-mail is first checked against the web service, then the chosen
 * file is downloaded and the download is registered. The constructor picks the free or commercial
 * remote path and a starting e-mail. The Shown handler starts the e-mail check at once when an
 * e-mail is known; otherwise the user types one and presses Confirmar. backgroundWorker2 sets
 * _confirmado, and only a true result saves the e-mail and enables Descargar. After a successful
 * download, Completed starts backgroundWorker1, which stores the registration result in
 * versionDescargada.
 */
using DevExpress.XtraEditors;
using System;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace alleTia
{
    public partial class FormDescarga : DevExpress.XtraEditors.XtraForm
    {
        #region propertys
        /// <summary>
        /// Stays -1 unless the registration call in backgroundWorker1 returns; a failed call leaves
        /// it unchanged.
        /// </summary>
        public long versionDescargada { get; set; }
        public string ultimaVersion { get; set; }
        public string archivo { get; set; }
        public bool esGratis { get; set; }
        public string mailCliente { get; set; }
        #endregion
        #region private
        /// <summary>
        /// Full local target path, rebuilt on each Descargar click and shown by Completed.
        /// </summary>
        string _pathLocal;
        string _pathRemoto;
        /// <summary>
        /// Written by backgroundWorker2 and read by its completion handler; it decides whether
        /// downloading gets enabled.
        /// </summary>
        bool _confirmado;
        #endregion

        #region ctor
        public FormDescarga(string versionDetectada, string mail, bool verGratis, string pathGratis, string pathComercial)
        {
            InitializeComponent();
            versionDescargada = -1;
            _confirmado = false;

            marquee1.Visible = false;

            ultimaVersion = versionDetectada;
            // An empty mail or a free version both fall back to the e-mail saved by an earlier
            // confirmation and to the free file; only a non-empty mail with verGratis false
            // selects the commercial file.
            if (verGratis || mail == "")
            {
                mailCliente = Properties.Settings.Default.emailDescarga;
                _pathRemoto = pathGratis;
                esGratis = true;
                // archivo is the last path segment, used as the local file name; for example, a
                // remote path ending in /x.zip gives x.zip.
                archivo = System.IO.Path.GetFileName(pathGratis);
            }
            else
            {
                mailCliente = mail;
                _pathRemoto = pathComercial;
                esGratis = false;
                archivo = System.IO.Path.GetFileName(pathComercial);
            }
        }
        #endregion
        //-----------------------------------------------------------------------

        #region funciones
        //-----------------------------------------------------------------------

        private void FormDescarga_Load(object sender, EventArgs e)
        {
        }

        private void test_ultimaVersion_Shown(object sender, EventArgs e)
        {
            progress1.Visible = false;
            // A known e-mail is verified right away, without pressing Confirmar.
            if (mailCliente != "")
            {
                txtMail.Text = mailCliente;
                marquee1.Visible = true;
                // Lets the marquee paint before the check starts.
                Application.DoEvents();
                backgroundWorker2.RunWorkerAsync();
            }

            lblVersion.Text = ultimaVersion;
            lblDetalle.Text = "";
            if (mailCliente == "")
            {
                botConfirmar.Focus();
            }
            else
            {
                // With a known e-mail the field is locked and Confirmar is hidden; if the check
                // fails, backgroundWorker2's completion unlocks them again.
                botConfirmar.Visible = false;
                txtMail.Properties.ReadOnly = true;
                lbl1.Focus();
            }
        }
        void ProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            progress1.EditValue = e.ProgressPercentage;
        }
        void Completed(object sender, AsyncCompletedEventArgs e)
        {
            // On error or cancellation the download is not registered, and Descargar stays enabled
            // for a retry.
            if (e.Error != null || e.Cancelled)
            {
                progress1.Visible = false;
                lblDetalle.Text = "Error en la descarga: " + (e.Error != null ? e.Error.Message : "cancelada");
                return;
            }
            lblDetalle.Text = "Descarga Completa : " + _pathLocal;
            botDescargar.Enabled = false;
            progress1.Visible = false;
            marquee1.Visible = true;
            if (WindowState == FormWindowState.Minimized)
            {
                this.WindowState = FormWindowState.Normal;
            }

            lbl1.Text = "registrando la descarga....\r\n\r\nno cierre esta ventana!";
            Application.DoEvents();

            // Registration runs only after a successful download.
            backgroundWorker1.RunWorkerAsync();
        }
        //-----------------------------------------------------------------------

        private void botDescargar_Click(object sender, EventArgs e)
        {
            lblDetalle.Focus();
            // Downloads land in the user profile's Downloads folder under the remote file name,
            // for example <profile>\Downloads\x.zip.
            _pathLocal = string.Format("{0}\\Downloads\\{1}", Environment.GetFolderPath(Environment.SpecialFolder.UserProfile), archivo);
            lblDetalle.Text = "descargando: " + _pathLocal;
            progress1.Visible = true;

            WebClient webClient = new WebClient();
            webClient.DownloadFileCompleted += new AsyncCompletedEventHandler(Completed);
            webClient.DownloadProgressChanged += new DownloadProgressChangedEventHandler(ProgressChanged);
            // The download runs asynchronously; ProgressChanged feeds the percentage to progress1
            // and Completed handles the result.
            webClient.DownloadFileAsync(new Uri(_pathRemoto), _pathLocal);
        }
        //-----------------------------------------------------------------------

        private void backgroundWorker1_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                alleTia.e.FreeMp3AddOn ws = new alleTia.e.FreeMp3AddOn();
                ws.Timeout = 60000;
                // The returned value becomes versionDescargada; any exception is only logged, so
                // versionDescargada keeps its previous value.
                this.versionDescargada = ws.registrarDescarga(this.mailCliente,esGratis);

                // Delays completion by two seconds, so the registering message stays visible at
                // least that long.
                System.Threading.Thread.Sleep(2000);
            }
            catch (Exception ex)
            {
                log.writeLine(string.Format("Registrando descarga: {0} {1}", ex.Message, ex.Source), LogType.Error);
            }
        }
        private void backgroundWorker1_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            marquee1.Visible = false;
            progress1.Visible = true;
            lbl1.Text = "A continuación extraiga los archivos descargados e instale la nueva versión.\r\n\r\nGracias por utilizar alleTia!.";
        }
        //----------------------------------------------------------------------
        #endregion

        private void botConfirmar_Click(object sender, EventArgs e)
        {
            // Ignores clicks while a check is still running, since RunWorkerAsync on a busy
            // BackgroundWorker throws.
            if (backgroundWorker2.IsBusy)
            {
                return;
            }
            progress1.Visible = false;
            marquee1.Visible = true;
            Application.DoEvents();
            backgroundWorker2.RunWorkerAsync();
        }

        private void backgroundWorker2_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            try
            {
                alleTia.e.FreeMp3AddOn ws = new alleTia.e.FreeMp3AddOn();
                ws.Timeout = 60000;
                this._confirmado = ws.esUsuario(this.txtMail.Text);
            }
            catch (Exception ex)
            {
                // Any failure of the check is treated as an unknown user.
                this._confirmado = false;
                log.writeLine(string.Format("Buscando si es usuario: {0} {1}", ex.Message, ex.Source), LogType.Error);
            }
        }

        private void backgroundWorker2_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            progress1.Visible = true;
            marquee1.Visible = false;
            Application.DoEvents();

            if (this._confirmado)
            {
                // The confirmed e-mail is persisted so the next run can reuse it through the
                // constructor's fallback.
                Properties.Settings.Default.emailDescarga = txtMail.Text;
                Properties.Settings.Default.Save();

                botConfirmar.Visible = false;
                botDescargar.Enabled = true;
                txtMail.Properties.ReadOnly = true;
                botDescargar.Focus();
            }
            else
            {
                txtMail.Properties.ReadOnly = false;
                botConfirmar.Visible = true;
                botDescargar.Enabled = false;
                datos.Mensaje("No existe ningun usuario con ese e-mail");
            }
        }

    }
}
