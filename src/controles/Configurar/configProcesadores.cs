using System;
using System.Windows.Forms;
using alleTia.clases;
using alleTia.Properties;
using Un4seen.Bass.AddOn.Fx;

namespace alleTia.controles.Configurar
{
    /// <summary>
    /// Audio processors on the output mixer (A.G.C.): stereo enhancer, damp and compressor, each
    /// on/off with a preset. Every change is saved and applied at once: stereo and damp straight
    /// through ProcesadoresClass, the compressor through CambiarCompresor, which Config passes on
    /// to the main window. Out-of-range stored indexes show the same presets initProcesadores
    /// falls back to.
    /// </summary>
    public class configProcesadores : DevExpress.XtraEditors.XtraUserControl
    {
        public event EventHandler<CompresorAudioEventArgs> CambiarCompresor;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit checkStereo;
        private DevExpress.XtraEditors.ComboBoxEdit comboStereo;
        private DevExpress.XtraEditors.CheckEdit checkDamp;
        private DevExpress.XtraEditors.ComboBoxEdit comboDamp;
        private DevExpress.XtraEditors.CheckEdit checkCompresor;
        private DevExpress.XtraEditors.ComboBoxEdit comboCompresor;
        private DevExpress.XtraEditors.LabelControl lblCompresor;
        // While this flag is set the change handlers do nothing, so building and loading the
        // controls neither saves nor applies anything.
        private bool inicio = true;

        public configProcesadores()
        {
            InitializeComponent();
            Init();
            inicio = false;
        }

        private void Init()
        {
            comboStereo.Properties.Items.AddRange(new object[] { "Mono", "Leve", "Medio", "Amplio", "Máximo" });
            comboDamp.Properties.Items.AddRange(new object[] { "Suave", "Medio", "Fuerte" });
            comboCompresor.Properties.Items.AddRange(new object[] { "Normal", "Suave", "Suave 2", "Medio", "Fuerte", "Fuerte 2", "Fuerte comercial" });

            checkStereo.Checked = Settings.Default.proStereoON;
            comboStereo.SelectedIndex = indice(Settings.Default.proStereoIndex, 4, 0);
            checkDamp.Checked = Settings.Default.proDampON;
            comboDamp.SelectedIndex = indice(Settings.Default.proDampIndex, 2, 0);
            checkCompresor.Checked = Settings.Default.proComprON;
            comboCompresor.SelectedIndex = indice(Settings.Default.proComprIndex, 6, 3);
            mostrar();
        }

        private static int indice(int valor, int maximo, int porDefecto)
        {
            return (valor < 0 || valor > maximo) ? porDefecto : valor;
        }

        private void mostrar()
        {
            comboStereo.Enabled = checkStereo.Checked;
            comboDamp.Enabled = checkDamp.Checked;
            comboCompresor.Enabled = checkCompresor.Checked;
            BASS_BFX_COMPRESSOR2 c = presetCompresor(comboCompresor.SelectedIndex);
            lblCompresor.Text = String.Format("Umbral {0} dB, relación {1}:1, ataque {2} ms, liberación {3} ms, ganancia {4} dB",
                c.fThreshold, c.fRatio, c.fAttack, c.fRelease, c.fGain);
        }

        /// <summary>
        /// The values of a compressor preset, by the same index ProcesadoresClass.UpdateCompresor
        /// uses.
        /// </summary>
        private static BASS_BFX_COMPRESSOR2 presetCompresor(int indexPreset)
        {
            BASS_BFX_COMPRESSOR2 c = new BASS_BFX_COMPRESSOR2();
            ProcesadoresClass.PresetCompresor(c, indexPreset);
            return c;
        }

        private void stereo_Changed(object sender, EventArgs e)
        {
            if (inicio) return;
            mostrar();
            Settings.Default.proStereoON = checkStereo.Checked;
            Settings.Default.proStereoIndex = comboStereo.SelectedIndex;
            Settings.Default.Save();
            ProcesadoresClass.UpdateStereoEnhanced(checkStereo.Checked, comboStereo.SelectedIndex);
        }

        private void damp_Changed(object sender, EventArgs e)
        {
            if (inicio) return;
            mostrar();
            Settings.Default.proDampON = checkDamp.Checked;
            Settings.Default.proDampIndex = comboDamp.SelectedIndex;
            Settings.Default.Save();
            ProcesadoresClass.UpdateDamp(checkDamp.Checked, comboDamp.SelectedIndex);
        }

