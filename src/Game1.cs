/*
 * Sets up the game window, audio and a list of drawable game components. It also holds nearly all
 * game state as public static fields that those components read and write. The constructor fixes a
 * 1280x720 back buffer with a variable time step. Initialize creates the XACT audio objects and
 * registers the particle systems and the game components. LoadContent fills the help strings and
 * loads the safe-area overlay. Each Update ticks down frame counters before the components update.
 * raz restores a play session to its start values, and the static helpers handle collision tests
 * and random ranges.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Packito
{
    public class Game1 : Game
    {
        /// <summary>
        /// Holds one Random, built once by the static constructor. NextValue(max) returns a value
        /// from 1 to max inclusive: Next(0, max) gives 0..max-1 and the +1 shifts it, so max 3
        /// yields 1, 2 or 3. With max 0 Next returns 0, so the result is 1. A negative max makes
        /// Next throw ArgumentOutOfRangeException.
        /// </summary>
        public static class MyRandom
        {
            private static Random rnd;
            static MyRandom()
            {
                rnd = new Random();
            }
            public static int NextValue(int max)
            {
                return rnd.Next(0, max) + 1;
            }
        }

        private enum State
        {
            Explosions,
            SmokePlume
        }

        /// <summary>
        /// Equals the number of State members; change it together with the enum.
        /// </summary>
        private const int NumStates = 2;
        const float TimeBetweenExplosions = 0.5f;
        const float TimeBetweenSmokePlumePuffs = 0.5f;

        private decors decor; // test class
        private heros hero; // test class
        private menus menu; // test class
        private deroule deroulement; // test class
        private ecosort ecosrt; // test class
        #region textures

        /// <summary>
        /// LoadContent fills only indexes 1 to 6, so index 0 and indexes 7 to 19 stay null unless
        /// set elsewhere.
        /// </summary>
        public static string[] traduc = new string[20];
        public static Texture2D[] icones = new Texture2D[14]; // Bouton / flèche ecosort

        public static Texture2D ecobad;
        public static Texture2D safearea;
        public static Texture2D txt_pause_ecosort;
        public static Texture2D txt_getready_ecosort;
        public static Texture2D txt_select;
        public static Texture2D ecogood;
        public static Texture2D ecotemp;
        public static Texture2D packidemo;

        #endregion

        #region personnages
        #endregion

        GraphicsDeviceManager graphics;

        public static int howto_page = 0;

        public static int safeon = 0;


        public static int gameover_ecosort = 0;
        public static int ecolevel = 1;
        public static int badjauge = 0;
        public static int goodjauge = 0;

        public static int eco_score = 0;
        public static string eco_scorep = "";
        public static int pause_ecosort = 0;
        public static int eco_start = 0;


        public static int ecox = 405;   // Menu ecosort
        public static int ecoy = 250;
        public static int ecozx = 470;
        public static int ecozy = 150;
        public static int ecov = 255;
        public static int ecoselec = 1;
        public static int ecovitmax = 2;
        public static int voie1 = 0;
        public static int voie2 = 0;
        public static int voie3 = 0;
        public static int nbeco = 0;
        public static int maxapp = 0;
        public static int xplan = 1300;
        public static int oplan = 0;
        public static int rplan = 0;
        public static int visulogob = 255;
        public static int ecoblur = 255;

        /// <summary>
        /// raz puts videpoub back to 25 and clears videpoubpause and videon, so this initializer
        /// and raz must keep the same start values.
        /// </summary>
        public static int videpoub = 25;
        public static int videpoubpause = 0;
        public static int videon = 0;


        public static int astero = 0;

        public static int vitporte = 4;

        public static int scrollastero = 0;

        public static int pausegame = 0;
        public static Random Random;
        /// <summary>
        /// Backs RandomBetween and RandomBetweenInt; it is created once when the type initializes,
        /// so every call draws from the same sequence.
        /// </summary>
        private static Random random = new Random();
        public static int englue = 0;
        public static int endgame = 0;

        public static int score = 0;
        public static string scorep = "";

        public static float anglee16 = 0;
        #region SFX
        /// <summary>
        /// Initialize creates these; the wave and sound banks take the engine as an argument, so
        /// the engine must exist first.
        /// </summary>
        public static AudioEngine audio;
        public static WaveBank wave;
        public static SoundBank sound;
        /// <summary>
        /// Both cues start as null, so any code using them has to check for null first.
        /// </summary>
        public static Cue musique = null;
        public static Cue musique2 = null;
     
        #endregion


        public static Texture2D txt_hud_ecosort;
        #region Texture2D

        public static Texture2D txt_halo1; 

        //tout les perso
        public static Texture2D txt_hero;
        /// <summary>
        /// Per-pixel collision tests read these Color arrays with IntersectPixels; each must hold
        /// width times height entries in row-major order for the matching rectangle.
        /// </summary>
        public static Color[] heroData;
        public static Texture2D txt_getready;
        public static Texture2D txt_pause;
        public static Texture2D txt_combo10;
        public static Texture2D txt_decor1; 
        public static Texture2D txt_decor2;
        public static Texture2D txt_decor3;
        public static Texture2D txt_decor4;
        public static Texture2D txt_big1;
        public static Texture2D txt_big2;
        public static Texture2D txt_big3;
       
        public static Texture2D txt_ecobig1;
        public static Texture2D txt_ecobig2;
        public static Texture2D txt_ecobig3;
       
        public static Texture2D txt_hud1; //'c'est la seule texture pas d'emplacene bizare
        public static Texture2D txt_hud2;
        public static Texture2D txt_hud3;
        public static Texture2D txt_porte;
        public static Texture2D txt_porte_red;
        public static Texture2D txt_porte_vide;
        public static Texture2D txt_pass;
        public static Texture2D txt_truc50;
        public static Texture2D txt_minip1;
        public static Texture2D txt_minip2;
        public static Texture2D txt_minip3;
        public static Texture2D txt_minip4;
        public static Texture2D txt_minip5;
        public static Texture2D txt_miniptempo;

        public static Texture2D txt_plan1;
        public static Texture2D txt_plan2;
        public static Texture2D txt_plan3;
        public static Texture2D txt_plan4;
        public static Texture2D txt_plan5;
        public static Texture2D txt_plan6;
        public static Texture2D txt_plan7;

        public static Texture2D txt_anim1;
        public static Texture2D txt_anim2;
        public static Texture2D txt_etoilered;
        public static Texture2D txt_tetestar;
        public static Texture2D txt_tetestar_red;

        public static Texture2D txt_A;
        public static Texture2D txt_B;
        public static Texture2D txt_X;

        public static Texture2D txt_level;
        public static Texture2D txt_level2;

        /// <summary>
        /// Its Width and Height size the hero box used by Intersection.
        /// </summary>
        public static Texture2D masque;
        public static Color[] masqueData;

        public static Texture2D txt_tirA;
        public static Color[] mainData1;
        public static Texture2D txt_tirB;
        public static Color[] mainData2;
        public static Texture2D txt_tirX;
        public static Color[] mainData3;

        /////
        public static Texture2D txt_green;
        public static Texture2D txt_red;
        public static Texture2D txt_blue;

        public static Texture2D txt_life;

        public static Texture2D txt_poub1;
        public static Color[] alienData1;
        public static Texture2D txt_poub2;
        public static Color[] alienData2;
        public static Texture2D txt_poub3;
        public static Color[] alienData3;
        public static Texture2D txt_poub4;
        public static Color[] alienData4;
        public static Texture2D txt_poub5;
        public static Color[] alienData5;
        public static Texture2D txt_poub6;
        public static Color[] alienData6;
        public static Texture2D txt_poub7;
        public static Color[] alienData7;
        public static Texture2D txt_poub8;
        public static Color[] alienData8;
        public static Texture2D txt_poub9;
        public static Color[] alienData9;
        public static Texture2D txt_poub10;
        public static Color[] alienData10;
        public static Texture2D txt_poub11;
        public static Color[] alienData11;
        public static Texture2D txt_poub12;
        public static Color[] alienData12;
        public static Texture2D txt_poub13;
        public static Color[] alienData13;

        public static Texture2D txt_ballon_red;
        public static Color[] ballonredData;
        public static Texture2D txt_ballon_green;
        public static Color[] ballongreenData;

        public static Color[] ballontempoData;

        public static Texture2D txt_poussiere;
        public static Texture2D txt_poussieremask;
        public static Color[] poussiereData;

        public static Texture2D txt_flower;
        public static Texture2D txt_gameover;

        
        public static Texture2D txt_bonus1;
        public static Color[] bonusData1;
        public static Texture2D txt_bonus2;
        public static Color[] bonusData2;
        public static Texture2D txt_bonus3;
        public static Color[] bonusData3;
        public static Texture2D txt_bonus4;
        public static Color[] bonusData4;
        public static Texture2D txt_bonus5;
        public static Color[] bonusData5;
        public static Texture2D txt_bonus6;
        public static Color[] bonusData6;

        public static Texture2D txtmagic;
        public static Color[] magicData;
        public static Color[] bonustempo;

        public static Texture2D txt_aspiro;
        public static Texture2D txt_aspiro2;
        public static Texture2D txt_drunk;

        public static Texture2D txt_packitont;

        public static int combotime = 0;

        public static Texture2D txt_combotime;
        
        public static Texture2D txt_container;
        public static Texture2D txt_container_vide;
        public static Texture2D txt_rempli;
        public static Texture2D txt_full;

        public static Texture2D txt_bonus_tour;
        public static Texture2D txt_bonus_tour2;
        public static Color[]tempodata;
        public static Color[] tempodatamain;
        public static Texture2D txtstarsprite;
        public static Texture2D txtstarsprite2;

        public static Texture2D txt_invincible;

        public static Texture2D transpa_logo;
        #endregion


        //Game state and timing
        public static int gamestate = 0;
        // Names for four of the gamestate values.
        public static class Gamestate
        {
            /// <summary>
            /// These are plain int constants, not an enum, so gamestate can also hold values that
            /// have no name here.
            /// </summary>
            public const int jeu = 10;
            public const int stage = 80;
            public const int generique = 50;
            public const int demo = 92;
        }
        public static int etat_loading = 1;
        
        //SPRITEBATCH UNDERSAMPLING
        bool enableDrawScaling = false;
        SpriteBatch spriteBatch;//the sprite swatch
        /// <summary>
        /// Returns whatever instance spriteBatch holds now; LoadContent replaces the one made in
        /// Initialize.
        /// </summary>
        public SpriteBatch SpriteBatch { get { return spriteBatch; } }

        public static int langue = 1;
        public static int pause_zic = 0;

        #region particles

        /// <summary>
        /// Static so any component can emit particles through them; Initialize creates them, so
        /// they are null before that call.
        /// </summary>
        public static ExplosionParticleSystem explosion;
        public static ExplosionSmokeParticleSystem smoke;
        public  static SmokeParticleSystem smokemini;
        public static BlackSmokeParticleSystem blacksmoke;
        public static YellowSmokeParticleSystem yellowsmoke;
        #endregion

        /// <summary>
        /// All graphics preferences and the device-settings handler are set here, before the device
        /// exists, so they apply when it is created.
        /// </summary>
        public Game1()
        {
            graphics = new GraphicsDeviceManager(this);
            Content.RootDirectory = "Content";

            // Many start positions are hard-coded for this size, for example getreadyx 1280,
            // getreadyy 720 and planetexy.X 1280.
            graphics.PreferredBackBufferHeight = 720;
            graphics.PreferredBackBufferWidth = 1280;
            // With vsync on and IsFixedTimeStep false, Update runs once per displayed frame. The
            // counters in Update (pausetir, vibration, pauseclavier) therefore count frames, so
            // their real duration depends on the refresh rate.
            graphics.SynchronizeWithVerticalRetrace = true;
            this.graphics.PreparingDeviceSettings += new EventHandler<PreparingDeviceSettingsEventArgs>(PreparingDeviceSettings);
            this.IsFixedTimeStep = false;
        }

        //SPRITEBATCH UNDERSAMPLING
        private void PreparingDeviceSettings(object sender,
            PreparingDeviceSettingsEventArgs e)
        {
            // enableDrawScaling is false, so the device asks for a 24-bit depth buffer; setting it
            // to true would request no depth buffer at all.
            e.GraphicsDeviceInformation.PresentationParameters.
                DepthStencilFormat = !enableDrawScaling ? DepthFormat.Depth24 : DepthFormat.None;
        }


        public static int encours = 0;
        /// <summary>
        /// Frame countdown for controller rumble; once it reaches 0, Update sets all four pads'
        /// motors to zero on every frame.
        /// </summary>
        public static int vibration = 0;


        protected override void Initialize()
        {
            //SOUNDS
            //SFX
            audio = new AudioEngine(@"Content\audio\packito.xgs");
            wave = new WaveBank(audio, @"Content\audio\Wave Bank.xwb");
            sound = new SoundBank(audio, @"Content\audio\Sound Bank.xsb");
            // The second constructor argument is passed to each particle system: 10 for the
            // explosion and 15 for the others. Each system goes into Components so the framework
            // updates and draws it.
            explosion = new ExplosionParticleSystem(this, 10);
            Components.Add(explosion);
            smoke = new ExplosionSmokeParticleSystem(this, 15);
            Components.Add(smoke);
            smokemini = new SmokeParticleSystem(this, 15); // ajout :)
            Components.Add(smokemini);
            ecosrt = new ecosort(this, Content, graphics);
            Components.Add(ecosrt);
            blacksmoke = new BlackSmokeParticleSystem(this, 15);
            Components.Add(blacksmoke);
            yellowsmoke = new YellowSmokeParticleSystem(this, 15);
            Components.Add(yellowsmoke);
            //Componaents
            menu = new menus(this, Content, graphics);
            Components.Add(menu);
            decor = new decors(this, Content, graphics);
            Components.Add(decor);
            deroulement = new deroule(this, Content, graphics);
            Components.Add(deroulement);
            hero = new heros(this, Content, graphics);
            Components.Add(hero);
            // This batch is replaced in LoadContent, which the framework calls from
            // base.Initialize.
            spriteBatch = new SpriteBatch(graphics.GraphicsDevice);
            Components.Add(new Microsoft.Xna.Framework.GamerServices.GamerServicesComponent(this));
            // base.Initialize initializes every registered component, so all of them have to be
            // added before this call.
            base.Initialize();
        }

        protected override void LoadContent()
        {
            spriteBatch = new SpriteBatch(GraphicsDevice);

            // Only English strings are set, at fixed indexes that other code must read by the same
            // numbers.
            traduc[1] = "Move Packito around the screen";
            traduc[2] = "Pause the game";
            traduc[3] = "Shoot a coloured star";
            traduc[4] = "Quit the game";
            traduc[5] = "Return to game";
            traduc[6] = "Empty trash";

            safearea = Content.Load<Texture2D>(@"hud\SafeArea720");

        }

        protected override void UnloadContent()
        {
            
        }

        protected override void Update(GameTime gameTime)
        {
            // Exit only asks the game to close; the rest of this Update, including the counters
            // and the component updates, still runs this frame.
            if (endgame == 1)
            {
                this.Exit();
            }

            // raz sets this to 15, so after a reset it lasts 15 frames, about a quarter second at
            // 60 Hz.
            if (pausetir > 0)
            {
                pausetir--;
            }

            if (vibration > 0)
            {
                vibration--;
            }
            else
            {
                // Runs on every frame while vibration is 0, so any rumble started elsewhere lasts
                // only until the counter runs out.
                GamePad.SetVibration(PlayerIndex.One, 0, 0);
                GamePad.SetVibration(PlayerIndex.Two, 0, 0);
                GamePad.SetVibration(PlayerIndex.Three, 0, 0);
                GamePad.SetVibration(PlayerIndex.Four, 0, 0);
            }

            if (pauseclavier > 0)
            {
                pauseclavier--;
            }

            // The counters are decremented before the components update, so the components see
            // this frame's values.
            base.Update(gameTime);
        }

        protected override void Draw(GameTime gameTime)
        {
            // Clears to black first; base.Draw then lets each drawable component draw over it.
            GraphicsDevice.Clear(Color.Black);
            base.Draw(gameTime);
        }

        /// <summary>
        /// Determines if there is overlap of the non-transparent pixels between two sprites.
        /// </summary>
        public static bool IntersectPixels(Rectangle rectangleA, Color[] dataA, Rectangle rectangleB, Color[] dataB)
        {
            // These four values give the overlap of the two rectangles. If they do not overlap,
            // top is at least bottom or left is at least right, so the loops never run and the
            // method returns false.
            int top = Math.Max(rectangleA.Top, rectangleB.Top);
            int bottom = Math.Min(rectangleA.Bottom, rectangleB.Bottom);
            int left = Math.Max(rectangleA.Left, rectangleB.Left);
            int right = Math.Min(rectangleA.Right, rectangleB.Right);

            for (int y = top; y < bottom; y++)
            {
                for (int x = left; x < right; x++)
                {
                    // Maps screen coordinates to each sprite's own pixel array. For example, with
                    // A at (10,20) and width 4, screen pixel (12,21) reads dataA[2 + 1*4] =
                    // dataA[6].
                    Color colorA = dataA[(x - rectangleA.Left) + (y - rectangleA.Top) * rectangleA.Width];
                    Color colorB = dataB[(x - rectangleB.Left) + (y - rectangleB.Top) * rectangleB.Width];

                    // Any nonzero alpha counts as solid, so even faint semi-transparent pixels
                    // cause a hit; the method stops at the first such pair.
                    if (colorA.A != 0 && colorB.A != 0)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Puts one play session back to its start values: the hero position, level, score, bonus
        /// and combo counters, the level names, and every entity pool. Each pool entry is marked
        /// free by setting its N field to 0.
        /// </summary>
        public static void raz()
        {
            // The hero restarts at (100,100), not at the (25,25) set by the field initializer.
            heroxy.X = 100;
            heroxy.Y = 100;

            echelle = 0;
            pauseechelle = 0;
            decorfade = 255;
            level = 1;
            level_aff = 1;
            barre_good = 135;
            container = 0;
            score = 0;
            full = 100;
            getready = 0;
            getreadyx = 1280;
            getreadyy = 720;
            getreadyp = 0;
            videpoub = 25;
            videpoubpause = 0;
            videon = 0;
            maxpoussiere = 2;
            englue = 0;
            videcont = 0;
            nb_detritus = 3;
            aspirateur = 0;
            invert = 0;
            vitporte = 4;
            magic = 0;
            ballotempo = 0;
            balldepart = 0;


            bloquetir = 0;
            bloquetirp = 0;
            bloquetirp2 = 0;

            invincible = 0;
            invinciblep = 0;
            invinciblep2 = 0;

            combo10fade = -560;
            combo10pause = 0;
            combo10fin = 255;
            combo10 = 0;
            endgame = 0;
            gameover = 0;
            big1x = 1600;
            combo = 0;
            combotime = 0;
            combopause = 0;

            // Fills slots 1 to 15 of the 20-entry array; slot 0 and slots 16 to 19 stay null.
            name_level[1] = "voie lactee forever";
            name_level[2] = "picadilly space circus";
            name_level[3] = "around the stars";
            name_level[4] = "stars of the stars";
            name_level[5] = "doors to heaven";
            name_level[6] = "what a mess";
            name_level[7] = "crazy black and white";
            name_level[8] = "blue balloonz";
            name_level[9] = "vaccum is life";
            name_level[10] = "darkness and deep";
            name_level[11] = "monsters attack!!!";
            name_level[12] = "sugar sugar my love";
            name_level[13] = "papers and boxes";
            name_level[14] = "the darkest way";
            name_level[15] = "final credits";

            combotime = 0;
            for (int i = 0; i < 25; i++)
            {
                tirs[i].N = 0;
            }
            bonus = 0;
            maxbonus = 1;
            choixbonus = 1;
            nbenemi = 6;

            // The loop bounds are written out (25, 150, 50, 30) and must match the array lengths,
            // or a loop throws or leaves entries set.
            for (int i = 0; i < 150; i++)
            {
                enemi[i].N = 0;
                enemigros[i].N = 0;
                cool[i].N = 0;
                pouf[i].N = 0;
            }

            for (int i = 0; i < 25; i++)
            {
                tirs[i].N = 0;
            }
            for (int i = 0; i < 50; i++)
            {
                ministar[i].N = 0;
                poussiere[i].N = 0;
                fleur[i].N = 0;
                truc50[i].N = 0;
            }

           for (int i = 0; i < 30; i++)
           {
               porte[i].N = 0;
               ballon[i].N = 0;
           }

            pausetir = 15;
        }

        /// <summary>
        /// Tests only whether rectangleA overlaps the hero's box, not pixel data; a touch at the
        /// edge returns true.
        /// </summary>
        public static bool Intersection(Rectangle rectangleA, Color[] dataA)
        {
            // The hero box is offset from heroxy by 63 on X and by 45 plus tempor on Y, and is
            // sized to the masque texture.
            Rectangle heroRectangle = new Rectangle((int)heroxy.X + 63, (int)heroxy.Y + tempor + 45, masque.Width, masque.Height);
            if (rectangleA.Intersects(heroRectangle))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Gives a float in [min, max): for example, min 2, max 5 and NextDouble 0.5 give 2 + 0.5 *
        /// 3 = 3.5. Swapped bounds still work and give values in (max, min].
        /// </summary>
        public static float RandomBetween(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }

        public static int RandomBetweenInt(int min, int max)
        {
            // The cast truncates toward zero, so max itself never comes back: min 0 and max 3 give
            // only 0, 1 or 2.
            return min + (int)(random.NextDouble() * (max - min));
        }

        #region variables
        public static int pausetir = 0;

        public static int planete_rnd = 0;
        public static int planete = 0;
        public static int planete_type = 0;
        public static Vector2 planetexy = new Vector2(1280, 300);
        public static int planete_sens=0;
        public static int planetr = 0;

        public static int fond2 = 0;

        public static int decorfade = 255;

        public static int combo10fade = 0;
        public static int combo10pause=0;

        public static int combo10 = 0;

        public static int portey = 0;
        public static int passx = 0;

        public static int big1x = 1600;
        public static int big1t = 1;
        public static int big1 = 0;

        public static int nb_detritus = 3;

        public static int videcont=0;

        public static Vector2 heroxy = new Vector2(25, 25);

        public static PlayerIndex controllingPlayer = PlayerIndex.One;
        public static int rndanim=0;

        public static int animfd = 0;

        public static int hudvert = 0;

        public static int invert = 0;

        public static int aspirateur = 0;

        public static int magic= 0;
        public static int magicx = 0;
        public static int magicy = 0;
        public static int magicp = 0;

        public static float ballotempo = 0;
        public static int balldepart = 0;


        public static int bloquetir = 0;
        public static int bloquetirp = 0;
        public static int bloquetirp2 = 0;

        public static int invincible = 0;
        public static int invinciblep = 0;
        public static int invinciblep2 = 0;

        public static int combo10fin=0;

        public static int fullx = 0;
        public static int fully = 0;
        public static int full = 0;
        public static int container = 0;

        public static int combo = 0;

        public static int combopause = 0;

        public static int menu_choice = 0;

        public static int pauseclavier = 0;
        public static int echelle = 0;
        public static int barre_good = 135;
        public static int scroll = 0;
        public static int scroll2 = 0;
        public static int pausescroll =0;
        public static int ballo = 0;
        public static int ballo2 = 0;
        public static int tempor = 0;
        public static int tempormenu = 0;
        public static int tempopb = 0;
        public static int taille_tex = 0;
        public static int taille_texX = 0;

        /// <summary>
        /// Each of the 350 stars uses one row here (3 ints) and the same index in the arrays below,
        /// so all six arrays must stay the same length.
        /// </summary>
        public static int[,] stars = new int[350, 3];
        public static int[]starssz = new int[350];
        public static float[] starssz2 = new float[350];
        public static int[] starsv = new int[350];
        public static int[] starst = new int[350];
        public static int[] starss = new int[350];

        public static string[] name_level = new string[20];

        public static int temposizex = 0;
        public static int temposizey = 0;

        public static int tempoballonsizex = 0;
        public static int tempoballonsizey = 0;

        public static int roto = 0;
        public static int level = 1;
        public static int level_aff = 1;

        public static int getready = 0;
        public static int getreadyp = 0;
        public static int getreadyx = 1280;
        public static int getreadyy = 720;
        public static int transp_logo = 0;
        public static int transp_logo_etat=0;

        public static int starmax = 0;
        public static int title = 0;

        /// <summary>
        /// The N field of these structs marks whether a pool entry is in use; raz frees every entry
        /// by setting N to 0.
        /// </summary>
        public struct ecodalle
        {
	        public int N;
	        public int X;
	        public int Y;
	        public int T;
	        public int type;
            public int V;
            public int voie;
        }
        /// <summary>
        /// Holds three entries, so any index into it must stay between 0 and 2.
        /// </summary>
        public static ecodalle[] ecobjet = new ecodalle[3];
        public static int nb_ballons = 0;

        public struct portillon
        {
	        public int N;
	        public int X;
	        public int Y;
	        public int T;
	        public int etat;
            public int V;
        }
        public struct ene
        {
	        public int N;
	        public int X;
	        public int Y;
            public int V;
            public int S;
	        public int T;
	        public int R;
            public int Z1;
            public int Z2;
	        public float F;
            public int GR;
            public int GR_save;
        }
        public struct tir
        {
	        public int N;
	        public int X;
	        public int Y;
	        public int T;
        }

        /// <summary>
        /// The array lengths here are the pool limits, and raz's reset loops depend on them.
        /// </summary>
        public static portillon[] ballon = new portillon[30];
        public static portillon[] porte = new portillon[30];
        public static tir[] fleur = new tir[50];
        public static ene[] poussiere = new ene[50];
        public static ene[] pouf = new ene[150];
        public static ene[] enemi = new ene[150];
        public static ene[] enemigros = new ene[150];
        public static int maxbonus=1;
        public static int choixbonus=1;
        public static int bonus = 0;
        public static int bonusx = 0;
        public static int bonusy = 0;
        public static int bonust = 0;
        public static int rndbonus=0;
        public static tir[] tirs = new tir[25];
        public static ene[] cool = new ene[150];

        public static ene[] truc50 = new ene[50];
        public static tir[] ministar = new tir[50];

        public static int maxpoussiere = 0;
        public static int nbenemi = 5;
        public static int vitmax = 5;

        public static int type = 1;

        public static int gameover = 0;

        public static int pauseechelle = 0;

        #endregion
    }
}
