/*
 * Previews one audio file or http stream in a small always-on-top window, using the cue functions
 * of BassInterface. CueSong loads the audio, starts it and starts a 100 ms timer that refreshes
 * the level bars and the position slider. Buttons and slider events call BassInterface according
 * to three shared flags: stopped, paused and dragging. Closing the window stops the timer, then
 * playback, then releases the cue.
 */
using System;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleTia.clases;

namespace alleTia
{
    /// <summary>
    /// Preescucha ("Escuchar") de un audio por la segunda salida (device2), con los controles del
    /// cue de BassInterface. Al cerrarse libera el cue.
    /// </summary>
    public class FormCue : XtraForm
    {
        /// <summary>
        /// Path of the loaded audio, kept so Play can load it again after Stop and so the timer can
        /// spot http streams. It stays "" until CueSong runs.
        /// </summary>
        private string _archivo = "";
        private bool _pausado;
        /// <summary>
        /// True after Stop. While it is set, pause, seek, rewind, forward and every timer update do
        /// nothing.
        /// </summary>
        private bool _detenido;
        /// <summary>
        /// True from MouseDown to MouseUp on the slider, so that intermediate Scroll events do not
        /// seek.
        /// </summary>
        private bool _arrastrando;

        public FormCue()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Prepara el audio en el cue y lo empieza a reproducir.
        /// </summary>
        public void CueSong(string filename)
        {
            _archivo = filename;
            lblNombre.Text = Path.GetFileName(filename);
            this.Text = "Escuchar - " + Path.GetFileName(filename);
            // Cue must run before Play. The flags are reset because a pause or Stop from earlier
            // audio no longer applies.
            BassInterface.Cue(filename);
            BassInterface.Play();
            _pausado = false;
            _detenido = false;
            // Starting a timer that is already running leaves it running, so a second CueSong only
            // swaps the audio.
            timerCue.Start();
        }

        private void botPlay_Click(object sender, EventArgs e)
        {
            // Stop libera el stream, así que para volver a sonar se prepara de nuevo.
            if (_detenido)
            {
                BassInterface.Cue(_archivo);
                _detenido = false;
            }
            BassInterface.Play();
            _pausado = false;
        }

        private void botPause_Click(object sender, EventArgs e)
        {
            // After Stop there is nothing to pause. Otherwise the button toggles, and a second
            // click resumes with Play.
            if (_detenido) return;
            if (_pausado)
            {
                BassInterface.Play();
                _pausado = false;
            }
            else
            {
                BassInterface.Pause();
                _pausado = true;
            }
        }

        private void botStop_Click(object sender, EventArgs e)
        {
            // The timer skips the stopped state, so the slider, label and level bars are zeroed
            // here or they would keep their last values.
            BassInterface.Stop();
            _detenido = true;
            _pausado = false;
            trackPosicion.Value = 0;
            lblPosicion.Text = "0%";
            vuIzquierda.Value = 0;
            vuDerecha.Value = 0;
        }

        private void botRebobinar_Click(object sender, EventArgs e)
        {
            if (!_detenido) BassInterface.Rebobinar();
        }

        private void botAdelantar_Click(object sender, EventArgs e)
        {
            if (!_detenido) BassInterface.Adelantar();
        }

        private void trackPosicion_MouseDown(object sender, MouseEventArgs e)
        {
            _arrastrando = true;
        }

        private void trackPosicion_MouseUp(object sender, MouseEventArgs e)
        {
            _arrastrando = false;
            // Seeks once with the final slider value, a percentage from 0 to 100 (Maximum is 100).
            if (!_detenido) BassInterface.SaltarAudio(trackPosicion.Value);
        }

        private void trackPosicion_Scroll(object sender, EventArgs e)
        {
            // Scroll also fires for keyboard and wheel changes, and those seek at once. During a
            // mouse drag the seek waits for MouseUp.
            if (!_arrastrando && !_detenido) BassInterface.SaltarAudio(trackPosicion.Value);
        }

        private void timerCue_Tick(object sender, EventArgs e)
        {
            if (_detenido) return;
            int derecha, izquierda;
            BassInterface.getVumeter(out derecha, out izquierda);
            // Readings are clamped to each bar's range, because ProgressBar.Value throws outside
            // Minimum..Maximum. For example, 40000 shows as 32768 and -3 as 0.
            vuIzquierda.Value = Math.Min(Math.Max(izquierda, 0), vuIzquierda.Maximum);
            vuDerecha.Value = Math.Min(Math.Max(derecha, 0), vuDerecha.Maximum);

            // getPosicion da 0 cuando no está sonando: en pausa se deja la última posición. Una
            // radio (http) no tiene largo, así que no tiene posición.
            if (_pausado || _arrastrando || _archivo.StartsWith("http", StringComparison.OrdinalIgnoreCase)) return;
            int posicion;
            BassInterface.getPosicion(out posicion);
            // Clamped to the slider's 0..100 range, so a reading of 130 becomes 100.
            posicion = Math.Min(Math.Max(posicion, 0), 100);
            trackPosicion.Value = posicion;
            lblPosicion.Text = posicion + "%";
        }

