/*
 * Streams a radio station's audio live by building a source (a BASS mixer or the default Windows
 * recording device), wrapping it in an MP3, AAC+ or OGG encoder chosen by the saved server
 * profile, and handing it to a SHOUTcast v1/v2 or Icecast server through a BroadCast object.
 * Conectar drives that path from Settings.Default and StreamingServidores. EnviarTituloDeCancion
 * and EnviarNombreDeLaEmisora push metadata, with song titles shaped by formatearTexto according
 * to the server's text flags. All state sits in static fields shared across calls, so when the
 * mixer is the source, initMixer must have set mixer before Conectar builds the encoder. Broadcast
 * events and local messages go into a capped Notificaciones list and are announced through
 * NotificacionEvent. The file also holds the notification record, a weather RSS reader that
 * deserializes into rssClass, its condition codes and an event-args wrapper.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using Un4seen.Bass;
using Un4seen.Bass.AddOn.Enc;
using Un4seen.Bass.Misc;
using Un4seen.Bass.AddOn.Mix;
using alleTia.Properties;


namespace alleTia.clases
{
	public class StreamingClass
	{
		/// <summary>
		/// Upper bound on Notificaciones; AddNotificacion drops the oldest entry once the count
		/// goes past it.
		/// </summary>
		private const int MaxNotificaciones = 100;
		/// <summary>
		/// Initial value only; Conectar overwrites it with the selected server's station name.
		/// </summary>
		public static string NombreDeLaRadio = "www.radio-online.example";
		/// <summary>
		/// Created lazily by the first AddNotificacion call, so it stays null until some message
		/// has been added.
		/// </summary>
		public static List<StreamingNotificacion> Notificaciones;
		/// <summary>
		/// Current broadcast session. Desconectar does not clear it, so after a disconnect
		/// IsConectado and getOyentes still query the stopped object.
		/// </summary>
		private static BroadCast _broadCast = null;
		/// <summary>
		/// Cache for the text last built by conectadoDesde; it is rebuilt on each call.
		/// </summary>
		private static string _conectadoDesde = "No Conectado!";
		/// <summary>
		/// Profile loaded by Conectar; formatearTexto, sendArtWork and EnviarNombreDeLaEmisora read
		/// their flags from it and treat null as "no profile yet".
		/// </summary>
		public static StreamingServidor servidorActual;
		private static int oyentesActuales;
		public static int OyentesActuales
		{
			set
			{	
				// Only a changed value is stored. Any value above the saved peak is written to
				// Settings and saved at once, e.g. Pico 10 and a new count of 12 makes Pico 12.
				if ( value != oyentesActuales) {
					oyentesActuales = value;
					if ( oyentesActuales > Settings.Default.Pico ) {
						Settings.Default.Pico = oyentesActuales; 
						Settings.Default.Save();
					}
				}
			}
			get { return oyentesActuales;} 
		}

		/// <summary>
		/// Backing delegate for NotificacionEvent; raised with null sender and null args.
		/// </summary>
		private static EventHandler<EventArgs> aw;
		public static String serverName;
		public static String serverPassword;
		
		/// <summary>
		/// Handle of the 44100 Hz stereo mixer from initMixer; 0 means creation failed or it has
		/// not been created.
		/// </summary>
		public static int mixer;
		/// <summary>
		/// Recording channel handle; 0 means recording has not started, which is what lets
		/// initStreaming_Fuente_Windows start it only once.
		/// </summary>
		public static int _recHandle;
		/// <summary>
		/// Kept in a static field so the callback delegate stays referenced while native BASS code
		/// can still call it.
		/// </summary>
		private static RECORDPROC _recProc;
		/// <summary>
		/// Last title passed through formatearTexto; Conectar resends it after connecting, so a
		/// title set while offline is not lost.
		/// </summary>
		private static string _actualTitle = "";
		
		private static SHOUTcast shoutcast;
		/// <summary>
		/// Unlike the LAME and OGG encoders, the AAC+ encoder built by codificarAAC is also held
		/// here.
		/// </summary>
		private static EncoderWinampAACplus aac;
		
		private static SubTipo _subtipo;
		
		/// <summary>
		/// Station URL from the current profile, sent alongside every title update.
		/// </summary>
		private static string _urlDeEstacion;
		
		public static event EventHandler<EventArgs> NotificacionEvent
		{
			// Lock-free subscription: the combined delegate is swapped in only if aw still holds
			// the value read at the start; if another thread changed it meanwhile, the loop
			// retries with the newer value.
			add
			{
				EventHandler<EventArgs> eventHandler = StreamingClass.aw;
				EventHandler<EventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Combine(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<EventArgs>>(ref StreamingClass.aw, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
			// Same compare-and-swap retry loop as add, using Delegate.Remove.
			remove
			{
				EventHandler<EventArgs> eventHandler = StreamingClass.aw;
				EventHandler<EventArgs> eventHandler2;
				do
				{
					eventHandler2 = eventHandler;
					EventHandler<EventArgs> value2 = (EventHandler<EventArgs>)Delegate.Remove(eventHandler2, value);
					eventHandler = System.Threading.Interlocked.CompareExchange<EventHandler<EventArgs>>(ref StreamingClass.aw, value2, eventHandler2);
				}
				while (eventHandler != eventHandler2);
			}
		}
		
		//metodo que permite inicializar el mixer
		public static void initMixer() 
		{
			// Non-stop mixer: 44100 Hz, two channels, and it keeps producing output (silence) even
			// when no source is attached.
			mixer = BassMix.BASS_Mixer_StreamCreate(44100, 2, BASSFlag.BASS_MIXER_NONSTOP);
			// A 0 handle is logged with the BASS error code but not retried.
			if (mixer == 0)
			{
				BASSError Error = Bass.BASS_ErrorGetCode();
				log.writeLine(String.Format("{0} iniciando mixer principal. ", Error), LogType.Error);
			}
            // Started even if creation failed, in which case BASS is given handle 0.
            Bass.BASS_ChannelPlay(mixer, false);
		}

     		
		public static string conectadoDesde()
		{
			// Builds a days-plus-clock string, e.g. 1 day, 2 h, 3 m, 4 s becomes "1 días
			// 02h:03m:04s".
			if (_broadCast != null && _broadCast.IsConnected)
				_conectadoDesde = String.Format("{0} días {1:00}h:{2:00}m:{3:00}s", _broadCast.TotalConnectionTime.Days, _broadCast.TotalConnectionTime.Hours, _broadCast.TotalConnectionTime.Minutes, _broadCast.TotalConnectionTime.Seconds);
			else
				_conectadoDesde = "No conectado!";
			return _conectadoDesde;
		}
		
		
		
		public static List<string> detectarEncodersInstalados()
		{
			// Probes for each encoder executable in the "codecs" folder under the startup path.
			// The display names added here are the same strings Conectar switches on for
			// servidorActual.Encoder.
			List <string> Contenedor = new List<string>();
			
			// Channel 0 is passed because the encoder is built only to ask EncoderExists and is
			// disposed straight away.
			using ( EncoderLAME mp3 = new EncoderLAME(0))
			{
				mp3.EncoderDirectory = Path.Combine(Application.StartupPath, "codecs");
				if ( mp3.EncoderExists ) {
					Contenedor.Add("MP3 Lame");
				}
			}
			
			using ( EncoderWinampAACplus aac = new EncoderWinampAACplus(0))
			{
				aac.EncoderDirectory = Path.Combine(Application.StartupPath, "codecs");
				if ( aac.EncoderExists ) {
					Contenedor.Add("AAC+ Winamp");
				}
			}
			
			using ( EncoderOGG ogg = new EncoderOGG(0))
			{
				ogg.EncoderDirectory = Path.Combine(Application.StartupPath, "codecs");
				if ( ogg.EncoderExists ) {
					Contenedor.Add("OGG");
				}
			}
			
			return Contenedor;
		}
		
		public static int getOyentes()
		{
			// Returns 0 before any connection has been made; otherwise it asks the server with the
			// stored password.
			if (_broadCast == null)
				return 0;
			return _broadCast.GetListeners(serverPassword);
		}
		
		public static bool IsConectado()
		{
			if ( _broadCast == null)
				return false;
			return _broadCast.IsConnected;
		}
		
		public static void EnviarTituloDeCancion(string titulo, SubTipo subtipo, bool desdeSatelite=false)
		{
			// The formatted title and its subtype are stored even when offline, so Conectar can
			// resend them after connecting.
			_actualTitle = formatearTexto(titulo, subtipo,desdeSatelite);
			_subtipo = subtipo;
			// Clock, temperature and humidity readouts are not recorded as the song on air; every
			// other subtype stores the raw, unformatted title in ClassHTH.
			if (subtipo != SubTipo.Hora && subtipo != SubTipo.Temperatura && subtipo != SubTipo.Humedad)
			{
				ClassHTH._cancionAlAire = titulo;
				ClassHTH._subtipoCancionAlAire = subtipo;
			}
				
			if (!IsConectado())
				return;
			
			// When connected, only the BroadCast title path is used here, not sendTitle or
			// artwork.
			if (_broadCast != null)
				_broadCast.UpdateTitle(_actualTitle, _urlDeEstacion);
		}
		
		private static void sendTitle(string _actualTitle)
		{
			try
			{
				// Encoder handle 0 means there is no live BASS encoder, so the title goes through
				// BroadCast; otherwise it is set directly on the encoder's cast connection. Any
				// exception is swallowed.
				if ( _broadCast.Server.Encoder.EncoderHandle == 0)
					_broadCast.UpdateTitle(_actualTitle, _urlDeEstacion);
				else
					BassEnc.BASS_Encode_CastSetTitle(_broadCast.Server.Encoder.EncoderHandle, _actualTitle, _urlDeEstacion);
			}
			catch
			{}
		}
		
		private static void sendArtWork()
		{
			try
			{
				// Artwork is sent only to SHOUTcast v2 servers whose profile enables it; the
				// metadata type sent depends on whether ClassCover's target format is ".jpg".
				// Exceptions are swallowed.
				if ( servidorActual.Tipo == TipoServidor.ShoutCastV2 && servidorActual.sendArtWork )
				{
					if ( ClassCover.FormatoDestino == ".jpg" )
						BassEnc.BASS_Encode_CastSendMeta(_broadCast.Server.Encoder.EncoderHandle, (BASSEncodeMetaDataType)0x4100, ClassCover.GetBufferCover());
					else
						BassEnc.BASS_Encode_CastSendMeta(_broadCast.Server.Encoder.EncoderHandle, (BASSEncodeMetaDataType)0x4101, ClassCover.GetBufferCover());
				}
			}
			catch
			{}
		}
		
		public static void EnviarNombreDeLaEmisora()
		{
			// Sends the station name and URL as the current title; does nothing without a
			// connection or a loaded profile.
			if (!IsConectado() || servidorActual == null  || _broadCast == null)
				return;
			
			_broadCast.UpdateTitle(servidorActual.NombreDeEstacion, servidorActual.URLDeEstacion);
		}
		
		/// <summary>
		/// Shapes a title according to the profile's tx* flags. Steps run in a fixed order:
		/// file-name cleanup, upper case, separator removal, accent and quote handling, first
		/// parenthesis pair, then trimming. Example with only txNombre and txSeparadores set:
		/// "C:\m\03. Artist - Song.mp3" gives "03. Artist - Song", then " Artist - Song" (03 is
		/// numeric), the "-" step is skipped because " Artist " is not a number, separators are
		/// removed, and trimming yields "Artist Song".
		/// </summary>
		private static string formatearTexto(string entrada, SubTipo subtipo, bool desdeSatelite=false)
		{
            String Result = entrada;

            // With no profile loaded the input is returned unchanged.
            if (servidorActual == null)
                return Result;

            // Artistic pieces and announcements can be replaced by the station name; these checks
            // come before the time and weather check and return early.
            if (subtipo == SubTipo.Artistico && servidorActual.txArtisticos)
            {
                Result = servidorActual.NombreDeEstacion;
                return Result;
            }

            if (subtipo == SubTipo.Aviso && servidorActual.txAvisos)
            {
                Result = servidorActual.NombreDeEstacion;
                return Result;
            }
            // Time, temperature and humidity text is never reformatted.
            if (subtipo == SubTipo.Hora || subtipo == SubTipo.Temperatura || subtipo == SubTipo.Humedad)
            {
                Result = entrada;
                return Result;
            }

            //remover el path
            if (servidorActual.txNombre)
            {
                // Titles from the satellite feed are not file paths, so directory and extension
                // are kept.
                if (!desdeSatelite)
                   Result = Path.GetFileNameWithoutExtension(Result);

                //remover los numbers + '.',
                if (Result.Contains("."))
                {
                    string[] texts2 = Result.Split('.');
                    int IDcifrado;
                    try
                    {
                        // Only a leading integer before the first "." is removed; if
                        // Convert.ToInt32 throws, the text is left as is.
                        IDcifrado = Convert.ToInt32(texts2[0]);
                        Result = Result.Substring(Result.IndexOf(".") + 1);
                    }
                    catch { }
                }

                //remover los numbers + '-',
                if (Result.Contains("-"))
                {
                    string[] texts2 = Result.Split('-');
                    int IDcifrado;
                    try
                    {
                        // Same rule for a leading number before the first "-", applied to the
                        // result of the "." step.
                        IDcifrado = Convert.ToInt32(texts2[0]);
                        Result = Result.Substring(Result.IndexOf("-") + 1);
                    }
                    catch { }
                }
            }

            //Poner el texto todo en mayusculas
            if (servidorActual.txMayusculas)
                Result = Result.ToUpper();

            //Columnas
            if (servidorActual.txSeparadores)
            {
                try
                {
                    // Separators are dropped, not replaced by spaces, except "_" which becomes a
                    // space.
                    Result = Result.Replace("-", "");
                    Result = Result.Replace(".", "");
                    Result = Result.Replace("_", " ");
                }
                catch { }
            }

            if (servidorActual.txEspeciales)
            {
                try
                {
                    //Especiales
                    Result = Result.Replace("á", "a");
                    Result = Result.Replace("é", "e");
                    Result = Result.Replace("í", "i");
                    Result = Result.Replace("ó", "o");
                    Result = Result.Replace("ú", "u");
                    Result = Result.Replace("Á", "A");
                    Result = Result.Replace("É", "E");
                    Result = Result.Replace("Í", "I");
                    Result = Result.Replace("Ó", "O");
                    Result = Result.Replace("Ú", "U");

                    //Comillas simple
                    Result = Result.Replace("'", "");

                    // Everything from the first "~" onward is cut off.
                    if (Result.Contains("~"))
                    {
                        int pos = Result.IndexOf("~");
                        Result = Result.Substring(0, pos);
                    }

                }
                catch { }
            }

            if (servidorActual.txParentesis)
            {
                try
                {
                    // Only the first "(" and first ")" are used, e.g. "Song (Live) Mix" becomes
                    // "Song  Mix" and, after trimming and space collapsing, "Song Mix".
                    if (Result.Contains("(") && Result.Contains(")"))
                    {
                        string _anterior = Result;
                        int len = Result.Length;
                        int p1 = Result.IndexOf("(");
                        int p2 = Result.IndexOf(")");
                        Result = _anterior.Substring(0, p1);
                        if (len > p2)
                            Result = Result + _anterior.Substring(p2 + 1);
                    }
                }
                catch { }
            }

            Result = Result.Trim();
            // Single pass of Replace: each pair of spaces becomes one, so a run of four spaces
            // ends as two.
            Result = Result.Replace("  ", " ");
            return Result;
		}
		
        private static void initStreaming_Fuente_alleTia()
        {
        }

        private static void initStreaming_Fuente_Windows()
        {
            // Recording is started once; later calls see a non-zero _recHandle and do nothing.
            if (_recHandle == 0)
            {
				// Device -1 is the default recording device. A failure is logged and
				// BASS_RecordStart is still attempted.
				if ( ! Bass.BASS_RecordInit(-1) )
				{
					log.writeLine("error iniciando dispositivo de grabacion predeterminado", LogType.Error);
				}

                _recProc = new RECORDPROC(RecordingHandler);
                _recHandle = Bass.BASS_RecordStart(44100, 2, BASSFlag.BASS_DEFAULT, _recProc, IntPtr.Zero);
                if (_recHandle == 0)
				{
					log.writeLine("error iniciando grabacion de dispositivo predeterminado de Windows", LogType.Error);
				}
			}
		}

        /// <summary>
        /// Returning true keeps recording going; the captured audio is read by the encoder attached
        /// to _recHandle, not here.
        /// </summary>
        private static bool RecordingHandler(int handle, IntPtr buffer, int length, IntPtr user)
        {
            return true;
        }
        
		public static void Conectar()
		{
			// A running session is dropped before a new one is built, so Conectar also works as a
			// reconnect.
			if (_broadCast != null && _broadCast.IsStarted)
				_broadCast.Disconnect();
			
			IBaseEncoder encoder = null;
			IStreamingServer serverBase = null;
			string enCodificadorDesc = "";

			AddNotificacion("alleTia conectando...");
			
			//init streaming source
			if ( Settings.Default.fuenteStreaming == (int)FuenteDeStreaming.alleTia)
				initStreaming_Fuente_alleTia();
			else
				initStreaming_Fuente_Windows();
			
			//obtenemos la instancia del servidor con nombre
			if (Settings.Default.servidorStreaming != "" )
			{
				// With no server name in Settings nothing past this point runs. An empty saved
				// server list clears that setting so later calls stop here too.
				StreamingServidores Servidores = new StreamingServidores();
                Servidores.Load();
                if ( Servidores.Items.Count == 0)
                {
                	Settings.Default.servidorStreaming = "";
                	Settings.Default.Save();
                	return;
                }
                servidorActual = Servidores.getServidor(Settings.Default.servidorStreaming); 
							
				NombreDeLaRadio = servidorActual.NombreDeEstacion;
                
                serverName = servidorActual.NombreInterno;
                serverPassword = servidorActual.Password;
               
                // Each codificar method sets encoder only when the encoder executable exists; an
                // unknown encoder name returns without connecting.
                switch (servidorActual.Encoder)
                {
					case "MP3 Lame":
						codificarLame(ref encoder);
						enCodificadorDesc +="MP3 "+servidorActual.lameBitrate;
						break;
					case "AAC+ Winamp":
						codificarAAC(ref encoder);
						enCodificadorDesc +="AAC "+servidorActual.aacBitrate;
						break;
					case "OGG":
						codificarOGG(ref encoder);
						enCodificadorDesc +="OGG "+servidorActual.oggBitrate;
						break;
					default:
						return;
                }
                
                if (encoder == null)
                		return;
                		
				_urlDeEstacion = servidorActual.URLDeEstacion;
                	
                // Only the three server types below produce a server; any other type leaves
                // serverBase null and the method returns.
                switch (servidorActual.Tipo)
                {
                	//ShoutCast v1
                    case TipoServidor.ShoutCast:
                        shoutcast = new SHOUTcast(encoder, true)
                        {
                            ServerAddress = servidorActual.Address,
                            ServerPort = servidorActual.Port,
                            Password = servidorActual.Password,
                            PublicFlag = servidorActual.Public,
                            Genre = servidorActual.Genero,
                            StationName = servidorActual.NombreDeEstacion,
                            Url = servidorActual.URLDeEstacion,
                            Aim = "aim",
                            Icq = "icq",
                            Irc = "irc"
                        };
						serverBase = shoutcast;
						enCodificadorDesc +=" SHOUTCAST";
						break;
						
                    //ShoutCast v2 
                    case TipoServidor.ShoutCastV2:
                        shoutcast = new SHOUTcast(encoder, true)
                        {
                            UseSHOUTcastv2 = true,
                            SID = servidorActual.SID.ToString(),
                            v2SendSongTitleOnly = true,
                            ServerAddress = servidorActual.Address,
                            ServerPort = servidorActual.Port,
                            Username = servidorActual.Username,
                            Password = servidorActual.Password,
                            PublicFlag = servidorActual.Public,
                            Genre = servidorActual.Genero,
                            StationName = servidorActual.NombreDeEstacion,
                            Url = servidorActual.URLDeEstacion,
                            Aim = "aim",
                            Icq = "icq",
                            Irc = "irc"
                        };
						serverBase = shoutcast;
						enCodificadorDesc +=" SHOUTCASTV2";
                    	break;
                    case TipoServidor.IceCast:
                    	// The mount point is forced to start with "/" and the change stays on the
                    	// loaded profile, e.g. "live" becomes "/live".
                    	if ( !servidorActual.MountPoint.StartsWith("/"))
							servidorActual.MountPoint = "/"+servidorActual.MountPoint;
							
                        Un4seen.Bass.Misc.ICEcast icecast = new Un4seen.Bass.Misc.ICEcast(encoder, true)
                        {
                            ServerAddress = servidorActual.Address,
                            ServerPort = servidorActual.Port,
                            MountPoint = servidorActual.MountPoint,
                            Username = "source",
                            Password = servidorActual.Password,
                            PublicFlag = servidorActual.Public,
                            StreamGenre = servidorActual.Genero,
                           	StreamName = servidorActual.NombreDeEstacion,
                           	StreamDescription = servidorActual.NombreDeEstacion,
                            StreamUrl = servidorActual.URLDeEstacion,
                            AdminUsername = servidorActual.Username
                        };
                        serverBase = icecast;
						enCodificadorDesc +=" ICECAST";
                        break;
                }
                
                if (serverBase == null)
                	return;
                    
                try
                {
		            // Song title and URL start empty; the real title is set after AutoConnect.
		            serverBase.SongUrl = "";
                    serverBase.SongTitle = "";
                    _broadCast = new Un4seen.Bass.Misc.BroadCast(serverBase);
                    // Reconnect behaviour comes from Settings; SetReconect and SetReconectTimeOut
                    // change it later on the live session.
                    _broadCast.AutoReconnect = Settings.Default.reconectarStreaming;
                    _broadCast.ReconnectTimeout = Settings.Default.reconectarStreamingSegundos;
                    _broadCast.Notification += new Un4seen.Bass.Misc.BroadCastEventHandler(notificadorDeBroadcast);
                    _broadCast.AutoConnect();

                    if (serverBase != null && _broadCast != null)
                    {
                        log.writeLine("Conectado a Streaming: " + serverName, LogType.Info);
                        // The stored title is formatted again with the new profile's flags and the
                        // saved subtype (satellite flag defaults to false).
                        _actualTitle = formatearTexto(_actualTitle, _subtipo); 
                        // Written to the field directly, so a listener count read here never
                        // updates the saved peak.
                        oyentesActuales = getOyentes();

                        serverBase.SongTitle = _actualTitle;
                        _broadCast.UpdateTitle(_actualTitle, _urlDeEstacion);
                        
                        // Artwork goes first, then the title is pushed again through the encoder
                        // when it has a handle. Any exception in this block is swallowed without a
                        // notification.
                        sendArtWork();
                        sendTitle(_actualTitle);
                    }
                }
                catch
                {}

            }
        }
		
		private static string traducirEventoDeBroadcast(BroadCastEventType eventType)
		{
			// Switches on the numeric event value 0 to 17; any other value yields an empty string,
			// leaving only the event data in the message.
			switch ((int)eventType)
			{
					case 0:
					return "Conectado";
				
					case 1:
					return "Desconectado";
				
					case 2:
					return "Error desconectando";
				
					case 3:
					return "Conexión perdida";
				
					case 4:
					return "Error de conexión";
				
					case 5:
					return "Intento de reconexión";
				
					case 6:
					return "Reconexión sin exito";

					case 7:
					return "Encoder encendido";
				
					case 8:
					return "Error encendiendo encoder";
				
					case 9:
					return "Encoder detenido";
				
					case 10:
					return "Error deteniendo encoder";
				
					case 11:
					return "Debe reiniciar encoder";
				
					case 12:
					return "Datos enviados";
				
					case 13:
					return  "Perdida de datos";
					
					case 14:
					return  "En vivo";
				
					case 15:
					return  "Título:";
				
					case 16:
					return "Error actualizando título";
				
					case 17:
					return  "Reconectado";
			}
			return "";
		}
		
		private static void notificadorDeBroadcast(object sender, BroadCastEventArgs e)
		{
			// Events that arrive with no session are ignored.
			if ( _broadCast == null )
				return;
				
			AddNotificacion( String.Format("{0} {1}", traducirEventoDeBroadcast(e.EventType), e.Data ));
			if ( aw != null )
				aw(null, null);
		}
            
		public static void Desconectar()
		{
			try {
				if ( _broadCast != null )
				{
					// The field is set directly, bypassing the property so no peak check runs.
					oyentesActuales = -1;
					// Auto-reconnect is turned off first so the library does not try to reconnect
					// while the session is torn down.
					_broadCast.AutoReconnect = false;
					_broadCast.Server.Encoder.Stop();
					_broadCast.Server.Disconnect();
					_broadCast.Disconnect();
					// A new delegate for the same static method compares equal to the one added in
					// Conectar, so this removes that subscription.
					_broadCast.Notification -= new BroadCastEventHandler(notificadorDeBroadcast);
					log.writeLine("Desconectado de Streaming: " + serverName, LogType.Info);
				}
			}
			catch(Exception ex)
			{
				// Errors during teardown are logged with source and message and not rethrown.
				log.writeLine( String.Format("Desconectar streaming: {0} {1}", ex.Source, ex.Message), LogType.Error);
			}
		}
	    
		public static void SetReconect(bool state)
		{
            // Affects only the current session; Conectar reads the saved Settings for the next
            // one.
            if (_broadCast != null)
                _broadCast.AutoReconnect = state;
		}
		
		public static void SetReconectTimeOut(int segundos)
		{
            if (_broadCast != null)
                _broadCast.ReconnectTimeout = segundos;
		}
		
		public static void AddNotificacion(string linea)
		{
			// On first use the list is created and the listener count reset to -1 through the
			// property.
			if (Notificaciones == null)
			{
				Notificaciones = new List<StreamingNotificacion>();
				OyentesActuales = -1;
			}
			
			// Messages are kept on a single line.
			linea = linea.Replace(Environment.NewLine, " ");
			
			StreamingNotificacion notific = new StreamingNotificacion();
			notific.Fecha = datos.Now;
			notific.Notificacion = linea;
			notific.Oyentes = OyentesActuales;
			
			Notificaciones.Add(notific);

			// Oldest-first trimming: the 101st message removes index 0, so at most 100 entries
			// remain.
			if ( Notificaciones.Count > MaxNotificaciones )
				Notificaciones.RemoveAt(0);

			if ( aw != null )
				aw(null,null);
		}
			   	
    	private static bool codificarLame(ref IBaseEncoder encoder)
    	{
		    EncoderLAME lame;
            // The encoder reads from the mixer when the mixer is the streaming source, otherwise
            // from the recording channel.
            if ( Settings.Default.fuenteStreaming == (int)FuenteDeStreaming.alleTia )
				lame = new EncoderLAME(StreamingClass.mixer);
			else
				lame = new EncoderLAME(StreamingClass._recHandle);

            lame.EncoderDirectory = Path.Combine(Application.StartupPath, "codecs");

            lame.InputFile = null; // use STDIN for input
            lame.OutputFile = null; // use STDOUT for output
            lame.LAME_Bitrate = servidorActual.lameBitrate;
            
            // Unknown mode strings fall back to Default.
            switch ( servidorActual.lameModo)
            {
            	case "Default":
            		lame.LAME_Mode = EncoderLAME.LAMEMode.Default;
            		break;
            	case "Stereo":
            		lame.LAME_Mode = EncoderLAME.LAMEMode.Stereo;
            		break;
            	case "DualMono":
            		lame.LAME_Mode = EncoderLAME.LAMEMode.DualMono;
            		break;
            	case "ForcedJointStereo":
            		lame.LAME_Mode = EncoderLAME.LAMEMode.ForcedJointStereo;
            		break;
            	case "JointStereo":
            		lame.LAME_Mode = EncoderLAME.LAMEMode.JointStereo;
            		break;
            	case "Mono":
            		lame.LAME_Mode = EncoderLAME.LAMEMode.Mono;
            		break;
            	default:
            		lame.LAME_Mode = EncoderLAME.LAMEMode.Default;
            		break;
            }
            
           
            lame.LAME_TargetSampleRate = servidorActual.lameSample;
            
            // Unknown quality strings fall back to Speed.
            switch ( servidorActual.lameCalidad)
            {
            	case "Q0":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Q0;
            		break;
            	case "Q1":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Q1;
            		break;
            	case "Q2":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Q2;
            		break;
            	case "Q3":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Q3;
            		break;
            	case "Q4":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Q4;
            		break;
            	case "Q5":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Q5;
            		break;
            	case "Q6":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Q6;
            		break;
            	case "Q7":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Q7;
            		break;
            	case "Q8":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Q8;
            		break;
            	case "Q9":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Q9;
            		break;
            	case "None":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.None;
            		break;
            	case "Speed":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Speed;
            		break;
            	case "Quality":
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Quality;
            		break;
            	default:
            		lame.LAME_Quality = EncoderLAME.LAMEQuality.Speed;
            		break;
            
            }
            

            lame.UseAsyncQueue = servidorActual.lameAsync;
            // On a missing executable the ref argument is left untouched and a notification names
            // the folder searched.
            if (lame.EncoderExists)
            {
		    	encoder = lame;
		    	return true;
            }

			AddNotificacion("'lame.exe' no se encuentra en "+lame.EncoderDirectory);
			return false;
    	}
    	
    	private static bool codificarAAC(ref IBaseEncoder encoder)
    	{
		    // The source channel is chosen the same way as for LAME.
		    if ( Settings.Default.fuenteStreaming == (int)FuenteDeStreaming.alleTia )
            	aac = new EncoderWinampAACplus(mixer);
            else
            	aac = new EncoderWinampAACplus(StreamingClass._recHandle);
            	
            aac.EncoderDirectory = Path.Combine(Application.StartupPath,"codecs");
            aac.InputFile = null;
            aac.OutputFile = null;
			aac.AACPlus_Bitrate = (int)servidorActual.aacBitrate;
            aac.AACPlus_HE = servidorActual.aacHE;
            aac.AACPlus_EnableParametricStereo = servidorActual.aacParametricStereo;
            aac.AACPlus_High = false;

            // MP4 container output only when the profile's extension is ".m4a".
            if (servidorActual.aacExtension == ".m4a")
                aac.AACPlus_UseMp4Output = true;
            else
                aac.AACPlus_UseMp4Output = false;

            aac.UseAsyncQueue = servidorActual.aacAsync;
			if ( aac.EncoderExists)
            {
				encoder = aac;
				return true;
			}
			AddNotificacion("Falta un componente del Encoder AAC+ Winamp en "+aac.EncoderDirectory);
			return false;
    	}
    	
    	private static bool codificarOGG(ref IBaseEncoder encoder)
    	{
		    EncoderOGG ogg;
            if ( Settings.Default.fuenteStreaming == (int)FuenteDeStreaming.alleTia )
            	ogg = new EncoderOGG(StreamingClass.mixer);
            else
            	ogg = new EncoderOGG(StreamingClass._recHandle);
            	
            ogg.EncoderDirectory = Path.Combine(Application.StartupPath,"codecs");
            ogg.InputFile = null; //STDIN input
            ogg.OutputFile = null; // STDOUT for output
            // Managed bitrate mode with a floor of 32 and a ceiling equal to the target, e.g. 128
            // allows 32 to 128.
            ogg.OGG_UseQualityMode = false; // normal bitrate mode
            ogg.OGG_UseManagedBitrate = true;
            ogg.OGG_Bitrate = servidorActual.oggBitrate; //configurar desde servidores
            ogg.OGG_MinBitrate = 32;
            ogg.OGG_MaxBitrate = ogg.OGG_Bitrate;
			// Fixed extra command-line options passed to the OGG encoder.
			ogg.OGG_CustomOptions = "-s 42 -c EncodedBy=alleTia";
            ogg.UseAsyncQueue = servidorActual.oggAsync;
			if (ogg.EncoderExists)
            {
				encoder = ogg;
				return true;
			}
			AddNotificacion("'oggenc2.exe' no se encuentra en "+ogg.EncoderDirectory);
			return false;
    		
    	}

	}
		
		
	/// <summary>
	/// Record of one notification: when it was added, its single-line text, and the listener count
	/// at that moment.
	/// </summary>
	[System.Reflection.Obfuscation(Feature="Apply to member * when property and public: renaming", Exclude=true)]
	public class StreamingNotificacion
	{
	    public DateTime Fecha { get; set; }
	    public string Notificacion { get; set; }
	    public int Oyentes {get;set; }
	}


    public class YahooWeatherForecast 
    {
        /// <summary>
        /// https://developer.yahoo.com/weather/documentation.html#codes
        /// </summary>
        /// 
        public static rssClass LeerTiempo(string codigo, string grados)
        {
        	// Any failure in loading or deserializing returns null, so callers must check for it.
        	try
        	{
        			        	
            //create a http request
            System.Xml.XmlDocument doc=new System.Xml.XmlDocument();
            // No XmlResolver, so external DTDs and entities in the feed are not fetched.
            doc.XmlResolver = null;
			// codigo selects the location and grados the unit, both inserted into the query string
			// unchanged.
			string destino = string.Format("http://weather.yahooapis.com/forecastrss?w={0}&u={1}&lang=es", codigo, grados);
			
			doc.Load(destino);
			destino=doc.OuterXml;
			
			//remover namespace ns: de los tag xml,  ya que el serializador no lo soporta para su lectura
			destino = destino.Replace("yweather:","");
			// Namespace prefixes are removed as plain text so XmlSerializer can map the elements
			// onto rssClass; the replacement also hits any matching text in the feed content.
			destino=destino.Replace("geo:","");
			
            System.IO.StringReader stream = new System.IO.StringReader(destino);
            System.Xml.Serialization.XmlSerializer x = new System.Xml.Serialization.XmlSerializer(typeof(rssClass));
            object obj = x.Deserialize(stream);
			rssClass xxx = (rssClass)obj;			
            return xxx;
	            
        	}
        	catch
        	{
        		return null;
        	}
        }
    
	    /// <summary>
	    /// Values are implicit from 0 upward, so member order defines the code, e.g. showers is 11
	    /// and showers_ is 12; inserting a member shifts every later code. The names ending in "_"
	    /// keep duplicate conditions at distinct codes.
	    /// </summary>
	    public enum conditionCode
	    {
	        tornado=0 ,
	        tropical_storm ,
	        hurricane ,
	        severe_thunderstorms ,
	        thunderstorms ,
	        mixed_rain_and_snow ,
	        mixed_rain_and_sleet ,
	        mixed_snow_and_sleet ,
	        freezing_drizzle ,
	        drizzle ,
	        freezing_rain ,
	        showers ,
	        showers_ ,
	        snow_flurries ,
	        light_snow_showers ,
	        blowing_snow ,
	        snow ,
	        hail ,
	        sleet ,
	        dust ,
	        foggy ,
	        haze ,
	        smoky ,
	        blustery ,
	        windy ,
	        cold ,
	        cloudy ,
	        mostly_cloudy_night ,
	        mostly_cloudy_day ,
	        partly_cloudy_night ,
	        partly_cloudy_day ,
	        clear_night ,
	        sunny ,
	        fair_night ,
	        fair_day ,
	        mixed_rain_and_hail ,
	        hot ,
	        isolated_thunderstorms ,
	        scattered_thunderstorms ,
	        scattered_thunderstorms_ ,
	        scattered_showers ,
	        heavy_snow ,
	        scattered_snow_showers ,
	        heavy_snow_ ,
	        partly_cloudy ,
	        thundershowers ,
	        snow_showers ,
	        isolated_thundershowers ,
	        /// <summary>
	        /// Set explicitly, apart from the 0 to 47 sequence above.
	        /// </summary>
	        not_available = 3200
	    }
	}


    /// <summary>
    /// Carries one weather result; the parameterless constructor leaves rss null.
    /// </summary>
    public class YahooWeatherEventArgs : EventArgs
    {
        public rssClass rss { get; set; }
    
        public YahooWeatherEventArgs( rssClass clima)
        {
            this.rss = clima;
        }
        
        public YahooWeatherEventArgs()
        {
        	this.rss = null;
        }


    }
  
}
