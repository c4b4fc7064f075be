/*
 * Draws the game's front end each frame as a state machine keyed on MenuTick: an intro logo
 * sequence (-1), a title screen (0), a main menu (1), mode and modifier selection (2), a trophy
 * list (3), an idle high-score display (4) and an options page (5). MenuScreen advances its own
 * counters, fades and timed state changes as it draws. DrawEnemies writes the high-score tables
 * into the batch MenuScreen already has open and also drives the idle timer. ShowParticle renders
 * a particle effect, then the side art in a batch of its own. Most fields are public and hold the
 * selection, unlock, colour and score state the menu reads every frame.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.GamerServices;
using ProjectMercury.Renderers;
using ProjectMercury;


namespace WindowsGame4
{
	class Menu
	{
		public string StringBegginer = "OFF";
		public string StringDuo = "OFF";
		public string StringReverse = "OFF";

		public string BackGroundString = "Deep Space";
		public string MusicString = "Ambiance";
		public string DifficultyString = "Normal";

		/// <summary>
		/// Background choice: 1 and 2 always apply, while 3, 4 and 5 take effect only when Tcolor1,
		/// Tcolor2 or Tcolor3 respectively is Yellow. MenuScreen turns this into the ShowBack flags
		/// and FinalSelect.
		/// </summary>
		public int BackGroundInt = 1;
		public int MusicInt = 1;
		public int DifficultyInt = 1;

		public Color ExtraColor = Color.Gray;
		public Color ExtraColor2 = Color.Gray;
		public Color ExtraColor3 = Color.Gray;

		public Color BackGround1UnlockColor;
		public Color Music1UnlockColor;

		public bool TrialMode;

		/// <summary>
		/// MenuScreen sets at most one ShowBack flag true at a time. When a locked background
		/// number is chosen, the flags are left as they were, so the previous background keeps
		/// showing.
		/// </summary>
		public bool ShowBack1 = false;
		public bool ShowBack2 = false;
		public bool ShowBack3 = false;
		public bool ShowBack4 = false;
		public bool ShowBack5 = false;

		public bool ShowCredit = false;

		/// <summary>
		/// Number (1 to 5) of the background actually drawn on the last menu frame. It can differ
		/// from BackGroundInt when that choice is locked.
		/// </summary>
		public int FinalSelect;

		public int LevelMenuSplit = 1;

		public bool SurvivorUnlocked = false;
		public bool BossModeUnlocked = false;
		public bool AstroidUnlocked = false;

		public bool BegginerOn = false;
		public bool DuoOn = false;
		public bool ReverseOn = false;

		public int ScreenMode = 1;

		public string ScreenSwitch = "On";
		public string ParticleSwitch = "On";

		public bool showScore = false;

		public int TutorialPage = 1;
		public Texture2D UnlockGame;
		public Texture2D OtherGames;
		public Texture2D Credits;
		public Texture2D Banner;

		public ProjectMercury.Renderers.Renderer myRenderer;
		public ProjectMercury.ParticleEffect myEffect3;
		public bool ShowingSave = false;

		/// <summary>
		/// Menu state: -1 intro, 0 title, 1 main menu, 2 mode selection, 3 trophies, 4 idle high
		/// scores, 5 options. MenuScreen itself moves -1 to 0, 0 to 4 and 4 back to 0; any other
		/// move is made by writing this public field.
		/// </summary>
		public int MenuTick = -1;

		// menu rectanlges
		public Rectangle LockRec = new Rectangle(50, 150, 15, 25);
		public Rectangle MusicBackRec = new Rectangle(0, 0, 600, 800);
		public Rectangle ArcadeRec = new Rectangle(200, 170, 230, 45);
		public Rectangle ArrangeRec = new Rectangle(200, 220, 230, 45);
		public Rectangle Arrange2rec = new Rectangle(200, 270, 230, 45);
		public Rectangle HighRec = new Rectangle(200, 320, 230, 45);
		public Rectangle ExitRec = new Rectangle(200, 370, 230, 45);

		public Rectangle MenuRec = new Rectangle(180, 5, 280, 640);
		public Rectangle BackRec = new Rectangle(0, 0, 800, 800);


		// music and control vars
		public float Volume = 10;
		public Vector2 HeadingPos;
		public SpriteFont Font2, Font1, Font3, Font4, Font5;
		public Text Textinst;
		Vector2 MusicTextpos = new Vector2(100, 300);
		Vector2 IntroPos = new Vector2(000, 150);

		// menu options colours
		public Color color1 = new Color(255, 255, 255, 255);
		public Color color2 = new Color(255, 255, 255, 255);
		public Color color3 = new Color(255, 255, 255, 255);
		public Color color4 = new Color(255, 255, 255, 255);
		public Color color5 = new Color(255, 255, 255, 255);
		public Color color6 = new Color(255, 255, 255, 255);
		public Color color7 = new Color(255, 255, 255, 255);
		public Color color8 = new Color(255, 255, 255, 255);

		// Xbox achivements
		public Color Tcolor1 = Color.Gray;
		public Color Tcolor2 = Color.Gray;
		public Color Tcolor3 = Color.Gray;
		public Color Tcolor4 = Color.Gray;
		public Color Tcolor5 = Color.Gray;
		public Color Tcolor6 = Color.Gray;

		public Color OptionColor1 = Color.White;
		public Color OptionColor2 = Color.White;
		public Color OptionColor3 = Color.White;
		public Color OptionColor4 = Color.White;
		public Color OptionColor5 = Color.White;
		public Color OptionColor6 = Color.White;

		/// <summary>
		/// Starts fully transparent. The intro steps its alpha by 3, and since it starts at 0 and
		/// every value it reaches is a multiple of 3, the byte never wraps.
		/// </summary>
		Color LogoColor = new Color(255, 255, 255, 0);
		//color for menu text
		public Color HeadingColor = Color.Red;
		public Color CoinColor = Color.White;

		//color for fading menu
		public Color FadeColor = new Color(255, 255, 255, 0);
		/// <summary>
		/// BackColor starts as opaque white and is dimmed in state 1. FadeColor, just above, has
		/// its alpha raised while below 200 in every state from 0 on.
		/// </summary>
		public Color BackColor = new Color(255, 255, 255, 255);

		//textures for the menu
		public Texture2D Logo;
		public Texture2D MenuTexture;
		public Texture2D MenuTexture2;
		public Texture2D MenuTexture3;
		public Texture2D MenuTexture4;
		public Texture2D MenuTexture5;

		public Texture2D Header;
		public Texture2D HeaderTrial;

		public Texture2D ArcadeTex;
		public Texture2D ArrangeTex;
		public Texture2D Arrange2Tex;
		public Texture2D ExitTex;

		public Texture2D MusicBackTex;
		public Texture2D Lock;
		public Texture2D Trophy;

		public Texture2D High;


		/// <summary>
		/// Frame counter for the flashing text colours. It runs from 1 to 60 and then restarts.
		/// </summary>
		public int FlashTick = 0;
		// rectangles used to cut up sources from the menu texture
		public Rectangle Source1 = new Rectangle(0, 0, 32, 32);
		public Rectangle Source2 = new Rectangle(0, 0, 63, 33);
		public Rectangle Source3 = new Rectangle(0, 0, 63, 70);
		public Rectangle Source4 = new Rectangle(0, 0, 32, 32);
		public Rectangle Source5 = new Rectangle(0, 0, 104, 146);

		public Rectangle Source6 = new Rectangle(0, 0, 31, 53);

		/// <summary>
		/// Counts frames only while MenuTick is -1; reaching 400 ends the intro.
		/// </summary>
		public int Introtick = 0;

		/// <summary>
		/// Alpha rises by 2 per frame once MenuTick is 0 or more, and stops at 252, the first even
		/// value above 250.
		/// </summary>
		public Color SideCol = new Color(255, 255, 255, 0);
		public Rectangle LeftSide = new Rectangle(0, 0, 640, 480);
		public Texture2D Side1;
		public Texture2D Side2;
		public Texture2D Side3;
		public Texture2D Side4;

		public Texture2D Ship1;
		public Texture2D Ship2;
		public Texture2D Ship3;
		public Texture2D Ship4;
		public Texture2D Ship5;
		public Texture2D Ship6;
		public Texture2D Right;

		public string UnavailableText;
		// recorded high scores
		public int High1;
		public int High2;
		public int High3;
		public int High4;

		// Tempus High scores
		public int TempusHigh1;
		public int TempusHigh2;
		public int TempusHigh3;
		public int TempusHigh4;

		public bool GameHasControl;


		/// <summary>
		/// Frames spent on the title and idle screens: at 200 the title switches to the high-score
		/// display, and at 400 the menu returns to the title with the counter cleared.
		/// </summary>
		public int SwitchScreen = 0;

		/// <summary>
		/// Call once per frame, with no batch already begun on MenuBatch, since each section opens
		/// and closes its own batches. The intro uses NonPremultiplied blending so a tint with full
		/// colour channels and a low alpha still fades out.
		/// </summary>
		public void MenuScreen(SpriteBatch MenuBatch, GameTime gameTime)
		{
			if (MenuTick >= 0)
			{
				if (SideCol.A <= 250)
				{
					SideCol.A += 2;
				}
				MenuBatch.Begin();
				MenuBatch.End();
			}

			Vector2 SourcePos = new Vector2(100, 300);
			Vector2 SourcePos2 = new Vector2(75, 75);

			// When the counter hits 400, the state becomes 0 and the counter is cleared on the
			// same frame, so the intro branch below is already skipped.
			if (MenuTick == -1)
			{
				Introtick++;
			}

			if (Introtick >= 400)
			{
				MenuTick = 0;
				Introtick = 0;
			}

			if(MenuTick < 0)
			{
				MenuBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
				// Fade windows by Introtick. Frames 2 to 69 add 3 per frame, reaching 204 after 68
				// frames. Frames 131 to 199 take it back to 0. Frames 201 to 269 raise it to 207.
				// From 331 it drops 3 per frame and reaches 0 by frame 399. The alpha checks stop
				// each ramp at the byte bounds.
				if (Introtick > 1 && Introtick < 70 && LogoColor.A < 255)
				{
					LogoColor.A += 1; LogoColor.A += 1; LogoColor.A += 1;
				}
				if (Introtick > 130 && Introtick < 200 && LogoColor.A > 0)
				{
					LogoColor.A -= 1; LogoColor.A -= 1; LogoColor.A -= 1;
				}
				if (Introtick > 200 && Introtick < 270 && LogoColor.A < 255)
				{
					LogoColor.A += 1; LogoColor.A += 1; LogoColor.A += 1;
				}
				if (Introtick > 330 && LogoColor.A > 0)
				{
					LogoColor.A -= 1; LogoColor.A -= 1; LogoColor.A -= 1;
				}

				// The logo shows before frame 200 and the banner after it; on frame 200 itself
				// neither is drawn.
				if (Introtick < 200)
				{
					MenuBatch.Draw(Logo, SourcePos2, LogoColor);
				}
				if (Introtick > 200)
				{
					SourcePos2.X = 200;
					SourcePos2.Y = 200;
					// R and G are raised only for the banner draw and cleared right after, so
					// LogoColor holds only blue between banner frames.
					LogoColor.R = 255;
					LogoColor.G = 255;

					MenuBatch.Draw(Banner, new Rectangle(0, 0, 640, 480), LogoColor);
					SourcePos2.X = 120;
					SourcePos2.Y = 250;
					LogoColor.R = 000;
					LogoColor.G = 000;
				}

				MenuBatch.End();

			}

			// This batch stays open until the end of the method, which is where DrawEnemies'
			// tables are drawn.
			MenuBatch.Begin();
			if (MenuTick >= 0)
			{

				Textinst = new Text();
				HeadingPos.X = 100;
				HeadingPos.Y = 500;

				// Example: BackGroundInt 4 with Tcolor2 still Gray matches no branch, so whichever
				// ShowBack flag was set earlier stays true. If none has been set yet, no
				// background is drawn and FinalSelect keeps its old value.
				if (BackGroundInt == 1)
				{
					ShowBack1 = true;
					ShowBack2 = false;
					ShowBack3 = false;
					ShowBack4 = false;
					ShowBack5 = false;
				}

				if (BackGroundInt == 2)
				{
					ShowBack1 = false;
					ShowBack2 = true;
					ShowBack3 = false;
					ShowBack4 = false;
					ShowBack5 = false;
				}

				if(BackGroundInt == 3 && Tcolor1 == Color.Yellow)
				{
					ShowBack1 = false;
					ShowBack2 = false;
					ShowBack3 = true;
					ShowBack4 = false;
					ShowBack5 = false;
				}

				if (BackGroundInt == 4 && Tcolor2 == Color.Yellow)
				{
					ShowBack1 = false;
					ShowBack2 = false;
					ShowBack3 = false;
					ShowBack4 = true;
					ShowBack5 = false;
				}

				if (BackGroundInt == 5 && Tcolor3 == Color.Yellow)
				{
					ShowBack1 = false;
					ShowBack2 = false;
					ShowBack3 = false;
					ShowBack4 = false;
					ShowBack5 = true;
				}

				if (ShowBack1 == true)
				{
					MenuBatch.Draw(MenuTexture, BackRec, Color.White);
					FinalSelect = 1;
				}

				if(ShowBack2 == true)
				{
					MenuBatch.Draw(MenuTexture2, BackRec, Color.White);
					FinalSelect = 2;
				}

				if (ShowBack3 == true)
				{
					MenuBatch.Draw(MenuTexture3, BackRec, Color.White);
					FinalSelect = 3;
				}

				if (ShowBack4 == true)
				{
					MenuBatch.Draw(MenuTexture4, BackRec, Color.White);
					FinalSelect = 4;
				}

				if (ShowBack5 == true)
				{
					MenuBatch.Draw(MenuTexture5, BackRec, Color.White);
					FinalSelect = 5;
				}

				// Adds 5 to the fade alpha and lifts the header 3 pixels per frame until the alpha
				// reaches 200. State 0 resets both afterwards to 75 and Y 5, so the title header
				// is drawn steadily at Y 2. On entering state 1, the climb from 75 takes 25 frames
				// and moves the header to Y -70.
				if (FadeColor.A < 200)
				{
					FadeColor.A+= 1; FadeColor.A += 1; FadeColor.A +=1;
					FadeColor.A += 1; FadeColor.A+= 1;

					MenuRec.Y-= 3;
				}
				
				SourcePos.X = 185;
				SourcePos.Y = 10;

				// Header and footer text appear only in states 0 and 1; TrialMode picks the trial
				// header art.
				if(MenuTick <=1)
				{
					if (TrialMode == true)
					{
						MenuBatch.Draw(HeaderTrial, MenuRec, Color.White);
					}
					else
					{
						MenuBatch.Draw(Header, MenuRec, Color.White);
					}
					MenuBatch.DrawString(Font1, "V 1.0", SourcePos, Color.White);
					SourcePos.Y = 440;
					MenuBatch.DrawString(Font4, "Visit www.gamestudio.example for more info", SourcePos, Color.White);
				}
				
				// FlashTick 1 to 29 gives a white heading and light-blue coin text, 31 to 60 gives
				// red and white, and 30 keeps the previous pair. At 60 the counter is reset and
				// then incremented, giving a 60-frame cycle.
				if (FlashTick < 30)
				{
					HeadingColor = Color.White;
					CoinColor = Color.LightBlue;
				}
				if (FlashTick > 30)
				{
					HeadingColor = Color.Red;
					CoinColor = Color.White;
				}
				if (FlashTick == 60)
				{
					FlashTick = 0;
				}
				FlashTick++;
			}
			// State 4 still runs this block, so "Press Start" stays over the high-score display.
			// SwitchScreen also gains 1 here plus 1 in DrawEnemies each frame, so from 200 the 400
			// reset arrives after about 100 frames. The text is hidden while ShowingSave is true.
			if(MenuTick == 0 || MenuTick == 4)
			{
				if (MenuTick == 0)
				{
					// Resetting after the fade step above holds the title at a fixed fade and
					// header position instead of letting them climb.
					FadeColor.A = 75;
					MenuRec.Y = 5;
				}
				SwitchScreen++;
				HeadingPos.Y = 410;
				HeadingPos.X = 275;
				if (ShowingSave == false)
				{
					MenuBatch.DrawString(Font1, "Press Start", HeadingPos, CoinColor);
				}
				HeadingPos.Y = 50;
				HeadingPos.X = 110;

				// At one step per frame, 200 title frames bring on the high-score display.
				if (SwitchScreen >= 200)
				{
					MenuTick = 4;
				}
			}
			if (MenuTick == 1)
			{
				
				// Dims BackColor by 4 per channel per frame from 255. After 26 frames B is 151,
				// which already passes the below-152 test that reveals the buttons; one more step
				// leaves it at 147, where the decrement stops.
				if (BackColor.B > 150)
				{
					BackColor.B -= 1; BackColor.R -= 1; BackColor.G -= 1; 
					BackColor.B -= 1; BackColor.R -= 1; BackColor.G -= 1; 
					BackColor.B -= 1; BackColor.R -= 1; BackColor.G -= 1; 
					BackColor.B -= 1; BackColor.R -= 1; BackColor.G -= 1; 
				}

				// Runs only if FadeColor's colour channels are below 255; they start at 255, and
				// this method never lowers them.
				if (FadeColor.B < 255)
				{
					FadeColor.B+= 1;
					FadeColor.G += 1;
					FadeColor.R += 1;
				}

				if (BackColor.B < 152)
				{
					// The five entries use OptionColor1 to OptionColor5, the same fields the
					// options page in state 5 uses for its lines.
					MenuBatch.Draw(ArcadeTex, ArcadeRec, OptionColor1);
					MenuBatch.Draw(ArrangeTex, ArrangeRec, OptionColor2);
					MenuBatch.Draw(Arrange2Tex,Arrange2rec,OptionColor3);
					MenuBatch.Draw(High,HighRec,OptionColor4);
					MenuBatch.Draw(ExitTex,ExitRec,OptionColor5);

					if (TrialMode == true)
					{
						MenuBatch.Draw(UnlockGame, new Rectangle(170, 410, 300, 30), Color.White);
					}

				}
			}
			if (MenuTick == 2)
			{
				// The ON/OFF labels are rebuilt from the modifier flags every frame, so changing a
				// flag is enough to update the text.
				if (BegginerOn == true)
				{
					StringBegginer = "ON";
				}
				else
				{
					StringBegginer = "OFF";
				}

				if (DuoOn == true)
				{
					StringDuo = "ON";
				}
				else
				{
					StringDuo = "OFF";
				}

				if (ReverseOn == true)
				{
					StringReverse = "ON";
				}
				else
				{
					StringReverse = "OFF";
				}



				SourcePos.X = 190;
				SourcePos.Y = 40;
				MenuBatch.DrawString(Font2, "Game Mode", SourcePos, Color.Red);
				SourcePos.Y = 70;
				MenuBatch.DrawString(Font1, "Classic", SourcePos, color1);
				SourcePos.Y = 100;
				// A locked mode is drawn Gray with its unlock requirement beside it. This method
				// only ever writes Gray to color2, color3 and color4, never another colour.
				if (SurvivorUnlocked == false)
				{
					color2 = Color.Gray;
				}
				MenuBatch.DrawString(Font1, "Survival ", SourcePos, color2);
				SourcePos.X = 255;
				SourcePos.Y= 103;
				if (SurvivorUnlocked == false)
				{
					MenuBatch.DrawString(Font5, "Score 40,000 in classic", SourcePos, Color.LightBlue);
				}

				SourcePos.X = 190;
				SourcePos.Y = 130;
				if (AstroidUnlocked == false)
				{
					color3 = Color.Gray;
				}

				MenuBatch.DrawString(Font1, "Astroid Belt ", SourcePos, color3);

				SourcePos.X = 285;
				SourcePos.Y = 133;
				if (AstroidUnlocked == false)
				{
					MenuBatch.DrawString(Font5, "Score 30,000 in survival", SourcePos, Color.LightBlue);
				}

				SourcePos.X = 190;
				SourcePos.Y = 160;
				if (BossModeUnlocked == false)
				{
					color4 = Color.Gray;
				}

				MenuBatch.DrawString(Font1, "Boss Mode", SourcePos, color4);

				SourcePos.X = 280;
				SourcePos.Y = 163;
				if (BossModeUnlocked == false)
				{
					MenuBatch.DrawString(Font5, "Score 20,000 in Astroid Belt", SourcePos, Color.LightBlue);
				}

				SourcePos.X = 190;
				SourcePos.Y = 190;
				MenuBatch.DrawString(Font2, "Modifiers", SourcePos, Color.Red);
				SourcePos.Y += 30;
				SourcePos.X = 310;
				// The (X 1.5) hint shows when Begginer is off, but for Duo and Reverse only when
				// they are on.
				if (BegginerOn == false)
				{
					MenuBatch.DrawString(Font1, "(X 1.5)", SourcePos, Color.LightBlue);
				}
				SourcePos.X = 190;
				MenuBatch.DrawString(Font1, "Begginer: " + StringBegginer, SourcePos, color6);

				SourcePos.Y += 30;
				SourcePos.X = 260;
				if (DuoOn == true)
				{
					MenuBatch.DrawString(Font1, "(X 1.5) - Use both sticks", SourcePos, Color.LightBlue);
				}
				SourcePos.X = 190;
				MenuBatch.DrawString(Font1, "Duo: " + StringDuo, SourcePos, color7);

				SourcePos.Y += 30;
				SourcePos.X = 290;
				if (ReverseOn == true)
				{
					MenuBatch.DrawString(Font1, "(X 1.5)", SourcePos, Color.LightBlue);
				}
				SourcePos.X = 190;
				MenuBatch.DrawString(Font1, "Reverse: " + StringReverse, SourcePos, color8);

				SourcePos.Y += 30;
				MenuBatch.DrawString(Font2, "Settings: ", SourcePos, Color.Red);

				SourcePos.Y += 30;
				// Labels use ExtraColor and ExtraColor2, while the chosen values use the separate
				// unlock colours, so a label and its value can be tinted independently.
				MenuBatch.DrawString(Font1, "Background: ", SourcePos, ExtraColor);
				SourcePos.X = 300;
				MenuBatch.DrawString(Font1, BackGroundString, SourcePos, BackGround1UnlockColor);
				SourcePos.X = 190;

				SourcePos.Y += 30;
				MenuBatch.DrawString(Font1, "Music: ", SourcePos, ExtraColor2);
				SourcePos.X = 250;
				MenuBatch.DrawString(Font1, MusicString, SourcePos, Music1UnlockColor);

				SourcePos.Y += 30;
				SourcePos.X = 190;
				MenuBatch.DrawString(Font1, "Overlay:    "  + DifficultyString, SourcePos, ExtraColor3);

				SourcePos.Y += 30;
				SourcePos.X = 190;
				if (TrialMode == true)
				{
					MenuBatch.DrawString(Font2, "All unlocks blocked in trial", SourcePos, CoinColor);
				}
			}
			if (MenuTick == 3)
			{
				// Each trophy row sits 50 pixels below the last: title, description 25 below, and
				// an icon at LockRec (X 190) 10 below the title. The icon is Lock when the row's
				// Tcolor is Gray, Trophy when it is Yellow, and nothing for any other colour.
				// Tcolor1 to Tcolor3 also gate backgrounds 3 to 5.
				SourcePos.Y = 50;
				SourcePos.X = 220;
				LockRec.X = 190;
				MenuBatch.DrawString(Font3, "Trophies", SourcePos, Color.LightBlue);

				SourcePos.Y = 100;
				MenuBatch.DrawString(Font2, "Be-Dueled", SourcePos, Tcolor1);
				SourcePos.Y = 125;
				MenuBatch.DrawString(Font1, "Defeat first boss with Duo on", SourcePos, Color.White);
				LockRec.Y = 110;
				if (Tcolor1 == Color.Gray)
				{
					MenuBatch.Draw(Lock, LockRec, Color.White);
				}
				if (Tcolor1 == Color.Yellow)
				{
					MenuBatch.Draw(Trophy, LockRec, Color.White);
				}

				SourcePos.Y = 150;
				MenuBatch.DrawString(Font2, "Hyper Active", SourcePos, Tcolor2);
				SourcePos.Y = 175;
				MenuBatch.DrawString(Font1, "Use Hyper 5 times in 1 play", SourcePos, Color.White);
				LockRec.Y = 160;
				if (Tcolor2 == Color.Gray)
				{
					MenuBatch.Draw(Lock, LockRec, Color.White);
				}
				if (Tcolor2 == Color.Yellow)
				{
					MenuBatch.Draw(Trophy, LockRec, Color.White);
				}

				SourcePos.Y = 200;
				MenuBatch.DrawString(Font2, "Got 'em all'", SourcePos, Tcolor3);
				SourcePos.Y = 225;
				MenuBatch.DrawString(Font1, "Unlock all game modes", SourcePos, Color.White);
				LockRec.Y = 210;
				if (Tcolor3 == Color.Gray)
				{
					MenuBatch.Draw(Lock, LockRec, Color.White);
				}
				if (Tcolor3 == Color.Yellow)
				{
					MenuBatch.Draw(Trophy, LockRec, Color.White);
				}

				SourcePos.Y = 250;
				MenuBatch.DrawString(Font2, "Who's Da Boss Now?!!?", SourcePos, Tcolor4);
				SourcePos.Y = 275;
				MenuBatch.DrawString(Font1, "Destoy all bosses ", SourcePos, Color.White);
				LockRec.Y = 260;
				if (Tcolor4 == Color.Gray)
				{
					MenuBatch.Draw(Lock, LockRec, Color.White);
				}
				if (Tcolor4 == Color.Yellow)
				{
					MenuBatch.Draw(Trophy, LockRec, Color.White);
				}

				SourcePos.Y = 300;
				MenuBatch.DrawString(Font2, "Impressive", SourcePos, Tcolor5);
				SourcePos.Y = 325;
				MenuBatch.DrawString(Font1, "Score 50,000 in any mode", SourcePos, Color.White);
				LockRec.Y = 310;
				if (Tcolor5 == Color.Gray)
				{
					MenuBatch.Draw(Lock, LockRec, Color.White);
				}
				if (Tcolor5 == Color.Yellow)
				{
					MenuBatch.Draw(Trophy, LockRec, Color.White);
				}

				SourcePos.Y = 350;
				MenuBatch.DrawString(Font2, "B.F.S!", SourcePos, Tcolor6);
				SourcePos.Y = 375;
				MenuBatch.DrawString(Font1, "Score 100,000 in any mode", SourcePos, Color.White);
				LockRec.Y = 360;
				if (Tcolor6 == Color.Gray)
				{
					MenuBatch.Draw(Lock, LockRec, Color.White);
				}
				if (Tcolor6 == Color.Yellow)
				{
					MenuBatch.Draw(Trophy, LockRec, Color.White);
				}

				SourcePos.Y = 430;
				MenuBatch.DrawString(Font2, "Press Back To Return", SourcePos, CoinColor);
			}

			// The high-score display also counts down the return to the title.
			if (MenuTick == 4)
			{
				DrawEnemies(MenuBatch);
			}

			// Credits and the score overlay can appear in any state; the options page below is
			// skipped while either is showing.
			if (ShowCredit == true)
			{
				MenuBatch.Draw(Credits, new Rectangle(168, 0, 300, 500), Color.White);
			}
		
			// If showScore is set during state 4, DrawEnemies runs twice in one frame and
			// SwitchScreen advances three times.
			if (showScore == true)
			{
				DrawEnemies(MenuBatch);
			}

			// Volume is a float formatted by default, so 10 prints as "10".
			if (MenuTick == 5 && showScore == false && ShowCredit == false)
			{
				Rectangle Mrect = new Rectangle(180, 20, 280, 420);
				SourcePos.Y = 50;
				SourcePos.X = 190;
				MenuBatch.DrawString(Font3, "Options", SourcePos, Color.LightBlue);

				SourcePos.Y = 150;
				MenuBatch.DrawString(Font2, "Vibrate: " + ScreenSwitch, SourcePos, OptionColor1);
				SourcePos.Y = 200;
				MenuBatch.DrawString(Font2, "Particle Physics: " + ParticleSwitch, SourcePos, OptionColor2);
				SourcePos.Y = 250;
				MenuBatch.DrawString(Font2, "Music Volume: " + Volume, SourcePos, OptionColor3);
				SourcePos.Y = 300;
				MenuBatch.DrawString(Font2, "High Scores", SourcePos, OptionColor4);
				SourcePos.Y = 350;
				MenuBatch.DrawString(Font2, "Credits and thanks", SourcePos, OptionColor5);
				SourcePos.Y = 430;
				MenuBatch.DrawString(Font2, "Press Back To Return", SourcePos, CoinColor);
			}
			MenuBatch.End();
		}

		/// <summary>
		/// Draws the arcade and Tempus high-score tables into a batch the caller has already begun.
		/// Outside state 5, each call adds 1 to SwitchScreen and at 400 sends the menu back to
		/// state 0. In state 5 the counter is pinned at 300, so it never resets there.
		/// </summary>
		public void DrawEnemies(SpriteBatch spritebatch)
		{
			if (MenuTick != 5)
			{
				SwitchScreen++;
				if (SwitchScreen >= 400)
				{
					SwitchScreen = 0;
					MenuTick = 0;
				}
			}
			else
			{
				// If the menu then goes to state 0, the counter already exceeds the title's 200
				// threshold, so it switches to state 4 on its first frame.
				SwitchScreen = 300;
			}

			Vector2 SourcePos = new Vector2(210, 160);
			Rectangle SourceRect = new Rectangle(181, 160, 25, 25);

			SourcePos.X = 190;
			SourcePos.Y = 20;
			spritebatch.DrawString(Font3, "High Scores ", SourcePos, Color.LightBlue);

			SourcePos.Y = 80;
			spritebatch.DrawString(Font2, "Arcade ", SourcePos, Color.Red);
			SourcePos.Y = 110;
			spritebatch.DrawString(Font1, "Classic            : " + High1 , SourcePos, Color.White);
			SourcePos.Y = 140;
			spritebatch.DrawString(Font1, "Survival           : " + High2 , SourcePos, Color.White);

			// Astroid Belt reads High4 and Boss Mode reads High3, so the row order differs from
			// the field numbering; the Tempus rows follow the same mapping.
			SourcePos.Y = 170;
			spritebatch.DrawString(Font1, "Astroid Belt : " + High4, SourcePos, Color.White);

			SourcePos.Y = 200;
			spritebatch.DrawString(Font1, "Boss Mode   : " + High3, SourcePos, Color.White);

			SourcePos.Y = 250;
			spritebatch.DrawString(Font2, "Tempus ", SourcePos, Color.Red);

			SourcePos.Y = 280;
			spritebatch.DrawString(Font1, "Classic            : " + TempusHigh1, SourcePos, Color.White);
			SourcePos.Y = 310;
			spritebatch.DrawString(Font1, "Survival           : " + TempusHigh2, SourcePos, Color.White);

			SourcePos.Y = 340;
			spritebatch.DrawString(Font1, "Astroid Belt : " + TempusHigh4, SourcePos, Color.White);

			SourcePos.Y = 370;
			spritebatch.DrawString(Font1, "Boss Mode   : " + TempusHigh3, SourcePos, Color.White);

			SourcePos.X = 250;
			SourcePos.Y = 180;

			// Each Source rectangle's X advances one frame per call and wraps. Source1 and Source4
			// cycle 0, 32, 64, 96. Source2 runs 0 to 512 in steps of 64 (9 frames). Source3 cycles
			// 0, 64, 128, since 192 exceeds 128. Source5 runs 0 to 416 in steps of 104, since 520
			// passes 519.
			Source4.X += 32;
			if (Source4.X >= 128)
			{
				Source4.X = 0;
			}

			Source2.X += 64;
			if (Source2.X >= 576)
			{
				Source2.X = 0;
			}

			Source1.X += 32;
			if (Source1.X >= 128)
			{
				Source1.X = 0;
			}

			Source3.X += 64;
			if (Source3.X > 128)
			{
				Source3.X = 0;
			}

			Source5.X += 104;
			if (Source5.X >= 519)
			{
				Source5.X = 0;
			}
		}
		/// <summary>
		/// Fires myEffect3 at (320, 480) on every call and advances it by the frame's elapsed
		/// seconds. It renders the effect before opening its own batch for the side art, so no
		/// other batch may be open on MenuBatch. ScreenMode chooses the side image drawn over
		/// LeftSide.
		/// </summary>
		public void ShowParticle(GameTime gameTime, SpriteBatch MenuBatch)
		{
			myEffect3.Trigger(new Vector2(320, 480));
			float elapsedTime = (float)gameTime.ElapsedGameTime.TotalSeconds;
			myEffect3.Update(elapsedTime);
			myRenderer.RenderEffect(myEffect3);

			MenuBatch.Begin();
			
			if (ScreenMode == 1)
			{
				MenuBatch.Draw(Side1, LeftSide, Color.White);
			}
			if (ScreenMode == 2)
			{
				MenuBatch.Draw(Side2, LeftSide, Color.White);
			}
			// ScreenMode 3 draws Side4 and ScreenMode 4 draws Side3. Any other value draws no side
			// art.
			if (ScreenMode == 3)
			{
				MenuBatch.Draw(Side4, LeftSide, Color.White);
			}
			if (ScreenMode == 4)
			{
				MenuBatch.Draw(Side3, LeftSide, Color.White);
			}
			MenuBatch.End();
		}
	}
}
