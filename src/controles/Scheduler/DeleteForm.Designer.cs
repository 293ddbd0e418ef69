namespace alleTia.controles.Scheduler
{
    partial class DeleteForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.botCancel = new DevExpress.XtraEditors.SimpleButton();
            this.botOk = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.radio1 = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.radio1.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // botCancel
            // 
            this.botCancel.Location = new System.Drawing.Point(102, 141);
            this.botCancel.Name = "botCancel";
            this.botCancel.Size = new System.Drawing.Size(90, 23);
            this.botCancel.TabIndex = 39;
            this.botCancel.Text = "Cancelar";
            this.botCancel.Click += new System.EventHandler(this.botCancel_Click);
            // 
            // botOk
            // 
            this.botOk.Location = new System.Drawing.Point(13, 141);
            this.botOk.Name = "botOk";
            this.botOk.Size = new System.Drawing.Size(83, 23);
            this.botOk.TabIndex = 38;
            this.botOk.Text = "Ok";
            this.botOk.Click += new System.EventHandler(this.botOk_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(13, 28);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(314, 26);
            this.labelControl1.TabIndex = 40;
            this.labelControl1.Text = "Ud. esta por borrar un programa. Desea eliminar todas las salidas \r\no solo la sal" +
    "ida de un dia.";
            // 
            // radio1
            // 
            this.radio1.Location = new System.Drawing.Point(13, 64);
            this.radio1.Name = "radio1";
            this.radio1.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Borrar para siempre este programa"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Borrar solo la salida para el dia seleccionado")});
            this.radio1.Size = new System.Drawing.Size(346, 56);
            this.radio1.TabIndex = 41;
            // 
            // DeleteForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(371, 176);
            this.Controls.Add(this.radio1);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.botCancel);
            this.Controls.Add(this.botOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Borrar un Programa";
            ((System.ComponentModel.ISupportInitialize)(this.radio1.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton botCancel;
        private DevExpress.XtraEditors.SimpleButton botOk;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.RadioGroup radio1;
    }
}
