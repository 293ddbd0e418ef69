using alleTia.controles.Scheduler;
using DevExpress.XtraEditors;
using DevExpress.XtraScheduler;
using DevExpress.XtraScheduler.UI;

namespace alleTia.Tests
{
    /// <summary>
    /// The Programación tab: shows made in its week view with the program's own editor, the
    /// format each hour plays, Programas.xml, deleting one airing, zoom and today.
    /// </summary>
    public class ProgramacionTests : Prueba
    {
        /// <summary>
        /// "Agregar Programa" through the editor as a user fills it: a show around now, every day,
        /// from a folder. OK without a source keeps the editor open.
        /// </summary>
        static void CrearPrograma(Programacion prog, string nombre, string carpeta)
        {
            bool quedoAbierto = false;
            Dialogo<EditorForm>(() => Llamar(prog, "botAdd_Click", null, EventArgs.Empty), ed =>
            {
                ((TextEdit)Campo(ed, "txtNombrePrograma")).Text = nombre;
                ((TimeEdit)Campo(ed, "timeEnd")).Time = DateTime.Now.AddMinutes(30);
                ((TimeEdit)Campo(ed, "timeStart")).Time = DateTime.Now.AddMinutes(-30);
                Llamar(ed, "botTodos_Click", null, EventArgs.Empty);
                Llamar(ed, "botOk_Click", null, EventArgs.Empty);
                quedoAbierto = ed.Visible;
                // What botCarpeta_Click does with the chosen folder.
                ((TextEdit)Campo(ed, "txtFuente")).Text = carpeta;
                ((AppointmentFormController)Campo(ed, "controller")).StatusId = 2;
                Llamar(ed, "botOk_Click", null, EventArgs.Empty);
            });
            Assert.True(quedoAbierto);
        }

        /// <summary>
        /// A show made now chooses the format now, once enabled; at another hour the default
        /// folder plays. Programas.xml brings it back at the next start, where it sets
        /// FormatoActual.
        /// </summary>
        [Fact]
        public void UnProgramaEligeElFormatoDeSuHoraYSeLeeAlVolverAAbrir()
        {
            string raiz = Carpetas();
            string rock = Path.Combine(raiz, "musica", "rock");
            string pop = Path.Combine(raiz, "musica", "pop");
            Wav(rock, "r.wav", 2);
            Wav(pop, "p.wav", 2);
            Settings.Default.FormatoParaCompletar = pop;   // "Completar con" Carpeta, after its dialog
            UI(() =>
            {
                var f = Abrir();
                var prog = (Programacion)Campo(f, "programacion1");
                CrearPrograma(prog, "Rock", rock);
                ((CheckEdit)Campo(prog, "chHabilitado")).Checked = true;
                Assert.True(Settings.Default.AutoMusica);
                Assert.Equal(rock, prog.getFormatoActual());
                Cerrar(f);
            });
            Assert.Contains("Rock", File.ReadAllText(Path.Combine(Settings.Default.folderEventos, "Programas.xml")));
            Settings.Default.FormatoActual = "";
            UI(() =>
            {
                var f = Abrir();
                Assert.Equal(rock, Settings.Default.FormatoActual);
                var prog = (Programacion)Campo(f, "programacion1");
                Fijar(typeof(datos), "_finalCancionActual", DateTime.Now.AddHours(3));
                Assert.Equal(pop, prog.getFormatoActual(true));
                Cerrar(f);
            });
        }

        /// <summary>
        /// Delete on today's airing of a weekly show asks with the program's DeleteForm; "only this
        /// day" is saved, and the default folder plays that hour from then on.
        /// </summary>
        [Fact]
        public void BorrarLaSalidaDeHoyPreguntaYSeGuarda()
        {
            string raiz = Carpetas();
            string rock = Path.Combine(raiz, "musica", "rock");
            string pop = Path.Combine(raiz, "musica", "pop");
            Wav(rock, "r.wav", 2);
            Settings.Default.FormatoParaCompletar = pop;
            UI(() =>
            {
                var f = Abrir();
                var prog = (Programacion)Campo(f, "programacion1");
                CrearPrograma(prog, "Rock", rock);
                ((CheckEdit)Campo(prog, "chHabilitado")).Checked = true;
                var sched = (SchedulerControl)Campo(prog, "schedulerControl1");
                var hoy = ((SchedulerStorage)Campo(prog, "schedulerStorage1")).GetAppointments(DateTime.Now, DateTime.Now.AddMinutes(1));
                sched.SelectedAppointments.Add(hoy[0]);
                Dialogo<DeleteForm>(() => Llamar(sched, "OnKeyDown", new KeyEventArgs(Keys.Delete)), d => Llamar(d, "botOk_Click", null, EventArgs.Empty));
                string archivo = Path.Combine(Settings.Default.folderEventos, "Programas.xml");
                Assert.True(EsperarQue(() => File.ReadAllText(archivo).Contains("DeletedOccurrence"), 3000));
                Assert.Equal(pop, prog.getFormatoActual());
                using (var otra = new Programacion())
                    Assert.Equal(pop, otra.getFormatoActual());
                Cerrar(f);
            });
        }

        /// <summary>Zoom is saved and comes back with the tab; Hoy returns to this week.</summary>
        [Fact]
        public void ElZoomSeGuardaYHoyVuelveALaSemanaActual()
        {
            Carpetas();
            UI(() =>
            {
                var f = Abrir();
                var prog = (Programacion)Campo(f, "programacion1");
                var sched = (SchedulerControl)Campo(prog, "schedulerControl1");
                ((ComboBoxEdit)Campo(prog, "comboZoom")).SelectedIndex = 2;
                Assert.Equal(TimeSpan.FromMinutes(15), sched.WorkWeekView.TimeScale);
                DateTime semana = sched.Start;
                Llamar(prog, "botAdelante_Click", null, EventArgs.Empty);
                Assert.Equal(semana.AddDays(7), sched.Start);
                Llamar(prog, "botHoy_Click", null, EventArgs.Empty);
                Assert.Equal(semana, sched.Start);
                Cerrar(f);

                var otra = new Programacion();
                Assert.Equal(2, ((ComboBoxEdit)Campo(otra, "comboZoom")).SelectedIndex);
                Assert.Equal(TimeSpan.FromMinutes(15), ((SchedulerControl)Campo(otra, "schedulerControl1")).WorkWeekView.TimeScale);
                otra.Dispose();
            });
        }
    }
}
