/*
 * Reads and writes playlist files and turns them into lists of entries: plain file paths, stream
 * entries carried as "url|title|duration" strings, and three display names that stand for the
 * .time, .temperature and .humidity tokens. getAudiosFromM3U parses M3U lists, and
 * getAudiosFromSeq parses the "[playlist]" key=value format used for sequences and rotations. The
 * rotation readers build on the sequence reader and rely on the shared static
 * nexIndex_UltimaRotacionLeida, which that reader sets. They then rewrite the file's NextIndex
 * through actualizoSiguiente, so each pick advances the rotation on disk. getAudios expands nested
 * lists through getRecursivo, which calls getAudios again. saveAsM3U and saveAsRot write the
 * formats back, and the Convert methods chain a reader to a writer.
 */
using System;
using System.IO;
using System.Text;
using System.Collections.Generic;

using System.Windows.Forms;
using alleTia.clases;

namespace alleTia
{
    public class ClassM3U
    {
        /// <summary>
        /// Shared between calls: getAudiosFromSeq and getAudiosFromSeqViejo set it from the
        /// NextIndex line of the file they read, and both getAudiosFromRot overloads read it as a
        /// 1-based position. A file with no NextIndex line leaves the previous value in place, so
        /// the rotation methods depend on reading their own file just before they index.
        /// </summary>
        public static int nexIndex_UltimaRotacionLeida;

        /// <summary>
        /// Calcula la cantidad de items que tiene un m3u
        /// si encuentra una carpeta suma la cantidad de itms dentro de la carpeta y sus subcarpetas
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static int getTotalItems(string filename)
        {
            // Audio classifies the path through Tipo. A folder is counted as every music file in
            // it and in all its subfolders.
            Audio audio = new Audio(filename);
            if (audio.Tipo == TipoAudio.Carpeta)
            {
                return datos.GetMusicFiles(filename, "*.*",SearchOption.AllDirectories).Count;
            }
            else
            {
                // For anything else, getAudios expands nested lists and reads rotations in full.
                // Any folder entries left in the result are then replaced by their music files
                // before the count.
                List<String> audios = getAudios(filename,false);
                for(int i = 0; i < audios.Count; i++)
                {
                    if (IsCarpeta(audios[i]))
                    {
                        List<String> carpetaContenido =
                            datos.GetMusicFiles(audios[i], "*.*", SearchOption.AllDirectories);
                        // Removing the folder and stepping i back keeps the loop on the element
                        // that slid into the freed slot. The appended files go at the end and are
                        // checked later. Example: [a.mp3, Folder] with three files in Folder
                        // becomes [a.mp3, x, y, z] and the count is 4.
                        audios.RemoveAt(i);
                        i--;
                        foreach (string item in carpetaContenido)
                        {
                            audios.Add(item);
                        }
                    }
                }

                int a=audios.Count;
                audios = null;
                return a;
            }            
        }

        /// <summary>
        /// Classifies only by Audio.Tipo. Nothing is opened or listed.
        /// </summary>
        public static bool IsCarpeta(string param1)
        {
            Audio au = new Audio(param1);
            return au.Tipo == TipoAudio.Carpeta;
        }

        /// <summary>
        /// Counts one level only. A folder counts its music files recursively, and a list, sequence
        /// or rotation counts its own entries without expanding nested lists. Any other type gives
        /// 0.
        /// </summary>
        public static int GetCantItems(string filename)
        {
            Audio audio = new Audio(filename);
            List<string> items = new List<string>();
            switch (audio.Tipo)
            {
                case TipoAudio.Carpeta:
                    items = datos.GetMusicFiles(filename, "*.*", SearchOption.AllDirectories);
                    break;
                case TipoAudio.Lista:
                    items = getAudiosFromM3U(audio.FullName);
                    break;
                case TipoAudio.Secuencia:
                    items = getAudiosFromSeq(audio.FullName);
                    break;
                case TipoAudio.Rotacion:
                    items = getAudiosFromRot(audio.FullName, false);
                    break;
            }
            int a = items.Count;
            items = null;
            return a;
        }


