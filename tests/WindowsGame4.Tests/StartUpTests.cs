using Microsoft.Xna.Framework;
using Xunit;

namespace WindowsGame4.Tests
{
    public class StartUpTests
    {
        static readonly Rectangle Version = new Rectangle(185, 10, 60, 24);
        static readonly Rectangle PressStart = new Rectangle(275, 410, 110, 24);

        [Fact]
        public void IntroLeadsToTitleThenHighScoresAndBack()
        {
            using (GameSession session = new GameSession())
            {
                session.Step(350);
                Assert.Equal(0, Screen.Count(session.Screen(), Version, Color.White));
                session.Step(60);
                Color[] title = session.Screen();
                Assert.True(Screen.Count(title, Version, Color.White) > 20, "V 1.0 on the title");
                Assert.True(Screen.Count(title, PressStart, Color.White) + Screen.Count(title, PressStart, Color.LightBlue) > 20, "Press Start on the title");
                Assert.True(session.Game.MenuOn);
                session.Step(210);
                Assert.Equal(0, Screen.Count(session.Screen(), Version, Color.White));
                session.Step(110);
                Assert.True(Screen.Count(session.Screen(), Version, Color.White) > 20, "back to the title");
            }
        }
    }
}
