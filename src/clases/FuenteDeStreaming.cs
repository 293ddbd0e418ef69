namespace alleTia.clases
{
    /// <summary>
    /// What the streaming sends; compared with Settings.fuenteStreaming.
    /// </summary>
    public enum FuenteDeStreaming
    {
        alleTia = 0
    }
}