        /// <summary>
        ///recursivo, si hay un rot/seq llama recursivamente 
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="rotacionSoloSiguiente">Solo para rotaciones, indica que solo de lee el audio que sigue</param>
        /// <returns></returns>
        public static List<String> getAudios(string filename,bool rotacionSoloSiguiente)
        {
            // Folders and plain audio files match no case and give an empty list. With
            // rotacionSoloSiguiente true, each rotation reached here or inside getRecursivo
            // contributes only its current entry and advances its NextIndex in the file, so this
            // call can change files on disk.
            Audio audio = new Audio(filename);
            List<string> items = new List<string>();
            switch (audio.Tipo)
            {
                case TipoAudio.Lista:
                    items = getAudiosFromM3U(audio.FullName);
                    break;
                case TipoAudio.Secuencia:
                    items = getAudiosFromSeq(audio.FullName);
                    break;
                case TipoAudio.Rotacion:
                    items = getAudiosFromRot(audio.FullName, rotacionSoloSiguiente);
                    break;
            }

            // getRecursivo edits the list in place and returns the same instance.
            items = getRecursivo(items,rotacionSoloSiguiente);
            return items;
        }

        /// <summary>
        /// NO recursivo, solo trae los item de lo que acaba de indicar, es decir NO Mete Recursivamente los
        /// rot/seq internos
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static List<String> getAudiosSinRecursivo(string filename)
        {
            // Same dispatch as getAudios without the expansion step. Rotations are read in full,
            // so their NextIndex line is left unchanged on disk, although the shared static is
            // still updated.
            Audio audio = new Audio(filename);
            List<string> items = new List<string>();
            switch (audio.Tipo)
            {
                case TipoAudio.Lista:
                    items = getAudiosFromM3U(audio.FullName);
                    break;
                case TipoAudio.Secuencia:
                    items = getAudiosFromSeq(audio.FullName);
                    break;
                case TipoAudio.Rotacion:
                    items = getAudiosFromRot(audio.FullName, false);
                    break;
            }
            return items;
        }

        /// <summary>
        /// No recursivo
        /// Busco los items de un archivo 
        /// Si es carpeta, lo tomo como tal
        /// Si es lista, secuencia o rotacion, busco los items de ellos, pero no toco recursivamente
        /// el contenido interior de estos, porque ya falla uno abajo NO Lo saco que sigue volviendo
        /// para arriba al menos uno tiene que funcionar Tenes que leer todo el arbol 
        /// esta es la base desde la cual lees el arbol de audios
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static List<String> getItems(string filename)
        {
            // A folder comes back as a single entry that names the folder itself, not its
            // contents. A type that matches no case gives an empty list.
            clases.ClassFuente f = new clases.ClassFuente(filename, true);
            List<string> items = new List<string>();

            switch (f.Tipo)
            {
                case TipoAudio.Carpeta:
                    items.Add(filename);
                    break;
                case TipoAudio.Lista:
                    items = getAudiosFromM3U(f.fileName);
                    break;
                case TipoAudio.Secuencia:
                    items = getAudiosFromSeq(f.fileName);
                    break;
                case TipoAudio.Rotacion:
                    items = getAudiosFromRot(f.fileName, false);
                    break;
            }

            return items;
        }

        /// <summary>
        /// Lee el filename y devuelve todos los items del mismo
        /// Si filename es Carpeta, te devuelve al contenido
        /// Pero NO hace recursivo, no trae los subaudios de rotaciones o secuencias
        /// Las listas las trae sin expandirlas
        /// </summary>
        /// <param name="filename"></param>
        /// <returns></returns>
        public static List<String> getItemsNoRecursivo(string filename)
        {
            // A sequence is returned as its own path rather than its entries, and a folder as
            // itself. Lists and rotations are read one level deep.
            Audio audio = new Audio(filename);
            List<string> items = new List<string>();

            switch (audio.Tipo)
            {
                case TipoAudio.Carpeta:
                    items.Add(filename);
                    break;
                case TipoAudio.Lista:
                    items = getAudiosFromM3U(audio.FullName);
                    break;
                case TipoAudio.Secuencia:
                    items.Add(audio.FullName);
                    break;
                case TipoAudio.Rotacion:
                    items = getAudiosFromRot(audio.FullName, false);
                    break;
            }

            if (todosAudios(items))
            {
                items.Clear();
                items.Add(filename);
            }
            return items;
        }


