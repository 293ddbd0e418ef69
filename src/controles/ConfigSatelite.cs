/*
 * Dialog that edits one satellite connection held in Conn. On Load it creates a default Conn if
 * none was supplied, copies Conn into the controls, and on Guardar copies the controls back.
 * Editor change events rerun habilitarBotGuardar, so Guardar is enabled only for a complete
 * internet or line-in setup. The cancela flag links the buttons to FormClosing, which nulls Conn
 * unless Guardar closed the form, so callers read Conn after the dialog closes. Escuchar raises
 * CueEvent with a source string for preview, and the trackbar tooltip handlers format values and
 * mirror most of them into labels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using alleTia.clases;
using Un4seen.Bass;
using DevExpress.XtraTab;

namespace alleTia.controles
{
    public partial class ConfigSatelite : DevExpress.XtraEditors.XtraForm
    {
        #region Propiedades
        /// <summary>
        /// Set by the caller before showing the form to edit an existing connection; if left null,
        /// Load creates defaults. After closing it holds the saved values, or null when the edit
        /// was abandoned.
        /// </summary>
        public TipoConexion Conn { get; set; }
        /// <summary>
        /// Raised by Escuchar with either the typed URL or a LINE-IN:n string, so a listener can
        /// preview the source.
        /// </summary>
        public event EventHandler<CueEventArgs> CueEvent;
        /// <summary>
        /// Starts true so that closing by any path other than Guardar counts as cancelled.
        /// </summary>
        private bool cancela = true;
        #endregion
        public ConfigSatelite()
        {
            InitializeComponent();
        }
        #region Eventos Pantalla
        private void ConfigSatelite_Load(object sender, EventArgs e)
        {
            // Defaults must exist before initPantalla, which reads every Conn property.
            if (Conn == null) initConexionNueva();
            initPantalla();
            
            // Run once more after all controls are filled, since filling them fires change
            // handlers while the form is only partly loaded.
            habilitarBotGuardar();
        }
        private void initConexionNueva()
        {
            Conn = new TipoConexion();
            Conn.NombreInterno      = "";
            Conn.Internet           = true;
            Conn.Url                = "";
            Conn.LineInIndex        = -1;
            Conn.DTMF               = false;
            Conn.DTMF_Conexion      = "";
            Conn.DTMF_Corte         = "";
            Conn.DTMF_Sensibilidad  = 5;
            Conn.StreamingTipo      = 1;
            Conn.StreamingTextoFijo = "";
            Conn.TipoEspera         = 0;
            Conn.Volumen            = 100;
            Conn.Ganancia           = 0;
            Conn.FadeOut            = false;
            Conn.PlayOnRetome       = false;
            Conn.ReestablecimientoSeg = 0;
            Conn.SilencioSeg        = 5;
            // SilencioUmbral is stored in tenths of a percent, so 25 shows as 2.5 % in lblUmbral.
            Conn.SilencioUmbral     = 25;
        }
        private void initPantalla()
        {
            //cargar las entradas físicas
            comboLineIN.Properties.Items.AddRange(Bass.BASS_RecordGetDeviceInfos());
            //completar los datos
            chkInternet.Checked = Conn.Internet;
            txtUrl.Text = Conn.Url;

            if (Conn.Internet)
                tabTipo.SelectedTabPage = tabWebRadio;
            else
                tabTipo.SelectedTabPage = tabLineIn;

            // A stored index beyond the devices currently listed can make the assignment throw.
            // The catch then leaves no device selected, which keeps Guardar disabled for line-in.
            try
            {
                comboLineIN.SelectedIndex = Conn.LineInIndex;
            }
            catch
            {
                comboLineIN.SelectedIndex = -1;
            }

            chkDTMF.Checked = Conn.DTMF;
            txtDTMFConexion.Text = Conn.DTMF_Conexion;
            txtDTMFCorte.Text = Conn.DTMF_Corte;
            Sensibilidad.Value = Conn.DTMF_Sensibilidad;

            // Assigned after chkInternet, whose CheckedChanged handler resets comboStreaming to 1
            // or 0 and the reestablecimiento spin to 0. Setting the stored values later keeps them
            // from being overwritten.
            comboStreaming.SelectedIndex = Conn.StreamingTipo;
            txtStreaming.Text = Conn.StreamingTextoFijo;

            radioTipoEspera.SelectedIndex = Conn.TipoEspera;

            vol.Value = Conn.Volumen;
            lblVolumen.Text = string.Format("{0} %", Conn.Volumen);

            gain.Value = Conn.Ganancia;
            lblGain.Text = string.Format("{0} dB", Conn.Ganancia);

            chkFade.Checked = Conn.FadeOut;
            chkEventosInmediatosCortan.Checked = Conn.HabilitaEventosInmediatos;
            chkPlayOnRetome.Checked = Conn.PlayOnRetome;

            spinReestablecimiento.Value = (decimal)Conn.ReestablecimientoSeg;

            txtNombre.Text = Conn.NombreInterno;
            // The warning about renaming appears only for a connection that already has a name.
            lblNombre.Visible = !(string.IsNullOrWhiteSpace(Conn.NombreInterno));

            silencio.Value = Conn.SilencioSeg;
            // Zero seconds means silence detection is off, matching the tooltip text of the
            // silencio trackbar.
            if (Conn.SilencioSeg > 0)
                lblSilencio.Text = string.Format("{0} segundos", Conn.SilencioSeg);
            else
                lblSilencio.Text = "No detectar silencio";

            umbral.Value = Conn.SilencioUmbral;
            lblUmbral.Text = string.Format("{0} %", Convert.ToDouble(Conn.SilencioUmbral / 10d));
        }
        private void habilitarBotGuardar()
        {
            // Internet needs a name and a URL; line-in needs a chosen device and a title type, but
            // no name. Example: internet unchecked, device 0 and title type 0 enables Guardar even
            // with an empty name.
            bool hab = (
                        !string.IsNullOrWhiteSpace(txtNombre.Text) &&
                        chkInternet.Checked &&
                        !string.IsNullOrWhiteSpace(txtUrl.Text)
                    ) || (
                        !chkInternet.Checked &&
                        comboLineIN.SelectedIndex > -1 &&
                        comboStreaming.SelectedIndex > -1
                    );

            botGuardar.Enabled = hab;
        }
        private void botCancelar_Click(object sender, EventArgs e)
        {
            cancela = true;
            this.Close();
        }
        private void botGuardar_Click(object sender, EventArgs e)
        {
            // Cleared before Close so that FormClosing keeps the saved Conn.
            cancela = false;
            guardar();

            this.Close();
        }
        private void ConfigSatelite_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Only Guardar clears cancela, so a null Conn after closing means the edit was
            // abandoned. Closing any other way than Guardar leaves Conn null.
            if (cancela)
                Conn = null;
        }
        private void guardar()
        {
            
            Conn.NombreInterno = txtNombre.Text.Trim();
            Conn.Internet = chkInternet.Checked;
            // Only the field for the active source is kept; the other is reset to -1 or an empty
            // string.
            if (Conn.Internet)
            {
                Conn.Url = txtUrl.Text;
                Conn.LineInIndex = -1;
            }
            else
            {
                Conn.LineInIndex = comboLineIN.SelectedIndex;
                Conn.Url = "";
            }

            Conn.DTMF = chkDTMF.Checked;
            if (Conn.DTMF)
            {
                Conn.DTMF_Conexion = txtDTMFConexion.Text.Trim();
                Conn.DTMF_Corte = txtDTMFCorte.Text.Trim();
                // Tones shorter than two characters turn DTMF off, and the block below then blanks
                // both. Example: connection "1" and cut "#9" saves DTMF as false with both tones
                // empty.
                if (Conn.DTMF_Conexion.Length < 2 || Conn.DTMF_Corte.Length < 2)
                    Conn.DTMF = false;
            }

            // Sensitivity is saved even when DTMF ends up off.
            Conn.DTMF_Sensibilidad = Sensibilidad.Value;
            
            if (!Conn.DTMF)
            {
                Conn.DTMF_Conexion = "";
                Conn.DTMF_Corte = "";
            }

            Conn.StreamingTipo = comboStreaming.SelectedIndex;
            Conn.StreamingTextoFijo = txtStreaming.Text;

            Conn.TipoEspera = radioTipoEspera.SelectedIndex;
            
            Conn.Volumen = vol.Value;
            Conn.Ganancia = gain.Value;
            Conn.FadeOut = chkFade.Checked;
            Conn.HabilitaEventosInmediatos = chkEventosInmediatosCortan.Checked;
            Conn.PlayOnRetome = chkPlayOnRetome.Checked;
            Conn.ReestablecimientoSeg = (int)spinReestablecimiento.Value;
            Conn.SilencioSeg = silencio.Value;
            Conn.SilencioUmbral = umbral.Value;
        }
        #endregion
        #region Habilitar Guardar
        /// <summary>
        /// Only one source tab is enabled at a time. Switching resets the title type to 1 for
        /// internet or 0 for line-in; line-in also resets the reestablecimiento time to 0.
        /// </summary>
        private void chWebRadio_CheckedChanged(object sender, EventArgs e)
        {
            if (chkInternet.Checked)
            {
                tabWebRadio.PageEnabled = true;
                tabLineIn.PageEnabled = false;
                tabTipo.SelectedTabPage = tabWebRadio;
                comboStreaming.SelectedIndex = 1;
            }
            else
            {
                tabWebRadio.PageEnabled = false;
                tabLineIn.PageEnabled = true;
                tabTipo.SelectedTabPage = tabLineIn;
                comboStreaming.SelectedIndex = 0;
                spinReestablecimiento.Value = 0;
            }
            habilitarBotGuardar();
            tabTipo.Focus();
        }
        private void comboLineIN_SelectedIndexChanged(object sender, EventArgs e)
        {
            habilitarBotGuardar();
            tabTipo.Focus();
        }
        #endregion
        #region DTMF
        /// <summary>
        /// Returns true when every character is a digit, star or hash. An empty string passes
        /// because the loop never runs.
        /// </summary>
        private bool checkDTMFValidos(string tono)
        {
            for (int i = 0; i < tono.Length; i++)
            {
                string index = tono[i].ToString();
      
                if (!"0123456789*#".Contains(index))
                    return false;
            }

            return true;
        }
        /// <summary>
        /// Shared by both tone boxes and run on every edit, so a bad character warns at once. The
        /// text itself is kept; guardar checks only its length.
        /// </summary>
        private void txtDTMF_EditValueChanged(object sender, EventArgs e)
        {
            TextEdit txt = (TextEdit)sender;
            if (!checkDTMFValidos(txt.Text))
            {
                datos.Mensaje("Error, no es un tono válido");
            }
        }
        #endregion
        #region Varios
        /// <summary>
        /// For line-in the source is LINE-IN: plus the device index, so index 2 gives LINE-IN:2. An
        /// empty URL or no selected device returns without raising CueEvent.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            string url;
            if (chkInternet.Checked)
            {
                url = txtUrl.Text;
                if (string.IsNullOrWhiteSpace(url)) return;
            }
            else
            {
                url = "LINE-IN:" + comboLineIN.SelectedIndex;
                if (comboLineIN.SelectedIndex == -1) return;
            }

            //disparo el evento
            if (CueEvent != null)
                CueEvent(this, new CueEventArgs(url));
        }
        #region Nombre
        /// <summary>
        /// Name and URL edits re-evaluate Guardar on every change.
        /// </summary>
        private void txtNombre_EditValueChanged(object sender, EventArgs e)
        {
            habilitarBotGuardar();
        }
        #endregion
        private void txtUrl_EditValueChanged(object sender, EventArgs e)
        {
            habilitarBotGuardar();
        }
        #endregion
        #region Silencio
        /// <summary>
        /// Zero maps to the no-detection text and other values to seconds. The same text is copied
        /// to lblSilencio, so the label updates only when the tooltip is shown.
        /// </summary>
        private void silencio_BeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            double val = Convert.ToDouble(Convert.ToDouble((sender as TrackBarControl).Value));
            if (val > 0)
                e.ShowArgs.ToolTip = string.Format("{0} segundos",val);
            else
                e.ShowArgs.ToolTip = "No detectar silencio";

            lblSilencio.Text = e.ShowArgs.ToolTip; 
        }
        private void umbral_BeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            // The trackbar value is in tenths of a percent: its range of 5 to 50 shows as 0.5 % to
            // 5 %.
            e.ShowArgs.ToolTip = string.Format("Nivel considerado silencio = {0} %",
                Convert.ToDouble((sender as TrackBarControl).Value) / 10);
            lblUmbral.Text = string.Format("{0} %", Convert.ToDouble(Convert.ToDouble((sender as TrackBarControl).Value) / 10));
        }
        #endregion

        /// <summary>
        /// The raw trackbar value, 0 to 100, is shown directly as a percentage, and lblVolumen is
        /// refreshed along with the tooltip.
        /// </summary>
        private void vol_BeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            e.ShowArgs.ToolTip = string.Format("Volumen = {0} %", Convert.ToDouble((sender as TrackBarControl).Value));
            lblVolumen.Text = string.Format("{0} %", Convert.ToDouble((sender as TrackBarControl).Value));
        }

        /// <summary>
        /// The raw value, 0 to 12, is shown directly in dB and mirrored into lblGain.
        /// </summary>
        private void gain_BeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            e.ShowArgs.ToolTip = string.Format("Ganancia = {0} dB", Convert.ToDouble((sender as TrackBarControl).Value));
            lblGain.Text = string.Format("{0} dB", Convert.ToDouble((sender as TrackBarControl).Value));
        }

        private void Sensibilidad_BeforeShowValueToolTip(object sender, TrackBarValueToolTipEventArgs e)
        {
            TrackBarControl tbc = (sender as TrackBarControl);
            string txt;
	        // Each position maps to a fixed text giving a dB level and percentage; a value outside
	        // 0 to 11 gets an empty tooltip. Unlike the other trackbars, no label is updated here.
	        switch (tbc.Value) { 
                case 0:
                    txt = "detecta tonos DTMF a -12dB (25%)";
                    break;
                case 1:
                    txt = "detecta tonos DTMF a -9dB (35%)";
                    break;
                case 2:
                    txt = "detecta tonos DTMF a -8dB (40%)";
                    break;
                case 3:
                    txt = "detecta tonos DTMF a -7dB (45%)";
                    break;
                case 4:
                    txt = "detecta tonos DTMF a -6dB (50%)";
                    break;
                case 5:
                    txt = "detecta tonos DTMF a -5dB (57%)";
                    break;
                case 6:
                    txt = "detecta tonos DTMF a -4dB (63%)";
                    break;
                case 7:
                    txt = "detecta tonos DTMF a -3dB (70%)";
                    break;
                case 8:
                    txt = "detecta tonos DTMF a -2.4dB (75%)";
                    break;
                case 9:
                    txt = "detecta tonos DTMF a -2dB (79%)";
                    break;                
                case 10:
                    txt = "detecta tonos DTMF a -1dB (89%)";
                    break;
                case 11:
                    txt = "detecta tonos DTMF a 0dB (100%)";
                    break;
                default: 
                    txt = "";
                    break;
	        }
            e.ShowArgs.ToolTip = txt;
        }
    }
}
