/*
 * Reads the controlling gamepad once per update and drives the whole front end and the in-game
 * ship movement from it: the buy screen, the exit prompt, the main and settings menus, the
 * three-phase level select, touch taps on that select, and the ship controls. Nearly every action
 * fires only on the frame a button goes from released in previousGamePadState to pressed now, so a
 * held button acts once. Screens are chosen by shared flags and counters (ShowBuyScreen, MenuOn,
 * ShowExit, Menuinst.MenuTick, OptionChoice, MusicChoice, Menuinst.LevelMenuSplit) that one block
 * sets and a later block in the same call reads, so the order of the blocks matters. Each choice
 * is written into fields of Menuinst, Textinst, Oncominginst, Rivalinst, Roadinst and AudioInst.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

// Project Mercury
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;

namespace WindowsGame4
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        #region Game Update
        /// <summary>
        /// Called with the frame time, which it uses only for the base.Update call on the fifth
        /// main-menu entry. It works from three kinds of pad reading: the local gamePadState
        /// snapshot, fresh GamePad.GetState calls for buttons and D-pad, and the fields
        /// currentGamePadState and previousGamePadState, which this method reads but never assigns.
        /// One-press actions compare against previousGamePadState, so that field has to hold the
        /// prior frame's state of the same pad for each press to act once.
        /// </summary>
        private void UpdatePlayer(GameTime gameTime)
        {
            // This snapshot is taken before the title screen can change controllingPlayer. The
            // stick checks that use it therefore read the pad chosen on the previous frame, while
            // the D-pad and button checks call GamePad.GetState again and see the new choice.
            GamePadState gamePadState = GamePad.GetState(controllingPlayer);

            /////////////////////////////////////////////// BUY SCREEN
            if (ShowBuyScreen == true)
            {
                // Buy screen. A opens the marketplace and B either quits or closes the screen.
                // Both wait for BuyScreenColor's alpha to pass 245. This method only ever sets
                // that alpha to 0, so a press during the fade-in does nothing, except the B quit
                // when OnTrialExit is set.
                GamePadState gamePadTest = GamePad.GetState(controllingPlayer);
                if (gamePadTest.Buttons.A == ButtonState.Pressed)
                {
                    if (previousGamePadState.Buttons.A == ButtonState.Released)
                    {
                        // An alpha of 245 or less blocks the marketplace, so the screen has to be
                        // almost fully shown before A acts.
                        if (BuyScreenColor.A > 245)
                        {
                            // Any exception from ShowMarketplace is caught and the sign-in guide
                            // is shown instead. Its arguments ask for one pane and do not restrict
                            // it to online profiles.
                            try
                            {
                                Guide.ShowMarketplace(controllingPlayer);
                            }
                            catch
                            {
                                Guide.ShowSignIn(1, false);
                            }
                        }
                    }
                }
                if (gamePadTest.Buttons.B == ButtonState.Pressed)
                {
                    if (previousGamePadState.Buttons.B == ButtonState.Released)
                    {
                        // OnTrialExit is set when the trial's quit entry opened this screen, and
                        // then B exits the game at once, whatever the alpha. Otherwise B hides the
                        // screen and calls GameReset, but only after the fade has passed 245.
                        if (OnTrialExit == true)
                        {
                            Exit();
                        }
                        else
                        {
                            if (BuyScreenColor.A > 245)
                            {
                                // Alpha goes back to 0 so that the 245 gate starts closed the next
                                // time the screen is shown.
                                BuyScreenColor.A = 0;
                                ShowBuyScreen = false;
                                GameReset();
                            }
                        }
                    }
                }
            }
            /////////////////////////////////////////////// EXIT SCREEN
            if (MenuOn == true)
            {
                // Exit prompt. The fifth main-menu entry opens it when not on trial, and it is
                // skipped while the buy screen is up.
                if (ShowExit == true && ShowBuyScreen == false)
                {
                    ExitTick++;

                    // ExitTick counts the calls since the prompt opened. Because the increment
                    // comes before the test, the first two calls (ExitTick 1 and 2) ignore every
                    // button, and input is read from the third call on. Cancelling resets it to 0,
                    // so the same delay applies the next time the prompt opens.
                    if (ExitTick > 2)
                    {
                        if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                        {
                            if (previousGamePadState.Buttons.A == ButtonState.Released)
                            {
                                Chosen.Play();
                                // Confirming writes eight save slots, four through Save to Save4
                                // and four through TempusSave to TempusSave4, before Exit is
                                // called, so every slot is written before the game is told to
                                // close.
                                SaveGameInst.Save();
                                SaveGameInst.Save2();
                                SaveGameInst.Save3();
                                SaveGameInst.Save4();
                                SaveGameInst.TempusSave();
                                SaveGameInst.TempusSave2();
                                SaveGameInst.TempusSave3();
                                SaveGameInst.TempusSave4();
                                Exit();
                            }
                        }

                        // Start does exactly what A does: the same sound, the same eight saves,
                        // then the same exit.
                        if (GamePad.GetState(controllingPlayer).Buttons.Start == ButtonState.Pressed)
                        {
                            if (previousGamePadState.Buttons.Start == ButtonState.Released)
                            {
                                Chosen.Play();
                                SaveGameInst.Save();
                                SaveGameInst.Save2();
                                SaveGameInst.Save3();
                                SaveGameInst.Save4();
                                SaveGameInst.TempusSave();
                                SaveGameInst.TempusSave2();
                                SaveGameInst.TempusSave3();
                                SaveGameInst.TempusSave4();
                                Exit();
                            }
                        }
                        // B and Back both close the prompt and zero ExitTick. That hands input
                        // back to the main-menu navigation below, which stays blocked while
                        // ShowExit is true.
                        if (GamePad.GetState(controllingPlayer).Buttons.B == ButtonState.Pressed)
                        {
                            if (previousGamePadState.Buttons.B == ButtonState.Released)
                            {
                                ShowExit = false;
                                ExitTick = 0;
                            }
                        }
                        if (GamePad.GetState(controllingPlayer).Buttons.Back == ButtonState.Pressed)
                        {
                            if (previousGamePadState.Buttons.Back == ButtonState.Released)
                            {
                                ShowExit = false;
                                ExitTick = 0;
                            }
                        }
                    }
                }

                // On the main menu, Y opens the marketplace only while TrialSwitch is set. The
                // same sign-in fallback as on the buy screen applies if it throws.
                if (Menuinst.MenuTick == 1)
                {
                    if (GamePad.GetState(controllingPlayer).Buttons.Y == ButtonState.Pressed)
                    {
                        if (previousGamePadState.Buttons.Y == ButtonState.Released)
                        {
                            if (TrialSwitch == true)
                            {
                                try
                                {
                                    Guide.ShowMarketplace(controllingPlayer);
                                }
                                catch
                                {
                                    Guide.ShowSignIn(1, false);
                                }
                            }
                        }
                    }
                }

                /////////////////////////////////////////////// SCREEN OPTIONS
                if (Menuinst.MenuTick == 5)
                {
                    // Settings screen, row 1. Left and right step ScreenOptionTick by one, and the
                    // wrap below turns every step into a toggle between 1 and 2.
                    if (OptionChoice == 1)
                    {
                        // Left and right are ignored while the score or credits overlay is open,
                        // so those overlays cannot change a setting underneath them.
                        if (Menuinst.showScore == false)
                        {
                            if (Menuinst.ShowCredit == false)
                            {
                                GamePadState gamePadTest = GamePad.GetState(controllingPlayer);
                                if (gamePadTest.DPad.Left == ButtonState.Pressed)
                                {
                                    if (previousGamePadState.DPad.Left == ButtonState.Released)
                                    {
                                        Shoot.Play();
                                        ScreenOptionTick--;
                                    }
                                }
                                GamePadState gamePadTest2 = GamePad.GetState(controllingPlayer);
                                if (gamePadTest2.DPad.Right == ButtonState.Pressed)
                                {
                                    if (previousGamePadState.DPad.Right == ButtonState.Released)
                                    {
                                        Shoot.Play();
                                        ScreenOptionTick++;
                                    }
                                }
                                // LeftThumbstickLeft and LeftThumbstickRight treat the stick as
                                // buttons that count as pressed once it is pushed far enough. A
                                // stick flick therefore acts like a D-pad press, with the same
                                // released-to-pressed check against the previous frame.
                                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                                {
                                    if (previousGamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) == false)
                                    {
                                        Shoot.Play();
                                        ScreenOptionTick--;
                                    }
                                }
                                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                                {
                                    if (previousGamePadState.IsButtonDown(Buttons.LeftThumbstickRight) == false)
                                    {
                                        Shoot.Play();
                                        ScreenOptionTick++;
                                    }
                                }
                            }
                        }
                    }
                    // Row 2 steps ParticleOptionTick the same way. Its value is turned into the
                    // particle switch after all the input checks.
                    if (OptionChoice == 2)
                    {
                        if(Menuinst.showScore == false)
                        {
                            if (Menuinst.ShowCredit == false)
                            {
                                GamePadState gamePadTest = GamePad.GetState(controllingPlayer);
                                if (gamePadTest.DPad.Left == ButtonState.Pressed)
                                {
                                    if (previousGamePadState.DPad.Left == ButtonState.Released)
                                    {
                                        ParticleOptionTick--;
                                        Shoot.Play();
                                    }
                                }
                                GamePadState gamePadTest2 = GamePad.GetState(controllingPlayer);
                                if (gamePadTest2.DPad.Right == ButtonState.Pressed)
                                {
                                    if (previousGamePadState.DPad.Right == ButtonState.Released)
                                    {
                                        ParticleOptionTick++;
                                        Shoot.Play();
                                    }
                                }
                                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                                {
                                    if (previousGamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) == false)
                                    {
                                        ParticleOptionTick--;
                                        Shoot.Play();
                                    }
                                }
                                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                                {
                                    if (previousGamePadState.IsButtonDown(Buttons.LeftThumbstickRight) == false)
                                    {
                                        ParticleOptionTick++;
                                        Shoot.Play();
                                    }
                                }
                            }
                        }
                    }
                    // Row 3 changes Menuinst.Volume by one per press. The check before each step
                    // keeps it within 0 to 10, so at 10 a right press only plays the sound.
                    if (OptionChoice == 3)
                    {
                        if (Menuinst.showScore == false)
                        {
                            if (Menuinst.ShowCredit == false)
                            {
                                GamePadState gamePadTest = GamePad.GetState(controllingPlayer);
                                if (gamePadTest.DPad.Left == ButtonState.Pressed)
                                {
                                    if (previousGamePadState.DPad.Left == ButtonState.Released)
                                    {
                                        // The floor check keeps Volume from going below 0. The
                                        // Shoot sound plays even when the value is already at the
                                        // limit, so the player still hears the press.
                                        if (Menuinst.Volume > 0)
                                        {
                                            Menuinst.Volume -= 1;
                                        }
                                        Shoot.Play();
                                    }
                                }
                                GamePadState gamePadTest2 = GamePad.GetState(controllingPlayer);
                                if (gamePadTest2.DPad.Right == ButtonState.Pressed)
                                {
                                    if (previousGamePadState.DPad.Right == ButtonState.Released)
                                    {
                                        if (Menuinst.Volume < 10)
                                        {
                                            Menuinst.Volume += 1;
                                        }
                                        Shoot.Play();
                                    }
                                }
                                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft))
                                {
                                    if (previousGamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) == false)
                                    {
                                        if (Menuinst.Volume > 0)
                                        {
                                            Menuinst.Volume -= 1;
                                        }
                                        Shoot.Play();
                                    }
                                }
                                if (gamePadState.IsButtonDown(Buttons.LeftThumbstickRight))
                                {
                                    if (previousGamePadState.IsButtonDown(Buttons.LeftThumbstickRight) == false)
                                    {
                                        if (Menuinst.Volume < 10)
                                        {
                                            Menuinst.Volume += 1;
                                        }
                                        Shoot.Play();
                                    }
                                }
                            }
                        }
                    }

                    // Wraps ScreenOptionTick into 1..2. From 2 a right press gives 3, which wraps
                    // to 1; from 1 a left press gives 0, which wraps to 2. This runs on every call
                    // while on the settings screen, not only after input.
                    if (ScreenOptionTick > 2)
                    {
                        ScreenOptionTick = 1;
                    }
                    if (ScreenOptionTick < 1)
                    {
                        ScreenOptionTick = 2;
                    }
                    // 1 shows "On" and 2 shows "Off". The title screen reads ScreenOptionTick == 1
                    // to decide whether to vibrate the pad.
                    if (ScreenOptionTick == 1)
                    {
                        Menuinst.ScreenSwitch = "On";
                    }
                    if (ScreenOptionTick == 2)
                    {
                        Menuinst.ScreenSwitch = "Off";
                    }
                    /////////////////
                    if (ParticleOptionTick > 2)
                    {
                        ParticleOptionTick = 1;
                    }
                    if (ParticleOptionTick < 1)
                    {
                        ParticleOptionTick = 2;
                    }
                    // ParticleOptionTick 1 shows particles as on and sets Rivalinst.OldExplo
                    // false. 2 shows Off and sets OldExplo true, so after this block the label and
                    // the flag always agree.
                    if (ParticleOptionTick == 1)
                    {
                        Menuinst.ParticleSwitch = "On";
                        Rivalinst.OldExplo = false;
                    }
                    if (ParticleOptionTick == 2)
                    {
                        Menuinst.ParticleSwitch = "Off";
                        Rivalinst.OldExplo = true;
                    }                    

                    // The shoulder buttons page through Menuinst.TutorialPage on this same screen:
                    // the right shoulder goes forward and the left goes back.
                    if (GamePad.GetState(controllingPlayer).Buttons.RightShoulder == ButtonState.Pressed)
                    {
                        if (previousGamePadState.Buttons.RightShoulder == ButtonState.Released)
                        {
                            // TutorialPage is not clamped here. The range check after these two
                            // presses handles both ends.
                            Menuinst.TutorialPage += 1;
                        }
                    }
                    if (GamePad.GetState(controllingPlayer).Buttons.LeftShoulder == ButtonState.Pressed)
                    {
                        if (previousGamePadState.Buttons.LeftShoulder == ButtonState.Released)
                        {
                            Menuinst.TutorialPage -= 1;
                        }
                    }

                    // Paging past either end leaves the screen. From page 7 a right shoulder gives
                    // 8, and from page 1 a left shoulder gives 0. Either way MenuTick goes to 1
                    // and the page resets to 1 for the next visit.
                    if (Menuinst.TutorialPage > 7 || Menuinst.TutorialPage < 1)
                    {
                        Menuinst.MenuTick = 1;
                        Menuinst.TutorialPage = 1;
                    }
                }

                // Title screen handling for MenuTick 0 or 4. It is skipped while the buy screen is
                // shown.
                if (ShowBuyScreen == false)
                {
                    /////////////////////////////////////////////// OPTIONS NAV
                    if (Menuinst.MenuTick == 0 || Menuinst.MenuTick == 4)
                    {
                        // controllingPlayer goes back to pad one, then the four pads are checked
                        // in order, one to four, and the first holding Start becomes the
                        // controller. If nobody holds Start it stays on pad one, and every later
                        // pad read in this call uses that choice.
                        controllingPlayer = 0;
                        for (PlayerIndex player = (PlayerIndex)0; player <= (PlayerIndex)3; player++)
                        {
                            if (GamePad.GetState(player).Buttons.Start == ButtonState.Pressed)
                            {
                                controllingPlayer = player;
                                break;
                            }
                        }

                        // The one-press test compares the newly chosen pad with
                        // previousGamePadState. A new Start press sets LaserVibe, selects the
                        // first menu entry, moves MenuTick to 1 and calls GameReset. The
                        // options-menu block below then runs in this same call with MenuTick 1.
                        if (GamePad.GetState(controllingPlayer).Buttons.Start == ButtonState.Pressed)
                        {
                            if (previousGamePadState.Buttons.Start == ButtonState.Released)
                            {
                                GamePadState gamePadTest = GamePad.GetState(controllingPlayer);
                                LaserVibe = true;
                                // The pad vibrates only when the screen setting is "On", that is,
                                // when ScreenOptionTick is 1.
                                if (ScreenOptionTick == 1)
                                {
                                    Vibrate(.4f, .4f);
                                }
                                OptionChoice = 1;
                                IntroBoom.Play();
                                Menuinst.MenuTick = 1;
                                GameReset();
                            }
                        }
                    }
                }
                /////////////////////////////////////////////// OPTIONS MENU
                if (Menuinst.MenuTick == 1 || Menuinst.MenuTick == 5)
                {
                    // Main and settings menu navigation. Up and down move OptionChoice only when
                    // no score, trial, exit or credits overlay is shown, so those overlays keep
                    // the selection fixed.
                    if (Menuinst.showScore == false)
                    {
                        if (ShowTheTrial == false)
                        {
                            if (ShowExit == false)
                            {
                                if(Menuinst.ShowCredit == false)
                                {
                                    if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp))
                                    {
                                        if (previousGamePadState.IsButtonDown(Buttons.LeftThumbstickUp) == false)
                                        {
                                            // Stick up and D-pad up each subtract one, and stick
                                            // down and D-pad down each add one. The wrap further
                                            // down fixes the range after all four checks.
                                            OptionChoice--;
                                            MenuSelect.Play();
                                        }
                                    }
                                    /////////////////
                                    if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown))
                                    {
                                        if (previousGamePadState.IsButtonDown(Buttons.LeftThumbstickDown) == false)
                                        {
                                            OptionChoice += 1;
                                            MenuSelect.Play();
                                        }
                                    }
                                    GamePadState gamePadTest = GamePad.GetState(controllingPlayer);
                                    if (gamePadTest.DPad.Down == ButtonState.Pressed)
                                    {
                                        if (previousGamePadState.DPad.Down == ButtonState.Released)
                                        {
                                            OptionChoice++;
                                            MenuSelect.Play();
                                        }
                                    }
                                    GamePadState gamePadTest2 = GamePad.GetState(controllingPlayer);
                                    if (gamePadTest2.DPad.Up == ButtonState.Pressed)
                                    {
                                        if (previousGamePadState.DPad.Up == ButtonState.Released)
                                        {
                                            OptionChoice--;
                                            MenuSelect.Play();
                                        }
                                    }
                                    // OptionChoice wraps within 1..5. Down from 5 gives 6, which
                                    // becomes 1; up from 1 gives 0, which becomes 5.
                                    if (OptionChoice > 5)
                                    {
                                        OptionChoice = 1;
                                    }
                                    if (OptionChoice < 1)
                                    {
                                        OptionChoice = 5;
                                    }
                                    // After the wrap above, OptionChoice is 1 to 5, so exactly one
                                    // of these branches runs. It colours the matching OptionColor
                                    // red and the other four white.
                                    if (OptionChoice == 1)
                                    {
                                        Menuinst.OptionColor1 = Color.Red;
                                        Menuinst.OptionColor2 = Color.White;
                                        Menuinst.OptionColor3 = Color.White;
                                        Menuinst.OptionColor4 = Color.White;
                                        Menuinst.OptionColor5 = Color.White;
                                    }
                                    if (OptionChoice == 2)
                                    {
                                        Menuinst.OptionColor1 = Color.White;
                                        Menuinst.OptionColor2 = Color.Red;
                                        Menuinst.OptionColor3 = Color.White;
                                        Menuinst.OptionColor4 = Color.White;
                                        Menuinst.OptionColor5 = Color.White;
                                    }
                                    if (OptionChoice == 3)
                                    {
                                        Menuinst.OptionColor1 = Color.White;
                                        Menuinst.OptionColor2 = Color.White;
                                        Menuinst.OptionColor3 = Color.Red;
                                        Menuinst.OptionColor4 = Color.White;
                                        Menuinst.OptionColor5 = Color.White;
                                    }
                                    if (OptionChoice == 4)
                                    {
                                        Menuinst.OptionColor1 = Color.White;
                                        Menuinst.OptionColor2 = Color.White;
                                        Menuinst.OptionColor3 = Color.White;
                                        Menuinst.OptionColor4 = Color.Red;
                                        Menuinst.OptionColor5 = Color.White;
                                    }
                                    if (OptionChoice == 5)
                                    {
                                        Menuinst.OptionColor1 = Color.White;
                                        Menuinst.OptionColor2 = Color.White;
                                        Menuinst.OptionColor3 = Color.White;
                                        Menuinst.OptionColor4 = Color.White;
                                        Menuinst.OptionColor5 = Color.Red;
                                    }
                                    // On the settings screen (MenuTick 5), a Start or A press
                                    // opens the high score overlay from row 4 or the credits
                                    // overlay from row 5. Rows 1 to 3 change only with left and
                                    // right.
                                    if ((GamePad.GetState(controllingPlayer).Buttons.Start == ButtonState.Pressed && previousGamePadState.Buttons.Start == ButtonState.Released)
                                        || (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released))
                                    {
                                        // This check runs before the main-menu block below changes
                                        // MenuTick. So the press that opens the settings screen
                                        // from main-menu row 4 does not also open an overlay in
                                        // the same call.
                                        if (Menuinst.MenuTick == 5)
                                        {
                                            if (OptionChoice == 4)
                                            {
                                                Menuinst.showScore = true;
                                            }
                                            if(OptionChoice ==5)
                                            {
                                                Menuinst.ShowCredit = true;
                                            }
                                        }
                                    }
                                    /////////////////////////////////////////////// OPTIONS CONTROLLER
                                    if (Menuinst.MenuTick == 1)
                                    {
                                        // Main-menu entries react only while the blue channel of
                                        // Menuinst.BackColor is below 152. The branches that start
                                        // play set BackColor to opaque white, which closes this
                                        // gate.
                                        if (Menuinst.BackColor.B < 152)
                                        {
                                            if (OptionChoice == 1)
                                            {
                                                {
                                                    GamePadState gamePadChoice = GamePad.GetState(controllingPlayer);
                                                    // Start and A on this entry both set GameMode to 1.
                                                    if (gamePadChoice.Buttons.Start == ButtonState.Pressed)
                                                    {
                                                        if (previousGamePadState.Buttons.Start == ButtonState.Released)
                                                        {
                                                            Chosen.Play();
                                                            GameMode = 1;
                                                            // MediaPlayer.GameHasControl is false while the
                                                            // user's own music is playing. In that case the
                                                            // level select is skipped and play starts at once
                                                            // (MenuOn false, MenuTick 0). Otherwise MenuTick 2
                                                            // opens the level select with its first row picked.
                                                            if (MediaPlayer.GameHasControl == true)
                                                            {
                                                                Menuinst.MenuTick = 2;
                                                                MusicChoice = 1;
                                                            }
                                                            else
                                                            {
                                                                // Opaque white BackColor, MenuOn false and MenuTick
                                                                // 0 together are the state that begins play. The
                                                                // level select's last confirm and the bottom touch
                                                                // strip set the same three values.
                                                                Menuinst.BackColor = new Color(255, 255, 255, 255);
                                                                MenuOn = false;
                                                                Menuinst.MenuTick = 0;
                                                            }
                                                        }
                                                    }
                                                    if (gamePadChoice.Buttons.A == ButtonState.Pressed)
                                                    {
                                                        if (previousGamePadState.Buttons.A == ButtonState.Released)
                                                        {
                                                            Chosen.Play();
                                                            GameMode = 1;
                                                            if (MediaPlayer.GameHasControl == true)
                                                            {
                                                                Menuinst.MenuTick = 2;
                                                                MusicChoice = 1;
                                                            }
                                                            else
                                                            {
                                                                Menuinst.BackColor = new Color(255, 255, 255, 255);
                                                                MenuOn = false;
                                                                Menuinst.MenuTick = 0;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Entry 2 does the same as entry 1 but with GameMode
                                            // 2. The level select reads GameMode to choose the
                                            // timed intro texts and the Tempus high scores.
                                            if (OptionChoice == 2)
                                            {
                                                {
                                                    GamePadState gamePadChoice = GamePad.GetState(controllingPlayer);
                                                    if (gamePadChoice.Buttons.Start == ButtonState.Pressed)
                                                    {
                                                        if (previousGamePadState.Buttons.Start == ButtonState.Released)
                                                        {
                                                            Chosen.Play();
                                                            GameMode = 2;
                                                            if (MediaPlayer.GameHasControl == true)
                                                            {
                                                                Menuinst.MenuTick = 2;
                                                                MusicChoice = 1;
                                                            }
                                                            else
                                                            {
                                                                Menuinst.BackColor = new Color(255, 255, 255, 255);
                                                                MenuOn = false;
                                                                Menuinst.MenuTick = 0;
                                                            }
                                                        }
                                                    }
                                                    if (gamePadChoice.Buttons.A == ButtonState.Pressed)
                                                    {
                                                        if (previousGamePadState.Buttons.A == ButtonState.Released)
                                                        {
                                                            Chosen.Play();
                                                            GameMode = 2;
                                                            if (MediaPlayer.GameHasControl == true)
                                                            {
                                                                Menuinst.MenuTick = 2;
                                                                MusicChoice = 1;
                                                            }
                                                            else
                                                            {
                                                                Menuinst.BackColor = new Color(255, 255, 255, 255);
                                                                MenuOn = false;
                                                                Menuinst.MenuTick = 0;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            if (OptionChoice == 3)
                                            {
                                                {
                                                    GamePadState gamePadChoice = GamePad.GetState(controllingPlayer);
                                                    if (gamePadChoice.Buttons.Start == ButtonState.Pressed)
                                                    {
                                                        if (previousGamePadState.Buttons.Start == ButtonState.Released)
                                                        {
                                                            Chosen.Play();
                                                            // Entry 3 shows the trial notice when TrialSwitch is
                                                            // set, and otherwise sets MenuTick to 3.
                                                            if (TrialSwitch == true)
                                                            {
                                                                ShowTheTrial = true;
                                                            }
                                                            else
                                                            {
                                                                Menuinst.MenuTick = 3;
                                                            }
                                                        }
                                                    }
                                                    if (gamePadChoice.Buttons.A == ButtonState.Pressed)
                                                    {
                                                        if (previousGamePadState.Buttons.A == ButtonState.Released)
                                                        {
                                                            Chosen.Play();
                                                            if (TrialSwitch == true)
                                                            {
                                                                ShowTheTrial = true;
                                                            }
                                                            else
                                                            {
                                                                Menuinst.MenuTick = 3;
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            // Entry 4 opens the settings screen (MenuTick 5) on
                                            // tutorial page 1 with its first row selected, so each
                                            // visit starts from row 1.
                                            if (OptionChoice == 4)
                                            {
                                                {
                                                    GamePadState gamePadChoice = GamePad.GetState(controllingPlayer);
                                                    if (gamePadChoice.Buttons.Start == ButtonState.Pressed)
                                                    {
                                                        if (previousGamePadState.Buttons.Start == ButtonState.Released)
                                                        {
                                                            Chosen.Play();
                                                            Menuinst.MenuTick = 5;
                                                            Menuinst.TutorialPage = 1;
                                                            OptionChoice = 1;
                                                        }
                                                    }
                                                    if (gamePadChoice.Buttons.A == ButtonState.Pressed)
                                                    {
                                                        if (previousGamePadState.Buttons.A == ButtonState.Released)
                                                        {
                                                            Chosen.Play();
                                                            Menuinst.MenuTick = 5;
                                                            Menuinst.TutorialPage = 1;
                                                            OptionChoice = 1;
                                                        }
                                                    }
                                                }
                                            }
                                            if (OptionChoice == 5)
                                            {
                                                {
                                                    GamePadState gamePadChoice = GamePad.GetState(controllingPlayer);
                                                    if (gamePadChoice.Buttons.Start == ButtonState.Pressed)
                                                    {
                                                        if (previousGamePadState.Buttons.Start == ButtonState.Released)
                                                        {
                                                            // Entry 5 on trial shows the buy screen with
                                                            // OnTrialExit set, so that B there quits. Otherwise
                                                            // it opens the exit prompt.
                                                            if (TrialSwitch == true)
                                                            {
                                                                ShowBuyScreen = true;
                                                                OnTrialExit = true;
                                                            }
                                                            else
                                                            {
                                                                // ShowExit makes the exit block at the top of this
                                                                // method start counting ExitTick on the next call.
                                                                // It also blocks this menu's navigation until B or
                                                                // Back clears it.
                                                                ShowExit = true;
                                                            }
                                                        }
                                                    }
                                                    if (gamePadChoice.Buttons.A == ButtonState.Pressed)
                                                    {
                                                        if (previousGamePadState.Buttons.A == ButtonState.Released)
                                                        {
                                                            if (TrialSwitch == true)
                                                            {
                                                                ShowBuyScreen = true;
                                                                OnTrialExit = true;
                                                            }
                                                            else
                                                            {
                                                                ShowExit = true;
                                                            }
                                                        }
                                                    }
                                                    base.Update(gameTime);
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }

                }
                /////////////////////////////////////////////// EASY LEVEL SELECT
                if (Menuinst.MenuTick == 2)
                {
                    // Level select (MenuTick 2), reading input only while BackColor's blue channel
                    // is below 152. It runs in three phases held in Menuinst.LevelMenuSplit. Phase
                    // 1 picks a mode row (MusicChoice 1..GameModeTick), phase 2 picks one of three
                    // toggles (MusicChoice 6..8), and phase 3 cycles background, music and
                    // display, with ExtraTick 1..3 naming the row.
                    if (Menuinst.BackColor.B < 152)
                    {
                        // && binds tighter than ||, so this is true for a fresh stick-left press
                        // or a fresh D-pad-left press. Nothing happens in phase 1, which has no
                        // left or right branch.
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) && previousGamePadState.IsButtonDown(Buttons.LeftThumbstickLeft) == false
                            || GamePad.GetState(controllingPlayer).DPad.Left == ButtonState.Pressed && previousGamePadState.DPad.Left == ButtonState.Released)
                        {
                            // In phase 2, left and right both just flip the highlighted toggle, so
                            // the direction does not matter. Row 6 is BegginerOn, row 7 DuoOn and
                            // row 8 ReverseOn.
                            if (Menuinst.LevelMenuSplit == 2)
                            {
                                if (MusicChoice == 6)
                                {
                                    if (Menuinst.BegginerOn == true)
                                    {
                                        Menuinst.BegginerOn = false;
                                    }
                                    else
                                    {
                                        Menuinst.BegginerOn = true;
                                    }
                                }
                                // Left or right, the Duo toggle also copies its new value into
                                // Oncominginst.Duel, which turns on control of the second ship.
                                if (MusicChoice == 7)
                                {
                                    if (Menuinst.DuoOn == true)
                                    {
                                        Menuinst.DuoOn = false;
                                        Oncominginst.Duel = false;
                                    }
                                    else
                                    {
                                        Menuinst.DuoOn = true;
                                        Oncominginst.Duel = true;
                                    }
                                }
                                if (MusicChoice == 8)
                                {
                                    if (Menuinst.ReverseOn == true)
                                    {
                                        Menuinst.ReverseOn = false;
                                    }
                                    else
                                    {
                                        Menuinst.ReverseOn = true;
                                    }
                                }
                            }

                            // In phase 3, left steps the value of the row named by ExtraTick down
                            // by one. The wrap checks further down bring it back into range in the
                            // same call.
                            if (Menuinst.LevelMenuSplit == 3)
                            {
                                Shoot.Play();
                                if (ExtraTick == 1)
                                {
                                    // Each phase-3 step changes only the value named by ExtraTick:
                                    // 1 for background, 2 for music, 3 for display mode.
                                    Menuinst.BackGroundInt--;
                                }
                                if (ExtraTick == 2)
                                {
                                    Menuinst.MusicInt--;
                                    // PlaySong marks that the track changed, so the music block
                                    // below plays the new track once and then clears the flag.
                                    PlaySong = true;
                                }
                                if (ExtraTick == 3)
                                {
                                    Menuinst.DifficultyInt--;
                                }
                            }
                        }
                        // Right mirrors left: the same toggles in phase 2, and in phase 3 the
                        // chosen value goes up by one.
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickRight) && previousGamePadState.IsButtonDown(Buttons.LeftThumbstickRight) == false
                            || GamePad.GetState(controllingPlayer).DPad.Right == ButtonState.Pressed && previousGamePadState.DPad.Right == ButtonState.Released)
                        {
                            if (Menuinst.LevelMenuSplit == 2)
                            {
                                if (MusicChoice == 6)
                                {
                                    if (Menuinst.BegginerOn == true)
                                    {
                                        Menuinst.BegginerOn = false;
                                    }
                                    else
                                    {
                                        Menuinst.BegginerOn = true;
                                    }
                                }
                                if (MusicChoice == 7)
                                {
                                    if (Menuinst.DuoOn == true)
                                    {
                                        Menuinst.DuoOn = false;
                                        Oncominginst.Duel = false;
                                    }
                                    else
                                    {
                                        Menuinst.DuoOn = true;
                                        Oncominginst.Duel = true;
                                    }
                                }
                                if (MusicChoice == 8)
                                {
                                    if (Menuinst.ReverseOn == true)
                                    {
                                        Menuinst.ReverseOn = false;
                                    }
                                    else
                                    {
                                        Menuinst.ReverseOn = true;
                                    }
                                }
                            }

                            if (Menuinst.LevelMenuSplit == 3)
                            {
                                Shoot.Play();
                                if (ExtraTick == 1)
                                {
                                    Menuinst.BackGroundInt++;
                                }
                                if (ExtraTick == 2)
                                {
                                    Menuinst.MusicInt++;
                                    PlaySong = true;
                                }
                                if (ExtraTick == 3)
                                {
                                    Menuinst.DifficultyInt++;
                                }
                            }

                        }
                        // BackGroundInt wraps within 1..5. Right from 5 gives 6, which becomes 1;
                        // left from 1 gives 0, which becomes 5.
                        if (Menuinst.BackGroundInt > 5)
                        {
                            Menuinst.BackGroundInt = 1;
                        }
                        if (Menuinst.BackGroundInt < 1)
                        {
                            Menuinst.BackGroundInt = 5;
                        }
                        // Each background value sets its label and BackGround1UnlockColor. The
                        // colour is yellow when phase 3 has the background row (ExtraTick 1)
                        // focused, white in phase 3 otherwise, and gray in phases 1 and 2.
                        if (Menuinst.BackGroundInt == 1)
                        {
                            Menuinst.BackGroundString = "Deep Space";
                            if (Menuinst.LevelMenuSplit == 3)
                            {
                                if (ExtraTick == 1)
                                {
                                    Menuinst.BackGround1UnlockColor = Color.Yellow;
                                }
                                else
                                {
                                    Menuinst.BackGround1UnlockColor = Color.White;
                                }
                            }
                            else
                            {
                                Menuinst.BackGround1UnlockColor = Color.Gray;
                            }
                        }
                        if (Menuinst.BackGroundInt == 2)
                        {
                            Menuinst.BackGroundString = "Moon";
                            if (Menuinst.LevelMenuSplit == 3)
                            {
                                if (ExtraTick == 1)
                                {
                                    Menuinst.BackGround1UnlockColor = Color.Yellow;
                                }
                                else
                                {
                                    Menuinst.BackGround1UnlockColor = Color.White;
                                }
                            }
                            else
                            {
                                Menuinst.BackGround1UnlockColor = Color.Gray;
                            }
                        }
                        /////////
                        if (Menuinst.Tcolor1 == Color.Gray)
                        {
                            // Value 3 is locked while Menuinst.Tcolor1 is gray, value 4 while
                            // Tcolor2 is gray, and value 5 while Tcolor3 is gray. A locked value
                            // shows an unlock hint in a gray colour in every phase, but the player
                            // can still step onto it and past it.
                            if (Menuinst.BackGroundInt == 3)
                            {
                                Menuinst.BackGroundString = "Unlock 'Be-Duelled'";
                                Menuinst.BackGround1UnlockColor = Color.Gray;
                            }
                        }
                        else
                        {
                            if (Menuinst.BackGroundInt == 3)
                            {
                                Menuinst.BackGroundString = "Inner Space";
                                if (Menuinst.LevelMenuSplit == 3)
                                {
                                    if (ExtraTick == 1)
                                    {
                                        Menuinst.BackGround1UnlockColor = Color.Yellow;
                                    }
                                    else
                                    {
                                        Menuinst.BackGround1UnlockColor = Color.White;
                                    }
                                }
                                else
                                {
                                    Menuinst.BackGround1UnlockColor = Color.Gray;
                                }
                            }
                        }
                        if (Menuinst.Tcolor2 == Color.Gray)
                        {
                            if (Menuinst.BackGroundInt == 4)
                            {
                                // The unlock-hint label replaces the background name, and
                                // BackGround1UnlockColor stays gray even in phase 3 with the
                                // background row focused.
                                Menuinst.BackGroundString = "Unlock 'Hyper Active'";
                                Menuinst.BackGround1UnlockColor = Color.Gray;
                            }
                        }
                        else
                        {
                            if (Menuinst.BackGroundInt == 4)
                            {
                                Menuinst.BackGroundString = "Earth";
                                if (Menuinst.LevelMenuSplit == 3)
                                {
                                    if (ExtraTick == 1)
                                    {
                                        Menuinst.BackGround1UnlockColor = Color.Yellow;
                                    }
                                    else
                                    {
                                        Menuinst.BackGround1UnlockColor = Color.White;
                                    }
                                }
                                else
                                {
                                    Menuinst.BackGround1UnlockColor = Color.Gray;
                                }
                            }
                        }
                        if (Menuinst.Tcolor3 == Color.Gray)
                        {
                            if (Menuinst.BackGroundInt == 5)
                            {
                                Menuinst.BackGroundString = "Unlock 'Got 'em all'";
                                Menuinst.BackGround1UnlockColor = Color.Gray;
                            }
                        }
                        else
                        {
                            if (Menuinst.BackGroundInt == 5)
                            {
                                Menuinst.BackGroundString = "Neon";
                                if (Menuinst.LevelMenuSplit == 3)
                                {
                                    if (ExtraTick == 1)
                                    {
                                        Menuinst.BackGround1UnlockColor = Color.Yellow;
                                    }
                                    else
                                    {
                                        Menuinst.BackGround1UnlockColor = Color.White;
                                    }
                                }
                                else
                                {
                                    Menuinst.BackGround1UnlockColor = Color.Gray;
                                }
                            }
                        }
                        // MusicInt wraps within 1..6 in the same way as the background value.
                        if (Menuinst.MusicInt > 6)
                        {
                            Menuinst.MusicInt = 1;
                        }
                        if (Menuinst.MusicInt < 1)
                        {
                            Menuinst.MusicInt = 6;
                        }

                        // Each unlocked track sets its label and AudioInst.PlayTime on every call.
                        // AudioInst.Music() runs only when PlaySong is set, and PlaySong is then
                        // cleared. For example, stepping to track 2 sets PlayTime to 2 and plays
                        // it once, and later calls just repeat the assignment. The colour follows
                        // the background rule, using ExtraTick 2.
                        if (Menuinst.MusicInt == 1)
                        {
                            if (Menuinst.LevelMenuSplit == 3)
                            {
                                if (ExtraTick == 2)
                                {
                                    Menuinst.Music1UnlockColor = Color.Yellow;
                                }
                                else
                                {
                                    Menuinst.Music1UnlockColor = Color.White;
                                }
                            }
                            else
                            {
                                Menuinst.Music1UnlockColor = Color.Gray;
                            }
                            Menuinst.MusicString = "Drifted";
                            AudioInst.PlayTime = 1;
                            if (PlaySong == true)
                            {
                                AudioInst.Music();
                            }
                            PlaySong = false;
                        }
                        if (Menuinst.MusicInt == 2)
                        {
                            if (Menuinst.LevelMenuSplit == 3)
                            {
                                if (ExtraTick == 2)
                                {
                                    Menuinst.Music1UnlockColor = Color.Yellow;
                                }
                                else
                                {
                                    Menuinst.Music1UnlockColor = Color.White;
                                }
                            }
                            else
                            {
                                Menuinst.Music1UnlockColor = Color.Gray;
                            }
                            Menuinst.MusicString = "Mad Men";
                            AudioInst.PlayTime = 2;
                            if (PlaySong == true)
                            {
                                AudioInst.Music();
                            }
                            PlaySong = false;
                        }
                        if (Menuinst.MusicInt == 3)
                        {
                            if (Menuinst.LevelMenuSplit == 3)
                            {
                                if (ExtraTick == 2)
                                {
                                    Menuinst.Music1UnlockColor = Color.Yellow;
                                }
                                else
                                {
                                    Menuinst.Music1UnlockColor = Color.White;
                                }
                            }
                            else
                            {
                                Menuinst.Music1UnlockColor = Color.Gray;
                            }
                            Menuinst.MusicString = "Wicked";
                            AudioInst.PlayTime = 3;
                            if (PlaySong == true)
                            {
                                AudioInst.Music();
                            }
                            PlaySong = false;
                        }
                        /////////
                        if (Menuinst.MusicInt == 4)
                        {
                            // Track 4 is locked while Tcolor5 is gray, and track 5 while Tcolor6
                            // is gray. A locked track only shows its hint: PlayTime keeps the last
                            // unlocked track and PlaySong is not cleared. PlaySong then stays set
                            // until an unlocked track is reached, and that track plays. Outside
                            // phase 3 the colour is left as it was.
                            if (Menuinst.Tcolor5 == Color.Gray)
                            {
                                if (Menuinst.LevelMenuSplit == 3)
                                {
                                    Menuinst.Music1UnlockColor = Color.Gray;
                                }
                                Menuinst.MusicString = "Unlock 'Impressive'";
                            }
                            else
                            {
                                if (Menuinst.LevelMenuSplit == 3)
                                {
                                    if (ExtraTick == 2)
                                    {
                                        Menuinst.Music1UnlockColor = Color.Yellow;
                                    }
                                    else
                                    {
                                        Menuinst.Music1UnlockColor = Color.White;
                                    }
                                }
                                else
                                {
                                    Menuinst.Music1UnlockColor = Color.Gray;
                                }
                                Menuinst.MusicString = "Strangled";
                                AudioInst.PlayTime = 4;
                                if (PlaySong == true)
                                {
                                    AudioInst.Music();
                                }
                                PlaySong = false;
                            }
                        }
                        if (Menuinst.MusicInt == 5)
                        {
                            if (Menuinst.Tcolor6 == Color.Gray)
                            {
                                if (Menuinst.LevelMenuSplit == 3)
                                {
                                    Menuinst.Music1UnlockColor = Color.Gray;
                                }
                                Menuinst.MusicString = "Unlock 'B.F.S'";
                            }
                            else
                            {
                                if (Menuinst.LevelMenuSplit == 3)
                                {
                                    if (ExtraTick == 2)
                                    {
                                        Menuinst.Music1UnlockColor = Color.Yellow;
                                    }
                                    else
                                    {
                                        Menuinst.Music1UnlockColor = Color.White;
                                    }
                                }
                                else
                                {
                                    Menuinst.Music1UnlockColor = Color.Gray;
                                }
                                Menuinst.MusicString = "Hard Noise";
                                AudioInst.PlayTime = 5;
                                if (PlaySong == true)
                                {
                                    AudioInst.Music();
                                }
                                PlaySong = false;
                            }
                        }
                        if (Menuinst.MusicInt == 6)
                        {
                            if (Menuinst.LevelMenuSplit == 3)
                            {
                                if (ExtraTick == 2)
                                {
                                    Menuinst.Music1UnlockColor = Color.Yellow;
                                }
                                else
                                {
                                    Menuinst.Music1UnlockColor = Color.White;
                                }
                            }
                            else
                            {
                                Menuinst.Music1UnlockColor = Color.Gray;
                            }
                            Menuinst.MusicString = "Arcade Ambiance";
                            AudioInst.PlayTime = 6;
                            if (PlaySong == true)
                            {
                                AudioInst.Music();
                            }
                            PlaySong = false;
                        }
                        /////////
                        if (Menuinst.DifficultyInt > 4)
                        {
                            Menuinst.DifficultyInt = 1;
                        }
                        if (Menuinst.DifficultyInt < 1)
                        {
                            Menuinst.DifficultyInt = 4;
                        }
                        // DifficultyInt wraps within 1..4 just above, and each value has its own
                        // display label.
                        if (Menuinst.DifficultyInt == 1)
                        {
                            Menuinst.DifficultyString = "Arcade With scanlines";
                        }
                        if (Menuinst.DifficultyInt == 2)
                        {
                            Menuinst.DifficultyString = "Arcade Scanlines off";
                        }
                        if (Menuinst.DifficultyInt == 3)
                        {
                            Menuinst.DifficultyString = "No overlay";
                        }
                        if (Menuinst.DifficultyInt == 4)
                        {
                            Menuinst.DifficultyString = "No overlay or sides";
                        }
                        // The display choice is copied into both Menuinst and Roadinst on every
                        // call on this screen, so both hold the current value while the player is
                        // still browsing.
                        Menuinst.ScreenMode = Menuinst.DifficultyInt;
                        Roadinst.ScreenMode = Menuinst.DifficultyInt;
                        // Roadinst.BackgroundSelecter is fed from Menuinst.FinalSelect, not from
                        // BackGroundInt. This method never writes FinalSelect.
                        Roadinst.BackgroundSelecter = Menuinst.FinalSelect;

                        // Stick up lowers MusicChoice by one in every phase, then the wrap for the
                        // current phase applies. Only this path also clears UnavailableText in
                        // phase 1.
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickUp) && previousGamePadState.IsButtonDown(Buttons.LeftThumbstickUp) == false)
                        {
                            MenuSelect.Play();
                            MusicChoice--;
                            if (Menuinst.LevelMenuSplit == 1)
                            {
                                Menuinst.UnavailableText = "";
                                // Phase 1 wraps within 1..GameModeTick. With GameModeTick 4, down
                                // from 4 gives 5, which becomes 1, and up from 1 gives 0, which
                                // becomes 4.
                                if (MusicChoice > GameModeTick)
                                {
                                    MusicChoice = 1;
                                }
                                if (MusicChoice < 1)
                                {
                                    MusicChoice = GameModeTick;
                                }
                            }
                            // Phase 2 wraps within 6..8. Down from 8 gives 9, which becomes 6, and
                            // up from 6 gives 5, which becomes 8.
                            if (Menuinst.LevelMenuSplit == 2)
                            {
                                /////////////////////////////////////////////// EASY OPTION CASE 6 NAV
                                if (MusicChoice > 8)
                                {
                                    MusicChoice = 6;
                                }
                                if (MusicChoice < 6)
                                {
                                    MusicChoice = 8;
                                }
                            }
                            // Phase 3 moves ExtraTick instead, wrapping within 1..3. MusicChoice
                            // is still changed above but is not wrapped in this phase.
                            if (Menuinst.LevelMenuSplit == 3)
                            {
                                ExtraTick--;
                                if (ExtraTick > 3)
                                {
                                    ExtraTick = 1;
                                }
                                if (ExtraTick < 1)
                                {
                                    ExtraTick = 3;
                                }
                            }
                        }
                        /////////////////
                        if (gamePadState.IsButtonDown(Buttons.LeftThumbstickDown) && previousGamePadState.IsButtonDown(Buttons.LeftThumbstickDown) == false)
                        {
                            // Stick down is the same as stick up with the direction reversed.
                            MusicChoice++;
                            MenuSelect.Play();
                            if (Menuinst.LevelMenuSplit == 1)
                            {
                                if (MusicChoice > GameModeTick)
                                {
                                    MusicChoice = 1;
                                }
                                if (MusicChoice < 1)
                                {
                                    MusicChoice = GameModeTick;
                                }
                            }
                            if (Menuinst.LevelMenuSplit == 2)
                            {
                                if (MusicChoice > 8)
                                {
                                    MusicChoice = 6;
                                }
                                if (MusicChoice < 6)
                                {
                                    MusicChoice = 8;
                                }
                            }
                            if (Menuinst.LevelMenuSplit == 3)
                            {
                                ExtraTick++;
                                if (ExtraTick > 3)
                                {
                                    ExtraTick = 1;
                                }
                                if (ExtraTick < 1)
                                {
                                    ExtraTick = 3;
                                }
                            }
                        }
                        // D-pad down and D-pad up repeat the stick logic through fresh pad reads,
                        // so either input moves the selection.
                        GamePadState gamePadTest = GamePad.GetState(controllingPlayer);
                        if (gamePadTest.DPad.Down == ButtonState.Pressed)
                        {
                            if (previousGamePadState.DPad.Down == ButtonState.Released)
                            {
                                MusicChoice++;
                                MenuSelect.Play();
                                if (Menuinst.LevelMenuSplit == 1)
                                {
                                    if (MusicChoice > GameModeTick)
                                    {
                                        MusicChoice = 1;
                                    }
                                    if (MusicChoice < 1)
                                    {
                                        MusicChoice = GameModeTick;
                                    }
                                }
                                if (Menuinst.LevelMenuSplit == 2)
                                {
                                    /////////////////////////////////////////////// EASY OPTION CASE 6 NAV
                                    if (MusicChoice > 8)
                                    {
                                        MusicChoice = 6;
                                    }
                                    if (MusicChoice < 6)
                                    {
                                        MusicChoice = 8;
                                    }
                                }
                                if (Menuinst.LevelMenuSplit == 3)
                                {
                                    ExtraTick++;
                                    if (ExtraTick > 3)
                                    {
                                        ExtraTick = 1;
                                    }
                                    if (ExtraTick < 1)
                                    {
                                        ExtraTick = 3;
                                    }
                                }
                            }
                        }
                        GamePadState gamePadTest2 = GamePad.GetState(controllingPlayer);
                        if (gamePadTest2.DPad.Up == ButtonState.Pressed)
                        {
                            if (previousGamePadState.DPad.Up == ButtonState.Released)
                            {
                                MusicChoice--;
                                MenuSelect.Play();
                                if (Menuinst.LevelMenuSplit == 1)
                                {
                                    if (MusicChoice > GameModeTick)
                                    {
                                        MusicChoice = 1;
                                    }
                                    if (MusicChoice < 1)
                                    {
                                        MusicChoice = GameModeTick;
                                    }
                                }
                                if (Menuinst.LevelMenuSplit == 2)
                                {
                                    /////////////////////////////////////////////// EASY OPTION 6 NAV
                                    if (MusicChoice > 8)
                                    {
                                        MusicChoice = 6;
                                    }
                                    if (MusicChoice < 6)
                                    {
                                        MusicChoice = 8;
                                    }
                                }
                                if (Menuinst.LevelMenuSplit == 3)
                                {
                                    ExtraTick--;
                                    if (ExtraTick > 3)
                                    {
                                        ExtraTick = 1;
                                    }
                                    if (ExtraTick < 1)
                                    {
                                        ExtraTick = 3;
                                    }
                                }
                            }
                        }
                        // ExtraTick picks which of the three phase-3 rows is yellow. In phases 1
                        // and 2 the block below overwrites all three with gray.
                        if (ExtraTick == 1)
                        {
                            Menuinst.ExtraColor = Color.Yellow;
                            Menuinst.ExtraColor2 = Color.White;
                            Menuinst.ExtraColor3 = Color.White;
                        }
                        if (ExtraTick == 2)
                        {
                            Menuinst.ExtraColor = Color.White;
                            Menuinst.ExtraColor2 = Color.Yellow;
                            Menuinst.ExtraColor3 = Color.White;
                        }
                        if (ExtraTick == 3)
                        {
                            Menuinst.ExtraColor = Color.White;
                            Menuinst.ExtraColor2 = Color.White;
                            Menuinst.ExtraColor3 = Color.Yellow;
                        }
                        // MusicChoice 0 highlights row 1 and clears UnavailableText. No game
                        // settings are applied for it.
                        if (MusicChoice == 0)
                        {
                            Menuinst.UnavailableText = "";
                            Menuinst.color1 = Color.Yellow;
                            Menuinst.color2 = Color.White;
                            Menuinst.color3 = Color.White;
                            Menuinst.color4 = Color.White;
                            Menuinst.color5 = Color.White;
                            Menuinst.color6 = Color.White;
                            Menuinst.color7 = Color.White;
                            Menuinst.color8 = Color.White;
                        }
                        // In phases 1 and 2, the highlighted row's settings are written on every
                        // call while it stays highlighted. Rows 6 to 8 have no settings branch, so
                        // play keeps the values of the last mode row picked in phase 1.
                        if (Menuinst.LevelMenuSplit < 3)
                        {
                            Menuinst.ExtraColor = Color.Gray;
                            Menuinst.ExtraColor2 = Color.Gray;
                            Menuinst.ExtraColor3 = Color.Gray;

                            // Row 1. With GameMode 1 it shows the first arcade high score and
                            // gives three lives; otherwise it shows the first Tempus score and the
                            // timed texts. It then sets speed 4, no boss mode, ShotMode and
                            // ReturnShot 2, rivals not pacified, and one bomb.
                            if (MusicChoice == 1)
                            {
                                if (GameMode == 1)
                                {
                                    Textinst.IntHighScore = SaveGameInst.highScore;
                                    Textinst.FirstIntroTxt = "                      3 Lives";
                                    Textinst.SecondIntroTxt = "    Coins fill the hyper bar";
                                    Textinst.ThirdIntroTxt = "     Watch your hit point!!!";
                                }
                                else
                                {
                                    Textinst.IntHighScore = SaveGameInst.TempushighScore;
                                    Textinst.FirstIntroTxt = "Collect clocks to add time";
                                    Textinst.SecondIntroTxt = "   Clocks fill the hyper bar";
                                    Textinst.ThirdIntroTxt = "        -10 sec for a death";
                                }
                                // MoveSpeed is the step the ship movement at the end of this
                                // method adds per call: 4 here, 5 on row 2.
                                MoveSpeed = 4;
                                if (GameMode == 1)
                                {
                                    Textinst.IntLives = 3;
                                }
                                BossMode = false;
                                Oncominginst.Survive = false;
                                Oncominginst.ShotMode = 2;
                                Oncominginst.ReturnShot = 2;
                                Rivalinst.Pacify = false;
                                Oncominginst.BombCount = 1;
                                if (GameMode == 1)
                                {
                                    Textinst.IntLives = 3;
                                }
                                Menuinst.UnavailableText = "- Buy To Unlock";
                                Menuinst.color1 = Color.Yellow;
                                Menuinst.color2 = Color.White;
                                Menuinst.color3 = Color.White;
                                Menuinst.color4 = Color.White;
                                Menuinst.color5 = Color.White;
                                Menuinst.color6 = Color.White;
                                Menuinst.color7 = Color.White;
                                Menuinst.color8 = Color.White;
                            }
                            // Row 2: speed 5, ShotMode 4, Survive on, no bombs and IntLives 0,
                            // with the one-hit texts for either game mode.
                            if (MusicChoice == 2)
                            {
                                if (GameMode == 1)
                                {
                                    Textinst.IntHighScore = SaveGameInst.highScore2;
                                    Textinst.FirstIntroTxt = "                      1 Life";
                                    Textinst.SecondIntroTxt = "      No hyper bar or bombs";
                                    Textinst.ThirdIntroTxt = "      Ship set to full power";
                                }
                                else
                                {
                                    Textinst.IntHighScore = SaveGameInst.TempushighScore2;
                                    Textinst.FirstIntroTxt = "       One hit = game over";
                                    Textinst.SecondIntroTxt = "      No hyper bar or bombs";
                                    Textinst.ThirdIntroTxt = "      Ship set to full power";
                                }
                                MoveSpeed = 5;
                                
                                if (GameMode == 1)
                                {
                                    Textinst.IntLives = 0;
                                }
                                BossMode = false;
                                Rivalinst.Pacify = false;
                                Oncominginst.ShotMode = 4;
                                Oncominginst.Survive = true;
                                Oncominginst.BombCount = 0;
                                Textinst.IntLives = 0;
                                Menuinst.UnavailableText = "- Buy To Unlock";
                                Menuinst.color1 = Color.White;
                                Menuinst.color2 = Color.Yellow;
                                Menuinst.color3 = Color.White;
                                Menuinst.color4 = Color.White;
                                Menuinst.color5 = Color.White;
                                Menuinst.color7 = Color.White;
                                Menuinst.color8 = Color.White;
                            }
                            // Row 3: ShotMode -1, Rivalinst.Pacify on and no bombs. Arcade shows
                            // highScore4 and timed mode shows TempushighScore4, so rows 3 and 4
                            // read the fourth and third saved slots.
                            if (MusicChoice == 3)
                            {
                                if (GameMode == 1)
                                {
                                    Textinst.IntHighScore = SaveGameInst.highScore4;
                                    Textinst.FirstIntroTxt = "                      1 Life";
                                    Textinst.SecondIntroTxt = "                   No bullets";
                                    Textinst.ThirdIntroTxt = "       Just avoid the astroids";
                                }
                                else
                                {
                                    Textinst.IntHighScore = SaveGameInst.TempushighScore4;
                                    Textinst.FirstIntroTxt = "       Time bonus for level up";
                                    Textinst.SecondIntroTxt = "                   No bullets";
                                    Textinst.ThirdIntroTxt = "       Just avoid the astroids";
                                }
                                MoveSpeed = 4;
                                if (GameMode == 1)
                                {
                                    Textinst.IntLives = 0;
                                }
                                BossMode = false;
                                Oncominginst.Survive = false;
                                Oncominginst.ShotMode = -1;
                                Rivalinst.Pacify = true;
                                Oncominginst.BombCount = 0;
                                Menuinst.color1 = Color.White;
                                Menuinst.color2 = Color.White;
                                Menuinst.color3 = Color.Yellow;
                                Menuinst.color4 = Color.White;
                                Menuinst.color5 = Color.White;
                                Menuinst.color6 = Color.White;
                                Menuinst.color7 = Color.White;
                                Menuinst.color8 = Color.White;
                            }
                            // Row 4 reads highScore3 or TempushighScore3. Timed mode sets IntTimer
                            // to 20 before the boss settings below are applied.
                            if (MusicChoice == 4)
                            {
                                if (GameMode == 1)
                                {
                                    Textinst.IntHighScore = SaveGameInst.highScore3;
                                    Textinst.FirstIntroTxt = "                      3 Lives";
                                    Textinst.SecondIntroTxt = "           Non-stop bosses";
                                    Textinst.ThirdIntroTxt = "     Watch your hit point!!!";
                                }
                                else
                                {
                                    Textinst.IntHighScore = SaveGameInst.TempushighScore3;
                                    Textinst.IntTimer = 20;
                                    Textinst.FirstIntroTxt = "  Destroy bosses for time";
                                    Textinst.SecondIntroTxt = "           Non-stop bosses";
                                    Textinst.ThirdIntroTxt = "     Watch your hit point!!!";

                                }
                                MoveSpeed = 4;
                                if (GameMode == 1)
                                {
                                    Textinst.IntLives = 3;
                                }
                                // Row 4 is boss mode. Arcade sets the timer to 99; timed mode keeps
                                // its 20.
                                BossMode = true;
                                if (GameMode == 1)
                                {
                                    Textinst.IntTimer = 99;
                                }
                                Oncominginst.Survive = false;
                                Rivalinst.Pacify = false;
                                Oncominginst.ShotMode = 2;
                                Oncominginst.ReturnShot = 2;
                                Oncominginst.BombCount = 1;
                                if (GameMode == 1)
                                {
                                    Textinst.IntLives = 3;
                                }
                                Menuinst.color1 = Color.White;
                                Menuinst.color2 = Color.White;
                                Menuinst.color3 = Color.White;
                                Menuinst.color4 = Color.Yellow;
                                Menuinst.color5 = Color.White;
                                Menuinst.color6 = Color.White;
                                Menuinst.color6 = Color.White;
                            }
                            // Rows 5 to 9 only move the highlight. Rows 6 to 8 are the phase-2
                            // toggles, and row 9 turns every row white.
                            if (MusicChoice == 5)
                            {
                                Menuinst.color1 = Color.White;
                                Menuinst.color2 = Color.White;
                                Menuinst.color3 = Color.White;
                                Menuinst.color4 = Color.White;
                                Menuinst.color5 = Color.Yellow;
                                Menuinst.color6 = Color.White;
                                Menuinst.color7 = Color.White;
                                Menuinst.color8 = Color.White;
                            }
                            if (MusicChoice == 6)
                            {
                                Menuinst.color1 = Color.White;
                                Menuinst.color2 = Color.White;
                                Menuinst.color3 = Color.White;
                                Menuinst.color4 = Color.White;
                                Menuinst.color5 = Color.White;
                                Menuinst.color6 = Color.Yellow;
                                Menuinst.color7 = Color.White;
                                Menuinst.color8 = Color.White;
                                
                            }
                            if (MusicChoice == 7)
                            {
                                Menuinst.color1 = Color.White;
                                Menuinst.color2 = Color.White;
                                Menuinst.color3 = Color.White;
                                Menuinst.color4 = Color.White;
                                Menuinst.color5 = Color.White;
                                Menuinst.color6 = Color.White;
                                Menuinst.color7 = Color.Yellow;
                                Menuinst.color8 = Color.White;
                            }
                            if (MusicChoice == 8)
                            {
                                Menuinst.color1 = Color.White;
                                Menuinst.color2 = Color.White;
                                Menuinst.color3 = Color.White;
                                Menuinst.color4 = Color.White;
                                Menuinst.color5 = Color.White;
                                Menuinst.color6 = Color.White;
                                Menuinst.color7 = Color.White;
                                Menuinst.color8 = Color.Yellow;

                            }
                            if (MusicChoice == 9)
                            {
                                Menuinst.color1 = Color.White;
                                Menuinst.color2 = Color.White;
                                Menuinst.color3 = Color.White;
                                Menuinst.color4 = Color.White;
                                Menuinst.color5 = Color.White;
                                Menuinst.color6 = Color.White;
                                Menuinst.color7 = Color.White;
                                Menuinst.color8 = Color.White;
                            }
                        }
                        // These gray overrides come after the highlights, so they take effect.
                        // Phase 1 grays rows 6 to 8, phase 2 grays rows 1 to 4 and leaves row 5 as
                        // it is, and phase 3 grays all eight.
                        if (Menuinst.LevelMenuSplit == 1)
                        {
                            Menuinst.color6 = Color.Gray;
                            Menuinst.color7 = Color.Gray;
                            Menuinst.color8 = Color.Gray;
                        }
                        if (Menuinst.LevelMenuSplit == 2)
                        {
                            Menuinst.color1 = Color.Gray;
                            Menuinst.color2 = Color.Gray;
                            Menuinst.color3 = Color.Gray;
                            Menuinst.color4 = Color.Gray;
                        }
                        if (Menuinst.LevelMenuSplit == 3)
                        {
                            Menuinst.color1 = Color.Gray;
                            Menuinst.color2 = Color.Gray;
                            Menuinst.color3 = Color.Gray;
                            Menuinst.color4 = Color.Gray;
                            Menuinst.color5 = Color.Gray;
                            Menuinst.color6 = Color.Gray;
                            Menuinst.color7 = Color.Gray;
                            Menuinst.color8 = Color.Gray;
                        }
                        /////////////////////////////////////////////// EASY OPTION CONFIRM
                        if (readyTick > 10)
                        {
                            {
                                // A confirm is read only once readyTick exceeds 10. readyTick is
                                // reset to 0 when the select is left and is counted up after this
                                // check, so the first eleven calls after entry ignore Start and A.
                                GamePadState gamePadReady = GamePad.GetState(controllingPlayer);
                                if (gamePadReady.Buttons.Start == ButtonState.Pressed)
                                {
                                    if (previousGamePadState.Buttons.Start == ButtonState.Released)
                                    {
                                        Chosen.Play();
                                        // Start or A moves on to the next phase. Leaving phase 1
                                        // sets MusicChoice to 6, so phase 2 opens on its first
                                        // toggle.
                                        if (Menuinst.LevelMenuSplit == 1)
                                        {
                                            MusicChoice = 6;
                                        }
                                        if (Menuinst.LevelMenuSplit >= 1)
                                        {
                                            Menuinst.LevelMenuSplit++;
                                        }
                                        // After phase 3 the split becomes 4 and play starts:
                                        // BackColor goes opaque white, MenuOn false and MenuTick
                                        // 0, and both ships are put at their start positions. This
                                        // method leaves LevelMenuSplit at 4.
                                        if (Menuinst.LevelMenuSplit > 3)
                                        {
                                            Menuinst.BackColor = new Color(255, 255, 255, 255);
                                            MenuOn = false;
                                            Menuinst.MenuTick = 0;
                                            // Position and Position2 are the values the movement
                                            // code below changes for the first ship on horizontal
                                            // and vertical input. Position3 and Position4 are the
                                            // same for the second ship.
                                            Oncominginst.Position = 310;
                                            Oncominginst.Position2 = 400;
                                            Oncominginst.Position3 = 350;
                                            Oncominginst.Position4 = 400;
                                        }
                                    }
                                }
                                if (gamePadReady.Buttons.A == ButtonState.Pressed)
                                {
                                    if (previousGamePadState.Buttons.A == ButtonState.Released)
                                    {
                                        Chosen.Play();
                                        if (Menuinst.LevelMenuSplit == 1)
                                        {
                                            MusicChoice = 6;
                                        }
                                        if (Menuinst.LevelMenuSplit >= 1)
                                        {
                                            Menuinst.LevelMenuSplit++;
                                        }
                                        if (Menuinst.LevelMenuSplit > 3)
                                        {
                                            Menuinst.BackColor = new Color(255, 255, 255, 255);
                                            MenuOn = false;
                                            Menuinst.MenuTick = 0;
                                            Oncominginst.Position = 310;
                                            Oncominginst.Position2 = 400;
                                            Oncominginst.Position3 = 350;
                                            Oncominginst.Position4 = 400;
                                        }
                                    }
                                }
                            }
                        }
                        // readyTick counts calls spent in the select. When this call's confirm has
                        // left MenuTick 2, it goes back to 0, so the delay applies again on the
                        // next visit.
                        if (Menuinst.MenuTick == 2)
                        {
                            readyTick++;
                        }
                        else
                        {
                            readyTick = 0;
                        }
                        /////////
                    }
                }

                /////////////////////////////////////////////// EASY LEVEL SELECT TOUCH CONTROLS
                while (TouchPanel.IsGestureAvailable)
                {
                    // Every queued gesture is read and removed on each call while MenuOn is set,
                    // even away from the level select, so taps do not build up. Only taps during
                    // MenuTick 2 act.
                    GestureSample gestureSample = TouchPanel.ReadGesture();
                    if (Menuinst.MenuTick == 2)
                    {
                        // This if has no braces, so it guards only the horizontal-band check right
                        // after it. The later blocks repeat the BackColor test themselves.
                        if (Menuinst.BackColor.B < 152)

                            if (gestureSample.Position.X > 100f && gestureSample.Position.X < 380f)
                            {
                                // A tap with X between 100 and 380 and Y between 180 and 230 plays
                                // track 1 and highlights row 1. A tap with Y between 280 and 330
                                // plays track 5 and highlights row 2. The bounds are strict, so a
                                // tap at exactly Y 230 matches neither row.
                                if (gestureSample.Position.Y > 180f && gestureSample.Position.Y < 230f)
                                {
                                    // Taps call AudioInst.Music() directly, without PlaySong, and
                                    // only recolour rows 1 to 6. They do not set MusicChoice, so
                                    // the pad-driven highlight can overwrite these colours on a
                                    // later call.
                                    AudioInst.PlayTime = 1;
                                    AudioInst.Music();
                                    Menuinst.color1 = Color.Yellow;
                                    Menuinst.color2 = Color.White;
                                    Menuinst.color3 = Color.White;
                                    Menuinst.color4 = Color.White;
                                    Menuinst.color5 = Color.White;
                                    Menuinst.color6 = Color.White;
                                }
                                if (gestureSample.Position.Y > 280f && gestureSample.Position.Y < 330f)
                                {
                                    AudioInst.PlayTime = 5;
                                    AudioInst.Music();
                                    Menuinst.color1 = Color.White;
                                    Menuinst.color2 = Color.Yellow;
                                    Menuinst.color3 = Color.White;
                                    Menuinst.color4 = Color.White;
                                    Menuinst.color5 = Color.White;
                                    Menuinst.color6 = Color.White;
                                }
                            }
                        if (Menuinst.BackColor.B < 152)
                        {
                            // The next two rows are wider, X 70 to 400. Y 380 to 430 highlights
                            // row 3 and plays track 3, and Y 480 to 530 highlights row 4 and plays
                            // track 4.
                            if (gestureSample.Position.X > 70f && gestureSample.Position.X < 400f && gestureSample.Position.Y > 380f && gestureSample.Position.Y < 430f)
                            {
                                Menuinst.color1 = Color.White;
                                Menuinst.color2 = Color.White;
                                Menuinst.color3 = Color.Yellow;
                                Menuinst.color4 = Color.White;
                                Menuinst.color5 = Color.White;
                                Menuinst.color6 = Color.White;
                                AudioInst.PlayTime = 3;
                                AudioInst.Music();
                            }
                            if (gestureSample.Position.X > 70f && gestureSample.Position.X < 400f && gestureSample.Position.Y > 480f && gestureSample.Position.Y < 530f)
                            {
                                Menuinst.color1 = Color.White;
                                Menuinst.color2 = Color.White;
                                Menuinst.color3 = Color.White;
                                Menuinst.color4 = Color.Yellow;
                                Menuinst.color5 = Color.White;
                                Menuinst.color6 = Color.White;
                                AudioInst.PlayTime = 4;
                                AudioInst.Music();
                            }
                        }
                        if (Menuinst.BackColor.B < 152)
                        {
                            // A tap with Y between 600 and 700 lowers the volume at X 80 to 200
                            // and raises it at X 200 to 400, kept within 0 to 10. A tap at exactly
                            // X 200 matches neither side.
                            if (gestureSample.Position.X > 80f && gestureSample.Position.X < 200f)
                            {
                                if (gestureSample.Position.Y > 600f && gestureSample.Position.Y < 700f)
                                {
                                    if (Menuinst.Volume > 0)
                                    {
                                        Menuinst.Volume -= 1;
                                    }
                                }
                            }
                        }
                        if (Menuinst.BackColor.B < 152)
                        {
                            if (gestureSample.Position.X > 200f && gestureSample.Position.X < 400f)
                            {
                                if (gestureSample.Position.Y > 600f && gestureSample.Position.Y < 700f)
                                {
                                    if (Menuinst.Volume < 10)
                                    {
                                        Menuinst.Volume += 1;
                                    }
                                }
                            }
                        }
                        if (Menuinst.BackColor.B < 152)
                        {
                            // A tap in the bottom strip, Y 730 to 800 across the whole 0 to 480
                            // width, starts play at once, without the level-select phases or the
                            // readyTick delay.
                            if (gestureSample.Position.X > 0f && gestureSample.Position.X < 480f && gestureSample.Position.Y > 730f && gestureSample.Position.Y < 800f)
                            {
                                Menuinst.BackColor = new Color(255, 255, 255, 255);
                                MenuOn = false;
                                Menuinst.MenuTick = 0;
                            }
                        }
                    }
                }
            }
            // During play, a Back press while Pause is set returns to the menu, and readyTick is
            // cleared so the level-select delay applies again.
            if (MenuOn == false)
            {
                if (currentGamePadState.Buttons.Back == ButtonState.Pressed)
                {
                    if (previousGamePadState.Buttons.Back == ButtonState.Released)
                    {
                        if (Pause == true)
                        {
                            readyTick = 0;
                            // Any exception from GameReset is swallowed, so MenuOn is still set to
                            // true afterward.
                            try
                            {
                                GameReset();
                            }
                            catch
                            {
                            }
                            // Every shown path that starts play leaves MenuTick at 0, so the title
                            // branch handles input on the next call.
                            MenuOn = true;
                        }
                    }
                }
            }
            // ShootTick counts 1, 2, 3, 0 and repeats, a four-call cycle that advances only in
            // this mapping.
            if (SwitchControls == false)
            {
                ShootTick++;
                if (ShootTick > 3)
                {
                    ShootTick = 0;
                }
                // Standard mapping. Only the second ship is moved here, by the controlling pad's
                // right stick, and only while Oncominginst.Duel is set. Any movement also needs
                // CollisionDetect and GameOver both false.
                if (Oncominginst.Duel == true)
                {
                    if (currentGamePadState.ThumbSticks.Right.X > 0f)
                    {
                        // Right stick right moves the ship by MoveSpeed while Position3 is below
                        // 440. The bound is checked before the add, so with MoveSpeed 4 a value of
                        // 438 becomes 442.
                        if (Oncominginst.Position3 < 440)
                        {
                            if (CollisionDetect == false && GameOver == false)
                            {
                                Oncominginst.PlayerSource2.Y = 136;
                                Oncominginst.Position3 += MoveSpeed;
                                if (Oncominginst.Duel == true)
                                {
                                    // The three shot rectangles move sideways with the ship, so
                                    // they keep their offset from it.
                                    Oncominginst.Secondshootrec.X += MoveSpeed;
                                    Oncominginst.Secondshootrec2.X += MoveSpeed;
                                    Oncominginst.Secondshootrec3.X += MoveSpeed;
                                }
                            }
                        }
                    }
                    // Stick left picks sprite row 68 before the bound and state checks, so the
                    // sprite turns even when the ship cannot move. Movement stops once Position3
                    // is 200 or less.
                    if (currentGamePadState.ThumbSticks.Right.X < 0f)
                    {
                        Oncominginst.PlayerSource2.Y = 68;
                        if (Oncominginst.Position3 > 200)
                        {
                            if (CollisionDetect == false && GameOver == false)
                            {
                                Oncominginst.Position3 -= MoveSpeed;
                                if (Oncominginst.Duel == true)
                                {
                                    Oncominginst.Secondshootrec.X -= MoveSpeed;
                                    Oncominginst.Secondshootrec2.X -= MoveSpeed;
                                    Oncominginst.Secondshootrec3.X -= MoveSpeed;
                                }
                            }
                        }
                    }
                    // Right stick down raises Position4 up to 400, and up lowers it down to 50.
                    // The up branch also resets PlayerSource2.X to 0. Neither vertical move shifts
                    // the shot rectangles.
                    if (currentGamePadState.ThumbSticks.Right.Y < 0f)
                    {
                        if (Oncominginst.Position4 < 400 && CollisionDetect == false && GameOver == false)
                        {
                            Oncominginst.Position4 += MoveSpeed;
                        }
                    }
                    if (currentGamePadState.ThumbSticks.Right.Y > 0f)
                    {
                        if (CollisionDetect == false && GameOver == false)
                        {
                            if (Oncominginst.Position4 > 50)
                            {
                                Oncominginst.PlayerSource2.X = 0;
                                Oncominginst.Position4 -= MoveSpeed;
                            }
                        }
                    }
                    // With the stick centred horizontally, the second ship's sprite goes back to
                    // row 0.
                    if (currentGamePadState.ThumbSticks.Right.X == 0f)
                    {
                        Oncominginst.PlayerSource2.Y = 0;
                    }
                }
            }
            // Alternate mapping. The left stick or the D-pad of controllingPlayer moves the first
            // ship, and PlayerRec moves with Position and Position2. When Duel is set, the right
            // stick or pad one's D-pad moves the second ship.
            if (SwitchControls == true)
            {
                /////////////////////////////////////////////// Wii Controls
                /////////////////////////////////////////////// Player One
                if (currentGamePadState.ThumbSticks.Left.X > 0f || GamePad.GetState(controllingPlayer).DPad.Right == ButtonState.Pressed)
                {
                    /////////////////////////////////////////////// Right
                    if (Oncominginst.Position > 200)
                    {
                        // Stick X positive or D-pad right lowers Position and PlayerRec.X and
                        // picks sprite row 68, until Position is 200 or less.
                        if (CollisionDetect == false && GameOver == false)
                        {
                            Oncominginst.Position -= MoveSpeed;
                            Oncominginst.PlayerRec.X -= MoveSpeed;
                            Oncominginst.PlayerSource.Y = 68;
                        }
                    }
                }
                // Stick X negative or D-pad left raises Position and PlayerRec.X while Position is
                // below 440, with sprite row 138.
                if (currentGamePadState.ThumbSticks.Left.X < 0f || GamePad.GetState(controllingPlayer).DPad.Left == ButtonState.Pressed)
                {
                    /////////////////////////////////////////////// Left
                    if (Oncominginst.Position < 440)
                    {
                        if (CollisionDetect == false && GameOver == false)
                        {
                            Oncominginst.Position += MoveSpeed;
                            Oncominginst.PlayerRec.X += MoveSpeed;
                            Oncominginst.PlayerSource.Y = 138;
                        }
                    }
                }
                // Stick down or D-pad down lowers Position2 and PlayerRec.Y while Position2 is
                // above 50. The up branch raises both while it is below 400.
                if (currentGamePadState.ThumbSticks.Left.Y < 0f || GamePad.GetState(controllingPlayer).DPad.Down == ButtonState.Pressed)
                {
                    /////////////////////////////////////////////// Back
                    if (Oncominginst.Position2 > 50)
                    {
                        if (CollisionDetect == false && GameOver == false)
                        {
                            Oncominginst.Position2 -= MoveSpeed;
                            Oncominginst.PlayerRec.Y -= MoveSpeed;
                        }
                    }
                }
                if (currentGamePadState.ThumbSticks.Left.Y > 0f || GamePad.GetState(controllingPlayer).DPad.Up == ButtonState.Pressed)
                {
                    /////////////////////////////////////////////// Forward
                    if (CollisionDetect == false && GameOver == false)
                    {
                        if (Oncominginst.Position2 < 400)
                        {
                            Oncominginst.Position2 += MoveSpeed;
                            Oncominginst.PlayerRec.Y += MoveSpeed;
                        }
                    }
                }
                // The sprite goes back to row 0 only when the stick is centred and neither D-pad
                // left nor D-pad right is held, so a held D-pad keeps the turned sprite.
                if (currentGamePadState.ThumbSticks.Left.X == 0f)
                {
                    if (GamePad.GetState(controllingPlayer).DPad.Left == ButtonState.Released)
                    {
                        if (GamePad.GetState(controllingPlayer).DPad.Right == ButtonState.Released)
                        {
                            Oncominginst.PlayerSource.Y = 0;
                        }
                    }
                }

                // For the second ship in this mapping, the D-pad read is always pad one's. When
                // controllingPlayer is pad one, the D-pad therefore moves both ships together.
                if (Oncominginst.Duel == true)
                {
                    /////////////////////////////////////////////// Player2
                    /////////////////////////////////////////////// Right
                    if (currentGamePadState.ThumbSticks.Right.X > 0f || GamePad.GetState(PlayerIndex.One).DPad.Right == ButtonState.Pressed)
                    {
                        // Right lowers Position3 down to 200 with sprite row 68, and left raises
                        // it up to 440 with row 136. The shot rectangles are not shifted in this
                        // mapping.
                        if (Oncominginst.Position3 > 200)
                        {
                            if (CollisionDetect == false && GameOver == false)
                            {
                                Oncominginst.Position3 -= MoveSpeed;
                                Oncominginst.PlayerSource2.Y = 68;
                            }
                        }
                    }
                    if (currentGamePadState.ThumbSticks.Right.X < 0f || GamePad.GetState(PlayerIndex.One).DPad.Left == ButtonState.Pressed)
                    {
                        /////////////////////////////////////////////// Left
                        if (Oncominginst.Position3 < 440)
                        {
                            if (CollisionDetect == false && GameOver == false)
                            {
                                Oncominginst.Position3 += MoveSpeed;
                                Oncominginst.PlayerSource2.Y = 136;
                            }
                        }
                    }
                    // Down lowers Position4 and up raises it, within 50 to 400. This is the
                    // opposite direction to the standard mapping above.
                    if (currentGamePadState.ThumbSticks.Right.Y < 0f || GamePad.GetState(PlayerIndex.One).DPad.Down == ButtonState.Pressed)
                    {
                        /////////////////////////////////////////////// Back
                        if (Oncominginst.Position4 > 50)
                        {
                            if (CollisionDetect == false && GameOver == false)
                            {
                                Oncominginst.Position4 -= MoveSpeed;
                            }
                        }
                    }
                    if (currentGamePadState.ThumbSticks.Right.Y > 0f || GamePad.GetState(PlayerIndex.One).DPad.Up == ButtonState.Pressed)
                    {
                        /////////////////////////////////////////////// Forward
                        if (CollisionDetect == false && GameOver == false)
                        {
                            if (Oncominginst.Position4 < 400)
                            {
                                Oncominginst.Position4 += MoveSpeed;
                            }
                        }
                    }
                    // The horizontal sprite reset for the second ship checks only the right stick,
                    // so holding the D-pad does not keep its turned row.
                    if (currentGamePadState.ThumbSticks.Right.X == 0f)
                    {
                        Oncominginst.PlayerSource2.Y = 0;
                    }
                }
            }
        }

        #endregion
    }
}
