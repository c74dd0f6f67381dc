/*
 * Runs the game's front end as one drawable component: a fading company logo, a one-time load of
 * textures and music, a title menu with a scrolling backdrop and star field, a three-page how-to
 * screen, and the English/French text switch. All shared state sits in static fields of Game1, so
 * Update and Draw agree only through those values: Update reads input, advances animation counters
 * and changes gamestate, and Draw chooses what to show from gamestate alone. The flow runs from
 * gamestate 0 to 51 (logo), then Game1.Gamestate.generique (the asset load runs when etat_loading
 * is also 1), then 1 (menu), and from the menu A leads to 40, 70 or 77 or raises Game1.endgame.
 * Input is debounced through pauseclavier: most accepted presses set it to 20, and the menu and
 * how-to checks all require it to be 0, which this class never lowers itself.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Design;
using Microsoft.Xna.Framework.Media;

namespace Packito
{
    /// <summary>
    /// Updated and drawn every frame like any game component, but it only acts in the gamestate
    /// values it handles; in other states Update still advances the tempormenu bob and Draw issues
    /// an empty Begin/End pair.
    /// </summary>
    public class menus : DrawableGameComponent
    {
        /// <summary>
        /// Used only to reach the graphics device when the sprite batch is created.
        /// </summary>
        private GraphicsDeviceManager m_graphics;
        private Game1 m_game;
        /// <summary>
        /// Content manager supplied by the game; LoadContent loads all menu, decor, HUD and sprite
        /// textures through it into Game1's static fields.
        /// </summary>
        private ContentManager m_content;
        /// <summary>
        /// Sprite batch for every menu, how-to and logo draw; it only exists after Initialize, so
        /// Draw depends on Initialize having run.
        /// </summary>
        private SpriteBatch menu;

        /// <summary>
        /// Only stores the references; no content is loaded and no sprite batch exists until
        /// Initialize runs.
        /// </summary>
        public menus(Game1 game, ContentManager content, GraphicsDeviceManager graphics)
            : base(game)
        {
            m_game = game;
            m_content = content;
            m_graphics = graphics;
        }

        public override void Initialize()
        {
            // Created before base.Initialize, which in a DrawableGameComponent goes on to call
            // LoadContent, so the device-bound batch is ready by the first Draw.
            menu = new SpriteBatch(m_graphics.GraphicsDevice);
            base.Initialize();
        }

        /// <summary>
        /// Runs in two passes keyed on gamestate. The framework calls it once during Initialize;
        /// with gamestate 0 it loads only the company logo and moves to the logo state 51. Update
        /// calls it again once gamestate is Game1.Gamestate.generique and etat_loading is 1; that
        /// pass loads the rest of the art, starts the menu music and hands over to the menu.
        /// </summary>
        protected override void LoadContent()
        {
            if (Game1.gamestate == 0)
            {
                Game1.transpa_logo = m_content.Load<Texture2D>("menus\\company");

                Game1.gamestate = 51; // first init done go to company logo

            }



            if (Game1.gamestate == Game1.Gamestate.generique && Game1.etat_loading == 1)
            {

                Game1.txt_plan1 = m_content.Load<Texture2D>("menus\\logo");
                Game1.txt_plan2 = m_content.Load<Texture2D>("menus\\logo2");
                Game1.txt_plan3 = m_content.Load<Texture2D>("menus\\choix");
                Game1.txt_plan4 = m_content.Load<Texture2D>("menus\\howto1");
                Game1.txt_plan5 = m_content.Load<Texture2D>("menus\\howto2");
                Game1.txt_plan6 = m_content.Load<Texture2D>("menus\\howto3");
                Game1.txt_plan7 = m_content.Load<Texture2D>("menus\\boite1");

                Game1.txt_big1 = m_content.Load<Texture2D>("menus\\fleche");
                Game1.txt_big2 = m_content.Load<Texture2D>("menus\\piti");
                Game1.txt_big3 = m_content.Load<Texture2D>("menus\\bbutton");
                Game1.txt_decor1 = m_content.Load<Texture2D>("decors\\dec1");
                Game1.txt_decor2 = m_content.Load<Texture2D>("decors\\dec2");
                Game1.txtstarsprite = m_content.Load<Texture2D>("decors\\stars");
                Game1.txtstarsprite2 = m_content.Load<Texture2D>("decors\\etoile");
                Game1.txt_ecobig1 = m_content.Load<Texture2D>("decors\\big1");
                Game1.txt_ecobig2 = m_content.Load<Texture2D>("decors\\big2");
                Game1.txt_ecobig3 = m_content.Load<Texture2D>("decors\\big3");
                Game1.txt_hud_ecosort = m_content.Load<Texture2D>("hud\\hud_ecosort");
                Game1.txt_pause_ecosort = m_content.Load<Texture2D>("hud\\pause_ecosort");
                Game1.txt_getready_ecosort = m_content.Load<Texture2D>("hud\\getready");

                Game1.txt_select = m_content.Load<Texture2D>("Sprites\\selec");// no transp one surface
                // Icon textures are named by number, so the loop loads assets Sprites\1 through
                // Sprites\13 into icones[1] to icones[13]; slot 0 is not touched here.
                for (int ic = 1; ic <= 13; ic++)
                {
                    Game1.icones[ic] = m_content.Load<Texture2D>("Sprites\\" + ic);// no transp one surface
                }


                Game1.ecobad = m_content.Load<Texture2D>("Sprites\\bad");// no transp one surface
                Game1.ecogood = m_content.Load<Texture2D>("Sprites\\good");// no transp one surface
                Game1.packidemo = m_content.Load<Texture2D>("hud\\packidemo");// no transp one surface

                // The cue kept in Game1.musique is the one stopped later when the menu leaves for
                // a game, the ecosort screen or quit.
                Game1.musique = Game1.sound.GetCue("menu");
                Game1.musique.Play();


                // Clearing etat_loading together with the state change means a later return to the
                // generique state does not repeat this load unless etat_loading is raised again.
                Game1.gamestate = 1; // play state
                Game1.etat_loading = 0;
            }

        }

        /// <summary>
        /// Handles the front-end states in a fixed order each call: a pending load, the menu (state
        /// 1), the tempormenu bob, the how-to screen (70) and the logo fade (51). Since the blocks
        /// run in sequence, a state change made by one block is seen by a later block in the same
        /// call; the 20 written to pauseclavier is what keeps one press from acting twice.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            // Second LoadContent pass; it fires on the first update after the logo state hands
            // over to Game1.Gamestate.generique while etat_loading is 1.
            if (Game1.gamestate == Game1.Gamestate.generique && Game1.etat_loading == 1) LoadContent();


            if (Game1.gamestate == 1)
            {
                // visulogob is the alpha Draw uses for the lower logo strip: with the ecosort or
                // Quit row selected it falls 4 per update down to 30, so the strip fades out under
                // those lower rows; otherwise it climbs 4 per update, e.g. from 30 back to 254 in
                // 56 updates.
                if ((Game1.menu_choice == 3) || (Game1.menu_choice == 4))
                {
                    if (Game1.visulogob > 30) Game1.visulogob = Game1.visulogob - 4;

                }
                else
                {
                    if (Game1.visulogob < 254) Game1.visulogob = Game1.visulogob + 4;
                }



                // pausescroll halves the scroll speed, since scroll drops by 1 only on every
                // second update. Draw lays three 1280-wide strips at scroll, scroll+1280 and
                // scroll+2560, and the third uses the same texture as the first, so the view at
                // -2560 matches the view at 0 and the reset to 0 does not show.
                Game1.pausescroll = Game1.pausescroll + 1;

                if (Game1.pausescroll == 2)
                {
                    Game1.scroll = Game1.scroll - 1;
                    if (Game1.scroll < -2560) Game1.scroll = (0);
                    Game1.pausescroll = (0);

                }


                // Moves the star entries 1 to 149 (index 0 is never used) left by their own speed
                // starsv. Type 1 entries are the asteroids drawn with the rotating sprite; starss
                // 1 lifts them 2 pixels and starss 3 lowers them 2 per update, while any other
                // value keeps their height.
                for (int ici = 1; ici < 150; ici++)
                {
                    Game1.stars[ici, 1] = Game1.stars[ici, 1] - Game1.starsv[ici];

                    if (Game1.starst[ici] == 1) // asteroids
                    {
                        if (Game1.starss[ici] == 1) Game1.stars[ici, 2] = Game1.stars[ici, 2] - 2;
                        if (Game1.starss[ici] == 3) Game1.stars[ici, 2] = Game1.stars[ici, 2] + 2;

                    }

                    // A star that leaves on the left (past x = -10), the bottom or the top goes
                    // back just past the right edge at 1285, off the 1280-wide screen, at a new
                    // height on the screen.
                    if ((Game1.stars[ici, 1] < -10) || (Game1.stars[ici, 2] > 780) || (Game1.stars[ici, 2] < -50))
                    {
                        Game1.stars[ici, 1] = (1280 + 5);
                        Game1.stars[ici, 2] = Game1.MyRandom.NextValue(720);
                        // starmax counts down on every respawn, and only once it drops under 20
                        // does the star get a new random type, direction and size, with starmax
                        // raised back by one. E.g. from 22: the first respawn leaves 21, the
                        // second 20, the third gives 19, rerolls and restores 20; from then on
                        // every respawn rerolls and starmax stays at 20.
                        Game1.starmax = Game1.starmax - 1;
                        if (Game1.starmax < 20)
                        {
                            Game1.starst[ici] = Game1.MyRandom.NextValue(8);

                            Game1.starmax = Game1.starmax + 1;
                            Game1.starss[ici] = Game1.MyRandom.NextValue(3);
                            // starssz chooses the scale Draw uses for asteroids: 1 gives 0.2, 2
                            // gives 0.5, 3 gives 1.0 and 4 gives 2.0; any other value keeps the
                            // previous scale in starssz2.
                            Game1.starssz[ici] = Game1.MyRandom.NextValue(4);
                            if (Game1.starssz[ici] == 1) Game1.starssz2[ici] = 0.2f;
                            if (Game1.starssz[ici] == 2) Game1.starssz2[ici] = 0.5f;
                            if (Game1.starssz[ici] == 3) Game1.starssz2[ici] = 1.0f;
                            if (Game1.starssz[ici] == 4) Game1.starssz2[ici] = 2.0f;
                        }

                    }

                }

                // roto counts from 0 to 360 and wraps; this class only advances it.
                Game1.roto = Game1.roto + 1;
                if (Game1.roto > 360) Game1.roto = 0;

                // anglee16 is passed to SpriteBatch.Draw as the asteroid rotation, which XNA reads
                // in radians, so the asteroids turn 0.1 radian per update.
                Game1.anglee16 = Game1.anglee16 + 0.1f;
                if (Game1.anglee16 > 360) Game1.anglee16 = 0;

                // title is the vertical bob for the backgrounds and the main logo. 10 times the
                // sine lies in [-10, 10], the int cast cuts toward zero, and the -5 shifts the
                // result into [-15, 5]; at ballo 0 the sine is 0, giving -5. ballo runs 0 to 54
                // and wraps, so the offsets repeat every 55 updates.
                double fr = 70;
                Game1.title = (int)(10 * (Math.Sin((Game1.ballo) * 3.14 * fr))) - 5;

                Game1.ballo = Game1.ballo + 1;
                if (Game1.ballo >= 55) Game1.ballo = 0;

                // All four pads are polled, so any controller can drive the menu. The first
                // accepted press sets pauseclavier to 20, which blocks the remaining checks and
                // the later pads until it is back to 0.
                for (PlayerIndex ip = PlayerIndex.One; ip <= PlayerIndex.Four; ip++)
                {
                    // Down moves the highlight one row, stopping at Quit (row 4); up stops at
                    // Start (row 0). Any stick tilt past the default dead zone of GamePad.GetState
                    // counts as a press.
                    if (((GamePad.GetState(ip).ThumbSticks.Left.Y < 0) || (GamePad.GetState(ip).DPad.Down == ButtonState.Pressed)) && (Game1.menu_choice < 4) && (Game1.pauseclavier == 0)) //bas
                    {
                        Game1.pauseclavier = (20);
                        Game1.menu_choice = Game1.menu_choice + 1;
                        Game1.sound.PlayCue("Eoh");
                    }
                    if (((GamePad.GetState(ip).ThumbSticks.Left.Y > 0) || (GamePad.GetState(ip).DPad.Up == ButtonState.Pressed)) && (Game1.menu_choice > 0) && (Game1.pauseclavier == 0)) //Haut
                    {
                        Game1.pauseclavier = (20);
                        Game1.menu_choice = Game1.menu_choice - 1;
                        Game1.sound.PlayCue("Eoh");
                    }


                    // A on row 0 stops the menu music, calls Game1.raz and leaves for state 40,
                    // raising etat_loading, the same flag this class uses to request its own load.
                    if (GamePad.GetState(ip).Buttons.A == ButtonState.Pressed) //start
                    {

                        if ((Game1.menu_choice == 0) && (Game1.pauseclavier == 0))
                        {
                            Game1.pauseclavier = (20);

                            Game1.musique.Stop(AudioStopOptions.Immediate);
                            Game1.raz();

                            // play state
                            Game1.gamestate = 40;
                            Game1.etat_loading = 1;

                        }


                    }

                    // Row 2 opens the how-to screen on page 1. The debounce set here also keeps
                    // the state-70 block further down this same Update from acting on input in
                    // this call.
                    if ((GamePad.GetState(ip).Buttons.A == ButtonState.Pressed) && (Game1.menu_choice == 2) && (Game1.pauseclavier == 0))
                    {
                        Game1.pauseclavier = (20);
                        Game1.howto_page = 1;


                        Game1.gamestate = 70; // how to play state


                    }

                    // Row 4 stops the music and raises Game1.endgame; this class only sets the
                    // flag.
                    if ((GamePad.GetState(ip).Buttons.A == ButtonState.Pressed) && (Game1.menu_choice == 4) && (Game1.pauseclavier == 0))
                    {

                        Game1.musique.Stop(AudioStopOptions.Immediate);
                        Game1.endgame = 1; //end game
                    }

                    // Row 3 starts the ecosort mini game only outside trial mode; in trial mode
                    // the press does nothing and Draw shows demo1 on that row instead. The block
                    // resets score, gauges, level, positions and the three ecobjet slots, switches
                    // to the packito3 music and moves to state 77.
                    if ((GamePad.GetState(ip).Buttons.A == ButtonState.Pressed) && (Game1.menu_choice == 3) && (Game1.pauseclavier == 0) && (!Guide.IsTrialMode))
                    {
                        Game1.musique.Stop(AudioStopOptions.Immediate);


                        Game1.eco_score = 0;
                        Game1.musique = Game1.sound.GetCue("packito3");
                        Game1.musique.Play();
                        Game1.pause_ecosort = 0;
                        Game1.eco_start = 0;
                        Game1.ecox = 405;
                        Game1.ecoy = 250;
                        Game1.ecozx = 470;
                        Game1.ecozy = 150;
                        Game1.ecov = 255;
                        Game1.ecovitmax = 2;
                        Game1.ecoblur = 255;
                        Game1.ecoselec = 1;
                        Game1.voie1 = 0;
                        Game1.voie2 = 0;
                        Game1.voie3 = 0;
                        Game1.nbeco = 0;
                        Game1.badjauge = 0; // mauvaise jauge
                        Game1.ecolevel = 1;
                        Game1.gameover_ecosort = 0;
                        Game1.goodjauge = 0;
                        Game1.xplan = 1300;
                        Game1.oplan = 0;
                        for (int i = 0; i < 3; i++)
                        {
                            Game1.ecobjet[i].N = 0;
                            Game1.ecobjet[i].voie = 0;

                        }
                        Game1.gamestate = 77; // go to ecosort


                    }

                    // Row 1 toggles the language. langue 1 becomes 2 and traduit(1) loads French;
                    // any other value becomes 1 and traduit(2) loads English. So langue 2 goes
                    // with French text and langue 1 with English, while traduit's argument uses
                    // the reverse numbering.
                    if ((GamePad.GetState(ip).Buttons.A == ButtonState.Pressed) && (Game1.menu_choice == 1) && (Game1.pauseclavier == 0))
                    {
                        Game1.pauseclavier = (20);
                        if (Game1.langue == 1)
                        {
                            Game1.langue = 2;
                            traduit(1);
                        }
                        else
                        {
                            Game1.langue = 1;
                            traduit(2);
                        }


                    }


                }


            }// end menu update
            // tempormenu is the same bob as title but on its own counter ballo2, and it sits
            // outside the menu block, so it keeps moving in every state; the how-to screen uses it
            // to float its panels and text.
            double fr2 = 70;
            Game1.tempormenu = (int)(10 * (Math.Sin((Game1.ballo2) * 3.14 * fr2))) - 5;
            Game1.ballo2 = Game1.ballo2 + 1;
            if (Game1.ballo2 >= 55) Game1.ballo2 = 0;

            // Pages run from 1 to 3; left and right step through them, and B returns to the menu
            // as state 1. The keyboard checks below repeat the pad checks, so the arrow keys and
            // the B key work here too.
            if (Game1.gamestate == 70)
            {
                for (PlayerIndex ip = PlayerIndex.One; ip <= PlayerIndex.Four; ip++)
                {
                    if (((GamePad.GetState(ip).ThumbSticks.Left.X < 0) || (GamePad.GetState(ip).DPad.Left == ButtonState.Pressed)) && (Game1.howto_page > 1) && (Game1.pauseclavier == 0)) //gauche
                    {
                        Game1.pauseclavier = (20);
                        Game1.howto_page = Game1.howto_page - 1;
                        Game1.sound.PlayCue("Eoh");
                    }
                    if (((GamePad.GetState(ip).ThumbSticks.Left.X > 0) || (GamePad.GetState(ip).DPad.Right == ButtonState.Pressed)) && (Game1.howto_page < 3) && (Game1.pauseclavier == 0)) //droite
                    {
                        Game1.pauseclavier = (20);
                        Game1.howto_page = Game1.howto_page + 1;
                        Game1.sound.PlayCue("Eoh");
                    }

                    if ((GamePad.GetState(ip).Buttons.B == ButtonState.Pressed) && (Game1.pauseclavier == 0)) //retour
                    {
                        Game1.pauseclavier = (20);
                        Game1.gamestate = 1; // go to menu
                        Game1.sound.PlayCue("Eoh");
                    }
                }

                if ((Keyboard.GetState().IsKeyDown(Keys.Left)) && (Game1.howto_page > 1) && (Game1.pauseclavier == 0)) //gauche
                {
                    Game1.pauseclavier = (20);
                    Game1.howto_page = Game1.howto_page - 1;
                    Game1.sound.PlayCue("Eoh");
                }
                if ((Keyboard.GetState().IsKeyDown(Keys.Right)) && (Game1.howto_page < 3) && (Game1.pauseclavier == 0)) //droite
                {
                    Game1.pauseclavier = (20);
                    Game1.howto_page = Game1.howto_page + 1;
                    Game1.sound.PlayCue("Eoh");
                }

                if ((Keyboard.GetState().IsKeyDown(Keys.B)) && (Game1.pauseclavier == 0)) //retour
                {
                    Game1.pauseclavier = (20);
                    Game1.gamestate = 1; // go to menu
                    Game1.sound.PlayCue("Eoh");
                }
            }

            // The logo alpha climbs by 1 per update to 255, then transp_logo_etat flips to 1 and
            // the alpha falls back to 0; starting from 0 that is 255 updates in and 255 out before
            // the state moves on to Game1.Gamestate.generique.
            if (Game1.gamestate == 51) //comanpany logo
            {
                if (Game1.transp_logo_etat == 0)
                {
                    if (Game1.transp_logo < 255) Game1.transp_logo = Game1.transp_logo + 1;
                    if (Game1.transp_logo == 255)
                    {
                        Game1.transp_logo_etat = 1;
                    }
                }
                if (Game1.transp_logo_etat == 1)
                {
                    if (Game1.transp_logo > 0) Game1.transp_logo = Game1.transp_logo - 1;
                    if (Game1.transp_logo == 0)
                    {
                        Game1.gamestate = Game1.Gamestate.generique; // go to loading
                    }
                }

                // Start on any pad skips the rest of the fade; unlike the menu checks, this one
                // ignores pauseclavier.
                for (PlayerIndex ip = PlayerIndex.One; ip <= PlayerIndex.Four; ip++)
                {
                    if (GamePad.GetState(ip).Buttons.Start == ButtonState.Pressed) Game1.gamestate = Game1.Gamestate.generique;

                }


            }

            base.Update(gameTime);

        }

        /// <summary>
        /// Menu, ecosort, how-to and demo texts are public statics, readable from other classes;
        /// they start in English, and traduit overwrites every one of them except gameo1.
        /// </summary>
        public static string menu1 = "Start the game";
        public static string menu2 = "Language English";
        public static string menu3 = "How to play";
        public static string menu4 = "Quit the game";
        public static string menu5 = "Full version bonus: ecosort";
        public static string demo1 = "Mini game available with full version";
        public static string ecotexte1 = "Press start to continue or B button to quit";
        public static string ecop1 = "move the cursor";
        public static string ecop2 = "choose the good color";
        public static string ecop3 = "coloured garbage to destroy";
        public static string ecop4 = "trashcan limit";
        public static string ecop5 = "your life until gameover";
        public static string ecop6 = "your level state until next";

        public static string how1 = "welcome to the tutorial mode of packito";
        public static string how2 = "we will teach you how to play the game and what are the";
        public static string how2b = "good actions to make!";
        public static string how3 = "the actual level";
        public static string how4 = "and your progression";
        public static string how5 = "Empty some trashcan";
        public static string how6 = "to progress on level.";
        public static string how7 = "The trashcan. Empty it";
        public static string how8 = "with Y button. If it's";
        public static string how9 = "too full you lost status";
        public static string how10 = "score and status bar.";
        public static string how11 = "If the status bar is too";
        public static string how12 = "low, you are game over!";
        public static string how13 = "To clean up the galaxy, you have to shoot the garbage with the";
        public static string how14 = "good colored star. The good gamepad button to use is show just";
        public static string how15 = "under it!Don't touch garbage or try to shoot them with the";
        public static string how16 = "wrong color, or you will lost some status points!";
        public static string how17 = "Back to menu";

        public static string gameo1 = "Back to";
        public static string demover = "Thanks to play this demo of Packito!";
        public static string demover1 = "Buy the full version now and enjoy 15 cool levels";
        public static string demover2 = "new extra bonuses and mini games!";
        public static string demover3 = "With the full version you unlock another extra game too:";
        public static string demover4 = "Ecosort.";
        public static string demover5 = "So, come and help Packito to clean the galaxy!";
        public static string demover6 = "Only 240MS points on Xbox live indy!";
        public static string demover7 = "Don't forget to try";
        public static string demover8 = "our other game:";
        public static string demover9 = "LETHAL JUDGMENT HD";
        public static string demover10 = "Available 240MSP";



        /// <summary>
        /// Loads one language into these static strings and into Game1.traduc[1] to traduc[6]: 1
        /// selects French and any other value English. Both branches end with the hihi cue, so
        /// every switch is audible.
        /// </summary>
        public static void traduit(int langue)
        {
            if (langue == 1)
            {
                menu1 = "Demarrer une partie";
                menu2 = "Language Francais";
                menu3 = "Comment on joue deja";
                menu4 = "Quitter le jeu";
                menu5 = "Bonus Version complete ecotri";

                Game1.traduc[1] = "Deplacer Packito sur l'ecran";
                Game1.traduc[2] = "Mettre en pause";
                Game1.traduc[3] = "Tirer une etoile couleur";
                Game1.traduc[4] = "Quitter le jeu";
                Game1.traduc[5] = "Retourner au jeu";
                Game1.traduc[6] = "Vider la poubelle";

                ecotexte1 = "Start pour continuer ou bouton B pour quitter";
                demo1 = "Mini jeu disponible avec le jeu complet";
                ecop1 = "bouge le curseur";
                ecop2 = "choisi la bonne couleur";
                ecop3 = "ordure de couleur a detruire";
                ecop4 = "poubelle limite";
                ecop5 = "tes essais avant de perdre";
                ecop6 = "temps avant fin du niveau";

                demover = "Merci d'avoir joue a cette demo de Packito!";
                demover1 = "Achetez la version complete et decouvrez 15 niveaux";
                demover2 = "des bonus et des mini jeux!";
                demover3 = "Avec la version complete vous debloquez un mini";
                demover4 = "jeu: Ecosort.";
                demover5 = "Venez aider Packito a nettoyer la galaxie!";
                demover6 = "Seulement 240MS points sur le Xbox live indy!";
                demover7 = "Essayez aussi";
                demover8 = "notre autre jeu:";
                demover9 = "LETHAL JUDGMENT HD";
                demover10 = "Dispo pour 240MSP";

                how1 = "bienvenue dans le mode apprentissage de packito.";
                how2 = "ce tutorial va vous expliquer comment nettoyer";
                how2b = "la galaxie!";
                how3 = "niveau et progression.";
                how4 = "La progression";
                how5 = "grandit en vidant";
                how6 = "quelques poubelles.";
                how7 = "La poubelle.Videz la";
                how8 = "avec le bouton Y. ";
                how9 = "sinon le statut baissera!";
                how10 = "score et barre de statut.";
                how11 = "Si la barre de statut";
                how12 = "est a zero,c'est perdu!";
                how13 = "Pour nettoyer la galaxie vous devez tirer sur les ordures avec";
                how14 = "la bonne etoile de couleur.le bon bouton figure sous l'ordure.";
                how15 = "Ne tirez pas avec la mauvaise etoile ou ne touchez pas une";
                how16 = "ordure ou vous perdrez des points de statut!";
                how17 = "Retour au menu!";

                Game1.sound.PlayCue("hihi");
            }
            else
            {
                menu1 = "Start the game";
                menu2 = "Language English";
                menu3 = "How to play";
                menu4 = "Quit the game";
                menu5 = "Full version bonus ecosort";

                ecotexte1 = "Press start to continue or B button to quit";

                Game1.traduc[1] = "Move Packito around the screen";
                Game1.traduc[2] = "Pause the game";
                Game1.traduc[3] = "Shoot a coloured star";
                Game1.traduc[4] = "Quit the game";
                Game1.traduc[5] = "Return to game";
                Game1.traduc[6] = "Empty trash";

                demo1 = "Mini game available with full version";
                ecop1 = "move the cursor";
                ecop2 = "choose the good color";
                ecop3 = "coloured garbage to destroy";
                ecop4 = "trashcan limit";
                ecop5 = "your life until gameover";
                ecop6 = "your level state until next";
                demover = "Thanks to play this demo of Packito!";
                demover1 = "Buy the full version now and enjoy 15 cool levels";
                demover2 = "new extra bonuses and mini games!";
                demover3 = "With the full version you unlock another extra game too:";
                demover4 = "Ecosort.";
                demover5 = "So, come and help Packito to clean the galaxy!";
                demover6 = "Only 240MS points on Xbox live indy!";
                demover7 = "Don't forget to try";
                demover8 = "our other game:";
                demover9 = "LETHAL JUDGMENT HD";
                demover10 = "Available 240MSP";

                how1 = "welcome to the tutorial mode of packito";
                how2 = "we will teach you how to play the game and what are the";
                how2b = "good actions to make!";
                how3 = "the actual level";
                how4 = "and your progression";
                how5 = "Empty some trashcan";
                how6 = "to progress on level.";
                how7 = "The trashcan. Empty it";
                how8 = "with Y button. If it's";
                how9 = "too full you lost status";
                how10 = "score and status bar.";
                how11 = "If the status bar is too";
                how12 = "low, you are game over!";
                how13 = "To clean up the galaxy, you have to shoot the garbage with the";
                how14 = "good colored star. The good gamepad button to use is show just";
                how15 = "under it!Don't touch garbage or try to shoot them with the";
                how16 = "wrong color, or you will lost some status points!";
                how17 = "Back to menu";

                Game1.sound.PlayCue("hihi");
            }
        }




        /// <summary>
        /// NonPremultiplied blending lets the alpha in each Color (visulogob, transp_logo, the
        /// asteroids' 115) fade the texture as a straight-alpha value. Only gamestate 1, 70 and 51
        /// draw anything; any other state leaves the batch empty.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            menu.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);

            if (Game1.gamestate == 1) //menu
            {
                // The three strips scroll with the offset set in Update; title moves them down and
                // shortens them by the same amount, so their bottom edge always stays at y 720
                // (-10 + title + 730 - title).
                menu.Draw(Game1.txt_decor1, new Rectangle(Game1.scroll, (-10 + Game1.title), 1280, 730 - Game1.title), new Color(255, 255, 255));
                menu.Draw(Game1.txt_decor2, new Rectangle(Game1.scroll + 1280, (-10 + Game1.title), 1280, 730 - Game1.title), new Color(255, 255, 255));
                menu.Draw(Game1.txt_decor1, new Rectangle(Game1.scroll + 2560, -10 + Game1.title, 1280, 730 - Game1.title), new Color(255, 255, 255));

                for (int i = 1; i < 150; i++)
                {
                    // Stars other than the asteroid type are drawn as 1×1 pixels before the logo
                    // and text, so the text covers them; asteroids are drawn later, on top of the
                    // text.
                    if (Game1.starst[i] != 1) menu.Draw(Game1.txtstarsprite, new Rectangle(Game1.stars[i, 1], Game1.stars[i, 2], 1, 1), new Color(255, 255, 255));
                }

                // The main logo moves by -title, opposite to the backgrounds, which gives a slight
                // parallax.
                menu.Draw(Game1.txt_plan1, new Rectangle(-25, -30 - Game1.title, 1280, 720), new Color(255, 255, 255, 255));
                menu.Draw(Game1.txt_plan2, new Rectangle(0, 490, 1280, 200), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.visulogob));



                // Each row is centred by measuring its text, x = (1280 - width) / 2, with rows 0
                // to 4 at y 410, 460, 510, 560 and 610.
                menu.DrawString(heros.font2, menu1, new Vector2((1280 - heros.font2.MeasureString(menu1).X) / 2, 410), Color.White);
                menu.DrawString(heros.font2, menu2, new Vector2((1280 - heros.font2.MeasureString(menu2).X) / 2, 410 + 50), Color.White);
                menu.DrawString(heros.font2, menu3, new Vector2((1280 - heros.font2.MeasureString(menu3).X) / 2, 410 + 100), Color.White);

                // In trial mode the ecosort row text is hidden while that row is selected, because
                // demo1 is drawn in the smaller font3 at y 565 in its place, and a Demo mode label
                // goes near the top.
                if (Guide.IsTrialMode)
                {
                    if (Game1.menu_choice != 3) menu.DrawString(heros.font2, menu5, new Vector2((1280 - heros.font2.MeasureString(menu5).X) / 2, 410 + 150), Color.White);
                    menu.DrawString(heros.font2, "Demo mode", new Vector2((1280 - heros.font2.MeasureString("Demo mode").X) / 2, 100), Color.White);
                }
                else menu.DrawString(heros.font2, menu5, new Vector2((1280 - heros.font2.MeasureString(menu5).X) / 2, 410 + 150), Color.White);

                menu.DrawString(heros.font2, menu4, new Vector2((1280 - heros.font2.MeasureString(menu4).X) / 2, 410 + 200), Color.White);

                for (int i = 1; i < 150; i++)
                {
                    // Origin (34, 34) is the point of the sprite each asteroid turns about, the
                    // scale comes from starssz2, and alpha 115 leaves them partly see-through.
                    if (Game1.starst[i] == 1) menu.Draw(Game1.txtstarsprite2, new Vector2(Game1.stars[i, 1], Game1.stars[i, 2]), null, new Color(255, 255, 255, 115), Game1.anglee16, new Vector2(34, 34), Game1.starssz2[i], SpriteEffects.None, 0.5f);
                }


                // The highlight bar sits 40 pixels above its text row, at y = 370 + 50 ×
                // menu_choice; e.g. row 2 is at 470 against text at 510.
                if (Game1.menu_choice == 0) menu.Draw(Game1.txt_plan3, new Rectangle(352, 370, 579, 106), new Color(255, 255, 255, 255));
                if (Game1.menu_choice == 1) menu.Draw(Game1.txt_plan3, new Rectangle(352, 420, 579, 106), new Color(255, 255, 255, 255));
                if (Game1.menu_choice == 2) menu.Draw(Game1.txt_plan3, new Rectangle(352, 470, 579, 106), new Color(255, 255, 255, 255));
                if (Game1.menu_choice == 3)
                {
                    menu.Draw(Game1.txt_plan3, new Rectangle(352, 520, 579, 106), new Color(255, 255, 255, 255));
                    if (Guide.IsTrialMode) menu.DrawString(heros.font3, demo1, new Vector2((1280 - heros.font3.MeasureString(demo1).X) / 2, 565), Color.White);
                }
                if (Game1.menu_choice == 4) menu.Draw(Game1.txt_plan3, new Rectangle(352, 570, 579, 106), new Color(255, 255, 255, 255));

            }

            if (Game1.gamestate == 70) // game state HOWTO PLAY
            {

                if (Game1.howto_page == 1) // HOWTO page 1
                {
                    menu.Draw(Game1.txt_plan4, new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 255));
                    menu.Draw(Game1.txt_plan7, new Rectangle(0, 350 + Game1.tempormenu, 1280, 200), new Color(255, 255, 255, 255));

                    menu.DrawString(heros.font2, how1, new Vector2(155, 390 + Game1.tempormenu), Color.White);
                    menu.DrawString(heros.font2, how2, new Vector2(155, 435 + Game1.tempormenu), Color.White);
                    menu.DrawString(heros.font2, how2b, new Vector2(155, 480 + Game1.tempormenu), Color.White);
                }

                if (Game1.howto_page == 2) // HOWTO page 2
                {
                    menu.Draw(Game1.txt_plan5, new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 255));

                    // Three bubble sprites back the three text blocks of page 2; text and bubbles
                    // all add tempormenu, so the whole panel floats together.
                    menu.Draw(Game1.txt_big2, new Rectangle(729, 355 + Game1.tempormenu, 444, 200), new Color(255, 255, 255, 255));
                    menu.Draw(Game1.txt_big2, new Rectangle(114, 309 + Game1.tempormenu, 444, 200), new Color(255, 255, 255, 255));
                    menu.Draw(Game1.txt_big2, new Rectangle(450, 262 + Game1.tempormenu, 444, 200), new Color(255, 255, 255, 255));


                    menu.DrawString(heros.font2, how3, new Vector2(140, 338 + Game1.tempormenu), Color.White);
                    menu.DrawString(heros.font2, how4, new Vector2(140, 338 + 40 + Game1.tempormenu), Color.White);
                    menu.DrawString(heros.font2, how5, new Vector2(140, 338 + 40 + 40 + Game1.tempormenu), Color.White);
                    menu.DrawString(heros.font2, how6, new Vector2(140, 338 + 40 + 40 + 40 + Game1.tempormenu), Color.White);

                    menu.DrawString(heros.font2, how7, new Vector2(475, 293 + Game1.tempormenu), Color.White);
                    menu.DrawString(heros.font2, how8, new Vector2(475, 333 + Game1.tempormenu), Color.White);
                    menu.DrawString(heros.font2, how9, new Vector2(475, 373 + Game1.tempormenu), Color.White);

                    menu.DrawString(heros.font2, how11, new Vector2(777, 456 + Game1.tempormenu), Color.White);
                    menu.DrawString(heros.font2, how12, new Vector2(777, 496 + Game1.tempormenu), Color.White);
                }

                if (Game1.howto_page == 3) // HOWTO page 3
                {
                    menu.Draw(Game1.txt_plan6, new Rectangle(0, 0, 1280, 720), new Color(255, 255, 255, 255));
                    menu.Draw(Game1.txt_plan7, new Rectangle(0, 350 + Game1.tempormenu, 1280, 200), new Color(255, 255, 255, 255));

                    menu.DrawString(heros.font2, how13, new Vector2(155, 376 + Game1.tempormenu), Color.White);
                    menu.DrawString(heros.font2, how14, new Vector2(155, 376 + 40 + Game1.tempormenu), Color.White);
                    menu.DrawString(heros.font2, how15, new Vector2(155, 376 + 40 + 40 + Game1.tempormenu), Color.White);
                    menu.DrawString(heros.font2, how16, new Vector2(155, 376 + 40 + 40 + 40 + Game1.tempormenu), Color.White);
                }

                // The page counter and the back hint appear on every how-to page, and the counter
                // text is built from howto_page, so it matches the page shown.
                menu.Draw(Game1.txt_big1, new Rectangle(860, 520 + Game1.tempormenu, 300, 150), new Color(255, 255, 255, 255));
                menu.DrawString(heros.font2, "Page " + Game1.howto_page, new Vector2(1017, 564 + Game1.tempormenu), Color.White);

                menu.Draw(Game1.txt_big3, new Rectangle(140, 560 + Game1.tempormenu, 50, 50), new Color(255, 255, 255, 255));
                menu.DrawString(heros.font2, how17, new Vector2(210, 572 + Game1.tempormenu), Color.White);
            }

            if (Game1.gamestate == 51) //company logo
            {
                // The logo fills the 1280×720 screen with its alpha from transp_logo, which Update
                // moves between 0 and 255.
                menu.Draw(Game1.transpa_logo, new Rectangle(0, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.transp_logo));
            }



            menu.End();


        }


    }
}
