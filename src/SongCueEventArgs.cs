/*
 * Event arguments holding the Song given at construction, exposed read-only through Song.
 */
using System;
using System.Windows.Forms;

namespace alleTia
{
	#region clase SongCueEventArgs
	public class SongCueEventArgs : EventArgs
	{
		private Song _song;

		public SongCueEventArgs( Song song ) 
		{ 
			_song = song;
		}

		public Song Song { get { return _song; } }
	}
	#endregion 
}
