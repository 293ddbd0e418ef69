using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using alleTia.clases;
using alleTia.controles;
using alleTia.Properties;
using DevExpress.XtraEditors;
using Xunit;
using static alleTia.Tests.Entorno;

namespace alleTia.Tests
{
    /// <summary>
    /// The main form as InicioTests starts it, and what the tests of the Eventos, Tandas,
    /// Programación and Configurar tabs share: modal dialogs answered from a timer, the licence
    /// state the tests may set (so an aired item passes the free edition's notice-file check), and
    /// a known end of the current song.
    /// </summary>
    public static class ConElPrograma
    {
        public static easyPrincipal Abrir()
        {
            // Only moves forward; an earlier test's song must not shift the windows of this one.
            Fijar(typeof(datos), "_finalCancionActual", DateTime.MinValue);
            new datos();
            var f = new easyPrincipal();
            Fijar(f, "_saleCancelando", false);
            Llamar(f, "onInicioSetPantalla");
            f.Show();
            Assert.True(EsperarQue(() => (int)Campo(f, "_pasoInicial") >= 2, 15000));
            return f;
        }

        /// <summary>
        /// Stops the song and closes. The player's timer is stopped as FormClosing stops it when
        /// something plays: left running, each tick of a closed form's idle player asks for a next
        /// song and runs a full GC.Collect, which slows every later test.
        /// </summary>
        public static void Cerrar(easyPrincipal f)
        {
            var aire = (Air)Campo(f, "aire1");
            Llamar(aire, "botStop_Click", null, EventArgs.Empty);
            aire.CloseReproduccion();
            f.Close();
        }

        /// <summary>As the tests may: the licence state that isComercial caches.</summary>
        public static void Comercial(bool si)
        {
            Fijar(typeof(activador), "YaReviseDLL", si);
            Fijar(typeof(activador), "tieneLicencia", si);
        }

