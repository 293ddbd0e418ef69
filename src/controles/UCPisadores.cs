/*
 * Lists the rules of the shared ReglasPisador instance, one row per rule, with the rule object
 * kept in the row's Tag. Each fill runs verificar on every rule, which colours rows red when a
 * referenced item is missing and gray when the rule is inactive. New, edit and delete change
 * reglas.Reglas directly, either through EditorReglas or after a confirmation. Each change then
 * goes through guardar, which renumbers, saves and refills the list. Refilling drops the
 * selection, so Editar and Borrar stay disabled until a row is picked again.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using alleTia.clases;
using DevExpress.XtraEditors;

namespace alleTia.controles
{
    /// <summary>
    /// Tab "Pisadores": the rules of ReglasPisador in their order. New, edit (button or
    /// double-click) and delete go through EditorReglas, and every change is saved at once.
    /// </summary>
    public class UCPisadores : XtraUserControl
    {
        /// <summary>
        /// Static, so every instance of this control works on the same ReglasPisador.Instance.
        /// </summary>
        static ReglasPisador reglas = ReglasPisador.Instance;
        /// <summary>
        /// Indexed by TipoAPisar: 0 to 2 are the types verificar checks, while 3 and 4 are never
        /// flagged.
        /// </summary>
        static readonly string[] tiposPisar = { "Audio", "Carpeta", "Lista", "Artísta", "Contiene texto" };
        /// <summary>
        /// Indexed by TipoPisador.
        /// </summary>
        static readonly string[] tiposPisador = { "Audio", "Carpeta", "Lista" };

        public UCPisadores()
        {
            InitializeComponent();
        }

        // The rules are loaded by the main form after this control is built, so the list is
        // filled each time the tab shows.
        protected override void OnVisibleChanged(EventArgs e)
        {
            base.OnVisibleChanged(e);
            if (Visible)
                llenarLista();
        }

        private void llenarLista()
        {
            listReglas.BeginUpdate();
            listReglas.Items.Clear();
            foreach (ReglaPisador regla in reglas.Reglas)
            {
                verificar(regla);
                // For TipoAPisar 3 and 4 the Pisar column shows the raw Pisar value instead of
                // PisarStr; for example, type 4 with Pisar "hola" shows "Contiene texto: hola".
                ListViewItem item = new ListViewItem(new string[] {
                    regla.Orden.ToString(),
                    regla.Activo ? "sí" : "no",
                    string.Format("{0}: {1}", nombreTipo(tiposPisar, regla.TipoAPisar), regla.TipoAPisar < 3 ? regla.PisarStr : regla.Pisar),
                    string.Format("{0}: {1}", nombreTipo(tiposPisador, regla.TipoPisador), regla.PisadorStr),
                    regla.PosicionStr,
                    regla.CuandoPisarStr,
                    regla.Atenuar.ToString(),
                    regla.Ganancia.ToString() });
                item.Tag = regla;
                // Red wins over gray, so an inactive rule whose file is missing still shows red.
                if (regla.ErrorPisar || regla.ErrorPisador)
                    item.ForeColor = Color.Red;
                else if (!regla.Activo)
                    item.ForeColor = Color.Gray;
                listReglas.Items.Add(item);
            }
            listReglas.EndUpdate();
            // Clearing the items removed the selection, so both buttons stay off until
            // listReglas_SelectedIndexChanged turns them on.
            botEditar.Enabled = false;
            botBorrar.Enabled = false;
        }

        private static string nombreTipo(string[] nombres, int tipo)
        {
            // A type outside the array gives an empty name; for example, TipoPisador 7 shows as ":
            // " followed by PisadorStr.
            return tipo >= 0 && tipo < nombres.Length ? nombres[tipo] : "";
        }

        //marca las reglas cuyo audio, carpeta o lista ya no esta
        private static void verificar(ReglaPisador regla)
        {
            switch (regla.TipoAPisar)
            {
                case 0: regla.ErrorPisar = !ReglasPisador.IsAudioOkParaPisar(regla.Pisar, false); break;
                case 1: regla.ErrorPisar = !ReglasPisador.IsCarpetaOkParaPisar(regla.Pisar, false); break;
                case 2: regla.ErrorPisar = !ReglasPisador.IsListaOkParaPisar(regla.Pisar, false); break;
                default: regla.ErrorPisar = false; break;
            }
            switch (regla.TipoPisador)
            {
                case 0: regla.ErrorPisador = !ReglasPisador.IsAudioOkParaPisador(regla.Pisador, false); break;
                case 1: regla.ErrorPisador = !ReglasPisador.IsCarpetaOkParaPisador(regla.Pisador, false); break;
                // Every TipoPisador other than 0 and 1, out-of-range values included, is checked
                // as a list.
                default: regla.ErrorPisador = !ReglasPisador.IsListaOkParaPisador(regla.Pisador, false); break;
            }
        }

        private ReglaPisador seleccionada
        {
            get
            {
                if (listReglas.SelectedItems.Count == 0) return null;
                // The Tag is the same object stored in reglas.Reglas, which lets edit and delete
                // find it with IndexOf and Remove.
                return (ReglaPisador)listReglas.SelectedItems[0].Tag;
            }
        }

        private void guardar()
        {
            // The numbering is settled before writing, so the saved file and the refilled list
            // show the same Orden values.
            reglas.Consecutivos();
            reglas.Save();
            llenarLista();
        }

        private void botNueva_Click(object sender, EventArgs e)
        {
            using (EditorReglas editor = new EditorReglas())
            {
                // Cancel, or a null newRegla, leaves the rules untouched and saves nothing.
                if (editor.ShowDialog(this) == DialogResult.OK && editor.newRegla != null)
                {
                    // A new rule goes last; Consecutivos renumbers the rest.
                    editor.newRegla.Orden = reglas.Reglas.Count + 1;
                    reglas.Reglas.Add(editor.newRegla);
                    guardar();
                }
            }
        }

        private void botEditar_Click(object sender, EventArgs e)
        {
            ReglaPisador regla = seleccionada;
            if (regla == null) return;
            using (EditorReglas editor = new EditorReglas())
            {
                editor.oldRegla = regla;
                // The editor receives the selected rule and returns a separate object, which
                // replaces the list entry instead of changing it in place.
                if (editor.ShowDialog(this) == DialogResult.OK && editor.newRegla != null)
                {
                    int index = reglas.Reglas.IndexOf(regla);
                    // If the rule is no longer in the list, nothing is replaced, but guardar still
                    // renumbers, saves and refills.
                    if (index >= 0)
                        reglas.Reglas[index] = editor.newRegla;
                    guardar();
                }
            }
        }

        private void botBorrar_Click(object sender, EventArgs e)
        {
            ReglaPisador regla = seleccionada;
            if (regla == null) return;
            if (datos.Pregunta(string.Format("¿Borrar la regla {0}?", regla.Orden)) == DialogResult.Yes)
            {
                // Removes the object taken from the row's Tag; guardar then closes the gap in
                // Orden.
                reglas.Reglas.Remove(regla);
                guardar();
            }
        }

        private void listReglas_SelectedIndexChanged(object sender, EventArgs e)
        {
            botEditar.Enabled = listReglas.SelectedItems.Count > 0;
            botBorrar.Enabled = listReglas.SelectedItems.Count > 0;
        }

        private void listReglas_DoubleClick(object sender, EventArgs e)
        {
            // With no selected row the edit handler returns at once, so double-clicking empty
            // space does nothing.
            botEditar_Click(sender, e);
        }

        private void InitializeComponent()
        {
            this.panelBotones = new DevExpress.XtraEditors.PanelControl();
            this.botNueva = new DevExpress.XtraEditors.SimpleButton();
            this.botEditar = new DevExpress.XtraEditors.SimpleButton();
            this.botBorrar = new DevExpress.XtraEditors.SimpleButton();
            this.listReglas = new System.Windows.Forms.ListView();
            this.panelBotones.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelBotones
            // 
            this.panelBotones.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelBotones.Controls.Add(this.botNueva);
            this.panelBotones.Controls.Add(this.botEditar);
            this.panelBotones.Controls.Add(this.botBorrar);
            this.panelBotones.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelBotones.Name = "panelBotones";
            this.panelBotones.Size = new System.Drawing.Size(600, 34);
            // 
            // botNueva
            // 
            this.botNueva.Location = new System.Drawing.Point(4, 5);
            this.botNueva.Name = "botNueva";
            this.botNueva.Size = new System.Drawing.Size(90, 24);
            this.botNueva.TabIndex = 0;
            this.botNueva.Text = "Nueva regla";
            this.botNueva.Click += new System.EventHandler(this.botNueva_Click);
            // 
            // botEditar
            // 
            this.botEditar.Enabled = false;
            this.botEditar.Location = new System.Drawing.Point(100, 5);
            this.botEditar.Name = "botEditar";
            this.botEditar.Size = new System.Drawing.Size(90, 24);
            this.botEditar.TabIndex = 1;
            this.botEditar.Text = "Editar";
            this.botEditar.Click += new System.EventHandler(this.botEditar_Click);
            // 
            // botBorrar
            // 
            this.botBorrar.Enabled = false;
            this.botBorrar.Location = new System.Drawing.Point(196, 5);
            this.botBorrar.Name = "botBorrar";
            this.botBorrar.Size = new System.Drawing.Size(90, 24);
            this.botBorrar.TabIndex = 2;
            this.botBorrar.Text = "Borrar";
            this.botBorrar.Click += new System.EventHandler(this.botBorrar_Click);
            // 
            // listReglas
            // 
            this.listReglas.Columns.Add("Orden", 50);
            this.listReglas.Columns.Add("Activa", 50);
            this.listReglas.Columns.Add("Pisar", 200);
            this.listReglas.Columns.Add("Pisador", 200);
            this.listReglas.Columns.Add("Donde", 50);
            this.listReglas.Columns.Add("Cuando", 200);
            this.listReglas.Columns.Add("Atenuación", 70);
            this.listReglas.Columns.Add("Ganancia", 60);
            this.listReglas.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listReglas.FullRowSelect = true;
            this.listReglas.HideSelection = false;
            this.listReglas.MultiSelect = false;
            this.listReglas.Name = "listReglas";
            this.listReglas.TabIndex = 3;
            this.listReglas.View = System.Windows.Forms.View.Details;
            this.listReglas.SelectedIndexChanged += new System.EventHandler(this.listReglas_SelectedIndexChanged);
            this.listReglas.DoubleClick += new System.EventHandler(this.listReglas_DoubleClick);
            // 
            // UCPisadores
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.listReglas);
            this.Controls.Add(this.panelBotones);
            this.Name = "UCPisadores";
            this.Size = new System.Drawing.Size(600, 237);
            this.panelBotones.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private DevExpress.XtraEditors.PanelControl panelBotones;
        private DevExpress.XtraEditors.SimpleButton botNueva;
        private DevExpress.XtraEditors.SimpleButton botEditar;
        private DevExpress.XtraEditors.SimpleButton botBorrar;
        private System.Windows.Forms.ListView listReglas;
    }
}
