/*
 * Tests that drive the program's dialogs by calling their event handlers by name, never by real
 * clicks, and read private controls and fields through Campo. Each test prepares its folders with
 * Carpetas, writes any audio or list files it needs, then works inside UI: it opens the main form
 * with Abrir and opens a dialog with Dialogo, which takes the caller's handler that shows the
 * dialog and a callback that fills and answers it. Afterwards the test checks the caller's
 * controls and reloads the saved file with a fresh object, so a pass proves the change reached
 * disk. Cancel paths compare the file's text before and after.
 */
using System.ComponentModel;
using System.Drawing;
using alleTia.controles.Scheduler;
using alleTia.forms;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraScheduler;

namespace alleTia.Tests
{
    /// <summary>
    /// The dialogs that the program's screens open: each is opened by its caller's handler and
    /// answered through its own buttons' handlers; what it saves shows where the caller shows it.
    /// </summary>
    public class DialogosTests : Prueba
    {
        /// <summary>
        /// Handlers get a null sender and EventArgs.Empty, so every handler clicked this way has to
        /// work without reading its sender.
        /// </summary>
        static void Clic(object boton, string handler) => Llamar(boton, handler, null, EventArgs.Empty);

        /// <summary>
        /// Raw text of the default group file, folderTile plus defaultFileArte plus ".arte",
        /// compared as a whole to show that a cancel wrote nothing.
        /// </summary>
        static string Grupo() => File.ReadAllText(Path.Combine(Settings.Default.folderTile, Settings.Default.defaultFileArte + ".arte"));

        /// <summary>
        /// "Personalizar" on a tile: its colours and name go on the tile (the length stays under
        /// the name) and into the group file; cancel leaves both as they were.
        /// </summary>
        [Fact]
        public void UnBotonPersonalizadoMuestraYGuardaColoresYNombreYCancelarNoCambiaNada()
        {
            Carpetas();
            // The 5 is the length in seconds that the tile's text shows.
            string cortina = Wav(Settings.Default.folderArte, "cortina.wav", 5);
            var g = new ClassArtisticos(Settings.Default.defaultFileArte);
            // The tile starts with White and DarkOrange, so the Yellow and Red checked later can
            // only come from the dialog.
            g.Add(new Artistico(cortina, "cortina", false, Color.White, Color.DarkOrange));
            g.Save();
            UI(() =>
            {
                var f = Abrir();
                var arte = Pared(f);
                var tiles = (TileControl)Campo(arte, "tileArte");
                // The right click on tile 0 picks the tile that the "Personalizar" handler below
                // acts on.
                ClicEnPared(arte, 0, MouseButtons.Right);
                TileItem tile = tiles.Groups[0].Items.ToArray()[0];
                // The tile's text holds both name and length; it is kept so that only the name
                // part is checked for a change.
                string nombreYDuracion = tile.Text;
                Dialogo<EditTile>(() => Clic(arte, "personalizarMenuItem_Click"), ed =>
                {
                    Assert.Equal("cortina", ed.txtBoton.Text);
                    ed.txtBoton.Text = "Cortina Nueva";
                    ed.Texto = Color.Yellow;
                    ed.Fondo = Color.Red;
                    Clic(ed, "botAceptar_Click");
                });
                // The tile's Tag carries the plain name without the length.
                Assert.Equal("Cortina Nueva", tile.Tag);
                // The name sits between '>' and '<' in the tile's text, so this replace shows that
                // the length part is left as it was.
                Assert.Equal(nombreYDuracion.Replace(">cortina<", ">Cortina Nueva<"), tile.Text);
                Assert.Equal(new[] { Color.Yellow.ToArgb(), Color.Red.ToArgb() }, new[] { tile.AppearanceItem.Normal.ForeColor.ToArgb(), tile.AppearanceItem.Normal.BackColor.ToArgb() });
                // g is the test's own object, so loading it again from disk proves that the dialog
                // saved the group file.
                g.Load();
                Assert.Equal("Cortina Nueva " + Color.Yellow.ToArgb() + " " + Color.Red.ToArgb(), g.Items[0].Nombre + " " + g.Items[0].ForeColor.ToArgb() + " " + g.Items[0].BackColor.ToArgb());

                string antes = Grupo(), texto = tile.Text;
                Dialogo<EditTile>(() => Clic(arte, "personalizarMenuItem_Click"), ed =>
                {
                    ed.txtBoton.Text = "otro";
                    ed.Fondo = Color.Blue;
                    Clic(ed, "botCancelar_Click");
                });
                // Cancel must leave the file, the text and the Red background set by the first
                // dialog exactly as they were.
                Assert.Equal(antes, Grupo());
                Assert.Equal(texto, tile.Text);
                Assert.Equal(Color.Red.ToArgb(), tile.AppearanceItem.Normal.BackColor.ToArgb());
                Cerrar(f);
            });
        }

