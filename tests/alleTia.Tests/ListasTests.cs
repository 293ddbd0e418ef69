using System.Drawing;

namespace alleTia.Tests
{
    /// <summary>
    /// The play list, its lists on disk (m3u, pls, seq, rot), the list and marks editors, the red
    /// list and celestes, driven from the main form as a user drives them.
    /// </summary>
    public class ListasTests : Prueba
    {
        /// <summary>The screen point of a row of a grid (or below the rows when fila is -1).</summary>
        static Point PuntoDeFila(DevExpress.XtraGrid.GridControl grid, DevExpress.XtraGrid.Views.Grid.GridView vista, int fila)
        {
            for (int y = 0; y < grid.Height; y++)
            {
                var hit = vista.CalcHitInfo(new Point(30, y));
                if (fila >= 0 ? hit.RowHandle == fila : hit.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow)
                    return grid.PointToScreen(new Point(30, y));
            }
            throw new InvalidOperationException("no row " + fila);
        }

        /// <summary>Drops data on a grid as a drag from elsewhere would: enter, over the point, drop.</summary>
        static void Soltar(object control, DevExpress.XtraGrid.GridControl grid, DataObject datos, Point punto, DragDropEffects efecto)
        {
            var a = new DragEventArgs(datos, 0, punto.X, punto.Y, efecto, efecto);
            Llamar(control, "grid_DragEnter", grid, a);
            Llamar(control, "grid_DragOver", grid, a);
            Llamar(control, "grid_DragDrop", grid, a);
        }

        /// <summary>Programación with one show, from an hour ago to two hours ahead, playing the given format.</summary>
        static void Programa(string formato)
        {
            var st = new DevExpress.XtraScheduler.SchedulerStorage();
            var a = st.CreateAppointment(DevExpress.XtraScheduler.AppointmentType.Normal);
            a.Subject = "Programa";
            a.Description = formato;
            a.Start = DateTime.Now.AddHours(-1);
            a.End = DateTime.Now.AddHours(2);
            st.Appointments.Items.Add(a);
            st.Appointments.Items.WriteXml(Path.Combine(Settings.Default.folderEventos, "Programas.xml"));
        }

        /// <summary>An inactive event playing the given file, saved in eventos.xml.</summary>
        static void Evento(string archivo)
        {
            var ev = new Eventos();
            ev.Items.Add(new EventoMaker { Archivo = archivo, Nombre = Path.GetFileName(archivo), Inactivo = true, Tipo = EventoAccion.ReproducirAudio, Desde = DateTime.Now, Hasta = DateTime.Now.AddDays(1) });
            ev.Save();
        }

        static string ArchivoDeEvento()
        {
            var ev = new Eventos();
            ev.Load();
            return ev.Items[0].Archivo;
        }

        static string FormatoProgramado(easyPrincipal f)
        {
            var prog = (Programacion)Campo(f, "programacion1");
            var agenda = (DevExpress.XtraScheduler.SchedulerControl)Campo(prog, "schedulerControl1");
            return agenda.Storage.Appointments.Items[0].Description;
        }

