/*
 * Resets the play count of every music file under the configured music folder on a
 * BackgroundWorker, after a Yes/No confirmation. botComenzar reads the folder from Settings and
 * hands it to the worker as its argument. DoWork lists the files and resets them one by one, while
 * ProgressChanged and RunWorkerCompleted update the bar and the status label on the UI thread.
 * Closing the form requests cancellation, which the loop checks before each file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using alleTia.clases;
using alleTia.Properties;
using DevExpress.XtraEditors;

namespace alleTia.controles
{
    /// <summary>
    /// Resets the play count ("Veces") that each song of the music folder keeps in its tags,
    /// leaving its cue points. The files are walked on a worker; closing the form stops it.
    /// </summary>
    public class FormBorrarCuentaReproducciones : DevExpress.XtraEditors.XtraForm
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ProgressBarControl progreso;
        private DevExpress.XtraEditors.LabelControl lblEstado;
        private DevExpress.XtraEditors.SimpleButton botComenzar;
        private DevExpress.XtraEditors.SimpleButton botCerrar;
        private System.ComponentModel.BackgroundWorker backReset;

        public FormBorrarCuentaReproducciones()
        {
            InitializeComponent();
            labelControl1.Text = "Se reiniciará el contador de reproducciones de los audios de:\r\n" + Settings.Default.folderMusica;
        }

        private void botComenzar_Click(object sender, EventArgs e)
        {
            if (datos.Pregunta("Esta seguro que desea reiniciar el contador de reproducciones de todos los audios de la carpeta de música?") != DialogResult.Yes)
            {
                return;
            }
            // Disabled here and never re-enabled, so each opening of the form runs the reset at
            // most once.
            botComenzar.Enabled = false;
            lblEstado.Text = "Buscando audios...";
            backReset.RunWorkerAsync(Settings.Default.folderMusica);
        }

        private void backReset_DoWork(object sender, DoWorkEventArgs e)
        {
            List<string> audios = datos.GetMusicFiles((string)e.Argument);
            for (int i = 0; i < audios.Count; i++)
            {
                if (backReset.CancellationPending)
                {
                    e.Cancel = true;
                    return;
                }
                // A file that fails is logged and skipped, so one bad file does not stop the run.
                try
                {
                    id3Tags.ResetReproducciones(audios[i]);
                }
                catch (Exception ex)
                {
                    log.writeLine(String.Format("Reiniciar reproducciones {0}: {1}", audios[i], ex.Message), LogType.Error);
                }
                // Integer percentage of files done: 3 of 8 gives 300 / 8 = 37, and the last file
                // always gives 100. An empty list skips the loop, so there is no division by zero
                // and Result is 0.
                backReset.ReportProgress((i + 1) * 100 / audios.Count, String.Format("{0} de {1}", i + 1, audios.Count));
            }
            e.Result = audios.Count;
        }

        private void backReset_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            progreso.Position = e.ProgressPercentage;
            lblEstado.Text = (string)e.UserState;
        }

        private void backReset_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // After a cancel, or once the form is disposed, the labels are left untouched because
            // the form is closing or already gone.
            if (e.Cancelled || IsDisposed) return;
            // Error carries exceptions raised outside the per-file try, such as one from
            // GetMusicFiles.
            if (e.Error != null)
            {
                lblEstado.Text = "Error: " + e.Error.Message;
                return;
            }
            progreso.Position = 100;
            lblEstado.Text = String.Format("Listo: {0} audios revisados.", e.Result);
            log.writeLine("Se reinició el contador de reproducciones", LogType.Info);
        }

        private void botCerrar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void FormBorrarCuentaReproducciones_FormClosing(object sender, FormClosingEventArgs e)
        {
            // CancelAsync only sets a flag, so the file in progress finishes and the form closes
            // without waiting for the worker.
            if (backReset.IsBusy)
            {
                backReset.CancelAsync();
            }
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
            this.progreso = new DevExpress.XtraEditors.ProgressBarControl();
            this.lblEstado = new DevExpress.XtraEditors.LabelControl();
            this.botComenzar = new DevExpress.XtraEditors.SimpleButton();
            this.botCerrar = new DevExpress.XtraEditors.SimpleButton();
            this.backReset = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.progreso.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(20, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(420, 26);
            this.labelControl1.TabIndex = 0;
            // 
            // progreso
            // 
            this.progreso.Location = new System.Drawing.Point(20, 60);
            this.progreso.Name = "progreso";
            this.progreso.Properties.Maximum = 100;
            this.progreso.Size = new System.Drawing.Size(420, 18);
            this.progreso.TabIndex = 1;
            // 
            // lblEstado
            // 
            this.lblEstado.Location = new System.Drawing.Point(20, 86);
            this.lblEstado.Name = "lblEstado";
            this.lblEstado.Size = new System.Drawing.Size(420, 13);
            this.lblEstado.TabIndex = 2;
            this.lblEstado.Text = "";
            // 
            // botComenzar
            // 
            this.botComenzar.Location = new System.Drawing.Point(220, 112);
            this.botComenzar.Name = "botComenzar";
            this.botComenzar.Size = new System.Drawing.Size(105, 28);
            this.botComenzar.TabIndex = 3;
            this.botComenzar.Text = "Reiniciar";
            this.botComenzar.Click += new System.EventHandler(this.botComenzar_Click);
            // 
            // botCerrar
            // 
            this.botCerrar.Location = new System.Drawing.Point(335, 112);
            this.botCerrar.Name = "botCerrar";
            this.botCerrar.Size = new System.Drawing.Size(105, 28);
            this.botCerrar.TabIndex = 4;
            this.botCerrar.Text = "Cerrar";
            this.botCerrar.Click += new System.EventHandler(this.botCerrar_Click);
            // 
            // backReset
            // 
            this.backReset.WorkerReportsProgress = true;
            this.backReset.WorkerSupportsCancellation = true;
            this.backReset.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backReset_DoWork);
            this.backReset.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backReset_ProgressChanged);
            this.backReset.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backReset_RunWorkerCompleted);
            // 
            // FormBorrarCuentaReproducciones
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(460, 155);
            this.Controls.Add(this.botCerrar);
            this.Controls.Add(this.botComenzar);
            this.Controls.Add(this.lblEstado);
            this.Controls.Add(this.progreso);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormBorrarCuentaReproducciones";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Reiniciar contador de reproducciones";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormBorrarCuentaReproducciones_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.progreso.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
