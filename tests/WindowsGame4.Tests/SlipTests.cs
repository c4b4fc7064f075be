/*
 * Runs focused checks of single game rules, each in a fresh session. They cover the Start shortcut
 * on the main menu, the score multiplier with Reverse and bombing the second geisha. They also
 * cover pausing after a restart, the last bird and bullet slots, the first level-up display, the
 * first boss's gun position and trial-mode unlocks.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace WindowsGame4.Tests
{
    public class SlipTests
    {
        [Fact]
        public void StartOnArcadePlaysArcade()
        {
            using (GameSession session = new GameSession())
            {
                session.ToMainMenu();
                session.Press(Buttons.Start);
                Assert.Equal(1, session.Game.GameMode);
            }
        }

        [Fact]
        public void NormalWithReverseScoresThreeTimes()
        {
            using (GameSession session = new GameSession())
            {
                // ToPlayWith(2) starts Normal with Reverse on.
                session.ToPlayWith(2);
                Assert.Equal(3f, session.Text.TotalMulti);
            }
        }

        [Fact]
        public void BombOnSecondGeishaExplodesThere()
        {
            using (GameSession session = new GameSession())
            {
                session.ToPlay();
                // The first level-up brings the geishas in.
                session.Text.IntScore = session.Game.LevelUpAmount + 1;
                session.Step(5);
                Rival rival = session.Rival;
                // The first geisha is moved above the screen and the second is placed in view, so
                // the bomb can only find the second, which is index 2 in EnemyHit and myEffect.
                rival.GeishaRec.Y = -100;
                rival.Geisha2Rec = new Rectangle(300, 100, 40, 40);
                session.Press(Buttons.B);
                Assert.True(rival.EnemyHit[2]);
                Assert.False(rival.EnemyHit[1]);
                // Its "Blow" particles are released in the second geisha's slot.
                Assert.True(rival.myEffect[2].ActiveParticlesCount > 0);
                Assert.Equal(0, rival.myEffect[1].ActiveParticlesCount);
            }
        }

        [Fact]
        public void PauseWorksAfterRestartFromPause()
        {
            using (GameSession session = new GameSession())
            {
                session.ToPlay();
                session.Press(Buttons.Start);
                Assert.True(session.Game.Pause);
                // A on the pause screen restarts play. Start must still pause the new run after
                // ten steps.
                session.Press(Buttons.A);
                Assert.False(session.Game.Pause);
                session.Step(10);
                session.Press(Buttons.Start);
                Assert.True(session.Game.Pause);
            }
        }

        [Fact]
        public void LastBirdAndLastBulletHitTheShip()
        {
            // Every bird and bullet is moved off the screen but the last one, which covers it.
            Assert.True(HitsTheShip(rival =>
            {
                // Birds 0 to BirdAmount - 1 are moved away. Slot BirdAmount is also used, so the
                // array reaches one past BirdAmount.
                for (int i = 0; i < rival.BirdAmount; i++)
                {
                    rival.BirdRec[i].Y = 10000;
                }
                rival.BirdRec[rival.BirdAmount] = new Rectangle(0, 0, 640, 480);
            }));
            Assert.True(HitsTheShip(rival =>
            {
                // The loop runs up to SpriteCount inclusive across all three bullet arrays. Slot
                // SpriteCount of Rivalrec is then set to cover the screen.
                for (int i = 0; i <= rival.SpriteCount; i++)
                {
                    rival.Rivalrec[i].Y = 10000;
                    rival.Pattern2Rec[i].Y = 10000;
                    rival.Pattern3Rec[i].Y = 10000;
                }
                rival.Rivalrec[rival.SpriteCount] = new Rectangle(0, 0, 640, 480);
            }));
        }

        /// <summary>
        /// Stages the rival in a fresh arcade session, plays one step and reports whether a
        /// collision with the ship was flagged.
        /// </summary>
        static bool HitsTheShip(System.Action<Rival> stage)
        {
            using (GameSession session = new GameSession())
            {
                session.ToPlay();
                stage(session.Rival);
                session.Step();
                return session.Game.CollisionDetect;
            }
        }

        [Fact]
        public void FirstLevelUpOfARunShows()
        {
            using (GameSession session = new GameSession())
            {
                session.ToPlay();
                // One point over LevelUpAmount triggers the first level-up. After five steps, more
                // than 20 yellow pixels must show in the area from Y 150 to 480.
                session.Text.IntScore = session.Game.LevelUpAmount + 1;
                session.Step(5);
                Assert.True(Screen.Count(session.Screen(), new Rectangle(0, 150, 640, 330), Screen.Yellow) > 20);
            }
        }
    
        [Fact]
        public void FirstBossFiresFromItsOwnMiddle()
        {
            using (GameSession session = new GameSession())
            {
                session.ToPlay();
                Rival rival = session.Rival;
                rival.Boss3On = true;
                rival.BossColor.A = 255;
                rival.BossRec = new Rectangle(250, 60, 100, 60);
                // BossRec2 is placed apart from BossRec, so the shot's starting position shows
                // which of the two rectangles it was fired from.
                rival.BossRec2 = new Rectangle(200, 100, 100, 300);
                rival.SpriteRandom = 600;
                rival.Pattern2Rec[0].Y = 600;
                session.Step();
                // From the right gun, half the first boss's height (30) below its top (60).
                Assert.Equal(320, rival.Pattern2Rec[0].X);
                Assert.InRange(rival.Pattern2Rec[0].Y, 90, 100);
            }
        }

        [Fact]
        public void TrialKeepsSavedScoreUnlocksLocked()
        {
            GameSession.ClearSaves();
            // A saved score that counts toward unlocks in the full version must leave Survivor
            // locked in the trial, with only one game mode offered.
            new SaveGame { highScore = 40000 }.Save();
            using (GameSession session = new GameSession(keepSaves: true))
            {
                session.Step(2);
                Assert.False(session.Menu.SurvivorUnlocked);
                Assert.Equal(1, session.Game.GameModeTick);
            }
        }
    }
}