        /// <summary>
        /// "Personalizar grupo": the size and attenuation set in the dialog are saved with the
        /// group and the wall shows them when it closes; its colours go on the next tile added.
        /// </summary>
        [Fact]
        public void PersonalizarElGrupoCambiaLaParedDeArtisticos()
        {
            Carpetas();
            string voz = Wav(Settings.Default.folderArte, "voz.wav", 2);
            // An empty group is saved so the wall opens with no tiles and Items[0] after the drop
            // below is the voz tile.
            new ClassArtisticos(Settings.Default.defaultFileArte).Save();
            UI(() =>
            {
                var f = Abrir();
                var arte = Pared(f);
                Dialogo<PersonalizarGrupoArte>(() => Clic(arte, "personalizarGrupoToolStripMenuItem_Click"), d =>
                {
                    // The group's settings live on a configArte page held in the dialog's pagina
                    // field.
                    var pagina = (configArte)Campo(d, "pagina");
                    ((SpinEdit)Campo(pagina, "spinTamaño")).EditValue = 150m;
                    ((ColorEdit)Campo(pagina, "colorFondo")).EditValue = Color.Green;
                    var atenuar = (TrackBarControl)Campo(pagina, "poteAtenuacion");
                    // The value is set between MouseEnter and MouseLeave, the order a drag on the
                    // control produces, so whatever the page does on leaving sees 40.
                    Llamar(pagina, "poteAtenuacion_MouseEnter", atenuar, EventArgs.Empty);
                    atenuar.EditValue = 40;
                    Llamar(pagina, "poteAtenuacion_MouseLeave", atenuar, EventArgs.Empty);
                    Clic(d, "botCerrar_Click");
                });
                var grupo = new ClassArtisticos(Settings.Default.defaultFileArte);
                grupo.Load();
                // The SpinEdit's decimal 150m comes back from the file as the int DefaultSize 150.
                Assert.Equal(new[] { 150, 40, Color.Green.ToArgb() }, new[] { grupo.DefaultSize, grupo.Atenuar, grupo.BackColor.ToArgb() });
                var tiles = (TileControl)Campo(arte, "tileArte");
                Assert.Equal(150, tiles.ItemSize);
                Assert.Equal(40, ((TrackBarControl)Campo(arte, "poteAtenuacion")).Value);

                // Dropping voz adds a new tile, which takes its background from the group's Green.
                SoltarEnPared(arte, voz);
                Assert.Equal(Color.Green.ToArgb(), tiles.Groups[0].Items.ToArray()[0].AppearanceItem.Normal.BackColor.ToArgb());
                Cerrar(f);
            });
        }

        /// <summary>
        /// A double click on a tanda of the Tandas tab shows its audios in the file's order with
        /// their lengths; one whose file is gone is marked so and left out of the total.
        /// </summary>
        [Fact]
        public void LaTandaSeVeConSusAudiosEnOrdenYSuDuracion()
        {
            string raiz = Carpetas();
            // Lengths 7 and 11 seconds, so the expected total is 18.
            string a = Wav(Path.Combine(raiz, "musica"), "aviso A.wav", 7), b = Wav(Path.Combine(raiz, "musica"), "aviso B.wav", 11);
            // This path is never written, so the list holds one missing file.
            string falta = Path.Combine(raiz, "musica", "falta.wav");
            // The list is named for thirty minutes from now in HHmm, 14:05 giving tanda1435.m3u;
            // its order b, falta, a is the one the dialog must keep.
            File.WriteAllLines(Path.Combine(Settings.Default.folderTandas, "tanda" + DateTime.Now.AddMinutes(30).ToString("HHmm") + ".m3u"), new[] { "#EXTM3U", b, falta, a });
            UI(() =>
            {
                var f = Abrir();
                var tandas = (UCTandas)Campo(f, "ucTandas1");
                // Exactly one tanda must be loaded from the folder.
                Assert.Single((BindingList<TipoTanda>)Campo(tandas, "dt"));
                var vista = (GridView)Campo(tandas, "gridView1");
                // The double-click handler opens the focused row, so row 0 is focused first.
                vista.FocusedRowHandle = 0;
                string[] filas = null;
                string total = null;
                Dialogo<EditorVerTanda>(() => Llamar(tandas, "gridView1_DoubleClick", vista, EventArgs.Empty), ed =>
                {
                    // Sub-items 1 and 2 are the file name and its length or status.
                    filas = ((ListView)Campo(ed, "listAudios")).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + " " + i.SubItems[2].Text).ToArray();
                    total = ((Control)Campo(ed, "lblTotal")).Text;
                    Clic(ed, "botCerrar_Click");
                });
                // The missing file shows "no se encuentra" in place of a length.
                Assert.Equal(new[] { "aviso B.wav " + BassInterface.GetDurationStr(11, true), "falta.wav no se encuentra", "aviso A.wav " + BassInterface.GetDurationStr(7, true) }, filas);
                // The count of 3 includes the missing file, but the time is only 11 + 7 = 18
                // seconds.
                Assert.Equal("3 audios, duración total " + BassInterface.GetDurationStr(18, true), total);
                Cerrar(f);
            });
        }

