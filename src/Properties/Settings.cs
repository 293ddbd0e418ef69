/*
 * Holds the program's per-user options as typed properties on one shared, synchronized instance.
 * Each property reads and writes a key of the same name through the base indexer. When nothing is
 * stored, the base class converts the DefaultSettingValue string to the declared type, so "1200"
 * becomes the int 1200 and "True" the bool true. Values set at run time live only in memory until
 * Save, which first assigns every key to itself and then writes them all.
 */
using System;
using System.Configuration;

namespace alleTia.Properties
{
    /// <summary>
    /// Configuración del usuario (alcance usuario). Save() la escribe en el user.config del
    /// usuario y se relee en el próximo inicio. Cada clave tiene el tipo y el valor por defecto
    /// que esperan quienes la leen.
    /// </summary>
    internal sealed partial class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Created once, when the type is first used. Synchronized wraps it so that reads and
        /// writes from several threads are serialized, and every caller works on this same object.
        /// </summary>
        private static Settings defaultInstance = ((Settings)(ApplicationSettingsBase.Synchronized(new Settings())));

        /// <summary>
        /// Always returns the same instance, so a value set in one form is visible to every other
        /// reader even before Save.
        /// </summary>
        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>
        /// El proveedor de Mono guarda vacía cada clave que nunca se asignó, y en el próximo inicio
        /// esa clave pierde su valor por defecto (YahooWCode "0" se lee ""). Por eso cada valor se
        /// asigna antes de guardar y todos quedan escritos con su valor.
        /// </summary>
        public override void Save()
        {
            // Properties has one entry per property declared below with a settings attribute, so a
            // newly added key is covered by this loop without further changes.
            foreach (SettingsProperty propiedad in this.Properties)
            {
                // The read yields the stored value or, failing that, the default converted to the
                // property type. Writing it back makes it an assigned value. Any handler on the
                // setting-change events runs once per key here.
                this[propiedad.Name] = this[propiedad.Name];
            }
            // Must come after the loop. In the other order, keys never assigned would be written
            // before they hold their values.
            base.Save();
        }

        // Carpetas de trabajo. folderDatos y folderMusica vacías abren el asistente de primera
        // vez; las demás las llena ese asistente o la pantalla que las elige.
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderDatos { get { return ((string)(this["folderDatos"])); } set { this["folderDatos"] = value; } }
        /// <summary>
        /// Every folder key defaults to the empty string, not null, so an unset folder can be
        /// checked with a plain equality or length test.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderMusica { get { return ((string)(this["folderMusica"])); } set { this["folderMusica"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderArte { get { return ((string)(this["folderArte"])); } set { this["folderArte"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderListas { get { return ((string)(this["folderListas"])); } set { this["folderListas"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderAvisos { get { return ((string)(this["folderAvisos"])); } set { this["folderAvisos"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderHTH { get { return ((string)(this["folderHTH"])); } set { this["folderHTH"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderEventos { get { return ((string)(this["folderEventos"])); } set { this["folderEventos"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderTandas { get { return ((string)(this["folderTandas"])); } set { this["folderTandas"] = value; } }
        /// <summary>
        /// The key string given to the indexer must match the property name exactly, including the
        /// lower-case e here. Renaming one without the other loses the stored value.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string foldereasyTanda { get { return ((string)(this["foldereasyTanda"])); } set { this["foldereasyTanda"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderTile { get { return ((string)(this["folderTile"])); } set { this["folderTile"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderAntirepeat { get { return ((string)(this["folderAntirepeat"])); } set { this["folderAntirepeat"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderListaRoja { get { return ((string)(this["folderListaRoja"])); } set { this["folderListaRoja"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderStreaming { get { return ((string)(this["folderStreaming"])); } set { this["folderStreaming"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderLOG { get { return ((string)(this["folderLOG"])); } set { this["folderLOG"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string folderLOGAvisos { get { return ((string)(this["folderLOGAvisos"])); } set { this["folderLOGAvisos"] = value; } }
        /// <summary>
        /// Plain strings like the folders. A first run reads "" for both.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ultimaCarpetaBuscador { get { return ((string)(this["ultimaCarpetaBuscador"])); } set { this["ultimaCarpetaBuscador"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string ultimaListaAbierta { get { return ((string)(this["ultimaListaAbierta"])); } set { this["ultimaListaAbierta"] = value; } }

