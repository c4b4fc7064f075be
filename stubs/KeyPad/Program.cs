// Controller stand-in launcher: starts the real game with a KeyPad component, which plays an Xbox
// 360 controller from the keyboard. Nothing else of the game is changed.
using Microsoft.Xna.Framework.Input.Touch;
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
                // Mouse clicks stand in for taps on the touch screen.
                TouchPanel.EnableMouseGestures = true;
                TouchPanel.EnableMouseTouchPoint = true;
                game.Run();
            }
        }
    }
}
