/*
 * Checks what the game writes to and reads back from its save files, the unlocks that depend on
 * saved scores, and the bounds of Rival.randomiser. Some tests play a session to game over or to a
 * trophy, then read the written files with GameSession.ReadSave. Others call SaveGame's save and
 * load methods directly after ClearSaves, then open a session with keepSaves so it starts from
 * those files.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace WindowsGame4.Tests
{
    /// <summary>Saved data, trophies, and the rules they rest on.</summary>
    public class SaveTests
    {
        [Fact]
        public void HighScoreIsSavedAtGameOverAndReadBackAtStart()
        {
            using (GameSession session = new GameSession())
            {
                session.ToPlay();
                // Normal (Beginner off) scores x1.5.
                session.Text.IntScore = 2000;
                // Lives of -1 end the run, and B on the game-over screen leaves play.
                session.Text.IntLives = -1;
                session.Step(100);
                Assert.True(session.Game.GameOver);
                session.Press(Buttons.B);
            }
            // The score 2000 at x1.5 is saved as 3000. The Tempus file was never played, so it
            // holds 500, the value a fresh load gives by default.
            Assert.Equal(3000, GameSession.ReadSave("Pester.Save"));
            Assert.Equal(500, GameSession.ReadSave("TempusPester.Save"));
            using (GameSession session = new GameSession(keepSaves: true))
            {
                // One step is enough for the menu to pick up both saved scores.
                session.Step();
                Assert.Equal(3000, session.Menu.High1);
                Assert.Equal(500, session.Menu.TempusHigh1);
            }
        }

        [Fact]
        public void EarnedTrophyShowsBannerAndIsSaved()
        {
            using (GameSession session = new GameSession(fullVersion: true))
            {
                session.ToPlay();
                // The unlock banner is drawn at (250, 400, 120, 45).
                Color before = session.Screen()[420 * 640 + 310];
                // HyperTrophyTick is set directly so that trophy 2 is earned within three steps
                // without playing for it.
                session.Game.HyperTrophyTick = 5;
                session.Step(3);
                Assert.True(session.Game.Trophy2Unlocked);
                Assert.NotEqual(before, session.Screen()[420 * 640 + 310]);
                Assert.Equal(Color.Yellow, session.Menu.Tcolor2);
                // Quitting through the pause screen ends the run. Afterwards only Trophy2.Save
                // holds 1, and Trophy.Save stays 0.
                session.Press(Buttons.Start);
                session.Press(Buttons.Back);
            }
            Assert.Equal(1, GameSession.ReadSave("Trophy2.Save"));
            Assert.Equal(0, GameSession.ReadSave("Trophy.Save"));
        }

        [Fact]
        public void SaveGameRoundTripsDefaultsAndDeleteKeepsNames()
        {
            GameSession.ClearSaves();
            // With no files present after ClearSaves, each load falls back to its default.
            SaveGame fresh = new SaveGame();
            fresh.Load();
            fresh.TempusLoad4();
            fresh.Trophy1Load();
            fresh.LoadNameArcade();
            Assert.Equal((500, 500, 0, "Alex"), (fresh.highScore, fresh.TempushighScore4, fresh.Trophy1Unlocked, fresh.HighNameArcade));

            // One value is written for each kind of file: score slot 3, Tempus slot 2, trophy 4
            // and the arcade name.
            SaveGame saved = new SaveGame { highScore3 = 12345, TempushighScore2 = 678, Trophy4Unlocked = 1, HighNameArcade = "Zed" };
            saved.Save3();
            saved.TempusSave2();
            saved.Trophy4Save();
            saved.SaveNameArcade();
            SaveGame loaded = LoadSaved();
            Assert.Equal((12345, 678, 1, "Zed"), (loaded.highScore3, loaded.TempushighScore2, loaded.Trophy4Unlocked, loaded.HighNameArcade));

            // Delete resets the scores and the trophy to their defaults but leaves the saved name,
            // so Zed still reads back.
            loaded.Delete();
            SaveGame afterDelete = LoadSaved();
            Assert.Equal((500, 500, 0, "Zed"), (afterDelete.highScore3, afterDelete.TempushighScore2, afterDelete.Trophy4Unlocked, afterDelete.HighNameArcade));

            // Each call builds a new SaveGame, so the values it returns come from the files and
            // not from the object that saved them.
            SaveGame LoadSaved()
            {
                SaveGame game = new SaveGame();
                game.Load3();
                game.TempusLoad2();
                game.Trophy4Load();
                game.LoadNameArcade();
                return game;
            }
        }

        [Fact]
        public void SavedScoresUnlockModesAtTheirThresholdsInFullVersion()
        {
            GameSession.ClearSaves();
            // Three scores are saved, one of them 29999, just under a threshold. Two modes unlock
            // and Astroid stays locked.
            new SaveGame { highScore = 40000 }.Save();
            new SaveGame { TempushighScore2 = 29999 }.TempusSave2();
            new SaveGame { TempushighScore4 = 20000 }.TempusSave4();
            using (GameSession session = new GameSession(fullVersion: true, keepSaves: true))
            {
                session.Step(2);
                Menu menu = session.Menu;
                Assert.True(menu.SurvivorUnlocked);
                Assert.False(menu.AstroidUnlocked);
                Assert.True(menu.BossModeUnlocked);
                Assert.Equal(4, session.Game.GameModeTick);
            }
        }

        [Fact]
        public void RandomiserStaysWithinItsBounds()
        {
            Rival rival = new Rival();
            bool sawLowest = false;
            // Across 500 seeds every value must lie between 5 and 9, which shows that the upper
            // bound of 10 is exclusive. The value 5 must also appear at least once, which shows
            // the lower bound is reached.
            for (int seed = 0; seed < 500; seed++)
            {
                int value = rival.randomiser(5, 10, seed);
                Assert.InRange(value, 5, 9);
                sawLowest |= value == 5;
            }
            Assert.True(sawLowest);
            // The same arguments, seed included, must give the same value, also with negative
            // bounds.
            Assert.Equal(rival.randomiser(-600, -500, 42), rival.randomiser(-600, -500, 42));
        }
    }
}
