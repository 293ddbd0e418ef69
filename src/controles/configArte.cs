/*
 * Edits one group of button settings kept as a .arte file in the configured folder: text colour,
 * background colour, button size, attenuation and gain. The group combo lists the .arte files, and
 * choosing one loads it into miArtistica and fills the editors while cargando is set. Later colour
 * or size edits, and slider changes noticed between mouse enter and leave, go through saveDisco,
 * which writes every editor value back and sets datos.DebeReleerArtisticos. Save-as and delete
 * rebuild the combo afterwards.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace alleTia.controles
{
    public partial class configArte :  DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// True while the editors are being filled from a loaded group, so their change handlers
        /// refresh the preview without saving half-loaded values back to disk.
        /// </summary>
        bool cargando;
        /// <summary>
        /// Slider values captured on mouse enter (-1 before the first enter), compared on mouse
        /// leave to decide whether anything changed.
        /// </summary>
        private int _atenuacion;
        private int _ganancia;
      
        public ClassArtisticos miArtistica;
        public configArte()
        {
            InitializeComponent();
            cargando = true;
            // Setting the combo's SelectedIndex inside InitCombo raises
            // comboGrupo_SelectedIndexChanged, which runs readItems and loads the chosen group.
            InitCombo(Properties.Settings.Default.defaultFileArte);
            _atenuacion = -1;
            _ganancia = -1;
            cargando = false;
        }

        /// <summary>
        /// Copies the colours and size to the preview button; the spin editor limits size to
        /// 50..180, so the Int16 conversion cannot overflow.
        /// </summary>
        private void setMuestra()
        {
            botMuestra.Appearance.BackColor = (System.Drawing.Color)(colorFondo.EditValue);
            botMuestra.Appearance.ForeColor = (System.Drawing.Color)(colorTexto.EditValue);
            botMuestra.Width = (int)Convert.ToInt16(spinTamaño.Value);
            botMuestra.Height = (int)Convert.ToInt16(spinTamaño.Value);
            if (!cargando)
            {
                saveDisco();
            }

        }
        private void colorTexto_EditValueChanged(object sender, EventArgs e)
        {
            setMuestra();
        }

        private void colorFondo_EditValueChanged(object sender, EventArgs e)
        {
            setMuestra();
        }

        private void spinTamaño_EditValueChanged(object sender, EventArgs e)
        {
            setMuestra();
        }

        private void poteAtenuacion_MouseEnter(object sender, EventArgs e)
        {
            _atenuacion = (int)poteAtenuacion.EditValue;
        }

        private void poteGanancia_MouseEnter(object sender, EventArgs e)
        {
            _ganancia = (int)poteGanancia.EditValue;
        }


        /// <summary>
        /// Saves only when the value moved while the pointer was over the slider, so passing the
        /// mouse over it writes nothing.
        /// </summary>
        private void poteAtenuacion_MouseLeave(object sender, EventArgs e)
        {
            if (_atenuacion != (int)poteAtenuacion.EditValue)
            {
                saveDisco();
            }
        }

        private void poteGanancia_MouseLeave(object sender, EventArgs e)
        {
            if (_ganancia != (int)poteGanancia.EditValue)
            {
                saveDisco();
            }
        }

        /// <summary>
        /// Fills the combo with the top-level .arte names and selects the one matching nombre, else
        /// the first. Example: files a.arte and b.arte with nombre "b.arte" strip to "b", so pos
        /// becomes 1.
        /// </summary>
        public void InitCombo(string nombre)
        {

            nombre = Path.GetFileNameWithoutExtension(nombre);

            string[] rutas = Directory.GetFiles(Properties.Settings.Default.folderTile, "*.arte", SearchOption.TopDirectoryOnly);


            comboGrupo.Properties.Items.Clear();
            int pos = 0;
            botBorrar.Enabled = rutas.Length != 0;

            // With no files, a misArtisticos group is created and saved so the combo is never
            // empty; the delete button stays disabled in this case.
            if (rutas.Length == 0)
            {
                string path = Path.Combine(Properties.Settings.Default.folderTile, "misArtisticos.arte");
                ClassArtisticos abc = new ClassArtisticos(Path.GetFileNameWithoutExtension(path));
                abc.Save();
                comboGrupo.Properties.Items.Add(abc.Grupo);
            }
            else
            {
                foreach (string S in rutas)
                {
                    comboGrupo.Properties.Items.Add(Path.GetFileNameWithoutExtension(S));
                    if (nombre == Path.GetFileNameWithoutExtension(S))
                        pos = comboGrupo.Properties.Items.Count - 1;
                }

            }
            comboGrupo.SelectedIndex = pos;

        }
        /// <summary>
        /// Returns the first free path by appending a counter. Example: if misArtisticos.arte and
        /// misArtisticos(1).arte exist, the loop ends with misArtisticos(2).arte.
        /// </summary>
        private static string CreateNameSeguro(string folder, string filename)
        {
            int suffix = 1;
            string name = Path.GetFileNameWithoutExtension(filename);
            string extension = Path.GetExtension(filename);

            string fullName = name;
            while (File.Exists(Path.Combine(folder, fullName + extension)))
            {
                fullName = String.Format("{0}({1})", name, suffix);
                suffix++;
            }

            return Path.Combine(folder, fullName + extension);
        }

        private void botGuardarComo_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = Properties.Settings.Default.folderTile;
            saveFileDialog1.Filter = "grupo de artisticos|*.arte";
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.DefaultExt = ".arte";
            saveFileDialog1.OverwritePrompt = true;
            saveFileDialog1.FileName = Path.GetFileNameWithoutExtension(CreateNameSeguro(Properties.Settings.Default.folderTile, "misArtisticos.arte"));
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Only the file name, without folder or extension, becomes the group name before
                // saving; InitCombo then reselects it and the setting remembers it as default.
                miArtistica.Grupo = Path.GetFileNameWithoutExtension(saveFileDialog1.FileName);
                miArtistica.Save();
                InitCombo(miArtistica.Grupo);

                Properties.Settings.Default.defaultFileArte = miArtistica.Grupo;
                Properties.Settings.Default.Save();
            }
        }
        void readItems()
        {
            // The group is identified by the combo text, so the selection must be set before this
            // runs.
            miArtistica = new ClassArtisticos(comboGrupo.Text);

            miArtistica.Load();
            // Exactly one item uses the singular label; zero and more use the plural.
            if (miArtistica.Items.Count != 1)
                lblCant.Text = miArtistica.Items.Count + " botones";
            else
                lblCant.Text = miArtistica.Items.Count + " boton";
            
            // When both stored colours are zero, fixed defaults are written and saved, and other
            // users of the groups are told to reload.
            if ((miArtistica.IntBackColor == 0) && (miArtistica.IntForeColor == 0))
            {
                miArtistica.IntBackColor = -16760768;
                miArtistica.IntForeColor = -4128769;
                miArtistica.Save();
                datos.DebeReleerArtisticos = true;
            }

            // Assigning these values fires the editors' change handlers; cargando, set by the
            // caller, stops them from saving.
            colorTexto.EditValue = miArtistica.ForeColor;
            colorFondo.EditValue = miArtistica.BackColor;
            spinTamaño.EditValue = miArtistica.DefaultSize;
            poteAtenuacion.EditValue = miArtistica.Atenuar;
            poteGanancia.EditValue = miArtistica.Ganancia;
        }

        private void comboGrupo_SelectedIndexChanged(object sender, EventArgs e)
        {
            cargando = true;
            readItems();
            cargando = false;
        }
        /// <summary>
        /// Does nothing until a group is loaded. Writes all five values regardless of which one
        /// changed, then flags a reload and moves focus to the preview.
        /// </summary>
        private void saveDisco()
        {
            if (miArtistica == null)
                return;
            miArtistica.ForeColor = (System.Drawing.Color)(colorTexto.EditValue);
            miArtistica.BackColor = (System.Drawing.Color)(colorFondo.EditValue);
            miArtistica.DefaultSize = Convert.ToInt16(spinTamaño.EditValue);
            miArtistica.Atenuar = poteAtenuacion.Value;
            miArtistica.Ganancia = poteGanancia.Value;
            miArtistica.Save();
            datos.DebeReleerArtisticos = true;
            botMuestra.Focus();
        }

        private void botBorrar_Click(object sender, EventArgs e)
        {
            if (datos.Pregunta(string.Format("Esta seguro de borrar el grupo {0}?", comboGrupo.Text)) == DialogResult.Yes)
            {
                // After deletion the combo reselects the default group; if that was the deleted
                // one, InitCombo falls back to the first file, or recreates misArtisticos when
                // none remain.
                miArtistica.Delete();
                InitCombo(Properties.Settings.Default.defaultFileArte);
                datos.DebeReleerArtisticos = true;
            }
        }

   

        private void comboDispositivo_SelectedIndexChanged(object sender, EventArgs e)
        {
            saveDisco();
        }

        private void poteAtenuacion_BeforeShowValueToolTip(object sender, DevExpress.XtraEditors.TrackBarValueToolTipEventArgs e)
        {
            e.ShowArgs.ToolTip = string.Format("Atenuar aire {0} %", ((int)poteAtenuacion.EditValue));
        }

        private void poteGanancia_BeforeShowValueToolTip(object sender, DevExpress.XtraEditors.TrackBarValueToolTipEventArgs e)
        {
            e.ShowArgs.ToolTip = string.Format("aplicando {0} dB de Ganancia a los pisadores\r\n\r\n0 dB representa el volumen real del pisador, aumente la ganancia solo si sus audios estan grabados a bajo volumen\r\neste proceso es digital y puede distorsionar el artístico (clip)", ((int)poteGanancia.EditValue));
        }

        private void labelControl6_Click(object sender, EventArgs e)
        {

        }




    }
}
