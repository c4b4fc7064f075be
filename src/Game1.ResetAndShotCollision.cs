/*
 * Runs the in-game rules that sit between frames: hyper mode, the game-over and full-reset path,
 * collisions between player shots and every enemy type, trophy colouring, graphics-mode setup, the
 * name-entry callback and two fixed splash draws. All of it reads and writes shared state on Game1
 * and on the Rivalinst, Oncominginst, Textinst, Roadinst, PowerUpInst and SaveGameInst objects, so
 * a value set here is read by other methods. GameOverScreen calls GameReset only once
 * Textinst.Reload is set, and GameReset calls MathReset partway through. Enemies and shots are
 * "removed" by parking their rectangles at far-off coordinates (Y 1000 or -1000) rather than by
 * deleting them.
 */
using System; 
using Microsoft.Xna.Framework; 
using Microsoft.Xna.Framework.Content; 
using Microsoft.Xna.Framework.GamerServices; 
using Microsoft.Xna.Framework.Graphics; 
using Microsoft.Xna.Framework.Input; 
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input.Touch; 
using ProjectMercury; 
using ProjectMercury.Renderers; 
using System.IO.IsolatedStorage; 
using System.Xml.Serialization; 


namespace WindowsGame4 
{ 
    /// <summary> 
    /// This is the main type for your game 
    /// </summary> 
    public partial class Game1 : Microsoft.Xna.Framework.Game 
    { 
        /// <summary>
        /// Does nothing unless HyperOn is set. Until the player presses a trigger button it only
        /// shows "READY!!!". After the press it turns on the power flags, forces ShotMode 5 and
        /// drains HyperRec.Width. When the bar reaches 2 or less, the else branch turns hyper mode
        /// fully off.
        /// </summary>
        private void HyperActive()
        {

            if (HyperOn == true)
            {

                // The colour-switch display stays on for both the ready phase and the active
                // phase, and is cleared only when the bar runs out.
                Oncominginst.ShowColorSwitch = true;
                if (HyperButton == false)
                {

                    // Each draw here opens and closes its own Begin/End pair, so this method must
                    // not be called while OncomingBatch is already inside a Begin, since
                    // SpriteBatch throws on a nested Begin.
                    OncomingBatch.Begin();
                    OncomingBatch.DrawString(Textinst.Font1, "READY!!!", new Vector2(270, 60), Textinst.TextColor);
                    OncomingBatch.End();

                }

                // Edge-triggered: a button counts only when it is pressed now and was released in
                // previousGamePadState, so holding X or LeftShoulder does not re-fire. Because &&
                // binds tighter than ||, each button carries its own GameOver and CollisionDetect
                // guards; either button alone can activate hyper mode.
                if (((Microsoft.Xna.Framework.Input.GamePad.GetState(controllingPlayer).Buttons.X == ButtonState.Pressed) && (previousGamePadState.Buttons.X == ButtonState.Released)) && (GameOver == false) && (CollisionDetect == false) ||
                    ((Microsoft.Xna.Framework.Input.GamePad.GetState(controllingPlayer).Buttons.LeftShoulder == ButtonState.Pressed) && (previousGamePadState.Buttons.LeftShoulder == ButtonState.Released)) && (GameOver == false) && (CollisionDetect == false)
                    )
                {
                    // HyperTrophyTick counts only the false-to-true transition, so extra presses
                    // while hyper mode is already running do not add to it.
                    if (HyperButton != true)
                        HyperTrophyTick = HyperTrophyTick + 1;
                    HyperButton = true;
                }


                // Runs every call once activated, so the power flags and ShotMode 5 are
                // re-asserted each frame for as long as the bar lasts.
                if (HyperButton == true)
                {
                    Rivalinst.PowerUpOn = true;
                    Oncominginst.PowerFollow = true;
                    Roadinst.PowerOn = true;
                    Oncominginst.ShotMode = 5;
                    OncomingBatch.Begin();
                    OncomingBatch.DrawString(Textinst.Font1, "HYPER MODE!", new Vector2(255, 60), Textinst.TextColor);
                    OncomingBatch.End();


                    
                    // HyperDown cycles 0, 1, 2 and the width drops only on the call where it is 2,
                    // so the bar loses one pixel every third call. For example, a width of 32
                    // takes (32 - 2) × 3 = 90 calls to reach 2.
                    if (Oncominginst.HyperRec.Width > 2)
                    {


                        if (HyperDown >= 2)
                        {

                            Oncominginst.HyperRec.Width = Oncominginst.HyperRec.Width - 1;



                        }

                        HyperDown++;

                        if (HyperDown > 2)
                        {
                            HyperDown = 0;
                        }

                    }
                    else
                    {
                        // Moves the first-row shot rectangles far above the play area so they stop
                        // overlapping enemies once the extra hyper fire ends.
                        Oncominginst.shootrec.Y = -1000;
                        Oncominginst.Secondshootrec.Y = -1000;
                        HyperOn = false;
                        Oncominginst.PowerFollow = false;
                        Roadinst.PowerOn = false;
                        // Restores the shot pattern saved in ReturnShot. GameReset always sets
                        // ReturnShot to 2.
                        Oncominginst.ShotMode = Oncominginst.ReturnShot;
                        Rivalinst.PowerUpOn = false;
                        HyperButton = false;
                        Oncominginst.ShowColorSwitch = false;
                    }

                }

            }
        }
        /// <summary>
        /// Runs while the game is over. It records a new high score, freezes every rival and the
        /// power-up, and shows the game-over text. It hands off to GameReset only after
        /// Textinst.Reload has been set.
        /// </summary>
        public void GameOverScreen()
        {


            // The comparison is strict, so a score that only ties the high score does not raise
            // NewHighScore.
            if (Textinst.FullScore > Textinst.IntHighScore)
            {

                Textinst.NewHighScore = true;
                Textinst.IntHighScore = Textinst.FullScore;




            }


             // Uses the AnotherTick field as its index and covers 0 through SpriteCount inclusive,
             // which is 11 entries with the SpriteCount of 10 set by GameReset. As a do-while, it
             // always touches index 0 even when SpriteCount is negative.
             do 
            {

                Rivalinst.RivalSpeed[AnotherTick] = 0;
                Rivalinst.Angle[AnotherTick] = 0;
                AnotherTick++;
            } while (AnotherTick <= Rivalinst.SpriteCount);

            PowerUpInst.PowerUpSpeed = 0;

            // Resetting AnotherTick here lets the next call start the loop again from index 0.
            AnotherTick = 0;

            Textinst.GameOverText = true;
            if (Textinst.Reload == true)
            {
                GameReset();

            }
        }
        /// <summary>
        /// Returns every game system to its start-of-run values. It also writes the current high
        /// score into the save slot for the active mode and persists all saves, then sets MenuOn.
        /// Some steps depend on order: the hornet and bird clearing loops use the old amounts
        /// before those amounts are reset to 10 further down.
        /// </summary>
        public void GameReset()
        {

            BossTick = 0;
            HyperTrophyTick = 0;


            Rivalinst.BossSource.X = 0;
            Rivalinst.BossSource.Width = 104;
            Rivalinst.Boss4Source.X = 0;

            Oncominginst.LastPowerCollect = 0;
            Menuinst.LevelMenuSplit = 1;

            // The two conditions are complements, so exactly one branch runs. Survive or Pacify
            // starts with 0 lives and 0 bombs; otherwise the run starts with 3 lives and 1 bomb.
            if (Oncominginst.Survive == true || Rivalinst.Pacify == true)
            {
                Textinst.IntLives = 0;
                Oncominginst.BombCount = 0;
            }

            if (Oncominginst.Survive == false && Rivalinst.Pacify == false)
            {
                Textinst.IntLives = 3;
                Oncominginst.BombCount = 1;
            }
            Rivalinst.PowerUpOn = false;
            Textinst.AlphaCorrect = 255;
            Rivalinst.NinjaSwitch = false;

            LevelupSet = 0;
            



            FirstloopComplete = false;
            // Stops the four shared particle effects so no explosion carries over into the new
            // run.
            myEffect.Terminate();
            myEffect2.Terminate();
            Explosion.Terminate();
            Explosion2.Terminate();

            int EnemyTicker = 0;

            // Terminates Rivalinst.myEffect entries 0 to 50, which is 51 effects. The indices 49
            // and 50 are the boss slots used by ShotCollision.
            do 
            {

                Rivalinst.myEffect[EnemyTicker].Terminate();
                EnemyTicker = EnemyTicker + 1;
            
            } while (EnemyTicker < 51);


             EnemyTicker = 0;


            // Clears all 145 floating-text slots by hiding them (alpha 0) and moving them to
            // (1000, 1000). ShotCollision reuses slots 2 to 21 through MainTextUpTicker.
            do
            {
                TextUpBool[EnemyTicker] = false;
                TextUpColor[EnemyTicker].A = 0;
                TextUpVec[EnemyTicker].X = 1000;
                TextUpVec[EnemyTicker].Y = 1000;
                EnemyTicker++;
            }while(EnemyTicker <145);

            

            GameLoop =1;
            Oncominginst.ShowColorSwitch = false;
            Roadinst.PowerOn = false;
            Oncominginst.PlayerColor = Color.White;
            Oncominginst.ShowPower = false;
            Oncominginst.PowerFollow = false;
            Rivalinst.GeishaBulletSwitch = true;


            HyperOn = false;
            Rivalinst.ShowDefender = true;
            Rivalinst.AfterFirstBoss = false;
            Rivalinst.AfterSecondBoss = false;


            Oncominginst.HyperRec.Width = 0;
            Oncominginst.ShowPower = false;

            // Only a Survive run without OldSchool starts with ShotMode 4. Every other combination
            // starts with 2. ReturnShot is always 2, so leaving hyper mode restores 2 even in
            // Survive.
            if (Oncominginst.Survive == true && OldSchool == false)
                Oncominginst.ShotMode = 4;
            else
                Oncominginst.ShotMode = 2;
            Oncominginst.ReturnShot = 2;


            if (Oncominginst.Survive == true)
                MoveSpeed = 5;
            else
                MoveSpeed = 4;

            LevelUpAmount = 1000;

            // The saving indicator is raised for any MenuTick other than 1.
            if (Menuinst.MenuTick != 1)
            {
                ShowSaving = true;
            }
            Textinst.NewHighScore = false;
            CollisionDetect = false;
            CollisionDetect2 = false;
            AmountRight = 0;
            // Parks the named enemies at (1000, 1000). This is outside the on-screen ranges
            // ShotCollision checks, so they cannot be hit or scored.
            Rivalinst.GeishaRec.X = 1000;
            Rivalinst.GeishaRec.Y = 1000;
            Rivalinst.Geisha2Rec.X = 1000;
            Rivalinst.Geisha2Rec.Y = 1000;
            Rivalinst.NinjaRec.X = 1000;
            Rivalinst.NinjaRec.Y = 1000;
            Rivalinst.NinjaRec2.X = 1000;
            Rivalinst.NinjaRec2.Y = 1000;
            Oncominginst.shootrec.Y = -1000;
            Oncominginst.shootrec2.Y = -1000;
            Oncominginst.shootrec3.Y = -1000;
            Oncominginst.Secondshootrec.Y = -1000;
            Oncominginst.Secondshootrec2.Y = -1000;
            Oncominginst.Secondshootrec3.Y = -1000;

             EnemyTicker = 0;
            // Clears indices 0 through HornetAmount inclusive, using the amount from the run that
            // just ended, because HornetAmount is reset to 10 only later in this method. The bird
            // loop below works the same way with BirdAmount.
            do
            {
                Rivalinst.HornetRec[EnemyTicker].Y = 1000;
                Rivalinst.HornetRec[EnemyTicker].X = 1000;
                EnemyTicker++;
            } while (EnemyTicker <= Rivalinst.HornetAmount);

             EnemyTicker = 0;
            Rivalinst.HornetOn = false;
            do
            {
                Rivalinst.BirdRec[EnemyTicker].Y = 1000;
                Rivalinst.BirdRec[EnemyTicker].X = 1000;
                EnemyTicker++;

            } while (EnemyTicker <= Rivalinst.BirdAmount);

             // Clears all 1000 rival slots and their EnemyHit flags.
             EnemyTicker = 0;
            do
            {
                Rivalinst.RivalX[EnemyTicker] = 1000;    
                Rivalinst.RivalY[EnemyTicker] = 1000;
                Rivalinst.EnemyHit[EnemyTicker] = false;
                EnemyTicker++;
            }while (EnemyTicker < 1000);

            CollisionDetect = false;
            Rivalinst.BossColor.A = 0;
            Rivalinst.BossColor2.A = 0;
            Roadinst.CloudTick = 0;




            // Picks the high-score slot from GameMode (1 uses highScore to highScore4, 2 uses the
            // Tempus fields) and from the mode flags. The plain slot requires Survive, BossMode
            // and Pacify all false. The other three are independent ifs, so more than one can be
            // written if several flags are true. Any other GameMode writes no slot.
            if (GameMode == 1)
            {
                if (Oncominginst.Survive == false && BossMode == false && Rivalinst.Pacify == false)
                {
                    SaveGameInst.highScore = Textinst.IntHighScore;
                }
                if (Oncominginst.Survive == true)
                {
                    SaveGameInst.highScore2 = Textinst.IntHighScore;
                }
                if (BossMode == true)
                {
                    SaveGameInst.highScore3 = Textinst.IntHighScore;
                }
                if (Rivalinst.Pacify == true)
                {
                    SaveGameInst.highScore4 = Textinst.IntHighScore;
                }
            }

             if (GameMode == 2)
            {
                if (Oncominginst.Survive == false && BossMode == false && Rivalinst.Pacify == false)
                {
                    SaveGameInst.TempushighScore = Textinst.IntHighScore;
                }
                if (Oncominginst.Survive == true)
                {
                    SaveGameInst.TempushighScore2 = Textinst.IntHighScore;

                }
                if (BossMode == true)
                { 
                    
                        SaveGameInst.TempushighScore3 = Textinst.IntHighScore;
                    
                }
                if (Rivalinst.Pacify == true)
                {
                    SaveGameInst.TempushighScore4 = Textinst.IntHighScore;
                }

            }
            // Trophy progress is saved only when TrialSwitch is false. The eight score saves below
            // run either way.
            if (TrialSwitch == false)
                SaveGameInst.Trophy1Save();
            if (TrialSwitch == false)
                SaveGameInst.Trophy2Save();
            if (TrialSwitch == false)
               SaveGameInst.Trophy3Save();
            if (TrialSwitch == false)
                SaveGameInst.Trophy4Save();


            SaveGameInst.Save();
            SaveGameInst.Save2();
            SaveGameInst.Save3();
            SaveGameInst.Save4();

            SaveGameInst.TempusSave();
            SaveGameInst.TempusSave2();
            SaveGameInst.TempusSave3();
            SaveGameInst.TempusSave4();

            // A Pacify run in GameMode 2 starts with 20 on the timer; every other combination
            // starts with 100.
            if (GameMode == 2 && Rivalinst.Pacify == true)
            {

                Textinst.IntTimer = 20;
            }
            else
                Textinst.IntTimer = 100;
            AudioInst.PlayTime = 0;
            Rivalinst.TheTime = 0;
            Rivalinst.BossTime = 0;
            Rivalinst.BossTime2 = 0;
            // Boss 2 starts the run at 150 health, while ShotCollision sets it back to 120 after
            // each kill.
            Rivalinst.BossHealth = 100;
            Rivalinst.BossHealth2 = 150;
            Rivalinst.BirdAmount = 10;
            Rivalinst.HornetAmount = 10;
            Rivalinst.GameSpeed = 7;
            Rivalinst.HornetSpeedInt = 6;
            Rivalinst.possbirdspeed = 8;
            Rivalinst.SpriteCount = 10;

            LevelUpTime = 0;
            LevelUpTime2 = 0;
            LevelUpTime3 = 0;
            Roadinst.CloudScroll = 0;
            Roadinst.CloudScroll2 = 800;

            Roadinst.FadeToggle = true;
            Roadinst.RoadColor.A = 255;
            Roadinst.ShowClouds = false;
            Roadinst.BackGroundTime = 0;
            Roadinst.BackGroundSelect = 0;
            Roadinst.CloudTick = 0;
            // MathReset picks a random power-up Y, and the next line overwrites it with 900. Only
            // the random X from MathReset survives into the new run.
            MathReset();
            Textinst.IntMuliply = 1;
            PowerUpInst.PowerUpY = 900;
            GameOver = false;
            Textinst.IntScore = 0;
            LevelUp = 0;
            Rivalinst.setter();
            Textinst.GameOverText = false;
            Textinst.TextTick = 0;


            Textinst.Reload = false;
            Oncominginst.Position = 310;
            Oncominginst.Position2 = 400;

            Textinst.CountinTick = 0;
            Textinst.StartGame = false;
            Textinst.IntWave = 1;
            MenuOn = true;
            // MathReset has just zeroed AnswerTick, so this leaves it at 1.
            AnswerTick++;

            Roadinst.CloudColor.R = 255;
            Roadinst.CloudColor.B = 255;
            Roadinst.CloudColor.G = 255;
            Roadinst.CloudColor.A = 255;



        }
        /// <summary>
        /// Re-rolls the power-up's X and Y through Rivalinst.randomiser with PowerUpSeed, within
        /// -600 to -500 for Y and 210 to 430 for X. It hides both decoys above the screen, zeroes
        /// the displayed numbers and answer flag, and picks a new symbol with RandomSymbol.
        /// </summary>
        public void MathReset()
        {



            PowerUpInst.PowerUpY = Rivalinst.randomiser(-600, -500, PowerUpInst.PowerUpSeed);
            PowerUpInst.PowerUpX = Rivalinst.randomiser(210, 430, PowerUpInst.PowerUpSeed);
            PowerUpInst.Decoy1.Y = -200;
            PowerUpInst.Decoy2.Y = -200;
            Textinst.FirstDecoyNumber = 0;
            Textinst.SecondDecoyNumber = 0;
            Textinst.IntFirstNumber = 0;
            Textinst.IntDisp1 = 0;
            Textinst.IntDisp2 = 0;
            PowerUpInst.ShowDecoy = false;
            Textinst.BooAnswer = false;
            Textinst.FirstNumberVector.Y = 900;
            Textinst.RandomSymbol();
            AnswerTick = 0;
        }
        /// <summary>
        /// Runs only while a shot is active. It tests all six shot rectangles against each enemy.
        /// EnemyHit, ShowPart and ColorBool share one index space: 1 and 2 for the geishas, 3 and 4
        /// for the ninjas, ticker + 5 for hornets, ticker + 20 for birds, 50 for boss 1 and 49 for
        /// boss 2. With the default amounts of 10, hornets use 5 to 14 and birds use 20 to 30.
        /// </summary>
        public void ShotCollision()
        {
            int ticker = 0;

            if (Oncominginst.ShotFired == true)
            {



                if ((Oncominginst.shootrec.Intersects(Rivalinst.GeishaRec)) || (Oncominginst.shootrec2.Intersects(Rivalinst.GeishaRec))
                    || (Oncominginst.shootrec3.Intersects(Rivalinst.GeishaRec)) || (Oncominginst.Secondshootrec.Intersects(Rivalinst.GeishaRec)) ||
                    (Oncominginst.Secondshootrec2.Intersects(Rivalinst.GeishaRec)) || (Oncominginst.Secondshootrec3.Intersects(Rivalinst.GeishaRec)))
                {
                    // Hits count only once the geisha is lower than Y -50, so one still entering
                    // from above cannot be damaged. Health drops by one for each call the shots
                    // overlap it. The kill happens when health goes below 0, so a health of 3
                    // needs 4 hit calls (3, 2, 1, 0, -1).
                    if (Rivalinst.GeishaRec.Y > -50)
                    {
                        Rivalinst.ColorBool[1] = true;
                        Rivalinst.Geisha1Health--;

                        if (Rivalinst.Geisha1Health < 0)
                        {
                            Rivalinst.ShowCoin = true;
                            Destroy.Play();
                            Rivalinst.GeishaRec.Y = 1000;
                            Rivalinst.EnemyHit[1] = true;
                            // Regular kills score nothing while either boss is active. A geisha is
                            // worth 100 points and a ninja 150.
                            if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                                Textinst.IntScore = Textinst.IntScore + 100;
                            Rivalinst.ShowPart[1] = true;
                        }
                    }
                }
                if ((Oncominginst.shootrec.Intersects(Rivalinst.Geisha2Rec)) || (Oncominginst.shootrec2.Intersects(Rivalinst.Geisha2Rec))
                    || (Oncominginst.shootrec3.Intersects(Rivalinst.Geisha2Rec)) || (Oncominginst.Secondshootrec.Intersects(Rivalinst.Geisha2Rec)) || (Oncominginst.Secondshootrec2.Intersects(Rivalinst.Geisha2Rec))
                    || (Oncominginst.Secondshootrec3.Intersects(Rivalinst.Geisha2Rec)))
                {

                    if (Rivalinst.Geisha2Rec.Y > -50)
                    {

                        Rivalinst.ColorBool[2] = true;
                        Rivalinst.Geisha2Health--;

                        if (Rivalinst.Geisha2Health < 0)
                        {
                            Rivalinst.ShowCoin = true;
                            Destroy.Play();
                            Rivalinst.Geisha2Rec.Y = 1000;
                            Rivalinst.EnemyHit[2] = true;
                            if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                                Textinst.IntScore = Textinst.IntScore + 100;

                            Rivalinst.ShowPart[2] = true;
                        }
                    }



                }

                if ((Oncominginst.shootrec.Intersects(Rivalinst.NinjaRec)) || (Oncominginst.shootrec2.Intersects(Rivalinst.NinjaRec))
                    || (Oncominginst.shootrec3.Intersects(Rivalinst.NinjaRec)) || (Oncominginst.Secondshootrec.Intersects(Rivalinst.NinjaRec)) ||
                    (Oncominginst.Secondshootrec2.Intersects(Rivalinst.NinjaRec)) || (Oncominginst.Secondshootrec3.Intersects(Rivalinst.NinjaRec)))
                {

                    // Ninjas use a looser entry limit of Y -70 but otherwise follow the same hit,
                    // kill and score rules as the geishas.
                    if (Rivalinst.NinjaRec.Y > -70)
                    {
                        Rivalinst.ColorBool[3] = true;
                        Rivalinst.ninjaHealth--;

                        if (Rivalinst.ninjaHealth < 0)
                        {
                            Rivalinst.ShowCoin = true;
                            Destroy.Play();
                            Rivalinst.NinjaRec.Y = 1000;
                            Rivalinst.EnemyHit[3] = true;
                            if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                                Textinst.IntScore = Textinst.IntScore + 150;

                            Rivalinst.ShowPart[3] = true;
                        }
                    }
                }
                if ((Oncominginst.shootrec.Intersects(Rivalinst.NinjaRec2)) || (Oncominginst.shootrec2.Intersects(Rivalinst.NinjaRec2))
                    || (Oncominginst.shootrec3.Intersects(Rivalinst.NinjaRec2)) || (Oncominginst.Secondshootrec.Intersects(Rivalinst.NinjaRec2)) ||
                    (Oncominginst.Secondshootrec2.Intersects(Rivalinst.NinjaRec2)) || (Oncominginst.Secondshootrec3.Intersects(Rivalinst.NinjaRec2)))
                {
                    if (Rivalinst.NinjaRec2.Y > -70)
                    {
                        Rivalinst.ColorBool[4] = true;
                        Rivalinst.ninjaHealth2--;

                        if (Rivalinst.ninjaHealth2 < 0)
                        {
                            Rivalinst.ShowCoin = true;
                            Destroy.Play();
                            Rivalinst.NinjaRec2.Y = 1000;
                            Rivalinst.EnemyHit[4] = true;
                            if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                                Textinst.IntScore = Textinst.IntScore + 150;

                            Rivalinst.ShowPart[4] = true;
                        }
                    }
                }





                if ((Oncominginst.shootrec.Intersects(Rivalinst.BossRec)) || (Oncominginst.shootrec2.Intersects(Rivalinst.BossRec))
                 || (Oncominginst.shootrec3.Intersects(Rivalinst.BossRec)) || (Oncominginst.Secondshootrec.Intersects(Rivalinst.BossRec))
                    || (Oncominginst.Secondshootrec2.Intersects(Rivalinst.BossRec)) || (Oncominginst.Secondshootrec3.Intersects(Rivalinst.BossRec)))
                {
                    // A boss takes damage only when its alpha is 255, meaning fully faded in.
                    // Setting the alpha to 0 on a kill blocks further hits until the boss is faded
                    // in again.
                    if (Rivalinst.BossColor.A > 254)
                    {
                        Rivalinst.ColorBool[50] = true;
                        Rivalinst.BossHealth--;

                        if (Rivalinst.BossHealth < 0)
                        {
                            // A boss kill raises the score multiplier, GameLoop and BossTick, and
                            // always adds 500 points even though a boss is active. It restores the
                            // boss's health and timer and adds time to the clock: 45 seconds in
                            // BossMode, 10 otherwise.
                            Oncominginst.ShowPower = true;
                            Rivalinst.ShowPart[50] = true;
                            Rivalinst.AfterFirstBoss = true;
                            Textinst.IntMuliply++;
                            GameLoop++;
                            Destroy.Play();
                            BossTick = BossTick + 1;
                            Rivalinst.BossColor.A = 0;
                            Rivalinst.EnemyHit[50] = true;
                            Textinst.IntScore = Textinst.IntScore + 500;
                            Rivalinst.BossHealth = Rivalinst.BossResetHealth;
                            Rivalinst.BossTime = 0;
                            Rivalinst.BounceLeft = true;
                            Rivalinst.BounceUp = false;

                            // Wraps the pop-up index before incrementing it, so it stays in 2 to
                            // 21. For example, 20 becomes 21, then the next kill sees 21 > 20,
                            // resets it to 1 and increments it to 2.
                            if (MainTextUpTicker > 20)
                            {
                                MainTextUpTicker = 1;
                            }
                            MainTextUpTicker++;


                            if (BossMode == true)
                                TimerUpAmount[MainTextUpTicker] = "+45 sec"; 
                            else
                                TimerUpAmount[MainTextUpTicker] = "+10 sec";

                            TextUpBool[MainTextUpTicker] = true;
                            TextUpColor[MainTextUpTicker].R = 255;
                            TextUpColor[MainTextUpTicker].G = 0;
                            TextUpColor[MainTextUpTicker].B = 0;
                            if (BossMode == true)
                                Textinst.IntTimer = Textinst.IntTimer + 45;
                            else
                                Textinst.IntTimer = Textinst.IntTimer + 10;
                            int patternTicker = 0;

                            // Clears rivals and both pattern enemy sets from index 0 through
                            // Pattern3Amount inclusive, so all three arrays need Pattern3Amount +
                            // 1 entries.
                            do
                            {

                                Rivalinst.RivalY[patternTicker] = 1000;
                                Rivalinst.Pattern3Rec[patternTicker].Y = 1000;
                                Rivalinst.Pattern2Rec[patternTicker].Y = 1000;
                                patternTicker = patternTicker + 1;

                            } while (patternTicker <= Rivalinst.Pattern3Amount);
                        }
                    }

                }
                if ((Oncominginst.shootrec.Intersects(Rivalinst.BossRec2)) || (Oncominginst.shootrec2.Intersects(Rivalinst.BossRec2))
                 || (Oncominginst.shootrec3.Intersects(Rivalinst.BossRec2)) || (Oncominginst.Secondshootrec.Intersects(Rivalinst.BossRec2))
                    || (Oncominginst.Secondshootrec2.Intersects(Rivalinst.BossRec2)) || (Oncominginst.Secondshootrec3.Intersects(Rivalinst.BossRec2)))
                {
                    // Boss 2 also needs Y above 0. Unlike boss 1, AfterSecondBoss is set on any
                    // hit, not only on the kill.
                    if (Rivalinst.BossColor2.A > 254 && Rivalinst.BossRec2.Y > 0)
                    {
                        Rivalinst.AfterSecondBoss = true;
                        Rivalinst.ColorBool[49] = true;
                        Rivalinst.BossHealth2--;

                        if (Rivalinst.BossHealth2 < 0)
                        {
                            Oncominginst.ShowPower = true;
                            Rivalinst.ShowPart[49] = true;
                            Textinst.IntMuliply++;
                            GameLoop++;
                            Destroy.Play();
                            BossTick = BossTick + 1;
                            Rivalinst.BossColor2.A = 0;
                            Rivalinst.EnemyHit[49] = true;
                            Textinst.IntScore = Textinst.IntScore + 500;
                            Rivalinst.BossHealth2 = 120;
                            Rivalinst.BossTime2 = 0;
                            Rivalinst.BounceLeft2 = true;
                            Rivalinst.BounceUp2 = false;
                            if (MainTextUpTicker > 20)
                            {
                                MainTextUpTicker = 1;
                            }

                            MainTextUpTicker++;
                            if (BossMode == true)
                                TimerUpAmount[MainTextUpTicker] = "+45 sec";
                            else
                                TimerUpAmount[MainTextUpTicker] = "+10 sec";

                            TextUpBool[MainTextUpTicker] = true;
                            TextUpColor[MainTextUpTicker].R = 255;
                            TextUpColor[MainTextUpTicker].G = 0;
                            TextUpColor[MainTextUpTicker].B = 0;

                            if (BossMode == true)
                                Textinst.IntTimer = Textinst.IntTimer + 45;
                            else
                                Textinst.IntTimer = Textinst.IntTimer + 10;

               
                            int patternTicker = 0;

                            do
                            {

                 
                                Rivalinst.RivalY[patternTicker] = 1000;
                                Rivalinst.Pattern3Rec[patternTicker].Y = 1000;
                                Rivalinst.Pattern2Rec[patternTicker].Y = 1000;
                                patternTicker = patternTicker + 1;

                            } while (patternTicker <= Rivalinst.Pattern3Amount);

                        }
                    }

                }
                // Hornets have no health, so one overlapping shot kills them, but only inside X
                // 140 to 471 and Y 0 to 480. The loop runs 0 to HornetAmount - 1 and, being a
                // do-while, always checks index 0.
                do
                {
                    if ((Rivalinst.HornetRec[ticker].Intersects(Oncominginst.shootrec)) || (Rivalinst.HornetRec[ticker].Intersects(Oncominginst.shootrec2))
                    || (Rivalinst.HornetRec[ticker].Intersects(Oncominginst.shootrec3)) || (Rivalinst.HornetRec[ticker].Intersects(Oncominginst.Secondshootrec)) ||
                    (Rivalinst.HornetRec[ticker].Intersects(Oncominginst.Secondshootrec2)) || (Rivalinst.HornetRec[ticker].Intersects(Oncominginst.Secondshootrec3)))
                    {
                        if(Rivalinst.HornetRec[ticker].X > 140 && Rivalinst.HornetRec[ticker].X <471 && Rivalinst.HornetRec[ticker].Y > 0
                            && Rivalinst.HornetRec[ticker].Y <480)
                        { 
                        Destroy.Play();
                        Rivalinst.ShowCoin = true;
                        Rivalinst.EnemyHit[ticker + 5] = true;
                        Rivalinst.ShowPart[ticker + 5] = true;

                        if (Oncominginst.ShotFired == true)
                            Rivalinst.HornetRec[ticker].Y = 1000;
                        Rivalinst.EnemyHit[ticker + 5] = true;
                        if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                            Textinst.IntScore = Textinst.IntScore + 20;
                        }
                    }
                    ticker = ticker + 1;
                } while (ticker < Rivalinst.HornetAmount);
                ticker = 0;
                // The bird loop runs 0 through BirdAmount inclusive, so BirdRec and BirdHealth
                // need BirdAmount + 1 entries. Damage counts only inside Y -5 to 480 and X 140 to
                // 470.
                do
                {
                    if ((Rivalinst.BirdRec[ticker].Intersects(Oncominginst.shootrec)) || (Rivalinst.BirdRec[ticker].Intersects(Oncominginst.shootrec2))
                    || (Rivalinst.BirdRec[ticker].Intersects(Oncominginst.shootrec3)) || (Rivalinst.BirdRec[ticker].Intersects(Oncominginst.Secondshootrec)) ||
                    (Rivalinst.BirdRec[ticker].Intersects(Oncominginst.Secondshootrec2)) || (Rivalinst.BirdRec[ticker].Intersects(Oncominginst.Secondshootrec3)))
                    {

                        if (Rivalinst.BirdRec[ticker].Y > -5 && Rivalinst.BirdRec[ticker].Y < 480
                            && Rivalinst.BirdRec[ticker].X > 140 && Rivalinst.BirdRec[ticker].X < 470)

                        { 
                        Rivalinst.BirdHealth[ticker]--;

                        }
                    }
                    // The death check sits outside the hit test, so it reads BirdHealth for every
                    // bird on each call, not only for those hit this call. A bird dies once its
                    // health is below 0 and gives 50 points when no boss is active.
                    if (Rivalinst.BirdHealth[ticker] < 0)
                    {
                        
                        Rivalinst.ShowPart[ticker + 20] = true;
                        Rivalinst.ShowCoin = true;
                        Destroy.Play();

                        if (Oncominginst.ShotFired == true)
                            Rivalinst.BirdRec[ticker].Y = 1000;
                        Rivalinst.EnemyHit[ticker + 20] = true;

                        if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                            Textinst.IntScore = Textinst.IntScore + 50;
                    }
                    ticker = ticker + 1;

                } while (ticker <= Rivalinst.BirdAmount);





            } //if shotfired
        }
        /// <summary>
        /// Draws the unlock banner while UnlockTick is below 99, incrementing it each call, so a
        /// banner lasts 99 calls from 0. It then syncs trophy colours: trophies 1 to 4 are copied
        /// into SaveGameInst as 1 and shown yellow from either flag. Trophies 5 and 6 also turn
        /// yellow when any of the eight stored high scores reaches 50,000 or 100,000.
        /// </summary>
        public void ShowTrophy(SpriteBatch OncomingBatch)
        {
            if (UnlockTick < 99)
            {
                OncomingBatch.Begin();
                if (Menuinst.MenuTick >= 0)
                    OncomingBatch.Draw(Unlock, UnlockRec, UnLockCol);
                OncomingBatch.End();

                // Inside the outer check UnlockTick is always below 99, so this test always passes
                // there.
                if (UnlockTick < 100)
                {

                    UnlockTick++;
                }
            }
            if (Trophy1Unlocked)
            {
                SaveGameInst.Trophy1Unlocked = 1;
                Menuinst.Tcolor1 = Color.Yellow;

            }




            if (SaveGameInst.Trophy1Unlocked == 1)
            {

                Menuinst.Tcolor1 = Color.Yellow;

            }





            if (Trophy2Unlocked)
            {
                SaveGameInst.Trophy2Unlocked = 1;
                Menuinst.Tcolor2 = Color.Yellow;

            }
            if (SaveGameInst.Trophy2Unlocked == 1)
            {
                Menuinst.Tcolor2 = Color.Yellow;

            }



            if (Trophy3Unlocked)
            {
                SaveGameInst.Trophy3Unlocked = 1;
                Menuinst.Tcolor3 = Color.Yellow;

            }
            if (SaveGameInst.Trophy3Unlocked == 1)
            {
                Menuinst.Tcolor3 = Color.Yellow;

            }


            if (Trophy4Unlocked)
            {
                SaveGameInst.Trophy4Unlocked = 1;
                Menuinst.Tcolor4 = Color.Yellow;

            }
            if (SaveGameInst.Trophy4Unlocked == 1)
            {
                Menuinst.Tcolor4 = Color.Yellow;

            }



            // Trophies 5 and 6 are not written to SaveGameInst here. Their persisted state comes
            // from the stored high scores checked below.
            if (Trophy5Unlocked)
            {
                Menuinst.Tcolor5 = Color.Yellow;
                ShowTrop = true;
            }

            if ((SaveGameInst.highScore >= 50000) || (SaveGameInst.highScore2 >= 50000) ||
                (SaveGameInst.highScore3 >= 50000) || (SaveGameInst.highScore4 >= 50000) ||
                (SaveGameInst.TempushighScore >= 50000) || (SaveGameInst.TempushighScore2 >= 50000) ||
                (SaveGameInst.TempushighScore3 >= 50000) || (SaveGameInst.TempushighScore4 >= 50000))
            {

                Menuinst.Tcolor5 = Color.Yellow;

            }


            if (Trophy6Unlocked)
            {
                Menuinst.Tcolor6 = Color.Yellow;
                ShowTrop2 = true;

            }





            if ((SaveGameInst.highScore >= 100000) || (SaveGameInst.highScore2 >= 100000) ||
                    (SaveGameInst.highScore3 >= 100000) || (SaveGameInst.highScore4 >= 100000) ||
                    (SaveGameInst.TempushighScore >= 100000) || (SaveGameInst.TempushighScore2 >= 100000) ||
                    (SaveGameInst.TempushighScore3 >= 100000) || (SaveGameInst.TempushighScore4 >= 100000))
            {

                Menuinst.Tcolor6 = Color.Yellow;

            }
        }


