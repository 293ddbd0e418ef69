namespace alleTia.clases
{
    /// <summary>
    /// Kind of streaming server (stored by name in servidores.xml).
    /// </summary>
    public enum TipoServidor
    {
        ShoutCast,
        ShoutCastV2,
        IceCast
    }
}
