/*
 * A dialog for editing a button's text color, background color and name, with a live preview in
 * botMuestra. Callers set Texto, Fondo, Nombre and DuracionStr, show the form, then read cancelado
 * and the properties back. Every change in the three editors and every DuracionStr assignment runs
 * setMuestra, which copies the current editor values onto the preview.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleTia.controles
{
    /// <summary>
    /// Personaliza un botón de artísticos: colores de texto y fondo y el nombre que muestra.
    /// Nombre devuelve el texto del botón con su duración debajo, como lo arma TileArtisticos; el
    /// nombre solo queda en txtBoton.Text.
    /// </summary>
    public class EditTile : XtraForm
    {
        /// <summary>
        /// Starts empty, so Nombre and the preview carry no duration until DuracionStr is set.
        /// </summary>
        private string _duracionStr = "";

        /// <summary>
        /// Queda en true salvo que se acepte, así cerrar la ventana tampoco cambia nada.
        /// </summary>
        public bool cancelado = true;

        public EditTile()
        {
            InitializeComponent();
        }

        public Color Texto
        {
            get { return (Color)colorTexto.EditValue; }
            set { colorTexto.EditValue = value; }
        }

        public Color Fondo
        {
            get { return (Color)colorFondo.EditValue; }
            set { colorFondo.EditValue = value; }
        }

        /// <summary>
        /// The getter and setter are not symmetric: the getter wraps txtBoton.Text and _duracionStr
        /// in markup, while the setter writes only the plain name. For example, name "Jingle" and
        /// duration "0:30" give
        /// "&lt;size=+2&gt;Jingle&lt;/size&gt;&lt;/br&gt;&lt;size=-1&gt;0:30&lt;/size&gt;".
        /// </summary>
        public string Nombre
        {
            get { return string.Format("<size=+2>{0}</size></br><size=-1>{1}</size>", txtBoton.Text, _duracionStr); }
            set { txtBoton.Text = value; }
        }

        public string DuracionStr
        {
            set
            {
                _duracionStr = value;
                lblDuracion.Text = "duración: " + value;
                setMuestra();
            }
        }

        /// <summary>
        /// The preview shows plain text, with name and duration on two lines, not the markup that
        /// Nombre returns.
        /// </summary>
        private void setMuestra()
        {
            botMuestra.Appearance.ForeColor = Texto;
            botMuestra.Appearance.BackColor = Fondo;
            botMuestra.Text = txtBoton.Text + "\r\n" + _duracionStr;
        }

        private void editor_EditValueChanged(object sender, EventArgs e)
        {
            setMuestra();
        }

        private void botAceptar_Click(object sender, EventArgs e)
        {
            // Un nombre vacío dejaría el botón sin texto y sin nombre guardado.
            if (string.IsNullOrWhiteSpace(txtBoton.Text))
            {
                datos.Mensaje("Escriba un nombre para el botón");
                return;
            }
            cancelado = false;
            Close();
        }

        private void botCancelar_Click(object sender, EventArgs e)
        {
            // Set back to true here as well, so a form shown again after an earlier Aceptar still
            // reports the cancel.
            cancelado = true;
            Close();
        }

        /// <summary>
        /// colorTexto and colorFondo start as Black and DarkTurquoise, so the Color casts in Texto
        /// and Fondo have a value before any caller assigns one. Enter triggers botAceptar and Esc
        /// triggers botCancelar.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtBoton = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.colorTexto = new DevExpress.XtraEditors.ColorEdit();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.colorFondo = new DevExpress.XtraEditors.ColorEdit();
            this.lblDuracion = new DevExpress.XtraEditors.LabelControl();
            this.botMuestra = new DevExpress.XtraEditors.SimpleButton();
            this.botAceptar = new DevExpress.XtraEditors.SimpleButton();
            this.botCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(12, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Nombre:";
            // 
            // txtBoton
            // 
            this.txtBoton.Location = new System.Drawing.Point(70, 12);
            this.txtBoton.Name = "txtBoton";
            this.txtBoton.Size = new System.Drawing.Size(180, 20);
            this.txtBoton.TabIndex = 0;
            this.txtBoton.EditValueChanged += new System.EventHandler(this.editor_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(12, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Texto:";
            // 
            // colorTexto
            // 
            this.colorTexto.EditValue = System.Drawing.Color.Black;
            this.colorTexto.Location = new System.Drawing.Point(70, 44);
            this.colorTexto.Name = "colorTexto";
            this.colorTexto.Size = new System.Drawing.Size(180, 20);
            this.colorTexto.TabIndex = 1;
            this.colorTexto.EditValueChanged += new System.EventHandler(this.editor_EditValueChanged);
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(12, 79);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Text = "Fondo:";
            // 
            // colorFondo
            // 
            this.colorFondo.EditValue = System.Drawing.Color.DarkTurquoise;
            this.colorFondo.Location = new System.Drawing.Point(70, 76);
            this.colorFondo.Name = "colorFondo";
            this.colorFondo.Size = new System.Drawing.Size(180, 20);
            this.colorFondo.TabIndex = 2;
            this.colorFondo.EditValueChanged += new System.EventHandler(this.editor_EditValueChanged);
            // 
            // lblDuracion
            // 
            this.lblDuracion.Location = new System.Drawing.Point(12, 111);
            this.lblDuracion.Name = "lblDuracion";
            this.lblDuracion.Text = "duración:";
            // 
            // botMuestra
            // 
            this.botMuestra.Location = new System.Drawing.Point(270, 12);
            this.botMuestra.Name = "botMuestra";
            this.botMuestra.Size = new System.Drawing.Size(120, 120);
            this.botMuestra.TabStop = false;
            // 
            // botAceptar
            // 
            this.botAceptar.Location = new System.Drawing.Point(224, 148);
            this.botAceptar.Name = "botAceptar";
            this.botAceptar.Size = new System.Drawing.Size(80, 23);
            this.botAceptar.TabIndex = 3;
            this.botAceptar.Text = "Aceptar";
            this.botAceptar.Click += new System.EventHandler(this.botAceptar_Click);
            // 
            // botCancelar
            // 
            this.botCancelar.Location = new System.Drawing.Point(310, 148);
            this.botCancelar.Name = "botCancelar";
            this.botCancelar.Size = new System.Drawing.Size(80, 23);
            this.botCancelar.TabIndex = 4;
            this.botCancelar.Text = "Cancelar";
            this.botCancelar.Click += new System.EventHandler(this.botCancelar_Click);
            // 
            // EditTile
            // 
            this.AcceptButton = this.botAceptar;
            this.CancelButton = this.botCancelar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 183);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtBoton);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.colorTexto);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.colorFondo);
            this.Controls.Add(this.lblDuracion);
            this.Controls.Add(this.botMuestra);
            this.Controls.Add(this.botAceptar);
            this.Controls.Add(this.botCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditTile";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Personalizar botón";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.LabelControl labelControl1;
        public DevExpress.XtraEditors.TextEdit txtBoton;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ColorEdit colorTexto;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.ColorEdit colorFondo;
        private DevExpress.XtraEditors.LabelControl lblDuracion;
        private DevExpress.XtraEditors.SimpleButton botMuestra;
        private DevExpress.XtraEditors.SimpleButton botAceptar;
        private DevExpress.XtraEditors.SimpleButton botCancelar;
    }
}
