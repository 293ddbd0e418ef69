namespace alleTia
{
    /// <summary>
    /// How Audio.ToString shows a file: its name, its full path, or its name with extension.
    /// </summary>
    public enum toString_OPCIONES
    {
        NOMBRE,
        RUTA,
        NOMBRE_EXTENSION
    }
}
