/*
 * Moves and draws the enemies each frame: bullet streams, geishas, ninjas, hornets, birds or
 * asteroids, two bosses, explosions and pickup coins, all kept in public fields that callers read
 * and set. The enemy methods move their enemy, respawn it above or beside the play area with
 * randomiser, and draw it inside their own SpriteBatch Begin/End, while Draw handles the pickups
 * and the three bullet streams fired from whichever boss, ninja or geisha is active. Every enemy
 * has a slot number (1 and 2 geishas, 3 and 4 ninjas, 5 onward hornets, 20 onward birds, 49 and 50
 * bosses) that indexes GeishaRecExp, HitColor, EnemyHit and the particle arrays, and its method
 * passes that slot to SetExplode for hit flashes, explosions and pickup drops. Random values come
 * from the shared seed field, which is bumped between calls because randomiser builds a fresh
 * Random every time. Draw calls setter once while LoadSetting is true, which parks everything out
 * of bounds so the first frames respawn it.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;


namespace WindowsGame4
{
    /// <summary>
    /// All state is public and is changed in place by the per-frame methods; randomiser is the only
    /// method that returns a value.
    /// </summary>
    public class Rival
    {
        public int Boss4SourceSpeed = 5;
        /// <summary>
        /// The sideways step of a ninja star is drawn from -PossPat3Angle up to PossPat3Angle - 1
        /// pixels per frame, so -7 to 6 at the default.
        /// </summary>
        public int PossPat3Angle = 7;
        /// <summary>
        /// When no power-up is active, 1 draws the pickups with PowerUpSmall and 2 draws them with
        /// Timer; any other value draws nothing for them.
        /// </summary>
        public int GameMode = 1;
        /// <summary>
        /// Ninja 1 gets this health when it respawns. Ninja1 rewrites it on every call (50 with
        /// NinjaSwitch, 15 without), so a mode change takes effect at the next respawn.
        /// </summary>
        public int NinjaResetHealth = 15;
        /// <summary>
        /// Frame window for the ninja stars. Draw steps it 48 pixels at a time through seven
        /// frames, X 0 to 288.
        /// </summary>
        public Rectangle pattern1Source = new Rectangle(0, 0, 48, 44);
        public Boolean Preload = true;
        /// <summary>
        /// Particle renderers and effects indexed by enemy slot, so slot numbers must stay below
        /// 52. SetExplode updates and renders them, and Explode triggers them.
        /// </summary>
        public Renderer[] myRenderer = new Renderer[52];
        public ParticleEffect[] myEffect = new ParticleEffect[52];
        /// <summary>
        /// Set per slot to ask for one particle burst and an extra PowerUpNumber step; Explode
        /// clears it once used.
        /// </summary>
        public Boolean[] ShowPart = new Boolean[60];
        public int BossResetHealth = 100;
        public Boolean GeishaBulletSwitch = true;
        /// <summary>
        /// Four rocket frames, each 20 pixels wide, used for the hornet-ray shots while
        /// Boss2Pattern is set.
        /// </summary>
        public Rectangle RocketSource = new Rectangle(0, 0, 20, 75);
        public Boolean ShowDefender = true;
        public Rectangle PowerUpSource = new Rectangle(0, 0, 32, 32);
        /// <summary>
        /// Count of pickup slots that Draw shows and PowerUpNumber cycles through. setter parks one
        /// more than this, indices 0 to 49.
        /// </summary>
        public int powerupamount = 49;
        public Rectangle[] PowerUpRectangle = new Rectangle[10100];
        public Rectangle Bullet3Source = new Rectangle(0, 0, 48, 44);
        /// <summary>
        /// Arms a single pickup drop: the next Explode call places the pickup and clears this flag.
        /// </summary>
        public Boolean ShowCoin = true;
        public int possbirdspeed = 8;
        public int HornetSpeedInt = 6;
        /// <summary>
        /// The geisha-ray loops run from 0 to SpriteCount inclusive, so the default gives 11 shots.
        /// </summary>
        public int SpriteCount = 10;
        /// <summary>
        /// While true, Draw calls setter, which then clears it; setting it again reruns the reset.
        /// </summary>
        public bool LoadSetting = true;
        /// <summary>
        /// Vertical step of each geisha-ray shot. It is rerolled whenever the shot is out of
        /// bounds, and ColorSetter also uses it to pick the shot's tint.
        /// </summary>
        public int[] RivalSpeed = new int[10000];
        public Rectangle Boss4Source = new Rectangle(0, 0, 130, 146);
        public int[] Pattern3Angle = new int[10000];        
        public int PossPattern1Angle = 5;
        public bool BirdBounce1 = true;
        /// <summary>
        /// ColorSetter writes a tint per index. The hornet ray reads the same index, so hornet-ray
        /// shot i takes geisha-ray shot i's colour.
        /// </summary>
        public Color[] CarColor = new Color[10000];
        public int[] RivalX = new int[10000];
        public int[] RivalY = new int[10000];
        /// <summary>
        /// Sideways step per frame for each geisha-ray shot; only a geisha respawn sets it.
        /// </summary>
        public int[] Angle = new int[10000];
        /// <summary>
        /// setter fills entries 0 to SpriteCount with values from 21 to 24.
        /// </summary>
        public int[] Square = new int[10000];
        public Rectangle[] Rivalrec = new Rectangle[10000];
        /// <summary>
        /// Shared seed for randomiser. Each call builds a new Random from it, so two calls with the
        /// same seed return matching draws; code bumps it between calls to get different values.
        /// </summary>
        public int seed = 100;
        /// <summary>
        /// Exclusive upper bound for geisha-ray speeds, with MinSpeed as the lower bound; boss
        /// respawns rewrite both.
        /// </summary>
        public int GameSpeed = 7;
        /// <summary>
        /// Number of hornets Hornet1 runs, and also the number of hornet-ray shots Draw moves.
        /// </summary>
        public int HornetAmount = 10;
        /// <summary>
        /// Bird1 runs indices 0 to BirdAmount. The lower half are birds; the upper half is drawn
        /// only when BirdAmount is at least 11 or Pacify is set.
        /// </summary>
        public int BirdAmount = 10;
        public int[] HornetSpeed = new int[1000];
        public int[] BirdSpeed = new int[100];
        public Color[] BirdCol = new Color[100];
        public Boolean[] HornetLeft = new Boolean[1000];
        /// <summary>
        /// Drift shared by both geishas: X is subtracted from their X and Y is added to their Y
        /// each frame. Only a geisha 1 respawn rerolls it.
        /// </summary>
        public Point GeishaAngle = new Point(0, 0);
        public Rectangle[] HornetRec = new Rectangle[10000];
        public Rectangle HornetSource = new Rectangle(0, 0, 63, 33);
        public Rectangle[] BirdRec = new Rectangle[10000];
        public Rectangle BirdSource = new Rectangle(0, 0, 32, 32);
        /// <summary>
        /// X 801 lies past the respawn bound, so the first Geisha1 call respawns it.
        /// </summary>
        public Rectangle GeishaRec = new Rectangle(801, 1000, 45, 50);
        public Rectangle Geisha2Rec = new Rectangle(801, 1000, 45, 50);
        /// <summary>
        /// Explosion rectangle per enemy slot: twice the enemy's size, anchored at its top-left,
        /// and left unchanged while that slot's EnemyHit is set.
        /// </summary>
        public Rectangle[] GeishaRecExp = new Rectangle[1000];
        public Rectangle Geisha2RecExp = new Rectangle(801, 1000, 25, 50);
        public Rectangle GeishaSource = new Rectangle(0, 0, 64, 64);
        /// <summary>
        /// setter moves this to X 180 before the first frame, and BossSprite moves it to X 290 when
        /// the fade-in starts.
        /// </summary>
        public Rectangle BossRec = new Rectangle(450, 100, 75, 100);
        public Rectangle BossRec2 = new Rectangle(200, 100, 100, 150);
        public Rectangle BossSource = new Rectangle(0, 0, 104, 146);
        /// <summary>
        /// BounceLeft moves boss 1 or 3 left while true, and BounceUp makes Boss3's vertical bump
        /// speed climb while true.
        /// </summary>
        public Boolean BounceLeft = true;
        public Boolean BounceUp = true;
        public Boolean BounceLeft2 = true;
        public Rectangle GirlRec = new Rectangle(200, 20, 25, 50);
        public Rectangle NinjaRec = new Rectangle(900, 1000, 50, 56);
        public Rectangle NinjaRec2 = new Rectangle(900, 1000, 50, 56);
        public Rectangle NinjaSource = new Rectangle(0, 0, 64, 70);
        public int NinjaSpeed = 3;
        public int NinjaSpeed2 = 3;
        public int HornetGap = 5;
        /// <summary>
        /// Explosion sheet frame per slot, 65 by 80 while exploding, stepped 64 pixels every
        /// seventh Explode call.
        /// </summary>
        public Rectangle[] ExplosionSource = new Rectangle[1000];
        public Vector2 ExploRec = new Vector2(20, 20);
        public Color color = Color.White;
        public int BossHealth = 75;
        public int BossHealth2 = 120;
        public int[] expltick = new int[1000];
        public int[] BirdHealth = new int[1000];
        /// <summary>
        /// Set per slot to start an explosion; SetExplode clears it again after 26 calls.
        /// </summary>
        public Boolean[] EnemyHit = new Boolean[1000];
        public int[] Tick = new int[1000];
        public int Geisha1Health = 10;
        public int Geisha2Health = 10;
        public int ninjaHealth = 20;
        public int ninjaHealth2 = 20;
        /// <summary>
        /// ColorBool asks for a one-frame NewHitColor flash on a slot, ColorTick counts that frame,
        /// and HitColor is the tint that slot's draw uses.
        /// </summary>
        public Boolean[] ColorBool = new Boolean[1000];
        public int[] ColorTick = new int[1000];
        public Color[] HitColor = new Color[1000];
        /// <summary>
        /// Swings between about 15 and 25 by 0.6 per Draw and sets the size of the pulsing shots.
        /// </summary>
        public float pulse = 20;
        /// <summary>
        /// Pattern2Rec holds the hornet-ray and boss shots; Pattern3Rec holds the ninja stars.
        /// </summary>
        public Rectangle[] Pattern2Rec = new Rectangle[1000];
        public Rectangle[] Pattern3Rec = new Rectangle[1000];
        /// <summary>
        /// setter parks this many hornet-ray shots, while Draw moves HornetAmount of them.
        /// </summary>
        public int Pattern2Amount = 30;
        public int Pattern3Amount = 15;
        public int[] Pattern2Speed = new int[1000];
        public int[] Pattern3Speed = new int[1000];
        public Color NewHitColor = new Color(10, 10, 10, 255);
        /// <summary>
        /// Alpha starts at 0 and rises by one per frame while the boss is on. Alpha above 250 lets
        /// the boss move and fire, and SetExplode uses the whole colour as the boss tint, so the
        /// boss fades in.
        /// </summary>
        public Color BossColor = new Color(255, 255, 255, 0);
        public Color BossColor2 = new Color(255, 255, 255, 0);
        public int BossSpeed = 2;
        public int BossSpeed2 = 3;
        public int[] AstroidSpeed = new int[100];
        public bool Pacify;
        public bool EyeBounce;
        public int Boss4Ticker;
        public Texture2D Boss4;
        public bool OldExplo;
        public Texture2D Timer;
        public Texture2D Star;
        public bool NinjaBounce;
        public int Pattern1Tick;
        public bool NinjaSwitch;
        public bool ShowExplo;
        public int GeishaSpeed;
        public int BossBumpSpeed;
        public Texture2D Head;
        public Texture2D Bullet4;
        public Texture2D Bullet5;
        public Texture2D Shot1;
        public Texture2D FlyLeft;
        public Texture2D FlyRight;
        public bool Boss2Pattern;
        public Texture2D Rocket;
        public Texture2D Geisha3;
        public int Boss2Ticker;
        public bool GeishaOn;
        public bool NinjaOn;
        public bool HornetOn;
        public bool BirdOn;
        public bool Boss1On;
        public bool Boss2On;
        public bool Boss3On;
        public bool Boss4On;
        public bool Boss5On;
        public bool AfterFirstBoss;
        public bool AfterSecondBoss;
        public bool PowerUpOn;
        public Texture2D PowerUpSmall;
        public Texture2D PowerUpBig;
        public int PowerUpNumber;
        public Texture2D PowerUpTexture;
        public Texture2D Bullet3;
        public int MinSpeed;
        public Texture2D Sway;
        /// <summary>
        /// Shared sway offset from -4 to 4, stepped by Bounce and added to hornet Y or bird X.
        /// </summary>
        public int Bouncer;
        public int BirdTick;
        public bool BirdBounce2;
        public Texture2D AstroidTex;
        public Texture2D RivalTexture;
        public Texture2D GeishaTexture;
        public Texture2D BossTexture;
        public Texture2D Boss2Texture;
        public Texture2D Boss3Texture;
        public Texture2D Boss5Texture;
        public Texture2D Hornet;
        public Texture2D Bird;
        public Texture2D Ninja;
        public bool CarPass;
        public Text Textinst;
        public int LevelUp;
        public int BossCentre;
        public bool BounceUp2;
        public Texture2D Explo;
        /// <summary>
        /// A value from 0 to 999, rerolled once per Draw after the hornet ray, so the hornet ray
        /// uses last frame's value. It picks which gun or enemy a shot respawns from.
        /// </summary>
        public int SpriteRandom;
        public bool Geisha2Hit;
        public bool UltraBird;
        public int UltraBirdRnd;
        public int intpulse;
        public int Moveint;
        public bool pulsetoggle;
        /// <summary>
        /// X position that homing birds steer toward.
        /// </summary>
        public int PlayerPos;
        public int BossTime;
        public int BossTime2;
        public int TheTime;
        #region Pulsing Enemies

        /// <summary>
        /// Runs once per frame in a fixed order: pickups, frame timers and pulse, then one
        /// Begin/End around setter, ColorSetter and the three bullet streams. Each shot that is out
        /// of bounds respawns at an emitter chosen by the active flags, boss alpha and
        /// SpriteRandom, then moves by its stored speed.
        /// </summary>
        public void Draw(SpriteBatch RivalBatch, GameTime gameTime)
        {
            int b = 0;
            // As a do-while, this draws pickup 0 even when powerupamount is 0; each pickup gets
            // its own Begin/End.
            do
            {
                RivalBatch.Begin();
                if (PowerUpOn)
                {
                    RivalBatch.Draw(PowerUpBig, PowerUpRectangle[b], PowerUpSource, Color.White);
                }
                else
                {
                    if (GameMode == 1)
                        RivalBatch.Draw(PowerUpSmall, PowerUpRectangle[b], PowerUpSource, Color.White);
                    if (GameMode == 2)
                        RivalBatch.Draw(Timer, PowerUpRectangle[b], PowerUpSource, Color.White);
                }
                b++;
                RivalBatch.End();
            }
            while (b < powerupamount);

            if (PowerUpNumber >= powerupamount)
                PowerUpNumber = 0;

            // Twelve coin frames of 32 pixels: X goes 0, 32 ... 352 and resets when it reaches
            // 384.
            PowerUpSource.X += 32;

            if (PowerUpSource.X >= 384)
                PowerUpSource.X = 0;

            TheTime++;
            BossTime++;
            BossTime2++;
            #region Pulsing
            // pulse climbs by 0.6 until it passes 25, then falls until it drops below 15; starting
            // from 20 it takes nine frames to reach about 25.4.
            if (!pulsetoggle)
                pulse += 0.6f;
            if (pulsetoggle)
                pulse -= 0.6f;

            if (pulse > 25)
                pulsetoggle = true;
            if (pulse < 15)
                pulsetoggle = false;

            // The cast happens before the halving, so pulse 20.4 gives intpulse 20 and Moveint 10,
            // which centres a 20-pixel shot on its point.
            intpulse = (int)pulse;
            Moveint = (int)pulse / 2;
            #endregion
            int i = 0;
            RivalBatch.Begin();
            // setter runs while the batch is open but draws nothing.
            if (LoadSetting == true)
                setter();
            // This runs before this frame's respawns, so a geisha shot that respawns now keeps the
            // tint of its old speed for one frame.
            ColorSetter();
            #region Hornet Ray
            do
            {
                // AstroidSpeed is filled only for indices below HornetAmount, the range of this
                // loop.
                AstroidSpeed[i] = BirdSpeed[i] + 1;
                // Hornet-ray shot i respawns at hornet i's position once it falls past Y 500.
                if (Pattern2Rec[i].Y > 500 && HornetOn == true)
                {
                    Pattern2Rec[i].Y = HornetRec[i].Y;
                    Pattern2Rec[i].X = HornetRec[i].X;
                    seed++;
                    Pattern2Speed[i] = randomiser(5, 10, seed);
                    seed++;
                }
                if (BossColor.A > 250 && Boss3On == true)
                {
                    // Any shot outside X 100 to 500 or Y 0 to 480 is pulled back to the boss:
                    // halfway down, at X+15 when SpriteRandom is below 500, otherwise at X+70.
                    if (Pattern2Rec[i].Y > 480 ||Pattern2Rec[i].Y < 0 || Pattern2Rec[i].X < 100 || Pattern2Rec[i].X > 500)
                    {

                        if (SpriteRandom < 500)
                        {
                            Pattern2Rec[i].Y = BossRec.Y + BossRec.Height / 2;
                            Pattern2Rec[i].X = BossRec.X + 15;
                        }
                        if (SpriteRandom >= 500)
                        {
                            Pattern2Rec[i].Y = BossRec.Y + BossRec.Height / 2;
                            Pattern2Rec[i].X = BossRec.X + 70;
                        }
                        seed++;
                        Pattern2Speed[i] = randomiser(5, 10, seed);
                        seed++;
                    }
                }
                // This test reads only BossColor2's alpha. Boss 2's guns sit halfway down
                // BossRec2, at X+5 or X+80.
                if (BossColor2.A > 250 )
                {
                    if (Pattern2Rec[i].Y > 480 || Pattern2Rec[i].Y < 0 || Pattern2Rec[i].X < 100 || Pattern2Rec[i].X > 500)
                    {
                        if (SpriteRandom < 500)
                        {
                            Pattern2Rec[i].Y = BossRec2.Y + BossRec2.Height / 2;
                            Pattern2Rec[i].X = BossRec2.X + 5;
                        }
                        if (SpriteRandom >= 500)
                        {
                            Pattern2Rec[i].Y = BossRec2.Y + BossRec2.Height / 2;
                            Pattern2Rec[i].X = BossRec2.X + 80;
                        }
                        seed++;                        
                        Pattern2Speed[i] = randomiser(5, 10, seed);                                                
                        seed++;
                    }
                }
                    
                if (Boss2Pattern == true)
                {
                    // The rocket frame steps once per shot rather than once per frame, so
                    // neighbouring shots show different frames.
                    RivalBatch.Draw(Rocket, Pattern2Rec[i], RocketSource, Color.White);                    
                    RocketSource.X += 20;
                    if (RocketSource.X >= 80)
                        RocketSource.X = 0;

                    // The size is set after drawing, so it applies from the next frame.
                    Pattern2Rec[i].Height = 45;
                    Pattern2Rec[i].Width = 20;
                }
                else
                {
                    // Height pulses at twice intpulse (30 to 50) for the draw, then goes back to
                    // 25 by 9.
                    Pattern2Rec[i].Height = intpulse * 2;

                    
                    if (ShowDefender == true)
                        RivalBatch.Draw(RivalTexture, Pattern2Rec[i], new Rectangle(0, 0, 48, 44), CarColor[i]);
                    else
                        RivalBatch.Draw(Shot1, Pattern2Rec[i], CarColor[i]);
                    Pattern2Rec[i].Height = 25;
                    Pattern2Rec[i].Width = 9;
                }
                Pattern2Rec[i].Y += Pattern2Speed[i];
                i++;
            }
            while (i < HornetAmount);
            #endregion
            #region Ninja Ray
            i = 0;
            // Rolled once per frame. A value of exactly 500 matches neither ninja branch below, so
            // no star respawns that frame.
            SpriteRandom = randomiser(0, 1000, seed);

            do
            {
                // Stars respawn only while ninja 1 is below Y 50. They come from the boss centre
                // instead when boss 1 or 3 has faded in.
                if (SpriteRandom < 500 && NinjaRec.Y > 50)
                {
                    if (Pattern3Rec[i].Y > 500 || Pattern3Rec[i].Y < -20 || Pattern3Rec[i].X < 0 || Pattern3Rec[i].X > 480)
                    {
                        if((Boss1On == true&& BossColor.A>250) || (Boss3On == true && BossColor.A > 250 ) )
                        {
                            Pattern3Rec[i].Y = BossRec.Y + BossRec.Height / 2;
                            Pattern3Rec[i].X = BossRec.X + BossRec.Width / 2;
                        }
                        else
                        {                            
                            Pattern3Rec[i].Y = NinjaRec.Y + NinjaRec.Height / 2;
                            Pattern3Rec[i].X = NinjaRec.X + NinjaRec.Width / 2;
                        }
                        seed++;
                        // Speeds run 2 to 5 and sideways steps run -7 to 6 at the default
                        // PossPat3Angle.
                        Pattern3Speed[i] = randomiser(2, 6, seed);
                        seed++;
                        Pattern3Angle[i] = randomiser(-PossPat3Angle, PossPat3Angle, seed);
                        seed++;
                    }
                }
                if (NinjaRec2.Y > 50 && SpriteRandom > 500)
                {
                    if (Pattern3Rec[i].Y > 500 || Pattern3Rec[i].Y < -20 || Pattern3Rec[i].X < 0 || Pattern3Rec[i].X > 480)
                    {
                        Pattern3Rec[i].Y = NinjaRec2.Y + NinjaRec2.Height / 2;
                        Pattern3Rec[i].X = NinjaRec2.X + NinjaRec2.Width / 2;
                        seed++;
                        Pattern3Speed[i] = randomiser(2, 6, seed);
                        seed++;
                        Pattern3Angle[i] = randomiser(-PossPat3Angle, PossPat3Angle, seed);
                        seed++;
                    }
                }
                // Stars are square and pulse with intpulse.
                Pattern3Rec[i].Height = intpulse;
                Pattern3Rec[i].Width = intpulse;
                if (NinjaSwitch == true)
                    RivalBatch.Draw(Star, Pattern3Rec[i], pattern1Source, Color.Gold);
                else
                    RivalBatch.Draw(RivalTexture, Pattern3Rec[i], pattern1Source, Color.Pink);
                Pattern3Rec[i].Y += Pattern3Speed[i];
                Pattern3Rec[i].X += Pattern3Angle[i];
                i++;
            }
            while (i < Pattern3Amount);
            i = 0;
            // Pattern1Tick counts 0 to 3 and the ninja frame steps when it reads 3, so it advances
            // every fourth Draw through four 64-pixel frames.
            if (Pattern1Tick > 2)
                NinjaSource.X += 64;
            Pattern1Tick++;
            if (Pattern1Tick > 3)
                Pattern1Tick = 0;
            if (NinjaSource.X >= 256)
                NinjaSource.X = 0;
            pattern1Source.X +=48;
            if (pattern1Source.X >= 336)
                pattern1Source.X = 0;
            #endregion
            #region Geisha Ray
            do
            {
                #region Respawn and Set Angle
                // Out-of-bounds test for geisha-ray shots. It allows Y up to 799, but the step at
                // the end of the loop sends shots past 480 out sideways.
                if (RivalY[i] >= 800 || RivalY[i] < -20||RivalX[i] < 0 || RivalX[i] > 480)
                {
                    // MinSpeed and GameSpeed are the speed range set by the active boss. For example,
                    // boss 2 sets -6 to -2, so the shots go upward. The retry only happens when
                    // the speed is -1, 0 or 1. It reuses the same seed, so it can return the same
                    // 1 again.
                    RivalSpeed[i] = randomiser(MinSpeed, GameSpeed, seed);
                    if (RivalSpeed[i] == 0 || RivalSpeed[i] == 1 || RivalSpeed[i] == -1)
                        RivalSpeed[i] = randomiser(1, GameSpeed, seed);
                    // This runs after the speed roll, so a boss's new speed range applies from the
                    // next respawn. A boss respawn keeps the shot's old Angle.
                    if ((Boss1On == true && BossColor.A>250) || (Boss3On==true && BossColor.A>250))
                    {
                        GameSpeed = 7;
                        MinSpeed = -4;
                        RivalY[i] = BossRec.Y + BossRec.Height/2;
                        seed++;
                        RivalX[i] = BossRec.X + BossRec.Width/2;
                        seed++;
                    }

                    if (Boss2On == true && BossColor2.A > 250)
                    {
                        GameSpeed = -2;
                        MinSpeed = -6;
                        RivalY[i] = BossRec2.Y+BossRec2.Height/2;
                        seed++;
                        RivalX[i] = BossRec2.X + BossRec2.Width/2;
                        seed++;
                    }
                    // Only a geisha inside X 180 to 400 and Y 20 to 400 can fire. Otherwise the
                    // shot stays out of bounds and is tried again next frame, with its speed
                    // rolled again.
                    if (Boss2On == false && Boss1On == false && GeishaOn == true)
                    {
                        if (SpriteRandom < 300 && GeishaRec.X>180 && GeishaRec.X<400 && GeishaRec.Y>20 && GeishaRec.Y<400)                        
                        {
                            seed++;
                            RivalY[i] = GeishaRec.Y + GeishaRec.Height/2;
                            seed++;
                            RivalX[i] = GeishaRec.X + GeishaRec.Width/2;
                            seed++;
                            Angle[i] = randomiser(-PossPattern1Angle, PossPattern1Angle, seed);
                        }
                        // SpriteRandom of 600 or more matches neither geisha, so the shot waits.
                        if (SpriteRandom >= 300 && SpriteRandom<600 && Geisha2Rec.X>180 && Geisha2Rec.X<400 && Geisha2Rec.Y>20 && Geisha2Rec.Y<400)
                        {
                            
                            seed++;
                            CarPass = true;
                            seed++;
                            RivalY[i] = Geisha2Rec.Y+Geisha2Rec.Height/2;
                            seed++;
                            RivalX[i] = Geisha2Rec.X +Geisha2Rec.Width/2;
                            seed++;
                            Angle[i] = randomiser(-PossPattern1Angle, PossPattern1Angle, seed);
                        }
                    }
                }
                #endregion
                // Builds a square intpulse wide, centred on the shot's point by subtracting
                // Moveint.
                Rivalrec[i] = new Rectangle(RivalX[i] - Moveint, RivalY[i] - Moveint, intpulse, intpulse);
                // Bullet4 is used in GeishaBulletSwitch mode, or after the second boss once boss 2
                // has faded below alpha 50 and boss 4 is off; otherwise Bullet3.
                if (GeishaBulletSwitch == true || (AfterSecondBoss == true && BossColor2.A < 50 && Boss4On == false))
                    RivalBatch.Draw(Bullet4, Rivalrec[i],Bullet3Source, CarColor[i]);
                else
                    RivalBatch.Draw(Bullet3, Rivalrec[i],Bullet3Source, CarColor[i]);
                // While boss 2 is faded in and boss 4 is off, Bullet5 is drawn over the shot.
                if (BossColor2.A > 250 && Boss4On==false)                
                    RivalBatch.Draw(Bullet5, Rivalrec[i], Bullet3Source, CarColor[i]);
                RivalX[i] += Angle[i];
                RivalY[i] += RivalSpeed[i];
                // Setting X to -500 trips the out-of-bounds test next frame, so a shot that passes
                // 480 respawns without falling to 800.
                if (RivalY[i] >= 480)
                    RivalX[i] = -500;
                // A large step per shot keeps the next shot's respawn rolls from repeating this
                // one's.
                seed += 1234;
                i++;
            }
            while (i <= SpriteCount);
              
            // Three frames of 48 pixels: X goes 0, 48, 96, and the next step to 144 exceeds 132
            // and resets to 0 before it is drawn.
            Bullet3Source.X+=48;
            if(Bullet3Source.X>132)
                Bullet3Source.X=0;


            i = 0;
            RivalBatch.End();
            #endregion
        }
        #endregion
        #region Extra Methods

        /// <summary>
        /// Puts enemies and shots at their start positions, mostly past the respawn bounds so that
        /// the first frames respawn them, then clears LoadSetting.
        /// </summary>
        public void setter()
        {
            BossRec.X = 180;
            BossRec.Y = 100;
            BossRec2.X = 280;
            BossRec2.Y = 100;
            // Both ninjas roll with the same seed and no bump in between, so they get the same
            // speed, 1 to 4.
            NinjaSpeed = randomiser(1, 5, seed);
            NinjaSpeed2 = randomiser(1, 5, seed);
            // Y 900 is past the ninja respawn test (Y > 500), so the first Ninja1 and Ninja2 calls
            // respawn them.
            NinjaRec.Y = 900;
            NinjaRec2.Y = 900;
            Geisha2Rec.X = 801;
            GeishaRec.X = 801;
            int i = 0;
            do
            {
                HornetRec[i].Height = 30;
                HornetRec[i].Width = 50;
                HornetRec[i].X = -20;
                // With HornetAmount 10, hornets 0 to 4 get X 60, 6 to 9 get X 600, and hornet 5
                // keeps -20. All three values fall outside 80 to 580, so every hornet respawns on
                // its first Hornet1 call.
                if (i < HornetAmount / 2)
                    HornetRec[i].X = 60;
                if (i > HornetAmount / 2)
                    HornetRec[i].X = 600;
                i++;
            }
            while (i < HornetAmount);
            i = 0;
            do
            {
                // Y 900 is past 500, so each hornet-ray shot respawns at its hornet on the first
                // Draw.
                Pattern2Rec[i].Y = 900;
                Pattern2Rec[i].X = 300;
                i++;
            }
            while (i < Pattern2Amount);
            i = 0;
            do
            {
                Pattern3Rec[i].Height = 25;
                Pattern3Rec[i].Width = 9;
                // Parked at 900, 900, outside the star bounds.
                Pattern3Rec[i].Y = 900;
                Pattern3Rec[i].X = 900;
                i++;
            }
            while (i < Pattern3Amount);
            i = 0;
            do
            {
                BirdRec[i].Height = 35;
                BirdRec[i].Width = 30;
                // Y 900 is past 500, so each bird respawns when BirdOn is set.
                BirdRec[i].Y = 900;
                i++;
            }
            while (i < BirdAmount);

            int r = 0;
            do
            {
                // X 1000 is past 480, so every geisha-ray shot takes the respawn path on the first
                // Draw.
                RivalY[r] = 620;
                RivalX[r] = 1000;
                Square[r] = randomiser(21, 25, seed);
                seed++;
                r++;
            }
            while (r<= SpriteCount);
            int b = 0;
            do
            {
                // Pickups are parked off-screen until Explode moves one to a blast.
                PowerUpRectangle[b].X = -1000;
                PowerUpRectangle[b].Y = -1000;
                PowerUpRectangle[b].Height = 20;
                PowerUpRectangle[b].Width = 20;
                b++;
            }
            while (b <= powerupamount);
            // Clears LoadSetting last, so Draw calls this only once until the flag is set again.
            RivalShootSet();
            CarPass = false;
            LoadSetting = false;
        }

        /// <summary>
        /// Only advances seed, by SpriteCount + 1, which is 11 by default.
        /// </summary>
        public void RivalShootSet()
        {
            int i = 0;
            do
            {
                seed++;
                i++;
            }
            while (i <= SpriteCount);
        }

        /// <summary>
        /// Maps each geisha-ray speed to a band colour: -3 or 3 gives LightBlue, 5 Yellow, 8 Green,
        /// 11 HotPink, and 13 or more DarkRed. Boss 2's upward (negative) shots are therefore
        /// LightBlue.
        /// </summary>
        public void ColorSetter()
        {
            int i =0;
            do
            {
                if (RivalSpeed[i] < 4)
                    CarColor[i] = Color.LightBlue;
                if (RivalSpeed[i] >= 4 && RivalSpeed[i] < 7)
                    CarColor[i] = Color.Yellow;
                if (RivalSpeed[i] >= 7 && RivalSpeed[i] < 10)
                    CarColor[i] = Color.Green;
                if (RivalSpeed[i] >= 10 && RivalSpeed[i] < 13)
                    CarColor[i] = Color.HotPink;
                if (RivalSpeed[i] >= 13)
                    CarColor[i] = Color.DarkRed;


                i++;
            }
            while (i <= SpriteCount);

        
        }
        #endregion
        #region Randomiser
        /// <summary>
        /// Builds a new Random from p and takes its first Next(t, e), so the result runs from t to
        /// e - 1; for example (2, 6, p) gives 2 to 5. The same p and range give the same result, t
        /// equal to e returns t, and t above e throws ArgumentOutOfRangeException.
        /// </summary>
        public int randomiser(int t, int e, int p)
        {
            
            Random random = new Random(p);
            return random.Next(t, e);
        }
        #endregion
        #region Geisha
        /// <summary>
        /// Moves geisha 1 by the shared GeishaAngle plus GeishaSpeed, respawns it above the area
        /// when it leaves, and draws it with slot 1's tint. It also advances GeishaSource, the
        /// frame both geishas use.
        /// </summary>
        public void Geisha1(SpriteBatch RivalBatch, GameTime gameTime)
        {
            // Copying stops while the slot is hit, so the explosion stays where the hit happened.
            if (!EnemyHit[1])
            {
                GeishaRecExp[1].Height = GeishaRec.Height * 2;
                GeishaRecExp[1].Width = GeishaRec.Width * 2;
                GeishaRecExp[1].X = GeishaRec.X;
                GeishaRecExp[1].Y = GeishaRec.Y;
            }
            // Runs before the draw so that HitColor[1] is current.
            SetExplode(RivalBatch, 1, gameTime);
            #region Set Geisha 1
            // Sideways drift applies only once the geisha is on screen (Y > 0) and only with
            // GeishaTexture.
            if (GeishaRec.Y > 0 && GeishaBulletSwitch == false)
                GeishaRec.X -= GeishaAngle.X;

            GeishaRec.Y += GeishaAngle.Y + GeishaSpeed;
            

            if (GeishaOn == true)
            {
                // Respawn X is 180 to 299 in Geisha3 mode and 250 to 349 otherwise; Y is -500 to
                // -101, drift X -2 to 1, and drift Y 1 to 2.
                if (GeishaRec.X > 500 || GeishaRec.Y > 500 || GeishaRec.X < 120)
                {
                    seed++;
                    if (GeishaBulletSwitch == true)
                        GeishaRec.X = randomiser(180, 300, seed);
                    else
                        GeishaRec.X = randomiser(250, 350, seed);
                    seed++;
                    GeishaRec.Y = randomiser(-500, -100, seed);
                    seed++;
                    // GeishaAngle is shared, so this roll also changes geisha 2's drift.
                    GeishaAngle.X = randomiser(-2, 2, seed);

                    seed++;
                    GeishaAngle.Y = randomiser(1, 3, seed);
                    Geisha1Health = 5;
                }
            }
            else
            {
                // When geishas are off, one that leaves is parked at 10000, well outside every
                // bound.
                if (GeishaRec.X > 500 || GeishaRec.Y > 500 || GeishaRec.X < 170 || GeishaRec.Y < -15)
                {
                    GeishaRec.X = 10000;
                    GeishaRec.Y = 10000;
                    Geisha1Health = 5;
                }
            }
            // Four 64-pixel frames: X goes 0 to 192, then resets.
            GeishaSource.X += 64;
            if (GeishaSource.X >= 256)
                GeishaSource.X = 0;
            #endregion

            RivalBatch.Begin();
            if (GeishaBulletSwitch == true)
                RivalBatch.Draw(Geisha3, GeishaRec, GeishaSource, HitColor[1]);
            else
                RivalBatch.Draw(GeishaTexture, GeishaRec, GeishaSource, HitColor[1]);
            RivalBatch.End();

        }
        #endregion
        #region Boss
        /// <summary>
        /// Fades in, moves and draws boss 1 or boss 3 in slot 50. The boss's alpha gates both its
        /// movement here and its shots in Draw.
        /// </summary>
        public void BossSprite(SpriteBatch RivalBatch, GameTime gameTime)
        {
            // Copying stops while the slot is hit, so the explosion stays put.
            if (!EnemyHit[50])
            {
                GeishaRecExp[50].Height = BossRec.Height * 2;
                GeishaRecExp[50].Width = BossRec.Width * 2;
                GeishaRecExp[50].X = BossRec.X;
                GeishaRecExp[50].Y = BossRec.Y;
            }
            // The check comes before the alpha increment, so alpha 0 becomes 1 on the first call
            // and the boss snaps to 290, 100 on the second.
            if (BossColor.A == 1)
            {
                BossRec.X = 290;
                BossRec.Y = 100;
            }
            SetExplode(RivalBatch, 50, gameTime);
            if (Boss1On == true || Boss3On == true)
            {
                // Alpha 0 to 255 takes 255 frames; movement starts once it passes 250.
                if (BossColor.A < 255)
                    BossColor.A+=1;
                if (BossColor.A > 250)
                {
                    // On the frame the boss crosses 181, the flag flips and the next block moves
                    // it back right by the same step, so the two moves cancel.
                    if (BounceLeft == true)
                    {
                        BossRec.X -= BossSpeed;
                        if (BossRec.X < 181)
                            BounceLeft = false;
                    }

                    if (BounceLeft == false)
                    {
                        BossRec.X += BossSpeed;
                        // The right turn-back is at 405 for boss 1 and 360 for boss 3.
                        if (Boss1On == true)
                            if (BossRec.X > 405)
                                BounceLeft = true;
                        if (Boss3On == true)
                            if (BossRec.X > 360)
                                BounceLeft = true;
                    }
                    // BossBumpSpeed climbs while BounceUp is set and falls once it passes 8;
                    // checked before the step, it swings from -9 to 9.
                    if (BossBumpSpeed > 8)
                        BounceUp = false;
                    if (BossBumpSpeed < -8)
                        BounceUp = true;

                    // Only boss 3 bobs vertically.
                    if (Boss3On == true)
                    {
                        BossRec.Y += BossBumpSpeed;
                        if (BounceUp == true)
                        {
                            BossBumpSpeed++;
                        }
                        if (BounceUp == false)
                        {
                            BossBumpSpeed--;
                        }
                    }                    
                }

                // Rows of 146 pixels by health: 50 or more, 35 to 49, and below 35.
                if (BossHealth >= 50)
                {
                    BossSource.Y = 0;
                }
                if (BossHealth < 50 && BossHealth >=35)
                {
                    BossSource.Y = 146;
                }
                if (BossHealth < 35)
                {
                    BossSource.Y = 292;
                }
                
                // NonPremultiplied blending makes the rising BossColor alpha fade the boss in.
                RivalBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

                // With boss 3 on, this branch still draws if Boss2On is also set.
                if (Boss1On == true || Boss2On == true)
                {

                    if (Boss1On == true)
                        RivalBatch.Draw(BossTexture, BossRec, BossSource, HitColor[50]);
                    if (Boss2On == true)
                        RivalBatch.Draw(Boss2Texture, BossRec, BossSource, HitColor[50]);
                    // Five 104-pixel frames: X goes 0 to 416 and resets at 520.
                    BossSource.X += 104;

                    if (BossSource.X >= 519)
                        BossSource.X = 0;
                    BossSource.Width = 104;
                    BossRec.Height = 100;
                    BossRec.Width = 75;
                }
                else
                {
                    // Four 130-pixel frames: X goes 0, 130, 260, 390 and resets at 520.
                    BossSource.Width = 130;
                    RivalBatch.Draw(Boss3Texture, BossRec, BossSource, HitColor[50]);
                    BossSource.X += 130;

                    if (BossSource.X >= 519)
                        BossSource.X = 0;
                    // The size is set after drawing, so it takes effect next frame.
                    BossRec.Width = 125;
                    BossRec.Height = 100;
                }

                RivalBatch.End();
            }
        }
        #endregion
        #region Boss 2
        /// <summary>
        /// Fades in, moves and draws boss 2 in slot 49, with boss 4 and boss 5 as sprite and speed
        /// variants of the same rectangle. It shares BossSource with BossSprite.
        /// </summary>
        public void BossSprite2(SpriteBatch RivalBatch, GameTime gameTime)
        {
            if (!EnemyHit[49])
            {
                GeishaRecExp[49].Height = BossRec2.Height * 2;
                GeishaRecExp[49].Width = BossRec2.Width * 2;
                GeishaRecExp[49].X = BossRec2.X;
                GeishaRecExp[49].Y = BossRec2.Y;
            }
            // This is the speed used for movement in this method. The Boss4On and else branches at
            // the end overwrite BossSpeed2, and the next call resets it here.
            if (BossHealth2 > 60)
                BossSpeed2 = 3;
            else
                BossSpeed2 = 4;
            // As in BossSprite, the snap to 270, 50 happens on the second call of the fade.
            if (BossColor2.A == 1)
            {
                BossRec2.X = 270;
                BossRec2.Y = 50;

            }
            SetExplode(RivalBatch, 49, gameTime);
            if (Boss2On == true)
            {
                if (BossColor2.A < 255)
                    BossColor2.A += 1;
                if (BossColor2.A > 254)
                {
                    // Without boss 5 it sweeps between 181 and 350, at 1 pixel per frame with boss
                    // 4 and 4 pixels otherwise.
                    if (Boss5On == false)
                    {
                        if (BounceLeft2 == false)
                        {
                            if (Boss4On == true)
                                BossRec2.X -= 1;
                            else
                                BossRec2.X -= 4;
                            if (BossRec2.X < 181)
                                BounceLeft2 = true;
                        }

                        if (BounceLeft2 == true)
                        {
                            if (Boss4On == true)
                                BossRec2.X += 1;
                            else
                                BossRec2.X += 4;
                            if (BossRec2.X > 350)
                                BounceLeft2 = false;
                        }
                    }
                    // Boss 5 sweeps at BossSpeed2 + 5, which is 8 or 9.
                    if (Boss5On == true)
                    {
                        if (BounceLeft2 == false)
                        {
                            BossRec2.X -= (BossSpeed2+5);
                            if (BossRec2.X < 181)
                                BounceLeft2 = true;
                        }

                        if (BounceLeft2 == true)
                        {
                            BossRec2.X += (BossSpeed2+5);
                            if (BossRec2.X > 350)
                                BounceLeft2 = false;
                        }
                    }
                    // Vertical sweep between Y 0 and 200.
                    if (BounceUp2 == true)
                    {
                        BossRec2.Y -= BossSpeed2;
                        if (BossRec2.Y < 0)
                            BounceUp2 = false;
                    }
                    if (BounceUp2 == false)
                    {
                        BossRec2.Y += BossSpeed2;
                        if (BossRec2.Y > 200)
                            BounceUp2 = true;
                    }
                }
                
                // The ticker runs 1 to 4 between steps, so the frame advances every fourth call;
                // the first advance comes on the fifth call.
                if (Boss2Ticker > 3)
                {
                    BossSource.X += 104;
                    Boss2Ticker = 0;
                }
                if (BossSource.X >= 519)
                    BossSource.X = 0;


                // Rows by health: 66 or more, 33 to 65, and below 33.
                if (BossHealth2 >= 66)
                {
                    BossSource.Y = 0;
                }
                if (BossHealth2 < 66 && BossHealth2 >= 33)
                {
                    BossSource.Y = 146;
                }
                if (BossHealth2 < 33)
                {
                    BossSource.Y = 292;
                }
                Boss2Ticker++;
                
                RivalBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                // Boss 4 and boss 5 draw with Boss4Source, and boss 2 draws with the shared
                // BossSource.
                if (Boss4On == true)
                {
                    RivalBatch.Draw(Boss4, BossRec2, Boss4Source, HitColor[49]);
                }
                if (Boss4On == false)
                {
                    if (Boss5On == false)
                    {
                        BossSource.Width = 104;
                        RivalBatch.Draw(Boss2Texture, BossRec2, BossSource, HitColor[49]);
                    }
                    if (Boss5On == true)
                    {
                        Boss4Source.Width = 130;
                        RivalBatch.Draw(Boss5Texture, BossRec2, Boss4Source, HitColor[49]);
                    }
                }

                
                // Eye frames step 130 pixels every fourth call. Starting from 0 they go 0, 130,
                // 260, 390, then back and forth among 130, 260 and 390.
                if ( Boss5On == true || Boss4On == true)
                {
                    Boss4Ticker++;
                    if (Boss4Ticker > 3)
                    {
                        #region EyeSwitch
                        if (EyeBounce == true)
                            Boss4Source.X -= 130;
                        else
                            Boss4Source.X += 130;

                        Boss4Ticker = 0;
                        #endregion
                    }
                    if (Boss4Source.X >= 389)
                        EyeBounce = true;
                    if(Boss4Source.X <=130)
                        EyeBounce = false;
                        
                }
                // Boss 4's row and speed depend on health: 50 or more, 26 to 49, and 25 or less.
                if (Boss4On == true)
                {
                  
                    if (BossHealth2 >= 50)
                    {
                        Boss4Source.Y = 0;
                        BossSpeed2 = 5;
                        Boss4SourceSpeed = 5;
                    }
                    if (BossHealth2 < 50 && BossHealth2>25)
                    {
                        Boss4Source.Y = 146;
                        BossSpeed2 = 10;
                        Boss4SourceSpeed = 3;
                    }
                    if (BossHealth2 <= 25)
                    {
                        Boss4Source.Y = 292;
                        BossSpeed2 = 15;
                        Boss4SourceSpeed = 1;
                    }
                }
                else if(Boss5On == false)
                {
                    // Resets boss 4's values when neither variant is active.
                    Boss4Source.Y = 0;
                    BossSpeed2 = 3;
                    Boss4SourceSpeed = 5;
                }
                RivalBatch.End();
            }
        }
        #endregion
        #region Geisha 2
        /// <summary>
        /// Second geisha at slot 2. It shares GeishaAngle and GeishaSource with geisha 1, so its
        /// drift and animation frame follow geisha 1.
        /// </summary>
        public void Geisha2(SpriteBatch RivalBatch, GameTime gameTime)
        {
            // Copying stops while the slot is hit.
            if (!EnemyHit[2])
            {
                GeishaRecExp[2].Height = Geisha2Rec.Height * 2;
                GeishaRecExp[2].Width = Geisha2Rec.Width * 2;
                GeishaRecExp[2].X = Geisha2Rec.X;
                GeishaRecExp[2].Y = Geisha2Rec.Y;
            }
            SetExplode(RivalBatch, 2, gameTime);
            #region Set Geisha 2

            // Unlike geisha 1, geisha 2 drifts sideways even above the top edge.
            if (GeishaBulletSwitch == false)
                Geisha2Rec.X -= GeishaAngle.X;

            Geisha2Rec.Y += GeishaAngle.Y+GeishaSpeed;
            
            if (GeishaOn == true)
            {
                // Respawn X is 300 to 419 in Geisha3 mode and 250 to 349 otherwise; Y is -500 to
                // -101. The shared drift is not rolled here.
                if (Geisha2Rec.X > 500 || Geisha2Rec.Y > 500 || Geisha2Rec.X < 180)
                {
                    seed++;
                    if (GeishaBulletSwitch == true)
                        Geisha2Rec.X = randomiser(300, 420, seed);
                    else
                        Geisha2Rec.X = randomiser(250, 350, seed);
                    seed++;
                    Geisha2Rec.Y = randomiser(-500, -100, seed);
                    seed++;
                    Geisha2Health = 5;
                }
            }
            else
            {
                if (Geisha2Rec.X > 500 || Geisha2Rec.Y > 500 || Geisha2Rec.X < 180 || Geisha2Rec.Y < -15)
                {
                    Geisha2Health = 5;
                    Geisha2Rec.X = 10000;
                    Geisha2Rec.Y = 10000;
                }
            }

            #endregion


            RivalBatch.Begin();
            if (GeishaBulletSwitch == true)
                RivalBatch.Draw(Geisha3, Geisha2Rec, GeishaSource, HitColor[2]);
            else
                RivalBatch.Draw(GeishaTexture, Geisha2Rec, GeishaSource, HitColor[2]);
            RivalBatch.End();

        }

        #endregion
        #region Ninja2
        /// <summary>
        /// Moves and draws ninja 2 in slot 4. It enters from above, holds at about Y 110, and
        /// drifts off right while a boss fades in.
        /// </summary>
        public void Ninja2(SpriteBatch RivalBatch, GameTime gameTime)
        {
            // Unlike the other slots, this rectangle is refreshed every call, even while the slot
            // is hit.
            GeishaRecExp[4].Height = NinjaRec2.Height * 2;
            GeishaRecExp[4].Width = NinjaRec2.Width * 2;
            GeishaRecExp[4].X = NinjaRec2.X;
            GeishaRecExp[4].Y = NinjaRec2.Y;
            SetExplode(RivalBatch, 4, gameTime);

            RivalBatch.Begin();
            // While a boss is on but neither boss alpha has reached 249, ninja 2 slides right 2
            // pixels per frame.
            if (Boss1On == true || Boss2On == true || Boss3On==true)
            {
                if (BossColor.A < 249 && BossColor2.A < 249)
                NinjaRec2.X += 2;
            }

            if (NinjaOn == true && NinjaSwitch == false)
            {
                // Descends until Y 110, then holds.
                if (NinjaRec2.Y < 110)
                {
                    NinjaRec2.Y += NinjaSpeed2;
                }
                // X above 400 catches the drift-off, so ninja 2 respawns above the area.
                if (NinjaRec2.Y > 500 || NinjaRec2.X > 400)
                {

                    seed++;
                    NinjaSpeed2 = randomiser(1, 5, seed);
                    // The three rolls share one seed, so speed (1 to 4), X (320 to 349) and Y
                    // (-600 to -201) all come from the same first draw.
                    NinjaRec2.X = randomiser(320, 350, seed);
                    NinjaRec2.Y = randomiser(-600, -200, seed);
                    ninjaHealth2 = 20;
                    seed++;

                }
            }
            else
            {
                // Parks at 10000 only after falling past 480.
                if (NinjaRec2.Y > 480)
                {
                    ninjaHealth2 = 20;
                    NinjaRec2.X = 10000;
                    NinjaRec2.Y = 10000;
                }
            }


            RivalBatch.Draw(Ninja, NinjaRec2, NinjaSource, HitColor[4]);
            RivalBatch.End();
        }
        #endregion
        #region Ninja
        /// <summary>
        /// Moves and draws ninja 1 in slot 3. In NinjaSwitch mode it patrols sideways and is drawn
        /// larger as Head.
        /// </summary>
        public void Ninja1(SpriteBatch RivalBatch, GameTime gameTime)
        {
            if (!EnemyHit[3])
            {
                GeishaRecExp[3].Height = NinjaRec.Height * 2;
                GeishaRecExp[3].Width = NinjaRec.Width * 2;
                GeishaRecExp[3].X = NinjaRec.X;
                GeishaRecExp[3].Y = NinjaRec.Y;
            }
            SetExplode(RivalBatch, 3, gameTime);
            RivalBatch.Begin();
            // During a boss fade-in it slides left 2 pixels per frame, and once past -50 it turns
            // itself off.
            if (Boss1On == true || Boss2On == true|| Boss3On==true)
            {
                if(BossColor.A <249 && BossColor2.A<249)
                    NinjaRec.X -=2;
                if (NinjaRec.X < -50)
                    NinjaOn = false;
            }

            if (NinjaOn == true)
            {
                if (NinjaRec.Y < 110)
                {
                    NinjaRec.Y += NinjaSpeed;
                }
                // Respawn speed 2 to 3, X 180 to 239, Y -600 to -301, health from
                // NinjaResetHealth.
                if (NinjaRec.Y > 500)
                {

                    seed++;
                    NinjaSpeed = randomiser(2, 4, seed);
                    NinjaRec.X = randomiser(180, 240, seed);
                    NinjaRec.Y = randomiser(-600, -300, seed);
                    ninjaHealth = NinjaResetHealth;
                    seed++;
                }

                // Once at Y 110, it patrols 5 pixels per frame between 195 and 375.
                if (NinjaSwitch == true && (NinjaRec.Y >= 110))
                {
                    NinjaRec.Width = 50;
                    NinjaRec.Height = 56;
                    if (NinjaBounce == true)
                        NinjaRec.X += 5;
                    else
                        NinjaRec.X -= 5;
                    if (NinjaRec.X < 195)
                        NinjaBounce = true;
                    if (NinjaRec.X > 375)
                        NinjaBounce = false;

                }
            }
            else
            {
                // When off, it parks at 100000 after leaving below 480 or left of 160.
                if (NinjaRec.Y > 480 || NinjaRec.X < 160)
                {
                    NinjaRec.X = 100000;
                    NinjaRec.Y = 100000;
                    ninjaHealth = 20;
                }
            }

            // Head mode draws it at 70 by 75 and sets next respawn's health to 50; otherwise it
            // uses 50 by 56 and 15.
            if (NinjaSwitch == true)
            {
                NinjaRec.Width = 70;
                NinjaRec.Height = 75;
                RivalBatch.Draw(Head, NinjaRec, NinjaSource, HitColor[3]);
                NinjaResetHealth = 50;
            }
            else
            {
                NinjaRec.Width = 50;
                NinjaRec.Height = 56;
                RivalBatch.Draw(Ninja, NinjaRec, NinjaSource, HitColor[3]);
                NinjaResetHealth = 15;
            }
            RivalBatch.End();
        }
        #endregion
        #region Hornet Movement
        /// <summary>
        /// Moves and draws each hornet in slots 5 onward. Hornets respawn at the left or right
        /// edge, fly across, and start descending after crossing a line.
        /// </summary>
        public void Hornet1(SpriteBatch RivalBatch, GameTime gameTime)
        {
            int i = 0;

            #region Hornet Sprite
            // Nine 64-pixel frames: X goes 0 to 512, then resets at 576.
            HornetSource.X += 64;

            if (HornetSource.X >= 576)


                HornetSource.X = 0;
            #endregion
            do
            {
                // Hornet i uses slot i + 5.
                if (!EnemyHit[i + 5])
                {
                    GeishaRecExp[i + 5].Height = HornetRec[i].Height * 2;
                    GeishaRecExp[i + 5].Width = HornetRec[i].Width * 2;
                    GeishaRecExp[i + 5].X = HornetRec[i].X;
                    GeishaRecExp[i + 5].Y = HornetRec[i].Y;
                }
                SetExplode(RivalBatch, i + 5, gameTime);
                seed++;
                #region Set Hornet

                RivalBatch.Begin();
                if (HornetOn == true)
                {
                    // Left respawn: speed HornetSpeedInt/3 to HornetSpeedInt - 1 (2 to 5 at 6), X
                    // 81 to 99, Y 10 to 99, heading right.
                    if (HornetRec[i].X < 80)
                    {
                        HornetSpeed[i] = randomiser(HornetSpeedInt/3, HornetSpeedInt, seed);
                        seed++;
                        HornetRec[i].X = randomiser(81, 100, seed);
                        // Dividing the seed gives Y a different seed from X.
                        seed /= 3;
                        HornetRec[i].Y = randomiser(10, 100, seed);
                        HornetLeft[i] = true;
                    }
                    // Right respawn: speed 2 to 5, X 500 to 599, Y 10 to 99, heading left. Speed
                    // and X share a seed.
                    if (HornetRec[i].X > 580)
                    {
                        HornetSpeed[i] = randomiser(2, 6, seed);
                        HornetRec[i].X = randomiser(500, 600, seed);
                        HornetLeft[i] = false;
                        seed /= 3;
                        HornetRec[i].Y = randomiser(10, 100, seed);
                    }
                }
                else
                {
                    // When hornets are off, one that leaves is moved to Y -10000.
                    if (HornetRec[i].X < 80 || HornetRec[i].X > 580)
                    {
                        HornetRec[i].Y = -10000;
                    }
                }
                if (HornetLeft[i] == true)
                {
                    HornetRec[i].X += HornetSpeed[i];
                    // A right-moving hornet drops 2 pixels per frame once past X 190; a
                    // left-moving one drops once below X 470.
                    if (HornetRec[i].X > 190)
                    {
                        HornetRec[i].Y += 2;
                    }

                    if (ShowDefender == true)
                        RivalBatch.Draw(FlyRight, HornetRec[i], HornetSource, Color.LightGreen);
                    else
                        RivalBatch.Draw(Hornet, HornetRec[i], HornetSource, Color.LightGreen);
                }

                if (HornetLeft[i] == false)
                {
                    HornetRec[i].X -= HornetSpeed[i];
                    if (HornetRec[i].X < 470)
                    {
                        HornetRec[i].Y += 2;
                    }
                    if (ShowDefender == true)
                        RivalBatch.Draw(FlyLeft, HornetRec[i], HornetSource, Color.LightGreen);
                    else
                        RivalBatch.Draw(Hornet, HornetRec[i], HornetSource, Color.LightGreen);
                }
                // Each hornet advances BirdTick, so Bouncer's pace depends on how many hornets and
                // birds call Bounce per frame.
                if (ShowDefender == false)
                {
                    HornetRec[i].Y += Bouncer;
                    BirdTick++;
                    Bounce();
                }
                i++;
                RivalBatch.End();
                #endregion
            }
            while (i < HornetAmount);
        }
        #endregion
        #region Bird Movement
        /// <summary>
        /// Moves and draws birds in slots 20 onward. Lower-index birds sway, or home toward
        /// PlayerPos after the first boss; upper ones, or all of them under Pacify, fall as
        /// asteroids.
        /// </summary>
        public void Bird1(SpriteBatch RivalBatch, GameTime gameTime)
        {
            int i = 0;
            // The loop runs 0 to BirdAmount inclusive, so 11 entries by default.
            do
            {
                if (!EnemyHit[i + 20])
                {
                    GeishaRecExp[i + 20].Height = BirdRec[i].Height * 2;
                    GeishaRecExp[i + 20].Width = BirdRec[i].Width * 2;
                    GeishaRecExp[i + 20].X = BirdRec[i].X;
                    GeishaRecExp[i + 20].Y = BirdRec[i].Y;
                }
                SetExplode(RivalBatch, i + 20, gameTime);
                seed++;
                #region Set Bird
                if (BirdOn == true)
                {
                    // Respawn rolls: X 210 to 419 (180 to 449 under Pacify) and Y -700 to -101,
                    // with the seed halved, halved and tripled between rolls.
                    if (BirdRec[i].Y > 500)
                    {
                        seed /= 2;
                        BirdHealth[i] = 0;
                        seed /= 2;
                        if (Pacify == false)
                            BirdRec[i].X = randomiser(210, 420, seed);
                        if (Pacify == true)
                            BirdRec[i].X = randomiser(180, 450, seed);
                        seed *= 3;
                        BirdRec[i].Y = randomiser(-700, -100, seed);
                        seed++;
                        // Speed runs from possbirdspeed - 5 to possbirdspeed - 1, so 3 to 7 at the
                        // default.
                        BirdSpeed[i] = randomiser(possbirdspeed - 5, possbirdspeed, seed);
                        if (BirdSpeed[i] > 11)
                            BirdCol[i] = Color.White;
                        else
                            BirdCol[i] = Color.White;

                    }
                }
                else
                {
                    if (BirdRec[i].Y > 480 || BirdRec[i].Y < -15)
                    {
                        BirdHealth[i] = 0;
                        BirdRec[i].Y = 10000;
                        BirdRec[i].X = 10000;
                    }
                }
                // After the first boss, lower-half birds below Y 50 step 2 pixels per frame toward
                // PlayerPos.
                if (AfterFirstBoss == true && Pacify == false)
                {
                    if (BirdRec[i].Y > 50 && i < BirdAmount / 2)
                    {
                        if (BirdRec[i].X < PlayerPos)
                            BirdRec[i].X +=2;
                        
                        if (BirdRec[i].X > PlayerPos)
                            BirdRec[i].X -=2;

                    }
                }
                else if (i < BirdAmount / 2 && Pacify == false)
                {
                    // Before the first boss, lower-half birds sway sideways with the shared
                    // Bouncer.
                    BirdRec[i].X += Bouncer;
                    BirdTick++;
                    Bounce();
                }
                RivalBatch.Begin();
                // The shared BirdSource height is set before every draw because birds and
                // asteroids use different sheet heights.
                if (i < BirdAmount / 2 && Pacify == false)
                {
                    BirdRec[i].Height = 35;
                    BirdRec[i].Width = 30;
                    BirdSource.Height = 32;
                    if (AfterFirstBoss == true)
                        RivalBatch.Draw(Bird, BirdRec[i], BirdSource, BirdCol[i]);
                    if (AfterFirstBoss == false)
                        RivalBatch.Draw(Sway, BirdRec[i], BirdSource, BirdCol[i]);
                    BirdRec[i].Y += BirdSpeed[i];
                }
                 // && binds first, so this reads (upper half and BirdAmount at least 11) or
                 // Pacify. With BirdAmount 10 and Pacify off, birds 5 to 10 are neither drawn nor
                 // moved.
                 if (i > BirdAmount/2 && BirdAmount>=11 || Pacify == true)
                {
                    BirdRec[i].Height = 50;
                    BirdRec[i].Width = 30;
                    BirdSource.Height = 51;
                    RivalBatch.Draw(AstroidTex, BirdRec[i], BirdSource, Color.White);
                    BirdRec[i].Y += BirdSpeed[i]+1;
                }
                RivalBatch.End();
                #endregion
                i++;
            }
            while (i <= BirdAmount);
            #region Bird Source
            // Four 32-pixel frames, advanced once per call after all birds.
            BirdSource.X += 32;
            if (BirdSource.X >= 128)
            {
                BirdSource.X = 0;
            }
            #endregion

        }
        #endregion
        #region Bounce
        /// <summary>
        /// Each call advances the shared BirdTick, and Bouncer steps once it passes 7; it climbs to
        /// 4, flips, falls to -4 and flips again.
        /// </summary>
        private void Bounce()
        {
            if (BirdBounce1 == true && BirdTick>7)
            {
                Bouncer++;
                BirdTick = 0;
            }
            if (BirdBounce2 == true && BirdTick>7)
            {
                Bouncer--;
                BirdTick = 0;
            }

            if (Bouncer < -3)
            {
                BirdBounce1 = true;
                BirdBounce2 = false;
            }
            if (Bouncer > 3)
            {
                BirdBounce1 = false;
                BirdBounce2 = true;
            }
        }
        #endregion

        /// <summary>
        /// Triggers particles or draws the sprite-sheet explosion, and places a pickup at the
        /// blast. PowerUpNumber goes up at least once per call and twice when ShowPart is set. It
        /// wraps when Draw finds it at or above powerupamount, and here before a pickup is placed,
        /// so every pickup lands in a slot that Draw shows.
        /// </summary>
        public void Explode(SpriteBatch RivalBatch, Rectangle exploRec, int ArraySource,GameTime gameTime)
        {
            // The particle burst starts at the centre of the blast rectangle, unless the
            // sprite-sheet explosion is in use.
            if (ShowPart[ArraySource])
            {
                if (OldExplo == false)
                    myEffect[ArraySource].Trigger(new Vector2(exploRec.X + exploRec.Width / 2, exploRec.Y + exploRec.Height / 2));
                
                PowerUpNumber++;
            }

            // expltick runs 1 to 7, so the sheet frame steps every seventh call.
            expltick[ArraySource]++;
            if (expltick[ArraySource] > 6)
            {
                ExplosionSource[ArraySource].X += 64;
                expltick[ArraySource] = 0;
            }
            // The pickup lands 15 pixels right of the blast's left edge, at its top.
            if (ShowCoin == true)
            {
                if (PowerUpNumber >= powerupamount)
                    PowerUpNumber = 0;
                PowerUpRectangle[PowerUpNumber].X = exploRec.X + 15;
                PowerUpRectangle[PowerUpNumber].Y = exploRec.Y;
            }

            ShowCoin = false;
            RivalBatch.Begin();
            // The sprite-sheet explosion is drawn only when OldExplo is set; the particle burst
            // covers the other case.
            if(OldExplo ==true)
                RivalBatch.Draw(Explo, exploRec, ExplosionSource[ArraySource], Color.White);
            PowerUpNumber++;
            RivalBatch.End();
            // Cleared so that each request triggers only one burst.
            ShowPart[ArraySource] = false;

        }

        /// <summary>
        /// Called every frame for each slot: updates and renders its particles, applies the hit
        /// flash or base tint, and while EnemyHit is set runs Explode until the explosion ends.
        /// </summary>
        public void SetExplode(SpriteBatch RivalBatch, int EnemyNumber,GameTime gameTime)
        {
            if (ShowExplo)
            {
                // Elapsed seconds since the last update drive the particle effect.
                float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
                myEffect[EnemyNumber].Update(elapsedTime);
                myRenderer[EnemyNumber].RenderEffect(myEffect[EnemyNumber]);
            }
            // A hit shows NewHitColor for a single call; on the next call ColorTick is 1, so the
            // else branch restores the base tint and clears the request.
            if (ColorBool[EnemyNumber] == true && ColorTick[EnemyNumber] < 1)
            {
                
                HitColor[EnemyNumber] = NewHitColor;
                ColorTick[EnemyNumber]++;
            }
            else
            {
                // Boss slots 50 and 49 use their fade colours as the base tint; every other slot
                // uses white.
                if(EnemyNumber == 50)
                    HitColor[EnemyNumber] = BossColor;
                if(EnemyNumber == 49)
                    HitColor[EnemyNumber] = BossColor2;
                if ((EnemyNumber < 49)|| (EnemyNumber >50))
                    HitColor[EnemyNumber] = Color.White;
                ColorBool[EnemyNumber] = false;
                ColorTick[EnemyNumber] = 0;
            }
            // Resetting the frame while the slot is idle makes each explosion start at frame 0.
            if (!EnemyHit[EnemyNumber])
            {
                ExplosionSource[EnemyNumber].X = 0;
            }
            if (EnemyHit[EnemyNumber])
            {
                ExplosionSource[EnemyNumber].Width = 65;                
                ExplosionSource[EnemyNumber].Height = 80;
                Explode(RivalBatch, GeishaRecExp[EnemyNumber], EnemyNumber, gameTime);
                Tick[EnemyNumber]++;
                // Tick counts up to 26 before EnemyHit clears, so each explosion lasts 26 calls.
                if (Tick[EnemyNumber] > 25)
                {
                EnemyHit[EnemyNumber] = false;
                Tick[EnemyNumber] = 0;
                }
            }
        }
    }
}
