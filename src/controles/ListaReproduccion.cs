/*
 * Keeps the on-air playlist as a BindingList bound to a DevExpress grid, where row 0 is the track
 * that plays next, and lets owners add, insert, move, remove, save and reload rows. Owners hear of
 * changes through events: CambioElSiguiente when the head changes, but only while PlayList is
 * true; CelesteChangedEvent when a file enters or leaves the list; and requests to play, cue or
 * edit a row. Each row carries a flag that is both an icon index and a rule, because red and
 * celeste tracks are refused unless PermiteRojos is on. A one-second timer loads waveforms one row
 * at a time. A ten-second timer tops the list up in automatic mode through a BackgroundWorker that
 * shares _files, _focus, _cantAudios and _addManual with whoever starts it; _files stays non-null
 * from the start of a run until its completion handler. Drag and drop moves rows, inserts dropped
 * files, or attaches an art file as an overlay on a music row.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors.Controls;
using alleTia.clases;
using alleTia.Properties;
using DevExpress.XtraEditors.Repository;
using DevExpress.Utils;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base.ViewInfo;
namespace alleTia.controles
{
    /// <summary>
    /// Most methods that edit dt reassign grid.DataSource afterwards so the grid redraws. Rows
    /// built by the worker reach dt only in the completion handler, never in DoWork.
    /// </summary>
    public class ListaReproduccion : DevExpress.XtraEditors.XtraUserControl
    {
        #region variables
        /// <summary>
        /// Raised from the Escuchar menu with the file name of the last selected row, or an empty
        /// string when no row is selected.
        /// </summary>
        public event EventHandler<CueEventArgs> CueEvent;
        /// <summary>
        /// Raised by a double click or the Reproducir Ya menu with the focused row and its row
        /// handle. Neither path fires while a satellite is playing, and the double click also
        /// requires PlayList.
        /// </summary>
        public event EventHandler<ListaDobleClickEventArgs> DobleClickEvent;
        /// <summary>
        /// Raised only by avisarNuevoNext, with dt[0] or null, and only while PlayList is true.
        /// </summary>
        public event EventHandler<ListaDobleClickEventArgs> CambioElSiguiente;
        /// <summary>
        /// Carries a file name and whether it left the list (true) or entered it (false).
        /// </summary>
        public event EventHandler<ListaCelesteEventArgs> CelesteChangedEvent;
        /// <summary>
        /// Raised from the edit menu with the same selection rule as CueEvent: the last selected
        /// row's file, or an empty string.
        /// </summary>
        public event EventHandler<CueEventArgs> EditarFinalEvent;
        /// <summary>
        /// Flag values are indexes into image24 and equal the item values initFlags registers, so a
        /// row's Flag picks its icon directly. Value 3 (Musica) has no constant here, and
        /// _imageWebRadio is the only public one.
        /// </summary>
        private const int _imageVerde = 0;
        private const int _imageCeleste = 1;
        private const int _imageRojo = 2;
        private const int _imageFavorito = 4;
        private const int _imageArte = 5;
        private const int _imageHora = 6;
        private const int _imageTemperatura = 7;
        private const int _imageHumedad = 8;
        public const int _imageWebRadio = 9;

        /// <summary>
        /// Shared red-list instance that setBandera asks whether a file is red.
        /// </summary>
        private static ClassListaRoja rojos = ClassListaRoja.Instance;
        /// <summary>
        /// Passed to every Programer this control creates: in AddCancion, in the worker and in the
        /// fill check.
        /// </summary>
        public alleTia.clases.SACAROJOS sacadorDeRojos = null;
        public alleTia.clases.SACACELESTES sacadorDeCelestes = null;
        /// <summary>
        /// Set when the last Programer had no Entrada. timerProgramador_Tick reads it to decide
        /// whether to log a fill message.
        /// </summary>
        private bool _errorProgramador = false;
        private bool _playList = false;
        /// <summary>
        /// Worker input. While it is non-null, timerProgramador_Tick treats a run as pending or
        /// active; the completion handler sets it back to null.
        /// </summary>
        private List<String> _files;
        /// <summary>
        /// Rows built by the worker, consumed and then nulled by the completion handler.
        /// </summary>
        private List<alleTia.clases.TipoReproduccion> _lista;
        /// <summary>
        /// Index where the completion handler places the batch; a value at or past dt.Count means
        /// append.
        /// </summary>
        private Int32 _focus;
        /// <summary>
        /// Files chosen by the current worker run. getCelestes counts them, so a file repeated
        /// inside one batch comes out celeste; the completion handler empties it.
        /// </summary>
        private List<String> _audiosEnProgramacion = new List<string>();
        /// <summary>
        /// How many times the worker asks each source for one audio. addAsync sets 1, while the
        /// programmer sets CantAProgramar or the missing count.
        /// </summary>
        private Int32 _cantAudios = 0;
        /// <summary>
        /// True for user adds through addAsync, which insert the whole batch. False for automatic
        /// runs, which stop adding once the list reaches the program's end.
        /// </summary>
        private bool _addManual;
        /// <summary>
        /// Fill mode. It is set when an automatic run returns fewer songs than asked, and the next
        /// tick then programs from FormatoParaCompletar.
        /// </summary>
        private bool _usarListaParaCompletar = false;
        /// <summary>
        /// True from the moment loadWaves starts a LoadWaveAsync until onReadyWave reports back, so
        /// at most one wave loads at a time.
        /// </summary>
        private bool _procesandoWave = false;
        /// <summary>
        /// Drop target and drag source row indexes. _origen is -1 when nothing was pressed or the
        /// drag came from outside, such as a file drop.
        /// </summary>
        private int _destino;
        private int _origen;
        /// <summary>
        /// Hit info of the left-button press that may start a row drag; it is cleared once the drag
        /// has run.
        /// </summary>
        private DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo _downHitInfo = null;
        /// <summary>
        /// The playlist itself, with index 0 as the next track. As a BindingList it raises change
        /// notifications that the bound grid follows.
        /// </summary>
        private System.ComponentModel.BindingList<alleTia.clases.TipoReproduccion> dt = new System.ComponentModel.BindingList<alleTia.clases.TipoReproduccion>();
        #endregion

        /// <summary>
        /// The wave timer starts here, before Load, but loadWaves returns at once while dt is
        /// empty. IsReady stays false until AddCancion puts a track at row 0.
        /// </summary>
        public ListaReproduccion()
        {
            InitializeComponent();
            PermiteRojos = Settings.Default.aceptaRojos;
            permitirRojosToolStripMenuItem.Checked = PermiteRojos;
            this.IsReady = false;
            timerWaveLoader.Start();
        }

        /// <summary>
        /// initFlags attaches the icon editor to the Flag column, initGrid applies saved widths and
        /// binds dt, and initProgramador starts the ten-second programmer only in automatic mode.
        /// </summary>
        private void ListaReproduccion_Load(object sender, EventArgs e)
        {
            initFlags();
            initGrid();
            initProgramador();
        }

        #region propiedadesGlobales
        /// <summary>
        /// Gates avisarNuevoNext, the double click and the Reproducir Ya menu. The setter stores
        /// the value first, then swaps the play or pause icon, and swallows any error from setting
        /// the image.
        /// </summary>
        public bool PlayList
        {
            get
            {
                return _playList;
            }
            set
            {
                try
                {
                    _playList = value;
                    if (_playList)
                    {
                        picState.Image = Resources.play24;
                    }
                    else
                    {
                        picState.Image = Resources.pause24;
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// This class only writes it. AddCancion sets it true when a track lands at row 0. Removing
        /// the head, Insert at index 0, RemoveOnAir on the head, or dragging the head down set it
        /// false.
        /// </summary>
        public bool IsReady
        {   get;set;    }

        /// <summary>
        /// Loaded from Settings.aceptaRojos in the constructor and saved by the menu toggle. When
        /// false, AddCancion and Insert refuse red and celeste external tracks, and the worker
        /// flags every non-favourite programmed audio green without checking.
        /// </summary>
        public bool PermiteRojos
        {   get;set;    }

        /// <summary>
        /// Focuses and selects row 0 and gives the grid keyboard focus; on an empty list it does
        /// nothing.
        /// </summary>
        public void FocusLista()
        {
            if (dt.Count == 0) { return; }
            gridView1.FocusedRowHandle = 0;
            gridView1.SelectRow(0);
            gridView1.Focus();
        }

        /// <summary>
        /// Returns row 0 after dropping, one at a time and recursively, head rows whose file no
        /// longer exists. HTH, satellite and PisarProximo rows have no file to check. Example: with
        /// missing.mp3 then ok.mp3, missing.mp3 is logged and removed and ok.mp3 is returned. These
        /// removals send no celeste or head notices.
        /// </summary>
        public alleTia.clases.TipoReproduccion getFirst()
        {
            if (dt.Count > 0)
            {
                alleTia.clases.TipoReproduccion x = dt.ElementAt(0);
                if (dt[0].Tipo != TipoAudio.HTH &&
                    dt[0].Tipo != TipoAudio.Satelite &&
                    dt[0].Tipo != TipoAudio.PisarProximo &&
                     !File.Exists(x.FileName))
                {
                    log.writeLine(string.Format("este audio ya no existe : {0}", x.FileName), LogType.Error);
                    dt.RemoveAt(0);
                    return getFirst();
                }
                return x;
            }
            else
            {
                // Runs one programmer tick by hand so an automatic top-up can start. The tick
                // stops the timer and restarts it only in automatic mode.
                timerProgramador_Tick(null, null);
                return null;
            }
        }

        /// <summary>
        /// Removes only the first row with this file name; a music audio row also notifies the
        /// celeste wheel. If the match was row 0, IsReady becomes false but CambioElSiguiente is
        /// not raised here.
        /// </summary>
        public void RemoveOnAir(String filename)
        {
            for (int i = 0; i < dt.Count; i++)
            {
                if (dt[i].FileName == filename)
                {
                    if (dt[i].Tipo == TipoAudio.Audio && dt[i].SubTipo == SubTipo.Musica) { avisarCeleste(filename, true); }
                    dt.RemoveAt(i);
                    grid.DataSource = dt;
                    // A match below the head just ends the loop; the head case goes on to reset
                    // IsReady.
                    if (i != 0) { break; }
                    IsReady = false;
                    return;
                }
            }
        }

        /// <summary>
        /// Removes by reference, reading the index first so that removing the head clears IsReady
        /// and announces the new head. A row not in the list leaves dt unchanged, yet its file is
        /// still reported to the celeste wheel as removed.
        /// </summary>
        public void Remove(alleTia.clases.TipoReproduccion x)
        {
            int main = dt.IndexOf(x);
            dt.Remove(x);
            grid.DataSource = dt;
            if (main == 0)
            {
                IsReady = false;
                avisarNuevoNext();
            }
            avisarCeleste(x.FileName,true);
        }

        /// <summary>
        /// Indexes at or past the end are ignored. The file name is read before removal because the
        /// celeste notice needs it afterwards.
        /// </summary>
        public void RemoveAt(int i)
        {
            if (dt.Count > i)
            {
                string Filename = dt[i].FileName;
                dt.RemoveAt(i);
                grid.DataSource = dt;
                if (i == 0) 
                {
                    IsReady = false;
                    avisarNuevoNext();
                }
                avisarCeleste(Filename, true);
            }
        }

        /// <summary>
        /// Adds a file or a source. An audio file is wrapped and passed to the row overload.
        /// Anything else is read through a Programer that asks for one audio: a single result is
        /// added directly, and several results go to addAsync at the end of the list. In that case
        /// false is returned although rows arrive later. Blank names and sources with no result
        /// return false.
        /// </summary>
        public bool AddCancion(String filename, bool externo, int otraBandera = -1) // otra bandera, para poder decir que dintigue de 4(Fvs)
        {
            if (string.IsNullOrWhiteSpace(filename)) { return false; }
            bool salida = false;

            _errorProgramador = false;
            if (ClassFuente.esAudio(filename))
            {
                salida = AddCancion(new alleTia.clases.TipoReproduccion(filename), externo, otraBandera);
            }
            else
            {
                List<String> xfiles = new List<String>();
                Programer xp = new Programer(filename);
                xp.sacadorDeRojos = sacadorDeRojos;
                xp.sacadorDeCelestes = sacadorDeCelestes;
                // A Programer with no Entrada marks _errorProgramador, which the programmer tick
                // reads later.
                if (xp.Entrada != null)
                {
                    _errorProgramador = false;
                    xfiles = xp.getAudios(1);
                }
                else
                {
                    _errorProgramador = true;
                }
                xp = null;
                if (xfiles.Count > 1)
                {
                    addAsync(this.dt.Count, xfiles.ToArray());
                }
                else if(xfiles.Count > 0)
                {
                    salida = this.AddCancion(new alleTia.clases.TipoReproduccion(xfiles[0]), externo, otraBandera);
                }
            }
            return salida;
        }

        /// <summary>
        /// Inserts a synthetic hour, temperature or humidity row at index. Its flag goes in as
        /// otraBandera, so it overrides whatever setBandera computes. Any other subtype returns
        /// false and adds nothing, and an index at or past the end appends through AddCancion.
        /// </summary>
        public bool AddHTH(SubTipo tipoHTH, int index)
        {
            switch (tipoHTH)
            {
                case SubTipo.Hora:
                    Insert(index, new alleTia.clases.TipoReproduccion("HTH - Hora"), true, _imageHora); 
                    break;
                case SubTipo.Temperatura:
                    Insert(index, new alleTia.clases.TipoReproduccion("HTH - Temperatura"), true, _imageTemperatura);
                    break;
                case SubTipo.Humedad:
                    Insert(index, new alleTia.clases.TipoReproduccion("HTH - Humedad"), true, _imageHumedad);
                    break;
                default:
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Appends through the worker, so the file is classified and flagged like a programmed
        /// audio rather than by AddCancion's rules.
        /// </summary>
        public void AddDobleClick(String filename)
        {
            List<String> xfiles = new List<String>();
            xfiles.Add(filename);
            addAsync(this.dt.Count, xfiles.ToArray());
        }

        /// <summary>
        /// Forces the favourite flag, but when PermiteRojos is false, red and celeste tracks are
        /// still refused first inside AddCancion.
        /// </summary>
        public bool AddFavorito(String filename)
        {
            bool salida = this.AddCancion(filename, true, _imageFavorito);
            return salida;
        }

        /// <summary>
        /// HTH rows skip every check and take otraBandera as their flag, even -1. An external row
        /// is coloured by setBandera and refused if red or celeste while PermiteRojos is off. Then
        /// otraBandera overrides the flag; failing that, the favourite and artistic marks apply,
        /// and artistic wins when both match. Rows with IsError are refused.
        /// </summary>
        public bool AddCancion(alleTia.clases.TipoReproduccion cancion, bool externo, int otraBandera = -1)
        {
            if (cancion.Tipo == TipoAudio.HTH)
            {
                cancion.Flag = otraBandera;
                cancion.IsError = false;
                dt.Add(cancion);
                grid.DataSource = dt;
                var main = dt.IndexOf(cancion);
                if (main == 0)
                {
                    this.IsReady = true;
                    avisarNuevoNext();
                }
                return true;
            }

            if (externo)
            {
                // se asigna la bandera correspondiente
                this.setBandera(cancion);

                // The red and celeste test runs before otraBandera is applied, so a forced flag
                // cannot get a red track past it.
                if (cancion.Flag == _imageRojo || cancion.Flag == _imageCeleste)
                {
                    if (this.PermiteRojos == false) { return false; }
                }

                if (otraBandera != -1)
                {
                    cancion.Flag = otraBandera;
                }
                else
                {
                    if (datos.isFavorito(cancion.FileName)) { cancion.Flag = _imageFavorito; }
                    if (datos.isArtistico(cancion.FileName)) { cancion.Flag = _imageArte; }
                }
            }

            if (cancion.IsError) { return false; }

            // Wave events are wired for every accepted row and tag events only for external ones.
            // onReadyWave is what clears _procesandoWave after a load.
            cancion.ReadyWave += new EventHandler<EventArgs>(onReadyWave);
            if (externo) { cancion.ReadyTag += new EventHandler<EventArgs>(onReadyTag); }
            dt.Add(cancion);
            grid.DataSource = dt;
            var posicion = dt.IndexOf(cancion);
            // Only a row that becomes row 0 changes the head; it sets IsReady and announces
            // itself.
            if (posicion == 0)
            {
                this.IsReady = true;
                avisarNuevoNext();
            }
            if (externo)
            {
                // enviar la cancion al widget de celestes
                avisarCeleste(cancion.FileName, false);
                // colocar el puntero de la fdlla en la cancion agregada
                gridView1.FocusedRowHandle = dt.Count - 1;
            }
            return true;
        }

        /// <summary>
        /// Applies the same flag rules as AddCancion but without the artistic check. An index at or
        /// past the end hands the row to AddCancion with externo unchanged, so an external row is
        /// coloured a second time there. Otherwise the row is inserted in place; at index 0 IsReady
        /// becomes false and the new head is announced. External rows also notify the celeste
        /// wheel.
        /// </summary>
        public bool Insert(Int32 i, alleTia.clases.TipoReproduccion cancion, bool externo=true, int otraBandera=-1) // otra bandera, para poder decir que dintigue de 4(Fvs)
        {

            if (externo)
            {
                // se asigna la bandera correspondiente
                this.setBandera(cancion);

                if (cancion.Flag == _imageRojo || cancion.Flag == _imageCeleste)
                {
                    if (this.PermiteRojos == false) { return false; }
                }

                if (otraBandera != -1)
                {
                    cancion.Flag = otraBandera;
                }
                else if (datos.isFavorito(cancion.FileName))
                {
                    cancion.Flag = _imageFavorito;
                }


            }

            // The count is read before choosing, so an index equal to the count appends.
            int cant = dt.Count;
            if (i >= cant)
            {
                AddCancion(cancion, externo, otraBandera);
            }
            else
            {
                dt.Insert(i, cancion);
                if (i == 0)
                {
                    this.IsReady = false;
                    avisarNuevoNext();
                }
                if (externo)
                {
                    avisarCeleste(cancion.FileName, false);
                }
            }
            grid.DataSource = dt;
            return true;
        }

        /// <summary>
        /// Returns the file names of listed rows, only music rows when soloMusica is set, plus
        /// every file in the current worker batch. Duplicates are kept, and that is what lets
        /// setBandera see a repeat. Example: a list holding a.mp3 twice returns a.mp3 twice.
        /// </summary>
        public List<String> getCelestes(bool soloMusica)
        {
            List<String> salida = new List<string>();
            for (int x = 0; x < dt.Count; x++)
            {
                alleTia.clases.TipoReproduccion main = dt.ElementAt(x);
                if (soloMusica)
                {
                    if (main.SubTipo == SubTipo.Musica)
                    {
                        salida.Add(main.FileName);
                    }
                }
                else
                {
                    salida.Add(main.FileName);
                }
            }
            salida.AddRange(_audiosEnProgramacion);                
            return salida;
        }

        /// <summary>
        /// Before emptying dt, reports each music row to the celeste wheel and releases each file's
        /// Antirepeat seat. No head notice is sent and IsReady keeps its value.
        /// </summary>
        public void Clear()
        {
            for (int x = 0; x < dt.Count;x++ )
            {
                if (dt[x].SubTipo == SubTipo.Musica) { avisarCeleste(dt[x].FileName, true); }
                Antirepeat.QuitarAsientoDeCancion(dt[x].FileName);
            }
            dt.Clear();
            grid.DataSource = dt;
        }

        /// <summary>
        /// Keeps only row 0. The step x--, x++ leaves x at 1, so each pass removes the row at index
        /// 1 until one row remains. Lists with zero or one row are left untouched. No celeste or
        /// Antirepeat notices are sent.
        /// </summary>
        public void ClearTodoMenosNext()
        {
            for (int x = 1; x < dt.Count; x--,x++)
            {
                dt.RemoveAt(x);
            }          
            grid.DataSource = dt;
        }

        /// <summary>
        /// Updates both the path and the shown name of every row that points to the old path, then
        /// refreshes the grid.
        /// </summary>
        public void OnRename(RenameEventArgs e)
        {
            for (int i= 0; i < dt.Count; i++)
            {
                if(dt[i].FileName == e.oldName)
                {   
                    dt[i].FileName = e.newName;
                    dt[i].Name = Path.GetFileName(e.newName);
                }
            }
            grid.DataSource = dt;
            gridView1.RefreshData();
        }

        public void RefreshData()
        {
            gridView1.RefreshData();
        }
        
        /// <summary>
        /// A click in the first two visible columns, flag or name, scrolls the grid back to its
        /// left edge.
        /// </summary>
        private void gridView1_Click(object sender, EventArgs e)
        {
            if (gridView1.FocusedColumn.VisibleIndex < 2)
            {
                this.gridView1.LeftCoord = 0;
            }
        }

        // determina si una cancion es roja o celeste
        private void setBandera(alleTia.clases.TipoReproduccion cancion, bool enProgramacion = false)
        {
            // Red takes precedence. Otherwise a track is celeste when its file is already in the
            // list as music, or is being programmed; if not, it is green. This runs before the
            // track is added, so its own row is not counted; a track the worker programs is
            // itself in _audiosEnProgramacion, and that one entry is not counted either.
            if (rojos.esRoja(cancion.FileName))
            {
                cancion.Flag = _imageRojo;
            }
            if (cancion.Flag != _imageRojo)
            {
                var list = this.getCelestes(true);
                // Remove takes out only one occurrence. If the batch holds the same file twice,
                // each copy still finds the other, and both turn celeste.
                if (enProgramacion) { list.Remove(cancion.FileName); }
                var repetida = list.Contains(cancion.FileName);
                if (repetida)
                {
                    cancion.Flag = _imageCeleste;
                }
                else
                {
                    cancion.Flag = _imageVerde;
                }
            }
        }

        private void avisarCeleste(String cancion, bool fueEliminada)
        {
            // avisa a la rueda de celestes del panel izquierdo, para que se enterer de los cambios en la lista
            if (CelesteChangedEvent != null)
                CelesteChangedEvent(this, new ListaCelesteEventArgs(cancion, fueEliminada));
        }

        /// <summary>
        /// Always sends index 0, together with dt[0] or null when the list is empty.
        /// </summary>
        private void avisarNuevoNext()
        {
            if (!PlayList) { return; }
            if (CambioElSiguiente != null)
            {
                if (dt.Count == 0) 
                {//si llega area y el owner devuelve un null, es un intento de reenviar por el temporizador
                    CambioElSiguiente(this, new ListaDobleClickEventArgs(null, 0));
                } 
                else 
                {
                    CambioElSiguiente(this, new ListaDobleClickEventArgs(dt[0],0));
                }
            }
        }

        /// <summary>
        /// Stopping the timer while loadWaves runs keeps ticks from overlapping; it restarts at the
        /// one-second interval set in the designer.
        /// </summary>
        private void timerWaveLoader_Tick(object sender, EventArgs e)
        {
            timerWaveLoader.Stop();
            loadWaves();
            timerWaveLoader.Start();
        }

        /// <summary>
        /// Starts at most one wave load per call, in priority order: the head, then the focused
        /// row, then the first row without a wave. _procesandoWave stays true until onReadyWave
        /// clears it, so later ticks return at once. When every row is ready, the flag is reset
        /// here.
        /// </summary>
        private void loadWaves()
        {
            if (_procesandoWave) { return; }  // si la otra spirita esta  corriendo pasar de largo
            if (dt.Count == 0) { return; }  // si no hay canciones en la lista no hacer nada

            alleTia.clases.TipoReproduccion nowAudio = dt[0];

            // primero procesar las del next
            if (!nowAudio.IsReadyWave)
            {
                nowAudio.LoadWaveAsync();
                _procesandoWave = true;
                return;
            }

            // y si no las del onair
            int x = gridView1.FocusedRowHandle;
            // A negative handle means no focused data row, and this step is skipped.
            if (x >= 0)
            {
                alleTia.clases.TipoReproduccion onair = dt[x];
                if (!onair.IsReadyWave)
                {
                    onair.LoadWaveAsync();
                    _procesandoWave = true;
                    return;
                }
            }

            foreach (alleTia.clases.TipoReproduccion item in dt)
            {
                if (!item.IsReadyWave)
                {
                    item.LoadWaveAsync();
                    _procesandoWave = true;
                    return;
                }
            }
            _procesandoWave = false;
        }

        /// <summary>
        /// Copies the wave, durations and track positions from the reporting row onto the first
        /// listed row with the same file name, so duplicates further down are not touched by this
        /// event. Reassigning dt[i] raises the BindingList change that redraws the row.
        /// _procesandoWave is cleared even when no row matches, for example after the row was
        /// removed, so loading goes on.
        /// </summary>
        private void onReadyWave(object sender, EventArgs e)
        {
            alleTia.clases.TipoReproduccion cancion = (alleTia.clases.TipoReproduccion) sender;
            for (int i = 0; i < dt.Count;i++)
            {
                string a = cancion.FileName;
                string b = dt[i].FileName;
                if (a == b)
                {
                    alleTia.clases.TipoReproduccion xx = dt[i];
                    xx.Wave = cancion.Wave;
                    xx.TrackDuration = cancion.TrackDuration;
                    xx.StartTrackPos = cancion.StartTrackPos;
                    xx.NextTrackPos = cancion.NextTrackPos;
                    xx.Duracion = cancion.Duracion;
                    xx.DuracionStr = cancion.DuracionStr;
                    dt[i] = xx;
                    grid.DataSource = dt;
                    break;
                }
            }
            _procesandoWave = false;
        }
        #endregion

        #region inicializadores

        /// <summary>
        /// Turns the Flag column into an image combo whose item values match their image indexes in
        /// image24. A Flag value with no matching item, such as -1, matches no item.
        /// </summary>
        private void initFlags()
        {
            RepositoryItemImageComboBox cb = this.grid.RepositoryItems.Add("ImageComboBoxEdit")as RepositoryItemImageComboBox;
            cb.SmallImages = image24;
            cb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Verde", 0, 0));
            cb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Celeste", 1, 1));
            cb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Roja", 2, 2));
            cb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Musica", 3, 3));
            cb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Favorito", 4, 4));
            cb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Artistico", 5, 5));
            cb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Hora", 6, 6));
            cb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Temperatura", 7, 7));
            cb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Humedad", 8, 8));
            cb.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("WebRadio", 9, 9));
            cb.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.gridView1.Columns["Flag"].ColumnEdit = cb;
            this.gridView1.Columns["Flag"].Width = 4;
        }

        /// <summary>
        /// Widths are set by position in gridView1.Columns, the same positions SaveColumnsWidth
        /// writes back. Reordering the designer columns therefore changes which setting each column
        /// reads. Column 0, the flag, keeps its fixed designer width.
        /// </summary>
        private void initGrid()
        {
            gridView1.Columns[1].Width = Settings.Default.colNombre;
            gridView1.Columns[2].Width = Settings.Default.colDuracion;
            gridView1.Columns[3].Width = Settings.Default.colArtista;
            gridView1.Columns[4].Width = Settings.Default.colTitulo;
            gridView1.Columns[5].Width = Settings.Default.colYear;
            gridView1.Columns[6].Width = Settings.Default.colAlbum;
            gridView1.Columns[7].Width = Settings.Default.colGenero;
            this.grid.DataSource = dt;
        }
        #endregion

        #region eventos
        /// <summary>
        /// Delete or Backspace removes the focused row. With Shift or Ctrl held alone, the key only
        /// clears that row's overlay and keeps the row.
        /// </summary>
        private void gridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back)
            {
                if (e.Modifiers == Keys.Shift || e.Modifiers == Keys.Control)
                {
                    borrarPisador();
                    return;
                }
                borrarCancionFocused();
            }
        }

        /// <summary>
        /// Returns true only when the focused row had a non-blank PisarCon and it was cleared.
        /// </summary>
        private bool borrarPisador()
        {
            if (gridView1.FocusedRowHandle < 0) { return false; }
            if (!String.IsNullOrWhiteSpace(dt[gridView1.FocusedRowHandle].PisarCon))
            {
                dt[gridView1.FocusedRowHandle].PisarCon = "";
                gridView1.RefreshData();
                return true;
            }
            return false;
        }

        /// <summary>
        /// Requires PlayList and no satellite playback. It focuses the grid control first, then
        /// reports the focused row and its handle.
        /// </summary>
        private void gridView1_DoubleClick(object sender, EventArgs e)
        {
            if (!PlayList) { return; }
            if (datos.SatelitePlay) { return; }
            gridView1.GridControl.Focus();
            int x = gridView1.FocusedRowHandle;
            if (x < 0) { return; }
            alleTia.clases.TipoReproduccion cancion = (alleTia.clases.TipoReproduccion)gridView1.GetRow(x);
            // avisar
            if (DobleClickEvent != null)
                DobleClickEvent(this, new ListaDobleClickEventArgs(cancion, x));
        }

        #region draganddrop and timerScroll
        /// <summary>
        /// The last two distinct drag positions. timerScroll compares them to tell upward movement
        /// from downward movement.
        /// </summary>
        private int _prevIndex;
        private int _actualIndex;
        private bool subiendo = false;
        /// <summary>
        /// Auto-scrolls during a drag. Moving up while the target is the top visible row, and not
        /// row 0, scrolls up one row and moves focus with it. Moving down on the last visible row,
        /// short of the last row, scrolls down. Each scroll cuts the interval by 50 ms while it is
        /// above 60 ms, so from 200 it goes to 150, 100, then 50 and stays there.
        /// </summary>
        private void timerScroll_Tick(object sender, EventArgs e)
        {
            subiendo = (_prevIndex > _actualIndex);
            if (subiendo && _actualIndex == gridView1.TopRowIndex && _actualIndex != 0)
            {
                gridView1.TopRowIndex--;
                gridView1.FocusedRowHandle = gridView1.TopRowIndex;
                if (timerScroll.Interval > 60)
                {
                    timerScroll.Interval -= 50;
                }
                return;
            }
            if (!subiendo && gridView1.IsLastVisibleRow && !gridView1.IsLastRow)
            {
                gridView1.TopRowIndex++;
                if (timerScroll.Interval > 60)
                {
                    timerScroll.Interval -= 50;
                }
            }
        }

        /// <summary>
        /// Any held modifier key stops drag tracking, leaving _origen at -1. A left press on a data
        /// row records the hit, seeds both direction trackers with that row, and starts auto-scroll
        /// at 200 ms.
        /// </summary>
        private void gridView1_MouseDown(object sender, MouseEventArgs e)
        {
            _origen = -1;
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if (Control.ModifierKeys != Keys.None) { return; }
            if (e.Button == MouseButtons.Left && hitInfo.RowHandle >= 0)
            {
                _downHitInfo = hitInfo;
                _origen = hitInfo.RowHandle;
                _prevIndex = _origen;
                _actualIndex = _origen;
                subiendo = false;
                timerScroll.Interval = 200;
                timerScroll.Start();
            }
        }

        /// <summary>
        /// Stops auto-scroll when the button is released over the view; a drop stops it in
        /// grid_DragDrop.
        /// </summary>
        private void gridView1_MouseUp(object sender, MouseEventArgs e)
        {
            timerScroll.Stop();
        }

        /// <summary>
        /// Starts a drag only after the pointer leaves the system drag rectangle centred on the
        /// press point. Example: with a 4 by 4 drag size and a press at (100, 50), the rectangle
        /// starts at (98, 48). Moving to (101, 50) stays inside, while (102, 50) starts the drag.
        /// The row object itself is the drag data, which grid_DragDrop reads back by type.
        /// </summary>
        private void gridView1_MouseMove(object sender, MouseEventArgs e)
        {
            DevExpress.XtraGrid.Views.Grid.GridView view = sender as DevExpress.XtraGrid.Views.Grid.GridView;
            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = view.CalcHitInfo(new Point(e.X, e.Y));
            if (e.Button == MouseButtons.Left && _downHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                Rectangle dragRect = new Rectangle(new Point(_downHitInfo.HitPoint.X - dragSize.Width / 2, _downHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    if (_downHitInfo.RowHandle >= 0)
                    {
                        alleTia.clases.TipoReproduccion cancion = (alleTia.clases.TipoReproduccion)view.GetRow(_downHitInfo.RowHandle);
                        // DoDragDrop returns only when the drop ends, so _downHitInfo is cleared
                        // after the whole drag.
                        if (cancion != null) { view.GridControl.DoDragDrop(cancion, DragDropEffects.Move); }
                        _downHitInfo = null;
                        DXMouseEventArgs.GetMouseArgs(e).Handled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Recomputes the target on every move. Blank space below the rows means one past the last
        /// row, which appends. Otherwise the target is the hovered row handle, which is negative
        /// over non-row areas and disables the drop. Row drags get Move; file drops get Copy and
        /// clear _origen. Focus follows the target, and a changed target moves the old one into
        /// _prevIndex for timerScroll.
        /// </summary>
        private void grid_DragOver(object sender, DragEventArgs e)
        {
            DevExpress.XtraGrid.GridControl control = (DevExpress.XtraGrid.GridControl)sender;
            Point pt = new Point(e.X, e.Y);
            pt = control.PointToClient(pt);

            DevExpress.XtraGrid.Views.Grid.GridView targetView = control.GetViewAt(pt) as DevExpress.XtraGrid.Views.Grid.GridView;
            if (targetView == null) { return; }

            DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo hitInfo = targetView.CalcHitInfo(pt);
            if (hitInfo.HitTest == DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitTest.EmptyRow)
            {
                _destino = targetView.DataRowCount;
            }
            else
            {
                _destino = hitInfo.RowHandle;
            }

            if (_destino >= 0 && e.Data.GetDataPresent(typeof(alleTia.clases.TipoReproduccion)))
            {   e.Effect = DragDropEffects.Move;    }
            else if(_destino  >= 0 && e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy; 
                _origen = -1; 
            }
            else
            {   e.Effect = DragDropEffects.None;    }
            
            gridView1.FocusedRowHandle = _destino;
            if (_destino != _actualIndex)
            {
                _prevIndex = _actualIndex;
                _actualIndex = _destino;
            }
        }

        /// <summary>
        /// Entering restarts auto-scroll. Only file drops are accepted here; an internal row drag
        /// gets its Move effect from grid_DragOver. When the first file is art, the status bar
        /// explains the overlay keys.
        /// </summary>
        private void grid_DragEnter(object sender, DragEventArgs e)
        {
            timerScroll.Interval = 200;
            timerScroll.Start();
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
                _origen = -1;
                string[] filenames = (string[])e.Data.GetData(DataFormats.FileDrop);
                if (filenames.Length > 0 && alleTia.clases.ClassFuente.esArte(filenames[0]))
                {
                    alleTia.clases.statusClass.writeStatus("Presione SHIFT para pisar en INTRO. CTRL para pisar en OUTRO.", false, false);
                }
            }
            else { e.Effect = DragDropEffects.None; } 
        }

        /// <summary>
        /// KeyState 4 (Shift) or 8 (Ctrl) tries to attach the first dropped file as an overlay on
        /// the target row, at the intro or the outro. If that is refused, or no key is held, the
        /// files are added through the worker at the target. A row drag moves the row by inserting
        /// it again and removing the old copy. Errors are swallowed, leaving the list as far as the
        /// drop got.
        /// </summary>
        private void grid_DragDrop(object sender, DragEventArgs e)
        {
            try
            {
                timerScroll.Interval = 200;
                timerScroll.Stop();
                // A Move with no recorded source, a drop onto the source row itself, or a drop at
                // a negative target does nothing.
                if (_origen < 0 && e.Effect == DragDropEffects.Move) { return; }
                if (_destino == _origen || _destino < 0) { return; }

                int focusIndex;
                if (e.Effect == DragDropEffects.Copy && e.Data.GetDataPresent(DataFormats.FileDrop))
                {
                    focusIndex = _destino;
                    string[] files = (string[])e.Data.GetData(DataFormats.FileDrop);
                    switch (e.KeyState)
                    {
                        case 4: focusIndex = addPisador(focusIndex, files, true);
                            if(focusIndex == -1)
                            {  focusIndex = addAsync(_destino, files);  //agregar normal
                            }
                            else { gridView1.RefreshData(); }
                            break;
                        case 8: focusIndex = addPisador(focusIndex, files, false);
                            if (focusIndex == -1)
                            {
                                focusIndex = addAsync(_destino, files);  //agregar normal
                            }
                            else { gridView1.RefreshData(); }
                            break;
                        case 0:
                        default: focusIndex = addAsync(focusIndex, files);
                            break;
                    }
                }
                else
                {
                    alleTia.clases.TipoReproduccion row = (alleTia.clases.TipoReproduccion)e.Data.GetData(typeof(alleTia.clases.TipoReproduccion));

                    focusIndex = _destino;
                    // Moving down: the copy goes after the target and then the original is
                    // removed. The original sits before the target, so the rows between keep their
                    // places. Example: with A,B,C,D, dragging A onto C inserts at 3 to give
                    // A,B,C,A,D; removing index 0 gives B,C,A,D, and focus 2 lands on A.
                    if (_origen < _destino)
                    {
                        // When the target is the last row, the copy is appended instead of
                        // inserted.
                        if (_destino + 1 >= this.gridView1.RowCount)
                        {
                            this.AddCancion(row, false);
                            focusIndex++;
                        }
                        else
                        {
                            this.Insert(_destino + 1, row, false);
                        }
                        dt.RemoveAt(_origen);
                        // Moving the head down changes the next track, so the owner is told.
                        if (_origen == 0)
                        {
                            IsReady = false;
                            avisarNuevoNext();
                        }
                    }
                    else
                    {
                        // Moving up: inserting at the target pushes the original one place down,
                        // hence the removal at _origen + 1. Example: with A,B,C,D, dragging D onto
                        // B gives A,D,B,C,D, then A,D,B,C.
                        this.Insert(_destino, row, false);
                        dt.RemoveAt(_origen + 1);
                    }
                }
                grid.DataSource = dt;
                // After a file drop, focusIndex is the requested index, and it can point past rows
                // the worker has not added yet; the range check skips those.
                if (focusIndex >= 0 && focusIndex < dt.Count)
                {
                    gridView1.FocusedRowHandle = focusIndex;
                }
            }
            catch
            {             
            }
        }
        #endregion

        /// <summary>
        /// With several rows selected, only the file of the last selected row is sent.
        /// </summary>
        private void escucharToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            int[] x = gridView1.GetSelectedRows();
            string filename = "";
            foreach (int i in x)
            {
                filename = gridView1.GetRowCellValue(i, gridView1.Columns["FileName"]).ToString();
            }
            if (CueEvent != null) { CueEvent(this, new CueEventArgs(filename)); }
        }

        /// <summary>
        /// Uses the same selection rule as Escuchar and raises EditarFinalEvent.
        /// </summary>
        private void editarFinalDeCancionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int[] x = gridView1.GetSelectedRows();
            string filename = "";
            foreach (int i in x)
            {
                filename = gridView1.GetRowCellValue(i, gridView1.Columns["FileName"]).ToString();
            }
            if (EditarFinalEvent != null) { EditarFinalEvent(this, new CueEventArgs(filename)); }
        }

        private void borrarDeLaListaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            borrarCancionFocused();
        }

        /// <summary>
        /// Releases the Antirepeat seat before removing the row, then keeps focus at the same index
        /// so the row that moved up becomes focused.
        /// </summary>
        private void borrarCancionFocused()
        {
            gridView1.GridControl.Focus();
            int x = gridView1.FocusedRowHandle;
            if (x < 0) { return; }
            Antirepeat.QuitarAsientoDeCancion(dt[x].FileName);
            this.RemoveAt(x);
            gridView1.FocusedRowHandle = x;
        }

        /// <summary>
        /// Estimates air time as datos.Now plus the durations of rows 0 through the focused row
        /// inclusive, plus datos.segundosRemanentes. Example: durations of 180 s and 200 s, row 1
        /// focused and 30 remaining seconds give now plus 410 s.
        /// </summary>
        private void calcularHorarioDeSalidaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int index = gridView1.FocusedRowHandle;
            // calcular el horario de tal cancion en la lista
            double suma = 0;
            int x = 0;
            for (x = 0; x <= index; x++)
            {
                suma += dt[x].Duracion;
            }
            DateTime fecha = datos.Now.AddSeconds(suma);
            fecha = fecha.AddSeconds(datos.segundosRemanentes);
            datos.Mensaje(string.Format("La canción:\r\n{0}\r\nsaldrá al aire aproximadamente: {1}", dt[index].Name, fecha.ToShortTimeString()));
        }

        /// <summary>
        /// Row 0 or no focus returns at once. Insert at 0 pushes the original to x + 1, which is
        /// then removed; because the index is 0, Insert also clears IsReady and announces the moved
        /// row as the new head.
        /// </summary>
        private void enviarAlTopeDeListaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gridView1.GridControl.Focus();
            int x = gridView1.FocusedRowHandle;
            if (x <= 0) { return; }
            alleTia.clases.TipoReproduccion xrow = (alleTia.clases.TipoReproduccion)gridView1.GetRow(x);
            this.Insert(0, xrow, false);
            dt.RemoveAt(x + 1);
            grid.DataSource = dt;
            gridView1.FocusedRowHandle = 0;
        }

        private void reproducirYaToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            if (datos.SatelitePlay) { return; }
            gridView1.GridControl.Focus();
            int x = gridView1.FocusedRowHandle;
            if (x < 0) { return; }
            alleTia.clases.TipoReproduccion cancion = (alleTia.clases.TipoReproduccion)gridView1.GetRow(x);
            // avisar
            if (DobleClickEvent != null)
                DobleClickEvent(this, new ListaDobleClickEventArgs(cancion, x));
        }

        /// <summary>
        /// Each per-row check reads the focused row only after hayCanciones is true, through
        /// &amp;&amp; short-circuiting. Overlay items need a music row, and listen and edit are
        /// disabled on HTH rows.
        /// </summary>
        private void contextMenuStrip1_Opening(object sender, System.ComponentModel.CancelEventArgs e)
        {
            reproducirYaToolStripMenuItem.Enabled = PlayList;
            bool hayCanciones = dt.Count > 0;
            reproducirYaToolStripMenuItem.Enabled = hayCanciones && PlayList && !datos.SatelitePlay;
            enviarAlTopeDeListaToolStripMenuItem.Enabled = hayCanciones;
            calcularHorarioDeSalidaToolStripMenuItem.Enabled = hayCanciones;
            borrarDeLaListaToolStripMenuItem.Enabled = hayCanciones;
            borrarPisadortoolStripMenuItem.Enabled = hayCanciones && !String.IsNullOrWhiteSpace(dt[gridView1.FocusedRowHandle].PisarCon);
            escucharToolStripMenuItem.Enabled = hayCanciones && !(dt[gridView1.FocusedRowHandle].Tipo == TipoAudio.HTH);
            editarFinalDeCancionToolStripMenuItem.Enabled = hayCanciones && !(dt[gridView1.FocusedRowHandle].Tipo == TipoAudio.HTH);
            pisarConHoraToolStripMenuItem.Enabled = hayCanciones && (dt[gridView1.FocusedRowHandle].SubTipo == SubTipo.Musica);
            pisarConHTHToolStripMenuItem.Enabled = hayCanciones && (dt[gridView1.FocusedRowHandle].SubTipo == SubTipo.Musica);
            pisarConHumedadToolStripMenuItem.Enabled = hayCanciones && (dt[gridView1.FocusedRowHandle].SubTipo == SubTipo.Musica);
            pisarConTemperaturaToolStripMenuItem.Enabled = hayCanciones && (dt[gridView1.FocusedRowHandle].SubTipo == SubTipo.Musica);
            pisarConTempYHumedadToolStripMenuItem.Enabled = hayCanciones && (dt[gridView1.FocusedRowHandle].SubTipo == SubTipo.Musica);
        }

        /// <summary>
        /// Toggles the setting and saves it at once. Turning it off also drops the red and celeste
        /// rows already listed.
        /// </summary>
        private void permitirRojosToolStripMenuItem_Click(object sender, EventArgs e)
        {
            PermiteRojos = !PermiteRojos;
            permitirRojosToolStripMenuItem.Checked = PermiteRojos;
            Settings.Default.aceptaRojos = PermiteRojos;
            Settings.Default.Save();

            if (!PermiteRojos)  {   this.borraRojosDeLista();   }          
        }

        /// <summary>
        /// Works on a snapshot from ToList, so removing rows does not disturb the loop. Removing
        /// the head announces the new head. A celeste row notifies the wheel only when no other row
        /// with the same file remains; red rows send no notice.
        /// </summary>
        private void borraRojosDeLista()
        {
            List<alleTia.clases.TipoReproduccion> rojas = dt.Where(d => d.Flag == _imageRojo || d.Flag == _imageCeleste).ToList();
            foreach (alleTia.clases.TipoReproduccion x in rojas)
            {
                // borrar una por una
                int main = dt.IndexOf(x);
                dt.Remove(x);
                grid.DataSource = dt;
                if (main == 0)   {   this.avisarNuevoNext();  }
                if (x.Flag == _imageCeleste)
                {
                    int cant = dt.Where(d => d.FileName == x.FileName).Count();
                    if (cant == 0) { avisarCeleste(x.FileName, true); }
                }
            }
        }

        /// <summary>
        /// Inserts an hour row right after the focused row.
        /// </summary>
        private void insertarHoraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gridView1.GridControl.Focus();
            int x = gridView1.FocusedRowHandle;
            AddHTH(SubTipo.Hora, x + 1);
        }

        /// <summary>
        /// Adds the temperature row right after the focused row only when ClassHTH reports the
        /// weather data as current; otherwise a message asks the user to load it manually.
        /// </summary>
        private void insertarTemperaturaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gridView1.GridControl.Focus();
            int x = gridView1.FocusedRowHandle;

            if (!ClassHTH.checkDatosObsoletos())
            {
                AddHTH(SubTipo.Temperatura, x + 1);
            }
            else
            {
                datos.Mensaje("Los datos del tiempo obtenidos de Yahoo El Clima estan obsoletos. si desea dar estos dato igualmente.\r\n deshabilite Yahoo RSS y carguelos manualmente.");
            }
        }

        /// <summary>
        /// Same rule as the temperature item, for humidity.
        /// </summary>
        private void insertarHumedadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            gridView1.GridControl.Focus();
            int x = gridView1.FocusedRowHandle;

            if (!ClassHTH.checkDatosObsoletos())
            {
                AddHTH(SubTipo.Humedad, x + 1);
            }
            else
            {
                datos.Mensaje("Los datos del tiempo obtenidos de Yahoo El Clima estan obsoletos. si desea dar estos dato igualmente.\r\n deshabilite Yahoo RSS y carguelos manualmente.");
            }
        }
        #endregion

        #region serializer
        /// <summary>
        /// Writes the widths into Settings.Default without calling Save, so they persist only if
        /// something saves the settings later.
        /// </summary>
        public void SaveColumnsWidth()
        {
            Settings.Default.colNombre = gridView1.Columns[1].Width;
            Settings.Default.colDuracion = gridView1.Columns[2].Width;
            Settings.Default.colArtista = gridView1.Columns[3].Width;
            Settings.Default.colTitulo = gridView1.Columns[4].Width;
            Settings.Default.colYear = gridView1.Columns[5].Width;
            Settings.Default.colAlbum = gridView1.Columns[6].Width;
            Settings.Default.colGenero = gridView1.Columns[7].Width;
        }

        /// <summary>
        /// Reads the list saved under "aire". Each line is flag|path, with ';' standing for '|'
        /// inside paths, as SaveList writes it, and lines that do not split into exactly two parts
        /// are skipped. Rows keep their saved flag without any red or celeste check and are
        /// appended without a head notice or a change to IsReady. A flag that is not a number
        /// throws, which empties the list through Clear and returns false.
        /// </summary>
        public bool LoadList()
        {
            try
            {
                SaverList saver = new SaverList("aire");
                saver.Load();
                for (int x = 0; x < saver.Items.Count; x++)
                {
                    string linea = saver.Items[x];
                    string[] datos = linea.Split('|');
                    if (datos.Length == 2)
                    {
                        int flag = Convert.ToInt16(datos[0]);
                        string filename = datos[1].Replace(";", "|");
                        alleTia.clases.TipoReproduccion tipo = new alleTia.clases.TipoReproduccion(filename);
                        tipo.Flag = flag;
                        tipo.ReadyTag += new EventHandler<EventArgs>(onReadyTag);
                        tipo.ReadyWave += new EventHandler<EventArgs>(onReadyWave);
                        dt.Add(tipo); 
                    }
                }
                this.gridView1.FocusedRowHandle = 0;
                return true;
            }
            catch
            { Clear(); return false; }
        }

        /// <summary>
        /// Writes each row as flag|path, encoding '|' in paths as ';' so LoadList can split on '|'.
        /// In automatic mode it also stores the current format as FormatoActualAlCerrar.
        /// _formatoUsado starts from that value, so after a restart with the same format the
        /// programmer tick does not clear the reloaded list. Settings are not saved here, and any
        /// failure returns false.
        /// </summary>
        public bool SaveList()
        {
            try
            {
                
                SaverList saver = new SaverList("aire");
                foreach (alleTia.clases.TipoReproduccion item in dt)
                {
                    string add = item.Flag + "|";
                    saver.Items.Add(add + item.FileName.Replace("|", ";"));
                }
                saver.Save();
                // si los divans  y la musica son aleatorios.
                // guardar el formato usado, de esta manera, se lo puede reutilizar al reiniciar la app
                string x = Settings.Default.FormatoActual;
                if (Settings.Default.AutoMusica)
                {
                    Settings.Default.FormatoActualAlCerrar = x;
                }
                else
                {
                    Settings.Default.FormatoActualAlCerrar = "";
                }
                return true;
            }
            catch
            {
                return false;
            }
        }

        #endregion
        #region programador
        /// <summary>
        /// Queues a user add through the worker and shows the wait bar. Rows appear only when the
        /// worker completes, and the return value is the requested index, not where the rows end
        /// up. A countdown from Int32.MaxValue bounds the wait for a busy worker, returning 0 if it
        /// ever reaches zero.
        /// </summary>
        private int addAsync(int focusIndex, String[] files)
        {
            try
            {
                // verificar si el backWorker1 esta haciendo algo
                int i = Int32.MaxValue;
                bool avisado = false;
                // An index at the end means append, and the end moves while an earlier add finishes.
                bool alFinal = focusIndex >= dt.Count;
                // Pumping messages lets the running worker's completion handler run on this
                // thread, which is what makes IsBusy turn false.
                while (backAdd.IsBusy)
                {
                    if (!avisado) 
                    {
                        statusClass.writeStatus("Un momento por favor...",true,false);
                        avisado = true; 
                    }
                    Application.DoEvents();
                    i--;
                    if (i == 0) 
                    {
                        return 0;
                    }
                }

                _cantAudios = 1;
                _files = files.ToList();
                _focus = alFinal ? dt.Count : focusIndex;
                _addManual = true;
                wait.Visible = true;
                backAdd.RunWorkerAsync();
                return focusIndex;
            }
            catch
            {
                return 0;
            }
        }
        /// <summary>
        /// Subscribed to tag events but takes no action.
        /// </summary>
        private void onReadyTag(object sender, EventArgs e)
        {
            
        }

        /// <summary>
        /// True when the last file the worker handled was an audio file; it picks the status
        /// message shown for an empty result.
        /// </summary>
        private bool _agregandoAudio = false;
        /// <summary>
        /// Set when an automatic run stopped adding because the list reached the program's end, so
        /// the shortfall is not treated as missing songs.
        /// </summary>
        private bool _terminaHorario = false;
        /// <summary>
        /// Songs still missing to reach MinListaReproduccion. The tick recomputes it, and the fill
        /// check asks for exactly that many.
        /// </summary>
        private Int32 _faltante = 0;
        /// <summary>
        /// True from completar until an automatic run completes.
        /// </summary>
        private bool _programando = false;
        /// <summary>
        /// Runs on a pool thread and leaves dt alone. It fills _audiosEnProgramacion by asking each
        /// source in _files for one audio _cantAudios times, then turns each entry into a row.
        /// Blank entries are skipped. Audio gets a favourite flag or a setBandera colour, or green
        /// when reds are not allowed; art and HTH rows get their fixed flags; any other type is
        /// dropped. The rows go to _lista for the completion handler.
        /// </summary>
        private void backAdd_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            _audiosEnProgramacion = new List<string>();
            foreach (string file in _files)
            {
                Application.DoEvents();
                // Overwritten for each file, so only the last file's type survives to choose the
                // status message.
                _agregandoAudio = ClassFuente.esAudio(file);
                Programer xp = new Programer(file);
                xp.sacadorDeRojos = sacadorDeRojos;
                xp.sacadorDeCelestes = sacadorDeCelestes;
                if (xp.Entrada != null)
                {
                    _errorProgramador = false;
                    for (int i = 0; i < _cantAudios; i++)
                    {
                        _audiosEnProgramacion.AddRange(xp.getAudios(1));
                    }
                }
                else
                {
                    _errorProgramador = true;
                }
                xp = null;
                // The log line fires while fill mode is active and the batch so far is empty.
                if (_usarListaParaCompletar && _audiosEnProgramacion.Count == 0)
                {
                    log.writeLine("Se desactivo la programación musical automática ya que no existen canciones en verde, verifique la lista para completar en su programador.", LogType.Error);
                }
            }
            _lista = new List<clases.TipoReproduccion>();
            foreach (string item in _audiosEnProgramacion)
            {
                string path = item;
                // mega parche de la muerte
                if (path == ".time") { path = "HTH - Hora"; }
                if (path == ".temperature") { path = "HTH - Temperatura"; }
                if (path == ".humidity") { path = "HTH - Humedad"; }

                Application.DoEvents();
                if (!string.IsNullOrWhiteSpace(path))
                {  //no puede agregar folders vacios!!!
                    alleTia.clases.TipoReproduccion x = new alleTia.clases.TipoReproduccion(path);
                    bool seguir = true;
                    switch (x.Tipo)
                    {
                        case TipoAudio.Audio:
                            if (datos.isFavorito(x.FileName)) { x.Flag = _imageFavorito; }
                            else
                            {
                                if (PermiteRojos)
                                {
                                    this.setBandera(x, true);
                                }
                                else 
                                { x.Flag = _imageVerde; }
                            }
                            break;
                        case TipoAudio.Arte:
                            x.Flag = _imageArte;
                            break;
                        case TipoAudio.HTH:
                            switch (x.SubTipo)
                            {
                                case SubTipo.Hora:
                                    x.Flag = _imageHora;
                                    break;
                                case SubTipo.Temperatura:
                                    x.Flag = _imageTemperatura;
                                    break;
                                case SubTipo.Humedad:
                                    x.Flag = _imageHumedad;
                                    break;
                            }
                            break;
                        default:
                            seguir = false;
                            break;
                    }
                    if (seguir) 
                    {
                        x.ReadyTag += new EventHandler<EventArgs>(onReadyTag);
                        x.ReadyWave += new EventHandler<EventArgs>(onReadyWave);
                        _lista.Add(x);
                    }
                }
            }
        }

        /// <summary>
        /// BackgroundWorker raises this on the thread that started the run, here the UI thread. It
        /// merges _lista into dt in order from _focus, or appends when _focus is at or past the
        /// end, and -1 is treated as 0. Manual runs add every row. Automatic runs recompute the
        /// list end before each row and add rows only while it is still before the program's end.
        /// </summary>
        private void backAdd_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // Emptied first so getCelestes stops counting the finished batch.
            _audiosEnProgramacion.Clear();
            // A worker that failed leaves no batch: nothing is added, as from a source without
            // green songs.
            if (e.Error != null) { _lista = new List<clases.TipoReproduccion>(); }
            // Read before adding anything, so every row of one batch goes the same way.
            bool poneralFinal = (_focus >= dt.Count);
            int focusIndex = _focus;
            if (focusIndex == -1) { focusIndex = 0; }
            try
            {
                foreach (alleTia.clases.TipoReproduccion cancion in _lista)
                {
                    Application.DoEvents();
                    if (!String.IsNullOrWhiteSpace(cancion.FileName))
                    {
                        if (_addManual)
                        {
                            if (poneralFinal)
                            {
                                dt.Add(cancion);
                            }
                            else
                            {
                                dt.Insert(focusIndex, cancion);
                            }
                            focusIndex++;
                            avisarCeleste(cancion.FileName, false);
                        }
                        else
                        {
                            // Example: if the list would end at 14:50 and the program ends at
                            // 15:00, the row is added. Once added rows push the end to 15:00 or
                            // later, the rest are dropped and _terminaHorario is set.
                            DateTime finLista = getFinLista();
                            if (finLista < datos.finActualPrograma)
                            {
                                if (poneralFinal)
                                {
                                    dt.Add(cancion);
                                }
                                else
                                {
                                    dt.Insert(focusIndex, cancion);
                                }
                                focusIndex++;
                                avisarCeleste(cancion.FileName, false);
                                _terminaHorario = false;
                            }
                            else
                            {
                                _terminaHorario = true;
                            }
                        }
                    }
                }
            }
            catch
            {
                // A failure partway through clears every row, not just the new ones.
                dt.Clear();
            }
            grid.DataSource = dt;
            if (this._addManual)
            {
                // A manual add that produced no rows reports why, with _agregandoAudio choosing
                // between the refused-audio and no-green-songs messages. Otherwise focus goes to
                // the last inserted row.
                if (_lista == null || _lista.Count == 0) 
                {
                    if (_agregandoAudio)
                        statusClass.writeStatus("este audio no se puede agregar, debe estar en verde.",true,false);
                    else
                        statusClass.writeStatus("Esta Fuente no posee canciones verdes.", true, false);
                }
                else { gridView1.FocusedRowHandle = focusIndex - 1;
                    gridView1.LeftCoord = 0;
                }
            }
            else
            {
                // An automatic run that built fewer rows than asked, without being cut short by
                // the schedule, switches to fill mode. Example: 5 asked and 3 built give _faltante
                // 2.
                if (_lista.Count < _cantAudios && !_terminaHorario)
                {
                    if (_agregandoAudio)
                        statusClass.writeStatus("este audio no se puede agregar, debe estar en verde.", true, false);
                    else
                        statusClass.writeStatus("Esta Fuente no posee canciones verdes.", true, false);
                    this._usarListaParaCompletar = true;
                    _faltante = _cantAudios - _lista.Count;
                }
                _programando = false;
            }

            // avisar si la siguiente cancion es esta que termino de agregar
            if (_focus == 0 && PlayList)
            {
                avisarNuevoNext();
            }
            wait.Visible = false;
            // Setting _files back to null is the signal timerProgramador_Tick waits for before it
            // starts another run.
            _files = null;
            _lista = null;
        }

        /// <summary>
        /// Stops automatic top-ups; initProgramador or checkCambiosMusicalizador can start the
        /// timer again.
        /// </summary>
        public void stopProgramador()
        {
            timerProgramador.Stop();
        }

        /// <summary>
        /// Starts the ten-second timer only in automatic mode and leaves fill mode, so the next run
        /// uses the current format.
        /// </summary>
        public void initProgramador()
        {
            if (Settings.Default.AutoMusica)
            {
                timerProgramador.Start();
            }
            this._usarListaParaCompletar = false;
        }

        /// <summary>
        /// Last program name seen by checkCambiosMusicalizador. It starts empty, so the first check
        /// with a non-empty program name counts as a change.
        /// </summary>
        private string programaAntes = "";
        /// <summary>
        /// Stops its own timer and acts only when the worker is idle and no run is pending. It
        /// works when the list ends at or before the program's end, the format changed, or the list
        /// is empty; a format change clears the list first. It then tops up to
        /// MinListaReproduccion, either from the current format or, in fill mode, from
        /// FormatoParaCompletar for exactly the missing count. It restarts the timer only in
        /// automatic mode.
        /// </summary>
        private void timerProgramador_Tick(object sender, EventArgs e)
        {
            timerProgramador.Stop();
            if (!backAdd.IsBusy && _files == null) // solo programar cuando no este progrmaando 
            {
                // programar automaticamente en segundo plano
                DateTime finLista = getFinLista();
                string _actual = Settings.Default.FormatoActual;
                if (finLista <= datos.finActualPrograma || _formatoUsado != _actual || dt.Count == 0)
                {
                    if (_formatoUsado != _actual) { this.Clear(); }

                    int MinAMantener = Settings.Default.MinListaReproduccion;
                    _faltante = MinAMantener - dt.Count;
                    // Because _faltante was just set to the minimum minus the row count, this test
                    // holds exactly when the list has fewer rows than the minimum.
                    if (dt.Count < MinAMantener && !_programando || _faltante > 0)
                    {
                        if (Settings.Default.AutoMusica)
                        {
                            // From here on, a non-null _files blocks later ticks until the run
                            // completes or this branch sets it back to null.
                            _files = new List<String>();
                            // arreglo de programador e implementacion del plan b
                            if (!_usarListaParaCompletar)
                            {
                                _formatoUsado = Settings.Default.FormatoActual;
                                _files.Add(_formatoUsado);
                                statusClass.writeStatus("Programando con: " + _formatoUsado,false, false);
                                _cantAudios = Settings.Default.CantAProgramar;
                                completar(MinAMantener);
                            }
                            else // usar lista para completar
                            {
                                if (Settings.Default.FormatoParaCompletar == String.Empty) 
                                {
                                    // valor por defecto
                                    Settings.Default.FormatoParaCompletar = Settings.Default.folderMusica;
                                    Settings.Default.Save();
                                }
                                // A dry run through a separate Programer: the fill source is used
                                // only if it can supply exactly the missing count.
                                bool puedeCompletarConLista = getSiRellenoPuedeCompletar(_faltante);

                                if (puedeCompletarConLista)
                                {
                                    _files.Add(Settings.Default.FormatoParaCompletar);
                                    statusClass.writeStatus("Programando con: " + Settings.Default.FormatoParaCompletar,true, false);
                                    // The shortfall is logged only when the last Programer did
                                    // have an entry.
                                    if (!_errorProgramador)
                                    {
                                        log.writeLine(string.Format("Error Programando con: ''{1}'' faltan canciones. Rellenando con: ''{0}''" , Path.GetFileName(Settings.Default.FormatoParaCompletar), Path.GetFileName(Settings.Default.FormatoActual)), LogType.Error);
                                    }
                                    _cantAudios = _faltante;
                                    _usarListaParaCompletar = false;
                                    // Filling from the same format that just came up short is
                                    // skipped, and _files is released instead.
                                    if (Settings.Default.FormatoParaCompletar != Settings.Default.FormatoActual)
                                    {
                                        completar(MinAMantener);
                                    }
                                    else
                                    {
                                        _files = null;
                                    }
                                }
                                else
                                {
                                    _files = null;
                                    if (programaAntes != Settings.Default.FormatoParaCompletar) { this._usarListaParaCompletar = false; }
                                }
                            }

                        }
                    }
                }
            }
            if (Settings.Default.AutoMusica)
            {
                timerProgramador.Start();
            }
        }

        /// <summary>
        /// Asks the fill source for faltante audios without adding them, and returns true only when
        /// it yields exactly that many.
        /// </summary>
        private bool getSiRellenoPuedeCompletar(int faltante)
        {
            Programer xp = new Programer(Settings.Default.FormatoParaCompletar);
            xp.sacadorDeRojos = sacadorDeRojos;
            xp.sacadorDeCelestes = sacadorDeCelestes;
            int xcant = xp.getAudios(faltante).Count;
            return (xcant == faltante);
        }

        /// <summary>
        /// Starts an automatic run that appends at the end of the list. If the list plus
        /// _cantAudios would stay below the minimum, the request grows to the exact gap, plus two
        /// more when the list is empty. Example: a minimum of 10 with 3 rows and 4 requested gives
        /// 7; an empty list with 4 requested gives 12. Callers check that the worker is idle first.
        /// </summary>
        private void completar(int MinAMantener)
        {
            _focus = dt.Count();
            if ((dt.Count + _cantAudios) < MinAMantener) { _cantAudios = MinAMantener - dt.Count; if (dt.Count == 0) { _cantAudios += 2; } }
            _addManual = false; 
            _programando = true;
            _faltante = 0;
            wait.Visible = true;
            backAdd.RunWorkerAsync();
        }

        /// <summary>
        /// Builds the footer text for the name column's custom summary. In automatic mode it also
        /// runs checkCambiosMusicalizador, so program changes are picked up whenever the grid
        /// recomputes its summary.
        /// </summary>
        private void gridView1_CustomSummaryCalculate(object sender, DevExpress.Data.CustomSummaryEventArgs e)
        {
            DateTime finLista = getFinLista();
            if (Settings.Default.AutoMusica)
            {
                e.TotalValue = string.Format("{0} finaliza {1:HH:mm}Hs, esta lista a las {2:HH:mm}Hs.", datos.programaActualNombre, datos.finActualPrograma, finLista);
                checkCambiosMusicalizador();
            }
            else
            {
                e.TotalValue = "Modo Manual.";
                if (dt.Count > 0)
                {
                    e.TotalValue += string.Format(" La Lista termina a las {0:HH:mm}Hs.", finLista);
                }
            }
        }

        /// <summary>
        /// Reacts to a new format or program: it stores both, saves the format, and clears the list
        /// if the programmer timer is running. It starts the timer when automatic mode has an empty
        /// list and the timer is stopped. The next tick finds _formatoUsado different from the
        /// saved format and programs afresh. A null format name skips all of this.
        /// </summary>
        private void checkCambiosMusicalizador()
        {
            string xformato = datos.formatoActualNombre;
            if (xformato == null) { return; }
            if (Settings.Default.FormatoActual != xformato || programaAntes != datos.programaActualNombre) // si se reemplazo el programador anterior con uno nuevo reemplazar la lista 
            {
                programaAntes = datos.programaActualNombre;
                Settings.Default.FormatoActual = xformato;
                Settings.Default.Save();
                if (this.timerProgramador.Enabled)
                {
                    this.Clear();
                }

                if (Settings.Default.AutoMusica && (dt.Count == 0) && !this.timerProgramador.Enabled)
                {
                    timerProgramador.Start();
                }
            }
        }

        /// <summary>
        /// List end time is datos.Now plus the sum of every row's Duracion plus
        /// datos.segundosRemanentes. Example: three 200 s rows and 45 remaining seconds give now
        /// plus 645 s.
        /// </summary>
        private DateTime getFinLista()
        {
            double sumatoria = 0;
            int x = 0;
            for (x = 0; x < dt.Count; x++)
            {
                sumatoria += dt[x].Duracion;
            }
            DateTime salida = datos.Now.AddSeconds(sumatoria);
            salida = salida.AddSeconds(datos.segundosRemanentes);
            return salida;
        }

        /// <summary>
        /// The name column's footer is left-aligned so the long summary text reads from the start;
        /// every other footer is right-aligned.
        /// </summary>
        private void gridView1_CustomDrawFooterCell(object sender, DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventArgs e)
        {
            if (e.Column.FieldName == "Name")
            {
                e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
                return;
            }
            e.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            return;
        }
        #endregion

        /// <summary>
        /// Refreshes the intro shown for the first row with this path only, re-read from the file's
        /// tags, then redraws the grid.
        /// </summary>
        internal void releerIntro(String cancion)
        {
            // buscar la cancion e invalidarla para que se vuelva a calcular el intro
            for (int x = 0; x < dt.Count;x++)
            {
                if (dt[x].FileName == cancion)
                {
                    dt[x].IntroStr = getIntro(cancion);
                    break;
                }              
            }
            grid.DataSource = dt;
            gridView1.RefreshData();
        }

        /// <summary>
        /// Returns the intro rounded to a whole number as text, or an empty string when the tags
        /// report -1. Example: 7.6 becomes "8".
        /// </summary>
        private string getIntro(String filename)
        {
            alleTia.clases.id3Tags xtags = new id3Tags(filename);
            xtags.readInformacion();
            if (xtags.Intro != -1) { return Math.Round(xtags.Intro, 0).ToString(); }
            else { return ""; }
        }

        #region pisador-preview
        /// <summary>
        /// For name cells of rows with an overlay preview, paints the name raised, the intro or
        /// outro icon at 15 by 15 below it, and the preview text in 8 pt beside the icon. It then
        /// marks the cell handled so the grid skips its own drawing. Any error falls back to the
        /// default painting.
        /// </summary>
        private void gridView1_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e)
        {
            try 
            {
                // col name
                if (e.Column == ColName)
                {
                    alleTia.clases.TipoReproduccion c = gridView1.GetRow(e.RowHandle) as alleTia.clases.TipoReproduccion;
                    if (c != null && !string.IsNullOrWhiteSpace(c.PisarPreview))
                    {
                        // draw icon
                        Image img;
                        if (c.PisarIntro) { img = Resources.pisarIntro; }
                        else { img = Resources.pisarOutro; } 
                        Rectangle r = e.Bounds;
                        // Net offsets: the name sits 10 px above the cell's top, and the preview
                        // text 10 px below it and 23 px to the right, clear of the icon drawn at X
                        // + 5.
                        r.Y -= 10;
                        // draw text at top
                        e.Appearance.DrawString(e.Cache, e.DisplayText, r);
                        // draw preveiw text
                        r.Y += 20;
                        r.X += 23;
                        e.Graphics.DrawImage(img, e.Bounds.X + 5, e.Bounds.Y + 20, 15, 15);
                        Font f = new Font(e.Appearance.Font.FontFamily,8, FontStyle.Regular);
                        e.Appearance.DrawString(e.Cache, c.PisarPreview,
                        r,f,
                        e.Appearance.GetStringFormat());

                        // tell the grid not to paint the cell
                        e.Handled = true;
                        }
                    }
                }
            catch 
            { e.Handled = false; }
        }

        /// <summary>
        /// Rows with an overlay preview get 15 px more height, room for the second line that
        /// gridView1_CustomDrawCell paints.
        /// </summary>
        private void gridView1_CalcRowHeight(object sender, DevExpress.XtraGrid.Views.Grid.RowHeightEventArgs e)
        {
            alleTia.clases.TipoReproduccion c = gridView1.GetRow(e.RowHandle) as alleTia.clases.TipoReproduccion;
            if(!string.IsNullOrWhiteSpace(c.PisarPreview))
            {
                e.RowHeight += 15;
            }
        }

        private void borrarPisadortoolStripMenuItem_Click(object sender, EventArgs e)
        {
            borrarPisador();
        }

        /// <summary>
        /// Attaches the first dropped file as an overlay on the row at focusIndex when it is an art
        /// file and that row is music. It sets intro or outro from enLaIntro, gain 0 and
        /// attenuation 30. It returns focusIndex, or -1 so the caller falls back to a normal add.
        /// </summary>
        private int addPisador(int focusIndex, string[] files, bool enLaIntro)
        {
            string filename = files[0];
            if (ClassFuente.esArte(filename) && dt[focusIndex].SubTipo == SubTipo.Musica)
            {
                dt[focusIndex].PisarCon = filename;
                if (enLaIntro) { dt[focusIndex].PisarIntro = true; } else { dt[focusIndex].PisarIntro = false; }
                dt[focusIndex].PisarGanancia = 0;
                dt[focusIndex].PisarAtenuacion = 30;
                return focusIndex;
            }
            return -1;
        }

        /// <summary>
        /// Marks the focused row for an intro overlay with the code HTH|0, taking gain and
        /// attenuation from settings. The four handlers below differ only in the number after the
        /// bar, 1 to 4.
        /// </summary>
        private void pisarConHTHToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int x = gridView1.FocusedRowHandle;
            var xx = dt[x];
            if (xx != null)
            {
                xx.PisarIntro = true;
                xx.PisarGanancia = Settings.Default.HTHGanacia;
                xx.PisarAtenuacion = Settings.Default.HTHAtenuar;
                xx.PisarCon = "HTH|0";
            }
            gridView1.RefreshData();
        }

        /// <summary>
        /// Same as the HTH item, with code 1.
        /// </summary>
        private void pisarConHoraToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int x = gridView1.FocusedRowHandle;
            var xx = dt[x];
            if (xx != null)
            {
                xx.PisarIntro = true;
                xx.PisarGanancia = Settings.Default.HTHGanacia;
                xx.PisarAtenuacion = Settings.Default.HTHAtenuar;
                xx.PisarCon = "HTH|1";
            }

            gridView1.RefreshData();
        }

        /// <summary>
        /// Same as the HTH item, with code 2.
        /// </summary>
        private void pisarConTemperaturaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int x = gridView1.FocusedRowHandle;
            var xx = dt[x];
            if (xx != null)
            {
                xx.PisarIntro = true;
                xx.PisarGanancia = Settings.Default.HTHGanacia;
                xx.PisarAtenuacion = Settings.Default.HTHAtenuar;
                xx.PisarCon = "HTH|2";
            }

            gridView1.RefreshData();
        }

        /// <summary>
        /// Same as the HTH item, with code 3.
        /// </summary>
        private void pisarConHumedadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int x = gridView1.FocusedRowHandle;
            var xx = dt[x];
            if (xx != null)
            {
                xx.PisarIntro = true;
                xx.PisarGanancia = Settings.Default.HTHGanacia;
                xx.PisarAtenuacion = Settings.Default.HTHAtenuar;
                xx.PisarCon = "HTH|3";
            }

            gridView1.RefreshData();
        }

        /// <summary>
        /// Same as the HTH item, with code 4.
        /// </summary>
        private void pisarConTempYHumedadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            int x = gridView1.FocusedRowHandle;
            var xx = dt[x];
            if (xx != null)
            {
                xx.PisarIntro = true;
                xx.PisarGanancia = Settings.Default.HTHGanacia;
                xx.PisarAtenuacion = Settings.Default.HTHAtenuar;
                xx.PisarCon = "HTH|4";
            }

            gridView1.RefreshData();
        }

        #endregion

        /// <summary>
        /// Disposes the designer container, which holds the three timers, the image collection and
        /// the context menu; backAdd was not added to that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListaReproduccion));
            DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
            DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.grid = new DevExpress.XtraGrid.GridControl();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.reproducirYaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.enviarAlTopeDeListaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.calcularHorarioDeSalidaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.borrarPisadortoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.borrarDeLaListaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.permitirRojosToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.escucharToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.editarFinalDeCancionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
            this.insertarHoraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertarTemperaturaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.insertarHumedadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
            this.pisarConHTHToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pisarConHoraToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pisarConTemperaturaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pisarConHumedadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.pisarConTempYHumedadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.ColBandera = new DevExpress.XtraGrid.Columns.GridColumn();
            this.ColName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colIntro = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colDuracion = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colArtista = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colTitulo = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAno = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colAlbum = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colGenero = new DevExpress.XtraGrid.Columns.GridColumn();
            this.colFN = new DevExpress.XtraGrid.Columns.GridColumn();
            this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
            this.wait = new DevExpress.XtraEditors.MarqueeProgressBarControl();
            this.picState = new DevExpress.XtraEditors.PictureEdit();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.timerWaveLoader = new System.Windows.Forms.Timer(this.components);
            this.timerScroll = new System.Windows.Forms.Timer(this.components);
            this.backAdd = new System.ComponentModel.BackgroundWorker();
            this.timerProgramador = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
            this.panelControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wait.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picState.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "banderaVerde.png");
            this.image24.Images.SetKeyName(1, "002_14.png");
            this.image24.Images.SetKeyName(2, "banderaRoja.png");
            this.image24.Images.SetKeyName(3, "music.png");
            this.image24.Images.SetKeyName(4, "favorite.png");
            this.image24.Images.SetKeyName(5, "music2.png");
            this.image24.Images.SetKeyName(6, "dateTime24.png");
            this.image24.Images.SetKeyName(7, "cloudiness_low.png");
            this.image24.Images.SetKeyName(8, "weather (2).png");
            this.image24.Images.SetKeyName(9, "execute.png");
            // 
            // panelControl1
            // 
            this.panelControl1.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl1.Controls.Add(this.grid);
            this.panelControl1.Controls.Add(this.panelControl2);
            this.panelControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelControl1.Location = new System.Drawing.Point(0, 0);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Padding = new System.Windows.Forms.Padding(8, 3, 8, 8);
            this.panelControl1.Size = new System.Drawing.Size(532, 421);
            this.panelControl1.TabIndex = 2;
            // 
            // grid
            // 
            this.grid.AllowDrop = true;
            this.grid.ContextMenuStrip = this.contextMenuStrip1;
            this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grid.Font = new System.Drawing.Font("Tahoma", 8.25F);
            this.grid.Location = new System.Drawing.Point(8, 31);
            this.grid.MainView = this.gridView1;
            this.grid.Name = "grid";
            this.grid.Size = new System.Drawing.Size(516, 382);
            this.grid.TabIndex = 1;
            this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
            this.grid.DragDrop += new System.Windows.Forms.DragEventHandler(this.grid_DragDrop);
            this.grid.DragEnter += new System.Windows.Forms.DragEventHandler(this.grid_DragEnter);
            this.grid.DragOver += new System.Windows.Forms.DragEventHandler(this.grid_DragOver);
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.reproducirYaToolStripMenuItem,
            this.enviarAlTopeDeListaToolStripMenuItem,
            this.toolStripSeparator4,
            this.calcularHorarioDeSalidaToolStripMenuItem,
            this.toolStripSeparator1,
            this.borrarPisadortoolStripMenuItem,
            this.borrarDeLaListaToolStripMenuItem,
            this.toolStripSeparator2,
            this.permitirRojosToolStripMenuItem,
            this.toolStripSeparator3,
            this.escucharToolStripMenuItem,
            this.editarFinalDeCancionToolStripMenuItem,
            this.toolStripSeparator5,
            this.insertarHoraToolStripMenuItem,
            this.insertarTemperaturaToolStripMenuItem,
            this.insertarHumedadToolStripMenuItem,
            this.toolStripSeparator6,
            this.pisarConHTHToolStripMenuItem,
            this.pisarConHoraToolStripMenuItem,
            this.pisarConTemperaturaToolStripMenuItem,
            this.pisarConHumedadToolStripMenuItem,
            this.pisarConTempYHumedadToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(222, 392);
            this.contextMenuStrip1.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStrip1_Opening);
            // 
            // reproducirYaToolStripMenuItem
            // 
            this.reproducirYaToolStripMenuItem.Image = global::alleTia.Properties.Resources.playYa;
            this.reproducirYaToolStripMenuItem.Name = "reproducirYaToolStripMenuItem";
            this.reproducirYaToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.reproducirYaToolStripMenuItem.Text = "Reproducir Ya";
            this.reproducirYaToolStripMenuItem.Click += new System.EventHandler(this.reproducirYaToolStripMenuItem_Click_1);
            // 
            // enviarAlTopeDeListaToolStripMenuItem
            // 
            this.enviarAlTopeDeListaToolStripMenuItem.Image = global::alleTia.Properties.Resources.Previous_16x16;
            this.enviarAlTopeDeListaToolStripMenuItem.Name = "enviarAlTopeDeListaToolStripMenuItem";
            this.enviarAlTopeDeListaToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.enviarAlTopeDeListaToolStripMenuItem.Text = "Enviar al Tope de lista";
            this.enviarAlTopeDeListaToolStripMenuItem.Click += new System.EventHandler(this.enviarAlTopeDeListaToolStripMenuItem_Click);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(218, 6);
            // 
            // calcularHorarioDeSalidaToolStripMenuItem
            // 
            this.calcularHorarioDeSalidaToolStripMenuItem.Name = "calcularHorarioDeSalidaToolStripMenuItem";
            this.calcularHorarioDeSalidaToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.calcularHorarioDeSalidaToolStripMenuItem.Text = "Calcular horario de salida";
            this.calcularHorarioDeSalidaToolStripMenuItem.Click += new System.EventHandler(this.calcularHorarioDeSalidaToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(218, 6);
            // 
            // borrarPisadortoolStripMenuItem
            // 
            this.borrarPisadortoolStripMenuItem.Image = global::alleTia.Properties.Resources.delete;
            this.borrarPisadortoolStripMenuItem.Name = "borrarPisadortoolStripMenuItem";
            this.borrarPisadortoolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.borrarPisadortoolStripMenuItem.Text = "Borrar Pisador";
            this.borrarPisadortoolStripMenuItem.Click += new System.EventHandler(this.borrarPisadortoolStripMenuItem_Click);
            // 
            // borrarDeLaListaToolStripMenuItem
            // 
            this.borrarDeLaListaToolStripMenuItem.Image = global::alleTia.Properties.Resources.Delete_16x16;
            this.borrarDeLaListaToolStripMenuItem.Name = "borrarDeLaListaToolStripMenuItem";
            this.borrarDeLaListaToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.borrarDeLaListaToolStripMenuItem.Text = "Borrar de la lista";
            this.borrarDeLaListaToolStripMenuItem.Click += new System.EventHandler(this.borrarDeLaListaToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(218, 6);
            // 
            // permitirRojosToolStripMenuItem
            // 
            this.permitirRojosToolStripMenuItem.Image = global::alleTia.Properties.Resources.banderaRoja16;
            this.permitirRojosToolStripMenuItem.Name = "permitirRojosToolStripMenuItem";
            this.permitirRojosToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.permitirRojosToolStripMenuItem.Text = "Permitir Rojos";
            this.permitirRojosToolStripMenuItem.Click += new System.EventHandler(this.permitirRojosToolStripMenuItem_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(218, 6);
            // 
            // escucharToolStripMenuItem
            // 
            this.escucharToolStripMenuItem.Image = global::alleTia.Properties.Resources.headphones_chico;
            this.escucharToolStripMenuItem.Name = "escucharToolStripMenuItem";
            this.escucharToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.escucharToolStripMenuItem.Text = "Escuchar";
            this.escucharToolStripMenuItem.Click += new System.EventHandler(this.escucharToolStripMenuItem_Click_1);
            // 
            // editarFinalDeCancionToolStripMenuItem
            // 
            this.editarFinalDeCancionToolStripMenuItem.Image = global::alleTia.Properties.Resources.silencio;
            this.editarFinalDeCancionToolStripMenuItem.Name = "editarFinalDeCancionToolStripMenuItem";
            this.editarFinalDeCancionToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.editarFinalDeCancionToolStripMenuItem.Text = "Editar Ini, Intro, Pisador, Fin";
            this.editarFinalDeCancionToolStripMenuItem.Click += new System.EventHandler(this.editarFinalDeCancionToolStripMenuItem_Click);
            // 
            // toolStripSeparator5
            // 
            this.toolStripSeparator5.Name = "toolStripSeparator5";
            this.toolStripSeparator5.Size = new System.Drawing.Size(218, 6);
            // 
            // insertarHoraToolStripMenuItem
            // 
            this.insertarHoraToolStripMenuItem.Image = global::alleTia.Properties.Resources.dateTime16;
            this.insertarHoraToolStripMenuItem.Name = "insertarHoraToolStripMenuItem";
            this.insertarHoraToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.insertarHoraToolStripMenuItem.Text = "dar la Hora";
            this.insertarHoraToolStripMenuItem.Click += new System.EventHandler(this.insertarHoraToolStripMenuItem_Click);
            // 
            // insertarTemperaturaToolStripMenuItem
            // 
            this.insertarTemperaturaToolStripMenuItem.Image = global::alleTia.Properties.Resources.temperatura16;
            this.insertarTemperaturaToolStripMenuItem.Name = "insertarTemperaturaToolStripMenuItem";
            this.insertarTemperaturaToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.insertarTemperaturaToolStripMenuItem.Text = "dar laTemperatura";
            this.insertarTemperaturaToolStripMenuItem.Click += new System.EventHandler(this.insertarTemperaturaToolStripMenuItem_Click);
            // 
            // insertarHumedadToolStripMenuItem
            // 
            this.insertarHumedadToolStripMenuItem.Image = global::alleTia.Properties.Resources.humedad16;
            this.insertarHumedadToolStripMenuItem.Name = "insertarHumedadToolStripMenuItem";
            this.insertarHumedadToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.insertarHumedadToolStripMenuItem.Text = "dar la Humedad";
            this.insertarHumedadToolStripMenuItem.Click += new System.EventHandler(this.insertarHumedadToolStripMenuItem_Click);
            // 
            // toolStripSeparator6
            // 
            this.toolStripSeparator6.Name = "toolStripSeparator6";
            this.toolStripSeparator6.Size = new System.Drawing.Size(218, 6);
            // 
            // pisarConHTHToolStripMenuItem
            // 
            this.pisarConHTHToolStripMenuItem.Image = global::alleTia.Properties.Resources.cloudiness_partly__2_;
            this.pisarConHTHToolStripMenuItem.Name = "pisarConHTHToolStripMenuItem";
            this.pisarConHTHToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.pisarConHTHToolStripMenuItem.Text = "pisar con HTH";
            this.pisarConHTHToolStripMenuItem.Click += new System.EventHandler(this.pisarConHTHToolStripMenuItem_Click);
            // 
            // pisarConHoraToolStripMenuItem
            // 
            this.pisarConHoraToolStripMenuItem.Image = global::alleTia.Properties.Resources.dateTime16;
            this.pisarConHoraToolStripMenuItem.Name = "pisarConHoraToolStripMenuItem";
            this.pisarConHoraToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.pisarConHoraToolStripMenuItem.Text = "pisar con Hora";
            this.pisarConHoraToolStripMenuItem.Click += new System.EventHandler(this.pisarConHoraToolStripMenuItem_Click);
            // 
            // pisarConTemperaturaToolStripMenuItem
            // 
            this.pisarConTemperaturaToolStripMenuItem.Image = global::alleTia.Properties.Resources.temperatura16;
            this.pisarConTemperaturaToolStripMenuItem.Name = "pisarConTemperaturaToolStripMenuItem";
            this.pisarConTemperaturaToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.pisarConTemperaturaToolStripMenuItem.Text = "pisar con Temperatura";
            this.pisarConTemperaturaToolStripMenuItem.Click += new System.EventHandler(this.pisarConTemperaturaToolStripMenuItem_Click);
            // 
            // pisarConHumedadToolStripMenuItem
            // 
            this.pisarConHumedadToolStripMenuItem.Image = global::alleTia.Properties.Resources.humedad16;
            this.pisarConHumedadToolStripMenuItem.Name = "pisarConHumedadToolStripMenuItem";
            this.pisarConHumedadToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.pisarConHumedadToolStripMenuItem.Text = "pisar con Humedad";
            this.pisarConHumedadToolStripMenuItem.Click += new System.EventHandler(this.pisarConHumedadToolStripMenuItem_Click);
            // 
            // pisarConTempYHumedadToolStripMenuItem
            // 
            this.pisarConTempYHumedadToolStripMenuItem.Image = global::alleTia.Properties.Resources.rain_thunderstorm__2_;
            this.pisarConTempYHumedadToolStripMenuItem.Name = "pisarConTempYHumedadToolStripMenuItem";
            this.pisarConTempYHumedadToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
            this.pisarConTempYHumedadToolStripMenuItem.Text = "pisar con Temp y Humedad";
            this.pisarConTempYHumedadToolStripMenuItem.Click += new System.EventHandler(this.pisarConTempYHumedadToolStripMenuItem_Click);
            // 
            // gridView1
            // 
            this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
            this.gridView1.Appearance.Row.Options.UseFont = true;
            this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColBandera,
            this.ColName,
            this.colIntro,
            this.colDuracion,
            this.colArtista,
            this.colTitulo,
            this.colAno,
            this.colAlbum,
            this.colGenero,
            this.colFN});
            this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.CellFocus;
            this.gridView1.GridControl = this.grid;
            this.gridView1.HorzScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
            this.gridView1.Name = "gridView1";
            this.gridView1.OptionsBehavior.Editable = false;
            this.gridView1.OptionsCustomization.AllowColumnMoving = false;
            this.gridView1.OptionsCustomization.AllowFilter = false;
            this.gridView1.OptionsCustomization.AllowGroup = false;
            this.gridView1.OptionsCustomization.AllowQuickHideColumns = false;
            this.gridView1.OptionsCustomization.AllowRowSizing = true;
            this.gridView1.OptionsCustomization.AllowSort = false;
            this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.gridView1.OptionsView.AutoCalcPreviewLineCount = true;
            this.gridView1.OptionsView.ColumnAutoWidth = false;
            this.gridView1.OptionsView.RowAutoHeight = true;
            this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.gridView1.OptionsView.ShowFooter = true;
            this.gridView1.OptionsView.ShowGroupPanel = false;
            this.gridView1.PreviewFieldName = "PisarPreview";
            this.gridView1.PreviewIndent = 48;
            this.gridView1.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Always;
            this.gridView1.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.gridView1_CustomDrawCell);
            this.gridView1.CustomDrawFooterCell += new DevExpress.XtraGrid.Views.Grid.FooterCellCustomDrawEventHandler(this.gridView1_CustomDrawFooterCell);
            this.gridView1.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.gridView1_CalcRowHeight);
            this.gridView1.CustomSummaryCalculate += new DevExpress.Data.CustomSummaryEventHandler(this.gridView1_CustomSummaryCalculate);
            this.gridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridView1_KeyDown);
            this.gridView1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseDown);
            this.gridView1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseUp);
            this.gridView1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.gridView1_MouseMove);
            this.gridView1.Click += new System.EventHandler(this.gridView1_Click);
            this.gridView1.DoubleClick += new System.EventHandler(this.gridView1_DoubleClick);
            // 
            // ColBandera
            // 
            this.ColBandera.Caption = " ";
            this.ColBandera.FieldName = "Flag";
            this.ColBandera.MaxWidth = 45;
            this.ColBandera.MinWidth = 45;
            this.ColBandera.Name = "ColBandera";
            this.ColBandera.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.ColBandera.OptionsColumn.FixedWidth = true;
            this.ColBandera.Visible = true;
            this.ColBandera.VisibleIndex = 0;
            this.ColBandera.Width = 45;
            // 
            // ColName
            // 
            this.ColName.Caption = "Archivo";
            this.ColName.FieldName = "Name";
            this.ColName.MaxWidth = 900;
            this.ColName.MinWidth = 120;
            this.ColName.Name = "ColName";
            this.ColName.Summary.AddRange(new DevExpress.XtraGrid.GridSummaryItem[] {
            new DevExpress.XtraGrid.GridColumnSummaryItem(DevExpress.Data.SummaryItemType.Custom, "Archivo", "")});
            this.ColName.Visible = true;
            this.ColName.VisibleIndex = 1;
            this.ColName.Width = 300;
            // 
            // colIntro
            // 
            this.colIntro.AppearanceCell.Options.UseTextOptions = true;
            this.colIntro.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIntro.AppearanceHeader.Options.UseTextOptions = true;
            this.colIntro.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colIntro.Caption = "Intro";
            this.colIntro.FieldName = "IntroStr";
            this.colIntro.MaxWidth = 50;
            this.colIntro.MinWidth = 35;
            this.colIntro.Name = "colIntro";
            this.colIntro.Visible = true;
            this.colIntro.VisibleIndex = 2;
            this.colIntro.Width = 35;
            // 
            // colDuracion
            // 
            this.colDuracion.AppearanceCell.Options.UseTextOptions = true;
            this.colDuracion.AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDuracion.AppearanceHeader.Options.UseTextOptions = true;
            this.colDuracion.AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.colDuracion.Caption = "Duración";
            this.colDuracion.FieldName = "DuracionStr";
            this.colDuracion.MaxWidth = 150;
            this.colDuracion.MinWidth = 50;
            this.colDuracion.Name = "colDuracion";
            this.colDuracion.Visible = true;
            this.colDuracion.VisibleIndex = 3;
            this.colDuracion.Width = 50;
            // 
            // colArtista
            // 
            this.colArtista.Caption = "Artista";
            this.colArtista.FieldName = "Artista";
            this.colArtista.MinWidth = 50;
            this.colArtista.Name = "colArtista";
            this.colArtista.Visible = true;
            this.colArtista.VisibleIndex = 4;
            this.colArtista.Width = 120;
            // 
            // colTitulo
            // 
            this.colTitulo.Caption = "Titulo";
            this.colTitulo.FieldName = "Titulo";
            this.colTitulo.MinWidth = 50;
            this.colTitulo.Name = "colTitulo";
            this.colTitulo.Visible = true;
            this.colTitulo.VisibleIndex = 5;
            this.colTitulo.Width = 120;
            // 
            // colAno
            // 
            this.colAno.Caption = "Año";
            this.colAno.FieldName = "Year";
            this.colAno.MinWidth = 50;
            this.colAno.Name = "colAno";
            this.colAno.Visible = true;
            this.colAno.VisibleIndex = 6;
            this.colAno.Width = 50;
            // 
            // colAlbum
            // 
            this.colAlbum.Caption = "Album";
            this.colAlbum.FieldName = "Album";
            this.colAlbum.MinWidth = 50;
            this.colAlbum.Name = "colAlbum";
            this.colAlbum.Visible = true;
            this.colAlbum.VisibleIndex = 7;
            this.colAlbum.Width = 120;
            // 
            // colGenero
            // 
            this.colGenero.Caption = "Genero";
            this.colGenero.FieldName = "Genero";
            this.colGenero.MinWidth = 50;
            this.colGenero.Name = "colGenero";
            this.colGenero.Visible = true;
            this.colGenero.VisibleIndex = 8;
            this.colGenero.Width = 120;
            // 
            // colFN
            // 
            this.colFN.Caption = "Filename";
            this.colFN.FieldName = "FileName";
            this.colFN.Name = "colFN";
            // 
            // panelControl2
            // 
            this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.panelControl2.Controls.Add(this.wait);
            this.panelControl2.Controls.Add(this.picState);
            this.panelControl2.Controls.Add(this.labelControl2);
            this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelControl2.Location = new System.Drawing.Point(8, 3);
            this.panelControl2.Name = "panelControl2";
            this.panelControl2.Size = new System.Drawing.Size(516, 28);
            this.panelControl2.TabIndex = 24;
            // 
            // wait
            // 
            this.wait.EditValue = 0;
            this.wait.Location = new System.Drawing.Point(155, 10);
            this.wait.Name = "wait";
            this.wait.Properties.MarqueeAnimationSpeed = 50;
            this.wait.Size = new System.Drawing.Size(48, 6);
            this.wait.TabIndex = 31;
            this.wait.Visible = false;
            // 
            // picState
            // 
            this.picState.EditValue = global::alleTia.Properties.Resources.play24;
            this.picState.Location = new System.Drawing.Point(0, 0);
            this.picState.Name = "picState";
            this.picState.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.picState.Properties.Appearance.Options.UseBackColor = true;
            this.picState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.picState.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Squeeze;
            this.picState.Size = new System.Drawing.Size(24, 24);
            this.picState.TabIndex = 30;
            // 
            // labelControl2
            // 
            this.labelControl2.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
            this.labelControl2.Location = new System.Drawing.Point(30, 4);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(119, 16);
            toolTipTitleItem1.Text = "Lista de Reproducción";
            toolTipItem1.LeftIndent = 6;
            toolTipItem1.Text = "canciones próximas a salir al aire. Arrastre hasta aqui desde buscador o el arbol" +
                " de canciones. Tambien puede agregar haciendo doble click sobre estos.";
            superToolTip1.Items.Add(toolTipTitleItem1);
            superToolTip1.Items.Add(toolTipItem1);
            this.labelControl2.SuperTip = superToolTip1;
            this.labelControl2.TabIndex = 28;
            this.labelControl2.Text = "Lista de Reprodución";
            // 
            // timerWaveLoader
            // 
            this.timerWaveLoader.Interval = 1000;
            this.timerWaveLoader.Tick += new System.EventHandler(this.timerWaveLoader_Tick);
            // 
            // timerScroll
            // 
            this.timerScroll.Interval = 200;
            this.timerScroll.Tick += new System.EventHandler(this.timerScroll_Tick);
            // 
            // backAdd
            // 
            this.backAdd.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backAdd_DoWork);
            this.backAdd.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backAdd_RunWorkerCompleted);
            // 
            // timerProgramador
            // 
            this.timerProgramador.Interval = 10000;
            this.timerProgramador.Tick += new System.EventHandler(this.timerProgramador_Tick);
            // 
            // ListaReproduccion
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.panelControl1);
            this.Name = "ListaReproduccion";
            this.Size = new System.Drawing.Size(532, 421);
            this.Load += new System.EventHandler(this.ListaReproduccion_Load);
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
            this.panelControl2.ResumeLayout(false);
            this.panelControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.wait.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picState.Properties)).EndInit();
            this.ResumeLayout(false);

        }


        #endregion
        private System.ComponentModel.IContainer components = null;
        private DevExpress.Utils.ImageCollection image24;
        private DevExpress.XtraEditors.PanelControl panelControl1;
        /// <summary>
        /// One-second interval; each tick runs loadWaves.
        /// </summary>
        private Timer timerWaveLoader;
        private DevExpress.XtraGrid.GridControl grid;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
        private DevExpress.XtraGrid.Columns.GridColumn ColBandera;
        private DevExpress.XtraGrid.Columns.GridColumn ColName;
        private DevExpress.XtraGrid.Columns.GridColumn colDuracion;
        private DevExpress.XtraGrid.Columns.GridColumn colArtista;
        private DevExpress.XtraGrid.Columns.GridColumn colTitulo;
        private DevExpress.XtraGrid.Columns.GridColumn colAno;
        private DevExpress.XtraGrid.Columns.GridColumn colAlbum;
        private DevExpress.XtraGrid.Columns.GridColumn colGenero;
        private DevExpress.XtraGrid.Columns.GridColumn colFN;
        private ContextMenuStrip contextMenuStrip1;
        private ToolStripMenuItem reproducirYaToolStripMenuItem;
        private ToolStripMenuItem enviarAlTopeDeListaToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem borrarDeLaListaToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem escucharToolStripMenuItem;
        private ToolStripMenuItem permitirRojosToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator3;
        /// <summary>
        /// Reset to 200 ms at the start of every drag and shortened by timerScroll_Tick as it
        /// scrolls.
        /// </summary>
        private Timer timerScroll;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem calcularHorarioDeSalidaToolStripMenuItem;
        /// <summary>
        /// Runs backAdd_DoWork and backAdd_RunWorkerCompleted. One run at a time is kept by the
        /// IsBusy checks in addAsync and in the programmer tick.
        /// </summary>
        private System.ComponentModel.BackgroundWorker backAdd;
        private DevExpress.XtraEditors.PanelControl panelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.PictureEdit picState;
        /// <summary>
        /// Shown when a worker run starts and hidden by the completion handler.
        /// </summary>
        private DevExpress.XtraEditors.MarqueeProgressBarControl wait;
        /// <summary>
        /// Ten-second interval; each tick runs timerProgramador_Tick.
        /// </summary>
        private Timer timerProgramador;
        private ToolStripMenuItem editarFinalDeCancionToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator5;
        private ToolStripMenuItem insertarHoraToolStripMenuItem;
        private ToolStripMenuItem insertarTemperaturaToolStripMenuItem;
        private ToolStripMenuItem insertarHumedadToolStripMenuItem;
        private ToolStripSeparator toolStripSeparator6;

        private DevExpress.XtraGrid.Columns.GridColumn colIntro;
        private ToolStripMenuItem borrarPisadortoolStripMenuItem;
        private ToolStripMenuItem pisarConHTHToolStripMenuItem;
        private ToolStripMenuItem pisarConHoraToolStripMenuItem;
        private ToolStripMenuItem pisarConTemperaturaToolStripMenuItem;
        private ToolStripMenuItem pisarConHumedadToolStripMenuItem;
        private ToolStripMenuItem pisarConTempYHumedadToolStripMenuItem;
        /// <summary>
        /// Format of the last automatic run, seeded at construction from the value SaveList stored
        /// at close.
        /// </summary>
        private String _formatoUsado = Settings.Default.FormatoActualAlCerrar;

    }
}
