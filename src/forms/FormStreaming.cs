/*
 * Runs a streaming connection window: the user picks an audio source and a server from a saved
 * list, starts or stops the connection on background workers, and watches a level meter, listener
 * counts and an activity log. The server list is loaded from StreamingServidores, mirrored into
 * the BindingList dt shown in the grid, and written back in full after each add, edit or delete.
 * Connection state, notifications and listener counts live in static members of StreamingClass, so
 * the form reads them, refreshing the log when NotificacionEvent fires and polling levels on a
 * timer. Form choices are persisted to Settings.Default as combos change, on closing and after a
 * disconnect.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTab;
using alleTia.clases;
using alleTia.Properties;
using Un4seen.Bass;

// ReSharper disable PossibleNullReferenceException

namespace alleTia.forms
{
    public class FormStreaming : XtraForm
    {
        /// <summary>
        /// Persistent server list; guardarServidores rebuilds its Items from dt before saving it.
        /// </summary>
        private readonly StreamingServidores servidores = new StreamingServidores();
        private readonly List<string> encodersInstalados = StreamingClass.detectarEncodersInstalados();
        /// <summary>
        /// Set in the constructor but not read anywhere in this form.
        /// </summary>
        private string _ejemplo;
        /// <summary>
        /// True only while the constructor runs; SaveDisco checks it so half-loaded control values
        /// are not written to settings.
        /// </summary>
        private bool _iniciando;
        /// <summary>
        /// Starts at 200 so the very first timer tick already passes the 40-tick threshold and
        /// fills the listener fields at once.
        /// </summary>
        private int ticks = 200;
        /// <summary>
        /// Grid-bound copy of the servers; row handles of gridView1 are used directly as indexes
        /// into it.
        /// </summary>
        private BindingList<StreamingServidor> dt = new BindingList<StreamingServidor>();
        private BackgroundWorker backConn;
        /// <summary>
        /// Set by the Detener button so a connection that finishes afterwards is torn down in
        /// backConn_RunWorkerCompleted.
        /// </summary>
        private bool presionoDesconectar;

        private IContainer components;
        private XtraTabControl tabControl;
        private XtraTabPage tabConfig;
        private XtraTabPage tabServidores;
        private LabelControl labelControl5;
        private LabelControl labelseg;
        private CheckEdit checkConectarOnLoad;
        private SpinEdit spinReconectar;
        private CheckEdit checkReconectar;
        private SimpleButton botModificar;
        private SimpleButton botBorrar;
        private SimpleButton botNuevo;
        private GridControl grid;
        private GridView gridView1;
        private GridColumn colTipo;
        private GridColumn colNombre;
        private GridColumn colAddress;
        private GridColumn colPort;
        private GridColumn colPass;
        private GridColumn colStationName;
        private LabelControl labelControl1;
        private ComboBoxEdit comboServidores;
        private DevExpress.Utils.ImageCollection image32;
        private SimpleButton botCerrar;
        private System.Windows.Forms.Timer timer1;
        private SimpleButton botDesconn;
        private SimpleButton botConnect;
        private ComboBoxEdit comboFuente;
        private ProgressBarControl R;
        private ProgressBarControl L;
        private SimpleButton botLimpiar;
        private DevExpress.Utils.ImageCollection image16;
        private GridControl gridActividad;
        private GridView gridView2;
        private GridColumn gridColumn1;
        private GridColumn gridColumn2;
        private GridColumn gridColumn3;
        private LabelControl labelControl3;
        private TextEdit txtTiempoConectado;
        private TextEdit txtPico;
        private TextEdit txtOyentes;
        private LabelControl labelControl9;
        private LabelControl labelControl8;
        private LabelControl labelControl7;
        private PanelControl panelControl3;
        private GridColumn gridColumn4;
        private BackgroundWorker backDetener;

        public FormStreaming()
        {

            InitializeComponent();
            // Raised before any control is loaded and cleared only at the end, covering every
            // settings-driven change made below.
            _iniciando = true;

            SetCaption();

            // The notification list is static, so it is created only on the first opening and the
            // log survives later openings of the form.
            if (StreamingClass.Notificaciones == null)
            {
                StreamingClass.Notificaciones = new List<StreamingNotificacion>();
                StreamingClass.OyentesActuales = -1;
            }

            // Binds the grid to the shared list itself; new entries appear only after
            // gridView2.RefreshData.
            gridActividad.DataSource = StreamingClass.Notificaciones;
            StreamingClass.NotificacionEvent += onNotificacionEvent;

            _ejemplo = @"C:\Music\Nuevos\01. El Interprete - Nombre de Canción (Versión remix)~0,12.mp3";
            initFolder();

            servidores.Load();
            // With no saved servers there is nothing to connect to, so both buttons are disabled
            // and the server editor opens immediately on the Servidores tab.
            if(servidores.Items.Count == 0)
            {
                botConnect.Enabled = false;
                botDesconn.Enabled = false;

                tabControl.SelectedTabPage = tabServidores;
                addServidor();
            }

            // Fills dt and the grid from the loaded list; servers added by addServidor above are
            // already in servidores by then.
            initServidores();

            LoadDisco();
            EnableCombos();
            SetCaption();
            _iniciando = false;
        }

        /// <summary>
        /// Shows the existing log scrolled to its newest entry when the form first appears.
        /// </summary>
        private void FormStreaming_Load(object sender, EventArgs e)
        {
            gridView2.RefreshData();
            gridView2.MoveLast();
        }

        /// <summary>
        /// May be raised from the connect or disconnect worker thread, so the grid refresh is
        /// marshalled to the UI thread when needed.
        /// </summary>
        private void onNotificacionEvent(object sender, EventArgs e)
        {
            MethodInvoker method = () =>
                {
                    gridView2.RefreshData();
                    gridView2.MoveLast();
                };

            if (InvokeRequired)
            {
                BeginInvoke(method);
            }
            else
            {
                method();
            }

            SetCaption();
        }

        /// <summary>
        /// Exceptions from reading the connection state or server name are swallowed so a caption
        /// update can never break the caller.
        /// </summary>
        private void SetCaption()
        {
            try
            {
                if (StreamingClass.IsConectado())
                {
                    Text = StreamingClass.serverName + " CONECTADO";
                }
                else
                {
                    Text = StreamingClass.serverName + " DETENIDO";
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Fires every 50 ms. Updates the stereo meters, the edit and delete button state, and,
        /// once every 40 ticks (about two seconds), the listener, peak and connected-time fields.
        /// </summary>
        private void timer1_Tick(object sender, EventArgs e)
        {
            int l = -1;

            if (StreamingClass.IsConectado())
            {
                // Index 0 is the "alleTia" source and reads the mixer. Any other index is the
                // Windows recording device and reads the recording handle.
                if (comboFuente.SelectedIndex == 0)
                    l = Bass.BASS_ChannelGetLevel(StreamingClass.mixer);
                else
                    l = Bass.BASS_ChannelGetLevel(StreamingClass._recHandle);

            }

            // A level of -1 also covers a failed BASS call, so the meters drop to zero rather than
            // show stale values.
            if (l == -1)
            {
                L.Position = 0;
                R.Position = 0;
            }
            else
            {
                // BASS packs the left level in the low word and the right in the high word; for
                // example 0x20001000 gives L = 4096 and R = 8192, within the bars' maximum of
                // 32765.
                int lLow = Utils.LowWord32(l);
                int lHigh = Utils.HighWord32(l);
                L.Position = lLow;
                R.Position = lHigh;
            }

            // Edit and delete need at least one row, because both index dt with the focused row
            // handle.
            botBorrar.Enabled = dt.Count > 0;
            botModificar.Enabled = dt.Count > 0;

            ticks++;
            if (ticks >= 40)
            {
                ticks = 0;

                txtOyentes.Text = StreamingClass.OyentesActuales.ToString();
                txtPico.Text = Settings.Default.Pico.ToString();
                txtTiempoConectado.Text = StreamingClass.conectadoDesde();
            }
            
        }

        /// <summary>
        /// Only when no folder is configured, it defaults to a Streaming subfolder of folderDatos,
        /// saves that path and creates the directory if absent.
        /// </summary>
        private static void initFolder()
        {
            if (Settings.Default.folderStreaming == @"" || Settings.Default.folderStreaming == null)
            {
                Settings.Default.folderStreaming = System.IO.Path.Combine(Settings.Default.folderDatos, "Streaming");
                Settings.Default.Save();

                if (!System.IO.Directory.Exists(Settings.Default.folderStreaming))
                {
                    System.IO.Directory.CreateDirectory(Settings.Default.folderStreaming);
                }
            }
        }

        /// <summary>
        /// Copies saved settings into the controls; comboFuente's index must match the item order
        /// set in InitializeComponent.
        /// </summary>
        private void LoadDisco()
        {
            comboFuente.SelectedIndex = Settings.Default.fuenteStreaming;
            
            initComboServidores();

            checkConectarOnLoad.Checked = Settings.Default.conectarOnLoadStreaming;
            checkReconectar.Checked = Settings.Default.reconectarStreaming;
            spinReconectar.Value = Settings.Default.reconectarStreamingSegundos;
        }

        /// <summary>
        /// Rebuilds the server combo from servidores and chooses a selection. Example: with one
        /// server "Radio1" and an empty saved name, the single item is selected and "Radio1" is
        /// saved. With two servers and a saved name that no longer exists, nothing is selected.
        /// </summary>
        private void initComboServidores()
        {
            comboServidores.Properties.Items.Clear();
            bool exists = false;
            string text = Settings.Default.servidorStreaming;
            foreach(StreamingServidor sv in servidores.Items)
            {
                comboServidores.Properties.Items.Add(sv.NombreInterno);
                if (sv.NombreInterno == text)
                {
                    exists = true;
                }
            }

            // An empty saved name counts as found, but the next test still requires a non-empty
            // name, so this case falls through to the single-server or no-selection branches.
            if(text == "")
            {
                exists = true;
            }

            if (Settings.Default.servidorStreaming != "" && exists)
            {
                comboServidores.Text = Settings.Default.servidorStreaming;
            }
            else if (comboServidores.Properties.Items.Count == 1)
            {
                comboServidores.SelectedIndex = 0;
                Settings.Default.servidorStreaming = comboServidores.Text;
                Settings.Default.Save();
            }
            else
            {
                comboServidores.SelectedIndex = -1;
            }
        }

        private void botCerrar_Click(object sender, EventArgs e)
        {
            Close();
            SaveDisco();
        }

        /// <summary>
        /// Writes every option on the form to Settings.Default in one save; spinReconectar is
        /// capped at 300, so Convert.ToInt16 stays in range.
        /// </summary>
        private void SaveDisco()
        {
            if(_iniciando)
            {
                return;
            }

            Settings.Default.servidorStreaming = comboServidores.Text;
            Settings.Default.fuenteStreaming = comboFuente.SelectedIndex;
            Settings.Default.conectarOnLoadStreaming = checkConectarOnLoad.Checked;
            Settings.Default.reconectarStreaming = checkReconectar.Checked;
            Settings.Default.reconectarStreamingSegundos = Convert.ToInt16(spinReconectar.Value);
            Settings.Default.Save();
        }

        /// <summary>
        /// Refills dt from servidores.Items with the same objects and rebinds the grid.
        /// </summary>
        private void initServidores()
        {
            dt.Clear();
            foreach(StreamingServidor sv in servidores.Items)
            {
                dt.Add(sv);
            }

            grid.DataSource = dt;
        }

        private void botNuevo_Click(object sender, EventArgs e)
        {
            addServidor();
        }

        /// <summary>
        /// The editor starts with sv null; only a non-null sv after the dialog closes is added,
        /// saved and offered in the combo.
        /// </summary>
        private void addServidor()
        {
            using (var frm = new StreamingServerEdit {sv = null})
            {
                frm.ShowDialog();

                if (frm.sv != null)
                {
                    dt.Add(frm.sv);
                    guardarServidores();
                    initComboServidores();
                }
            }
        }

        /// <summary>
        /// Because of the &amp;&amp;, dt is indexed here only while connected; the server in use
        /// cannot be edited.
        /// </summary>
        private void botModificar_Click(object sender, EventArgs e)
        {
            if (StreamingClass.IsConectado() && dt[gridView1.FocusedRowHandle].NombreInterno == StreamingClass.serverName)
            {
                datos.MensajeError("No puede modificar el servidor con el que esta transmitiendo actualmente.");
                return;
            }

            using (var frm = new StreamingServerEdit())
            {
                try
                {
                    frm.sv = dt[gridView1.FocusedRowHandle];
                    frm.ShowDialog();

                    if(frm.sv != null)
                    {
                        // Replacing the item at the same index keeps the server's position; the
                        // rebind and refresh make the grid show the edited values.
                        dt[gridView1.FocusedRowHandle] = frm.sv;
                        grid.DataSource = dt;
                        grid.RefreshDataSource();

                        guardarServidores();
                        initComboServidores();
                    }
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Same guard as editing: the server currently transmitting cannot be deleted.
        /// </summary>
        private void botBorrar_Click(object sender, EventArgs e)
        {
            if (StreamingClass.IsConectado() && dt[gridView1.FocusedRowHandle].NombreInterno == StreamingClass.serverName)
            {
                datos.MensajeError("No puede borrar el servidor con el que esta transmitiendo actualmente.");
                return;
            }

            if (DialogResult.Yes == datos.Pregunta("Esta seguro de borrar " + dt[gridView1.FocusedRowHandle].NombreInterno))
            {
                try
                {
                    // Deleting through the view removes the item from the bound dt, which
                    // guardarServidores then copies into servidores and saves.
                    gridView1.DeleteRow(gridView1.FocusedRowHandle);

                    guardarServidores();
                    initComboServidores();
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Replaces the persisted list with the contents of dt, saves it, rebinds the grid, and
        /// enables connect and disconnect only while at least one server exists.
        /// </summary>
        private void guardarServidores()
        {
            servidores.Items.Clear();
            foreach(StreamingServidor sv in dt)
            {
                servidores.Items.Add(sv);
            }

            servidores.Save();
            initServidores();

            botConnect.Enabled = servidores.Items.Count > 0;
            botDesconn.Enabled = servidores.Items.Count > 0;
        }

        /// <summary>
        /// Empties the shared static log, so the entries are gone for every later opening of the
        /// form too.
        /// </summary>
        private void botLimpiar_Click(object sender, EventArgs e)
        {
            StreamingClass.Notificaciones.Clear();
            gridView2.RefreshData();
        }

        /// <summary>
        /// When servers exist but none is selected, initComboServidores is rerun to restore the
        /// saved or single choice before connecting.
        /// </summary>
        private void botConnect_Click(object sender, EventArgs e)
        {
            if (comboServidores.Properties.Items.Count > 0 && comboServidores.SelectedIndex == -1)
            {
                initComboServidores();
                if (comboServidores.Properties.Items.Count == 0)
                {
                    return;
                }
            }

            StreamingClass.AddNotificacion("Conectando...");

            backConn = new BackgroundWorker();
            backConn.DoWork += backConn_DoWork;
            backConn.RunWorkerCompleted += backConn_RunWorkerCompleted;
            // Reset before each start so only a Detener press during this attempt triggers the
            // extra disconnect on completion.
            presionoDesconectar = false;
            backConn.RunWorkerAsync();
        }
        /// <summary>
        /// Runs on the UI thread after Conectar returns; any exception here is swallowed.
        /// </summary>
        private void backConn_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                EnableCombos();

                // Detener was pressed while connecting, so the connection that just came up is
                // closed again.
                if(presionoDesconectar)
                {
                    StreamingClass.Desconectar();
                }

                tabControl.SelectedTabPage = tabConfig;
                gridView2.RefreshData();
                gridView2.MoveLast();
                SetCaption();

            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs on a worker thread, keeping the form responsive while StreamingClass connects.
        /// </summary>
        private void backConn_DoWork(object sender, DoWorkEventArgs e)
        {
            StreamingClass.Conectar();
        }

        /// <summary>
        /// Source and server can only be changed while not connected.
        /// </summary>
        private void EnableCombos()
        {
            comboFuente.Enabled = !StreamingClass.IsConectado();
            comboServidores.Enabled = !StreamingClass.IsConectado();
        }

        /// <summary>
        /// Unsubscribes from the static event so the shared StreamingClass no longer holds this
        /// closed form or calls into it.
        /// </summary>
        private void FormStreaming_FormClosing(object sender, FormClosingEventArgs e)
        {
            SaveDisco();
            StreamingClass.NotificacionEvent -= onNotificacionEvent;
        }

        /// <summary>
        /// Persists the chosen server immediately, independent of SaveDisco.
        /// </summary>
        private void comboServidores_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.servidorStreaming = comboServidores.Text;
            Settings.Default.Save();
        }

        private void comboFuente_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.fuenteStreaming = comboFuente.SelectedIndex;
            Settings.Default.Save();
        }

        /// <summary>
        /// Refreshes the log when returning to the notifications tab so entries added meanwhile
        /// show, focused on the newest.
        /// </summary>
        private void tabControl_SelectedPageChanging(object sender, DevExpress.XtraTab.TabPageChangingEventArgs e)
        {
            if(e.Page == tabConfig)
            {
                gridView2.RefreshData();
                gridView2.MoveLast();
            }
        }

        private void botDesconn_Click(object sender, EventArgs e)
        {
            // A BackgroundWorker cannot be started again while busy, so repeated clicks during a
            // disconnect are ignored.
            if (!backDetener.IsBusy)
            {
                Text = "Deteniendo " + StreamingClass.serverName + "...";
                // Also tells a connect that is still running to disconnect once it completes.
                presionoDesconectar = true;
                backDetener.RunWorkerAsync();
            }
        }

        /// <summary>
        /// AddNotificacion and Desconectar run on the worker thread, so the notification event
        /// reaches the form off the UI thread.
        /// </summary>
        private void backDetener_DoWork(object sender, DoWorkEventArgs e)
        {
            StreamingClass.AddNotificacion("Desconectando...");
            StreamingClass.Desconectar();
        }

        /// <summary>
        /// Back on the UI thread: saves settings, unlocks the combos now that the connection is
        /// down and restores the caption.
        /// </summary>
        private void backDetener_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            SaveDisco();
            EnableCombos();
            SetCaption();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: a top panel with connect controls and meters (maximum 32765), a
        /// notifications tab and a servers tab. It also sets the timer to 50 ms and enabled, caps
        /// the reconnect spin at 300 seconds and wires every event handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FormStreaming));
            tabControl = new XtraTabControl();
            image32 = new DevExpress.Utils.ImageCollection();
            tabConfig = new XtraTabPage();
            botLimpiar = new SimpleButton();
            image16 = new DevExpress.Utils.ImageCollection();
            txtTiempoConectado = new TextEdit();
            txtPico = new TextEdit();
            txtOyentes = new TextEdit();
            labelControl9 = new LabelControl();
            labelControl8 = new LabelControl();
            labelControl7 = new LabelControl();
            gridActividad = new GridControl();
            gridView2 = new GridView();
            gridColumn1 = new GridColumn();
            gridColumn2 = new GridColumn();
            gridColumn3 = new GridColumn();
            tabServidores = new XtraTabPage();
            botBorrar = new SimpleButton();
            botModificar = new SimpleButton();
            grid = new GridControl();
            gridView1 = new GridView();
            colNombre = new GridColumn();
            gridColumn4 = new GridColumn();
            colAddress = new GridColumn();
            colPort = new GridColumn();
            colTipo = new GridColumn();
            colStationName = new GridColumn();
            colPass = new GridColumn();
            botNuevo = new SimpleButton();
            labelControl3 = new LabelControl();
            R = new ProgressBarControl();
            botConnect = new SimpleButton();
            L = new ProgressBarControl();
            comboFuente = new ComboBoxEdit();
            labelControl5 = new LabelControl();
            botDesconn = new SimpleButton();
            checkReconectar = new CheckEdit();
            spinReconectar = new SpinEdit();
            labelControl1 = new LabelControl();
            checkConectarOnLoad = new CheckEdit();
            comboServidores = new ComboBoxEdit();
            labelseg = new LabelControl();
            botCerrar = new SimpleButton();
            timer1 = new System.Windows.Forms.Timer(components);
            panelControl3 = new PanelControl();
            backDetener = new BackgroundWorker();
            ((ISupportInitialize)tabControl).BeginInit();
            tabControl.SuspendLayout();
            ((ISupportInitialize)image32).BeginInit();
            tabConfig.SuspendLayout();
            ((ISupportInitialize)image16).BeginInit();
            ((ISupportInitialize)txtTiempoConectado.Properties).BeginInit();
            ((ISupportInitialize)txtPico.Properties).BeginInit();
            ((ISupportInitialize)txtOyentes.Properties).BeginInit();
            ((ISupportInitialize)gridActividad).BeginInit();
            ((ISupportInitialize)gridView2).BeginInit();
            tabServidores.SuspendLayout();
            ((ISupportInitialize)grid).BeginInit();
            ((ISupportInitialize)gridView1).BeginInit();
            ((ISupportInitialize)R.Properties).BeginInit();
            ((ISupportInitialize)L.Properties).BeginInit();
            ((ISupportInitialize)comboFuente.Properties).BeginInit();
            ((ISupportInitialize)checkReconectar.Properties).BeginInit();
            ((ISupportInitialize)spinReconectar.Properties).BeginInit();
            ((ISupportInitialize)checkConectarOnLoad.Properties).BeginInit();
            ((ISupportInitialize)comboServidores.Properties).BeginInit();
            ((ISupportInitialize)panelControl3).BeginInit();
            panelControl3.SuspendLayout();
            SuspendLayout();
            // 
            // tabControl
            // 
            tabControl.Dock = DockStyle.Fill;
            tabControl.HeaderLocation = TabHeaderLocation.Bottom;
            tabControl.Images = image32;
            tabControl.Location = new Point(0, 0);
            tabControl.Name = "tabControl";
            tabControl.SelectedTabPage = tabConfig;
            tabControl.Size = new Size(657, 605);
            tabControl.TabIndex = 0;
            tabControl.TabPages.AddRange(new XtraTabPage[] { tabConfig, tabServidores });
            tabControl.SelectedPageChanging += tabControl_SelectedPageChanging;
            // 
            // image32
            // 
            image32.ImageSize = new Size(32, 32);
            image32.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("image32.ImageStream");
            image32.Images.SetKeyName(0, "cancel.png");
            image32.Images.SetKeyName(1, "execute.png");
            image32.Images.SetKeyName(2, "info.png");
            image32.Images.SetKeyName(3, "server_network_green.png");
            image32.Images.SetKeyName(4, "tool_pencil.png");
            image32.Images.SetKeyName(5, "add.png");
            image32.Images.SetKeyName(6, "delete.png");
            // 
            // tabConfig
            // 
            tabConfig.Controls.Add(botLimpiar);
            tabConfig.Controls.Add(txtTiempoConectado);
            tabConfig.Controls.Add(txtPico);
            tabConfig.Controls.Add(txtOyentes);
            tabConfig.Controls.Add(labelControl9);
            tabConfig.Controls.Add(labelControl8);
            tabConfig.Controls.Add(labelControl7);
            tabConfig.Controls.Add(gridActividad);
            tabConfig.ImageIndex = 2;
            tabConfig.Name = "tabConfig";
            tabConfig.Size = new Size(655, 559);
            tabConfig.Text = "Notificaciones";
            // 
            // botLimpiar
            // 
            botLimpiar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            botLimpiar.ImageIndex = 0;
            botLimpiar.ImageList = image16;
            botLimpiar.Location = new Point(629, 133);
            botLimpiar.Name = "botLimpiar";
            botLimpiar.Size = new Size(23, 22);
            botLimpiar.TabIndex = 70;
            botLimpiar.Click += botLimpiar_Click;
            // 
            // image16
            // 
            image16.ImageStream = (DevExpress.Utils.ImageCollectionStreamer)resources.GetObject("image16.ImageStream");
            image16.Images.SetKeyName(0, "delete.png");
            // 
            // txtTiempoConectado
            // 
            txtTiempoConectado.Location = new Point(142, 529);
            txtTiempoConectado.Name = "txtTiempoConectado";
            txtTiempoConectado.Properties.Appearance.Font = new Font("Tahoma", 10F);
            txtTiempoConectado.Properties.Appearance.Options.UseFont = true;
            txtTiempoConectado.Properties.Appearance.Options.UseTextOptions = true;
            txtTiempoConectado.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtTiempoConectado.Size = new Size(203, 22);
            txtTiempoConectado.TabIndex = 77;
            // 
            // txtPico
            // 
            txtPico.Location = new Point(75, 529);
            txtPico.Name = "txtPico";
            txtPico.Properties.Appearance.Font = new Font("Tahoma", 10F);
            txtPico.Properties.Appearance.Options.UseFont = true;
            txtPico.Properties.Appearance.Options.UseTextOptions = true;
            txtPico.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtPico.Size = new Size(61, 22);
            txtPico.TabIndex = 76;
            // 
            // txtOyentes
            // 
            txtOyentes.EditValue = "";
            txtOyentes.Location = new Point(8, 530);
            txtOyentes.Name = "txtOyentes";
            txtOyentes.Properties.Appearance.Font = new Font("Tahoma", 10F);
            txtOyentes.Properties.Appearance.Options.UseFont = true;
            txtOyentes.Properties.Appearance.Options.UseTextOptions = true;
            txtOyentes.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            txtOyentes.Size = new Size(61, 22);
            txtOyentes.TabIndex = 75;
            // 
            // labelControl9
            // 
            labelControl9.Location = new Point(256, 514);
            labelControl9.Name = "labelControl9";
            labelControl9.Size = new Size(89, 13);
            labelControl9.TabIndex = 74;
            labelControl9.Text = "Tiempo Conectado";
            // 
            // labelControl8
            // 
            labelControl8.Location = new Point(90, 514);
            labelControl8.Name = "labelControl8";
            labelControl8.Size = new Size(46, 13);
            labelControl8.TabIndex = 73;
            labelControl8.Text = "Pico Max.";
            // 
            // labelControl7
            // 
            labelControl7.Location = new Point(28, 514);
            labelControl7.Name = "labelControl7";
            labelControl7.Size = new Size(41, 13);
            labelControl7.TabIndex = 72;
            labelControl7.Text = "Oyentes";
            // 
            // gridActividad
            // 
            gridActividad.AllowDrop = true;
            gridActividad.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            gridActividad.Font = new Font("Tahoma", 8.25F);
            gridActividad.Location = new Point(8, 153);
            gridActividad.MainView = gridView2;
            gridActividad.Name = "gridActividad";
            gridActividad.Size = new Size(644, 358);
            gridActividad.TabIndex = 71;
            gridActividad.ViewCollection.AddRange(new BaseView[] { gridView2 });
            // 
            // gridView2
            // 
            gridView2.Appearance.Row.Font = new Font("Tahoma", 10F);
            gridView2.Appearance.Row.Options.UseFont = true;
            gridView2.Columns.AddRange(new GridColumn[] { gridColumn1, gridColumn2, gridColumn3 });
            gridView2.FocusRectStyle = DrawFocusRectStyle.None;
            gridView2.GridControl = gridActividad;
            gridView2.HorzScrollVisibility = ScrollVisibility.Always;
            gridView2.Name = "gridView2";
            gridView2.OptionsBehavior.Editable = false;
            gridView2.OptionsCustomization.AllowFilter = false;
            gridView2.OptionsCustomization.AllowGroup = false;
            gridView2.OptionsCustomization.AllowSort = false;
            gridView2.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView2.OptionsSelection.MultiSelect = true;
            gridView2.OptionsView.BestFitMaxRowCount = 9;
            gridView2.OptionsView.ColumnAutoWidth = false;
            gridView2.OptionsView.ShowDetailButtons = false;
            gridView2.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gridView2.OptionsView.ShowGroupExpandCollapseButtons = false;
            gridView2.OptionsView.ShowGroupPanel = false;
            gridView2.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            gridView2.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            gridView2.RowSeparatorHeight = 1;
            gridView2.VertScrollVisibility = ScrollVisibility.Always;
            // 
            // gridColumn1
            // 
            gridColumn1.Caption = "Fecha";
            gridColumn1.DisplayFormat.FormatString = "dd/MM HH:mm:ss";
            gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
            gridColumn1.FieldName = "Fecha";
            gridColumn1.Name = "gridColumn1";
            gridColumn1.Visible = true;
            gridColumn1.VisibleIndex = 0;
            gridColumn1.Width = 125;
            // 
            // gridColumn2
            // 
            gridColumn2.Caption = "Notificación";
            gridColumn2.FieldName = "Notificacion";
            gridColumn2.Name = "gridColumn2";
            gridColumn2.Visible = true;
            gridColumn2.VisibleIndex = 1;
            gridColumn2.Width = 398;
            // 
            // gridColumn3
            // 
            gridColumn3.Caption = "Oyentes";
            gridColumn3.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Numeric;
            gridColumn3.FieldName = "Oyentes";
            gridColumn3.Name = "gridColumn3";
            gridColumn3.Visible = true;
            gridColumn3.VisibleIndex = 2;
            // 
            // tabServidores
            // 
            tabServidores.Controls.Add(botBorrar);
            tabServidores.Controls.Add(botModificar);
            tabServidores.Controls.Add(grid);
            tabServidores.Controls.Add(botNuevo);
            tabServidores.ImageIndex = 3;
            tabServidores.Name = "tabServidores";
            tabServidores.Padding = new Padding(8);
            tabServidores.Size = new Size(655, 559);
            tabServidores.Text = "Servidores";
            // 
            // botBorrar
            // 
            botBorrar.ImageIndex = 6;
            botBorrar.ImageList = image32;
            botBorrar.Location = new Point(11, 221);
            botBorrar.Name = "botBorrar";
            botBorrar.Size = new Size(90, 34);
            botBorrar.TabIndex = 6;
            botBorrar.Text = "Borrar";
            botBorrar.Click += botBorrar_Click;
            // 
            // botModificar
            // 
            botModificar.ImageIndex = 4;
            botModificar.ImageList = image32;
            botModificar.Location = new Point(11, 181);
            botModificar.Name = "botModificar";
            botModificar.Size = new Size(90, 34);
            botModificar.TabIndex = 7;
            botModificar.Text = "Modificar";
            botModificar.Click += botModificar_Click;
            // 
            // grid
            // 
            grid.AllowDrop = true;
            grid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            grid.Font = new Font("Tahoma", 8.25F);
            grid.Location = new Point(107, 142);
            grid.MainView = gridView1;
            grid.Name = "grid";
            grid.Size = new Size(548, 414);
            grid.TabIndex = 29;
            grid.ViewCollection.AddRange(new BaseView[] { gridView1 });
            // 
            // gridView1
            // 
            gridView1.Appearance.Row.Font = new Font("Tahoma", 10F);
            gridView1.Appearance.Row.Options.UseFont = true;
            gridView1.Columns.AddRange(new GridColumn[] { colNombre, gridColumn4, colAddress, colPort, colTipo, colStationName, colPass });
            gridView1.FocusRectStyle = DrawFocusRectStyle.None;
            gridView1.GridControl = grid;
            gridView1.HorzScrollVisibility = ScrollVisibility.Always;
            gridView1.Name = "gridView1";
            gridView1.OptionsBehavior.Editable = false;
            gridView1.OptionsCustomization.AllowFilter = false;
            gridView1.OptionsCustomization.AllowGroup = false;
            gridView1.OptionsCustomization.AllowSort = false;
            gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            gridView1.OptionsSelection.MultiSelect = true;
            gridView1.OptionsView.BestFitMaxRowCount = 9;
            gridView1.OptionsView.ColumnAutoWidth = false;
            gridView1.OptionsView.ShowDetailButtons = false;
            gridView1.OptionsView.ShowFilterPanelMode = ShowFilterPanelMode.Never;
            gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
            gridView1.OptionsView.ShowGroupPanel = false;
            gridView1.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            gridView1.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            gridView1.RowSeparatorHeight = 1;
            gridView1.VertScrollVisibility = ScrollVisibility.Always;
            // 
            // colNombre
            // 
            colNombre.Caption = "Nombre Interno";
            colNombre.FieldName = "NombreInterno";
            colNombre.Name = "colNombre";
            colNombre.Visible = true;
            colNombre.VisibleIndex = 0;
            colNombre.Width = 145;
            // 
            // gridColumn4
            // 
            gridColumn4.Caption = "Encoder";
            gridColumn4.FieldName = "Encoder";
            gridColumn4.Name = "gridColumn4";
            gridColumn4.Visible = true;
            gridColumn4.VisibleIndex = 1;
            // 
            // colAddress
            // 
            colAddress.Caption = "Dirección IP";
            colAddress.FieldName = "Address";
            colAddress.Name = "colAddress";
            colAddress.Visible = true;
            colAddress.VisibleIndex = 2;
            colAddress.Width = 175;
            // 
            // colPort
            // 
            colPort.AppearanceCell.Options.UseTextOptions = true;
            colPort.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            colPort.Caption = "Puerto";
            colPort.FieldName = "Port";
            colPort.Name = "colPort";
            colPort.Visible = true;
            colPort.VisibleIndex = 3;
            colPort.Width = 66;
            // 
            // colTipo
            // 
            colTipo.AppearanceCell.Options.UseTextOptions = true;
            colTipo.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            colTipo.Caption = "Tipo";
            colTipo.FieldName = "Tipo";
            colTipo.Name = "colTipo";
            colTipo.Visible = true;
            colTipo.VisibleIndex = 4;
            // 
            // colStationName
            // 
            colStationName.Caption = "Nombre Visible";
            colStationName.FieldName = "NombreDeEstacion";
            colStationName.Name = "colStationName";
            colStationName.Visible = true;
            colStationName.VisibleIndex = 5;
            colStationName.Width = 200;
            // 
            // colPass
            // 
            colPass.Caption = "Password";
            colPass.FieldName = "Password";
            colPass.Name = "colPass";
            colPass.Visible = true;
            colPass.VisibleIndex = 6;
            colPass.Width = 150;
            // 
            // botNuevo
            // 
            botNuevo.ImageIndex = 5;
            botNuevo.ImageList = image32;
            botNuevo.Location = new Point(11, 142);
            botNuevo.Name = "botNuevo";
            botNuevo.Size = new Size(90, 34);
            botNuevo.TabIndex = 5;
            botNuevo.Text = "Nuevo";
            botNuevo.Click += botNuevo_Click;
            // 
            // labelControl3
            // 
            labelControl3.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            labelControl3.Location = new Point(589, 113);
            labelControl3.Name = "labelControl3";
            labelControl3.Size = new Size(59, 13);
            labelControl3.TabIndex = 70;
            labelControl3.Text = "señal subida";
            // 
            // R
            // 
            R.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            R.Location = new Point(624, 7);
            R.Name = "R";
            R.Properties.Maximum = 32765;
            R.Properties.ProgressKind = ProgressKind.Vertical;
            R.Size = new Size(18, 104);
            R.TabIndex = 69;
            // 
            // botConnect
            // 
            botConnect.ImageIndex = 1;
            botConnect.ImageList = image32;
            botConnect.ImageLocation = ImageLocation.TopCenter;
            botConnect.Location = new Point(12, 16);
            botConnect.Name = "botConnect";
            botConnect.Size = new Size(55, 68);
            botConnect.TabIndex = 62;
            botConnect.Text = "Conectar";
            botConnect.Click += botConnect_Click;
            // 
            // L
            // 
            L.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            L.Location = new Point(594, 7);
            L.Name = "L";
            L.Properties.Maximum = 32765;
            L.Properties.ProgressKind = ProgressKind.Vertical;
            L.Size = new Size(18, 104);
            L.TabIndex = 68;
            // 
            // comboFuente
            // 
            comboFuente.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboFuente.EditValue = "";
            comboFuente.Location = new Point(280, 13);
            comboFuente.Name = "comboFuente";
            comboFuente.Properties.Appearance.Font = new Font("Tahoma", 10F);
            comboFuente.Properties.Appearance.Options.UseFont = true;
            comboFuente.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboFuente.Properties.Items.AddRange(new object[] { "alleTia", "Dispositivo de grabación de Windows" });
            comboFuente.Size = new Size(299, 22);
            comboFuente.TabIndex = 66;
            comboFuente.SelectedIndexChanged += comboFuente_SelectedIndexChanged;
            // 
            // labelControl5
            // 
            labelControl5.Appearance.Font = new Font("Tahoma", 10F);
            labelControl5.Location = new Point(148, 16);
            labelControl5.Name = "labelControl5";
            labelControl5.Size = new Size(98, 16);
            labelControl5.TabIndex = 53;
            labelControl5.Text = "Fuente de Audio:";
            // 
            // botDesconn
            // 
            botDesconn.ImageIndex = 0;
            botDesconn.ImageList = image32;
            botDesconn.ImageLocation = ImageLocation.TopCenter;
            botDesconn.Location = new Point(74, 16);
            botDesconn.Name = "botDesconn";
            botDesconn.Size = new Size(55, 68);
            botDesconn.TabIndex = 65;
            botDesconn.Text = "Detener";
            botDesconn.Click += botDesconn_Click;
            // 
            // checkReconectar
            // 
            checkReconectar.Location = new Point(200, 93);
            checkReconectar.Name = "checkReconectar";
            checkReconectar.Properties.Caption = "Si se interrumpe, reconectar automáticamente en";
            checkReconectar.Size = new Size(263, 19);
            checkReconectar.TabIndex = 56;
            // 
            // spinReconectar
            // 
            spinReconectar.EditValue = new decimal(new int[] { 10, 0, 0, 0 });
            spinReconectar.Location = new Point(469, 93);
            spinReconectar.Name = "spinReconectar";
            spinReconectar.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton() });
            spinReconectar.Properties.IsFloatValue = false;
            spinReconectar.Properties.Mask.EditMask = "N00";
            spinReconectar.Properties.MaxValue = new decimal(new int[] { 300, 0, 0, 0 });
            spinReconectar.Size = new Size(50, 20);
            spinReconectar.TabIndex = 57;
            // 
            // labelControl1
            // 
            labelControl1.Appearance.Font = new Font("Tahoma", 10F);
            labelControl1.Location = new Point(148, 47);
            labelControl1.Name = "labelControl1";
            labelControl1.Size = new Size(119, 16);
            labelControl1.TabIndex = 60;
            labelControl1.Text = "Conectar a Servidor:";
            // 
            // checkConectarOnLoad
            // 
            checkConectarOnLoad.Location = new Point(7, 93);
            checkConectarOnLoad.Name = "checkConectarOnLoad";
            checkConectarOnLoad.Properties.Caption = "Conectar al iniciar alleTia";
            checkConectarOnLoad.Size = new Size(163, 19);
            checkConectarOnLoad.TabIndex = 55;
            // 
            // comboServidores
            // 
            comboServidores.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            comboServidores.EditValue = "";
            comboServidores.Location = new Point(280, 44);
            comboServidores.Name = "comboServidores";
            comboServidores.Properties.Appearance.Font = new Font("Tahoma", 10F);
            comboServidores.Properties.Appearance.Options.UseFont = true;
            comboServidores.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            comboServidores.Size = new Size(299, 22);
            comboServidores.TabIndex = 59;
            comboServidores.SelectedIndexChanged += comboServidores_SelectedIndexChanged;
            // 
            // labelseg
            // 
            labelseg.Location = new Point(525, 96);
            labelseg.Name = "labelseg";
            labelseg.Size = new Size(46, 13);
            labelseg.TabIndex = 58;
            labelseg.Text = "segundos";
            // 
            // botCerrar
            // 
            botCerrar.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            botCerrar.Location = new Point(549, 568);
            botCerrar.Name = "botCerrar";
            botCerrar.Size = new Size(100, 33);
            botCerrar.TabIndex = 61;
            botCerrar.Text = "Cerrar";
            botCerrar.Click += botCerrar_Click;
            // 
            // timer1
            // 
            timer1.Enabled = true;
            timer1.Interval = 50;
            timer1.Tick += timer1_Tick;
            // 
            // panelControl3
            // 
            panelControl3.Controls.Add(labelControl3);
            panelControl3.Controls.Add(botConnect);
            panelControl3.Controls.Add(R);
            panelControl3.Controls.Add(labelseg);
            panelControl3.Controls.Add(comboServidores);
            panelControl3.Controls.Add(L);
            panelControl3.Controls.Add(checkConectarOnLoad);
            panelControl3.Controls.Add(comboFuente);
            panelControl3.Controls.Add(labelControl1);
            panelControl3.Controls.Add(labelControl5);
            panelControl3.Controls.Add(spinReconectar);
            panelControl3.Controls.Add(botDesconn);
            panelControl3.Controls.Add(checkReconectar);
            panelControl3.Dock = DockStyle.Top;
            panelControl3.Location = new Point(0, 0);
            panelControl3.Name = "panelControl3";
            panelControl3.Size = new Size(657, 131);
            panelControl3.TabIndex = 62;
            // 
            // backDetener
            // 
            backDetener.DoWork += backDetener_DoWork;
            backDetener.RunWorkerCompleted += backDetener_RunWorkerCompleted;
            // 
            // FormStreaming
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(657, 605);
            Controls.Add(panelControl3);
            Controls.Add(botCerrar);
            Controls.Add(tabControl);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "FormStreaming";
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Streaming";
            FormClosing += FormStreaming_FormClosing;
            Load += FormStreaming_Load;
            ((ISupportInitialize)tabControl).EndInit();
            tabControl.ResumeLayout(false);
            ((ISupportInitialize)image32).EndInit();
            tabConfig.ResumeLayout(false);
            tabConfig.PerformLayout();
            ((ISupportInitialize)image16).EndInit();
            ((ISupportInitialize)txtTiempoConectado.Properties).EndInit();
            ((ISupportInitialize)txtPico.Properties).EndInit();
            ((ISupportInitialize)txtOyentes.Properties).EndInit();
            ((ISupportInitialize)gridActividad).EndInit();
            ((ISupportInitialize)gridView2).EndInit();
            tabServidores.ResumeLayout(false);
            ((ISupportInitialize)grid).EndInit();
            ((ISupportInitialize)gridView1).EndInit();
            ((ISupportInitialize)R.Properties).EndInit();
            ((ISupportInitialize)L.Properties).EndInit();
            ((ISupportInitialize)comboFuente.Properties).EndInit();
            ((ISupportInitialize)checkReconectar.Properties).EndInit();
            ((ISupportInitialize)spinReconectar.Properties).EndInit();
            ((ISupportInitialize)checkConectarOnLoad.Properties).EndInit();
            ((ISupportInitialize)comboServidores.Properties).EndInit();
            ((ISupportInitialize)panelControl3).EndInit();
            panelControl3.ResumeLayout(false);
            panelControl3.PerformLayout();
            ResumeLayout(false);
        }
    }
}