        /// <summary>
        /// Applies a back-buffer size and returns true, or returns false without touching the
        /// graphics settings. In windowed mode any size up to the current desktop mode is accepted;
        /// for example, 800×480 on a 1920×1080 desktop passes. Full screen needs an exact width and
        /// height match among the adapter's supported modes.
        /// </summary>
        private bool InitGraphicsMode(int iWidth, int iHeight, bool bFullScreen)
        {
            

            if (!bFullScreen)
            {

                if ((iWidth <= GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Width)
                    && (iHeight <= GraphicsAdapter.DefaultAdapter.CurrentDisplayMode.Height))
                {

                    graphics.PreferredBackBufferWidth = iWidth;
                    graphics.PreferredBackBufferHeight = iHeight;
                    graphics.IsFullScreen = bFullScreen;
                    graphics.ApplyChanges();
                    return (true);
                }

            }
            else
            {
               
                foreach (DisplayMode dm in GraphicsAdapter.DefaultAdapter.SupportedDisplayModes)
                {
                    if ((dm.Width == iWidth) && (dm.Height == iHeight))
                    {
                       
                        graphics.PreferredBackBufferWidth = iWidth;
                        graphics.PreferredBackBufferHeight = iHeight;
                        graphics.IsFullScreen = bFullScreen;
                        graphics.ApplyChanges();
                        return (true);
                    }

                }



            }
            return (false);
        }







