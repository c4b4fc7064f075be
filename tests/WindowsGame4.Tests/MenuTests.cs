/*
 * Drives the real game through GameSession, one session at a time, pressing controller buttons
 * frame by frame and then reading what the menus leave in Game1, Menu and MediaPlayer. Most tests
 * step to the main menu and pick an entry by number, 1 Arcade to 5 Exit. Sessions start in trial
 * with saves cleared unless fullVersion or keepSaves is passed, so a test comparing trial with
 * full version runs two sessions in turn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace WindowsGame4.Tests
{
    /// <summary>Options, trophies, exit, the trial, music and touch.</summary>
    public class MenuTests
    {
        [Fact]
        public void OptionsChangeVibrateParticlesVolumeAndShowOverlays()
        {
            using (GameSession session = new GameSession())
            {
                session.ToMainMenu();
                session.ChooseEntry(4);
                Menu menu = session.Menu;
                // Entry 4 opens the options, which Menu marks with MenuTick 5.
                Assert.Equal(5, menu.MenuTick);
                // Each row is reached with one Down and changed with Left or Right: the first
                // holds ScreenSwitch, the second ParticleSwitch, which also sets Rival.OldExplo,
                // and the third the music volume, where one Left gives 0.9 to three decimal
                // places.
                session.Press(Buttons.DPadRight);
                Assert.Equal("Off", menu.ScreenSwitch);
                session.Press(Buttons.DPadDown);
                session.Press(Buttons.DPadLeft);
                Assert.Equal("Off", menu.ParticleSwitch);
                Assert.True(session.Rival.OldExplo);
                session.Press(Buttons.DPadDown);
                session.Press(Buttons.DPadLeft);
                Assert.Equal(0.9f, MediaPlayer.Volume, 3);
                session.Press(Buttons.DPadDown);
                // A on the fourth row shows the score overlay; B hides it but keeps the options
                // open.
                session.Press(Buttons.A);
                Assert.True(menu.showScore);
                session.Press(Buttons.B);
                Assert.False(menu.showScore);
                Assert.Equal(5, menu.MenuTick);
                // B also put the cursor back on the first row.
                Assert.Equal(1, session.Game.OptionChoice);
                // One Up from the first row reaches the row whose A opens the credits.
                session.Press(Buttons.DPadUp);
                session.Press(Buttons.A);
                Assert.True(menu.ShowCredit);
            }
        }

        [Fact]
        public void TrophiesShowSavedOnesInFullVersionAndTrialImageInTrial()
        {
            GameSession.ClearSaves();
            // The trophy is saved before the session starts, and keepSaves stops the session from
            // clearing it; ClearSaves first drops saves left by earlier tests.
            new SaveGame { Trophy1Unlocked = 1 }.Trophy1Save();
            using (GameSession session = new GameSession(fullVersion: true, keepSaves: true))
            {
                session.ToMainMenu();
                session.ChooseEntry(3);
                Assert.Equal(3, session.Menu.MenuTick);
                // The saved trophy 1 shows yellow, and trophy 2, never saved, gray.
                Assert.Equal(Color.Yellow, session.Menu.Tcolor1);
                Assert.Equal(Color.Gray, session.Menu.Tcolor2);
            }
            using (GameSession session = new GameSession())
            {
                session.ToMainMenu();
                session.ChooseEntry(3);
                // In trial the same entry opens the trial screen instead, and MenuTick stays 1.
                Assert.True(session.Game.ShowTheTrial);
                Assert.Equal(1, session.Menu.MenuTick);
            }
        }

        [Fact]
        public void ExitPromptSavesAndQuitsInFullVersion()
        {
            using (GameSession session = new GameSession(fullVersion: true))
            {
                session.ToMainMenu();
                session.ChooseEntry(5);
                Assert.True(session.Game.ShowExit);
                // B cancels the exit prompt; with the cursor still on Exit, A reopens it and a
                // second A quits.
                session.Press(Buttons.B);
                Assert.False(session.Game.ShowExit);
                session.Press(Buttons.A);
                Assert.True(session.Game.ShowExit);
                session.Press(Buttons.A);
                Assert.True(session.Exited);
            }
            // With saves cleared at the session's start, each of these eight files was written
            // during this session, and ReadSave reads each as a four-byte int.
            foreach (string file in new[] { "Pester.Save", "Pester2.Save", "Pester3.Save", "Pester4.Save", "TempusPester.Save", "TempusPester2.Save", "TempusPester3.Save", "TempusPester4.Save" })
            {
                Assert.Equal(500, GameSession.ReadSave(file));
            }
        }

        [Fact]
        public void TrialExitShowsBuyScreenWhereBQuits()
        {
            using (GameSession session = new GameSession())
            {
                session.ToMainMenu();
                session.ChooseEntry(5);
                // In trial, Exit opens the buy screen in place of the exit prompt, and B there
                // quits at once.
                Assert.True(session.Game.ShowBuyScreen);
                Assert.False(session.Game.ShowExit);
                session.Press(Buttons.B);
                Assert.True(session.Exited);
            }
        }

        [Fact]
        public void TrialForcesBuyScreenAfterFirstBoss()
        {
            using (GameSession session = new GameSession())
            {
                session.ToMainMenu();
                Assert.True(session.Menu.TrialMode);
                session.ToLevelSelect(1);
                session.StartPlay();
                // Setting the private GameLoop to 6 stages the moment the test names; 100 frames
                // later the trial game is paused on the buy screen, and B sends it back to the
                // menu.
                session.Stage("GameLoop", 6);
                session.Step(100);
                Assert.True(session.Game.ShowBuyScreen);
                Assert.True(session.Game.Pause);
                session.Press(Buttons.B);
                Assert.False(session.Game.ShowBuyScreen);
                Assert.True(session.Game.MenuOn);
            }
            using (GameSession session = new GameSession(fullVersion: true))
            {
                session.ToPlay();
                // The same staging in the full version leaves play running.
                session.Stage("GameLoop", 6);
                session.Step(100);
                Assert.False(session.Game.ShowBuyScreen);
                Assert.False(session.Game.Pause);
            }
        }

        [Fact]
        public void MusicStartsAtStartUpAndLoops()
        {
            using (GameSession session = new GameSession())
            {
                // Sixty frames from start-up, still in the intro, the song named Drifted plays on
                // repeat at full volume.
                session.Step(60);
                Assert.Equal(MediaState.Playing, MediaPlayer.State);
                Assert.Equal("Drifted", MediaPlayer.Queue.ActiveSong.Name);
                Assert.True(MediaPlayer.IsRepeating);
                Assert.Equal(1f, MediaPlayer.Volume);
            }
        }

        [Fact]
        public void TapsOnLevelSelectPickTrackAndStart()
        {
            using (GameSession session = new GameSession())
            {
                session.ToMainMenu();
                session.ToLevelSelect(1);
                // The window stands for a 480x800 touch screen: y 183 is 305 there, in the
                // track 5 row; y 460 is 766, in the start strip.
                session.Tap(300, 183);
                // The track tap changes the playing song but leaves the menu up; only the tap in
                // the start strip closes it.
                Assert.Equal("hardnoise", MediaPlayer.Queue.ActiveSong.Name);
                Assert.True(session.Game.MenuOn);
                session.Tap(300, 460);
                Assert.False(session.Game.MenuOn);
            }
        }
    }
}
