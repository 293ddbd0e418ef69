/*
 * Provides a dialog for creating or editing one ReglaPisador: what audio to cover (a file, folder,
 * .m3u list, artist tag or name text), which audio covers it (a file, folder or list), intro or
 * outro position, levels, an active flag and a schedule by time and weekday. The caller sets
 * oldRegla to edit an existing rule or leaves it null for a new one, shows the form, and reads
 * newRegla afterwards. Every button, slider, radio and check box handler writes straight into
 * newRegla as the user works. Save runs Validar before closing with OK, and Cancel nulls newRegla.
 */
namespace alleTia.controles {
	using clases;
	using controles.Pisadores;
	using System.Windows.Forms;
	using Properties;
	using System;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.IO;
	using DevExpress.Utils;
	using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;

	public class EditorReglas : XtraForm {
		/// <summary>
		/// The designer leaves placeholder file names in both file dialogs, so they are cleared
		/// here and a dialog never opens with that name already filled in.
		/// </summary>
		public EditorReglas() {
			this.InitializeComponent();
			this.DialogoAudio1.FileName = "";
			this.DialogoAudio2.FileName = "";
		}

		/// <summary>
		/// Set by the caller before showing the form; null selects the new-rule path in Load.
		/// corregirOldRegla can change this object in place.
		/// </summary>
		public ReglaPisador oldRegla;
		/// <summary>
		/// The rule being built, created lazily by the first setter that needs it. It holds the
		/// result after OK and is set to null by Cancel.
		/// </summary>
		public ReglaPisador newRegla;
		/// <summary>
		/// True only while Load fills the controls, so the time handlers skip their range check on
		/// values set by code.
		/// </summary>
		private bool _iniciando;

		/// <summary>
		/// The flag is raised before either init path and cleared after it, because setting control
		/// values here raises their change handlers.
		/// </summary>
		private void EditorReglas_Load(object sender, EventArgs e) {
			this._iniciando = true;
			if (this.oldRegla != null) {
				this.initModificacion();
			} else {
				this.initNuevos();
			}
			this._iniciando = false;
		}

		/// <summary>
		/// New rules start as intro, 20% attenuation, 0 dB gain, active, with no Orden set because
		/// setVarios gets its -1 default. The schedule controls are only set here and rely on their
		/// change handlers to copy values into newRegla.
		/// </summary>
		private void initNuevos() {
			this.setPosicion(true);
			this.setVarios(20, 0, true);
			this.checkActivo.Checked = true;
			this.poteAtenuacion.Value = 20;
			this.poteGanancia.Value = 0;
			this.inicializaRango();
		}

		private void initModificacion() {
			// setPisar and setPisador also point the dialogs at the saved paths, so browsing again
			// starts from the current choice.
			this.setPisar(this.oldRegla.Pisar, this.oldRegla.TipoAPisar);
			this.setPisador(this.oldRegla.Pisador, this.oldRegla.TipoPisador);
			this.setPosicion(this.oldRegla.PisarIntro);
			// Orden is passed only on this path. The later control assignments can raise handlers
			// that call setVarios without orden, and the -1 default leaves this Orden intact.
			this.setVarios(this.oldRegla.Atenuar, this.oldRegla.Ganancia, this.oldRegla.Activo, this.oldRegla.Orden);
			this.checkActivo.Checked = this.oldRegla.Activo;
			this.poteAtenuacion.Value = this.oldRegla.Atenuar;
			this.poteGanancia.Value = this.oldRegla.Ganancia;
			//con los campos de rango horario y dias de la semana. si la regla es anterior les pongo la que se vio
			//entre las 0 y 23:59 todos los dias y siempre pisando.
			if (this.oldRegla.Desde == DateTime.MinValue)
				this.corregirOldRegla();
			// setRango writes both the controls and newRegla directly, so the stored schedule does
			// not depend on which change events actually fire.
			this.setRango(
				this.oldRegla.PisarSiempre,
				this.oldRegla.Desde, this.oldRegla.Hasta,
				this.oldRegla.Lun, this.oldRegla.Mar, this.oldRegla.Mie, this.oldRegla.Jue, this.oldRegla.Vie, this.oldRegla.Sab, this.oldRegla.Dom
			);
		}

		#region TIPO FUENTE
		/// <summary>
		/// The chosen file replaces the source only if the dialog returns OK and IsAudioOkParaPisar
		/// accepts it; otherwise newRegla keeps its current source.
		/// </summary>
		private void botAudio_Click(object sender, System.EventArgs e) {
			this.DialogoAudio1.InitialDirectory = Settings.Default.folderMusica;
			this.DialogoAudio1.CheckPathExists = true;
			this.DialogoAudio1.AddExtension = true;
			this.DialogoAudio1.Filter = AudioExtensions.audioSeleccion;
			if (this.DialogoAudio1.ShowDialog() == DialogResult.OK &&
				ReglasPisador.IsAudioOkParaPisar(this.DialogoAudio1.FileName, true)) {
				this.setPisar(this.DialogoAudio1.FileName, 0);
			}
		}

		private void botCarpeta_Click(object sender, System.EventArgs e) {
			// An empty SelectedPath means no folder has been chosen yet, so the dialog opens in
			// the configured music folder; otherwise it reopens at the last choice.
			if (this.DialogoCarpeta1.SelectedPath == "")
				this.DialogoCarpeta1.SelectedPath = Settings.Default.folderMusica;
			if (this.DialogoCarpeta1.ShowDialog() == DialogResult.OK &&
				ReglasPisador.IsCarpetaOkParaPisar(this.DialogoCarpeta1.SelectedPath, true)) {
				this.setPisar(this.DialogoCarpeta1.SelectedPath, 1);
			}
		}

		private void botLista_Click(object sender, System.EventArgs e) {
			this.DialogoAudio1.InitialDirectory = Settings.Default.folderListas;
			this.DialogoAudio1.CheckPathExists = true;
			this.DialogoAudio1.AddExtension = true;
			this.DialogoAudio1.Filter = "Lista de audios|*.m3u";
			// A list must pass both the list-folder check and the list check before it becomes the
			// source.
			if (this.DialogoAudio1.ShowDialog() == DialogResult.OK &&
				ReglasPisador.IsFolderListasOk(this.DialogoAudio1.FileName, true) &&
				ReglasPisador.IsListaOkParaPisar(this.DialogoAudio1.FileName, true)) {
				this.setPisar(this.DialogoAudio1.FileName, 2);
			}
		}

		private void botArtista_Click(object sender, System.EventArgs e) {
			EditorTexto editTexto = new EditorTexto();
			editTexto.titulo = "Editar Artísta";
			editTexto.pregunta = "Escriba el Artísta: (no diferencia mayusc de minusculas)";
			// The dialog is prefilled only when the current source is already an artist (type 3),
			// so switching from another type starts empty. newRegla exists after Load, because
			// both init paths create it.
			if (this.newRegla.TipoAPisar == 3) {
				editTexto.texto = this.newRegla.Pisar;
			} else { editTexto.texto = ""; }
			if (editTexto.ShowDialog() == DialogResult.OK) {
				this.setPisar(editTexto.texto, 3);
			}
		}

