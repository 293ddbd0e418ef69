/*
 * Plays audio files as decoding sources inside a shared BASS mixer stream, with a cap on how many
 * play at once, a per-source volume and an optional dB gain applied by a DSP callback. Play
 * creates each source, registers it in streams and attaches an end sync. When a source finishes,
 * onEnd starts the next file queued by MultiPlay and queues the finished file name. A Windows
 * Forms timer drains that queue on its tick, raising MixerAudioTerminado per file, and raises
 * MixerTerminaronTodos once streams is empty before stopping itself. After construction, the
 * shared lists, queues and flag are read and changed under _bloqueo.
 */
using System;
using System.Collections.Generic;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Mix;


namespace alleTia
{
    public class Mixer
    {
        /// <summary>
        /// Pairs one mixer source channel with the file name it was opened from, and installs the
        /// gain DSP on that channel as soon as it is built; holding the delegate in myDSPAddr keeps
        /// it reachable for as long as this entry is in streams.
        /// </summary>
        internal class mixerStreamClass
        {
            public Int32 channel { get; set; }
            public String filename { get; set; }
            public DSPPROC myDSPAddr { get; set; }
            public mixerStreamClass(String archivo, Int32 canal, DSPPROC aplicador_de_ganancia)
            {
                channel = canal;
                filename = archivo;
                myDSPAddr = aplicador_de_ganancia;
                // Priority 2 sets where this DSP runs relative to any other DSP on the same
                // channel; the user pointer is zero because MyDSPGain does not read it.
                Bass.BASS_ChannelSetDSP(channel, myDSPAddr, IntPtr.Zero, 2);
            }
        }

        /// <summary>
        /// Raised from the timer tick, on the thread that runs the Windows Forms timer, once per
        /// finished or stopped file; a file is queued for it only if a handler was attached when
        /// that file ended or was stopped.
        /// </summary>
        public event EventHandler<MixerAudioTerminadoEventArgs> MixerAudioTerminado;
        public event EventHandler<MixerTodosTerminadosEventArgs> MixerTerminaronTodos;

        /// <summary>
        /// Percent of full volume applied to each new source in Play: 100 gives 1.0 and 50 gives
        /// 0.5. Changing it does not affect sources that are already playing.
        /// </summary>
        public Int32 volumen { get; set; }
        public Int32 device { get; set; }
        /// <summary>
        /// Fade length in milliseconds, passed to the volume slide in Stop.
        /// </summary>
        public Int32 fadeOnStop { get; set; }
        public Int32 cantSimultaneos { get; set; }
        /// <summary>
        /// Gain in dB, kept between 0 and 12 by setGanancia; at 0 the DSP returns without touching
        /// the samples.
        /// </summary>
        public float gananciaDB { get; set; }

        private IntPtr _savedIP;

        private System.Windows.Forms.Timer updateTimer;
        /// <summary>
        /// Kept in a readonly field so the SYNCPROC delegate handed to BASS stays reachable while
        /// the native sync can still call it.
        /// </summary>
        private readonly SYNCPROC DelegadoEndSong;
        private readonly List<mixerStreamClass> streams;
        /// <summary>
        /// Set whenever a name is put in _colaTerminado, so the next tick knows there is something
        /// to report.
        /// </summary>
        private bool _terminoAudio;
        private readonly Queue<string> _colaTerminado;
        /// <summary>
        /// Files queued by MultiPlay after the first one; onEnd dequeues and starts one of them
        /// each time a source ends.
        /// </summary>
        private Queue<string> _pisadoresPendientes;
        private readonly object _bloqueo = new object();

        /// <summary>
        /// simultaneos caps concurrent sources, fadeonstop is the fade length in milliseconds and
        /// ganDB is the gain in dB. The end-sync delegate and the timer are created only when the
        /// shared mixer handle is nonzero at construction.
        /// </summary>
        public Mixer(IntPtr ip, Int32 simultaneos = 10, Int32 fadeonstop = 600, Int32 ganDB = 0)
        {
            _savedIP = ip;
            volumen = 100;
            streams = new List<mixerStreamClass>();
            _colaTerminado = new Queue<string>();
            _pisadoresPendientes = new Queue<string>();
            setGanancia(ganDB);
            fadeOnStop = fadeonstop;
            cantSimultaneos = simultaneos;

            if (clases.StreamingClass.mixer != 0)
            {
                DelegadoEndSong = onEnd;
                // Ticks every 100 ms, which is the polling delay between a source ending and its
                // events being raised.
                updateTimer = new System.Windows.Forms.Timer { Interval = 100 };
                updateTimer.Tick += timerUpdate_Tick;
            }
        }