        [Fact]
        public void ElEditorDeListasAbiertoDesdeElArbolEditaLaListaYAvisaSuNuevoNombre()
        {
            string raiz = Carpetas();
            string musica = Path.Combine(raiz, "musica");
            string a = Wav(musica, "a.wav", 3), b = Wav(musica, "b.wav", 3), c = Wav(musica, "c.wav", 3);
            string lista = Path.Combine(Settings.Default.folderListas, "rock.m3u");
            string nueva = Path.Combine(Settings.Default.folderListas, "clasicos.m3u");
            File.WriteAllLines(lista, new[] { "#EXTM3U", a, Path.Combine(musica, "falta.wav"), b });
            Programa(lista);
            Evento(lista);
            UI(() =>
            {
                var f = Abrir();
                var arbol = AbrirArbol(f, "arbol3");
                Arbol(arbol).FocusedNode = Nodo(arbol, lista);
                Dialogo<Form>(() => Llamar(arbol, "treeList1_DoubleClick", Arbol(arbol), EventArgs.Empty), form =>
                {
                    var editor = form.Controls.OfType<EditorDeListas>().Single();
                    var filas = (IList<ClassFuente>)Campo(editor, "dt");
                    Func<string[]> enDisco = () => ClassM3U.getAudiosFromM3U(lista).ToArray();
                    Assert.Equal(3, filas.Count);

                    // the entry whose file is missing is counted and can be dropped
                    Assert.Equal(1, Campo(editor, "_NoAudios"));
                    Llamar(editor, "botBorrarInexistentes_ItemClick", null, null);
                    Assert.Equal(new[] { a, b }, enDisco());

                    // a double-click in the editor's own tree appends, a drag moves, Delete removes
                    Llamar(editor, "OnDobleClick_en_Arbol_o_Buscador", null, new DobleClickEventArgs(c, false));
                    Assert.Equal(new[] { a, b, c }, enDisco());
                    var grid = (DevExpress.XtraGrid.GridControl)Campo(editor, "grid");
                    var vista = (DevExpress.XtraGrid.Views.Grid.GridView)Campo(editor, "gridView1");
                    var origen = grid.PointToClient(PuntoDeFila(grid, vista, 2));
                    Llamar(editor, "gridView_MouseDown", vista, new MouseEventArgs(MouseButtons.Left, 1, origen.X, origen.Y, 0));
                    Soltar(editor, grid, new DataObject(vista.GetRow(2)), PuntoDeFila(grid, vista, 0), DragDropEffects.Move);
                    Assert.Equal(new[] { c, a, b }, enDisco());
                    vista.FocusedRowHandle = 1;
                    Llamar(editor, "gridView1_KeyDown", vista, new KeyEventArgs(Keys.Delete));
                    Assert.Equal(new[] { c, b }, enDisco());

                    // a sort button saves the order shown; a drag in the sorted view keeps every song
                    Llamar(editor, "botOrdenarAZ_ItemClick", null, null);
                    Assert.Equal(new[] { b, c }, enDisco());
                    origen = grid.PointToClient(PuntoDeFila(grid, vista, 0));
                    Llamar(editor, "gridView_MouseDown", vista, new MouseEventArgs(MouseButtons.Left, 1, origen.X, origen.Y, 0));
                    Soltar(editor, grid, new DataObject(vista.GetRow(0)), PuntoDeFila(grid, vista, -1), DragDropEffects.Move);
                    Assert.Equal(new[] { b, c }, enDisco());
                    Llamar(editor, "botOrdenarZA_ItemClick", null, null);
                    Assert.Equal(new[] { c, b }, enDisco());

                    // Renombrar asks for the new name
                    Responder("Save:" + nueva);
                    Llamar(editor, "botRename_ItemClick", null, null);
                });

                Assert.False(File.Exists(lista));
                Assert.Equal(new[] { c, b }, ClassM3U.getAudiosFromM3U(nueva));
                Assert.Equal(nueva, FormatoProgramado(f));
                Assert.Equal(nueva, ArchivoDeEvento());
                Cerrar(f);
            });
        }

        /// <summary>Opens the marks editor on the list's first row, as its menu "Editar..." does.</summary>
        static alleTia.forms.FormEditorMarcas EditarMarcas(easyPrincipal f, params string[] respuestas)
        {
            var lista = Lista(f);
            ((DevExpress.XtraGrid.Views.Grid.GridView)Campo(lista, "gridView1")).FocusedRowHandle = 0;
            Responder(respuestas);
            Llamar(lista, "editarFinalDeCancionToolStripMenuItem_Click", null, EventArgs.Empty);
            var editor = (alleTia.forms.FormEditorMarcas)Campo(f, "editorMarcas");
            Assert.True(EsperarQue(() => Campo(editor, "_actual") != null));
            return editor;
        }

