using Microsoft.Xna.Framework.Media;

namespace WindowsGame4
{
    class Audio
    {
        public Song Driven;
        public Song Tunneled;
        public Song Trial;
        public Song Emergence;
        public Song BringEmOut;
        public Song ambiance;

        public int PlayTime;

        /// <summary>
        /// Called each frame; a PlayTime from 1 to 6 starts one track once, then becomes 7 so the
        /// track is not restarted on later frames.
        /// </summary>
        public void Music()
        {
            if (PlayTime == 1)
            {
                // Playback is skipped while the user's own music has control, but PlayTime still
                // moves to 7.
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(Driven);
                PlayTime = 7;
            }
            if (PlayTime == 2)
            {
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(Trial);
                PlayTime = 7;
            }
            if (PlayTime == 3)
            {
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(BringEmOut);
                PlayTime = 7;
            }
            if (PlayTime == 4)
            {
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(Emergence);
                PlayTime = 7;
            }
            if (PlayTime == 5)
            {
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(Tunneled);
                PlayTime = 7;
            }
            if (PlayTime == 6)
            {
                if (MediaPlayer.GameHasControl)
                    MediaPlayer.Play(ambiance);
                PlayTime = 7;
            }

            // Set on every call so the selected track loops.
            if (MediaPlayer.GameHasControl)
                MediaPlayer.IsRepeating = true;
        }

    }
}