        /// <summary>
        /// Values outside 0..12 fall back to 0 rather than being clamped: 8 stays 8, while 15 and
        /// -3 both become 0.
        /// </summary>
        public void setGanancia(int ganDB)
        {
            if (ganDB >= 0 && ganDB <= 12)
            {
                gananciaDB = ganDB;
            }
            else
            {
                gananciaDB = 0;
            }
        }

        /// <summary>
        /// Starts the first file and queues the rest, so they play one after another as each one
        /// ends. Returns false for null or empty input, and true otherwise unless an exception
        /// occurs, even when no file could be started.
        /// </summary>
        public bool MultiPlay(List<string> pisadores)
        {
            try
            {
                if (pisadores == null || pisadores.Count == 0) { return false; }

                lock (_bloqueo)
                {
                    // Files are appended behind any still pending from an earlier call, so the new
                    // sequence plays after the old one.
                    if (pisadores.Count > 1)
                    {
                        for (int i = 1; i < pisadores.Count; i++)
                        {
                            _pisadoresPendientes.Enqueue(pisadores[i]);
                        }
                    }

                    // When nothing is playing and a file cannot start, the next queued file is
                    // tried so the rest of the sequence is not left waiting.
                    bool iniciado = Play(pisadores[0]);
                    while (!iniciado && streams.Count == 0 && _pisadoresPendientes.Count > 0)
                    {
                        iniciado = Play(_pisadoresPendientes.Dequeue());
                    }
                }

                return true;

            }
            catch { return false; }
            
        }

        /// <summary>
        /// Returns false when the cap is reached, when the file cannot be opened or when the mixer
        /// refuses the channel. On success the source is registered, given an end sync and
        /// unpaused.
        /// </summary>
        public bool Play(String filename)
        {
            try
            {
                var ok = false;
                lock (_bloqueo)
                {
                    if (streams.Count >= cantSimultaneos) { return false; }
                    // Mixer sources must be decoding channels; PRESCAN scans the file up front for
                    // an exact length and exact seek points.
                    Int32 i = Bass.BASS_StreamCreateFile(filename, 0L, 0L,
                                                BASSFlag.BASS_STREAM_DECODE | BASSFlag.BASS_STREAM_PRESCAN);

                    float volume1 = ((float)volumen) / 100f;
                    Bass.BASS_ChannelSetAttribute(i, BASSAttribute.BASS_ATTRIB_VOL, volume1);

                    ok = (i != 0);
                    if (ok)
                    {
                        // The channel is added paused, so the DSP, the streams entry and the end
                        // sync are all in place before any audio flows. AUTOFREE lets BASS free
                        // the channel when it ends, and DOWNMIX matches its channel count to the
                        // mixer's.
                        if (BassMix.BASS_Mixer_StreamAddChannel(clases.StreamingClass.mixer, i,
                                BASSFlag.BASS_MIXER_DOWNMIX | BASSFlag.BASS_STREAM_AUTOFREE | BASSFlag.BASS_MIXER_PAUSE))
                        {
                            streams.Add(new mixerStreamClass(filename, i, MyDSPGain));

                            // The end sync fires on a BASS thread and calls onEnd, which removes
                            // this entry from streams.
                            BassMix.BASS_Mixer_ChannelSetSync(i, BASSSync.BASS_SYNC_END, 0, DelegadoEndSong, new IntPtr(0));

                            // Restarting the timer here covers the case where an earlier tick
                            // stopped it after streams became empty.
                            updateTimer.Start();

                            BassMix.BASS_Mixer_ChannelPlay(i);
                        }
                        else { ok = false; }
                    }
                }



                return ok;
            }
            catch (Exception ex)
            {
                log.writeLine(String.Format("Play mixer: {0} {1}", ex.Source, ex.Message), LogType.Error);
                return false;
            }
        }