        [Fact]
        public void ElEditorDeMarcasGuardaEnLaCancionLasMarcasQueUsaElReproductor()
        {
            string raiz = Carpetas();
            string tema = Wav(Path.Combine(raiz, "musica"), "tema.wav", 8);
            UI(() =>
            {
                var f = Abrir();
                var lista = Lista(f);
                lista.AddDobleClick(tema);
                Assert.True(EsperarQue(() => Filas(lista).Count == 1));

                // the cue output is the main one here: the editor warns and opens anyway
                var editor = EditarMarcas(f, "Yes");
                Esperar(1000);
                Llamar(editor, "botMarcarInicio_ItemClick", null, null);
                Esperar(1000);
                Llamar(editor, "botEstablecerIntro_ItemClick", null, null);
                Esperar(1000);
                Llamar(editor, "botEstablecerFinal_ItemClick", null, null);
                Llamar(editor, "botGuardarClose_ItemClick", null, null);
                Assert.Null(Campo(f, "editorMarcas"));

                var tags = new id3Tags(tema);
                tags.readInformacion();
                Assert.InRange(tags.Start, 0.8, 1.8);
                Assert.InRange(tags.Intro - tags.Start, 0.8, 1.5);
                Assert.InRange(tags.NextTrack - tags.Intro, 0.8, 1.5);
                var fila = ((IList<TipoReproduccion>)Campo(lista, "dt"))[0];
                Assert.Equal(Math.Round(tags.Intro, 0).ToString(), fila.IntroStr);

                // a '~' in a folder's name is no mark in the song's name: its marks stay as they are
                string tilde = Path.Combine(raiz, "con~tilde", "tema.wav");
                Directory.CreateDirectory(Path.GetDirectoryName(tilde));
                File.Copy(tema, tilde);
                lista.AddDobleClick(tilde);
                Assert.True(EsperarQue(() => Filas(lista).Count == 2));
                ((DevExpress.XtraGrid.Views.Grid.GridView)Campo(lista, "gridView1")).FocusedRowHandle = 1;
                // the device warning, then a '~' question if one wrongly came; when none comes,
                // the second answer goes to the question on closing the program
                Responder("Yes", "Yes");
                Llamar(lista, "editarFinalDeCancionToolStripMenuItem_Click", null, EventArgs.Empty);
                editor = (alleTia.forms.FormEditorMarcas)Campo(f, "editorMarcas");
                Assert.True(EsperarQue(() => Campo(editor, "_actual") != null));
                editor.Close();
                var marcas = new id3Tags(tilde);
                marcas.readInformacion();
                Assert.Equal(tags.Intro, marcas.Intro);

                // a WMA keeps the marks too
                string wma = Path.Combine(raiz, "musica", "tono.wma");
                File.Copy(Path.Combine(Raiz, "tests", "alleTia.Tests", "datos", "tono.wma"), wma);
                var escritas = new id3Tags(wma) { Intro = 0.25 };
                escritas.writeInformacion();
                var leidas = new id3Tags(wma);
                leidas.readInformacion();
                Assert.Equal(0.25, leidas.Intro);

                // the player starts the song at its start mark and leaves it at its end mark
                var aire = (Air)Campo(f, "aire1");
                Comercial();
                aire.playAhora(fila);
                var actual = (Song)Campo(aire, "_actual");
                Assert.Equal(Un4seen.Bass.Bass.BASS_ChannelSeconds2Bytes(actual.stream, tags.Start), actual.StartTrackPos);
                Assert.Equal(Un4seen.Bass.Bass.BASS_ChannelSeconds2Bytes(actual.stream, tags.NextTrack), actual.NextTrackPos);
                Cerrar(f);
            });
        }

