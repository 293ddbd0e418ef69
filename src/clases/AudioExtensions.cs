/*
 * Holds the open-dialog filter strings and the extension lists for audio and playlist files.
 */
using System;

namespace alleTia.clases
{
    public class AudioExtensions
    {
        public static readonly string audioSeleccion = "Audios|*.mp3;*.wma;*.wav;*.ogg;*.aiff;*.aif;*.mp4;*.mp2;*.mp1;*.aac;*.flac;*.m4a";
        /// <summary>
        /// Same as the full filter minus .aiff and .aif; .alac appears in extAudio but in neither
        /// filter.
        /// </summary>
        public static readonly string audioSeleccionReducida = "Audios|*.mp3;*.wma;*.wav;*.ogg;*.mp4;*.mp2;*.mp1;*.aac;*.flac;*.m4a";
        public static readonly string[] extAudio = new String[] { ".mp3", ".wma", ".wav", ".ogg", ".aiff", ".aif", ".mp4", ".mp2", ".mp1", ".aac", ".flac", ".m4a", ".alac" };
        public static readonly string[] extLista = new String[] { ".m3u", ".rot", ".seq", ".pls" };
    }
}
