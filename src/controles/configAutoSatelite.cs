/*
 * Loads the autorun settings and the satellite connection names into the controls while inicio
 * blocks the change handlers. After that, any change to a check box or to a connection's check
 * calls saveDisco. It rebuilds SateliteAutoConn from the checked items in list order and saves the
 * settings immediately. mostrar then updates which controls are enabled and which warning shows.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using alleTia.clases;
using alleTia.Properties;
using DevExpress.XtraEditors;

namespace alleTia.controles
{
    /// <summary>
    /// Opening the satellite when alleTia starts (easyPrincipal.loadSateliteAutoRun): on/off,
    /// play on connect, and the connections of satelites.xml to use, saved by name joined with
    /// ';'. The first one is tried first and the others follow in order when it fails.
    /// </summary>
    public class configAutoSatelite : DevExpress.XtraEditors.XtraUserControl
    {
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.CheckEdit checkAutoRun;
        private DevExpress.XtraEditors.CheckEdit checkAutoPlay;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.CheckedListBox listConexiones;
        private DevExpress.XtraEditors.LabelControl lblAviso;
        // While this flag is set the change handlers do nothing, so building and loading the
        // controls does not write the settings back.
        private bool inicio = true;

        public configAutoSatelite()
        {
            InitializeComponent();
            Init();
            inicio = false;
        }

        private void Init()
        {
            checkAutoRun.Checked = Settings.Default.SateliteAutoRun;
            checkAutoPlay.Checked = Settings.Default.SateliteAutoPlay;

            // The names are read fresh from TipoConexiones each time the control is built.
            TipoConexiones conexiones = new TipoConexiones();
            conexiones.Load();
            List<string> nombres = new List<string>();
            foreach (TipoConexion c in conexiones.Items)
            {
                nombres.Add(c.NombreInterno);
            }
            // The saved connections come first, in their saved order, then the rest unchecked.
            // Saved names that no longer exist are dropped.
            List<string> elegidas = new List<string>(Settings.Default.SateliteAutoConn.Split(';'));
            foreach (string nombre in elegidas)
            {
                if (nombres.Contains(nombre))
                {
                    listConexiones.Items.Add(nombre, true);
                }
            }
            foreach (string nombre in nombres)
            {
                if (!elegidas.Contains(nombre))
                {
                    listConexiones.Items.Add(nombre, false);
                }
            }
            mostrar();
        }

        private void mostrar()
        {
            // Play-on-connect and the connection list are editable only while autorun is on, but
            // their saved values are kept either way.
            checkAutoPlay.Enabled = checkAutoRun.Checked;
            listConexiones.Enabled = checkAutoRun.Checked;
            // The no-connections warning takes precedence over the none-checked one.
            if (listConexiones.Items.Count == 0)
            {
                lblAviso.Text = "No hay conexiones de satélite guardadas.";
            }
            else if (checkAutoRun.Checked && listConexiones.CheckedItems.Count == 0)
            {
                lblAviso.Text = "Elija al menos una conexión; sin ninguna no se abre al iniciar.";
            }
            else
            {
                lblAviso.Text = "";
            }
        }

        private void saveDisco()
        {
            List<string> nombres = new List<string>();
            // CheckedItems follows list order, so the order shown is the order saved and tried.
            foreach (object item in listConexiones.CheckedItems)
            {
                nombres.Add(item.ToString());
            }
            Settings.Default.SateliteAutoRun = checkAutoRun.Checked;
            Settings.Default.SateliteAutoPlay = checkAutoPlay.Checked;
            // For example, B and A checked in that order gives "B;A".
            Settings.Default.SateliteAutoConn = String.Join(";", nombres.ToArray());
            Settings.Default.Save();
            mostrar();
        }

        private void checkAutoRun_CheckedChanged(object sender, EventArgs e)
        {
            if (inicio) return;
            saveDisco();
        }

        private void checkAutoPlay_CheckedChanged(object sender, EventArgs e)
        {
            if (inicio) return;
            saveDisco();
        }

        private void listConexiones_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck comes before the item changes, so the save runs once it has.
            if (inicio) return;
            // Calling saveDisco directly here would read CheckedItems without the item that was
            // just clicked.
            this.BeginInvoke(new MethodInvoker(saveDisco));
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
            this.checkAutoRun = new DevExpress.XtraEditors.CheckEdit();
            this.checkAutoPlay = new DevExpress.XtraEditors.CheckEdit();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.listConexiones = new System.Windows.Forms.CheckedListBox();
            this.lblAviso = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoRun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoPlay.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkAutoRun
            // 
            this.checkAutoRun.Location = new System.Drawing.Point(30, 20);
            this.checkAutoRun.Name = "checkAutoRun";
            this.checkAutoRun.Properties.Caption = "Abrir el satélite al iniciar alleTia";
            this.checkAutoRun.Size = new System.Drawing.Size(300, 19);
            this.checkAutoRun.TabIndex = 0;
            this.checkAutoRun.CheckedChanged += new System.EventHandler(this.checkAutoRun_CheckedChanged);
            // 
            // checkAutoPlay
            // 
            this.checkAutoPlay.Location = new System.Drawing.Point(50, 45);
            this.checkAutoPlay.Name = "checkAutoPlay";
            this.checkAutoPlay.Properties.Caption = "Ponerlo al aire al conectar";
            this.checkAutoPlay.Size = new System.Drawing.Size(280, 19);
            this.checkAutoPlay.TabIndex = 1;
            this.checkAutoPlay.CheckedChanged += new System.EventHandler(this.checkAutoPlay_CheckedChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(52, 78);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(330, 13);
            this.labelControl1.TabIndex = 2;
            this.labelControl1.Text = "Conexiones (la primera se intenta primero):";
            // 
            // listConexiones
            // 
            this.listConexiones.CheckOnClick = true;
            this.listConexiones.Location = new System.Drawing.Point(52, 97);
            this.listConexiones.Name = "listConexiones";
            this.listConexiones.Size = new System.Drawing.Size(280, 154);
            this.listConexiones.TabIndex = 3;
            this.listConexiones.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.listConexiones_ItemCheck);
            // 
            // lblAviso
            // 
            this.lblAviso.Location = new System.Drawing.Point(52, 260);
            this.lblAviso.Name = "lblAviso";
            this.lblAviso.Size = new System.Drawing.Size(400, 13);
            this.lblAviso.TabIndex = 4;
            this.lblAviso.Text = "";
            // 
            // configAutoSatelite
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblAviso);
            this.Controls.Add(this.listConexiones);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.checkAutoPlay);
            this.Controls.Add(this.checkAutoRun);
            this.Name = "configAutoSatelite";
            this.Size = new System.Drawing.Size(570, 313);
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoRun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkAutoPlay.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