        /// <summary>
        /// Immediate subfolders come first, then the music files directly inside the folder.
        /// Neither is searched further down.
        /// </summary>
        private static List<string> getAudiosFromCarpeta(string filename)
        {
            List<string> audios = new List<string>();

            string[] carpetas = Directory.GetDirectories(filename);

            foreach (string s in carpetas)
            {
                audios.Add(s);
            }

            audios.AddRange(datos.GetMusicFiles(filename, "*.*", SearchOption.TopDirectoryOnly));

            return audios;
        }
        /// <summary>
        /// Stops at the first entry that is not TipoAudio.Audio. An empty list gives true.
        /// </summary>
        private static bool todosAudios(List<string> audiosInternos)
        {
            bool ret = true;
            for (int i = 0; i < audiosInternos.Count; i++)
            {
                Audio a = new Audio(audiosInternos[i]);
                if (a.Tipo != TipoAudio.Audio)
                {
                    ret = false;
                    break;
                }
            }
            return ret;
        }

        /// <summary>
        /// Returns an empty list unless the file exists and is classified as a list. If an
        /// exception is thrown mid-read, the streams are closed and the entries collected so far
        /// are still returned.
        /// </summary>
        public static List<string> getAudiosFromM3U(string filename)
        {
            List<string> retList = new List<string>();
            string extinf = "";
            // Relative entries are resolved against the folder that holds the playlist.
            string carpeta = Path.GetDirectoryName(filename);

            Audio a = new Audio(filename);

            if (a.Exists && a.Tipo == TipoAudio.Lista)
            {
                FileStream fs = null;
                StreamReader sr = null;
                try
                {
                    fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                    sr = new StreamReader(fs, Encoding.Default);

                    string sLine;
                    while ((sLine = sr.ReadLine()) != null)
                    {
                        if (sLine == ".time")
                        {
                            retList.Add("HTH - Hora");
                        }
                        else if (sLine == ".temperature")
                        {
                            retList.Add("HTH - Temperatura");
                        }
                        else if (sLine == ".humidity")
                        {
                            retList.Add("HTH - Humedad");
                        }
                        else if ((sLine.Length > 0) && (sLine.Substring(0, 1) != "#") && (sLine.Substring(0, 1) != "\n"))
                        {
                            string aAgregar;
                            // A stream entry is only added when an #EXTINF line came before it,
                            // and an http line without one is dropped. The duration in #EXTINF is
                            // read as milliseconds, matching saveAsM3U, which multiplies by 1000.
                            if (sLine.ToLower().StartsWith("http://"))
                            {
                                aAgregar = sLine;
                                if (extinf != "")
                                {
                                    //Si es una radio a la ruta le concateno el separador la descripcion y la duracion
                                    try
                                    {
                                        string[] temp = extinf.Split(new char[] { ',' });
                                        aAgregar = aAgregar + "|" + temp[1];
                                        // A length of -1 means unknown and is treated as zero.
                                        if (temp[0] == "-1")
                                        {
                                            temp[0] = "0";
                                        }
                                        aAgregar = aAgregar + "|" + BassInterface.GetDurationStrLarga(Convert.ToDouble(temp[0]) / 1000);
                                    }
                                    catch
                                    {
                                        //Si se rompe en el split
                                        aAgregar = string.Format("{0}|{0}|{1}", sLine, "00:00");
                                    }
                                    extinf = "";
                                    retList.Add(aAgregar);
                                }

                            }
                            else
                            {
                                // The entry is split at its last backslash and combined with the
                                // playlist folder. Path.Combine drops carpeta when subC is rooted,
                                // so absolute entries stay absolute. Example: a playlist in
                                // C:\Lists with the line "..\Music\a.mp3" becomes C:\Music\a.mp3
                                // after GetFullPath.
                                string arch = sLine.Substring(sLine.LastIndexOf(@"\") + 1);
                                string subC = sLine.LastIndexOf(@"\") >= 0 ? sLine.Substring(0, sLine.LastIndexOf(@"\")) : "";
                              
                                //NO los verifico Exists
                                aAgregar = Path.Combine(carpeta, subC, arch);

                                aAgregar = Path.GetFullPath(aAgregar);
                                retList.Add(aAgregar);
                                // Clearing extinf keeps a pending #EXTINF from attaching to a
                                // later stream line.
                                extinf = "";
                            }
                        }
                        else if (sLine.StartsWith("#EXTINF:"))
                        {
                            // Keeps the text after the tag, such as "5000,Radio", for the next
                            // stream line.
                            extinf = sLine.Replace("#EXTINF:", "");
                        }
                    }
                    fs.Close();
                    sr.Close();
                }
                catch
                {
                    if (fs != null)
                    {
                        fs.Close();
                    }
                    if (sr != null)
                    {
                        sr.Close();
                    }
                }
            }
            return retList;
        }
        /// <summary>
        /// Line-by-line reader for the same key=value format. It only picks up File and NextIndex
        /// lines, and unlike getAudiosFromSeq it does not build stream entries.
        /// </summary>
        public static List<string> getAudiosFromSeqViejo(string filename)
        {
            List<string> retList = new List<string>();


            //ahora va a buscar la ruta dentro de la lista, si esta en la lista lo cargo sino paso al siguiente		  
            Audio a = new Audio(filename);

            if (a.Exists)
            {
                if (a.Tipo == TipoAudio.Secuencia || a.Tipo == TipoAudio.Rotacion)
                {
                    FileStream fs = null;
                    StreamReader sr = null;
                    try
                    {
                        fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                        sr = new StreamReader(fs, Encoding.Default);

                        string sLine;
                        while ((sLine = sr.ReadLine()) != null)
                        {

                            //----------------------------------
                            //buscando el "Ruta Completa (incluyento el archivo)"
                            if ((sLine.Length > 0) && (sLine.Substring(0, 4).ToLower() == "file") && (sLine.Substring(0, 1) != "\n"))
                            {
                                string[] s1 = sLine.Split(new char[] { '=' });

                                string archivo = s1[1];
                                if (archivo == ".time" || archivo == ".temperature" || archivo == ".humidity")
                                {
                                    string nombre =
                                        archivo == ".time"
                                            ? "HTH - Hora"
                                            : (archivo == ".temperature" ? "HTH - Temperatura" : "HTH - Humedad");
                                    retList.Add(nombre);
                                }
                                else
                                {
                                    // GetFullPath resolves a relative entry against the process's
                                    // current directory, not the playlist folder, and normalises
                                    // absolute ones.
                                    archivo = Path.GetFullPath(archivo);// Para tratarlo de una erdnada igual que los m3u

                                    retList.Add(archivo);
                                }
                            }

                            //si es una rotacion buscar donde va la aguja
                            if ((sLine.Length > 0) && (sLine.Substring(0, 9).ToLower() == "nextindex") && (sLine.Substring(0, 1) != "\n"))
                            {
                                string[] s1 = sLine.Split(new char[] { '=' });
                                try
                                {
                                    // A value that is non-numeric or outside Int16 range falls
                                    // back to 1.
                                    nexIndex_UltimaRotacionLeida = Convert.ToInt16(s1[1]);

                                }
                                catch
                                {
                                    nexIndex_UltimaRotacionLeida = 1;
                                }
                            }
                        }
                        fs.Close();
                        sr.Close();
                    }
                    catch
                    {
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        if (sr != null)
                        {
                            sr.Close();
                        }
                    }
                }
            }

            return retList;
        }

        /// <summary>
        /// Reads every line first so a stream entry can look ahead at its next two lines. Any
        /// exception, such as missing look-ahead lines or a bad duration, closes the streams and
        /// returns the entries collected so far. Local paths are returned exactly as written, with
        /// no normalising.
        /// </summary>
        public static List<string> getAudiosFromSeq(string filename)
        {
		List<string> retList = new List<string>();
            List<string> list1 = new List<string>();
		//ahora va a buscar la ruta dentro de la lista, si esta en la lista lo cargo sino paso al siguiente		  
		Audio a = new Audio(filename);
		
		if(a.Exists)
		{			
			if(a.Tipo == TipoAudio.Secuencia || a.Tipo == TipoAudio.Rotacion)
			{		
				FileStream fs = null;
				StreamReader sr = null;
				try																
				{				
					fs = new FileStream(filename,FileMode.Open,FileAccess.Read);     				
					sr = new StreamReader(fs,Encoding.Default);

                    string sLine;
					while ((sLine = sr.ReadLine()) != null)
                    {
                        list1.Add(sLine);
                    }
					fs.Close();					
					sr.Close();
					
                    for (int i = 0; i < list1.Count; i++)
				    {
                        string[] s1; 
                        //----------------------------------
                        //buscando el "Ruta Completa (incluyento el archivo)"
                        if (list1[i].ToLower().StartsWith("file"))
                        {
                             // Only the text between the first and second '=' is kept, so a value
                             // containing '=' is cut at that point.
                             s1 = list1[i].Split(new char[] { '=' });
                            string archivo = s1[1];
                            if (s1[1].ToLower().StartsWith("http://"))
                            {
                                string[] d1 = list1[i + 1].Split(new char[] { '=' });
                                string[] d2 = list1[i + 2].Split(new char[] { '=' });
                                archivo = string.Format("{0}|{1}|{2}", archivo, d1[1],
                                    BassInterface.GetDurationStrLarga(Convert.ToDouble(d2[1]) / 1000));
                            }
                            // Tokens become the same display names the M3U reader uses, and
                            // aTokens reverses this when writing.
                            switch (archivo)
                            {
                                case ".time":
                                    archivo = "HTH - Hora";
                                    break;
                                case ".temperature":
                                    archivo = "HTH - Temperatura";
                                    break;
                                case ".humidity":
                                    archivo = "HTH - Humedad";
                                    break;
                            }
                            retList.Add(archivo);
                        }

                        //si es una rotacion buscar donde va la aguja
                        if (list1[i].ToLower().StartsWith("nextindex"))
                        {
                            s1 = list1[i].Split(new char[] { '=' });
                            try
                            {
                                // A value that is non-numeric or beyond Int16 range sets the
                                // position to 1.
                                nexIndex_UltimaRotacionLeida = Convert.ToInt16(s1[1]);
                            }
                            catch
                            {
                                nexIndex_UltimaRotacionLeida = 1;
                            }
                        }
                    }
                }
				catch 
				{				
					if(fs != null)
					{
					    fs.Close();
					}
					if(sr != null)
					{
					    sr.Close();
					}
				}		
			}		
		}
		
		return retList;	
        }

        /// <summary>
        /// Ronda sobre las siguentes tomadas
        /// </summary>
        /// <param name="filename"></param>
        /// <param name="soloSiguiente">Solo toma la siguente dentro de la rotacion</param>
        /// <returns></returns>
        public static List<string> getAudiosFromRot(string filename, bool soloSiguiente)
        {
            // The sequence read sets nexIndex_UltimaRotacionLeida, and with soloSiguiente that
            // 1-based position picks the single entry to return before actualizoSiguiente advances
            // the file. Example: 3 entries and NextIndex=3 returns the third entry and rewrites
            // NextIndex=1. A position of 0 or above Count throws. The catch then rewrites the
            // whole file through saveAsRot with NextIndex=1 and returns the first entry.
            List<string> l = getAudiosFromSeq(filename);
            if (soloSiguiente && l.Count > 0)
            {
                try
                {
                    string a = l[nexIndex_UltimaRotacionLeida - 1];
                    actualizoSiguiente(filename);
                    l.Clear();
                    l.Add(a);   
                }
                catch
                {
                    //puede ser que el nextindex de afuera es mayor a la cantidad de los items de la rotacion
                    //lo pongo en 1 y tomo el primero
					if(l.Count > 0)
					{
                        saveAsRot(filename,l,1);                    
						string a = l[0];
					    l.Clear();
					    l.Add(a);	
					}
                   
                }
            }
            return l;            
        }

        /// <summary>
        /// Same selection as the list overload, but returns the entry itself and reports the total
        /// entry count through cant. It returns an empty string when the file has no entries.
        /// </summary>
        public static string getAudiosFromRot(string filename, out int cant)
        {
            List<string> l = getAudiosFromSeq(filename);
            cant = l.Count;
            if (l.Count > 0)
            {
                try
                {
                    string a = l[nexIndex_UltimaRotacionLeida - 1];
                    actualizoSiguiente(filename);
                    return a;
                }
                catch
                {
                    //puede ser que el nextindex de afuera es mayor a la cantidad de los items de la rotacion
                    //lo pongo en 1 y tomo el primero
                    if (l.Count > 0)
                    {
                        saveAsRot(filename, l, 1);
                        string a = l[0];
                        
                        return a;
                    }
                    else
                    {
                        return string.Empty;
                    }

                }

            }
            else
            {
                return string.Empty;
            }
            
        }

        /// <summary>
        /// Turns display names back into their tokens, which is the reverse of the mapping in the
        /// readers. Every other entry is copied unchanged.
        /// </summary>
        private static List<string> aTokens(List<string> items)
        {
            List<string> ret = new List<string>();
            foreach (string s in items)
            {
                if (s == "HTH - Hora") ret.Add(".time");
                else if (s == "HTH - Temperatura") ret.Add(".temperature");
                else if (s == "HTH - Humedad") ret.Add(".humidity");
                else ret.Add(s);
            }
            return ret;
        }

        /// <summary>
        /// Each pass rereads the file and advances it, so the result follows the rotation order and
        /// wraps at the end. Example: 4 entries, NextIndex=3 and cant 3 give entries 3, 4 and 1,
        /// and the file is left at NextIndex=2.
        /// </summary>
        public static List<string> getManyAudiosFromRot(string filename, int cant)
        {
            List<string> ret = new List<string>();
            for (int i = 0; i < cant; i++)
            {
                ret.AddRange(getAudiosFromRot(filename, true));    
            }
            
            return ret;
        }


        /// <summary>
        /// Creates or overwrites the file. Any exception, such as a stream entry with fewer than
        /// three '|' parts, makes the method return false.
        /// </summary>
        public static bool saveAsM3U(string m3uName, List<string> songs)
        {
            try
            {
                string filename = m3uName;
                FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                StreamWriter sw = new StreamWriter(fs, Encoding.Default);

                sw.WriteLine("#EXTM3U");

                foreach (string song in songs)
                {
                    if (song.ToLower().StartsWith("http://"))
                    {
                        string[] temp = song.Split(new char[] { '|' });
                        // The parsed duration is written in milliseconds, which getAudiosFromM3U
                        // divides back by 1000. If getDuracionDesdeStr yields 5, the line is
                        // "#EXTINF:5000,Title".
                        long duracion = 1000 * Convert.ToInt64(BassInterface.getDuracionDesdeStr(temp[2]));
                        sw.WriteLine(string.Format("#EXTINF:{0},{1}", duracion, temp[1]));
                        sw.WriteLine(temp[0]);
                    }
                    else
                    {
                        sw.WriteLine(song);
                    }
                }
                sw.Close();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// A pls file is the same format as a rotation but has no NextIndex line, because -1
        /// suppresses it.
        /// </summary>
        public static bool saveAsPls(string plsName, List<string> songs)
        {
            return saveAsRot(plsName, songs, -1);
        }

        /// <summary>
        /// Sequences are written exactly like pls files.
        /// </summary>
        public static bool saveAsSeq(string seqName, List<string> songs)
        {
            return saveAsRot(seqName, songs, -1);
        }

        /// <summary>
        /// An empty list returns false without creating or touching the file. Each entry is written
        /// as File, Title and Lenght lines in that order, which getAudiosFromSeq reads by position.
        /// The file ends with NumberOfEntries, an optional NextIndex and Version=2.
        /// </summary>
        public static bool saveAsRot(string rotName, List<string> songs, int nextindex = 1)
        {
            try
            {
                if (songs.Count > 0)
                {
                    string filename = rotName;
                    FileStream fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                    StreamWriter sw = new StreamWriter(fs, Encoding.Default);
                    sw.WriteLine("[playlist]");
                    sw.WriteLine();
                    int i = 1;

                    // The readers turn announcement tokens into display names, which are written
                    // back as tokens here.
                    foreach (string song in aTokens(songs))
                    {
                        string song1;
                        string desc;
                        string lenght;

                        // Tokens are stored with their display name as the title and -1 as an
                        // unknown length.
                        if (song == ".time" || song == ".temperature" || song == ".humidity")
                        {
                            song1 = song;
                            lenght = "-1";
                            desc = song == ".time"
                                       ? "HTH - Hora"
                                       : (song == ".temperature" ? "HTH - Temperatura" : "HTH - Humedad");
                        }
                        else if (song.ToLower().StartsWith("http://"))
                        {
                            string[] temp = song.Split(new char[] { '|' });
                            long duracion = 1000 * Convert.ToInt64(BassInterface.getDuracionDesdeStr(temp[2]));
                            song1 = temp[0];
                            desc = temp[1];
                            lenght = duracion.ToString();//en milisegundos
                        }
                        else
                        {
                            // Local entries are normalised to full paths, and the file name
                            // becomes the title.
                            song1 = Path.GetFullPath(song);
                            desc = Path.GetFileName(song);
                            lenght = "-1";
                        }

                        //Escribo
                        sw.WriteLine(string.Format("File{0}={1}", i, song1));
                        sw.WriteLine(string.Format("Title{0}={1}", i, desc));
                        sw.WriteLine(string.Format("Lenght{0}={1}", i, lenght));//en milisegundos
                        sw.WriteLine();
                        i++;
                    }

                    sw.WriteLine();
                    // i was incremented after each entry, so i - 1 is the number written. Three
                    // songs leave i at 4 and write 3.
                    sw.WriteLine(string.Format("NumberOfEntries={0}", i - 1));
                    if (nextindex != -1)
                    {
                        int ni = 0;
                        // Values up to the entry count plus one are kept, and larger ones are
                        // written as count + 1. With 3 songs, 7 becomes 4, which the rotation
                        // reader finds out of range and resets to 1. Zero and other negative
                        // values are written unchanged.
                        if (i >= nextindex)
                        {
                            ni = nextindex;
                        }
                        else
                        {
                            ni = i;
                        }
                        sw.WriteLine("NextIndex={0}", ni);
                    }

                    sw.WriteLine("Version=2");
                    sw.Close();
                    return true;
                }
                else
                {
                    return false;
                }

            }
            catch
            {
                return false;
            }

        }
        /// <summary>
        /// Writes a .pls with the same base name next to the M3U and deletes the source only after
        /// a successful write. An empty M3U, or a name that getPlsName cannot build, returns false
        /// and keeps the source.
        /// </summary>
        public static bool ConvertM3uToPls(string filename, bool borraOrigen)
        {
            try
            {
                List<string> ls = getAudiosFromM3U(filename);
                string name = getPlsName(filename);

                if (saveAsPls(name, ls))
                {
                    if (borraOrigen)
                    {
                        File.Delete(filename);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Same as ConvertM3uToPls, but writes a .rot file with the given NextIndex, clamped as
        /// saveAsRot does.
        /// </summary>
        public static bool ConvertM3uToROT(string filename, int nextindex, bool borraOrigen)
        {
            try
            {
                List<string> ls = getAudiosFromM3U(filename);
                string name = getRotName(filename);

                if (saveAsRot(name, ls, nextindex))
                {
                    if (borraOrigen)
                    {
                        File.Delete(filename);
                    }
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// voyporX is taken as a 0-based position and stored 1-based, so 2 is written as
        /// NextIndex=3. The value is only written where the file already has a NextIndex line.
        /// </summary>
        public static void RotacionSetIndex(string fileName, int voyporX)
        {
            actualizoSiguiente(fileName, voyporX + 1);
        }

        /// <summary>
		///  dentreo del rot ,actualizo cual va a ser el siguente 
		/// </summary>
		/// <param name="filename"></param>		
		private static void actualizoSiguiente(string filename, int valor = -1)
        {
            //cargo en la matriz lo que hay en el rot
            List<string> retList = new List<string>();
            // Works in two phases: it reads every line into retList, rewriting only the
            // NumberOfEntries and NextIndex lines, and then overwrites the file with retList.
            // NumberOfEntries has to come before NextIndex, as saveAsRot writes it, because the
            // wrap test uses cant.
            FileStream fs = null;
            StreamReader sr = null;
            StreamWriter sw = null;

            int cant = 0;
            int nextindex = 0;

            try
            {
                fs = new FileStream(filename, FileMode.Open, FileAccess.Read);
                sr = new StreamReader(fs, Encoding.Default);

                string sLine;
                while ((sLine = sr.ReadLine()) != null)
                {
                    //----------------------------------
                    //buscando el "Numero de entradas"
                    if ((sLine.Length > 15) && (sLine.Substring(0, 15).ToLower() == "numberofentries") && (sLine.Substring(0, 1) != "\n"))
                    {
                        string[] s1 = sLine.Split(new char[] { '=' });
                        try
                        {
                            cant = Convert.ToInt16(s1[1]);
                        }
                        catch
                        {
                            cant = getAudiosFromSeq(filename).Count;
                            sLine = "NumberOfEntries=" + cant;
                        }
                    }

                    if ((sLine.Length > 9) && (sLine.Substring(0, 9).ToLower() == "nextindex") && (sLine.Substring(0, 1) != "\n"))
                    {
                        string[] s1 = sLine.Split(new char[] { '=' });
                        try
                        {
                            nextindex = Convert.ToInt16(s1[1]);
                        }
                        catch
                        {
                            nextindex = 0;
                        }

                        // Wraps the position at the end. With cant 3, the default advance turns 1
                        // into 2, 2 into 3, and 3 into 0 + 1 = 1.
                        if (nextindex >= cant)
                        {
                            nextindex = 0;
                        }

                        // The default -1 advances by one. An explicit valor from RotacionSetIndex
                        // is written as is, with no range check.
                        if (valor == -1)
                        {
                            sLine = string.Format("NextIndex={0}", nextindex + 1);
                        }
                        else
                        {
                            sLine = string.Format("NextIndex={0}", valor);
                        }

                    }
                    retList.Add(sLine);
                }
                fs.Close();
                sr.Close();
            }
            catch
            {
                if (fs != null)
                {
                    fs.Close();
                }
                if (sr != null)
                {
                    sr.Close();
                }
            }



            // FileMode.Create truncates the file before the collected lines are written back.
            try
            {
                //lo vuelvo a escribir
                fs = new FileStream(filename, FileMode.Create, FileAccess.Write);
                sw = new StreamWriter(fs, Encoding.Default);


                foreach (string item in retList)
                {
                    sw.WriteLine(item);
                }
                sw.Close();
                fs.Close();
            }
            catch
            {
                if (fs != null)
                {
                    fs.Close();
                }
                if (sw != null)
                {
                    sw.Close();
                }
            }
        }

        /// <summary>
        /// Only lists and sequences get a name, built from Audio.Carpeta and Audio.Name plus
        /// ".pls". Any other type, or an exception, gives null.
        /// </summary>
        private static string getPlsName(string m3u)
        {
            try
            {
                Audio a = new Audio(m3u);
                if (a.Tipo == TipoAudio.Lista || a.Tipo == TipoAudio.Secuencia)
                {
                    string folder = a.Carpeta;
                    string sinExt = a.Name;
                    string pathCompleto = Path.Combine(folder, sinExt) + ".pls";
                    return pathCompleto;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Same rule as getPlsName, with ".rot".
        /// </summary>
        private static string getRotName(string m3u)
        {
            try
            {
                Audio a = new Audio(m3u);
                if (a.Tipo == TipoAudio.Lista || a.Tipo == TipoAudio.Secuencia)
                {
                    string folder = a.Carpeta;
                    string sinExt = a.Name;

                    string pathCompleto = Path.Combine(folder, sinExt) + ".rot";
                    return pathCompleto;
                }
                else
                {
                    return null;
                }
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Si una de las opciones es una lista, rotacion o secuencia la 
        /// va a abrir y buscar los audios dentro de ella, recursivamente buscando los items internos
        /// hasta que no queden mas audios listas rotacions o secuencias
        /// </summary>
        /// <param name="audiosInternos"></param>
        /// <param name="rotacionSoloSiguiente"></param>
        /// <returns></returns>
        private static List<String> getRecursivo(List<String> audiosInternos, bool rotacionSoloSiguiente)
        {
            //Si tengo algun rotacion/secuencia/lista
            //agrego su contenido y borro su nombre y queda un recursivo
            bool repetir = true;
            // Each pass finds the first list, sequence or rotation, replaces it in place with its
            // getAudios expansion, and breaks to rescan from the start. A pass over only plain
            // items ends with repetir false, and the loop also stops if the list empties. Example:
            // [A.m3u, b.mp3] with A holding c and d becomes [c, d, b]. Folders are not expanded
            // here.
            while (repetir && audiosInternos.Count != 0)
            {
                for (int i = 0; i < audiosInternos.Count; i++)
                {
                    string item = audiosInternos[i];
                    Audio a = new Audio(item);
                    if (a.Tipo == TipoAudio.Lista || a.Tipo == TipoAudio.Secuencia || a.Tipo == TipoAudio.Rotacion)
                    {
                        repetir = true;
                        List<String> tmp = ClassM3U.getAudios(item, rotacionSoloSiguiente);
                        audiosInternos.RemoveAt(i);
                        audiosInternos.InsertRange(i, tmp);
                        break;
                    }
                    else
                    {
                        repetir = false;
                    }
                }
            }
            return audiosInternos;
        }

    }
}
