/*
 * Decides whether the program is licensed by matching registro.dll in the data folder against two
 * hardware values read through WMI. The first disk signature, cut to eight characters, decrypts
 * the file's three lines, and the motherboard serial decrypts the third line, which must then
 * equal the first. isComercial runs that check once and caches the answer in static fields.
 * reescribirDLL writes the file and appends mail and key to registro.txt, whose last two non-empty
 * lines recomponerLicencia can turn back into the file. The notice mp3 is checked separately by
 * size, date and SHA-1.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace alleTia
{
    class activador
    {
        /// <summary>
        /// Cached result of checkLicencia; meaningful only once YaReviseDLL is true.
        /// </summary>
        private static bool tieneLicencia;
        /// <summary>
        /// Public so callers can set it back to false, which makes the next isComercial call read
        /// registro.dll again.
        /// </summary>
        public static bool YaReviseDLL = false;
        /// <summary>
        /// Set by checkLicencia to false when registro.dll is absent and true as soon as it is
        /// found, even if the later key comparison fails.
        /// </summary>
        private static bool existeArchivo;
        /// <summary>
        /// Stored by checkLicencia right after decrypting the second line, before the key
        /// comparison, so it holds a mail even when the licence check then fails.
        /// </summary>
        private static string _mail_registro;

        /// <summary>
        /// Recomputed on every read, next to the executable.
        /// </summary>
        public static string avisoAlleTiaMp3
        {
            get
            {
                string curr = Application.StartupPath;
                string file = Path.Combine(curr, "alleTia.mp3");
                return file;
            }
        }

        /// <summary>
        /// Comprueba si existe y es correcto el mp3 de aviso de la aplicacion
        /// </summary>
        /// <returns>true si falta alguna condición de las comentadas</returns>
        public static bool faltaAlleTiaMp3()
        {
            // Miramos que exista
            if (! File.Exists(avisoAlleTiaMp3) ) return true;

            // Miramos tamaño
            FileInfo fi = new FileInfo(avisoAlleTiaMp3);
            // Any size other than this fixed byte count is treated the same as a missing file.
            if (fi.Length != 507480) return true;

            // Miramos la fecha
            if (fi.LastWriteTime.Date != new DateTime(2012, 11, 11)) return true;

            // Miramos la firma CHECKSUM
            string checksum1 = "593AF51D7251170E4701DCED6BD1B254F84AB0C0";
            // GetChecksum yields uppercase hex with no separators, and the comparison is
            // case-sensitive, so the stored constant must use the same form.
            string checksum2 = GetChecksum(avisoAlleTiaMp3);
            if (checksum1 != checksum2) return true;

            return (false);
            
        }


        /// <summary>
        /// Obtiene el digest SHA1 de un archivo.
        /// </summary>
        /// <param name="filePath">path del archivo.</param>
        /// <returns>digest en formato string HEX.</returns>
        public static string GetChecksum(string filePath)
        {
            // A new SHA-1 instance per call; the digest is 20 bytes, giving a 40-character string.
            // The 100000 passed below is the BufferedStream buffer size in bytes.
            HashAlgorithm hashAlgorithm = new SHA1Managed();
            using (var stream = new BufferedStream(File.OpenRead(filePath), 100000))
            {
                var checksum = hashAlgorithm.ComputeHash(stream);
                // BitConverter gives pairs joined by dashes, e.g. bytes 0x0A,0xFF become "0A-FF",
                // and the Replace turns that into "0AFF".
                return BitConverter.ToString(checksum).Replace("-", String.Empty);
            }
        }

        /// <summary>
        /// Comprueba si esta programa está licenciado
        /// </summary>
        /// <returns></returns>
        public static bool isComercial()
        {
            // Only the first call reaches checkLicencia; later calls return the cached value even
            // if the files change, until YaReviseDLL is reset.
            if (!YaReviseDLL)
            {
                
                tieneLicencia = checkLicencia();

                
                YaReviseDLL = true;
            }
            return tieneLicencia;

        }

        /// <summary>
        /// Intenta lee el .TXT y crea de nuevo el DLL. Devuelve True si resulta satisfactorio.
        /// </summary>
        /// <returns></returns>
        private static bool recomponerLicencia()
        {
            string linea;
            string mail = "";
            string clave = "";
            try
            {
                using (TextReader tr = new StreamReader(GetFnTxt()))
                {
                    while ((linea = tr.ReadLine()) != null)
                    {

                        // Keeps the last two non-empty lines: for lines A, B, C the loop ends with
                        // mail = B and clave = C. With a single non-empty line mail stays "".
                        if (!string.IsNullOrEmpty(linea))
                        {
                            mail = clave;
                            clave = linea;
                        }
                    }
                }
                // reescribirDLL catches its own exceptions, so reaching true means registro.txt
                // was read, not that registro.dll was written. It also appends mail and key to
                // registro.txt again, so every rebuild grows that file.
                reescribirDLL(mail, clave);
                return true;
            }
            catch
            {
                // A missing registro.txt or any read error ends here.
                return false;
            }

        }

        /// <summary>
        /// Actualiza o crea el DLL de licencia
        /// </summary>
        /// <param name="mail"></param>
        /// <param name="clave"></param>
        private static void reescribirDLL(string mail, string clave)
        {
            // Starts empty so the catch block can tell whether GetFn was reached before the
            // failure.
            string fn = "";
            try
            {
                fn = GetFn();
                string clave1 = GetClave1();
                EncripterEngine ee = new EncripterEngine(clave1);
                // The key encrypted with the motherboard serial; checkLicencia decrypts it with
                // that same serial and compares it with the plain key.
                string clave_p = ee.Encriptar(clave);
                int longitudclave = clave_p.Length;
                string mail_p = ee.Encriptar(mail);
                string hoy_p = ee.Encriptar(DateTime.Now.ToString());
                using (StreamWriter sw = File.CreateText(fn))
                {
                    string clave2 = GetClave2();
                    // The same eight-character cut is applied in every method that reads the file;
                    // changing it in one place leaves files that the others cannot decrypt.
                    // Example: "123456789012" becomes "12345678".
                    if (clave2.Length > 8)
                        clave2 = clave2.Substring(0, 8);
                    EncripterEngine ee2 = new EncripterEngine(clave2);

                    // Line order key, mail, key copy is what checkLicencia, getMail and
                    // getClaveDeRegistro read back, each line encrypted with the disk-derived key.
                    sw.WriteLine(ee2.Encriptar(clave));
                    sw.WriteLine(ee2.Encriptar(mail));
                    sw.WriteLine(ee2.Encriptar(clave_p));

                }

                string fnt = GetFnTxt();
                using (StreamWriter sw = File.AppendText(fnt))
                {
                    // Each entry is a blank line, the long date, the mail and the key, so the last
                    // two non-empty lines are mail and key, which recomponerLicencia and
                    // getMailFromTXT depend on.
                    sw.WriteLine();
                    sw.WriteLine(DateTime.Now.ToLongDateString());
                    sw.WriteLine(mail);
                    sw.WriteLine(clave);
                }
            }
            catch
            {
                // Removes a partly written registro.dll so a later checkLicencia does not find it.
                if (File.Exists(fn)) if (fn != "") File.Delete(fn);
            }
        }

        /// <summary>
        /// Comprueba i existe la licencia
        /// </summary>
        /// <returns></returns>
        private static bool checkLicencia()
        {
            string fn = GetFn();
            existeArchivo = false;
            if (!File.Exists(fn))
                return false;
            existeArchivo = true;

            using (TextReader tr = new StreamReader(fn))
            {
                try
                {
                    string clave2 = GetClave2();
                    // An empty disk signature, which GetHardDisck returns after a WMI error, means
                    // not licensed.
                    if (clave2 == "")
                        return false;
                    if (clave2.Length > 8)
                        clave2 = clave2.Substring(0, 8);
                    EncripterEngine ee = new EncripterEngine(clave2);

                    // Reads the lines in the order reescribirDLL wrote them.
                    string clave = ee.Desencriptar(tr.ReadLine());
                    string mail = ee.Desencriptar(tr.ReadLine());
                    // Only when both values fail to decrypt; the exception is caught below, logged
                    // and turned into false.
                    if (clave == null && mail == null)
                        throw new Exception("No se reconoció la clave de registro");

                    string mas_clave = ee.Desencriptar(tr.ReadLine());
                    tr.Close();
                    _mail_registro = mail;

                    string clave1 = GetClave1();
                    // An empty motherboard serial gives false without comparing.
                    if (clave1 == "")
                        return false;

                    EncripterEngine ee2 = new EncripterEngine(clave1);
                    string desencriptado_clave = ee2.Desencriptar(mas_clave);

                    // True only if the key copy decrypted with the motherboard serial equals the
                    // key from the first line, so the file matches only when both disk and
                    // motherboard values decrypt it as when it was written.
                    return (desencriptado_clave == clave);


                }
                catch (Exception e)
                {
                    // Every exception inside the block, including a too-short file, is logged as
                    // an error and reported as unlicensed.
                    log.writeLine(string.Format("checkLicencia: {0}", e.Message), LogType.Error);
                    return false;

                }


 
            }

        }

        /// <summary>
        /// Lee el mail del archivo de texto registro.TXT.
        /// </summary>
        /// <returns></returns>
        public static string getMailFromTXT()
        {
            // Returns the second-to-last non-empty line of registro.txt. After an entry from
            // reescribirDLL that is the mail; after an entry from BorrarRegistro it is the date
            // line, since the expiry message is then last.
            string fn = GetFnTxt();
            if (!File.Exists(fn))
                return "";
            string linea;
            string mail = "";
            string clave = "";
            try
            {
                using (TextReader tr = new StreamReader(fn))
                {
                    while ((linea = tr.ReadLine()) != null)
                    {

                        if (!string.IsNullOrEmpty(linea))
                        {
                            mail = clave;
                            clave = linea;
                        }
                    }
                }
                return mail;
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Devuelve el correo del usuario. NO recompone el DLL
        /// </summary>
        /// <returns></returns>
        public static string getMail()
        {
            // Reads the mail straight from registro.dll with only the disk-derived key, without
            // the motherboard comparison.
            string fn = GetFn();
            if (!File.Exists(fn))
                return "";
            try
            {
                using (TextReader tr = new StreamReader(fn))
                {
                    string clave2 = GetClave2();
                    if (clave2.Length > 8)
                        clave2 = clave2.Substring(0, 8);
                    EncripterEngine ee = new EncripterEngine(clave2);

                    // First and third lines are decrypted only to move past them; their values are
                    // discarded.
                    ee.Desencriptar(tr.ReadLine()); // clave
                    string mail = ee.Desencriptar(tr.ReadLine());
                    ee.Desencriptar(tr.ReadLine()); // clave_p
                    tr.Close();
                    return mail;
                }

            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Returns the decrypted first line without checking it against the motherboard-encrypted
        /// copy; any failure gives "".
        /// </summary>
        public static string getClaveDeRegistro()
        {
            string fn = GetFn();
            if (!File.Exists(fn))
                return "";
            try
            {
                using (TextReader tr = new StreamReader(fn))
                {
                    string clave2 = GetClave2();
                    if (clave2.Length > 8)
                        clave2 = clave2.Substring(0, 8);
                    EncripterEngine ee = new EncripterEngine(clave2);

                    string clave = ee.Desencriptar(tr.ReadLine());
                    ee.Desencriptar(tr.ReadLine());
                    ee.Desencriptar(tr.ReadLine()); // clave_p
                    tr.Close();
                    return clave;
                }

            }
            catch
            {
                return "";
            }

        }


        /// <summary>
        /// Both licence files sit under the folderDatos setting, so changing that setting changes
        /// where the licence is looked for.
        /// </summary>
        public static string GetFn()
        {
            string fn = Path.Combine(Properties.Settings.Default.folderDatos, "registro.dll");
            return fn;
        }

        public static string GetFnTxt()
        {
            string fn = Path.Combine(Properties.Settings.Default.folderDatos, "registro.txt");
            return fn;
        }



        #region GetClave
        /// <summary>
        /// Motherboard serial: the key for the encrypted copy inside the file.
        /// </summary>
        public static string GetClave1()
        {
            return GetMotherBoard();
        }

        /// <summary>
        /// Disk signature: the key for the file's lines, cut to eight characters by the callers.
        /// </summary>
        public static string GetClave2()
        {
            return GetHardDisck();
        }
        #endregion



        #region GetMotherBoard
        private static string GetMotherBoard()
        {
            try
            {

                // Takes the first Win32_BaseBoard instance; any exception, such as a missing
                // instance or a null SerialNumber, is logged and gives "".
                ManagementClass mc = new ManagementClass("Win32_BaseBoard");
                ManagementObjectCollection moc = mc.GetInstances();
                ManagementObjectCollection.ManagementObjectEnumerator e = moc.GetEnumerator();
                e.MoveNext();

                ManagementObject mo = (ManagementObject)e.Current;
                return mo.Properties["SerialNumber"].Value.ToString();

            }
            catch (Exception e)
            {
                log.writeLine("GetClave1: " + e.Message, LogType.Error);
                return "";
            }
        }


        /// <summary>
        /// Joins the MAC of every network interface with no separator, in the order the system
        /// lists them.
        /// </summary>
        private static string GetMacAddress1()
        {
            string macAddresses = "";

            NetworkInterface[] nics = NetworkInterface.GetAllNetworkInterfaces();

            foreach (NetworkInterface nic in nics)
            {
                PhysicalAddress mac = nic.GetPhysicalAddress();
                macAddresses += mac.ToString();
            }

            return macAddresses;
        }
        #endregion

        #region getHardDisck
        private static string GetHardDisck()
        {
            try
            {
                // Signature of the first disk instance that has one; WMI errors are logged and
                // give "".
                string signature = identifier("Win32_DiskDrive", "Signature");
                return signature;
            }
            catch (Exception e)
            {
                log.writeLine("GetClave2: " + e.Message, LogType.Error);
                return "";
            }

        }

        /// <summary>
        /// Devuelve el primer valor disponible de la propiedad WMI indicada.
        /// </summary>
        /// <param name="wmiClass"></param>
        /// <param name="wmiProperty"></param>
        /// <returns></returns>
        private static string identifier(string wmiClass, string wmiProperty)
        {
            // Walks the instances until one yields a value: a null property throws inside the try,
            // is ignored, and the next instance is tried. Returns "" if none has the property.
            string result = "";
            System.Management.ManagementClass mc = new System.Management.ManagementClass(wmiClass);
            System.Management.ManagementObjectCollection moc = mc.GetInstances();
            foreach (System.Management.ManagementObject mo in moc)
            {
                if (result == "")
                {
                    try
                    {
                        result = mo[wmiProperty].ToString();
                        break;
                    }
                    catch
                    {
                    }
                }
            }
            return result;
        }
        #endregion

        /// <summary>
        /// Borra el archivo de registro y deja un TXT indicándolo
        /// </summary>
        internal static void BorrarRegistro()
        {
            // Leaves the cached isComercial result as it is; only a reset of YaReviseDLL makes the
            // deletion count.
            string fn = GetFn();
            
            if (File.Exists(fn)) File.Delete(fn);

            string fnt = GetFnTxt();
            using (StreamWriter sw = File.AppendText(fnt))
            {
                sw.WriteLine();
                sw.WriteLine(DateTime.Now.ToLongDateString());
                sw.WriteLine("La clave de registro caducó.");
            }
        }

        
    }
}
