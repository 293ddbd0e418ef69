/*
 * Shows the silence settings in user units and converts them back when saving. Init turns the
 * stored counts into seconds while inicio keeps the handlers quiet. After that, every change runs
 * saveDisco, which converts seconds back to counts, saves the settings and raises
 * datos.DebeReleerDetectorSilencio. mostrar keeps the enabled state and the percent label in step
 * with the check box and the slider.
 */
using System;
using System.Windows.Forms;
using alleTia.Properties;
using DevExpress.XtraEditors;

namespace alleTia.controles
{
    /// <summary>
    /// Silence detector of the air player: on/off, time and level. Air counts one silent level
    /// read every 3rd tick of its 50 ms timer, so TiempoEnSilencio holds those counts (20 = 3 s)
    /// while the page shows seconds. UmbralDeSilencio is in tenths of a percent (50 = 5 %).
    /// </summary>
    public class configSilencio : DevExpress.XtraEditors.XtraUserControl
    {
        // Seconds per count of Air.DetectandoSilencio: 3 ticks of 50 ms.
        private const double SEGUNDOS_POR_CUENTA = 0.15;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit checkDetectar;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SpinEdit spinSegundos;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TrackBarControl umbral;
        private DevExpress.XtraEditors.LabelControl lblUmbral;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        // While this flag is set the change handlers do nothing, so building and loading the
        // controls does not write the settings back.
        private bool inicio = true;

        public configSilencio()
        {
            InitializeComponent();
            Init();
            inicio = false;
        }

        private void Init()
        {
            checkDetectar.Checked = Settings.Default.DetectarSilencio;
            // For example, 20 counts × 0.15 gives 3 s, and 25 counts gives 3.75, which rounds to
            // 4. Math.Round rounds halves to even, so 30 counts (4.5) gives 4.
            spinSegundos.EditValue = Math.Round(Settings.Default.TiempoEnSilencio * SEGUNDOS_POR_CUENTA);
            // The slider runs from 5 to 100 tenths, that is from 0.5 % to 10 %.
            umbral.Value = Settings.Default.UmbralDeSilencio;
            mostrar();
        }

        private void mostrar()
        {
            spinSegundos.Enabled = checkDetectar.Checked;
            umbral.Enabled = checkDetectar.Checked;
            // For example, 50 shows "5 %" and 75 shows "7.5 %", with the decimal separator of the
            // current culture.
            lblUmbral.Text = String.Format("{0} %", Convert.ToDouble(umbral.Value) / 10);
        }

        private void saveDisco()
        {
            Settings.Default.DetectarSilencio = checkDetectar.Checked;
            // For example, 3 s / 0.15 gives 20 counts. The spin allows 1 to 60 whole seconds, so
            // the stored value ranges from 7 to 400. A loaded 25 counts (shown as 4 s) is written
            // back as 27.
            Settings.Default.TiempoEnSilencio = Convert.ToInt32(Math.Round(Convert.ToDouble(spinSegundos.EditValue) / SEGUNDOS_POR_CUENTA));
            Settings.Default.UmbralDeSilencio = umbral.Value;
            Settings.Default.Save();
            // The main window's timerConfig hands the new values to the air player.
            datos.DebeReleerDetectorSilencio = true;
        }

        private void checkDetectar_CheckedChanged(object sender, EventArgs e)
        {
            if (inicio) return;
            // mostrar runs first so the seconds and threshold editors follow the check box. Their
            // values are saved even when detection is off.
            mostrar();
            saveDisco();
        }

        private void spinSegundos_EditValueChanged(object sender, EventArgs e)
        {
            if (inicio) return;
            // The percent label depends only on the slider, so a seconds change needs no mostrar.
            saveDisco();
        }

        private void umbral_EditValueChanged(object sender, EventArgs e)
        {
            if (inicio) return;
            mostrar();
            saveDisco();
        }

        private void umbral_BeforeShowValueToolTip(object sender, DevExpress.XtraEditors.TrackBarValueToolTipEventArgs e)
        {
            e.ShowArgs.ToolTip = String.Format("Nivel considerado silencio = {0} %", Convert.ToDouble(umbral.Value) / 10);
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
            this.checkDetectar = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.spinSegundos = new DevExpress.XtraEditors.SpinEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.umbral = new DevExpress.XtraEditors.TrackBarControl();
            this.lblUmbral = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkDetectar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSegundos.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.umbral)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.umbral.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkDetectar
            // 
            this.checkDetectar.Location = new System.Drawing.Point(30, 25);
            this.checkDetectar.Name = "checkDetectar";
            this.checkDetectar.Properties.Caption = "Detectar silencio y pasar al audio siguiente";
            this.checkDetectar.Size = new System.Drawing.Size(330, 19);
            this.checkDetectar.TabIndex = 0;
            this.checkDetectar.CheckedChanged += new System.EventHandler(this.checkDetectar_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(50, 68);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(100, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Tiempo en silencio:";
            // 
            // spinSegundos
            // 
            this.spinSegundos.Location = new System.Drawing.Point(160, 65);
            this.spinSegundos.Name = "spinSegundos";
            this.spinSegundos.Properties.IsFloatValue = false;
            this.spinSegundos.Properties.Mask.EditMask = "N00";
            this.spinSegundos.Properties.MaxValue = new decimal(new int[] { 60, 0, 0, 0 });
            this.spinSegundos.Properties.MinValue = new decimal(new int[] { 1, 0, 0, 0 });
            this.spinSegundos.Size = new System.Drawing.Size(60, 20);
            this.spinSegundos.TabIndex = 2;
            this.spinSegundos.EditValueChanged += new System.EventHandler(this.spinSegundos_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(228, 68);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(50, 13);
            this.labelControl2.TabIndex = 3;
            this.labelControl2.Text = "segundos";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(50, 108);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(100, 13);
            this.labelControl3.TabIndex = 4;
            this.labelControl3.Text = "Umbral:";
            // 
            // umbral
            // 
            this.umbral.EditValue = 50;
            this.umbral.Location = new System.Drawing.Point(155, 100);
            this.umbral.Name = "umbral";
            this.umbral.Properties.Maximum = 100;
            this.umbral.Properties.Minimum = 5;
            this.umbral.Properties.ShowValueToolTip = true;
            this.umbral.Properties.TickFrequency = 5;
            this.umbral.Size = new System.Drawing.Size(200, 45);
            this.umbral.TabIndex = 5;
            this.umbral.Value = 50;
            this.umbral.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.umbral_BeforeShowValueToolTip);
            this.umbral.EditValueChanged += new System.EventHandler(this.umbral_EditValueChanged);
            // 
            // lblUmbral
            // 
            this.lblUmbral.Location = new System.Drawing.Point(365, 108);
            this.lblUmbral.Name = "lblUmbral";
            this.lblUmbral.Size = new System.Drawing.Size(40, 13);
            this.lblUmbral.TabIndex = 6;
            this.lblUmbral.Text = "5 %";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(30, 160);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(420, 40);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "Si el nivel de salida queda por debajo del umbral durante ese tiempo,\r\n" +
                "alleTia pasa al audio siguiente.";
            // 
            // configSilencio
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.lblUmbral);
            this.Controls.Add(this.umbral);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.spinSegundos);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.checkDetectar);
            this.Name = "configSilencio";
            this.Size = new System.Drawing.Size(570, 313);
            ((System.ComponentModel.ISupportInitialize)(this.checkDetectar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spinSegundos.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.umbral.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.umbral)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
