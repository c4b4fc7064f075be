using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.IsolatedStorage;
using System.Reflection;
using System.Threading;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using WindowsGame4;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WindowsGame4.Tests
{
    /// <summary>
    /// The real Game1 run as the controller stand-in runs it (Run with a KeyPad component), on the
    /// game thread, which stops at every frame until the test steps it. The KeyPad presses
    /// the buttons the test holds. Saved data starts empty unless kept from the last session,
    /// and the game is in its trial unless the test buys the full version.
    /// </summary>
    public sealed class GameSession : IDisposable
    {
        // MonoGame takes the first thread that uses it as its only UI thread, so every game of
        // the test run is run on this one.
        static readonly BlockingCollection<Action> GameThreadWork = StartGameThread();

        static BlockingCollection<Action> StartGameThread()
        {
            // The isolated storage that SaveGame writes to lives under XDG_DATA_HOME here.
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("windowsgame4-").FullName);
            BlockingCollection<Action> work = new BlockingCollection<Action>();
            Thread thread = new Thread(() =>
            {
                foreach (Action run in work.GetConsumingEnumerable())
                {
                    run();
                }
            });
            thread.IsBackground = true;
            thread.Start();
            return work;
        }

        // A game is never disposed: disposing quits SDL, and Mesa crashes when SDL then opens the
        // display again for the next game. Finished games are kept here so that no finalizer
        // disposes them either.
        static readonly List<Game1> FinishedGames = new List<Game1>();

        public Game1 Game;
        readonly Driver pad;
        readonly ManualResetEventSlim ended = new ManualResetEventSlim();
        Exception failure;

        public GameSession(bool fullVersion = false, bool keepSaves = false)
        {
            if (!keepSaves)
            {
                ClearSaves();
            }
            Guide.IsTrialMode = !fullVersion;
            pad = new Driver();
            GameThreadWork.Add(() =>
            {
                try
                {
                    Game = new Game1();
                    FinishedGames.Add(Game);
                    pad.Attach(Game);
                    Game.IsFixedTimeStep = false;
                    Game.Run();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                // Unplugs the virtual controller, so that the next game's is player one.
                pad.Component.Dispose();
                ended.Set();
            });
            Wait();
        }

        public bool Exited
        {
            get { return ended.IsSet; }
        }

        /// <summary>Runs the given number of frames.</summary>
        public void Step(int frames = 1)
        {
            for (int i = 0; i < frames && !Exited; i++)
            {
                pad.Go.Release();
                Wait();
            }
        }

        void Wait()
        {
            WaitHandle.WaitAny(new[] { pad.Done.AvailableWaitHandle, ended.WaitHandle }, 60000);
            if (!Exited)
            {
                pad.Done.Wait();
            }
            if (failure != null)
            {
                throw new Exception("The game failed", failure);
            }
        }

        /// <summary>Holds these buttons from the next frame on (none releases all).</summary>
        public void Hold(params Buttons[] buttons)
        {
            Buttons held = 0;
            foreach (Buttons button in buttons)
            {
                held |= button;
            }
            pad.Held = new GamePadState(Vector2.Zero, Vector2.Zero, 0, 0, held);
        }

        public void Hold(GamePadState state)
        {
            pad.Held = state;
        }

        /// <summary>Presses and releases a button, a few frames each.</summary>
        public void Press(Buttons button)
        {
            Hold(button);
            Step(3);
            Hold();
            Step(3);
        }

        public T OnGameThread<T>(Func<T> work)
        {
            T result = default(T);
            pad.Work = () => result = work();
            Step();
            return result;
        }

        /// <summary>The last frame drawn, as Present left it in the back buffer.</summary>
        public Color[] Screen()
        {
            return OnGameThread(() =>
            {
                Color[] data = new Color[Game.GraphicsDevice.PresentationParameters.BackBufferWidth * Game.GraphicsDevice.PresentationParameters.BackBufferHeight];
                Game.GraphicsDevice.GetBackBufferData(data);
                return data;
            });
        }

        public static void ClearSaves()
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                store.Remove();
            }
        }

        /// <summary>Steps from start-up through the 400-frame intro to the title.</summary>
        public void ToTitle()
        {
            Step(420);
        }

        /// <summary>From start-up to the main menu, its entries shown.</summary>
        public void ToMainMenu()
        {
            ToTitle();
            Press(Buttons.Start);
            Step(30);
        }

        /// <summary>From the main menu, Down to the entry (1 Arcade ... 5 Exit) and A on it.</summary>
        public void ChooseEntry(int entry)
        {
            for (int i = 1; i < entry; i++)
            {
                Press(Buttons.DPadDown);
            }
            Press(Buttons.A);
        }

        /// <summary>From the main menu, A on the entry (1 Arcade, 2 Tempus) opens the level select.</summary>
        public void ToLevelSelect(int entry)
        {
            ChooseEntry(entry);
            Step(12);
        }

        /// <summary>Through the level select's three pages with A, then through the count-in.</summary>
        public void StartPlay()
        {
            Press(Buttons.A);
            Press(Buttons.A);
            Press(Buttons.A);
            Step(130);
        }

        /// <summary>Pulls the controller out.</summary>
        public void Unplug()
        {
            OnGameThread(() =>
            {
                pad.Component.Dispose();
                return 0;
            });
        }

        /// <summary>A tap at this point of the window, through the controller stand-in's touch.</summary>
        public void Tap(int x, int y)
        {
            OnGameThread(() =>
            {
                pad.Component.Touch(new Vector2(x, y), true);
                return 0;
            });
            Step(2);
            OnGameThread(() =>
            {
                pad.Component.Touch(new Vector2(x, y), false);
                return 0;
            });
            Step(2);
        }

        /// <summary>The int that a SaveGame file holds, or null where there is no file.</summary>
        public static int? ReadSave(string file)
        {
            using (IsolatedStorageFile store = IsolatedStorageFile.GetUserStoreForApplication())
            {
                if (!store.FileExists(file))
                {
                    return null;
                }
                using (Stream stream = store.OpenFile(file, FileMode.Open))
                {
                    byte[] data = new byte[4];
                    stream.ReadExactly(data, 0, 4);
                    return BitConverter.ToInt32(data, 0);
                }
            }
        }

        /// <summary>
        /// From start-up to Arcade's Classic with the modifiers on page 2 of the level select
        /// that are named (0 Beginner, 1 Duo, 2 Reverse) switched on, after the count-in.
        /// </summary>
        public void ToPlayWith(params int[] modifiers)
        {
            ToMainMenu();
            ToLevelSelect(1);
            Press(Buttons.A);
            int row = 0;
            foreach (int modifier in modifiers)
            {
                for (; row < modifier; row++)
                {
                    Press(Buttons.DPadDown);
                }
                Press(Buttons.DPadRight);
            }
            Press(Buttons.A);
            Press(Buttons.A);
            Step(130);
        }

        /// <summary>From start-up into play on the entry's first mode (Classic), after the count-in.</summary>
        public void ToPlay(int entry = 1)
        {
            ToMainMenu();
            ToLevelSelect(entry);
            StartPlay();
        }

        /// <summary>One of the game's parts (Rivalinst, Textinst, Oncominginst, ...), which Game1 keeps private.</summary>
        public T Part<T>(string field)
        {
            return (T)typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(Game);
        }

        /// <summary>Sets one of Game1's private fields, to stage a moment of play.</summary>
        public void Stage(string field, object value)
        {
            typeof(Game1).GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(Game, value);
        }

        public Rival Rival
        {
            get { return Part<Rival>("Rivalinst"); }
        }

        public Text Text
        {
            get { return Part<Text>("Textinst"); }
        }

        public Oncoming Ship
        {
            get { return Part<Oncoming>("Oncominginst"); }
        }

        internal Menu Menu
        {
            get { return Part<Menu>("Menuinst"); }
        }

        public void Dispose()
        {
            if (!Exited)
            {
                pad.Work = () => { Game.Exit(); return; };
                while (!Exited)
                {
                    pad.Go.Release();
                    ended.Wait(100);
                }
            }
        }

        /// <summary>The controller stand-in, stopping once a frame for the test.</summary>
        sealed class Driver
        {
            public readonly SemaphoreSlim Go = new SemaphoreSlim(0);
            public readonly SemaphoreSlim Done = new SemaphoreSlim(0);
            public GamePadState Held;
            public Action Work;

            public KeyPad.KeyPad Component;

            public void Attach(Game game)
            {
                Component = new Pad(game, this);
                game.Components.Add(Component);
            }

            sealed class Pad : KeyPad.KeyPad
            {
                readonly Driver driver;
                TimeSpan lastFrame = TimeSpan.MinValue;

                public Pad(Game game, Driver driver)
                    : base(game)
                {
                    this.driver = driver;
                }

                protected override GamePadState Read()
                {
                    return driver.Held;
                }

                public override void Update(GameTime gameTime)
                {
                    // Game1 can call base.Update twice in one frame; the frame stops only once.
                    if (gameTime.TotalGameTime != lastFrame)
                    {
                        lastFrame = gameTime.TotalGameTime;
                        driver.Done.Release();
                        driver.Go.Wait();
                        while (driver.Work != null)
                        {
                            Action work = driver.Work;
                            driver.Work = null;
                            work();
                            driver.Done.Release();
                            driver.Go.Wait();
                        }
                    }
                    base.Update(gameTime);
                }
            }
        }
    }
}