        /// <summary>
        /// "Estilos" in Programación: a style added and saved is kept in radioEstilos.xml and is a
        /// label of the shows, with its colour; one added and cancelled is neither.
        /// </summary>
        [Fact]
        public void UnEstiloNuevoEsEtiquetaDeProgramacionYCancelarNoLoGuarda()
        {
            Carpetas();
            UI(() =>
            {
                var f = Abrir();
                var prog = (Programacion)Campo(f, "programacion1");
                var etiquetas = ((SchedulerControl)Campo(prog, "schedulerControl1")).Storage.Appointments.Labels;
                // The labels' DisplayName is read through Campo, like the tests' other fields.
                Func<string[]> nombres = () => etiquetas.Select(l => (string)Campo(l, "DisplayName")).ToArray();
                string archivo = Path.Combine(Settings.Default.folderEventos, "radioEstilos.xml");
                // ReadAllText throws if the file is absent, so radioEstilos.xml has to exist once
                // the form is open.
                string antes = File.ReadAllText(archivo);
                string[] previas = nombres();

                Dialogo<EstilosForm>(() => Clic(prog, "botEstilos_Click"), ed =>
                {
                    Clic(ed, "botAgregar_Click");
                    ((TextEdit)Campo(ed, "txtNombre")).Text = "no";
                    Clic(ed, "botCancelar_Click");
                });
                // A cancelled style changes neither the file nor the scheduler's labels.
                Assert.Equal(antes, File.ReadAllText(archivo));
                Assert.Equal(previas, nombres());

                Dialogo<EstilosForm>(() => Clic(prog, "botEstilos_Click"), ed =>
                {
                    Clic(ed, "botAgregar_Click");
                    ((TextEdit)Campo(ed, "txtNombre")).Text = "jazz";
                    ((ColorEdit)Campo(ed, "colorEstilo")).EditValue = Color.Orange;
                    Clic(ed, "botGuardar_Click");
                });
                // The new style is appended after the existing labels, in their order.
                Assert.Equal(previas.Concat(new[] { "jazz" }), nombres());
                Assert.Equal(Color.Orange.ToArgb(), ((Color)Campo(etiquetas.Last(), "Color")).ToArgb());
                var estilos = new EstilosdePrograma();
                estilos.Load();
                Assert.Equal("jazz " + Color.Orange.ToArgb(), estilos.Items.Last().nombre + " " + estilos.Items.Last().color.ToArgb());
                Cerrar(f);
            });
        }

        /// <summary>
        /// "Conectar con Satélite": a connection made with "Nueva" is saved and listed (one
        /// cancelled is not); cancelling the window opens no satellite; the next time the saved
        /// connection is listed and "Seleccionar y Play" opens the satellite with it, to play.
        /// </summary>
        [Fact]
        public void UnaConexionNuevaSeListaYEsLaQueUsaElSatelite()
        {
            Carpetas();
            UI(() =>
            {
                var f = Abrir();
                string[] lista = null;
                // The ribbon handler is called with null for both sender and arguments.
                Dialogo<FormSatelite>(() => Llamar(f, "botSatelite_ItemClick", null, null), fs =>
                {
                    // The connection editor is opened from inside FormSatelite's callback, so both
                    // dialogs are open at once.
                    Dialogo<ConfigSatelite>(() => Clic(fs, "botNueva_Click"), cs =>
                    {
                        ((TextEdit)Campo(cs, "txtNombre")).Text = "no";
                        ((TextEdit)Campo(cs, "txtUrl")).Text = "http://127.0.0.1:9/no";
                        Clic(cs, "botCancelar_Click");
                    });
                    Dialogo<ConfigSatelite>(() => Clic(fs, "botNueva_Click"), cs =>
                    {
                        ((TextEdit)Campo(cs, "txtNombre")).Text = "Cabecera";
                        ((TextEdit)Campo(cs, "txtUrl")).Text = "http://127.0.0.1:9/radio";
                        Clic(cs, "botGuardar_Click");
                    });
                    // The list is read before the window is cancelled; only the saved connection
                    // appears.
                    lista = ((ListView)Campo(fs, "listConexiones")).Items.Cast<ListViewItem>().Select(i => i.Text).ToArray();
                    Clic(fs, "botCancelar_Click");
                });
                Assert.Equal(new[] { "Cabecera" }, lista);
                // Cancelling FormSatelite leaves the form's sat1 field null.
                Assert.Null(Campo(f, "sat1"));
                var guardadas = new TipoConexiones();
                guardadas.Load();
                // The connection reloaded from disk has the name and URL typed in the saved dialog
                // only.
                Assert.Equal("Cabecera http://127.0.0.1:9/radio", string.Join(";", guardadas.Items.Select(c => c.NombreInterno + " " + c.Url)));

                Dialogo<FormSatelite>(() => Llamar(f, "botSatelite_ItemClick", null, null), fs =>
                {
                    // With a saved connection, the window opens with botPlay shown.
                    Assert.True(((Control)Campo(fs, "botPlay")).Visible);
                    ((ListView)Campo(fs, "listConexiones")).Items[0].Selected = true;
                    Clic(fs, "botPlay_Click");
                });
                var sat = (Satelite)Campo(f, "sat1");
                // The satellite holds exactly the selected connection and is set to play at once.
                Assert.Equal("Cabecera", sat.Conn.Single().NombreInterno);
                Assert.True(sat.AutoPlay);
                Cerrar(f);
            });
        }