        [Fact]
        public void UnaCancionRenombradaCambiaEnLaListaLasListasLosEventosLaProgramacionYLosArtisticos()
        {
            string raiz = Carpetas();
            string viejo = Wav(Path.Combine(raiz, "musica"), "tema~2;1.wav", 8);   // ends 2 s before its end, starts at 1 s
            string nuevo = Path.Combine(raiz, "musica", "tema.wav");
            string formato = Path.Combine(Settings.Default.folderListas, "rock.m3u");
            ClassM3U.saveAsM3U(formato, new List<string> { viejo });
            Programa(formato);
            Evento(viejo);
            var arte = new ClassArtisticos("grupo");
            arte.Add(new Artistico(viejo, "tema", false, Color.White, Color.Black));
            arte.Save();
            UI(() =>
            {
                var f = Abrir();
                var lista = Lista(f);
                lista.AddDobleClick(viejo);
                Assert.True(EsperarQue(() => Filas(lista).Count == 1));

                // the editor offers to keep the marks of the name in the tags and renames the file
                var editor = EditarMarcas(f, "Yes", "Yes");
                Assert.True(File.Exists(nuevo) && !File.Exists(viejo));
                editor.Close();

                Assert.Equal(new[] { nuevo }, Filas(lista));
                Assert.Equal(new[] { nuevo }, ClassM3U.getAudiosFromM3U(formato));
                Assert.Equal(new[] { nuevo }, new Programer(FormatoProgramado(f)).getAudios(1));
                Assert.Equal(nuevo, ArchivoDeEvento());
                arte.Load();
                Assert.Equal(nuevo, arte.Items[0].Archivo);
                var tags = new id3Tags(nuevo);
                tags.readInformacion();
                Assert.Equal(1, tags.Start);
                Assert.Equal(6, tags.NextTrack);
                Cerrar(f);
            });
        }

        [Fact]
        public void LaMusicaAutomaticaLlenaLaListaConElFormatoDeLaProgramacionSinRojosNiRepetidas()
        {
            string raiz = Carpetas();
            var temas = Enumerable.Range(1, 6).Select(i => Wav(Path.Combine(raiz, "musica", "Rock"), "r" + i + ".wav", 20)).ToList();
            string formato = Path.Combine(Settings.Default.folderListas, "rock.m3u");
            ClassM3U.saveAsM3U(formato, temas);
            Programa(formato);
            ClassListaRoja.Instance.initListaRoja();
            ClassListaRoja.Instance.Add(temas[0]);
            ClassListaRoja.Instance.Add(temas[1]);
            Settings.Default.AutoMusica = true;
            UI(() =>
            {
                var f = Abrir();
                var lista = Lista(f);
                // five asked for: only the four songs neither red nor picked before can come
                Assert.True(EsperarQue(() => Filas(lista).Count == 4, 15000));
                Esperar(2000);
                Assert.Equal(temas.Skip(2).OrderBy(t => t), Filas(lista).OrderBy(t => t));
                Assert.Equal(formato, Settings.Default.FormatoActual);

                // the programmed list vanished: the fill-in format (the music folder) completes
                File.Delete(formato);
                lista.Clear();
                Assert.True(EsperarQue(() => Filas(lista).Count == 4, 15000));
                Assert.Equal(temas.Skip(2).OrderBy(t => t), Filas(lista).OrderBy(t => t));
                Assert.Equal(Settings.Default.folderMusica, Settings.Default.FormatoParaCompletar);
                Cerrar(f);
            });
        }

