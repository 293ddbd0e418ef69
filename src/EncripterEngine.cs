/*
 * Encrypts and decrypts strings with Triple DES, using the MD5 hash of the UTF-8 passphrase given
 * to the constructor as the key. Encriptar turns UTF-8 text into PKCS7-padded ECB ciphertext and
 * returns it as Base64, and Desencriptar undoes those steps in reverse order. Both methods rebuild
 * the key from the shared field on every call, so text only round-trips when both sides use the
 * same passphrase.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace alleTia
{
    class EncripterEngine
    {
        /// <summary>
        /// Holds the passphrase exactly as given; it is hashed again on every call and never stored
        /// as key bytes.
        /// </summary>
        private string key;

        public EncripterEngine(string clave)
        {
            this.key = clave;
        }

        /// <summary>
        /// MD5 yields 16 bytes, which Triple DES accepts as a key. For example, 5 bytes of text pad
        /// to one 8-byte block and become 12 Base64 characters, while exactly 8 bytes gain a whole
        /// padding block and become 16 bytes.
        /// </summary>
        public string Encriptar(string texto)
        {
            byte[] key;

            //Definimos para el texto el uso de UTF8
            UTF8Encoding utf8Encoding = new UTF8Encoding();

            //Transformamos nuestro texto a bytes
            byte[] toEncrypt = utf8Encoding.GetBytes(texto);

            //Creamos un objeto para usar la clase de encriptación MD5
            MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

            //Creamos el hash para la clave
            key = md5.ComputeHash(utf8Encoding.GetBytes(this.key));

            //Limpiamos todos los objetos que se usaron para cifrar
            md5.Clear();

            //Creamos el objeto que realiza el cifrado del texto
            TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();

            //Asignamos el hash de la clave
            tripleDES.Key = key;

            //Definimos el modo del cifrado
            tripleDES.Mode = CipherMode.ECB;

            //Definimos el tipo de Padding para que complete la longitud de la cadena
            tripleDES.Padding = PaddingMode.PKCS7;

            //Creamos el codificador
            ICryptoTransform cTransform = tripleDES.CreateEncryptor();

            //Codificamos nuestro texto
            byte[] result = cTransform.TransformFinalBlock(toEncrypt, 0, toEncrypt.Length);

            // Clears the provider's key material once the final block is produced.
            tripleDES.Clear();

            // Base64 lets the binary ciphertext travel as a string.
            return Convert.ToBase64String(result, 0, result.Length);
        }

        /// <summary>
        /// Instead of throwing, returns the fixed text "alleTia error" when the input isn't valid
        /// Base64, the passphrase differs, or the padding fails to check.
        /// </summary>
        public string Desencriptar(string textoEncriptado)
        {
            try
            {
                byte[] key;

                //Transformamos el texto a bytes
                byte[] encrypted = Convert.FromBase64String(textoEncriptado);

                //Creamos un objeto MD5
                MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider();

                //Creamos el hash para la clave
                key = md5.ComputeHash(UTF8Encoding.UTF8.GetBytes(this.key));

                //Limpiamos los objetos utilizados para calcular el hash MD5
                md5.Clear();

                //Creamos un objeto de cifrado
                TripleDESCryptoServiceProvider tripleDES = new TripleDESCryptoServiceProvider();
                
                //Asignamos la clave (hash MD5) para realizar el proceso de desencriptación
                tripleDES.Key = key;

                //Configuramos el tipo de cifrado y el tipo de Padding
                tripleDES.Mode = CipherMode.ECB;
                // The mode and padding must match Encriptar, or the padding check on the final
                // block fails.
                tripleDES.Padding = PaddingMode.PKCS7;

                //Creamos el objeto para desencriptar
                ICryptoTransform cTransform = tripleDES.CreateDecryptor();

                //Desencriptamos los datos
                byte[] result = cTransform.TransformFinalBlock(encrypted, 0, encrypted.Length);

                tripleDES.Clear();

                // Decodes as UTF-8 to match the encoding used before encryption.
                return UTF8Encoding.UTF8.GetString(result);
            }
            catch (Exception ex) { log.writeLine(ex.Message, LogType.Error); return "alleTia error"; }
        }
    }
}
