// Controller stand-in: an SDL virtual game controller (in Debian's libSDL2) that MonoGame reads
// as the Xbox 360 controller on player one, its buttons and sticks set each frame from the
// keyboard. Enter = Start, Backspace = Back, Z = A, X = B, C = X, V = Y, Q = LB, E = RB,
// 1 = LT, 3 = RT, arrow keys = D-pad, W/A/S/D = right stick. A left click stands in for a tap on
// a 480x800 touch screen.
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace KeyPad
{
    public class KeyPad : GameComponent
    {
        const string Sdl = "libSDL2-2.0.so.0";
        const int GameControllerType = 1;
        [DllImport(Sdl)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
        [DllImport(Sdl)] static extern IntPtr SDL_JoystickOpen(int deviceIndex);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
        [DllImport(Sdl)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
        [DllImport(Sdl)] static extern void SDL_JoystickClose(IntPtr joystick);
        [DllImport(Sdl)] static extern int SDL_JoystickDetachVirtual(int deviceIndex);

        // SDL's default mapping for a virtual game controller: button n is SDL's controller
        // button n (a:b0, b:b1, x:b2, y:b3, back:b4, guide:b5, start:b6, leftstick:b7,
        // rightstick:b8, leftshoulder:b9, rightshoulder:b10, dpup:b11, dpdown:b12, dpleft:b13,
        // dpright:b14), and axes leftx:a0, lefty:a1, rightx:a2, righty:a3, lefttrigger:a4,
        // righttrigger:a5.
        static readonly Buttons[] SdlButtons =
        {
            Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton, Buttons.Start,
            Buttons.LeftStick, Buttons.RightStick, Buttons.LeftShoulder, Buttons.RightShoulder,
            Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight
        };

        static readonly (Keys key, Buttons button)[] KeyMap =
        {
            (Keys.Enter, Buttons.Start), (Keys.Back, Buttons.Back), (Keys.Z, Buttons.A), (Keys.X, Buttons.B),
            (Keys.C, Buttons.X), (Keys.V, Buttons.Y), (Keys.Q, Buttons.LeftShoulder), (Keys.E, Buttons.RightShoulder),
            (Keys.Up, Buttons.DPadUp), (Keys.Down, Buttons.DPadDown), (Keys.Left, Buttons.DPadLeft), (Keys.Right, Buttons.DPadRight)
        };

        // MonoGame's DesktopGL reads no touch device and turns no mouse click into a touch, so
        // clicks are handed to its touch panel through its own (internal) entry for touch events.
        static readonly MethodInfo AddTouchEvent = typeof(TouchPanel).GetMethod("AddEvent", BindingFlags.NonPublic | BindingFlags.Static, null, new[] { typeof(int), typeof(TouchLocationState), typeof(Vector2) }, null);

        int device;
        IntPtr joystick;
        ButtonState lastClick;

        public KeyPad(Game game)
            : base(game)
        {
        }

        public override void Initialize()
        {
            device = SDL_JoystickAttachVirtual(GameControllerType, 6, SdlButtons.Length, 0);
            joystick = SDL_JoystickOpen(device);
            base.Initialize();
        }

        public override void Update(GameTime gameTime)
        {
            Press(Read());
            MouseState mouse = Mouse.GetState();
            if (mouse.LeftButton != lastClick)
            {
                Touch(new Vector2(mouse.X, mouse.Y), mouse.LeftButton == ButtonState.Pressed);
                lastClick = mouse.LeftButton;
            }
            base.Update(gameTime);
        }

        /// <summary>The controller state that the keys held now stand for.</summary>
        protected virtual GamePadState Read()
        {
            KeyboardState keys = Keyboard.GetState();
            Buttons held = 0;
            foreach ((Keys key, Buttons button) in KeyMap)
            {
                if (keys.IsKeyDown(key))
                {
                    held |= button;
                }
            }
            Vector2 rightStick = new Vector2(Axis(keys, Keys.A, Keys.D), Axis(keys, Keys.S, Keys.W));
            return new GamePadState(Vector2.Zero, rightStick, keys.IsKeyDown(Keys.D1) ? 1f : 0f, keys.IsKeyDown(Keys.D3) ? 1f : 0f, held);
        }

        static float Axis(KeyboardState keys, Keys negative, Keys positive)
        {
            return (keys.IsKeyDown(positive) ? 1f : 0f) - (keys.IsKeyDown(negative) ? 1f : 0f);
        }

        /// <summary>Sets the virtual controller to the given state; MonoGame reads it on the next frame.</summary>
        public void Press(GamePadState state)
        {
            for (int i = 0; i < SdlButtons.Length; i++)
            {
                SDL_JoystickSetVirtualButton(joystick, i, (byte)(state.IsButtonDown(SdlButtons[i]) ? 1 : 0));
            }
            // SDL's stick axes point down where XNA's point up.
            SDL_JoystickSetVirtualAxis(joystick, 0, Scale(state.ThumbSticks.Left.X));
            SDL_JoystickSetVirtualAxis(joystick, 1, Scale(-state.ThumbSticks.Left.Y));
            SDL_JoystickSetVirtualAxis(joystick, 2, Scale(state.ThumbSticks.Right.X));
            SDL_JoystickSetVirtualAxis(joystick, 3, Scale(-state.ThumbSticks.Right.Y));
            SDL_JoystickSetVirtualAxis(joystick, 4, Scale(state.Triggers.Left));
            SDL_JoystickSetVirtualAxis(joystick, 5, Scale(state.Triggers.Right));
        }

        /// <summary>A finger put down on, or lifted from, the window at this point.</summary>
        public void Touch(Vector2 position, bool down)
        {
            // Set here, since the game's graphics mode change puts back the window's size.
            TouchPanel.DisplayWidth = 480;
            TouchPanel.DisplayHeight = 800;
            AddTouchEvent.Invoke(null, new object[] { 1, down ? TouchLocationState.Pressed : TouchLocationState.Released, position });
        }

        /// <summary>Unplugs the virtual controller.</summary>
        protected override void Dispose(bool disposing)
        {
            if (joystick != IntPtr.Zero)
            {
                SDL_JoystickClose(joystick);
                SDL_JoystickDetachVirtual(device);
                joystick = IntPtr.Zero;
            }
            base.Dispose(disposing);
        }

        static short Scale(float value)
        {
            return (short)(value * short.MaxValue);
        }
    }
}
