/*
 * Checks that particle effects from the menu and from a ship's death end properly. The main menu's
 * third effect must be running. A death's explosion must empty on its own within a bounded number
 * of steps. A second explosion must be cleared at once when play is restarted from the pause
 * screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using ProjectMercury;
using Xunit;

namespace WindowsGame4.Tests
{
    public class ParticleTests
    {
        [Fact]
        public void MenuAndDeathReleaseParticlesThatAgeOutOrAreReset()
        {
            using (GameSession session = new GameSession())
            {
                session.ToMainMenu();
                Assert.True(session.Menu.myEffect3.ActiveParticlesCount > 0);
                session.ToLevelSelect(1);
                session.StartPlay();
                Rival rival = session.Rival;
                ParticleEffect blast = session.Part<ParticleEffect>("Explosion");

                // A death: "ShipBlast", aged out in time.
                rival.BirdRec[rival.BirdAmount] = new Rectangle(0, 0, 640, 480);
                // The last bird covers the whole 640x480 screen, so it must hit the ship. After
                // two steps it is moved to Y 10000, off the screen, so no further death can
                // restart the blast while it ages out.
                session.Step(2);
                rival.BirdRec[rival.BirdAmount].Y = 10000;
                Assert.True(blast.ActiveParticlesCount > 0);
                // Runs at most 3000 steps and stops early once the effect is empty, so a blast
                // that never ages out fails the next assert instead of hanging the test.
                for (int i = 0; i < 3000 && blast.ActiveParticlesCount > 0; i++)
                {
                    session.Step();
                }
                Assert.Equal(0, blast.ActiveParticlesCount);

                // Another, ended at once by the restart from the pause screen.
                session.Step(100);
                rival.BirdRec[rival.BirdAmount] = new Rectangle(0, 0, 640, 480);
                session.Step(2);
                rival.BirdRec[rival.BirdAmount].Y = 10000;
                Assert.True(blast.ActiveParticlesCount > 0);
                // Start pauses and A restarts with no steps in between, so the count dropping to
                // zero shows that the restart resets the effect rather than letting it age out.
                session.Press(Buttons.Start);
                session.Press(Buttons.A);
                Assert.Equal(0, blast.ActiveParticlesCount);
            }
        }
    }
}
