/*
 * Draws the on-screen text for a sum quiz: the score panel, wave and game-over messages, the intro
 * count-in, the current sum with its answer and decoys, level-up and wrong feedback, and the
 * timer. All state lives in public fields that the caller changes between frames. Each method
 * opens and closes its own SpriteBatch pass. Loadinst must run before Maths or RandomSymbol,
 * because both draw numbers through Rivalinst, which is null until then. Several methods advance a
 * frame counter, so each call is also one step of an animation.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
namespace WindowsGame4
{
    public class Text
    {
        private Rival Rivalinst;
        private PowerUp PowerUpInst;
        public int IntScore = 0;
        public int IntLives = 3;
        public int IntWave = 1;
        /// <summary>
        /// Shown as the "Level" value.
        /// </summary>
        public int IntMuliply = 1;
        private Color color = Color.White;
        public int FullScore = 0;
        public bool Pause = false;
        /// <summary>
        /// PlayerScore sums the four multipliers into TotalMulti, and a sum of zero counts as 1.
        /// </summary>
        public float BegginerMultiplyer = 0f;
        public float DuoMultiplyer = 0f;
        public float ReverseMultiplyer = 0f;
        public float SpeedMultiplyer = 0f;
        public float TotalMulti = 0f;
        public int Final = 0;

        /// <summary>
        /// Seed passed to Rivalinst.randomiser. Maths bumps it between draws, so each number in a
        /// question gets a different seed.
        /// </summary>
        public int TextSeed = 0;
        public bool BooAnswer = false;
        public int FirstDecoyNumber = 0;
        public Vector2 DecoyTxt1 = new Vector2(900, 900);
        public Vector2 DecoyTxt2 = new Vector2(900, 900);
        public int SecondDecoyNumber = 0;
        public int Symbol = 0;
        public string StrSymbol;
        public string StrLives;
        public int CorrectTick = 0;
        public int LevelUp = 0;
        /// <summary>
        /// Position shared by Correct and Wrong for the floating feedback text.
        /// </summary>
        public Vector2 CorrectRec = new Vector2(300, 550);
        public string EqualSign;
        public int Textcolortick = 0;
        public bool ColorToggle = false;
        public bool Answer = false;
        /// <summary>
        /// Starts at 900,900, below the y of 790 that Maths tests, so the first Maths call
        /// generates a question.
        /// </summary>
        public Vector2 FirstNumberVector = new Vector2(900, 900);
        public Vector2 SumPos = new Vector2(265, 20);
        public Vector2 FontPos;
        /// <summary>
        /// Upper bound passed to randomiser for operands and decoys, and the factor applied to
        /// multiplication decoys.
        /// </summary>
        public int Difficulty = 12;
        public string FirstIntroTxt;
        public string SecondIntroTxt;
        public string ThirdIntroTxt;
        public bool ShowMulti = false;
        public string StrScore;
        public int AlphaCorrect = 255;
        public int AlphaWrong = 255;
        public SpriteFont Font1;
        public SpriteFont Font2;
        public SpriteFont Font3;
        public int IntHighScore = 0;
        public string StrHighScore;
        public bool LevelUpTxt = false;
        public bool GameOverText = false;
        public int TextTick = 0;
        private int LevelUpTxtTick = 0;
        public int CountinTick = 0;
        public bool Reload = false;
        public bool StartGame = false;
        public string StrWave;
        public string StrMuliply;
        public int FirstNumber = 0;
        public int IntFirstNumber = 0;
        public string StrFirstNumber;
        /// <summary>
        /// Operands of the sum on screen. Zero means not chosen yet, and Maths uses this to decide
        /// what to draw.
        /// </summary>
        public int IntDisp1 = 0;
        public string StrDisp1;
        public int IntDisp2 = 0;
        public string StrDisp2;
        public Color TextColor = new Color(180, 180, 255, 255);
        public int IntTimer = 100;
        public Vector2 TimerPos = new Vector2(1000, 1000);
        /// <summary>
        /// ShowTimer changes only the RGB channels, so this alpha of 80 stays for the whole game.
        /// </summary>
        public Color TimerColor = new Color(255, 255, 255, 80);
        public string StrTimer;
        public bool NewHighScore = false;
        public int ColorTick = 0;

        public void Loadinst()
        {
            Rivalinst = new Rival();
            PowerUpInst = new PowerUp();
        }

        /// <summary>
        /// Draws the score panel every frame. When flagged, it also draws the wave-complete banner
        /// and the game-over sequence and advances their counters.
        /// </summary>
        public void PlayerScore(SpriteBatch TextBatch)
        {
            // ColorTick runs from 1 to 11: ticks 1 to 4 give yellow, 5 to 11 give red, and then it
            // resets. TextColor therefore flashes on an 11-frame cycle.
            ColorTick++;
            if (ColorTick < 5)
            {
                TextColor = Color.Yellow;
            }
            else
            {
                TextColor = Color.Red;
            }
            if (ColorTick > 10)
            {
                ColorTick = 0;
            }
            FontPos.X = 190;
            FontPos.Y = 20;
            TextBatch.Begin();
            // Example: IntScore 125 with BegginerMultiplyer 0.5 and SpeedMultiplyer 1 gives
            // TotalMulti 1.5 and FullScore 187, since the cast truncates 187.5. With all four at
            // 0, the fallback of 1 keeps FullScore equal to IntScore.
            TotalMulti = (BegginerMultiplyer) + (ReverseMultiplyer) + (DuoMultiplyer) + (SpeedMultiplyer);
            if (TotalMulti==0)
            {
                TotalMulti = 1;
            }
                FullScore = (int)(IntScore * TotalMulti);
            StrScore = IntScore.ToString();
            StrHighScore = IntHighScore.ToString();
            StrWave = IntWave.ToString();
            StrLives = IntLives.ToString();
            StrMuliply = IntMuliply.ToString();
            TextBatch.DrawString(Font1, "Score:", FontPos, Color.White);
            FontPos.Y = 40;
            TextBatch.DrawString(Font1, FullScore.ToString(), FontPos, Color.White);
            if (IntMuliply<5)
            {
                color = Color.White;
            }
            FontPos.Y = 60;
            TextBatch.DrawString(Font1, "Level " + StrMuliply, FontPos, color);
            FontPos.X = 365;
            FontPos.Y = 20;
            TextBatch.DrawString(Font1, "High:", FontPos, Color.White);
            FontPos.Y = 40;
            TextBatch.DrawString(Font1, StrHighScore, FontPos, Color.White);
            FontPos.X = 300;

            // The banner names IntWave minus one. IntWave is lowered only to build the string and
            // is restored right after. The banner stays for 101 frames, then LevelUpTxtTick resets
            // for the next wave.
            if (LevelUpTxt && GameOverText==false)
            {
                FontPos.X = 250;
                FontPos.Y = 200;
                IntWave--;
                StrWave = IntWave.ToString();
                TextBatch.DrawString(Font1, "Wave " + StrWave + " Completed!", FontPos, Color.White);
                IntWave++;
                LevelUpTxtTick++;
                if (LevelUpTxtTick > 100)
                {
                   LevelUpTxt = false;
                   LevelUpTxtTick = 0;
                }
            }

            // TextTick steps the sequence: headline below 40, the final score from 41 to 79
            // (flashing if NewHighScore), and the restart and menu prompts from 80 on. The caller
            // must reset TextTick to 0 before the next game over.
            if (GameOverText)
            {
                FontPos.X = 250;
                FontPos.Y = 200;
                if (TextTick < 40)
                {
                    TextBatch.DrawString(Font2, "Game Over!!!", FontPos, Color.White);
                }
                if (TextTick >40 && TextTick < 80)
                {
                    FontPos.X = 210;
                    if (NewHighScore)
                    {
                        TextBatch.DrawString(Font2, "NEW HIGH SCORE! " + FullScore, FontPos, TextColor);
                    }
                    FontPos.X = 220;
                    if (NewHighScore == false)
                    {
                        TextBatch.DrawString(Font2, "    You Scored "+ FullScore, FontPos, Color.White);
                    }
                }
                if (TextTick > 40)
                {
                    FontPos.X = 190;
                    FontPos.Y = 390;

                    FontPos.Y = 420;
                }
                if (TextTick >= 80)
                {
                    FontPos.Y = 200;
                    FontPos.X = 240;
                    TextBatch.DrawString(Font2, "A to Resart ", FontPos, TextColor);
                    FontPos.Y = 230;
                    TextBatch.DrawString(Font2, "B for main  menu", FontPos, TextColor);
                }
                TextTick++;
            }
            TextBatch.End();
        }

        /// <summary>
        /// Each call before StartGame is one step: FirstIntroTxt for ticks 0 to 24, SecondIntroTxt
        /// for 51 to 74 and ThirdIntroTxt for 100 to 124, with empty strings drawn in the gaps.
        /// Once the tick exceeds 125, StartGame is set and later calls only open and close the
        /// batch. Reset CountinTick and StartGame to replay it.
        /// </summary>
        public void CountIn(SpriteBatch TextBatch)
        {
            TextBatch.Begin();
            if (StartGame==false)
            {
                FontPos.X = 190;
                FontPos.Y = 200;
                if (CountinTick < 25)
                {
                    TextBatch.DrawString(Font2, FirstIntroTxt, FontPos, Color.White);
                }
                if (CountinTick >= 25 && CountinTick <= 50)
                {
                    TextBatch.DrawString(Font2, "", FontPos, Color.White);
                }
                if (CountinTick > 50 && CountinTick < 75)
                {
                    TextBatch.DrawString(Font2, SecondIntroTxt, FontPos, Color.White);
                }
                if (CountinTick >= 75 && CountinTick <= 100)
                {
                    TextBatch.DrawString(Font2, "", FontPos, Color.White);
                }
                if (CountinTick >= 100 && CountinTick < 125)
                {
                    TextBatch.DrawString(Font2, ThirdIntroTxt, FontPos, Color.White);
                }
                if (CountinTick > 125)
                {
                    StartGame = true;
                }
                CountinTick++;
                
            }
            TextBatch.End();
        }

        public void Maths(SpriteBatch TextBatch)
        {
            TextBatch.Begin();
            // A new question is rolled on every frame while BooAnswer is false and
            // FirstNumberVector lies below y 790. The numbers therefore keep rerolling until the
            // caller moves the vector up.
            if (BooAnswer == false && FirstNumberVector.Y > 790)
            {
                // A symbol is picked only while the first operand is unset.
                if (IntDisp1==0)
                {
                    RandomSymbol();
                }
                TextSeed++;
                if (Symbol==1 || Symbol==3)
                {
                    FirstDecoyNumber = Rivalinst.randomiser(1, Difficulty, TextSeed);
                    TextSeed ++;
                    SecondDecoyNumber = Rivalinst.randomiser(1, Difficulty, TextSeed);
                    TextSeed ++; 
                }
                // For X, decoys are multiples of Difficulty so they look like products. With
                // Difficulty 12 and a roll of 3, the decoy is 36.
                if (Symbol==2)
                {
                    FirstDecoyNumber = Rivalinst.randomiser(1, Difficulty, TextSeed) * Difficulty;
                    TextSeed ++;
                    SecondDecoyNumber = Rivalinst.randomiser(1, Difficulty, TextSeed) * Difficulty;
                    TextSeed++;
                }
                TextSeed++;
                IntFirstNumber = Rivalinst.randomiser(1, Difficulty, TextSeed);
                TextSeed++;
            }
            // Once BooAnswer is set, IntFirstNumber becomes the real result of IntDisp1 and
            // IntDisp2, for example 7 - 3 = 4 for symbol 3.
            if (BooAnswer)
            {
                StrDisp1 = IntDisp1.ToString();
                
                if (Symbol == 1)
                {
                    IntFirstNumber = IntDisp1 + IntDisp2;
                }
                if (Symbol==2)
                {
                    IntFirstNumber = IntDisp1 * IntDisp2;
                }
                if (Symbol == 3)
                {
                    IntFirstNumber = IntDisp1 - IntDisp2;
                }
                // A decoy equal to the result is shifted by 5 (the first up, the second down), so
                // neither decoy can match the answer. With a result of 4, a first decoy of 4
                // becomes 9.
                if (FirstDecoyNumber == IntFirstNumber)
                {
                    FirstDecoyNumber += 5;
                }
                if (SecondDecoyNumber == IntFirstNumber)
                {
                    SecondDecoyNumber -= 5;
                }
                string Sum1 = FirstDecoyNumber.ToString();
                string Sum2 = SecondDecoyNumber.ToString();

                TextBatch.DrawString(Font2, Sum1, DecoyTxt1, TextColor);
                TextBatch.DrawString(Font2, Sum2, DecoyTxt2, TextColor);
            }
            

            StrFirstNumber = IntFirstNumber.ToString();
            // Before the first operand is chosen, the number is drawn with the symbol appended,
            // such as "7+". Afterwards it is drawn alone.
            if (IntDisp1==0)
            {
              TextBatch.DrawString(Font2, StrFirstNumber + StrSymbol, FirstNumberVector, TextColor);
            }
            else
            {
               TextBatch.DrawString(Font2, StrFirstNumber, FirstNumberVector, TextColor);
            }
            // Zero or negative values count as unset. The sum line grows from "7+" to "7+3=" as
            // IntDisp2 is filled.
            if (IntDisp1 > 0)
            {
                StrDisp1 = IntDisp1.ToString();
            }
            else
            {
                StrDisp1 = "";
            }
            if (IntDisp2 >  0)
            {
                StrDisp2 = IntDisp2.ToString();
                EqualSign = "=";
            }
            else
            {
                StrDisp2 = "";
                EqualSign = "";
            }
            if (IntDisp1 > 0)
            {
                TextBatch.DrawString(Font2, StrDisp1 + StrSymbol + StrDisp2 +   EqualSign, SumPos, Color.White);
            }
            TextBatch.End();
        }

        /// <summary>
        /// Seeds from IntScore plus TextSeed. The values 1, 2 and 3 map to +, X and -, and any
        /// other result leaves StrSymbol as it was.
        /// </summary>
        public void RandomSymbol()
        {
            Symbol = Rivalinst.randomiser(1, 3, IntScore + TextSeed);
            if (Symbol == 1)
            {
                StrSymbol = "+";
            }
            if (Symbol == 2)
            {
                StrSymbol = "X";
            }
            if (Symbol == 3)
            {
                StrSymbol = "-";
            }
        }

        /// <summary>
        /// Draws one frame of the rising gold "Level Up!!!" text and moves CorrectRec up 1 px per
        /// call.
        /// </summary>
        public void Correct(SpriteBatch TextBatch)
        {
            // Fades 5 alpha per frame, so the text is gone after 51 frames; Clamp keeps the alpha
            // within 0-255. The caller must restore AlphaCorrect
            // and CorrectRec.
            AlphaCorrect -= 5;
            CorrectRec.Y -= 1;
            TextBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            TextBatch.DrawString(Font1, "Level Up!!!", CorrectRec, new Color(255, 216, 0, (int)MathHelper.Clamp(AlphaCorrect, 0, 255)));
            TextBatch.End();
        }

        /// <summary>
        /// Same rise and fade as Correct, but shows white "Wrong!!!" using AlphaWrong, which the
        /// caller must set back to 255 before reuse. Both methods move the shared CorrectRec, so
        /// calling both in one frame lifts it 2 px.
        /// </summary>
        public void Wrong(SpriteBatch TextBatch)
        {
            AlphaWrong -= 5;
            CorrectRec.Y -= 1;
            TextBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            TextBatch.DrawString(Font1, "Wrong!!!", CorrectRec, new Color(255, 255, 255, (int)MathHelper.Clamp(AlphaWrong, 0, 255)));
            TextBatch.End();
        }

        /// <summary>
        /// Pause shows purple and overrides the low-time orange used below 50; otherwise the timer
        /// is white. The non-premultiplied batch keeps TimerColor's alpha of 80, so the timer is
        /// drawn translucent.
        /// </summary>
        public void ShowTimer(SpriteBatch TextBatch)
        {
            if (Pause == false)
            {
                if (IntTimer < 50)
                {
                    TimerColor.B = 0;
                    TimerColor.G = 106;
                    TimerColor.R = 255;
                }
                else
                {
                    TimerColor.B = 255;
                    TimerColor.G = 255;
                    TimerColor.R = 255;
                }
            }
            else
            {
                TimerColor.B = 255;
                TimerColor.G = 0;
                TimerColor.R = 175;
            }
            TextBatch.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
            StrTimer = IntTimer.ToString();
            TextBatch.DrawString(Font3, StrTimer, TimerPos, TimerColor);
            TextBatch.End();

        }

    }
}