        /// <summary>
        /// Completes the keyboard dialog through Guide.EndShowKeyboardInput and stores the entered
        /// name as the high-score name for the current GameMode. An empty or null entry is replaced
        /// with "Flump". The mode is also copied to Rivalinst.GameMode. For a GameMode other than 1
        /// or 2, nothing runs, including the End call.
        /// </summary>
        public void OnEndShowKeyboardInput(IAsyncResult result)
        {

            if (GameMode == 1)
            {
                String Name = Guide.EndShowKeyboardInput(result);
                if (Name == null || Name == "")
                    Name = "Flump";


                // The string will be null if the user cancelled the dialog
                SaveGameInst.HighNameArcade = Name;
                Rivalinst.GameMode = 1;


            }
            if (GameMode == 2)
            {

                String Name = Guide.EndShowKeyboardInput(result);
                if (Name == null || Name == "")
                    Name = "Flump";


                // The string will be null if the user cancelled the dialog
                SaveGameInst.HighNameBlack = Name;


                Rivalinst.GameMode = 2;



            }
            
        }
        /// <summary>
        /// Draws the Trial texture stretched into a fixed 260×50 rectangle at (190, 150) with the
        /// caller's batch, inside its own Begin/End pair.
        /// </summary>
        public void ShowTrial(SpriteBatch spritebatch)
        { 


        spritebatch.Begin();
        
            spritebatch.Draw(Trial, new Rectangle(190, 150, 260, 50), Color.White);
        spritebatch.End();
        }

        /// <summary>
        /// Draws ExitSplash in the same fixed rectangle as ShowTrial, but with the MenuBatch field
        /// rather than a passed batch.
        /// </summary>
        public void ExitSplashMethod()
        {
            MenuBatch.Begin();
            MenuBatch.Draw(ExitSplash, new Rectangle(190, 150, 260, 50), Color.White);
            MenuBatch.End();  
        
        } 




    } 
}
