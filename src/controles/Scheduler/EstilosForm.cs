/*
 * Keeps an in-memory copy of the program styles and edits it through a list and two editors,
 * writing the file only when Guardar is pressed. The constructor loads the styles and adds one
 * list row per style, so row i always shows style i. Every handler uses that single selection
 * index for both collections. The cargando flag tells the editor handlers to ignore the values
 * that a selection change puts into them.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace alleTia.controles.Scheduler
{
    /// <summary>
    /// Edita los estilos de programa (radioEstilos.xml): nombre y color de cada uno, y agrega
    /// nuevos. Los programas guardan el estilo por su posición, por eso no se borran ni se
    /// reordenan. Solo Guardar escribe el archivo.
    /// </summary>
    public class EstilosForm : DevExpress.XtraEditors.XtraForm
    {
        /// <summary>
        /// This form's own instance, loaded in the constructor, so edits stay here until Save and
        /// Cancel simply drops them.
        /// </summary>
        private readonly EstilosdePrograma estilos = new EstilosdePrograma();
        /// <summary>
        /// Guards txtNombre_EditValueChanged and colorEstilo_EditValueChanged; it is true only
        /// between the two editor assignments in the selection handler.
        /// </summary>
        private bool cargando;

        public EstilosForm()
        {
            InitializeComponent();
            estilos.Load();
            foreach (EstiloDePrograma estilo in estilos.Items)
                listEstilos.Items.Add(crearItem(estilo));
            // Starts editing on the first style; with no styles nothing is selected and
            // habilitarEdicion leaves both editors disabled.
            if (listEstilos.Items.Count > 0)
                listEstilos.Items[0].Selected = true;
            habilitarEdicion();
        }

        private static ListViewItem crearItem(EstiloDePrograma estilo)
        {
            return new ListViewItem(estilo.nombre) { BackColor = estilo.color };
        }

        private int seleccionado()
        {
            // MultiSelect is off, so there is at most one selected index; -1 means none.
            return listEstilos.SelectedIndices.Count > 0 ? listEstilos.SelectedIndices[0] : -1;
        }

        private void habilitarEdicion()
        {
            bool hay = seleccionado() > -1;
            txtNombre.Enabled = hay;
            colorEstilo.Enabled = hay;
        }

        private void listEstilos_SelectedIndexChanged(object sender, EventArgs e)
        {
            int i = seleccionado();
            habilitarEdicion();
            // With no selection the editors keep their old values, but habilitarEdicion has just
            // disabled them.
            if (i < 0) return;
            // Llenar los editores no debe volver a escribir el estilo.
            cargando = true;
            txtNombre.Text = estilos.Items[i].nombre;
            colorEstilo.EditValue = estilos.Items[i].color;
            cargando = false;
        }

        private void txtNombre_EditValueChanged(object sender, EventArgs e)
        {
            int i = seleccionado();
            if (cargando || i < 0) return;
            estilos.Items[i].nombre = txtNombre.Text;
            listEstilos.Items[i].Text = txtNombre.Text;
        }

        private void colorEstilo_EditValueChanged(object sender, EventArgs e)
        {
            int i = seleccionado();
            if (cargando || i < 0) return;
            estilos.Items[i].color = (Color)colorEstilo.EditValue;
            // The row colour follows the edited colour in the same way crearItem sets it.
            listEstilos.Items[i].BackColor = estilos.Items[i].color;
        }

        private void botAgregar_Click(object sender, EventArgs e)
        {
            EstiloDePrograma nuevo = new EstiloDePrograma(Color.White, "nuevo estilo");
            // Appending leaves every existing style at the index it already had.
            estilos.Items.Add(nuevo);
            ListViewItem item = crearItem(nuevo);
            listEstilos.Items.Add(item);
            // Selecting the new row fills the editors with its name, and focus plus SelectAll let
            // the user type straight over "nuevo estilo".
            item.Selected = true;
            item.EnsureVisible();
            txtNombre.Focus();
            txtNombre.SelectAll();
        }

        private void botGuardar_Click(object sender, EventArgs e)
        {
            foreach (EstiloDePrograma estilo in estilos.Items)
            {
                // One blank or whitespace-only name stops the save with a message and keeps the
                // form open, so nothing is written.
                if (string.IsNullOrWhiteSpace(estilo.nombre))
                {
                    datos.Mensaje("Hay un estilo sin nombre");
                    return;
                }
            }
            estilos.Save();
            DialogResult = DialogResult.OK;
            Close();
        }

        private void botCancelar_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.listEstilos = new System.Windows.Forms.ListView();
            this.colNombre = new System.Windows.Forms.ColumnHeader();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.txtNombre = new DevExpress.XtraEditors.TextEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.colorEstilo = new DevExpress.XtraEditors.ColorEdit();
            this.botAgregar = new DevExpress.XtraEditors.SimpleButton();
            this.botGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.botCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // listEstilos
            // 
            this.listEstilos.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNombre});
            this.listEstilos.FullRowSelect = true;
            this.listEstilos.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listEstilos.HideSelection = false;
            this.listEstilos.Location = new System.Drawing.Point(12, 12);
            this.listEstilos.MultiSelect = false;
            this.listEstilos.Name = "listEstilos";
            this.listEstilos.Size = new System.Drawing.Size(180, 250);
            this.listEstilos.TabIndex = 0;
            this.listEstilos.View = System.Windows.Forms.View.Details;
            this.listEstilos.SelectedIndexChanged += new System.EventHandler(this.listEstilos_SelectedIndexChanged);
            // 
            // colNombre
            // 
            this.colNombre.Text = "Estilo";
            this.colNombre.Width = 155;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(205, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Text = "Nombre:";
            // 
            // txtNombre
            // 
            this.txtNombre.Location = new System.Drawing.Point(255, 12);
            this.txtNombre.Name = "txtNombre";
            this.txtNombre.Size = new System.Drawing.Size(150, 20);
            this.txtNombre.TabIndex = 1;
            this.txtNombre.EditValueChanged += new System.EventHandler(this.txtNombre_EditValueChanged);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(205, 47);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Text = "Color:";
            // 
            // colorEstilo
            // 
            this.colorEstilo.Location = new System.Drawing.Point(255, 44);
            this.colorEstilo.Name = "colorEstilo";
            this.colorEstilo.Size = new System.Drawing.Size(150, 20);
            this.colorEstilo.TabIndex = 2;
            this.colorEstilo.EditValueChanged += new System.EventHandler(this.colorEstilo_EditValueChanged);
            // 
            // botAgregar
            // 
            this.botAgregar.Location = new System.Drawing.Point(205, 80);
            this.botAgregar.Name = "botAgregar";
            this.botAgregar.Size = new System.Drawing.Size(100, 23);
            this.botAgregar.TabIndex = 3;
            this.botAgregar.Text = "Agregar estilo";
            this.botAgregar.Click += new System.EventHandler(this.botAgregar_Click);
            // 
            // botGuardar
            // 
            this.botGuardar.Location = new System.Drawing.Point(239, 239);
            this.botGuardar.Name = "botGuardar";
            this.botGuardar.Size = new System.Drawing.Size(80, 23);
            this.botGuardar.TabIndex = 4;
            this.botGuardar.Text = "Guardar";
            this.botGuardar.Click += new System.EventHandler(this.botGuardar_Click);
            // 
            // botCancelar
            // 
            this.botCancelar.Location = new System.Drawing.Point(325, 239);
            this.botCancelar.Name = "botCancelar";
            this.botCancelar.Size = new System.Drawing.Size(80, 23);
            this.botCancelar.TabIndex = 5;
            this.botCancelar.Text = "Cancelar";
            this.botCancelar.Click += new System.EventHandler(this.botCancelar_Click);
            // 
            // EstilosForm
            // 
            this.CancelButton = this.botCancelar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(417, 274);
            this.Controls.Add(this.listEstilos);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.txtNombre);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.colorEstilo);
            this.Controls.Add(this.botAgregar);
            this.Controls.Add(this.botGuardar);
            this.Controls.Add(this.botCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EstilosForm";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Estilos de programa";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListView listEstilos;
        private System.Windows.Forms.ColumnHeader colNombre;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.TextEdit txtNombre;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.ColorEdit colorEstilo;
        private DevExpress.XtraEditors.SimpleButton botAgregar;
        private DevExpress.XtraEditors.SimpleButton botGuardar;
        private DevExpress.XtraEditors.SimpleButton botCancelar;
    }
}
