/*
 * Runs the game loop through Program and draws the scrolling road scene. Road keeps all of its
 * animation state in public fields that other code sets and reads between frames. Each Draw call
 * updates tint and scroll counters, then draws two stacked background strips and two overlay
 * strips in one non-premultiplied batch, so the alpha of RoadColor and CloudColor shows as
 * transparency. Fade is a separate per-frame step on RoadColor's alpha, and Draw re-arms it every
 * 1511 frames. DrawSides uses the LeftSide rectangle that Draw builds, so Draw must run before
 * DrawSides draws anything visible.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Input;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury;
using Microsoft.Xna.Framework.Media;


namespace WindowsGame4
{
    static class Program
    {
        static void Main(string[] args)
        {
            // The using block disposes the game once Run returns, which happens when the game loop
            // exits.
            using (Game1 game = new Game1())
            {
                game.Run();
            }
        }
    }
   
    /// <summary>
    /// Holds the textures and per-frame counters for the scene. Each texture that the selected mode
    /// draws must be assigned before Draw or DrawSides runs.
    /// </summary>
    public class Road
    {
        public int tick = 0;
        public int Scroll = 0;
        public bool ColorBounce = true;
        public int CloudScroll = 0;
        public int BackGroundTime = 0;
        /// <summary>
        /// Second selector, read only at the values 2, 4, 6 and 8. Once it passes 8, Draw sets
        /// trophy2Unlock and resets it to -1.
        /// </summary>
        public int BackGroundSelect;
        public int CloudTick = 0;
        public Texture2D TheClouds;
        public Texture2D Blood;
        /// <summary>
        /// Picks the base texture (1 to 5) and its matching overlay. Value 2 has a base but no
        /// overlay, and any value outside 1 to 5 draws neither.
        /// </summary>
        public int BackgroundSelecter = 5;
        public bool PowerOn = false;
        /// <summary>
        /// Values 1 to 4 pick the side panel in DrawSides. Value 3 draws Side4 and value 4 draws
        /// Side3.
        /// </summary>
        public int ScreenMode = 1;
        public Texture2D Neon;
        public Texture2D RoadTexture;
        public Texture2D SeaTexture;
        public Texture2D MoonTexture;
        public Texture2D CityTexture;
        public Texture2D RockTexture;
        public Texture2D LightTexture;
        public Texture2D Block;
        public Texture2D CloudTexture;
        public Texture2D Side1;
        public Texture2D Side2;
        public Texture2D Side3;
        public Texture2D Side4;
        public Texture2D NeonOver;
        public bool trophy2Unlock = false;


        public int CarSpeed = 3;
        public bool Switch = true;
        /// <summary>
        /// settings fills this with 0, 100, ..., 600 on the first Draw.
        /// </summary>
        public int [] CentreAdd=new int[7];


        /// <summary>
        /// Tint for the background strips. Fade lowers and raises its alpha, and Draw steps its RGB
        /// while PowerOn is set.
        /// </summary>
        public Color RoadColor = new Color(170, 0, 70, 255);
        public Rectangle LeftSide;
        public Rectangle RightSide;
        public Rectangle BackGround;
        public Rectangle BackGround2;
        public Rectangle Cloud;
        public Rectangle Cloud2;
        /// <summary>
        /// Starts one strip height below Scroll so the two strips tile; the wrap is traced in Draw.
        /// </summary>
        public int Scroll2 = 800;
        /// <summary>
        /// Starts one strip above CloudScroll, so the two overlay strips cover 1600 px between
        /// them.
        /// </summary>
        public int CloudScroll2 = -800;
        public int BackGroundSpeed = 20;
        public bool FadeToggle = true;
        public bool ShowClouds = true;
        public Color CloudColor = new Color(255, 255, 255, 255);
        public int CloudWidth = 800;
        public int CloudHeight = 800;
        public Rectangle CentreLine;
        public void Draw(SpriteBatch RoadBatch)
        {
            // While PowerOn is set, all three channels move 50 per frame in the direction held by
            // ColorBounce, which flips when B goes above 250 or below 11. Otherwise the tint is
            // white, and its alpha is left to Fade.
            if (PowerOn == true)
            {
                if (ColorBounce == true)
                {
                    RoadColor.B += 50;
                    RoadColor.R += 50;
                    RoadColor.G += 50;
                }
                if (ColorBounce == false)
                {
                    RoadColor.B -= 50;
                    RoadColor.R -= 50;
                    RoadColor.G -= 50;
                }
                if (RoadColor.B > 250)
                {
                    ColorBounce = false;
                }
                if (RoadColor.B < 11)
                {
                    ColorBounce = true;
                }
            }
            else
            {
                RoadColor.B = 255;
                RoadColor.R = 255;
                RoadColor.G = 255;
            }
            // Switch starts true, so settings fills CentreAdd on the first frame and turns Switch
            // off.
            if (Switch == true)
            {
                settings();
                
            }
                BackGroundTime++;
                LeftSide = new Rectangle(0, 0, 640, 480);
                RightSide = new Rectangle(460, 0, 180, 480);
                // The rectangles use last frame's scroll values before those values advance. At
                // speed 20, Scroll2 wraps from 820 to -800 on frame one, so the 820-tall strip
                // spans -800 to 20 and meets strip 1. When Scroll hits 800, Scroll2 is -20 and
                // Scroll jumps to -800, so the 780-tall strip 1 ends exactly at -20. The pair
                // repeats every 80 frames with no gap.
                BackGround = new Rectangle(0, Scroll, 802, 780);
                BackGround2 = new Rectangle(0, Scroll2, 802, 820);
                Cloud = new Rectangle(0, CloudScroll, CloudWidth, CloudHeight);
                Cloud2 = new Rectangle(0, CloudScroll2, CloudWidth, CloudHeight);
                // NonPremultiplied blending makes each colour's alpha act directly as opacity, and
                // Fade and the cloud fades depend on that.
                RoadBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                Scroll += BackGroundSpeed;
                Scroll2 += BackGroundSpeed;
                if (Scroll >= 800)
                {
                    Scroll = -800;
                }
                if (Scroll2 >= 800)
                {
                    Scroll2 = -800;
                }
                if (CloudScroll >= 800)
                {
                    CloudScroll = -800;
                }
                if (CloudScroll2 >= 800)
                {
                    CloudScroll2 = -800;
                }
                // Base layer: one texture per BackgroundSelecter value, with both strips tinted by
                // RoadColor. Values 3 to 5 also force CloudHeight to 850 every frame, which
                // overrides the 600 set by the cloud reset.
                if (BackgroundSelecter == 1)
                {
                    RoadBatch.Draw(SeaTexture, BackGround, RoadColor);
                    RoadBatch.Draw(SeaTexture, BackGround2, RoadColor);
             
            }
            if (BackgroundSelecter == 2)
                {
                    RoadBatch.Draw(MoonTexture, BackGround, RoadColor);
                    RoadBatch.Draw(MoonTexture, BackGround2, RoadColor);
            }
            if (BackgroundSelecter == 3)
                {
                    CloudHeight = 850;
                    RoadBatch.Draw(RoadTexture, BackGround, RoadColor);
                RoadBatch.Draw(RoadTexture, BackGround2, RoadColor);
            }
            if (BackgroundSelecter == 4)
                {
                    CloudHeight = 850;
                    RoadBatch.Draw(LightTexture, BackGround, RoadColor);
                RoadBatch.Draw(LightTexture, BackGround2, RoadColor);
            }
            if (BackgroundSelecter == 5)
                {
                    CloudHeight = 850;
                    RoadBatch.Draw(Neon, BackGround, RoadColor);
                RoadBatch.Draw(Neon, BackGround2, RoadColor);
                }
  
                // These draws come after the base in deferred order, so a BackGroundSelect texture
                // covers the base layer.
                if (BackGroundSelect == 2)
                {
                    RoadBatch.Draw(RoadTexture, BackGround, RoadColor);
                    RoadBatch.Draw(RoadTexture, BackGround2, RoadColor);
                }
                if (BackGroundSelect == 4)
                {
                    RoadBatch.Draw(CityTexture, BackGround, RoadColor);
                    RoadBatch.Draw(CityTexture, BackGround2, RoadColor);
                }
                if (BackGroundSelect == 6)
                {
                    RoadBatch.Draw(LightTexture, BackGround, RoadColor);
                    RoadBatch.Draw(LightTexture, BackGround2, RoadColor);
                }
                if (BackGroundSelect == 8)
                {
                    RoadBatch.Draw(MoonTexture, BackGround, RoadColor);
                    RoadBatch.Draw(MoonTexture, BackGround2, RoadColor);
                }

                // BackGroundTime counts frames. Once it passes 1510 it restarts and re-arms
                // FadeToggle, which starts another dip in Fade.
                if (BackGroundTime > 1510)
                {
                    BackGroundTime = 0;
                    FadeToggle = true;
                }


                // The overlay timeline is keyed on CloudTick, which Draw reads and resets but
                // never increments. Inside each window the alpha moves only 1 per frame, so, for
                // example, the 3451 to 3599 window can lower it by at most 149.
                if (CloudTick > 2500 && CloudTick < 3000)
                {
                    if (CloudColor.A < 200)
                    {
                        CloudColor.R = 180;
                        CloudColor.B = 180;
                        CloudColor.G = 180;
                        CloudWidth =650;
                        CloudHeight = 850;
                        CloudColor.A += 1;
                    }
                }
                if (CloudTick > 3450 && CloudTick < 3600)
                {
                    if (CloudColor.A > 0)
                    {
                        CloudColor.A -= 1;
                    }
                }


                if (CloudTick > 5100 && CloudTick < 5175)
                {
                    if (CloudColor.A < 255)
                    {
                        CloudColor.A += 1;
                        CloudColor.B = 0;
                        CloudColor.R = 0;
                        CloudColor.G = 255;
                        CloudHeight = 800;
                        CloudWidth = 600;
                    }
                }
                if (CloudTick > 5500 && CloudTick < 5750)
                {
                    if (CloudColor.A > 0)
                    {
                        CloudColor.A -= 1;
                    }
                }
                // The reset fires only on the exact value 6387, restoring an opaque white overlay
                // at its default size.
                if (CloudTick == 6387)
                {
                    CloudTick = 0;
                    ShowClouds = false;
                    CloudColor.A = 255;
                    CloudColor.R = 255;
                    CloudColor.B = 255;
                    CloudColor.G = 255;
                    CloudHeight = 600;
                    CloudWidth = 800;
                    CloudScroll = 0;
                    CloudScroll2 = 800;
                }
                // Clouds move 10 px per frame against the background's 20, so the overlay drifts
                // at half the background's speed.
                CloudScroll += 10;
                CloudScroll2 += 10;
                
                // Overlay layer: Blood, TheClouds and NeonOver go with 3, 4 and 5, and 2 has no
                // overlay.
                if (BackgroundSelecter == 1)
                {
                    RoadBatch.Draw(CloudTexture, Cloud, CloudColor);
                    RoadBatch.Draw(CloudTexture, Cloud2, CloudColor);
                }
                if (BackgroundSelecter == 3)
                {
                    RoadBatch.Draw(Blood, Cloud, CloudColor);
                    RoadBatch.Draw(Blood, Cloud2, CloudColor);
                }
                if (BackgroundSelecter == 4)
                {
                    RoadBatch.Draw(TheClouds, Cloud, CloudColor);
                    RoadBatch.Draw(TheClouds, Cloud2, CloudColor);
                }
                if (BackgroundSelecter == 5)
                {
                    RoadBatch.Draw(NeonOver, Cloud, CloudColor);
                    RoadBatch.Draw(NeonOver, Cloud2, CloudColor);
                }

                // ShowClouds is set back on once both counters pass 250.
                if (BackGroundTime > 250 && CloudTick > 250)
                {
                    ShowClouds = true;
                }


                RoadBatch.End();
                // This check runs after End, so on a frame with a value past 8 none of 2, 4, 6 or
                // 8 matches and no extra layer was drawn.
                if (BackGroundSelect > 8)
                {
                    trophy2Unlock = true;
                    BackGroundSelect = -1;
                }
            
            
        }

        /// <summary>
        /// Call once per frame. RoadColor.A is a byte, so a full dip takes 255 frames down and 255
        /// up, and it then holds at 255 until Draw re-arms FadeToggle.
        /// </summary>
        public void Fade()
        {

            if (FadeToggle == true)
            {
                // Alpha drops 1 per frame to 0 and then climbs back, stopping at 255.
                RoadColor.A -= 1;

                if (RoadColor.A < 1)
                {
                    FadeToggle = false;

                }
            }
            if (FadeToggle == false && RoadColor.A < 255)
            {
                RoadColor.A += 1;

            }
        }

        /// <summary>
        /// The loop writes i*100 into each of the seven slots (0 to 600). Clearing Switch keeps
        /// Draw from refilling them.
        /// </summary>
        public void settings()
        {
            int i = 0;
            int k = 0;
            do
            {
                CentreAdd[i] = k;
                i++;
                k+=100;
            } while (i<7);
            Switch = false;
        }
        /// <summary>
        /// Draws only the left panel, over the 640x480 LeftSide that Draw builds. Before the first
        /// Draw, LeftSide is an empty rectangle. A ScreenMode outside 1 to 4 draws nothing.
        /// </summary>
        public void DrawSides(SpriteBatch spritebatch)
        {

            spritebatch.Begin();
            if (ScreenMode == 1)
            {
                spritebatch.Draw(Side1, LeftSide, Color.White);
            }
            if (ScreenMode == 2)
            {
                spritebatch.Draw(Side2, LeftSide, Color.White);
            }
            if (ScreenMode == 3)
            {
                spritebatch.Draw(Side4, LeftSide, Color.White);
            }
            if (ScreenMode == 4)
            {
                spritebatch.Draw(Side3, LeftSide, Color.White);
            }
            spritebatch.End();


        }


    }
}
