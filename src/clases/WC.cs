/*
 * Static waveform colours shared by all drawing code; assigning Tipo overwrites all six with a
 * preset, and they can still be set one by one afterwards.
 */
using System.Drawing;

namespace alleTia.clases
{
    public class WC
    {
        public static Color background { get; set; }
        public static Color left { get; set; }
        public static Color right { get; set; }
        public static Color posicion { get; set; }
        public static Color marker { get; set; }
        public static Color marker2 { get; set; }

        /// <summary>
        /// Until Tipo is assigned the colours stay at their default, empty Color values.
        /// </summary>
        private static TipoWaveColor _tipo; 

        public static TipoWaveColor Tipo
        {
            get { return _tipo; }
            set 
            { 
                _tipo = value;
                // An enum value with no case here changes _tipo but leaves every colour as it was.
                switch (_tipo)
                {
                    case TipoWaveColor.Clasica:
                        background = Color.Black;
                        left = Color.DarkRed;
                        right = Color.DarkGreen;
                        posicion = SystemColors.Highlight;
                        marker = Color.WhiteSmoke;
                        marker2 = Color.Yellow;
                        break;
         
                    case TipoWaveColor.VerdeAgua:
                        background = Color.Black;
                        // Both channels share one colour in this preset.
                        left = Color.FromArgb(0x4d, 0xf2, 0xa6);
                        right = Color.FromArgb(0x4d, 0xf2, 0xa6);
                        posicion = Color.Gold;
                        marker = Color.WhiteSmoke;
                        marker2 = Color.Blue;
                        break;

                    case TipoWaveColor.Azul:
                        background = Color.Black;
                        left = Color.FromArgb(48, 5, 197);
                        right = SystemColors.Highlight ;
                        posicion = Color.Azure;
                        marker = Color.WhiteSmoke;
                        marker2 = Color.Gold;
                        break;


                }
            }
        }
 


    }
}
