/*
 * A settings panel that loads stored application settings into its editors and writes them back
 * whenever the user changes one. The constructor fills the controls with the inicio flag raised,
 * so the change handlers fired by that loading do not save a half-loaded state. After loading,
 * each handler calls saveDisco, which copies every editor into Properties.Settings.Default and
 * saves. The expiry handlers then re-run their init method so captions and visibility follow the
 * new values. Shrinking the red list asks for confirmation before the shared list is resized.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;


namespace alleTia.controles
{
    public partial class ConfigGeneral : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// True only while the constructor's Init runs; saveDisco returns at once while it is set.
        /// </summary>
        private bool inicio;
        //Controla si se agrandó o achico el tamaño de la queue
        private int tamanoInicial;

        public ConfigGeneral()
        {
            InitializeComponent();
            // Must be set before Init, because setting Checked and EditValue raises the handlers
            // that call saveDisco. Without it, controls still at designer defaults would overwrite
            // the stored settings.
            inicio = true;
            Init();
            inicio = false;
        }

        private void Init()
        {
            //Estados
            checkAutoRun.Checked = Properties.Settings.Default.autoRun;
            checkSplash.Checked = Properties.Settings.Default.muestraSplashNuevaCancion;
            checkAceptaRojos.Checked = Properties.Settings.Default.aceptaRojos;
            checkRojosEventos.Checked = Properties.Settings.Default.eventosAceptanRojos;                        
            // If this assignment raises spinRojos_EditValueChanged, tamanoInicial is still 0, so
            // the non-shrinking branch runs and resizes the red list to the stored size; saveDisco
            // does nothing because inicio is true.
            spinRojos.EditValue = Properties.Settings.Default.TamañoListaRoja;
            tamanoInicial = Properties.Settings.Default.TamañoListaRoja;
            volumen.Value = Properties.Settings.Default.volumen;

            spinCantProgramar.EditValue = Properties.Settings.Default.CantAProgramar;
            spinMinLista.EditValue = Properties.Settings.Default.MinListaReproduccion;

            initExpiraTandas();
            initExpiraEventos();
        }

        private void initExpiraTandas()
        {
            //Mostrar estatus                                    
            if (Properties.Settings.Default.expiraTanda)
            {
                this.checkExpiraTanda.Checked = true;
                // The caption shows the stored minutes, for example "Pasados 5 minutos la tanda no
                // se emite".
                this.checkExpiraTanda.Text = "Pasados " + Properties.Settings.Default.expiraTandaMin + " minutos la tanda no se emite";
                this.lblMinutos.Visible = true;
                this.spinMinutosExpiraTanda.EditValue = Properties.Settings.Default.expiraTandaMin;
                this.spinMinutosExpiraTanda.Visible = true;
            }
            else
            {
                this.checkExpiraTanda.Checked = false;
                this.checkExpiraTanda.Text = "Las Tandas nunca expiran.";
                this.lblMinutos.Visible = false;
                // The minutes are loaded even while hidden, so the next saveDisco writes the
                // stored value back and does not replace it with the designer default.
                this.spinMinutosExpiraTanda.EditValue = Properties.Settings.Default.expiraTandaMin;
                this.spinMinutosExpiraTanda.Visible = false;
            }
        }

        private void initExpiraEventos()
        {
            //Mostrar estatus            
            this.checkEventosInmediatos.Checked = Properties.Settings.Default.expiraEventosInmediatos;
            this.checkEventosSatelite.Checked = Properties.Settings.Default.expiraEventosSatelite;
            if (Properties.Settings.Default.expiraEventos)
            {
                this.checkExpiraEvento.Checked = true;
                this.checkExpiraEvento.Text = "Pasados " + Properties.Settings.Default.expiraEventosMin + " minutos los eventos no se emiten";
                this.lblMinutos2.Visible = true;
                this.spinMinutosExpiraEvento.EditValue = Properties.Settings.Default.expiraEventosMin;
                this.spinMinutosExpiraEvento.Visible = true;
            }
            else
            {
                this.checkExpiraEvento.Checked = false;
                this.checkExpiraEvento.Text = "Las Eventos nunca expiran.";
                this.lblMinutos2.Visible = false;
                this.spinMinutosExpiraEvento.EditValue = Properties.Settings.Default.expiraEventosMin;
                this.spinMinutosExpiraEvento.Visible = false;
            }
            // The satellite and immediate sub-options are shown only while event expiry is on.
            this.checkEventosInmediatos.Visible = this.checkExpiraEvento.Checked;
            this.checkEventosSatelite.Visible = this.checkExpiraEvento.Checked;
        }



        
        private void checkExpiraTanda_CheckedChanged(object sender, EventArgs e)
        {
            // Saves first so that initExpiraTandas, which reads from Settings, re-renders the
            // caption and visibility from the value just chosen.
            saveDisco();
            initExpiraTandas();
         }

        

        private void spinMinutosExpiraTanda_EditValueChanged(object sender, EventArgs e)
        {
            saveDisco();
            initExpiraTandas();
        }

        private void checkExpiraEvento_CheckedChanged(object sender, EventArgs e)
        {
            saveDisco();
            initExpiraEventos();
        }

        private void spinMinutosExpiraEvento_EditValueChanged(object sender, EventArgs e)
        {
            saveDisco();
            initExpiraEventos();
        }
        /// <summary>
        /// Writes every editor, not just the one that changed, so each call stores the full current
        /// state. checkEventosSatelite and checkEventosInmediatos have no change handler, so their
        /// state is stored only when another control triggers this.
        /// </summary>
        private void saveDisco()
        {
            if (inicio) return;
            Properties.Settings.Default.autoRun = this.checkAutoRun.Checked;
            Properties.Settings.Default.aceptaRojos = this.checkAceptaRojos.Checked;
            Properties.Settings.Default.eventosAceptanRojos = this.checkRojosEventos.Checked;            
            Properties.Settings.Default.muestraSplashNuevaCancion = this.checkSplash.Checked;
            // Conversion to Int16 holds because the spin editors cap their values at 500 or less.
            Properties.Settings.Default.TamañoListaRoja = Convert.ToInt16(this.spinRojos.EditValue);                        
            Properties.Settings.Default.volumen = this.volumen.Value;
            Properties.Settings.Default.MinListaReproduccion = Convert.ToInt16(this.spinMinLista.EditValue);
            Properties.Settings.Default.CantAProgramar = Convert.ToInt16(this.spinCantProgramar.EditValue);            
            Properties.Settings.Default.expiraTanda = this.checkExpiraTanda.Checked;
            Properties.Settings.Default.expiraTandaMin = Convert.ToInt16(this.spinMinutosExpiraTanda.EditValue);
            Properties.Settings.Default.expiraEventos = this.checkExpiraEvento.Checked;
            Properties.Settings.Default.expiraEventosMin = Convert.ToInt16(this.spinMinutosExpiraEvento.EditValue);
            Properties.Settings.Default.expiraEventosInmediatos = this.checkEventosInmediatos.Checked;
            Properties.Settings.Default.expiraEventosSatelite = this.checkEventosSatelite.Checked;
            Properties.Settings.Default.Save();
        }

        private void checkAceptaRojos_CheckedChanged(object sender, EventArgs e)
        {
            saveDisco();
        }

        private void checkRojosEventos_CheckedChanged(object sender, EventArgs e)
        {
            saveDisco();
        }
        
        private void checkAutoRun_CheckedChanged(object sender, EventArgs e)
        {
            saveDisco();
        }

        private void checkSplash_CheckedChanged(object sender, EventArgs e)
        {
            saveDisco();
        }

        

        private void volumen_BeforeShowValueToolTip(object sender, DevExpress.XtraEditors.TrackBarValueToolTipEventArgs e)
        {
            // Replaces the track bar's value tooltip with a percentage label; the bar's range is 0
            // to 100.
            e.ShowArgs.ToolTip = String.Format("Volumen Inicial: {0} %",this.volumen.Value);
        }

        private void volumen_EditValueChanged(object sender, EventArgs e)
        {
            saveDisco();
        }

        private void spinRojos_EditValueChanged(object sender, EventArgs e)
        {
            clases.ClassListaRoja lr = clases.ClassListaRoja.Instance;
            // Example: tamanoInicial 50, new value 30, so canReducida is 20 and the user is asked.
            // Yes stores 30, saves and resizes the list to 30.
            if (tamanoInicial > Convert.ToInt16(spinRojos.EditValue))
            {
                int canReducida = tamanoInicial - Convert.ToInt16(spinRojos.EditValue);
                // On No, resetting EditValue to 50 re-enters this handler. Because 50 is not less
                // than 50, the else branch runs, saves 50 and resizes the list to 50.
                if (datos.Pregunta(String.Format("Se redujo el tamaño de la lista. Confirme, desea quitar {0} audios de la lista roja?", canReducida)) == DialogResult.Yes)
                {
                    //Si confirmó que quite la cantidad lo quito
                    tamanoInicial = Convert.ToInt16(spinRojos.EditValue);
                    saveDisco();
                    // Resize reads the size from Settings, so saveDisco must run before it to pass
                    // the new value.
                    lr.Resize(Properties.Settings.Default.TamañoListaRoja);
                }
                else
                {
                   //No, vuelvo a dejar el valor de inicio
                   spinRojos.EditValue = tamanoInicial;
                }
                pictureEdit1.Focus();

            }
            else
            {
                // Growing or keeping the same size needs no confirmation: the new size is
                // accepted, saved and applied to the shared red list.
                tamanoInicial = Convert.ToInt16(spinRojos.EditValue);
                saveDisco();
                lr.Resize(Properties.Settings.Default.TamañoListaRoja);
            }
        }

        private void spinMinLista_EditValueChanged(object sender, EventArgs e)
        {
            // Stores the list-length threshold, which the spin editor limits to the range 1 to 10.
            saveDisco();
        }


        


        private void spinCantProgramar_EditValueChanged(object sender, EventArgs e)
        {
            // Stores how many songs to add when programming, which the spin editor limits to the
            // range 1 to 20.
            saveDisco();
        }

        


       

      
        
    }
}
