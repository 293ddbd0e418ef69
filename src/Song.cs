/*
 * Represents one playlist entry. It sorts a path into audio file, folder, list, sequence or
 * rotation, and for audio it opens a BASS stream on a chosen device and measures the stream's
 * length in bytes. Play and PlayPedazo each replace the channel's single position sync with a new
 * one at the chosen end point, seek to the start and begin output. When BASS reaches that point,
 * StopSync pauses and frees the stream. SetTrackCuePoints renders a waveform and narrows
 * StartTrackPos and NextTrackPos to the detected cue points, which Play then uses.
 */
using System;
using System.IO;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Tags;
using Un4seen.BassAsio;
using Un4seen.Bass.Misc;
using System.Drawing;
using alleTia.clases;
using alleTia.Properties;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Xml;
namespace alleTia
{
    /// <summary>
    /// Owns one BASS stream handle. Dispose, the finalizer and StopSync all free it, and the
    /// disposed flag makes sure the free happens only once.
    /// </summary>
    public class Song: IDisposable
    {
        /// <summary>
        /// BASS channel handle. It stays 0 for entries that are not audio and when stream creation
        /// fails.
        /// </summary>
        public int stream;

        /// <summary>
        /// Keeps the sync delegate referenced from a field while BASS holds a pointer to it. It is
        /// created only after the stream has opened and its length is known.
        /// </summary>
        private readonly SYNCPROC syncProc;
        /// <summary>
        /// Handle of the current end-of-play sync, or 0 when none is set. It is removed before a
        /// new one is added, so at most one is active.
        /// </summary>
        private int syncHandle;

        public bool disposed = false;
        /// <summary>
        /// Stream length in bytes as reported by BASS_ChannelGetLength; the other byte positions
        /// are measured against it.
        /// </summary>
        public long TrackDuration;
        /// <summary>
        /// Byte offset where Play starts. Play reads -1 as the beginning of the stream.
        /// </summary>
        public long StartTrackPos;
        public long PisadorPos;
        /// <summary>
        /// Byte offset where the sync stops output. Play reads -1 as the end of the stream.
        /// </summary>
        public long NextTrackPos;
        public double TotalSeconds;
        /// <summary>
        /// Set to true by StopSync once the sync position has been reached.
        /// </summary>
        public bool finalizo = false;
        public WaveForm Waveform;

        [XmlAttribute]
        public string fileName { get; set; }

        [XmlAttribute]
        public string durationStr { get; set; }
        
        [XmlAttribute]
        public TipoAudio Tipo{ get; set; }

        [XmlAttribute]
        public SubTipo SubTipo { get; set; }

        /// <summary>
        /// Filled from FileInfo in setTipo and left out of XML output.
        /// </summary>
        [XmlIgnore]
        public bool Exists { get; set; }

        public bool especial = false;

        private DateTime _webRadioStart;

        
        /// <summary>
        /// Controls whether GetCantItems reads the list file. When it is false, non-audio entries
        /// report 0 items.
        /// </summary>
        public bool obtenerItems = false;

        /// <summary>
        /// Classifies the path, and only for Audio creates a float stream on device1. An empty path
        /// returns early with fileName left unset. BASS_ERROR_NOTAVAIL returns with Tipo still
        /// Audio and stream 0. Any other creation error logs and sets Tipo to BASSError. A length
        /// failure throws.
        /// </summary>
        public Song(string fileName)
        {
            if (!setTipo(fileName))
            {
                Tipo = TipoAudio.NoAudio;
                return;
            }

            this.fileName = fileName;

            if (Tipo == TipoAudio.Audio)
            {
                finalizo = false;
                stream = 0;

                // BASS creates a stream on the current thread's device, so the device has to be
                // selected before the create call.
                Bass.BASS_SetDevice(Settings.Default.device1);
                stream = Bass.BASS_StreamCreateFile(fileName, 0L, 0L, BASSFlag.BASS_SAMPLE_FLOAT);

                if (stream == 0)
                {
                    BASSError ec = Bass.BASS_ErrorGetCode();
                    if (ec == BASSError.BASS_ERROR_NOTAVAIL)
                    {
                        return;
                    }

                    log.writeLine(string.Format("No se pudo emitir, formato no válido : {0}", fileName), LogType.Error);
                    Tipo = TipoAudio.BASSError;
                    return;
                }

                disposed = false;
                syncHandle = 0;

                if ( !GetLengthInBytes(out this.TrackDuration)) 
                {
                    throw new Exception(this.GetLastError());
                }

                this.StartTrackPos = 0;
                this.NextTrackPos = this.TrackDuration;

                this.durationStr = GetDurationStr();
                this.syncProc = new SYNCPROC(StopSync);
            }
        }