        /// <summary>
        /// Stops the first entry with this file name; nothing happens when no entry matches.
        /// </summary>
        public void Stop(String filename)
        {
            lock (_bloqueo)
            {
                var iStream = getIndexStream(filename);
                Stop(iStream);
            }
        }

        /// <summary>
        /// stream_index must be a valid index into streams, and -1 from a failed lookup is the only
        /// value filtered out. A stopped file is reported through MixerAudioTerminado in the same
        /// way as a file that ended on its own.
        /// </summary>
        public void Stop(int stream_index)
        {
            if (stream_index == -1) { return; }

            lock (_bloqueo)
            {
                // Sliding the volume to -1 has BASS fade the channel out over fadeOnStop
                // milliseconds and stop it when the slide ends.
                Bass.BASS_ChannelSlideAttribute(streams[stream_index].channel, BASSAttribute.BASS_ATTRIB_VOL, -1, fadeOnStop);

                // Nothing is queued when no handler is attached at this moment, so a handler added
                // later never sees this stop.
                if (MixerAudioTerminado != null)
                {
                    _terminoAudio = true;
                    _colaTerminado.Enqueue(streams[stream_index].filename);
                }

                //liberamos el stream.
                Int32 canal = streams[stream_index].channel;
                Bass.BASS_StreamFree(canal);
                // Once the entry is removed, an end sync that still fires for this channel finds
                // no index in onEnd and does nothing.
                streams.RemoveAt(stream_index);
            }
        }

        /// <summary>
        /// Toggles a file: it starts the file when no entry has that name and otherwise stops the
        /// first entry that does. The result of Play is discarded.
        /// </summary>
        public void PlayStop(String filename)
        {
            lock (_bloqueo)
            {
                var iStream = getIndexStream(filename);
                if (iStream == -1)
                {
                    Play(filename);
                    return;
                }

                Stop(iStream);
            }
        }

        /// <summary>
        /// Linear search that returns the first match or -1. Play does not check names, so
        /// duplicate entries are possible, and only the earliest of them is ever found.
        /// </summary>
        private Int32 getIndexStream(String filename)
        {
            Int32 idx = -1;

            for (int i = 0; i < streams.Count; i++)
            {
                if (filename == streams[i].filename)
                {
                    idx = i;
                    break;
                }
            }

            return idx;
        }

        /// <summary>
        /// Same search keyed by channel handle, used by onEnd to map the sync's channel back to its
        /// entry.
        /// </summary>
        private Int32 getIndexStream(Int32 channel)
        {
            Int32 idx = -1;

            for (int i = 0; i < streams.Count; i++)
            {
                if (channel == streams[i].channel)
                {
                    idx = i;
                    break;
                }
            }

            return idx;
        }

        /// <summary>
        /// Runs on a BASS thread when a source reaches its end, and handles only calls whose data
        /// is 0. The next pending file starts before the finished entry is removed, so during that
        /// Play call the finished source still counts toward cantSimultaneos.
        /// </summary>
        private void onEnd(Int32 handle, Int32 channel, Int32 data, IntPtr user)
        {
            if (data == 0)
            {
                lock (_bloqueo)
                {
                    Int32 idx = getIndexStream(channel);

                    if (idx != -1)
                    {
                        try
                        {
                            if (_pisadoresPendientes.Count > 0)
                            {
                                String archivo = _pisadoresPendientes.Dequeue();
                                Play(archivo);
                            }

                            if (MixerAudioTerminado != null)
                            {
                                _colaTerminado.Enqueue(streams[idx].filename);
                                _terminoAudio = true;
                            }

                            streams.RemoveAt(idx);

                        }
                        catch (Exception ex)
                        {
                            log.writeLine(String.Format("onEnd mixer: {0} {1}", ex.Source, ex.Message), LogType.Error);
                        }
                    
                    }
                }
            }
        }

