using System;

namespace alleTia.controles
{
    /// <summary>
    /// Compressor settings: on/off, preset index and its values.
    /// </summary>
    public class CompresorAudioEventArgs : EventArgs
    {
        public CompresorAudioEventArgs(bool Encendido, int indexPreset, float Threshold, float Ratio, float Attack, float Release, float Gain)
        {
            this.Encendido = Encendido;
            this.indexPreset = indexPreset;
            this.Threshold = Threshold;
            this.Ratio = Ratio;
            this.Attack = Attack;
            this.Release = Release;
            this.Gain = Gain;
        }
        public bool Encendido { get; set; }
        public int indexPreset { get; set; }
        public float Threshold { get; set; }
        public float Ratio { get; set; }
        public float Attack { get; set; }
        public float Release { get; set; }
        public float Gain { get; set; }
    }
}
