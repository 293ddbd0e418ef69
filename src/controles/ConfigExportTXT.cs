/*
 * Edits the settings for text export: where three text files are written (current song, next song,
 * recent songs) and how titles are formatted in them. On Load the stored settings fill the
 * controls. Each checkbox or spin handler then writes its value back and saves the settings at
 * once. Formatting options also refresh a live preview built from a fixed sample path. The three
 * file buttons share one SaveFileDialog, and each click sets up all of its properties again.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.IO;

namespace alleTia.controles
{
    public partial class ConfigExportTXT : DevExpress.XtraEditors.XtraUserControl
    {
        /// <summary>
        /// Sample file path used only for the preview box. It is set in the constructor so it is
        /// ready before Load renders it.
        /// </summary>
        string _ejemplo;

        public ConfigExportTXT()
        {
            InitializeComponent();
            _ejemplo = @"C:\Music\Nuevos\01. El Interprete - Nombre de Canción (Versión remix)~0,12.mp3";
        }

        /// <summary>
        /// The formatting itself is done by Histo.formatearEjemplo. This method only shows the
        /// result, and the sample string in _ejemplo is never changed.
        /// </summary>
        private void procesarTexto(string entrada)
        {
            string procesado = Histo.formatearEjemplo(entrada);
            txtEjemplo.Text = procesado;
        }

        private void ConfigExportTXT_Load(object sender, EventArgs e)
        {
            // Path.Combine returns its second argument unchanged when that argument is rooted. A
            // full path saved by the dialog shows as is, while a bare name such as currentSong.txt
            // is shown inside folderDatos.
            txtCancionActual.Text = Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos, global::alleTia.Properties.Settings.Default.currentSongFile);
            txtCancionSiguiente.Text = Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos, global::alleTia.Properties.Settings.Default.nextSongFile);
            txtUltimas.Text = Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos, global::alleTia.Properties.Settings.Default.histoSongFile);

            // Setting Checked can raise the CheckedChanged handlers below, which write the same
            // value back and call Save during Load.
            checkSoloNombre.Checked = global::alleTia.Properties.Settings.Default.histo_solonombre;
            checkMayusculas.Checked = global::alleTia.Properties.Settings.Default.histo_mayusculas;
            checkEspeciales.Checked = global::alleTia.Properties.Settings.Default.histo_especiales;
            checkParentesis.Checked = global::alleTia.Properties.Settings.Default.histo_parentesis;
            checkSeparador.Checked = global::alleTia.Properties.Settings.Default.histo_separador;
            checkUltimasActual.Checked = global::alleTia.Properties.Settings.Default.histo_incluirActual;

            // In the designer the spin editor is limited to whole numbers from 3 to 30, with 3 as
            // its default value.
            spinCant.EditValue = global::alleTia.Properties.Settings.Default.histo_cant;
            // The preview is built after every option is loaded, so it reflects the full stored
            // state.
            procesarTexto(_ejemplo);

        }

        

        /// <summary>
        /// Each formatting option follows the same order: store the value, persist it with Save,
        /// then rebuild the preview.
        /// </summary>
        private void checkSoloNombre_CheckedChanged(object sender, EventArgs e)
        {
            global::alleTia.Properties.Settings.Default.histo_solonombre = checkSoloNombre.Checked;
            global::alleTia.Properties.Settings.Default.Save();
            procesarTexto(_ejemplo);
        }

        private void checkMayusculas_CheckedChanged(object sender, EventArgs e)
        {
            global::alleTia.Properties.Settings.Default.histo_mayusculas = checkMayusculas.Checked;
            global::alleTia.Properties.Settings.Default.Save();
            procesarTexto(_ejemplo);

        }

        private void checkSeparador_CheckedChanged(object sender, EventArgs e)
        {
            global::alleTia.Properties.Settings.Default.histo_separador = checkSeparador.Checked;
            global::alleTia.Properties.Settings.Default.Save();
            procesarTexto(_ejemplo);
        }

        private void checkEspeciales_CheckedChanged(object sender, EventArgs e)
        {
            global::alleTia.Properties.Settings.Default.histo_especiales = checkEspeciales.Checked;
            global::alleTia.Properties.Settings.Default.Save();
            procesarTexto(_ejemplo);
        }

        private void checkParentesis_CheckedChanged(object sender, EventArgs e)
        {
            global::alleTia.Properties.Settings.Default.histo_parentesis = checkParentesis.Checked;
            global::alleTia.Properties.Settings.Default.Save();
            procesarTexto(_ejemplo);
        }

        /// <summary>
        /// No preview refresh here, because this option does not change how the sample title is
        /// formatted.
        /// </summary>
        private void checkUltimasActual_CheckedChanged(object sender, EventArgs e)
        {
            global::alleTia.Properties.Settings.Default.histo_incluirActual = checkUltimasActual.Checked;
            global::alleTia.Properties.Settings.Default.Save();
        }

        private void spinCant_EditValueChanged(object sender, EventArgs e)
        {
            // EditValue is boxed as a decimal. Convert.ToInt16 rounds it, and values in the 3–30
            // range always fit.
            global::alleTia.Properties.Settings.Default.histo_cant = Convert.ToInt16(spinCant.EditValue);
            global::alleTia.Properties.Settings.Default.Save();

        }

        /// <summary>
        /// The dialog is shared with the other two buttons, so the title, filter and file name are
        /// all reset on every click. The stored histoSongFile is offered as the starting file name.
        /// </summary>
        private void simpleButton1_Click(object sender, EventArgs e)
        {
            saveFileDialog1.InitialDirectory = global::alleTia.Properties.Settings.Default.folderDatos;
            saveFileDialog1.FileName=global::alleTia.Properties.Settings.Default.histoSongFile;

            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.AddExtension = true;
            
            saveFileDialog1.Title = "Archivo txt para exportar las últimas canciones que sonaron";
            saveFileDialog1.Filter = "Archivos de Texto|*.txt";
            saveFileDialog1.CheckFileExists = false;
            // Both CheckFileExists and OverwritePrompt are false, so an existing or a new file is
            // accepted without a prompt.
            saveFileDialog1.OverwritePrompt = false;
            
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Uses exact string comparison against the two fixed names in folderDatos.
                // Example: picking folderDatos\nextSong.txt makes the box show
                // folderDatos\histo.txt and displays the message. histoSongFile keeps its previous
                // value because the method returns before saving.
                if (saveFileDialog1.FileName== Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos, "currentSong.txt") ||
                saveFileDialog1.FileName == Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos, "nextSong.txt"))
                {
                    txtUltimas.Text = Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos, "histo.txt");
                    alleTia.datos.Mensaje(saveFileDialog1.FileName + "\r\nNo puede utilizarse.");
                    return;
                }
                // The full chosen path is stored, which Load later displays unchanged through
                // Path.Combine.
                global::alleTia.Properties.Settings.Default.histoSongFile = saveFileDialog1.FileName;
                txtUltimas.Text = saveFileDialog1.FileName;
                global::alleTia.Properties.Settings.Default.Save();
            }
           
        }

        /// <summary>
        /// Picks the file for the current song. It uses the same dialog setup and rejection rule as
        /// the recent-songs button.
        /// </summary>
        private void botCarpeta_Click(object sender, EventArgs e)
        {
            
            saveFileDialog1.InitialDirectory = global::alleTia.Properties.Settings.Default.folderDatos;
            saveFileDialog1.FileName = global::alleTia.Properties.Settings.Default.currentSongFile;

            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.Title = "Archivo txt para exportar la canción actual al aire";
            saveFileDialog1.Filter = "Archivos de Texto|*.txt";
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // The same two fixed names are refused here, including currentSong.txt. When one
                // is picked, the box shows cancionActual.txt and currentSongFile is left
                // unchanged.
                if (saveFileDialog1.FileName == Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos, "currentSong.txt") ||
                saveFileDialog1.FileName == Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos, "nextSong.txt"))
                {
                    txtCancionActual.Text = Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos, "cancionActual.txt");
                    alleTia.datos.Mensaje(saveFileDialog1.FileName + "\r\nNo puede utilizarse.");
                    return;
                }
                global::alleTia.Properties.Settings.Default.currentSongFile = saveFileDialog1.FileName;
                txtCancionActual.Text = saveFileDialog1.FileName;
                global::alleTia.Properties.Settings.Default.Save();
            }
        }

        /// <summary>
        /// Picks the file for the next song. It uses the same dialog setup as the other two
        /// buttons.
        /// </summary>
        private void simpleButton2_Click(object sender, EventArgs e)
        {
            
            saveFileDialog1.InitialDirectory = global::alleTia.Properties.Settings.Default.folderDatos;
            saveFileDialog1.FileName = global::alleTia.Properties.Settings.Default.nextSongFile;

            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.AddExtension = true;
            saveFileDialog1.Title = "Archivo txt para exportar la canción siguiente";
            saveFileDialog1.Filter = "Archivos de Texto|*.txt";
            saveFileDialog1.CheckFileExists = false;
            saveFileDialog1.OverwritePrompt = false;
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                // Refusing a name resets the box to cancionSiguiente.txt, and nextSongFile keeps
                // its previous value.
                if (saveFileDialog1.FileName == Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos, "currentSong.txt") ||
                saveFileDialog1.FileName == Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos, "nextSong.txt"))
                {
                    txtCancionSiguiente.Text = Path.Combine(global::alleTia.Properties.Settings.Default.folderDatos,  "cancionSiguiente.txt");
                    alleTia.datos.Mensaje(saveFileDialog1.FileName + "\r\nNo puede utilizarse.");
                    return;
                }
                global::alleTia.Properties.Settings.Default.nextSongFile = saveFileDialog1.FileName;
                txtCancionSiguiente.Text = saveFileDialog1.FileName;
                global::alleTia.Properties.Settings.Default.Save();
            }
        
        }



        }
}
