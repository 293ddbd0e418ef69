using System;
using System.Windows.Forms;
using alleTia.Properties;
using System.IO;
using System.Drawing;
using alleTia.clases;

namespace alleTia.clases
{
    /// <summary>
    /// Builds the 100x100 cover thumbnail that ClassFTP uploads, falling back to the station logo.
    /// </summary>
    public static class ClassCover
    {
        public static Bitmap logoRadioImg; //esto es la imagen default en imagenes
        public static string FormatoDestino; //png o jpg
        public static string urlMiniaturaLocal; //la url de la miniatura de cover en la carpeta de datos.
        public static Bitmap coverImageLocal; //bipmap de la imagen del radial.

        public static void initCover()
        {
            chechLogoEmisora();
            FormatoDestino = Settings.Default.CoverImagenExtension; //png o jpg
            // Any other value is reset to .jpg and saved, so the thumbnail always uses one of
            // these two formats.
            if (FormatoDestino != ".jpg" && FormatoDestino != ".png")
            {
                FormatoDestino = ".jpg"; //jpg en formato por si se borra en algun error.
                Settings.Default.CoverImagenExtension = FormatoDestino;
                Settings.Default.Save();
            }
        }

        /// <summary>
        /// si el coverImage es nulo volvemos a poner la imagen de radio.
        /// </summary>
        /// <param name="coverImage"></param>
        public static void setCoverImage(Bitmap coverImage)
        {
            // With FTP off nothing is written, and urlMiniaturaLocal stays as it was (null if
            // never set).
            if (!Settings.Default.ftpHabilitado) return;
            coverImageLocal = coverImage;
            escribirMiniaturaEnDisco();
        }

        public static byte[] GetBufferCover()
        {
            // Throws if no thumbnail has been written yet.
            byte[] buf = File.ReadAllBytes(urlMiniaturaLocal);
            return buf;
        }

        private static void chechLogoEmisora()
        {
            string logoEmisora = Path.Combine(Settings.Default.folderDatos, Settings.Default.ImagenEmisora);
            //si el logo esta, lo uso.
            try
            {
                if (File.Exists(logoEmisora))
                {
                    // Copying the image and disposing the one loaded from the file releases the
                    // lock GDI+ keeps on that file.
                    using (Bitmap img = new Bitmap(logoEmisora))
                    { logoRadioImg = new Bitmap(img); }
                }

                else
                {
                   logoRadioImg  = Resources.NOcoverAlleTia;
                }
            }
            catch //no lo pude abrir
            {
                log.writeLine("Se produjo un error intentando leer el logo de la emisora.", LogType.Error);
                logoRadioImg = Resources.NOcoverAlleTia;
                //lo borro de la memoria y config
                Settings.Default.ImagenEmisora = "";
                Settings.Default.Save();
            }
        }

        //crea la miniatura de cover en la carpeta de datos.
        private static void escribirMiniaturaEnDisco()
        {
            try
            {
                urlMiniaturaLocal = Path.Combine(Settings.Default.folderDatos, Settings.Default.CoverMiniaturaName + FormatoDestino);

                // The old file is removed first, and any later failure is swallowed, which leaves
                // no thumbnail on disk.
                if (File.Exists(urlMiniaturaLocal)) File.Delete(urlMiniaturaLocal);
                if (coverImageLocal == null)
                {
                    // The size is fixed at 100x100, so non-square images are stretched.
                    Image thumb = logoRadioImg.GetThumbnailImage(100, 100, null, new IntPtr());
                    if (FormatoDestino == ".jpg")
                        thumb.Save(urlMiniaturaLocal, System.Drawing.Imaging.ImageFormat.Jpeg);
                    else
                        thumb.Save(urlMiniaturaLocal, System.Drawing.Imaging.ImageFormat.Png);
                }
                else
                {
                    Image thumb = coverImageLocal.GetThumbnailImage(100, 100, null, new IntPtr());
                    if (FormatoDestino == ".jpg")
                        thumb.Save(urlMiniaturaLocal, System.Drawing.Imaging.ImageFormat.Jpeg);
                    else
                        thumb.Save(urlMiniaturaLocal, System.Drawing.Imaging.ImageFormat.Png);
                }
            }
            catch {}
        }
    }
}
