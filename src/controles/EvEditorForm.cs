/*
 * Runs a modal editor for one scheduled EventoMaker. The constructor either builds a new event or
 * takes the caller's, and init copies its fields into the controls. Each control handler writes
 * straight into the shared ev object and then re-runs the matching show method (showNombres,
 * showFechas, showHorarios or showDias), which keeps the controls and the event in step and
 * re-decides whether Ok is enabled. The action combo drives most of the form: its handler rewrites
 * Tipo and Archivo, toggles the source buttons and calls init again. Ok checks dates and times
 * before closing with OK, Eliminar closes with OK and a null ev, and Cancelar closes with Cancel.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using alleTia.Properties;
using alleTia.clases;

namespace alleTia.controles
{
    public class EvEditorForm : XtraForm
    {
        /// <summary>
        /// The event being edited, which the caller reads back after the dialog closes. A passed-in
        /// event is the caller's own object and is edited in place, so Cancel does not undo changes
        /// already written into it. After Eliminar it is null even though DialogResult is OK, so
        /// the caller must test ev for null before using it.
        /// </summary>
        public EventoMaker ev;

        /// <summary>
        /// Container the designer code may fill; Dispose releases it when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private SimpleButton botCancel;
        private SimpleButton botGuardar;
        private GroupControl groupTipo;
        private ImageComboBoxEdit comboAccion;
        private RadioGroup radioComportamiento;
        private GroupControl groupFuente;
        private LabelControl lblEvento;
        private SimpleButton botLista;
        private TextEdit textFuente;
        private SimpleButton botAudio;
        private SimpleButton botCarpeta;
        private GroupControl groupFechas;
        private LabelControl labelControl2;
        private DateEdit dateDesde;
        private CheckEdit checkNuncaExpira;
        private DateEdit dateHasta;
        private GroupControl groupHoras;
        private SimpleButton simpleButton5;
        private SimpleButton simpleButton4;
        private SimpleButton simpleButton3;
        private SimpleButton simpleButton2;
        private SimpleButton simpleButton1;
        private TextEdit txtSalidas;
        private LabelControl lblSalidas;
        private LabelControl lblUltima;
        private TimeEdit timeEditUltima;
        private CheckEdit checkUnica;
        private TimeEdit timeEditPrimera;
        private TimeEdit timeRepetir;
        private LabelControl lblRepetir;
        private SimpleButton botFinde;
        private SimpleButton botLunVie;
        private SimpleButton botNinguno;
        private SimpleButton botTodos;
        private CheckEdit chDom;
        private CheckEdit chSab;
        private CheckEdit chVie;
        private CheckEdit chJue;
        private CheckEdit chMie;
        private CheckEdit chMar;
        private CheckEdit chLun;
        private LabelControl lblInmediato;
        private FolderBrowserDialog folderBrowserDialog1;
        private OpenFileDialog openFD;
        private SimpleButton botEliminar;
        private CheckEdit checkActivo;
        private SimpleButton botConexion;
        private SimpleButton botMas;
        private LabelControl labelControl1;
        private ComboBoxEdit comboGrupo;
        private RadioGroup radioIntro;
        private ComboBoxEdit comboPisarHTH;
        private LabelControl lblPisarHTH;
        private LabelControl lblHelp;
        private LabelControl lblHelpUnica;

        public EvEditorForm(EventoMaker evento, DateTime fechaInicial, List<string> grupos, string grupoInicial = null)
        {
            InitializeComponent();
            ev = evento;
            // Only fills the list; the current group text is written later by init through
            // comboGrupo.Text, so a group not in this list is still shown.
            comboGrupo.Properties.Items.AddRange(grupos);
            if (ev == null)
            {
                // Selecting index 0 inside init_Evento_Nuevo already raises
                // comboAccion_SelectedIndexChanged, which calls init before setspan1 and
                // setTodosLosDias have run. The init call below then shows the final values.
                init_Evento_Nuevo(fechaInicial, grupoInicial);
                init();
            }
            else
            {
                // Only file-based sources are re-derived from the file extension, so an event
                // stored with one file kind but a .rot, .seq or .m3u file is shown with the
                // matching kind. Any other extension leaves Fuente as it was, and every non-file
                // source is left unchanged.
                switch (evento.Fuente)
                {
                    case TipoFuente.Audio:
                    case TipoFuente.Carpeta:
                    case TipoFuente.Lista:
                    case TipoFuente.Rotacion:
                    case TipoFuente.Secuencia:
                        string ext = System.IO.Path.GetExtension(evento.Archivo);
                        if (ext.ToLower() == ".rot") ev.Fuente = TipoFuente.Rotacion;
                        if (ext.ToLower() == ".seq") ev.Fuente = TipoFuente.Secuencia;
                        if (ext.ToLower() == ".m3u") ev.Fuente = TipoFuente.Lista;
                        break;

                    case TipoFuente.Formato:
                        break;
                    case TipoFuente.Hora:
                        break;
                    case TipoFuente.Temperatura:
                        break;
                    case TipoFuente.Humedad:
                        break;
                    case TipoFuente.WebRadio:
                        break;
                    case TipoFuente.Satelite:
                        break;
                    case TipoFuente.PisarIntro:
                        break;
                    case TipoFuente.PisarOutro:
                        break;
                    default:
                        break;
                }
                // An existing audio event cannot change its action, because the combo is
                // read-only; events of any other source can still switch actions.
                comboAccion.Properties.ReadOnly = (evento.Fuente == TipoFuente.Audio) ? true : false;
                checkActivo.Checked = !ev.Inactivo;
                Text = "Evento: " + ev.Nombre;
                init();
            }
        }

        /// <summary>
        /// Builds a fresh event: a new Guid key, the play-audio action, empty file and name,
        /// active, and the caller's group. Desde is the caller's start date; Hasta is that date
        /// plus one hour and one month. For example, 3 March 10:00 gives 3 April 11:00. The event
        /// starts with no expiry, a single run per day and every day selected, so only a source is
        /// still missing before Ok can be pressed.
        /// </summary>
        private void init_Evento_Nuevo(DateTime fechaInicial, string grupoInicial)
        {
            ev = new EventoMaker();
            ev.clave = Guid.NewGuid();
            ev.Tipo = EventoAccion.ReproducirAudio;
            ev.Archivo = "";
            ev.Nombre = "";
            ev.Inactivo = false;
            ev.Grupo = grupoInicial;
            // The extra-connection button only applies to satellite actions, so it starts hidden
            // for a new event.
            botMas.Visible = false;
            ev.Desde = fechaInicial;
            ev.Hasta = ev.Desde.AddHours(1).AddMonths(1);
            ev.setMes();
            ev.NuncaExpira = true;
            ev.UnicaVezAlDia = true;
            lblHelpUnica.Visible = true;
            comboAccion.SelectedIndex = 0;
            lblHelp.Text = "emite un audio, o un audio al azar de una carpeta o lista";
            textFuente.Text = "";
            ev.setspan1();
            ev.setTodosLosDias();
        }

        /// <summary>
        /// Copies ev into every control. It maps Tipo to the comboAccion row and forces Fuente for
        /// the actions that have no file: Hora, Temperatura and Humedad get their own source, and
        /// all satellite actions get Satelite. Pisador keeps its PisarIntro or PisarOutro source
        /// and mirrors it in radioIntro. The combo handler calls this method again, and the row
        /// written here is the one just chosen, so that second pass does not select a new row.
        /// </summary>
        private void init()
        {
            switch (ev.Tipo)
            {
                case EventoAccion.ReproducirAudio:
                    comboAccion.SelectedIndex = 0;
                    break;
                case EventoAccion.Hora:
                    comboAccion.SelectedIndex = 1;
                    ev.Fuente = TipoFuente.Hora;
                    break;
                case EventoAccion.Temperatura:
                    comboAccion.SelectedIndex = 2;
                    ev.Fuente = TipoFuente.Temperatura;
                    break;
                case EventoAccion.Humedad:
                    comboAccion.SelectedIndex = 3;
                    ev.Fuente = TipoFuente.Humedad;
                    break;
                case EventoAccion.SateliteAbrir:
                    comboAccion.SelectedIndex = 4;
                    ev.Fuente = TipoFuente.Satelite;
                    break;
                case EventoAccion.SatelitePlay:
                    comboAccion.SelectedIndex = 5;
                    ev.Fuente = TipoFuente.Satelite;
                    break;
                case EventoAccion.SatelitePause:
                    comboAccion.SelectedIndex = 6;
                    ev.Fuente = TipoFuente.Satelite;
                    break;
                case EventoAccion.SateliteCerrar:
                    comboAccion.SelectedIndex = 7;
                    ev.Fuente = TipoFuente.Satelite;
                    break;
                case EventoAccion.Pisador:
                    // Clearing the HTH choice first lets showNombres select the stored HTH row
                    // afresh; the HTH handler ignores the -1.
                    comboPisarHTH.SelectedIndex = -1;
                    comboAccion.SelectedIndex = 8;
                    if (ev.Fuente == TipoFuente.PisarIntro)
                        radioIntro.SelectedIndex = 0;
                    else
                        radioIntro.SelectedIndex = 1;
                    break;
                case EventoAccion.SateliteAbriryPlay:
                    comboAccion.SelectedIndex = 9;
                    ev.Fuente = TipoFuente.Satelite;
                    break;
                // An unknown action leaves the combo empty and treats the event as a plain audio
                // source.
                default:
                    comboAccion.SelectedIndex = -1;
                    ev.Fuente = TipoFuente.Audio;
                    break;
            }
            // Besides filling the text box, this copies Archivo into Nombre, so after init the
            // name always equals the source string.
            showNombres(ev.Archivo);
            comboGrupo.Text = ev.Grupo;
            showFechas();
            // timeRepetir holds a time of day, so the repeat interval is shown as midnight of
            // Desde's date plus span. For example, a span of 1 h 30 min shows as 01:30:00.
            DateTime ndate = new DateTime(ev.Desde.Year, ev.Desde.Month, ev.Desde.Day, 0, 0, 0);
            timeRepetir.Time = ndate.Add(ev.span);
            if (ev.Inmediato)
                radioComportamiento.SelectedIndex = 0;
            else
                radioComportamiento.SelectedIndex = 1;
            setVisibilidadHorarios();
            showDias();
        }

        /// <summary>
        /// Shortens a path from the left so that it fits maximo characters. The five characters
        /// reserved are the prefix, two backslashes and three dots. For example, maximo 20 and a
        /// 30-character path leave 15 characters, and the result is the prefix plus the last 15
        /// characters, 20 in all. A string already within maximo − 5 is returned unchanged. maximo
        /// must be at least 5.
        /// </summary>
        private static string getSubstring(string fuente, int maximo)
        {
            maximo -= 5;
            string fuente_interno;
            if (fuente.Length > maximo) fuente_interno = "\\\\..." + fuente.Substring(fuente.Length - maximo); else fuente_interno = fuente;
            return fuente_interno;
        }

        /// <summary>
        /// Shows a source string and stores it as both Nombre and Archivo. The window title, the
        /// Pisador controls and the Ok button follow from it. An empty string disables Ok; showDias
        /// may later enable it again only when Archivo is not empty and a day is selected.
        /// </summary>
        private void showNombres(string fuente)
        {
            textFuente.Text = fuente;
            textFuente.ToolTip = fuente;
            ev.Nombre = fuente;
            ev.Archivo = fuente;
            if (comboAccion.SelectedIndex == 8)
            {
                this.Text = "Evento: Pisar con " + ev.Nombre;
                if (ev.Fuente == TipoFuente.PisarIntro)
                    radioIntro.SelectedIndex = 0;
                else
                    radioIntro.SelectedIndex = 1;
                // A Pisador source written as "HTH|n" stores the row of comboPisarHTH. The box
                // shows that row's caption instead of the raw code; for example, "HTH|2" shows
                // "HTH - Temperatura".
                if (fuente.StartsWith("HTH|"))
                {
                    string[] datos = fuente.Split('|');
                    comboPisarHTH.SelectedIndex = Convert.ToInt32(datos[1]);
                    textFuente.Text = comboPisarHTH.Text;
                    textFuente.ToolTip = comboPisarHTH.Text;
                }
            }
            else
                this.Text = "Evento: " + ev.Nombre;
            botGuardar.Enabled = fuente != "";
        }

        /// <summary>
        /// Pushes the date range into the pickers. It warns when the start date falls after the end
        /// date and the event expires; only dates are compared, because the time parts hold the
        /// daily window. Each date edit runs this method, so the warning can appear while the user
        /// is still typing.
        /// </summary>
        private void showFechas()
        {
            if (ev.Desde.Date > ev.Hasta.Date && ev.NuncaExpira == false) datos.MensajeError("Verifique las fechas del evento");
            dateDesde.DateTime = ev.Desde;
            dateHasta.DateTime = ev.Hasta;
            checkNuncaExpira.Checked = ev.NuncaExpira;
            dateHasta.Visible = !ev.NuncaExpira;
            groupFechas.Focus();
        }

        /// <summary>
        /// Refreshes the times and then shows the repeat controls (interval, last time, run count
        /// and the five range presets) only when the event runs more than once a day. In single-run
        /// mode only the help note is visible.
        /// </summary>
        private void setVisibilidadHorarios()
        {
            showHorarios();
            checkUnica.Checked = ev.UnicaVezAlDia;
            lblHelpUnica.Visible = ev.UnicaVezAlDia;
            timeRepetir.Visible = !ev.UnicaVezAlDia;
            lblRepetir.Visible = !ev.UnicaVezAlDia;
            timeEditUltima.Visible = !ev.UnicaVezAlDia;
            lblUltima.Visible = !ev.UnicaVezAlDia;
            lblSalidas.Visible = !ev.UnicaVezAlDia;
            txtSalidas.Visible = !ev.UnicaVezAlDia;
            simpleButton1.Visible = !ev.UnicaVezAlDia;
            simpleButton2.Visible = !ev.UnicaVezAlDia;
            simpleButton3.Visible = !ev.UnicaVezAlDia;
            simpleButton4.Visible = !ev.UnicaVezAlDia;
            simpleButton5.Visible = !ev.UnicaVezAlDia;
        }

        /// <summary>
        /// Desde and Hasta carry the daily window as well as the date range: the time of day of
        /// Desde is the first run and that of Hasta the last run. The run count comes from
        /// EventoMaker.calcSalidas.
        /// </summary>
        private void showHorarios()
        {
            txtSalidas.Text = ev.calcSalidas().ToString();
            checkUnica.Checked = ev.UnicaVezAlDia;
            timeEditPrimera.Time = ev.Desde;
            timeEditUltima.Time = ev.Hasta;
            groupHoras.Focus();
        }

        /// <summary>
        /// Setting each box can raise its CheckedChanged handler, which writes the same value back
        /// and calls this method again; a second pass changes nothing. Ok needs a source and at
        /// least one weekday.
        /// </summary>
        private void showDias()
        {
            chLun.Checked = ev.Lun;
            chMar.Checked = ev.Mar;
            chMie.Checked = ev.Mie;
            chJue.Checked = ev.Jue;
            chVie.Checked = ev.Vie;
            chSab.Checked = ev.Sab;
            chDom.Checked = ev.Dom;
            botGuardar.Enabled = ev.Archivo != "" && (ev.Lun || ev.Mar || ev.Mie || ev.Jue || ev.Vie || ev.Sab || ev.Dom);
        }
        private void checkActivo_CheckedChanged(object sender, EventArgs e)
        {
            ev.Inactivo = !(checkActivo.Checked);
        }

        /// <summary>
        /// The four preset buttons (all days, Monday to Friday, weekend, none) let EventoMaker set
        /// the day flags and then redraw the boxes from them.
        /// </summary>
        private void botTodos_Click(object sender, EventArgs e)
        {
            ev.setTodosLosDias();
            showDias();
        }

        private void botLunVie_Click(object sender, EventArgs e)
        {
            ev.setLunVie();
            showDias();
        }

        private void botFinde_Click(object sender, EventArgs e)
        {
            ev.setFinde();
            showDias();
        }

        private void botNinguno_Click(object sender, EventArgs e)
        {
            ev.setNingunDia();
            showDias();
        }

        /// <summary>
        /// Each weekday box writes its own flag and redraws, so Ok is disabled once the last day is
        /// cleared.
        /// </summary>
        private void chLun_CheckedChanged(object sender, EventArgs e)
        {
            ev.Lun = chLun.Checked;
            showDias();
            botGuardar.Focus();
        }

        private void chMar_CheckedChanged(object sender, EventArgs e)
        {
            ev.Mar = chMar.Checked;
            showDias();
            botGuardar.Focus();
        }

        private void chMie_CheckedChanged(object sender, EventArgs e)
        {
            ev.Mie = chMie.Checked;
            showDias();
            botGuardar.Focus();
        }

        private void chJue_CheckedChanged(object sender, EventArgs e)
        {
            ev.Jue = chJue.Checked;
            showDias();
            botGuardar.Focus();
        }

        private void chVie_CheckedChanged(object sender, EventArgs e)
        {
            ev.Vie = chVie.Checked;
            showDias();
            botGuardar.Focus();
        }

        private void chSab_CheckedChanged(object sender, EventArgs e)
        {
            ev.Sab = chSab.Checked;
            showDias();
            botGuardar.Focus();
        }

        private void chDom_CheckedChanged(object sender, EventArgs e)
        {
            ev.Dom = chDom.Checked;
            showDias();
            botGuardar.Focus();
        }

        /// <summary>
        /// The file buttons work only for play (0) and Pisador (8), and the connection buttons only
        /// for the two satellite-open actions (4 and 9). The Pisador controls are hidden here and
        /// shown again only by case 8. Row numbers must match the item order built in
        /// InitializeComponent.
        /// </summary>
        private void comboAccion_SelectedIndexChanged(object sender, EventArgs e)
        {
            groupFuente.Text = "Archivo o Carpeta fuente del Evento";
            botAudio.Enabled = comboAccion.SelectedIndex == 0 || comboAccion.SelectedIndex == 8;
            botLista.Enabled = comboAccion.SelectedIndex == 0 || comboAccion.SelectedIndex == 8;
            botCarpeta.Enabled = comboAccion.SelectedIndex == 0 || comboAccion.SelectedIndex == 8;
            botConexion.Visible = comboAccion.SelectedIndex == 4 || comboAccion.SelectedIndex == 9;
            botMas.Visible = comboAccion.SelectedIndex == 4 || comboAccion.SelectedIndex == 9;
            radioIntro.Visible = false;
            comboPisarHTH.Visible = false;
            lblPisarHTH.Visible = false;

            switch (comboAccion.SelectedIndex)
            {
                case 0:
                    ev.Tipo = EventoAccion.ReproducirAudio;
                    // Placeholder texts left by other actions ("HTH…", "Satelite…", "Pisar…") and
                    // a satellite action's connections are cleared, so they are not kept as a file
                    // path.
                    if (textFuente.Text.StartsWith("HTH") || textFuente.Text.StartsWith("Satelite") || textFuente.Text.StartsWith("Pisar") || ev.Fuente == TipoFuente.Satelite)
                        ev.Archivo = "";
                    else
                        textFuente.Text = ev.Archivo;
                    lblHelp.Text = "emite un audio, o un audio al azar de una carpeta o lista";
                    break;
                // For the fixed actions, Archivo gets a descriptive text instead of a path.
                // textFuente is not updated here, but the init call at the end runs
                // showNombres(ev.Archivo), so that text becomes both the displayed source and the
                // name.
                case 1:
                    ev.Archivo = "HTH - Hora";
                    ev.Tipo = EventoAccion.Hora;
                    lblHelp.Text = "este evento emite la hora como separador";
                    break;
                case 2:
                    ev.Archivo = "HTH - Temperatura";
                    ev.Tipo = EventoAccion.Temperatura;
                    lblHelp.Text = "este evento emite la temperatura como separador";
                    break;
                case 3:
                    ev.Archivo = "HTH - Humedad";
                    ev.Tipo = EventoAccion.Humedad;
                    lblHelp.Text = "este evento emite la humedad como separador";
                    break;
                case 4:
                    groupFuente.Text = "Seleccione la conexión y con botón [+] conexiones alternativas";
                    // The current Archivo passes through TipoConexiones.checkConexionesValidas and
                    // the result replaces it. The extra-connection button only works once a
                    // connection is present.
                    ev.Archivo = alleTia.clases.TipoConexiones.checkConexionesValidas(ev.Archivo);
                    textFuente.Text = ev.Archivo;
                    ev.Tipo = EventoAccion.SateliteAbrir;
                    botMas.Enabled = !string.IsNullOrWhiteSpace(textFuente.Text);
                    lblHelp.Text = "este evento intenta conectar con un satélite. debe ir minutos antes del 1º play.";
                    break;
                case 5:
                    ev.Archivo = "Satelite - Play";
                    ev.Tipo = EventoAccion.SatelitePlay;
                    lblHelp.Text = "este evento hace play sobre una conexión lograda";
                    break;
                case 6:
                    ev.Archivo = "Satelite - Pause";
                    ev.Tipo = EventoAccion.SatelitePause;
                    lblHelp.Text = "este evento pausa una conexion y pasa a local";
                    break;
                case 7:
                    ev.Archivo = "Satelite - Cerrar";
                    ev.Tipo = EventoAccion.SateliteCerrar;
                    lblHelp.Text = "este evento cierra una conexion de satélite";
                    break;
                case 8:
                    // Keeps the current source, which may be a file or an "HTH|n" code; the
                    // Intro/Outro choice is written to Fuente by its radio, by the HTH combo and
                    // again on save.
                    textFuente.Text = ev.Archivo;
                    ev.Tipo = EventoAccion.Pisador;
                    lblPisarHTH.Visible = true;
                    radioIntro.Visible = true;
                    comboPisarHTH.Visible = true;
                    lblEvento.Text = "Pisador";
                    lblHelp.Text = "este evento pisa la próxima canción. saltea artísticos y avisos, tambien puede pisar con hth";
                    break;
                case 9:
                    groupFuente.Text = "Seleccione la conexión y con botón [+] conexiones alternativas";
                    ev.Archivo = alleTia.clases.TipoConexiones.checkConexionesValidas(ev.Archivo);
                    textFuente.Text = ev.Archivo;
                    ev.Tipo = EventoAccion.SateliteAbriryPlay;
                    botMas.Enabled = !string.IsNullOrWhiteSpace(textFuente.Text);
                    lblHelp.Text = "este evento intenta conectar con un satélite y dar play inmediato";
                    break;
            }
            // init rewrites Nombre from Archivo right after this line, so the value set here does
            // not last.
            ev.Nombre = textFuente.Text;
            init();
        }

        private string checkConexionesValidas(string conexiones)
        {
            return conexiones;
        }

        private void botCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            Close();
        }


        /// <summary>
        /// Delete is signalled by an OK result with ev set to null.
        /// </summary>
        private void botEliminar_Click_1(object sender, EventArgs e)
        {
            ev = null;
            this.DialogResult = System.Windows.Forms.DialogResult.OK;
            Close();
        }

        /// <summary>
        /// For Pisador, the Intro/Outro radio decides Fuente at save time, overriding whatever a
        /// file pick set. Dates are checked first, and only when the event expires. Times are
        /// checked only for repeating events, where the first run must not come after the last: for
        /// example, a 20:00 start and an 08:00 end fail. On either error the dialog stays open.
        /// </summary>
        private void botGuardar_Click(object sender, EventArgs e)
        {
            if (comboAccion.SelectedIndex == 8)
            {
                if (radioIntro.SelectedIndex == 0)
                    ev.Fuente = TipoFuente.PisarIntro;
                else
                    ev.Fuente = TipoFuente.PisarOutro;
            }
            bool comprobarHorarios = (ev.Desde.TimeOfDay > ev.Hasta.TimeOfDay && !(ev.UnicaVezAlDia)) ? true : false;
            bool comprobarFechas = (ev.Desde.Date > ev.Hasta.Date && ev.NuncaExpira == false) ? true : false;
            if (comprobarFechas)
                datos.MensajeError("Verifique las fechas del evento");
            else
                if (comprobarHorarios)
                datos.MensajeError("Verifique los horarios del evento");
            else
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// The five range buttons apply the EventoMaker preset behind each caption (0-24, 8-20,
        /// 8-13, 13-20, 20-24). showHorarios then reloads the first and last times and the run
        /// count.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            ev.set024();
            showHorarios();
        }

        private void simpleButton2_Click(object sender, EventArgs e)
        {
            ev.set820();
            showHorarios();
        }

        private void simpleButton3_Click(object sender, EventArgs e)
        {
            ev.set813();
            showHorarios();
        }

        private void simpleButton4_Click(object sender, EventArgs e)
        {
            ev.set1320();
            showHorarios();
        }

        private void simpleButton5_Click(object sender, EventArgs e)
        {
            ev.set2024();
            showHorarios();
        }

        /// <summary>
        /// When the event stops expiring, dateHasta is copied from dateDesde. This raises
        /// dateHasta_EditValueChanged, which moves Hasta's date onto Desde's date and keeps its
        /// time, so the hidden end date can no longer trigger the date warning.
        /// </summary>
        private void checkNuncaExpira_CheckedChanged(object sender, EventArgs e)
        {
            ev.NuncaExpira = checkNuncaExpira.Checked;
            if (ev.NuncaExpira) dateHasta.DateTime = dateDesde.DateTime;
            dateHasta.Visible = !ev.NuncaExpira;
            showFechas();
        }

        /// <summary>
        /// Takes only the date from the picker and keeps ev.Desde's time of day, which is the first
        /// run time. For example, picking 5 June with Desde at 3 March 08:30:00 gives 5 June
        /// 08:30:00. Milliseconds are dropped.
        /// </summary>
        private void dateDesde_EditValueChanged(object sender, EventArgs e)
        {
            ev.Desde = new DateTime(dateDesde.DateTime.Year, dateDesde.DateTime.Month, dateDesde.DateTime.Day, ev.Desde.Hour, ev.Desde.Minute, ev.Desde.Second);
            showFechas();
        }

        /// <summary>
        /// Same merge for the end: the picker's date with Hasta's time of day, the last run time.
        /// </summary>
        private void dateHasta_EditValueChanged(object sender, EventArgs e)
        {
            ev.Hasta = new DateTime(dateHasta.DateTime.Year, dateHasta.DateTime.Month, dateHasta.DateTime.Day, ev.Hasta.Hour, ev.Hasta.Minute, ev.Hasta.Second);
            showFechas();
        }

        private void checkUnica_CheckedChanged(object sender, EventArgs e)
        {
            lblHelpUnica.Visible = checkUnica.Checked;
            ev.UnicaVezAlDia = checkUnica.Checked;
            setVisibilidadHorarios();
        }

        /// <summary>
        /// The picked time of day becomes the repeat interval. Anything under 60 seconds is raised
        /// to one minute; for example, 00:00:30 becomes 00:01:00. Writing that value back raises
        /// this handler again, and the second pass takes the 60-second branch and refreshes the
        /// times.
        /// </summary>
        private void timeRepetir_EditValueChanged(object sender, EventArgs e)
        {
            ev.span = new TimeSpan(timeRepetir.Time.Hour, timeRepetir.Time.Minute, timeRepetir.Time.Second);
            if (ev.span.TotalSeconds > 59) showHorarios();
            else
            {
                ev.span = new TimeSpan(0, 1, 0);
                DateTime ndate = new DateTime(ev.Desde.Year, ev.Desde.Month, ev.Desde.Day, 0, 0, 0);
                timeRepetir.Time = ndate.Add(ev.span);
            }
        }

        /// <summary>
        /// The last run time replaces only Hasta's time of day; its date stays, as set by the
        /// end-date picker.
        /// </summary>
        private void timeEditUltima_EditValueChanged(object sender, EventArgs e)
        {
            ev.Hasta = new DateTime(ev.Hasta.Year, ev.Hasta.Month, ev.Hasta.Day, timeEditUltima.Time.Hour, timeEditUltima.Time.Minute, timeEditUltima.Time.Second);
            setVisibilidadHorarios();
        }

        /// <summary>
        /// The first run time replaces only Desde's time of day and keeps its date.
        /// </summary>
        private void timeEditPrimera_EditValueChanged(object sender, EventArgs e)
        {
            ev.Desde = new DateTime(ev.Desde.Year, ev.Desde.Month, ev.Desde.Day, timeEditPrimera.Time.Hour, timeEditPrimera.Time.Minute, timeEditPrimera.Time.Second);
            setVisibilidadHorarios();
        }

        /// <summary>
        /// Row 0 of the radio is "inmediato"; any other row stores a deferred event.
        /// </summary>
        private void radioComportamiento_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioComportamiento.SelectedIndex == 0) ev.Inmediato = true; else ev.Inmediato = false;
        }

        /// <summary>
        /// Picks one audio file, starting in the music folder from settings. showNombres runs
        /// before Fuente becomes Audio, so its Pisador branch still sees the previous source.
        /// </summary>
        private void botAudio_Click(object sender, EventArgs e)
        {
            openFD.InitialDirectory = Settings.Default.folderMusica;
            openFD.FileName = "";
            openFD.CheckPathExists = true;
            openFD.AddExtension = true;
            openFD.Filter = AudioExtensions.audioSeleccion;
            if (openFD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                showNombres(openFD.FileName);
                ev.Fuente = TipoFuente.Audio;
                lblEvento.Text = "Audio";
                comboAccion.Focus();
            }
            // Resetting the HTH row means a later pick of the same HTH item still counts as a
            // change and raises its handler.
            comboPisarHTH.SelectedIndex = -1;
        }

        /// <summary>
        /// The list kind follows the extension: .rot gives Rotacion, .pls and .seq give Secuencia,
        /// and .m3u gives Lista. Any other extension keeps the previous Fuente.
        /// </summary>
        private void botLista_Click(object sender, EventArgs e)
        {
            openFD.InitialDirectory = Settings.Default.folderListas;
            openFD.FileName = "";
            openFD.CheckPathExists = true;
            openFD.AddExtension = true;
            openFD.FilterIndex = 1;
            openFD.Filter = "Listas |*.m3u;*.pls;*.seq;*.rot";
            if (openFD.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                showNombres(openFD.FileName);
                lblEvento.Text = "Lista";
                string ext = System.IO.Path.GetExtension(openFD.FileName);
                if (ext.ToLower() == ".rot") ev.Fuente = TipoFuente.Rotacion;
                if (ext.ToLower() == ".pls" || ext.ToLower() == ".seq") ev.Fuente = TipoFuente.Secuencia;
                if (ext.ToLower() == ".m3u") ev.Fuente = TipoFuente.Lista;
                comboAccion.Focus();
            }
            comboPisarHTH.SelectedIndex = -1;
        }

        /// <summary>
        /// The folder dialog opens at the music folder from settings; choosing a folder makes the
        /// event play from that folder.
        /// </summary>
        private void botCarpeta_Click(object sender, EventArgs e)
        {
            folderBrowserDialog1.SelectedPath = Settings.Default.folderMusica;
            if (folderBrowserDialog1.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                showNombres(folderBrowserDialog1.SelectedPath);
                ev.Fuente = TipoFuente.Carpeta;
                lblEvento.Text = "Carpeta";
                comboAccion.Focus();
            }
            comboPisarHTH.SelectedIndex = -1;
        }

        /// <summary>
        /// Opens the satellite picker without its play button; previews from it go to OnCue. A null
        /// Seleccion means nothing was chosen. A chosen connection's NombreInterno replaces the
        /// whole source, including any alternatives added with the extra-connection button.
        /// </summary>
        private void botConexion_Click(object sender, EventArgs e)
        {
            FormSatelite frmSat = new FormSatelite();
            frmSat.MostrarBotonPlay = false;
            frmSat.CueEvent += new EventHandler<CueEventArgs>(OnCue);
            frmSat.ShowDialog();
            if (frmSat.Seleccion != null)
            {
                ev.Fuente = TipoFuente.Satelite;
                lblEvento.Text = "Satelite";
                showNombres(frmSat.Seleccion.NombreInterno);
                comboAccion.Focus();
            }
            botMas.Enabled = !string.IsNullOrWhiteSpace(textFuente.Text);
        }

        /// <summary>
        /// Adds an alternative connection. Its NombreInterno is appended with a ';' to the text,
        /// the name and Archivo alike, so "A" followed by "B" gives "A;B". showNombres is not
        /// called, so the Ok state is left as it was.
        /// </summary>
        private void botMas_Click(object sender, EventArgs e)
        {
            FormSatelite frmSat = new FormSatelite();
            frmSat.MostrarBotonPlay = false;
            frmSat.CueEvent += new EventHandler<CueEventArgs>(OnCue);
            frmSat.ShowDialog();
            if (frmSat.Seleccion != null)
            {
                ev.Fuente = TipoFuente.Satelite;
                lblEvento.Text = "Satelite";
                botMas.Visible = true;
                textFuente.Text = textFuente.Text + ";" + frmSat.Seleccion.NombreInterno;
                ev.Nombre = ev.Nombre + ";" + frmSat.Seleccion.NombreInterno;
                ev.Archivo = ev.Archivo + ";" + frmSat.Seleccion.NombreInterno;
                Text = "Evento: " + ev.Nombre;
                comboAccion.Focus();
            }
        }
        #region CUE

        /// <summary>
        /// Passes the song chosen for preview in the satellite picker to BassInterface.ShowCue.
        /// </summary>
        private void OnCue(object sender, CueEventArgs e)
        {
            BassInterface.ShowCue(e.Song);
        }
        #endregion

        private void comboGrupo_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Uses the combo's text rather than a selected item, so a group typed by hand is stored as
        /// well.
        /// </summary>
        private void comboGrupo_EditValueChanged(object sender, EventArgs e)
        {
            ev.Grupo = comboGrupo.Text;
        }

        private void EvEditorForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Cancel gets focus first, so pressing Enter right away does not save.
        /// </summary>
        private void EvEditorForm_Shown(object sender, EventArgs e)
        {
            botCancel.Focus();
        }

        private void comboPisarHTH_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Clearing the choice, as a file, list or folder pick does, keeps that pick.
            if (comboPisarHTH.SelectedIndex < 0) return;
            if (radioIntro.SelectedIndex == 0)
                ev.Fuente = TipoFuente.PisarIntro;
            else
                ev.Fuente = TipoFuente.PisarOutro;
            lblEvento.Text = "Pisar";
            showNombres("HTH|" + comboPisarHTH.SelectedIndex);
            comboAccion.Focus();
        }

        /// <summary>
        /// Changing the radio also updates Fuente right away; for a Pisador event, save reads the
        /// radio again.
        /// </summary>
        private void radioIntro_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (radioIntro.SelectedIndex == 0)
                ev.Fuente = TipoFuente.PisarIntro;
            else
                ev.Fuente = TipoFuente.PisarOutro;
        }

        /// <summary>
        /// Disposes the designer container when the form is disposed explicitly, then lets the base
        /// form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Builds and places the controls and wires their handlers. The comboAccion rows, 0 to 9,
        /// must stay in the order that init, the combo handler and the Pisador checks rely on. The
        /// comboPisarHTH row index is stored in events as "HTH|n", so reordering its items changes
        /// what saved events mean. The single-run and no-expiry boxes start checked.
        /// </summary>
        private void InitializeComponent()
        {
            this.botCancel = new SimpleButton();
            this.botGuardar = new SimpleButton();
            this.groupTipo = new GroupControl();
            this.lblHelp = new LabelControl();
            this.radioIntro = new RadioGroup();
            this.comboAccion = new ImageComboBoxEdit();
            this.checkActivo = new CheckEdit();
            this.radioComportamiento = new RadioGroup();
            this.groupFuente = new GroupControl();
            this.lblPisarHTH = new LabelControl();
            this.comboPisarHTH = new ComboBoxEdit();
            this.botMas = new SimpleButton();
            this.botConexion = new SimpleButton();
            this.lblEvento = new LabelControl();
            this.botLista = new SimpleButton();
            this.textFuente = new TextEdit();
            this.botAudio = new SimpleButton();
            this.botCarpeta = new SimpleButton();
            this.groupFechas = new GroupControl();
            this.botFinde = new SimpleButton();
            this.labelControl2 = new LabelControl();
            this.botLunVie = new SimpleButton();
            this.dateDesde = new DateEdit();
            this.botNinguno = new SimpleButton();
            this.checkNuncaExpira = new CheckEdit();
            this.botTodos = new SimpleButton();
            this.chDom = new CheckEdit();
            this.dateHasta = new DateEdit();
            this.chSab = new CheckEdit();
            this.chLun = new CheckEdit();
            this.chVie = new CheckEdit();
            this.chMar = new CheckEdit();
            this.chJue = new CheckEdit();
            this.chMie = new CheckEdit();
            this.groupHoras = new GroupControl();
            this.lblHelpUnica = new LabelControl();
            this.lblInmediato = new LabelControl();
            this.simpleButton5 = new SimpleButton();
            this.simpleButton4 = new SimpleButton();
            this.simpleButton3 = new SimpleButton();
            this.simpleButton2 = new SimpleButton();
            this.simpleButton1 = new SimpleButton();
            this.txtSalidas = new TextEdit();
            this.lblSalidas = new LabelControl();
            this.lblUltima = new LabelControl();
            this.timeEditUltima = new TimeEdit();
            this.checkUnica = new CheckEdit();
            this.timeEditPrimera = new TimeEdit();
            this.timeRepetir = new TimeEdit();
            this.lblRepetir = new LabelControl();
            this.folderBrowserDialog1 = new FolderBrowserDialog();
            this.openFD = new OpenFileDialog();
            this.botEliminar = new SimpleButton();
            this.comboGrupo = new ComboBoxEdit();
            this.labelControl1 = new LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.groupTipo)).BeginInit();
            this.groupTipo.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioIntro.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAccion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkActivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioComportamiento.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFuente)).BeginInit();
            this.groupFuente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPisarHTH.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFuente.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFechas)).BeginInit();
            this.groupFechas.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateDesde.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDesde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNuncaExpira.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chDom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHasta.Properties.CalendarTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHasta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chVie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chJue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHoras)).BeginInit();
            this.groupHoras.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalidas.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditUltima.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUnica.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditPrimera.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeRepetir.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGrupo.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // botCancel
            // 
            this.botCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.botCancel.Location = new Point(98, 512);
            this.botCancel.Name = "botCancel";
            this.botCancel.Size = new Size(78, 23);
            this.botCancel.TabIndex = 49;
            this.botCancel.Text = "Cancelar";
            this.botCancel.Click += new EventHandler(this.botCancel_Click);
            // 
            // botGuardar
            // 
            this.botGuardar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.botGuardar.Location = new Point(12, 512);
            this.botGuardar.Name = "botGuardar";
            this.botGuardar.Size = new Size(78, 23);
            this.botGuardar.TabIndex = 48;
            this.botGuardar.Text = "Ok";
            this.botGuardar.Click += new EventHandler(this.botGuardar_Click);
            // 
            // groupTipo
            // 
            this.groupTipo.Controls.Add(this.lblHelp);
            this.groupTipo.Controls.Add(this.radioIntro);
            this.groupTipo.Controls.Add(this.comboAccion);
            this.groupTipo.Controls.Add(this.checkActivo);
            this.groupTipo.Location = new Point(12, 12);
            this.groupTipo.Name = "groupTipo";
            this.groupTipo.Size = new Size(455, 96);
            this.groupTipo.TabIndex = 55;
            this.groupTipo.Text = "Accion del Evento";
            // 
            // lblHelp
            // 
            this.lblHelp.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.lblHelp.Appearance.BackColor = Color.FromArgb(255, 255, 192);
            this.lblHelp.Appearance.BorderColor = Color.DarkOrange;
            this.lblHelp.Appearance.ForeColor = Color.DarkOrange;
            this.lblHelp.AutoSizeMode = LabelAutoSizeMode.None;
            this.lblHelp.BorderStyle = BorderStyles.Simple;
            this.lblHelp.Location = new Point(5, 70);
            this.lblHelp.Name = "lblHelp";
            this.lblHelp.Padding = new Padding(3);
            this.lblHelp.Size = new Size(445, 21);
            this.lblHelp.TabIndex = 57;
            // 
            // radioIntro
            // 
            this.radioIntro.Location = new Point(296, 24);
            this.radioIntro.Name = "radioIntro";
            this.radioIntro.Properties.Columns = 1;
            this.radioIntro.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem("Intro", "Intro"),
            new RadioGroupItem("Outro", "Outro")});
            this.radioIntro.Size = new Size(64, 42);
            this.radioIntro.TabIndex = 21;
            this.radioIntro.ToolTip = "solo los audios pueden ser inmediatos";
            this.radioIntro.Visible = false;
            this.radioIntro.SelectedIndexChanged += new EventHandler(this.radioIntro_SelectedIndexChanged);
            // 
            // comboAccion
            // 
            this.comboAccion.Location = new Point(11, 34);
            this.comboAccion.Name = "comboAccion";
            this.comboAccion.Properties.Appearance.Font = new Font("Tahoma", 11F);
            this.comboAccion.Properties.Appearance.Options.UseFont = true;
            this.comboAccion.Properties.AppearanceDropDown.Font = new Font("Tahoma", 11F);
            this.comboAccion.Properties.AppearanceDropDown.Options.UseFont = true;
            this.comboAccion.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboAccion.Properties.Items.AddRange(new ImageComboBoxItem[] {
            new ImageComboBoxItem(" Reproducir", ((short)(0)), 6),
            new ImageComboBoxItem("Locución Hora", ((short)(1)), 7),
            new ImageComboBoxItem("Locución Temperatura", ((short)(2)), -1),
            new ImageComboBoxItem("Locución Humedad", ((short)(3)), -1),
            new ImageComboBoxItem("Satelite - Abrir conexión", ((short)(4)), -1),
            new ImageComboBoxItem("Satelite - Play", ((short)(5)), -1),
            new ImageComboBoxItem("Satelite - Pause", ((short)(6)), -1),
            new ImageComboBoxItem("Satelite - Cerrar conexión", ((short)(7)), -1),
            new ImageComboBoxItem("Pisar próxima canción", 8, -1),
            new ImageComboBoxItem("Satelite - Conectar y Play", 9, -1)});
            this.comboAccion.Size = new Size(263, 24);
            this.comboAccion.TabIndex = 1;
            this.comboAccion.SelectedIndexChanged += new EventHandler(this.comboAccion_SelectedIndexChanged);
            // 
            // checkActivo
            // 
            this.checkActivo.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.checkActivo.EditValue = true;
            this.checkActivo.Location = new Point(380, 37);
            this.checkActivo.Name = "checkActivo";
            this.checkActivo.Properties.Appearance.Font = new Font("Tahoma", 10F);
            this.checkActivo.Properties.Appearance.Options.UseFont = true;
            this.checkActivo.Properties.Caption = "Activo";
            this.checkActivo.Size = new Size(63, 20);
            this.checkActivo.TabIndex = 1;
            this.checkActivo.CheckedChanged += new EventHandler(this.checkActivo_CheckedChanged);
            // 
            // radioComportamiento
            // 
            this.radioComportamiento.EditValue = "diferido";
            this.radioComportamiento.Location = new Point(6, 205);
            this.radioComportamiento.Name = "radioComportamiento";
            this.radioComportamiento.Properties.Columns = 2;
            this.radioComportamiento.Properties.Items.AddRange(new RadioGroupItem[] {
            new RadioGroupItem("inmediato", "Inmediato"),
            new RadioGroupItem("diferido", "Diferido")});
            this.radioComportamiento.Size = new Size(212, 25);
            this.radioComportamiento.TabIndex = 1;
            this.radioComportamiento.ToolTip = "solo los audios pueden ser inmediatos";
            this.radioComportamiento.SelectedIndexChanged += new EventHandler(this.radioComportamiento_SelectedIndexChanged);
            // 
            // groupFuente
            // 
            this.groupFuente.Controls.Add(this.lblPisarHTH);
            this.groupFuente.Controls.Add(this.comboPisarHTH);
            this.groupFuente.Controls.Add(this.botMas);
            this.groupFuente.Controls.Add(this.botConexion);
            this.groupFuente.Controls.Add(this.lblEvento);
            this.groupFuente.Controls.Add(this.botLista);
            this.groupFuente.Controls.Add(this.textFuente);
            this.groupFuente.Controls.Add(this.botAudio);
            this.groupFuente.Controls.Add(this.botCarpeta);
            this.groupFuente.Location = new Point(12, 114);
            this.groupFuente.Name = "groupFuente";
            this.groupFuente.Size = new Size(455, 106);
            this.groupFuente.TabIndex = 53;
            this.groupFuente.Text = "Archivo o Carpeta fuente del Evento";
            // 
            // lblPisarHTH
            // 
            this.lblPisarHTH.Location = new Point(269, 58);
            this.lblPisarHTH.Name = "lblPisarHTH";
            this.lblPisarHTH.Size = new Size(70, 13);
            this.lblPisarHTH.TabIndex = 58;
            this.lblPisarHTH.Text = "pisar con HTH:";
            this.lblPisarHTH.Visible = false;
            // 
            // comboPisarHTH
            // 
            this.comboPisarHTH.Location = new Point(267, 72);
            this.comboPisarHTH.Name = "comboPisarHTH";
            this.comboPisarHTH.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboPisarHTH.Properties.Items.AddRange(new object[] {
            "HTH - Completo",
            "HTH - Hora",
            "HTH - Temperatura",
            "HTH - Humedad",
            "HTH - Temperatura y Humedad"});
            this.comboPisarHTH.Size = new Size(175, 20);
            this.comboPisarHTH.TabIndex = 57;
            this.comboPisarHTH.Visible = false;
            this.comboPisarHTH.SelectedIndexChanged += new EventHandler(this.comboPisarHTH_SelectedIndexChanged);
            // 
            // botMas
            // 
            this.botMas.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.botMas.ImageIndex = 4;
            this.botMas.Location = new Point(341, 60);
            this.botMas.Name = "botMas";
            this.botMas.Size = new Size(19, 32);
            this.botMas.TabIndex = 6;
            this.botMas.Text = "+";
            this.botMas.Click += new EventHandler(this.botMas_Click);
            // 
            // botConexion
            // 
            this.botConexion.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.botConexion.ImageIndex = 4;
            this.botConexion.Location = new Point(363, 60);
            this.botConexion.Name = "botConexion";
            this.botConexion.Size = new Size(79, 32);
            this.botConexion.TabIndex = 5;
            this.botConexion.Text = "Conexión Sat.";
            this.botConexion.Visible = false;
            this.botConexion.Click += new EventHandler(this.botConexion_Click);
            // 
            // lblEvento
            // 
            this.lblEvento.Location = new Point(11, 37);
            this.lblEvento.Name = "lblEvento";
            this.lblEvento.Size = new Size(34, 13);
            this.lblEvento.TabIndex = 4;
            this.lblEvento.Text = "Evento";
            // 
            // botLista
            // 
            this.botLista.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.botLista.ImageIndex = 0;
            this.botLista.Location = new Point(123, 60);
            this.botLista.Name = "botLista";
            this.botLista.Size = new Size(65, 32);
            this.botLista.TabIndex = 3;
            this.botLista.Text = "Lista";
            this.botLista.Click += new EventHandler(this.botLista_Click);
            // 
            // textFuente
            // 
            this.textFuente.Anchor = ((AnchorStyles)(((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right)));
            this.textFuente.Location = new Point(51, 34);
            this.textFuente.Name = "textFuente";
            this.textFuente.Properties.ReadOnly = true;
            this.textFuente.Size = new Size(391, 20);
            this.textFuente.TabIndex = 2;
            // 
            // botAudio
            // 
            this.botAudio.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.botAudio.ImageIndex = 4;
            this.botAudio.Location = new Point(51, 60);
            this.botAudio.Name = "botAudio";
            this.botAudio.Size = new Size(65, 32);
            this.botAudio.TabIndex = 1;
            this.botAudio.Text = "Audio";
            this.botAudio.Click += new EventHandler(this.botAudio_Click);
            // 
            // botCarpeta
            // 
            this.botCarpeta.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.botCarpeta.ImageIndex = 1;
            this.botCarpeta.Location = new Point(195, 60);
            this.botCarpeta.Name = "botCarpeta";
            this.botCarpeta.Size = new Size(65, 32);
            this.botCarpeta.TabIndex = 0;
            this.botCarpeta.Text = "Carpeta";
            this.botCarpeta.Click += new EventHandler(this.botCarpeta_Click);
            // 
            // groupFechas
            // 
            this.groupFechas.Controls.Add(this.botFinde);
            this.groupFechas.Controls.Add(this.labelControl2);
            this.groupFechas.Controls.Add(this.botLunVie);
            this.groupFechas.Controls.Add(this.dateDesde);
            this.groupFechas.Controls.Add(this.botNinguno);
            this.groupFechas.Controls.Add(this.checkNuncaExpira);
            this.groupFechas.Controls.Add(this.botTodos);
            this.groupFechas.Controls.Add(this.chDom);
            this.groupFechas.Controls.Add(this.dateHasta);
            this.groupFechas.Controls.Add(this.chSab);
            this.groupFechas.Controls.Add(this.chLun);
            this.groupFechas.Controls.Add(this.chVie);
            this.groupFechas.Controls.Add(this.chMar);
            this.groupFechas.Controls.Add(this.chJue);
            this.groupFechas.Controls.Add(this.chMie);
            this.groupFechas.Location = new Point(242, 226);
            this.groupFechas.Name = "groupFechas";
            this.groupFechas.Size = new Size(225, 240);
            this.groupFechas.TabIndex = 52;
            this.groupFechas.Text = "Vigencia";
            // 
            // botFinde
            // 
            this.botFinde.Location = new Point(124, 169);
            this.botFinde.Name = "botFinde";
            this.botFinde.Size = new Size(71, 23);
            this.botFinde.TabIndex = 10;
            this.botFinde.Text = "Finde";
            this.botFinde.Click += new EventHandler(this.botFinde_Click);
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new Point(20, 50);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new Size(62, 13);
            this.labelControl2.TabIndex = 11;
            this.labelControl2.Text = "Desde Fecha";
            // 
            // botLunVie
            // 
            this.botLunVie.Location = new Point(124, 140);
            this.botLunVie.Name = "botLunVie";
            this.botLunVie.Size = new Size(70, 23);
            this.botLunVie.TabIndex = 9;
            this.botLunVie.Text = "LunVie";
            this.botLunVie.Click += new EventHandler(this.botLunVie_Click);
            // 
            // dateDesde
            // 
            this.dateDesde.EditValue = null;
            this.dateDesde.Location = new Point(113, 47);
            this.dateDesde.Name = "dateDesde";
            this.dateDesde.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateDesde.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.dateDesde.Size = new Size(100, 20);
            this.dateDesde.TabIndex = 4;
            this.dateDesde.EditValueChanged += new EventHandler(this.dateDesde_EditValueChanged);
            // 
            // botNinguno
            // 
            this.botNinguno.Location = new Point(124, 198);
            this.botNinguno.Name = "botNinguno";
            this.botNinguno.Size = new Size(70, 23);
            this.botNinguno.TabIndex = 8;
            this.botNinguno.Text = "Ninguno";
            this.botNinguno.Click += new EventHandler(this.botNinguno_Click);
            // 
            // checkNuncaExpira
            // 
            this.checkNuncaExpira.EditValue = true;
            this.checkNuncaExpira.Location = new Point(18, 73);
            this.checkNuncaExpira.Name = "checkNuncaExpira";
            this.checkNuncaExpira.Properties.Caption = "NuncaExpira";
            this.checkNuncaExpira.Size = new Size(91, 19);
            this.checkNuncaExpira.TabIndex = 9;
            this.checkNuncaExpira.CheckedChanged += new EventHandler(this.checkNuncaExpira_CheckedChanged);
            // 
            // botTodos
            // 
            this.botTodos.Location = new Point(124, 111);
            this.botTodos.Name = "botTodos";
            this.botTodos.Size = new Size(70, 23);
            this.botTodos.TabIndex = 7;
            this.botTodos.Text = "Todos";
            this.botTodos.Click += new EventHandler(this.botTodos_Click);
            // 
            // chDom
            // 
            this.chDom.Location = new Point(19, 205);
            this.chDom.Name = "chDom";
            this.chDom.Properties.Caption = "Domingo";
            this.chDom.Size = new Size(68, 19);
            this.chDom.TabIndex = 6;
            this.chDom.CheckedChanged += new EventHandler(this.chDom_CheckedChanged);
            // 
            // dateHasta
            // 
            this.dateHasta.EditValue = null;
            this.dateHasta.Location = new Point(112, 74);
            this.dateHasta.Name = "dateHasta";
            this.dateHasta.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.dateHasta.Properties.CalendarTimeProperties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.dateHasta.Size = new Size(100, 20);
            this.dateHasta.TabIndex = 5;
            this.dateHasta.EditValueChanged += new EventHandler(this.dateHasta_EditValueChanged);
            // 
            // chSab
            // 
            this.chSab.Location = new Point(19, 189);
            this.chSab.Name = "chSab";
            this.chSab.Properties.Caption = "Sabado";
            this.chSab.Size = new Size(59, 19);
            this.chSab.TabIndex = 5;
            this.chSab.CheckedChanged += new EventHandler(this.chSab_CheckedChanged);
            // 
            // chLun
            // 
            this.chLun.Location = new Point(19, 109);
            this.chLun.Name = "chLun";
            this.chLun.Properties.Caption = "Lunes";
            this.chLun.Size = new Size(50, 19);
            this.chLun.TabIndex = 0;
            this.chLun.CheckedChanged += new EventHandler(this.chLun_CheckedChanged);
            // 
            // chVie
            // 
            this.chVie.Location = new Point(19, 173);
            this.chVie.Name = "chVie";
            this.chVie.Properties.Caption = "Viernes";
            this.chVie.Size = new Size(59, 19);
            this.chVie.TabIndex = 4;
            this.chVie.CheckedChanged += new EventHandler(this.chVie_CheckedChanged);
            // 
            // chMar
            // 
            this.chMar.Location = new Point(19, 125);
            this.chMar.Name = "chMar";
            this.chMar.Properties.Caption = "Martes";
            this.chMar.Size = new Size(59, 19);
            this.chMar.TabIndex = 1;
            this.chMar.CheckedChanged += new EventHandler(this.chMar_CheckedChanged);
            // 
            // chJue
            // 
            this.chJue.Location = new Point(19, 157);
            this.chJue.Name = "chJue";
            this.chJue.Properties.Caption = "Jueves";
            this.chJue.Size = new Size(59, 19);
            this.chJue.TabIndex = 3;
            this.chJue.CheckedChanged += new EventHandler(this.chJue_CheckedChanged);
            // 
            // chMie
            // 
            this.chMie.Location = new Point(19, 141);
            this.chMie.Name = "chMie";
            this.chMie.Properties.Caption = "Miercoles";
            this.chMie.Size = new Size(68, 19);
            this.chMie.TabIndex = 2;
            this.chMie.CheckedChanged += new EventHandler(this.chMie_CheckedChanged);
            // 
            // groupHoras
            // 
            this.groupHoras.Appearance.BackColor = Color.Silver;
            this.groupHoras.Appearance.Options.UseBackColor = true;
            this.groupHoras.Controls.Add(this.lblHelpUnica);
            this.groupHoras.Controls.Add(this.lblInmediato);
            this.groupHoras.Controls.Add(this.radioComportamiento);
            this.groupHoras.Controls.Add(this.simpleButton5);
            this.groupHoras.Controls.Add(this.simpleButton4);
            this.groupHoras.Controls.Add(this.simpleButton3);
            this.groupHoras.Controls.Add(this.simpleButton2);
            this.groupHoras.Controls.Add(this.simpleButton1);
            this.groupHoras.Controls.Add(this.txtSalidas);
            this.groupHoras.Controls.Add(this.lblSalidas);
            this.groupHoras.Controls.Add(this.lblUltima);
            this.groupHoras.Controls.Add(this.timeEditUltima);
            this.groupHoras.Controls.Add(this.checkUnica);
            this.groupHoras.Controls.Add(this.timeEditPrimera);
            this.groupHoras.Controls.Add(this.timeRepetir);
            this.groupHoras.Controls.Add(this.lblRepetir);
            this.groupHoras.Location = new Point(12, 226);
            this.groupHoras.Name = "groupHoras";
            this.groupHoras.Size = new Size(223, 240);
            this.groupHoras.TabIndex = 51;
            this.groupHoras.Text = "Horario";
            // 
            // lblHelpUnica
            // 
            this.lblHelpUnica.Location = new Point(24, 63);
            this.lblHelpUnica.Name = "lblHelpUnica";
            this.lblHelpUnica.Size = new Size(187, 26);
            this.lblHelpUnica.TabIndex = 21;
            this.lblHelpUnica.Text = "quite el tilde en unica salida para editar\r\nvarias salidas diarias.";
            // 
            // lblInmediato
            // 
            this.lblInmediato.Location = new Point(7, 186);
            this.lblInmediato.Name = "lblInmediato";
            this.lblInmediato.Size = new Size(79, 13);
            this.lblInmediato.TabIndex = 20;
            this.lblInmediato.Text = "Comportamiento";
            // 
            // simpleButton5
            // 
            this.simpleButton5.Location = new Point(178, 142);
            this.simpleButton5.Name = "simpleButton5";
            this.simpleButton5.Size = new Size(39, 23);
            this.simpleButton5.TabIndex = 19;
            this.simpleButton5.Text = "20-24";
            this.simpleButton5.Click += new EventHandler(this.simpleButton5_Click);
            // 
            // simpleButton4
            // 
            this.simpleButton4.Location = new Point(136, 142);
            this.simpleButton4.Name = "simpleButton4";
            this.simpleButton4.Size = new Size(39, 23);
            this.simpleButton4.TabIndex = 18;
            this.simpleButton4.Text = "13-20";
            this.simpleButton4.Click += new EventHandler(this.simpleButton4_Click);
            // 
            // simpleButton3
            // 
            this.simpleButton3.Location = new Point(94, 142);
            this.simpleButton3.Name = "simpleButton3";
            this.simpleButton3.Size = new Size(39, 23);
            this.simpleButton3.TabIndex = 17;
            this.simpleButton3.Text = "8-13";
            this.simpleButton3.Click += new EventHandler(this.simpleButton3_Click);
            // 
            // simpleButton2
            // 
            this.simpleButton2.Location = new Point(52, 142);
            this.simpleButton2.Name = "simpleButton2";
            this.simpleButton2.Size = new Size(39, 23);
            this.simpleButton2.TabIndex = 16;
            this.simpleButton2.Text = "8-20";
            this.simpleButton2.Click += new EventHandler(this.simpleButton2_Click);
            // 
            // simpleButton1
            // 
            this.simpleButton1.Location = new Point(10, 142);
            this.simpleButton1.Name = "simpleButton1";
            this.simpleButton1.Size = new Size(39, 23);
            this.simpleButton1.TabIndex = 15;
            this.simpleButton1.Text = "0-24";
            this.simpleButton1.Click += new EventHandler(this.simpleButton1_Click);
            // 
            // txtSalidas
            // 
            this.txtSalidas.EditValue = "0";
            this.txtSalidas.Location = new Point(105, 110);
            this.txtSalidas.Name = "txtSalidas";
            this.txtSalidas.Properties.Appearance.Options.UseTextOptions = true;
            this.txtSalidas.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.txtSalidas.Properties.ReadOnly = true;
            this.txtSalidas.Size = new Size(100, 20);
            this.txtSalidas.TabIndex = 14;
            // 
            // lblSalidas
            // 
            this.lblSalidas.Location = new Point(24, 113);
            this.lblSalidas.Name = "lblSalidas";
            this.lblSalidas.Size = new Size(44, 13);
            this.lblSalidas.TabIndex = 13;
            this.lblSalidas.Text = "salidas...";
            // 
            // lblUltima
            // 
            this.lblUltima.Location = new Point(24, 88);
            this.lblUltima.Name = "lblUltima";
            this.lblUltima.Size = new Size(76, 13);
            this.lblUltima.TabIndex = 12;
            this.lblUltima.Text = "Hasta la hora...";
            // 
            // timeEditUltima
            // 
            this.timeEditUltima.EditValue = new DateTime(2012, 8, 7, 0, 0, 0, 0);
            this.timeEditUltima.Location = new Point(106, 84);
            this.timeEditUltima.Name = "timeEditUltima";
            this.timeEditUltima.Properties.Appearance.Options.UseTextOptions = true;
            this.timeEditUltima.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeEditUltima.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.timeEditUltima.Properties.Mask.EditMask = "HH:mm:ss";
            this.timeEditUltima.Size = new Size(100, 20);
            this.timeEditUltima.TabIndex = 11;
            this.timeEditUltima.EditValueChanged += new EventHandler(this.timeEditUltima_EditValueChanged);
            // 
            // checkUnica
            // 
            this.checkUnica.EditValue = true;
            this.checkUnica.Location = new Point(19, 34);
            this.checkUnica.Name = "checkUnica";
            this.checkUnica.Properties.Caption = "UnicaSalida";
            this.checkUnica.Size = new Size(81, 19);
            this.checkUnica.TabIndex = 7;
            this.checkUnica.CheckedChanged += new EventHandler(this.checkUnica_CheckedChanged);
            // 
            // timeEditPrimera
            // 
            this.timeEditPrimera.EditValue = new DateTime(2012, 8, 7, 0, 0, 0, 0);
            this.timeEditPrimera.Location = new Point(106, 33);
            this.timeEditPrimera.Name = "timeEditPrimera";
            this.timeEditPrimera.Properties.Appearance.Options.UseTextOptions = true;
            this.timeEditPrimera.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeEditPrimera.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.timeEditPrimera.Properties.Mask.EditMask = "HH:mm:ss";
            this.timeEditPrimera.Size = new Size(100, 20);
            this.timeEditPrimera.TabIndex = 6;
            this.timeEditPrimera.EditValueChanged += new EventHandler(this.timeEditPrimera_EditValueChanged);
            // 
            // timeRepetir
            // 
            this.timeRepetir.EditValue = new DateTime(2012, 8, 7, 0, 0, 0, 0);
            this.timeRepetir.Location = new Point(106, 59);
            this.timeRepetir.Name = "timeRepetir";
            this.timeRepetir.Properties.Appearance.Options.UseTextOptions = true;
            this.timeRepetir.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeRepetir.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton()});
            this.timeRepetir.Properties.DisplayFormat.FormatString = "HH:mm:ss";
            this.timeRepetir.Properties.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.timeRepetir.Properties.EditFormat.FormatString = "HH:mm:ss";
            this.timeRepetir.Properties.EditFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.timeRepetir.Properties.Mask.EditMask = "HH:mm:ss";
            this.timeRepetir.Size = new Size(100, 20);
            this.timeRepetir.TabIndex = 8;
            this.timeRepetir.EditValueChanged += new EventHandler(this.timeRepetir_EditValueChanged);
            // 
            // lblRepetir
            // 
            this.lblRepetir.Location = new Point(24, 63);
            this.lblRepetir.Name = "lblRepetir";
            this.lblRepetir.Size = new Size(73, 13);
            this.lblRepetir.TabIndex = 10;
            this.lblRepetir.Text = "Repetir cada...";
            // 
            // openFD
            // 
            this.openFD.FileName = "openFileDialog1";
            // 
            // botEliminar
            // 
            this.botEliminar.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Left)));
            this.botEliminar.Location = new Point(384, 510);
            this.botEliminar.Name = "botEliminar";
            this.botEliminar.Size = new Size(83, 23);
            this.botEliminar.TabIndex = 56;
            this.botEliminar.Text = "Eliminar";
            this.botEliminar.Click += new EventHandler(this.botEliminar_Click_1);
            // 
            // comboGrupo
            // 
            this.comboGrupo.Location = new Point(52, 481);
            this.comboGrupo.Name = "comboGrupo";
            this.comboGrupo.Properties.Buttons.AddRange(new EditorButton[] {
            new EditorButton(ButtonPredefines.Combo)});
            this.comboGrupo.Size = new Size(103, 20);
            this.comboGrupo.TabIndex = 0;
            this.comboGrupo.SelectedIndexChanged += new EventHandler(this.comboGrupo_SelectedIndexChanged);
            this.comboGrupo.EditValueChanged += new EventHandler(this.comboGrupo_EditValueChanged);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new Point(17, 484);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new Size(29, 13);
            this.labelControl1.TabIndex = 1;
            this.labelControl1.Text = "Grupo";
            // 
            // EvEditorForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(479, 547);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.comboGrupo);
            this.Controls.Add(this.botEliminar);
            this.Controls.Add(this.groupTipo);
            this.Controls.Add(this.groupFuente);
            this.Controls.Add(this.groupFechas);
            this.Controls.Add(this.groupHoras);
            this.Controls.Add(this.botCancel);
            this.Controls.Add(this.botGuardar);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EvEditorForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "EditorForm";
            this.Load += new EventHandler(this.EvEditorForm_Load);
            this.Shown += new EventHandler(this.EvEditorForm_Shown);
            ((System.ComponentModel.ISupportInitialize)(this.groupTipo)).EndInit();
            this.groupTipo.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.radioIntro.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboAccion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkActivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioComportamiento.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFuente)).EndInit();
            this.groupFuente.ResumeLayout(false);
            this.groupFuente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.comboPisarHTH.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textFuente.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFechas)).EndInit();
            this.groupFechas.ResumeLayout(false);
            this.groupFechas.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dateDesde.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateDesde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkNuncaExpira.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chDom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHasta.Properties.CalendarTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dateHasta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chVie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chJue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupHoras)).EndInit();
            this.groupHoras.ResumeLayout(false);
            this.groupHoras.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtSalidas.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditUltima.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.checkUnica.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditPrimera.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeRepetir.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboGrupo.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