        /// <summary>
        /// Same steps as the single-argument constructor, except that the stream is bound to the
        /// device number passed in.
        /// </summary>
        public Song(string fileName, int otroDevice)
        {
            if (!setTipo(fileName))
            {
                Tipo = TipoAudio.NoAudio;
                return;
            }

            this.fileName = fileName;

            if (Tipo == TipoAudio.Audio)
            {
                finalizo = false;
                stream = 0;
                Bass.BASS_SetDevice(otroDevice);
                stream = Bass.BASS_StreamCreateFile(fileName, 0L, 0L, BASSFlag.BASS_SAMPLE_FLOAT);

                if (stream == 0)
                {
                    BASSError ec = Bass.BASS_ErrorGetCode();
                    if (ec == BASSError.BASS_ERROR_NOTAVAIL)
                    {
                        return;
                    }

                    log.writeLine(string.Format("No se pudo emitir, formato no válido : {0}", fileName), LogType.Error);
                    Tipo = TipoAudio.BASSError;
                    return;
                }

                disposed = false;
                syncHandle = 0;

                if (!GetLengthInBytes(out this.TrackDuration))
                {
                    throw new Exception(this.GetLastError());
                }

                this.StartTrackPos = 0;
                this.NextTrackPos = this.TrackDuration;

                this.durationStr = GetDurationStr();
                this.syncProc = new SYNCPROC(StopSync);
            }
        }

        /// <summary>
        /// Takes the given type and subtype as they are, without calling setTipo, so Exists is
        /// never set. The stream is created with BASS_STREAM_DECODE, so it is meant to be read as
        /// data rather than started with BASS_ChannelPlay.
        /// </summary>
        public Song(string fileName, TipoAudio tipo, SubTipo subtipo)
        {
            this.Tipo = tipo;
            this.SubTipo = subtipo;
            this.fileName = fileName;

            finalizo = false;
            stream = 0;

            Bass.BASS_SetDevice(Settings.Default.device1);
            // These are global BASS settings (100 ms buffer, 10 ms update period), applied before
            // this stream is created.
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_BUFFER, 100);
            Bass.BASS_SetConfig(BASSConfig.BASS_CONFIG_UPDATEPERIOD, 10);

            stream = Bass.BASS_StreamCreateFile(fileName, 0L, 0L, BASSFlag.BASS_STREAM_DECODE | BASSFlag.BASS_SAMPLE_FLOAT);

            if (stream == 0)
            {
                BASSError ec = Bass.BASS_ErrorGetCode();
                if (ec == BASSError.BASS_ERROR_NOTAVAIL)
                {
                    return;
                }

                log.writeLine(string.Format("No se pudo emitir, formato no válido : {0}", fileName), LogType.Error);
                Tipo = TipoAudio.BASSError;
                return;
            }

            disposed = false;
            syncHandle = 0;

            if (!GetLengthInBytes(out this.TrackDuration))
            {
                throw new Exception(this.GetLastError());
            }

            this.StartTrackPos = 0;
            this.NextTrackPos = this.TrackDuration;

            this.durationStr = GetDurationStr();
            this.syncProc = new SYNCPROC(StopSync);
        }

        /// <summary>
        /// Seconds elapsed between _webRadioStart and the clock given by datos.Now.
        /// </summary>
        public double getTranscurridoWebRadio()
        {
            double t = datos.Now.Subtract(_webRadioStart).TotalSeconds;
            return t;
        }

