/*
 * Moves a power-up rectangle down the screen by PowerUpSpeed on each call. Once it passes y 500,
 * it is sent back above the top at a new position. With ShowDecoy set, the power-up takes a fixed
 * x from a layout chosen by PosRnd, and two decoy rectangles follow it at the same height at other
 * x positions.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace WindowsGame4
{
    public class PowerUp
    {

        public int PowerUpX = 250;
        public int PowerUpY = 900;
        public int PosRnd;
        /// <summary>
        /// PowerUpSeed is bumped several times per call, so each randomiser call gets a different
        /// seed.
        /// </summary>
        public int PowerUpSeed=1;
        public int PowerUpSpeed=3;
        public Rectangle PowerUpRec;
        public Texture2D PowerUpTexture;
        
        public Rectangle Decoy1 = new Rectangle(-200, -200, 60, 70);
        public Rectangle Decoy2 = new Rectangle(-200, -200, 60, 70);
        
        public bool ShowDecoy;
		
		Rival RivalInst;
		Oncoming OncomingInst;
		Text Textinst;

        public void DisplayPowerUp(SpriteBatch OncomingBatch)
        {
            Textinst = new Text();
            PowerUpSeed++;
            RivalInst = new Rival();
            OncomingInst = new Oncoming();
            PowerUpY = PowerUpY + PowerUpSpeed;
            PowerUpRec = new Rectangle(PowerUpX, PowerUpY, 60, 70);
            PowerUpSeed++;
            // Example of the wrap: at y 498 with speed 3, the next call moves to 501, and y is
            // reset from the randomiser called with -600 and -500.
            if (PowerUpY > 500)
            {
                // In decoy mode, x and PosRnd keep their old values, so the same layout repeats;
                // the lane table below sets x instead.
                if (ShowDecoy == false)
                {
                    PowerUpX = RivalInst.randomiser(210, 400, PowerUpSeed);
                    PosRnd = RivalInst.randomiser(1, 4, PowerUpSeed);                    
                }
                PowerUpSeed++;
                PowerUpY = RivalInst.randomiser(-600, -500, PowerUpSeed);
                PowerUpSeed++;
                PowerUpSeed++;
                PowerUpSpeed = 3;
            }

            if (ShowDecoy)
            {
                Decoy1.Y = PowerUpY;
                Decoy2.Y = PowerUpY;
                PowerUpSeed++;
                // PosRnd chooses the layout. A value outside 1 to 4 leaves all three x positions
                // as they were.
                if (PosRnd == 1)
                {
                    PowerUpX = 190;
                    Decoy1.X = 290;
                    Decoy2.X = 390;
                }
                if (PosRnd == 2)
                {
                    PowerUpX = 390;
                    Decoy1.X = 290;
                    Decoy2.X = 190;
                }
                if (PosRnd == 3)
                {
                    PowerUpX = 290;
                    Decoy1.X = 390;
                    Decoy2.X = 190;
                }
                if (PosRnd == 4)
                {
                    PowerUpX = 390;
                    Decoy1.X = 290;
                    Decoy2.X = 245;
                }
            }
        }

    }

}