        private void FormCue_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The timer stops first so that no tick queries the cue after it has been closed.
            timerCue.Stop();
            BassInterface.Stop();
            BassInterface.CloseCue();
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
            this.components = new System.ComponentModel.Container();
            this.lblNombre = new System.Windows.Forms.Label();
            this.botPlay = new DevExpress.XtraEditors.SimpleButton();
            this.botPause = new DevExpress.XtraEditors.SimpleButton();
            this.botStop = new DevExpress.XtraEditors.SimpleButton();
            this.botRebobinar = new DevExpress.XtraEditors.SimpleButton();
            this.botAdelantar = new DevExpress.XtraEditors.SimpleButton();
            this.trackPosicion = new System.Windows.Forms.TrackBar();
            this.lblPosicion = new System.Windows.Forms.Label();
            this.vuIzquierda = new System.Windows.Forms.ProgressBar();
            this.vuDerecha = new System.Windows.Forms.ProgressBar();
            this.timerCue = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trackPosicion)).BeginInit();
            this.SuspendLayout();
            // 
            // lblNombre
            // 
            this.lblNombre.Location = new System.Drawing.Point(12, 12);
            this.lblNombre.AutoEllipsis = true;
            this.lblNombre.Name = "lblNombre";
            this.lblNombre.Size = new System.Drawing.Size(376, 13);
            // 
            // botPlay
            // 
            this.botPlay.Location = new System.Drawing.Point(12, 36);
            this.botPlay.Name = "botPlay";
            this.botPlay.Size = new System.Drawing.Size(70, 25);
            this.botPlay.TabIndex = 0;
            this.botPlay.Text = "Play";
            this.botPlay.Click += new System.EventHandler(this.botPlay_Click);
            // 
            // botPause
            // 
            this.botPause.Location = new System.Drawing.Point(88, 36);
            this.botPause.Name = "botPause";
            this.botPause.Size = new System.Drawing.Size(70, 25);
            this.botPause.TabIndex = 1;
            this.botPause.Text = "Pausa";
            this.botPause.Click += new System.EventHandler(this.botPause_Click);
            // 
            // botStop
            // 
            this.botStop.Location = new System.Drawing.Point(164, 36);
            this.botStop.Name = "botStop";
            this.botStop.Size = new System.Drawing.Size(70, 25);
            this.botStop.TabIndex = 2;
            this.botStop.Text = "Stop";
            this.botStop.Click += new System.EventHandler(this.botStop_Click);
            // 
            // botRebobinar
            // 
            this.botRebobinar.Location = new System.Drawing.Point(240, 36);
            this.botRebobinar.Name = "botRebobinar";
            this.botRebobinar.Size = new System.Drawing.Size(70, 25);
            this.botRebobinar.TabIndex = 3;
            this.botRebobinar.Text = "<<";
            this.botRebobinar.Click += new System.EventHandler(this.botRebobinar_Click);
            // 
            // botAdelantar
            // 
            this.botAdelantar.Location = new System.Drawing.Point(316, 36);
            this.botAdelantar.Name = "botAdelantar";
            this.botAdelantar.Size = new System.Drawing.Size(70, 25);
            this.botAdelantar.TabIndex = 4;
            this.botAdelantar.Text = ">>";
            this.botAdelantar.Click += new System.EventHandler(this.botAdelantar_Click);
            // 
            // trackPosicion
            // 
            this.trackPosicion.Location = new System.Drawing.Point(12, 70);
            this.trackPosicion.Maximum = 100;
            this.trackPosicion.Name = "trackPosicion";
            this.trackPosicion.Size = new System.Drawing.Size(330, 45);
            this.trackPosicion.TabIndex = 5;
            this.trackPosicion.TickFrequency = 10;
            this.trackPosicion.Scroll += new System.EventHandler(this.trackPosicion_Scroll);
            this.trackPosicion.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackPosicion_MouseDown);
            this.trackPosicion.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackPosicion_MouseUp);
            // 
            // lblPosicion
            // 
            this.lblPosicion.Location = new System.Drawing.Point(350, 76);
            this.lblPosicion.Name = "lblPosicion";
            this.lblPosicion.Size = new System.Drawing.Size(38, 13);
            this.lblPosicion.Text = "0%";
            // 
            // vuIzquierda
            // 
            this.vuIzquierda.Location = new System.Drawing.Point(12, 118);
            this.vuIzquierda.Maximum = 32768;
            this.vuIzquierda.Name = "vuIzquierda";
            this.vuIzquierda.Size = new System.Drawing.Size(376, 8);
            this.vuIzquierda.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // vuDerecha
            // 
            this.vuDerecha.Location = new System.Drawing.Point(12, 130);
            this.vuDerecha.Maximum = 32768;
            this.vuDerecha.Name = "vuDerecha";
            this.vuDerecha.Size = new System.Drawing.Size(376, 8);
            this.vuDerecha.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            // 
            // timerCue
            // 
            this.timerCue.Interval = 100;
            this.timerCue.Tick += new System.EventHandler(this.timerCue_Tick);
            // 
            // FormCue
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(400, 150);
            this.Controls.Add(this.lblNombre);
            this.Controls.Add(this.botPlay);
            this.Controls.Add(this.botPause);
            this.Controls.Add(this.botStop);
            this.Controls.Add(this.botRebobinar);
            this.Controls.Add(this.botAdelantar);
            this.Controls.Add(this.trackPosicion);
            this.Controls.Add(this.lblPosicion);
            this.Controls.Add(this.vuIzquierda);
            this.Controls.Add(this.vuDerecha);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormCue";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Escuchar";
            this.TopMost = true;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormCue_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.trackPosicion)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblNombre;
        private DevExpress.XtraEditors.SimpleButton botPlay;
        private DevExpress.XtraEditors.SimpleButton botPause;
        private DevExpress.XtraEditors.SimpleButton botStop;
        private DevExpress.XtraEditors.SimpleButton botRebobinar;
        private DevExpress.XtraEditors.SimpleButton botAdelantar;
        private System.Windows.Forms.TrackBar trackPosicion;
        private System.Windows.Forms.Label lblPosicion;
        private System.Windows.Forms.ProgressBar vuIzquierda;
        private System.Windows.Forms.ProgressBar vuDerecha;
        private System.Windows.Forms.Timer timerCue;
    }
}
