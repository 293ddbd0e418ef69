/*
 * Sorts a path or pseudo-name into a TipoAudio kind, picks an icon index for it, and can
 * optionally measure its playing time. Static helpers test extensions, file existence and folder
 * membership. The constructor tests kinds in a fixed order, so an existing file whose path
 * contains the folderArte text is Arte even if it has an audio extension. onRename walks every
 * playlist under the folderListas setting and swaps entries equal to the old name for the new one.
 * It rewrites changed lists through saveLista, which picks a writer by extension and raises
 * FavoritosModificado when favoritos.m3u was among them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using alleTia.clases;
using DevExpress.XtraTreeList.Nodes;
using System.Management;

namespace alleTia.clases
{
    public class ClassFuente
    {
        public TipoAudio Tipo { get; set; }  //de la fuente sea audio o lista
        public int Icono { get; set; }   //de la fuente sea audio o lista
        public string fileName { get; set; }
        public string Name { get; set; }
        public int Aleatorio { get; set; }
        public string DuracionStr { get; set; }
        public double Duracion { get; set; }
        /// <summary>
        /// Icon indexes for the HTH pseudo-sources. Every other kind uses the numeric value of its
        /// TipoAudio instead.
        /// </summary>
        public const int _imageHora = 8;
        public const int _imageTemperatura = 9;
        public const int _imageHumedad = 10;
        public const int _imageWebRadio = 11;

        /// <summary>
        /// When obtieneDuracion is false, the BASS probe is skipped and Duracion stays 0 and
        /// DuracionStr stays null.
        /// </summary>
        public ClassFuente(string arch, bool obtieneDuracion=true)
        {
            fileName = arch;
            Name = Path.GetFileName(arch);
            
            // HTH names are pseudo-sources, not files. fileName is replaced by a dotted keyword,
            // and any unrecognised HTH name falls to the hour case through the default label.
            if (esHTH(arch))
            {
                Tipo = TipoAudio.HTH;
                switch (arch)
                {
                    case "HTH - Temperatura":
                        this.fileName = ".temperature";
                        Icono = _imageTemperatura;
                        break;

                    case "HTH - Humedad":
                        this.fileName = ".humidity";
                        Icono = _imageHumedad;
                        break;

                    case "HTH - Hora":
                    default:
                        this.fileName = ".time";
                        Icono = _imageHora;
                        break;
                    
                }
            }
            else
            {
                if (esArte(arch))
                {
                    Tipo = TipoAudio.Arte;
                }
                else if (esAudio(arch))
                {
                    Tipo = TipoAudio.Audio;
                }
                else if (esCarpeta(arch))
                {
                    Tipo = TipoAudio.Carpeta;
                }
                else if (esListaM3U(arch))
                {
                    Tipo = TipoAudio.Lista;
                }
                else if (esListaROT(arch))
                {
                    Tipo = TipoAudio.Rotacion;
                }
                else if (esListaSEQ(arch))
                {
                    Tipo = TipoAudio.Secuencia;
                }
                else
                {
                    Tipo = TipoAudio.NoAudio;
                }

                // Icono reuses the enum value as an image index, so the icon depends on the
                // numeric values of the TipoAudio members.
                Icono = (int)Tipo;
            }
            if (obtieneDuracion)
            {
                if (Tipo == TipoAudio.Audio || Tipo == TipoAudio.Arte)
                {
                    // getDuracion returns -1 when BASS cannot open the file. That case is stored
                    // as 0 with empty text.
                    Duracion = BassInterface.getDuracion(arch);
                    if (Duracion != -1)
                    {
                        DuracionStr = BassInterface.GetDurationStrLarga(Duracion);
                    }
                    else
                    {
                        DuracionStr = "";
                        Duracion = 0;
                    }
                }
                else
                {
                    Duracion = 0;
                    DuracionStr = "";
                }
            }

            
        }

        /// <summary>
        /// True only for names that start with HTH and have no extension. For example, "HTH - Hora"
        /// qualifies but "HTH.mp3" does not.
        /// </summary>
        public bool esHTH(string arch)
        {
            if (arch == "") return false;
            else
            {
                return arch.StartsWith("HTH") && Path.GetExtension(arch) == "";
            }
        }
        public static bool esCarpeta(string filename)
        {
            if (filename == "") return false;
            else return (Directory.Exists(filename));
        }
        /// <summary>
        /// This is a substring match against the folderArte setting. Any existing directory whose
        /// path contains that text counts, not only folders below it.
        /// </summary>
        public static bool esCarpetaDeArte(string filename)
        {
            if (filename == "") return false;
            else return (Directory.Exists(filename) && filename.Contains(Properties.Settings.Default.folderArte));
        }
        /// <summary>
        /// Extensions are lowercased before comparison, so entries in AudioExtensions.extAudio only
        /// match if written in lowercase with the dot. A matching extension alone is not enough:
        /// the file must also exist.
        /// </summary>
        public static bool esAudio(string filename)
        {
            if (filename == "") return false;
            bool bret = false;
            foreach (string ext in AudioExtensions.extAudio)
            {
                if (Path.GetExtension(filename).ToLower() == ext)
                {
                    bret = true;
                    break;
                }
            }
            if (File.Exists(filename))
                return bret;
            else return false;
        }
        /// <summary>
        /// Any existing file whose path contains the folderArte text is Arte, whatever its
        /// extension.
        /// </summary>
        public static bool esArte(string filename)
        {
            if (filename == "") return false;
            bool bret = filename.Contains(Properties.Settings.Default.folderArte);
            if (File.Exists(filename))
                return bret;
            else return false;
        }
        /// <summary>
        /// Unlike esAudio, existence is not checked. Only the lowercased extension is compared with
        /// AudioExtensions.extLista.
        /// </summary>
        public static bool esLista(string filename)
        {
            if (filename == "") return false;
            bool bret = false;
            foreach (string ext in AudioExtensions.extLista)
            {
                if (Path.GetExtension(filename).ToLower() == ext)
                {
                    bret = true;
                    break;
                }
            }
            return bret;
        }
        public static bool esListaM3U(string filename)
        {
            if ((Path.GetExtension(filename)).ToLower() == ".m3u") return true;
            else return false;
        }
        public static bool esListaROT(string filename)
        {
            if ((Path.GetExtension(filename)).ToLower() == ".rot") return true;
            else return false;
        }
        /// <summary>
        /// .pls is grouped with .seq here, so the constructor gives it TipoAudio.Secuencia.
        /// saveLista separates the two again when writing.
        /// </summary>
        public static bool esListaSEQ(string filename)
        {
            string s = Path.GetExtension(filename).ToLower();
            if (s == ".seq" || s==".pls") return true;
            else return false;
        }

        /// <summary>
        /// Reset at the start of each onRename and set by saveLista. After onRename returns, it
        /// tells whether favoritos.m3u was rewritten during that call.
        /// </summary>
        public static bool FavoritosModificado { get; set; }
        private static string _fileFavoritos;
        /// <summary>
        /// Searches recursively through every subfolder. Directory.GetFiles throws if the folder
        /// does not exist.
        /// </summary>
        public static List<string> getListas(string folder)
        {
            List<string> list = new List<string>();

            string[] files = Directory.GetFiles(folder, "*.*", SearchOption.AllDirectories);
            foreach (string file in files)
            {
                if (esLista(file))
                {
                    list.Add(file);
                }
            }

            return list;
        }


        /// <summary>
        /// Each stored entry is compared with oldName by exact, case-sensitive string equality.
        /// Entries written with different casing or in another form are left as they are.
        /// </summary>
        public static void onRename(RenameEventArgs e)
        {
            FavoritosModificado = false;
            _fileFavoritos = Path.Combine(alleTia.Properties.Settings.Default.folderListas, "favoritos.m3u");
            string folder = alleTia.Properties.Settings.Default.folderListas;
            List<string> listasdelusuario = getListas(folder);
            foreach (string lista in listasdelusuario)
            {
                List<string> songs = ClassM3U.getItems(lista);
                bool cambio = false;
                for (int i = 0; i < songs.Count; i++)
                {
                    if (songs[i] == e.oldName)
                    {
                        songs[i] = e.newName;
                        cambio = true;
                    }
                }
                // Only lists with at least one replaced entry are rewritten. Untouched lists keep
                // their files.
                if (cambio == true)
                {
                    saveLista(lista, songs);
                }
            }


        }
        /// <summary>
        /// _fileFavoritos is assigned only in onRename, and that is this method's only caller.
        /// Lists whose extension matches none of the branches are not written.
        /// </summary>
        private static void saveLista(string lista, List<string> songs)
        {
            if (_fileFavoritos == lista)
            {
                FavoritosModificado = true;
            }
            if (esListaM3U(lista))
            {
                ClassM3U.saveAsM3U(lista, songs);
            }
            else if (esListaROT(lista))
            {
                ClassM3U.saveAsRot(lista, songs, 1);
            }
            else if (esListaSEQ(lista))
            {
                // The whole path is lowercased first, so ".SEQ" is treated like ".seq". Any other
                // extension in this branch goes to saveAsPls.
                if(Path.GetExtension(lista.ToLower())==".seq")
                    ClassM3U.saveAsSeq(lista, songs);
                else
                    ClassM3U.saveAsPls(lista, songs);
            }
        }

    }
}