        /// <summary>
        /// Returns false only for an empty string. Any other path returns true, whether or not it
        /// exists. SubTipo comes from substring matches against the configured folders, with the
        /// artwork folder checked before the notices folder.
        /// </summary>
        private bool setTipo(String filename)
        {
            if (filename == string.Empty)
            {
                Tipo = TipoAudio.NoAudio;
                this.SubTipo = SubTipo.Musica;
                log.writeLine("Song.setTipo filename=cadena vacia", LogType.Error);
                return false;
            }

            FileInfo fia = new FileInfo(filename);
            Exists = fia.Exists;

            if (filename.Contains(Settings.Default.folderArte))
            {
                this.SubTipo = SubTipo.Artistico;
            }
            else if (filename.Contains(Settings.Default.folderAvisos))
            {
                this.SubTipo = SubTipo.Aviso;
            }
            else
            {
                this.SubTipo = SubTipo.Musica;
            }

            FileAttributes attr = fia.Attributes;

            if (clases.ClassFuente.esAudio(fia.FullName))
            {
                Tipo = TipoAudio.Audio;
            }
            else
            {
                Tipo = TipoAudio.NoAudio;

                // Directory is tested before Archive, so when both bits are set the extension
                // switch decides the type. For example, an archive named a.rot becomes Rotacion.
                bool esArchivo = ((attr & FileAttributes.Archive) == FileAttributes.Archive);
                bool esCarpeta = ((attr & FileAttributes.Directory) == FileAttributes.Directory);

                if (esCarpeta)
                {
                    Tipo = TipoAudio.Carpeta;
                }
                if (esArchivo)
                {
                    switch (fia.Extension.ToLower())
                    {
                        case ".m3u":
                            Tipo = TipoAudio.Lista;
                            break;
                        // .pls is treated as a sequence, the same as .seq.
                        case ".pls":
                            Tipo = TipoAudio.Secuencia;
                            break;
                        case ".seq":
                            Tipo = TipoAudio.Secuencia;
                            break;
                        case ".rot":
                            Tipo = TipoAudio.Rotacion;
                            break;
                        default:
                            Tipo = TipoAudio.NoAudio;
                            break;

                    }
                }
            }

            return true;
        }

        // Cada vez que se reproduce una canción se crea un
        // nuevo punto de sincronización, el proceso StopSync
        // se encarga de pausar la salida hacia el dispositivo
        // cuando la canción alcanza la posición configurada
        // en el punto de sincronización
        private void StopSync(int handle, int channel, int data, IntPtr user)
        {
            // The flag is set first, then output is paused and the stream is freed. From this
            // point the handle is no longer valid for playback.
            finalizo = true;
            checkDisposed();
            this.PausePlayback();
            Dispose(false);
        }

        /// <summary>
        /// Returns true when nothing is playing. It returns false only when BASS rejects the pause.
        /// </summary>
        public bool PausePlayback()
        {
            checkDisposed();
            if (this.IsPlaying())
                if (!Bass.BASS_ChannelPause(this.stream))
                    return false;
            return true;
        }

        /// <summary>
        /// Returns false when the song is already playing. Otherwise it resumes from the current
        /// position, because restart is false, and returns whether BASS accepted.
        /// </summary>
        public bool UnPausePlayback()
        {
            checkDisposed();
            if (!this.IsPlaying())
                if (!Bass.BASS_ChannelPlay(this.stream, false))
                    return false;
                else return true;
            else return false;
        }

        /// <summary>
        /// The order matters: drop the old sync, stop, add a sync at the end point, seek to the
        /// start, then play. For example, with TrackDuration 1,000,000 and NextTrackPos 950,000,
        /// StopSync fires at byte 950,000.
        /// </summary>
        public bool Play()
        {
            checkDisposed();
            if (this.syncHandle != 0)
                if (!removeSync())
                {
                    return false;
                }

            this.syncHandle = 0;

            if (!StopPlayback())
            {
                return false;
            }

            // Si por algún motivo nos encontramos con el NextTrackPos
            // a -1 , establecemos el punto de sincronización al final
            // de la canción
            long syncPos = (this.NextTrackPos != -1) ? this.NextTrackPos : this.TrackDuration;
            // The sync is keyed to a byte position in the stream. A result of 0 means BASS refused
            // it, and playback is not started.
            syncHandle = Bass.BASS_ChannelSetSync(this.stream, BASSSync.BASS_SYNC_POS, syncPos, this.syncProc, IntPtr.Zero);
            if (this.syncHandle == 0)
            {
                log.writeLine("Song.Play syncHandle=0\t" + this.fileName, LogType.Error);
                return false;
            }

            long startPoint = (this.StartTrackPos != -1) ? this.StartTrackPos : 0;
            if (!this.SetPositionInBytes(startPoint))
                return false;

            if (!Bass.BASS_ChannelPlay(stream, false))
                return false;

            return true;
        }

        /// <summary>
        /// Plays a slice given in seconds. For example, startTime 30 and duration 10 place the stop
        /// sync at the byte offset of 40 s and seek to 30 s. Cue points are not used here.
        /// </summary>
        public bool PlayPedazo(double startTime,double duration)
        {
            checkDisposed();
            if (this.syncHandle != 0)
                if (!removeSync())
                {
                    return false;
                }

            this.syncHandle = 0;

            if (!StopPlayback())
            {
                return false;
            }

            // Converts the end time to bytes on this channel. BASS returns -1 when it cannot do
            // the conversion.
            long final = Bass.BASS_ChannelSeconds2Bytes(this.stream, startTime+duration);

            if (final == -1)
            {
                return false;
            }

            this.syncHandle = Bass.BASS_ChannelSetSync(this.stream, BASSSync.BASS_SYNC_POS, final, this.syncProc, IntPtr.Zero);
            if (this.syncHandle == 0)
            {
                return false;
            }

            if (!this.SetPosition(startTime))
                return false;

            if (!Bass.BASS_ChannelPlay(stream, false))
                return false;

            return true;
        }

