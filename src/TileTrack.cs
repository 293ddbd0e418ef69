/*
 * Wraps an Audio for display, reading its BASS tags and measuring its length at construction.
 * Lejible records whether BASS could open the file.
 */
using System;
using Un4seen.Bass;
using Un4seen.Bass.AddOn.Tags;


namespace alleTia
{
    [Serializable]
    public class TileTrack
    {
        public string MaskTime = "MMSSF";
        public string Filename = string.Empty;
        public Audio Audio;
        public TAG_INFO Tags;
        public int Channel;
        public long TrackLength;
        public double TrackDuration;
        public SYNCPROC TrackSync;
        public int NextTrackSync;
        public long NextTrackPos;
        public int Lenght;
        public string DuracionStr = "";

        public bool Lejible = false;

        /// <summary>
        /// new TileTrack(audio) binds to this overload rather than the optional-parameter one, so
        /// MaskTime stays MMSSF. The other constructor runs only when a mask is passed.
        /// </summary>
        public TileTrack(Audio audio)
        {
            this.Audio = audio;
            this.Filename = audio.FullName;
            this.Tags = BassTags.BASS_TAG_GetFromFile(this.Filename);
            this.Lejible = this.CreateStream();
        }

        public TileTrack(Audio audio, string mask = "MMSS")
        {
            this.Audio = audio;
            this.Filename = audio.FullName;
            this.MaskTime = mask;
            this.Tags = BassTags.BASS_TAG_GetFromFile(this.Filename);
            this.Lejible = this.CreateStream();
        }

        private bool CreateStream()
        {
            // This is a decode-only stream with no playback, prescanned for an exact length. BASS
            // returns 0 when the file can't be opened, which leaves the duration fields unset.
            this.Channel = Bass.BASS_StreamCreateFile(this.Filename, 0L, 0L, BASSFlag.BASS_SAMPLE_FLOAT | BASSFlag.BASS_STREAM_PRESCAN | BASSFlag.BASS_STREAM_DECODE);

            if (Channel != 0)
            {
                this.TrackLength = Bass.BASS_ChannelGetLength(this.Channel);
                this.TrackDuration = Bass.BASS_ChannelBytes2Seconds(this.Channel, this.TrackLength);
                this.DuracionStr = clases.BassInterface.GetDurationStrLarga(this.TrackDuration);
                // The stream is freed right after measuring, so Channel keeps a number that no
                // longer names a live stream.
                Bass.BASS_StreamFree(this.Channel);
                return true;
            }
            return false;
        }
    }
}
