/*
 * Sets up the XNA game: it declares the shared game state, builds the graphics device manager and
 * particle effects, creates the helper objects that hold gameplay, menu, text, audio and save
 * data, and fills them with textures, sounds, fonts, songs and particle effects. The framework
 * calls the constructor first and then Initialize. Initialize builds the helpers and allocates
 * their effect and renderer slots, then calls base.Initialize, which in turn runs LoadContent.
 * LoadContent pushes the loaded assets into those helpers and ends by reading saved data. Many
 * fields are public so the helper objects and the rest of Game1 can read and change the same
 * state.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using System.Threading;
using System.IO.IsolatedStorage;

namespace WindowsGame4
{
    public partial class Game1 : Game
    {
        public SoundEffect Ding;
        public SoundEffect HyperSound;
        public int HyperTrophyTick;
        public int PauseTick;
        public bool DebugMode;
        public bool BossMode;
        public SoundEffect Death;
        public SoundEffect PickUp;
        public SoundEffect LevelUpSound;
        public SoundEffect MenuSelect;
        public SoundEffect Chosen;
        int GameLoop = 1;
        public int PowerUpspeed = 2;
        public int LevelUpAmount = 1000;
        public Color BuyScreenColor = new Color(255, 255, 255, 0);
        /// <summary>
        /// Matches the 640 by 480 size that Initialize passes to InitGraphicsMode, so this
        /// rectangle spans the whole back buffer.
        /// </summary>
        public Rectangle BuyScreenRec = new Rectangle(0, 0, 640, 480);
        public int MoveSpeed = 4;
        public Rectangle BlockRec = new Rectangle(0, 0, 500, 80);
        public bool MenuOn = true;
        public int AnswerTick = 1;
        public bool OnTrialExit;
        int RandomTime = 10;

        int OldExplosion;
        public Rectangle UnlockRec = new Rectangle(250, 400, 120, 45);
        public int UnlockTick = 400;
        public Color UnLockCol = new Color(200, 200, 200, 200);
        public Texture2D ExplosionText;
        public SpriteFont CollectText;
        public bool Vibe = true;

        public bool OldSchool;
        public int TimerDown;
        public int MainTextUpTicker;
        public int OptionChoice = 1;
        public int GameModeTick = 1;
        /// <summary>
        /// Initialize reads this once when it sets TargetElapsedTime, so changing the field
        /// afterwards does not alter the frame rate by itself.
        /// </summary>
        public int RunGameSpeed = 333333;
        Renderer myRenderer;
        public int MusicChoice = 1;
        public int LevelupSet;
        public int ExtraTick = 1;
        ParticleEffect myEffect;

        ParticleEffect myEffect2;




        ParticleEffect Explosion;
        ParticleEffect Explosion2;

        bool FirstloopComplete;

        /// <summary>
        /// Both explosion rectangles start at (1000, 1000), which is beyond the 640 by 480 screen,
        /// so anything drawn there stays off-screen until the rectangle is moved.
        /// </summary>
        public Rectangle ExploRec = new Rectangle(1000, 1000, 64, 64);
        public Rectangle ExploRec2 = new Rectangle(1000, 1000, 64, 64);
        /// <summary>
        /// A 64 by 64 cell at the texture's top-left corner, the same size as both destination
        /// rectangles, so a sprite drawn from it is not scaled.
        /// </summary>
        public Rectangle ExploRecSource = new Rectangle(0, 0, 64, 64);

        bool HyperButton;
        bool HyperOn;
        int blink;
        public Texture2D Warning;
        public int ExitTick;
        public bool ShowBuyScreen;
        public Texture2D BuyScreen;
        public Texture2D ExitSplash;
        public int BuyTick;
        GraphicsDeviceManager graphics;
        Texture2D Paused;
        public int ScreenOptionTick = 1;
        public int ParticleOptionTick = 1;
        public Vector2 DuoVec = new Vector2(0, 0);
   
        /// <summary>
        /// These parallel-named arrays are all allocated with length 150, so any index used across
        /// them must stay in 0..149; an index of 150 throws IndexOutOfRangeException.
        /// </summary>
        public Vector2[] TextUpVec = new Vector2[150];
        public Vector2[] TextUpVec2 = new Vector2[150];

        public int[] TextUp = new int[150];
        public bool[] TextUpBool = new bool[150];

        public Color[] TextUpColor = new Color[150];
        public int LevelUp;
        public int ColorTick;

        public bool CollisionDetect;
        public bool CollisionDetect2;

        public SpriteBatch TextBatch;
        SpriteBatch MenuBatch;
        /// <summary>
        /// The entries are null until assigned, because a new string array holds nulls, so readers
        /// must handle unset slots.
        /// </summary>
        public string[] TimerUpAmount = new string[150];
        public int TimerTick;
        SpriteBatch OncomingBatch;
        SpriteBatch RivalBatch;


        SpriteBatch RoadBatch;

        Road Roadinst;

        public Texture2D block;

        Rival Rivalinst;

        PowerUp PowerUpInst;

        Text Textinst;

        Menu Menuinst;

        Audio AudioInst;

        Oncoming Oncominginst;

        GamePadState currentGamePadState;
        GamePadState previousGamePadState;

        public int LevelUpTick;

        public int AnotherTick;

        public bool GameOver;

        public bool IsCorrect;

        public bool IsWrong;

        public int CorrectTick;


        public int WrongTick;

        public bool SwitchControls;

        public int HoldShootTick;

        public int LevelUpTime;

        public int LevelUpTime2;

        public int LevelUpTime3;

        public int ShootTick;

        public int GameMode;
        public int ShowTimerTick;


        SoundEffect Destroy;

        SoundEffect Shoot;

        SoundEffect Collect;

        SoundEffect IntroBoom;

        public bool Trophy1Unlocked;
        public bool Trophy2Unlocked;
        public bool Trophy3Unlocked;
        public bool Trophy4Unlocked;
        public bool Trophy5Unlocked;
        public bool Trophy6Unlocked;

        public bool TrialSwitch;

        public int BossTick;

        public bool LaserToggle;

        SaveGame SaveGameInst;


 


        public Texture2D Unlock;

        public int AmountRight;

        bool ShowTrop;

        bool ShowTrop2;

        public bool PlaySong;

        public int readyTick;

        int IntroMusicTick;

        int BTick;


        public Texture2D Trial;

        public bool ShowTheTrial;

        public bool Pause;


        public PlayerIndex controllingPlayer;

        public String playerName;

        public bool ShowExit;

        public bool ShowSaving;

        public int ShowSaveTick;

        public bool LaserVibe;

        public int HyperDown;


        /// <summary>
        /// XNA requires the GraphicsDeviceManager to be created in the game's constructor, because
        /// Game looks for the graphics device service before Initialize runs. The renderer is
        /// handed the manager here, but the device itself does not exist yet, so the renderer's
        /// content is loaded later, in LoadContent.
        /// </summary>
        public Game1()
            : base()
        {
            graphics = new GraphicsDeviceManager(this);
           
            // Every Content.Load name in LoadContent is resolved under this folder, so "Blow", for
            // example, is read from Content/Blow.xnb.
            Content.RootDirectory = "Content";
            myRenderer = new SpriteBatchRenderer { GraphicsDeviceService = graphics };

          
            // LoadContent reassigns myEffect, myEffect2, Explosion and Explosion2 from loaded
            // assets, so these new instances fill the fields only until then.
            myEffect = new ParticleEffect();

            myEffect2 = new ParticleEffect();

          


            Explosion = new ParticleEffect();
            Explosion2 = new ParticleEffect();

        
                
            }




        /// <summary>
        /// Allows the game to perform any initialization it needs to before starting to run.
        /// This is where it can query for any required services and load any non-graphic
        /// related content.  Calling base.Initialize will enumerate through any components
        /// and initialize them as well.
        /// </summary>
        protected override void Initialize()
        {
            // With simulation off, Guide reports the real license state instead of a forced trial,
            // and that state is what TrialMethod then reads.
            Guide.SimulateTrialMode = false;
            // Guide and trial-state queries need gamer services running. Adding the component
            // before base.Initialize lets the base call initialize it together with the other
            // components.
            Components.Add(new GamerServicesComponent(this));
            // The trial state is read before the first frame's unlock checks use it.
            TrialMethod();
            // 333333 ticks is 33.3333 ms, at 10,000,000 ticks per second, which gives about 30
            // updates per second.
            TargetElapsedTime = TimeSpan.FromTicks(RunGameSpeed);
            // This must be created before base.Initialize, because base.Initialize runs
            // LoadContent, and LoadContent calls twelve loaders on this object.
            SaveGameInst = new SaveGame();
            Oncominginst = new Oncoming();
    
           

           



            Roadinst = new Road();

            Rivalinst = new Rival();
            Textinst = new Text();
            Menuinst = new Menu();
            PowerUpInst = new PowerUp();

            AudioInst = new Audio();

            Textinst.Loadinst();


            int i;
            // The loop runs for indices 0 through 51, so both Rival arrays must hold at least 52
            // entries. The renderers created here are the same objects that LoadContent later
            // calls LoadContent on, so they must exist before base.Initialize.
            for (i = 0; i < 52; i++) 
            {
                Rivalinst.myEffect[i] = new ParticleEffect();
                Menuinst.myRenderer = new SpriteBatchRenderer { GraphicsDeviceService = graphics };
                Rivalinst.myRenderer[i] = new SpriteBatchRenderer { GraphicsDeviceService = graphics };
            }

            Menuinst.myEffect3 = new ParticleEffect();


            // In XNA this initializes the registered components and then calls LoadContent, so
            // every object that LoadContent touches has to be constructed above this point.
            base.Initialize();

            // The graphics device already exists by now, so this preference takes effect only when
            // the manager next applies its settings.
            graphics.PreferMultiSampling = true;

            InitGraphicsMode(640,480, false);

            //--------------- TOUCH --------/
            TouchPanel.EnabledGestures = GestureType.Tap | GestureType.DoubleTap | GestureType.Hold | GestureType.FreeDrag | GestureType.Pinch | GestureType.Flick;

            // GameHasControl is false while the user's own music is playing. Menuinst is set to
            // true only here; otherwise it keeps its own default.
            if (MediaPlayer.GameHasControl)
            {
                Menuinst.GameHasControl = true;
            }
        }

        /// <summary>
        /// LoadContent will be called once per game and is the place to load
        /// all of your content.
        /// </summary>
        protected override void LoadContent()
        {
            int i;
            // ContentManager caches one instance per asset name, so DeepCopy gives each of the 52
            // slots its own particle state. Without it, every slot would share one effect and its
            // particles.
            for (i = 0; i < 52; i++ )
            {
                Rivalinst.myEffect[i] = Content.Load<ParticleEffect>("Blow").DeepCopy();
                Rivalinst.myEffect[i].LoadContent(Content);
                Rivalinst.myEffect[i].Initialise();
                Rivalinst.myRenderer[i].LoadContent(Content);
            }

            // After the loop, slots 50 and 49 are overwritten with copies of Blow2. Of the 52
            // slots, 50 end up with Blow and 2 with Blow2; slot 51 keeps its Blow copy, and the
            // Blow copies first made for slots 49 and 50 are replaced.
            Rivalinst.myEffect[50] = Content.Load<ParticleEffect>("Blow2").DeepCopy();
            Rivalinst.myEffect[50].LoadContent(Content);
            Rivalinst.myEffect[50].Initialise();
            Rivalinst.myRenderer[50].LoadContent(Content);



            Rivalinst.myEffect[49] = Content.Load<ParticleEffect>("Blow2").DeepCopy();
            Rivalinst.myEffect[49].LoadContent(Content);
            Rivalinst.myEffect[49].Initialise();
            Rivalinst.myRenderer[49].LoadContent(Content);

            // Trail is taken without DeepCopy, so myEffect is the ContentManager's cached
            // instance. The same holds for StarPart and CampFire below, and each of these three
            // has a single field here.
            myEffect = Content.Load<ParticleEffect>("Trail");
            myEffect.LoadContent(Content);
            myEffect.Initialise();

            // Explosion and Explosion2 both come from ShipBlast. Their separate deep copies keep
            // their particles apart, so both explosions can run at the same time.
            Explosion = Content.Load<ParticleEffect>("ShipBlast").DeepCopy();
            Explosion.LoadContent(Content);
            Explosion.Initialise();
            myRenderer.LoadContent(Content);


            Explosion2 = Content.Load<ParticleEffect>("ShipBlast").DeepCopy();
            Explosion2.LoadContent(Content);
            Explosion2.Initialise();
            myRenderer.LoadContent(Content);

            myEffect2 = Content.Load<ParticleEffect>("StarPart");
            myEffect2.LoadContent(Content);
            myEffect2.Initialise();
            myRenderer.LoadContent(Content);

            Menuinst.myEffect3 = Content.Load<ParticleEffect>("CampFire");
            Menuinst.myEffect3.LoadContent(Content);
            Menuinst.myEffect3.Initialise();
            Menuinst.myRenderer.LoadContent(Content);

            // Each field is named by the track the menu shows; "Arcade Ambiance" is the asset
            // "Driven".
            AudioInst.Ambiance = Content.Load<Song>("Driven");
            AudioInst.Drifted = Content.Load<Song>("Drifted");
            AudioInst.MadMen = Content.Load<Song>("madmen");
            AudioInst.Wicked = Content.Load<Song>("wicked");
            AudioInst.Strangled = Content.Load<Song>("strangled");
            AudioInst.HardNoise = Content.Load<Song>("hardnoise");
       
            Ding = Content.Load<SoundEffect>("Ding");

            HyperSound = Content.Load<SoundEffect>("Bombsound");

            Chosen = Content.Load<SoundEffect>("Chosen");

            PickUp = Content.Load<SoundEffect>("PickUp");

            Death = Content.Load<SoundEffect>("Death");

            LevelUpSound = Content.Load<SoundEffect>("LevelUpSound");

            MenuSelect = Content.Load<SoundEffect>("select");


            IntroBoom = Content.Load<SoundEffect>("IntroBoom");

           Destroy = Content.Load<SoundEffect>("damage");

           Shoot = Content.Load<SoundEffect>("Shoot");

           // This loads the same "PickUp" asset as the PickUp field, so ContentManager returns the
           // same SoundEffect object to both fields.
           Collect = Content.Load<SoundEffect>("PickUp");




           Trial = Content.Load<Texture2D>("Trial");


           Warning = Content.Load<Texture2D>("Warning");

           ExitSplash = Content.Load<Texture2D>("ExitSplash");

           // A SpriteBatch needs GraphicsDevice, which exists once LoadContent runs, so these five
           // batches cannot be built in the constructor.
           TextBatch = new SpriteBatch(GraphicsDevice);

           MenuBatch = new SpriteBatch(GraphicsDevice);

           OncomingBatch = new SpriteBatch(GraphicsDevice);

           RoadBatch = new SpriteBatch(GraphicsDevice);

           RivalBatch = new SpriteBatch(GraphicsDevice);

           Paused = Content.Load<Texture2D>("Paused");



           Oncominginst.Speed = Content.Load<Texture2D>("Speed");

           // "Block" is loaded for four fields: this one, block, Roadinst.Block and
           // Menuinst.MusicBackTex. ContentManager caches it, so all four refer to one texture.
           Oncominginst.OncomingTexture = Content.Load<Texture2D>("Block");

           Oncominginst.HyperBarText = Content.Load<Texture2D>("heathbar");
           Oncominginst.Health = Content.Load<Texture2D>("Health");

           Oncominginst.PlayerTexture = Content.Load<Texture2D>("Player");

           Oncominginst.ShootLeft = Content.Load<Texture2D>("FireRight");

           Oncominginst.ShootRight = Content.Load<Texture2D>("FireLeft");


           Oncominginst.FireMain = Content.Load<Texture2D>("FireMain");

           Oncominginst.FireMainRight = Content.Load<Texture2D>("FireMainRight");

          

         

           Oncominginst.ShootTexture = Content.Load<Texture2D>("Fire");

           Oncominginst.PowerUp1 = Content.Load<Texture2D>("PowerUp1");

           Oncominginst.PowerUp2 = Content.Load<Texture2D>("PowerUp2");

           Oncominginst.PowerUp3 = Content.Load<Texture2D>("PowerUp3");

           Oncominginst.PowerUp4 = Content.Load<Texture2D>("PowerUp4");

           Oncominginst.BombTex = Content.Load<Texture2D>("Bomb");

           Oncominginst.ScreenBomb = Content.Load<Texture2D>("BombSprite");

           Oncominginst.Fire2 = Content.Load<Texture2D>("Fire2");





           
           BuyScreen = Content.Load<Texture2D>("buyscreen");

           block = Content.Load<Texture2D>("Block");


           Roadinst.Block = Content.Load<Texture2D>("Block");

           Roadinst.RoadTexture = Content.Load<Texture2D>("Sky");

           Roadinst.CloudTexture = Content.Load<Texture2D>("Cloud");

           Roadinst.SeaTexture = Content.Load<Texture2D>("Sea");

           Roadinst.LightTexture = Content.Load<Texture2D>("lights");

           Roadinst.MoonTexture = Content.Load<Texture2D>("moon");

           Roadinst.TheClouds = Content.Load<Texture2D>("Theclouds");

           Roadinst.Neon = Content.Load<Texture2D>("Neon");

           Roadinst.NeonOver = Content.Load<Texture2D>("NeonOver");

           Roadinst.Blood = Content.Load<Texture2D>("Blood");


           // The four background textures are loaded for both Roadinst and Menuinst. Each repeated
           // load returns the cached texture, so the road and the menu share the same objects.
           Roadinst.Side1 = Content.Load<Texture2D>("BackGround1");

           Menuinst.Side1 = Content.Load<Texture2D>("BackGround1");

           Roadinst.Side2 = Content.Load<Texture2D>("BackGround2");

           Roadinst.Side3 = Content.Load<Texture2D>("BackGround3");

           Roadinst.Side4 = Content.Load<Texture2D>("BackGround4");


           Menuinst.Side2 = Content.Load<Texture2D>("BackGround2");

           Menuinst.Side3 = Content.Load<Texture2D>("BackGround3");

           Menuinst.Side4 = Content.Load<Texture2D>("BackGround4");

           Menuinst.UnlockGame = Content.Load<Texture2D>("UnlockGame");

           Menuinst.Credits = Content.Load<Texture2D>("Credits");

           Menuinst.OtherGames = Content.Load<Texture2D>("OtherGames");



           Rivalinst.Geisha3 = Content.Load<Texture2D>("Geisha3");

           Rivalinst.Sway = Content.Load<Texture2D>("Sway");

           Rivalinst.RivalTexture = Content.Load<Texture2D>("Bullet");

           Rivalinst.PowerUpTexture = Content.Load<Texture2D>("PowerUp1");

           Rivalinst.PowerUpBig = Content.Load<Texture2D>("PowerUpBig");

           Rivalinst.PowerUpSmall = Content.Load<Texture2D>("PowerUpSmall");

           Rivalinst.Timer = Content.Load<Texture2D>("Timer");

           Rivalinst.Bullet3 = Content.Load<Texture2D>("Bullet3");

           Rivalinst.GeishaTexture = Content.Load<Texture2D>("Geisha");

           Rivalinst.Hornet = Content.Load<Texture2D>("Hornet");

           Rivalinst.Ninja = Content.Load<Texture2D>("Ninja");

           Rivalinst.Head = Content.Load<Texture2D>("Head");

           Rivalinst.Star = Content.Load<Texture2D>("Star");

           Rivalinst.Bird = Content.Load<Texture2D>("bird");



           Rivalinst.BossTexture = Content.Load<Texture2D>("BOSS");

           Rivalinst.Boss2Texture = Content.Load<Texture2D>("Boss2");

           Rivalinst.Boss3Texture = Content.Load<Texture2D>("Boss3");

           Rivalinst.Boss5Texture = Content.Load<Texture2D>("Boss5");

           Rivalinst.Boss4 = Content.Load<Texture2D>("BOSS4");

           Rivalinst.AstroidTex = Content.Load<Texture2D>("Astroid");

           Rivalinst.Rocket = Content.Load<Texture2D>("Rocket");

           Rivalinst.FlyLeft = Content.Load<Texture2D>("FlyLeft");

           Rivalinst.FlyRight = Content.Load<Texture2D>("FlyRight");


           Rivalinst.Bullet4 = Content.Load<Texture2D>("Bullet4");

           Oncominginst.PowerBullet = Content.Load<Texture2D>("PowerBullet");

           Rivalinst.Bullet5 = Content.Load<Texture2D>("Bullet5");

           Rivalinst.Shot1 = Content.Load<Texture2D>("Shot1");




           // The menu's six ship previews reuse assets already loaded for Rival (Geisha, Hornet,
           // Ninja, bird, BOSS and Astroid), so each preview shares the cached texture with its
           // Rival field.
           Menuinst.Ship1 = Content.Load<Texture2D>("Geisha");

           Menuinst.Ship2 = Content.Load<Texture2D>("Hornet");

           Menuinst.Ship3 = Content.Load<Texture2D>("Ninja");

           Menuinst.Ship4 = Content.Load<Texture2D>("bird");

           Menuinst.Ship5 = Content.Load<Texture2D>("BOSS");

           Menuinst.Ship6 = Content.Load<Texture2D>("Astroid");

           Menuinst.Right = Content.Load<Texture2D>("RightButton");

           Menuinst.Banner = Content.Load<Texture2D>("Banner");





           Rivalinst.Explo = Content.Load<Texture2D>("explo");

           // This is the same cached "explo" texture that Rivalinst.Explo received just above.
           ExplosionText = Content.Load<Texture2D>("explo");

           

           Textinst.Font1 = Content.Load<SpriteFont>("Ariel");


           Textinst.Font2 = Content.Load<SpriteFont>("MenuFont");

           Textinst.Font3 = Content.Load<SpriteFont>("TimerFont");

           Menuinst.Font1 = Content.Load<SpriteFont>("Ariel");


           Menuinst.Font2 = Content.Load<SpriteFont>("MenuFont");

           Menuinst.Font3 = Content.Load<SpriteFont>("MusicFont");

           Menuinst.Font4 = Content.Load<SpriteFont>("SpriteFont5");

           Menuinst.Font5 = Content.Load<SpriteFont>("SpriteFont7");


           CollectText = Content.Load<SpriteFont>("SpriteFont6");




           Menuinst.MenuTexture = Content.Load<Texture2D>("sea");

           Menuinst.MenuTexture2 = Content.Load<Texture2D>("moon");

           Menuinst.MenuTexture3 = Content.Load<Texture2D>("Sky");

           Menuinst.MenuTexture4 = Content.Load<Texture2D>("lights");

           Menuinst.MenuTexture5 = Content.Load<Texture2D>("neon");

           Menuinst.Header = Content.Load<Texture2D>("Header");

           Menuinst.HeaderTrial = Content.Load<Texture2D>("HeaderTrial");

           Menuinst.ArcadeTex = Content.Load<Texture2D>("Arcade");

           Menuinst.ArrangeTex = Content.Load<Texture2D>("Arrange");

           Menuinst.Arrange2Tex = Content.Load<Texture2D>("Arrange 2");


           Menuinst.High = Content.Load<Texture2D>("High");

           Menuinst.ExitTex = Content.Load<Texture2D>("Exit");

           Menuinst.MusicBackTex = Content.Load<Texture2D>("Block");

           Oncominginst.Centre = Content.Load<Texture2D>("Center");


           Menuinst.Lock = Content.Load<Texture2D>("Lock");


           Menuinst.Trophy = Content.Load<Texture2D>("Trophy");

           Menuinst.Logo = Content.Load<Texture2D>("Logo");

           PowerUpInst.PowerUpTexture = Content.Load<Texture2D>("Dollor");


           Unlock = Content.Load<Texture2D>("unlock");

           
         

           // Saved data is read last, after every asset is in place. The twelve loader calls come
           // in three groups of four, and they run inside base.Initialize, once Initialize has
           // constructed SaveGameInst.
           SaveGameInst.Load();
           SaveGameInst.Load2();
           SaveGameInst.Load3();
            SaveGameInst.Load4();

            SaveGameInst.TempusLoad();
            SaveGameInst.TempusLoad2();
            SaveGameInst.TempusLoad3();
            SaveGameInst.TempusLoad4();

            SaveGameInst.Trophy1Load();
            SaveGameInst.Trophy2Load();
            SaveGameInst.Trophy3Load();
            SaveGameInst.Trophy4Load();
        }

        /// <summary>
        /// UnloadContent will be called once per game and is the place to unload
        /// all content.
        /// </summary>
        protected override void UnloadContent()
        {

        }
    }
}
