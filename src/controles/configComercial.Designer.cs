using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Net.NetworkInformation;
using System.Threading;
using System.Windows.Forms;
using DevExpress;
using DevExpress.Data;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraEditors.ViewInfo;
using System.IO;
using alleTia.e;

namespace alleTia.controles
{
    public class configComercial: DevExpress.XtraEditors.XtraUserControl
    {
        private IContainer components;
        private DevExpress.XtraEditors.PictureEdit pictureEdit1;
        private DevExpress.XtraEditors.TextEdit textClaveDeRegistro;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private DevExpress.XtraEditors.TextEdit textMail;
        private DevExpress.XtraEditors.MarqueeProgressBarControl progress;
        private DevExpress.XtraEditors.LabelControl labelResult;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;

        private EventHandler<EventArgs> tengoResultHandler;
        public event EventHandler<EventArgs> TengoResult
        {
            add
            {
                EventHandler<EventArgs> eh;
                EventHandler<EventArgs> eh2 = this.tengoResultHandler;
                do
                {
                    eh = eh2;
                    EventHandler<EventArgs> eh3 = (EventHandler<EventArgs>)Delegate.Combine(eh, value);
                    eh2 = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.tengoResultHandler, eh3, eh);
                }
                while ((eh2 != eh));
            }
            remove
            {
                EventHandler<EventArgs> eh;
                EventHandler<EventArgs> eh2 = this.tengoResultHandler;
                do
                {
                    eh = eh2;
                    EventHandler<EventArgs> eh3 = (EventHandler<EventArgs>)Delegate.Remove(eh, value);
                    eh2 = Interlocked.CompareExchange<EventHandler<EventArgs>>(ref this.tengoResultHandler, eh3, eh);
                }
                while ((eh2 != eh));
            }
        }



        public configComercial()
        {
            this.InitializeComponent();

            activador.YaReviseDLL = false;
            
            if (activador.isComercial())
            {
                textMail.Text = activador.getMail();
                textClaveDeRegistro.Text = activador.getClaveDeRegistro();
                textMail.Properties.ReadOnly = true;
                textMail.SelectionLength = 0;
                textClaveDeRegistro.Properties.ReadOnly = true;
                this.simpleButton1.Enabled = false;
                this.labelControl3.Visible = false;

                this.pictureEdit1.Focus();
            }

        }

        private static bool checkInternetConnection(string pagina)
        {
            try
            {
                Ping p = new Ping();
                string h = pagina;
                byte[] d = new byte[32];
                PingOptions pi = new PingOptions();
                PingReply rep = p.Send(h, 1000, d, pi);
                if (rep.Status == IPStatus.Success)
                    return true;

                return false;
            }
            catch
            {
                return false;
            }
        }

        private void create_serial_txt()
        {
            try
            {
                string fn = activador.GetFn();
                if ( this.textClaveDeRegistro.Text == null || this.textClaveDeRegistro.Text == "")
                {
                    return;
                }
                string Claveo = activador.GetClave1();
                EncripterEngine E = new EncripterEngine(Claveo);

                string serialRecuperado = E.Encriptar(this.textClaveDeRegistro.Text.Trim());

                using (System.IO.StreamWriter outfile = System.IO.File.CreateText(fn))
                {
                    string clave2 = activador.GetClave2();
                    if (clave2.Length > 8)
                        clave2 = clave2.Substring(0, 8);

                    EncripterEngine E1 = new EncripterEngine(clave2);
                    outfile.WriteLine(E1.Encriptar(this.textClaveDeRegistro.Text.Trim()));
                    outfile.WriteLine(E1.Encriptar(this.textMail.Text));
                    outfile.WriteLine(E1.Encriptar(serialRecuperado));
                }

                string archivoTxt = activador.GetFnTxt();
                using (System.IO.StreamWriter outfile = System.IO.File.AppendText(archivoTxt))
                {
                    outfile.WriteLine();
                    outfile.WriteLine(DateTime.Now.ToLongDateString());
                    outfile.WriteLine(this.textMail.Text);
                    outfile.WriteLine(this.textClaveDeRegistro.Text.Trim());
                }
            }
            catch (Exception ex)
            {
                log.writeLine(string.Format("create serial: {0} {1}", ex.Source, ex.Message), LogType.Error);
            }

        }