		private void botTexto_Click(object sender, System.EventArgs e) {
			EditorTexto editTexto = new EditorTexto();
			editTexto.titulo = "Buscar por texto";
			editTexto.pregunta = "Escriba el texto: (no diferencia mayusc de minusculas)";

			// Same prefill rule as the artist button, but for type 4.
			if (this.newRegla.TipoAPisar == 4) {
				editTexto.texto = this.newRegla.Pisar;
			} else { editTexto.texto = ""; }
			if (editTexto.ShowDialog() == DialogResult.OK) {
				this.setPisar(editTexto.texto, 4);
			}
		}

		/// <summary>
		/// tipoPisar codes: 0 audio, 1 folder, 2 list, 3 artist, 4 text. Any other value returns
		/// before touching the UI or newRegla.
		/// </summary>
		private void setPisar(string fuente, int tipoPisar) {
			string msg = "";
			switch (tipoPisar) {
				case 0:
					msg = "Audio:";
					this.DialogoAudio1.FileName = fuente;
					break;
				case 1:
					msg = "Carpeta:";
					this.DialogoCarpeta1.SelectedPath = fuente;
					break;
				case 2:
					msg = "Lista:";
					this.DialogoAudio1.FileName = fuente;
					break;
				case 3:
					msg = "Artísta:";
					break;
				case 4:
					msg = "Contiene texto:";
					break;
				default:
					return;
			}
			// Path types show only the last path part, with the full path as tooltip. Text types
			// are shown between asterisks, so "rock" appears as "*rock*".
			if (tipoPisar < 3) {
				this.lblPisar.Text = msg;
				this.txtPisar.Text = Path.GetFileName(fuente);
				this.txtPisar.ToolTip = fuente;
			} else {
				this.lblPisar.Text = msg;
				this.txtPisar.Text = string.Format("*{0}*", fuente);
				this.txtPisar.ToolTip = fuente;
			}
			if (this.newRegla == null) {
				this.newRegla = new ReglaPisador();
			}
			this.newRegla.Pisar = fuente;
			this.newRegla.TipoAPisar = tipoPisar;

		}

		#endregion

		#region TIPO PISADOR
		/// <summary>
		/// Unlike the source audio dialog, the file name is cleared on every open, so the previous
		/// pisador is not preselected.
		/// </summary>
		private void botPisadorAudio_Click(object sender, System.EventArgs e) {
			this.DialogoAudio2.InitialDirectory = Settings.Default.folderArte;
			this.DialogoAudio2.FileName = "";
			this.DialogoAudio2.CheckPathExists = true;
			this.DialogoAudio2.AddExtension = true;
			this.DialogoAudio2.Filter = AudioExtensions.audioSeleccion;
			if (this.DialogoAudio2.ShowDialog() == DialogResult.OK &&
				ReglasPisador.IsAudioOkParaPisador(this.DialogoAudio2.FileName, true)) {
				this.setPisador(this.DialogoAudio2.FileName, 0);
			}
		}

		private void botPisadorCarpeta_Click(object sender, System.EventArgs e) {
			if (this.DialogoCarpeta2.SelectedPath == "")
				this.DialogoCarpeta2.SelectedPath = Settings.Default.folderArte;
			if (this.DialogoCarpeta2.ShowDialog() == DialogResult.OK &&
				ReglasPisador.IsCarpetaOkParaPisador(this.DialogoCarpeta2.SelectedPath, true)) {
				this.setPisador(this.DialogoCarpeta2.SelectedPath, 1);
			}
		}

		private void botPisadorLista_Click(object sender, System.EventArgs e) {
			this.DialogoAudio2.InitialDirectory = Settings.Default.folderListas;
			this.DialogoAudio2.FileName = "";
			this.DialogoAudio2.CheckPathExists = true;
			this.DialogoAudio2.AddExtension = true;
			this.DialogoAudio2.Filter = "Lista de Pisadores|*.m3u";
			// A pisador list needs both the list-folder check and IsListaOkParaPisador.
			if (this.DialogoAudio2.ShowDialog() == DialogResult.OK &&
				ReglasPisador.IsFolderListasOk(this.DialogoAudio2.FileName, true) &&
				ReglasPisador.IsListaOkParaPisador(this.DialogoAudio2.FileName, true)) {
				this.setPisador(this.DialogoAudio2.FileName, 2);
			}
		}

		/// <summary>
		/// Codes 0 audio, 1 folder and 2 list match setPisar; any other value returns without
		/// change. There is no text form for the pisador.
		/// </summary>
		private void setPisador(string pisador, int tipoPisador) {
			string msg = "";
			switch (tipoPisador) {
				case 0:
					msg = "Audio:";
					this.DialogoAudio2.FileName = pisador;
					break;
				case 1:
					msg = "Carpeta:";
					this.DialogoCarpeta2.SelectedPath = pisador;
					break;
				case 2:
					msg = "Lista:";
					this.DialogoAudio2.FileName = pisador;
					break;

				default:
					return;
			}
			this.lblPisador.Text = msg;
			this.txtPisador.Text = Path.GetFileName(pisador);
			this.txtPisador.ToolTip = pisador;
			if (this.newRegla == null) {
				this.newRegla = new ReglaPisador();
			}
			this.newRegla.Pisador = pisador;
			this.newRegla.TipoPisador = tipoPisador;
		}

		#endregion

		/// <summary>
		/// A null Pisar or Pisador means that part was never chosen, which can only happen on a new
		/// rule. Path types are checked again here, so a file, folder or list that became invalid
		/// after selection blocks the save. Types 3 and 4 only need a non-null value.
		/// </summary>
		private bool Validar() {
			if (this.newRegla == null) return false;
			if (this.newRegla.Pisar == null) return false;
			if (this.newRegla.Pisador == null) return false;
			if (this.newRegla.TipoAPisar == 0 &&
				!ReglasPisador.IsAudioOkParaPisar(this.newRegla.Pisar, true)) {
				return false;
			}
			if (this.newRegla.TipoPisador == 0 &&
				!ReglasPisador.IsAudioOkParaPisador(this.newRegla.Pisador, true)) {
				return false;
			}
			if (this.newRegla.TipoAPisar == 1 &&
				!ReglasPisador.IsCarpetaOkParaPisar(this.newRegla.Pisar, true)) {
				return false;
			}
			if (this.newRegla.TipoPisador == 1 &&
				!ReglasPisador.IsCarpetaOkParaPisador(this.newRegla.Pisador, true)) {
				return false;
			}
			if (this.newRegla.TipoAPisar == 2 &&
				(!ReglasPisador.IsFolderListasOk(this.newRegla.Pisar, true) ||
					!ReglasPisador.IsListaOkParaPisar(this.newRegla.Pisar, true))) {
				return false;
			}
			if (this.newRegla.TipoPisador == 2 &&
				(!ReglasPisador.IsFolderListasOk(this.newRegla.Pisador, true) ||
					!ReglasPisador.IsListaOkParaPisador(this.newRegla.Pisador, true))) {
				return false;
			}
			return true;
		}

