/*
 * Copies the files of a chosen music folder into a new sibling output folder, naming and grouping
 * them by their tags. botMusicFolder_Click sets carpeta and carpeta_salida and enables the start
 * button only when the output folder does not exist yet. botComenzar_Click then lists the files
 * with leer, creates the output folder, optionally drops unknown file types with borrarNoAudios,
 * and starts backCopia, whose DoWork runs copiar off the UI thread. _music and _contador are
 * shared between that worker and the progress handler, which reports them on the form.
 */
using DevExpress.XtraEditors;
using alleTia.Properties;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace alleTia.forms
{
    public partial class FormCarpetasDeMusica : XtraForm
    {
        private List<string> _music;
        private List<string> _borrar;
        private int _contador;

        public FormCarpetasDeMusica()
        {
            InitializeComponent();
        }
        string carpeta = "";
        string carpeta_salida = "";

        private void botMusicFolder_Click(object sender, EventArgs e)
        {
            carpeta = elegir();
            txtIN.Text = carpeta;

            // The output folder sits next to the source, not inside it, so the recursive scan does
            // not pick up copies. For example, "D:\Musica" becomes "D:\Musica(alleTia)".
            carpeta_salida = carpeta + "(alleTia)";
            labelControl2.Text = "Carpeta Salida: " + carpeta_salida;

            if (Directory.Exists(carpeta_salida))
            {
                datos.Mensaje("La carpeta de salida ya existe!!! Por favor borrela y vuelva a esta opción.");
                // Clearing carpeta makes botComenzar_Click do nothing even if the button were
                // enabled.
                carpeta = "";
                botComenzar.Enabled = false;
            }
            else
            {
                botComenzar.Enabled = true;
            }
        }

        private string elegir()
        {
            folderBrowserDialog1.ShowNewFolderButton = true;
            folderBrowserDialog1.Description = "Seleccione la carpeta para ordenar";
            folderBrowserDialog1.SelectedPath = Settings.Default.folderMusica;
            // A cancelled dialog yields an empty string instead of a path.
            return folderBrowserDialog1.ShowDialog() == DialogResult.OK ? folderBrowserDialog1.SelectedPath : "";
        }

        private void botCancelar_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void leer()
        {
            _music = new List<string>();
            // The list holds every file in every subfolder of carpeta, replacing any earlier list.
            _music = Directory.GetFiles(carpeta, "*.*", SearchOption.AllDirectories).ToList();
            Status.Text = "0 de " + _music.Count();
            // This runs on the UI thread before the worker starts, so DoEvents lets the status
            // label repaint during a long scan.
            Application.DoEvents();
        }

        private void borrarNoAudios()
        {
            var _BorradosMusica = 0;
            _borrar = new List<string>();

            // Matching files are only taken out of _music and gathered in _borrar, so copiar skips
            // them.
            for (int i = 0; i < _music.Count; i++)
            {
                var a = new clases.ClassFuente(_music[i], true);

                if (a.Tipo == TipoAudio.NoAudio)
                {
                    _borrar.Add(_music[i]);
                    // The post-decrement keeps i on the slot that the next item shifts into; if
                    // items 3 and 4 are both non-audio, removing 3 moves 4 to index 3, i becomes
                    // 2, and the loop's increment checks index 3 again.
                    _music.RemoveAt(i--);
                    _BorradosMusica++;
                }
            }
            lblBorrados.Text = string.Format("Borrados : {0} archivo(s).", _BorradosMusica);
        }

        private void copiar()
        {
            backCopia.ReportProgress(0);
            // The _sinTag folder is created even when every file turns out to have an artist.
            Directory.CreateDirectory(Path.Combine(carpeta_salida, "_sinTag"));
            var carpeta_sinTag = Path.Combine(carpeta_salida, "_sinTag");

            _contador = 0;
            foreach (var cancion in _music)
            {
                // The percentage is taken before the current file is copied, in decimal so it does
                // not truncate to 0; at 50 of 200 files it is 25.
                var progreso = Convert.ToInt16(((Convert.ToDecimal(_contador) / Convert.ToDecimal(_music.Count)) * 100));
                backCopia.ReportProgress(progreso);

                var extencion = Path.GetExtension(cancion);
                var tagnet = new clases.TipoReproduccion(cancion);
                tagnet.leerTags();

                string carpeta_cancion;
                if (tagnet.Artista != "")
                {
                    var artista = nombreValido(tagnet.Artista);
                    var titulo = nombreValido(tagnet.Titulo);
                    if (!chkSubCarpetasArtista.Checked)
                    {
                        carpeta_cancion = Path.Combine(carpeta_salida, String.Format("{0} - {1}{2}", artista, titulo, extencion));
                    }
                    else
                    {
                        var carpeta_artista = Path.Combine(carpeta_salida, artista);
                        if (!Directory.Exists(carpeta_artista))
                        {
                            Directory.CreateDirectory(carpeta_artista);
                        }
                        carpeta_cancion = Path.Combine(carpeta_artista, String.Format("{0} - {1}{2}", artista, titulo, extencion));
                    }
                }
                else
                {
                    // Files with no artist tag keep their original name inside _sinTag.
                    carpeta_cancion = Path.Combine(carpeta_sinTag, Path.GetFileName(cancion));
                }

                try
                {
                    // File.Copy does not overwrite, so a second file with the same artist and
                    // title throws; the empty catch skips it and counting goes on.
                    File.Copy(cancion, carpeta_cancion);
                }
                catch
                {
                }
                _contador++;
            }

            backCopia.ReportProgress(100);
        }

        private static string nombreValido(string texto)
        {
            var invalidos = Path.GetInvalidFileNameChars();
            // Each invalid file-name character becomes '_'; a null tag becomes an empty name.
            var nombre = new string((texto ?? "").Select(c => invalidos.Contains(c) ? '_' : c).ToArray());
            // A name made only of dots, such as "..", becomes "_"; an empty name is returned
            // unchanged.
            return nombre.Length > 0 && nombre.Trim('.').Length == 0 ? "_" : nombre;
        }

        private void botComenzar_Click(object sender, EventArgs e)
        {
            if (carpeta != "")
            {
                botComenzar.Enabled = false;
                leer();
                Directory.CreateDirectory(carpeta_salida);
                if (chkBorrarNoAudios.Checked)
                {
                    borrarNoAudios();
                }
                else
                {
                    lblBorrados.Text = "no borrar.";
                }
                backCopia.RunWorkerAsync();
            }
        }

        private void backCopia_DoWork(object sender, DoWorkEventArgs e)
        {
            copiar();
        }

        private void backCopia_ProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            Status.Text = _contador + " de " + _music.Count();
            progress.EditValue = e.ProgressPercentage;
            // Keeps the start button disabled for as long as progress is reported.
            botComenzar.Enabled = false;
        }

        private void backCopia_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            progress.EditValue = 0;
            // e.Error is set when copiar throws outside its try block, such as when creating a
            // folder fails; the bar has already been reset.
            if (e.Error != null)
            {
                Status.Text = "Error: " + e.Error.Message;
                return;
            }
            Status.Text = "Operación completada con exito.";
        }
    }
}
