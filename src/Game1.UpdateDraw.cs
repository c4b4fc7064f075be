/*
 * Runs the game's per-frame logic and drawing. Update copies menu settings and saved high scores
 * into the game objects, unlocks game modes from those scores, advances a wrapping counter used in
 * seeds, records gamepad state, handles Back/B on the menu, refreshes the trial flag and then
 * calls UpdatePlayer. Draw sets trophy flags and clears the screen. PauseMethod then either draws
 * the menu or gameplay through LoadEnemy or draws a pause overlay, after which Draw handles the
 * trial prompt, buy screen and saving notice. The gamepad state stored in Update is the "previous"
 * state that Draw and PauseMethod compare against a fresh GetState to detect new presses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Media;
using System.Xml.Serialization;


namespace WindowsGame4
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {

        /// <summary>
        /// Each frame pushes menu options, lives, speed and scores into the game objects before
        /// input is read. Trial state and the player update come last, just before base.Update.
        /// </summary>
        protected override void Update(GameTime gameTime)
        {

            // TrialSwitch is refreshed by TrialMethod near the end of Update (and once in
            // Initialize), so the menu sees the trial state from the previous frame.
            Menuinst.TrialMode = TrialSwitch;

            // BossMode, Duel and SwitchControls are copied again every frame, so a change made on
            // the menu takes effect on the next Update.
            Oncominginst.BossMode = BossMode;
            
            if(Menuinst.DuoOn)
                {
                    Oncominginst.Duel = true;
                }
            else
                {
                 Oncominginst.Duel = false;
                }

            if(Menuinst.ReverseOn)
                {
                    SwitchControls=true;
                }
            else
                {
                   SwitchControls=false; 
                }

            // The Textinst copy of the lives count is the source, and Oncominginst receives it
            // each frame.
            Oncominginst.Lives = Textinst.IntLives;

            // Power-ups are moved before MoveSpeed is copied, so they use the speed setting from
            // the previous frame.
            PowerupContols();

            Oncominginst.MoveSpeed = MoveSpeed;

            // Game over always clears Pause, so PauseMethod runs LoadEnemy and the game-over
            // screen is drawn instead of the pause overlay.
            if (GameOver)
                {
                    Pause = false;
                }
           
         // Rumble stops when there is no collision, HoldShootTick is under 7 and the menu is
         // closed. Clearing LaserVibe also makes later Vibrate calls send zero.
         if (!CollisionDetect && HoldShootTick < 7 &&  !MenuOn)
                {
                    LaserVibe = false;
                    GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f);
                }

         // This check stops rumble whenever the menu background's blue channel is below 154,
         // whatever the other conditions are.
         if(Menuinst.BackColor.B < 154)
             {
                LaserVibe = false;
                GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f);
             }

         // The menu volume is on a tenths scale, for example 7 becomes a MediaPlayer volume of
         // 0.7f.
         MediaPlayer.Volume = Menuinst.Volume / 10f;
            
         // Music() is called on each of the first 50 frames in which the game has control of the
         // media player. IntroMusicTick then stops further calls.
         if(MediaPlayer.GameHasControl && IntroMusicTick < 50)
             {
              IntroMusicTick ++;
              AudioInst.PlayTime = 1;
              AudioInst.Music();
             }
         ///////////////////update save stuff//////////////////////

          Menuinst.High1 = SaveGameInst.highScore;
          // The high scores are refreshed from the save data every frame, so the menu shows scores
          // as soon as they are loaded or saved.
          Menuinst.High2 = SaveGameInst.highScore2;
          Menuinst.High3 = SaveGameInst.highScore3;
          Menuinst.High4 = SaveGameInst.highScore4;
          Menuinst.TempusHigh1 = SaveGameInst.TempushighScore;
          Menuinst.TempusHigh2 = SaveGameInst.TempushighScore2;
          Menuinst.TempusHigh3 = SaveGameInst.TempushighScore3;
          Menuinst.TempusHigh4 = SaveGameInst.TempushighScore4;

          ///////////////////////////////////////////

          ////////////////debug components/////////

            if (DebugMode)
            {
                // Debug mode uses a threshold of 100 on the Tempus scores only. GameModeTick ends
                // at the last mode unlocked in order, for example all three qualifying gives 4.
                // With TrialSwitch true and a qualifying score, neither branch writes, so the flag
                // and GameModeTick keep their old values.
                if (SaveGameInst.TempushighScore >= 100)
                {
                    if(TrialSwitch == false)
                    {
                        Menuinst.SurvivorUnlocked = true;
                        GameModeTick = 2;
                    }

                }
                else 
                {
                    Menuinst.SurvivorUnlocked = false;
                    GameModeTick = 1;
                }

                if (SaveGameInst.TempushighScore2 >= 100)
                {
                     if(TrialSwitch == false)
                     {
                    Menuinst.AstroidUnlocked = true;
                    GameModeTick = 3;
                     }
                }
                else 
                {
                    Menuinst.AstroidUnlocked = false;
                }

                if (SaveGameInst.TempushighScore4 >= 100)
                {
                     if(TrialSwitch == false)
                     {
                    Menuinst.BossModeUnlocked = true;
                    GameModeTick = 4;
                     }
                }
                else 
                {
                    Menuinst.BossModeUnlocked = false;
                }
            }
            ////////Normal Component///////////
            else 
            {
               
                ////////////////////////////
                if (SaveGameInst.highScore >= 40000 || SaveGameInst.TempushighScore >= 40000)
                {
                     // Survivor unlocks when either saved score for that mode reaches 40000, for
                     // example highScore 39999 with TempushighScore 40000 still unlocks it.
                     // Failing this resets GameModeTick to 1 before the later checks can raise it.
                     if(TrialSwitch == false)
                     {
                         Menuinst.SurvivorUnlocked = true;
                         GameModeTick = 2;
                     }
                }
                else 
                {
                    Menuinst.SurvivorUnlocked = false;
                    GameModeTick = 1;
                }


                ////////////////////////////
                if (SaveGameInst.highScore2 >= 30000 || SaveGameInst.TempushighScore2 >= 30000)
                {
                     // Astroid needs 30000 in highScore2 or TempushighScore2. If it is reached, it
                     // overrides GameModeTick with 3.
                     if(TrialSwitch == false)
                     {
                     Menuinst.AstroidUnlocked = true;
                     GameModeTick = 3;
                     }
                }
                else 
                {
                    Menuinst.AstroidUnlocked = false;
                }

                ////////////////////////////
                if (SaveGameInst.highScore4 >= 20000 || SaveGameInst.TempushighScore4 >= 20000)
                {
                     // Boss mode is checked against the fourth score pair at 20000. It runs last,
                     // so it sets GameModeTick to 4 whenever it unlocks.
                     if(TrialSwitch == false)
                     {
                     Menuinst.BossModeUnlocked = true;
                     GameModeTick = 4;
                     }
                }
                else 
                {
                    Menuinst.BossModeUnlocked = false;
                }
            }

            ////////////////////////////////////////////////////

            //////random time 
            RandomTime++;
            // After this check RandomTime always lies in 0 to 49999. It advances once per Update.
            if (RandomTime == 50000)
            {
                    RandomTime = 0;
            }

            // Rivalinst.seed is assigned three times in this method, and the score / 2 version
            // further down is the one left after Update. Integer division applies, for example
            // RandomTime 100 and IntScore 1002 give 100 + 200 = 300 here.
            Rivalinst.seed = RandomTime + Textinst.IntScore / 5;


            Textinst.TextSeed = RandomTime + Textinst.IntScore/5;

/////////////////set seed values///////////////////
           
            Rivalinst.seed = RandomTime + (Textinst.IntScore)/5;

            ///power up 

            Textinst.FirstNumberVector.X = PowerUpInst.PowerUpX + 20;

            // The power-up's number text is drawn 20 pixels right of and 30 pixels below the
            // power-up position.
            Textinst.FirstNumberVector.Y = PowerUpInst.PowerUpY + 30;

            Rivalinst.seed = RandomTime + (Textinst.IntScore) / 2;

            // The decoy labels use the same (20, 30) offset from their decoy positions.
            Textinst.DecoyTxt1.Y = PowerUpInst.Decoy1.Y + 30;
            Textinst.DecoyTxt1.X = PowerUpInst.Decoy1.X + 20;

            Textinst.DecoyTxt2.Y = PowerUpInst.Decoy2.Y + 30;
            Textinst.DecoyTxt2.X = PowerUpInst.Decoy2.X + 20;
            //////////////////////////////////////////////////

            Rivalinst.PlayerPos = Oncominginst.PlayerRec.X;

            
            // The previous state must be saved before the new read. Reversing the order would make
            // both states equal, and no "newly pressed" edge could ever be seen.
            previousGamePadState = currentGamePadState;
            currentGamePadState = GamePad.GetState(controllingPlayer);

            


            if (MenuOn == true)
            {
                // Because && binds tighter than ||, Back and B are each tested as a fresh press:
                // down now and up in the previous Update.
                if (GamePad.GetState(controllingPlayer).Buttons.Back == ButtonState.Pressed && previousGamePadState.Buttons.Back == ButtonState.Released || GamePad.GetState(controllingPlayer).Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)
                {
                    ////Check to see what screen is showing
                    if(Menuinst.LevelMenuSplit > 1)
                    {
                       // Back steps one level out of the level menu. Landing on level 1 selects
                       // MusicChoice 1 and landing on level 2 selects 6.
                       Menuinst.LevelMenuSplit--;
                       if(Menuinst.LevelMenuSplit == 1)
                       {
                         MusicChoice=1; 
                       }
                       if(Menuinst.LevelMenuSplit == 2)
                       {
                         MusicChoice=6; 
                       }
                      
                    }
                    else
                    {



                    // The rumble is zeroed here whatever LaserVibe holds, since both paths in
                    // Vibrate send zero speeds.
                    Vibrate(0.0f, 0.0f);

                    LaserVibe = false;

                    // The top-level back action is ignored while the trial prompt, buy screen or
                    // exit splash is active.
                    if(ShowTheTrial == false && BuyTick == 0 && ShowExit==false)
                    {
                        readyTick = 0;

                    OptionChoice = 1;

                    // All eight menu entry colours go back to white, and OptionChoice returns to
                    // the first entry.
                    Menuinst.color1 = Color.White;
                    Menuinst.color2 = Color.White;
                    Menuinst.color3 = Color.White;
                    Menuinst.color4 = Color.White;
                    Menuinst.color5 = Color.White;
                    Menuinst.color6 = Color.White;
                    Menuinst.color7 = Color.White;
                    Menuinst.color8 = Color.White;
                    
                        

                        if (MenuOn)
                        {
                           // An open score or credits page is closed first. Only a press with
                           // neither page open steps MenuTick back.
                           if (Menuinst.showScore == true || Menuinst.ShowCredit)
                           {
                               Menuinst.showScore = false;
                               Menuinst.ShowCredit = false;
                           }
                           else
                           {
                               // From MenuTick 1 the menu returns to 0 with a fully white
                               // background. From 2 or more it drops to 1. The ==1 test runs
                               // first, so a MenuTick of 2 reaches only 1 on one press.
                               if (Menuinst.MenuTick == 1)
                               {
                                   Menuinst.BackColor = new Color(255, 255, 255, 255);


                                   Menuinst.MenuTick = 0;

                                   Menuinst.SwitchScreen = 0;
                               }
                               if (Menuinst.MenuTick > 1)
                               {
                                   Menuinst.MenuTick = 1;
                               }
                               Menuinst.SwitchScreen = 0;
                           }
                        }
                        }
                    }
                }
            }

           
            // The trial flag read here reaches Menuinst.TrialMode only at the start of the next
            // Update.
            TrialMethod();
            

        UpdatePlayer(gameTime);
            
        

            base.Update(gameTime);
        }

        /// <summary>
        /// Each power-up falls by PowerUpspeed each frame. The do-while touches index 0 even when
        /// powerupamount is 0.
        /// </summary>
        void PowerupContols()
        {
            int i = 0;
            do
            {
                Rivalinst.PowerUpRectangle[i].Y += PowerUpspeed;

                // Only power-ups above Y 500 are resized and steered. Below that line they just
                // keep falling.
                if(Rivalinst.PowerUpRectangle[i].Y < 500)
                {
                    // In follow mode a power-up grows to 35x35 and moves toward Oncomingrec after
                    // falling. It gains 10 when above the target and loses 20 when below. For
                    // example, Y 100 with speed 3 and target Y 300 ends the frame at 113.
                    if (Oncominginst.PowerFollow)
                    {
                        Rivalinst.PowerUpRectangle[i].Height = 35;
                        Rivalinst.PowerUpRectangle[i].Width = 35;

                        if (Rivalinst.PowerUpRectangle[i].Y < Oncominginst.Oncomingrec.Y)
                        {
                            Rivalinst.PowerUpRectangle[i].Y += 10;
                        }
                        if (Rivalinst.PowerUpRectangle[i].Y > Oncominginst.Oncomingrec.Y)
                        {
                            Rivalinst.PowerUpRectangle[i].Y -= 20;
                        }

                        // Horizontally the power-up homes 5 pixels per frame toward a point 10
                        // left of the target X. It stays put when already exactly there.
                        if (Rivalinst.PowerUpRectangle[i].X < Oncominginst.Oncomingrec.X - 10)
                        {
                            Rivalinst.PowerUpRectangle[i].X += 5;
                        }
                        if (Rivalinst.PowerUpRectangle[i].X > Oncominginst.Oncomingrec.X - 10)
                        {
                            Rivalinst.PowerUpRectangle[i].X -= 5;
                        }
                    }
                    else
                    {
                        Rivalinst.PowerUpRectangle[i].Height = 20;
                        Rivalinst.PowerUpRectangle[i].Width = 20;
                    }
                }

                i++;
            }
            while(i < Rivalinst.powerupamount);
        }


        /// <summary>
        /// Sends the given left and right motor speeds only while LaserVibe is set. Otherwise it
        /// always sends zero, so callers must set LaserVibe before calling.
        /// </summary>
        void Vibrate(float i, float e)
        {

            if (LaserVibe)
            {
                GamePad.SetVibration(controllingPlayer, i, e);
            }
            if (LaserVibe == false)
            {
                GamePad.SetVibration(controllingPlayer, 0.0f, 0.0f);
            }
        }

        /// <summary>
        /// TrialSwitch mirrors Guide.IsTrialMode. Leaving trial mode also hides the trial prompt,
        /// but entering it does not show the prompt.
        /// </summary>
        void TrialMethod()
        {
            if(Guide.IsTrialMode)
            {
                TrialSwitch = true;
            }
            else
            {
               TrialSwitch = false; 
            }

            if (TrialSwitch == false)
            {
                ShowTheTrial = false;
            }
        }

      

        /// <summary>
        /// Trophies are only flagged outside trial mode. A SaveGameInst counter below 1 means that
        /// trophy is not yet recorded. Each new flag resets UnlockTick to 0.
        /// </summary>
        protected override void Draw(GameTime gameTime)
        {

            if (TrialSwitch == false)
            {

                // A boss kill counted by BossTick in duel mode gives trophy 1. The boss timers and
                // BossTick are cleared even if the trophy was already saved.
                if (BossTick >= 1 )
                {
                    if (Oncominginst.Duel)
                    {
                        if (SaveGameInst.Trophy1Unlocked < 1)
                        {
                            UnlockTick = 0;
                            Trophy1Unlocked = true;
                        }
                        Rivalinst.BossTime = 0;
                        Rivalinst.BossTime2 = 0;
                        BossTick = 0;
                    }
                }

                // Trophy 2 needs HyperTrophyTick of 5 or more and also clears
                // Roadinst.trophy2Unlock.
                if (HyperTrophyTick >= 5)
                {
                    if (SaveGameInst.Trophy2Unlocked < 1)
                    {
                        UnlockTick = 0;
                        Trophy2Unlocked = true;
                        Roadinst.trophy2Unlock = false;
                    }
                }

                if (Menuinst.BossModeUnlocked)
                {
                    if (SaveGameInst.Trophy3Unlocked < 1)
                    {
                        UnlockTick = 0;
                        Trophy3Unlocked = true;
                    }
                }

                if (FirstloopComplete)
                {
                    if (SaveGameInst.Trophy4Unlocked < 1)
                    {
                        UnlockTick = 0;
                        Trophy4Unlocked = true;
                    }
                }


                // This block applies while any of the eight saved scores is still below 50000.
                // UnlockTick resets only on the first such frame, because ShowTrop latches. For
                // example, a run at 60000 with all saved scores at 50000 or above skips it
                // entirely.
                if (Textinst.IntScore >= 50000)
                {
                    if (SaveGameInst.highScore < 50000 || SaveGameInst.highScore2 < 50000 || SaveGameInst.highScore3 < 50000 || SaveGameInst.highScore4 < 50000 || SaveGameInst.TempushighScore < 50000 || SaveGameInst.TempushighScore2 < 50000 || SaveGameInst.TempushighScore3 < 50000 || SaveGameInst.TempushighScore4 < 50000)
                    {
                        if (ShowTrop == false)
                        {
                            UnlockTick = 0;
                        }

                        // Trophy 5 also requires the displayed high score to have reached 50000,
                        // not just the current run.
                        if(Textinst.IntHighScore >= 50000)
                        {
                            Trophy5Unlocked = true;
                        }

                        ShowTrop = true;

                    }
                }

                // This is the same pattern at 100000, using ShowTrop2 as the latch and trophy 6 as
                // the reward.
                if (Textinst.IntScore >= 100000)
                {
                    if (SaveGameInst.highScore < 100000 || SaveGameInst.highScore2 < 100000 || SaveGameInst.highScore3 < 100000 || SaveGameInst.highScore4 < 100000 || SaveGameInst.TempushighScore < 100000 || SaveGameInst.TempushighScore2 < 100000 || SaveGameInst.TempushighScore3 < 100000 || SaveGameInst.TempushighScore4 < 100000)
                    {
                        if (ShowTrop2 == false)
                        {
                            UnlockTick = 0;
                        }

                        if (Textinst.IntHighScore >= 100000)
                        {
                            Trophy6Unlocked = true;
                        }
                        

                        ShowTrop2 = true;
                    }
                }
            }

//////////////////Powerup seed///////////////////////
            PowerUpInst.PowerUpSeed = Rivalinst.PlayerPos + RandomTime;
            // The clear comes after the trophy logic and before every sprite batch in this frame.
            // PauseMethod then draws either the scene or the pause overlay onto black.
            GraphicsDevice.Clear(Color.Black);

///////////////////////////inputs etc/////////////////////////
            PauseMethod(gameTime);

            // Prompt buttons act only once BuyTick is at least 2, meaning the prompt has been
            // drawn on two menu frames. B closes the prompt, while A or Start opens the
            // marketplace and falls back to a one-pane sign-in if that throws.
            if(ShowTheTrial)
            {
                if (BuyTick >= 2 && ShowBuyScreen == false )
                {
                    if (GamePad.GetState(controllingPlayer).Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released)
                    {
                        ShowTheTrial = false;
                    }
                    if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released)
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

                    if (GamePad.GetState(controllingPlayer).Buttons.Start == ButtonState.Pressed)
                    {
                        if (previousGamePadState.Buttons.Start == ButtonState.Released)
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
            //////////////Side Bars//////////////////
            if(MenuOn == false)
            {
                // Outside the menu, the side bars are drawn here as well as inside LoadEnemy's
                // gameplay branch.
                Roadinst.DrawSides(OncomingBatch);
            }


            if (TrialSwitch == false)
            {
                ShowTrophy(OncomingBatch);
            }
            
            
            // The exit splash and buy screen come after base.Draw, so they layer over anything the
            // registered components draw.
            base.Draw(gameTime);

            if (ShowExit)
            {
                ExitSplashMethod();
            }

            // The buy screen fades in at 3 alpha per frame under NonPremultiplied blending. For
            // example, from 240 the alpha goes 243, 246, 249, 252 and then stops rising.
            if (ShowBuyScreen)
            {
                TextBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                if (BuyScreenColor.A < 250)
                {
                    BuyScreenColor.A += 3;
                }

                // Near full opacity the rumble is switched off on every frame the buy screen
                // remains.
                if (BuyScreenColor.A >= 245)
                {
                    LaserVibe = false;
                    Vibrate(0.0f, 0.0f);
                }
                

                TextBatch.Draw(BuyScreen, BuyScreenRec, BuyScreenColor);

                TextBatch.End();
            }

///////trial check//////////////
            if (GameLoop > 5 && TrialSwitch)
            {
                // In trial mode after more than 5 game loops the buy screen is forced on. Once it
                // is almost opaque, the game pauses from the next PauseMethod call, unless the
                // menu is open.
                ShowBuyScreen = true;
                if (BuyScreenColor.A > 245)
                {
                    Pause = true;
                }
            }

            if (TrialSwitch == false)
            {
                ShowBuyScreen = false;
            }
//////////////////
            if (ShowSaving)
            {
                // The notice stays up while ShowSaveTick counts frames. Starting from 0, it is
                // drawn on 21 frames, and the check below clears it on the 21st.
                TextBatch.Begin();
                TextBatch.DrawString(Textinst.Font1, "Saving...", new Vector2(190,390), Color.White);
                TextBatch.DrawString(Textinst.Font1, "Do not turn off the console!", new Vector2(190 , 420), Color.White);
                TextBatch.End();

                // Menuinst.ShowingSave tracks the notice so the menu can tell a save is showing.
                Menuinst.ShowingSave = true;

                ShowSaveTick++;
            }

            if (ShowSaveTick > 20)
            {
                ShowSaving = false;

                Menuinst.ShowingSave = false;

                ShowSaveTick = 0;
            }

        }


        /// <summary>
        /// The menu always forces the game unpaused. When unpaused, LoadEnemy draws the menu or the
        /// scene and MainControls runs. When paused, only the overlay is drawn and PauseTick counts
        /// the paused frames.
        /// </summary>
        void PauseMethod(GameTime gameTime)
        {
            if (MenuOn)
            {
                Pause = false;
            }

            if (Pause == false)
            {
                // However the pause ended (Start, A restarting the run, Back to the menu), the
                // next pause counts from 0 again.
                PauseTick = 0;
                // The scene is drawn before any pause overlay later in this method.
                LoadEnemy(gameTime);
            }

            if(Pause == true)
            {
                LaserVibe = false;
               
                Vibrate(0.0f, 0.0f);

                PauseTick++;
                MenuBatch.Begin();
                // The overlay is a fixed 280x180 rectangle at (180, 150) drawn over the black
                // clear.
                MenuBatch.Draw(Paused, new Rectangle(180,150,280,180), Color.White);
                MenuBatch.End();
                

            }

            if (Pause == false)
            {
                // Pause is tested again here, so MainControls runs only when the game is still
                // unpaused at this point.
                MainControls();
            }

            // Automatic pausing and the Start/A handling apply only during a started run that is
            // not over.
            if(Textinst.StartGame)
            {
               if (GameOver == false)
               {
                   // A disconnected controller or an open Guide overlay pauses the game. Pause is
                   // re-set on each frame the condition holds.
                   if (currentGamePadState.IsConnected == false)
                   {
                       Pause = true;
                   }



                    if (Guide.IsVisible)
                    {
                        Pause = true;
                    }

                   if (GamePad.GetState(controllingPlayer).Buttons.Start == ButtonState.Pressed)
                    {
                     if (previousGamePadState.Buttons.Start == ButtonState.Released)
                     {
            
                      // The sound plays on every new Start press, even when the press changes
                      // nothing.
                      Chosen.Play();

                       // Pausing comes first, and PauseTick is still 0 on this frame, so the next
                       // test cannot undo it at once. Start unpauses only after more than 2 paused
                       // frames: pause on frame N, PauseTick 1, 2, 3 on later frames, then a press
                       // works.
                       if (Pause == false)
                       {
                           Pause = true;
                       }

                       if (Pause == true && PauseTick > 2)
                       {
                           Pause = false;
                           PauseTick = 0;
                       }
                     }

                    }

                    if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed)
                    {
                        // Pressing A while paused restarts the run: GameReset, then game over and
                        // menu cleared with the game still marked as started.
                        if (previousGamePadState.Buttons.A == ButtonState.Released && Pause == true)
                        {
                            Chosen.Play();
                            GameReset();
                            GameOver = false;
                            MenuOn = false;
                            Pause = false;
                            Textinst.StartGame = true;
                        }

                    }
               }
            }

            
        }

        /// <summary>
        /// LoadEnemy draws the menu, its particles and the trial prompt when the menu is open.
        /// Otherwise it draws the road, HUD and player, runs collision and enemy logic for a
        /// started run, and checks for game over.
        /// </summary>
        void LoadEnemy(GameTime gameTime)
        {

            if (MenuOn)
            {

                Menuinst.MenuScreen(MenuBatch, gameTime);

                // Menu particles are drawn on every menu frame where MenuTick is not negative.
                if (Menuinst.MenuTick >= 0)
                {
                    Menuinst.ShowParticle(gameTime, MenuBatch);
                }

                // Inside the menu branch, this runs only if MenuScreen or ShowParticle cleared
                // MenuOn during this frame.
                if (MenuOn == false)
                {
                    Roadinst.DrawSides(OncomingBatch);
                }


                Rivalinst.setter();

                if(ShowTheTrial)
                {
                    ShowTrial(MenuBatch);
                    // BuyTick counts the menu frames the trial prompt has been shown. It feeds the
                    // BuyTick >= 2 gate in Draw and resets to 0 whenever the prompt is hidden.
                    BuyTick++;
                }
                if(ShowTheTrial == false)
                {
                    BuyTick=0;
                }


            }
            else
            {

                // Draw order sets layering: the road first, then trophies, side bars and score,
                // with the player and HUD on top.
                Roadinst.Draw(OncomingBatch);

                ShowTrophy(OncomingBatch);

                /////////////////Stationary///////////////////


                if (MenuOn == false)
                {
                    Roadinst.DrawSides(OncomingBatch);
                }

                Textinst.PlayerScore(TextBatch);

////////////Particle effect
             if(ParticleOptionTick == 1)
                 {
                    // Particle effects are drawn only when ParticleOptionTick is 1.
                    TheParticleEffects(gameTime);
                 }

             // While a collision is in progress the player is neither drawn nor allowed to shoot.
             if (CollisionDetect == false)
                {
                    Oncominginst.Shoot(OncomingBatch);
                    Oncominginst.Draw(OncomingBatch);
                }

             Textinst.CountIn(TextBatch);

             // The lives display is shown only in game mode 1.
             if(GameMode == 1)
                 {
                     Oncominginst.ShowLives(OncomingBatch);
                 }

             HyperActive();
             Oncominginst.ShowBombs(OncomingBatch);
             Oncominginst.SpeedIcon(OncomingBatch);
             // The speed and Pacify values are handed to Oncominginst after the HUD icons are
             // drawn, so the icons reflect the previous values.
             Oncominginst.CurrentSpeed = MoveSpeed;
             Oncominginst.Pacify = Rivalinst.Pacify;
             ////////////////////////////////////////////////

                if (Textinst.StartGame)
                {
                    // Collision runs first. If it leads to game over or the menu, the positions
                    // below are reset on that same frame.
                    Collision(gameTime);

                    if (GameOver || MenuOn)
                    {
                        // These fixed values are rewritten every frame while the game is over or
                        // on the menu.
                        Oncominginst.Position = 310;
                        Oncominginst.Position2 = 400;
                        Oncominginst.Position3 = 350;
                        Oncominginst.Position4 = 400;
                    }

                    if (GameOver == false)
                    {
                        ///////////////////Enemy conditions this section is lookinf for player input//////////
                        EnemyControls(gameTime);
                        /////////////////////////////////////////////////
                        
                    }

                }


                if (GameOver)
                {
                    // The flag is set at the bottom of this method, so the game-over screen first
                    // appears on the following frame.
                    GameOverScreen();
                }


                // The run ends when lives reach exactly -1 or the timer drops below 1, for example
                // IntTimer 0. Debug mode never sets GameOver here.
                if (Textinst.IntLives == -1 || Textinst.IntTimer < 1)
                {

                    if (DebugMode == false)
                    {
                        GameOver = true;
                    }

                }
            }


            
        }

    }

}
