/*
 * Drives the game through a GameSession with simulated controller input to check level select, the
 * play modes and pausing. Each test opens its own session and moves it to a screen with the To...
 * helpers. It then presses or holds buttons, steps the game and asserts on members of the menu,
 * game, text, ship and rival objects. The Hit helper forces a death by placing the last bird over
 * the whole screen, and is reused to spend lives in the arcade and survival tests.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Xunit;

namespace WindowsGame4.Tests
{
    /// <summary>The level select and the play modes (jobs 3 to 8 of the game).</summary>
    public class PlayTests
    {
        /// <summary>Covers the screen with the last bird and waits out the death that follows.</summary>
        static void Hit(GameSession session)
        {
            Rival rival = session.Rival;
            rival.BirdRec[rival.BirdAmount] = new Rectangle(0, 0, 640, 480);
            // One step is enough for the collision to be flagged, which the assert requires before
            // waiting.
            session.Step();
            Assert.True(session.Game.CollisionDetect);
            // Steps while CollisionDetect stays set, capped at 300 steps, so the caller continues
            // from the state after the death has run its course.
            for (int i = 0; i < 300 && session.Game.CollisionDetect; i++)
            {
                session.Step();
            }
        }

        [Fact]
        public void LevelSelectPagesTogglesMusicAndStart()
        {
            using (GameSession session = new GameSession())
            {
                session.ToMainMenu();
                session.ToLevelSelect(1);
                Menu menu = session.Menu;
                // The default session is not the full version, so TrialMode holds and Survivor
                // stays locked. MenuTick 2 is the level select page.
                Assert.Equal(2, menu.MenuTick);
                Assert.False(menu.SurvivorUnlocked);
                Assert.True(menu.TrialMode);
                // A on the first page opens page 2, where down then right turns Duo on. B then
                // goes back to page 1.
                session.Press(Buttons.A);
                Assert.Equal(2, menu.LevelMenuSplit);
                session.Press(Buttons.DPadDown);
                session.Press(Buttons.DPadRight);
                Assert.True(menu.DuoOn);
                session.Press(Buttons.B);
                Assert.Equal(1, menu.LevelMenuSplit);
                // Two A presses go from page 1 to page 3, where down then right changes the music.
                // The queued song's name is checked as well as the label, so both must change
                // together.
                session.Press(Buttons.A);
                session.Press(Buttons.A);
                Assert.Equal(3, menu.LevelMenuSplit);
                session.Press(Buttons.DPadDown);
                session.Press(Buttons.DPadRight);
                Assert.Equal("Mad Men", menu.MusicString);
                Assert.Equal("madmen", MediaPlayer.Queue.ActiveSong.Name);
                // A on the last page starts play, so MenuOn clears.
                session.Press(Buttons.A);
                Assert.False(session.Game.MenuOn);
            }
        }

        [Fact]
        public void ArcadeMovesFiresBombsLosesLivesAndRestarts()
        {
            using (GameSession session = new GameSession())
            {
                session.ToPlay();
                Oncoming ship = session.Ship;
                // ToPlay with no argument starts arcade with three lives.
                Assert.True(session.Text.StartGame);
                Assert.Equal(3, session.Text.IntLives);
                // Hold keeps its buttons down through every following Step until the next Hold.
                // Hold() with no buttons releases them.
                session.Hold(Buttons.DPadRight);
                session.Step(80);
                Assert.InRange(ship.Position, 440, 444);
                session.Hold(Buttons.A);
                session.Step(10);
                // After ten steps with A held, the shot must have moved up the screen, above Y
                // 400.
                Assert.True(ship.shootrec.Y < 400);
                // Releasing everything and stepping once lets the B press below register as a
                // fresh press.
                session.Hold();
                session.Step();
                session.Press(Buttons.B);
                Assert.Equal(0, ship.BombCount);
                // Three hits take the lives from 3 to 2, 1 and 0 without ending the game. The
                // fourth hit, made with 0 lives, ends it.
                for (int lives = 2; lives >= 0; lives--)
                {
                    Hit(session);
                    Assert.Equal(lives, session.Text.IntLives);
                    Assert.False(session.Game.GameOver);
                }
                Hit(session);
                Assert.True(session.Game.GameOver);
                // After 100 steps on the game-over screen, A restarts play with three lives
                // instead of going to the menu.
                session.Step(100);
                session.Press(Buttons.A);
                Assert.False(session.Game.GameOver);
                Assert.False(session.Game.MenuOn);
                Assert.Equal(3, session.Text.IntLives);
                // Setting lives to -1 forces another game over without a hit. B on that screen
                // returns to the menu instead of restarting.
                session.Text.IntLives = -1;
                session.Step(100);
                session.Press(Buttons.B);
                Assert.True(session.Game.MenuOn);
            }
        }

        [Fact]
        public void TempusTimerCountsDownToGameOver()
        {
            using (GameSession session = new GameSession())
            {
                session.ToPlay(2);
                Assert.Equal(2, session.Game.GameMode);
                // The timer is read before and after 100 steps to show that it falls. Setting it
                // to 1 then lets the next steps reach 0, where it must stop and the game must end.
                int start = session.Text.IntTimer;
                session.Step(100);
                Assert.True(session.Text.IntTimer < start);
                Assert.False(session.Game.GameOver);
                session.Text.IntTimer = 1;
                session.Step(100);
                Assert.Equal(0, session.Text.IntTimer);
                Assert.True(session.Game.GameOver);
            }
        }

        [Fact]
        public void UnlockedModesPlayByTheirOwnRules()
        {
            // The saves are cleared, then scores are written to three save slots. keepSaves keeps
            // them for the session, so the full version unlocks modes from them and GameModeTick
            // reaches 4.
            GameSession.ClearSaves();
            new SaveGame { highScore = 40000 }.Save();
            new SaveGame { highScore2 = 30000 }.Save2();
            new SaveGame { highScore4 = 20000 }.Save4();
            using (GameSession session = new GameSession(fullVersion: true, keepSaves: true))
            {
                session.ToMainMenu();
                Assert.Equal(4, session.Game.GameModeTick);
                session.ToLevelSelect(1);
                // Each down press on level select moves to the next mode option and applies its
                // rule at once. Survival gives 0 lives. The next option pacifies the rival and
                // sets ShotMode -1. The one after turns boss mode on.
                session.Press(Buttons.DPadDown);
                Assert.Equal(0, session.Text.IntLives);
                Assert.True(session.Ship.Survive);
                session.Press(Buttons.DPadDown);
                Assert.True(session.Rival.Pacify);
                Assert.Equal(-1, session.Ship.ShotMode);
                session.Press(Buttons.DPadDown);
                Assert.True(session.Game.BossMode);
                // Two up presses return to survival before play starts, so a single Hit must end
                // the game.
                session.Press(Buttons.DPadUp);
                session.Press(Buttons.DPadUp);
                session.StartPlay();
                // Survival: one life.
                Hit(session);
                Assert.True(session.Game.GameOver);
            }
            // A second session uses level select 2 and the third down option, which must be boss
            // mode with its timer within 1 to 20.
            using (GameSession session = new GameSession(fullVersion: true, keepSaves: true))
            {
                session.ToMainMenu();
                session.ToLevelSelect(2);
                session.Press(Buttons.DPadDown);
                session.Press(Buttons.DPadDown);
                session.Press(Buttons.DPadDown);
                session.StartPlay();
                // Tempus Boss Mode starts its timer at 20 seconds.
                Assert.True(session.Game.BossMode);
                Assert.InRange(session.Text.IntTimer, 1, 20);
            }
        }

        [Fact]
        public void DuoMovesSecondShipAndReverseInvertsControls()
        {
            using (GameSession session = new GameSession())
            {
                session.ToPlayWith(0, 1);
                // Beginner takes away its x1.5, Duo adds one.
                Assert.Equal(1.5f, session.Text.TotalMulti);
                int second = session.Ship.Position3;
                // This GamePadState has the right thumbstick pushed fully right and no buttons.
                // The second ship, tracked by Position3, must move right with it.
                session.Hold(new GamePadState(Vector2.Zero, new Vector2(1, 0), 0, 0, new Buttons[0]));
                session.Step(10);
                Assert.True(session.Ship.Position3 > second);
            }
            using (GameSession session = new GameSession())
            {
                // ToPlayWith(2) turns on Reverse, so holding right for ten steps must move the
                // first ship left.
                session.ToPlayWith(2);
                int first = session.Ship.Position;
                session.Hold(Buttons.DPadRight);
                session.Step(10);
                Assert.True(session.Ship.Position < first);
            }
        }

        [Fact]
        public void PauseShowsResumesQuitsAndFollowsTheController()
        {
            using (GameSession session = new GameSession())
            {
                session.ToPlay();
                // Index 240 * 640 + 320 is the centre pixel of the 640-wide buffer. Pausing must
                // change it, which shows that the pause screen is drawn.
                Color playing = session.Screen()[240 * 640 + 320];
                session.Press(Buttons.Start);
                Assert.True(session.Game.Pause);
                Assert.NotEqual(playing, session.Screen()[240 * 640 + 320]);
                session.Press(Buttons.Start);
                Assert.False(session.Game.Pause);
                // Start then Back quits from the pause screen to the menu.
                session.Press(Buttons.Start);
                session.Press(Buttons.Back);
                Assert.True(session.Game.MenuOn);
                // Start and 30 steps lead back through the menu to a new run, which must begin
                // unpaused.
                session.Press(Buttons.Start);
                session.Step(30);
                session.ToLevelSelect(1);
                session.StartPlay();
                Assert.False(session.Game.Pause);
                // Unplugging the controller must pause play by itself within three steps.
                session.Unplug();
                session.Step(3);
                Assert.True(session.Game.Pause);
            }
        }
    }
}