        string _web_mensaje;
        private void backgroundWorker1_DoWork(object sender, DoWorkEventArgs e)
        {
            if (activador.isComercial())
            {
                _web_mensaje = "Esta copia de alleTia ya esta registrada";
                return;
            }

            string mail = this.textMail.Text.Trim();
            string serial = this.textClaveDeRegistro.Text.Trim();
            string retval = "error de registro.";
            if (mail != "" && serial != "" )
            {
                alleTia.e.FreeMp3AddOn f = new alleTia.e.FreeMp3AddOn();
                f.Timeout = 60000; //in msecs 60 secs
                retval = f.registrarAlleTia(mail, serial);
                if (retval.ToLower() == mail.ToLower())
                {
                    create_serial_txt();
                    _web_mensaje = "alleTia fue registrado con exito!";
                    activador.YaReviseDLL = false;
                }
                else
                    _web_mensaje = retval;
            }
            else
                _web_mensaje = retval;
        }

        private void backgroundWorker1_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            this.labelResult.Text = this._web_mensaje;
            this.progress.Visible = false;
            Application.DoEvents();

            if (tengoResultHandler != null)
                tengoResultHandler(this, new EventArgs());
        }

        private void simpleButton1_Click(object sender, EventArgs e)
        {
            this.progress.Visible = true;
            Application.DoEvents();
            this.backgroundWorker1.RunWorkerAsync();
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
            this.textClaveDeRegistro = new DevExpress.XtraEditors.TextEdit();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.textMail = new DevExpress.XtraEditors.TextEdit();
            this.progress = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.labelResult = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.pictureEdit1 = new DevExpress.XtraEditors.PictureEdit();
            ((System.ComponentModel.ISupportInitialize)(this.textClaveDeRegistro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMail.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.progress.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // textClaveDeRegistro
            // 
            this.textClaveDeRegistro.EditValue = "";
            this.textClaveDeRegistro.Location = new System.Drawing.Point(106, 103);
            this.textClaveDeRegistro.Name = "textClaveDeRegistro";
            this.textClaveDeRegistro.Size = new System.Drawing.Size(319, 20);
            this.textClaveDeRegistro.TabIndex = 21;
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(13, 106);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(89, 13);
            this.labelControl4.TabIndex = 20;
            this.labelControl4.Text = "Clave de Registro:";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 75);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 13);
            this.labelControl1.TabIndex = 19;
            this.labelControl1.Text = "E-mail Registro:";
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new System.Drawing.Point(10, 167);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new System.Drawing.Size(160, 23);
            this.simpleButton1.TabIndex = 18;
            this.simpleButton1.Text = "Registrar en la web";
            this.simpleButton1.Click += new System.EventHandler(this.simpleButton1_Click);
            // 
            // textMail
            // 
            this.textMail.EditValue = "";
            this.textMail.Location = new System.Drawing.Point(106, 72);
            this.textMail.Name = "textMail";
            this.textMail.Size = new System.Drawing.Size(319, 20);
            this.textMail.TabIndex = 17;
            // 
            // progress
            // 
            this.progress.EditValue = 0;
            this.progress.Location = new System.Drawing.Point(10, 201);
            this.progress.Name = "progress";
            this.progress.Properties.MarqueeAnimationSpeed = 25;
            this.progress.Size = new System.Drawing.Size(307, 12);
            this.progress.TabIndex = 16;
            this.progress.Visible = false;
            // 
            // labelResult
            // 
            this.labelResult.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelResult.Location = new System.Drawing.Point(13, 226);
            this.labelResult.Name = "labelResult";
            this.labelResult.Size = new System.Drawing.Size(0, 16);
            this.labelResult.TabIndex = 15;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 15F);
            this.labelControl2.Location = new System.Drawing.Point(70, 21);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(177, 24);
            this.labelControl2.TabIndex = 0;
            this.labelControl2.Text = "Registrar alleTia";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(106, 129);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(250, 13);
            this.labelControl3.TabIndex = 23;
            this.labelControl3.Text = "Ingrese los datos enviados en el mail de registración";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker1_DoWork);
            this.backgroundWorker1.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker1_RunWorkerCompleted);
            // 
            // pictureEdit1
            // 
            this.pictureEdit1.EditValue = alleTia.Properties.Resources.key;
            this.pictureEdit1.Location = new System.Drawing.Point(13, 13);
            this.pictureEdit1.Name = "pictureEdit1";
            this.pictureEdit1.Size = new System.Drawing.Size(44, 39);
            this.pictureEdit1.TabIndex = 0;
            this.pictureEdit1.TabStop = true;
            // 
            // configComercial
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.textClaveDeRegistro);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.simpleButton1);
            this.Controls.Add(this.textMail);
            this.Controls.Add(this.progress);
            this.Controls.Add(this.labelResult);
            this.Controls.Add(this.pictureEdit1);
            this.Name = "configComercial";
            this.Size = new System.Drawing.Size(502, 274);
            ((System.ComponentModel.ISupportInitialize)(this.textClaveDeRegistro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textMail.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.progress.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureEdit1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
