namespace alleTia
{
    partial class FormDescarga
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDescarga));
            this.progress1 = new DevExpress.XtraEditors.ProgressBarControl();
            this.botDescargar = new DevExpress.XtraEditors.SimpleButton();
            this.imageCollection1 = new DevExpress.Utils.ImageCollection(this.components);
            this.lblVersion = new DevExpress.XtraEditors.LabelControl();
            this.lblDetalle = new DevExpress.XtraEditors.LabelControl();
            this.lbl1 = new DevExpress.XtraEditors.LabelControl();
            this.marquee1 = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtMail = new DevExpress.XtraEditors.TextEdit();
            this.botConfirmar = new DevExpress.XtraEditors.SimpleButton();
            this.backgroundWorker2 = new System.ComponentModel.BackgroundWorker();
            ((System.ComponentModel.ISupportInitialize)(this.progress1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.marquee1.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // progress1
            // 
            this.progress1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progress1.Location = new System.Drawing.Point(10, 201);
            this.progress1.Name = "progress1";
            this.progress1.Properties.ShowTitle = true;
            this.progress1.Size = new System.Drawing.Size(514, 18);
            this.progress1.TabIndex = 0;
            // 
            // botDescargar
            // 
            this.botDescargar.Enabled = false;
            this.botDescargar.ImageIndex = 0;
            this.botDescargar.ImageList = this.imageCollection1;
            this.botDescargar.Location = new System.Drawing.Point(10, 158);
            this.botDescargar.Name = "botDescargar";
            this.botDescargar.Size = new System.Drawing.Size(93, 33);
            this.botDescargar.TabIndex = 1;
            this.botDescargar.Text = "Descargar";
            this.botDescargar.Click += new System.EventHandler(this.botDescargar_Click);
            // 
            // imageCollection1
            // 
            this.imageCollection1.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("imageCollection1.ImageStream")));
            this.imageCollection1.Images.SetKeyName(0, "download.png");
            // 
            // lblVersion
            // 
            this.lblVersion.Location = new System.Drawing.Point(122, 167);
            this.lblVersion.Name = "lblVersion";
            this.lblVersion.Size = new System.Drawing.Size(12, 13);
            this.lblVersion.TabIndex = 2;
            this.lblVersion.Text = "...";
            // 
            // lblDetalle
            // 
            this.lblDetalle.Location = new System.Drawing.Point(10, 234);
            this.lblDetalle.Name = "lblDetalle";
            this.lblDetalle.Size = new System.Drawing.Size(12, 13);
            this.lblDetalle.TabIndex = 3;
            this.lblDetalle.Text = "...";
            // 
            // lbl1
            // 
            this.lbl1.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.lbl1.Location = new System.Drawing.Point(39, 69);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(455, 80);
            this.lbl1.TabIndex = 4;
            this.lbl1.Text = resources.GetString("lbl1.Text");
            // 
            // marquee1
            // 
            this.marquee1.EditValue = 0;
            this.marquee1.Location = new System.Drawing.Point(10, 201);
            this.marquee1.Name = "marquee1";
            this.marquee1.Properties.MarqueeAnimationSpeed = 10;
            this.marquee1.Size = new System.Drawing.Size(514, 18);
            this.marquee1.TabIndex = 5;
            this.marquee1.Visible = false;
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 26);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(94, 13);
            this.labelControl1.TabIndex = 6;
            this.labelControl1.Text = "E-mail de descarga:";
            // 
            // txtMail
            // 
            this.txtMail.Location = new System.Drawing.Point(113, 23);
            this.txtMail.Name = "txtMail";
            this.txtMail.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.txtMail.Properties.Appearance.Options.UseFont = true;
            this.txtMail.Properties.NullValuePrompt = "ingrese  e-mail con que se registró";
            this.txtMail.Size = new System.Drawing.Size(327, 22);
            this.txtMail.TabIndex = 7;
            // 
            // botConfirmar
            // 
            this.botConfirmar.Location = new System.Drawing.Point(449, 23);
            this.botConfirmar.Name = "botConfirmar";
            this.botConfirmar.Size = new System.Drawing.Size(75, 23);
            this.botConfirmar.TabIndex = 8;
            this.botConfirmar.Text = "Confirmar";
            this.botConfirmar.Click += new System.EventHandler(this.botConfirmar_Click);
            // 
            // backgroundWorker2
            // 
            this.backgroundWorker2.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker2_DoWork);
            this.backgroundWorker2.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker2_RunWorkerCompleted);
            // 
            // FormDescarga
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(538, 257);
            this.Controls.Add(this.botConfirmar);
            this.Controls.Add(this.txtMail);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.lbl1);
            this.Controls.Add(this.lblDetalle);
            this.Controls.Add(this.lblVersion);
            this.Controls.Add(this.botDescargar);
            this.Controls.Add(this.progress1);
            this.Controls.Add(this.marquee1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "FormDescarga";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "descarga de alleTia";
            this.Load += new System.EventHandler(this.FormDescarga_Load);
            this.Shown += new System.EventHandler(this.test_ultimaVersion_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.progress1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.imageCollection1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.marquee1.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtMail.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private DevExpress.XtraEditors.ProgressBarControl progress1;
        private DevExpress.XtraEditors.SimpleButton botDescargar;
        private DevExpress.Utils.ImageCollection imageCollection1;
        private DevExpress.XtraEditors.LabelControl lblVersion;
        private DevExpress.XtraEditors.LabelControl lblDetalle;
        private DevExpress.XtraEditors.LabelControl lbl1;
        private DevExpress.XtraEditors.MarqueeProgressBarControl marquee1;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtMail;
        private DevExpress.XtraEditors.SimpleButton botConfirmar;
        private System.ComponentModel.BackgroundWorker backgroundWorker2;
    }
}
