/*
 * Lets the user set four crossfade times with vertical track bars and keeps each one in
 * application settings. The constructor builds the controls and wires their handlers, then loads
 * each bar from its setting divided by 100. Every later move of a bar writes position*100 back and
 * saves at once. All four bars share one tooltip handler that shows position/10 as seconds, so the
 * stored number is a thousand times the seconds shown. A button moves the bars to fixed suggested
 * positions, which are saved through the same change handlers.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using alleTia.Properties;
using DevExpress.XtraEditors;
using Un4seen.Bass;

namespace alleTia.controles
{
    public class ConfigMixer : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.TrackBarControl poteNext;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl10;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TrackBarControl poteSiguiente;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl7;
        private DevExpress.XtraEditors.LabelControl labelControl8;
        private DevExpress.XtraEditors.TrackBarControl poteSeparador;
        private DevExpress.XtraEditors.LabelControl labelControl9;
        private DevExpress.XtraEditors.LabelControl labelControl11;
        private DevExpress.XtraEditors.LabelControl labelControl12;
        private DevExpress.XtraEditors.TrackBarControl poteAviso;
        private DevExpress.XtraEditors.SimpleButton botSugeridos;
        private DevExpress.Utils.ImageCollection image24;

        public ConfigMixer()
        {
            InitializeComponent();
            // Must run after InitializeComponent, which creates the bars and attaches their change
            // handlers. Integer division drops any remainder, so a stored 4050 loads as position
            // 40.
            initPotes();
        }

        private void initPotes()
        {
            poteSiguiente.Value = Settings.Default.tiempoBotonSiguiente / 100;
            poteNext.Value = Settings.Default.tiempoMezclador / 100;
            poteAviso.Value = Settings.Default.tiempoAvisos / 100;
            poteSeparador.Value = Settings.Default.tiempoSeparador / 100;
        }

        /// <summary>
        /// Each assignment goes through that bar's change handler, so the suggestions are saved at
        /// once: Next 60 is 6 s, Separador 15 is 1.5 s, Aviso 9 is 0.9 s and Siguiente 40 is 4 s.
        /// </summary>
        private void botSugeridos_Click(object sender, EventArgs e)
        {
            poteNext.Value = 60;
            poteSeparador.Value = 15;
            poteAviso.Value = 9;
            poteSiguiente.Value = 40;
        }

        private void potes_BeforeShowValueToolTip(object sender, DevExpress.XtraEditors.TrackBarValueToolTipEventArgs e)
        {
            // Position 15 gives 1.5, shown as "Tiempo = 1.5 segundos" with the current culture's
            // decimal separator; the top of the 100 range shows 10 seconds.
            e.ShowArgs.ToolTip = string.Format("Tiempo = {0} segundos", Convert.ToDouble( Convert.ToDouble(((TrackBarControl)sender).Value) / 10));
        }

        private void poteNext_EditValueChanged(object sender, EventArgs e)
        {
            // Position 60 stores 6000, the inverse of the division by 100 in initPotes; the other
            // three handlers follow the same rule for their own settings.
            Settings.Default.tiempoMezclador = poteNext.Value * 100;
            Settings.Default.Save();
        }

        private void poteSiguiente_EditValueChanged(object sender, EventArgs e)
        {
            Settings.Default.tiempoBotonSiguiente = poteSiguiente.Value * 100;
            Settings.Default.Save();
        }

        private void poteSeparador_EditValueChanged(object sender, EventArgs e)
        {
            Settings.Default.tiempoSeparador = poteSeparador.Value * 100;
            Settings.Default.Save();
        }

        private void poteAviso_EditValueChanged(object sender, EventArgs e)
        {
            Settings.Default.tiempoAvisos = poteAviso.Value * 100;
            Settings.Default.Save();
        }


                #region Component Designer generated code
        
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Pegar Diseñador de componentes
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(alleTia.controles.ConfigMixer));
            this.poteNext = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl10 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.poteSiguiente = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.poteSeparador = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl11 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl12 = new DevExpress.XtraEditors.LabelControl();
            this.poteAviso = new DevExpress.XtraEditors.TrackBarControl();
            this.botSugeridos = new DevExpress.XtraEditors.SimpleButton();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.poteNext)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteNext.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteSiguiente)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteSiguiente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteSeparador)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteSeparador.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAviso)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAviso.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            this.SuspendLayout();
            // 
            // poteNext
            // 
            this.poteNext.EditValue = 40;
            this.poteNext.Location = new System.Drawing.Point(69, 41);
            this.poteNext.Name = "poteNext";
            this.poteNext.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.poteNext.Properties.Maximum = 100;
            this.poteNext.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.poteNext.Properties.ShowValueToolTip = true;
            this.poteNext.Properties.TickFrequency = 10;
            this.poteNext.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteNext.Size = new System.Drawing.Size(45, 122);
            this.poteNext.TabIndex = 0;
            this.poteNext.Value = 40;
            this.poteNext.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.potes_BeforeShowValueToolTip);
            this.poteNext.EditValueChanged += new System.EventHandler(this.poteNext_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(73, 22);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(36, 13);
            this.labelControl6.TabIndex = 9;
            this.labelControl6.Text = "10 seg.";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(70, 169);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(42, 13);
            this.labelControl1.TabIndex = 10;
            this.labelControl1.Text = "0.01 seg";
            // 
            // labelControl10
            // 
            this.labelControl10.Location = new System.Drawing.Point(33, 203);
            this.labelControl10.Name = "labelControl10";
            this.labelControl10.Size = new System.Drawing.Size(117, 26);
            this.labelControl10.TabIndex = 27;
            this.labelControl10.Text = "Fundido entre canciones\r\n  cuando llegan al final";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(165, 203);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(100, 26);
            this.labelControl2.TabIndex = 31;
            this.labelControl2.Text = "Fundido Presionando \r\n   botón \"Siguiente\"\r\n";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(194, 169);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(42, 13);
            this.labelControl3.TabIndex = 30;
            this.labelControl3.Text = "0.01 seg";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(197, 22);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(36, 13);
            this.labelControl4.TabIndex = 29;
            this.labelControl4.Text = "10 seg.";
            // 
            // poteSiguiente
            // 
            this.poteSiguiente.EditValue = 20;
            this.poteSiguiente.Location = new System.Drawing.Point(193, 41);
            this.poteSiguiente.Name = "poteSiguiente";
            this.poteSiguiente.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.poteSiguiente.Properties.Maximum = 100;
            this.poteSiguiente.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.poteSiguiente.Properties.ShowValueToolTip = true;
            this.poteSiguiente.Properties.TickFrequency = 10;
            this.poteSiguiente.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteSiguiente.Size = new System.Drawing.Size(45, 122);
            this.poteSiguiente.TabIndex = 28;
            this.poteSiguiente.Value = 20;
            this.poteSiguiente.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.potes_BeforeShowValueToolTip);
            this.poteSiguiente.EditValueChanged += new System.EventHandler(this.poteSiguiente_EditValueChanged);
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(293, 203);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(119, 52);
            this.labelControl5.TabIndex = 35;
            this.labelControl5.Text = "  Tiempo de Fundido\r\nal insertar un separador,\r\n  doble click en lista y \r\n     " +
                "evento inmediato\r\n";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(329, 169);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(42, 13);
            this.labelControl7.TabIndex = 34;
            this.labelControl7.Text = "0.01 seg";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(332, 22);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(36, 13);
            this.labelControl8.TabIndex = 33;
            this.labelControl8.Text = "10 seg.";
            // 
            // poteSeparador
            // 
            this.poteSeparador.EditValue = 10;
            this.poteSeparador.Location = new System.Drawing.Point(328, 41);
            this.poteSeparador.Name = "poteSeparador";
            this.poteSeparador.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.poteSeparador.Properties.Maximum = 100;
            this.poteSeparador.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.poteSeparador.Properties.ShowValueToolTip = true;
            this.poteSeparador.Properties.TickFrequency = 10;
            this.poteSeparador.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteSeparador.Size = new System.Drawing.Size(45, 122);
            this.poteSeparador.TabIndex = 32;
            this.poteSeparador.Value = 10;
            this.poteSeparador.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.potes_BeforeShowValueToolTip);
            this.poteSeparador.EditValueChanged += new System.EventHandler(this.poteSeparador_EditValueChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(424, 203);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(96, 26);
            this.labelControl9.TabIndex = 39;
            this.labelControl9.Text = "  Tiempo de Fundido\r\n         entre Avisos";
            // 
            // labelControl11
            // 
            this.labelControl11.Location = new System.Drawing.Point(457, 169);
            this.labelControl11.Name = "labelControl11";
            this.labelControl11.Size = new System.Drawing.Size(42, 13);
            this.labelControl11.TabIndex = 38;
            this.labelControl11.Text = "0.01 seg";
            // 
            // labelControl12
            // 
            this.labelControl12.Location = new System.Drawing.Point(460, 22);
            this.labelControl12.Name = "labelControl12";
            this.labelControl12.Size = new System.Drawing.Size(36, 13);
            this.labelControl12.TabIndex = 37;
            this.labelControl12.Text = "10 seg.";
            // 
            // poteAviso
            // 
            this.poteAviso.EditValue = 8;
            this.poteAviso.Location = new System.Drawing.Point(456, 41);
            this.poteAviso.Name = "poteAviso";
            this.poteAviso.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.poteAviso.Properties.Maximum = 100;
            this.poteAviso.Properties.Orientation = System.Windows.Forms.Orientation.Vertical;
            this.poteAviso.Properties.ShowValueToolTip = true;
            this.poteAviso.Properties.TickFrequency = 10;
            this.poteAviso.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteAviso.Size = new System.Drawing.Size(45, 122);
            this.poteAviso.TabIndex = 36;
            this.poteAviso.Value = 8;
            this.poteAviso.BeforeShowValueToolTip += new DevExpress.XtraEditors.TrackBarValueToolTipEventHandler(this.potes_BeforeShowValueToolTip);
            this.poteAviso.EditValueChanged += new System.EventHandler(this.poteAviso_EditValueChanged);
            // 
            // botSugeridos
            // 
            this.botSugeridos.ImageIndex = 0;
            this.botSugeridos.ImageList = this.image24;
            this.botSugeridos.Location = new System.Drawing.Point(33, 267);
            this.botSugeridos.Name = "botSugeridos";
            this.botSugeridos.Size = new System.Drawing.Size(128, 32);
            this.botSugeridos.TabIndex = 41;
            this.botSugeridos.Text = "Aplicar sugeridos";
            this.botSugeridos.Click += new System.EventHandler(this.botSugeridos_Click);
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "equalizer.png");
            // 
            // ConfigMixer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.botSugeridos);
            this.Controls.Add(this.labelControl9);
            this.Controls.Add(this.labelControl11);
            this.Controls.Add(this.labelControl12);
            this.Controls.Add(this.poteAviso);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl7);
            this.Controls.Add(this.labelControl8);
            this.Controls.Add(this.poteSeparador);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.poteSiguiente);
            this.Controls.Add(this.labelControl10);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.poteNext);
            this.Name = "ConfigMixer";
            this.Size = new System.Drawing.Size(570, 313);
            ((System.ComponentModel.ISupportInitialize)(this.poteNext.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteNext)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteSiguiente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteSiguiente)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteSeparador.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteSeparador)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAviso.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAviso)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }
}
