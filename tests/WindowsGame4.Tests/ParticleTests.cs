using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using ProjectMercury;
using Xunit;

namespace WindowsGame4.Tests
{
    public class ParticleTests
    {
        static void StepUntil(GameSession session, System.Func<bool> done)
        {
            for (int i = 0; i < 3000 && !done(); i++)
            {
                session.Step();
            }
        }

        [Fact]
        public void MenuKillAndDeathReleaseParticlesThatAgeOutOrAreReset()
        {
            using (GameSession session = new GameSession())
            {
                session.ToMainMenu();
                Assert.True(session.Menu.myEffect3.ActiveParticlesCount > 0);
                session.ToLevelSelect(1);
                session.StartPlay();

                // A bomb kills the second geisha: "Blow" in its slot, aged out in time.
                session.Text.IntScore = session.Game.LevelUpAmount + 1;
                session.Step(5);
                Rival rival = session.Rival;
                rival.GeishaRec.Y = -100;
                rival.Geisha2Rec = new Rectangle(300, 100, 40, 40);
                session.Press(Buttons.B);
                ParticleEffect blow = rival.myEffect[2];
                Assert.True(blow.ActiveParticlesCount > 0);
                StepUntil(session, () => blow.ActiveParticlesCount == 0);
                Assert.Equal(0, blow.ActiveParticlesCount);

                // A death: "ShipBlast", ended by the restart from the pause screen.
                rival.BirdRec[rival.BirdAmount] = new Rectangle(0, 0, 640, 480);
                session.Step(2);
                ParticleEffect blast = session.Part<ParticleEffect>("Explosion");
                Assert.True(blast.ActiveParticlesCount > 0);
                session.Press(Buttons.Start);
                session.Press(Buttons.A);
                Assert.Equal(0, blast.ActiveParticlesCount);
            }
        }
    }
}
