/*
 * Event data with no fields; only the event itself carries meaning.
 */
using System;


namespace alleTia
{
    public class MixerTodosTerminadosEventArgs : EventArgs
    {
        public MixerTodosTerminadosEventArgs() { }
    }
}
