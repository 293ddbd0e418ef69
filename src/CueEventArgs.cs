/*
 * Event data carrying one song string, set in the constructor and exposed read-only.
 */
using System;

namespace alleTia
{
    public class CueEventArgs : EventArgs
    {
        string _song;

        public CueEventArgs(string song)
        {
            _song = song;
        }

        public string Song
        {
            get { return _song; }
        }
    }
}
