// Controller stand-in launcher: starts the real game with a KeyPad component, which plays an Xbox
// 360 controller from the keyboard. Nothing else of the game is changed.
using WindowsGame4;

namespace KeyPad
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (Game1 game = new Game1())
            {
                game.Components.Add(new KeyPad(game));
                game.Run();
            }
        }
    }
}
