using System.ComponentModel;
using DevExpress.XtraEditors;

namespace alleTia.Tests
{
    public class EventosTests : Prueba
    {
        static List<TipoReproduccion> Items(ListaEventosReproduccion l)
        {
            return ((BindingList<TipoReproduccion>)Campo(l, "dt")).ToList();
        }

        static ListaEventosReproduccion ListaEventos(easyPrincipal f)
        {
            return (ListaEventosReproduccion)Campo(f, "list2");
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
            Comercial();
            UI(() =>
            {
                var f = Abrir();
                ((Air)Campo(f, "aire1")).NewActual += (s, e) => sonaron.Add(e.tag.FileName);
                DateTime hora = datos.Now.AddSeconds(5);
                Dialogo<EvEditorForm>(() => Llamar(Campo(f, "ucEventos1"), "botNuevo_Click", null, EventArgs.Empty), ed =>
                {
                    Llamar(ed, "showNombres", aviso);   // what botAudio_Click does with the chosen file
                    ((TimeEdit)Campo(ed, "timeEditPrimera")).Time = hora;
                    Llamar(ed, "botGuardar_Click", null, EventArgs.Empty);
                });

                Sonar(f, cancion);
                Assert.True(EsperarQue(() => ListaEventos(f) != null && ListaEventos(f).CantEventos == 1));
                Assert.Equal(aviso, Items(ListaEventos(f))[0].FileName);
                Assert.True(EsperarQue(() => sonaron.Contains(aviso), 20000));
                Assert.True(datos.Now >= hora);
                Assert.Equal(0, ListaEventos(f).CantEventos);
                Cerrar(f);
            });
            string xml = File.ReadAllText(Path.Combine(Settings.Default.folderEventos, "eventos.xml"));
            Assert.Contains("<Tipo>ReproducirAudio</Tipo>", xml);
            Assert.Contains("<Fuente>Audio</Fuente>", xml);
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
            Comercial();
            UI(() =>
            {
                var f = Abrir();
                var eventos = (UCEventos)Campo(f, "ucEventos1");
                DateTime hora = datos.Now.AddSeconds(8);
                foreach (int accion in new[] { 0, 1, 2, 3, 8, 7 })
                {
                    Dialogo<EvEditorForm>(() => Llamar(eventos, "botNuevo_Click", null, EventArgs.Empty), ed =>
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
                }
                Assert.Contains("<Archivo>HTH - Hora</Archivo>", File.ReadAllText(Path.Combine(Settings.Default.folderEventos, "eventos.xml")));

                Sonar(f, cancion);
                Assert.True(EsperarQue(() => ListaEventos(f) != null && ListaEventos(f).CantEventos == 6));
                var tipos = Items(ListaEventos(f)).Select(t => t.SubTipo).ToList();
                Assert.Contains(SubTipo.Hora, tipos);
                Assert.Contains(SubTipo.Temperatura, tipos);
                Assert.Contains(SubTipo.Humedad, tipos);
                Assert.Contains(SubTipo.Satelite, tipos);
                Assert.Contains(Items(ListaEventos(f)), t => t.FileName == "HTH|1");
                Assert.Contains(Items(ListaEventos(f)), t => t.FileName == aviso);

                // The satellite action leaves the list at its time, while the song still plays.
                Assert.True(EsperarQue(() => ListaEventos(f).CantEventos == 5, 10000));
                Assert.DoesNotContain(SubTipo.Satelite, Items(ListaEventos(f)).Select(t => t.SubTipo));

                ((CheckEdit)Campo(eventos, "chHabilitado")).Checked = false;
                Assert.Equal(0, ListaEventos(f).CantEventos);
                Assert.False(Settings.Default.AutoEvento);
                ((CheckEdit)Campo(eventos, "chHabilitado")).Checked = true;
                Cerrar(f);
            });
        }

        /// <summary>
        /// The editor keeps the source picked last: an audio chosen after a pisador's HTH stays the
        /// event's file, and a satellite connection is not kept as the audio of a play action.
        /// </summary>
        [Fact]
        public void ElEditorGuardaLaFuenteElegidaAlCambiarDeAccion()
        {
            string raiz = Carpetas();
            string aviso = Wav(Path.Combine(raiz, "musica"), "aviso.wav", 2);
            UI(() =>
            {
                using (var ed = new EvEditorForm(null, DateTime.Now, new List<string>()))
                {
                    var accion = (ImageComboBoxEdit)Campo(ed, "comboAccion");
                    var ev = (EventoMaker)Campo(ed, "ev");
                    accion.SelectedIndex = 8;
                    ((ComboBoxEdit)Campo(ed, "comboPisarHTH")).SelectedIndex = 1;
                    Responder("Open:" + aviso);
                    Llamar(ed, "botAudio_Click", null, EventArgs.Empty);
                    Assert.Equal(aviso, ev.Archivo);
                    Assert.Equal(TipoFuente.Audio, ev.Fuente);

                    accion.SelectedIndex = 4;
                    Llamar(ed, "showNombres", "Otra radio");   // what botConexion_Click does with the pick
                    accion.SelectedIndex = 0;
                    Assert.Equal("", ev.Archivo);
                    Assert.False(((SimpleButton)Campo(ed, "botGuardar")).Enabled);
                }
            });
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
                var f = Abrir();
                var eventos = (UCEventos)Campo(f, "ucEventos1");
                archivo = Path.Combine(Settings.Default.folderEventos, "eventos.xml");
                var grid = (DevExpress.XtraGrid.Views.Grid.GridView)Campo(eventos, "gridView1");
                var lista = (Eventos)Campo(eventos, "eventos");
                foreach (string grupo in new[] { "Noticias", "Vencido" })
                {
                    Dialogo<EvEditorForm>(() => Llamar(eventos, "botNuevo_Click", null, EventArgs.Empty), ed =>
                    {
                        Llamar(ed, "showNombres", aviso);
                        ((ComboBoxEdit)Campo(ed, "comboGrupo")).Text = grupo;
                        Llamar(ed, "botGuardar_Click", null, EventArgs.Empty);
                    });
                }
                Dialogo<EvEditorForm>(() => Llamar(eventos, "botNuevo_Click", null, EventArgs.Empty), ed => Llamar(ed, "botEliminar_Click_1", null, EventArgs.Empty));
                Assert.Equal(2, lista.Items.Count);

                // Modificar: the second one gets an end in the past.
                grid.FocusedRowHandle = 1;
                Dialogo<EvEditorForm>(() => Llamar(eventos, "botModificar_Click", null, EventArgs.Empty), ed =>
                {
                    ((CheckEdit)Campo(ed, "checkNuncaExpira")).Checked = false;
                    ((DateEdit)Campo(ed, "dateDesde")).DateTime = datos.Now.AddDays(-3);
                    ((DateEdit)Campo(ed, "dateHasta")).DateTime = datos.Now.AddDays(-2);
                    Llamar(ed, "botGuardar_Click", null, EventArgs.Empty);
                });
                Assert.Contains("<NuncaExpira>false</NuncaExpira>", File.ReadAllText(archivo));

                Responder("Yes");
                Llamar(eventos, "botExpirador_Click", null, EventArgs.Empty);
                Assert.Single(lista.Items);
                Assert.DoesNotContain("Vencido", File.ReadAllText(archivo));

                grid.FocusedRowHandle = 0;
                Responder("Yes");
                Llamar(eventos, "botBorrar_Click", null, EventArgs.Empty);
                Assert.Empty(lista.Items);
                Cerrar(f);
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
                var f = Abrir();
                var eventos = (UCEventos)Campo(f, "ucEventos1");
                var lista = (Eventos)Campo(eventos, "eventos");
                Assert.Equal(EventoAccion.ReproducirAudio, lista.Items[0].Tipo);
                Assert.Equal(TipoFuente.Audio, lista.Items[0].Fuente);

                // Loading the tab may flag the error already; the coming events are listed again
                // only when the check has run.
                var proximos = (BindingList<EventoProximo>)Campo(eventos, "dt");
                Assert.Equal(2, proximos.Count);
                Llamar(eventos, "botVerificar_Click", null, EventArgs.Empty);
                Assert.True(EsperarQue(() => proximos.Count == 1));
                Assert.True(lista.Items[1].TieneError);
                Assert.False(lista.Items[0].TieneError);
                Assert.Equal("Falta el archivo borrado.wav", lista.Items[1].NombreStr);
                Assert.Equal(aviso, proximos[0].Archivo);
                Cerrar(f);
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
        /// The Tandas tab: today's dated folder is moved in and its tanda files are listed in the
        /// order of the hour in their names (a name without one is left out); a tanda that falls
        /// inside the song on air goes into the events list as what airs next; a tanda file written
        /// into the folder is listed after the watcher's 10 s, with the tab not shown.
        /// </summary>
        [Fact]
        public void LasTandasDelDiaSeListanPorHoraEntranALaListaYSeRecarganAlCambiarLaCarpeta()
        {
            if (DateTime.Now.Second > 45) System.Threading.Thread.Sleep((61 - DateTime.Now.Second) * 1000);
            string raiz = Carpetas();
            string cancion = Wav(Path.Combine(raiz, "musica"), "cancion.wav", 90);
            string spot = Wav(Path.Combine(raiz, "musica"), "spot.wav", 2);
            DateTime proxima = DateTime.Now.AddMinutes(1);
            string hoy = Path.Combine(Settings.Default.folderTandas, DateTime.Now.ToString("yyyy-MM-dd"));
            Directory.CreateDirectory(hoy);
            foreach (int m in new[] { 3, 0, 2 })
                File.WriteAllText(Path.Combine(hoy, "tanda" + proxima.AddMinutes(m).ToString("HHmm") + ".m3u"), spot + "\n");
            File.WriteAllText(Path.Combine(hoy, "tanda.m3u"), spot + "\n");
            Comercial();
            UI(() =>
            {
                var f = Abrir();
                var tandas = (UCTandas)Campo(f, "ucTandas1");
                var dt = (BindingList<TipoTanda>)Campo(tandas, "dt");
                Assert.False(Directory.Exists(hoy));
                Assert.Equal(new[] { 0, 2, 3 }.Select(m => proxima.AddMinutes(m).ToString("HH:mm")), dt.Select(t => t.Horario.Value.ToString("HH:mm")));

                Sonar(f, cancion);
                Assert.True(EsperarQue(() => ListaEventos(f) != null && ListaEventos(f).CantEventos == 1));
                Assert.Equal(spot, ListaEventos(f).getFirst().FileName);
                Assert.True(ListaEventos(f).PlayList);

                string nueva = Path.Combine(Settings.Default.folderTandas, "nueva" + proxima.AddMinutes(4).ToString("HHmm") + ".m3u");
                File.WriteAllText(nueva, spot + "\n");
                Assert.True(EsperarQue(() => dt.Any(t => t.Archivo == nueva), 15000));
                Cerrar(f);
            });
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
            Comercial();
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

        /// <summary>
        /// A tanda and an event handed over together both stay in the events list, whichever
        /// worker ends first; a tanda batch that fails leaves what the list held.
        /// </summary>
        [Fact]
        public void UnaTandaYUnEventoEntregadosJuntosQuedanAmbosEnLaLista()
        {
            string raiz = Carpetas();
            string spot = Wav(Path.Combine(raiz, "musica"), "spot.wav", 2);
            string aviso = Wav(Path.Combine(raiz, "musica"), "aviso.wav", 2);
            string m3u = Path.Combine(raiz, "tanda0000.m3u");
            File.WriteAllText(m3u, spot + "\n");
            Comercial();
            UI(() =>
            {
                var lista = new ListaEventosReproduccion();
                DateTime hora = DateTime.Now.AddMinutes(5);
                lista.IngresarTandasInminentes(new List<TipoTanda> { new TipoTanda(m3u, DateTime.Today) { Horario = hora } });
                System.Threading.Thread.Sleep(1000);   // the tanda's worker ends; its completion waits for this thread
                lista.IngresarEventosInminentes(new List<EventoProximo> { new EventoProximo { Accion = EventoAccion.ReproducirAudio, Fuente = TipoFuente.Audio, Archivo = aviso, Horario = hora, Clave = "evento" } });
                System.Threading.Thread.Sleep(1000);   // so does the event's, which began before the tanda was listed
                Assert.True(EsperarQue(() => Items(lista).Count == 2, 5000));
                Esperar(500);
                Assert.Equal(new[] { aviso, spot }.OrderBy(a => a), Items(lista).Select(t => t.FileName).OrderBy(a => a));

                lista.IngresarTandasInminentes(new List<TipoTanda> { new TipoTanda(m3u, DateTime.Today) { Horario = null } });
                Assert.True(EsperarQue(() => !((BackgroundWorker)Campo(lista, "backTandas")).IsBusy, 5000));
                Esperar(500);
                Assert.Equal(2, Items(lista).Count);
                lista.Dispose();
            });
        }
    }
}