        private void compresor_Changed(object sender, EventArgs e)
        {
            if (inicio) return;
            mostrar();
            Settings.Default.proComprON = checkCompresor.Checked;
            Settings.Default.proComprIndex = comboCompresor.SelectedIndex;
            Settings.Default.Save();
            BASS_BFX_COMPRESSOR2 c = presetCompresor(comboCompresor.SelectedIndex);
            if (CambiarCompresor != null)
                CambiarCompresor(this, new CompresorAudioEventArgs(checkCompresor.Checked, comboCompresor.SelectedIndex, c.fThreshold, c.fRatio, c.fAttack, c.fRelease, c.fGain));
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
            this.checkStereo = new DevExpress.XtraEditors.CheckEdit();
            this.comboStereo = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkDamp = new DevExpress.XtraEditors.CheckEdit();
            this.comboDamp = new DevExpress.XtraEditors.ComboBoxEdit();
            this.checkCompresor = new DevExpress.XtraEditors.CheckEdit();
            this.comboCompresor = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblCompresor = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkStereo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStereo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDamp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDamp.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCompresor.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCompresor.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkStereo
            // 
            this.checkStereo.Location = new System.Drawing.Point(30, 25);
            this.checkStereo.Name = "checkStereo";
            this.checkStereo.Properties.Caption = "Realce estéreo";
            this.checkStereo.Size = new System.Drawing.Size(150, 19);
            this.checkStereo.TabIndex = 0;
            this.checkStereo.CheckedChanged += new System.EventHandler(this.stereo_Changed);
            // 
            // comboStereo
            // 
            this.comboStereo.Location = new System.Drawing.Point(190, 24);
            this.comboStereo.Name = "comboStereo";
            this.comboStereo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboStereo.Size = new System.Drawing.Size(150, 20);
            this.comboStereo.TabIndex = 1;
            this.comboStereo.SelectedIndexChanged += new System.EventHandler(this.stereo_Changed);
            // 
            // checkDamp
            // 
            this.checkDamp.Location = new System.Drawing.Point(30, 65);
            this.checkDamp.Name = "checkDamp";
            this.checkDamp.Properties.Caption = "Amplificación dinámica";
            this.checkDamp.Size = new System.Drawing.Size(150, 19);
            this.checkDamp.TabIndex = 2;
            this.checkDamp.CheckedChanged += new System.EventHandler(this.damp_Changed);
            // 
            // comboDamp
            // 
            this.comboDamp.Location = new System.Drawing.Point(190, 64);
            this.comboDamp.Name = "comboDamp";
            this.comboDamp.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboDamp.Size = new System.Drawing.Size(150, 20);
            this.comboDamp.TabIndex = 3;
            this.comboDamp.SelectedIndexChanged += new System.EventHandler(this.damp_Changed);
            // 
            // checkCompresor
            // 
            this.checkCompresor.Location = new System.Drawing.Point(30, 105);
            this.checkCompresor.Name = "checkCompresor";
            this.checkCompresor.Properties.Caption = "Compresor";
            this.checkCompresor.Size = new System.Drawing.Size(150, 19);
            this.checkCompresor.TabIndex = 4;
            this.checkCompresor.CheckedChanged += new System.EventHandler(this.compresor_Changed);
            // 
            // comboCompresor
            // 
            this.comboCompresor.Location = new System.Drawing.Point(190, 104);
            this.comboCompresor.Name = "comboCompresor";
            this.comboCompresor.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.comboCompresor.Size = new System.Drawing.Size(150, 20);
            this.comboCompresor.TabIndex = 5;
            this.comboCompresor.SelectedIndexChanged += new System.EventHandler(this.compresor_Changed);
            // 
            // lblCompresor
            // 
            this.lblCompresor.Location = new System.Drawing.Point(50, 135);
            this.lblCompresor.Name = "lblCompresor";
            this.lblCompresor.Size = new System.Drawing.Size(480, 13);
            this.lblCompresor.TabIndex = 6;
            this.lblCompresor.Text = "";
            // 
            // configProcesadores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblCompresor);
            this.Controls.Add(this.comboCompresor);
            this.Controls.Add(this.checkCompresor);
            this.Controls.Add(this.comboDamp);
            this.Controls.Add(this.checkDamp);
            this.Controls.Add(this.comboStereo);
            this.Controls.Add(this.checkStereo);
            this.Name = "configProcesadores";
            this.Size = new System.Drawing.Size(570, 313);
            ((System.ComponentModel.ISupportInitialize)(this.checkStereo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboStereo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkDamp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboDamp.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkCompresor.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboCompresor.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
