/*
 * A picker for satellite connections held in a TipoConexiones list that is loaded at construction.
 * The list view is refilled from conexiones.Items in order, so a row index is also an index into
 * Items. Editing goes through ConfigSatelite, and when the name passes the checks the list is
 * saved and the rows refilled. Choosing a connection sets Seleccion and HacerPlay and closes with
 * OK, and listening requests are raised through CueEvent whether they start here or in
 * ConfigSatelite.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleTia.clases;

namespace alleTia.controles
{
    /// <summary>
    /// Lista las conexiones de satélite (satelites.xml), agrega y modifica una con ConfigSatelite
    /// y devuelve la elegida en Seleccion (null si se cancela). HacerPlay indica si se eligió con
    /// "Seleccionar y Play".
    /// </summary>
    public class FormSatelite : XtraForm
    {
        /// <summary>
        /// Raised with this form as sender, also for cues forwarded from ConfigSatelite, so
        /// subscribers only need to listen here.
        /// </summary>
        public event EventHandler<CueEventArgs> CueEvent;

        private readonly TipoConexiones conexiones = new TipoConexiones();

        public TipoConexion Seleccion { get; private set; }
        public bool HacerPlay { get; private set; }

        /// <summary>
        /// false oculta el botón "Seleccionar y Play" (el editor de eventos elige solo la fuente).
        /// </summary>
        public bool MostrarBotonPlay
        {
            // Changes only visibility; habilitarBotones still toggles Enabled on the hidden
            // button.
            set { botPlay.Visible = value; }
        }

        public FormSatelite()
        {
            InitializeComponent();
            conexiones.Load();
            // Selects the first row; with no connections the range check skips it and the buttons
            // stay disabled.
            llenarLista(0);
        }

        private void llenarLista(int seleccionar)
        {
            listConexiones.Items.Clear();
            foreach (TipoConexion conn in conexiones.Items)
            {
                ListViewItem item = new ListViewItem(conn.NombreInterno);
                item.SubItems.Add(conn.Internet ? "Internet" : "Line-In");
                item.SubItems.Add(conn.UrlStr);
                listConexiones.Items.Add(item);
            }
            // Out-of-range values, including -1 after a failed new connection, leave nothing
            // selected.
            if (seleccionar > -1 && seleccionar < listConexiones.Items.Count)
            {
                listConexiones.Items[seleccionar].Selected = true;
                listConexiones.Items[seleccionar].EnsureVisible();
            }
            habilitarBotones();
        }

        private int seleccionado()
        {
            // MultiSelect is off, so there is at most one selected index.
            return listConexiones.SelectedIndices.Count > 0 ? listConexiones.SelectedIndices[0] : -1;
        }

        private void habilitarBotones()
        {
            bool hay = seleccionado() > -1;
            botModificar.Enabled = hay;
            botEscuchar.Enabled = hay;
            botSeleccionar.Enabled = hay;
            botPlay.Enabled = hay;
        }

        private void listConexiones_SelectedIndexChanged(object sender, EventArgs e)
        {
            habilitarBotones();
        }

        private void botNueva_Click(object sender, EventArgs e)
        {
            // Index -1 opens ConfigSatelite without a Conn and appends the result when it is
            // saved.
            editar(-1);
        }

        private void botModificar_Click(object sender, EventArgs e)
        {
            if (seleccionado() > -1)
                editar(seleccionado());
        }

        /// <summary>
        /// ConfigSatelite escribe sobre Conn al guardar y lo deja en null al cancelar. Una
        /// conexión sin nombre o con el nombre de otra no se guarda: los eventos y la Programación
        /// la buscan por su nombre. En ese caso se vuelve a leer el archivo.
        /// </summary>
        private void editar(int index)
        {
            using (ConfigSatelite frm = new ConfigSatelite())
            {
                if (index > -1)
                    frm.Conn = conexiones.Items[index];
                frm.CueEvent += new EventHandler<CueEventArgs>(onCue);
                frm.ShowDialog();
                TipoConexion conn = frm.Conn;
                if (conn == null)
                    return;

                string error = "";
                if (string.IsNullOrWhiteSpace(conn.NombreInterno))
                    error = "La conexión necesita un nombre";
                // Skips the row being edited, so keeping the same name is allowed, and stops at
                // the first error. For example, with A and B, editing index 1 and renaming it A
                // matches at i = 0; a new connection, at index -1, is compared with every row.
                for (int i = 0; i < conexiones.Items.Count && error == ""; i++)
                {
                    if (i != index && conexiones.Items[i].NombreInterno == conn.NombreInterno)
                        error = "Ya existe una conexión llamada " + conn.NombreInterno;
                }
                if (error != "")
                {
                    datos.Mensaje(error);
                    conexiones.Load();
                    llenarLista(index);
                    return;
                }

                if (index < 0)
                {
                    conexiones.Items.Add(conn);
                    // The appended connection is last, so the refill below selects it.
                    index = conexiones.Items.Count - 1;
                }
                conexiones.Save();
                llenarLista(index);
            }
        }

        private void botEscuchar_Click(object sender, EventArgs e)
        {
            int i = seleccionado();
            if (i < 0) return;
            // Internet connections send their Url, and Line-In ones send the input number after a
            // prefix; for example, LineInIndex 2 gives "LINE-IN:2".
            TipoConexion conn = conexiones.Items[i];
            // El mismo formato que el botón Escuchar de ConfigSatelite.
            onCue(this, new CueEventArgs(conn.Internet ? conn.Url : "LINE-IN:" + conn.LineInIndex));
        }

        private void onCue(object sender, CueEventArgs e)
        {
            // With no subscriber the cue is dropped.
            if (CueEvent != null)
                CueEvent(this, e);
        }

        /// <summary>
        /// Shared by both buttons and the double-click; with no row selected it returns without
        /// closing.
        /// </summary>
        private void seleccionar(bool play)
        {
            int i = seleccionado();
            if (i < 0) return;
            Seleccion = conexiones.Items[i];
            HacerPlay = play;
            DialogResult = DialogResult.OK;
            Close();
        }

        private void botSeleccionar_Click(object sender, EventArgs e)
        {
            seleccionar(false);
        }

        private void botPlay_Click(object sender, EventArgs e)
        {
            seleccionar(true);
        }

        private void listConexiones_DoubleClick(object sender, EventArgs e)
        {
            seleccionar(false);
        }

        private void botCancelar_Click(object sender, EventArgs e)
        {
            // Also reached through Esc, since this is the form's CancelButton.
            Seleccion = null;
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void InitializeComponent()
        {
            this.listConexiones = new System.Windows.Forms.ListView();
            this.colNombre = new System.Windows.Forms.ColumnHeader();
            this.colTipo = new System.Windows.Forms.ColumnHeader();
            this.colUrl = new System.Windows.Forms.ColumnHeader();
            this.botNueva = new DevExpress.XtraEditors.SimpleButton();
            this.botModificar = new DevExpress.XtraEditors.SimpleButton();
            this.botEscuchar = new DevExpress.XtraEditors.SimpleButton();
            this.botSeleccionar = new DevExpress.XtraEditors.SimpleButton();
            this.botPlay = new DevExpress.XtraEditors.SimpleButton();
            this.botCancelar = new DevExpress.XtraEditors.SimpleButton();
            this.SuspendLayout();
            // 
            // listConexiones
            // 
            this.listConexiones.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colNombre,
            this.colTipo,
            this.colUrl});
            this.listConexiones.FullRowSelect = true;
            this.listConexiones.HideSelection = false;
            this.listConexiones.Location = new System.Drawing.Point(12, 12);
            this.listConexiones.MultiSelect = false;
            this.listConexiones.Name = "listConexiones";
            this.listConexiones.Size = new System.Drawing.Size(450, 230);
            this.listConexiones.TabIndex = 0;
            this.listConexiones.View = System.Windows.Forms.View.Details;
            this.listConexiones.SelectedIndexChanged += new System.EventHandler(this.listConexiones_SelectedIndexChanged);
            this.listConexiones.DoubleClick += new System.EventHandler(this.listConexiones_DoubleClick);
            // 
            // colNombre
            // 
            this.colNombre.Text = "Nombre";
            this.colNombre.Width = 140;
            // 
            // colTipo
            // 
            this.colTipo.Text = "Tipo";
            this.colTipo.Width = 70;
            // 
            // colUrl
            // 
            this.colUrl.Text = "Dirección / Entrada";
            this.colUrl.Width = 235;
            // 
            // botNueva
            // 
            this.botNueva.Location = new System.Drawing.Point(472, 12);
            this.botNueva.Name = "botNueva";
            this.botNueva.Size = new System.Drawing.Size(120, 23);
            this.botNueva.TabIndex = 1;
            this.botNueva.Text = "Nueva conexión";
            this.botNueva.Click += new System.EventHandler(this.botNueva_Click);
            // 
            // botModificar
            // 
            this.botModificar.Location = new System.Drawing.Point(472, 41);
            this.botModificar.Name = "botModificar";
            this.botModificar.Size = new System.Drawing.Size(120, 23);
            this.botModificar.TabIndex = 2;
            this.botModificar.Text = "Modificar";
            this.botModificar.Click += new System.EventHandler(this.botModificar_Click);
            // 
            // botEscuchar
            // 
            this.botEscuchar.Location = new System.Drawing.Point(472, 70);
            this.botEscuchar.Name = "botEscuchar";
            this.botEscuchar.Size = new System.Drawing.Size(120, 23);
            this.botEscuchar.TabIndex = 3;
            this.botEscuchar.Text = "Escuchar";
            this.botEscuchar.Click += new System.EventHandler(this.botEscuchar_Click);
            // 
            // botSeleccionar
            // 
            this.botSeleccionar.Location = new System.Drawing.Point(472, 161);
            this.botSeleccionar.Name = "botSeleccionar";
            this.botSeleccionar.Size = new System.Drawing.Size(120, 23);
            this.botSeleccionar.TabIndex = 4;
            this.botSeleccionar.Text = "Seleccionar";
            this.botSeleccionar.Click += new System.EventHandler(this.botSeleccionar_Click);
            // 
            // botPlay
            // 
            this.botPlay.Location = new System.Drawing.Point(472, 190);
            this.botPlay.Name = "botPlay";
            this.botPlay.Size = new System.Drawing.Size(120, 23);
            this.botPlay.TabIndex = 5;
            this.botPlay.Text = "Seleccionar y Play";
            this.botPlay.Click += new System.EventHandler(this.botPlay_Click);
            // 
            // botCancelar
            // 
            this.botCancelar.Location = new System.Drawing.Point(472, 219);
            this.botCancelar.Name = "botCancelar";
            this.botCancelar.Size = new System.Drawing.Size(120, 23);
            this.botCancelar.TabIndex = 6;
            this.botCancelar.Text = "Cancelar";
            this.botCancelar.Click += new System.EventHandler(this.botCancelar_Click);
            // 
            // FormSatelite
            // 
            this.CancelButton = this.botCancelar;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(604, 254);
            this.Controls.Add(this.listConexiones);
            this.Controls.Add(this.botNueva);
            this.Controls.Add(this.botModificar);
            this.Controls.Add(this.botEscuchar);
            this.Controls.Add(this.botSeleccionar);
            this.Controls.Add(this.botPlay);
            this.Controls.Add(this.botCancelar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormSatelite";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Conexiones de Satélite";
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ListView listConexiones;
        private System.Windows.Forms.ColumnHeader colNombre;
        private System.Windows.Forms.ColumnHeader colTipo;
        private System.Windows.Forms.ColumnHeader colUrl;
        private DevExpress.XtraEditors.SimpleButton botNueva;
        private DevExpress.XtraEditors.SimpleButton botModificar;
        private DevExpress.XtraEditors.SimpleButton botEscuchar;
        private DevExpress.XtraEditors.SimpleButton botSeleccionar;
        private DevExpress.XtraEditors.SimpleButton botPlay;
        private DevExpress.XtraEditors.SimpleButton botCancelar;
    }
}
