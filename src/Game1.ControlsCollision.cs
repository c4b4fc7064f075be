/*
 * Reads the controlling player's gamepad each frame to start a run, move the player inside a fixed
 * box, fire a screen-clearing bomb and build up automatic shots. It then tests the player's
 * rectangles against power-ups, the math-question pickup and its decoys, and every enemy group.
 * Any enemy hit sets CollisionDetect, which freezes movement, bombs and shot counting. The hit
 * branch then plays the explosion, and once ColorTick reaches 50 it sets CollisionDetect2. After
 * TimerTick passes 10 that flag recovers the player and clears both flags. Floating "+/- sec"
 * popups share one slot index, MainTextUpTicker, into the parallel TimerUpAmount, TextUpBool and
 * TextUpColor arrays.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ProjectMercury; 
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;

namespace WindowsGame4
{
    public partial class Game1 : Microsoft.Xna.Framework.Game
    {
        //Methods

        private void MainControls()
        {
            //A Button-Start Game
            if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed && previousGamePadState.Buttons.A == ButtonState.Released && Textinst.TextTick >= 80)
            {
                // Comparing the current button with previousGamePadState makes this fire only on
                // the frame A goes down, and TextTick must have reached 80 first. GameReset runs
                // before the flags are cleared. StartGame then opens the bomb and shooting checks
                // below.
                Textinst.Reload = true;
                GameReset();
                GameOver = false;
                MenuOn = false;
                Pause = false;
                Textinst.StartGame = true;
            }

            //B Button
            if (GamePad.GetState(controllingPlayer).Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released && Textinst.TextTick >= 80)
            {
                // The same B press edge is also tested further down as a bomb trigger, so one
                // press can both set Reload and drop a bomb.
                Textinst.Reload = true;
            }

            //Movement
            if (SwitchControls == false)
            {
                // The stick is read from the cached currentGamePadState, while the D-pad is polled
                // fresh each time. Any positive stick X counts, with no dead zone applied here.
                if (currentGamePadState.ThumbSticks.Left.X > 0f || GamePad.GetState(controllingPlayer).DPad.Right == ButtonState.Pressed)
                {
                    // Position is the player's horizontal coordinate and the right limit is
                    // checked before stepping. With Position 437 and MoveSpeed 5 the player ends
                    // at 442, so the limit can be passed by up to MoveSpeed - 1.
                    if (Oncominginst.Position < 440 && CollisionDetect == false && GameOver == false)
                    {
                        // PlayerSource.Y picks the sprite-sheet row, and each row is 68 pixels
                        // tall: row 2 faces right, row 1 faces left and row 0 is idle.
                        Oncominginst.PlayerSource.Y = 2 * 68;
                        // Position, PlayerRec and the shot rectangles all move by the same
                        // MoveSpeed so the shots stay lined up with the player.
                        Oncominginst.Position = (Oncominginst.Position + MoveSpeed);

                        Oncominginst.shootrec.X += MoveSpeed;
                        Oncominginst.shootrec2.X += MoveSpeed;
                        Oncominginst.shootrec3.X += MoveSpeed;
                        // The second set of shot rectangles follows the player only when Duel is
                        // false.
                        if (Oncominginst.Duel == false)
                        {
                            Oncominginst.Secondshootrec.X += MoveSpeed;
                            Oncominginst.Secondshootrec2.X += MoveSpeed;
                            Oncominginst.Secondshootrec3.X += MoveSpeed;
                        }
                        Oncominginst.PlayerRec.X += MoveSpeed;
                    }
                }

                if (currentGamePadState.ThumbSticks.Left.X < 0f || GamePad.GetState(controllingPlayer).DPad.Left == ButtonState.Pressed)
                {
                    // The left limit is Position > 200, so horizontal travel runs roughly from 200
                    // to 440.
                    if (Oncominginst.Position > 200 && CollisionDetect == false && GameOver == false)
                    {
                        Oncominginst.PlayerSource.Y = 68;
                        Oncominginst.Position = (Oncominginst.Position - MoveSpeed);

                        Oncominginst.PlayerRec.X -= MoveSpeed;

                        Oncominginst.shootrec.X -= MoveSpeed;
                        Oncominginst.shootrec2.X -= MoveSpeed;
                        Oncominginst.shootrec3.X -= MoveSpeed;
                        if (Oncominginst.Duel == false)
                        {
                            Oncominginst.Secondshootrec.X -= MoveSpeed;
                            Oncominginst.Secondshootrec2.X -= MoveSpeed;
                            Oncominginst.Secondshootrec3.X -= MoveSpeed;
                        }
                    }
                }
                // A negative stick Y means down, because XNA reports stick Y as positive upward
                // while screen Y grows downward. OldSchool turns vertical movement off entirely.
                if (currentGamePadState.ThumbSticks.Left.Y < 0f || GamePad.GetState(controllingPlayer).DPad.Down == ButtonState.Pressed)
                {
                    if (Oncominginst.Position2 < 400 && CollisionDetect == false && GameOver == false && OldSchool == false)
                    {
                        // Vertical movement changes only Position2 and PlayerRec.Y; the shot
                        // rectangles are not moved vertically.
                        Oncominginst.Position2 = (Oncominginst.Position2 + MoveSpeed);
                        Oncominginst.PlayerRec.Y += MoveSpeed;
                    }
                }
                if (currentGamePadState.ThumbSticks.Left.Y > 0f || GamePad.GetState( controllingPlayer).DPad.Up == ButtonState.Pressed)
                {
                    // The top limit is Position2 > 50, and the bottom limit above is Position2 <
                    // 400.
                    if (CollisionDetect == false && GameOver == false && Oncominginst.Position2 > 50 && OldSchool == false)
                    {
                        Oncominginst.Position2 = (Oncominginst.Position2 - MoveSpeed);
                        Oncominginst.PlayerRec.Y -= MoveSpeed;
                    }
                }
                // The idle row is chosen only when stick X is exactly zero and no D-pad direction
                // is held. Holding the stick purely up or down therefore still shows the idle row.
                if (currentGamePadState.ThumbSticks.Left.X == 0f)
                {
                    if (GamePad.GetState(controllingPlayer).DPad.Up == ButtonState.Released
                        && GamePad.GetState(controllingPlayer).DPad.Down == ButtonState.Released
                        && GamePad.GetState(controllingPlayer).DPad.Left == ButtonState.Released
                        && GamePad.GetState(controllingPlayer).DPad.Right == ButtonState.Released)
                    {
                        Oncominginst.PlayerSource.Y = 0 * 68;
                    }
                }
            }

            // Because && binds tighter than ||, each button is tested on its own press edge.
            // Either a B press or a right-shoulder press drops a bomb.
            if (GamePad.GetState(controllingPlayer).Buttons.B == ButtonState.Pressed && previousGamePadState.Buttons.B == ButtonState.Released
                || GamePad.GetState(controllingPlayer).Buttons.RightShoulder == ButtonState.Pressed && previousGamePadState.Buttons.RightShoulder == ButtonState.Released)
            {
                // A bomb needs at least one in stock, no active hit, a started and unfinished
                // game, and BombShow false. Since BombShow is set true below, a second press
                // cannot fire while the bomb is still showing.
                if (Oncominginst.BombCount > 0 && CollisionDetect == false && GameOver == false && Textinst.StartGame == true && Oncominginst.BombShow == false)
                {
                    // The do-while sets exactly 48 ShowPart entries, indices 0 to 47.
                    int partIndex = 0;
                    do
                    {
                        Rivalinst.ShowPart[partIndex] = true;
                        partIndex += 1;
                    }
                    while (partIndex < 48);
                    int x;
                    Destroy.Play();
                    // Popup slot selection: above 20 wraps to 1, then the index is incremented, so
                    // this path uses slots 2 to 21. For example, 21 wraps to 1 and becomes 2.
                    if (MainTextUpTicker > 20)
                    {
                        MainTextUpTicker = 1;
                    }
                    MainTextUpTicker += 1;
                    // Each bomb shows a red "-2 sec" popup and takes two seconds off IntTimer.
                    TimerUpAmount[MainTextUpTicker] = "-2 sec";
                    TextUpBool[MainTextUpTicker] = true;
                    TextUpColor[MainTextUpTicker].R = 255;
                    TextUpColor[MainTextUpTicker].G = 0;
                    TextUpColor[MainTextUpTicker].B = 0;
                    Textinst.IntTimer -= 2;
                    
                    // In DebugMode the bomb count is not reduced.
                    if(DebugMode == false)
                        Oncominginst.BombCount--;
                    Oncominginst.BombShow = true;
                    
                    // The bound is inclusive, so BirdAmount + 1 slots are visited. Birds below Y
                    // -50 are sent to Y 1000, and the bird hit flags sit at EnemyHit index x + 20.
                    for (x = 0; x <= Rivalinst.BirdAmount; ++x)
                    {
                        if (Rivalinst.BirdRec[x].Y > -50 && Rivalinst.BirdOn == true)
                        {
                            Destroy.Play();
                            Rivalinst.BirdRec[x].Y = 1000;
                            Rivalinst.EnemyHit[x + 20] = true;
                            // Bomb kills score only while neither boss is active, and the same
                            // rule applies to every enemy below.
                            if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                            {
                                Textinst.IntScore = Textinst.IntScore + 50;
                            }

                            Rivalinst.ShowCoin = true;
                        }
                        // PowerUpNumber rises once per slot visited, whether or not that bird was
                        // hit.
                        Rivalinst.PowerUpNumber += 1;
                    }
                    
                    // Geishas must be on screen (Y > 0), score 100 each, and use EnemyHit slots 1
                    // and 2.
                    if (Rivalinst.GeishaRec.Y > 0 && Rivalinst.GeishaOn == true)
                    {
                        Destroy.Play();
                        Rivalinst.GeishaRec.Y = 1000;
                        Rivalinst.EnemyHit[1] = true;
                        if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                        {
                            Textinst.IntScore = Textinst.IntScore + 100;
                        }

                        Rivalinst.ShowCoin = true;
                    }
                    if (Rivalinst.Geisha2Rec.Y > 0 && Rivalinst.GeishaOn == true)
                    {
                        Destroy.Play();
                        Rivalinst.Geisha2Rec.Y = 1000;
                        Rivalinst.EnemyHit[2] = true;
                        if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                        {
                            Textinst.IntScore = Textinst.IntScore + 100;
                        }

                        Rivalinst.ShowCoin = true;
                    }
                    if (Rivalinst.NinjaRec.Y > 0 && Rivalinst.NinjaOn == true)
                    {
                        Destroy.Play();
                        // Ninjas use EnemyHit slots 3 and 4 and score 200 each. They are sent to X
                        // 1000, not Y 1000 like the other enemies.
                        Rivalinst.NinjaRec.X = 1000;
                        Rivalinst.EnemyHit[3] = true;
                        if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                        {
                            Textinst.IntScore = Textinst.IntScore + 200;
                        }

                        Rivalinst.ShowCoin = true;
                    }
                    if (Rivalinst.NinjaRec2.Y > 0 && Rivalinst.NinjaOn == true)
                    {
                        Destroy.Play();
                        Rivalinst.NinjaRec2.X = 1000;
                        Rivalinst.EnemyHit[4] = true;
                        if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                        {
                            Textinst.IntScore = Textinst.IntScore + 200;
                        }

                        Rivalinst.ShowCoin = true;
                    }
                    
                    // Hornets use EnemyHit from index 5 upward and score 50 each, and no destroy
                    // sound plays per hornet. PowerUpNumber again counts every slot visited.
                    for (x = 0; x <= Rivalinst.HornetAmount; ++x)
                    {
                        if (Rivalinst.HornetRec[x].Y > 0 && Rivalinst.HornetOn == true)
                        {
                            Rivalinst.HornetRec[x].Y = 1000;
                            Rivalinst.EnemyHit[x + 5] = true;
                            if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                            {
                                Textinst.IntScore = Textinst.IntScore + 50;
                            }

                            Rivalinst.ShowCoin = true;
                        }
                        Rivalinst.PowerUpNumber += 1;
                    }
                    
                    // Pattern 2 and pattern 3 enemies are sent off screen with no score. Both
                    // arrays use the Pattern3Amount bound, inclusive.
                    for (x = 0; x <= Rivalinst.Pattern3Amount; ++x)
                    {
                        Rivalinst.RivalY[x] = 1000;
                        Rivalinst.Pattern3Rec[x].Y = 1000;

                        Rivalinst.Pattern2Rec[x].Y = 1000;
                    }
                }
            }

            //Shoot
            if (GamePad.GetState(controllingPlayer).Buttons.A == ButtonState.Pressed ||
                GamePad.GetState(controllingPlayer).Triggers.Right > 0 || GamePad.GetState(controllingPlayer).Triggers.Left > 0)
            {
                // Holding A or either trigger adds to BTick on every frame, not just the press
                // edge, but only during live play with no active hit.
                if (CollisionDetect == false && Textinst.StartGame == true && GameOver == false)
                {
                    BTick += 1;
                }
            }
            // When BTick reaches 4 a shot fires, so a held button shoots on every fourth counted
            // frame. BTick is not cleared on release, so a partial count carries over to the next
            // press. While Pacify is true BTick keeps growing, so the first frame after Pacify
            // clears fires at once.
            if (BTick > 3 && GameOver == false && Textinst.StartGame == true && Rivalinst.Pacify == false)
            {
                // The powered-up follow shot uses HyperSound in place of the normal shot sound.
                if (Oncominginst.PowerFollow == true)
                {
                    HyperSound.Play();
                }
                else
                    Shoot.Play();
                Oncominginst.ShotFired = true;
                BTick = 0;
            }
        }

        /// <summary>
        /// Runs the whole collision pass for the frame. Its results come out through shared fields
        /// such as CollisionDetect, the score and timer, and the power levels, rather than a return
        /// value.
        /// </summary>
        public void Collision(GameTime gameTime)
        {
            // x is the one index reused by every loop in this method and is set back to 0 between
            // loops.
            int x = 0;
            //Power Collect

            if (Oncominginst.Power1Rec.Intersects(Oncominginst.PlayerRec) || Oncominginst.Power1Rec.Intersects(Oncominginst.PlayerRec2) == true)
            {
                // ShotMode is capped at 4. The bonus check runs after the increment, so the pickup
                // that lifts ShotMode from 3 to 4 also scores 1000.
                if (Oncominginst.ShotMode < 4)
                {
                    Oncominginst.ShotMode += 1;
                }
                if (Oncominginst.ShotMode >= 4)
                {
                    Textinst.IntScore += 1000;
                }
                PickUp.Play();
                // LastPowerCollect records which of the three power items was taken last.
                Oncominginst.LastPowerCollect = 1;
                // ReturnShot is the shot level that a hit falls back to, capped at 4 the same way.
                if (Oncominginst.ReturnShot < 4)
                {
                    Oncominginst.ReturnShot += 1;
                }
                Oncominginst.ShowPower = false;
            }
            if (Oncominginst.Power2Rec.Intersects(Oncominginst.PlayerRec) || Oncominginst.Power2Rec.Intersects(Oncominginst.PlayerRec2) == true)
            {
                Oncominginst.LastPowerCollect = 2;
                // MoveSpeed is capped at 7, and the pickup that reaches 7 (from 6) also earns the
                // 1000 bonus.
                if (MoveSpeed < 7)
                {
                    MoveSpeed += 1;
                }
                if (MoveSpeed >= 7)
                {
                    Textinst.IntScore += 1000;
                }
                Oncominginst.ShowPower = false;
                PickUp.Play();
            }
            if (Oncominginst.Power3Rec.Intersects(Oncominginst.PlayerRec) || Oncominginst.Power3Rec.Intersects(Oncominginst.PlayerRec2) == true)
            {
                Oncominginst.LastPowerCollect = 3;
                // BombCount is capped at 3, with the same bonus once the cap is reached.
                if (Oncominginst.BombCount < 3)
                {
                    Oncominginst.BombCount += 1;
                }
                if (Oncominginst.BombCount >= 3)
                {
                    Textinst.IntScore += 1000;
                }
                Oncominginst.ShowPower = false;
                PickUp.Play();
            }
            // This is a do-while, so slot 0 is tested even when powerupamount is 0. The bound is
            // exclusive.
            do
            {
                if (Rivalinst.PowerUpRectangle[x].Intersects(Oncominginst.PlayerRec) || Rivalinst.PowerUpRectangle[x].Intersects(Oncominginst.PlayerRec2) == true)
                {
                    // Pickups only count while the player is not being hit and the game is not
                    // over.
                    if (CollisionDetect == false && GameOver == false)
                    {
                        if (Rivalinst.Boss1On == false && Rivalinst.Boss2On == false)
                        {
                            Textinst.IntScore += 25;
                        }
                        // A time pickup adds a second only in GameMode 2 when PowerUpOn is false.
                        if (GameMode == 2 && Rivalinst.PowerUpOn == false)
                        {
                            Textinst.IntTimer += 1;
                        }
                        if (Oncominginst.Survive == false)
                        {
                            // Each pickup widens the hyper bar by 2. From 0 it takes 49 pickups to
                            // reach 98, and the next pickup after that sets HyperOn. Survive mode
                            // never fills the bar.
                            if (Oncominginst.HyperRec.Width < 98 && HyperOn == false)
                            {
                                Oncominginst.HyperRec.Width += 2;
                            }
                            else
                                HyperOn = true;
                        }
                        // The collected pickup is moved to Y 1000 so it cannot be collected again
                        // on the next frame.
                        Rivalinst.PowerUpRectangle[x].Y = 1000;
                        if (MainTextUpTicker < 140)
                        {
                            if (MainTextUpTicker > 20)
                            {
                                MainTextUpTicker = 1;
                            }
                            MainTextUpTicker += 1;
                            TextUpColor[MainTextUpTicker].R = 255;
                            TextUpColor[MainTextUpTicker].G = 255;
                            TextUpColor[MainTextUpTicker].B = 255;
                            TimerUpAmount[MainTextUpTicker] = "+1 Sec";
                            TextUpBool[MainTextUpTicker] = true;
                        }
                    }
                }
                x += 1;
            }
            while (x < Rivalinst.powerupamount);
            x = 0;

            //MathQuestionPowerRectangle

            if (Oncominginst.Oncomingrec.Intersects(PowerUpInst.PowerUpRec))
            {
                // Touching the question pickup with the first player rectangle parks it at Y 800.
                // The first-number text is placed relative to that parked position, at X + 20 and
                // Y 830.
                PowerUpInst.PowerUpY = 800;
                Textinst.FirstNumberVector.X = PowerUpInst.PowerUpX + 20;
                Textinst.FirstNumberVector.Y = PowerUpInst.PowerUpY + 30;
                PowerUpInst.PowerUpSpeed = 3;
                // AnswerTick steps through the question. At 1 the shown number is stored as the
                // first operand and a new one is drawn after bumping the seed. At 2 it is stored
                // as the second operand and the decoys appear. At 3 the catch counts as a correct
                // answer.
                if (AnswerTick == 1)
                {
                    Collect.Play();
                    Textinst.IntDisp1 = Textinst.IntFirstNumber;
                    Rivalinst.seed += 1;
                    Textinst.IntFirstNumber = Rivalinst.randomiser(1, Textinst.Difficulty, Rivalinst.seed);
                }
                if (AnswerTick == 2)
                {
                    Collect.Play();
                    Textinst.IntDisp2 = Textinst.IntFirstNumber;
                    PowerUpInst.ShowDecoy = true;
                    Textinst.BooAnswer = true;
                }
                if (AnswerTick == 3)
                {
                    // A correct answer raises the multiplier by one, up to 5.
                    if (Textinst.IntMuliply < 5)
                    {
                        Textinst.IntMuliply += 1;
                    }
                    IsCorrect = true;
                    Textinst.CorrectRec.Y = Oncominginst.Oncomingrec.Y;
                    Textinst.CorrectRec.X = Oncominginst.Oncomingrec.X;
                    MathReset();
                }
                // AnswerTick is incremented after MathReset, so its value for the next question
                // depends on what MathReset leaves it at.
                AnswerTick += 1;
            }

            if (Oncominginst.Oncomingrec2.Intersects(PowerUpInst.PowerUpRec))
            {
                // Touching the pickup with the second rectangle respawns it at a random spot from
                // PowerUpSeed instead of parking it, and plays no collect sound.
                PowerUpInst.PowerUpY = Rivalinst.randomiser(-600, -500, PowerUpInst.PowerUpSeed);
                PowerUpInst.PowerUpX = Rivalinst.randomiser(210, 430, PowerUpInst.PowerUpSeed);
                PowerUpInst.PowerUpSpeed = 3;
                if (AnswerTick == 1)
                {
                    Textinst.IntDisp1 = Textinst.IntFirstNumber;
                    
                    Rivalinst.seed += 1;
                    // A new first number is drawn only when the respawn Y is above -50.
                    if (PowerUpInst.PowerUpY < -50)
                    {
                        Textinst.IntFirstNumber = Rivalinst.randomiser(1, Textinst.Difficulty, Rivalinst.seed);
                    }
                }
                if (AnswerTick == 2)
                {
                    Textinst.IntDisp2 = Textinst.IntFirstNumber;
                    PowerUpInst.ShowDecoy = true;
                    Textinst.BooAnswer = true;
                }
                if (AnswerTick == 3)
                {
                    if (Textinst.IntMuliply < 5)
                    {
                        Textinst.IntMuliply += 1;
                    }
                    IsCorrect = true;
                    Textinst.CorrectRec.Y = Oncominginst.Oncomingrec2.Y;
                    Textinst.CorrectRec.X = Oncominginst.Oncomingrec2.X;
                    MathReset();
                }
                AnswerTick += 1;
            }

            // Touching either decoy counts as a wrong answer. The multiplier drops to 1 (it is
            // never raised here), and the question is reset and advanced just like a correct
            // answer.
            if (Oncominginst.Oncomingrec.Intersects(PowerUpInst.Decoy1) || Oncominginst.Oncomingrec.Intersects(PowerUpInst.Decoy2))
            {
                if (Textinst.IntMuliply > 1)
                {
                    Textinst.IntMuliply = 1;
                }
                IsWrong = true;
                Textinst.CorrectRec.Y = Oncominginst.Oncomingrec.Y;
                Textinst.CorrectRec.X = Oncominginst.Oncomingrec.X;
                MathReset();
                AnswerTick += 1;
            }

            if (Oncominginst.Oncomingrec2.Intersects(PowerUpInst.Decoy1) || Oncominginst.Oncomingrec2.Intersects(PowerUpInst.Decoy2))
            {
                if (Textinst.IntMuliply > 1)
                {
                    Textinst.IntMuliply = 1;
                }
                IsWrong = true;
                Textinst.CorrectRec.Y = Oncominginst.Oncomingrec2.Y;
                Textinst.CorrectRec.X = Oncominginst.Oncomingrec2.X;
                MathReset();
                AnswerTick += 1;
            }
            
            //Hornet Collision 
            do
            {
                // The hornet loop uses an exclusive bound, unlike the inclusive bomb loops,
                // so the last slot the bomb clears is never checked here.
                if (Rivalinst.HornetRec[x].Intersects(Oncominginst.Oncomingrec))
                {
                    // DebugMode stops hornet contact from registering as a hit.
                    if (DebugMode != true)
                        CollisionDetect = true;
                }
                if (Rivalinst.HornetRec[x].Intersects(Oncominginst.Oncomingrec2))
                {
                    if (DebugMode != true)
                        CollisionDetect = true;
                }
                x += 1;
            }
            while (x < Rivalinst.HornetAmount);
            x = 0;

            // Bird Collision 
            do
            {
                // Unlike the hornet loop, this bound is inclusive, covering BirdAmount + 1 slots.
                if (Rivalinst.BirdRec[x].Intersects(Oncominginst.Oncomingrec))
                {
                    if (DebugMode != true)
                        CollisionDetect = true;
                }
                if (Rivalinst.BirdRec[x].Intersects(Oncominginst.Oncomingrec2))
                {
                    if (DebugMode != true)
                        CollisionDetect = true;
                }
                x += 1;
            }
            while (x <= Rivalinst.BirdAmount);
            x = 0;

            //Other Types of Enemies Collision. Geishas, Ninjas, Boss

            if (Rivalinst.NinjaRec.Intersects(Oncominginst.Oncomingrec))
            {
                // Ninja and geisha contact sets CollisionDetect with no DebugMode check, so these
                // still hit in debug mode.
                CollisionDetect = true;
            }
            if (Rivalinst.NinjaRec2.Intersects(Oncominginst.Oncomingrec))
            {
                CollisionDetect = true;
            }
            if (Rivalinst.GeishaRec.Intersects(Oncominginst.Oncomingrec))
            {
                CollisionDetect = true;
            }
            if (Rivalinst.Geisha2Rec.Intersects(Oncominginst.Oncomingrec))
            {
                CollisionDetect = true;
            }
            if (Rivalinst.NinjaRec.Intersects(Oncominginst.Oncomingrec2))
            {
                CollisionDetect = true;
            }
            if (Rivalinst.NinjaRec2.Intersects(Oncominginst.Oncomingrec2))
            {
                CollisionDetect = true;
            }
            if (Rivalinst.GeishaRec.Intersects(Oncominginst.Oncomingrec2))
            {
                CollisionDetect = true;
            }
            if (Rivalinst.Geisha2Rec.Intersects(Oncominginst.Oncomingrec2))
            {
                CollisionDetect = true;
            }
            // A boss can hit only when its color alpha is 255, fully opaque, so a fading boss is
            // passed through.
            if (Rivalinst.BossRec.Intersects(Oncominginst.Oncomingrec) && Rivalinst.BossColor.A > 254)
            {
                CollisionDetect = true;
            }
            if (Rivalinst.BossRec2.Intersects(Oncominginst.Oncomingrec) && Rivalinst.BossColor2.A > 254)
            {
                CollisionDetect = true;
            }
            if (Rivalinst.BossRec.Intersects(Oncominginst.Oncomingrec2) && Rivalinst.BossColor.A > 254)
            {
                CollisionDetect = true;
            }
            if (Rivalinst.BossRec2.Intersects(Oncominginst.Oncomingrec2) && Rivalinst.BossColor2.A > 254)
            {
                CollisionDetect = true;
            }


            //Main Collision Method
            do
            {
                // One inclusive loop to SpriteCount checks the Rivalrec, Pattern2Rec and
                // Pattern3Rec arrays at the same index for both player rectangles.
                if (Oncominginst.Oncomingrec.Intersects(Rivalinst.Rivalrec[x]))
                {
                    if (DebugMode != true)
                        CollisionDetect = true;
                }
                if (Oncominginst.Oncomingrec2.Intersects(Rivalinst.Rivalrec[x]))
                {
                    if (DebugMode != true)
                        CollisionDetect = true;
                }
                if (Oncominginst.Oncomingrec.Intersects(Rivalinst.Pattern2Rec[x]))
                {
                    if (DebugMode != true)
                        CollisionDetect = true;
                }
                if (Oncominginst.Oncomingrec2.Intersects(Rivalinst.Pattern2Rec[x]))
                {
                    if (DebugMode != true)
                        CollisionDetect = true;
                }
                if (Oncominginst.Oncomingrec.Intersects(Rivalinst.Pattern3Rec[x]))
                {
                    if (DebugMode != true)
                        CollisionDetect = true;
                }
                if (Oncominginst.Oncomingrec2.Intersects(Rivalinst.Pattern3Rec[x]))
                {
                    if (DebugMode != true)
                        CollisionDetect = true;
                }
                x += 1;
            }
            while (x <= Rivalinst.SpriteCount);

            //Collision with Player
            if (CollisionDetect == true)
            {
                // This block runs on every frame while CollisionDetect stays true. It also keeps
                // running during the CollisionDetect2 recovery below, until that clears the flag.
                ExploRec.X = Oncominginst.PlayerRec.X - 10;
                ExploRec.Y = Oncominginst.PlayerRec.Y;

                ExploRec2.X = Oncominginst.PlayerRec2.X - 10;
                ExploRec2.Y = Oncominginst.PlayerRec2.Y;

                // The explosion sheet moves 64 pixels to the next frame on every sixth call,
                // because OldExplosion runs from 1 up to 6 before the advance sets it back.
                if (OldExplosion > 5)
                {
                    ExploRecSource.X += 64;
                    OldExplosion = 0;
                }
                OldExplosion += 1;
                if (ParticleOptionTick == 2)
                {
                    // The explosion is drawn right here inside its own Begin/End pair, and only
                    // when ParticleOptionTick is 2. The second copy is drawn only in Duel.
                    RivalBatch.Begin();
                    RivalBatch.Draw(ExplosionText, ExploRec, ExploRecSource, Color.White);

                    if (Oncominginst.Duel == true)
                    {
                        RivalBatch.Draw(ExplosionText, ExploRec2, ExploRecSource, Color.White);
                    }
                    RivalBatch.End();
                }

                if (ScreenOptionTick == 1)
                {
                    Vibrate(0.3f, 0.3f);
                }
                // LaserVibe works as a once-per-hit latch. The penalties below run on the first
                // frame of a hit and then stop, and this method never sets LaserVibe back to
                // false.
                if (LaserVibe == false)
                {
                    HyperOn = false;
                    Oncominginst.PowerFollow = false;
                    Roadinst.PowerOn = false;
                    // Losing the powers drops ShotMode back to the stored ReturnShot level. All
                    // shot rectangles are parked just above the screen at Y -10.
                    Oncominginst.ShotMode = Oncominginst.ReturnShot;
                    Rivalinst.PowerUpOn = false;
                    HyperButton = false;
                    Oncominginst.ShowColorSwitch = false;
                    Oncominginst.HyperRec.Width = 0;

                    Oncominginst.Secondshootrec.Y = -10;
                    Oncominginst.Secondshootrec2.Y = -10;
                    Oncominginst.Secondshootrec3.Y = -10;

                    Oncominginst.shootrec.Y = -10;
                    Oncominginst.shootrec2.Y = -10;
                    Oncominginst.shootrec3.Y = -10;

                    Death.Play();

                    if (MainTextUpTicker > 20)
                    {
                        MainTextUpTicker = 1;
                    }

                    MainTextUpTicker += 1;
                    // The red "-10 sec" popup shows in every mode. The timer loses 10 only in
                    // GameMode 2 outside Survive, and in Survive it is set to zero, ending the
                    // clock.
                    TimerUpAmount[MainTextUpTicker] = "-10 sec";
                    TextUpBool[MainTextUpTicker] = true;
                    TextUpColor[MainTextUpTicker].R = 255;
                    TextUpColor[MainTextUpTicker].G = 0;
                    TextUpColor[MainTextUpTicker].B = 0;

                    if ((GameMode == 2 && Oncominginst.Survive == false)) 
                    {
                        Textinst.IntTimer -= 10;
                    }
                    if (Oncominginst.Survive == true) 
                    {
                        Textinst.IntTimer = 0;
                    }

                    // Both particle bursts fire at the two player rectangles, even when Duel is
                    // false.
                    Explosion2.Trigger(new Vector2(Oncominginst.Oncomingrec.X, Oncominginst.Oncomingrec.Y));
                    Explosion.Trigger(new Vector2(Oncominginst.Oncomingrec2.X, Oncominginst.Oncomingrec2.Y));
                }
                LaserVibe = true;

                LevelUp = 0;
                // Each hit frame freezes the question pickup and resets the level-up and
                // AnotherTick counters.
                PowerUpInst.PowerUpSpeed = 0;
                AnotherTick = 0;
                Oncominginst.ShowPower = false;

                Rivalinst.ShowPart[0] = true;
                // Explosion slot 0 is given a 65 by 80 source frame and drawn over the first
                // player rectangle.
                Rivalinst.ExplosionSource[0].Width = 65;
                Rivalinst.ExplosionSource[0].Height  = 80;
                Rivalinst.Explode(RivalBatch, Oncominginst.Oncomingrec, 0, gameTime);

                // When ColorTick reaches 50 the player is moved back to the start: Position 310 is
                // within the 200 to 440 range and Position2 400 is the bottom limit. The road is
                // reset and recovery begins. ColorTick becomes 1 right after this, not 0.
                if (ColorTick == 50)
                {
                    Oncominginst.Position = 310;
                    Oncominginst.Position2 = 400;
                    Oncominginst.Position3 = 350;
                    Oncominginst.Position4 = 400;
                    Roadinst.settings();
                    Rivalinst.expltick[0] = 0;
                    Rivalinst.ShowPart[0] = true;
                    CollisionDetect2 = true;
                    ColorTick = 0;
                }
                ColorTick += 1;
            }
            if (CollisionDetect2 == true)
            {
                // Recovery runs at the same time as the hit block above. On the eleventh frame
                // TimerTick passes 10 and the player comes back.
                TimerTick += 1;
                if (TimerTick > 10)
                {
                    // Recovery moves on to a fresh question, parks the pickup at Y 900 and clears
                    // CollisionDetect, which unfreezes movement, bombs and shooting.
                    MathReset();
                    AnswerTick += 1;
                    PowerUpInst.PowerUpY = 900;
                    Rivalinst.setter();
                    CollisionDetect = false;
                    Vibe = true;
                    TimerTick = 0;

                    // Each death costs one level of each power, with floors. ShotMode stays at
                    // least 1 (and is not lowered in Survive), ReturnShot stays at least 1, and
                    // MoveSpeed stays at least 4, so 7 becomes 6 but 4 stays 4.
                    if (Oncominginst.ShotMode > 1 && Oncominginst.Survive == false)
                    {
                        Oncominginst.ShotMode -= 1;
                    }

                    if (Oncominginst.ReturnShot > 1)
                    {
                        Oncominginst.ReturnShot -= 1;
                    }

                    if (MoveSpeed > 4)
                    {
                        MoveSpeed -= 1;
                    }

                    x = 0;
                    // Setting alpha to 0 in all 51 popup color slots, 0 to 50, hides every
                    // floating popup still showing. This covers slots 2 to 21, which are the ones
                    // used above.
                    do
                    {
                        TextUpColor[x].A = 0;
                        x += 1;
                    }
                    while (x < 51);

                    CollisionDetect2 = false;
                    ExploRecSource.X = 0;
                    // A life is taken only in GameMode 1, only outside DebugMode and only while
                    // IntLives is below 5.
                    if (GameMode == 1 && Textinst.IntLives < 5 && DebugMode != true)
                    {
                        Textinst.IntLives -= 1;
                    }
                    // The explosion animation is rewound to its first frame for the next hit.
                    Rivalinst.ExplosionSource[0].X = 0;
                    Rivalinst.ShowPart[0] = true;
                }
            }
        }
    }
}