        /// <summary>
        /// Finished names are held back while files remain pending, and _terminoAudio is cleared
        /// either way, so held names are raised on a later tick once the flag is set again. Example
        /// with MultiPlay(a,b,c): a ends, b starts and "a" is queued; the tick sees c pending and
        /// raises nothing. b ends, c starts and "b" is queued; the tick raises a, then b. c ends;
        /// the tick raises c, finds streams empty, stops itself and raises MixerTerminaronTodos.
        /// </summary>
        private void timerUpdate_Tick(object sender, EventArgs e)
        {
            lock (_bloqueo)
            {
                if (_terminoAudio)
                {
                    if (_pisadoresPendientes.Count == 0)
                    {
                        while (_colaTerminado.Count > 0)
                        {
                            var args2 = new MixerAudioTerminadoEventArgs(_colaTerminado.Dequeue());
                            if (MixerAudioTerminado != null)
                            {
                                MixerAudioTerminado(this, args2);
                            }
                        }

                    }

                    _terminoAudio = false;
                }
            }
                
            lock (_bloqueo)
            {
                if (streams.Count == 0)
                {
                    // Stopping here makes MixerTerminaronTodos fire once each time streams
                    // empties, because the timer does not tick again until Play restarts it.
                    updateTimer.Stop();
                    var args = new MixerTodosTerminadosEventArgs();
                    if (MixerTerminaronTodos != null)
                    {
                        MixerTerminaronTodos(this, args);
                    }
                }
            }

        }

        private void MyDSPGain2(int handle, int channel, IntPtr buffer, int length, IntPtr user)
        {
            if (gananciaDB == 0 || length == 0 || buffer == IntPtr.Zero) { return; }

            float gain = (float)Math.Pow(10, gananciaDB / 20);

            int count = length / 4;
            if (_data == null || _data.Length < count) _data = new float[count]; // only allocate when necessary

            System.Runtime.InteropServices.Marshal.Copy(buffer, _data, 0, count);
            for (int a = 0; a < count; a++)
            {
                _data[a] = _data[a] * gain;
            }
            System.Runtime.InteropServices.Marshal.Copy(_data, 0, buffer, count);
        }

        private float[] _data;
        /// <summary>
        /// Treats the buffer as 4-byte floats and scales each one in place by 10^(gananciaDB/20): 6
        /// dB gives about 2.0 and 12 dB about 3.98. A 4096-byte buffer holds 1024 samples. Returns
        /// early at 0 dB or for an empty buffer.
        /// </summary>
        private unsafe void MyDSPGain(int handle, int channel, IntPtr buffer, int length, IntPtr user)
        {
            if (gananciaDB == 0 || length == 0 || buffer == IntPtr.Zero) { return; }

            float gain = (float)Math.Pow(10, gananciaDB/20);
            int count = length / 4;
            float* a = (float*)buffer;

            for (int i = 0; i < count; i++)
            {
                a[i] = a[i] * gain;
            }
        }

    }

    public class MixerVumeterEventArgs : EventArgs
    {
        public MixerVumeterEventArgs(Int32 derecha, Int32 izquierda)
        {
            Derecha = derecha;
            Izquierda = izquierda;
        }

        public Int32 Derecha { get; set; }
        public Int32 Izquierda { get; set; }
    }

    public class SeparadorEventArgs : EventArgs
    {
        public SeparadorEventArgs(Audio sep, bool inmediato)
        {
            Separador = sep;
            Inmediato = inmediato;
        }

        public Audio Separador { get; set; }
        public bool Inmediato { get; set; }
    }

    /// <summary>
    /// Carries the file name exactly as it was passed to Play, so handlers can compare it with
    /// their own strings.
    /// </summary>
    public class MixerAudioTerminadoEventArgs : EventArgs
    {
        public MixerAudioTerminadoEventArgs(string archivo)
        {
            filename = archivo;
        }
        public string filename { get; set; }
    }

    public class VolumenEventArgs : EventArgs
    {
        public VolumenEventArgs(Boolean primerpisador, Boolean normal, Int32 volumen = 100)
        {
            RetornarANormal = normal;
            Volumen = volumen;
            PrimerPisador = primerpisador;
        }

        public Int32 Volumen { get; set; }
        public Boolean RetornarANormal { get; set; }
        public Boolean PrimerPisador { get; set; }
    }
}
