/*
 * Shows the upcoming "tandas" (.m3u playlists in the configured tandas folder) in a grid and hands
 * them to the player as their times come due. The list `dt` holds every tanda whose Horario falls
 * between the end of the current song (or now) and now plus the `spinHoras` hours, sorted by time.
 * `ProveerTandasInminentes` hands out rows that are due and marks them Entregado, and
 * `BorrarDeLista` removes played or failed rows and reloads. A FileSystemWatcher reloads the list
 * 10 seconds after the last folder change. A 30-second timer moves the next day's yyyy-MM-dd
 * subfolder into the root folder after 23:55.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraScheduler;
using DevExpress.XtraGrid.Columns;
using alleTia.Properties;
using System.IO;
using DevExpress.XtraGrid.Views.Base;
using alleTia.clases;

namespace alleTia.controles {
    public partial class UCTandas : DevExpress.XtraEditors.XtraUserControl {

        /// <summary>
        /// Raised after the list is rebuilt or tandas are re-enabled, so the listener can ask for
        /// due tandas again.
        /// </summary>
        public event EventHandler<EventArgs> InsertarTanda;
        /// <summary>
        /// Raised by `retirarTandasEnLista2` with the Clave of each row that was already delivered.
        /// </summary>
        public event EventHandler<EventoOnAirEventArgs> RetirarTanda;
        public event EventHandler<EventArgs> TandasSuspendidas;

        /// <summary>
        /// Bound to the grid and rebuilt by `getProximas`, sorted by Horario;
        /// `ProveerTandasInminentes` relies on that order.
        /// </summary>
        private BindingList<TipoTanda> dt = new BindingList<TipoTanda>();
        private bool iniciando;
        /// <summary>
        /// DateTime.MinValue means unset; otherwise it holds the Horario of the first listed row,
        /// or a time pushed forward when the list empties.
        /// </summary>
        DateTime _horarioPrimerTandaEnLista = DateTime.MinValue;
        FileSystemWatcher observador;
        /// <summary>
        /// True while `usarArchivosDeTandaDelDia` moves files, so the watcher events this causes
        /// are ignored.
        /// </summary>
        bool moviendoTandasDeSubCarpeta;
        /// <summary>
        /// DateTime.MinValue until the nightly copy has run; while set, tomorrow's tandas are read
        /// from the root folder, and it is cleared once the date changes.
        /// </summary>
        DateTime _horarioCopiaDeTandas;

        public UCTandas() {
            InitializeComponent();

            // Setting Checked and spinHoras below can fire their change handlers; `reloadProximas`
            // returns early while this is true, so only the final call at the end loads the list.
            iniciando = true;
            initFlags();
            chHabilitado.Checked = Settings.Default.AutoTanda;

            grid.DataSource = dt;
            spinHoras.Value = 3;
            initObservador();
            lblCambios.Text = "";
            // Runs first, so a folder for today is moved into the root folder before anything
            // reads it.
            checkSubCarpetaTandasDeHoy();
            _horarioCopiaDeTandas = DateTime.MinValue;
            // When the control is created after 23:55, this copies tomorrow's folder right away
            // instead of waiting for the first timer tick.
            onCopiarTandas();
            timerHora.Start();

            iniciando = false;
            reloadProximas();
        }

        /// <summary>
        /// Removes every row with this Clave, then every row flagged Error. The i-- re-checks the
        /// row that shifted into the freed index; for example, with keys [A, A, B] and clave A,
        /// both A rows go.
        /// </summary>
        public void BorrarDeLista(string clave, bool borradoManual = false) {
            bool cambioLista = false;
            for (int i = 0; i < dt.Count; i++) {
                if (clave == dt[i].Clave) {
                    dt.RemoveAt(i);
                    i--;
                    cambioLista = true;
                }
            }
            for (int i = 0; i < dt.Count; i++) {
                if (dt[i].Error) {
                    dt.RemoveAt(i);
                    i--;
                    cambioLista = true;
                }
            }


            // Moves the first-tanda time forward: when the list is now empty, it takes the end of
            // the current song if that is later, otherwise it adds one minute; when rows remain,
            // it takes the first row's Horario.
            if (cambioLista) {
                if (dt.Count == 0) {
                    if (datos.finalCancionActual > _horarioPrimerTandaEnLista) {
                        _horarioPrimerTandaEnLista = datos.finalCancionActual;
                    } else {
                        _horarioPrimerTandaEnLista = _horarioPrimerTandaEnLista.AddMinutes(1);
                    }
                } else {
                    _horarioPrimerTandaEnLista = Convert.ToDateTime(dt[0].Horario);
                }

                // A manual delete leaves the list as it is and does not raise InsertarTanda.
                if (borradoManual == false) {
                    revisarTandas();
                }
            }
        }

        /// <summary>
        /// Acts only when the list is empty and tandas are enabled. When finalCancionActual equals
        /// the stored time, the time is left unchanged before the reload.
        /// </summary>
        public void CheckTandasSiProximasEstaVacio() {
            if (dt.Count == 0 && chHabilitado.Checked) {
                if (_horarioPrimerTandaEnLista == DateTime.MinValue) {
                    _horarioPrimerTandaEnLista = datos.Now;
                } else if (datos.finalCancionActual > _horarioPrimerTandaEnLista) {
                    _horarioPrimerTandaEnLista = datos.finalCancionActual;
                } else if (datos.finalCancionActual < _horarioPrimerTandaEnLista) {
                    _horarioPrimerTandaEnLista = _horarioPrimerTandaEnLista.AddMinutes(1);
                }
                reloadProximas();
            }
        }

        public List<TipoTanda> ProveerTandasInminentes() {
            // The label is refreshed on every call, even when nothing is returned.
            lblFinCancion.Text = String.Format("audio actual termina: {0:HH:mm:ss}", datos.finalCancionActual);

            List<TipoTanda> d = new List<TipoTanda>();
            // Returns an empty list when tandas are off or no song end time is known yet.
            if (Settings.Default.AutoTanda == false) {
                return d;
            }
            if (datos.finalCancionActual == DateTime.MinValue) {
                return d;
            }

            // Walks the sorted rows and stops at the first one after the song ends. For example,
            // with the song ending at 10:03:00 and rows at 10:00, 10:02 and 10:05, the first two
            // are returned if not yet delivered.
            for (int i = 0; i < dt.Count; i++) {
                if (dt[i].Horario > datos.finalCancionActual) {
                    break;
                }
                if (dt[i].Horario <= datos.finalCancionActual) {
                    if (!dt[i].Entregado) {
                        grid.BeginUpdate();
                        TipoTanda tt = dt[i];
                        d.Add(tt);
                        // Marking the row delivered keeps later calls from handing it out twice
                        // until the list is rebuilt.
                        dt[i].Entregado = true;
                        grid.EndUpdate();
                    }
                }
            }
            return d;
        }

        private void initFlags() {
            // The Bandera column shows an image: value 0 uses image 0 of image24 and value 1 uses
            // image 1, the same icon that `panelDiaAnterior` shows.
            RepositoryItemImageComboBox imgCombo = grid.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
            imgCombo.SmallImages = image24;
            imgCombo.Items.Add(new ImageComboBoxItem("Tanda", 0, 0));
            imgCombo.Items.Add(new ImageComboBoxItem("TandaError", 1, 1));
            imgCombo.GlyphAlignment = HorzAlignment.Center;
            gridView1.Columns["Bandera"].ColumnEdit = imgCombo;
            gridView1.Columns["Bandera"].Width = 4;
        }

        private void chHabilitado_CheckedChanged(object sender, EventArgs e) {
            habilitar();
        }

        private void habilitar() {
            // The checkbox state is saved to settings at once, so it survives a restart and is
            // what `ProveerTandasInminentes` checks.
            Settings.Default.AutoTanda = chHabilitado.Checked;
            Settings.Default.Save();

            if (chHabilitado.Checked) {
                pic.Image = Resources.apply_32x32;
                chHabilitado.Text = "Tandas Habilitadas";
                lblFinCancion.Visible = true;
                _horarioPrimerTandaEnLista = datos.Now;
                reloadProximas();
                grid.Focus();

                if (InsertarTanda != null) InsertarTanda(this, new EventArgs());

            } else {
                pic.Image = Resources.cancel_32x32;
                chHabilitado.Text = "Tandas Suspendidas";
                lblFinCancion.Visible = false;
                // Disabling raises the event first; the reload that follows empties `dt`, because
                // `getProximas` clears it while unchecked.
                if (TandasSuspendidas != null) TandasSuspendidas(this, new EventArgs());
                reloadProximas();
                grid.Focus();
            }
        }

        private void reloadProximas() {
            if (iniciando) return;
            // For example, at 22:00 with spinHoras at 3, hasta is 01:00 the next day, so
            // `getProximas` reads two days of files.
            DateTime hasta = datos.Now.AddHours((int)spinHoras.Value);
            DateTime desde;
            if (datos.finalCancionActual == DateTime.MinValue) {
                desde = datos.Now;
            } else {
                desde = datos.finalCancionActual;
            }

            getProximas(desde, hasta);
            grid.DataSource = dt;
            gridView1.RefreshData();
            if (dt.Count > 0) {
                _horarioPrimerTandaEnLista = Convert.ToDateTime(dt[0].Horario);
            }
        }

        /// <summary>
        /// Loads the files for each calendar date from desde through hasta, sorts them, and then
        /// keeps only rows inside [desde, hasta].
        /// </summary>
        private void getProximas(DateTime desde, DateTime hasta) {
            if (!chHabilitado.Checked) { dt.Clear(); return; }
            DateTime d = desde;
            List<TipoTanda> resultHoyMañana = new List<TipoTanda>();
            while (d.Date <= hasta.Date) {
                resultHoyMañana.AddRange(LoadArchivosdeTandas(d.Date));
                d = d.AddDays(1);
            }
            // ProveerTandasInminentes expects this order to put earlier Horario first.
            resultHoyMañana.Sort((a, b) => Nullable.Compare(a.Horario, b.Horario));

            dt.Clear();
            panelDiaAnterior.Visible = false;
            foreach (var tt in resultHoyMañana) {
                if (tt.Horario >= desde) {
                    if (tt.Horario <= hasta) {
                        if (tt.Bandera == 1) {
                            // Shows the warning panel when any kept row has Bandera 1, meaning it
                            // did not come from the folder expected for its day.
                            panelDiaAnterior.Visible = true;
                        }
                        // Every rebuilt row starts as not delivered.
                        tt.Entregado = false;
                        dt.Add(tt);
                        continue;
                    }
                }
            }
            return;
        }

        /// <summary>
        /// Raises RetirarTanda for each delivered row and clears its flag so it can be handed out
        /// again.
        /// </summary>
        private void retirarTandasEnLista2() {
            for (int i = 0; i < dt.Count; i++) {
                if (dt[i].Entregado) {
                    if (RetirarTanda != null) RetirarTanda(this, new EventoOnAirEventArgs(dt[i].Clave));
                    dt[i].Entregado = false;
                }
            }
            gridView1.RefreshData();
        }

        public void revisarTandas() {
            // Restores focus by row position, not by tanda, so after a reload the row at that
            // index may be a different one.
            int focusedRow = gridView1.FocusedRowHandle;

            reloadProximas();

            gridView1.FocusedRowHandle = focusedRow;
            gridView1.SelectRow(focusedRow);
            lblCambios.Text = "";
            if (this.InsertarTanda != null) InsertarTanda(this, new EventArgs());
        }

        private void spinHoras_EditValueChanged(object sender, EventArgs e) {
            reloadProximas();
        }

        /// <summary>
        /// Picks the folder for the day. Today's tandas come from the root folder. Tomorrow's also
        /// come from the root folder once the nightly copy has run. Any other day uses its
        /// yyyy-MM-dd subfolder if it exists, and falls back to the root folder if not.
        /// </summary>
        internal List<TipoTanda> LoadArchivosdeTandas(DateTime dia) {
            List<TipoTanda> tandas = new List<TipoTanda>();
            bool mostrarNombreSinSubCarpeta = true;
            try {
                string pathTandas = Settings.Default.folderTandas;
                if (datos.Now.Date != dia.Date) {
                    if (datos.Now.AddDays(1).Date == dia.Date && _horarioCopiaDeTandas != DateTime.MinValue) {
                        pathTandas = Settings.Default.folderTandas;
                        mostrarNombreSinSubCarpeta = true;
                    } else {
                        pathTandas = Path.Combine(pathTandas, dia.ToString("yyyy-MM-dd"));
                        mostrarNombreSinSubCarpeta = false;
                        if (!Directory.Exists(pathTandas)) {
                            pathTandas = Settings.Default.folderTandas;
                            mostrarNombreSinSubCarpeta = true;
                        }
                    }
                }

                List<string> d = new List<string>();
                // Only top-level .m3u files are read.
                string[] cancionesEnCola = Directory.GetFiles(pathTandas, "*.m3u", SearchOption.TopDirectoryOnly);
                foreach (string archivo in cancionesEnCola) {
                    d.Add(archivo);
                }

                TipoTanda dt;
                foreach (var a in d) {
                    dt = new TipoTanda(a, dia);
                    if (!mostrarNombreSinSubCarpeta) {
                        // Names from a subfolder are shown as "subfolder\name".
                        dt.Nombre = String.Format("{1}\\{0}", dt.Nombre, Path.GetFileName(Path.GetDirectoryName(dt.Archivo)));
                    }
                    dt.Bandera = getBandera(dia, dt.Archivo);
                    // Files whose Horario is null are dropped.
                    if (dt.Horario != null) {
                        tandas.Add(dt);
                    }

                }
                return tandas;
            } catch (Exception ex) {
                log.writeLine(String.Format("error al importar tandas: {0} {1}", ex.Source, ex.Message), LogType.Error);
                tandas = new List<TipoTanda>();
                return tandas;
            }
        }

        /// <summary>
        /// Returns 0 when the file's directory string equals the folder expected for that day (the
        /// same rule as in `LoadArchivosdeTandas`), and 1 otherwise.
        /// </summary>
        private int getBandera(DateTime dia, string archivo) {
            string path = Settings.Default.folderTandas;
            string pathSubCarpeta = Path.Combine(path, dia.ToString("yyyy-MM-dd"));
            if (dia.Date == datos.Now.Date) {
                if (Path.GetDirectoryName(archivo) == path) {
                    return 0;
                } else {
                    return 1;
                }
            } else if (dia.Date == datos.Now.AddDays(1).Date && _horarioCopiaDeTandas != DateTime.MinValue) {
                if (Path.GetDirectoryName(archivo) == path) {
                    return 0;
                } else {
                    return 1;
                }
            } else {
                if (Path.GetDirectoryName(archivo) == pathSubCarpeta) {
                    return 0;
                } else {
                    return 1;
                }
            }
        }

        private void gridView1_DoubleClick(object sender, EventArgs e) {
            // A negative handle means no data row is focused.
            if (gridView1.FocusedRowHandle < 0) return;
            using (EditorVerTanda ed = new EditorVerTanda()) {
                ed.Tanda = dt[gridView1.FocusedRowHandle].Archivo;
                ed.Text = dt[gridView1.FocusedRowHandle].Nombre;

                ed.ShowDialog();
            }
        }

        public void initObservador() {
            string p = Settings.Default.folderTandas;
            if (p != null && p != String.Empty && Directory.Exists(p)) {
                // Only created and deleted files and renames are watched; a file whose content
                // changes raises nothing.
                observador = new FileSystemWatcher(p) { EnableRaisingEvents = true };
                observador.Renamed += new RenamedEventHandler(onCambios);
                observador.Deleted += new FileSystemEventHandler(onCambios);
                observador.Created += new FileSystemEventHandler(onCambios);
            }
        }

        /// <summary>
        /// Runs on a watcher thread, so the UI work is marshalled with BeginInvoke. Restarting the
        /// timer on each event delays the reload until 10 seconds after the last change.
        /// </summary>
        private void onCambios(object sender, FileSystemEventArgs e) {
            if (moviendoTandasDeSubCarpeta == true) { return; }
            datos.nuevasTandas = true;
            MethodInvoker d = new MethodInvoker(() => {
                timerCambiosEnTandas.Stop();
                timerCambiosEnTandas.Interval = 10000;
                timerCambiosEnTandas.Start();
                lblCambios.Text = "Cambios detectados en tandas, un momento por favor...";
            });

            if (this.InvokeRequired || !this.IsHandleCreated) {
                this.BeginInvoke(d);
            } else {
                d();
            }
        }

        private void timer1_Tick(object sender, EventArgs e) {
            // Restarts from the first undelivered row and then stops the timer, so each burst of
            // changes causes one reload.
            _horarioPrimerTandaEnLista = getPrimerHorarioNoEntregado();
            revisarTandas();
            log.writeLine("Nuevas Tandas programadas", LogType.Info);
            timerCambiosEnTandas.Stop();
        }

        /// <summary>
        /// Returns the Horario of the first undelivered row, or the end of the current song when
        /// the list is empty or every row is delivered.
        /// </summary>
        private DateTime getPrimerHorarioNoEntregado() {
            DateTime h = datos.finalCancionActual;
            for (int i = 0; i < dt.Count; i++) {
                if (!dt[i].Entregado) {
                    h = Convert.ToDateTime(dt[i].Horario);
                    break;
                }
            }
            return h;
        }

        private bool hayTandasEnLista() {
            for (int i = 0; i < dt.Count; i++) {
                if (dt[i].Entregado) {
                    return true;
                }
            }
            return false;
        }

        private void checkSubCarpetaTandasDeHoy() {
            string path = Path.Combine(Settings.Default.folderTandas, datos.Now.ToString("yyyy-MM-dd"));
            if (Directory.Exists(path)) {
                copiarTandas(datos.Now.Date);
            }
        }

        /// <summary>
        /// A las 11:55 PM se copian las tandas del dia siguiente si es que hay una carpeta con el nombre aaaa-mm-dd
        /// </summary>
        private void timerHora_Tick(object sender, EventArgs e) {
            // The designer sets this timer to 30 seconds, so the 23:55 check runs at most 30
            // seconds late.
            onCopiarTandas();
        }

        private void onCopiarTandas() {
            DateTime checkHora;
            checkHora = new DateTime(datos.Now.Year, datos.Now.Month, datos.Now.Day, 23, 55, 0);

            // For example, a tick at 23:55:20 copies tomorrow's folder once. At 00:00:10 the
            // stored date is the day before, so the time is reset, and no copy happens until the
            // next night because 00:00 is not after 23:55.
            if (datos.Now.TimeOfDay > checkHora.TimeOfDay && _horarioCopiaDeTandas == DateTime.MinValue) {
                _horarioCopiaDeTandas = datos.Now;
                copiarTandasDeManana();
                reloadProximas();
            }

            if (_horarioCopiaDeTandas != DateTime.MinValue) {
                if (datos.Now.Date > _horarioCopiaDeTandas.Date) {
                    _horarioCopiaDeTandas = DateTime.MinValue;
                }
            }
        }

        /// <summary>
        /// Moves the day's subfolder into the root folder and then reads it; the loaded list is not
        /// kept.
        /// </summary>
        private void copiarTandas(DateTime dia) {
            usarArchivosDeTandaDelDia(dia);
            LoadArchivosdeTandas(dia);
        }

        private void copiarTandasDeManana() {
            DateTime dia = datos.Now.AddDays(1);
            usarArchivosDeTandaDelDia(dia);
            LoadArchivosdeTandas(dia);
        }

        private void usarArchivosDeTandaDelDia(DateTime dia) {
            try {
                string pathSubCarpeta = Path.Combine(Settings.Default.folderTandas, dia.ToString("yyyy-MM-dd"));
                if (Directory.Exists(pathSubCarpeta)) {
                    moviendoTandasDeSubCarpeta = true;
                    // Every top-level file in the root folder is deleted first, whatever its
                    // extension. File.Copy without overwrite would throw if a file with the same
                    // name were still there.
                    string[] todos = Directory.GetFiles(Settings.Default.folderTandas, "*.*", SearchOption.TopDirectoryOnly);
                    foreach (string file in todos) {
                        File.Delete(file);
                    }
                    string[] archivos = Directory.GetFiles(pathSubCarpeta, "*.*", SearchOption.TopDirectoryOnly);
                    foreach (string path in archivos) {
                        var ex = Path.Combine(Settings.Default.folderTandas, Path.GetFileName(path));
                        File.Copy(path, ex);//intenta copiar
                        File.Delete(path);
                    }

                    // Directory.Delete without recursion throws if the subfolder still holds a
                    // directory. The catch below then logs the error and clears the move flag.
                    Directory.Delete(pathSubCarpeta);
                    log.writeLine("Tandas copiadas: " + Path.GetFileName(pathSubCarpeta), LogType.Info);
                    moviendoTandasDeSubCarpeta = false;
                }
            } catch (Exception ex) {
                log.writeLine(String.Format("Error tandas prox dia: {0} {1}", ex.Source, ex.Message), LogType.Error);
                moviendoTandasDeSubCarpeta = false;
            }
        }
    }
}