		private void radioPosicion_SelectedIndexChanged(object sender, System.EventArgs e) {
			if (this.radioPosicion.SelectedIndex == 0) {
				this.setPosicion(true);
			} else {
				this.setPosicion(false);
			}
		}

		/// <summary>
		/// Index 0 is the "Pisar Intro" item and index 1 "Pisar Outro". Setting SelectedIndex can
		/// raise radioPosicion_SelectedIndexChanged, which calls back here with the same value.
		/// </summary>
		private void setPosicion(bool pisarIntro) {
			if (pisarIntro)
				this.radioPosicion.SelectedIndex = 0;
			else
				this.radioPosicion.SelectedIndex = 1;
			if (this.newRegla == null) {
				this.newRegla = new ReglaPisador();
			}
			this.newRegla.PisarIntro = pisarIntro;
		}

		/// <summary>
		/// Attenuation ranges 0–100 (percent, per the labels) and gain 0–12 (dB).
		/// </summary>
		private void poteAtenuacion_EditValueChanged(object sender, System.EventArgs e) {
			this.setVarios(this.poteAtenuacion.Value, this.poteGanancia.Value, this.checkActivo.Checked);
		}

		private void poteGanancia_EditValueChanged(object sender, System.EventArgs e) {
			this.setVarios(this.poteAtenuacion.Value, this.poteGanancia.Value, this.checkActivo.Checked);
		}

		private void checkActivo_CheckedChanged(object sender, System.EventArgs e) {
			this.setVarios(this.poteAtenuacion.Value, this.poteGanancia.Value, this.checkActivo.Checked);
		}

		/// <summary>
		/// orden uses -1 as "leave unchanged", because the slider and check box handlers never know
		/// the order.
		/// </summary>
		private void setVarios(int atenuacion, int ganancia, bool activo, int orden = -1) {
			if (this.newRegla == null) {
				this.newRegla = new ReglaPisador();
			}
			this.newRegla.Atenuar = atenuacion;
			this.newRegla.Ganancia = ganancia;
			this.newRegla.Activo = activo;
			if (orden != -1)
				this.newRegla.Orden = orden;
		}

