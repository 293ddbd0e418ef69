using System;
using System.IO;
using System.Windows.Forms;
using alleTia.Properties;

namespace alleTia.controles.Configurar
{
    /// <summary>
    /// The easyTanda folder, which may sit in a shared (cloud) folder: the tandas are read from
    /// its "Tandas" subfolder (folderTandas) and the aired ads are logged to its "LOG" subfolder
    /// (folderLOGAvisos), as the start-up defaults do with the data folder. A change raises
    /// NuevoOrigenDeTandas so the main window rereads the tandas.
    /// </summary>
    public class configNubeTanda : DevExpress.XtraEditors.XtraUserControl
    {
        public event EventHandler<EventArgs> NuevoOrigenDeTandas;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.TextEdit txtEasyTanda;
        private DevExpress.XtraEditors.SimpleButton botCambiar;
        private DevExpress.XtraEditors.SimpleButton botDatos;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.TextEdit txtTandas;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.TextEdit txtLOG;

        public configNubeTanda()
        {
            InitializeComponent();
            fillTextos();
        }

        /// <summary>
        /// The text boxes are read-only and only show the stored settings.
        /// </summary>
        private void fillTextos()
        {
            txtEasyTanda.Text = Settings.Default.foldereasyTanda;
            txtTandas.Text = Settings.Default.folderTandas;
            txtLOG.Text = Settings.Default.folderLOGAvisos;
        }

        private void botCambiar_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = Settings.Default.foldereasyTanda;
            folderBrowserDialog1.ShowNewFolderButton = true;
            folderBrowserDialog1.Description = "Seleccione la carpeta de easyTanda:";
            if (folderBrowserDialog1.ShowDialog() == DialogResult.OK)
            {
                saveAll(folderBrowserDialog1.SelectedPath);
            }
        }

        private void botDatos_Click(object sender, EventArgs e)
        {
            saveAll(Settings.Default.folderDatos);
        }

        private void saveAll(string carpeta)
        {
            string tandas = Path.Combine(carpeta, "Tandas");
            string logAvisos = Path.Combine(carpeta, "LOG");
            try
            {
                Directory.CreateDirectory(tandas);
                Directory.CreateDirectory(logAvisos);
            }
            catch (Exception ex)
            {
                datos.MensajeError("No se pudo usar la carpeta: " + ex.Message);
                return;
            }
            Settings.Default.foldereasyTanda = carpeta;
            Settings.Default.folderTandas = tandas;
            Settings.Default.folderLOGAvisos = logAvisos;
            Settings.Default.Save();
            fillTextos();
            log.writeLine("Se modificó la carpeta de easyTanda " + carpeta, LogType.Info);
            if (NuevoOrigenDeTandas != null) NuevoOrigenDeTandas(this, new EventArgs());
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
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.txtEasyTanda = new DevExpress.XtraEditors.TextEdit();
            this.botCambiar = new DevExpress.XtraEditors.SimpleButton();
            this.botDatos = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.txtTandas = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.txtLOG = new DevExpress.XtraEditors.TextEdit();
            ((System.ComponentModel.ISupportInitialize)(this.txtEasyTanda.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTandas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLOG.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(30, 20);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(480, 26);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Carpeta de easyTanda (puede ser una carpeta compartida en la nube).\r\n" +
                "Las tandas se leen de su subcarpeta Tandas y los avisos emitidos se registran en LOG.";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(30, 63);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(90, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "easyTanda:";
            // 
            // txtEasyTanda
            // 
            this.txtEasyTanda.Location = new System.Drawing.Point(125, 60);
            this.txtEasyTanda.Name = "txtEasyTanda";
            this.txtEasyTanda.Properties.ReadOnly = true;
            this.txtEasyTanda.Size = new System.Drawing.Size(330, 20);
            this.txtEasyTanda.TabIndex = 2;
            // 
            // botCambiar
            // 
            this.botCambiar.Location = new System.Drawing.Point(125, 90);
            this.botCambiar.Name = "botCambiar";
            this.botCambiar.Size = new System.Drawing.Size(100, 28);
            this.botCambiar.TabIndex = 3;
            this.botCambiar.Text = "Cambiar...";
            this.botCambiar.Click += new System.EventHandler(this.botCambiar_Click);
            // 
            // botDatos
            // 
            this.botDatos.Location = new System.Drawing.Point(235, 90);
            this.botDatos.Name = "botDatos";
            this.botDatos.Size = new System.Drawing.Size(150, 28);
            this.botDatos.TabIndex = 4;
            this.botDatos.Text = "Usar carpeta de datos";
            this.botDatos.Click += new System.EventHandler(this.botDatos_Click);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(30, 138);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(90, 13);
            this.labelControl3.TabIndex = 5;
            this.labelControl3.Text = "Tandas:";
            // 
            // txtTandas
            // 
            this.txtTandas.Location = new System.Drawing.Point(125, 135);
            this.txtTandas.Name = "txtTandas";
            this.txtTandas.Properties.ReadOnly = true;
            this.txtTandas.Size = new System.Drawing.Size(330, 20);
            this.txtTandas.TabIndex = 6;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(30, 168);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(90, 13);
            this.labelControl4.TabIndex = 7;
            this.labelControl4.Text = "LOG de avisos:";
            // 
            // txtLOG
            // 
            this.txtLOG.Location = new System.Drawing.Point(125, 165);
            this.txtLOG.Name = "txtLOG";
            this.txtLOG.Properties.ReadOnly = true;
            this.txtLOG.Size = new System.Drawing.Size(330, 20);
            this.txtLOG.TabIndex = 8;
            // 
            // configNubeTanda
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.txtLOG);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.txtTandas);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.botDatos);
            this.Controls.Add(this.botCambiar);
            this.Controls.Add(this.txtEasyTanda);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.Name = "configNubeTanda";
            this.Size = new System.Drawing.Size(570, 313);
            ((System.ComponentModel.ISupportInitialize)(this.txtEasyTanda.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTandas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtLOG.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
