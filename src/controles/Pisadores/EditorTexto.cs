/*
 * Dialog that asks for one line of text: Load copies titulo, pregunta and texto into the caption,
 * the label and the box, and Aceptar writes the answer back into texto before closing with OK.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleTia.controles.Pisadores
{
    /// <summary>
    /// Asks for one line of text. titulo, pregunta and texto are set before ShowDialog; on OK,
    /// texto holds the trimmed answer, which is never blank.
    /// </summary>
    public class EditorTexto : XtraForm
    {
        public string titulo;
        public string pregunta;
        public string texto;

        public EditorTexto()
        {
            InitializeComponent();
        }

        private void EditorTexto_Load(object sender, EventArgs e)
        {
            this.Text = titulo;
            this.lblPregunta.Text = pregunta;
            this.txtTexto.Text = texto;
            // Selecting the text lets typing replace the suggested value.
            this.txtTexto.SelectAll();
        }

        private void botAceptar_Click(object sender, EventArgs e)
        {
            // A blank answer keeps the dialog open and leaves texto unchanged.
            if (string.IsNullOrWhiteSpace(this.txtTexto.Text))
            {
                datos.Mensaje("Escriba el texto");
                return;
            }
            texto = this.txtTexto.Text.Trim();
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void botCancelar_Click(object sender, EventArgs e)
        {
            // On cancel, and on Escape through CancelButton, texto keeps the caller's value.
            this.DialogResult = DialogResult.Cancel;
            this.Close();
        }

        private void InitializeComponent()
        {
            this.lblPregunta = new DevExpress.XtraEditors.LabelControl();
            this.txtTexto = new DevExpress.XtraEditors.TextEdit();
            this.botAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.botCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // lblPregunta
            // 
            this.lblPregunta.Location = new System.Drawing.Point(12, 15);
            this.lblPregunta.Name = "lblPregunta";
            this.lblPregunta.Size = new System.Drawing.Size(370, 13);
            // 
            // txtTexto
            // 
            this.txtTexto.Location = new System.Drawing.Point(12, 38);
            this.txtTexto.Name = "txtTexto";
            this.txtTexto.Size = new System.Drawing.Size(370, 20);
            this.txtTexto.TabIndex = 0;
            // 
            // botAceptar
            // 
            this.botAceptar.Location = new System.Drawing.Point(226, 72);
            this.botAceptar.Name = "botAceptar";
            this.botAceptar.Size = new System.Drawing.Size(75, 23);
            this.botAceptar.TabIndex = 1;
            this.botAceptar.Text = "Aceptar";
            this.botAceptar.Click += new System.EventHandler(this.botAceptar_Click);
            // 
            // botCancelar
            // 
            this.botCancelar.Location = new System.Drawing.Point(307, 72);
            this.botCancelar.Name = "botCancelar";
            this.botCancelar.Size = new System.Drawing.Size(75, 23);
            this.botCancelar.TabIndex = 2;
            this.botCancelar.Text = "Cancelar";
            this.botCancelar.Click += new System.EventHandler(this.botCancelar_Click);
            // 
            // EditorTexto
            // 
            this.AcceptButton = this.botAceptar;
            this.CancelButton = this.botCancelar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(394, 107);
            this.Controls.Add(this.lblPregunta);
            this.Controls.Add(this.txtTexto);
            this.Controls.Add(this.botAceptar);
            this.Controls.Add(this.botCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditorTexto";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.EditorTexto_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl lblPregunta;
        private DevExpress.XtraEditors.TextEdit txtTexto;
        private DevExpress.XtraEditors.SimpleButton botAceptar;
        private DevExpress.XtraEditors.SimpleButton botCancelar;
    }
}
