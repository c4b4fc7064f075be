/*
 * Checks the intro, title, high-score screen and main menu by reading pixels. Fixed rectangles
 * mark where the version text, Press Start, and the Arcade and Tempus menu rows are drawn. Each
 * test counts the matching pixels there after stepping or pressing buttons.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Xunit;

namespace WindowsGame4.Tests
{
    public class StartUpTests
    {
        static readonly Rectangle Version = new Rectangle(185, 10, 60, 24);
        static readonly Rectangle PressStart = new Rectangle(275, 410, 110, 24);
        static readonly Rectangle Arcade = new Rectangle(200, 170, 230, 45);
        static readonly Rectangle Tempus = new Rectangle(200, 220, 230, 45);

        [Fact]
        public void IntroLeadsToTitleThenHighScoresAndBack()
        {
            using (GameSession session = new GameSession())
            {
                // After 350 steps the intro is still showing, with no version text. Sixty more
                // steps bring up the title.
                session.Step(350);
                Assert.Equal(0, Screen.Count(session.Screen(), Version, Screen.White));
                session.Step(60);
                Color[] title = session.Screen();
                Assert.True(Screen.Count(title, Version, Screen.White) > 20, "V 1.0 on the title");
                Assert.True(Screen.Count(title, PressStart, Screen.Light) > 20, "Press Start on the title");
                // 210 more steps move on to a screen without the version text, and 110 after that
                // return to the title.
                session.Step(210);
                Assert.Equal(0, Screen.Count(session.Screen(), Version, Screen.White));
                session.Step(110);
                Assert.True(Screen.Count(session.Screen(), Version, Screen.White) > 20, "back to the title");
            }
        }

        [Fact]
        public void HighScoresShowAgainAfterPlayStartedFromThem()
        {
            using (GameSession session = new GameSession())
            {
                session.ToTitle();
                // After 250 steps on the title the menu is on page 4. The test then plays a run,
                // quits and waits up to 400 steps for page 4 to come round again.
                session.Step(250);
                Assert.Equal(4, session.Menu.MenuTick);
                session.Press(Buttons.Start);
                session.Step(30);
                session.ToLevelSelect(1);
                session.StartPlay();
                session.Press(Buttons.Start);
                session.Press(Buttons.Back);
                Assert.True(session.Game.MenuOn);
                bool shown = false;
                for (int i = 0; i < 400 && !shown; i++)
                {
                    session.Step();
                    shown = session.Menu.MenuTick == 4;
                }
                Assert.True(shown, "the high scores show again on the title");
            }
        }

        [Fact]
        public void StartOpensMainMenuWhereDownMovesHighlightAndBackReturns()
        {
            using (GameSession session = new GameSession())
            {
                session.ToTitle();
                session.Press(Buttons.Start);
                session.Step(30);
                Color[] menu = session.Screen();
                Assert.Equal(0, Screen.Count(menu, PressStart, Screen.Light));
                // The Arcade row covers 230 x 45 = 10350 pixels, and more than 5000 of them must
                // be red while it is highlighted.
                Assert.True(Screen.Count(menu, Arcade, Screen.Red) > 5000, "Arcade highlighted");
                session.Press(Buttons.DPadDown);
                Assert.Equal(2, session.Game.OptionChoice);
                menu = session.Screen();
                Assert.Equal(0, Screen.Count(menu, Arcade, Screen.Red));
                Assert.True(Screen.Count(menu, Tempus, Screen.Red) > 5000, "Tempus highlighted");
                // Two up presses from option 2 wrap round to option 5.
                session.Press(Buttons.DPadUp);
                session.Press(Buttons.DPadUp);
                Assert.Equal(5, session.Game.OptionChoice);
                session.Press(Buttons.Back);
                Assert.True(Screen.Count(session.Screen(), PressStart, Screen.Light) > 20, "back on the title");
            }
        }
    }
}