        /// <summary>
        /// With BASS, a volume slide to -1 fades the channel out over msFade milliseconds and then
        /// stops it. This method checks disposed itself and returns false after disposal.
        /// </summary>
        public bool AttenuatePlayback(int msFade)
        {
            if (this.disposed)   {  return false;     }
            else return Bass.BASS_ChannelSlideAttribute(this.stream, BASSAttribute.BASS_ATTRIB_VOL, -1, msFade);
        }

        public bool StopPlayback()
        {
            checkDisposed();
            bool ok = Bass.BASS_ChannelStop(stream);
            return ok;
        }

        /// <summary>
        /// Stops output before seeking when the song is playing. After this call the channel is
        /// stopped, so the caller has to start it again.
        /// </summary>
        public bool SetPosition(double secondsPosition)
        {
            checkDisposed();
            if (IsPlaying())
                if (!StopPlayback())
                {
                    return false;
                }

            if (! Bass.BASS_ChannelSetPosition(stream, secondsPosition))
                return false;


            return true;
        }

        /// <summary>
        /// Seeks by byte offset without stopping first, so a song that is playing keeps playing
        /// from the new point.
        /// </summary>
        public bool SetPositionInBytes(long startPosition)
        {
            checkDisposed();
            if (!Bass.BASS_ChannelSetPosition(stream, startPosition))
                return false;


            return true;
        }

        /// <summary>
        /// Returns false both on a BASS error (-1) and at position 0.
        /// </summary>
        public bool GetPosition(out long position)
        {
            checkDisposed();
            position = -1;
            position = Bass.BASS_ChannelGetPosition(this.stream);
            return (position > 0);
        }

        /// <summary>
        /// Integer percentage of the byte position. For example, 250,000 of 1,000,000 gives 25. A
        /// TrackDuration of 0 makes the long division throw.
        /// </summary>
        public int GetPositionPorcentual()
        {
            checkDisposed();
            long pos = Bass.BASS_ChannelGetPosition(this.stream);
            int porc = Convert.ToInt16((pos * 100) / TrackDuration);
            return porc;
        }
        
        /// <summary>
        /// Converts a percentage to bytes and caps it at TrackDuration. For example, 50 of
        /// 1,000,000 seeks to byte 500,000, and 120 seeks to the end. The seek result is not
        /// returned.
        /// </summary>
        public void SetPositionPorcentual(double porc)
        {
            checkDisposed();
            long duracion =Convert.ToInt64(porc * TrackDuration/100);
            if (duracion > TrackDuration)
            {
                duracion = TrackDuration;
            }
            SetPositionInBytes(duracion);
        }

        public double ConvertPositionToSegs(long posInBytes)
        {
            double segs = Bass.BASS_ChannelBytes2Seconds(this.stream, posInBytes);
            return segs;
        }

        /// <summary>
        /// Seconds at NextTrackPos, which is the point where the sync will stop output.
        /// </summary>
        public double GetFinalSegs()
        {
            double segs = Bass.BASS_ChannelBytes2Seconds(this.stream, this.NextTrackPos);
            return segs;
        }

        private bool removeSync()
        {
            if (!Bass.BASS_ChannelRemoveSync(stream, this.syncHandle))
                return false;
            return true;
        }

        public bool IsPlaying()
        {
            checkDisposed();
            BASSActive status = Bass.BASS_ChannelIsActive(this.stream);
            if (status == BASSActive.BASS_ACTIVE_PLAYING)
                return true;
            else return false;

        }

        /// <summary>
        /// Turns the current BASS error code into text for the exception messages the constructors
        /// throw.
        /// </summary>
        private string GetLastError()
        {
            checkDisposed();
            Bass.BASS_ErrorGetCode();
            return Bass.BASS_ErrorGetCode().ToString();
        }