        [Fact]
        public void LasRotacionesYSecuenciasDanSusTemasEnOrdenYReiniciarAntirepeatVuelveAlPrimero()
        {
            string raiz = Carpetas();
            var temas = Enumerable.Range(1, 3).Select(i => Wav(Path.Combine(raiz, "musica"), "t" + i + ".wav", 2)).ToList();
            string rot = Path.Combine(Settings.Default.folderListas, "r.rot");
            string seq = Path.Combine(Settings.Default.folderListas, "s.seq");
            string pls = Path.Combine(Settings.Default.folderListas, "p.pls");
            string rotDeListas = Path.Combine(Settings.Default.folderListas, "l.rot");
            ClassM3U.saveAsRot(rot, temas, 2);
            ClassM3U.saveAsSeq(seq, temas);
            ClassM3U.saveAsPls(pls, new List<string> { temas[2], temas[0] });
            ClassM3U.saveAsRot(rotDeListas, new List<string> { seq, rot });
            // a rotation played as a format gives one entry per call, from an index Antirepeat keeps
            Assert.Equal(new[] { temas[0] }, new Programer(rot).getAudios(1));
            Assert.Equal(new[] { temas[1] }, new Programer(rot).getAudios(1));
            // a sequence (.seq or .pls) gives all its entries in order
            Assert.Equal(temas, new Programer(seq).getAudios(1));
            Assert.Equal(new[] { temas[2], temas[0] }, new Programer(pls).getAudios(1));
            // inside a rotation, a sequence gives all of it and a rotation its NextIndex entry,
            // which then moves on in the file
            Assert.Equal(temas, new Programer(rotDeListas).getAudios(1));
            Assert.Equal(new[] { temas[1] }, new Programer(rotDeListas).getAudios(1));
            Assert.Equal(new[] { temas[2] }, ClassM3U.getAudiosFromRot(rot, true));
            // "Reiniciar Antirepeat" starts the outer rotation again
            Antirepeat.Reiniciar();
            Assert.Equal(temas, new Programer(rotDeListas).getAudios(1));
            Assert.Equal(new[] { temas[0] }, new Programer(rot).getAudios(1));
            // a NextIndex past the end starts the rotation again at 1, and its time
            // announcement stays an announcement in the file
            string hora = Path.Combine(Settings.Default.folderListas, "h.rot");
            File.WriteAllLines(hora, new[] { "[playlist]", "File1=.time", "Title1=HTH - Hora", "Lenght1=-1",
                "File2=" + temas[0], "Title2=t1.wav", "Lenght2=-1", "NumberOfEntries=2", "NextIndex=5" });
            Assert.Equal(new[] { "HTH - Hora" }, ClassM3U.getAudiosFromRot(hora, true));
            Assert.Equal(new[] { "HTH - Hora", temas[0] }, ClassM3U.getAudiosFromSeq(hora));
        }

        [Fact]
        public void LaCancionQueSuenaQuedaRojaEnArbolBuscadorYFavoritosHastaSalirDeLaListaRoja()
        {
            string raiz = Carpetas();
            string rock = Path.Combine(raiz, "musica", "Rock");
            string a = Wav(rock, "a.wav", 20), b = Wav(rock, "b.wav", 20), c = Wav(rock, "c.wav", 20);
            var otras = Enumerable.Range(1, 4).Select(i => Wav(rock, "o" + i + ".wav", 20)).ToList();
            ClassM3U.saveAsM3U(Path.Combine(Settings.Default.folderListas, "favoritos.m3u"), new List<string> { a, c });
            UI(() =>
            {
                var f = Abrir();
                var lista = Lista(f);
                var aire = (Air)Campo(f, "aire1");
                var rojos = ClassListaRoja.Instance;
                var arbol = AbrirArbol(f);
                Nodo(arbol, rock).Expanded = true;
                var buscador = (MusicSearch)Campo(f, "musicSearch1");
                Func<string, int> enBuscador = t => ((List<MusicClass>)Campo(buscador, "_canciones")).Single(m => m.FullName == t).Bandera;
                Func<string, int> enFavoritos = t => misFavoritos.getFavoritos().Single(m => m.FullName == t).Bandera;
                Assert.True(EsperarQue(() => ((List<MusicClass>)Campo(buscador, "_canciones")).Count == 7));

                // a favourite queued in the list is celeste among the favourites
                Assert.True(lista.AddFavorito(c));
                Assert.Equal(2, enFavoritos(c));
                Assert.Equal(10, Nodo(arbol, c).StateImageIndex);

                // the song that goes on air turns red everywhere and the list refuses it
                Comercial();
                aire.playAhora(new TipoReproduccion(a));
                Assert.True(rojos.esRoja(a));
                Assert.Equal(4, Nodo(arbol, a).StateImageIndex);
                Assert.Equal(3, enFavoritos(a));
                Assert.Equal(4, enBuscador(a));
                Assert.False(lista.AddCancion(a, true));

                // the general configuration sizes the list: with 5, a leaves when the sixth plays
                var tamaño = (DevExpress.XtraEditors.SpinEdit)Campo(Pagina<ConfigGeneral>(f, "navInicio"), "spinRojos");
                tamaño.EditValue = 6m;
                Assert.Equal(6, rojos.Cantidad);
                Responder("No");    // "desea quitar 1 audios de la lista roja?"
                tamaño.EditValue = 5m;
                Assert.Equal(6, rojos.Cantidad);
                Assert.Equal(6m, tamaño.EditValue);
                Responder("Yes");
                tamaño.EditValue = 5m;
                Assert.Equal(5, rojos.Cantidad);
                foreach (string t in new[] { b }.Concat(otras))
                {
                    Assert.True(rojos.esRoja(a));
                    aire.playAhora(new TipoReproduccion(t));
                }
                Assert.False(rojos.esRoja(a));
                Assert.Equal(3, Nodo(arbol, a).StateImageIndex);
                Assert.Equal(3, enBuscador(a));

                // "Reiniciar Lista Roja" empties it
                Responder("Yes");
                Llamar(f, "botListaRojaReset_ItemClick", null, null);
                Assert.Empty(rojos.listaRoja);
                Assert.Equal(3, Nodo(arbol, b).StateImageIndex);
                Assert.True(lista.AddCancion(b, true));

                // "Reiniciar Antirepeat" forgets where rotations of lists go on
                Antirepeat.AsentarIndice(rock, 3);
                Responder("Yes");
                Llamar(f, "botAntirepeatReset_ItemClick", null, null);
                Assert.Equal(0, Antirepeat.ObtenerIndice(rock));

                Cerrar(f);
            });
        }

