/*
 * Runs the sorting mini-game while Game1.gamestate is 77. Update reads all four gamepads and the
 * keyboard, plays a zoom-in intro and drops up to three objects down three lanes. It scores the
 * player for pressing the button that matches an object's type while that object's lane is
 * selected, and Draw paints the same state. Nearly all state lives in static Game1 fields, so the
 * two methods pass data through them and through centre2. Input acts only while Game1.pauseclavier
 * is 0, and each accepted press sets it to 10 or 25. Misses fill badjauge towards a game over at
 * 9, and every 12 sorts raise ecolevel.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Packito
{
    public class ecosort : Microsoft.Xna.Framework.DrawableGameComponent
    {

        GraphicsDeviceManager m_graphics;
        Game1 m_game;
        ContentManager m_content;
        /// <summary>
        /// Own SpriteBatch, created in Initialize once the graphics device exists, and opened in
        /// every Draw with NonPremultiplied blending.
        /// </summary>
        SpriteBatch eco;

        /// <summary>
        /// Size of the pause text, measured in each Update; Draw reads only centre2, which is
        /// derived from it.
        /// </summary>
        public static Vector2 centrepause = new Vector2();

        /// <summary>
        /// Left x that centres the pause text on the 1280-pixel-wide screen: a 400-pixel-wide text
        /// gives (1280 − 400) / 2 = 440.
        /// </summary>
        public static float centre2 = 0.0f;

        public ecosort(Game1 game, ContentManager content, GraphicsDeviceManager graphics)
            : base(game)
        {
            m_game = game;
            m_content = content;
            m_graphics = graphics;
        }
        static class MyRandomGenerator
        {

            // Initialze the random number generator with a random seed
            static System.Random rnd;
            static MyRandomGenerator()
            {
                rnd = new System.Random();
            }

            // Return a random integer between 2 and the max (parameter)

            public static int NextValue(int max)
            {
                // rnd.Next(1, max) yields 1 to max − 1, so the result runs from 2 to max; for max
                // 13 that is 2 to 13. A max of 1 still yields 2, and a max below 1 throws, since
                // Next requires its lower bound not to exceed its upper bound.
                return rnd.Next(1, max) + 1;
            }
        }
        // Called when the GameComponent needs to be initialized. 
        // You will put in here code that helps your component get
        // ready to be updated.
        public override void Initialize()
        {
            // Our text sprite batch
            eco = new SpriteBatch(m_graphics.GraphicsDevice);

            base.Initialize();
        }

        // Normally this is where you are your textures and stuff into
        // your objects, but this example doesn't have anything to load.
        protected override void LoadContent()
        {
        }

        // Called often, this is how frequently you will need to update
        // your GameComponent object.
        public override void Update(GameTime gameTime)
        {
            // Everything below, except the vibration check, runs only while the mini-game is the
            // active state.
            if (Game1.gamestate == 77)
            {
                // All four pads are polled, so any controller can play; the last one to act is
                // stored in controllingPlayer and is the one that vibrates.
                for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
                {
                    // See if the Start button was pressed on this controller.  If so, toggle the pause.
                    GamePadState GamePad1 = GamePad.GetState(i);
                    GamePadButtons buttons = GamePad1.Buttons;
                    if (buttons.Start == ButtonState.Pressed && Game1.pauseclavier == 0 && Game1.gameover_ecosort == 0)
                    {
                        Game1.controllingPlayer = i;
                        Game1.pauseclavier = 25;

                        // ecoblur is the alpha Draw gives the scene: 10 leaves it faint behind the
                        // pause screen, and 255 restores it.
                        if (Game1.pause_ecosort == 0)
                        {
                            Game1.ecoblur = 10;
                            Game1.pause_ecosort = 1;

                        }
                        else
                        {
                            Game1.ecoblur = 255;
                            Game1.pause_ecosort = 0;
                        }
                    }

                    //RIGHT ZONE
                    GamePadState GamePad21 = GamePad.GetState(i);
                    // Any rightward stick tilt counts, and ecoselec stops at lane 3; pauseclavier
                    // is set to 10 here, against 25 for pause.
                    if ((GamePad21.ThumbSticks.Left.X > 0) || (GamePad.GetState(i).DPad.Right == ButtonState.Pressed))
                    {
                        if (Game1.pauseclavier == 0 && Game1.gameover_ecosort == 0)
                        {
                            Game1.controllingPlayer = i;
                            Game1.pauseclavier = 10;

                            if (Game1.ecoselec < 3)
                            {
                                Game1.ecoselec++;
                            }
                        }
                    }

                    //LEFT ZONE
                    GamePadState GamePad22 = GamePad.GetState(i);
                    // Mirror of the right move: ecoselec stops at lane 1, so it stays within 1 to
                    // 3, the three lanes Draw can highlight.
                    if ((GamePad22.ThumbSticks.Left.X < 0) || (GamePad.GetState(i).DPad.Left == ButtonState.Pressed))
                    {
                        if (Game1.pauseclavier == 0 && Game1.gameover_ecosort == 0)
                        {
                            Game1.controllingPlayer = i;
                            Game1.pauseclavier = 10;
                            if (Game1.ecoselec > 1)
                            {
                                Game1.ecoselec--;
                            }
                        }
                    }
                }


                // Escape toggles the pause like Start, and dims the scene the same way.
                KeyboardState pause = Keyboard.GetState();
                if (pause.IsKeyDown(Keys.Escape) && Game1.pauseclavier == 0 && Game1.gameover_ecosort == 0)
                {
                    // Unlike the gamepad path, this one leaves controllingPlayer unchanged.
                    Game1.pauseclavier = 25;

                    if (Game1.pause_ecosort == 0)
                    {
                        Game1.ecoblur = 10;
                        Game1.pause_ecosort = 1;

                    }
                    else
                    {
                        Game1.ecoblur = 255;
                        Game1.pause_ecosort = 0;
                    }
                }

                // Returning to the menu is offered only while paused or after game over; it
                // unpauses and sets gamestate 1, which ends the mini-game branches of Update and
                // Draw.
                if (Game1.pause_ecosort == 1 || Game1.gameover_ecosort == 1)
                {

                    if (Keyboard.GetState().IsKeyDown(Keys.B) && Game1.pauseclavier == 0)
                    {
                        Game1.pauseclavier = 25;
                        // A stopped XACT Cue can't be played again, so a fresh menu cue is fetched
                        // from the sound bank before Play.
                        Game1.musique.Stop(AudioStopOptions.Immediate);
                        Game1.musique = Game1.sound.GetCue("menu");
                        Game1.musique.Play();
                        Game1.pause_ecosort = 0;
                        Game1.gamestate = 1;
                    }

                    for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
                    {
                        // See if the B button was pressed on this controller.  If so, go back to the menu.
                        GamePadState GamePad1 = GamePad.GetState(i);
                        GamePadButtons buttons = GamePad1.Buttons;
                        // Pad B here can't also sort an object, since sorting below needs both
                        // pause_ecosort and gameover_ecosort to be 0.
                        if (buttons.B == ButtonState.Pressed && Game1.pauseclavier == 0)
                        {
                            Game1.pauseclavier = 25;
                            Game1.musique.Stop(AudioStopOptions.Immediate);
                            Game1.musique = Game1.sound.GetCue("menu");
                            Game1.musique.Play();
                            Game1.pause_ecosort = 0;
                            Game1.gamestate = 1;
                        }
                    }
                }



                // Intro: each frame the get-ready rectangle loses 2 in x and 1 in y while gaining
                // 4 in width and 2 in height, so its centre stays still as it grows, and ecov, its
                // alpha, drops by 2.
                if (Game1.eco_start == 0)
                {
                    Game1.ecox -= 2;
                    Game1.ecoy -= 1;

                    Game1.ecozx += 4;
                    Game1.ecozy += 2;

                    Game1.ecov -= 2;

                    // ecoy falls by exactly 1 per frame, so the cue plays in the one frame where
                    // it equals 240, provided it starts above 240.
                    if (Game1.ecoy == 240)
                    {Game1.sound.PlayCue("letsplay");}

                    // Play begins once the fading alpha reaches 15 or less.
                    if (Game1.ecov <= 15)
                    {
                        Game1.eco_start = 1;
                    }

                }


                // Spawning, falling and sorting all wait for the intro to end, and all stop during
                // pause and after game over.
                if (Game1.eco_start == 1 && Game1.pause_ecosort == 0 && Game1.gameover_ecosort==0)
                {
                    for (int iii = 0; iii < 3; iii++)
                    {
                        // Each slot rolls every frame; the bound shrinks by 3 per level, e.g. 187
                        // at level 1 and 160 at level 10, and the clamp to 10 keeps low rolls from
                        // matching the spawn value 11.
                        Game1.maxapp = Game1.MyRandom.NextValue(190 - (3 * Game1.ecolevel));
                        if (Game1.maxapp < 10) { Game1.maxapp = 10; }

                        // A slot spawns only when it is empty, the roll is exactly 11 and fewer
                        // than three objects are live.
                        if (Game1.ecobjet[iii].N == 0 && Game1.maxapp == 11 && Game1.nbeco < 3)
                        {
                            Game1.ecobjet[iii].N = 1;
                            // T picks the icon drawn from Game1.icones and, through the table
                            // below, the type: 1 to 6 need A, 7 to 9 need X, and 10 to 13 need B;
                            // any other T keeps the slot's old type.
                            Game1.ecobjet[iii].T = Game1.MyRandom.NextValue(13);

                            if (Game1.ecobjet[iii].T == 1) { Game1.ecobjet[iii].type = 1; }
                            if (Game1.ecobjet[iii].T == 2) { Game1.ecobjet[iii].type = 1; }
                            if (Game1.ecobjet[iii].T == 3) { Game1.ecobjet[iii].type = 1; }
                            if (Game1.ecobjet[iii].T == 4) { Game1.ecobjet[iii].type = 1; }
                            if (Game1.ecobjet[iii].T == 5) { Game1.ecobjet[iii].type = 1; }
                            if (Game1.ecobjet[iii].T == 6) { Game1.ecobjet[iii].type = 1; }

                            if (Game1.ecobjet[iii].T == 7) { Game1.ecobjet[iii].type = 2; }
                            if (Game1.ecobjet[iii].T == 8) { Game1.ecobjet[iii].type = 2; }
                            if (Game1.ecobjet[iii].T == 9) { Game1.ecobjet[iii].type = 2; }

                            if (Game1.ecobjet[iii].T == 10) { Game1.ecobjet[iii].type = 3; }
                            if (Game1.ecobjet[iii].T == 11) { Game1.ecobjet[iii].type = 3; }
                            if (Game1.ecobjet[iii].T == 12) { Game1.ecobjet[iii].type = 3; }
                            if (Game1.ecobjet[iii].T == 13) { Game1.ecobjet[iii].type = 3; }


                            // Starts above the screen; sorting is accepted once Y passes 90, and
                            // the object counts as a miss once Y passes 415.
                            Game1.ecobjet[iii].Y = -80;
                            Game1.ecobjet[iii].V = Game1.MyRandom.NextValue(Game1.ecolevel);
                            // A speed of 0 is raised to 1 so the object can't hang at the top.
                            if (Game1.ecobjet[iii].V == 0) { Game1.ecobjet[iii].V = 1; }

                            // The object takes the first free lane from left to right, at x 300,
                            // 511 or 744; its own voie no longer being 0 stops the later tests
                            // from moving it, and the lane flag is cleared again on a miss or a
                            // sort.
                            if (Game1.voie1 == 0 && Game1.ecobjet[iii].voie == 0)
                            {
                                Game1.voie1 = 1;
                                Game1.ecobjet[iii].voie = 1;
                                Game1.ecobjet[iii].X = 300;
                            }

                            if (Game1.voie2 == 0 && Game1.ecobjet[iii].voie == 0)
                            {
                                Game1.voie2 = 1;
                                Game1.ecobjet[iii].voie = 2;
                                Game1.ecobjet[iii].X = 511;
                            }

                            if (Game1.voie3 == 0 && Game1.ecobjet[iii].voie == 0)
                            {
                                Game1.voie3 = 1;
                                Game1.ecobjet[iii].voie = 3;
                                Game1.ecobjet[iii].X = 744;
                            }


                            // nbeco counts live objects; it is lowered on each miss and on each
                            // sort.
                            Game1.nbeco += 1;
                        }
                    }



                    for (int iii = 0; iii < 3; iii++)
                    {
                        if (Game1.ecobjet[iii].N == 1 && Game1.gameover_ecosort == 0)
                        {
                            // Each object falls by its own speed V per frame, so at speed 3 it
                            // crosses 415 on the 166th frame after appearing at −80.
                            Game1.ecobjet[iii].Y += Game1.ecobjet[iii].V;

                            // Clearing the object's voie in this branch also stops the button
                            // checks below from scoring it in the same frame, since each check
                            // needs the object's lane to equal ecoselec.
                            if (Game1.ecobjet[iii].Y > 415)
                            {
                                Game1.badjauge += 1;

                                if (Game1.ecobjet[iii].voie == 1)
                                {
                                    Game1.voie1 = 0;
                                    Game1.ecobjet[iii].voie = 0;
                                }

                                if (Game1.ecobjet[iii].voie == 2)
                                {
                                    Game1.voie2 = 0;
                                    Game1.ecobjet[iii].voie = 0;
                                }

                                if (Game1.ecobjet[iii].voie == 3)
                                {
                                    Game1.voie3 = 0;
                                    Game1.ecobjet[iii].voie = 0;
                                }

                                // The vibration check at the end of Update runs
                                // controllingPlayer's motors while this value is above 0.
                                Game1.vibration = 20;
                                Game1.sound.PlayCue("ouch");
                                // Three puffs, at x + 10, + 35 and + 65, spread across the
                                // 80-pixel icon.
                                Game1.blacksmoke.AddParticles(Game1.ecobjet[iii].X + 35, Game1.ecobjet[iii].Y);
                                Game1.blacksmoke.AddParticles(Game1.ecobjet[iii].X + 10, Game1.ecobjet[iii].Y);
                                Game1.blacksmoke.AddParticles(Game1.ecobjet[iii].X + 65, Game1.ecobjet[iii].Y);

                                Game1.ecobjet[iii].N = 0;
                                Game1.nbeco -= 1;

                                // Nine misses end the game; sorting, lane moves and pause toggles
                                // all stop while gameover_ecosort is 1.
                                if (Game1.badjauge >= 9)
                                {
                                    Game1.gameover_ecosort = 1;
                                }
                            }









                            // Every pad is checked for each live object: the button must match the
                            // type (A for 1, X for 2, B for 3), and the object's lane must be the
                            // selected one.
                            for (PlayerIndex i = PlayerIndex.One; i <= PlayerIndex.Four; i++)
                            {
                                //Touche A
                                if (GamePad.GetState(i).Buttons.A == ButtonState.Pressed && Game1.pauseclavier == 0 && Game1.gameover_ecosort == 0 && Game1.ecobjet[iii].type == 1 && Game1.ecobjet[iii].Y >90)
                                {
                                    if (Game1.ecobjet[iii].voie == 1 && Game1.ecoselec == 1 || Game1.ecobjet[iii].voie == 2 && Game1.ecoselec == 2 || Game1.ecobjet[iii].voie == 3 && Game1.ecoselec == 3)
                                    {
                                        // Only the branch for the selected lane runs; it frees
                                        // that lane flag and sets the object's voie to 0, which
                                        // also stops another pad from scoring the object again
                                        // this frame.
                                        if (Game1.ecobjet[iii].voie == 1 && Game1.ecoselec == 1)
                                        {
                                            Game1.voie1 = 0;
                                            Game1.ecobjet[iii].voie = 0;
                                        }

                                        if (Game1.ecobjet[iii].voie == 2 && Game1.ecoselec == 2)
                                        {
                                            Game1.voie2 = 0;
                                            Game1.ecobjet[iii].voie = 0;
                                        }

                                        if (Game1.ecobjet[iii].voie == 3 && Game1.ecoselec == 3)
                                        {
                                            Game1.voie3 = 0;
                                            Game1.ecobjet[iii].voie = 0;
                                        }

                                        Game1.sound.PlayCue("ww");
                                        // A sort earns 50 points and one mark on the good gauge,
                                        // with an explosion at x + 12 over the icon.
                                        Game1.eco_score += 50;
                                        Game1.goodjauge += 1;
                                        Game1.ecobjet[iii].N = 0;
                                        Game1.nbeco -= 1;
                                        Game1.explosion.AddParticles(Game1.ecobjet[iii].X+12, Game1.ecobjet[iii].Y);

                                    }
                                }

                                //Touche X
                                if (GamePad.GetState(i).Buttons.X == ButtonState.Pressed && Game1.pauseclavier == 0 && Game1.gameover_ecosort== 0 && Game1.ecobjet[iii].type == 2 && Game1.ecobjet[iii].Y > 90)
                                {
                                    if (Game1.ecobjet[iii].voie == 1 && Game1.ecoselec == 1 || Game1.ecobjet[iii].voie == 2 && Game1.ecoselec == 2 || Game1.ecobjet[iii].voie == 3 && Game1.ecoselec == 3)
                                    {
                                        if (Game1.ecobjet[iii].voie == 1 && Game1.ecoselec == 1)
                                        {
                                            Game1.voie1 = 0;
                                            Game1.ecobjet[iii].voie = 0;
                                        }

                                        if (Game1.ecobjet[iii].voie == 2 && Game1.ecoselec == 2)
                                        {
                                            Game1.voie2 = 0;
                                            Game1.ecobjet[iii].voie = 0;
                                        }

                                        if (Game1.ecobjet[iii].voie == 3 && Game1.ecoselec == 3)
                                        {
                                            Game1.voie3 = 0;
                                            Game1.ecobjet[iii].voie = 0;
                                        }

                                        Game1.sound.PlayCue("ww");
                                        Game1.eco_score += 50;
                                        Game1.goodjauge += 1;
                                        Game1.ecobjet[iii].N = 0;
                                        Game1.nbeco -= 1;
                                        Game1.explosion.AddParticles(Game1.ecobjet[iii].X+12, Game1.ecobjet[iii].Y);

                                    }
                                }


                                //Touche B
                                if (GamePad.GetState(i).Buttons.B == ButtonState.Pressed && Game1.pauseclavier == 0 && Game1.gameover_ecosort == 0 && Game1.ecobjet[iii].type == 3 && Game1.ecobjet[iii].Y > 90)
                                {
                                    if (Game1.ecobjet[iii].voie == 1 && Game1.ecoselec == 1 || Game1.ecobjet[iii].voie == 2 && Game1.ecoselec == 2 || Game1.ecobjet[iii].voie == 3 && Game1.ecoselec == 3)
                                    {
                                        if (Game1.ecobjet[iii].voie == 1 && Game1.ecoselec == 1)
                                        {
                                            Game1.voie1 = 0;
                                            Game1.ecobjet[iii].voie = 0;
                                        }

                                        if (Game1.ecobjet[iii].voie == 2 && Game1.ecoselec == 2)
                                        {
                                            Game1.voie2 = 0;
                                            Game1.ecobjet[iii].voie = 0;
                                        }

                                        if (Game1.ecobjet[iii].voie == 3 && Game1.ecoselec == 3)
                                        {
                                            Game1.voie3 = 0;
                                            Game1.ecobjet[iii].voie = 0;
                                        }


                                       

                                        Game1.sound.PlayCue("ww");
                                        Game1.eco_score += 50;
                                        Game1.goodjauge += 1;
                                        Game1.ecobjet[iii].N = 0;
                                        Game1.nbeco -= 1;
                                        Game1.explosion.AddParticles(Game1.ecobjet[iii].X + 12, Game1.ecobjet[iii].Y);

                                    }
                                }
                            }
                        }
                    }

                    // Every 12 sorts raise ecolevel, which narrows the spawn roll and raises the
                    // bound for new speeds; a txt_ecobig pass starts only if none is already
                    // moving.
                    if (Game1.goodjauge >= 12)
                    { 
                        Game1.sound.PlayCue("hihi");
                        Game1.goodjauge = 0; 
                        Game1.ecolevel += 1;
                        // rplan picks which of txt_ecobig1 to txt_ecobig3 Draw shows; a roll of 0
                        // is raised to 1.
                        if (Game1.oplan == 0) { Game1.rplan = Game1.MyRandom.NextValue(3); if (Game1.rplan == 0) { Game1.rplan = 1; } Game1.oplan = 1; }
                    }

                    if (Game1.oplan == 1)
                    {
                        // Moves 4 pixels left per frame; after a reset to 1300 it takes 566 frames
                        // to pass −960, where the 950-wide image has fully left the screen, and
                        // then oplan returns to 0.
                        Game1.xplan -= 4;
                        if (Game1.xplan < -960) { Game1.xplan = 1300; Game1.oplan = 0; }
                    }

                }



                // Measured here so that Draw can centre the pause text with centre2.
                centrepause = heros.font1.MeasureString(menus.ecotexte1);
                centre2 = (1280 - centrepause.X) / 2;

                // Pads eco_score with zeros to eight digits, e.g. 350 becomes 00000350; a score
                // below 0, or of 10,000,000 and above, leaves eco_scorep unchanged.
                if (Game1.eco_score < 10 && Game1.eco_score >= 0) 
                {
                    Game1.eco_scorep = "0000000" + System.Convert.ToString(Game1.eco_score);
                }

                if (Game1.eco_score < 100 && Game1.eco_score >= 10)
                {
                    Game1.eco_scorep = "000000" + System.Convert.ToString(Game1.eco_score);
                }

                if (Game1.eco_score < 1000 && Game1.eco_score >= 100)
                {
                    Game1.eco_scorep = "00000" + System.Convert.ToString(Game1.eco_score);
                }

                if (Game1.eco_score < 10000 && Game1.eco_score >= 1000)
                {
                    Game1.eco_scorep = "0000" + System.Convert.ToString(Game1.eco_score);
                }

                if (Game1.eco_score < 100000 && Game1.eco_score >= 10000)
                {
                    Game1.eco_scorep = "000" + System.Convert.ToString(Game1.eco_score);
                }

                if (Game1.eco_score < 1000000 && Game1.eco_score >= 100000)
                {
                    Game1.eco_scorep = "00" + System.Convert.ToString(Game1.eco_score);
                }

                if (Game1.eco_score < 10000000 && Game1.eco_score >= 1000000)
                {
                    Game1.eco_scorep = "0" + System.Convert.ToString(Game1.eco_score);
                }



                // The background moves 1 pixel every second frame; once scroll passes −2560, the
                // third tile, another txt_decor1, fills the screen much as the first does at 0, so
                // the reset to 0 shifts the view by only a pixel.
                Game1.pausescroll += 1;

                if (Game1.pausescroll == 2)
                {
                    Game1.scroll -= 1;
                    if (Game1.scroll < -(1280 * 2)) { Game1.scroll = 0; }
                    Game1.pausescroll = 0;
                }

            }

            // Sets both motors of controllingPlayer to full strength on every frame that vibration
            // is above 0, whatever the game state.
            if (Game1.vibration > 0)
            {

                GamePad.SetVibration(Game1.controllingPlayer, 1.0f, 1.0f);





            }



            base.Update(gameTime);
        }


        // Called when the game determines it is time to draw a frame.
        public override void Draw(GameTime gameTime)
        {
            // NonPremultiplied lets the straight alpha in each Color fade its sprite, which the
            // ecoblur dimming depends on.
            eco.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            // Nothing is drawn outside state 77, though Begin and End still run.
            if (Game1.gamestate == 77)
            {
                // Everything drawn with ecoblur alpha dims together when the game is paused.
                eco.Draw(Game1.txt_decor1, new Rectangle(Game1.scroll, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur));
                // With the first tile at scroll, the three tiles laid 1280 pixels apart cover the
                // screen for any scroll from 0 down to −2560.
                eco.Draw(Game1.txt_decor2, new Rectangle(Game1.scroll + 1280, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur));
                eco.Draw(Game1.txt_decor1, new Rectangle(Game1.scroll + (1280 * 2), 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur));


                // The playfield, HUD and pause screen are drawn only before game over; after it,
                // only the background and the game-over panel remain.
                if (Game1.gameover_ecosort == 0)
                {

                    if (Game1.oplan == 1)
                    { if (Game1.rplan == 1) { eco.Draw(Game1.txt_ecobig1, new Rectangle(Game1.xplan, -115, 950, 950), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur)); } }

                    if (Game1.oplan == 1)
                    { if (Game1.rplan == 2) { eco.Draw(Game1.txt_ecobig2, new Rectangle(Game1.xplan, -115, 950, 950), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur)); } }

                    if (Game1.oplan == 1)
                    { if (Game1.rplan == 3) { eco.Draw(Game1.txt_ecobig3, new Rectangle(Game1.xplan, -115, 950, 950), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur)); } }



                    eco.Draw(Game1.txt_hud_ecosort, new Rectangle(0, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur));

                    // Index 0 is skipped; a starst value of 1 draws txtstarsprite2 rotated by
                    // anglee16 at alpha 45 and scaled by starssz2, and any other value draws a
                    // 1-pixel txtstarsprite.
                    for (int i = 1; i < 150; i++)
                    {
                        if (Game1.starst[i] == 1)
                        {
                            // The 0.5 layer depth has no effect in Deferred mode, which draws
                            // sprites in call order.
                            eco.Draw(Game1.txtstarsprite2, new Vector2(Game1.stars[i, 1], Game1.stars[i, 2]), null, new Color(255, 255, 255, 45), Game1.anglee16, new Vector2(34, 34), Game1.starssz2[i], SpriteEffects.None, 0.5f);
                        }
                        else { eco.Draw(Game1.txtstarsprite, new Rectangle(Game1.stars[i, 1], Game1.stars[i, 2], 1, 1), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur)); }
                    }
                    eco.DrawString(heros.font5, Game1.eco_scorep, new Vector2(435, 515), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur));

                    for (int ii = 0; ii < 3; ii++)
                    {
                        if (Game1.ecobjet[ii].N == 1)
                        {
                            // The icon is 80 pixels square, and the 30-pixel button hint at x + 25
                            // sits centred beneath it.
                            eco.Draw(Game1.icones[Game1.ecobjet[ii].T], new Rectangle(Game1.ecobjet[ii].X, Game1.ecobjet[ii].Y, 80, 80), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur));

                            if (Game1.ecobjet[ii].type == 1) { eco.Draw(Game1.txt_A, new Rectangle(Game1.ecobjet[ii].X + 25, Game1.ecobjet[ii].Y + 70, 30, 30), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur)); }
                            if (Game1.ecobjet[ii].type == 2) { eco.Draw(Game1.txt_X, new Rectangle(Game1.ecobjet[ii].X + 25, Game1.ecobjet[ii].Y + 70, 30, 30), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur)); }
                            if (Game1.ecobjet[ii].type == 3) { eco.Draw(Game1.txt_B, new Rectangle(Game1.ecobjet[ii].X + 25, Game1.ecobjet[ii].Y + 70, 30, 30), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur)); }
                        }
                    }



                    // Highlight frames around the lanes: lane 1's icons span x 300 to 380, inside
                    // the frame from 273 to 404.
                    if (Game1.ecoselec == 1) { eco.Draw(Game1.txt_select, new Rectangle(273, 101, 131, 388), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur)); }
                    if (Game1.ecoselec == 2) { eco.Draw(Game1.txt_select, new Rectangle(484, 101, 131, 388), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur)); }
                    if (Game1.ecoselec == 3) { eco.Draw(Game1.txt_select, new Rectangle(716, 101, 131, 388), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur)); }

                    // Drawn with ecov instead of ecoblur, so it fades with the intro's own alpha.
                    if (Game1.eco_start == 0)
                    { eco.Draw(Game1.txt_getready_ecosort, new Rectangle(Game1.ecox, Game1.ecoy, Game1.ecozx, Game1.ecozy), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecov)); }



                    // Bad marks stack upward 22 pixels apart from y 283, so the ninth sits at 283
                    // − 8 × 22 = 107.
                    for (int iiii = 0; iiii < Game1.badjauge; iiii++)
                    {
                        eco.Draw(Game1.ecobad, new Rectangle(1007, 283 - (iiii * 22), 20, 20), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur));
                    }


                    // Good marks run rightward 12 pixels apart from x 952, so the eleventh sits at
                    // 952 + 10 × 12 = 1072.
                    for (int iiii = 0; iiii < Game1.goodjauge; iiii++)
                    {
                        eco.Draw(Game1.ecogood, new Rectangle(952 + (iiii * 12), 563, 10, 10), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.ecoblur));
                    }


                    // Drawn in plain white instead of with ecoblur, so the level stays readable
                    // while paused.
                    eco.DrawString(heros.font1, "Level " + Game1.ecolevel, new Vector2(947, 447), Color.White);


                    if (Game1.pause_ecosort == 1)
                    {
                        // The pause panel and its texts use full alpha, so they stand out over the
                        // scene dimmed to 10.
                        eco.Draw(Game1.txt_pause_ecosort, new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 255));

                        // centre2 comes from Update's measurement of this same text.
                        eco.DrawString(heros.font1, menus.ecotexte1, new Vector2(centre2, 325), Color.White);
                        eco.DrawString(heros.font2, menus.ecop1, new Vector2(126, 73), Color.Red);
                        eco.DrawString(heros.font2, menus.ecop2, new Vector2(381, 86), Color.Red);
                        eco.DrawString(heros.font2, menus.ecop3, new Vector2(352, 462), Color.Red);
                        eco.DrawString(heros.font2, menus.ecop4, new Vector2(560, 508), Color.Red);
                        eco.DrawString(heros.font2, menus.ecop5, new Vector2(716, 394), Color.Red);
                        eco.DrawString(heros.font2, menus.ecop6, new Vector2(664, 602), Color.Red);

                    }




                }


                // The game-over panel shows the padded score; Update lets B return to the menu
                // from this state.
                if (Game1.gameover_ecosort == 1)
                {
                    eco.Draw(Game1.txt_gameover, new Rectangle(0, 200, 1280, 500), new Color(255, 255, 255, 255));
                    eco.DrawString(heros.font5, "Score: " + Game1.eco_scorep, new Vector2(415, 340), Color.White);
                    eco.DrawString(heros.font2, menus.how17, new Vector2(588, 525), Color.White);
                }

            }





            eco.End();
        }
    }
}
