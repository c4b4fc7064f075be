/*
 * Draws and animates a player's craft in an XNA game: the sprite around a small hit point, a
 * second craft in Duel mode, two volleys of shots, an expanding screen bomb, falling power-up
 * icons, and HUD counters for lives, bombs, speed and a bar. All state lives in public fields that
 * callers set, such as positions, ShotMode, ShotFired, BombShow and the counts. Each method reads
 * those fields and advances per-frame counters, so each call draws one frame of animation. Draw
 * must run before Shoot in a frame, because Shoot and Bomb place shots and the bomb from
 * Oncomingrec and PlayerRec, which Draw recomputes from Position and Position2. Each drawing
 * method opens and closes its own SpriteBatch Begin/End pair, so none of them can be called while
 * that batch is already begun.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Input.Touch;
namespace WindowsGame4
{
    public class Oncoming
    {
        /// <summary>
        /// When true, ShowBombs skips the hyper bar; nothing else in this class reads it.
        /// </summary>
        public bool BossMode;
        /// <summary>
        /// Sideways drift used as ShotAngle in ShotMode 5 and above; Draw swings it up and down one
        /// step per call, between -4 and 31.
        /// </summary>
        public int SwayShot;
        public bool Sway;
        /// <summary>
        /// Source window on the PowerBullet strip; Draw steps X by 48 through 0, 48, 96 and 144 for
        /// a four-frame animation.
        /// </summary>
        public Rectangle PowerBulletSource = new Rectangle(0, 0, 48, 44);
        public Texture2D PowerBullet;
        /// <summary>
        /// Selects the shot layout: 1 to 4 each pick a fixed layout, and every value of 5 or more
        /// shares one wide layout with the PowerBullet sprite. Values below 1 match no layout, so
        /// the shot rectangles are not repositioned.
        /// </summary>
        public int ShotMode = 1;
        public bool Pacify;
        public Texture2D FireMain, FireMainRight;
        /// <summary>
        /// Which power-up type was taken last, with 0 for none; Power leaves that type out of the
        /// next drop.
        /// </summary>
        public int LastPowerCollect;
        /// <summary>
        /// The return volley's left rectangle must climb above this Y before ShotFired is cleared
        /// and the first volley re-arms.
        /// </summary>
        public int RefreshPoint = 20;        
        /// <summary>
        /// Position and Position2 are the X and Y of the first craft's 2×2 hit point; Position3 and
        /// Position4 do the same for the second craft in Duel mode.
        /// </summary>
        public int Position = 310;
        public int Position2 = 400;
        /// <summary>
        /// Power compares this against the thresholds 25, 32, 38, 50 and 75 to choose which icon
        /// falls.
        /// </summary>
        public int PowerUpRand;
        public int CurrentSpeed;
        public Texture2D Speed;
        public bool Survive;
        public Color PlayerColor=Color.White;
        public Texture2D Fire2;
        public int Position3 = 300;
        public int Position4 = 700;
        public int MoveSpeed;
        public bool ShowPower;
        public bool PowerFollow;
        public int ShotSpeed = 50;
        public int StoragePos;
        public int StoragePos2;
        /// <summary>
        /// Sprite rectangle placed by Draw so the 2×2 hit point sits 18 pixels in from its left
        /// edge and 17 pixels down from its top.
        /// </summary>
        public Rectangle PlayerRec = new Rectangle(0,0,35,40);
        /// <summary>
        /// Frame windows on PlayerTexture; Draw advances X by 64 and wraps at 256, which gives four
        /// 60-pixel frames, while LivesSource stays on the first frame.
        /// </summary>
        public Rectangle PlayerSource = new Rectangle(0, 0, 60,70);
        public Rectangle PlayerSource2 = new Rectangle(0, 0, 60, 70);
        public Rectangle LivesSource = new Rectangle(0, 0, 60, 70);
        public Rectangle PlayerRec2 = new Rectangle(0,0,35,40);
        public int ShotAngle;
        /// <summary>
        /// First volley: the left, right and centre shot rectangles. They follow the first craft
        /// until ShotFired is set, then rise ShotSpeed pixels per frame.
        /// </summary>
        public Rectangle shootrec = new Rectangle(0,0,0,0);
        public Rectangle shootrec2 = new Rectangle(0, 0, 0, 0);
        public Rectangle shootrec3 = new Rectangle(0,0,0,0);
        /// <summary>
        /// Return volley: three more rectangles, launched ShotFiredSpace frames after the first
        /// volley, from the first craft or, in Duel mode, from the second.
        /// </summary>
        public Rectangle Secondshootrec = new Rectangle(0, 0, 0, 0);
        public Rectangle Secondshootrec2 = new Rectangle(0, 0, 0, 0);
        public Rectangle Secondshootrec3 = new Rectangle(0, 0, 0, 0);
        public Texture2D PlayerTexture;
        public Texture2D OncomingTexture;
        public Texture2D ShootTexture;
        public Texture2D ShootLeft;
        public Texture2D ShootRight;
        public Texture2D BombTex;
        public Texture2D ScreenBomb;
        public bool BombShow;
        /// <summary>
        /// Blast rectangles for each craft; 1×1 on the hit point while idle, and grown by 100
        /// pixels a frame while BombShow is true.
        /// </summary>
        public Rectangle BombRec = new Rectangle(0,0,1,1);
        public Rectangle BombRec2 = new Rectangle(0,0,1,1);
        /// <summary>
        /// The 2×2 hit points of the two craft, rebuilt by Draw each frame; Oncomingrec2 is moved
        /// to (-5000, -5000) when Duel is false.
        /// </summary>
        public Rectangle Oncomingrec;
        public Rectangle Oncomingrec2;
        public bool Duel;
        public bool ShotFired;
        /// <summary>
        /// HUD slots: ShowBombs and ShowLives overwrite X for each icon they draw, while Y stays at
        /// 430.
        /// </summary>
        public Rectangle ScreenBombRec = new Rectangle(280, 430, 20, 25);
        public Rectangle LiveRec = new Rectangle(190, 430, 20, 25);
        public Color HitPointColor = Color.Yellow;
        public Color SideColor = Color.White;
        public Color MainColor = Color.White;
        public Texture2D Centre;
        public bool LaserOn;
        public int BombCount=1;
        public int Lives;
        public Vector2 CentVec;
        public Vector2 CentVec2;
        /// <summary>
        /// Spin of the Centre marker in radians, advanced 0.1 per Draw and reset to 0 after passing
        /// 3.14, which takes 32 frames.
        /// </summary>
        public float Rotation;
        /// <summary>
        /// Frame counter for the hit-point flash in Draw, cycling from 1 to 10.
        /// </summary>
        private int tick;
        /// <summary>
        /// Frames the return volley waits after the first volley fires; Shoot sets it to 7 outside
        /// Duel and to 0 in Duel.
        /// </summary>
        public int ShotFiredSpace=1;
        /// <summary>
        /// Frames counted since ShotFired became true; kept at 0 while the volley is ready but not
        /// fired.
        /// </summary>
        public int ShotfiredTick;
        public bool ShowColorSwitch;
        public int ColorSwitch;
        /// <summary>
        /// Hyper bar fill; its width starts at 0, and HyperBar stretches the Health texture over
        /// whatever width it holds.
        /// </summary>
        public Rectangle HyperRec = new Rectangle(257, 35, 0, 25);
        public Texture2D HyperBarText;
        public Color HyperColor = Color.Red;
        public int ReturnShot=1;
        public Texture2D Health;
        public Texture2D PowerUp1,PowerUp2,PowerUp3,PowerUp4;
        /// <summary>
        /// Falling power-up icons, parked at Y -38 so that their 38-pixel height sits just above
        /// the screen until Power moves one down.
        /// </summary>
        public Rectangle Power1Rec = new Rectangle(200,-38,38,38);
        public Rectangle Power2Rec = new Rectangle(300,-38,38,38);
        public Rectangle Power3Rec = new Rectangle(400,-38,38,38);
        /// <summary>
        /// Frame counter for the red and light-blue flash while PowerFollow is on.
        /// </summary>
        private int ColorTicker;
        /// <summary>
        /// Advances every per-frame animation counter, then draws the first craft and, in Duel
        /// mode, the second. It also draws the power-ups through Power unless Survive is set. It
        /// rebuilds Oncomingrec, PlayerRec and their Duel counterparts, which Shoot and Bomb read
        /// afterwards.
        /// </summary>
        public void Draw(SpriteBatch OncomingBatch)
        {
            // Ping-pong on SwayShot: climbing past 30 flips it to falling and dropping below -3
            // flips it back, so it ranges from -4 to 31.
            if (SwayShot > 30)
            {
                Sway = true;
            }
            if (SwayShot < -3)
            {
                Sway = false;
            }
            if (Sway == false)
            {
                SwayShot++;
            }
            if (Sway == true)
            {
                SwayShot--;
            }
            // 48 × 4 = 192, so the wrap keeps X on one of the four frames.
            PowerBulletSource.X = PowerBulletSource.X + 48;
            if (PowerBulletSource.X >= (192))
            {
                PowerBulletSource.X = 0;
            }
            // The sprite is red while the ticker is below 5 and light blue from 5; once the ticker
            // passes 10 it resets, and the increment below makes it 1.
            if (PowerFollow == true)
            {
                if (ColorTicker < 5)
                {
                    PlayerColor = Color.Red;
                }
                if (ColorTicker >= 5)
                {
                    PlayerColor = Color.LightBlue;
                }
                if (ColorTicker > 10)
                {
                    ColorTicker = 0;
                }
            }
            else
            {
                PlayerColor = Color.White;
            }
            ColorTicker++;
            // Power opens and closes its own batch before the craft's batch begins, so the craft
            // is drawn over the icons.
            if (Survive == false)
            {
                Power(OncomingBatch);
            }
            // The hit point is red while tick is below 3 and yellow above 3, and at exactly 3 it
            // keeps its last colour. Because tick resets at 10, frames 1 to 3 are red and frames 4
            // to 10 are yellow.
            if (tick < 3)
            {
                HitPointColor = Color.Red;
                
            }
            if (tick > 3)
            {
                HitPointColor = Color.Yellow;
            }
            if (tick == 10)
            {
                tick = 0;
            }
            tick++;
            // Four 64-pixel steps of the player strip: 0, 64, 128 and 192.
            PlayerSource.X = PlayerSource.X + 64;
            if (PlayerSource.X >= 256)
            {
                PlayerSource.X = 0;
            }
            PlayerSource2.X = PlayerSource2.X + 64;
            if (PlayerSource2.X >= 256)
            {
                PlayerSource2.X = 0;
            }
            // The hit point is a fixed 2×2 box, and every sprite, shot and bomb placement in this
            // class is measured from it.
            Oncomingrec = new Rectangle(Position, Position2, 2, 2);
            OncomingBatch.Begin();
            // Example: Position 310 and Position2 400 put PlayerRec at (310 − 35 + 17, 400 − 20 +
            // 3), which is (292, 383).
            PlayerRec.X = Oncomingrec.X - PlayerRec.Width + 17;
            PlayerRec.Y = Oncomingrec.Y - PlayerRec.Height / 2 +3;
            OncomingBatch.Draw(PlayerTexture, PlayerRec, PlayerSource, PlayerColor);
            CentVec.Y = Oncomingrec.Y + 1;
            CentVec.X = Oncomingrec.X + 1;
            OncomingBatch.Draw(OncomingTexture, Oncomingrec, HitPointColor);
            // The Centre marker spins about origin (8, 8) at half scale, drawn on the hit point's
            // centre pixel.
            OncomingBatch.Draw(Centre, CentVec, null, Color.Yellow, Rotation, new Vector2(8, 8), 0.5f, SpriteEffects.None, 0f);
            Rotation += 0.1f;
            if (Rotation > 3.14)
            {
                Rotation = 0;
            }
            if (Duel == true)
            {
                // The second craft uses the same offsets as the first; its sprite is yellow unless
                // PowerFollow makes it flash with the first.
                Oncomingrec2 = new Rectangle(Position3, Position4, 2, 2);
                PlayerRec2.X = Oncomingrec2.X - PlayerRec2.Width + 17;
                PlayerRec2.Y = Oncomingrec2.Y - PlayerRec2.Height / 2 +3;
                OncomingBatch.Draw(OncomingTexture, Oncomingrec2, Color.White);
                if (PowerFollow == false)
                {
                    OncomingBatch.Draw(PlayerTexture, PlayerRec2, PlayerSource2, Color.Yellow);
                }
                else
                {
                    OncomingBatch.Draw(PlayerTexture, PlayerRec2, PlayerSource2, PlayerColor);
                }
                CentVec2.Y = Oncomingrec2.Y + 1;
                CentVec2.X = Oncomingrec2.X + 1;
                OncomingBatch.Draw(Centre, CentVec2, null, Color.Red, Rotation, new Vector2(8, 8), 0.5f, SpriteEffects.None, 0f);
            }
            // Moving the unused second hit point to (-5000, -5000) also sends the idle BombRec2
            // there, because Bomb copies Oncomingrec2 into it.
            if (Duel == false)
            {
                Oncomingrec2.Y = -5000;
                Oncomingrec2.X = -5000;
            }
            OncomingBatch.End();
        }
        public void sides(SpriteBatch OncomingBatch)
        {
            
        }
        /// <summary>
        /// Runs one frame of the two-volley shot cycle. The bomb is updated first, and the return
        /// volley is held at its firing craft until its delay runs out. While ShotFired is false
        /// the first volley follows the first craft. Once the return volley climbs past
        /// RefreshPoint, ShotFired is cleared, and both volleys are then moved and drawn.
        /// </summary>
        public void Shoot(SpriteBatch OncomingBatch)
        {      
            // Bomb runs first so its idle rectangles pick up the hit points Draw has just
            // computed.
            Bomb(OncomingBatch);
            #region set up return shot
            // Until the delay runs out, the return volley is put back at its launch point each
            // frame. The test uses the ShotFiredSpace left from the previous call, because the new
            // value is set inside this block.
            if (ShotfiredTick <= ShotFiredSpace)//set up return shot 
            {
                // Outside Duel the return volley comes from the first craft after a 7-frame delay;
                // in Duel it comes from the second craft almost at once.
                if (Duel == false)
                {
                    ShotFiredSpace = 7;
                    if (ShotMode == 1)
                    {
                        ShotAngle = 0;
                        Secondshootrec.X = Oncomingrec.X - 3;
                        Secondshootrec.Y = PlayerRec.Y;
                        Secondshootrec.Width = 5;
                        Secondshootrec.Height = 25;
                        Secondshootrec2.X = Oncomingrec.X - 3;
                        Secondshootrec2.Y = PlayerRec.Y;
                        Secondshootrec2.Width = 6;
                        Secondshootrec2.Height = 25;
                        Secondshootrec3.X = Oncomingrec.X - 3;
                        Secondshootrec3.Y = PlayerRec.Y;
                        Secondshootrec3.Width = 5;
                        Secondshootrec3.Height = 25;
                    }
                    if (ShotMode == 2)
                    {
                        ShotAngle = 0;
                        ShotAngle = 0;
                        Secondshootrec.X = Oncomingrec.X - 7;
                        Secondshootrec.Y = PlayerRec.Y;
                        Secondshootrec.Width = 5;
                        Secondshootrec.Height = 25;
                        Secondshootrec2.X = Oncomingrec.X + 3;
                        Secondshootrec2.Y = PlayerRec.Y;
                        Secondshootrec2.Width = 6;
                        Secondshootrec2.Height = 25;
                        Secondshootrec3.X = Oncomingrec.X + 3;
                        Secondshootrec3.Y = PlayerRec.Y;
                        Secondshootrec3.Width = 5;
                        Secondshootrec3.Height = 25;
                    }
                    if (ShotMode == 3)
                    {
                        ShotAngle = 0;
                        Secondshootrec.X = Oncomingrec.X + 9;
                        Secondshootrec.Y = PlayerRec.Y;
                        Secondshootrec.Width = 5;
                        Secondshootrec.Height = 50;
                        Secondshootrec2.X = Oncomingrec.X - 11;
                        Secondshootrec2.Y = PlayerRec.Y;
                        Secondshootrec2.Width = 5;
                        Secondshootrec2.Height = 50;
                        Secondshootrec3.X = Oncomingrec.X - 1;
                        Secondshootrec3.Y = PlayerRec.Y;
                        Secondshootrec3.Width = 5;
                        Secondshootrec3.Height = 50;
                    }
                    // ShotAngle 3 makes each side shot drift 3 pixels per frame away from the
                    // centre as it rises.
                    if (ShotMode == 4)
                    {
                        ShotAngle = 3;
                        Secondshootrec.X = Oncomingrec.X + 12;
                        Secondshootrec.Y = PlayerRec.Y;
                        Secondshootrec.Width = 9;
                        Secondshootrec.Height = 50;
                        Secondshootrec2.X = Oncomingrec.X - 18;
                        Secondshootrec2.Y = PlayerRec.Y;
                        Secondshootrec2.Width = 9;
                        Secondshootrec2.Height = 50;
                        Secondshootrec3.X = Oncomingrec.X - 4;
                        Secondshootrec3.Y = PlayerRec.Y;
                        Secondshootrec3.Width = 10;
                        Secondshootrec3.Height = 50;
                    }
                    // In ShotMode 5 and up ShotAngle comes from SwayShot. Its value is fixed for
                    // each volley on the last setup frame, so the spread differs from shot to
                    // shot, and the side shots drift inward when it is negative.
                    if (ShotMode >= 5)
                    {
                        ShotAngle = SwayShot;
                        Secondshootrec.X = Oncomingrec.X + 13;
                        Secondshootrec.Y = PlayerRec.Y - 80;
                        Secondshootrec.Width = 25;
                        Secondshootrec.Height = 80;
                        Secondshootrec2.X = Oncomingrec.X - 43;
                        Secondshootrec2.Y = PlayerRec.Y - 80;
                        Secondshootrec2.Width = 25;
                        Secondshootrec2.Height = 80;
                        Secondshootrec3.X = Oncomingrec.X - 30;
                        Secondshootrec3.Y = PlayerRec.Y - 80;
                        Secondshootrec3.Width = 60;
                        Secondshootrec3.Height = 60;
                    }
                }
                else
                {
                    // A delay of 0 means the return volley starts moving on the first frame
                    // ShotfiredTick reaches 1.
                    ShotFiredSpace = 0;
                    if (ShotMode == 1)
                    {
                        ShotAngle = 0;
                        Secondshootrec.X = Oncomingrec2.X - 3;
                        Secondshootrec.Y = PlayerRec2.Y;
                        Secondshootrec.Width = 6;
                        Secondshootrec.Height = 25;
                        Secondshootrec2.X = Oncomingrec2.X - 3;
                        Secondshootrec2.Y = PlayerRec2.Y;
                        Secondshootrec2.Width = 6;
                        Secondshootrec2.Height = 25;
                        Secondshootrec3.X = Oncomingrec2.X - 3;
                        Secondshootrec3.Y = PlayerRec2.Y;
                        Secondshootrec3.Width = 6;
                        Secondshootrec3.Height = 25;
                        SideColor = Color.White;
                        MainColor = Color.White;
                    }
                    if (ShotMode == 2)
                    {
                        ShotAngle = 0;
                        Secondshootrec.X = Oncomingrec2.X - 7;
                        Secondshootrec.Y = PlayerRec2.Y;
                        Secondshootrec.Width = 6;
                        Secondshootrec.Height = 25;
                        Secondshootrec2.X = Oncomingrec2.X + 3;
                        Secondshootrec2.Y = PlayerRec2.Y;
                        Secondshootrec2.Width = 6;
                        Secondshootrec2.Height = 25;
                        Secondshootrec3.X = Oncomingrec2.X + 3;
                        Secondshootrec3.Y = PlayerRec2.Y;
                        Secondshootrec3.Width = 6;
                        Secondshootrec3.Height = 25;
                        SideColor = Color.White;
                        MainColor = Color.White;
                    }
                    if (ShotMode == 3)
                    {
                        ShotAngle = 0;
                        Secondshootrec.X = Oncomingrec2.X + 8;
                        Secondshootrec.Y = PlayerRec2.Y;
                        Secondshootrec.Width = 5;
                        Secondshootrec.Height = 50;
                        Secondshootrec2.X = Oncomingrec2.X - 12;
                        Secondshootrec2.Y = PlayerRec2.Y;
                        Secondshootrec2.Width = 5;
                        Secondshootrec2.Height = 50;
                        Secondshootrec3.X = Oncomingrec2.X - 2;
                        Secondshootrec3.Y = PlayerRec2.Y;
                        Secondshootrec3.Width = 5;
                        Secondshootrec3.Height = 50;
                        SideColor = Color.White;
                        MainColor = Color.White;
                    }
                    if (ShotMode == 4)
                    {
                        ShotAngle = 3;
                        Secondshootrec.X = Oncomingrec2.X + 6;
                        Secondshootrec.Y = PlayerRec2.Y;
                        Secondshootrec.Width = 9;
                        Secondshootrec.Height = 50;
                        Secondshootrec2.X = Oncomingrec2.X - 12;
                        Secondshootrec2.Y = PlayerRec2.Y;
                        Secondshootrec2.Width = 9;
                        Secondshootrec2.Height = 50;
                        Secondshootrec3.X = Oncomingrec2.X - 4;
                        Secondshootrec3.Y = PlayerRec2.Y;
                        Secondshootrec3.Width = 10;
                        Secondshootrec3.Height = 50;
                    }
                    if (ShotMode >= 5)
                    {
                        ShotAngle = SwayShot;
                        Secondshootrec.X = Oncomingrec2.X + 13;
                        // In Duel this wide layout starts 20 pixels above the second sprite, not
                        // 80.
                        Secondshootrec.Y = PlayerRec2.Y - 20;
                        Secondshootrec.Width = 25;
                        Secondshootrec.Height = 80;
                        Secondshootrec2.X = Oncomingrec2.X - 43;
                        Secondshootrec2.Y = PlayerRec2.Y - 20;
                        Secondshootrec2.Width = 25;
                        Secondshootrec2.Height = 80;
                        Secondshootrec3.X = Oncomingrec2.X - 30;
                        Secondshootrec3.Y = PlayerRec2.Y - 20;
                        Secondshootrec3.Width = 60;
                        Secondshootrec3.Height = 60;
                        SideColor = Color.White;
                        MainColor = Color.White;
                    }
                }
            }
            #endregion
            #region Ready Shoot Rectangles
            // Until ShotFired is set, the first volley follows the first craft and the frame count
            // stays at 0. The layouts largely match the return volley's, except that in modes 3
            // and 4 the shots start 50 pixels higher.
            if (ShotFired == false)
            {
                if (ShotMode == 1)
                {
                    shootrec.X = Oncomingrec.X - 3;
                    shootrec.Y = PlayerRec.Y;
                    shootrec.Width = 6;
                    shootrec.Height = 25;
                    shootrec2.X = Oncomingrec.X - 3;
                    shootrec2.Y = PlayerRec.Y;
                    shootrec2.Width = 6;
                    shootrec2.Height = 25;
                    shootrec3.X = Oncomingrec.X - 3;
                    shootrec3.Y = PlayerRec.Y;
                    shootrec3.Width = 6;
                    shootrec3.Height = 25;
                    SideColor = Color.White;
                    MainColor = Color.White;
                    ShotfiredTick = 0;
                }
                if (ShotMode == 2)
                {
                    shootrec.X = Oncomingrec.X - 7;
                    shootrec.Y = PlayerRec.Y;
                    shootrec.Width = 6;
                    shootrec.Height = 25;
                    shootrec2.X = Oncomingrec.X + 3;
                    shootrec2.Y = PlayerRec.Y;
                    shootrec2.Width = 6;
                    shootrec2.Height = 25;
                    shootrec3.X = Oncomingrec.X + 3;
                    shootrec3.Y = PlayerRec.Y;
                    shootrec3.Width = 6;
                    shootrec3.Height = 25;
                    SideColor = Color.White;
                    MainColor = Color.White;
                    ShotfiredTick = 0;
                }
                if (ShotMode == 3)
                {
                    shootrec.X = Oncomingrec.X + 9;
                    shootrec.Y = PlayerRec.Y - 50;
                    shootrec.Width = 5;
                    shootrec.Height = 50;
                    shootrec2.X = Oncomingrec.X - 11;
                    shootrec2.Y = PlayerRec.Y - 50;
                    shootrec2.Width = 5;
                    shootrec2.Height = 50;
                    shootrec3.X = Oncomingrec.X - 1;
                    shootrec3.Y = PlayerRec.Y - 50;
                    shootrec3.Width = 5;
                    shootrec3.Height = 50;
                    SideColor = Color.White;
                    MainColor = Color.White;
                    ShotfiredTick = 0;
                }
                if (ShotMode == 4)
                {
                    shootrec.X = Oncomingrec.X + 12;
                    shootrec.Y = PlayerRec.Y - 50;
                    shootrec.Width = 9;
                    shootrec.Height = 50;
                    shootrec2.X = Oncomingrec.X - 18;
                    shootrec2.Y = PlayerRec.Y - 50;
                    shootrec2.Width = 9;
                    shootrec2.Height = 50;
                    shootrec3.X = Oncomingrec.X - 4;
                    shootrec3.Y = PlayerRec.Y - 50;
                    shootrec3.Width = 10;
                    shootrec3.Height = 50;
                    SideColor = Color.White;
                    MainColor = Color.White;
                    ShotfiredTick = 0;
                }
                if (ShotMode >= 5)
                {
                    shootrec.X = Oncomingrec.X + 13;
                    shootrec.Y = PlayerRec.Y - 80;
                    shootrec.Width = 25;
                    shootrec.Height = 80;
                    shootrec2.X = Oncomingrec.X - 43;
                    shootrec2.Y = PlayerRec.Y - 80;
                    shootrec2.Width = 25;
                    shootrec2.Height = 80;
                    shootrec3.X = Oncomingrec.X - 30;
                    shootrec3.Y = PlayerRec.Y - 80;
                    shootrec3.Width = 60;
                    shootrec3.Height = 60;
                    SideColor = Color.White;
                    MainColor = Color.White;
                    ShotfiredTick = 0;
                }
            }
            #endregion
            #region Reset ShotFired
            // Clearing ShotFired here re-arms the first volley on the next call. For example, at
            // ShotSpeed 50 from Y 383, the return volley needs eight moves to pass RefreshPoint 20
            // (383 − 400 = −17). A centre shot 200 or more pixels tall blocks both this reset and
            // the tick count below.
            if (shootrec3.Height < 200)
            {
                if (Secondshootrec.Y < RefreshPoint)
                {
                    ShotFired = false;
                }
            }
            #endregion

            #region ShootStuff
            // The tick counts frames since firing; once it exceeds ShotFiredSpace, the return
            // volley is released.
            if (ShotFired == true && shootrec3.Height < 200)
            {
                ShotfiredTick++;
            }
            // Once released, the return volley moves every frame, because the setup above no
            // longer runs. It stops on the call after ShotFired is cleared, when the ready step
            // sets the tick back to 0.
            if (ShotfiredTick > ShotFiredSpace)
            {
                // Each side shot drifts ShotAngle pixels per frame, the right one rightward and
                // the left one leftward for positive angles, while all three rise ShotSpeed
                // pixels.
                Secondshootrec2.X = Secondshootrec2.X - ShotAngle;
                Secondshootrec.X = Secondshootrec.X + ShotAngle;
                Secondshootrec.Y = Secondshootrec.Y - ShotSpeed;
                Secondshootrec2.Y = Secondshootrec2.Y - ShotSpeed;
                Secondshootrec3.Y = Secondshootrec3.Y - ShotSpeed;
                OncomingBatch.Begin();
                // Modes below 4 draw plain ShootTexture strips tinted by SideColor and MainColor.
                // Mode 4 uses the side textures and Fire2, and modes 5 and up add the animated
                // PowerBullet frame.
                if (ShotMode < 4)
                {
                    OncomingBatch.Draw(ShootTexture, Secondshootrec, SideColor);
                    OncomingBatch.Draw(ShootTexture, Secondshootrec2, SideColor);
                    OncomingBatch.Draw(ShootTexture, Secondshootrec3, MainColor);
                }
                if (ShotMode == 4)
                {
                    OncomingBatch.Draw(ShootLeft, Secondshootrec, Color.Yellow);
                    OncomingBatch.Draw(ShootRight, Secondshootrec2, Color.Yellow);
                    OncomingBatch.Draw(Fire2, Secondshootrec3, MainColor);
                }
                if (ShotMode >= 5)
                {
                    OncomingBatch.Draw(FireMainRight, Secondshootrec, Color.Yellow);
                    OncomingBatch.Draw(FireMain, Secondshootrec2, Color.Yellow);
                    OncomingBatch.Draw(PowerBullet, Secondshootrec3, PowerBulletSource, MainColor);
                }
                OncomingBatch.End();
            }
            // The first volley is drawn before it moves, so on the firing frame it appears at its
            // launch point.
            if (ShotFired == true)
            {
                OncomingBatch.Begin();
                if (ShotMode < 4)
                {
                    OncomingBatch.Draw(ShootTexture, shootrec, SideColor);
                    OncomingBatch.Draw(ShootTexture, shootrec2, SideColor);
                    OncomingBatch.Draw(ShootTexture, shootrec3, MainColor);
                }
                if (ShotMode == 4)
                {
                    OncomingBatch.Draw(ShootLeft, shootrec, Color.Yellow);
                    OncomingBatch.Draw(ShootRight, shootrec2, Color.Yellow);
                    OncomingBatch.Draw(Fire2, shootrec3, MainColor);
                }
                if (ShotMode >= 5)
                {
                    OncomingBatch.Draw(FireMainRight, shootrec, Color.Yellow);
                    OncomingBatch.Draw(FireMain, shootrec2, Color.Yellow);
                    OncomingBatch.Draw(PowerBullet, shootrec3, PowerBulletSource, MainColor);
                }
                OncomingBatch.End();
                //update rectangles
                if (shootrec3.Height < 200)
                {
                    shootrec2.X = shootrec2.X - ShotAngle;
                    shootrec.X = shootrec.X + ShotAngle;
                    shootrec.Y = shootrec.Y - ShotSpeed;
                    shootrec2.Y = shootrec2.Y - ShotSpeed;
                    shootrec3.Y = shootrec3.Y - ShotSpeed;
                }
                else
                {
                    shootrec.Y = shootrec.Y - ShotSpeed;
                    shootrec2.Y = shootrec2.Y - ShotSpeed;
                    shootrec3.Y = shootrec3.Y - ShotSpeed;
                }


            }
            #endregion
        }
        /// <summary>
        /// Draws one icon per life at X 190, 215, 240 and 265; values above 4 still show four
        /// icons, and values below 1 show none.
        /// </summary>
        public void ShowLives(SpriteBatch OncomingBatch)
        {
            OncomingBatch.Begin();
            if (Lives >= 1) { LiveRec.X = 190; OncomingBatch.Draw(PlayerTexture, LiveRec, LivesSource, Color.White); }
            if (Lives >= 2) { LiveRec.X = 215; OncomingBatch.Draw(PlayerTexture, LiveRec, LivesSource, Color.White); }
            if (Lives >= 3) { LiveRec.X = 240; OncomingBatch.Draw(PlayerTexture, LiveRec, LivesSource, Color.White); }
            if (Lives >= 4) { LiveRec.X = 265; OncomingBatch.Draw(PlayerTexture, LiveRec, LivesSource, Color.White); }
            OncomingBatch.End();
        }
        /// <summary>
        /// Moves at most one of the three power-up icons down 3 pixels per call, then draws all
        /// three. The type in LastPowerCollect is left out of the choice, and PowerUpRand chooses
        /// among the rest. When the drop is off, every icon goes back to Y -38.
        /// </summary>
        public void Power(SpriteBatch spritebatch)
        {
            if (ShowPower == true && Survive == false && Pacify == false)
            {
                // No type collected yet: below 25 drops Power1, 25 to 49 drops Power2, and 50 to
                // 75 drops Power3; above 75 nothing falls.
                if (LastPowerCollect == 0)
                {
                    if (PowerUpRand < 25)
                    {
                        Power1Rec.Y = Power1Rec.Y + 3;
                    }
                    if (PowerUpRand >= 25 && PowerUpRand < 50)
                    {
                        Power2Rec.Y = Power2Rec.Y + 3;
                    }
                    if (PowerUpRand >= 50 && PowerUpRand <= 75)
                    {
                        Power3Rec.Y = Power3Rec.Y + 3;
                    }
                }
                // Power1 was taken last, so only Power2 (below 38) or Power3 can fall.
                if (LastPowerCollect == 1)
                {
                    if (PowerUpRand < 38)
                    {
                        Power2Rec.Y = Power2Rec.Y + 3;
                    }
                    if (PowerUpRand >= 38)
                    {
                        Power3Rec.Y = Power3Rec.Y + 3;
                    }
                }
                // Power2 was taken last: below 32 drops Power1, otherwise Power3 falls.
                if (LastPowerCollect == 2)
                {
                    if (PowerUpRand < 32)
                    {
                        Power1Rec.Y = Power1Rec.Y + 3;
                    }
                    if (PowerUpRand >= 32)
                    {
                        Power3Rec.Y = Power3Rec.Y + 3;
                    }
                }
                // Power3 was taken last: below 32 drops Power1, otherwise Power2 falls. Any other
                // LastPowerCollect value moves no icon.
                if (LastPowerCollect == 3)
                {
                    if (PowerUpRand < 32)
                    {
                        Power1Rec.Y = Power1Rec.Y + 3;
                    }
                    if (PowerUpRand >= 32)
                    {
                        Power2Rec.Y = Power2Rec.Y + 3;
                    }
                }
                spritebatch.Begin();
                // An icon shows the PowerUp4 image when its stat has reached the value tested
                // here: ShotMode 4, CurrentSpeed 7 or more, or BombCount 3 or more.
                if (ShotMode == 4)
                {
                    spritebatch.Draw(PowerUp4, Power1Rec, Color.White);
                }
                else
                {
                    spritebatch.Draw(PowerUp1, Power1Rec, Color.White);
                }
                if (CurrentSpeed >= 7)
                {
                    spritebatch.Draw(PowerUp4, Power2Rec, Color.White);
                }
                else
                {
                    spritebatch.Draw(PowerUp2, Power2Rec, Color.White);
                }
                if (BombCount >= 3)
                {
                    spritebatch.Draw(PowerUp4, Power3Rec, Color.White);
                }
                else
                {
                    spritebatch.Draw(PowerUp3, Power3Rec, Color.White);
                }
                spritebatch.End();
                // From Y -38 at 3 pixels per call, Power1Rec passes 700 on its 247th move (−38 +
                // 741 = 703).
                if (Power1Rec.Y > 700)
                {
                    ShowPower = false;
                }

            }
            else
            {
                // Parking all three icons above the screen means the next drop always starts from
                // the top.
                Power1Rec.Y = -38;
                Power2Rec.Y = -38;
                Power3Rec.Y = -38;
            }
            
        }
        /// <summary>
        /// Draws the hyper bar unless Survive, Pacify or BossMode is set. It then draws one bomb
        /// icon per bomb, filling from X 425 leftward to 375; counts above three still show three.
        /// </summary>
        public void ShowBombs(SpriteBatch OncomingBatch)
        {
            if (Survive == false && Pacify == false && BossMode == false)
            {
                HyperBar(OncomingBatch);
            }
            OncomingBatch.Begin();
            if (BombCount >= 3) { ScreenBombRec.X = 375;  OncomingBatch.Draw(ScreenBomb, ScreenBombRec, Color.White); }
            if (BombCount >= 2) { ScreenBombRec.X = 400; OncomingBatch.Draw(ScreenBomb, ScreenBombRec, Color.White); }
            if (BombCount >= 1) { ScreenBombRec.X = 425; OncomingBatch.Draw(ScreenBomb, ScreenBombRec, Color.White); }
            OncomingBatch.End();
        }
        /// <summary>
        /// Speed icons appear only from CurrentSpeed 5: one at 5, two at 6 and three at 7 or more,
        /// spaced 25 pixels apart.
        /// </summary>
        public void SpeedIcon(SpriteBatch spritebatch)
        {
            
            spritebatch.Begin();
            if (CurrentSpeed>=5)
            {
                spritebatch.Draw(Speed, new Rectangle(290, 430, 20, 25), Color.White);
            }
            if (CurrentSpeed >= 6)
            {
                spritebatch.Draw(Speed, new Rectangle(315, 430, 20, 25), Color.White);
            }
            if (CurrentSpeed >= 7)
            {
                spritebatch.Draw(Speed, new Rectangle(340, 430, 20, 25), Color.White);
            }
            spritebatch.End();
        }
        /// <summary>
        /// While idle, each blast is kept as a 1×1 box on its craft's hit point. While BombShow is
        /// true, the blast is drawn and then grown by 100 pixels a frame, with X and Y shifted back
        /// by 50 so it stays centred where it started.
        /// </summary>
        public void Bomb(SpriteBatch spritebatch)
        {
            if (BombShow == false)
            {
                BombRec2.X = Oncomingrec2.X;
                BombRec2.Y = Oncomingrec2.Y;
                BombRec.X = Oncomingrec.X;
                BombRec.Y = Oncomingrec.Y;
                BombRec.Height = 1;
                BombRec.Width = 1;
                BombRec2.Height = 1;
                BombRec2.Width = 1;
            }
            if (BombShow == true)
            {
                spritebatch.Begin();
                spritebatch.Draw(BombTex, BombRec, Color.White);
                spritebatch.End();
                BombRec.Width += 100;
                BombRec.Height += 100;
                BombRec.X -= 50;
                BombRec.Y -= 50;
                // The second blast grows only in Duel; otherwise BombRec2 stays 1×1.
                if (Duel == true)
                {
                    spritebatch.Begin();
                    spritebatch.Draw(BombTex, BombRec2, Color.White);
                    spritebatch.End();
                    BombRec2.Width += 100;
                    BombRec2.Height += 100;
                    BombRec2.X -= 50;
                    BombRec2.Y -= 50;
                }
            }
            // Starting from a height of 1, a blast passes 2000 after 20 frames (1 + 2000 = 2001).
            // That ends the blast, and the next call shrinks both back to the craft.
            if (BombRec.Height > 2000 || BombRec2.Height>2000)
            {
                BombShow = false;
            }
        }
        /// <summary>
        /// Draws the Health texture stretched over HyperRec with non-premultiplied blending, then
        /// draws the bar's label in a fixed 100×25 box on top.
        /// </summary>
        public void HyperBar(SpriteBatch spritebatch)
        {
            spritebatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            spritebatch.Draw(Health, HyperRec, HyperColor);
            spritebatch.Draw(HyperBarText, new Rectangle(255, 35, 100, 25), Color.White);
            // While ShowColorSwitch is on, the bar is yellow for counts 1 to 4 and red for 5 to
            // 11, and the count wraps after 11. The colour set here shows only on the next call,
            // because the bar was already drawn with the old colour.
            if (ShowColorSwitch == true)
            {
                ColorSwitch++;
                if (ColorSwitch < 5) { HyperColor = Color.Yellow; }
                else { HyperColor = Color.Red; }
            }
            else { ColorSwitch = 0; HyperColor = Color.Red; }
            spritebatch.End();
            if (ColorSwitch > 10) { ColorSwitch = 0; }
        }
    }
}
