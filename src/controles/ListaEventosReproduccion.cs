/*
 * A WinForms control that keeps the queue of scheduled events and tandas waiting to play, held in
 * a BindingList of TipoReproduccion that is bound to a DevExpress grid. Callers pass in batches
 * through IngresarEventosInminentes and IngresarTandasInminentes. Each batch is expanded on its
 * own BackgroundWorker, then on completion merged with the rows already listed, sorted, and
 * written back into the list. Three timers then act on the list: one loads waveforms one row at a
 * time, one fires immediate and satellite events when their time comes, and one drops rows past
 * their expiry. Removals by the operator, by expiry or through the public methods are reported to
 * the host through the public events, and the host reads the next item with getFirst.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleTia.clases;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using alleTia.Properties;
using DevExpress.XtraEditors.Repository;


namespace alleTia.controles
{
  /// <summary>
  /// lista que muestra los eventos en reproduccion o en espera inmediatos
  /// </summary>
  public class ListaEventosReproduccion : DevExpress.XtraEditors.XtraUserControl
  {
    /// <summary>
    /// Raised whenever the list becomes empty or a batch adds rows, so the host can show or hide
    /// the control; no argument tells which.
    /// </summary>
    public event EventHandler<EventArgs> MostrarOcultarLista;
    /// <summary>
    /// Raised with the new head row after row 0 is removed, but only while PlayList is on and
    /// events are not delayed (see avisarNuevoNext).
    /// </summary>
    public event EventHandler<ListaDobleClickEventArgs> CambioElSiguiente;
    /// <summary>
    /// Carries an EventoClave. RemoveOnAir raises it only for the last row of a key, while expiry
    /// raises it once for every row it drops.
    /// </summary>
    public event EventHandler<EventoOnAirEventArgs> EventoOnAir;
    /// <summary>
    /// Raised by timerInmediatos_Tick with the row that is due to play now.
    /// </summary>
    public event EventHandler<ListaDobleClickEventArgs> InmediatoEvent;
    public event EventHandler<ListaCelesteEventArgs> CelesteChangedEvent;
    public event EventHandler<EventArgs> EventosDemorados;
    /// <summary>
    /// Raised once for every row the operator deletes, so a key removed as a group is reported
    /// several times.
    /// </summary>
    public event EventHandler<EventoOnAirEventArgs> EventoRemovido;
    public event EventHandler<EventArgs> PausarSatelite;
    /// <summary>
    /// Handed to every Programer that IngresarEventoReproducirAudio creates for a first attempt;
    /// the retry without them sets them to null.
    /// </summary>
    public SACAROJOS sacadorDeRojos;
    public SACACELESTES sacadorDeCelestes;
    /// <summary>
    /// A shared singleton, read by the static getBandera to mark music rows with the red flag.
    /// </summary>
    static ClassListaRoja rojos = ClassListaRoja.Instance;




    #region constantes

    /// <summary>
    /// Indexes into image24 for the Flag column; each value matches the SetKeyName slot of the same
    /// number in InitializeComponent. Slots 8 and 11 are used as literals in initFlags.
    /// </summary>
    private const int _imageAviso = 1;
    private const int _imageEvento = 0;
    private const int _imageEventoInmediato = 2;
    private const int _imageHora = 3;
    private const int _imageTemperatura = 4;
    private const int _imageHumedad = 5;
    private const int _imageArte = 6;
    private const int _imageAudio = 7;    
    private const int _imageRojo = 9;
    private const int _imagePisarProximo = 10;


    #endregion constantes

    #region propiedades

    /// <summary>
    /// Counts every row, tanda avisos and the alleTia aviso included.
    /// </summary>
    public int CantEventos
    {
      get
      {
        return this.dt.Count;
      }
    }

    /// <summary>
    /// The rows in play order, bound as the grid's DataSource. getFirst reads index 0, and most
    /// removals check for an emptied list afterwards to raise MostrarOcultarLista.
    /// </summary>
    BindingList<TipoReproduccion> dt = new BindingList<TipoReproduccion>();


    /// <summary>
    /// Set while a LoadWaveAsync is outstanding, so loadWaves starts only one at a time;
    /// onReadyWave clears it.
    /// </summary>
    bool _procesandoWave = false;

    /// <summary>
    /// indica si esta reproduciendo las promos y eventos o si no hay nada
    /// </summary>
    bool _playList = false;

    /// <summary>
    /// indica si los evenos deben demorarse (pasar al segundo plano) durante la reproduccion de un contenido de la empresa
    /// </summary>
    bool _demorados = false;

    #endregion properties

    #region variables agregar eventos en bg


    /// <summary>
    /// Worker state for backEventos. DoWork resets it for each batch and RunWorkerCompleted reads
    /// it on the UI thread.
    /// </summary>
    bool _encenderTimerInmediatos;
    /// <summary>
    /// True from the start of backEventos_DoWork until its completion handler ends, even when that
    /// handler fails. backTandas_DoWork spins on it before finishing.
    /// </summary>
    bool _agregandoEventos;
    /// <summary>
    /// Makes sure the stale temperature/humidity message is logged only once per batch.
    /// </summary>
    bool _aviseObsoleto = false;
    List<EventoProximo> _eventos;
    /// <summary>
    /// Index of the EventoProximo being expanded. It stays -1 when the batch has no items, which
    /// the completion handler uses to skip MostrarOcultarLista.
    /// </summary>
    int _nroEvento;
    List<TipoReproduccion> _lista;

    #endregion variables agregar eventos en bg

    #region variables agregar tandass en bg

    /// <summary>
    /// Worker state for backTandas. _hayAvisos records whether the batch produced any rows at all.
    /// </summary>
    List<alleTia.clases.TipoTanda> _tandas;
    List<TipoReproduccion> _listaTanda;
    bool _hayAvisos;

    #endregion variables agregar tandass en bg

    #region Constructor

    /// <summary>
    /// constructor
    /// </summary>
    public ListaEventosReproduccion()
    {
      InitializeComponent();
    }

    #endregion constructor

    #region eventos controles

    /// <summary>
    /// cuando carga la lista
    /// </summary>
    private void ListaEventosReproduccion_Load(object sender, EventArgs e)
    {
      // The expiry timer is also enabled by the designer. The wave loader only runs once the
      // control has loaded.
      timerWaveLoader.Start();
      timerExpira.Start();
    }

    /// <summary>
    /// cuando carga el grid
    /// </summary>
    private void grid_Load(object sender, EventArgs e)
    {
      // The Flag column's editor is set up before the grid gets its data source in initGrid.
      initFlags();
      initGrid();
    }

    /// <summary>
    /// inicia las banderas que identifican a qué tipo de evento se está reproduciendo
    /// </summary>
    private void initFlags()
    {
      // Builds an image combo editor for the Flag column: each item pairs an int value with the
      // image of the same index in image24, so a row's Flag int is drawn as its icon.
      RepositoryItemImageComboBox myImageComboBoxEdit =
        grid.RepositoryItems.Add("ImageComboBoxEdit") as RepositoryItemImageComboBox;
      myImageComboBoxEdit.SmallImages = image24;
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Evento", _imageEvento, _imageEvento));
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Aviso", _imageAviso, _imageAviso));
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("EventoInmediato", _imageEventoInmediato, _imageEventoInmediato));
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Hora", _imageHora, _imageHora));
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Temperatura", _imageTemperatura, _imageTemperatura));
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Humedad", _imageHumedad, _imageHumedad));
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Arte", _imageArte, _imageArte));
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Musica", _imageAudio, _imageAudio));
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Radio", 8, 8));
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("Rojo", _imageRojo, _imageRojo));
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("PisarIntro", _imagePisarProximo, _imagePisarProximo));
      myImageComboBoxEdit.Items.Add(new DevExpress.XtraEditors.Controls.ImageComboBoxItem("PisarOutro", 11, 11));
      myImageComboBoxEdit.GlyphAlignment = DevExpress.Utils.HorzAlignment.Center;
      this.gridView1.Columns["Flag"].ColumnEdit = myImageComboBoxEdit;
      this.gridView1.Columns["Flag"].Width = 4;
    }

    /// <summary>
    /// carga los anchos de las columnas del archivo de settings
    /// </summary>
    void initGrid()
    {
      // Columns 1 and 2 are ColName and colDuracion, going by the AddRange order in
      // InitializeComponent. Their widths come from user settings.
      this.gridView1.Columns[1].Width = Settings.Default.colNombre;
      this.gridView1.Columns[2].Width = Settings.Default.colDuracion;

      this.grid.DataSource = this.dt;
    }

    #endregion eventos controles

    #region funciones publicas

    /// <summary>
    /// devuelve el audio que ubique arriba de todo
    /// </summary>
    /// <returns></returns>
    public TipoReproduccion getFirst()
    {
      // Returns the head row, or null when the list is empty.
      if (this.dt.Count > 0)
      {
        TipoReproduccion evento = this.dt[0];

        // HTH, satellite and PisarProximo rows are returned without a check on disk. Any other
        // head whose file no longer exists is logged and removed, and the method calls itself
        // again. So several missing files in a row are all dropped before a valid head, or null,
        // is returned.
        if (this.dt[0].Tipo != TipoAudio.HTH && this.dt[0].Tipo != TipoAudio.Satelite && this.dt[0].Tipo != TipoAudio.PisarProximo && !System.IO.File.Exists(evento.FileName))
        {
          log.writeLine("este audio ya no existe : " + evento.FileName, LogType.Error);
          this.dt.RemoveAt(0);
          return getFirst();
        }
        

        return evento;
      }
      else
        return null;
    }

    /// <summary>
    /// indica si en esta lista hay alguna suite de eventos con la clave suministrada
    /// </summary>
    private bool getSeqIncompleta(string clave)
    {
      // Starts at index 1, so the head row, which may be playing, is never counted as another
      // member of the key.
      if (this.dt.Count > 1)
      {
        for (int i = 1; i < this.dt.Count; i++)
        {
          if (this.dt[i].EventoClave == clave)
            return true;
        }
      }

      return false;
    }

    /// <summary>
    /// devuelve o establece si los eventos deben demorarse hasta el final (pasar al segundo plano)
    /// </summary>
    public bool EventosEstanDemorados
    {
      get { return _demorados; }
      set
      {
        // Only the picDemorar image changes here. The lblPlay text and picState image follow this
        // flag only the next time PlayList is set.
        _demorados = value;

        if (_demorados)
          this.picDemorar.Image = Resources.okDeshabilitado;
        else
          this.picDemorar.Image = Resources.ok;
      }
    }

    /// <summary>
    /// indica si esta reproduciendo las promos y eventos o si no hay nada
    /// </summary>
    public bool PlayList
    {
      get { return _playList; }
      set
      {
        _playList = value;

        try
        {
          // The play icon and "Siguiente Evento" appear only when playing and not delayed; every
          // other combination shows the pause state.
          if (_playList && !this.EventosEstanDemorados)
          {
            this.picState.Image = Resources.play24;
            this.lblPlay.Text = "Siguiente Evento";
          }
          else
          {
            this.picState.Image = Resources.pause24;
            this.lblPlay.Text = "Eventos Demorados";
          }
        }
        catch
        {
        }
      }
    }

    /// <summary>
    /// click que demora/deja de demorar
    /// </summary>
    private void picDemorar_Click(object sender, EventArgs e)
    {
      togleDemorar();
    }

    /// <summary>
    /// cuando hace click para demorar o dejar de demorar eventos
    /// </summary>
    private void picState_Click(object sender, EventArgs e)
    {
      togleDemorar();
    }

    /// <summary>
    /// demora o deja de demorar eventos
    /// </summary>
    private void togleDemorar()
    {
      // Flips the delay flag, tells the host through EventosDemorados, and gives focus back to the
      // grid so it keeps the keyboard.
      EventosEstanDemorados = !EventosEstanDemorados;
      if (EventosDemorados != null)
      {
        EventosDemorados(this, new EventArgs());
      }

      this.gridView1.Focus();
    }


    #endregion funciones publicas

    #region agregar eventos y pistas

    #region backgroundworker

    /// <summary>
    /// agrega los eventos en segundo plano
    /// </summary>
    /// <param name="eventos"></param>
    public void IngresarEventosInminentes(List<EventoProximo> eventos)
    {
      // A batch that arrives while the worker is busy, or that is empty, is dropped without a log
      // entry; nothing is queued for later.
      if (!backEventos.IsBusy)
        if (eventos.Count > 0)
        {
          this._eventos = eventos;
          this.backEventos.RunWorkerAsync();
        }
    }

    /// <summary>
    /// arma la lista de tipos de eventos en segundo plano
    /// </summary>
    private void backEventos_DoWork(object sender, DoWorkEventArgs e)
    {
      // Runs on the worker thread and builds the new rows only in _lista, never touching dt. This
      // leaves the grid alone until RunWorkerCompleted runs on the UI thread.
      _agregandoEventos = true;
      _nroEvento = -1;
      _aviseObsoleto = false;
      _encenderTimerInmediatos = false;
      this._lista = new List<TipoReproduccion>();

      foreach (EventoProximo ev in this._eventos)
      {
        _nroEvento++;
        // Actions with no case here are skipped but still move _nroEvento, so sequence numbers
        // keep their position in the batch.
        switch (ev.Accion)
        {
          case EventoAccion.ReproducirAudio:
            IngresarEventoReproducirAudio(_nroEvento, ev, this._lista);
            break;
          case EventoAccion.Pisador:
            IngresarEventoPisador(ev, this._lista);
            break;
          case EventoAccion.Hora:
          case EventoAccion.Temperatura:
          case EventoAccion.Humedad:
            IngresarEventoHTH(ev, this._lista);
            break;
          case EventoAccion.SateliteAbrir:
          case EventoAccion.SatelitePlay:
          case EventoAccion.SatelitePause:
          case EventoAccion.SateliteCerrar:
          case EventoAccion.SateliteAbriryPlay:
            IngresarEventoSatelite(ev, this._lista);
            break;
        }

        //si es inmediato, activa timerInmediatos;
        if (ev.Inmediato
          || ev.Accion == EventoAccion.SatelitePause
          || ev.Accion == EventoAccion.SateliteCerrar
          || ev.Accion == EventoAccion.SateliteAbrir
          || ev.Accion == EventoAccion.SateliteAbriryPlay)
        {
          // Immediate events and the satellite open, open-and-play, pause and close actions all
          // need timerInmediatos. SatellitePlay is not on this list unless the event is itself
          // marked Inmediato.
          _encenderTimerInmediatos = true;
        }
      }
    }

    /// <summary>
    /// pasa los eventos de la lista (tipoEventoReproduccion) a la lista del formulario
    /// </summary>
    private void backEventos_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      try
      {
        // New entries are merged with those in dt now, as a tanda batch may have completed since
        // the worker started, and sorted together, because the whole contents are replaced.
        this._lista.AddRange(this.dt);
        // Sort relies on TipoReproduccion's own comparison, so the merged rows take the order it
        // defines, OrdenEnSecuencia included.
        this._lista.Sort();
        this.dt.Clear();
        foreach (TipoReproduccion tr in this._lista)
        {
          tr.DesdeListaEventos = true;
          this.dt.Add(tr);
          // Each music row is announced as celeste (not deleted) to CelesteChangedEvent as it is
          // added back. Rows that were already listed are announced again too.
          if (tr.SubTipo == SubTipo.Musica)
          {
            avisarCeleste(tr.FileName, false);
          }
        }


        this.grid.DataSource = this.dt;
        this.gridView1.RefreshData();

        // Restarted here because timerExpira_Tick stops itself when it finds the list empty.
        if (Settings.Default.expiraEventos)
          this.timerExpira.Start();

        if (this._encenderTimerInmediatos)
          this.timerInmediatos.Start();

        // Any non-empty batch raises this, even one whose items all came out filtered.
        if (this._nroEvento > -1 && this.MostrarOcultarLista != null)
        {
          MostrarOcultarLista(this, new EventArgs());
        }


        this._agregandoEventos = false;
      }
      catch
      {
        // Clearing the flag on failure keeps backTandas_DoWork from waiting forever; the rows of
        // the failed batch are not added.
        this._agregandoEventos = false;
      }
    }

    private void IngresarEventoPisador(EventoProximo ev, List<TipoReproduccion> lista)
    {
      // An empty result means no file could be resolved, and the event adds no row.
      string file = resolverPisador(ev.Archivo);
      if (file != "")
      {
        TipoReproduccion tr = new TipoReproduccion(file, ev.Fuente);
        tr.Inmediato = ev.Inmediato;
        tr.EraInmediato = ev.Inmediato;
        tr.Horario = ev.Horario;
        tr.EventoClave = ev.Clave;

        lista.Add(tr);
      }
    }

    string resolverPisador(string pisador)
    {
      // A value starting with HTH, or an art file, is used as given. An art folder yields one file
      // picked by Antirepeat. A list yields its first audio only if ReglasPisador accepts it for
      // pisador use.
      if (pisador.StartsWith("HTH"))
        return pisador;

      if (ClassFuente.esArte(pisador))
        return pisador;

      if (ClassFuente.esCarpetaDeArte(pisador))
      {
        return Antirepeat.getAleatorioFromCarpeta(pisador);
      }

      if (ClassFuente.esLista(pisador))
      {
        if (ReglasPisador.IsListaOkParaPisador(pisador, false))
        {
          Programer pg = new Programer(pisador);
          List<string> archivos = pg.getAudios(1);
          pg = null;
          if (archivos.Count > 0)
            return archivos[0];//pisador pisar o proxima de tipo
        }
      }
      return "";

    }

    /// <summary>
    /// ingresa un evento de tipo hora, temperatura o humedad
    /// </summary>
    private void IngresarEventoHTH(EventoProximo ev, List<TipoReproduccion> lista)
    {
      // The SubTipo comes from how TipoReproduccion classifies the file. Any subtype other than
      // the three below keeps the Flag it was built with.
      TipoReproduccion tr = new TipoReproduccion(ev.Archivo);
      tr.EventoClave = ev.Clave;

      switch (tr.SubTipo)
      {
        case SubTipo.Hora:
          tr.Flag = _imageHora;
          break;
        case SubTipo.Temperatura:
          tr.Flag = _imageTemperatura;
          break;
        case SubTipo.Humedad:
          tr.Flag = _imageHumedad;
          break;
      }
      tr.Inmediato = ev.Inmediato;
      tr.EraInmediato = ev.Inmediato;
      tr.Horario = ev.Horario;
      // HTH rows are marked here already; the other builders leave that to the completion handler,
      // which marks every merged row.
      tr.DesdeListaEventos = true;
      lista.Add(tr);
    }

    /// <summary>
    /// ingresa un evento de tipo satelite
    /// </summary>
    /// <param name="ev"></param>
    /// <param name="lista"></param>
    private void IngresarEventoSatelite(EventoProximo ev, List<TipoReproduccion> lista)
    {
      // Built from the action itself, so timerInmediatos_Tick can later branch on the row's
      // Accion.
      TipoReproduccion tr = new TipoReproduccion(ev.Accion, ev.Archivo);
      tr.Inmediato = ev.Inmediato;
      tr.EraInmediato = ev.Inmediato;
      tr.Horario = ev.Horario;
      tr.EventoClave = ev.Clave;

      lista.Add(tr);
      

    }

    /// <summary>
    /// ingresa un evento de tipo reproducir audio
    /// </summary>
    private void IngresarEventoReproducirAudio(int nroEvento, EventoProximo ev, List<TipoReproduccion> lista)
    {
      List<string> archivos = new List<string>();

      // Asks for one audio with this control's sacadores attached. If that returns nothing and
      // eventosAceptanRojos is on, it asks a new Programer with both set to null, so a file that
      // would have been filtered out can still be chosen.
      Programer pg = new Programer(ev.Archivo);
      pg.sacadorDeRojos = this.sacadorDeRojos;
      pg.sacadorDeCelestes = this.sacadorDeCelestes;
      archivos = pg.getAudios(1);
      if (archivos.Count == 0 && Settings.Default.eventosAceptanRojos)
      {
        //para el caso de que todo sea rojo, permitimos repetir uno
        pg = new Programer(ev.Archivo);
        pg.sacadorDeRojos = null;
        pg.sacadorDeCelestes = null;
        archivos = pg.getAudios(1);
      }
      pg = null;

      for (int i = 0; i < archivos.Count; i++)
      {
        string archivo = archivos[i];
        TipoReproduccion tr = new TipoReproduccion(archivo);
        tr.Inmediato = ev.Inmediato;
        tr.EraInmediato = ev.Inmediato;
        tr.Horario = ev.Horario;
        tr.EventoClave = ev.Clave;
        // Gives each file of an event its own block of 100, for example event 2 with file index 3
        // gets 203.
        tr.OrdenEnSecuencia = nroEvento * 100 + i;
        tr.ReadyTag += new EventHandler<EventArgs>(onReadyTag);
        tr.ReadyWave += new EventHandler<EventArgs>(onReadyWave);

        // A single file instead gets 2147483547 plus the event number, for example event 2 gives
        // 2147483549. This places lone files after every multi-file sequence in a sort on this
        // value, and stays below int.MaxValue while nroEvento is under 100.
        if (archivos.Count == 1)
          tr.OrdenEnSecuencia = 2147483547 + nroEvento; // int.MaxValue - 100 + orden
        tr.Flag = getBandera(tr);

        //filtra los eventos con HTH obsoletos
        bool eventoObsoleto = false;
        // Only temperature and humidity rows are checked for stale data. A stale one is dropped
        // and logged once per batch.
        if (tr.SubTipo == SubTipo.Temperatura
          || tr.SubTipo == SubTipo.Humedad)
        {
          eventoObsoleto = ClassHTH.checkDatosObsoletos();
        }

        if (!eventoObsoleto)
        {
          lista.Add(tr);
        }
        else if (!this._aviseObsoleto)
        {
          this._aviseObsoleto = true;
          log.writeLine("El dato de Temperatura/Humedad es obsoleto. No se emite el evento", LogType.Info);
        }
      }
    }

    #endregion backgroundworker

    #region agregar tandas

    /// <summary>
    /// agrega tandas a reproducir o en espera
    /// </summary>
    public void IngresarTandasInminentes(List<TipoTanda> tandas)
    {
      // The else branch logs both a busy worker and an empty batch as errors; the batch is not
      // kept for later.
      if (!backTandas.IsBusy && tandas.Count > 0)
      {
        this._tandas = tandas;
        this.backTandas.RunWorkerAsync();
      }
      else
        log.writeLine("no se puede agregar esta tanda, " + ((tandas.Count == 0) ? "esta vacia" : "se esta agregando otra tanda (backtanda busy)"), LogType.Error);
    }

    /// <summary>
    /// agrega los tipo de eventos armados en la lista dt
    /// </summary>
    private void backTandas_DoWork(object sender, DoWorkEventArgs e)
    {
      // Runs on the worker thread. Each tanda's files are added first, then, when activador
      // reports a non-commercial build, one alleTia aviso for that tanda.
      this._listaTanda = new List<TipoReproduccion>();

      foreach (TipoTanda tt in this._tandas)
      {
        IngresarTanda(tt, this._listaTanda);
        //agrega el aviso de alleTia
        if (!activador.isComercial())
          IngresarAvisoAlleTia(tt, this._listaTanda);
      }

      // Counted before dt is merged in, so it covers only the new tanda items and their alleTia
      // avisos.
      this._hayAvisos = this._listaTanda.Count > 0;

      //espera que la lista termine de cargar los eventos
      while (_agregandoEventos)
      {
        // Holds completion back until any event batch has finished its own merge into dt, so the
        // two completion handlers do not rebuild dt at the same time.
        System.Windows.Forms.Application.DoEvents();
      }
    }

    /// <summary>
    /// pasa los eventos de la lista (tipoEventoReproduccion) a la lista del formulario
    /// </summary>
    private void backTandas_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
    {
      // Merged here with what dt holds now, so an event batch that completed since, or a worker
      // that failed part way, loses none of the entries already listed.
      _listaTanda.AddRange(this.dt);
      // Merged, sorted and written back the same way as events, but without celeste notices, since
      // tanda rows are avisos.
      _listaTanda.Sort();
      this.dt.Clear();
      foreach (TipoReproduccion tr in this._listaTanda)
      {
        tr.DesdeListaEventos = true;
        this.dt.Add(tr);
      }

      this.grid.DataSource = this.dt;
      this.gridView1.RefreshData();

      // As for events: timerExpira may have stopped itself on an empty list.
      if (Settings.Default.expiraTanda)
        this.timerExpira.Start();

      // MostrarOcultarLista is raised only when the tandas produced at least one row.
      if (_hayAvisos)
        if (MostrarOcultarLista != null)
        {
          MostrarOcultarLista(this, new EventArgs());
        }
    }

    /// <summary>
    /// inserta un aviso de alleTia a la tanda
    /// </summary>
    /// <param name="tt"></param>
    /// <param name="lista"></param>
    private void IngresarAvisoAlleTia(TipoTanda tt, List<TipoReproduccion> lista)
    {
      // When the alleTia audio is missing the operator gets an error message and this tanda goes
      // without the aviso.
      if (activador.faltaAlleTiaMp3())
      {
        datos.MensajeError("falta el audio:\r\n " + Path.Combine(Application.StartupPath, "alleTia.mp3")
          + " \r\n" + "Esta versión gratis debe ser reinstalada.");
        // No aviso is inserted and ULTIMO_AVISO_ALLETIA keeps its previous value.
        return;
      }


        TipoReproduccion tr = new TipoReproduccion(Path.Combine(Application.StartupPath, "alleTia.mp3"));
        tr.Tipo = TipoAudio.Arte;
        tr.SubTipo = SubTipo.Aviso;
        tr.EventoClave = tt.Clave;
        tr.Flag = _imageAviso;
        tr.Inmediato = false;
        // Horario.Value throws if the tanda has no time. Tanda rows are never immediate.
        tr.Horario = tt.Horario.Value;

        Random ran = new Random((int)DateTime.Now.Ticks);
        // Picks a random position among the tanda rows already in the list. With 5 rows it is
        // Next(0, 4), giving 0 to 3. With 0 or 1 rows it is Next(0, 0), which gives 0. This value
        // becomes the aviso's OrdenEnSecuencia.
        int offset = ran.Next(0, Math.Max(0, lista.Count - 1));
        tr.OrdenEnSecuencia = offset;

        lista.Add(tr);
      // Records when an alleTia aviso was last placed. This is set only once the aviso has been
      // added.
      datos.ULTIMO_AVISO_ALLETIA = datos.Now;
    }

    /// <summary>
    /// arma una lista de tipo eventos con una tanda
    /// </summary>
    /// <param name="tt"></param>
    /// <param name="lista"></param>
    private void IngresarTanda(TipoTanda tt, List<TipoReproduccion> lista)
    {
      // Each file of the tanda playlist becomes an aviso row. Its position in the playlist becomes
      // OrdenEnSecuencia, so a sort keeps the playlist order within the tanda.
      List<string> archivos = ClassM3U.getAudios(tt.Archivo, true);

      //pasa los archivos a la lista
      for (int i = 0; i < archivos.Count; i++)
      {
        string arch = archivos[i];

        TipoReproduccion ter = new TipoReproduccion(arch);
        ter.Inmediato = false;
        ter.Horario = tt.Horario.Value;
        ter.EventoClave = tt.Clave;
        ter.Flag = _imageAviso;
        ter.Tipo = TipoAudio.Arte;
        ter.SubTipo = SubTipo.Aviso;
        ter.OrdenEnSecuencia = i;
        ter.ReadyTag += new EventHandler<EventArgs>(onReadyTag);
        ter.ReadyWave += new EventHandler<EventArgs>(onReadyWave);

        lista.Add(ter);
      }
    }

    #endregion agregar tanda

    #endregion agregar eventos y pistas

    #region iconos

    /// <summary>
    /// devuelve la bandera que corresponde al tipo de evento
    /// </summary>
    static int getBandera(TipoReproduccion evento)
    {
      // The music icon is the default for any subtype not listed below, Satelite included.
      int flag = _imageAudio;
      switch (evento.SubTipo)
      {
        case SubTipo.Musica:
          // A music file found in the shared red list gets the red flag instead of the music icon.
          if (rojos.esRoja(evento.FileName))
          {
            flag = _imageRojo;
          }
          else
            flag = _imageAudio;
          break;

        case SubTipo.Artistico:
          flag = _imageArte;
          break;
        case SubTipo.Aviso:
          flag = _imageAviso;
          break;
        case SubTipo.Hora:
          flag = _imageHora;
          break;
        case SubTipo.Temperatura:
          flag = _imageTemperatura;
          break;
        case SubTipo.Humedad:
          flag = _imageHumedad;
          break;
        case SubTipo.PisarProximo:
          flag = _imagePisarProximo;
          break;
      }
      return flag;
    }

    #endregion iconos

    #region eliminar eventos

    /// <summary>
    /// quita un tema que iba a reproducirse sin haberlo hecho
    /// </summary>
    /// <param name="filename"></param>
    public void RemoveOnAir(string filename)
    {
      try
      {
        // Removes only the first row whose path matches; duplicates of the same file stay.
        for (int i = 0; i < dt.Count; i++)
        {
          if (dt[i].FileName == filename)
          {
            string clave = dt[i].EventoClave;
            // EventoOnAir is raised only when no other row shares this key, so a key is reported
            // once its last row leaves the list.
            if (esUltimoConEstaClave(dt[i].EventoClave, i))
              if (EventoOnAir != null)
                EventoOnAir(this, new EventoOnAirEventArgs(clave));

            if (dt[i].SubTipo == SubTipo.Musica)
              avisarCeleste(dt[i].FileName, true);
            dt.RemoveAt(i);
            grid.DataSource = this.dt;
            break;
          }
        }
      }
      catch (Exception ex)
      {
        log.writeLine("Error quitando evento de la lista. Archivo: " + filename + " . Error: " + ex.Message, LogType.Error);
      }

      // Checked even when nothing matched or the removal failed.
      if (dt.Count == 0)
        if (MostrarOcultarLista != null)
        {
          MostrarOcultarLista(this, new EventArgs());
        }

    }
    /// <summary>
    /// indica si en la lista hay otro evento con la misma clave
    /// </summary>
    private bool esUltimoConEstaClave(string clave, int index)
    {
      // Returns true when no row other than index carries the key. An index that matches no row of
      // the key also gives true.
      for (int i = 0; i < dt.Count; i++)
      {
        if (dt[i].EventoClave == clave)
          if (index != i)
            return false;
      }
      return true;
    }

    #endregion eliminar eventos

    #region renombrar archivo

    /// <summary>
    /// recibe de informa a la lista que un archivo fue renombrado para que siga al aire desde su nuevo nombre
    /// </summary>
    public void OnRename(RenameEventArgs e)
    {
      // Every row with the old path is moved to the new one, and its displayed Name follows the
      // new file name.
      for (int i = 0; i < this.dt.Count; i++)
      {
        if (dt[i].FileName == e.oldName)
        {
          dt[i].FileName = e.newName;
          dt[i].Name = Path.GetFileName(e.newName);
        }
      }
      this.grid.DataSource = dt;
      this.gridView1.RefreshData();
    }

    #endregion renombrar archivo

    #region Aviso de alleTia

    /// <summary>
    /// inserta el archivo de aviso alletia.mp3 en la lista
    /// </summary>
    public bool insertAvisoAlleTia()
    {
      try
      {
        // Appended at the end without sorting, with the current time as Horario, and shown at once
        // through MostrarOcultarLista. Any exception gives false and adds nothing.
        TipoReproduccion tr = new TipoReproduccion(Path.Combine(Application.StartupPath, "alleTia.mp3"));
        tr.SubTipo = SubTipo.Aviso;
        tr.Flag = _imageAviso;
        tr.Inmediato = false;
        tr.Horario = datos.Now;
        tr.DesdeListaEventos = true;
        this.dt.Add(tr);
        if (MostrarOcultarLista != null)
        {
          MostrarOcultarLista(this, new EventArgs());
        }
        return true;
      }
      catch
      {
        return false;
      }
    }

    #endregion Aviso alleTia

    #region consultas

    /// <summary>
    /// devuelve los archivos de la lista, solo musica o todos
    /// </summary>
    public List<string> getCelestes(bool soloMusica)
    {
      // With soloMusica false every path is returned, avisos and satellite rows included, in list
      // order.
      List<string> celestes = new List<string>();
      for (int i = 0; i < this.dt.Count; i++)
      {
        TipoReproduccion tr = this.dt[i];
        if (soloMusica)
        {
          if (tr.SubTipo == SubTipo.Musica)
            celestes.Add(tr.FileName);
        }
        else
          celestes.Add(tr.FileName);
      }
      return celestes;
    }

    /// <summary>
    /// retira de la lista todos los items con la clave suministrada
    /// </summary>
    public void RetirarItemXClave(string clave)
    {
      // Removes every row of the key, avisos included, stepping back one index after each removal
      // so the next row is not skipped. No EventoOnAir or celeste notice is raised.
      for (int i = 0; i < this.dt.Count; i++)
      {
        if (clave == this.dt[i].EventoClave)
        {
          this.dt.RemoveAt(i);
          i--;
        }
      }

      this.grid.DataSource = dt;
      if (this.dt.Count == 0)
        if (this.MostrarOcultarLista != null)
        {
          this.MostrarOcultarLista(this, new EventArgs());
        }
    }

    #endregion consultas

    #region timers

    /// <summary>
    /// activa eventos inmediatos
    /// </summary>
    private void timerInmediatos_Tick(object sender, EventArgs e)
    {
      // Nothing happens while the list is empty or PlayList is off. The timer keeps running and
      // checks again on the next tick.
      if (this.dt.Count > 0)
        if (this.PlayList)
        {
          // Stopped while the host handles the events raised below, and started again before
          // returning.
          this.timerInmediatos.Stop();

          for (int i = 0; i < this.dt.Count; i++)
          {
            TipoReproduccion evento = this.dt[i];
            if (evento.Inmediato
              || evento.Accion == EventoAccion.SatelitePause
              || evento.Accion == EventoAccion.SateliteCerrar
              || evento.Accion == EventoAccion.SateliteAbrir
              || evento.Accion == EventoAccion.SateliteAbriryPlay)
            {
              // A row acts only once datos.Now reaches its Horario. The satellite open and
              // open-and-play actions fire at once and end the scan, so at most one of them runs
              // per tick.
              if (datos.Now >= evento.Horario)
              {
                //abrir y reproducir
                if (evento.Accion == EventoAccion.SateliteAbriryPlay)
                {
                  if (this.InmediatoEvent != null)
                  {
                    this.InmediatoEvent(this, new ListaDobleClickEventArgs(evento));
                  }
                  this.timerInmediatos.Start();
                  break;
                }
                //abrir
                else if (evento.Accion == EventoAccion.SateliteAbrir)
                {
                  if (this.InmediatoEvent != null)
                  {
                    this.InmediatoEvent(this, new ListaDobleClickEventArgs(evento));
                  }
                  this.timerInmediatos.Start();
                  break;
                }
                else
                {
                  // A non-satellite row may interrupt a playing satellite only when
                  // EventosInmediatosDetienenSatelite is set. In that case the satellite is paused
                  // before the row is fired.
                  bool satelitePlay = (!evento.IsSatelite && datos.SatelitePlay && datos.EventosInmediatosDetienenSatelite);
                  // A satellite row always fires here. A non-satellite row fires when neither a
                  // locution nor the satellite is on air, or when the satellite case above
                  // applies.
                  if (evento.IsSatelite || (!evento.IsSatelite && !datos.actualEsLocucion && !datos.SatelitePlay) || satelitePlay)
                  {
                    //si el satelite está en play, pausar
                    if (satelitePlay)
                        if (this.PausarSatelite != null)
                        {
                          this.PausarSatelite(this, new EventArgs());
                        }

                    if (this.InmediatoEvent != null)
                    {
                      this.InmediatoEvent(this, new ListaDobleClickEventArgs(evento));
                    }
                  }
                  else if (!evento.IsSatelite)
                  {
                    // Otherwise a non-satellite row drops its Inmediato mark and waits its turn
                    // like a normal row. EraInmediato still remembers it for expiry.
                    evento.Inmediato = false;
                    this.gridView1.RefreshData();
                  }
                }
              }
            }
          }

          timerInmediatos.Start();
        }
    }

    /// <summary>
    /// elimina eventos y tandas inactivas
    /// </summary>
    public void timerExpira_Tick(object sender, EventArgs e)
    {
      // With both expiry settings off the method returns without stopping the timer, so it keeps
      // ticking.
      if (!Settings.Default.expiraTanda && !Settings.Default.expiraEventos)
        return;

      // Stopped during the scan and restarted at the end only while items remain. An empty list
      // leaves it off until a batch's completion starts it again with its expiry on.
      this.timerExpira.Stop();

      if (this.dt.Count == 0)
        return;

      DateTime ahora = datos.Now;
      int minutosTanda = Settings.Default.expiraTandaMin;
      int minutosEvento = Settings.Default.expiraEventosMin;

      //borra eventos si expiran
      for (int i = 0; i < dt.Count; i++)
      {
        // Non-aviso rows expire expiraEventosMin minutes after their Horario, under these rules: a
        // satellite row does so when expiraEventosSatelite is on; otherwise a row that was
        // immediate does so when expiraEventosInmediatos is on; otherwise a normal non-satellite
        // row always does. For example, with 5 minutes and a Horario of 10:00, the row leaves on
        // the first tick at or after 10:05.
        if (Settings.Default.expiraEventos)
        {
          // si es evento
          if (dt[i].SubTipo != SubTipo.Aviso)
          {
            //si es satelite y expira eventos satelites
            if (dt[i].SubTipo == SubTipo.Satelite && Settings.Default.expiraEventosSatelite)
            {
              //expira satelites
              i = expirarEvento(ahora, minutosEvento, i);
            }
            else
              if (dt[i].EraInmediato && Settings.Default.expiraEventosInmediatos)
              {
                //expira eventos inmediatos
                i = expirarEvento(ahora, minutosEvento, i);
              }
              else if (!dt[i].EraInmediato && dt[i].SubTipo != SubTipo.Satelite)//que no sea inmediato y no sea satelite
              {
                //expira eventos
                i = expirarEvento(ahora, minutosEvento, i);
              }
          }
        }
      }


      //borra tandas si expiran
      for (int i = 0; i < dt.Count; i++)
      {
        if (Settings.Default.expiraTanda)
          if (dt[i].SubTipo == SubTipo.Aviso)
          {
            // Avisos expire expiraTandaMin minutes after their Horario, except alleTia.mp3,
            // which is matched by full path and stays. Every removed aviso raises EventoOnAir, not
            // only the last one of its key.
            if (ahora >= dt[i].Horario.AddMinutes(minutosTanda))
            {
              string alleTiaFile = Path.Combine(Application.StartupPath, "alleTia.mp3");
              if (dt[i].FileName != alleTiaFile)
              {
                if (this.EventoOnAir != null)
                  this.EventoOnAir(this, new EventoOnAirEventArgs(dt[i].EventoClave));
                dt.RemoveAt(i);
                // After a removal the index is set to 0 and the loop goes on with the shortened
                // list.
                i = 0;
              }
            }
          }
      }

      this.gridView1.RefreshData();


      // An emptied list switches PlayList off and is announced. The timer stays off until a batch
      // completion starts it again.
      if (dt.Count == 0)
      {
        PlayList = false;
        if (MostrarOcultarLista != null)
        {
          MostrarOcultarLista(this, new EventArgs());
        }
      }
      else
        this.timerExpira.Start();

    }

    /// <summary>
    /// Returns 0 after removing row i, or i unchanged if it has not expired yet. Removing the head
    /// also announces the new head through avisarNuevoNext.
    /// </summary>
    private int expirarEvento(DateTime ahora, int minutosEvento, int i)
    {
      if (ahora >= dt[i].Horario.AddMinutes(minutosEvento))
      {
        if (this.EventoOnAir != null)
          this.EventoOnAir(this, new EventoOnAirEventArgs(dt[i].EventoClave));
        dt.RemoveAt(i);
        if (i == 0)
          avisarNuevoNext();
        i = 0;
      }
      return i;
    }

    /// <summary>
    /// busca canciones en el sistema y le pide que carguen el wave
    /// </summary>
    private void timerWaveLoader_Tick(object sender, EventArgs e)
    {
      // The timer is stopped while loadWaves runs so ticks do not stack up, then started again.
      this.timerWaveLoader.Stop();
      loadWaves();
      this.timerWaveLoader.Start();
    }

    /// <summary>
    /// pide a los eventos que carguen las ondas
    /// </summary>
    private void loadWaves()
    {
      if (this._procesandoWave)
        return;

      if (this.dt.Count == 0)
        return;

      // Priority order: the head row first, since it plays next, then the row the operator has
      // focused, then the first row without a wave. Only one load is started per tick.
      TipoReproduccion tr = this.dt[0];
      if (!tr.IsReadyWave)
      {
        tr.LoadWaveAsync();
        _procesandoWave = true;
        return;
      }

      int focusedRow = this.gridView1.FocusedRowHandle;
      if (focusedRow >= 0)
      {
        TipoReproduccion tr2 = this.dt[focusedRow];
        if (!tr2.IsReadyWave)
        {
          tr2.LoadWaveAsync();
          _procesandoWave = true;
          return;
        }
      }

      foreach (TipoReproduccion evento in this.dt)
      {
        if (!evento.IsReadyWave)
        {
          evento.LoadWaveAsync();
          _procesandoWave = true;
          return;
        }
      }

      // Reached only when every row has its wave, so the flag is cleared here too.
      _procesandoWave = false;
    }

    #endregion timers

    #region Avisos para eventos

    /// <summary>
    /// avisa que la cancion celeste fue activada/desactivada/o eliminada
    /// </summary>
    private void avisarCeleste(string cancion, bool fueEliminada)
    {
      if (this.CelesteChangedEvent != null)
      {
        this.CelesteChangedEvent(this, new ListaCelesteEventArgs(cancion, fueEliminada));
      }
    }

    #endregion Avisos para eventos

    #region remover

    /// <summary>
    /// remueve el item seleccionado
    /// </summary>
    private void picRemover_Click(object sender, EventArgs e)
    {
      // A negative handle means no data row is focused.
      if (this.gridView1.FocusedRowHandle < 0)
        return;
      this.gridView1.Focus();

      // Matches by name only, so any row named alleTia.mp3 is protected.
      if (this.dt[this.gridView1.FocusedRowHandle].Name == "alleTia.mp3")
      {
        datos.Mensaje("Este aviso no se puede borrar." + "\r\n" + "Si desea eliminarlo definitivamente adquiera la versión comercial.");
        return;
      }

      // The key is read before the focused row is removed. Every other non-aviso row with the same
      // key is then removed too, while other avisos of that key stay.
      string clave = this.dt[this.gridView1.FocusedRowHandle].EventoClave;

      int mayuscula = this.gridView1.FocusedRowHandle;

      borrarLinea(clave, mayuscula);

      //borra todos los que tengan la misma clave
      for (int i = 0; i < this.dt.Count; i++)
      {
        if (this.dt[i].EventoClave == clave)
          if (dt[i].SubTipo != SubTipo.Aviso)
          {
            borrarLinea(clave, i);
            // Steps back after each removal so the row that moved into position i is checked.
            i--;
          }
      }

      this.grid.DataSource = dt;
      if (this.dt.Count == 0)
        if (MostrarOcultarLista != null)
        {
          MostrarOcultarLista(this, new EventArgs());
        }
    }


    /// <summary>
    /// borra una linea de la lista y pide a los demás que hagan lo mismo
    /// </summary>
    private void borrarLinea(string clave, int index)
    {
      // Operator deletions of avisos are logged at Error level and all others at Info.
      if (dt[index].SubTipo == SubTipo.Aviso)
        log.writeLine("Borrado por operador: " + dt[index].Name, LogType.Error);
      else
        log.writeLine("Borrado por operador: " + dt[index].Name, LogType.Info);

      if (this.EventoRemovido != null)
      {
        this.EventoRemovido(this, new EventoOnAirEventArgs(clave));
      }

      if (dt[index].SubTipo == SubTipo.Musica)
        avisarCeleste(dt[index].FileName, true);

      this.dt.RemoveAt(index);
      // Removing the head changes what plays next, so the new head is announced.
      if (index == 0)
        avisarNuevoNext();
    }

    /// <summary>
    /// avisa que no hay más reproducciones con esta clave
    /// </summary>
    private void avisarNuevoNext()
    {
      // The new head is announced only while playing and not delayed, and only if a row remains.
      if (!this.PlayList || this.EventosEstanDemorados)
        return;

      if (this.CambioElSiguiente != null && this.dt.Count > 0)
      {
        this.CambioElSiguiente(this, new ListaDobleClickEventArgs(this.dt[0]));
      }
    }

    /// <summary>
    /// remueve todos los eventos
    /// </summary>
    public void BorrarTodosLosEventos()
    {
      // Only non-aviso rows are removed; tandas and the alleTia aviso stay. Each music row is
      // reported as deleted to CelesteChangedEvent.
      for (int i = 0; i < this.dt.Count; i++)
      {
        if (dt[i].SubTipo != SubTipo.Aviso)
        {
          if (this.dt[i].SubTipo == SubTipo.Musica)
            avisarCeleste(this.dt[i].FileName, true);

          this.dt.RemoveAt(i);
          i--;
        }
      }

      this.grid.DataSource = dt;
      if (this.dt.Count == 0)
        if (this.MostrarOcultarLista != null)
        {
          this.MostrarOcultarLista(this, new EventArgs());
        }
    }

    /// <summary>
    /// remueve todas las tandas
    /// </summary>
    public void BorrarTodasLasTandas()
    {
      // Removes every aviso row, the alleTia aviso included, and raises no celeste or removal
      // events.
      for (int i = 0; i < this.dt.Count; i++)
      {
        if (dt[i].SubTipo == SubTipo.Aviso)
        {
          this.dt.RemoveAt(i);
          i--;
        }
      }

      this.grid.DataSource = dt;
      if (this.dt.Count == 0)
        if (this.MostrarOcultarLista != null)
        {
          this.MostrarOcultarLista(this, new EventArgs());
        }
    }

    /// <summary>
    /// busca el audio en la lista y actualiza sus datos de wave
    /// </summary>
    private void onReadyWave(object sender, EventArgs e)
    {
      // The sender's wave, durations and track positions are copied onto the first row with the
      // same path. Writing the row back through the indexer makes the BindingList report a change,
      // which refreshes the grid.
      TipoReproduccion evento = ((TipoReproduccion)sender);

      for (int i = 0; i < this.dt.Count; i++)
      {
        string path1 = evento.FileName;
        string path2 = this.dt[i].FileName;

        if (path1 == path2)
        {
          TipoReproduccion evento2 = dt[i];

          evento2.Wave = evento.Wave;
          evento2.TrackDuration = evento.TrackDuration;
          evento2.StartTrackPos = evento.StartTrackPos;
          evento2.NextTrackPos = evento.NextTrackPos;
          evento2.Duracion = evento.Duracion;
          evento2.DuracionStr = evento.DuracionStr;

          dt[i] = evento2;
          this.grid.DataSource = dt;
          break;
        }
      }

      // Cleared even when no row matched, for example after the row was removed, so the wave
      // loader can move on.
      _procesandoWave = false;
    }

    private void onReadyTag(object sender, EventArgs e)
    {
    }


    #endregion remover

    #region diseñador

    private System.ComponentModel.IContainer components = null;

    /// <summary>
    /// Disposes the designer container, which owns image24 and the three timers.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout. The wave and immediate timers tick every 300 ms and the expiry timer every
    /// 1000 ms; of the three, only the expiry timer is enabled when created.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      DevExpress.Utils.SuperToolTip superToolTip1 = new DevExpress.Utils.SuperToolTip();
      DevExpress.Utils.ToolTipTitleItem toolTipTitleItem1 = new DevExpress.Utils.ToolTipTitleItem();
      DevExpress.Utils.ToolTipItem toolTipItem1 = new DevExpress.Utils.ToolTipItem();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ListaEventosReproduccion));
      this.panelControl2 = new DevExpress.XtraEditors.PanelControl();
      this.picRemover = new DevExpress.XtraEditors.PictureEdit();
      this.picDemorar = new DevExpress.XtraEditors.PictureEdit();
      this.picState = new DevExpress.XtraEditors.PictureEdit();
      this.lblPlay = new DevExpress.XtraEditors.LabelControl();
      this.grid = new DevExpress.XtraGrid.GridControl();
      this.gridView1 = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.ColBandera = new DevExpress.XtraGrid.Columns.GridColumn();
      this.ColName = new DevExpress.XtraGrid.Columns.GridColumn();
      this.colDuracion = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn1 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn2 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
      this.gridColumn3 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.gridColumn4 = new DevExpress.XtraGrid.Columns.GridColumn();
      this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
      this.image24 = new DevExpress.Utils.ImageCollection(this.components);
      this.timerWaveLoader = new System.Windows.Forms.Timer(this.components);
      this.timerInmediatos = new System.Windows.Forms.Timer(this.components);
      this.timerExpira = new System.Windows.Forms.Timer(this.components);
      this.backEventos = new System.ComponentModel.BackgroundWorker();
      this.backTandas = new System.ComponentModel.BackgroundWorker();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).BeginInit();
      this.panelControl2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picRemover.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picDemorar.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.picState.Properties)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
      this.panelControl1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
      this.SuspendLayout();
      // 
      // panelControl2
      // 
      this.panelControl2.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.panelControl2.Controls.Add(this.picRemover);
      this.panelControl2.Controls.Add(this.picDemorar);
      this.panelControl2.Controls.Add(this.picState);
      this.panelControl2.Controls.Add(this.lblPlay);
      this.panelControl2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelControl2.Location = new System.Drawing.Point(8, 3);
      this.panelControl2.Name = "panelControl2";
      this.panelControl2.Size = new System.Drawing.Size(591, 24);
      this.panelControl2.TabIndex = 28;
      // 
      // picRemover
      // 
      this.picRemover.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.picRemover.EditValue = global::alleTia.Properties.Resources.remove;
      this.picRemover.Location = new System.Drawing.Point(555, 0);
      this.picRemover.Name = "picRemover";
      this.picRemover.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.picRemover.Properties.Appearance.Options.UseBackColor = true;
      this.picRemover.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.picRemover.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
      this.picRemover.Size = new System.Drawing.Size(24, 24);
      this.picRemover.TabIndex = 31;
      this.picRemover.ToolTip = "Borrar Evento";
      this.picRemover.Click += new System.EventHandler(this.picRemover_Click);
      // 
      // picDemorar
      // 
      this.picDemorar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.picDemorar.EditValue = global::alleTia.Properties.Resources.okDeshabilitado;
      this.picDemorar.Location = new System.Drawing.Point(526, 0);
      this.picDemorar.Name = "picDemorar";
      this.picDemorar.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.picDemorar.Properties.Appearance.Options.UseBackColor = true;
      this.picDemorar.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.picDemorar.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
      this.picDemorar.Size = new System.Drawing.Size(24, 24);
      this.picDemorar.TabIndex = 30;
      this.picDemorar.ToolTip = "Demorar Eventos";
      this.picDemorar.Click += new System.EventHandler(this.picDemorar_Click);
      // 
      // picState
      // 
      this.picState.EditValue = global::alleTia.Properties.Resources.pause241;
      this.picState.Location = new System.Drawing.Point(0, 0);
      this.picState.Name = "picState";
      this.picState.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.picState.Properties.Appearance.Options.UseBackColor = true;
      this.picState.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
      this.picState.Properties.SizeMode = DevExpress.XtraEditors.Controls.PictureSizeMode.Stretch;
      this.picState.Size = new System.Drawing.Size(24, 24);
      this.picState.TabIndex = 29;
      this.picState.ToolTip = "Play/Pause eventos";
      this.picState.Click += new System.EventHandler(this.picState_Click);
      // 
      // lblPlay
      // 
      this.lblPlay.Appearance.Font = new System.Drawing.Font("Tahoma", 10F);
      this.lblPlay.Location = new System.Drawing.Point(30, 4);
      this.lblPlay.Name = "lblPlay";
      this.lblPlay.Size = new System.Drawing.Size(95, 16);
      toolTipTitleItem1.Text = "Lista de Reproducción";
      toolTipItem1.LeftIndent = 6;
      toolTipItem1.Text = "canciones próximas a salir al aire. Arrastre hasta aqui desde buscador o el arbol de canciones. Tambien puede agregar haciendo doble click sobre estos.";
      superToolTip1.Items.Add(toolTipTitleItem1);
      superToolTip1.Items.Add(toolTipItem1);
      this.lblPlay.SuperTip = superToolTip1;
      this.lblPlay.TabIndex = 28;
      this.lblPlay.Text = "Siguiente Evento";
      // 
      // grid
      // 
      this.grid.AllowDrop = true;
      this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
      this.grid.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.grid.Location = new System.Drawing.Point(8, 27);
      this.grid.MainView = this.gridView1;
      this.grid.Name = "grid";
      this.grid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
      this.grid.Size = new System.Drawing.Size(591, 335);
      this.grid.TabIndex = 29;
      this.grid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gridView1});
      this.grid.Load += new System.EventHandler(this.grid_Load);
      // 
      // gridView1
      // 
      this.gridView1.Appearance.Row.Font = new System.Drawing.Font("Tahoma", 10F);
      this.gridView1.Appearance.Row.Options.UseFont = true;
      this.gridView1.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.ColBandera,
            this.ColName,
            this.colDuracion,
            this.gridColumn1,
            this.gridColumn2,
            this.gridColumn3,
            this.gridColumn4});
      this.gridView1.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.None;
      this.gridView1.GridControl = this.grid;
      this.gridView1.Name = "gridView1";
      this.gridView1.OptionsBehavior.Editable = false;
      this.gridView1.OptionsCustomization.AllowFilter = false;
      this.gridView1.OptionsCustomization.AllowGroup = false;
      this.gridView1.OptionsCustomization.AllowSort = false;
      this.gridView1.OptionsSelection.EnableAppearanceFocusedCell = false;
      this.gridView1.OptionsView.ShowDetailButtons = false;
      this.gridView1.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.gridView1.OptionsView.ShowGroupExpandCollapseButtons = false;
      this.gridView1.OptionsView.ShowGroupPanel = false;
      this.gridView1.RowHeight = 30;
      // 
      // ColBandera
      // 
      this.ColBandera.Caption = " ";
      this.ColBandera.FieldName = "Flag";
      this.ColBandera.MaxWidth = 45;
      this.ColBandera.MinWidth = 45;
      this.ColBandera.Name = "ColBandera";
      this.ColBandera.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.False;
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
      this.ColName.MinWidth = 160;
      this.ColName.Name = "ColName";
      this.ColName.Visible = true;
      this.ColName.VisibleIndex = 3;
      this.ColName.Width = 207;
      // 
      // colDuracion
      // 
      this.colDuracion.Caption = "Duración";
      this.colDuracion.FieldName = "DuracionStr";
      this.colDuracion.MaxWidth = 50;
      this.colDuracion.MinWidth = 50;
      this.colDuracion.Name = "colDuracion";
      this.colDuracion.Visible = true;
      this.colDuracion.VisibleIndex = 4;
      this.colDuracion.Width = 50;
      // 
      // gridColumn1
      // 
      this.gridColumn1.Caption = "Horario";
      this.gridColumn1.DisplayFormat.FormatString = "HH:mm:ss";
      this.gridColumn1.DisplayFormat.FormatType = DevExpress.Utils.FormatType.DateTime;
      this.gridColumn1.FieldName = "Horario";
      this.gridColumn1.MaxWidth = 65;
      this.gridColumn1.MinWidth = 65;
      this.gridColumn1.Name = "gridColumn1";
      this.gridColumn1.Visible = true;
      this.gridColumn1.VisibleIndex = 1;
      this.gridColumn1.Width = 65;
      // 
      // gridColumn2
      // 
      this.gridColumn2.Caption = "Inmediato";
      this.gridColumn2.ColumnEdit = this.repositoryItemCheckEdit1;
      this.gridColumn2.FieldName = "Inmediato";
      this.gridColumn2.MaxWidth = 60;
      this.gridColumn2.MinWidth = 60;
      this.gridColumn2.Name = "gridColumn2";
      this.gridColumn2.Visible = true;
      this.gridColumn2.VisibleIndex = 2;
      this.gridColumn2.Width = 60;
      // 
      // repositoryItemCheckEdit1
      // 
      this.repositoryItemCheckEdit1.AutoHeight = false;
      this.repositoryItemCheckEdit1.Caption = "Check";
      this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
      // 
      // gridColumn3
      // 
      this.gridColumn3.Caption = "Clave";
      this.gridColumn3.FieldName = "EventoClave";
      this.gridColumn3.Name = "gridColumn3";
      this.gridColumn3.Width = 365;
      // 
      // gridColumn4
      // 
      this.gridColumn4.Caption = "Orden";
      this.gridColumn4.FieldName = "OrdenEnSecuencia";
      this.gridColumn4.Name = "gridColumn4";
      this.gridColumn4.Width = 186;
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
      this.panelControl1.Size = new System.Drawing.Size(607, 370);
      this.panelControl1.TabIndex = 30;
      // 
      // image24
      // 
      this.image24.ImageSize = new System.Drawing.Size(24, 24);
      this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
      this.image24.Images.SetKeyName(0, "alarm.png");
      this.image24.Images.SetKeyName(1, "Dollar.png");
      this.image24.Images.SetKeyName(2, "Scheduler_32x32.png");
      this.image24.Images.SetKeyName(3, "dateTime24.png");
      this.image24.Images.SetKeyName(4, "cloudiness_low.png");
      this.image24.Images.SetKeyName(5, "weather.png");
      this.image24.Images.SetKeyName(6, "reproduccion.png");
      this.image24.Images.SetKeyName(7, "music.png");
      this.image24.Images.SetKeyName(8, "execute.png");
      this.image24.Images.SetKeyName(9, "banderaRoja.png");
      this.image24.Images.SetKeyName(10, "pisarIntro.png");
      this.image24.Images.SetKeyName(11, "pisarOutro.png");
      // 
      // timerWaveLoader
      // 
      this.timerWaveLoader.Interval = 300;
      this.timerWaveLoader.Tick += new System.EventHandler(this.timerWaveLoader_Tick);
      // 
      // timerInmediatos
      // 
      this.timerInmediatos.Interval = 300;
      this.timerInmediatos.Tick += new System.EventHandler(this.timerInmediatos_Tick);
      // 
      // timerExpira
      // 
      this.timerExpira.Enabled = true;
      this.timerExpira.Interval = 1000;
      this.timerExpira.Tick += new System.EventHandler(this.timerExpira_Tick);
      // 
      // backEventos
      // 
      this.backEventos.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backEventos_DoWork);
      this.backEventos.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backEventos_RunWorkerCompleted);
      // 
      // backTandas
      // 
      this.backTandas.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backTandas_DoWork);
      this.backTandas.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backTandas_RunWorkerCompleted);
      // 
      // ListaEventosReproduccion
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.panelControl1);
      this.Name = "ListaEventosReproduccion";
      this.Size = new System.Drawing.Size(607, 370);
      this.Load += new System.EventHandler(this.ListaEventosReproduccion_Load);
      ((System.ComponentModel.ISupportInitialize)(this.panelControl2)).EndInit();
      this.panelControl2.ResumeLayout(false);
      this.panelControl2.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)(this.picRemover.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picDemorar.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.picState.Properties)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.gridView1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
      this.panelControl1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
      this.ResumeLayout(false);
    }

    /// <summary>
    /// Designer fields. The column order in gridView1 sets the indexes initGrid uses, and the
    /// image24 slots match the flag constants.
    /// </summary>
    private DevExpress.XtraEditors.PanelControl panelControl2;
    private DevExpress.XtraEditors.LabelControl lblPlay;
    private DevExpress.XtraGrid.GridControl grid;
    private DevExpress.XtraGrid.Views.Grid.GridView gridView1;
    private DevExpress.XtraGrid.Columns.GridColumn ColBandera;
    private DevExpress.XtraGrid.Columns.GridColumn ColName;
    private DevExpress.XtraGrid.Columns.GridColumn colDuracion;
    private DevExpress.XtraEditors.PanelControl panelControl1;
    private DevExpress.Utils.ImageCollection image24;
    private System.Windows.Forms.Timer timerWaveLoader;
    private DevExpress.XtraEditors.PictureEdit picState;
    private System.Windows.Forms.Timer timerInmediatos;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn1;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn2;
    private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
    private System.Windows.Forms.Timer timerExpira;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn3;
    private DevExpress.XtraGrid.Columns.GridColumn gridColumn4;
    private DevExpress.XtraEditors.PictureEdit picRemover;
    private DevExpress.XtraEditors.PictureEdit picDemorar;
    private System.ComponentModel.BackgroundWorker backEventos;
    private System.ComponentModel.BackgroundWorker backTandas;

    #endregion diseñador
  }
}