        [Fact]
        public void AlCerrarSeGuardanListaVentanaYAspectoQueVuelvenAlAbrir()
        {
            string raiz = Carpetas();
            string uno = Wav(Path.Combine(raiz, "musica"), "uno.wav", 3);
            string dos = Wav(Path.Combine(raiz, "musica"), "dos.wav", 3);
            UI(() =>
            {
                var f = Abrir();
                var lista = Lista(f);
                lista.AddDobleClick(uno);
                Assert.True(EsperarQue(() => Filas(lista).Count == 1));
                lista.AddDobleClick(dos);
                Assert.True(EsperarQue(() => Filas(lista).Count == 2));
                f.Location = new Point(30, 20);
                f.Size = new Size(1100, 650);
                ((DevExpress.XtraEditors.SplitContainerControl)Campo(f, "splitMain")).SplitterPosition = 333;
                Llamar(f, "botApple_ItemClick", null, null);
                Cerrar(f);
            });
            Assert.Equal(new[] { "0|" + uno, "0|" + dos }, File.ReadAllLines(Path.Combine(Settings.Default.folderDatos, "aire.lst")));
            File.Delete(uno);   // gone before the next start: the player, asking for its next, skips it
            UI(() =>
            {
                var f = Abrir();
                var lista = Lista(f);
                Assert.Equal(new[] { dos }, Filas(lista));
                Assert.Equal(new Point(30, 20), f.Location);
                Assert.Equal(new Size(1100, 650), f.Size);
                Assert.Equal(333, ((DevExpress.XtraEditors.SplitContainerControl)Campo(f, "splitMain")).SplitterPosition);
                Assert.Equal("McSkin", DevExpress.LookAndFeel.UserLookAndFeel.Default.ActiveSkinName);
                Cerrar(f);
            });
        }

