/*
 * Holds one connection's settings for XML serialization, with element names fixed by attributes,
 * so NombreInterno is stored as "Nombre". A connection reads from either an internet URL or a
 * recording device chosen by index. It also carries DTMF codes and sensitivity, streaming title
 * options, volume and gain, and silence timing and threshold. UrlStr gives the source as a string
 * for whichever mode Internet selects and is not serialized.
 */
using System;
using Un4seen.Bass;
using Microsoft.Win32;
using System.Windows.Forms;
using Un4seen.Bass.Misc;
using Un4seen.BassAsio;
using DbConexion;
using System.Xml.Serialization;
using System.Management;
using alleTia.Editor;
using System.Xml;

namespace alleTia.clases
{
    [Serializable()]
    public class TipoConexion
    {
        [XmlElement("Nombre")]
        public string NombreInterno { get; set; }
        [XmlElement("Internet")]
        public bool Internet { get; set; }
        [XmlElement("Url")]
        public string Url { get; set; }
        [XmlElement("LineInIndex")]
        public int LineInIndex { get; set; }
        /// <summary>
        /// Computed from the other properties, so it is left out of the XML.
        /// </summary>
        [XmlIgnore]
        public string UrlStr
        {
            get
            {
                // When Internet is false, Url is ignored and LineInIndex names a recording device
                // instead.
                return this.Internet ? this.Url : this.getNombrePlaca(this.LineInIndex);
            }
        }

        [XmlElement("DTMF")]
        public bool DTMF { get; set; }
        [XmlElement("DTMF_Conexion")]
        public string DTMF_Conexion { get; set; }
        [XmlElement("DTMF_Corte")]
        public string DTMF_Corte { get; set; }
        [XmlElement("DTMF_Sensibilidad")]
        public int DTMF_Sensibilidad { get; set; }

        [XmlElement("StreamingTipo")]
        public int StreamingTipo { get; set; }
        [XmlElement("StreamingTextoFijo")]
        public string StreamingTextoFijo { get; set; }

        [XmlElement("TipoEspera")]
        public int TipoEspera { get; set; }
        [XmlElement("Volumen")]
        public int Volumen { get; set; }
        [XmlElement("Ganancia")]
        public int Ganancia { get; set; }
        [XmlElement("FadeOut")]
        public bool FadeOut { get; set; }
        [XmlElement("HabilitaEventosInmediatos")]
        public bool HabilitaEventosInmediatos { get; set; }
        [XmlElement("PlayOnRetome")]
        public bool PlayOnRetome { get; set; }
        [XmlElement("ReestablecimientoSeg")]
        public int ReestablecimientoSeg { get; set; }
        [XmlElement("SilencioSeg")]
        public int SilencioSeg { get; set; }
        [XmlElement("SilencioUmbral")]
        public int SilencioUmbral { get; set; }

        private string getNombrePlaca(int LineInIndex)
        {
            // Queries BASS on every read, so the result follows the devices present at that
            // moment.
            BASS_DEVICEINFO[] devs = Bass.BASS_RecordGetDeviceInfos();
            // For -1 or an index past the end, such as 3 with only two devices, the name is "".
            if (LineInIndex > -1 && devs.Length > LineInIndex)
                return devs[LineInIndex].ToString();
            return "";
        }
    }
}
