/*
 * Keeps a list of configured events (eventos) and a time-ordered list of their upcoming instances
 * (dt), and hands those instances to the host when they fall due. Every edit, enable toggle or
 * check run ends in reloadProximos, which rebuilds dt from the configured events for a window that
 * starts at the end of the current audio. The host polls ProveerEventosInminentes to take the
 * instances due by then, and calls BorrarDeLista once an instance has been dealt with. The enable
 * checkbox is saved to Properties.Settings.Default.AutoEvento, which is the value
 * ProveerEventosInminentes reads. The flag iniciando stops reloads until the constructor has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleTia.clases;

namespace alleTia.controles
{
    public partial class UCEventos : XtraUserControl
    {
        /// <summary>
        /// Raised after the upcoming list has been rebuilt (revisarEventos) and when events are
        /// switched on.
        /// </summary>
        public event EventHandler<EventArgs> InsertarEvento;

        public event EventHandler<EventoOnAirEventArgs> RetirarEvento;

        /// <summary>
        /// Raised when the checkbox turns events off, before dt is emptied.
        /// </summary>
        public event EventHandler<EventArgs> EventosSuspendidos;

        private const int _imageError = 9;
        private Eventos eventos = new Eventos();
        /// <summary>
        /// Upcoming instances bound to gridProximos; ProveerEventosInminentes stops at the first
        /// late entry, so it relies on this list being in Horario order.
        /// </summary>
        private BindingList<EventoProximo> dt = new BindingList<EventoProximo>();
        private DateTime _horarioPrimerEventoEnLista = DateTime.MinValue;
        private DateTime ultimoInsert = DateTime.MinValue;
        private bool iniciando;


        public UCEventos()
        {
            InitializeComponent();
            // Setting the checkbox or the spinner below fires handlers that call reloadProximos;
            // while this flag is set they return at once, and one reload runs at the end. No
            // handlers can be attached to the public events yet, so habilitar raises nothing here.
            iniciando = true;
            eventos.Load();
            initFlags();
            chHabilitado.Checked = Properties.Settings.Default.AutoEvento;
            this.habilitar();
            grid.DataSource = eventos.Items;
            spinHoras.Value = 2;
            iniciando = false;
            reloadProximos();
        }

        /// <summary>
        /// Reads the events from storage again, rebinds the edit grid and rebuilds the upcoming
        /// list.
        /// </summary>
        public void RefreshEventosRenombrados()
        {
            eventos.Load();
            grid.DataSource = eventos.Items;
            reloadProximos();
        }

        private void UCEventos_Load(object sender, EventArgs e)
        {
            verificarTodos();
            this.initComboFiltro();
        }

        /// <summary>
        /// Each item's value is the same as its image index, so a Flag value of n shows image n of
        /// image24. One editor is shared by the Flag column of both grids.
        /// </summary>
        private void initFlags()
        {
            DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox c = grid.RepositoryItems.Add("ImageComboBoxEdit") as DevExpress.XtraEditors.Repository.RepositoryItemImageComboBox;
            c.SmallImages = this.image24;
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Audio", 0, 0));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Carpeta", 1, 1));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Lista", 2, 2));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Rotacion", 3, 3));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Secuencia", 4, 4));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Hora", 5, 5));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Temperatura", 6, 6));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Humedad", 7, 7));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("WebRadio", 8, 8));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Vencido", 9, 9));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Error", 10, 10));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("PisarIntro", 11, 11));
            c.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("PisarOutro", 12, 12));
            c.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            
            gridView1.Columns["Flag"].ColumnEdit = c;
            gridView1.Columns["Flag"].Width = 4;

            gridView2.Columns["Flag"].ColumnEdit = c;
            gridView2.Columns["Flag"].Width = 4;
        }

        /// <summary>
        /// Marks each undelivered instance due by the end of the current audio as Entregado, so no
        /// later call returns it again. With the audio ending at 10:04:30 and entries at 10:00
        /// (already delivered), 10:04 and 10:06, only the 10:04 entry is returned, and the loop
        /// stops at 10:06. The result is empty when events are off or no end time is known.
        /// </summary>
        public List<EventoProximo> ProveerEventosInminentes()
        {
            this.lblFinCancion.Text = string.Format("audio actual termina: {0:HH:mm:ss}", datos.finalCancionActual);
            List<EventoProximo> ret = new List<EventoProximo>();

            if (!Properties.Settings.Default.AutoEvento) { return ret; }
            if (datos.finalCancionActual == DateTime.MinValue) { return ret; }

            for (int f = 0; f < dt.Count; f++)
            {
                if (dt[f].Horario > datos.finalCancionActual)
                {
                    break;
                }
                if (dt[f].Horario <= datos.finalCancionActual && !dt[f].Entregado)
                {
                    gridProximos.BeginUpdate();

                    dt[f].Entregado = true;
                    EventoProximo evProx = dt[f];

                    ret.Add(evProx);

                    gridProximos.EndUpdate();
                }
            }
            return ret;
        }

        /// <summary>
        /// The window starts at the end of the current audio, or at now if that is unknown, and
        /// ends a whole number of hours from now. Now 10:00, audio ends 10:03, spinner 2: window
        /// 10:03 to 12:00.
        /// </summary>
        private void reloadProximos()
        {
            if (iniciando) { return; }

            DateTime _Hasta = datos.Now.AddHours((int)spinHoras.Value);
            DateTime _Desde;
            if (datos.finalCancionActual == DateTime.MinValue)
            {
                _Desde = datos.Now;
            }
            else
            {
                _Desde = datos.finalCancionActual;
            }
            getProximos(_Desde, _Hasta);
            gridProximos.DataSource = dt;
            gridView2.RefreshData();
            if (dt.Count > 0)
            {
                _horarioPrimerEventoEnLista = dt[0].Horario;
            }
        }

        /// <summary>
        /// Keeps the focused row of the edit grid across the reload so the user's place is not
        /// lost.
        /// </summary>
        public void revisarEventos()
        {
            int fila = gridView1.FocusedRowHandle;
            reloadProximos();
            gridView1.FocusedRowHandle = fila;
            gridView1.SelectRow(fila);
            if (InsertarEvento != null)
            {
                InsertarEvento(this, new EventArgs());
            }
        }

        /// <summary>
        /// Returns after emptying the list when events are off. Only future instances of events
        /// without an error are kept.
        /// </summary>
        private void getProximos(DateTime Desde, DateTime Hasta)
        {
            if (!chHabilitado.Checked) { dt.Clear(); return; }

            List<EventoProximo> lstProximos = new List<EventoProximo>();
            for (int f = 0; f < eventos.Items.Count; f++)
            {
                EventoMaker evMaker = eventos.Items[f];
                List<DateTime> lstSalidas = evMaker.getSalidas(Desde, Hasta);
                foreach (DateTime salida in lstSalidas)
                {
                    if (salida > datos.Now && !evMaker.TieneError)
                    {
                        EventoProximo evProx = new EventoProximo(evMaker, salida);
                        evProx.Grupo = evMaker.Grupo;
                        evProx.Nombre = evMaker.Nombre;
                        evProx.Accion = evMaker.Tipo;
                        evProx.Archivo = evMaker.Archivo;
                        // Must run before dt.Clear below: it reads the old list, so instances
                        // already delivered keep their Entregado mark after a reload.
                        evProx.Entregado = getEntregado(salida, evMaker.Nombre);
                        evProx.Fuente = evMaker.Fuente;
                        evProx.Inmediato = evMaker.Inmediato;
                        lstProximos.Add(evProx);
                    }
                }
            }
            lstProximos.Sort();
            dt.Clear();
            foreach (EventoProximo evProx in lstProximos)
            {
                dt.Add(evProx);
            }
        }
        
        /// <summary>
        /// Times are compared as yyMMddHHmmss text, so two times in the same second count as equal
        /// and fractions of a second are ignored; the name must also match.
        /// </summary>
        private bool getEntregado(DateTime horario, string nombre)
        {
            if (dt.Count == 0) { return false; }
            string t = nombre;
            for (int f = 0; f < dt.Count; f++)
            {
                if (dt[f].Entregado)
                {
                    if (dt[f].Horario.ToString("yyMMddHHmmss") == horario.ToString("yyMMddHHmmss") && dt[f].Nombre == t)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
        
        private void spinHoras_EditValueChanged(object sender, EventArgs e)
        {
            reloadProximos();
        }

        /// <summary>
        /// Removes the instance with the given key and every instance marked Error. With
        /// borradoManual set the list is not rebuilt and InsertarEvento is not raised.
        /// </summary>
        public void BorrarDeLista(string clave, bool borradoManual = false)
        {
            bool fueBorrado = false;
            DateTime borrado = DateTime.MinValue;
            for (int f = 0; f < dt.Count; f++)
            {
                if (clave == dt[f].Clave)
                {
                    borrado = dt[f].Horario;
                    dt.RemoveAt(f);
                    fueBorrado = true;
                }
            }
            // Steps back after each removal so the entry that moves into the freed slot is checked
            // too.
            for (int f = 0; f < dt.Count; f++)
            {
                if (dt[f].Error)
                {
                    dt.RemoveAt(f);
                    f--;
                    fueBorrado = true;
                }
            }

            // If the list is now empty, the later of the audio end and one second after the
            // removed instance is used: removed at 10:00 with audio ending 10:05 gives 10:05,
            // while removed at 10:10 gives 10:10:01. Otherwise the first remaining time is used,
            // raised to one second after the removed time if it is earlier.
            if (fueBorrado)
            {
                if (dt.Count == 0)
                {
                    if (datos.finalCancionActual > borrado)
                    {
                        _horarioPrimerEventoEnLista = datos.finalCancionActual;
                    }
                    else
                    {
                        _horarioPrimerEventoEnLista = borrado.AddSeconds(1);
                    }
                }
                else
                {
                    _horarioPrimerEventoEnLista = Convert.ToDateTime(dt[0].Horario);
                    if (_horarioPrimerEventoEnLista < borrado)
                    {
                        _horarioPrimerEventoEnLista = borrado.AddSeconds(1);
                    }
                }
                if (!borradoManual)
                {
                    revisarEventos();
                }
            }
            gridView2.RefreshData();
        }

        private void botEditarEventos_Click(object sender, EventArgs e)
        {
            tabPrincipal.SelectedTabPage = tabEditar;
        }

        private void chHabilitado_CheckedChanged(object sender, EventArgs e)
        {
            habilitar();
        }

        /// <summary>
        /// Saves the choice first, because ProveerEventosInminentes reads the saved setting rather
        /// than the checkbox. When off, the reload empties dt because getProximos checks the
        /// checkbox.
        /// </summary>
        private void habilitar()
        {
            Properties.Settings.Default.AutoEvento = chHabilitado.Checked;
            Properties.Settings.Default.Save();
            if (chHabilitado.Checked)
            {
                pic.Image = Properties.Resources.apply_32x32;
                chHabilitado.Text = "Eventos Habilitados";
                lblFinCancion.Visible = true;
                _horarioPrimerEventoEnLista = datos.Now;
                reloadProximos();
                grid.Focus();
                if (InsertarEvento != null)
                {
                    InsertarEvento(this, new EventArgs());
                }
            }
            else
            {
                pic.Image = Properties.Resources.cancel_32x32;
                chHabilitado.Text = "Eventos Suspendidos";
                lblFinCancion.Visible = false;
                if (EventosSuspendidos != null)
                {
                    EventosSuspendidos(this, new EventArgs());
                }
                reloadProximos();
                grid.Focus();
            }
        }

        private void botNuevo_Click(object sender, EventArgs e)
        {
            string grupo = null;
            if (this.comboFiltro.Text != "Todos") { grupo = this.comboFiltro.Text; }
            EvEditorForm myForm = new EvEditorForm(null, datos.Now, getGrupos(),grupo);
            // A new event is only added when the dialog is confirmed and it returns an event.
            if (myForm.ShowDialog() == DialogResult.OK && myForm.ev != null)
            {
                actualizarEdicion(true, myForm.ev.clave, myForm);
            }
        }

        private void botModificar_Click(object sender, EventArgs e)
        {
            modificar();
        }

        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            modificar();
        }

        /// <summary>
        /// A negative row handle means no data row is focused, so there is nothing to edit.
        /// </summary>
        private void modificar()
        {
            if (gridView1.FocusedRowHandle < 0) { return; };
            EventoMaker ev = (EventoMaker)gridView1.GetFocusedRow();
            EvEditorForm myForm = new EvEditorForm(ev, datos.Now, getGrupos(), null);
            if (myForm.ShowDialog() == DialogResult.OK)
            {
                actualizarEdicion(false, ev.clave, myForm);
            }
        }

        private void botBorrar_Click(object sender, EventArgs e)
        {
            if (gridView1.FocusedRowHandle < 0) { return; };
            EventoMaker evBorrar = (EventoMaker)gridView1.GetFocusedRow();
            if (datos.Pregunta(string.Format("Borra el evento: {1} ({0})", evBorrar.FuenteStr, evBorrar.NombreStr)) == DialogResult.Yes)
            {
                eventos.Items.Remove(evBorrar);
                eventos.Save();
                gridView1.RefreshData();
                _horarioPrimerEventoEnLista = datos.finalCancionActual;
                revisarEventos();
                this.initComboFiltro();
            }
        }

        /// <summary>
        /// In edit mode, an OK result with no event means the event is removed. Otherwise the
        /// edited event is checked for errors and put in the place of the entry with the same key,
        /// so list order is kept. The group filter is rebuilt afterwards because the groups may
        /// have changed.
        /// </summary>
        private void actualizarEdicion(bool eventoNuevo, Guid claveEditando, EvEditorForm myForm)
        {
            if (eventoNuevo)
            {
                eventos.Items.Add(myForm.ev);
            }
            else
            {
                EventoMaker evBorrar = eventos.getEvento(claveEditando);
                if (myForm.ev == null)
                {
                    eventos.Items.Remove(evBorrar);
                }
                else
                {
                    for (int f = 0; f < eventos.Items.Count; f++)
                    {
                        if (eventos.Items[f].clave == claveEditando)
                        {
                            myForm.ev.verificarError();
                            eventos.Items[f] = myForm.ev;
                            break;
                        }
                    }
                }
            }
            eventos.Save();
            gridView1.RefreshData();
            _horarioPrimerEventoEnLista = datos.finalCancionActual;
            revisarEventos();
            this.initComboFiltro();
        }

        private void botExpirador_Click(object sender, EventArgs e)
        {
            if (datos.Pregunta("Borra todos los eventos que ya expiraron?") == DialogResult.Yes)
            {
                // After each removal the index is set to -1 so the scan starts again from the
                // first entry; the loop ends when a full pass finds nothing expired.
                for (int f = 0; f < eventos.Items.Count; f++)
                {
                    EventoMaker ev = eventos.Items[f];
                    if (ev.getVencido(datos.Now))
                    {
                        eventos.Items.RemoveAt(f);
                        f = -1;
                    }
                }
                eventos.Save();
                gridView1.RefreshData();
                _horarioPrimerEventoEnLista = datos.finalCancionActual;
                revisarEventos();
            }
        }

        private void botVerificar_Click(object sender, EventArgs e)
        {
            VerificarEventos();
            gridView1.Focus();
        }

        /// <summary>
        /// RunWorkerAsync throws InvalidOperationException if the worker is still busy.
        /// </summary>
        public void VerificarEventos()
        {
            backVerificar.RunWorkerAsync();
        }

        private void verificarTodos()
        {
            foreach (EventoMaker ev in eventos.Items)
            {
                ev.verificarError();
            }
        }

        /// <summary>
        /// The work is sent back to the UI thread with BeginInvoke, which does not wait, so the
        /// worker finishes before the checks run and the grids are only touched from the UI thread.
        /// </summary>
        private void backVerificar_DoWork(object sender, DoWorkEventArgs e)
        {
            MethodInvoker d = delegate()
            {
                ClassHTH.CheckCarpetaHTH();
                verificarTodos();
                gridView1.RefreshData();
                _horarioPrimerEventoEnLista = datos.finalCancionActual;
                revisarEventos();
            };
            if (InvokeRequired)
            {
                BeginInvoke(d);
            }
            else
            {
                d();
            }
        }

        /// <summary>
        /// Reloads only when events are on and the upcoming list is empty; otherwise does nothing.
        /// </summary>
        internal void CheckEventosSiProximosEstaVacio()
        {
            if (dt.Count > 0) { return; }
            if (!chHabilitado.Checked) { return; }
            _horarioPrimerEventoEnLista = datos.Now;
            reloadProximos();
        }

        /// <summary>
        /// Distinct group names, with null or blank ones skipped, sorted for the editor and the
        /// filter combo.
        /// </summary>
        private List<string> getGrupos()
        {
            List<string> r = new List<string>();
            string g;
            foreach (EventoMaker ev in eventos.Items)
            {
                if (!string.IsNullOrWhiteSpace(ev.Grupo))
                {
                    g = ev.Grupo;
                    if (!r.Contains(g)) { r.Add(g); }
                }
            }
            r.Sort();
            return r;
        }

        private void initComboFiltro()
        {
            string currentSelected = this.comboFiltro.Text;
            this.comboFiltro.Properties.Items.Clear();
            this.comboFiltro.Properties.Items.Add("Todos");
            this.comboFiltro.Properties.Items.AddRange(this.getGrupos());
            if (this.comboFiltro.Properties.Items.Contains(currentSelected))
            {
                this.comboFiltro.Text = currentSelected;
            }
            else
            {
                this.comboFiltro.SelectedIndex = 0;
            }
        }

        private void tabPrincipal_SelectedPageChanged(object sender, DevExpress.XtraTab.TabPageChangedEventArgs e)
        {

        }

        private void comboFiltro_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.comboFiltro.Text == "Todos")
            {
                this.gridView1.ActiveFilterString = "";
            }
            else
            {
                // Single quotes are doubled so the name stays one literal in the filter: O'Neil
                // becomes [Grupo] = 'O''Neil'.
                this.gridView1.ActiveFilterString = string.Format("[Grupo] = '{0}'", (this.comboFiltro.Text ?? "").Replace("'", "''"));
            }
            this.grid.Focus();
        }

    }
}