        [Fact]
        public void LaListaDeAireSumaQuitaMueveYRecibeArrastresYFavoritos()
        {
            string raiz = Carpetas();
            string musica = Path.Combine(raiz, "musica");
            string a = Wav(musica, "a.wav", 3), b = Wav(musica, "b.wav", 3), c = Wav(musica, "c.wav", 3), d = Wav(musica, "d.wav", 3);
            string[] largos = { Wav(musica, "uno.wav", 20), Wav(musica, "dos.wav", 20), Wav(musica, "tres.wav", 20) };
            ClassM3U.saveAsM3U(Path.Combine(Settings.Default.folderListas, "favoritos.m3u"), new List<string> { d });
            UI(() =>
            {
                var f = Abrir();
                var lista = Lista(f);
                var grid = (DevExpress.XtraGrid.GridControl)Campo(lista, "grid");
                var vista = (DevExpress.XtraGrid.Views.Grid.GridView)Campo(lista, "gridView1");
                lista.AddDobleClick(a);
                lista.AddDobleClick(b);
                Assert.True(EsperarQue(() => Filas(lista).Count == 2));

                // files dropped below the rows are added at the end
                Soltar(lista, grid, new DataObject(DataFormats.FileDrop, new[] { c }), PuntoDeFila(grid, vista, -1), DragDropEffects.Copy);
                Assert.True(EsperarQue(() => Filas(lista).Count == 3));
                Assert.Equal(new[] { a, b, c }, Filas(lista));

                // the last row dragged onto the first
                var origen = grid.PointToClient(PuntoDeFila(grid, vista, 2));
                Llamar(lista, "gridView1_MouseDown", vista, new MouseEventArgs(MouseButtons.Left, 1, origen.X, origen.Y, 0));
                Soltar(lista, grid, new DataObject(vista.GetRow(2)), PuntoDeFila(grid, vista, 0), DragDropEffects.Move);
                Assert.Equal(new[] { c, a, b }, Filas(lista));

                // Delete removes the focused row
                vista.FocusedRowHandle = 1;
                Llamar(lista, "gridView1_KeyDown", vista, new KeyEventArgs(Keys.Delete));
                Assert.Equal(new[] { c, b }, Filas(lista));

                // the favourites combo adds the chosen favourite, flagged as one
                var favoritos = (DevExpress.XtraBars.BarEditItem)Campo(f, "barFavoritos");
                favoritos.EditValue = d;
                Assert.Equal(new[] { c, b, d }, Filas(lista));
                Assert.Equal(4, ((IList<TipoReproduccion>)Campo(lista, "dt"))[2].Flag);

                // a name that is no file adds nothing
                Assert.False(lista.AddCancion(Path.Combine(musica, "falta.wav"), true));
                lista.AddDobleClick("");
                Esperar(500);
                Assert.Equal(3, Filas(lista).Count);

                lista.Clear();
                Assert.Empty(Filas(lista));
                // Shift+Delete takes the pisador off the focused row: with no row, nothing happens
                Llamar(lista, "gridView1_KeyDown", vista, new KeyEventArgs(Keys.Delete | Keys.Shift));

                // with red songs allowed, a song is green the first time and celeste when repeated
                Llamar(lista, "permitirRojosToolStripMenuItem_Click", null, EventArgs.Empty);
                lista.AddDobleClick(a);
                lista.AddDobleClick(a);
                Assert.True(EsperarQue(() => Filas(lista).Count == 2));
                Assert.Equal(new[] { 0, 1 }, ((IList<TipoReproduccion>)Campo(lista, "dt")).Select(t => t.Flag));
                lista.Clear();

                // the next song dragged down: the player takes the new first row as its next
                var aire = Sonar(f, largos);
                Assert.True(EsperarQue(() => ((TipoReproduccion)Campo(aire, "myNext"))?.FileName == largos[1]));
                var primera = grid.PointToClient(PuntoDeFila(grid, vista, 0));
                Llamar(lista, "gridView1_MouseDown", vista, new MouseEventArgs(MouseButtons.Left, 1, primera.X, primera.Y, 0));
                Soltar(lista, grid, new DataObject(vista.GetRow(0)), PuntoDeFila(grid, vista, 1), DragDropEffects.Move);
                Assert.Equal(new[] { largos[2], largos[1] }, Filas(lista));
                Assert.Equal(largos[2], ((TipoReproduccion)Campo(aire, "myNext")).FileName);
                Cerrar(f);
            });
        }
    }
}