        /// <summary>
        /// FormStreaming with no servers opens the editor at once; cancelled, nothing is added.
        /// "Nuevo" adds the server to the list and servidores.xml; "Modificar" cancelled leaves it
        /// as it was, saved it changes it there.
        /// </summary>
        [Fact]
        public void UnServidorNuevoQuedaEnLaListaYCancelarNoCambiaNada()
        {
            Carpetas();
            UI(() =>
            {
                FormStreaming fs = null;
                // The constructor itself opens the editor when there are no servers, so building
                // fs is the action that opens the dialog; fs is set inside that action.
                Dialogo<StreamingServerEdit>(() => fs = new FormStreaming(), ed => Clic(ed, "botCancelar_Click"));
                // The using block disposes the form even if an assert fails.
                using (fs)
                {
                    fs.Show();
                    var dt = (BindingList<StreamingServidor>)Campo(fs, "dt");
                    string archivo = Path.Combine(Settings.Default.folderStreaming, "servidores.xml");
                    Assert.Empty(dt);
                    // The cancelled first editor wrote no servidores.xml.
                    Assert.False(File.Exists(archivo));

                    Dialogo<StreamingServerEdit>(() => Clic(fs, "botNuevo_Click"), ed =>
                    {
                        ((TextEdit)Campo(ed, "txtNombre")).Text = "Icecast local";
                        ((TextEdit)Campo(ed, "txtAddress")).Text = "127.0.0.1";
                        ((TextEdit)Campo(ed, "txtMount")).Text = "/alletia";
                        ((TextEdit)Campo(ed, "txtPassword")).Text = "clave";
                        ((ComboBoxEdit)Campo(ed, "comboBitrate")).EditValue = 192;
                        Clic(ed, "botGuardar_Click");
                    });
                    // Reloads the servers from disk and joins their fields into one line for
                    // comparison.
                    Func<string> servidor = () =>
                    {
                        var s = new StreamingServidores();
                        s.Load();
                        return string.Join(";", s.Items.Select(v => v.NombreInterno + " " + v.Tipo + " " + v.Address + ":" + v.Port + v.MountPoint + " " + v.Encoder + " " + v.lameBitrate));
                    };
                    // Type IceCast, port 8000 and encoder MP3 Lame were never typed in, so the
                    // editor supplies them.
                    Assert.Equal("Icecast local IceCast 127.0.0.1:8000/alletia MP3 Lame 192", servidor());
                    Assert.Equal("Icecast local", dt.Single().NombreInterno);

                    string antes = File.ReadAllText(archivo);
                    // "Modificar" edits the current server, here the only one.
                    Dialogo<StreamingServerEdit>(() => Clic(fs, "botModificar_Click"), ed =>
                    {
                        ((SpinEdit)Campo(ed, "spinPort")).EditValue = 9999m;
                        Clic(ed, "botCancelar_Click");
                    });
                    Assert.Equal(antes, File.ReadAllText(archivo));
                    // The 9999 from the cancelled edit reaches neither the file nor the list.
                    Assert.Equal(8000, dt.Single().Port);

                    Dialogo<StreamingServerEdit>(() => Clic(fs, "botModificar_Click"), ed =>
                    {
                        ((SpinEdit)Campo(ed, "spinPort")).EditValue = 8001m;
                        Clic(ed, "botGuardar_Click");
                    });
                    // Only the port changes, to 8001; the other fields are saved again as they
                    // were.
                    Assert.Equal("Icecast local IceCast 127.0.0.1:8001/alletia MP3 Lame 192", servidor());
                    fs.Close();
                }
            });
        }
    }
}
