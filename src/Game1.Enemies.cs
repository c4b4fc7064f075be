/*
 * Runs the enemy side of each frame. It resolves shots and draws the rival sprites. In mode 2 it
 * runs the two-player countdown. It blinks a boss warning, sets which enemies and speeds are
 * active for the current stage, moves to the next stage once the score passes a threshold, and
 * draws score and feedback text. Stage state lives in shared fields, chiefly GameLoop, LevelupSet,
 * LevelUpAmount and FirstloopComplete, and each call rewrites the Rivalinst settings for the
 * current GameLoop. Counters such as ShowTimerTick, blink, CorrectTick and WrongTick persist
 * across calls, so those timings are counted in calls, not seconds. TheParticleEffects triggers,
 * advances and renders particle effects using elapsed seconds, and DrawTimerTexts moves and fades
 * twenty slots of floating timer labels.
 */
#region Using Statements
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using ProjectMercury;
#endregion

namespace WindowsGame4
{
    public partial class Game1 : Microsoft.Xna.Framework.Game //Everything is in the GAME1 class for simplification
    {
        /// <summary>
        /// Each call runs its steps in a fixed order: shot collision, sprite drawing, the mode 2
        /// timer, the boss warning, stage setup, the level-up check, score multipliers and feedback
        /// text. The stage blocks come before the level-up check, so the LevelupSet used to raise
        /// the threshold is the one the current stage has just set.
        /// </summary>
        public void EnemyControls(GameTime gameTime)
        {
            ShotCollision();
            // The mode is copied into the rival object before any of its draw calls below.
            Rivalinst.GameMode = GameMode;


            // Pause follows PowerUpOn on every call, so it clears on the first call after the
            // power-up ends.
            if (Rivalinst.PowerUpOn) { Textinst.Pause = true; }
            else { Textinst.Pause = false; }

            // Draw and Bird1 run on every call, even in pacify mode. The remaining enemy sprites
            // are drawn only while Pacify is false.
            Rivalinst.Draw(OncomingBatch,gameTime);
            Rivalinst.Bird1(RivalBatch,gameTime);
            

            if (!Rivalinst.Pacify) 
            {
                Rivalinst.BossSprite(RivalBatch, gameTime);
                Rivalinst.BossSprite2(RivalBatch, gameTime);
                Rivalinst.Geisha1(RivalBatch, gameTime);
                Rivalinst.Geisha2(RivalBatch, gameTime);
                Rivalinst.Hornet1(RivalBatch, gameTime);
                Rivalinst.Ninja1(RivalBatch, gameTime);
                Rivalinst.Ninja2 (RivalBatch, gameTime);
            }
            else if (!CollisionDetect) 
            {
                // In pacify mode the score rises by 6 per call while no collision is flagged, so
                // 60 such calls add 360 points. These points feed the same LevelUpAmount check
                // further down.
                Textinst.IntScore +=6; 
            }
                // Mode 2 shows two countdown readouts, one per player rectangle, each placed 15 px
                // below its rectangle's Y.
                if (GameMode == 2)
                {
                    Textinst.TimerPos.Y = Oncominginst.Oncomingrec.Y+15;
                     DuoVec.Y = Oncominginst.Oncomingrec2.Y+15;
                    // Values above 99 have three digits, so both readouts shift 18 px left instead
                    // of 12.
                    if (Textinst.IntTimer > 99) 
                    {
                        Textinst.TimerPos.X = Oncominginst.Oncomingrec.X-18;
                        DuoVec.X = Oncominginst.Oncomingrec2.X - 18;
                    }
                    else 
                    {
                        Textinst.TimerPos.X = Oncominginst.Oncomingrec.X-12; 
                        DuoVec.X = Oncominginst.Oncomingrec2.X - 12;
                    }
                    // The batch is closed again right after drawing at DuoVec, because
                    // DrawTimerTexts calls Begin on the same SpriteBatch, and a SpriteBatch can't
                    // be begun twice.
                    TextBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    TextBatch.DrawString(Textinst.Font3, "" + Textinst.IntTimer, DuoVec, Textinst.TimerColor);
                    TextBatch.End();
                    Textinst.ShowTimer(TextBatch);
                    

                    DrawTimerTexts(TextBatch);


                    ShowTimerTick++; //Slows down timer so effects last longer in multiplayer
                    // TimerDown is the number of calls between decrements, chosen from the current
                    // value: 20 at 10 or less, 15 for 11 to 50, 10 for 51 to 100 and 5 above 100.
                    // A high timer therefore drains fastest.
                    if(Textinst.IntTimer <= 10){
                        TimerDown = 20;
                    }
                    if (Textinst.IntTimer > 10 && Textinst.IntTimer <= 50) {
                      TimerDown = 15;
                    }
                    if (Textinst.IntTimer > 50 && Textinst.IntTimer <= 100) {
                        TimerDown = 10;
                    }
                    if (Textinst.IntTimer > 100) {
                        TimerDown = 5;
                    }
                    // The test is strict and the tick restarts at 0, so a decrement comes every
                    // TimerDown+1 calls; at IntTimer 8 that is every 21 calls. The tick is reset
                    // even when a power-up or collision blocks the decrement, so those calls are
                    // lost rather than deferred. The timer never drops below 0.
                    if (ShowTimerTick > TimerDown && Textinst.IntTimer >0)
                    {
                        if (!Rivalinst.PowerUpOn && !CollisionDetect)
                        {
                            Textinst.IntTimer--;
                        }
                         ShowTimerTick = 0;
                    }
                }
            

            // The warning needs either boss alpha above 50 and both bosses below the upper limits,
            // under 250 for BossColor and under 240 for BossColor2.
            if ((Rivalinst.BossColor.A > 50 || Rivalinst.BossColor2.A > 50)) //Boss warning message appears one enemy is comning
            {
                if (Rivalinst.BossColor2.A < 240 && Rivalinst.BossColor.A < 250) 
                {
                    OncomingBatch.Begin();
                    // blink counts 0 to 20 and then wraps, so the image shows for 15 of every 21
                    // calls. In BossMode nothing is drawn, but blink still advances.
                    if (blink < 15 && !BossMode) { OncomingBatch.Draw(Warning, new Rectangle(190, 150, 250, 100), Color.White); }
                    OncomingBatch.End();
                    blink++;
                    if (blink > 20) { blink = 0; }
                }
            }
           

            // The stage blocks are checked in ascending GameLoop order and reapply their settings
            // on every call while that stage holds. A block that moves GameLoop forward, such as 1
            // to 5 in boss mode, lets the target block run in this same call, after the jumping
            // block's own assignments. Stage 21 moves backwards, so its target first runs on the
            // next call.
            if (GameLoop == 1) 
            {
                Rivalinst.Boss5On = false;
                Rivalinst.Boss2Pattern = false;
                Rivalinst.ShowDefender = true;
                Rivalinst.BirdOn = true;
                Rivalinst.GeishaOn = false;
                Rivalinst.NinjaOn = false;
                Rivalinst.HornetOn = false;
                Rivalinst.Boss1On =  false;
                Rivalinst.Boss2On = false;
                Rivalinst.Boss3On = false;
                // Opening-stage pattern values depend on difficulty: beginner gets 5 sprites
                // instead of 15 and game speed 4 instead of 5.
                if (!Rivalinst.Pacify)
                {
                    LevelupSet = 1000;
                        if (Menuinst.BegginerOn)
                        {
                            Rivalinst.GeishaSpeed = 2; //Increasing values for pattern 1
                            Rivalinst.GameSpeed = 4;
                            Rivalinst.MinSpeed = 2;
                            Rivalinst.PossPattern1Angle = 3;
                            Rivalinst.Pattern3Amount = 7;
                            Rivalinst.SpriteCount = 5;
                            Rivalinst.PossPat3Angle = 5;
                        }
                        else
                        {
                            Rivalinst.GeishaSpeed = 2;
                            Rivalinst.GameSpeed = 5;
                            Rivalinst.MinSpeed = 2;
                            Rivalinst.PossPattern1Angle = 3;
                            Rivalinst.Pattern3Amount = 15;
                            Rivalinst.SpriteCount = 15;
                            Rivalinst.PossPat3Angle = 7;
                        }
                        // The stage 5 block comes later in this method, so the jump takes effect
                        // in this same call.
                        if (BossMode) { GameLoop = 5; } //If boss mode level loops straight to boss battle
                    }
                // Pacify keeps the 1000-point step but leaves every pattern value as it was.
                if (Rivalinst.Pacify) 
                {
                    LevelupSet = 1000;
                }
            }
            // Stages 2 to 4 add enemy types one at a time. On the first loop their score step
            // doubles each stage (2000, 4000, 8000). Once FirstloopComplete is set, every stage
            // that assigns LevelupSet uses 20000.
            if (GameLoop == 2)
            {
                   Rivalinst.Boss5On = false;
                   Rivalinst.BirdOn = true;
                   Rivalinst.GeishaOn = true;
                   Rivalinst.NinjaOn = false;
                   Rivalinst.HornetOn = false;
                   Rivalinst.Boss1On = false;
                   Rivalinst.Boss2On = false;
                   Rivalinst.Boss3On = false;
                if (Menuinst.BegginerOn)
                {
                    Rivalinst.PossPat3Angle = 5;
                }
                else
                {
                    Rivalinst.PossPat3Angle = 7;
                }
                if (!FirstloopComplete) 
                    { LevelupSet = 2000; }
                else
                    { LevelupSet = 20000; }
            }
            // Only the four enemy flags and the step change here, so the boss flags, speeds and
            // PossPat3Angle carry over from stage 2.
            if (GameLoop == 3) 
            {
                   Rivalinst.BirdOn = false;
                   Rivalinst.GeishaOn = true;
                   Rivalinst.NinjaOn = true;
                   Rivalinst.HornetOn = true;
                if (!FirstloopComplete) 
                    { LevelupSet = 4000; }
                else
                    { LevelupSet = 20000; }
            }
            if (GameLoop == 4) 
            {
                   Rivalinst.BirdOn = true;
                   Rivalinst.GeishaOn = true;
                   Rivalinst.NinjaOn = true;
                   Rivalinst.HornetOn = true;
                if (!FirstloopComplete) 
                    { LevelupSet = 8000; }
                else
                    { LevelupSet = 20000; }
            }
            // This is the first boss stage. With OldSchool set, GameLoop becomes 6 but the rest of
            // this block still runs, and then stage 6 runs in the same call and reassigns most
            // enemy flags. Values stage 6 doesn't touch, such as BossResetHealth and the beginner
            // speeds, keep what this block set.
            if (GameLoop == 5) 
            {
                Rivalinst.Boss5On = false;
                Rivalinst.BossResetHealth = 100;
                if (OldSchool) { GameLoop = 6; }
                if (Rivalinst.BossColor.A > 250) { Rivalinst.GeishaBulletSwitch = false; }
                
                Rivalinst.Boss2Pattern = false;
                Rivalinst.BirdOn = false;
                       Rivalinst.GeishaOn = false;
                       Rivalinst.NinjaOn = false;
                       Rivalinst.HornetOn = false;
                       Rivalinst.Boss1On = true;
                       Rivalinst.Boss2On = false;
                       Rivalinst.Boss3On = false;
                    // Only beginner difficulty changes speeds here. On normal difficulty,
                    // GameSpeed, MinSpeed and the angle keep whatever earlier stages or the loop
                    // step left.
                    if (Menuinst.BegginerOn) 
                       {
                           Rivalinst.GeishaSpeed = 4;
                           Rivalinst.GameSpeed = 4;
                           Rivalinst.MinSpeed = -4;
                           Rivalinst.PossPattern1Angle = 4;
                       }
                if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
            }
            // This runs on every call while GameLoop is 6, so ninjaHealth and NinjaResetHealth are
            // held at 50 for the whole stage, not just set on entry.
            if (GameLoop == 6) 
            {
                        // In boss mode stage 6 only passes on to 8, but the rest of this block
                        // still runs first, and stage 8 then runs in the same call.
                        if (BossMode) { GameLoop = 8; }
                       if (Menuinst.BegginerOn)
                       {
                          Rivalinst.Pattern3Amount = 15;
                          Rivalinst.SpriteCount = 15;
                       }
                       else 
                       {
                           Rivalinst.Pattern3Amount = 25;
                           Rivalinst.SpriteCount = 25;
                       }
                       Rivalinst.ShowDefender = false;
                       Rivalinst.BirdOn = true;
                       Rivalinst.GeishaOn = true;
                       Rivalinst.NinjaOn = false;
                       Rivalinst.HornetOn = true;
                       Rivalinst.Boss1On = false;
                       Rivalinst.Boss2On = false;
                       Rivalinst.ninjaHealth = 50;
                       Rivalinst.NinjaResetHealth = 50;
            }
            if (GameLoop == 7) 
            {
                       // Stage 7 raises BirdAmount to 25 and switches the ninja on. It sets no
                       // step of its own beyond the shared 13000/20000 choice.
                       Rivalinst.PossPat3Angle = 4;
                       Rivalinst.NinjaSwitch = true;
                       Rivalinst.BirdOn = true;
                       Rivalinst.GeishaOn = false;
                       Rivalinst.NinjaOn = true;
                       Rivalinst.HornetOn = false;
                       Rivalinst.Boss1On = false;
                       Rivalinst.Boss2On = false;
                       Rivalinst.BirdAmount = 25;
                    if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
            }
            // This is the second boss stage, with negative GameSpeed and MinSpeed and Boss2Pattern
            // on. The bullet and ninja changes apply only once BossColor2's alpha exceeds 250, and
            // they lower ninja health to 15.
            if (GameLoop == 8) 
            {
                Rivalinst.BossResetHealth = 150;
                // Jumps can chain within one call. In boss mode with OldSchool, stage 8 goes to 9,
                // 9 forwards to 12, 12 goes to 13 and 13 forwards to 16, and each block runs in
                // turn.
                if (OldSchool) { GameLoop = 9; }
                       Rivalinst.GameSpeed = -2;
                       Rivalinst.MinSpeed = -6;
                       Rivalinst.Boss2Pattern = true;
                       Rivalinst.Boss2On = false;
                       Rivalinst.BirdOn = false;
                       Rivalinst.GeishaOn = false;
                       Rivalinst.NinjaOn = false;
                       Rivalinst.HornetOn = false;
                       Rivalinst.Boss2On = true;
                       Rivalinst.Boss4On = true;
                       if (Rivalinst.BossColor2.A > 250 ) 
                       {
                           Rivalinst.GeishaBulletSwitch = true;
                           Rivalinst.NinjaSwitch = false;
                           Rivalinst.ninjaHealth = 15;
                           Rivalinst.NinjaResetHealth = 15;

                        }
            }
            if (GameLoop == 9) 
            {
                // In boss mode stage 9 only forwards to 12. Its own assignments still run first
                // and are then partly overwritten by stage 12.
                if (BossMode) { GameLoop = 12; }
                       if (Menuinst.BegginerOn) 
                       {
                           Rivalinst.BirdAmount = 15;
                           Rivalinst.GameSpeed = 6;
                           Rivalinst.MinSpeed = -3;
                       }
                        else 
                       {
                            Rivalinst.BirdAmount = 17;
                            Rivalinst.GameSpeed = 7;
                            Rivalinst.MinSpeed = -4;
                        }
                       Rivalinst.Boss4On = false;
                       Rivalinst.Boss2Pattern = true;
                       Rivalinst.BirdOn = true;
                       Rivalinst.GeishaOn = true;
                       Rivalinst.NinjaOn = true;
                       Rivalinst.HornetOn = false;
                       Rivalinst.Boss1On = false;
                       Rivalinst.Boss2On = false;
                       Rivalinst.Boss5On = false;
                    if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
            }
            // Stages 10 and 11 differ only in that 10 sets ShowDefender to true. Stage 11 leaves
            // it as stage 10 left it.
            if (GameLoop == 10) 
            {
                       Rivalinst.ShowDefender = true;
                       Rivalinst.Boss2Pattern = false;
                       Rivalinst.BirdOn = true;
                       Rivalinst.GeishaOn = true;
                       Rivalinst.NinjaOn = true;
                       Rivalinst.HornetOn = true;
                       Rivalinst.Boss1On = false;
                       Rivalinst.Boss2On = false;
                    if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
            }
            if (GameLoop == 11) 
            {
                       Rivalinst.Boss2Pattern = false;
                       Rivalinst.BirdOn = true;
                       Rivalinst.GeishaOn = true;
                       Rivalinst.NinjaOn = true;
                       Rivalinst.HornetOn = true;
                       Rivalinst.Boss1On = false;
                       Rivalinst.Boss2On = false;
                    if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
            }
            // Boss2 returns with BossResetHealth 200, up from 100 and 150 in the earlier boss
            // stages.
            if (GameLoop == 12) 
            {
                if (OldSchool) { GameLoop = 13; }
                       if (Rivalinst.BossColor.A > 250) { Rivalinst.GeishaBulletSwitch = false; }
                       Rivalinst.BossResetHealth = 200;
                       
                       Rivalinst.Boss2Pattern = false;
                       Rivalinst.BirdOn = false;
                       Rivalinst.GeishaOn = false;
                       Rivalinst.NinjaOn = false;
                       Rivalinst.HornetOn = false;
                       Rivalinst.Boss3On = false;
                       Rivalinst.Boss2On = true;
                       Rivalinst.Boss1On = false;
                       Rivalinst.Boss5On = false;
                       Rivalinst.GeishaSpeed = 4;
                       if (Menuinst.BegginerOn) 
                       {
                           Rivalinst.GameSpeed = 4;
                           Rivalinst.MinSpeed = -4;
                           Rivalinst.PossPattern1Angle = 3;
                       }
                       else 
                       {
                           Rivalinst.GameSpeed = 6;
                           Rivalinst.MinSpeed = -6;
                           Rivalinst.PossPattern1Angle = 5;
                       }
                    if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
                       Rivalinst.ShowDefender = false;
                       // Once BossColor2's alpha exceeds 250, the ninja values go back to 50,
                       // reversing stage 8's drop to 15.
                       if (Rivalinst.BossColor2.A > 250)
                       {
                           Rivalinst.NinjaSwitch = true;
                           Rivalinst.ninjaHealth = 50;
                           Rivalinst.NinjaResetHealth = 50;
                       }
            }
            // Some values set here are overwritten by the difficulty branch below. GameSpeed and
            // MinSpeed end as 4/-4 on beginner or 6/-6 otherwise, while Pattern3Amount,
            // SpriteCount and BirdAmount stay at 30, 30 and 20 for both.
            if (GameLoop == 13) 
            {
                if (BossMode) { GameLoop = 16; }
                   Rivalinst.Pattern3Amount = 30;
                   Rivalinst.SpriteCount = 30;
                   Rivalinst.BirdAmount = 20;
                   Rivalinst.GameSpeed = 7;
                   Rivalinst.MinSpeed = -4;
                   Rivalinst.Boss2Pattern = false;
                   Rivalinst.BirdOn = true;
                   Rivalinst.GeishaOn = true;
                   Rivalinst.NinjaOn = true;
                   Rivalinst.HornetOn = true;
                   Rivalinst.Boss3On = false;
                   Rivalinst.Boss2On = false;
                   Rivalinst.Boss1On = false;
                   Rivalinst.Boss4On = false;
                   if (Menuinst.BegginerOn)
                   {
                       Rivalinst.GeishaSpeed = 3;
                       Rivalinst.GameSpeed = 4;
                       Rivalinst.MinSpeed = -4;
                       Rivalinst.PossPattern1Angle = 4;
                   }
                   else
                   {
                       Rivalinst.GeishaSpeed = 4;
                       Rivalinst.GameSpeed = 6;
                       Rivalinst.MinSpeed = -6;
                       Rivalinst.PossPattern1Angle = 5;
                   }
                if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
                   Rivalinst.ShowDefender = false;
            }
            if (GameLoop == 14) 
            {
                // GameSpeed and MinSpeed set here are later reassigned to 6 and -6 further down in
                // this block. Pattern3Amount, SpriteCount and BirdAmount are the only values here
                // that still differ by difficulty.
                if (Menuinst.BegginerOn)
                {
                    Rivalinst.Pattern3Amount = 25;
                    Rivalinst.SpriteCount = 25;
                    Rivalinst.BirdAmount = 20;
                    Rivalinst.GameSpeed = 6;
                    Rivalinst.MinSpeed = -4;
                }
                else
                {
                    Rivalinst.Pattern3Amount = 35;
                    Rivalinst.SpriteCount = 35;
                    Rivalinst.BirdAmount = 10;
                    Rivalinst.GameSpeed = 8;
                    Rivalinst.MinSpeed = -4;
                }
                       Rivalinst.Boss2Pattern = false;
                       Rivalinst.BirdOn = true;
                       Rivalinst.GeishaOn = true;
                       Rivalinst.NinjaOn = true;
                       Rivalinst.HornetOn = true;
                       Rivalinst.Boss3On = false;
                       Rivalinst.Boss2On = false;
                       Rivalinst.Boss1On = false;
                       Rivalinst.GeishaSpeed = 4;
                       Rivalinst.GameSpeed = 6;
                       Rivalinst.MinSpeed = -6;
                       Rivalinst.PossPattern1Angle = 5;
                    if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
                       Rivalinst.ShowDefender = false;
            }
            // Stage 15 has no difficulty branch, so the pattern, sprite and bird counts carry over
            // from stage 14.
            if (GameLoop == 15) 
            {
                       Rivalinst.Boss2Pattern = false;
                       Rivalinst.BirdOn = true;
                       Rivalinst.GeishaOn = true;
                       Rivalinst.NinjaOn = true;
                       Rivalinst.HornetOn = true;
                       Rivalinst.Boss3On = false;
                       Rivalinst.Boss2On = false;
                       Rivalinst.Boss1On = false;
                       Rivalinst.GeishaSpeed = 4;
                       Rivalinst.GameSpeed = 6;
                       Rivalinst.MinSpeed = -6;
                       Rivalinst.PossPattern1Angle = 5;
                    if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
                       Rivalinst.ShowDefender = false;
            }
            // GameSpeed and MinSpeed are reassigned to 6 and -6 after the difficulty branch. Only
            // Pattern3Amount and SpriteCount differ here: 30 on beginner, 40 otherwise. Once
            // BossColor's alpha exceeds 250, ninja health drops to 15.
            if (GameLoop == 16) 
            {
                       if (Menuinst.BegginerOn)
                       {
                           Rivalinst.Pattern3Amount = 30;
                           Rivalinst.SpriteCount = 30;
                           Rivalinst.BirdAmount = 20;
                           Rivalinst.GameSpeed = 6;
                           Rivalinst.MinSpeed = -4; 
                       }
                       else
                       {
                           Rivalinst.Pattern3Amount = 40;
                           Rivalinst.SpriteCount = 40;
                           Rivalinst.BirdAmount = 20;
                           Rivalinst.GameSpeed = 8;
                           Rivalinst.MinSpeed = -4;
                       }
                       Rivalinst.Boss2Pattern = false;
                       Rivalinst.BirdOn = false;
                       Rivalinst.GeishaOn = false;
                       Rivalinst.NinjaOn = false;
                       Rivalinst.HornetOn = false;
                       Rivalinst.Boss3On = true;
                       Rivalinst.Boss4On = false;
                       Rivalinst.Boss2On = false;
                       Rivalinst.Boss1On = false;
                       Rivalinst.GeishaSpeed = 4;
                       Rivalinst.GameSpeed = 6;
                       Rivalinst.MinSpeed = -6;
                       Rivalinst.PossPattern1Angle = 5;
                    if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
                       Rivalinst.ShowDefender = false;
                       if (Rivalinst.BossColor.A > 250)
                       {
                           Rivalinst.NinjaSwitch = false;
                           Rivalinst.ninjaHealth = 15;
                           Rivalinst.NinjaResetHealth = 15;
                       }
            }
            // In boss mode this stage only forwards to 20. The guarded block is then skipped, so
            // none of its settings apply, and stage 20 runs in the same call.
            if (GameLoop == 17) 
                {
                        if (BossMode) { GameLoop = 20; }
                    if (!BossMode)
                    {
                       Rivalinst.Boss2Pattern = true;
                       Rivalinst.BirdOn = true;
                       Rivalinst.GeishaOn = true;
                       Rivalinst.NinjaOn = true;
                       Rivalinst.HornetOn = true;
                       Rivalinst.Boss3On = false;
                       Rivalinst.Boss4On = false;
                       Rivalinst.Boss2On = true;
                       Rivalinst.Boss1On = false;
                       Rivalinst.GeishaSpeed = 4;
                       Rivalinst.GameSpeed = 6;
                       Rivalinst.MinSpeed = -6;
                       Rivalinst.PossPattern1Angle = 5;
                        if (!FirstloopComplete)
                        { LevelupSet = 13000; }
                        else
                        { LevelupSet = 20000; }
                        Rivalinst.ShowDefender = false;
                        }
                }
            
            // Stage 18 runs every regular enemy type together with Boss3 and shows the defender.
            if (GameLoop == 18) 
            {
                       Rivalinst.Boss2Pattern = false;
                       Rivalinst.BirdOn = true;
                       Rivalinst.GeishaOn = true;
                       Rivalinst.NinjaOn = true;
                       Rivalinst.HornetOn = true;
                       Rivalinst.Boss3On = true;
                       Rivalinst.Boss4On = false;
                       Rivalinst.Boss2On = false;
                       Rivalinst.Boss1On = false;
                       Rivalinst.GeishaSpeed = 4;
                       Rivalinst.GameSpeed = 6;
                       Rivalinst.MinSpeed = -6;
                       Rivalinst.PossPattern1Angle = 5;
                    if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
                       Rivalinst.ShowDefender = true;
            }
            // GameSpeed and MinSpeed from this branch are reassigned to 6 and -6 below. Both
            // difficulties end with BirdAmount 10, and only Pattern3Amount and SpriteCount differ
            // (35 against 45).
            if (GameLoop == 19) 
            {
                       if (Menuinst.BegginerOn) 
                   {
                       Rivalinst.Pattern3Amount = 35;
                       Rivalinst.SpriteCount = 35;
                       Rivalinst.BirdAmount = 10;
                       Rivalinst.GameSpeed = 8;
                       Rivalinst.MinSpeed = -4;
                   }
                       else 
                   {
                       Rivalinst.Pattern3Amount = 45;
                       Rivalinst.SpriteCount = 45;
                       Rivalinst.BirdAmount = 10;
                       Rivalinst.GameSpeed = 8;
                       Rivalinst.MinSpeed = -4;
                   }
                       Rivalinst.Boss2Pattern = false;
                       Rivalinst.BirdOn = true;
                       Rivalinst.GeishaOn = true;
                       Rivalinst.NinjaOn = true;
                       Rivalinst.HornetOn = true;
                       Rivalinst.Boss3On = false;
                       Rivalinst.Boss4On = true;
                       Rivalinst.Boss2On = true;
                       Rivalinst.Boss1On = false;
                       Rivalinst.GeishaSpeed = 4;
                       Rivalinst.GameSpeed = 6;
                       Rivalinst.MinSpeed = -6;
                       Rivalinst.PossPattern1Angle = 5;
                    if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
                       Rivalinst.ShowDefender = true;
            }
            // This is the last boss stage: all regular enemies are off, and Boss5 and Boss2 are on
            // together.
            if (GameLoop == 20) 
            {
                       Rivalinst.Boss2Pattern = false;
                       Rivalinst.BirdOn = false;
                       Rivalinst.GeishaOn = false;
                       Rivalinst.NinjaOn = false;
                       Rivalinst.HornetOn = false;
                       Rivalinst.Boss3On = false;
                       Rivalinst.Boss4On = false;
                       Rivalinst.Boss5On = true;
                       Rivalinst.Boss2On = true;
                       Rivalinst.Boss1On = false;
                       Rivalinst.GeishaSpeed = 4;
                       Rivalinst.GameSpeed = 6;
                       Rivalinst.MinSpeed = -6;
                       Rivalinst.PossPattern1Angle = 5;
                    if (!FirstloopComplete) 
                    { LevelupSet = 13000; }
                else
                    { LevelupSet = 20000; }
                       Rivalinst.ShowDefender = true;
            }
            // Stage 21 loops back to 5 in boss mode or to 2 otherwise, never to 1. Both targets
            // are earlier blocks, so this block runs once per loop and the new stage applies from
            // the next call. The increments stack on every loop but last only until a stage
            // assigns the field outright. For example, GameSpeed 6 becomes 9 here and holds
            // through stages 2 to 7 until stage 5 on beginner or stage 8 resets it.
            if (GameLoop == 21) 
            {
                if (BossMode) { GameLoop = 5; }
                else { GameLoop = 2; }
                FirstloopComplete = true;
                Rivalinst.possbirdspeed += 2;
                Rivalinst.GameSpeed +=3;
                Rivalinst.MinSpeed += 2;
                Rivalinst.PossPattern1Angle +=3;
                Rivalinst.HornetAmount = 15;
                Rivalinst.BossResetHealth = 100;
            }
            // A level-up needs the score to pass LevelUpAmount and never fires in boss mode. The
            // threshold rises by the current stage's LevelupSet: at 3000 with stage 3's 4000, the
            // next level-up comes after 7000. Only one level-up happens per call, even if the
            // score passed several thresholds.
            if (Textinst.IntScore > LevelUpAmount && !BossMode) //Used for additions of more planes, in particular 
            {
                    Rivalinst.seed++;
                    // seed is incremented before the call, so each level-up passes randomiser a
                    // new seed with the 0 to 75 arguments.
                    Oncominginst.PowerUpRand = Rivalinst.randomiser(0, 75, Rivalinst.seed);
                    LevelUpAmount += LevelupSet;

                    Oncominginst.ShowPower = true;
                    IsCorrect = true;
                    // The correct graphic is placed at the first player's rectangle and drawn once
                    // here. IsCorrect keeps it drawn on the following calls.
                    Textinst.CorrectRec.Y = Oncominginst.Oncomingrec.Y;
                    Textinst.CorrectRec.X = Oncominginst.Oncomingrec.X;
                    Textinst.Correct(TextBatch);
                    LevelUpSound.Play();

                    Textinst.IntMuliply+=1;
                // Normal play moves to the next stage. Pacify mode stays on its stage and instead
                // raises bird count and speed, adds 17 to the timer and adds a further 500 to the
                // threshold, so with LevelupSet 1000 the step is 1500.
                if (!Rivalinst.Pacify)
                {
                    GameLoop += 1;
                }
                else
                {
                    // BirdAmount can rise by two in one level-up, and it stops at 16 on beginner
                    // and 17 otherwise. On normal difficulty, 10 becomes 11 and then 12, and since
                    // 12 is above 10, possbirdspeed also rises. Once the cap is reached only
                    // possbirdspeed keeps growing.
                    if (Rivalinst.BirdAmount < 16) { Rivalinst.BirdAmount += 1; }
                    if (Menuinst.BegginerOn) { if (Rivalinst.BirdAmount < 15) { Rivalinst.BirdAmount += 1; } if (Rivalinst.BirdAmount > 13) { Rivalinst.possbirdspeed += 1; } }
                    else { if (Rivalinst.BirdAmount < 17) { Rivalinst.BirdAmount += 1; } if (Rivalinst.BirdAmount > 10) { Rivalinst.possbirdspeed += 1; } }
                    // MoveSpeed is capped at 8, so level-ups beyond that leave it unchanged.
                    if (MoveSpeed < 8) { MoveSpeed++; }
                    Textinst.IntTimer += 17;
                    LevelUpAmount += 500;
                }
                // LevelUpTime is reset only while there are fewer than 50 birds and the multiplier
                // is above 3. LevelUpTime2 and LevelUpTime3 reset on every level-up.
                if (Rivalinst.BirdAmount < 50 && Textinst.IntMuliply > 3) { LevelUpTime = 0; }
                   
                LevelUpTime2 = 0;
                LevelUpTime3 = 0;
            }
            // Each option contributes 1.5 when active and 0 otherwise; normal difficulty counts,
            // beginner doesn't. They are set on every call before PlayerScore draws the score.
            if (Menuinst.DuoOn) { Textinst.DuoMultiplyer = 1.5f; } else { Textinst.DuoMultiplyer = 0f; }
            if (Menuinst.ReverseOn) { Textinst.ReverseMultiplyer = 1.5f; } else { Textinst.ReverseMultiplyer = 0f; }
            if (!Menuinst.BegginerOn) { Textinst.BegginerMultiplyer = 1.5f; } else { Textinst.BegginerMultiplyer = 0f;}
            Textinst.PlayerScore(TextBatch); //Must be in enemy


            // Correct feedback is drawn for 50 calls (CorrectTick 0 to 49). At 50 the tick resets,
            // AmountRight rises by one, the alpha returns to 255 and CorrectRec.Y is set to 550.
            // On a level-up call the graphic is drawn twice, once in the level-up block and once
            // here.
            if (IsCorrect)
            {
                if (CorrectTick < 50) { Textinst.Correct(TextBatch); }
                CorrectTick++;
                if (CorrectTick >= 50) { CorrectTick = 0; AmountRight++; IsCorrect = false; Textinst.AlphaCorrect = 255; Textinst.CorrectRec.Y = 550; }
            }
            // Wrong feedback follows the same 50-call cycle without counting anything, and it also
            // sets CorrectRec.Y to 550.
            if (IsWrong) {
                if (WrongTick < 50) { Textinst.Wrong(TextBatch); }
                WrongTick++;
                if (WrongTick >= 50) { WrongTick = 0; IsWrong = false; Textinst.AlphaWrong = 255; Textinst.CorrectRec.Y = 550; }
            }    
        } //Handles all enemy conditions and Text enemy text conditions,creation positioning values and drawing ect
        /// <summary>
        /// This method triggers myEffect at a damaged boss and myEffect2 at both player rectangles
        /// during PowerFollow, then advances and renders four effects. Triggers happen whether or
        /// not the game is over. Update and render happen only while GameOver is false, so after
        /// game over the effects are neither advanced nor drawn.
        /// </summary>
        public void TheParticleEffects(GameTime gameTime)//Particle explosion running from shot counter
        {
            // A boss emits at its horizontal centre, 40 px below its top, once its alpha exceeds
            // 250 and its health is under the limit: 35 for the first boss, 33 for the second. A
            // BossRec at X 200 with width 100 emits at X 250, and every qualifying call adds
            // another trigger.
            if (Rivalinst.BossColor.A > 250 && (Rivalinst.BossHealth < 35)) { myEffect.Trigger(new Vector2(Rivalinst.BossRec.X + (Rivalinst.BossRec.Width/2),Rivalinst.BossRec.Y+40)); } 
            if (Rivalinst.BossColor2.A > 250 && (Rivalinst.BossHealth2 < 33)) { myEffect.Trigger(new Vector2(Rivalinst.BossRec2.X + (Rivalinst.BossRec2.Width/2), Rivalinst.BossRec2.Y+40)); } 
            // Outside PowerFollow, or after game over or a collision, myEffect2 is still triggered
            // on every call, at the fixed point (1000, 1000).
            if (Oncominginst.PowerFollow && !GameOver && !CollisionDetect ) { myEffect2.Trigger(new Vector2(Oncominginst.Oncomingrec.X,Oncominginst.Oncomingrec.Y)); myEffect2.Trigger(new Vector2(Oncominginst.Oncomingrec2.X, Oncominginst.Oncomingrec2.Y)); }
            else { myEffect2.Trigger(new Vector2(1000, 1000)); }
            
            if (!GameOver) //GameOver value
            {
                Rivalinst.ShowExplo = true; //Extra value used in Oncoming Class to help with explosions
                // Elapsed seconds from GameTime drive all four updates, so effect timing follows
                // real frame time, unlike the call-counted timers in EnemyControls.
                float Elapsed = (float)gameTime.ElapsedGameTime.TotalSeconds;
                myEffect.Update(Elapsed);
                myRenderer.RenderEffect(myEffect);
                myEffect2.Update(Elapsed);
                myRenderer.RenderEffect(myEffect2);
                Explosion.Update(Elapsed);
                myRenderer.RenderEffect(Explosion);
                Explosion2.Update(Elapsed);
                myRenderer.RenderEffect(Explosion2);

            }
            else //Siwtches off particlie effect triggering
            {
                Rivalinst.ShowExplo = false;
           }
        }
        /// <summary>
        /// This method moves and fades twenty label slots, each drawn twice: beside the first timer
        /// and beside DuoVec. Inactive slots are re-anchored on every call, so a slot that becomes
        /// active starts from the current timer position and then drifts and fades by itself.
        /// Nothing runs while a power-up is on, so active labels hold their position and opacity
        /// until it ends.
        /// </summary>
        public void DrawTimerTexts(SpriteBatch TextBatch) {
            if (MainTextUpTicker > 16) { MainTextUpTicker = 0; }
            if (!Rivalinst.PowerUpOn) {
                // The do-while runs exactly 20 times, so TextUpBool, TextUpVec, TextUpVec2,
                // TextUpColor and TimerUpAmount must each hold at least 20 entries.
                int i = 0;
                do
                {
                    if (!TextUpBool[i])
                    {
                        TextUpVec[i].X = Textinst.TimerPos.X + 30;
                        TextUpVec[i].Y = Textinst.TimerPos.Y;
                        TextUpVec2[i].X = DuoVec.X + 30;
                        TextUpVec2[i].Y = DuoVec.Y;
                        TextUpColor[i] = new Color(255, 255, 255, 255);
                        // Inactive slots are reset to "+1 Sec" on every call. Another label
                        // survives only if its slot is already active by the next call.
                        TimerUpAmount[i] = "+1 Sec";
                    }
                    i++;
                }
                while (i < 20);

                i = 0;
                do
                {
                    // These are exact, case-sensitive matches: "-2 sec" and "-10 sec" drift down 2
                    // px per call, and everything else, including the default "+1 Sec", drifts up.
                    // Inactive slots move too, but they are re-anchored at the start of the next
                    // call.
                    if ((TimerUpAmount[i] == "-2 sec") || (TimerUpAmount[i] == "-10 sec"))
                    {
                        TextUpVec[i].Y += 2;
                        TextUpVec2[i].Y += 2;

                    }
                    else
                    {
                        TextUpVec[i].Y -= 2;
                        TextUpVec2[i].Y -= 2;
                    }
                    // Each of the 20 slots opens and closes its own Begin/End pair, even when
                    // nothing is drawn for it.
                    TextBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                    if (TextUpBool[i])
                    {


                        // The alpha is a byte stepped down by 7 from 255 (255, 248, … 10, 3).
                        // After 36 calls it reaches 3, since 255 − 36×7 = 3, and the slot is
                        // released below before another subtraction could wrap past zero.
                        TextUpColor[i].A -= 7;
                        TextBatch.DrawString(CollectText, TimerUpAmount[i], TextUpVec[i], TextUpColor[i]); //Offsets texts so other plans dont cover it
                        TextBatch.DrawString(CollectText, TimerUpAmount[i], TextUpVec2[i], TextUpColor[i]);
                    }
                    TextBatch.End();

                    // The release test comes after drawing, so the faintest step, alpha 3, is
                    // still shown once.
                    if (TextUpColor[i].A < 5)
                    {
                        TextUpBool[i] = false;
                    }

                    i++;
                } while (i < 20);
            }
        }

    }
}