        /// <summary>Runs the action on the first shown form of type T (a modal dialog the next call opens).</summary>
        public static void AlAbrirse<T>(Action<T> accion) where T : Form
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                T f = Application.OpenForms.OfType<T>().FirstOrDefault(x => x.Visible);
                if (f == null) return;
                timer.Stop();
                timer.Dispose();
                accion(f);
            };
            timer.Start();
        }

        /// <summary>Answers the next message box (datos.Pregunta, datos.Mensaje).</summary>
        public static void Responder(DialogResult respuesta)
        {
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().FirstOrDefault(x => x.Visible && x.GetType().Name.Contains("MessageBox"));
                if (f == null) return;
                timer.Stop();
                timer.Dispose();
                f.DialogResult = respuesta;
            };
            timer.Start();
        }

        public static void Reproducir(easyPrincipal f, string cancion)
        {
            ((ListaReproduccion)Campo(f, "list1")).AddDobleClick(cancion);
            Esperar(300);
            Llamar(Campo(f, "aire1"), "botPlay_Click", null, EventArgs.Empty);
        }

        public static ListaEventosReproduccion ListaEventos(easyPrincipal f)
        {
            return (ListaEventosReproduccion)Campo(f, "list2");
        }
    }

    public class EventosTests
    {
        static List<TipoReproduccion> Items(ListaEventosReproduccion l)
        {
            return ((BindingList<TipoReproduccion>)Campo(l, "dt")).ToList();
        }

        /// <summary>
        /// Nuevo on the Eventos tab: the editor's event is saved by name, goes into the events list
        /// when the song on air ends after it, and is what airs next.
        /// </summary>
        [Fact]
        public void UnEventoNuevoEntraEnLaListaDeEventosYSuenaASuHora()
        {
            string raiz = Carpetas();
            string cancion = Wav(Path.Combine(raiz, "musica"), "cancion.wav", 10);
            string aviso = Wav(Path.Combine(raiz, "musica"), "aviso.wav", 2);
            var sonaron = new List<string>();
            ConElPrograma.Comercial(true);
            try
            {
                UI(() =>
                {
                    var f = ConElPrograma.Abrir();
                    ((Air)Campo(f, "aire1")).NewActual += (s, e) => sonaron.Add(e.tag.FileName);
                    DateTime hora = datos.Now.AddSeconds(5);
                    ConElPrograma.AlAbrirse<EvEditorForm>(ed =>
                    {
                        Llamar(ed, "showNombres", aviso);   // what botAudio_Click does with the chosen file
                        ((TimeEdit)Campo(ed, "timeEditPrimera")).Time = hora;
                        Llamar(ed, "botGuardar_Click", null, EventArgs.Empty);
                    });
                    Llamar(Campo(f, "ucEventos1"), "botNuevo_Click", null, EventArgs.Empty);

                    ConElPrograma.Reproducir(f, cancion);
                    Assert.True(EsperarQue(() => ConElPrograma.ListaEventos(f) != null && ConElPrograma.ListaEventos(f).CantEventos == 1));
                    Assert.Equal(aviso, Items(ConElPrograma.ListaEventos(f))[0].FileName);
                    Assert.True(EsperarQue(() => sonaron.Contains(aviso), 20000));
                    Assert.True(datos.Now >= hora);
                    Assert.Equal(0, ConElPrograma.ListaEventos(f).CantEventos);
                    ConElPrograma.Cerrar(f);
                });
                string xml = File.ReadAllText(Path.Combine(Settings.Default.folderEventos, "eventos.xml"));
                Assert.Contains("<Tipo>ReproducirAudio</Tipo>", xml);
                Assert.Contains("<Fuente>Audio</Fuente>", xml);
            }
            finally { ConElPrograma.Comercial(false); }
        }

        /// <summary>
        /// Each action of the editor's combo gives an event the events list takes as its kind: an
        /// audio from a list, hour, temperature and humidity announcements, a pisador over the next song and a
        /// satellite action, which runs at its time on its own. Suspending the events empties the
        /// list.
        /// </summary>
        [Fact]
        public void CadaAccionDelEditorEntraEnLaListaDeEventosYSuspenderLosQuita()
        {
            string raiz = Carpetas();
            string cancion = Wav(Path.Combine(raiz, "musica"), "cancion.wav", 30);
            string aviso = Wav(Path.Combine(raiz, "musica"), "aviso.wav", 2);
            string lista = Path.Combine(Settings.Default.folderListas, "avisos.m3u");
            Directory.CreateDirectory(Settings.Default.folderListas);
            File.WriteAllText(lista, aviso + "\n");
            ConElPrograma.Comercial(true);
            try
            {
                UI(() =>
                {
                    var f = ConElPrograma.Abrir();
                    var eventos = (UCEventos)Campo(f, "ucEventos1");
                    DateTime hora = datos.Now.AddSeconds(8);
                    foreach (int accion in new[] { 0, 1, 2, 3, 8, 7 })
                    {
                        ConElPrograma.AlAbrirse<EvEditorForm>(ed =>
                        {
                            if (accion == 0)
                            {
                                // What botLista_Click does with the chosen list.
                                Llamar(ed, "showNombres", lista);
                                ((EventoMaker)Campo(ed, "ev")).Fuente = TipoFuente.Lista;
                            }
                            ((ImageComboBoxEdit)Campo(ed, "comboAccion")).SelectedIndex = accion;
                            if (accion == 8) ((ComboBoxEdit)Campo(ed, "comboPisarHTH")).SelectedIndex = 1;
                            ((TimeEdit)Campo(ed, "timeEditPrimera")).Time = hora;
                            Assert.True(((SimpleButton)Campo(ed, "botGuardar")).Enabled);
                            Llamar(ed, "botGuardar_Click", null, EventArgs.Empty);
                        });
                        Llamar(eventos, "botNuevo_Click", null, EventArgs.Empty);
                    }
                    Assert.Contains("<Archivo>HTH - Hora</Archivo>", File.ReadAllText(Path.Combine(Settings.Default.folderEventos, "eventos.xml")));

                    ConElPrograma.Reproducir(f, cancion);
                    Assert.True(EsperarQue(() => ConElPrograma.ListaEventos(f) != null && ConElPrograma.ListaEventos(f).CantEventos == 6));
                    var tipos = Items(ConElPrograma.ListaEventos(f)).Select(t => t.SubTipo).ToList();
                    Assert.Contains(SubTipo.Hora, tipos);
                    Assert.Contains(SubTipo.Temperatura, tipos);
                    Assert.Contains(SubTipo.Humedad, tipos);
                    Assert.Contains(SubTipo.Satelite, tipos);
                    Assert.Contains(Items(ConElPrograma.ListaEventos(f)), t => t.FileName == "HTH|1");
                    Assert.Contains(Items(ConElPrograma.ListaEventos(f)), t => t.FileName == aviso);

                    // The satellite action leaves the list at its time, while the song still plays.
                    Assert.True(EsperarQue(() => ConElPrograma.ListaEventos(f).CantEventos == 5, 10000));
                    Assert.DoesNotContain(SubTipo.Satelite, Items(ConElPrograma.ListaEventos(f)).Select(t => t.SubTipo));

                    ((CheckEdit)Campo(eventos, "chHabilitado")).Checked = false;
                    Assert.Equal(0, ConElPrograma.ListaEventos(f).CantEventos);
                    Assert.False(Settings.Default.AutoEvento);
                    ((CheckEdit)Campo(eventos, "chHabilitado")).Checked = true;
                    ConElPrograma.Cerrar(f);
                });
            }
            finally { ConElPrograma.Comercial(false); }
        }

        /// <summary>
        /// Modificar, Borrar and Borrar Vencidos each rewrite eventos.xml; Eliminar in the editor
        /// of a new event leaves the events as they were.
        /// </summary>
        [Fact]
        public void ModificarBorrarYBorrarVencidosReescribenLosEventos()
        {
            string raiz = Carpetas();
            string aviso = Wav(Path.Combine(raiz, "musica"), "aviso.wav", 2);
            string archivo = null;
            UI(() =>
            {
                var f = ConElPrograma.Abrir();
                var eventos = (UCEventos)Campo(f, "ucEventos1");
                archivo = Path.Combine(Settings.Default.folderEventos, "eventos.xml");
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)Campo(eventos, "gridView1");
                var lista = (Eventos)Campo(eventos, "eventos");
                foreach (string grupo in new[] { "Noticias", "Vencido" })
                {
                    ConElPrograma.AlAbrirse<EvEditorForm>(ed =>
                    {
                        Llamar(ed, "showNombres", aviso);
                        ((ComboBoxEdit)Campo(ed, "comboGrupo")).Text = grupo;
                        Llamar(ed, "botGuardar_Click", null, EventArgs.Empty);
                    });
                    Llamar(eventos, "botNuevo_Click", null, EventArgs.Empty);
                }
                ConElPrograma.AlAbrirse<EvEditorForm>(ed => Llamar(ed, "botEliminar_Click_1", null, EventArgs.Empty));
                Llamar(eventos, "botNuevo_Click", null, EventArgs.Empty);
                Assert.Equal(2, lista.Items.Count);

                // Modificar: the second one gets an end in the past.
                grid.FocusedRowHandle = 1;
                ConElPrograma.AlAbrirse<EvEditorForm>(ed =>
                {
                    ((CheckEdit)Campo(ed, "checkNuncaExpira")).Checked = false;
                    ((DateEdit)Campo(ed, "dateDesde")).DateTime = datos.Now.AddDays(-3);
                    ((DateEdit)Campo(ed, "dateHasta")).DateTime = datos.Now.AddDays(-2);
                    Llamar(ed, "botGuardar_Click", null, EventArgs.Empty);
                });
                Llamar(eventos, "botModificar_Click", null, EventArgs.Empty);
                Assert.Contains("<NuncaExpira>false</NuncaExpira>", File.ReadAllText(archivo));

                ConElPrograma.Responder(DialogResult.Yes);
                Llamar(eventos, "botExpirador_Click", null, EventArgs.Empty);
                Assert.Single(lista.Items);
                Assert.DoesNotContain("Vencido", File.ReadAllText(archivo));

                grid.FocusedRowHandle = 0;
                ConElPrograma.Responder(DialogResult.Yes);
                Llamar(eventos, "botBorrar_Click", null, EventArgs.Empty);
                Assert.Empty(lista.Items);
                ConElPrograma.Cerrar(f);
            });
            Assert.DoesNotContain("<Items>", File.ReadAllText(archivo));
        }

        /// <summary>
        /// Issue 6: eventos.xml names the action and the source; the older name Play reads as
        /// ReproducirAudio, and Verificar marks the event whose file is gone, so it is not listed.
        /// </summary>
        [Fact]
        public void LosEventosSeLeenPorNombreYVerificarMarcaElArchivoQueFalta()
        {
            string raiz = Carpetas();
            string aviso = Wav(Path.Combine(raiz, "musica"), "aviso.wav", 2);
            string borrado = Path.Combine(raiz, "musica", "borrado.wav");
            DateTime hora = DateTime.Now.AddMinutes(30);
            Directory.CreateDirectory(Settings.Default.folderEventos);
            File.WriteAllText(Path.Combine(Settings.Default.folderEventos, "eventos.xml"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?><Eventos Name=\"eventos\">" + Evento(aviso, "Play", hora) + Evento(borrado, "ReproducirAudio", hora) + "</Eventos>");
            UI(() =>
            {
                var f = ConElPrograma.Abrir();
                var eventos = (UCEventos)Campo(f, "ucEventos1");
                var lista = (Eventos)Campo(eventos, "eventos");
                Assert.Equal(EventoAccion.ReproducirAudio, lista.Items[0].Tipo);
                Assert.Equal(TipoFuente.Audio, lista.Items[0].Fuente);

                Llamar(eventos, "botVerificar_Click", null, EventArgs.Empty);
                Assert.True(EsperarQue(() => lista.Items[1].TieneError));
                Assert.False(lista.Items[0].TieneError);
                Assert.Equal("Falta el archivo borrado.wav", lista.Items[1].NombreStr);
                var proximos = (BindingList<EventoProximo>)Campo(eventos, "dt");
                Assert.Single(proximos);
                Assert.Equal(aviso, proximos[0].Archivo);
                ConElPrograma.Cerrar(f);
            });
        }

        static string Evento(string archivo, string tipo, DateTime hora)
        {
            return string.Format("<Items><clave>{0}</clave><Inactivo>false</Inactivo><Nombre>{1}</Nombre><Archivo>{1}</Archivo>" +
                "<Fuente>Audio</Fuente><Tipo>{2}</Tipo><Inmediato>false</Inmediato><Desde>{3:yyyy-MM-ddTHH:mm:ss}</Desde>" +
                "<NuncaExpira>true</NuncaExpira><Hasta>{3:yyyy-MM-ddTHH:mm:ss}</Hasta><UnicaVezAlDia>true</UnicaVezAlDia><Color>0</Color>" +
                "<Frecuencia>36000000000</Frecuencia><Lun>true</Lun><Mar>true</Mar><Mie>true</Mie><Jue>true</Jue><Vie>true</Vie>" +
                "<Sab>true</Sab><Dom>true</Dom></Items>", Guid.NewGuid(), archivo, tipo, hora);
        }

        /// <summary>
        /// The Tandas tab: today's dated folder is moved in and its tanda files are listed by the
        /// hour in their names (a name without one is left out); a tanda that falls inside the song
        /// on air goes into the events list as what airs next; a new tandas folder is reread.
        /// </summary>
        [Fact]
        public void LasTandasDelDiaSeListanPorHoraEntranALaListaYSeRecarganDeOtraCarpeta()
        {
            if (DateTime.Now.Second > 45) System.Threading.Thread.Sleep((61 - DateTime.Now.Second) * 1000);
            string raiz = Carpetas();
            string cancion = Wav(Path.Combine(raiz, "musica"), "cancion.wav", 90);
            string spot = Wav(Path.Combine(raiz, "musica"), "spot.wav", 2);
            DateTime proxima = DateTime.Now.AddMinutes(1);
            string hoy = Path.Combine(Settings.Default.folderTandas, DateTime.Now.ToString("yyyy-MM-dd"));
            Directory.CreateDirectory(hoy);
            File.WriteAllText(Path.Combine(hoy, "tanda" + proxima.ToString("HHmm") + ".m3u"), spot + "\n");
            File.WriteAllText(Path.Combine(hoy, "tanda.m3u"), spot + "\n");
            ConElPrograma.Comercial(true);
            try
            {
                UI(() =>
                {
                    var f = ConElPrograma.Abrir();
                    var tandas = (UCTandas)Campo(f, "ucTandas1");
                    var dt = (BindingList<TipoTanda>)Campo(tandas, "dt");
                    Assert.False(Directory.Exists(hoy));
                    Assert.Single(dt);
                    Assert.Equal(proxima.ToString("HH:mm"), dt[0].Horario.Value.ToString("HH:mm"));

                    ConElPrograma.Reproducir(f, cancion);
                    Assert.True(EsperarQue(() => ConElPrograma.ListaEventos(f) != null && ConElPrograma.ListaEventos(f).CantEventos == 1));
                    Assert.Equal(spot, ConElPrograma.ListaEventos(f).getFirst().FileName);
                    Assert.True(ConElPrograma.ListaEventos(f).PlayList);

                    string otra = Path.Combine(raiz, "otrasTandas");
                    Directory.CreateDirectory(otra);
                    File.WriteAllText(Path.Combine(otra, "nueva" + proxima.AddMinutes(3).ToString("HHmm") + ".m3u"), spot + "\n");
                    Settings.Default.folderTandas = otra;
                    Llamar(f, "onNuevoOrigenDeTandas", null, EventArgs.Empty);
                    Assert.Contains(dt, t => t.Archivo.StartsWith(otra));
                    ConElPrograma.Cerrar(f);
                });
            }
            finally { ConElPrograma.Comercial(false); }
        }

        /// <summary>
        /// With tanda expiry on, a tanda handed to the events list after the list was once empty
        /// still expires its minutes after its hour.
        /// </summary>
        [Fact]
        public void UnaTandaVenceAunqueLaListaDeEventosHayaEstadoVacia()
        {
            string raiz = Carpetas();
            string spot = Wav(Path.Combine(raiz, "musica"), "spot.wav", 2);
            string m3u = Path.Combine(raiz, "tanda0000.m3u");
            File.WriteAllText(m3u, spot + "\n");
            Settings.Default.expiraEventos = false;
            Settings.Default.expiraTanda = true;
            Settings.Default.expiraTandaMin = 1;
            ConElPrograma.Comercial(true);
            try
            {
                UI(() =>
                {
                    var lista = new ListaEventosReproduccion();
                    int vencidas = 0;
                    lista.EventoOnAir += (s, e) => vencidas++;
                    Esperar(1500);
                    var tanda = new TipoTanda(m3u, DateTime.Today) { Horario = DateTime.Now.AddMinutes(-2) };
                    lista.IngresarTandasInminentes(new List<TipoTanda> { tanda });
                    Assert.True(EsperarQue(() => vencidas == 1, 5000));
                    Assert.Equal(0, lista.CantEventos);
                    lista.Dispose();
                });
            }
            finally
            {
                ConElPrograma.Comercial(false);
                Settings.Default.expiraTanda = false;
            }
        }
    }
}