        /// <summary>
        /// Renders the waveform in the calling thread, because background is false, and links it to
        /// this stream for display. HTH files keep the full range 0 to length. Notice files pass
        /// -24/-24 and all other files pass -24/-12 as start and end thresholds to GetCuePoints.
        /// The method returns true on every path.
        /// </summary>
        public bool SetTrackCuePoints()
        {
            WaveForm wf = new WaveForm(fileName);
            wf.FrameResolution = 0.01f;
            wf.CallbackFrequency = 30000;
            wf.ColorBackground = WC.background;
            wf.ColorLeft = WC.left;
            wf.ColorLeftEnvelope = System.Drawing.Color.Transparent;
            wf.ColorRight = WC.right;
            wf.ColorRightEnvelope = System.Drawing.Color.Transparent;
            wf.ColorMarker = WC.marker;
            wf.DrawWaveForm = WaveForm.WAVEFORMDRAWTYPE.Stereo;
            wf.DrawMarker = WaveForm.MARKERDRAWTYPE.Line | WaveForm.MARKERDRAWTYPE.Name | WaveForm.MARKERDRAWTYPE.NameBoxFillInverted;
            wf.MarkerLength = 0.85f;

            wf.RenderStart(false, BASSFlag.BASS_SAMPLE_FLOAT);
            wf.SyncPlayback(this.stream);

            // Both positions are reset before the waveform is stored, so no earlier cue points
            // carry over.
            this.StartTrackPos = 0;
            this.NextTrackPos = 0;
            this.Waveform = wf;

            long tracStart = 0;
            long tracFinal = Bass.BASS_ChannelGetLength(this.stream);

            bool esAviso = datos.isAviso(fileName);
            
            if (datos.isHTH(fileName))
            {
                this.StartTrackPos = tracStart;
                this.NextTrackPos = tracFinal;
                return true;
            }


            if (esAviso)
            {
                wf.GetCuePoints(ref tracStart, ref tracFinal, -24, -24, true);
            }
            else
            {
                wf.GetCuePoints(ref tracStart, ref tracFinal, -24, -12, true);
            }

            this.StartTrackPos = tracStart;
            this.NextTrackPos = tracFinal;
            return true;
        }

        /// <summary>
        /// Returns "?" when the length in seconds cannot be found.
        /// </summary>
        private string GetDurationStr()
        {
            double seconds = -1;

            if (!GetLengthInSeconds(out seconds))
                return "?";

            return BassInterface.GetDurationStrLarga(seconds);
        }

        private bool GetLengthInBytes(out long lengthBytes)
        {
            checkDisposed();
            lengthBytes = Bass.BASS_ChannelGetLength(this.stream);
            if (lengthBytes == -1)
                return false;
            return true;
        }

        /// <summary>
        /// Goes through the byte length and converts it on this channel. A negative result is
        /// reported as a failure.
        /// </summary>
        private bool GetLengthInSeconds(out double seconds)
        {
            checkDisposed();
            long lengthBytes = 0;
            seconds = -1;
            if (!this.GetLengthInBytes(out lengthBytes))
                return false;
            seconds = Bass.BASS_ChannelBytes2Seconds(this.stream, lengthBytes);
            if (seconds < 0)
                return false;
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Frees the stream only on the first call. The disposing argument is ignored, so the
        /// finalizer and StopSync take the same path.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposed)
            Bass.BASS_StreamFree(this.stream);
            disposed = true;
        }

        ~Song()
        {
            Dispose(false);
        }

        /// <summary>
        /// Has no body, so the methods that call it go on whether or not disposed is set.
        /// </summary>
        private void checkDisposed()
        {
        }

        /// <summary>
        /// Cached item count, filled on first use so the list file is read only once.
        /// </summary>
        private int? cantItems { get; set; }

        /// <summary>
        /// Returns 0 while obtenerItems is false. Otherwise it reads the count from the list file
        /// once through ClassM3U and then returns the cached value.
        /// </summary>
        private int GetCantItems()
        {
            if (!obtenerItems)
            {
                return 0;
            }

            if (!cantItems.HasValue)
            {
                cantItems = ClassM3U.GetCantItems(fileName);
            }
            return Convert.ToInt16(cantItems);
        }

        /// <summary>
        /// Non-audio entries are shown as "name.m3u|12 items", and audio entries as the file name,
        /// a bar, the duration text and trailing spaces.
        /// </summary>
        public override string ToString()
        {
            if (Tipo != TipoAudio.Audio)
            {
                // This call only fills the cache; the count shown comes from the second call on
                // the next line.
                GetCantItems();
                return $"{Path.GetFileName(fileName)}|{GetCantItems()} items";
            }
            else return $"{Path.GetFileName(fileName)}|{durationStr}    ";
        }
    }
}
