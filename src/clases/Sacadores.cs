namespace alleTia.clases
{
    /// <summary>
    /// Filters that take the red-listed (rojos) or celeste songs out of e.Listado.
    /// </summary>
    public delegate void SACAROJOS(object sender, SacaRojoEventArgs e);
    public delegate void SACACELESTES(object sender, SacaCelesteEventArgs e);
}