		#region BOTONES BOTTOM
		/// <summary>
		/// When validation fails the form stays open and newRegla keeps what the user entered.
		/// </summary>
		private void botGuardar_Click(object sender, System.EventArgs e) {
			if (this.Validar()) {
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// Clearing newRegla lets the caller tell a cancel apart even when it reads only the rule.
		/// </summary>
		private void botCancel_Click(object sender, System.EventArgs e) {
			this.newRegla = null;
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		#endregion

		/// <summary>
		/// Used when Desde is DateTime.MinValue, which marks a rule with no schedule. It fills the
		/// defaults: always, today from 00:00:00 to 23:59:59, all seven days.
		/// </summary>
		private void corregirOldRegla() {
			this.oldRegla.PisarSiempre = true;
			this.oldRegla.Desde = new DateTime(datos.Now.Year, datos.Now.Month, datos.Now.Day, 0, 0, 0);
			this.oldRegla.Hasta = new DateTime(datos.Now.Year, datos.Now.Month, datos.Now.Day, 23, 59, 59);
			this.oldRegla.Lun = true;
			this.oldRegla.Mar = true;
			this.oldRegla.Mie = true;
			this.oldRegla.Jue = true;
			this.oldRegla.Vie = true;
			this.oldRegla.Sab = true;
			this.oldRegla.Dom = true;
		}

		/// <summary>
		/// Defaults for a new rule: "Siempre", the range panel disabled, a full-day span and all
		/// days checked.
		/// </summary>
		private void inicializaRango() {
			this.radioCuando.SelectedIndex = 0;
			this.panelRango.Enabled = false;
			this.timeEditDesde.Time = new DateTime(datos.Now.Year, datos.Now.Month, datos.Now.Day, 0, 0, 0);
			this.timeEditHasta.Time = new DateTime(datos.Now.Year, datos.Now.Month, datos.Now.Day, 23, 59, 59);
			this.chLun.Checked = true;
			this.chMar.Checked = true;
			this.chMie.Checked = true;
			this.chJue.Checked = true;
			this.chVie.Checked = true;
			this.chSab.Checked = true;
			this.chDom.Checked = true;

		}

		private void radioCuando_SelectedIndexChanged(object sender, System.EventArgs e) {
			// Index 1 is "Rango Horario", so choosing it enables the panel and makes PisarSiempre
			// false.
			this.panelRango.Enabled = this.radioCuando.SelectedIndex == 1;
			this.newRegla.PisarSiempre = !this.panelRango.Enabled;
		}

		private void timeEditDesde_EditValueChanged(object sender, System.EventArgs e) {
			if (!this._iniciando) {
				System.DateTime hourHasta = this.timeEditHasta.Time;
				// Only the time of day is compared, and the date part is ignored. For example,
				// Desde 22:00 with Hasta 06:00 shows the message and returns, so newRegla keeps
				// its previous Desde while the control shows the new value.
				if (hourHasta.TimeOfDay < this.timeEditDesde.Time.TimeOfDay) {
					datos.Mensaje("Verifique el rango");
					return;
				}
			}
			this.newRegla.Desde = this.timeEditDesde.Time;

		}

		private void timeEditHasta_EditValueChanged(object sender, System.EventArgs e) {
			if (!this._iniciando) {
				System.DateTime hourHasta = this.timeEditHasta.Time;
				if (hourHasta.TimeOfDay < this.timeEditDesde.Time.TimeOfDay) {
					datos.Mensaje("Verifique el rango");
					return;
				}
			}
			// Reached when the range is in order or while loading. An equal Desde and Hasta
			// passes, because the check is a strict less-than.
			this.newRegla.Hasta = this.timeEditHasta.Time;
		}

		/// <summary>
		/// Controls are set first and the rule fields after, so any handler writes made while the
		/// controls change are overwritten by these arguments.
		/// </summary>
		private void setRango(bool siempre, DateTime de, DateTime ha, bool lu, bool ma, bool mi, bool ju, bool vi, bool sa, bool dom) {
			if (this.newRegla == null) {
				this.newRegla = new ReglaPisador();
			}
			if (siempre) {
				this.radioCuando.SelectedIndex = 0;
			} else {
				this.radioCuando.SelectedIndex = 1;
			}
			this.panelRango.Enabled = this.radioCuando.SelectedIndex == 1;
			this.timeEditDesde.Time = de;
			this.timeEditHasta.Time = ha;
			this.chLun.Checked = lu;
			this.chMar.Checked = ma;
			this.chMie.Checked = mi;
			this.chJue.Checked = ju;
			this.chVie.Checked = vi;
			this.chSab.Checked = sa;
			this.chDom.Checked = dom;
			this.newRegla.PisarSiempre = siempre;
			this.newRegla.Desde = de;
			this.newRegla.Hasta = ha;
			this.newRegla.Lun = lu;
			this.newRegla.Mar = ma;
			this.newRegla.Mie = mi;
			this.newRegla.Jue = ju;
			this.newRegla.Vie = vi;
			this.newRegla.Sab = sa;
			this.newRegla.Dom = dom;
		}

		/// <summary>
		/// Each weekday handler copies one check box into the matching day flag on newRegla.
		/// </summary>
		private void chLun_CheckedChanged(object sender, System.EventArgs e) {
			this.newRegla.Lun = this.chLun.Checked;
		}

		private void chMar_CheckedChanged(object sender, System.EventArgs e) {
			this.newRegla.Mar = this.chMar.Checked;
		}

		private void chMie_CheckedChanged(object sender, System.EventArgs e) {
			this.newRegla.Mie = this.chMie.Checked;
		}

		private void chJue_CheckedChanged(object sender, System.EventArgs e) {
			this.newRegla.Jue = this.chJue.Checked;
		}

		private void chVie_CheckedChanged(object sender, System.EventArgs e) {
			this.newRegla.Vie = this.chVie.Checked;
		}

		private void chSab_CheckedChanged(object sender, System.EventArgs e) {
			this.newRegla.Sab = this.chSab.Checked;
		}

		private void chDom_CheckedChanged(object sender, System.EventArgs e) {
			this.newRegla.Dom = this.chDom.Checked;
		}

		private void botTodos_Click(object sender, System.EventArgs e) {
			// The preset buttons keep the current times, switch to range mode and replace all
			// seven day flags.
			this.setRango(false, this.timeEditDesde.Time, this.timeEditHasta.Time, true, true, true, true, true, true, true);
		}

		private void botLunVie_Click(object sender, System.EventArgs e) {
			this.setRango(false, this.timeEditDesde.Time, this.timeEditHasta.Time, true, true, true, true, true, false, false);
		}

		private void botFinde_Click(object sender, System.EventArgs e) {
			this.setRango(false, this.timeEditDesde.Time, this.timeEditHasta.Time, false, false, false, false, false, true, true);
		}
	
/// <summary>
/// Disposes the designer component container, which owns the image collection, before the base form
/// cleanup.
/// </summary>
protected override void Dispose(bool disposing)
{
if (disposing && (this.components != null))
{
this.components.Dispose();
}
base.Dispose(disposing);
}
        /// <summary>
        /// Designer-created controls. Events are wired in InitializeComponent, and runtime values
        /// come from the methods above.
        /// </summary>
        private System.ComponentModel.IContainer components;
	private System.Windows.Forms.FolderBrowserDialog DialogoCarpeta1;
		private System.Windows.Forms.OpenFileDialog DialogoAudio1;
		private DevExpress.XtraEditors.GroupControl groupControl1;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.SimpleButton botPisadorLista;
		private DevExpress.XtraEditors.LabelControl lblPisador;
		private DevExpress.XtraEditors.TextEdit txtPisador;
		private DevExpress.XtraEditors.SimpleButton botPisadorAudio;
		private DevExpress.XtraEditors.SimpleButton botPisadorCarpeta;
		private DevExpress.XtraEditors.LabelControl labelControl4;
		private DevExpress.XtraEditors.LabelControl labelControl5;
		private DevExpress.XtraEditors.TrackBarControl poteAtenuacion;
		private DevExpress.XtraEditors.LabelControl labelControl6;
		private DevExpress.XtraEditors.LabelControl labelControl7;
		private DevExpress.XtraEditors.TrackBarControl poteGanancia;
		private DevExpress.XtraEditors.GroupControl groupControl3;
		private System.Windows.Forms.FolderBrowserDialog DialogoCarpeta2;
		private System.Windows.Forms.OpenFileDialog DialogoAudio2;
		private ImageCollection image24;
		private DevExpress.XtraEditors.GroupControl groupControl2;
		private DevExpress.XtraEditors.RadioGroup radioPosicion;
		private DevExpress.XtraEditors.CheckEdit checkActivo;
		private DevExpress.XtraEditors.SimpleButton botGuardar;
		private DevExpress.XtraEditors.SimpleButton botCancel;
		private DevExpress.XtraEditors.GroupControl groupFuente;
		private DevExpress.XtraEditors.LabelControl lblPisar;
		private DevExpress.XtraEditors.TextEdit txtPisar;
		private DevExpress.XtraEditors.SimpleButton botAudio;
		private DevExpress.XtraEditors.SimpleButton botCarpeta;
		private DevExpress.XtraEditors.SimpleButton botTexto;
		private DevExpress.XtraEditors.SimpleButton botArtista;
		private DevExpress.XtraEditors.LabelControl labelControl3;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraEditors.SimpleButton botLista;
		private DevExpress.XtraEditors.LabelControl labelControl8;
		private DevExpress.XtraEditors.GroupControl groupControl4;
		private DevExpress.XtraEditors.LabelControl labelControl9;
		private DevExpress.XtraEditors.TimeEdit timeEditDesde;
		private DevExpress.XtraEditors.TimeEdit timeEditHasta;
		private DevExpress.XtraEditors.RadioGroup radioCuando;
		private DevExpress.XtraEditors.CheckEdit chMie;
		private DevExpress.XtraEditors.CheckEdit chDom;
		private DevExpress.XtraEditors.CheckEdit chSab;
		private DevExpress.XtraEditors.CheckEdit chVie;
		private DevExpress.XtraEditors.CheckEdit chJue;
		private DevExpress.XtraEditors.CheckEdit chLun;
		private DevExpress.XtraEditors.CheckEdit chMar;
		private DevExpress.XtraEditors.SimpleButton botFinde;
		private DevExpress.XtraEditors.SimpleButton botLunVie;
		private DevExpress.XtraEditors.SimpleButton botTodos;
		private DevExpress.XtraEditors.PanelControl panelRango;

	/// <summary>
	/// Builds the layout and wires every handler used above. Only the starting values that matter
	/// to the code are set here: attenuation 20, the active box checked, and the radio items in
	/// index order.
	/// </summary>
	private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditorReglas));
            this.checkActivo = new DevExpress.XtraEditors.CheckEdit();
            this.image24 = new DevExpress.Utils.ImageCollection(this.components);
            this.botCancel = new DevExpress.XtraEditors.SimpleButton();
            this.botGuardar = new DevExpress.XtraEditors.SimpleButton();
            this.groupFuente = new DevExpress.XtraEditors.GroupControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.botTexto = new DevExpress.XtraEditors.SimpleButton();
            this.botArtista = new DevExpress.XtraEditors.SimpleButton();
            this.botLista = new DevExpress.XtraEditors.SimpleButton();
            this.lblPisar = new DevExpress.XtraEditors.LabelControl();
            this.txtPisar = new DevExpress.XtraEditors.TextEdit();
            this.botAudio = new DevExpress.XtraEditors.SimpleButton();
            this.botCarpeta = new DevExpress.XtraEditors.SimpleButton();
            this.groupControl1 = new DevExpress.XtraEditors.GroupControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.botPisadorLista = new DevExpress.XtraEditors.SimpleButton();
            this.lblPisador = new DevExpress.XtraEditors.LabelControl();
            this.txtPisador = new DevExpress.XtraEditors.TextEdit();
            this.botPisadorAudio = new DevExpress.XtraEditors.SimpleButton();
            this.botPisadorCarpeta = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.poteAtenuacion = new DevExpress.XtraEditors.TrackBarControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl7 = new DevExpress.XtraEditors.LabelControl();
            this.poteGanancia = new DevExpress.XtraEditors.TrackBarControl();
            this.groupControl3 = new DevExpress.XtraEditors.GroupControl();
            this.DialogoCarpeta1 = new System.Windows.Forms.FolderBrowserDialog();
            this.DialogoAudio1 = new System.Windows.Forms.OpenFileDialog();
            this.DialogoCarpeta2 = new System.Windows.Forms.FolderBrowserDialog();
            this.DialogoAudio2 = new System.Windows.Forms.OpenFileDialog();
            this.radioPosicion = new DevExpress.XtraEditors.RadioGroup();
            this.groupControl2 = new DevExpress.XtraEditors.GroupControl();
            this.groupControl4 = new DevExpress.XtraEditors.GroupControl();
            this.panelRango = new DevExpress.XtraEditors.PanelControl();
            this.botFinde = new DevExpress.XtraEditors.SimpleButton();
            this.chDom = new DevExpress.XtraEditors.CheckEdit();
            this.botLunVie = new DevExpress.XtraEditors.SimpleButton();
            this.chSab = new DevExpress.XtraEditors.CheckEdit();
            this.botTodos = new DevExpress.XtraEditors.SimpleButton();
            this.chLun = new DevExpress.XtraEditors.CheckEdit();
            this.chVie = new DevExpress.XtraEditors.CheckEdit();
            this.chMar = new DevExpress.XtraEditors.CheckEdit();
            this.chJue = new DevExpress.XtraEditors.CheckEdit();
            this.chMie = new DevExpress.XtraEditors.CheckEdit();
            this.timeEditHasta = new DevExpress.XtraEditors.TimeEdit();
            this.timeEditDesde = new DevExpress.XtraEditors.TimeEdit();
            this.labelControl9 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl8 = new DevExpress.XtraEditors.LabelControl();
            this.radioCuando = new DevExpress.XtraEditors.RadioGroup();
            ((System.ComponentModel.ISupportInitialize)(this.checkActivo.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFuente)).BeginInit();
            this.groupFuente.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPisar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).BeginInit();
            this.groupControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPisador.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).BeginInit();
            this.groupControl3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioPosicion.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).BeginInit();
            this.groupControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).BeginInit();
            this.groupControl4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.panelRango)).BeginInit();
            this.panelRango.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chDom.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSab.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLun.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chVie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMar.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chJue.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMie.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditHasta.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditDesde.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioCuando.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // checkActivo
            // 
            this.checkActivo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.checkActivo.EditValue = true;
            this.checkActivo.Location = new System.Drawing.Point(8, 593);
            this.checkActivo.Name = "checkActivo";
            this.checkActivo.Properties.Caption = "Regla Activa";
            this.checkActivo.Size = new System.Drawing.Size(87, 19);
            this.checkActivo.TabIndex = 57;
            this.checkActivo.CheckedChanged += new System.EventHandler(this.checkActivo_CheckedChanged);
            // 
            // image24
            // 
            this.image24.ImageSize = new System.Drawing.Size(24, 24);
            this.image24.ImageStream = ((DevExpress.Utils.ImageCollectionStreamer)(resources.GetObject("image24.ImageStream")));
            this.image24.Images.SetKeyName(0, "add.png");
            this.image24.Images.SetKeyName(1, "tool_pencil.png");
            this.image24.Images.SetKeyName(2, "delete.png");
            this.image24.Images.SetKeyName(3, "sort_down.png");
            this.image24.Images.SetKeyName(4, "sort_up.png");
            this.image24.Images.SetKeyName(5, "music.png");
            this.image24.Images.SetKeyName(6, "carpeta.png");
            this.image24.Images.SetKeyName(7, "lista.png");
            this.image24.Images.SetKeyName(8, "reproduccion.png");
            this.image24.Images.SetKeyName(9, "save.png");
            this.image24.Images.SetKeyName(10, "cancel.png");
            this.image24.Images.SetKeyName(11, "document-find.png");
            this.image24.Images.SetKeyName(12, "user.png");
            // 
            // botCancel
            // 
            this.botCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.botCancel.ImageList = this.image24;
            this.botCancel.Location = new System.Drawing.Point(199, 583);
            this.botCancel.Name = "botCancel";
            this.botCancel.Size = new System.Drawing.Size(83, 26);
            this.botCancel.TabIndex = 59;
            this.botCancel.Text = "Cancelar";
            this.botCancel.Click += new System.EventHandler(this.botCancel_Click);
            // 
            // botGuardar
            // 
            this.botGuardar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.botGuardar.ImageList = this.image24;
            this.botGuardar.Location = new System.Drawing.Point(113, 583);
            this.botGuardar.Name = "botGuardar";
            this.botGuardar.Size = new System.Drawing.Size(83, 26);
            this.botGuardar.TabIndex = 58;
            this.botGuardar.Text = "Ok";
            this.botGuardar.Click += new System.EventHandler(this.botGuardar_Click);
            // 
            // groupFuente
            // 
            this.groupFuente.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupFuente.Controls.Add(this.labelControl3);
            this.groupFuente.Controls.Add(this.labelControl1);
            this.groupFuente.Controls.Add(this.botTexto);
            this.groupFuente.Controls.Add(this.botArtista);
            this.groupFuente.Controls.Add(this.botLista);
            this.groupFuente.Controls.Add(this.lblPisar);
            this.groupFuente.Controls.Add(this.txtPisar);
            this.groupFuente.Controls.Add(this.botAudio);
            this.groupFuente.Controls.Add(this.botCarpeta);
            this.groupFuente.Location = new System.Drawing.Point(12, 24);
            this.groupFuente.Name = "groupFuente";
            this.groupFuente.Size = new System.Drawing.Size(558, 184);
            this.groupFuente.TabIndex = 61;
            this.groupFuente.Text = "Que vamos a pisar:";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(15, 135);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(363, 39);
            this.labelControl3.TabIndex = 10;
            this.labelControl3.Text = "un audio especifico, todos los audios de una carpeta, todos los de una lista,\r\ntod" +
    "os los audios que  su tag artísta contenga el texto...  \r\ntodos los audios que en" +
    " su nombre contengan el texto...";
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(15, 71);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(75, 13);
            this.labelControl1.TabIndex = 7;
            this.labelControl1.Text = "Se puede pisar:";
            // 
            // botTexto
            // 
            this.botTexto.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botTexto.ImageIndex = 11;
            this.botTexto.ImageList = this.image24;
            this.botTexto.Location = new System.Drawing.Point(413, 92);
            this.botTexto.Name = "botTexto";
            this.botTexto.Size = new System.Drawing.Size(129, 30);
            this.botTexto.TabIndex = 9;
            this.botTexto.Text = "Contiene texto...";
            this.botTexto.Click += new System.EventHandler(this.botTexto_Click);
            // 
            // botArtista
            // 
            this.botArtista.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botArtista.ImageIndex = 12;
            this.botArtista.ImageList = this.image24;
            this.botArtista.Location = new System.Drawing.Point(279, 92);
            this.botArtista.Name = "botArtista";
            this.botArtista.Size = new System.Drawing.Size(129, 30);
            this.botArtista.TabIndex = 8;
            this.botArtista.Text = "Tag Artísta...";
            this.botArtista.Click += new System.EventHandler(this.botArtista_Click);
            // 
            // botLista
            // 
            this.botLista.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botLista.ImageIndex = 7;
            this.botLista.ImageList = this.image24;
            this.botLista.Location = new System.Drawing.Point(190, 92);
            this.botLista.Name = "botLista";
            this.botLista.Size = new System.Drawing.Size(83, 30);
            this.botLista.TabIndex = 7;
            this.botLista.Text = "Lista";
            this.botLista.Click += new System.EventHandler(this.botLista_Click);
            // 
            // lblPisar
            // 
            this.lblPisar.Location = new System.Drawing.Point(11, 37);
            this.lblPisar.Name = "lblPisar";
            this.lblPisar.Size = new System.Drawing.Size(27, 13);
            this.lblPisar.TabIndex = 4;
            this.lblPisar.Text = "Pisar:";
            // 
            // txtPisar
            // 
            this.txtPisar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPisar.Location = new System.Drawing.Point(101, 33);
            this.txtPisar.Name = "txtPisar";
            this.txtPisar.Properties.ReadOnly = true;
            this.txtPisar.Size = new System.Drawing.Size(441, 20);
            this.txtPisar.TabIndex = 2;
            // 
            // botAudio
            // 
            this.botAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botAudio.ImageIndex = 5;
            this.botAudio.ImageList = this.image24;
            this.botAudio.Location = new System.Drawing.Point(12, 92);
            this.botAudio.Name = "botAudio";
            this.botAudio.Size = new System.Drawing.Size(83, 30);
            this.botAudio.TabIndex = 1;
            this.botAudio.Text = "Audio";
            this.botAudio.Click += new System.EventHandler(this.botAudio_Click);
            // 
            // botCarpeta
            // 
            this.botCarpeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botCarpeta.ImageIndex = 6;
            this.botCarpeta.ImageList = this.image24;
            this.botCarpeta.Location = new System.Drawing.Point(101, 92);
            this.botCarpeta.Name = "botCarpeta";
            this.botCarpeta.Size = new System.Drawing.Size(83, 30);
            this.botCarpeta.TabIndex = 0;
            this.botCarpeta.Text = "Carpeta";
            this.botCarpeta.Click += new System.EventHandler(this.botCarpeta_Click);
            // 
            // groupControl1
            // 
            this.groupControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupControl1.Controls.Add(this.labelControl2);
            this.groupControl1.Controls.Add(this.botPisadorLista);
            this.groupControl1.Controls.Add(this.lblPisador);
            this.groupControl1.Controls.Add(this.txtPisador);
            this.groupControl1.Controls.Add(this.botPisadorAudio);
            this.groupControl1.Controls.Add(this.botPisadorCarpeta);
            this.groupControl1.Location = new System.Drawing.Point(12, 224);
            this.groupControl1.Name = "groupControl1";
            this.groupControl1.Size = new System.Drawing.Size(558, 100);
            this.groupControl1.TabIndex = 62;
            this.groupControl1.Text = "Seleecione pisador:";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(11, 72);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(535, 13);
            this.labelControl2.TabIndex = 6;
            this.labelControl2.Text = "si selecciona una carpeta o una lista, se utilizaran sin repetir al azar todos lo" +
    "s pisadores que haya en su interior.";
            // 
            // botPisadorLista
            // 
            this.botPisadorLista.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botPisadorLista.ImageIndex = 7;
            this.botPisadorLista.ImageList = this.image24;
            this.botPisadorLista.Location = new System.Drawing.Point(470, 30);
            this.botPisadorLista.Name = "botPisadorLista";
            this.botPisadorLista.Size = new System.Drawing.Size(83, 30);
            this.botPisadorLista.TabIndex = 5;
            this.botPisadorLista.Text = "Lista";
            this.botPisadorLista.Click += new System.EventHandler(this.botPisadorLista_Click);
            // 
            // lblPisador
            // 
            this.lblPisador.Location = new System.Drawing.Point(11, 37);
            this.lblPisador.Name = "lblPisador";
            this.lblPisador.Size = new System.Drawing.Size(39, 13);
            this.lblPisador.TabIndex = 4;
            this.lblPisador.Text = "Pisador:";
            // 
            // txtPisador
            // 
            this.txtPisador.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPisador.Location = new System.Drawing.Point(59, 33);
            this.txtPisador.Name = "txtPisador";
            this.txtPisador.Properties.ReadOnly = true;
            this.txtPisador.Size = new System.Drawing.Size(226, 20);
            this.txtPisador.TabIndex = 2;
            // 
            // botPisadorAudio
            // 
            this.botPisadorAudio.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botPisadorAudio.ImageIndex = 8;
            this.botPisadorAudio.ImageList = this.image24;
            this.botPisadorAudio.Location = new System.Drawing.Point(292, 29);
            this.botPisadorAudio.Name = "botPisadorAudio";
            this.botPisadorAudio.Size = new System.Drawing.Size(83, 30);
            this.botPisadorAudio.TabIndex = 1;
            this.botPisadorAudio.Text = "Audio";
            this.botPisadorAudio.Click += new System.EventHandler(this.botPisadorAudio_Click);
            // 
            // botPisadorCarpeta
            // 
            this.botPisadorCarpeta.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.botPisadorCarpeta.ImageIndex = 6;
            this.botPisadorCarpeta.ImageList = this.image24;
            this.botPisadorCarpeta.Location = new System.Drawing.Point(381, 30);
            this.botPisadorCarpeta.Name = "botPisadorCarpeta";
            this.botPisadorCarpeta.Size = new System.Drawing.Size(83, 30);
            this.botPisadorCarpeta.TabIndex = 0;
            this.botPisadorCarpeta.Text = "Carpeta";
            this.botPisadorCarpeta.Click += new System.EventHandler(this.botPisadorCarpeta_Click);
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(195, 38);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(29, 13);
            this.labelControl4.TabIndex = 69;
            this.labelControl4.Text = "100%";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(20, 38);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(85, 13);
            this.labelControl5.TabIndex = 68;
            this.labelControl5.Text = "Atenuar Aire: 0%";
            // 
            // poteAtenuacion
            // 
            this.poteAtenuacion.EditValue = 20;
            this.poteAtenuacion.Location = new System.Drawing.Point(111, 22);
            this.poteAtenuacion.Name = "poteAtenuacion";
            this.poteAtenuacion.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.poteAtenuacion.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.poteAtenuacion.Properties.Maximum = 100;
            this.poteAtenuacion.Properties.ShowValueToolTip = true;
            this.poteAtenuacion.Properties.TickFrequency = 10;
            this.poteAtenuacion.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteAtenuacion.Size = new System.Drawing.Size(82, 45);
            this.poteAtenuacion.TabIndex = 67;
            this.poteAtenuacion.ToolTip = "Que porcentaje atenua la canción que esta al aire";
            this.poteAtenuacion.Value = 20;
            this.poteAtenuacion.EditValueChanged += new System.EventHandler(this.poteAtenuacion_EditValueChanged);
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(196, 78);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(32, 13);
            this.labelControl6.TabIndex = 66;
            this.labelControl6.Text = "+12dB";
            // 
            // labelControl7
            // 
            this.labelControl7.Location = new System.Drawing.Point(34, 78);
            this.labelControl7.Name = "labelControl7";
            this.labelControl7.Size = new System.Drawing.Size(69, 13);
            this.labelControl7.TabIndex = 65;
            this.labelControl7.Text = "Ganancia: 0dB";
            // 
            // poteGanancia
            // 
            this.poteGanancia.EditValue = null;
            this.poteGanancia.Location = new System.Drawing.Point(111, 62);
            this.poteGanancia.Name = "poteGanancia";
            this.poteGanancia.Properties.LabelAppearance.Options.UseTextOptions = true;
            this.poteGanancia.Properties.LabelAppearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.poteGanancia.Properties.Maximum = 12;
            this.poteGanancia.Properties.ShowValueToolTip = true;
            this.poteGanancia.Properties.TickStyle = System.Windows.Forms.TickStyle.Both;
            this.poteGanancia.Size = new System.Drawing.Size(82, 45);
            this.poteGanancia.TabIndex = 64;
            this.poteGanancia.ToolTip = "aplicar ganancia digital al pisador";
            this.poteGanancia.EditValueChanged += new System.EventHandler(this.poteGanancia_EditValueChanged);
            // 
            // groupControl3
            // 
            this.groupControl3.Controls.Add(this.poteAtenuacion);
            this.groupControl3.Controls.Add(this.labelControl4);
            this.groupControl3.Controls.Add(this.poteGanancia);
            this.groupControl3.Controls.Add(this.labelControl5);
            this.groupControl3.Controls.Add(this.labelControl7);
            this.groupControl3.Controls.Add(this.labelControl6);
            this.groupControl3.Location = new System.Drawing.Point(12, 448);
            this.groupControl3.Name = "groupControl3";
            this.groupControl3.Size = new System.Drawing.Size(279, 121);
            this.groupControl3.TabIndex = 64;
            this.groupControl3.Text = "Niveles:";
            // 
            // DialogoAudio1
            // 
            this.DialogoAudio1.FileName = "openFileDialog1";
            // 
            // DialogoAudio2
            // 
            this.DialogoAudio2.FileName = "openFileDialog1";
            // 
            // radioPosicion
            // 
            this.radioPosicion.Location = new System.Drawing.Point(11, 34);
            this.radioPosicion.Name = "radioPosicion";
            this.radioPosicion.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Pisar Intro"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Pisar Outro")});
            this.radioPosicion.Size = new System.Drawing.Size(261, 37);
            this.radioPosicion.TabIndex = 7;
            this.radioPosicion.SelectedIndexChanged += new System.EventHandler(this.radioPosicion_SelectedIndexChanged);
            // 
            // groupControl2
            // 
            this.groupControl2.Controls.Add(this.radioPosicion);
            this.groupControl2.Location = new System.Drawing.Point(10, 342);
            this.groupControl2.Name = "groupControl2";
            this.groupControl2.Size = new System.Drawing.Size(281, 87);
            this.groupControl2.TabIndex = 63;
            this.groupControl2.Text = "Donde Pisar:";
            // 
            // groupControl4
            // 
            this.groupControl4.Controls.Add(this.panelRango);
            this.groupControl4.Controls.Add(this.radioCuando);
            this.groupControl4.Location = new System.Drawing.Point(297, 342);
            this.groupControl4.Name = "groupControl4";
            this.groupControl4.Size = new System.Drawing.Size(273, 227);
            this.groupControl4.TabIndex = 65;
            this.groupControl4.Text = "Cuando Pisar:";
            // 
            // panelRango
            // 
            this.panelRango.Controls.Add(this.botFinde);
            this.panelRango.Controls.Add(this.chDom);
            this.panelRango.Controls.Add(this.botLunVie);
            this.panelRango.Controls.Add(this.chSab);
            this.panelRango.Controls.Add(this.botTodos);
            this.panelRango.Controls.Add(this.chLun);
            this.panelRango.Controls.Add(this.chVie);
            this.panelRango.Controls.Add(this.chMar);
            this.panelRango.Controls.Add(this.chJue);
            this.panelRango.Controls.Add(this.chMie);
            this.panelRango.Controls.Add(this.timeEditHasta);
            this.panelRango.Controls.Add(this.timeEditDesde);
            this.panelRango.Controls.Add(this.labelControl9);
            this.panelRango.Controls.Add(this.labelControl8);
            this.panelRango.Location = new System.Drawing.Point(11, 73);
            this.panelRango.Name = "panelRango";
            this.panelRango.Size = new System.Drawing.Size(250, 149);
            this.panelRango.TabIndex = 8;
            // 
            // botFinde
            // 
            this.botFinde.Location = new System.Drawing.Point(172, 109);
            this.botFinde.Name = "botFinde";
            this.botFinde.Size = new System.Drawing.Size(71, 23);
            this.botFinde.TabIndex = 68;
            this.botFinde.Text = "Finde";
            this.botFinde.Click += new System.EventHandler(this.botFinde_Click);
            // 
            // chDom
            // 
            this.chDom.Location = new System.Drawing.Point(14, 128);
            this.chDom.Name = "chDom";
            this.chDom.Properties.Caption = "Domingo";
            this.chDom.Size = new System.Drawing.Size(68, 19);
            this.chDom.TabIndex = 20;
            this.chDom.CheckedChanged += new System.EventHandler(this.chDom_CheckedChanged);
            // 
            // botLunVie
            // 
            this.botLunVie.Location = new System.Drawing.Point(172, 80);
            this.botLunVie.Name = "botLunVie";
            this.botLunVie.Size = new System.Drawing.Size(70, 23);
            this.botLunVie.TabIndex = 67;
            this.botLunVie.Text = "LunVie";
            this.botLunVie.Click += new System.EventHandler(this.botLunVie_Click);
            // 
            // chSab
            // 
            this.chSab.Location = new System.Drawing.Point(14, 112);
            this.chSab.Name = "chSab";
            this.chSab.Properties.Caption = "Sabado";
            this.chSab.Size = new System.Drawing.Size(59, 19);
            this.chSab.TabIndex = 19;
            this.chSab.CheckedChanged += new System.EventHandler(this.chSab_CheckedChanged);
            // 
            // botTodos
            // 
            this.botTodos.Location = new System.Drawing.Point(172, 51);
            this.botTodos.Name = "botTodos";
            this.botTodos.Size = new System.Drawing.Size(70, 23);
            this.botTodos.TabIndex = 66;
            this.botTodos.Text = "Todos";
            this.botTodos.Click += new System.EventHandler(this.botTodos_Click);
            // 
            // chLun
            // 
            this.chLun.Location = new System.Drawing.Point(14, 32);
            this.chLun.Name = "chLun";
            this.chLun.Properties.Caption = "Lunes";
            this.chLun.Size = new System.Drawing.Size(50, 19);
            this.chLun.TabIndex = 14;
            this.chLun.CheckedChanged += new System.EventHandler(this.chLun_CheckedChanged);
            // 
            // chVie
            // 
            this.chVie.Location = new System.Drawing.Point(14, 96);
            this.chVie.Name = "chVie";
            this.chVie.Properties.Caption = "Viernes";
            this.chVie.Size = new System.Drawing.Size(59, 19);
            this.chVie.TabIndex = 18;
            this.chVie.CheckedChanged += new System.EventHandler(this.chVie_CheckedChanged);
            // 
            // chMar
            // 
            this.chMar.Location = new System.Drawing.Point(14, 48);
            this.chMar.Name = "chMar";
            this.chMar.Properties.Caption = "Martes";
            this.chMar.Size = new System.Drawing.Size(59, 19);
            this.chMar.TabIndex = 15;
            this.chMar.CheckedChanged += new System.EventHandler(this.chMar_CheckedChanged);
            // 
            // chJue
            // 
            this.chJue.Location = new System.Drawing.Point(14, 80);
            this.chJue.Name = "chJue";
            this.chJue.Properties.Caption = "Jueves";
            this.chJue.Size = new System.Drawing.Size(59, 19);
            this.chJue.TabIndex = 17;
            this.chJue.CheckedChanged += new System.EventHandler(this.chJue_CheckedChanged);
            // 
            // chMie
            // 
            this.chMie.Location = new System.Drawing.Point(14, 64);
            this.chMie.Name = "chMie";
            this.chMie.Properties.Caption = "Miercoles";
            this.chMie.Size = new System.Drawing.Size(68, 19);
            this.chMie.TabIndex = 16;
            this.chMie.CheckedChanged += new System.EventHandler(this.chMie_CheckedChanged);
            // 
            // timeEditHasta
            // 
            this.timeEditHasta.EditValue = new System.DateTime(2012, 8, 7, 0, 0, 0, 0);
            this.timeEditHasta.Location = new System.Drawing.Point(172, 7);
            this.timeEditHasta.Name = "timeEditHasta";
            this.timeEditHasta.Properties.Appearance.Options.UseTextOptions = true;
            this.timeEditHasta.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeEditHasta.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEditHasta.Properties.Mask.EditMask = "HH:mm:ss";
            this.timeEditHasta.Size = new System.Drawing.Size(70, 20);
            this.timeEditHasta.TabIndex = 13;
            this.timeEditHasta.EditValueChanged += new System.EventHandler(this.timeEditHasta_EditValueChanged);
            // 
            // timeEditDesde
            // 
            this.timeEditDesde.EditValue = new System.DateTime(2012, 8, 7, 0, 0, 0, 0);
            this.timeEditDesde.Location = new System.Drawing.Point(53, 7);
            this.timeEditDesde.Name = "timeEditDesde";
            this.timeEditDesde.Properties.Appearance.Options.UseTextOptions = true;
            this.timeEditDesde.Properties.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
            this.timeEditDesde.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.timeEditDesde.Properties.Mask.EditMask = "HH:mm:ss";
            this.timeEditDesde.Size = new System.Drawing.Size(70, 20);
            this.timeEditDesde.TabIndex = 12;
            this.timeEditDesde.EditValueChanged += new System.EventHandler(this.timeEditDesde_EditValueChanged);
            // 
            // labelControl9
            // 
            this.labelControl9.Location = new System.Drawing.Point(136, 10);
            this.labelControl9.Name = "labelControl9";
            this.labelControl9.Size = new System.Drawing.Size(32, 13);
            this.labelControl9.TabIndex = 8;
            this.labelControl9.Text = "Hasta:";
            // 
            // labelControl8
            // 
            this.labelControl8.Location = new System.Drawing.Point(14, 10);
            this.labelControl8.Name = "labelControl8";
            this.labelControl8.Size = new System.Drawing.Size(34, 13);
            this.labelControl8.TabIndex = 7;
            this.labelControl8.Text = "Desde:";
            // 
            // radioCuando
            // 
            this.radioCuando.Location = new System.Drawing.Point(11, 30);
            this.radioCuando.Name = "radioCuando";
            this.radioCuando.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Siempre"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(null, "Rango Horario")});
            this.radioCuando.Size = new System.Drawing.Size(248, 37);
            this.radioCuando.TabIndex = 7;
            this.radioCuando.SelectedIndexChanged += new System.EventHandler(this.radioCuando_SelectedIndexChanged);
            // 
            // EditorReglas
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(577, 621);
            this.Controls.Add(this.groupControl4);
            this.Controls.Add(this.groupControl3);
            this.Controls.Add(this.groupControl2);
            this.Controls.Add(this.groupControl1);
            this.Controls.Add(this.groupFuente);
            this.Controls.Add(this.checkActivo);
            this.Controls.Add(this.botCancel);
            this.Controls.Add(this.botGuardar);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "EditorReglas";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Editar regla de pisador";
            this.Load += new System.EventHandler(this.EditorReglas_Load);
            ((System.ComponentModel.ISupportInitialize)(this.checkActivo.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.image24)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupFuente)).EndInit();
            this.groupFuente.ResumeLayout(false);
            this.groupFuente.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPisar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl1)).EndInit();
            this.groupControl1.ResumeLayout(false);
            this.groupControl1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtPisador.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteAtenuacion)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.poteGanancia)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl3)).EndInit();
            this.groupControl3.ResumeLayout(false);
            this.groupControl3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioPosicion.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.groupControl2)).EndInit();
            this.groupControl2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.groupControl4)).EndInit();
            this.groupControl4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.panelRango)).EndInit();
            this.panelRango.ResumeLayout(false);
            this.panelRango.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.chDom.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chSab.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chLun.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chVie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMar.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chJue.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.chMie.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditHasta.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timeEditDesde.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioCuando.Properties)).EndInit();
            this.ResumeLayout(false);

		}
	}
}
