namespace alleTia.forms
{
    partial class FormCarpetasDeMusica
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormCarpetasDeMusica));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtIN = new DevExpress.XtraEditors.TextEdit();
            this.botMusicFolder = new DevExpress.XtraEditors.SimpleButton();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
            this.chkSubCarpetasArtista = new DevExpress.XtraEditors.CheckEdit();
            this.chkTagRename = new DevExpress.XtraEditors.CheckEdit();
            this.botComenzar = new DevExpress.XtraEditors.SimpleButton();
            this.botCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.chkBorrarNoAudios = new DevExpress.XtraEditors.CheckEdit();
            this.progress = new DevExpress.XtraEditors.ProgressBarControl();
            this.Status = new DevExpress.XtraEditors.LabelControl();
            this.lblBorrados = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.backCopia = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.txtIN.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubCarpetasArtista.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTagRename.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBorrarNoAudios.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progress.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(43, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Carpeta:";
            // 
            // txtIN
            // 
            this.txtIN.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtIN.Location = new System.Drawing.Point(62, 25);
            this.txtIN.Name = "txtIN";
            this.txtIN.Size = new System.Drawing.Size(567, 20);
            this.txtIN.TabIndex = 2;
            // 
            // botMusicFolder
            // 
            this.botMusicFolder.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botMusicFolder.ImageIndex = 0;
            this.botMusicFolder.ImageList = this.image24;
            this.botMusicFolder.ImageLocation = DevExpress.XtraEditors.ImageLocation.MiddleCenter;
            this.botMusicFolder.Location = new System.Drawing.Point(641, 16);
            this.botMusicFolder.Name = "botMusicFolder";
            this.botMusicFolder.Size = new System.Drawing.Size(51, 32);
            this.botMusicFolder.TabIndex = 24;
            this.botMusicFolder.Click += new System.EventHandler(this.botMusicFolder_Click);
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "folder_browse.png");
            this.image24.Images.SetKeyName(1, "folder_open-gear.png");
            // 
            // chkSubCarpetasArtista
            // 
            this.chkSubCarpetasArtista.EditValue = true;
            this.chkSubCarpetasArtista.Location = new System.Drawing.Point(60, 136);
            this.chkSubCarpetasArtista.Name = "chkSubCarpetasArtista";
            this.chkSubCarpetasArtista.Properties.Caption = "Crear SubCarpetas con cada Artísta";
            this.chkSubCarpetasArtista.Size = new System.Drawing.Size(206, 19);
            this.chkSubCarpetasArtista.TabIndex = 25;
            // 
            // chkTagRename
            // 
            this.chkTagRename.EditValue = true;
            this.chkTagRename.Location = new System.Drawing.Point(60, 102);
            this.chkTagRename.Name = "chkTagRename";
            this.chkTagRename.Properties.Caption = "Leer Tag y Renombrar según TAG  (Artista - Nombre)";
            this.chkTagRename.Size = new System.Drawing.Size(286, 19);
            this.chkTagRename.TabIndex = 26;
            // 
            // botComenzar
            // 
            this.botComenzar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.botComenzar.Enabled = false;
            this.botComenzar.ImageIndex = 1;
            this.botComenzar.ImageList = this.image24;
            this.botComenzar.Location = new System.Drawing.Point(13, 283);
            this.botComenzar.Name = "botComenzar";
            this.botComenzar.Size = new System.Drawing.Size(85, 34);
            this.botComenzar.TabIndex = 28;
            this.botComenzar.Text = "Comenzar";
            this.botComenzar.Click += new System.EventHandler(this.botComenzar_Click);
            // 
            // botCancelar
            // 
            this.botCancelar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.botCancelar.Location = new System.Drawing.Point(104, 283);
            this.botCancelar.Name = "botCancelar";
            this.botCancelar.Size = new System.Drawing.Size(75, 34);
            this.botCancelar.TabIndex = 29;
            this.botCancelar.Text = "Cancelar";
            this.botCancelar.Click += new System.EventHandler(this.botCancelar_Click);
            // 
            // chkBorrarNoAudios
            // 
            this.chkBorrarNoAudios.EditValue = true;
            this.chkBorrarNoAudios.Location = new System.Drawing.Point(60, 65);
            this.chkBorrarNoAudios.Name = "chkBorrarNoAudios";
            this.chkBorrarNoAudios.Properties.Caption = "Borrar los que no son tipos conocidos";
            this.chkBorrarNoAudios.Size = new System.Drawing.Size(206, 19);
            this.chkBorrarNoAudios.TabIndex = 30;
            // 
            // progress
            // 
            this.progress.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progress.Location = new System.Drawing.Point(62, 228);
            this.progress.Name = "progress";
            this.progress.Size = new System.Drawing.Size(567, 18);
            this.progress.TabIndex = 31;
            // 
            // Status
            // 
            this.Status.Location = new System.Drawing.Point(62, 208);
            this.Status.Name = "Status";
            this.Status.Size = new System.Drawing.Size(31, 13);
            this.Status.TabIndex = 32;
            this.Status.Text = "Status";
            // 
            // lblBorrados
            // 
            this.lblBorrados.Location = new System.Drawing.Point(301, 68);
            this.lblBorrados.Name = "lblBorrados";
            this.lblBorrados.Size = new System.Drawing.Size(0, 13);
            this.lblBorrados.TabIndex = 33;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(13, 175);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(74, 13);
            this.labelControl2.TabIndex = 34;
            this.labelControl2.Text = "Carpeta Salida:";
            // 
            // backCopia
            // 
            this.backCopia.WorkerReportsProgress = true;
            this.backCopia.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backCopia_DoWork);
            this.backCopia.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backCopia_ProgressChanged);
            this.backCopia.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backCopia_RunWorkerCompleted);
            // 
            // FormCarpetasDeMusica
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(714, 329);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.lblBorrados);
            this.Controls.Add(this.Status);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.chkBorrarNoAudios);
            this.Controls.Add(this.botCancelar);
            this.Controls.Add(this.botComenzar);
            this.Controls.Add(this.chkTagRename);
            this.Controls.Add(this.chkSubCarpetasArtista);
            this.Controls.Add(this.botMusicFolder);
            this.Controls.Add(this.txtIN);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MinimumSize = new System.Drawing.Size(645, 340);
            this.Name = "FormCarpetasDeMusica";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Ordenar y Renombrar Música";
            ((System.ComponentModel.ISupportInitialize)(this.txtIN.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkSubCarpetasArtista.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkTagRename.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chkBorrarNoAudios.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progress.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtIN;
        private DevExpress.XtraEditors.SimpleButton botMusicFolder;
        private DevExpress.Utils.ImageCollection image24;
        private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
        private DevExpress.XtraEditors.CheckEdit chkSubCarpetasArtista;
        private DevExpress.XtraEditors.CheckEdit chkTagRename;
        private DevExpress.XtraEditors.SimpleButton botComenzar;
        private DevExpress.XtraEditors.SimpleButton botCancelar;
        private DevExpress.XtraEditors.CheckEdit chkBorrarNoAudios;
        private DevExpress.XtraEditors.ProgressBarControl progress;
        private DevExpress.XtraEditors.LabelControl Status;
        private DevExpress.XtraEditors.LabelControl lblBorrados;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private System.ComponentModel.BackgroundWorker backCopia;
    }
}
