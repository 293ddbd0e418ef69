namespace alleTia.clases
{
    /// <summary>
    /// Waveform palettes; Settings.WaveColorType holds 0, 1 or 2.
    /// </summary>
    public enum TipoWaveColor
    {
        Clasica = 0,
        VerdeAgua = 1,
        Azul = 2
    }
}
