/*
 * Runs one frame of the play state each time it is called, then draws the moving objects of that
 * frame, and keeps all of its state in static fields and fixed-size arrays on Game1. Update works
 * through a fixed sequence: per-level dust spawning and level settings, the level progress
 * counter, score and game over, the fade between levels, the level 9 doors, the debris enemies
 * with their hits from the hero, magic and shots, bonuses, dust, combos, level 15 balloons, and
 * the effect timers. Each pool is an array of slots whose N field marks the slot as free (0) or
 * active (1), and doors also use 2 once they have been passed. The static helper methods claim the
 * first free slot in a pool and do nothing when the pool is full. Draw reads the same arrays in
 * one SpriteBatch pass, so Initialize must have run first to create that batch.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Packito
{
    /// <summary>
    /// Game component that both updates and draws the in-play world. Both overrides return at once
    /// unless Game1.gamestate is jeu.
    /// </summary>
    public class deroule : Microsoft.Xna.Framework.DrawableGameComponent
    {
        /// <summary>
        /// Graphics manager given by the game. Initialize reads its GraphicsDevice to build the
        /// sprite batch.
        /// </summary>
        private GraphicsDeviceManager m_graphics;
        /// <summary>
        /// Owning game, kept from the constructor. The static Game1 fields are what the methods
        /// actually read.
        /// </summary>
        Game1 m_game;
        /// <summary>
        /// Content manager handed in by the game. Nothing here loads through it, because
        /// LoadContent is empty.
        /// </summary>
        private Microsoft.Xna.Framework.Content.ContentManager m_content;


        /// <summary>
        /// Sprite batch used for every draw call in Draw. It stays null until Initialize runs.
        /// </summary>
        SpriteBatch jeu;

        /// <summary>
        /// Only stores the three references. Nothing is created until Initialize, so Draw must not
        /// be reached before the framework has initialised the component.
        /// </summary>
        public deroule(Game1 game, Microsoft.Xna.Framework.Content.ContentManager content, GraphicsDeviceManager graphics)
            : base(game)
        {
            this.m_game = game;
            this.m_content = content;
            this.m_graphics = graphics;
        }
        /// <summary>
        /// Creates the sprite batch from the device before base.Initialize. In XNA, base.Initialize
        /// is what triggers LoadContent.
        /// </summary>
        public override void Initialize()
        {
            // The batch is bound to the device that exists now, so a replaced device would need a
            // new batch.
            jeu = new SpriteBatch(m_graphics.GraphicsDevice);
            base.Initialize();
        }

        /// <summary>
        /// No assets are loaded here. Every texture and pixel array used by Update and Draw comes
        /// from static fields on Game1.
        /// </summary>
        protected override void LoadContent()
        {
            
        }
        /// <summary>
        /// Advances the world by one frame, in a set order. Spawning and level settings come first,
        /// then progress and scoring, then transitions, then each object pool with its collisions,
        /// and the effect timers last. Later steps see values that earlier steps changed in the
        /// same frame.
        /// </summary>
        public override void Update(GameTime gameTime)
        {

            // All game logic is skipped outside the play state, but base.Update still runs.
            if (Game1.gamestate == Game1.Gamestate.jeu)
            {
                
                // These loop counters are shared and reused by several loops further down, so each
                // loop resets its own counter before use.
                int i, j, k;

                // The hero's collision box sits at heroxy offset vertically by tempor and uses the
                // hero texture's size. It is built once per frame, before any movement in this
                // method.
                Rectangle heros_rect = new Rectangle((int)Game1.heroxy.X, (int)Game1.heroxy.Y + Game1.tempor, Game1.txt_hero.Width, Game1.txt_hero.Height);

                // While container is at or above 50, full climbs by 5 each frame and wraps back to
                // 100 once it passes 250. Example: 245, 250, 255, which resets it to 100.
                if (Game1.container >= 50)
                {
                    Game1.full = Game1.full + 5;
                    if (Game1.full > 250)
                    {
                        Game1.full = 100;
                    }
                }


            // apparition des dust level 1
            if (Game1.echelle > 150 && Game1.level == 1 && Game1.aspirateur == 0)
            {
                    // Each of these guards adds at most one dust per frame, and only once echelle
                    // passes the level's threshold and the vacuum timer aspirateur is zero. The
                    // argument is the speed spread passed to ajout_poussiere. How many dust can
                    // exist at once is capped by maxpoussiere.
                    ajout_poussiere(2);
            }

            // apparition des dust level 3
            if (Game1.echelle > 160 && Game1.level == 3 && Game1.aspirateur == 0) { ajout_poussiere(3); } //3

            // apparition des dust level 5
            if (Game1.echelle > 160 && Game1.level == 5 && Game1.aspirateur == 0) { ajout_poussiere(4); } //4

            // apparition des dust level 7
            if (Game1.echelle > 160 && Game1.level == 7 && Game1.aspirateur == 0) { ajout_poussiere(3); } //3

            // apparition des dust level 11
            if (Game1.echelle > 160 && Game1.level == 11 && Game1.aspirateur == 0) { ajout_poussiere(5); } // 5

            // apparition des dust level 13
            if (Game1.echelle > 140 && Game1.level == 13 && Game1.aspirateur == 0) { ajout_poussiere(6); } // 6

            // apparition des dust level 15
            if (Game1.echelle > 160 && Game1.level == 15 && Game1.aspirateur == 0) { ajout_poussiere(5); } // 5

            // apparition des dust level 17
            if (Game1.echelle > 140 && Game1.level == 17 && Game1.aspirateur == 0) { ajout_poussiere(3); } // 3

            // apparition des dust level 19
            if (Game1.echelle > 140 && Game1.level == 19 && Game1.aspirateur == 0) { ajout_poussiere(4); } // 4

            // apparition des dust level 23
            if (Game1.echelle > 140 && Game1.level == 23 && Game1.aspirateur == 0) { ajout_poussiere(5); } // 5

            // apparition des dust level 27
            if (Game1.echelle > 140 && Game1.level == 27 && Game1.aspirateur == 0) { ajout_poussiere(5); } // 5




            // apparition des dust level 21 pilotage auto
            if (Game1.echelle > 10 && Game1.echelle < 50 && Game1.level == 21) { ajout_poussiere(6); Game1.maxpoussiere = 7; }
                // Level 21 raises the dust spread and cap in bands of echelle. The bounds are
                // strict on both sides, so at exactly 50, 90, 140 or 210 no dust spawns that
                // frame. The cap is set after the call, so a new value first applies on the next
                // frame.
                if (Game1.echelle > 50 && Game1.echelle < 90 && Game1.level == 21) { ajout_poussiere(9); Game1.maxpoussiere = 10; } 
                if (Game1.echelle > 90 && Game1.echelle < 140 && Game1.level == 21) { ajout_poussiere(10); Game1.maxpoussiere = 14; } 
                if (Game1.echelle > 140 && Game1.echelle < 210 && Game1.level == 21) { ajout_poussiere(10); Game1.maxpoussiere = 17; } 
                if (Game1.echelle > 210 && Game1.echelle < 285 && Game1.level == 21) { ajout_poussiere(11); Game1.maxpoussiere = 27; }




            // apparition des ennemies & bonus
            if (Game1.level == 1) { Game1.nbenemi = 6; Game1.nb_detritus = 3; Game1.choixbonus = 1; Game1.maxpoussiere = 2;}
            // This level table runs every frame and overwrites the enemy count, the debris type
            // bound, the bonus bound and the dust cap. Levels that are not listed keep whatever
            // values were last written. Level 21 sets no dust cap here, so the bands above decide
            // it.
            if (Game1.level == 3) { Game1.nbenemi = 8; Game1.nb_detritus = 5; Game1.choixbonus = 3; Game1.maxpoussiere = 4;}
            if (Game1.level == 5) { Game1.nbenemi = 10; Game1.nb_detritus = 6; Game1.choixbonus = 3; Game1.maxpoussiere = 2;}
            if (Game1.level == 7) { Game1.nbenemi = 11; Game1.nb_detritus = 7; Game1.choixbonus = 3; Game1.maxpoussiere = 4;}
            if (Game1.level == 9) { Game1.nbenemi = 0; Game1.nb_detritus = 0; Game1.choixbonus = 0; Game1.maxpoussiere = 0;}
            if (Game1.level == 11) { Game1.nbenemi = 15; Game1.nb_detritus = 8; Game1.choixbonus = 4; Game1.maxpoussiere = 5;}
            if (Game1.level == 13) { Game1.nbenemi = 15; Game1.nb_detritus = 9; Game1.choixbonus = 5; Game1.maxpoussiere = 3;}
            if (Game1.level == 15) { Game1.nbenemi = 0; Game1.nb_detritus = 0; Game1.choixbonus = 0; Game1.maxpoussiere = 2;}
            if (Game1.level == 17) { Game1.nbenemi = 15; Game1.nb_detritus = 10; Game1.choixbonus = 6; Game1.maxpoussiere = 4;}
            if (Game1.level == 19) { Game1.nbenemi = 17; Game1.nb_detritus = 12; Game1.choixbonus = 6; Game1.maxpoussiere = 6;}
            if (Game1.level == 21) { Game1.nbenemi = 0; Game1.nb_detritus = 0; Game1.choixbonus = 0; }
            if (Game1.level == 23) { Game1.nbenemi = 18; Game1.nb_detritus = 13; Game1.choixbonus = 6; Game1.maxpoussiere = 7;}
            if (Game1.level == 25) { Game1.nbenemi = 19; Game1.nb_detritus = 13; Game1.choixbonus = 6; Game1.maxpoussiere = 8;}
            if (Game1.level == 27) { Game1.nbenemi = 29; Game1.nb_detritus = 13; Game1.choixbonus = 6; Game1.maxpoussiere = 12;}
            if (Game1.level == 29) { Game1.nbenemi = 0; Game1.nb_detritus = 13; Game1.choixbonus = 0; Game1.maxpoussiere = 0;}





            // distance parcourru ecran
            if (Game1.getready == 3 && Game1.gameover == 0 && Game1.level != 29)
            {
                    // Progress advances by one step every nine frames: pauseechelle counts up each
                    // frame and resets once it passes 8. On levels other than 9, 15 and 21, this
                    // block only moves echelle once it is already at 180 or more.
                    if (Game1.echelle >= 180 || Game1.level == 9 || Game1.level == 15 || Game1.level == 21)
                    {
                        Game1.pauseechelle++;
                        if (Game1.pauseechelle > 8)
                        {
                            // echelle stops at 12000 and is frozen while container is 50 or more.
                            // The frame counter still resets either way.
                            if (Game1.echelle < 12000)
                                if (Game1.container < 50)
                                {
                                    Game1.echelle++;
                                }
                            Game1.pauseechelle = 0;
                        }
                    }
                }



                // gestion des score
                if (Game1.barre_good >= 100 && Game1.pauseechelle == 5)
            {
                // Score is added only on the frame where pauseechelle equals 5, so while that
                // counter cycles it pays once per nine frames. barre_good 120 earns 1, 200 earns
                // 2, and 220 or more earns 3.
                if (Game1.barre_good > 100 && Game1.barre_good < 150) Game1.score += 1;
                if (Game1.barre_good >= 150 && Game1.barre_good < 220) Game1.score += 2;
                if (Game1.barre_good >= 220) Game1.score += 3;
            }


            // gestion game over
                if (Game1.barre_good <= 25 && Game1.gameover == 0)
            {
                // Falling to 25 or below ends the game once. It clears the vacuum and magic
                // timers, resets progress to zero and sets pauseclavier to 50. The gameover flag
                // stops this block from running again.
                Game1.gameover = 1;
                Game1.aspirateur = 0;
                Game1.magic = 0;
                Game1.echelle = 0;
                Game1.pauseclavier = 50;
            }




            // FIN DE LVL
            // TRANSITION NIVEAU INCOUR
            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 1)
            {
                // The end of a level is a window of echelle from 301 to 494. While in it,
                // decorfade drops by one per frame down to 10. Then the level moves to the next
                // number, echelle resets to 0 and encours becomes 2, which starts the fade back in
                // below.
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 2; Game1.echelle = 0; }
            }


            // Each odd level hands over to the following even level with the same fade pattern.
            // Resetting echelle to 0 takes the game out of the window, so the handover happens
            // once.
            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 3)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 4; Game1.echelle = 0; }
            }


            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 5)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 6; Game1.echelle = 0; }
            }

            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 7)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 8; Game1.echelle = 0; }
            }

            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 9)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 10; Game1.echelle = 0; }
            }

            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 11)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 12; Game1.echelle = 0; }
            }

            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 13)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                // Leaving level 13 also resets the balloon count to 4, the value level 15 uses for
                // its first band.
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 14; Game1.echelle = 0; Game1.nb_ballons = 4; }
            }

            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 15)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 16; Game1.echelle = 0; }
            }

            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 17)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 18; Game1.echelle = 0; }
            }

            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 19)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 20; Game1.echelle = 0; }
            }

            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 21)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 22; Game1.echelle = 0; }
            }

            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 23)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 24; Game1.echelle = 0; }
            }

            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 25)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 26; Game1.echelle = 0; }
            }

            if (Game1.echelle > 300 && Game1.echelle < 495 && Game1.level == 27)
            {
                Game1.encours = 1;
                if (Game1.decorfade > 10) Game1.decorfade -= 1;
                if (Game1.decorfade <= 10) { Game1.encours = 2; Game1.level = 28; Game1.echelle = 0; }
            }



            // Once a handover has happened, decorfade climbs one per frame back to 255. Starting
            // from 10, that takes 245 frames.
            if (Game1.encours == 2) if (Game1.decorfade < 255) Game1.decorfade += 1;
            // Reaching exactly 255 clears encours. This relies on the climb above stepping by one
            // and stopping at 255.
            if (Game1.encours == 2) if (Game1.decorfade == 255) Game1.encours = 0;


            // apparition video
            if (Game1.container >= 50 && Game1.videon == 0)
            {
                // Triggered the first time container reaches 50. The videon flag stops it from
                // re-arming while it stays set.
                Game1.videon = 1;
                // videpoub is derived from level_aff. Example: level_aff 3 gives 17.
                Game1.videpoub = 20 - Game1.level_aff;
            }


            // generateur de porte level 9
            if (Game1.level == 9)
                {
                    int h;
                    // On level 9, at most one free door slot among the first four is activated per
                    // frame, because of the break.
                    for (h = 0; h < 4; h++)
                    {
                        if (Game1.porte[h].N == 0)
                        {
                            Game1.porte[h].N = 1;
                            // Doors spawn off the right edge, spaced 400 apart by slot. Slot 2
                            // starts at X = 1280 + 800 = 2080.
                            Game1.porte[h].X = 1280 + (h * 400);
                            // Vertical place is 50 plus a random draw, and T is drawn as the
                            // door's kind. The update and draw code treat T 1 as the good door and
                            // any other value as the bad door.
                            Game1.porte[h].Y = 50 + Game1.MyRandom.NextValue(480);
                            Game1.porte[h].T = Game1.MyRandom.NextValue(2);
                            break;
                        }
                    }

                    // Door speed rises with echelle in five steps, from 4 up to 18 pixels per
                    // frame. Example: echelle 120 gives 11.
                    if (Game1.echelle < 25) Game1.vitporte = 4;
                    if (Game1.echelle >= 25 && Game1.echelle < 100) Game1.vitporte = 7;
                    if (Game1.echelle >= 100 && Game1.echelle < 170) Game1.vitporte = 11;
                    if (Game1.echelle >= 170 && Game1.echelle < 250) Game1.vitporte = 15;
                    if (Game1.echelle >= 250) Game1.vitporte = 18;
                }

            

            // gestion des portes level 9
            for (k = 0; k < 4; k++)
                {
                    // This runs on every level, but only slots with N above 0 move. Doors are only
                    // spawned on level 9.
                    if (Game1.porte[k].N > 0)
                    {
                        Game1.porte[k].X -= Game1.vitporte;

                        // Past X = -236 on level 9, a door is recycled to X = 1280 with a new kind
                        // and height. A passed door (N 2) becomes live again (N 1).
                        if (Game1.porte[k].X < -236 && Game1.level == 9)
                        {
                            if (Game1.porte[k].N == 2) Game1.porte[k].N = 1;
                            Game1.porte[k].X = 1280;
                            Game1.porte[k].T = Game1.MyRandom.NextValue(2);
                            Game1.porte[k].Y = 50 + Game1.MyRandom.NextValue(480);
                        }

                        // The hit test uses the hero's top-left point, not a sprite mask. X must
                        // lie strictly between the door's X and X + 50, and Y + tempor strictly
                        // between the door's Y + 10 and Y + 200. Example: a door at X 600 is hit
                        // for hero X 601 to 649.
                        if (Game1.heroxy.X > Game1.porte[k].X && Game1.heroxy.X < Game1.porte[k].X + 50 && Game1.heroxy.Y + Game1.tempor > Game1.porte[k].Y + 10 && Game1.heroxy.Y + Game1.tempor < Game1.porte[k].Y + 200)
                        {
                            // Only a live door (N 1) pays or penalises. Setting N to 2 afterwards
                            // stops the same door from firing again on the following frames while
                            // the hero is still inside it.
                            if (Game1.porte[k].N == 1)
                            {
                                if (Game1.porte[k].T == 1)
                                {
                                    // The good door adds a rising star at its middle height,
                                    // combo, 50 score, six mini stars and one point of barre_good.
                                    // The combo and barre_good gains are withheld once container
                                    // reaches 50.
                                    ajout_cool(Game1.porte[k].X, Game1.porte[k].Y + 80);
                                    if (Game1.container < 50) Game1.combo++;
                                    Game1.combopause = 75;
                                    Game1.sound.PlayCue("ww");
                                    Game1.score = Game1.score + 50;
                                    addministar();
                                    addministar();
                                    addministar();
                                    addministar();
                                    addministar();
                                    addministar();
                                    // The 235 ceiling is checked before the add, so barre_good can
                                    // at most reach 235 from 234.
                                    if (Game1.barre_good < 235) { if (Game1.container < 50) { Game1.barre_good += 1; } }
                                }
                                else
                                {
                                    // The bad door costs 3 barre_good, a 20-frame vibration, a
                                    // sound cue and four puffs of black smoke at the hero's centre
                                    // offset.
                                    if (Game1.barre_good > 0) Game1.barre_good -= 3;
                                    Game1.vibration = 20;
                                    Game1.sound.PlayCue("ouch");
                                    Game1.blacksmoke.AddParticles((int)Game1.heroxy.X + 60, (int)Game1.heroxy.Y + Game1.tempor + 78);
                                    Game1.blacksmoke.AddParticles((int)Game1.heroxy.X + 60, (int)Game1.heroxy.Y + Game1.tempor + 78);
                                    Game1.blacksmoke.AddParticles((int)Game1.heroxy.X + 60, (int)Game1.heroxy.Y + Game1.tempor + 78);
                                    Game1.blacksmoke.AddParticles((int)Game1.heroxy.X + 60, (int)Game1.heroxy.Y + Game1.tempor + 78);
                                }
                            }
                            Game1.porte[k].N = 2;
                        }


                        // aspiration porte de niveau 9
                        if (Game1.porte[k].N == 2 && Game1.porte[k].T == 1)
                        {
                            // After being passed, a good door slides down 8 pixels per frame and a
                            // door with T 2 slides up, until recycling moves it back.
                            Game1.porte[k].Y += 8;
                        }

                        if (Game1.porte[k].N == 2 && Game1.porte[k].T == 2)
                        {
                            Game1.porte[k].Y -= 8;
                        }
                    }
                }


                // gestion des texture
                for (j = 0; j < 50; j++)
                {
                    // Each truc50 flash fades by 2 alpha per frame from 255 and is freed below 10,
                    // which is after 123 frames.
                    if (Game1.truc50[j].N == 1)
                    {
                        Game1.truc50[j].V -= 2;
                        if (Game1.truc50[j].V < 10) Game1.truc50[j].N = 0;
                    }
                }





                // gestion des ennemies
                int u, l, m, n;
                Rectangle rectangle1, smallMask;



                // Enemies are spawned and updated only when getready is 3. The dust, bonus and
                // balloon code below runs even when it is not.
                if (Game1.getready == 3)
                {


                    // RECUPERATION ENEMIES DANS LES TABLEAUX
                    for (u = 0; u < Game1.nbenemi; u++)
                    {
                        // Only the first nbenemi slots are refilled, one per free slot in the same
                        // frame, with no break. So the live count tops back up to the level's
                        // number at once, unless slots beyond that range are still active.
                        if (Game1.enemi[u].N == 0)
                        {
                            Game1.enemi[u].N = 1;
                            // Enemies enter off screen to the right at 1300 plus a random offset.
                            // Speed V is drawn with vitmax as its bound, and S picks drift: 1
                            // moves up one pixel per frame, 3 down, and other values go straight.
                            Game1.enemi[u].X = 1300 + Game1.MyRandom.NextValue(500);
                            Game1.enemi[u].Y = (Game1.MyRandom.NextValue(650)) + 0;
                            Game1.enemi[u].V = Game1.MyRandom.NextValue(Game1.vitmax); // vitesse aléatoire
                            // T is the debris type, drawn with nb_detritus from the level table as
                            // its bound. The branches below handle types 1 to 13.
                            Game1.enemi[u].T = Game1.MyRandom.NextValue(Game1.nb_detritus);
                            Game1.enemi[u].S = Game1.MyRandom.NextValue(3); // direction aléatoire
                            
                            // longueur des detritus sur l'ecran
                            if (Game1.enemi[u].T == 1) { 
                                // R picks which shot type destroys this debris, and GR is its hit
                                // count. GR_save keeps the starting GR because GR counts down as
                                // hits land, and GR_save is later used as the reward amount.
                                Game1.enemi[u].R = 1;
                                Game1.enemi[u].GR = 1;
                                Game1.enemi[u].GR_save = 1;
                            }
                            if (Game1.enemi[u].T == 2) { 
                                Game1.enemi[u].R = 2;
                                Game1.enemi[u].GR = 1;
                                Game1.enemi[u].GR_save = 1;
                            }

                            if (Game1.enemi[u].T == 3) { 
                                Game1.enemi[u].R = 2;
                                Game1.enemi[u].GR = 1;
                                Game1.enemi[u].GR_save = 1;
                            }

                            if (Game1.enemi[u].T == 4) { 
                                Game1.enemi[u].R = 1;
                                Game1.enemi[u].GR = 1;
                                Game1.enemi[u].GR_save = 1;
                            }

                            if (Game1.enemi[u].T == 5) { 
                                Game1.enemi[u].R = 3;
                                Game1.enemi[u].GR = 1;
                                Game1.enemi[u].GR_save = 1;
                            }
                            if (Game1.enemi[u].T == 6) { 
                                Game1.enemi[u].R = 3;
                                Game1.enemi[u].GR = 1;
                                Game1.enemi[u].GR_save = 1;
                            }

                            if (Game1.enemi[u].T == 7) { 
                                Game1.enemi[u].R = 3;
                                // Type 7 needs four matching hits, type 9 five, type 10 three and
                                // types 11 and 12 two. All other types fall after one hit.
                                Game1.enemi[u].GR = 4;
                                Game1.enemi[u].GR_save = 4;
                            }

                            if (Game1.enemi[u].T == 8) { 
                                Game1.enemi[u].R = 1;
                                Game1.enemi[u].GR = 1;
                                Game1.enemi[u].GR_save = 1;
                            }
                            if (Game1.enemi[u].T == 9) 
                            { 
                                Game1.enemi[u].R = 3;
                                Game1.enemi[u].GR = 5;
                                Game1.enemi[u].GR_save = 5;
                            }

                            if (Game1.enemi[u].T == 10) { 
                                Game1.enemi[u].R = 2;
                                Game1.enemi[u].GR = 3;
                                Game1.enemi[u].GR_save = 3;
                            }
                            if (Game1.enemi[u].T == 11) { 
                                Game1.enemi[u].R = 1;
                                Game1.enemi[u].GR = 2;
                                Game1.enemi[u].GR_save = 2;
                            }
                            if (Game1.enemi[u].T == 12) { 
                                Game1.enemi[u].R = 1;
                                Game1.enemi[u].GR = 2;
                                Game1.enemi[u].GR_save = 2;
                            }
                            if (Game1.enemi[u].T == 13) { 
                                Game1.enemi[u].R = 1;
                                Game1.enemi[u].GR = 1;
                                Game1.enemi[u].GR_save = 1;
                            }
                        }
                    }
                    
                    // AFFICHAGE DES ENNEMIES
                    for (l = 0; l < 150; l++)
                    {
                        // This loop updates all 150 enemy slots, not only the first nbenemi.
                        // Despite its heading, it moves and collides enemies; drawing happens in
                        // Draw.
                        if (Game1.enemi[l].N == 1)
                        {
                            //vacuume
                            if (Game1.aspirateur > 0 && Game1.gameover == 0)
                            {
                                //horizontal
                                if (Game1.enemi[l].X > Game1.heroxy.X + 50) Game1.enemi[l].X -= 8;
                                if (Game1.enemi[l].X < Game1.heroxy.X + 50) Game1.enemi[l].X += 8;

                                //vertical
                                if (Game1.enemi[l].Y > Game1.heroxy.Y + 20 + Game1.tempor) Game1.enemi[l].Y -= 8;
                                if (Game1.enemi[l].Y < Game1.heroxy.Y + 20 + Game1.tempor) Game1.enemi[l].Y += 8;
                            }

                            // The type selects which pixel array and texture size the collision
                            // tests below use. These go into the shared fields tempodata,
                            // temposizex and temposizey, which are overwritten for each enemy in
                            // turn.
                            if (Game1.enemi[l].T == 1)
                            {
                                Game1.tempodata = Game1.alienData1;
                                Game1.temposizex = Game1.txt_poub1.Width;
                                Game1.temposizey = Game1.txt_poub1.Height;
                            }
                            if (Game1.enemi[l].T == 2)
                            {
                                Game1.tempodata = Game1.alienData2;
                                Game1.temposizex = Game1.txt_poub2.Width;
                                Game1.temposizey = Game1.txt_poub2.Height;
                            }
                            if (Game1.enemi[l].T == 3)
                            {
                                Game1.tempodata = Game1.alienData3;
                                Game1.temposizex = Game1.txt_poub3.Width;
                                Game1.temposizey = Game1.txt_poub3.Height;
                            }
                            if (Game1.enemi[l].T == 4)
                            {
                                Game1.tempodata = Game1.alienData4;
                                Game1.temposizex = Game1.txt_poub4.Width;
                                Game1.temposizey = Game1.txt_poub4.Height;
                            }
                            if (Game1.enemi[l].T == 5)
                            {
                                Game1.tempodata = Game1.alienData5;
                                Game1.temposizex = Game1.txt_poub5.Width;
                                Game1.temposizey = Game1.txt_poub5.Height;
                            }
                            if (Game1.enemi[l].T == 6)
                            {
                                Game1.tempodata = Game1.alienData6;
                                Game1.temposizex = Game1.txt_poub6.Width;
                                Game1.temposizey = Game1.txt_poub6.Height;
                            }
                            if (Game1.enemi[l].T == 7)
                            {
                                Game1.tempodata = Game1.alienData7;
                                Game1.temposizex = Game1.txt_poub7.Width;
                                Game1.temposizey = Game1.txt_poub7.Height;
                            }

                            if (Game1.enemi[l].T == 8)
                            {
                                Game1.tempodata = Game1.alienData8;
                                Game1.temposizex = Game1.txt_poub8.Width;
                                Game1.temposizey = Game1.txt_poub8.Height;
                            }
                            if (Game1.enemi[l].T == 9)
                            {
                                Game1.tempodata = Game1.alienData9;
                                Game1.temposizex = Game1.txt_poub9.Width;
                                Game1.temposizey = Game1.txt_poub9.Height;
                            }

                            if (Game1.enemi[l].T == 10)
                            {
                                Game1.tempodata = Game1.alienData10;
                                Game1.temposizex = Game1.txt_poub10.Width;
                                Game1.temposizey = Game1.txt_poub10.Height;
                            }
                            if (Game1.enemi[l].T == 11)
                            {
                                Game1.tempodata = Game1.alienData11;
                                Game1.temposizex = Game1.txt_poub11.Width;
                                Game1.temposizey = Game1.txt_poub11.Height;
                            }

                            if (Game1.enemi[l].T == 12)
                            {
                                Game1.tempodata = Game1.alienData12;
                                Game1.temposizex = Game1.txt_poub12.Width;
                                Game1.temposizey = Game1.txt_poub12.Height;
                            }

                            if (Game1.enemi[l].T == 13)
                            {
                                Game1.tempodata = Game1.alienData13;
                                Game1.temposizex = Game1.txt_poub13.Width;
                                Game1.temposizey = Game1.txt_poub13.Height;
                            }


                            // The enemy's collision box uses the texture size just chosen and its
                            // position before this frame's move.
                            rectangle1 = new Rectangle(Game1.enemi[l].X, Game1.enemi[l].Y, Game1.temposizex, Game1.temposizey);


                        // The damage mask is a smaller shape offset 61 right and 41 down from the
                        // hero's drawn position, with the size of the masque texture.
                        smallMask = new Rectangle((int)Game1.heroxy.X + 61, (int)Game1.heroxy.Y + Game1.tempor + 41, Game1.masque.Width, Game1.masque.Height);


                        // VITESSE DE DEPLACEMENT DES DETRITUS
                        Game1.enemi[l].X -= Game1.enemi[l].V;

                        // Drift is one pixel per frame, up for S 1 and down for S 3.
                        if (Game1.enemi[l].S == 1) Game1.enemi[l].Y -= 1;
                        if (Game1.enemi[l].S == 3) Game1.enemi[l].Y += 1;

                        // Leaving the screen frees the slot. The cutoffs are X below -200, or Y
                        // above -200 and 720 in either direction. The code below still runs on
                        // this frame, but it checks N in most places.
                        if (Game1.enemi[l].X < -200 || Game1.enemi[l].Y < -200 || Game1.enemi[l].Y > 720)
                            Game1.enemi[l].N = 0;


                        // DETECTE ONDE DE CHOC MASQUE
                        if (Game1.aspirateur == 0)
                        {
                            // Without the vacuum, touching the hero's mask destroys the enemy and
                            // costs 16 barre_good, unless the hero is invincible or the game is
                            // over.
                            if (Game1.IntersectPixels(smallMask, Game1.masqueData, rectangle1, Game1.tempodata) && Game1.gameover == 0 && Game1.invincible == 0)
                            {
                                Game1.enemi[l].N = 0;
                                Game1.explosion.AddParticles((int)Game1.heroxy.X + 60, (int)Game1.heroxy.Y + Game1.tempor + 78);
                                Game1.smoke.AddParticles((int)Game1.heroxy.X + 60, (int)Game1.heroxy.Y + Game1.tempor + 78);
                                // The guard only checks that barre_good is above zero, so a value
                                // of 10 drops to -6. The game-over test at 25 or below then
                                // applies on the next frame.
                                if (Game1.barre_good > 0) Game1.barre_good -= 16;
                                Game1.vibration = 20;
                                Game1.sound.PlayCue("explode");
                            }


                        }
                        else
                        {
                            // With the vacuum running, contact with the full hero sprite collects
                            // the enemy instead of hurting. It gives 15 score, one combo, one
                            // container point and a green HUD flash. The score, combo and
                            // container gains stop once container reaches 50.
                            if (Game1.IntersectPixels(heros_rect, Game1.heroData, rectangle1, Game1.tempodata) && Game1.gameover == 0)
                            {
                                Game1.enemi[l].N = 0;
                                // container rises by exactly one per collected enemy here, no
                                // matter the enemy's type.
                                if (Game1.container < 50) Game1.score += 15;
                                if (Game1.container < 50) Game1.combo++;
                                Game1.hudvert = 255;
                                Game1.combopause = 55;
                                if (Game1.container < 50) Game1.container += 1;
                            }
                        }

                        // Detecte Magic
                        if (Game1.magic > 0 && Game1.gameover == 0 && Game1.enemi[l].N == 1)
                        {
                            // The magic area is a fixed 80 by 80 box at magicx and magicy, tested
                            // against the enemy's pixels. The N check above skips enemies already
                            // removed this frame.
                            Rectangle magicRectangle = new Rectangle(Game1.magicx, Game1.magicy, 80, 80);

                            if (Game1.IntersectPixels(magicRectangle, Game1.magicData, rectangle1, Game1.tempodata))
                            {
                                // Magic pays by the enemy's starting hit count. A type 9 enemy
                                // (GR_save 5) adds 5 to barre_good and 5 to container. Both gains
                                // are withheld once container reaches 50.
                                if (Game1.barre_good < 235) { if (Game1.container < 50) { Game1.barre_good += Game1.enemi[l].GR_save; } }
                                Game1.enemi[l].N = 0;
                                Game1.sound.PlayCue("ww");
                                if (Game1.container < 50) Game1.score += 15;
                                if (Game1.container < 50) Game1.combo++;
                                Game1.hudvert = 255;
                                // Because the container guard is checked before the add, container
                                // can pass 50. Example: 48 plus a type 9's 5 gives 53.
                                if (Game1.container < 50) Game1.container += Game1.enemi[l].GR_save;
                                Game1.combopause = 55;
                                Game1.explosion.AddParticles(Game1.enemi[l].X, Game1.enemi[l].Y);

                                addministar();
                                addministar();
                                addministar();
                                addministar();
                                addministar();
                                addministar();
                                // Claims the first free rising-star slot at the enemy's position,
                                // as ajout_cool does. Nothing is added if all 150 slots are busy.
                                for (m = 0; m < 150; m++)
                                {
                                    if (Game1.cool[m].N == 0)
                                    {
                                        Game1.cool[m].N = 1;
                                        Game1.cool[m].X = Game1.enemi[l].X;
                                        Game1.cool[m].Y = Game1.enemi[l].Y;
                                        Game1.cool[m].Z1 = 69;
                                        Game1.cool[m].Z2 = 68;
                                        Game1.cool[m].V = 255;
                                        break;
                                    }
                                }
                                // The flash is sized by the enemy texture's width, so larger
                                // debris leave a larger flash.
                                ajout_truc50(Game1.temposizex, Game1.enemi[l].X, Game1.enemi[l].Y);

                            }
                        }
                        // FIN Detecte Magic



                        //Détecte TIRS
                        for (m = 0; m < 25; m++)
                        {
                            // Each of the 25 shot slots is tested against this enemy. Checking the
                            // enemy's N stops a second shot from hitting an enemy that was removed
                            // earlier in this frame.
                            if (Game1.tirs[m].N == 1 && Game1.enemi[l].N == 1)
                            {
                                // Shots use a fixed 60 by 45 box at their position.
                                Rectangle tirRectangle = new Rectangle(Game1.tirs[m].X, Game1.tirs[m].Y, 60, 45);

                                // The shot's pixel data follows its type T; the 1-to-3 mapping is
                                // the same in all three shot loops.
                                if (Game1.tirs[m].T == 1)
                                {
                                    Game1.tempodatamain = Game1.mainData1;
                                }
                                if (Game1.tirs[m].T == 2)
                                {
                                    Game1.tempodatamain = Game1.mainData2;
                                }
                                if (Game1.tirs[m].T == 3)
                                {
                                    Game1.tempodatamain = Game1.mainData3;
                                }


                                if (Game1.IntersectPixels(tirRectangle, Game1.tempodatamain, rectangle1, Game1.tempodata))
                                {

                                    // A shot that touches an enemy is spent whether it matches or
                                    // not.
                                    Game1.tirs[m].N = 0;

                                    // tir+shape
                                    if ((Game1.tirs[m].T == 1 && Game1.enemi[l].R == 1) ||
                                        (Game1.tirs[m].T == 3 && Game1.enemi[l].R == 2) ||
                                        (Game1.tirs[m].T == 2 && Game1.enemi[l].R == 3))
                                    {
                                        // A match needs shot type 1 on R 1, shot type 3 on R 2, or
                                        // shot type 2 on R 3. Each matching hit removes one point
                                        // of GR.
                                        Game1.enemi[l].GR -= 1;

                                        // At zero or below, the enemy is destroyed with the same
                                        // rewards as magic, but with a longer combo hold of 65
                                        // frames. Example: type 10 starts at GR 3 and falls on the
                                        // third matching hit.
                                        if (Game1.enemi[l].GR <= 0)
                                        {

                                            if (Game1.barre_good < 235) { if (Game1.container < 50) { Game1.barre_good += Game1.enemi[l].GR_save; } }
                                            Game1.enemi[l].N = 0;
                                            Game1.sound.PlayCue("ww");
                                            if (Game1.container < 50) Game1.score += 15;
                                            if (Game1.container < 50) Game1.combo++;
                                            Game1.hudvert = 255;
                                            if (Game1.container < 50) Game1.container += Game1.enemi[l].GR_save;
                                            Game1.combopause = 65;

                                            addministar();
                                            addministar();
                                            addministar();
                                            addministar();
                                            addministar();
                                            addministar();
                                            for (n = 0; n < 150; n++)
                                            {
                                                if (Game1.cool[n].N == 0)
                                                {
                                                    Game1.cool[n].N = 1;
                                                    Game1.cool[n].X = Game1.enemi[l].X;
                                                    Game1.cool[n].Y = Game1.enemi[l].Y;
                                                    Game1.cool[n].Z1 = 69;
                                                    Game1.cool[n].Z2 = 68;
                                                    Game1.cool[n].V = 255;
                                                    break;
                                                }
                                            }
                                            ajout_truc50(Game1.temposizex, Game1.enemi[l].X, Game1.enemi[l].Y);
                                        }
                                        else
                                        {
                                            // A matching hit that leaves GR above zero only makes
                                            // an explosion at the shot and extends the combo. It
                                            // adds one combo while container is below 50.
                                            Game1.explosion.AddParticles(Game1.tirs[m].X, Game1.tirs[m].Y);
                                            if (Game1.container < 50) Game1.combo++;
                                            Game1.combopause = 55;
                                        }

                                    }
                                    else
                                    {
                                        // A wrong shot type costs 10 barre_good, vibrates, and
                                        // resets both the combo and its hold timer to zero. That
                                        // means the combo block below pays nothing for the combo
                                        // that was in progress.
                                        Game1.smoke.AddParticles(Game1.enemi[l].X, Game1.enemi[l].Y);
                                        if (Game1.barre_good > 0) Game1.barre_good -= 10;
                                        Game1.vibration = 20;
                                        Game1.sound.PlayCue("bad");

                                        Game1.combopause = 0;
                                        Game1.combo = 0;

                                    }






                                }



                            }
                        }
                        //FIN Détecte TIRS




                    }
                }
            }



            // gestion  des fleurs

            for (k = 0; k < 150; k++)
                {
                    // Rising stars move up 7 pixels and grow 4 pixels on each axis per frame, and
                    // lose 2 alpha. From 255 they fade out after 126 frames, or earlier if they
                    // pass Y -200.
                    if (Game1.cool[k].N == 1)
                    {
                        Game1.cool[k].Y -= 7;
                        Game1.cool[k].Z1 += 4;
                        Game1.cool[k].Z2 += 4;
                        Game1.cool[k].V -= 2;

                        if (Game1.cool[k].Y < -200 || Game1.cool[k].V < 5)
                            Game1.cool[k].N = 0;
                    }
                }





                // gestion  des bonus
                if (Game1.bonus == 0 && Game1.combotime == 0 && Game1.aspirateur == 0 && Game1.invert == 0 && Game1.magic == 0 && Game1.invincible == 0 && Game1.bloquetir == 0 && Game1.gameover == 0)
                {
                    // A new bonus may appear only when no bonus is on screen and no bonus effect
                    // or game over is active. One random draw per frame must land on 17.
                    Game1.rndanim = Game1.MyRandom.NextValue(350);

                    if (Game1.rndanim == 17 && Game1.bonus == 0)
                    {
                        Game1.bonus = 1;
                        Game1.bonusx = 1380 + Game1.MyRandom.NextValue(500);
                        Game1.bonusy = Game1.MyRandom.NextValue(650);
                        // choixbonus from the level table bounds which bonus kinds can appear.
                        // Levels with 0 there are handled by the draw code in Game1.MyRandom.
                        Game1.bonust = Game1.MyRandom.NextValue(Game1.choixbonus); // choix bonus
                    }
                }


                if (Game1.bonus == 1)
                {
                    // A bonus drifts left 3 pixels per frame and vanishes past X -150.
                    Game1.bonusx -= 3;

                    if (Game1.bonusx < -150) Game1.bonus = 0;

                    // ATRIBU TEXTURE BONUS
                    if (Game1.bonust == 1) { Game1.bonustempo = Game1.bonusData1; }
                    if (Game1.bonust == 2) { Game1.bonustempo = Game1.bonusData2; }
                    if (Game1.bonust == 3) { Game1.bonustempo = Game1.bonusData3; }
                    if (Game1.bonust == 4) { Game1.bonustempo = Game1.bonusData4; }
                    if (Game1.bonust == 5) { Game1.bonustempo = Game1.bonusData5; }
                    if (Game1.bonust == 6) { Game1.bonustempo = Game1.bonusData6; }

                    // The bonus box is the icon's fixed 70 by 71 size, matching the size used in
                    // Draw.
                    Rectangle bonusrectangle = new Rectangle(Game1.bonusx, Game1.bonusy, 70, 71);

                    // Touching a bonus with the hero sprite collects it, unless the game is over.
                    // It plays a cue and starts the effect for its kind.
                    if (Game1.IntersectPixels(heros_rect, Game1.heroData, bonusrectangle, Game1.bonustempo) && Game1.gameover == 0)
                    {
                        Game1.bonus = 0;
                        Game1.sound.PlayCue("singing");

                        // ACTION
                        if (Game1.bonust == 1)
                        {
                            // Kind 1 freezes the combo hold for 450 frames, because the combo
                            // block only counts combopause down while combotime is zero.
                            Game1.combotime = 450;
                        }

                        if (Game1.bonust == 2)
                        {
                            // Kind 2 starts the vacuum for 500 frames. During that time enemies
                            // are pulled in and collected instead of hurting the hero, and dust
                            // stops spawning.
                            Game1.aspirateur = 500;

                            Game1.sound.PlayCue("aspiro");
                        }

                        if (Game1.bonust == 3) { Game1.invert = 400; }

                        // Kind 4 starts magic for 400 frames and sets ballotempo to 0. The 80 by
                        // 80 magic box clears enemies and dust it touches.
                        if (Game1.bonust == 4) { Game1.magic = 400; Game1.ballotempo = 0; }

                        if (Game1.bonust == 5)
                        {
                            // Kind 5 sets bloquetir with its two counters at 0 and 10. Those
                            // values are read elsewhere in Game1.
                            Game1.bloquetir = 1;
                            Game1.bloquetirp = 0;
                            Game1.bloquetirp2 = 10;
                        }

                        if (Game1.bonust == 6)
                        {
                            // Kind 6 makes the hero invincible and sets its two counters at 0 and
                            // 10. This stops dust and mask hits until invincible is cleared
                            // elsewhere.
                            Game1.invincible = 1;
                            Game1.invinciblep = 0;
                            Game1.invinciblep2 = 10;
                        }
                    }


                }


                //gestion de la poussiere
                for (i = 0; i < 50; i++)
                {
                    // All 50 dust slots are scanned, but ajout_poussiere only fills the first
                    // maxpoussiere of them.
                    if (Game1.poussiere[i].N == 1)
                    {
                        // The dust hit box is 30 by 29, starting 8 pixels right of the dust's
                        // position. It matches the mask drawn in Draw.
                        Rectangle poussieremask = new Rectangle(Game1.poussiere[i].X + 8, Game1.poussiere[i].Y, 30, 29);

                        //collision avec heros
                        if (Game1.IntersectPixels(heros_rect, Game1.heroData, poussieremask, Game1.poussiereData) && Game1.invincible == 0 && Game1.gameover == 0)
                        {
                            // Dust that touches the hero costs 16 barre_good, is removed, and
                            // leaves the hero stuck for 50 frames through englue.
                            Game1.poussiere[i].N = 0;
                            Game1.englue = 50;

                            if (Game1.barre_good > 0) Game1.barre_good -= 16;
                            Game1.vibration = 20;
                            Game1.sound.PlayCue("ouch");
                            Game1.blacksmoke.AddParticles((int)Game1.heroxy.X + 60, (int)Game1.heroxy.Y + Game1.tempor + 78);
                        }

                        //magic
                        if (Game1.magic > 0)
                        {
                            // Magic clears dust for 15 score and a flower at the dust's place.
                            // This happens even during game over, and ignores the container limit.
                            Rectangle magicRectangle = new Rectangle(Game1.magicx, Game1.magicy, 80, 80);

                            if (Game1.IntersectPixels(magicRectangle, Game1.magicData, poussieremask, Game1.poussiereData))
                            {
                                Game1.sound.PlayCue("ww");
                                Game1.score += 15;
                                ajout_marguerite(Game1.poussiere[i].X, Game1.poussiere[i].Y);
                                Game1.poussiere[i].N = 0;
                            }
                        }

                        //collision avec tir
                        for (j = 0; j < 25; j++)
                        {
                            // Any shot type clears dust. There is no type match here, unlike the
                            // shot test on enemies.
                            if (Game1.tirs[j].N == 1)
                            {
                                Rectangle tirRectangle = new Rectangle(Game1.tirs[j].X, Game1.tirs[j].Y, 60, 45);

                                if (Game1.tirs[j].T == 1)
                                {
                                    Game1.tempodatamain = Game1.mainData1;
                                }
                                if (Game1.tirs[j].T == 2)
                                {
                                    Game1.tempodatamain = Game1.mainData2;
                                }
                                if (Game1.tirs[j].T == 3)
                                {
                                    Game1.tempodatamain = Game1.mainData3;
                                }

                                if (Game1.IntersectPixels(tirRectangle, Game1.tempodatamain, poussieremask, Game1.poussiereData))
                                {

                                    // The shot and the dust are both freed. Other shots on this
                                    // frame are still tested against this dust, because its N is
                                    // not checked in this loop.
                                    Game1.tirs[j].N = 0;

                                    Game1.sound.PlayCue("ww");
                                    Game1.score += 15;
                                    ajout_marguerite(Game1.poussiere[i].X, Game1.poussiere[i].Y);
                                    Game1.poussiere[i].N = 0;
                                }
                            }
                        }



                        // F adds up elapsed milliseconds. Each time it passes 100, the animation
                        // frame R advances and wraps from 9 back to 1. So the nine frames repeat
                        // roughly every 900 ms, whatever the frame rate.
                        Game1.poussiere[i].F = Game1.poussiere[i].F + (float)gameTime.ElapsedGameTime.TotalMilliseconds;
                        if (Game1.poussiere[i].F > 100)
                        {
                            Game1.poussiere[i].R += 1;
                            if (Game1.poussiere[i].R > 9) Game1.poussiere[i].R = 1;
                            Game1.poussiere[i].F = 0;
                        }


                        // Dust moves left by its speed, which is 2 plus a random spread from
                        // ajout_poussiere, and drifts one pixel up or down by S.
                        Game1.poussiere[i].X -= Game1.poussiere[i].V;

                        if (Game1.poussiere[i].S == 1) Game1.poussiere[i].Y -= 1;  // -
                        if (Game1.poussiere[i].S == 3) Game1.poussiere[i].Y += 1;  // +

                        // Dust is freed 50 pixels past the left or top edge, or below Y 720.
                        if (Game1.poussiere[i].X < -50 || Game1.poussiere[i].Y < -50 || Game1.poussiere[i].Y > 720)
                            Game1.poussiere[i].N = 0;
                    }
                }




                // gestion etat englue
                if (Game1.englue > 0)
                {
                    // While stuck, the hero emits smoke every frame and is pushed down 1 pixel per
                    // frame, but not below Y 310.
                    Game1.englue--;
                    Game1.blacksmoke.AddParticles((int)Game1.heroxy.X + 60, (int)Game1.heroxy.Y + Game1.tempor + 78);
                    if (Game1.heroxy.Y < 310) Game1.heroxy.Y += 1;
                }



                // gestion combo
                if (Game1.combo > 0)
                {
                    // A combo pays out when its hold timer runs out. Every collect or good hit
                    // resets the hold, so a chain keeps growing while hits keep coming.
                    if (Game1.combopause > 0)
                    {
                        // While the combotime bonus runs, the hold timer does not count down, so
                        // the combo cannot be paid out during it.
                        if (Game1.combotime == 0) Game1.combopause--;
                    }
                    else
                    {
                        // The payout is 25 per combo step. Example: a combo of 4 adds 100 score.
                        Game1.score += 25 * Game1.combo;
                        // The combo is also added to container, but only if the result stays at 50
                        // or less and the level is not 9 or 15. Example: container 46 with combo 4
                        // reaches 50, while 47 with combo 4 adds nothing.
                        if (Game1.container < 50 && Game1.container + Game1.combo <= 50 && Game1.level != 9 && Game1.level != 15)
                            Game1.container += Game1.combo;
                        Game1.combo = 0;
                    }
                }
                // combotime counts down every frame, even when there is no combo.
                if (Game1.combotime > 0) Game1.combotime--;

                // gestion banniere combo x10: it slides in to the middle of the screen, holds
                // there, fades out, and is set back once the combo is paid out.
                if (Game1.combo >= 10) Game1.combo10 = 1;
                if (Game1.combo10 == 1)
                {
                    // The banner slides in 25 pixels per frame until it reaches 365, which is
                    // (1280 − 550) / 2. From its reset value of -560 that takes 37 frames. It then
                    // holds for 60 frames and fades its alpha by 5 per frame, which takes 51
                    // frames from 255.
                    if (Game1.combo10fade < (1280 - 550) / 2) Game1.combo10fade += 25;
                    else if (Game1.combo10pause < 60) Game1.combo10pause++;
                    else if (Game1.combo10fin > 0) Game1.combo10fin -= 5;
                    else if (Game1.combo < 10)
                    {
                        // The reset waits until the combo has dropped below 10. Otherwise the line
                        // above would set the flag again at once.
                        Game1.combo10fade = -560;
                        Game1.combo10pause = 0;
                        Game1.combo10fin = 255;
                        Game1.combo10 = 0;
                    }
                }


                //gestion Fleur
                for (k = 0; k < 50; k++)
                {
                    // Flowers drift up 6 and left 3 pixels per frame and are freed once above Y
                    // -100.
                    if (Game1.fleur[k].N == 1)
                    {
                        Game1.fleur[k].Y -= 6;
                        Game1.fleur[k].X -= 3;

                        if (Game1.fleur[k].Y < -100)
                            Game1.fleur[k].N = 0;
                    }
                }


                // gestion des ballon level 15
                if (Game1.level == 15)
                {
                    // The number of active balloon slots follows echelle in five bands. Example:
                    // echelle 200 allows 17, and from 250 it drops back to 8.
                    if (Game1.echelle < 25) Game1.nb_ballons = 4;
                    if (Game1.echelle >= 25 && Game1.echelle < 100) Game1.nb_ballons = 5;
                    if (Game1.echelle >= 100 && Game1.echelle < 170) Game1.nb_ballons = 11;
                    if (Game1.echelle >= 170 && Game1.echelle < 250) Game1.nb_ballons = 17;
                    if (Game1.echelle >= 250) Game1.nb_ballons = 8;

                    // Unlike the door spawner, this has no break, so every free slot below
                    // nb_balloons is refilled in the same frame.
                    for (k = 0; k < Game1.nb_ballons; k++)
                    {
                        if (Game1.ballon[k].N == 0)
                        {
                            Game1.ballon[k].N = 1;
                            Game1.ballon[k].X = 1280 + (Game1.MyRandom.NextValue(400));
                            Game1.ballon[k].Y = Game1.MyRandom.NextValue(720);
                            // A draw of 4 for etat starts the balloon at the bottom edge, at a
                            // random X. It then rises instead of moving left.
                            Game1.ballon[k].etat = Game1.MyRandom.NextValue(4);

                            if (Game1.ballon[k].etat == 4)
                            {
                                Game1.ballon[k].X = Game1.MyRandom.NextValue(1000);
                                Game1.ballon[k].Y = 720;
                            }

                            // T chooses red (1) or green (2), and V is the balloon's speed in
                            // pixels per frame.
                            Game1.ballon[k].T = Game1.MyRandom.NextValue(2);
                            Game1.ballon[k].V = Game1.MyRandom.NextValue(6);
                        }
                    }
                }




                // All 30 balloon slots are updated on every level. Balloons are only spawned on
                // level 15.
                for (k = 0; k < 30; k++)
                {
                    if (Game1.ballon[k].N == 1)
                    {
                        // The pixel data and sprite size follow the colour. The width is later
                        // used to size the flash on a good hit.
                        if (Game1.ballon[k].T == 1)
                        {
                            Game1.ballontempoData = Game1.ballonredData;
                            Game1.tempoballonsizex = 100;
                            Game1.tempoballonsizey = 168;
                        }
                        if (Game1.ballon[k].T == 2)
                        {
                            Game1.ballontempoData = Game1.ballongreenData;
                            Game1.tempoballonsizex = 100;
                            Game1.tempoballonsizey = 158;
                        }

                        // The balloon's hit box is a 60 by 110 area inset 20 right and 15 down
                        // from its drawn corner.
                        Rectangle ballonrectangle = new Rectangle(Game1.ballon[k].X + 20, Game1.ballon[k].Y + 15, 60, 110);


                        // Touching any balloon costs 1 barre_good and removes it, unless the game
                        // is over. A red balloon also makes the hero stuck and adds extra smoke.
                        if (Game1.IntersectPixels(heros_rect, Game1.heroData, ballonrectangle, Game1.ballontempoData) && Game1.gameover == 0)
                        {
                            Game1.ballon[k].N = 0;
                            if (Game1.ballon[k].T == 1) { Game1.englue = 50; }
                            if (Game1.barre_good > 0) Game1.barre_good -= 1;
                            Game1.vibration = 20;
                            Game1.sound.PlayCue("ouch");
                            Game1.blacksmoke.AddParticles(Game1.ballon[k].X + 60, Game1.ballon[k].Y + 70);
                            if (Game1.ballon[k].T == 1) { Game1.blacksmoke.AddParticles(Game1.ballon[k].X + 60, Game1.ballon[k].Y + 70); }
                            if (Game1.ballon[k].T == 1) { Game1.blacksmoke.AddParticles(Game1.ballon[k].X + 60, Game1.ballon[k].Y + 70); }
                        }






                        //tir+ballon
                        for (m = 0; m < 25; m++)
                        {
                            // The balloon's N is checked so that no second shot hits a balloon
                            // removed earlier in this frame.
                            if (Game1.tirs[m].N == 1 && Game1.ballon[k].N == 1)
                            {
                                Rectangle tirRectangle = new Rectangle(Game1.tirs[m].X, Game1.tirs[m].Y, 60, 45);

                                if (Game1.tirs[m].T == 1)
                                {
                                    Game1.tempodatamain = Game1.mainData1;
                                }
                                if (Game1.tirs[m].T == 2)
                                {
                                    Game1.tempodatamain = Game1.mainData2;
                                }
                                if (Game1.tirs[m].T == 3)
                                {
                                    Game1.tempodatamain = Game1.mainData3;
                                }

                                if (Game1.IntersectPixels(tirRectangle, Game1.tempodatamain, ballonrectangle, Game1.ballontempoData))
                                {

                                    // Every shot that touches a balloon pops it, whatever the
                                    // type, before the type check below.
                                    Game1.tirs[m].N = 0;
                                    Game1.ballon[k].N = 0;
                                    Game1.sound.PlayCue("Bulle");

                                    // tir+shape
                                    if ((Game1.ballon[k].T == 2 && Game1.tirs[m].T == 1) || (Game1.ballon[k].T == 1 && Game1.tirs[m].T == 2))
                                    {
                                        // Rewards come only from shot type 1 on a green balloon or
                                        // shot type 2 on a red one. A good pop adds 2 to container
                                        // while container is below 50, and shows a flash sized by
                                        // the balloon's width.
                                        if (Game1.barre_good < 235) { if (Game1.container < 50) { Game1.barre_good++; } }
                                        Game1.ballon[k].N = 0;
                                        Game1.sound.PlayCue("ww");
                                        if (Game1.container < 50) Game1.score += 15;
                                        if (Game1.container < 50) Game1.combo++;
                                        Game1.hudvert = 255;
                                        if (Game1.container < 50) Game1.container += 2;
                                        Game1.combopause = 55;

                                        addministar();
                                        addministar();
                                        addministar();
                                        addministar();
                                        addministar();
                                        addministar();

                                        ajout_truc50(Game1.tempoballonsizex, Game1.ballon[k].X, Game1.ballon[k].Y);

                                        ajout_cool(Game1.ballon[k].X + 20, Game1.ballon[k].Y + 40);
                                    }
                                    else
                                    {
                                        // Any other pairing, including shot type 3 on any balloon,
                                        // costs 2 barre_good and clears the combo.
                                        if (Game1.barre_good > 0) Game1.barre_good -= 2;
                                        Game1.vibration = 20;
                                        Game1.sound.PlayCue("ouch");
                                        Game1.combopause = 0;
                                        Game1.combo = 0;
                                        Game1.blacksmoke.AddParticles(Game1.ballon[k].X + 60, Game1.ballon[k].Y + 70);
                                        Game1.blacksmoke.AddParticles(Game1.ballon[k].X + 60, Game1.ballon[k].Y + 70);
                                        Game1.blacksmoke.AddParticles(Game1.ballon[k].X + 60, Game1.ballon[k].Y + 70);
                                    }






                                }

                            }
                        }





                        // BALLON VITESSE DE DEPLACEMENT
                        if (Game1.ballon[k].etat == 4)
                        {
                            // Rising balloons climb by V and are freed above Y -200.
                            Game1.ballon[k].Y -= Game1.ballon[k].V;

                            if (Game1.ballon[k].Y < -200)
                                Game1.ballon[k].N = 0;
                        }
                        else
                        {
                            // The others move left by V. etat 2 also climbs by V and etat 3 sinks
                            // by V, so those move diagonally.
                            Game1.ballon[k].X -= Game1.ballon[k].V;

                            if (Game1.ballon[k].etat == 2) Game1.ballon[k].Y -= Game1.ballon[k].V;
                            if (Game1.ballon[k].etat == 3) Game1.ballon[k].Y += Game1.ballon[k].V;

                            // The lower cutoff is Y 920, well below the 720 used for dust and
                            // enemies, so sinking balloons stay active longer.
                            if (Game1.ballon[k].Y < -200 || Game1.ballon[k].X < -200 || Game1.ballon[k].Y > 920)
                                Game1.ballon[k].N = 0;
                        }
                    }
                }

                // aspiration mode
                if (Game1.aspirateur > 0)
                {
                    // The vacuum, magic and invert timers each lose one per frame and stop at
                    // zero.
                    Game1.aspirateur -= 1;
                }
                // magie mode
                if (Game1.magic > 0)
                {
                    Game1.magic -= 1;
                }
                // invert mode
                if (Game1.invert > 0)
                {
                    Game1.invert -= 1;
                }

                // defillement des portes
                Game1.passx += 2;
                // passx steps by 2 and wraps to 0 after passing 50, giving a 26-frame cycle. Draw
                // uses it to slide the pass sprite across each live good door.
                if (Game1.passx > 50)
                {
                    Game1.passx = 0;
                }




            }



            // Runs on every frame, in or out of play.
            base.Update(gameTime);
        }

        // ajout fleur
        public static void ajout_cool(int x, int y)
        {
            // Claims the first free of the 150 rising-star slots, with the same start values as
            // the inline copies in Update. Nothing happens if all slots are busy.
            for (int i = 0; i < 150; i++)
            {
                if (Game1.cool[i].N == 0)
                {
                    Game1.cool[i].N = 1;
                    Game1.cool[i].X = x;
                    Game1.cool[i].Y = y;
                    Game1.cool[i].Z1 = 69;
                    Game1.cool[i].Z2 = 68;
                    Game1.cool[i].V = 255;
                    break;
                }
            }
        }




        /// <summary>
        /// Claims the first free of 50 flash slots. size becomes both the width and height when it
        /// is drawn, and V starts at full alpha, fading in Update.
        /// </summary>
        public static void ajout_truc50(int size, int x, int y)
        {
            for (int i = 0; i < 50; i++)
            {
                if (Game1.truc50[i].N == 0)
                {
                    Game1.truc50[i].N = 1;
                    Game1.truc50[i].X = x;
                    Game1.truc50[i].Y = y;
                    Game1.truc50[i].Z1 = size;
                    Game1.truc50[i].V = 255;
                    break;
                }
            }
        }

        /// <summary>
        /// Adds at most one dust per call. It enters off the right edge with random height and
        /// drift, at speed 2 plus a random spread bounded by vitmax.
        /// </summary>
        public static void ajout_poussiere(int vitmax)
        {
            // Only the first maxpoussiere slots are searched, so maxpoussiere caps how many dust
            // can exist at once. A cap of 0 adds nothing.
            for (int i = 0; i < Game1.maxpoussiere; i++)
            {
                if (Game1.poussiere[i].N == 0)
                {
                    Game1.poussiere[i].N = 1;
                    Game1.poussiere[i].X = 1280 + (Game1.MyRandom.NextValue(150));
                    Game1.poussiere[i].Y = (Game1.MyRandom.NextValue(650));
                    Game1.poussiere[i].S = Game1.MyRandom.NextValue(3); // direction aléatoire
                    // Animation timing starts fresh, at frame 1 with no carried time.
                    Game1.poussiere[i].V = 2 + (Game1.MyRandom.NextValue(vitmax));
                    Game1.poussiere[i].F = 0;
                    Game1.poussiere[i].R = 1;
                    break;
                }
            }
        }

        /// <summary>
        /// Places a flower in the first free of 50 slots. Its motion and removal happen in Update.
        /// </summary>
        public static void ajout_marguerite(int x, int y)
        {
            for (int i = 0; i < 50; i++)
            {
                if (Game1.fleur[i].N == 0)
                {
                    Game1.fleur[i].N = 1;
                    Game1.fleur[i].X = x;
                    Game1.fleur[i].Y = y;
                    break;
                }
            }
        }

        /// <summary>
        /// Claims one mini-star slot per call at a fixed X of 825, near Y 150. Callers call it six
        /// times to add up to six stars, fewer if slots are full.
        /// </summary>
        public static void addministar()
        {
            for (int i = 0; i < 50; i++)
            {
                if (Game1.ministar[i].N == 0)
                {
                    Game1.ministar[i].N = 1;
                    // T is 2 plus a random draw bounded by 7. That value is read by code outside
                    // this component.
                    Game1.ministar[i].X = 825;
                    Game1.ministar[i].Y = 150 + (Game1.MyRandom.NextValue(20));
                    Game1.ministar[i].T = 2 + (Game1.MyRandom.NextValue(7));
                    break;
                }
            }
        }


        /// <summary>
        /// Draws bonus, debris, stars, dust, flowers, flashes, balloons and doors, in that order
        /// and in one batch. Later items are drawn over earlier ones.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            if (Game1.gamestate == Game1.Gamestate.jeu)
            {
                Int32 a, c, d, e, f, g;
            // Deferred order keeps the call order, and NonPremultiplied blending treats the alpha
            // in each Color as straight alpha. For example, the halos at 95 come out partly
            // see-through.
            jeu.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);


                // DRAW BONUS
                if (Game1.bonus == 1)
                {
                    // The icon follows the bonus kind and is drawn at the same 70 by 71 box used
                    // for its hit test.
                    if (Game1.bonust == 1)
                    {
                        jeu.Draw(Game1.txt_bonus1, new Rectangle(Game1.bonusx, Game1.bonusy, 70, 71), new Color(255, 255, 255, 255));
                    }

                    if (Game1.bonust == 2)
                    {
                        jeu.Draw(Game1.txt_bonus2, new Rectangle(Game1.bonusx, Game1.bonusy, 70, 71), new Color(255, 255, 255, 255));
                    }
                    if (Game1.bonust == 3)
                    {
                        jeu.Draw(Game1.txt_bonus3, new Rectangle(Game1.bonusx, Game1.bonusy, 70, 71), new Color(255, 255, 255, 255));
                    }
                    if (Game1.bonust == 4)
                    {
                        jeu.Draw(Game1.txt_bonus4, new Rectangle(Game1.bonusx, Game1.bonusy, 70, 71), new Color(255, 255, 255, 255));
                    }
                    if (Game1.bonust == 5)
                    {
                        jeu.Draw(Game1.txt_bonus5, new Rectangle(Game1.bonusx, Game1.bonusy, 70, 71), new Color(255, 255, 255, 255));
                    }
                    if (Game1.bonust == 6)
                    {
                        jeu.Draw(Game1.txt_bonus6, new Rectangle(Game1.bonusx, Game1.bonusy, 70, 71), new Color(255, 255, 255, 255));
                    }

                    // The 128-pixel ring is shifted 29 left so that it sits centred on the 70-wide
                    // icon (35 − 64 = −29).
                    jeu.Draw(Game1.txt_bonus_tour, new Rectangle(Game1.bonusx - 29, Game1.bonusy - 24, 128, 128), new Color(255, 255, 255, 255));
                }


                // DRAW DECHETS

                for (a = 0; a < 150; a++)
                {



                    // Each debris sprite is drawn at a fixed per-type size. The texture's own size
                    // is kept in taille_tex and taille_texX to place the halo, letter and pips
                    // below.
                    if (Game1.enemi[a].N == 1)
            {
                        if (Game1.enemi[a].T == 1)
                        {
                            jeu.Draw(Game1.txt_poub1, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 40, 62), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub1.Height;
                            Game1.taille_texX = Game1.txt_poub1.Width;

                        }

                        if (Game1.enemi[a].T == 2)
                        {
                            jeu.Draw(Game1.txt_poub2, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 75, 72), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub2.Height;
                            Game1.taille_texX = Game1.txt_poub2.Width;

                        }

                        if (Game1.enemi[a].T == 3)
                        {
                            jeu.Draw(Game1.txt_poub3, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 45, 84), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub3.Height;
                            Game1.taille_texX = Game1.txt_poub3.Width;

                        }

                        if (Game1.enemi[a].T == 4)
                        {
                            jeu.Draw(Game1.txt_poub4, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 62, 34), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub4.Height;
                            Game1.taille_texX = Game1.txt_poub4.Width;

                        }

                        if (Game1.enemi[a].T == 5)
                        {
                            jeu.Draw(Game1.txt_poub5, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 49, 49), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub5.Height;
                            Game1.taille_texX = Game1.txt_poub5.Width;

                        }

                        if (Game1.enemi[a].T == 6)
                        {
                            jeu.Draw(Game1.txt_poub6, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 46, 42), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub6.Height;
                            Game1.taille_texX = Game1.txt_poub6.Width;

                        }

                        if (Game1.enemi[a].T == 7)
                        {
                            jeu.Draw(Game1.txt_poub7, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 165, 203), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub7.Height;
                            Game1.taille_texX = Game1.txt_poub7.Width;
                        }


                        if (Game1.enemi[a].T == 8)
                        {
                            jeu.Draw(Game1.txt_poub8, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 49, 61), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub8.Height;
                            Game1.taille_texX = Game1.txt_poub8.Width;
                        }

                        if (Game1.enemi[a].T == 9)
                        {
                            jeu.Draw(Game1.txt_poub9, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 250, 258), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub9.Height;
                            Game1.taille_texX = Game1.txt_poub9.Width;
                        }

                        if (Game1.enemi[a].T == 10)
                        {
                            jeu.Draw(Game1.txt_poub10, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 150, 188), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub10.Height;
                            Game1.taille_texX = Game1.txt_poub10.Width;
                        }

                        if (Game1.enemi[a].T == 11)
                        {
                            jeu.Draw(Game1.txt_poub11, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 100, 62), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub11.Height;
                            Game1.taille_texX = Game1.txt_poub11.Width;
                        }

                        if (Game1.enemi[a].T == 12)
                        {
                            jeu.Draw(Game1.txt_poub12, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 100, 100), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub12.Height;
                            Game1.taille_texX = Game1.txt_poub12.Width;
                        }

                        if (Game1.enemi[a].T == 13)
                        {
                            jeu.Draw(Game1.txt_poub13, new Rectangle(Game1.enemi[a].X, Game1.enemi[a].Y, 88, 106), new Color(255, 255, 255, 255));
                            Game1.taille_tex = Game1.txt_poub13.Height;
                            Game1.taille_texX = Game1.txt_poub13.Width;
                        }





                        // TYPES D'OBJETS
                        if (Game1.enemi[a].R == 1)
                        {
                            // The halo is four times the texture size and starts 1.5 sizes up and
                            // left, so it is centred on a sprite drawn at texture size. Example:
                            // width 40 gives X − 60 and width 160, centred at X + 20.
                            jeu.Draw(Game1.txt_green, new Rectangle(Game1.enemi[a].X - ((3 * Game1.taille_texX) / 2), Game1.enemi[a].Y - ((3 * Game1.taille_tex) / 2), Game1.taille_texX * 4, Game1.taille_tex * 4), new Color(255, 255, 255, 95));
                            // The letter goes under the sprite, starting one letter width left of
                            // the sprite's middle. The halo colour and letter together show which
                            // shot type, by R, destroys this debris.
                            jeu.Draw(Game1.txt_A, new Rectangle(Game1.enemi[a].X + (Game1.taille_texX / 2 - Game1.txt_A.Width), Game1.enemi[a].Y + Game1.taille_tex, 30, 30), new Color(255, 255, 255, 255));
                        
                        }

                        if (Game1.enemi[a].R == 2)
                        {
                            jeu.Draw(Game1.txt_blue, new Rectangle(Game1.enemi[a].X - ((3 * Game1.taille_texX) / 2), Game1.enemi[a].Y - ((3 * Game1.taille_tex) / 2), Game1.taille_texX * 4, Game1.taille_tex * 4), new Color(255, 255, 255, 95));
                            jeu.Draw(Game1.txt_X, new Rectangle(Game1.enemi[a].X + (Game1.taille_texX / 2 - Game1.txt_X.Width), Game1.enemi[a].Y + Game1.taille_tex, 30, 30), new Color(255, 255, 255, 255));
                        
                        }

                        if (Game1.enemi[a].R == 3)
                        {
                            jeu.Draw(Game1.txt_red, new Rectangle(Game1.enemi[a].X - ((3 * Game1.taille_texX) / 2), Game1.enemi[a].Y - ((3 * Game1.taille_tex) / 2), Game1.taille_texX * 4, Game1.taille_tex * 4), new Color(255, 255, 255, 95));
                            jeu.Draw(Game1.txt_B, new Rectangle(Game1.enemi[a].X + (Game1.taille_texX / 2 - Game1.txt_B.Width), Game1.enemi[a].Y + Game1.taille_tex, 30, 30), new Color(255, 255, 255, 255));
                        
                        }

                        // Pips run from 1 to GR − 1, so they show the hits remaining beyond the
                        // last one. GR 5 shows four pips 11 pixels apart, and GR 1 shows none.
                        if (Game1.enemi[a].GR > 0)
                        {
                            for (g = 1; g < Game1.enemi[a].GR; g++)
                            {
                                jeu.Draw(Game1.txt_life, new Rectangle(Game1.enemi[a].X + (Game1.taille_texX / 2 - Game1.txt_B.Width) + (g * 11), Game1.enemi[a].Y, 10, 9), new Color(255, 255, 255, 255));
                            }
                        }






                        
                    }
                }



                // DRAW ETOILE ROUGES                     //255=ok
                for (c = 0; c < 150; c++)
                {
                    if (Game1.cool[c].N == 1)
                    {
                        // Stars draw at their growing Z1 by Z2 size, with V as alpha. Update frees
                        // them before V can drop below 5.
                        jeu.Draw(Game1.txt_etoilered, new Rectangle(Game1.cool[c].X, Game1.cool[c].Y, Game1.cool[c].Z1, Game1.cool[c].Z2), new Color((Byte)255, (Byte)255, (Byte)255, (Byte)Game1.cool[c].V));
                    }
                }
                        


                // DRAW POUSSIERES
                for (d = 0; d < 50; d++)
                {
                    if (Game1.poussiere[d].N == 1)
                    {

                        // The dust's mask image is drawn at the same 30 by 29 offset box used for
                        // its hit test.
                        jeu.Draw(Game1.txt_poussieremask, new Rectangle(Game1.poussiere[d].X + 8, Game1.poussiere[d].Y + 7, 30, 29), new Color(255, 255, 255, 255));
                        // The 128-pixel ring is shifted 41 up and left so that it sits roughly
                        // centred on the 45-pixel dust frame.
                        jeu.Draw(Game1.txt_bonus_tour, new Rectangle(Game1.poussiere[d].X - 41, Game1.poussiere[d].Y - 41, 128, 128), new Color(255, 255, 255, 155));
                        // The source rectangle picks animation frame R from a strip of 45-pixel
                        // frames. Example: R 3 reads from X 135.
                        jeu.Draw(Game1.txt_poussiere, new Rectangle(Game1.poussiere[d].X, Game1.poussiere[d].Y, 45, 45), new Rectangle(Game1.poussiere[d].R * 45, 0, 45, 45), new Color(255, 255, 255, 255));
                    }
                }





                // DRAW MARGUERITES & TRUCS 50
                for (e = 0; e < 50; e++)
                {
                    if (Game1.fleur[e].N == 1)
                    {
                        // A 256-pixel glow is centred on the flower's position.
                        jeu.Draw(Game1.txt_bonus_tour2, new Rectangle(Game1.fleur[e].X - 128, Game1.fleur[e].Y - 128, 256, 256), new Color(255, 255, 255, 95));
                        // The origin (35, 33) makes the flower spin by anglee16 around its
                        // position rather than its corner.
                        jeu.Draw(Game1.txt_flower, new Vector2(Game1.fleur[e].X, Game1.fleur[e].Y), null, new Color(255, 255, 255, 255), Game1.anglee16, new Vector2(35, 33), 1f, SpriteEffects.None, 0.5f);
                    }

                    if (Game1.truc50[e].N == 1)
                    {
                        // Flashes draw as a square of their stored size, fading with V.
                        jeu.Draw(Game1.txt_truc50, new Rectangle(Game1.truc50[e].X, Game1.truc50[e].Y, Game1.truc50[e].Z1, Game1.truc50[e].Z1), new Color((Byte)255, (Byte)255, (Byte)255, (Byte)Game1.truc50[e].V));

                    }

                }




                // DRAW BALLON LVL 15
                for (f = 0; f < 30; f++)
                {
                    if (Game1.ballon[f].N == 1)
                    {
                        if (Game1.ballon[f].T == 1)
                        {
                            // Balloon colour follows T. Any value other than 1 is drawn green.
                            jeu.Draw(Game1.txt_ballon_red, new Rectangle(Game1.ballon[f].X, Game1.ballon[f].Y, 100, 169), new Color(255, 255, 255, 255));
                        
                        }
                        else
                        {
                            jeu.Draw(Game1.txt_ballon_green, new Rectangle(Game1.ballon[f].X, Game1.ballon[f].Y, 100, 158), new Color(255, 255, 255, 255));
                        
                        }
                    }
                }



                // DRAW PORTES & PORTILLONS
                for (g = 0; g < 30; g++)
                {
                    // All 30 door slots are drawn, but only slots with N above 0 appear, and
                    // Update fills only the first four.
                    if (Game1.porte[g].N > 0)
                    {
                        // A live good door shows its frame with the pass sprite sliding by passx.
                        // A passed good door shows the empty frame, and every other kind uses the
                        // red frame.
                        if (Game1.porte[g].T == 1)
                        {
                            if (Game1.porte[g].N == 1)
                            {
                                jeu.Draw(Game1.txt_porte, new Rectangle(Game1.porte[g].X, Game1.porte[g].Y, 100, 302), new Color(255, 255, 255, 255));
                                jeu.Draw(Game1.txt_pass, new Rectangle(Game1.porte[g].X - 100 + Game1.passx, Game1.porte[g].Y + 130, 100, 54), new Color(255, 255, 255, 255));
                            }
                            else
                            {
                                jeu.Draw(Game1.txt_porte_vide, new Rectangle(Game1.porte[g].X, Game1.porte[g].Y, 100, 302), new Color(255, 255, 255, 255));
                            }
                        }
                        else
                        {
                            jeu.Draw(Game1.txt_porte_red, new Rectangle(Game1.porte[g].X, Game1.porte[g].Y, 100, 302), new Color(255, 255, 255, 255));
                        }

                        if (Game1.porte[g].T == 1)
                        {
                            // The head star spins by anglee16 about origin (88, 92), placed at the
                            // door's top middle.
                            jeu.Draw(Game1.txt_tetestar, new Vector2(Game1.porte[g].X + 50, Game1.porte[g].Y + 30), null, new Color(255, 255, 255, 255), Game1.anglee16, new Vector2(88, 92), 1f, SpriteEffects.None, 0.5f);
                        }
                        else
                        {
                            jeu.Draw(Game1.txt_tetestar_red, new Vector2(Game1.porte[g].X + 50, Game1.porte[g].Y + 30), null, new Color(255, 255, 255, 255), Game1.anglee16, new Vector2(88, 92), 1f, SpriteEffects.None, 0.5f);
                        }

                    }
                }



                // Ends the batch opened above. Without it nothing queued in this frame is drawn.
                jeu.End();

            }

        }

        /// <summary>
        /// Private random helper with one shared generator, created once by the static constructor.
        /// </summary>
        private static class MyRandomGenerator
        {
            private static System.Random rnd;

            /// <summary>
            /// Seeded by the default System.Random constructor, so each run gives a different
            /// sequence.
            /// </summary>
            static MyRandomGenerator()
            {
                rnd = new System.Random();
            }

            /// <summary>
            /// Returns a value from 1 to max inclusive, because Next's upper bound is exclusive and
            /// one is added. Example: max 3 gives 1, 2 or 3. A max of 0 gives 1, and a negative max
            /// makes Next throw.
            /// </summary>
            public static int NextValue(int max)
            {
                return rnd.Next(0, max) + 1;
            }
        }
    }
}
