/*
 * Loads the game's sprites, fonts and pixel-data copies into static fields of Game1, then runs the
 * per-frame logic and drawing for three screens picked by Game1.gamestate: the pause screen
 * (stage), play (jeu) and the demo screen. Update and Draw both test the state with separate if
 * statements rather than else-if, so a state change made early in Update can be acted on by a
 * later block in the same frame. Almost all state is shared through Game1 statics, and
 * Game1.pauseclavier acts as an input lock: any accepted menu press sets it to 20, and every menu
 * check needs it at 0. Initialize must run before Draw because it creates the SpriteBatch, and
 * LoadContent must run before Draw because it fills the textures that Draw reads.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace Packito
{
    /// <summary>
    /// Game component for the hero and the in-game HUD; it also owns the pause, game-over and demo
    /// screens. Update changes Game1's shared static state, and Draw only reads that state, apart
    /// from Game1.txt_miniptempo.
    /// </summary>
    public class heros : DrawableGameComponent
    {
        /// <summary>
        /// Kept from the constructor: Initialize uses m_graphics to build the SpriteBatch, and
        /// LoadContent uses m_content for every asset.
        /// </summary>
        GraphicsDeviceManager m_graphics;
        Game1 m_game;
        ContentManager m_content;

        /// <summary>
        /// Single SpriteBatch used by every Draw branch; each branch makes its own Begin/End pair.
        /// </summary>
        SpriteBatch hero;
        /// <summary>
        /// Smoke-trail texture drawn once for each particle in part; it is the only texture from
        /// LoadContent kept in this class instead of in Game1.
        /// </summary>
        Texture2D txtherofume;
        /// <summary>
        /// Added to each particle's speed every frame; Initialize sets it to 1.
        /// </summary>
        public static float gravity;
        /// <summary>
        /// Scales the random vertical drift (xoff) given to particles; Initialize sets it to 5.
        /// </summary>
        public static float strength;

        /// <summary>
        /// Fonts loaded in LoadContent. font1 draws score, level, combo and countdowns; font2 draws
        /// pause, game-over and demo text; font3 draws the level name; font4 draws the HUD
        /// multiplier and the container counter; font5 draws the game-over score.
        /// </summary>
        public static SpriteFont font1;
        public static SpriteFont font2;
        public static SpriteFont font3;
        public static SpriteFont font4;
        public static SpriteFont font5;

        /// <summary>
        /// One smoke particle behind the hero. Each frame X falls by speed, speed grows by gravity
        /// minus velocity, Y moves by xoff, and color (used as the alpha byte in Draw) drops by 20.
        /// </summary>
        public struct Particle
        {
            public float X;
            public float Y;
            public float velocity;
            public float speed;
            public float xoff;
            public int color;
            public float heat;
            public int tpart;
        }

        /// <summary>
        /// Pool of smoke particles; Initialize, Update and Draw all loop over indices 1 through 49.
        /// </summary>
        Particle[] part = new Particle[350];
        System.Random rnd = new Random((int)DateTime.Now.Ticks);

        /// <summary>
        /// Only stores references. No device or content work happens until Initialize and
        /// LoadContent run.
        /// </summary>
        public heros(Game1 game, ContentManager content, GraphicsDeviceManager graphics)
            : base(game)
        {
            m_game = game;
            m_content = content;
            m_graphics = graphics;
        }

        /// <summary>
        /// Creates the SpriteBatch and seeds the particles. XNA's DrawableGameComponent.Initialize
        /// calls LoadContent, so base.Initialize at the end is what triggers all asset loading.
        /// </summary>
        public override void Initialize()
        {
            hero = new SpriteBatch(m_graphics.GraphicsDevice);

            // These statics are public, so resetting them here overrides any value set before the
            // component is initialized.
            gravity = 1;
            strength = 5;
            // Seeds at X = -100, which is past the -64 cutoff in Update, so on the first play
            // frame every particle is respawned at the hero and these starting values are
            // replaced.
            for (int i = 1; i < 50; i++)
            {
                part[i].X = -100;
                part[i].Y = 200;
                // Sum of a negative and a positive random term, both scaled by strength, so the
                // initial drift can go either way.
                part[i].xoff = ((Game1.MyRandom.NextValue(100) / 400) * -strength) + ((Game1.MyRandom.NextValue(100) / 400) * strength);
                part[i].velocity = .2f;
                part[i].speed = (Game1.MyRandom.NextValue(100) / 100) * 10;
                part[i].color = 255;
            }
            base.Initialize();

        }
        /// <summary>
        /// Loads every texture and font into Game1 statics. For sprites whose pixels must be read
        /// on the CPU, it also copies the pixels into a Color array. GetData needs the array length
        /// to equal Width × Height, in row-major order; for example, a 60×45 texture needs 2700
        /// entries.
        /// </summary>
        protected override void LoadContent()
        {
            Game1.txt_packitont = m_content.Load<Texture2D>("Sprites_good\\packitont");
            Game1.txt_combo10 = m_content.Load<Texture2D>("Sprites\\x10");
            Game1.txt_hero = m_content.Load<Texture2D>("Sprites_good\\packito");
            // The hero's pixels are kept in Game1.heroData alongside the texture.
            Game1.heroData = new Color[Game1.txt_hero.Width * Game1.txt_hero.Height];
            Game1.txt_hero.GetData(Game1.heroData);
            // The mask gets both a texture and a pixel copy in Game1.masqueData.
            Game1.masque = m_content.Load<Texture2D>("Sprites_good\\masque");
            Game1.masqueData = new Color[Game1.masque.Width * Game1.masque.Height];
            Game1.masque.GetData(Game1.masqueData);

            // Stored locally because only this class's particle drawing uses it.
            txtherofume = m_content.Load<Texture2D>("Sprites_good\\herofume");
            Game1.txt_halo1 = m_content.Load<Texture2D>("Sprites_good\\halo1");

            Game1.txt_hud1 = m_content.Load<Texture2D>(@"hud\hud1");
            Game1.txt_hud2 = m_content.Load<Texture2D>(@"hud\minib");
            Game1.txt_hud3 = m_content.Load<Texture2D>(@"hud\hud2");

            Game1.txt_A = m_content.Load<Texture2D>(@"Sprites\A");
            Game1.txt_B = m_content.Load<Texture2D>(@"Sprites\B");
            Game1.txt_X = m_content.Load<Texture2D>(@"Sprites\X");

            Game1.txt_getready = m_content.Load<Texture2D>(@"menus\letsplay");

            // Loads the same asset name as txt_green below. ContentManager caches by asset name,
            // so both fields end up holding one texture.
            Game1.txt_truc50 = m_content.Load<Texture2D>(@"Sprites\vert");

            Game1.txt_level = m_content.Load<Texture2D>("hud\\level");
            Game1.txt_level2 = m_content.Load<Texture2D>("hud\\level2");

            //tirs
            Game1.txt_tirA = m_content.Load<Texture2D>(@"Sprites\main_verte");
            // Pixel copies for the three projectile sprites, in the same order as projectile types
            // 1 (A), 2 (B) and 3 (X) in Draw.
            Game1.mainData1 = new Color[Game1.txt_tirA.Width * Game1.txt_tirA.Height];
            Game1.txt_tirA.GetData(Game1.mainData1);
            Game1.txt_tirB = m_content.Load<Texture2D>(@"Sprites\main_rouge");
            Game1.mainData2 = new Color[Game1.txt_tirB.Width * Game1.txt_tirB.Height];
            Game1.txt_tirB.GetData(Game1.mainData2);
            Game1.txt_tirX = m_content.Load<Texture2D>(@"Sprites\main_bleu");
            Game1.mainData3 = new Color[Game1.txt_tirX.Width * Game1.txt_tirX.Height];
            Game1.txt_tirX.GetData(Game1.mainData3);

            Game1.txt_green = m_content.Load<Texture2D>(@"Sprites\vert");
            Game1.txt_blue = m_content.Load<Texture2D>(@"Sprites\bleu");
            Game1.txt_red = m_content.Load<Texture2D>(@"Sprites\rouge");
            Game1.txt_life = m_content.Load<Texture2D>(@"Sprites\life");

            Game1.txt_porte = m_content.Load<Texture2D>(@"Sprites\porte");
            Game1.txt_porte_red = m_content.Load<Texture2D>(@"Sprites\portered");
            Game1.txt_porte_vide = m_content.Load<Texture2D>(@"Sprites\portevide");

            Game1.txt_pass = m_content.Load<Texture2D>(@"Sprites\pass");

            // Thirteen falling-object textures, txt_poub1 to txt_poub13. Each is paired with an
            // alienData array holding its pixels.
            Game1.txt_poub1 = m_content.Load<Texture2D>(@"Sprites\apple1");
            Game1.alienData1 = new Color[Game1.txt_poub1.Width * Game1.txt_poub1.Height];
            Game1.txt_poub1.GetData(Game1.alienData1);

            Game1.txt_poub2 = m_content.Load<Texture2D>(@"Sprites\carton1");
            Game1.alienData2 = new Color[Game1.txt_poub2.Width * Game1.txt_poub2.Height];
            Game1.txt_poub2.GetData(Game1.alienData2);

            Game1.txt_poub3 = m_content.Load<Texture2D>(@"Sprites\carton2");
            Game1.alienData3 = new Color[Game1.txt_poub3.Width * Game1.txt_poub3.Height];
            Game1.txt_poub3.GetData(Game1.alienData3);

            Game1.txt_poub4 = m_content.Load<Texture2D>(@"Sprites\apple2");
            Game1.alienData4 = new Color[Game1.txt_poub4.Width * Game1.txt_poub4.Height];
            Game1.txt_poub4.GetData(Game1.alienData4);

            Game1.txt_poub5 = m_content.Load<Texture2D>(@"Sprites\fer1");
            Game1.alienData5 = new Color[Game1.txt_poub5.Width * Game1.txt_poub5.Height];
            Game1.txt_poub5.GetData(Game1.alienData5);

            Game1.txt_poub6 = m_content.Load<Texture2D>(@"Sprites\fer2");
            Game1.alienData6 = new Color[Game1.txt_poub6.Width * Game1.txt_poub6.Height];
            Game1.txt_poub6.GetData(Game1.alienData6);

            Game1.txt_poub7 = m_content.Load<Texture2D>(@"Sprites\gros1");
            Game1.alienData7 = new Color[Game1.txt_poub7.Width * Game1.txt_poub7.Height];
            Game1.txt_poub7.GetData(Game1.alienData7);

            Game1.txt_poub8 = m_content.Load<Texture2D>(@"Sprites\apple3");
            Game1.alienData8 = new Color[Game1.txt_poub8.Width * Game1.txt_poub8.Height];
            Game1.txt_poub8.GetData(Game1.alienData8);

            Game1.txt_poub9 = m_content.Load<Texture2D>(@"Sprites\fer3");
            Game1.alienData9 = new Color[Game1.txt_poub9.Width * Game1.txt_poub9.Height];
            Game1.txt_poub9.GetData(Game1.alienData9);

            Game1.txt_poub10 = m_content.Load<Texture2D>(@"Sprites\carton3");
            Game1.alienData10 = new Color[Game1.txt_poub10.Width * Game1.txt_poub10.Height];
            Game1.txt_poub10.GetData(Game1.alienData10);

            Game1.txt_poub11 = m_content.Load<Texture2D>(@"Sprites\apple4");
            Game1.alienData11 = new Color[Game1.txt_poub11.Width * Game1.txt_poub11.Height];
            Game1.txt_poub11.GetData(Game1.alienData11);

            Game1.txt_poub12 = m_content.Load<Texture2D>(@"Sprites\apple5");
            Game1.alienData12 = new Color[Game1.txt_poub12.Width * Game1.txt_poub12.Height];
            Game1.txt_poub12.GetData(Game1.alienData12);

            Game1.txt_poub13 = m_content.Load<Texture2D>(@"Sprites\apple6");
            Game1.alienData13 = new Color[Game1.txt_poub13.Width * Game1.txt_poub13.Height];
            Game1.txt_poub13.GetData(Game1.alienData13);


            //sprites collision bonus

            Game1.txt_bonus1 = m_content.Load<Texture2D>("Sprites_good\\bonus1");
            // Six bonus textures, each with its pixel copy in bonusDataN.
            Game1.bonusData1 = new Color[Game1.txt_bonus1.Width * Game1.txt_bonus1.Height];
            Game1.txt_bonus1.GetData(Game1.bonusData1);

            Game1.txt_bonus2 = m_content.Load<Texture2D>("Sprites_good\\bonus2");
            Game1.bonusData2 = new Color[Game1.txt_bonus2.Width * Game1.txt_bonus2.Height];
            Game1.txt_bonus2.GetData(Game1.bonusData2);

            Game1.txt_bonus3 = m_content.Load<Texture2D>("Sprites_good\\bonus3");
            Game1.bonusData3 = new Color[Game1.txt_bonus3.Width * Game1.txt_bonus3.Height];
            Game1.txt_bonus3.GetData(Game1.bonusData3);

            Game1.txt_bonus4 = m_content.Load<Texture2D>("Sprites_good\\bonus4");
            Game1.bonusData4 = new Color[Game1.txt_bonus4.Width * Game1.txt_bonus4.Height];
            Game1.txt_bonus4.GetData(Game1.bonusData4);

            Game1.txt_bonus5 = m_content.Load<Texture2D>("Sprites_good\\bonus5");
            Game1.bonusData5 = new Color[Game1.txt_bonus5.Width * Game1.txt_bonus5.Height];
            Game1.txt_bonus5.GetData(Game1.bonusData5);

            Game1.txt_bonus6 = m_content.Load<Texture2D>("Sprites_good\\bonus6");
            Game1.bonusData6 = new Color[Game1.txt_bonus6.Width * Game1.txt_bonus6.Height];
            Game1.txt_bonus6.GetData(Game1.bonusData6);

            // Sprite that orbits the hero while Game1.magic is positive, with its pixels in
            // magicData.
            Game1.txtmagic = m_content.Load<Texture2D>("Sprites_good\\fouet");
            Game1.magicData = new Color[Game1.txtmagic.Width * Game1.txtmagic.Height];
            Game1.txtmagic.GetData(Game1.magicData);

            // Red and green balloons, each with a pixel array.
            Game1.txt_ballon_red = m_content.Load<Texture2D>("Sprites\\balloon");
            Game1.ballonredData = new Color[Game1.txt_ballon_red.Width * Game1.txt_ballon_red.Height];
            Game1.txt_ballon_red.GetData(Game1.ballonredData);

            Game1.txt_ballon_green = m_content.Load<Texture2D>("Sprites\\balloonv");
            Game1.ballongreenData = new Color[Game1.txt_ballon_green.Width * Game1.txt_ballon_green.Height];
            Game1.txt_ballon_green.GetData(Game1.ballongreenData);

            Game1.txt_aspiro = m_content.Load<Texture2D>("Sprites\\aspiro");
            Game1.txt_aspiro2 = m_content.Load<Texture2D>("Sprites\\aspiro2");
            Game1.txt_drunk = m_content.Load<Texture2D>("Sprites\\drunk");
            // Drawn in place of the normal hero sprite while Game1.invincible is 1.
            Game1.txt_invincible = m_content.Load<Texture2D>("Sprites_good\\packitoinv");
            Game1.txt_tetestar = m_content.Load<Texture2D>("Sprites\\staryel");
            Game1.txt_tetestar_red = m_content.Load<Texture2D>("Sprites\\starred");

            // For this dust sprite, only the separate mask texture's pixels are copied; the
            // visible poussiere texture gets no pixel array.
            Game1.txt_poussiere = m_content.Load<Texture2D>("Sprites\\poussiere");
            Game1.txt_poussieremask = m_content.Load<Texture2D>("Sprites\\poussiere_masque");
            Game1.poussiereData = new Color[Game1.txt_poussieremask.Width * Game1.txt_poussieremask.Height];
            Game1.txt_poussieremask.GetData(Game1.poussiereData);

            // Container HUD textures: frame, fading empty flash, one-pixel fill line and full
            // overlay.
            Game1.txt_combotime = m_content.Load<Texture2D>("decors\\combotime");
            Game1.txt_container = m_content.Load<Texture2D>("Sprites_good\\container");
            Game1.txt_container_vide = m_content.Load<Texture2D>("Sprites_good\\container_vide");
            Game1.txt_rempli = m_content.Load<Texture2D>("Sprites_good\\rempli");
            Game1.txt_full = m_content.Load<Texture2D>("Sprites_good\\full");

            Game1.txt_bonus_tour = m_content.Load<Texture2D>("Sprites_good\\tour");
            Game1.txt_bonus_tour2 = m_content.Load<Texture2D>("Sprites_good\\tour2");

            font1 = m_content.Load<SpriteFont>("SpriteFont1");
            font2 = m_content.Load<SpriteFont>("SpriteFont2");
            font3 = m_content.Load<SpriteFont>("SpriteFont3");
            font4 = m_content.Load<SpriteFont>("SpriteFont4");
            font5 = m_content.Load<SpriteFont>("SpriteFont5");

            // Five debris pictures; Draw picks one from a pouf entry's T value of 1 to 5.
            Game1.txt_minip1 = m_content.Load<Texture2D>("Sprites_good\\mini1");
            Game1.txt_minip2 = m_content.Load<Texture2D>("Sprites_good\\mini2");
            Game1.txt_minip3 = m_content.Load<Texture2D>("Sprites_good\\mini3");
            Game1.txt_minip4 = m_content.Load<Texture2D>("Sprites_good\\mini4");
            Game1.txt_minip5 = m_content.Load<Texture2D>("Sprites_good\\mini5");

            Game1.txt_flower = m_content.Load<Texture2D>("Sprites_good\\flower");

            Game1.txt_pause = m_content.Load<Texture2D>(@"decors\pause");
            Game1.txt_gameover = m_content.Load<Texture2D>(@"menus\gameover");
        }







        /// <summary>
        /// Runs the logic for the current state in a fixed order: pause screen, then play, then
        /// demo. Because the three tests are separate ifs, resuming from pause with B or Start lets
        /// the play block run in that same frame.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Pause screen. The background scrolls one pixel every second frame, because
            // pausescroll counts to 2 and resets. Draw lays decor1, decor2 and decor1 again side
            // by side from scroll, so when scroll passes -2560 the third copy sits at X 0. That is
            // the same picture as scroll 0, which is why scroll can be reset without a visible
            // jump.
            if (Game1.gamestate == Game1.Gamestate.stage)
            {
                Game1.pausescroll++;
                if (Game1.pausescroll == 2)
                {
                    Game1.scroll--;
                    if (Game1.scroll < -2560) { Game1.scroll = 0; }
                    Game1.pausescroll = 0;
                }

                // Every one of the four pads is polled, so any controller can drive the menu.
                for (PlayerIndex Players = PlayerIndex.One; Players <= PlayerIndex.Four; Players++)
                {


                    GamePadState padState = GamePad.GetState(Players);
                    GamePadButtons Buts = padState.Buttons;

                    // B resumes play. pausetir = 10 stops the same held B from firing a type-2
                    // shot at once, because play-mode firing needs pausetir to be 0. pauseclavier
                    // = 20 also blocks the other checks in this loop, including those of later
                    // pads.
                    if (Buts.B == ButtonState.Pressed && Game1.pauseclavier == 0)
                    {
                        Game1.pausetir = 10;
                        Game1.pauseclavier = 20;
                        Game1.gamestate = Game1.Gamestate.jeu;
                    }

                    GamePadState padState2 = GamePad.GetState(Players);
                    GamePadButtons Buts2 = padState2.Buttons;

                    // Y quits to the title flow: music stops immediately and etat_loading is set
                    // to 1 before the state switches to generique.
                    if (Buts2.Y == ButtonState.Pressed && Game1.pauseclavier == 0)
                    {

                        Game1.musique2.Stop(AudioStopOptions.Immediate);
                        Game1.pauseclavier = 20;
                        Game1.etat_loading = 1;
                        Game1.gamestate = Game1.Gamestate.generique;
                    }

                    GamePadState padState2b = GamePad.GetState(Players);
                    GamePadButtons Buts2b = padState2b.Buttons;

                    // Start resumes like B but leaves pausetir alone, so a shot button held at
                    // that moment can fire right away.
                    if (Buts2b.Start == ButtonState.Pressed && Game1.pauseclavier == 0)
                    {
                        Game1.pauseclavier = 20;
                        Game1.gamestate = Game1.Gamestate.jeu;
                    }
                }
                // Keyboard equivalents: P resumes, Escape quits in the same way as pad Y. Both
                // need pauseclavier at 0, so a pad press earlier in this frame blocks them.
                KeyboardState padState3 = Keyboard.GetState();
                if (padState3.IsKeyDown(Keys.P) && Game1.pauseclavier == 0)
                {
                    Game1.pauseclavier = 20;
                    Game1.gamestate = Game1.Gamestate.jeu;
                }


                KeyboardState padState4 = Keyboard.GetState();
                if (padState4.IsKeyDown(Keys.Escape) && Game1.pauseclavier == 0)
                {
                    Game1.musique2.Stop(AudioStopOptions.Immediate);
                    Game1.pauseclavier = 20;
                    Game1.etat_loading = 1;
                    Game1.gamestate = Game1.Gamestate.generique;
                }
            }
            // Main play frame: score text, smoke particles, hero movement and firing, bobbing,
            // projectiles, the get-ready banner, the container, debris, the magic orbit, timed
            // power states and game-over input.
            if (Game1.gamestate == Game1.Gamestate.jeu)
            {

                // Zero-pads the score to eight digits. For example, 4321 falls in the 1000–9999
                // band, giving "0000" + "4321" = "00004321". A negative score, or one of
                // 10,000,000 or more, matches no band, so scorep keeps its previous text.
                if (Game1.score < 10 && Game1.score >= 0) { Game1.scorep = "0000000" + Convert.ToString(Game1.score); }
                if (Game1.score < 100 && Game1.score >= 10) { Game1.scorep = "000000" + Convert.ToString(Game1.score); }
                if (Game1.score < 1000 && Game1.score >= 100) { Game1.scorep = "00000" + Convert.ToString(Game1.score); }
                if (Game1.score < 10000 && Game1.score >= 1000) { Game1.scorep = "0000" + Convert.ToString(Game1.score); }
                if (Game1.score < 100000 && Game1.score >= 10000) { Game1.scorep = "000" + Convert.ToString(Game1.score); }
                if (Game1.score < 1000000 && Game1.score >= 100000) { Game1.scorep = "00" + Convert.ToString(Game1.score); }
                if (Game1.score < 10000000 && Game1.score >= 1000000) { Game1.scorep = "0" + Convert.ToString(Game1.score); }

                // Each frame, speed changes by gravity − velocity = 1 − 0.2 = +0.8, so a particle
                // starting at speed 10 moves left by 10.8, then 11.6, and so on. Alpha falls by 20
                // from 255, so it reaches 15 after 12 frames and -5 on the 13th, which is below 10
                // and triggers a respawn. Because of this, Draw never sees an alpha below 15.
                for (int i = 1; i < 50; i++)
                {
                    part[i].color = part[i].color - 20;
                    part[i].speed = (part[i].speed - part[i].velocity) + gravity;
                    part[i].Y = part[i].Y + part[i].xoff;
                    part[i].X = part[i].X - part[i].speed;
                    if (part[i].X < -64 || part[i].Y < -64 || part[i].Y > 780 || part[i].color < 10)
                    {
                        // Respawns the particle at the hero's position, offset 15 left and 43
                        // down. Its drift is now the sum of two terms that are both multiplied by
                        // +strength, and its speed uses a divisor of 35 instead of 100.
                        part[i].X = (int)Game1.heroxy.X - 15;
                        part[i].Y = (int)Game1.heroxy.Y + 43;
                        part[i].xoff = ((Game1.MyRandom.NextValue(100) / 200) * strength) + ((Game1.MyRandom.NextValue(100) / 200) * strength);
                        part[i].velocity = .2f;
                        part[i].speed = (Game1.MyRandom.NextValue(100) / 35) * 10;
                        part[i].color = 255;
                    }
                }




                // Otherwise move the player position.
                for (PlayerIndex Players = PlayerIndex.One; Players <= PlayerIndex.Four; Players++)
                {
                    // While Game1.englue is non-zero, only movement is blocked; firing and pausing
                    // below still work.
                    if (Game1.englue == 0)
                    {
                        GamePadState padState = GamePad.GetState(Players);
                        // Each direction is tested on its own, so diagonals move both axes, and
                        // two pads pushing the same way each add their own step. When invert is
                        // positive, every direction is swapped. The bound is checked before the
                        // 5-pixel step, so X can end up to 4.99 past 1000 (999 becomes 1004), and
                        // Y can go past 315 in the same way.
                        if (padState.ThumbSticks.Left.X < 0 || padState.DPad.Left == ButtonState.Pressed)
                        {
                            if (Game1.gameover == 0)
                            {
                                if (Game1.invert > 0)
                                {
                                    if (Game1.heroxy.X < 1000) { Game1.heroxy.X += 5; }
                                }
                                else
                                {
                                    if (Game1.heroxy.X > 0) { Game1.heroxy.X = Game1.heroxy.X - 5; }
                                }

                                // Remembers which pad moved the hero last; the vibration code uses
                                // it.
                                Game1.controllingPlayer = Players;

                            }
                        }
                        GamePadState padState2 = GamePad.GetState(Players);
                        if (padState2.ThumbSticks.Left.X > 0 || padState2.DPad.Right == ButtonState.Pressed)
                        {
                            if (Game1.gameover == 0)
                            {
                                if (Game1.invert > 0)
                                {
                                    if (Game1.heroxy.X > 0) { Game1.heroxy.X = Game1.heroxy.X - 5; }
                                }
                                else
                                {
                                    if (Game1.heroxy.X < 1000) { Game1.heroxy.X += 5; }
                                }

                                Game1.controllingPlayer = Players;
                            }
                        }


                        GamePadState padState3 = GamePad.GetState(Players);
                        if (padState3.ThumbSticks.Left.Y > 0 || padState3.DPad.Up == ButtonState.Pressed)
                        {
                            if (Game1.gameover == 0)
                            {
                                if (Game1.invert > 0)
                                {
                                    if (Game1.heroxy.Y < 315) { Game1.heroxy.Y = Game1.heroxy.Y + 5; }
                                }
                                else
                                {
                                    if (Game1.heroxy.Y > 0) { Game1.heroxy.Y = Game1.heroxy.Y - 5; }
                                }
                                Game1.controllingPlayer = Players;
                            }
                        }



                        if (GamePad.GetState(Players).ThumbSticks.Left.Y < 0 || GamePad.GetState(Players).DPad.Down == ButtonState.Pressed)
                        {
                            if (Game1.gameover == 0)
                            {
                                if (Game1.invert > 0)
                                {
                                    if (Game1.heroxy.Y > 0) { Game1.heroxy.Y = Game1.heroxy.Y - 5; }
                                }
                                else
                                {
                                    if (Game1.heroxy.Y < 315) { Game1.heroxy.Y = Game1.heroxy.Y + 5; }
                                }
                                Game1.controllingPlayer = Players;
                            }
                        }
                    }
                    GamePadState padState4 = GamePad.GetState(Players);
                    GamePadButtons Buts = padState4.Buttons;

                    // A, B and X fire projectile types 1, 2 and 3. A successful affecte_tir sets
                    // pausetir to 15, so any later button or pad checked in this same frame cannot
                    // also fire. A is checked first, so it wins over B and X.
                    if (Buts.A == ButtonState.Pressed && Game1.pausetir == 0 && Game1.gameover == 0)
                    {
                        affecte_tir(1);
                    }

                    GamePadState padState5 = GamePad.GetState(Players);
                    GamePadButtons Buts2 = padState5.Buttons;

                    if (Buts2.B == ButtonState.Pressed && Game1.pausetir == 0 && Game1.gameover == 0)
                    {
                        affecte_tir(2);
                    }

                    GamePadState padState5b = GamePad.GetState(Players);
                    GamePadButtons Buts2b = padState5b.Buttons;

                    if (Buts2b.X == ButtonState.Pressed && Game1.pausetir == 0 && Game1.gameover == 0)
                    {
                        affecte_tir(3);
                    }

                    GamePadState padState6 = GamePad.GetState(Players);
                    GamePadButtons Buts3 = padState6.Buttons;

                    // Start opens the pause screen; this does not work during game over.
                    if (Buts3.Start == ButtonState.Pressed && Game1.pauseclavier == 0 && Game1.gameover == 0)
                    {
                        Game1.pauseclavier = 20;
                        Game1.gamestate = Game1.Gamestate.stage;
                    }



                } // fin du selecteur de joueur

                // tempor is the hero's Y minus a sine wobble of up to 10 pixels, minus 5. astero
                // is 230 plus a wobble of up to 3 pixels. ballo runs from 0 to 54 and then wraps.
                // When ballo is 0, the sine is 0, so tempor = Y − 5 and astero = 230.
                Game1.tempor = (int)Game1.heroxy.Y - (int)(10 * Math.Sin(Game1.ballo * 3.14 * 70)) - 5;
                Game1.astero = 235 + (int)(3 * Math.Sin(Game1.ballo * 3.14 * 70)) - 5;
                Game1.ballo += 1;
                if (Game1.ballo >= 55) { Game1.ballo = 0; }
                // Small smoke puff at the hero, using the same Y + tempor offset that Draw uses
                // for the hero sprite.
                Game1.smokemini.AddParticles((int)Game1.heroxy.X + 20, (int)Game1.heroxy.Y + Game1.tempor + 78);


                // Update tirs
                for (int g = 0; g < 25; g++)
                {
                    if (Game1.tirs[g].N == 1)
                    {
                        Game1.tirs[g].X = Game1.tirs[g].X + 15;
                        if (Game1.tirs[g].X > 1280) { Game1.tirs[g].N = 0; }
                    }
                }

                // Runs both motors at full strength on the pad that last moved the hero while
                // Game1.vibration is positive.
                if (Game1.vibration > 0)
                {
                    GamePad.SetVibration(Game1.controllingPlayer, 1f, 1f);
                }


                // Get-ready banner in stages. At 0 it slides up and left by (11, 8) until Y drops
                // below 90. At 1 it holds for 100 frames and plays the "letsplay" cue at frame 20.
                // At 2 it slides back until X passes 1280. At 3 it is gone, because Draw shows it
                // only while getready is below 3. Since these are separate ifs, each new stage
                // starts in the same frame as the change.
                if (Game1.getready == 0)
                {
                    Game1.getreadyx = Game1.getreadyx - 11;
                    Game1.getreadyy = Game1.getreadyy - 8;
                    if (Game1.getreadyy < 90) { Game1.getready = 1; }
                }
                if (Game1.getready == 1)
                {
                    Game1.getreadyp++;
                    if (Game1.getreadyp == 20) { Game1.sound.PlayCue("letsplay"); }
                    if (Game1.getreadyp > 100) { Game1.getready = 2; }
                }
                if (Game1.getready == 2)
                {
                    Game1.getreadyx = Game1.getreadyx + 11;
                    Game1.getreadyy = Game1.getreadyy + 8;
                    if (Game1.getreadyx > 1280) { Game1.getready = 3; }
                }


                // Container full at 50 or more. The "raid0" cue is requested every frame it stays
                // full. videpoub counts down once every 26 frames, because videpoubpause must
                // exceed 25; a start value of 3 therefore runs out after about 78 frames. Running
                // out forces the emptying with debris, smoke and an explosion, and removes 10 +
                // level from barre_good, but only when barre_good is above 10. For example, at
                // level 2, barre_good 50 becomes 38.
                if (Game1.container >= 50)
                {
                    Game1.sound.PlayCue("raid0");
                    Game1.videpoubpause++;
                    if (Game1.videpoubpause > 25)
                    {
                        Game1.videpoubpause = 0;
                        Game1.videpoub = Game1.videpoub - 1;
                        if (Game1.videpoub <= 0)
                        {
                            Game1.videon = 0;
                            Game1.container = 0;
                            poufpouf();
                            Game1.smoke.AddParticles(437, 85);
                            Game1.explosion.AddParticles(437, 85);
                            Game1.sound.PlayCue("explode");

                            if (Game1.barre_good > 10) { Game1.barre_good = Game1.barre_good - (10 + Game1.level); }
                        }

                    }

                    for (PlayerIndex Players = PlayerIndex.One; Players <= PlayerIndex.Four; Players++)
                    {


                        GamePadState padState = GamePad.GetState(Players);
                        GamePadButtons Buts = padState.Buttons;

                        // Pad Y or keyboard Y empties the container early, but only while videon
                        // is 1. This resets the countdown, starts the 255-step fade of the
                        // empty-container flash and moves echelle up by 60 while it is below 250.
                        if (Buts.Y == ButtonState.Pressed || Keyboard.GetState().IsKeyDown(Keys.Y))
                        {
                            if (Game1.videon == 1)
                            {

                                Game1.container = 0;
                                Game1.videon = 0;
                                Game1.videpoubpause = 0;
                                Game1.videcont = 255;
                                Game1.sound.PlayCue("wooshin");
                                if (Game1.echelle < 250) { Game1.echelle += 60; }
                            }
                        }
                    }
                }


                // Moves active debris by V pixels along the direction in S: 1 up-left, 2 up-right,
                // 3 down-right, 4 down-left, 5 left, 6 right, 7 up, 8 down. A piece leaving the
                // 1280×720 area, with some margin, frees its slot. A slot whose S is outside 1 to
                // 8 does not move.
                for (int i = 0; i < 25; i++)
                {
                    if (Game1.pouf[i].N == 1)
                    {
                        if (Game1.pouf[i].S == 1)
                        {
                            Game1.pouf[i].X = Game1.pouf[i].X - Game1.pouf[i].V;
                            Game1.pouf[i].Y = Game1.pouf[i].Y - Game1.pouf[i].V;
                        }
                        if (Game1.pouf[i].S == 2)
                        {
                            Game1.pouf[i].X = Game1.pouf[i].X + Game1.pouf[i].V;
                            Game1.pouf[i].Y = Game1.pouf[i].Y - Game1.pouf[i].V;
                        }
                        if (Game1.pouf[i].S == 3)
                        {
                            Game1.pouf[i].X = Game1.pouf[i].X + Game1.pouf[i].V;
                            Game1.pouf[i].Y = Game1.pouf[i].Y + Game1.pouf[i].V;
                        }
                        if (Game1.pouf[i].S == 4)
                        {
                            Game1.pouf[i].X = Game1.pouf[i].X - Game1.pouf[i].V;
                            Game1.pouf[i].Y = Game1.pouf[i].Y + Game1.pouf[i].V;
                        }
                        if (Game1.pouf[i].S == 5)
                        {
                            Game1.pouf[i].X = Game1.pouf[i].X - Game1.pouf[i].V;
                        }
                        if (Game1.pouf[i].S == 6)
                        {
                            Game1.pouf[i].X = Game1.pouf[i].X + Game1.pouf[i].V;
                        }
                        if (Game1.pouf[i].S == 7)
                        {
                            Game1.pouf[i].Y = Game1.pouf[i].Y - Game1.pouf[i].V;
                        }
                        if (Game1.pouf[i].S == 8)
                        {
                            Game1.pouf[i].Y = Game1.pouf[i].Y + Game1.pouf[i].V;
                        }
                        if (Game1.pouf[i].X < -20 || Game1.pouf[i].X > 1280 || Game1.pouf[i].Y < -50 || Game1.pouf[i].Y > 720)
                        {
                            Game1.pouf[i].N = 0;
                        }

                    }
                }


                // One step per frame of the fade that Draw uses as the alpha for the
                // empty-container flash.
                if (Game1.videcont > 0) { Game1.videcont--; }


                // While magic is active, the sprite circles the hero at radius 150, centred 50
                // pixels right of the hero and at the hero's bobbing Y. ballotempo advances by 70
                // each frame and feeds the cos/sin angle. A yellow smoke puff is emitted every 11
                // frames, when magicp passes 10 and resets.
                if (Game1.magic > 0)
                {
                    Game1.magicx = (int)Game1.heroxy.X + (int)(150 * Math.Cos(Game1.ballotempo * 2f * 3.14)) + 50;
                    Game1.magicy = (int)Game1.heroxy.Y + (int)(150 * Math.Sin(Game1.ballotempo * 2f * 3.14)) + Game1.tempor;
                    Game1.ballotempo += 0.07f * 1000f;
                    Game1.magicp++;
                    if (Game1.magicp > 10)
                    {
                        Game1.yellowsmoke.AddParticles(Game1.magicx, Game1.magicy);
                        Game1.magicp = 0;
                    }
                }



                // Fire-block timer. bloquetirp2 counts down in units of 25 frames, so a value of 3
                // lasts 75 frames, and the block clears when it reaches 0. Draw shows the
                // remaining units above the hero.
                if (Game1.bloquetir == 1)
                {
                    Game1.bloquetirp++;
                    if (Game1.bloquetirp == 25)
                    {
                        Game1.bloquetirp2--;
                        Game1.bloquetirp = 0;
                    }
                    if (Game1.bloquetirp2 <= 0) { Game1.bloquetir = 0; }
                }

                // Invincibility timer, counted the same way but in units of 35 frames.
                if (Game1.invincible == 1)
                {
                    Game1.invinciblep++;
                    if (Game1.invinciblep == 35)
                    {
                        Game1.invinciblep2--;
                        Game1.invinciblep = 0;
                    }
                    if (Game1.invinciblep2 <= 0) { Game1.invincible = 0; }
                }



                // On the game-over screen, B from any pad stops the music, clears gameover and
                // returns to the title flow.
                if (Game1.gameover == 1 && Game1.pauseclavier == 0)
                {
                    for (PlayerIndex Players = PlayerIndex.One; Players <= PlayerIndex.Four; Players++)
                    {

                        GamePadState padState = GamePad.GetState(Players);
                        GamePadButtons Buts = padState.Buttons;

                        if (Buts.B == ButtonState.Pressed)
                        {
                            Game1.pauseclavier = 20;
                            Game1.musique2.Stop(AudioStopOptions.Immediate);
                            Game1.etat_loading = 1;
                            Game1.gameover = 0;
                            Game1.gamestate = Game1.Gamestate.generique;
                        }
                    }
                }
            }


            // Demo screen: B from any pad leaves in the same way as from game over.
            if (Game1.gamestate == Game1.Gamestate.demo && Game1.pauseclavier == 0)
            {
                for (PlayerIndex Players = PlayerIndex.One; Players <= PlayerIndex.Four; Players++)
                {
                    GamePadState padState = GamePad.GetState(Players);
                    GamePadButtons Buts = padState.Buttons;

                    if (Buts.B == ButtonState.Pressed)
                    {
                        Game1.pauseclavier = 20;
                        Game1.musique2.Stop(AudioStopOptions.Immediate);
                        Game1.etat_loading = 1;
                        Game1.gameover = 0;
                        Game1.gamestate = Game1.Gamestate.generique;
                    }
                }
            }
            base.Update(gameTime);
        }


        /// <summary>
        /// Fills every free debris slot, not just one, since the loop has no break. Each piece
        /// starts at (432, 155) with a random picture in T, a random direction in S and a speed of
        /// 3 plus a random value. Update's empty-container paths call it.
        /// </summary>
        public static void poufpouf()
        {
            for (int j = 0; j < 25; j++)
            {
                if (Game1.pouf[j].N == 0)
                {
                    Game1.pouf[j].N = 1;
                    Game1.pouf[j].X = 432;
                    Game1.pouf[j].Y = 155;
                    Game1.pouf[j].T = Game1.MyRandom.NextValue(5);
                    Game1.pouf[j].S = Game1.MyRandom.NextValue(8);
                    Game1.pouf[j].V = 3 + Game1.MyRandom.NextValue(9);
                }
            }
        }




        /// <summary>
        /// Fires one shot of the given type into the first free slot of the 25, unless bloquetir is
        /// set. It sets pausetir to 15 and plays the "grapin" cue. If all 25 slots are busy,
        /// nothing happens: no shot, no sound and no change to pausetir.
        /// </summary>
        public static void affecte_tir(int type)
        {
            if (Game1.bloquetir == 0)
            {
                for (int k = 0; k < 25; k++)
                {
                    if (Game1.tirs[k].N == 0)
                    {
                        Game1.tirs[k].N = 1;
                        Game1.pausetir = 15;
                        // The shot starts 95 pixels right of the hero and at the hero's bobbing Y
                        // + 40, matching where Draw places the sprite.
                        Game1.tirs[k].X = (int)Game1.heroxy.X + 95;
                        Game1.tirs[k].Y = (int)Game1.heroxy.Y + Game1.tempor + 40;
                        Game1.tirs[k].T = type;
                        Game1.sound.PlayCue("grapin");
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// Each screen draws in its own Begin/End pass with NonPremultiplied blending, so the alpha
        /// in each Color is used as plain transparency. The game-over block tests only gameover,
        /// not gamestate.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            if (Game1.gamestate == Game1.Gamestate.jeu && Game1.gameover == 0)
            {
                hero.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

                // Smoke first, so the hero sprite is drawn on top of it. Each particle's color
                // value becomes the alpha byte.
                for (int i = 1; i < 50; i++)
                {
                    hero.Draw(txtherofume, new Rectangle((int)part[i].X, (int)part[i].Y + Game1.tempor, 64, 64), new Color((byte)255, (byte)255, (byte)255, (byte)(part[i].color)));
                }

                if (Game1.invincible == 0)
                {
                    hero.Draw(Game1.txt_hero, new Rectangle((int)Game1.heroxy.X, (int)Game1.heroxy.Y + Game1.tempor, 130, 119), new Color(255, 255, 255, 255));
                }
                else
                {
                    hero.Draw(Game1.txt_invincible, new Rectangle((int)Game1.heroxy.X, (int)Game1.heroxy.Y + Game1.tempor, 130, 119), new Color(255, 255, 255, 255));
                }

                // Halo drawn over the hero at alpha 155, shifted 42 pixels left and 15 down.
                hero.Draw(Game1.txt_halo1, new Rectangle((int)Game1.heroxy.X - 42, (int)Game1.heroxy.Y + Game1.tempor + 15, 130, 119), new Color(255, 255, 255, 155));

                // Vacuum effect: a fixed beam plus a faint disc that spins by anglee16 around its
                // origin (165, 166).
                if (Game1.aspirateur > 0)
                {
                    hero.Draw(Game1.txt_aspiro, new Rectangle((int)Game1.heroxy.X - 40, (int)Game1.heroxy.Y + Game1.tempor + 45, 267, 70), new Color(255, 255, 255, 255));
                    hero.Draw(Game1.txt_aspiro2, new Vector2(Game1.heroxy.X + 200, Game1.heroxy.Y + Game1.tempor + 62), null, new Color(255, 255, 255, 75), Game1.anglee16, new Vector2(165, 166), 1, SpriteEffects.None, 0.5f);
                }
                // Spinning "drunk" marker shown while controls are inverted.
                if (Game1.invert > 0)
                {
                    hero.Draw(Game1.txt_drunk, new Vector2(Game1.heroxy.X + 65, Game1.heroxy.Y + Game1.tempor + 55), null, new Color(255, 255, 255, 155), Game1.anglee16, new Vector2(90, 90), 1, SpriteEffects.None, 0.5f);
                }
                hero.DrawString(font1, "Score: " + Game1.scorep, new Vector2(810, 85), Color.White);


                // While firing is blocked, shows the remaining 25-frame units above the hero and
                // draws an extra overlay at the hero's rectangle.
                if (Game1.bloquetir == 1)
                {
                    hero.DrawString(font1, Convert.ToString(Game1.bloquetirp2), new Vector2(Game1.heroxy.X + 40, Game1.heroxy.Y + Game1.tempor - 50), Color.White);
                    hero.Draw(Game1.txt_packitont, new Rectangle((int)Game1.heroxy.X, (int)Game1.heroxy.Y + Game1.tempor, 130, 119), new Color(255, 255, 255, 255));
                }
                if (Game1.invincible == 1)
                {
                    hero.DrawString(font1, Convert.ToString(Game1.invinciblep2), new Vector2(Game1.heroxy.X + 40, Game1.heroxy.Y + Game1.tempor - 50), Color.White);
                }
                hero.Draw(Game1.txt_hud1, new Rectangle(825, 105, 275, 96), new Color(255, 255, 255, 255));
                // The thin marker's X is 825 + barre_good, so barre_good is a pixel offset along
                // the 275-pixel HUD bar.
                hero.Draw(Game1.txt_hud2, new Rectangle(825 + Game1.barre_good, 143, 5, 40), new Color(255, 255, 255, 255));
                // The second HUD layer fades in with hudvert as alpha, and is skipped at 10 or
                // below.
                if (Game1.hudvert > 10)
                {
                    hero.Draw(Game1.txt_hud3, new Rectangle(825, 105, 275, 96), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.hudvert));
                }


                if (Game1.combotime > 0)
                {
                    hero.Draw(Game1.txt_combotime, new Rectangle((int)Game1.heroxy.X - 80, (int)Game1.heroxy.Y - 160 + Game1.tempor, 220, 181), new Color(255, 255, 255, 255));
                }
                if (Game1.combo > 0)
                {
                    hero.DrawString(font1, "COMBO x" + Game1.combo, new Vector2(550, 115), Color.White);
                }

                // Multiplier label from barre_good: +0 up to 100, +1 above 100 and below 150, +2
                // from 150 to below 220, +3 from 220 up.
                if (Game1.barre_good <= 100) { hero.DrawString(font4, "+0", new Vector2(1075, 145), Color.White); } //AFFICHAGE X - COURTE
                if (Game1.barre_good < 150 && Game1.barre_good > 100) { hero.DrawString(font4, "+1", new Vector2(1075, 145), Color.White); }
                if (Game1.barre_good >= 150 && Game1.barre_good < 220) { hero.DrawString(font4, "+2", new Vector2(1075, 145), Color.White); }
                if (Game1.barre_good >= 220) { hero.DrawString(font4, "+3", new Vector2(1075, 145), Color.White); }


                if (Game1.decorfade < 255)
                {
                    hero.DrawString(font3, "Streaming next level data...", new Vector2(190, 195), Color.White);
                }
                hero.DrawString(font1, "Level: " + Game1.level_aff, new Vector2(190, 85), Color.White);
                // name_level is indexed by level_aff, so level_aff must be a valid index into that
                // array.
                hero.DrawString(font3, Game1.name_level[Game1.level_aff], new Vector2(190, 135), Color.White);
                hero.Draw(Game1.txt_level, new Rectangle(190, 170, 198, 12), new Color(255, 255, 255, 255));
                // The level marker's X is 170 + echelle / 2; for example, echelle 60 puts it at
                // 200.
                hero.Draw(Game1.txt_level2, new Rectangle((190 - 20) + (Game1.echelle / 2), 156, 44, 25), new Color(255, 255, 255, 255));


                //container

                hero.Draw(Game1.txt_container, new Rectangle(415, 85, 61, 94), new Color(255, 255, 255, 255));

                if (Game1.videcont > 0) { hero.Draw(Game1.txt_container_vide, new Rectangle(390, 52, 110, 160), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.videcont)); }


                // Fill level: one 1-pixel line per unit of container, stacked upward from Y 170,
                // so 50 units fill rows 170 up to 121.
                for (int ttttt = 0; ttttt < Game1.container; ttttt++)
                {
                    hero.Draw(Game1.txt_rempli, new Rectangle(425, 170 - ttttt, 41, 1), new Color(255, 255, 255, 255));
                }
                if (Game1.container >= 50)
                {
                    hero.Draw(Game1.txt_full, new Rectangle(397, 70, 97, 224), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.full));
                    // Pads the countdown to two digits, so 7 shows as "07".
                    if (Game1.videpoub >= 10) { hero.DrawString(font4, Convert.ToString(Game1.videpoub), new Vector2(431, 220), Color.White); }
                    else { hero.DrawString(font4, "0" + Convert.ToString(Game1.videpoub), new Vector2(431, 220), Color.White); }

                }
                if (Game1.magic > 0) { hero.Draw(Game1.txtmagic, new Rectangle(Game1.magicx, Game1.magicy, 80, 80), new Color(255, 255, 255, 255)); }

                // Projectiles and debris share this loop because both pools have 25 slots. Any
                // debris T outside 1 to 5 reuses whatever txt_miniptempo held from the previous
                // draw.
                for (int f = 0; f < 25; f++)
                {
                    if (Game1.tirs[f].N == 1)
                    {
                        if (Game1.tirs[f].T == 1) { hero.Draw(Game1.txt_tirA, new Rectangle(Game1.tirs[f].X, Game1.tirs[f].Y, 60, 45), new Color(255, 255, 255, 255)); }
                        if (Game1.tirs[f].T == 2) { hero.Draw(Game1.txt_tirB, new Rectangle(Game1.tirs[f].X, Game1.tirs[f].Y, 60, 45), new Color(255, 255, 255, 255)); }
                        if (Game1.tirs[f].T == 3) { hero.Draw(Game1.txt_tirX, new Rectangle(Game1.tirs[f].X, Game1.tirs[f].Y, 60, 45), new Color(255, 255, 255, 255)); }
                    }
                    if (Game1.pouf[f].N == 1)
                    {
                        if (Game1.pouf[f].T == 1) { Game1.txt_miniptempo = Game1.txt_minip1; }
                        if (Game1.pouf[f].T == 2) { Game1.txt_miniptempo = Game1.txt_minip2; }
                        if (Game1.pouf[f].T == 3) { Game1.txt_miniptempo = Game1.txt_minip3; }
                        if (Game1.pouf[f].T == 4) { Game1.txt_miniptempo = Game1.txt_minip4; }
                        if (Game1.pouf[f].T == 5) { Game1.txt_miniptempo = Game1.txt_minip5; }
                        hero.Draw(Game1.txt_miniptempo, new Rectangle(Game1.pouf[f].X, Game1.pouf[f].Y, 14, 10), new Color(255, 255, 255, 255));
                    }

                }


                // The banner is drawn after the HUD, so it covers it while sliding.
                if (Game1.getready < 3) { hero.Draw(Game1.txt_getready, new Rectangle(Game1.getreadyx, Game1.getreadyy, 1200, 720), new Color(255, 255, 255, 255)); }

                // Small red stars in slots 1 to 49, spun by anglee16 around (14, 14) at half
                // scale.
                for (int g = 1; g < 50; g++)
                {
                    if (Game1.ministar[g].N == 1)
                    {
                        hero.Draw(Game1.txt_etoilered, new Vector2(Game1.ministar[g].X, Game1.ministar[g].Y), null, new Color(255, 255, 255, 255), Game1.anglee16, new Vector2(14, 14), 0.5f, SpriteEffects.None, 0.5f);
                    }
                }

                hero.End();
            }

            // Game-over overlay with the padded score. A null how17 is drawn as an empty string.
            if (Game1.gameover == 1)
            {
                hero.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                hero.Draw(Game1.txt_gameover, new Rectangle(0, 200, 1280, 500), new Color(255, 255, 255, 255));
                hero.DrawString(font5, "Score: " + Game1.scorep, new Vector2(415, 340), Color.White);

                hero.DrawString(font2, menus.how17 ?? "", new Vector2(588, 535 - 10), Color.White);
                hero.End();
            }

            // Pause screen: the scrolling three-panel background (omitted at level 29), the pause
            // frame, translated labels traduc[1] to traduc[6] at fixed spots, and the stars.
            if (Game1.gamestate == Game1.Gamestate.stage) {
                hero.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

                if (Game1.level != 29)
                {
                    hero.Draw(Game1.txt_decor1, new Rectangle(Game1.scroll, 0, 1280, 720), new Color(255, 255, 255, 255));
                    hero.Draw(Game1.txt_decor2, new Rectangle(Game1.scroll + 1280, 0, 1280, 720), new Color(255, 255, 255, 255));
                    hero.Draw(Game1.txt_decor1, new Rectangle(Game1.scroll + 2560, 0, 1280, 720), new Color(255, 255, 255, 255));
                }
                hero.Draw(Game1.txt_pause, new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 255));

                hero.DrawString(font2, Game1.traduc[1], new Vector2(300, 528), Color.White);
                hero.DrawString(font2, Game1.traduc[2], new Vector2(800, 501), Color.White);
                hero.DrawString(font2, Game1.traduc[3], new Vector2(710, 146), Color.White);
                hero.DrawString(font2, Game1.traduc[6], new Vector2(888, 189), Color.White);
                hero.DrawString(font2, Game1.traduc[5], new Vector2(195, 336), Color.White);
                hero.DrawString(font2, Game1.traduc[4], new Vector2(195, 406), Color.White);

                // Stars 1 to 149. When starst is 1, the star is drawn as a large faint sprite
                // (alpha 45) that spins and is scaled by starssz2; otherwise it is a single white
                // pixel.
                for (int i = 1; i < 150; i++)
                {
                    if (Game1.starst[i] == 1)
                    {
                        hero.Draw(Game1.txtstarsprite2, new Vector2(Game1.stars[i, 1], Game1.stars[i, 2]), null, new Color(255, 255, 255, 45), Game1.anglee16, new Vector2(34, 34), Game1.starssz2[i], SpriteEffects.None, 0.5f);
                    }
                    else
                    {
                        hero.Draw(Game1.txtstarsprite, new Rectangle(Game1.stars[i, 1], Game1.stars[i, 2], 1, 1), new Color(255, 255, 255, 255));
                    }
                }
                hero.End();
            }
            // Demo screen: a translucent backdrop (alpha 115) with eleven text lines from menus.
            // Any null line is drawn as an empty string.
            if (Game1.gamestate == Game1.Gamestate.demo) {
                hero.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
                hero.Draw(Game1.packidemo, new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 115));
                hero.DrawString(font2, menus.demover ?? "", new Vector2(259, 135), Color.White);
                hero.DrawString(font2, menus.demover1 ?? "", new Vector2(259, 170), Color.White);
                hero.DrawString(font2, menus.demover2 ?? "", new Vector2(259, 205), Color.White);
                hero.DrawString(font2, menus.demover3 ?? "", new Vector2(259, 240), Color.White);
                hero.DrawString(font2, menus.demover4 ?? "", new Vector2(259, 275), Color.White);
                hero.DrawString(font2, menus.demover5 ?? "", new Vector2(259, 325), Color.White);
                hero.DrawString(font2, menus.demover6 ?? "", new Vector2(259, 360), Color.White);
                hero.DrawString(font2, menus.demover7 ?? "", new Vector2(559, 430), Color.White);
                hero.DrawString(font2, menus.demover8 ?? "", new Vector2(559, 465), Color.White);
                hero.DrawString(font2, menus.demover9 ?? "", new Vector2(559, 500), Color.White);
                hero.DrawString(font2, menus.demover10 ?? "", new Vector2(559, 540), Color.White);
                hero.End();
            }
        }





    }

}
