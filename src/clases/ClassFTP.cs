/*
 * Uploads the station's playing data to an FTP server in the background: the cover thumbnail, the
 * history file, the current-song file and the next-song file, each enabled by its own setting.
 * enviarPorFTP starts one shared BackgroundWorker. Its DoWork runs ftpTransfer and stores the
 * outcome in _ftpBien, and the completion handler then writes a status line and raises
 * EnviadoPorFTP. InitFtp must run first. Static fields remember what was last sent, so an
 * unchanged cover or next-song text is not sent again. TestConexionFTP does a single synchronous
 * upload of the current-song file.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.IO;
using alleTia.Properties;
using System.Xml.Serialization;
using System.Net;
using System.Windows.Forms;

namespace alleTia.clases
{
    public class ClassFTP
    {
        /// <summary>
        /// Checksum of the last cover thumbnail uploaded; subirCover compares against it.
        /// </summary>
        private static string _checkSum = "";

        private static BackgroundWorker back;
        /// <summary>
        /// Result of the last ftpTransfer. It is written on the worker thread and read in
        /// back_RunWorkerCompleted after DoWork has returned.
        /// </summary>
        private static bool _ftpBien;
        /// <summary>
        /// Set by enviarPorFTP and read by ftpTransfer; when true, only the next-song file is
        /// uploaded.
        /// </summary>
        private static bool _subirSoloSiguiente;

        /// <summary>
        /// Time of the last successful upload, taken from datos.Now; a failed upload leaves it
        /// unchanged.
        /// </summary>
        public static DateTime lastUpdateFTP;
        
        /// <summary>
        /// Text of the current-song file as last read for upload by subirActual or TestConexionFTP.
        /// </summary>
        public static string ActualEnviado;
        /// <summary>
        /// Next-song text last uploaded; subirSiguiente skips the upload while the file still holds
        /// this same text.
        /// </summary>
        public static string SiguienteEnviado;
        
        public static event EventHandler<FTPEventArgs> EnviadoPorFTP;

        /// <summary>
        /// Raises EnviadoPorFTP with a null sender and the outcome, then records the time only when
        /// the upload succeeded.
        /// </summary>
        public static void LanzarEnviadoPorFTP(bool resultado)
        {
            if (EnviadoPorFTP != null)
            {
                EnviadoPorFTP(null, new FTPEventArgs(resultado));
            }
            if (resultado) lastUpdateFTP = datos.Now;
        }

        /// <summary>
        /// Creates the single worker that every enviarPorFTP call reuses. It must run before
        /// enviarPorFTP, which reads back.IsBusy.
        /// </summary>
        public static void InitFtp()
        {
            back = new BackgroundWorker();
            back.WorkerSupportsCancellation = true;
            back.DoWork += new DoWorkEventHandler(back_DoWork);
            back.RunWorkerCompleted += new RunWorkerCompletedEventHandler(back_RunWorkerCompleted);
        }

        /// <summary>
        /// Returns at once when FTP is disabled. When a transfer is already running, the call
        /// starts nothing and the request is not queued.
        /// </summary>
        public static void enviarPorFTP(bool soloSiguiente = false)
        {
            if (!Settings.Default.ftpHabilitado) return;
            _subirSoloSiguiente = soloSiguiente;
            if (back.IsBusy == false)
            {
                back.RunWorkerAsync();
            }
        }

        /// <summary>
        /// Synchronously uploads the current-song file under the ftpActual name to check the
        /// settings. It returns false without any network call when that local file is missing. On
        /// any failure it shows the exception message through datos.MensajeError and returns false.
        /// </summary>
        public static bool TestConexionFTP()
        {
            try
            {
                string ftpAddress = Settings.Default.ftpServidor;
                string username = Settings.Default.ftpUsuario;
                string password = Settings.Default.ftpClave;

                string path = Path.Combine(Settings.Default.folderDatos, Settings.Default.currentSongFile);

                string nombre = Settings.Default.ftpActual;

                if (File.Exists(path))
                {
                    using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
                    {
                        ActualEnviado = sr.ReadToEnd();

                        byte[] buffer = System.Text.Encoding.UTF8.GetBytes(ActualEnviado);

                        string webFolder = Settings.Default.ftpCarpetaWebRDS;

                        string ruta = String.Format("ftp://{0}/{1}/{2}", ftpAddress, webFolder, nombre);

                        WebRequest request = WebRequest.Create(ruta);
                        // STOR is the raw FTP command behind WebRequestMethods.Ftp.UploadFile,
                        // which the other uploads use.
                        request.Method = "STOR";
                        request.Credentials = new NetworkCredential(username, password);
                        Stream reqStream = request.GetRequestStream();
                        reqStream.Write(buffer, 0, buffer.Length); ;
                        reqStream.Close();
                    }
                }
                else
                {
                    return false;
                }
                
                return true;
            }

            catch (Exception ex)
            {
                datos.MensajeError(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Runs on the worker thread and passes its result through _ftpBien instead of e.Result.
        /// </summary>
        private static void back_DoWork(object sender, DoWorkEventArgs e)
        {
            _ftpBien = ftpTransfer();
        }

        /// <summary>
        /// Runs after DoWork finishes: it writes the status line, then notifies listeners with the
        /// same result.
        /// </summary>
        private static void back_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (!_ftpBien)
            {
                statusClass.writeStatus("Ftp Error", true, false);
            }

            else statusClass.writeStatus("Ftp Actualizado.", false, false);

            LanzarEnviadoPorFTP(_ftpBien);
        }

        /// <summary>
        /// Returns true when FTP is disabled or when every enabled upload completed. The first
        /// exception stops the remaining uploads, is logged, and makes the method return false.
        /// </summary>
        private static bool ftpTransfer()
        {
            //ojo aca, es un poco area peligrosa, capaz se indispone el control desde el otro hilo.??
            try
            {
                if (!Settings.Default.ftpHabilitado) return true;

                string ftpAddress = Settings.Default.ftpServidor;
                string username = Settings.Default.ftpUsuario;
                string password = Settings.Default.ftpClave;

                string carpetaWebRDS = Settings.Default.ftpCarpetaWebRDS;
                string carpetaWebImagen = Settings.Default.ftpCarpetaWebImagen;
                string nombreImagenWeb = string.Format("{0}{1}", Settings.Default.CoverMiniaturaName, Settings.Default.CoverImagenExtension);

                // The name is empty only when both settings are empty; in that case it is taken
                // from the local thumbnail path.
                if (nombreImagenWeb == "")
                {
                    nombreImagenWeb = Path.GetFileNameWithoutExtension(ClassCover.urlMiniaturaLocal) + ClassCover.FormatoDestino;
                }
                else
                {
                    // Either way the extension becomes ClassCover.FormatoDestino. Example: name
                    // cover with setting .png and FormatoDestino .jpg gives cover.jpg.
                    nombreImagenWeb = Path.GetFileNameWithoutExtension(nombreImagenWeb) + ClassCover.FormatoDestino;
                }

                // Full runs upload the cover, then the history, then the current song; the
                // next-song upload after this block runs in both modes.
                if (!_subirSoloSiguiente)
                {
                    subirCover(ftpAddress, username, password, carpetaWebImagen, nombreImagenWeb);
                    subirHisto(ftpAddress, username, password, carpetaWebRDS);
                    subirActual(ftpAddress, username, password, carpetaWebRDS);
                }

                subirSiguiente(ftpAddress, username, password, carpetaWebRDS);
                
                return true;
            }

            catch (Exception ex)
            {
                log.writeLine("FTP Error: " + ex.Message, LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Skipped unless ftpSubirImagen is set. It reads ClassCover.urlMiniaturaLocal, so a
        /// thumbnail must already have been written there.
        /// </summary>
        private static void subirCover(string ftpAddress, string username, string password, string carpetaWebImagen, string nombreImagenWeb)
        {
            if (Settings.Default.ftpSubirImagen)
            {
                string checkSum = activador.GetChecksum(ClassCover.urlMiniaturaLocal); //path Temporal.
                if (checkSum != _checkSum) //si es diferente a la que se subio, se sube, sino no.
                {
                    byte[] buffer = File.ReadAllBytes(ClassCover.urlMiniaturaLocal);
                
                    FtpWebRequest request = WebRequest.Create(String.Format("ftp://{0}/{1}/{2}", ftpAddress, carpetaWebImagen, nombreImagenWeb)) as FtpWebRequest;
                    request.Method = WebRequestMethods.Ftp.UploadFile;
                    request.Credentials = new NetworkCredential(username, password);
                    // Only this upload sets passive mode and binary transfer; binary keeps the
                    // image bytes unchanged.
                    request.UsePassive = Settings.Default.ftpModoPasivo; //recien me entere de esto. yeah.
                    request.UseBinary = true;
                
                    Stream stream = request.GetRequestStream();
                    stream.Write(buffer, 0, buffer.Length);
                    stream.Close();
                    // _checkSum is updated only after the bytes are written, so a failed upload is
                    // tried again on the next run.
                    _checkSum = checkSum;
                    stream.Flush(); //ojo aca
                }
            }
        }

        /// <summary>
        /// Skipped unless ftpSubirActual is set and the local current-song file exists. It uploads
        /// the full text as UTF-8 and keeps it in ActualEnviado.
        /// </summary>
        private static void subirActual(string ftpAddress, string username, string password, string carpetaWebRDS) 
        {
            //rutas corregidas para evitar el error del ipod.
            if (Settings.Default.ftpSubirActual)
            {
                string path = Path.Combine(Settings.Default.folderDatos, Settings.Default.currentSongFile);
                string nombre = Settings.Default.ftpActual;

                if (File.Exists(path))
                {
                    using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
                    {
                        ActualEnviado = sr.ReadToEnd();
                        sr.Close();

                        byte[] buffer = System.Text.Encoding.UTF8.GetBytes(ActualEnviado); //la otra manera. cambio utf8

                        WebRequest request = WebRequest.Create(String.Format("ftp://{0}/{1}/{2}", ftpAddress, carpetaWebRDS, nombre));
                        request.Method = WebRequestMethods.Ftp.UploadFile;
                        request.Credentials = new NetworkCredential(username, password);

                        Stream stream = request.GetRequestStream();
                        stream.Write(buffer, 0, buffer.Length);
                        stream.Close();
                    }
                }
            }
        }

        /// <summary>
        /// Skipped unless ftpSubirSiguiente is set and the next-song file exists; the upload goes
        /// under the ftpSiguiente name.
        /// </summary>
        private static void subirSiguiente(string ftpAddress, string username, string password, string carpetaWebRDS) 
        {
            if (Settings.Default.ftpSubirSiguiente)
            {
                string path = Path.Combine(Settings.Default.folderDatos, Settings.Default.nextSongFile);
                string nombre = Settings.Default.ftpSiguiente;

                if (File.Exists(path))
                {
                    using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
                    {

                        //evita repetir la subida del mismo link para el siguiente(para no lanzar la alerta innecesariamente)
                        string teoricoSiguiente = sr.ReadToEnd();
                        sr.Close();
                        // Returns before any network call when the text equals the last uploaded
                        // text. SiguienteEnviado is set only after the write, so a failed upload
                        // is tried again.
                        if (SiguienteEnviado == teoricoSiguiente) return;

                        byte[] buffer = System.Text.Encoding.UTF8.GetBytes(teoricoSiguiente);

                        WebRequest request = WebRequest.Create(String.Format("ftp://{0}/{1}/{2}", ftpAddress, carpetaWebRDS, nombre));

                        request.Method = WebRequestMethods.Ftp.UploadFile;
                        request.Credentials = new NetworkCredential(username, password);

                        Stream stream = request.GetRequestStream();
                        stream.Write(buffer, 0, buffer.Length);
                        stream.Close();
                        SiguienteEnviado = teoricoSiguiente;
                    }
                }
            }
        }

        /// <summary>
        /// Skipped unless ftpSubirHisto is set and the history file exists. The whole file is
        /// uploaded as UTF-8 on every run, with no check for changes.
        /// </summary>
        private static void subirHisto(string ftpAddress, string username, string password, string carpetaWebRDS) 
        {
            if (Settings.Default.ftpSubirHisto)
            {
                string path = Path.Combine(Settings.Default.folderDatos, Settings.Default.histoSongFile);
                string nombre = Settings.Default.ftpHisto;

                if (File.Exists(path))
                {
                    using (StreamReader sr = new StreamReader(path, Encoding.UTF8))
                    {
                        byte[] buffer = System.Text.Encoding.UTF8.GetBytes(sr.ReadToEnd());
                        sr.Close();

                        WebRequest request = WebRequest.Create(String.Format("ftp://{0}/{1}/{2}", ftpAddress, carpetaWebRDS, nombre));
                        request.Method = WebRequestMethods.Ftp.UploadFile;
                        request.Credentials = new NetworkCredential(username, password);

                        Stream stream = request.GetRequestStream();
                        stream.Write(buffer, 0, buffer.Length);
                        stream.Close();
                    }
                }
            }
        }
    }
}
