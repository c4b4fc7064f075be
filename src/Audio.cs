/*
 * Starts one of six background songs picked by a number and keeps it looping. PlayTime selects the
 * song, and Music plays it once, then parks PlayTime at 7 so that calling Music again leaves the
 * running song alone.
 */
using Microsoft.Xna.Framework.Media;

namespace WindowsGame4
{
    class Audio
    {
        public Song Drifted;
        public Song HardNoise;
        public Song MadMen;
        public Song Strangled;
        public Song Wicked;
        public Song Ambiance;

        /// <summary>
        /// Values 1 to 6 select a song. 7, or any other value, starts nothing new.
        /// </summary>
        public int PlayTime;

        public void Music()
        {
            if (PlayTime == 1)
            {
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(Drifted);
                // PlayTime is set to 7 even when the game lacks control of the media player, so
                // the request is dropped rather than retried. The other five cases do the same.
                PlayTime = 7;
            }
            if (PlayTime == 2)
            {
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(MadMen);
                PlayTime = 7;
            }
            if (PlayTime == 3)
            {
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(Wicked);
                PlayTime = 7;
            }
            if (PlayTime == 4)
            {
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(Strangled);
                PlayTime = 7;
            }
            if (PlayTime == 5)
            {
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(HardNoise);
                PlayTime = 7;
            }
            if (PlayTime == 6)
            {
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(Ambiance);
                PlayTime = 7;
            }

            if (MediaPlayer.GameHasControl)
                MediaPlayer.IsRepeating = true;
        }

    }
}