        // Ventana principal (estado 0 normal, 1 minimizada, 2 maximizada), paneles y apariencia
        // (defaultSkin "" = Darkroom).
        [UserScopedSetting, DefaultSettingValue("1200")]
        public int ancho { get { return ((int)(this["ancho"])); } set { this["ancho"] = value; } }
        /// <summary>
        /// With the defaults, the stored window rectangle is 1200 wide and 700 high at origin 0,0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("700")]
        public int alto { get { return ((int)(this["alto"])); } set { this["alto"] = value; } }
        [UserScopedSetting, DefaultSettingValue("0")]
        public int x { get { return ((int)(this["x"])); } set { this["x"] = value; } }
        [UserScopedSetting, DefaultSettingValue("0")]
        public int y { get { return ((int)(this["y"])); } set { this["y"] = value; } }
        /// <summary>
        /// Stored as an int, not as a window-state enum, so the numbers in the group comment are
        /// the only link to the state. Any other number is read back unchanged.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int estado { get { return ((int)(this["estado"])); } set { this["estado"] = value; } }
        /// <summary>
        /// Splitter positions are plain ints, 369 and 157 by default. Nothing here checks them
        /// against the window size.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("369")]
        public int splitMainPosition { get { return ((int)(this["splitMainPosition"])); } set { this["splitMainPosition"] = value; } }
        [UserScopedSetting, DefaultSettingValue("157")]
        public int splitAirePosition { get { return ((int)(this["splitAirePosition"])); } set { this["splitAirePosition"] = value; } }
        /// <summary>
        /// Bool defaults are written as the strings "True" or "False" and converted to bool when
        /// first read.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool reproductorArriba { get { return ((bool)(this["reproductorArriba"])); } set { this["reproductorArriba"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string defaultSkin { get { return ((string)(this["defaultSkin"])); } set { this["defaultSkin"] = value; } }
        /// <summary>
        /// WaveColorType and webMaskIndex are zero-based indexes that start at 0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int WaveColorType { get { return ((int)(this["WaveColorType"])); } set { this["WaveColorType"] = value; } }
        [UserScopedSetting, DefaultSettingValue("0")]
        public int webMaskIndex { get { return ((int)(this["webMaskIndex"])); } set { this["webMaskIndex"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool webTAGS { get { return ((bool)(this["webTAGS"])); } set { this["webTAGS"] = value; } }

        // Anchos de columna de la lista, por índice de columna (los de ListaReproduccion.initGrid
        // y SaveColumnsWidth, con los anchos del diseñador para cada índice).
        [UserScopedSetting, DefaultSettingValue("300")]
        public int colNombre { get { return ((int)(this["colNombre"])); } set { this["colNombre"] = value; } }
        /// <summary>
        /// Widths are whole ints. With the defaults, the seven columns add up to
        /// 300+50+50+120+120+50+120 = 810.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("50")]
        public int colDuracion { get { return ((int)(this["colDuracion"])); } set { this["colDuracion"] = value; } }
        [UserScopedSetting, DefaultSettingValue("50")]
        public int colArtista { get { return ((int)(this["colArtista"])); } set { this["colArtista"] = value; } }
        [UserScopedSetting, DefaultSettingValue("120")]
        public int colTitulo { get { return ((int)(this["colTitulo"])); } set { this["colTitulo"] = value; } }
        [UserScopedSetting, DefaultSettingValue("120")]
        public int colYear { get { return ((int)(this["colYear"])); } set { this["colYear"] = value; } }
        [UserScopedSetting, DefaultSettingValue("50")]
        public int colAlbum { get { return ((int)(this["colAlbum"])); } set { this["colAlbum"] = value; } }
        [UserScopedSetting, DefaultSettingValue("120")]
        public int colGenero { get { return ((int)(this["colGenero"])); } set { this["colGenero"] = value; } }

        // Reproductor: salidas (-1 = dispositivo por defecto), volumen y tiempos del mezclador
        // en ms (los "sugeridos" de ConfigMixer).
        [UserScopedSetting, DefaultSettingValue("-1")]
        public int device1 { get { return ((int)(this["device1"])); } set { this["device1"] = value; } }
        /// <summary>
        /// With both at -1, the main output and the second output used by FormCue start on the same
        /// default device until one of them is changed.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("-1")]
        public int device2 { get { return ((int)(this["device2"])); } set { this["device2"] = value; } }
        [UserScopedSetting, DefaultSettingValue("100")]
        public int volumen { get { return ((int)(this["volumen"])); } set { this["volumen"] = value; } }
        /// <summary>
        /// The mixer times are in milliseconds. The defaults are 6 s for tiempoMezclador, 1.5 s for
        /// tiempoSeparador, 0.9 s for tiempoAvisos and 4 s for tiempoBotonSiguiente.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("6000")]
        public int tiempoMezclador { get { return ((int)(this["tiempoMezclador"])); } set { this["tiempoMezclador"] = value; } }
        [UserScopedSetting, DefaultSettingValue("1500")]
        public int tiempoSeparador { get { return ((int)(this["tiempoSeparador"])); } set { this["tiempoSeparador"] = value; } }
        [UserScopedSetting, DefaultSettingValue("900")]
        public int tiempoAvisos { get { return ((int)(this["tiempoAvisos"])); } set { this["tiempoAvisos"] = value; } }
        [UserScopedSetting, DefaultSettingValue("4000")]
        public int tiempoBotonSiguiente { get { return ((int)(this["tiempoBotonSiguiente"])); } set { this["tiempoBotonSiguiente"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool autoRun { get { return ((bool)(this["autoRun"])); } set { this["autoRun"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool muestraSplashNuevaCancion { get { return ((bool)(this["muestraSplashNuevaCancion"])); } set { this["muestraSplashNuevaCancion"] = value; } }
        /// <summary>
        /// DetectarSilencio is off by default. TiempoEnSilencio (20) and UmbralDeSilencio (50) are
        /// kept even while it is off, so switching it on uses the last saved values.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool DetectarSilencio { get { return ((bool)(this["DetectarSilencio"])); } set { this["DetectarSilencio"] = value; } }
        [UserScopedSetting, DefaultSettingValue("20")]
        public int TiempoEnSilencio { get { return ((int)(this["TiempoEnSilencio"])); } set { this["TiempoEnSilencio"] = value; } }
        [UserScopedSetting, DefaultSettingValue("50")]
        public int UmbralDeSilencio { get { return ((int)(this["UmbralDeSilencio"])); } set { this["UmbralDeSilencio"] = value; } }

        // Procesadores de audio (índices: stereo 0-4, damp 0-2, compresor 0-6).
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool proStereoON { get { return ((bool)(this["proStereoON"])); } set { this["proStereoON"] = value; } }
        /// <summary>
        /// Each processor stores its on flag and its preset index separately, so switching a
        /// processor off keeps its index for when it is switched back on.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int proStereoIndex { get { return ((int)(this["proStereoIndex"])); } set { this["proStereoIndex"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool proDampON { get { return ((bool)(this["proDampON"])); } set { this["proDampON"] = value; } }
        [UserScopedSetting, DefaultSettingValue("0")]
        public int proDampIndex { get { return ((int)(this["proDampIndex"])); } set { this["proDampIndex"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool proComprON { get { return ((bool)(this["proComprON"])); } set { this["proComprON"] = value; } }
        /// <summary>
        /// The compressor preset defaults to 3, the middle of its 0-6 range. The stereo and damp
        /// presets default to 0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("3")]
        public int proComprIndex { get { return ((int)(this["proComprIndex"])); } set { this["proComprIndex"] = value; } }

        // Lista de reproducción, programación, lista roja y releer música.
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool AutoMusica { get { return ((bool)(this["AutoMusica"])); } set { this["AutoMusica"] = value; } }
        /// <summary>
        /// The three format keys start as "" and are saved separately, so FormatoActualAlCerrar can
        /// differ from FormatoActual after a run.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string FormatoActual { get { return ((string)(this["FormatoActual"])); } set { this["FormatoActual"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string FormatoActualAlCerrar { get { return ((string)(this["FormatoActualAlCerrar"])); } set { this["FormatoActualAlCerrar"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string FormatoParaCompletar { get { return ((string)(this["FormatoParaCompletar"])); } set { this["FormatoParaCompletar"] = value; } }
        /// <summary>
        /// MinListaReproduccion and CantAProgramar are separate counts that share the default 5.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("5")]
        public int MinListaReproduccion { get { return ((int)(this["MinListaReproduccion"])); } set { this["MinListaReproduccion"] = value; } }
        [UserScopedSetting, DefaultSettingValue("5")]
        public int CantAProgramar { get { return ((int)(this["CantAProgramar"])); } set { this["CantAProgramar"] = value; } }
        [UserScopedSetting, DefaultSettingValue("0")]
        public int zoomProgramas { get { return ((int)(this["zoomProgramas"])); } set { this["zoomProgramas"] = value; } }
        /// <summary>
        /// aceptaRojos and eventosAceptanRojos are separate flags, both off by default, so the
        /// red-list rule can differ between the playlist and events.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool aceptaRojos { get { return ((bool)(this["aceptaRojos"])); } set { this["aceptaRojos"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool eventosAceptanRojos { get { return ((bool)(this["eventosAceptanRojos"])); } set { this["eventosAceptanRojos"] = value; } }
        /// <summary>
        /// The ñ appears in both the property name and the key string, and the two must stay
        /// identical for the stored value to be found.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("5")]
        public int TamañoListaRoja { get { return ((int)(this["TamañoListaRoja"])); } set { this["TamañoListaRoja"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool releerMusicaAuto { get { return ((bool)(this["releerMusicaAuto"])); } set { this["releerMusicaAuto"] = value; } }

        // Eventos y tandas.
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AutoEvento { get { return ((bool)(this["AutoEvento"])); } set { this["AutoEvento"] = value; } }
        /// <summary>
        /// AutoEvento and AutoTanda default to true, unlike most switches in this class, which
        /// default to false.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AutoTanda { get { return ((bool)(this["AutoTanda"])); } set { this["AutoTanda"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool expiraTanda { get { return ((bool)(this["expiraTanda"])); } set { this["expiraTanda"] = value; } }
        /// <summary>
        /// Each expiration switch pairs with a number: expiraTanda with expiraTandaMin and
        /// expiraEventos with expiraEventosMin, both 5. The numbers are kept while their switch is
        /// off.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("5")]
        public int expiraTandaMin { get { return ((int)(this["expiraTandaMin"])); } set { this["expiraTandaMin"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool expiraEventos { get { return ((bool)(this["expiraEventos"])); } set { this["expiraEventos"] = value; } }
        [UserScopedSetting, DefaultSettingValue("5")]
        public int expiraEventosMin { get { return ((int)(this["expiraEventosMin"])); } set { this["expiraEventosMin"] = value; } }
        /// <summary>
        /// expiraEventosInmediatos and expiraEventosSatelite are plain switches, off by default,
        /// with no number of their own.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool expiraEventosInmediatos { get { return ((bool)(this["expiraEventosInmediatos"])); } set { this["expiraEventosInmediatos"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool expiraEventosSatelite { get { return ((bool)(this["expiraEventosSatelite"])); } set { this["expiraEventosSatelite"] = value; } }

        // Artísticos.
        [UserScopedSetting, DefaultSettingValue("")]
        public string defaultFileArte { get { return ((string)(this["defaultFileArte"])); } set { this["defaultFileArte"] = value; } }

        // HTH (hora, temperatura, humedad). HTHDateActualizacion en MinValue: nunca actualizado.
        // YahooWCode "0": sin código.
        [UserScopedSetting, DefaultSettingValue("21")]
        public int HTHTemperatura { get { return ((int)(this["HTHTemperatura"])); } set { this["HTHTemperatura"] = value; } }
        /// <summary>
        /// The HTH numbers default to 21 for HTHTemperatura, 50 for HTHHumedad, 85 for HTHAtenuar
        /// and 0 for HTHGanacia.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("50")]
        public int HTHHumedad { get { return ((int)(this["HTHHumedad"])); } set { this["HTHHumedad"] = value; } }
        [UserScopedSetting, DefaultSettingValue("85")]
        public int HTHAtenuar { get { return ((int)(this["HTHAtenuar"])); } set { this["HTHAtenuar"] = value; } }
        [UserScopedSetting, DefaultSettingValue("0")]
        public int HTHGanacia { get { return ((int)(this["HTHGanacia"])); } set { this["HTHGanacia"] = value; } }
        /// <summary>
        /// HTHActualizacionObsoleta defaults to 30.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("30")]
        public int HTHActualizacionObsoleta { get { return ((int)(this["HTHActualizacionObsoleta"])); } set { this["HTHActualizacionObsoleta"] = value; } }
        /// <summary>
        /// The default string is in ISO form, so it converts to DateTime the same way on any
        /// culture.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0001-01-01T00:00:00")]
        public DateTime HTHDateActualizacion { get { return ((DateTime)(this["HTHDateActualizacion"])); } set { this["HTHDateActualizacion"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool YahooWHabilitado { get { return ((bool)(this["YahooWHabilitado"])); } set { this["YahooWHabilitado"] = value; } }
        /// <summary>
        /// Declared as a string, so comparisons are textual: "0" and "00" differ, and readers must
        /// not treat it as an int.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public string YahooWCode { get { return ((string)(this["YahooWCode"])); } set { this["YahooWCode"] = value; } }

        // Exportación TXT/RDS (nombres en folderDatos) y subida por FTP.
        [UserScopedSetting, DefaultSettingValue("cancionActual.txt")]
        public string currentSongFile { get { return ((string)(this["currentSongFile"])); } set { this["currentSongFile"] = value; } }
        /// <summary>
        /// The export names hold only a file name with its extension; the group comment places them
        /// in folderDatos.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("cancionSiguiente.txt")]
        public string nextSongFile { get { return ((string)(this["nextSongFile"])); } set { this["nextSongFile"] = value; } }
        [UserScopedSetting, DefaultSettingValue("histo.txt")]
        public string histoSongFile { get { return ((string)(this["histoSongFile"])); } set { this["histoSongFile"] = value; } }
        /// <summary>
        /// All the histo_ formatting switches default to false.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool histo_solonombre { get { return ((bool)(this["histo_solonombre"])); } set { this["histo_solonombre"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool histo_mayusculas { get { return ((bool)(this["histo_mayusculas"])); } set { this["histo_mayusculas"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool histo_especiales { get { return ((bool)(this["histo_especiales"])); } set { this["histo_especiales"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool histo_parentesis { get { return ((bool)(this["histo_parentesis"])); } set { this["histo_parentesis"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool histo_separador { get { return ((bool)(this["histo_separador"])); } set { this["histo_separador"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool histo_incluirActual { get { return ((bool)(this["histo_incluirActual"])); } set { this["histo_incluirActual"] = value; } }
        /// <summary>
        /// histo_cant defaults to 3.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("3")]
        public int histo_cant { get { return ((int)(this["histo_cant"])); } set { this["histo_cant"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ftpHabilitado { get { return ((bool)(this["ftpHabilitado"])); } set { this["ftpHabilitado"] = value; } }
        /// <summary>
        /// The connection keys start empty, and the master switch ftpHabilitado starts false.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ftpServidor { get { return ((string)(this["ftpServidor"])); } set { this["ftpServidor"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string ftpUsuario { get { return ((string)(this["ftpUsuario"])); } set { this["ftpUsuario"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string ftpClave { get { return ((string)(this["ftpClave"])); } set { this["ftpClave"] = value; } }
        /// <summary>
        /// ftpModoPasivo defaults to true.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ftpModoPasivo { get { return ((bool)(this["ftpModoPasivo"])); } set { this["ftpModoPasivo"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string ftpCarpetaWebRDS { get { return ((string)(this["ftpCarpetaWebRDS"])); } set { this["ftpCarpetaWebRDS"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string ftpCarpetaWebImagen { get { return ((string)(this["ftpCarpetaWebImagen"])); } set { this["ftpCarpetaWebImagen"] = value; } }
        /// <summary>
        /// The four upload switches default to true, while ftpHabilitado defaults to false.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ftpSubirActual { get { return ((bool)(this["ftpSubirActual"])); } set { this["ftpSubirActual"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ftpSubirSiguiente { get { return ((bool)(this["ftpSubirSiguiente"])); } set { this["ftpSubirSiguiente"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ftpSubirHisto { get { return ((bool)(this["ftpSubirHisto"])); } set { this["ftpSubirHisto"] = value; } }
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool ftpSubirImagen { get { return ((bool)(this["ftpSubirImagen"])); } set { this["ftpSubirImagen"] = value; } }
        /// <summary>
        /// These share their defaults with currentSongFile, nextSongFile and histoSongFile but are
        /// separate keys, so renaming a local file does not rename the remote one.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("cancionActual.txt")]
        public string ftpActual { get { return ((string)(this["ftpActual"])); } set { this["ftpActual"] = value; } }
        [UserScopedSetting, DefaultSettingValue("cancionSiguiente.txt")]
        public string ftpSiguiente { get { return ((string)(this["ftpSiguiente"])); } set { this["ftpSiguiente"] = value; } }
        [UserScopedSetting, DefaultSettingValue("histo.txt")]
        public string ftpHisto { get { return ((string)(this["ftpHisto"])); } set { this["ftpHisto"] = value; } }
        /// <summary>
        /// CoverImagenExtension keeps its leading dot, while CoverMiniaturaName has none.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue(".jpg")]
        public string CoverImagenExtension { get { return ((string)(this["CoverImagenExtension"])); } set { this["CoverImagenExtension"] = value; } }
        [UserScopedSetting, DefaultSettingValue("cover")]
        public string CoverMiniaturaName { get { return ((string)(this["CoverMiniaturaName"])); } set { this["CoverMiniaturaName"] = value; } }
        /// <summary>
        /// ImagenEmisora starts as "".
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("")]
        public string ImagenEmisora { get { return ((string)(this["ImagenEmisora"])); } set { this["ImagenEmisora"] = value; } }

        // Streaming y satélite.
        [UserScopedSetting, DefaultSettingValue("")]
        public string servidorStreaming { get { return ((string)(this["servidorStreaming"])); } set { this["servidorStreaming"] = value; } }
        /// <summary>
        /// fuenteStreaming is an int that starts at 0, and servidorStreaming starts as "".
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int fuenteStreaming { get { return ((int)(this["fuenteStreaming"])); } set { this["fuenteStreaming"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool conectarOnLoadStreaming { get { return ((bool)(this["conectarOnLoadStreaming"])); } set { this["conectarOnLoadStreaming"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool reconectarStreaming { get { return ((bool)(this["reconectarStreaming"])); } set { this["reconectarStreaming"] = value; } }
        /// <summary>
        /// reconectarStreamingSegundos (10) is kept while reconectarStreaming is false.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("10")]
        public int reconectarStreamingSegundos { get { return ((int)(this["reconectarStreamingSegundos"])); } set { this["reconectarStreamingSegundos"] = value; } }
        /// <summary>
        /// Pico defaults to 0.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int Pico { get { return ((int)(this["Pico"])); } set { this["Pico"] = value; } }
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SateliteAutoRun { get { return ((bool)(this["SateliteAutoRun"])); } set { this["SateliteAutoRun"] = value; } }
        /// <summary>
        /// SateliteAutoRun and SateliteAutoPlay default to false, and SateliteAutoConn to "".
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool SateliteAutoPlay { get { return ((bool)(this["SateliteAutoPlay"])); } set { this["SateliteAutoPlay"] = value; } }
        [UserScopedSetting, DefaultSettingValue("")]
        public string SateliteAutoConn { get { return ((string)(this["SateliteAutoConn"])); } set { this["SateliteAutoConn"] = value; } }

        // Versiones y descargas: e-mail de descarga y dirección del servicio web del fabricante
        // (alleTia.e.FreeMp3AddOn), que apunta a esta máquina.
        [UserScopedSetting, DefaultSettingValue("")]
        public string emailDescarga { get { return ((string)(this["emailDescarga"])); } set { this["emailDescarga"] = value; } }
        /// <summary>
        /// SpecialSetting marks this string as a web-service URL. It is still user-scoped and
        /// written by Save like any other key. The property name replaces the dots of
        /// alleTia.e.FreeMp3AddOn with underscores, and the key string repeats that name exactly.
        /// </summary>
        [UserScopedSetting, SpecialSetting(SpecialSetting.WebServiceUrl), DefaultSettingValue("http://127.0.0.1:8081/FreeMp3AddOn.asmx")]
        public string alleTia_e_FreeMp3AddOn { get { return ((string)(this["alleTia_e_FreeMp3AddOn"])); } set { this["alleTia_e_FreeMp3AddOn"] = value; } }
    }
}
