/*
 * Lets the user pick the main and secondary audio output devices from the ones BASS reports,
 * saving each choice as a combo index in application settings. The constructor raises the inicio
 * flag while GetDevices fills both combos and restores the saved selections, so the change
 * handlers save nothing during that load. Index 0 is the system default and is stored as -1; any
 * other index is stored as is. Changing the main device also sets datos.DebeCambiarDevice, and the
 * label on the control says changes take effect on the next start.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraNavBar;
using Un4seen.Bass;
using alleTia.Properties;

namespace alleTia.controles
{
    public class ConfigSalidas : DevExpress.XtraEditors.XtraUserControl
    {
        //true cuando el combo se llena, false cuando selecciono elementos de la lista
        private Boolean inicio;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.ComboBoxEdit combo1;
        private DevExpress.XtraEditors.PictureEdit pic1;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.ComboBoxEdit combo2;
        private DevExpress.XtraEditors.LabelControl labelControl6;

        public ConfigSalidas()
        {
            InitializeComponent();

            inicio = true;
            GetDevices();
            inicio = false;
        }

        private void GetDevices()
        {
            BASS_DEVICEINFO[] di = Bass.BASS_GetDeviceInfos();
            combo1.Properties.Items.Clear();

            combo1.Properties.Items.Add("Dispositivo de Sonidos de Windows");
            
            combo2.Properties.Items.Clear();
            combo2.Properties.Items.Add("Dispositivo de Sonidos de Windows");

            // i counts only enabled devices, and the first enabled one is skipped. Combo index n
            // therefore means the n-th enabled device after that one, and this index is what gets
            // saved to settings.
            int i = 0;
            foreach (BASS_DEVICEINFO info in di)
            {
                if (info.IsEnabled)
                {
                    if (i != 0)
                    {
                        combo1.Properties.Items.Add(info.name);
                        combo2.Properties.Items.Add(info.name);
                    }
                    i++;
                }
            }

            // If assigning the saved index throws, the catch falls back to entry 0 and resets the
            // setting to -1 in memory only, since Save is not called here; inicio is still true,
            // so the change handler does not save either.
            try
            {
                if (Settings.Default.device1 == -1)
                {
                    //por defecto
                    combo1.SelectedIndex = 0;
                }
                else
                {
                    combo1.SelectedIndex = Settings.Default.device1;
                }
            }
            catch
            {
                combo1.SelectedIndex = 0;
                Settings.Default.device1 = -1;
            }

            try
            {
                if (Settings.Default.device2 == -1)
                {
                    //Por defecto
                    combo2.SelectedIndex = 0;
                }
                else
                {
                    combo2.SelectedIndex = Settings.Default.device2;
                }
            }
            catch
            {
                combo2.SelectedIndex = 0;
                Settings.Default.device2 = -1;
            }


        }

        private void combo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Skips selections made by GetDevices during construction, so loading the list does
            // not rewrite the settings.
            if (inicio)
                return;

            if (combo1.SelectedIndex == 0)
            {
                //indice 0 es por defecto o dispsitivo de sonidos de windows
                Settings.Default.device1 = -1;
            }
            else
            {
                Settings.Default.device1 = combo1.SelectedIndex;
            }

            Settings.Default.Save();
            // Only the main output raises this flag; the secondary handler saves without it.
            datos.DebeCambiarDevice = true;
        }

        private void combo2_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (inicio)
                return;

            if (combo2.SelectedIndex == 0)
            {
                //indice 0 es por defecto o dispsitivo de sonidos de windows
                Settings.Default.device2 = -1;
            }
            else
            {
                // The combo index is saved directly and maps back to a device only through the
                // same enabled-device order that GetDevices builds.
                Settings.Default.device2 = combo2.SelectedIndex;
            }

            Settings.Default.Save();
        }

                #region Component Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Pegar Diseñador de componentes
        private void InitializeComponent()
        {
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.combo1 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.combo2 = new DevExpress.XtraEditors.ComboBoxEdit();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            this.pic1 = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.combo1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo2.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(77, 68);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(104, 13);
            this.labelControl4.TabIndex = 27;
            this.labelControl4.Text = "Aire: (Salida Principal)";
            // 
            // combo1
            // 
            this.combo1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.combo1.Location = new System.Drawing.Point(218, 65);
            this.combo1.Name = "combo1";
            this.combo1.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo1.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.combo1.Properties.Items.AddRange(new object[] {
            "Dispositivo de Sonidos de Windows"});
            this.combo1.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo1.Size = new System.Drawing.Size(374, 20);
            this.combo1.TabIndex = 26;
            this.combo1.SelectedIndexChanged += new System.EventHandler(this.combo1_SelectedIndexChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(77, 127);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(135, 13);
            this.labelControl1.TabIndex = 30;
            this.labelControl1.Text = "Interno: (Salida Secundaria)";
            // 
            // combo2
            // 
            this.combo2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.combo2.Location = new System.Drawing.Point(218, 124);
            this.combo2.Name = "combo2";
            this.combo2.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.combo2.Properties.HighlightedItemStyle = DevExpress.XtraEditors.HighlightStyle.Skinned;
            this.combo2.Properties.Items.AddRange(new object[] {
            "Dispositivo de Sonidos de Windows"});
            this.combo2.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            this.combo2.Size = new System.Drawing.Size(374, 20);
            this.combo2.TabIndex = 31;
            this.combo2.SelectedIndexChanged += new System.EventHandler(this.combo2_SelectedIndexChanged);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = global::alleTia.Properties.Resources.auricular32;
            this.pictureEdit1.Location = new System.Drawing.Point(21, 112);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pictureEdit1.Properties.Appearance.Options.UseBackColor = true;
            this.pictureEdit1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pictureEdit1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pictureEdit1.Size = new System.Drawing.Size(32, 32);
            this.pictureEdit1.TabIndex = 29;
            // 
            // pic1
            // 
            this.pic1.EditValue = global::alleTia.Properties.Resources.parlante321;
            this.pic1.Location = new System.Drawing.Point(21, 53);
            this.pic1.Name = "pic1";
            this.pic1.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.pic1.Properties.Appearance.Options.UseBackColor = true;
            this.pic1.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pic1.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
            this.pic1.Size = new System.Drawing.Size(32, 32);
            this.pic1.TabIndex = 28;
            // 
            // labelControl6
            // 
            this.labelControl6.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl6.Location = new System.Drawing.Point(23, 11);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(388, 16);
            this.labelControl6.TabIndex = 37;
            this.labelControl6.Text = "Los cambios tendrán efecto la próxima vez que ingrese a alleTia";
            // 
            // ConfigSalidas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.combo2);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.pictureEdit1);
            this.Controls.Add(this.pic1);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.combo1);
            this.Name = "ConfigSalidas";
            this.Size = new System.Drawing.Size(609, 303);
            ((System.ComponentModel.ISupportInitialize)(this.combo1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.combo2.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pic1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        #endregion

    }
}
