/*
 * Scrolls and draws the playfield backdrop: tiled parallax layers, a field of 149 drifting stars,
 * a large passing object and per-level textures. All of this state lives in static fields of
 * Game1, which this component reads and writes every frame. Initialize creates the SpriteBatch and
 * seeds the stars, and LoadContent loads the first textures once the game enters its loading
 * state. Update advances every offset and swaps textures when Game1.level reaches one of the even
 * values 2 to 30. Draw renders the layers back to front, but only in the jeu state. Other code
 * moves level and gamestate forward, and this component reacts to them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using System;

namespace Packito
{
	/// <summary>
	/// Initialize must run before Draw, because the SpriteBatch used for every draw call is only
	/// created there.
	/// </summary>
	public class decors : DrawableGameComponent
	{
		/// <summary>
		/// Supplies the GraphicsDevice for the SpriteBatch built in Initialize.
		/// </summary>
		private GraphicsDeviceManager m_graphics;
		private Game1 m_game;
		private ContentManager m_content;
		private SpriteBatch decor;
		/// <summary>
		/// One shared Random, created once in the static constructor, serves every call made by
		/// this component.
		/// </summary>
		private static class MyRandomGenerator
		{
			static private Random rnd;

			static MyRandomGenerator()
			{
				rnd = new Random();
			}

			public static int NextValue(int max)
			{
				// Random.Next excludes its upper bound, so adding 1 gives 1 to max inclusive. For
				// example, NextValue(4) yields 1 to 4, matching the four star size cases.
				return rnd.Next(0, max) + 1;
			}
		}
		public decors(Game1 game, ContentManager content, GraphicsDeviceManager graphics)
            : base(game)
		{
			this.m_game = game;
			this.m_content = content;
			this.m_graphics = graphics;
		}

		public override void Initialize()
		{
			this.decor = new SpriteBatch(this.m_graphics.GraphicsDevice);
			// Stars use indices 1 to 149; none of the loops in this component touches index 0.
			int i = 1;
			do
			{
				// The start position may be anywhere on the 1280 by 720 screen.
				Game1.stars[i, 1] = Game1.MyRandom.NextValue(1280);
				Game1.stars[i, 2] = Game1.MyRandom.NextValue(720);
				// Size class maps to draw scale: 1 gives 0.2, 2 gives 0.5, 3 gives 1 and 4 gives
				// 1.2.
				Game1.starssz[i] = MyRandomGenerator.NextValue(4);
				if (Game1.starssz[i] == 1)
				{
					Game1.starssz2[i] = 0.2f;
				}
				if (Game1.starssz[i] == 2)
				{
					Game1.starssz2[i] = 0.5f;
				}
				if (Game1.starssz[i] == 3)
				{
					Game1.starssz2[i] = 1f;
				}
				if (Game1.starssz[i] == 4)
				{
					Game1.starssz2[i] = 1.2f;
				}
				// Update subtracts this many pixels from the star's x every frame.
				Game1.starsv[i] = Game1.MyRandom.NextValue(15) + 1;
				// Sets the vertical drift of sprite stars in Update: 1 rises, 3 sinks, and any
				// other value keeps the height.
				Game1.starss[i] = Game1.MyRandom.NextValue(3);
				// A star gets a starst value here only while starmax is below 6, and each
				// assignment counts starmax up. Once starmax reaches 6, later stars keep whatever
				// starst they already hold.
				if (Game1.starmax < 6)
				{
					Game1.starst[i] = Game1.MyRandom.NextValue(2);
					Game1.starmax++;
				}
				i++;
			}
			while (i < 150);
			// In XNA, base.Initialize also calls LoadContent, which does nothing here unless the
			// loading condition already holds.
			base.Initialize();
		}

		protected override void LoadContent()
		{
			// It clears etat_loading and switches to jeu, so the loads and the title cue happen
			// once per entry into state 40.
			if (Game1.gamestate == 40 && Game1.etat_loading == 1)
			{
				Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\bigA0");
				Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\bigA00");
				Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\fond");
				Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\fond2");
				Game1.txt_big1 = this.m_content.Load<Texture2D>("decors\\big1");
				Game1.txt_big2 = this.m_content.Load<Texture2D>("decors\\big2");
				Game1.txt_big3 = this.m_content.Load<Texture2D>("decors\\big3");
				Game1.txt_plan1 = this.m_content.Load<Texture2D>("decors\\p01");
				Game1.txt_plan2 = this.m_content.Load<Texture2D>("decors\\p02");
				Game1.txt_plan3 = this.m_content.Load<Texture2D>("decors\\p03");
				Game1.txt_plan4 = this.m_content.Load<Texture2D>("decors\\p04");
				Game1.txt_plan5 = this.m_content.Load<Texture2D>("decors\\p05");
				Game1.txt_plan6 = this.m_content.Load<Texture2D>("decors\\p06");
				Game1.txt_plan7 = this.m_content.Load<Texture2D>("decors\\p07");
				Game1.txt_anim1 = this.m_content.Load<Texture2D>("decors\\fond2a");
				Game1.txt_anim2 = this.m_content.Load<Texture2D>("decors\\fond2b");
				Game1.txtstarsprite = this.m_content.Load<Texture2D>("decors\\stars");
				Game1.txtstarsprite2 = this.m_content.Load<Texture2D>("decors\\etoile");
				Game1.txt_etoilered = this.m_content.Load<Texture2D>("decors\\etoile2");
				// The cue is kept in musique2 so that Update can stop it after the last level.
				Game1.musique2 = Game1.sound.GetCue("title");
				Game1.musique2.Play();
				Game1.etat_loading = 0;
				Game1.gamestate = Game1.Gamestate.jeu;
			}
		}

		public override void Update(GameTime gameTime)
		{
			// Polling here lets the first load happen whenever the game enters this state, not
			// only when XNA itself calls LoadContent.
			if (Game1.gamestate == 40 && Game1.etat_loading == 1)
			{
				this.LoadContent();
			}
			if (Game1.gamestate == Game1.Gamestate.jeu || Game1.gamestate == Game1.Gamestate.stage || Game1.gamestate == 77)
			{
				int i = 1;
				do
				{
					Game1.stars[i, 1] -= Game1.starsv[i];
					// Only sprite stars (starst 1) drift vertically, by 2 px per frame.
					if (Game1.starst[i] == 1)
					{
						if (Game1.starss[i] == 1)
						{
							Game1.stars[i, 2] -= 2;
						}
						if (Game1.starss[i] == 3)
						{
							Game1.stars[i, 2] += 2;
						}
					}
					// Once a star leaves the screen on the left, bottom or top, it is moved back
					// just past the right edge at x 1285, at a new height on the screen.
					if (Game1.stars[i, 1] < -10 || Game1.stars[i, 2] > 780 || Game1.stars[i, 2] < -50)
					{
						Game1.stars[i, 1] = 1285;
						Game1.stars[i, 2] = Game1.MyRandom.NextValue(720);
						// Every wrap lowers starmax, but it only goes back up when the star is
						// retyped. At 10 it drops to 9, the star is retyped and starmax returns to
						// 10. At 12 it drops to 11 with no retyping. So wraps wear starmax down to
						// 10 before stars start being retyped.
						Game1.starmax--;
						if (Game1.starmax < 10)
						{
							// Only a draw of 1 makes this a sprite star; any other value draws it
							// as a single pixel.
							Game1.starst[i] = Game1.MyRandom.NextValue(20);
							Game1.starmax++;
							Game1.starss[i] = Game1.MyRandom.NextValue(3);
							Game1.starssz[i] = MyRandomGenerator.NextValue(4);
							if (Game1.starssz[i] == 1)
							{
								Game1.starssz2[i] = 0.2f;
							}
							if (Game1.starssz[i] == 2)
							{
								Game1.starssz2[i] = 0.5f;
							}
							if (Game1.starssz[i] == 3)
							{
								Game1.starssz2[i] = 1f;
							}
							if (Game1.starssz[i] == 4)
							{
								// Size class 4 scales by 2 here, not by the 1.2 used in
								// Initialize.
								Game1.starssz2[i] = 2f;
							}
						}
					}
					i++;
				}
				while (i < 150);
			}
			if (Game1.gamestate == Game1.Gamestate.jeu)
			{
				// The far layer moves 1 px every second frame: pausescroll counts to 2, scroll
				// drops by one and the counter resets.
				Game1.pausescroll++;
				if (Game1.pausescroll == 2)
				{
					Game1.scroll--;
					// Draw places decor1, decor2 and decor1 at scroll, scroll + 1280 and scroll +
					// 2560. At -2560 the third tile sits at 0, exactly where the first tile lands
					// after the reset, so the wrap does not show.
					if (Game1.scroll < -2560)
					{
						Game1.scroll = 0;
					}
					Game1.pausescroll = 0;
				}
				// The middle layer moves 1 px per frame and is drawn twice, 1280 apart, so
				// resetting past -1280 lines the copies up again.
				Game1.fond2--;
				if (Game1.fond2 < -1280)
				{
					Game1.fond2 = 0;
				}
				// The front band moves 2 px per frame, with the same two-tile wrap.
				Game1.scroll2 -= 2;
				if (Game1.scroll2 < -1280)
				{
					Game1.scroll2 = 0;
				}
				// Four single steps give 4 px per frame, and the wrap is checked after each step,
				// so scrollastero never ends a step below -1280.
				int j = 0;
				do
				{
					Game1.scrollastero--;
					if (Game1.scrollastero < -1280)
					{
						Game1.scrollastero = 0;
					}
					j++;
				}
				while (j < 4);
				// A new planet starts at the right edge. Its type is chosen only when level_aff is
				// 1 or 2; on other levels the last type is kept.
				if (Game1.planete == 0)
				{
					Game1.planete = 1;
					if (Game1.level_aff == 1)
					{
						Game1.planete_type = Game1.MyRandom.NextValue(3);
					}
					if (Game1.level_aff == 2)
					{
						Game1.planete_type = Game1.MyRandom.NextValue(5);
					}
					Game1.planete_sens = Game1.MyRandom.NextValue(4);
					Game1.planetexy.X = 1280f;
					Game1.planetexy.Y = Game1.MyRandom.NextValue(300);
				}
				if (Game1.planete == 1)
				{
					// Takes Y, subtracts a sine wobble of up to 10 driven by ballo, subtracts 5
					// and doubles the result. With Y 100 and a sine of 0 this gives (100 - 0 - 5)
					// * 2 = 190.
					Game1.planetr = ((int)Game1.planetexy.Y - (int)(10.0 * Math.Sin(Game1.ballo * 3.14 * 70.0)) - 5) * 2;
					Game1.planetexy.X = Game1.planetexy.X - 4f;
					// The planet slot is freed after about 640 frames, once it has travelled from
					// 1280 past -1280 at 4 px per frame.
					if (Game1.planetexy.X < -1280f)
					{
						Game1.planete = 0;
					}
				}
				// Each pass runs from 2600 to below -5000 at 9 px per frame, about 845 frames.
				// big1t picks which of txt_big1 to txt_big3 Draw shows.
				if (Game1.big1 == 0)
				{
					Game1.big1 = 1;
					Game1.big1x = 2600;
					Game1.big1t = Game1.MyRandom.NextValue(3);
				}
				if (Game1.big1 == 1)
				{
					Game1.big1x = Game1.big1x - 9;
					if (Game1.big1x < -5000)
					{
						Game1.big1 = 0;
					}
				}
				// roto cycles through 0 to 360.
				Game1.roto++;
				if (Game1.roto > 360)
				{
					Game1.roto = 0;
				}
				// Draw passes this to SpriteBatch as a rotation in radians, so sprite stars turn
				// 0.1 rad per frame until the value passes 360.
				Game1.anglee16 += 0.1f;
				if (Game1.anglee16 > 360f)
				{
					Game1.anglee16 = 0f;
				}
				// Each branch below loads one stage's textures and moves level to the next odd
				// value, so it runs once for each even level set elsewhere. The ifs are checked in
				// order, so the odd value a branch leaves never triggers a later branch in the
				// same frame.
				if (Game1.level == 2)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\bigA1");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\bigA2");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\fond_03");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\fond_04");
					Game1.level = 3;
					Game1.level_aff = 2;
					// A trial game leaves play after this first stage change and enters the demo
					// state, with pauseclavier set to 200.
					if (Guide.IsTrialMode)
					{
						Game1.pauseclavier = 200;
						Game1.gamestate = Game1.Gamestate.demo;
					}
				}
				if (Game1.level == 4)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\bigA0");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\bigA00");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\bigA4");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\bigA3");
					Game1.level = 5;
					Game1.level_aff = 3;
				}
				if (Game1.level == 6)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\bigA1");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\bigA2");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\fond");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\bigA3");
					Game1.level = 7;
					Game1.level_aff = 4;
				}
				if (Game1.level == 8)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\ciel1");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\ciel1");
					// Level 8 keeps the current txt_decor3; Draw does not show decor3 on level 9.
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\fond2");
					Game1.level = 9;
					Game1.level_aff = 5;
				}
				if (Game1.level == 10)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\decor6");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\decor6");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\bigA4");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\fondr");
					Game1.level = 11;
					Game1.level_aff = 6;
				}
				if (Game1.level == 12)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\bigA5");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\bigA6");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\fondgr");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\crazy1");
					Game1.level = 13;
					Game1.level_aff = 7;
				}
				if (Game1.level == 14)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\cielbal");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\cielbal");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\fondgr");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\crazy1");
					Game1.level = 15;
					Game1.level_aff = 8;
				}
				if (Game1.level == 16)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\lvl9a");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\lvlb");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\fondgr");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\crazy1");
					Game1.level = 17;
					Game1.level_aff = 9;
				}
				if (Game1.level == 18)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\bigA7");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\bigA8");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\fondgr");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\crazy1");
					Game1.level = 19;
					Game1.level_aff = 10;
				}
				if (Game1.level == 20)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\bigA7");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\bigA8");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\fondgr2");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\fondgr2b");
					Game1.level = 21;
					Game1.level_aff = 11;
				}
				if (Game1.level == 22)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\sugar");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\sugar");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\fondr");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\fondr");
					Game1.level = 23;
					Game1.level_aff = 12;
				}
				if (Game1.level == 24)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\paper");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\paper");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\paper2");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\paper2");
					Game1.level = 25;
					Game1.level_aff = 13;
				}
				if (Game1.level == 26)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\bigdark");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\bigdark");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\fond_03");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\fondgr");
					Game1.level = 27;
					Game1.level_aff = 14;
				}
				if (Game1.level == 28)
				{
					Game1.txt_decor1 = this.m_content.Load<Texture2D>("decors\\final1");
					Game1.txt_decor2 = this.m_content.Load<Texture2D>("decors\\final1");
					Game1.txt_decor3 = this.m_content.Load<Texture2D>("decors\\final3");
					Game1.txt_decor4 = this.m_content.Load<Texture2D>("decors\\final2");
					Game1.level = 29;
					Game1.level_aff = 15;
				}
				// Level 30 ends the run: it stops the title music at once, sets etat_loading so
				// the next load can happen, and switches to generique.
				if (Game1.level == 30)
				{
					Game1.pauseclavier = 20;
					Game1.musique2.Stop(AudioStopOptions.Immediate);
					Game1.etat_loading = 1;
					Game1.gameover = 0;
					Game1.gamestate = Game1.Gamestate.generique;
				}
			}
			// This runs in every state. When no countdown is running, a roll of 12 (1 in 250 per
			// frame) starts a 20-frame countdown, during which Draw shows txt_anim2 instead of
			// txt_anim1.
			Game1.rndanim = MyRandomGenerator.NextValue(250);
			if (Game1.rndanim == 12 && Game1.animfd == 0)
			{
				Game1.animfd = 20;
			}
			if (Game1.animfd > 0)
			{
				Game1.animfd--;
			}
			// Ministar slots 1 to 49 that are active (N is 1) move right by T per frame and are
			// freed once X passes 1150.
			int k = 1;
			do
			{
				if (Game1.ministar[k].N == 1)
				{
					Game1.ministar[k].X = Game1.ministar[k].X + Game1.ministar[k].T;
					if (Game1.ministar[k].X > 1150)
					{
						Game1.ministar[k].N = 0;
					}
				}
				k++;
			}
			while (k < 50);
			// Steps down 5 per frame while above 10, so it does not always stop at 10: from 23 it
			// goes 18, 13, 8 and stops at 8.
			if (Game1.hudvert > 10)
			{
				Game1.hudvert -= 5;
			}
			base.Update(gameTime);
		}

		public override void Draw(GameTime gameTime)
		{
			if (Game1.gamestate == Game1.Gamestate.jeu)
			{
				// Deferred mode draws in call order, so the calls below go back to front.
				// NonPremultiplied treats decorfade as straight alpha.
				this.decor.Begin(SpriteSortMode.Deferred, BlendState.NonPremultiplied);
				// In an unchecked context the byte cast keeps only the low 8 bits, so a decorfade
				// outside 0 to 255 wraps; for example, 256 gives alpha 0.
				this.decor.Draw(Game1.txt_decor1, new Rectangle(Game1.scroll, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
				this.decor.Draw(Game1.txt_decor2, new Rectangle(Game1.scroll + 1280, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
				this.decor.Draw(Game1.txt_decor1, new Rectangle(Game1.scroll + 2560, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
				// Levels 1 and 9 get the tall decor4 band at y 110, plus an animated sprite placed
				// 210 px into each copy.
				if (Game1.level == 1 || Game1.level == 9)
				{
					this.decor.Draw(Game1.txt_decor4, new Rectangle(Game1.fond2, 110, 1280, 500), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
					this.decor.Draw(Game1.txt_decor4, new Rectangle(Game1.fond2 + 1280, 110, 1280, 500), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
					if (Game1.animfd == 0)
					{
						this.decor.Draw(Game1.txt_anim1, new Rectangle(Game1.fond2 + 210, 250, 149, 99), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
						this.decor.Draw(Game1.txt_anim1, new Rectangle(Game1.fond2 + 210 + 1280, 250, 149, 99), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
					}
					else
					{
						this.decor.Draw(Game1.txt_anim2, new Rectangle(Game1.fond2 + 210, 250, 149, 99), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
						this.decor.Draw(Game1.txt_anim2, new Rectangle(Game1.fond2 + 210 + 1280, 250, 149, 99), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
					}
				}
				// decor3 is hidden on levels 9, 17, 19 and 23, fills the screen on 5 and 11, and
				// is drawn as a 250 px band at y 235 on all other levels.
				if (Game1.level != 9 && Game1.level != 23)
				{
					if (Game1.level == 5 || Game1.level == 11)
					{
						this.decor.Draw(Game1.txt_decor3, new Rectangle(Game1.scroll2, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
						this.decor.Draw(Game1.txt_decor3, new Rectangle(Game1.scroll2 + 1280, 0, 1280, 720), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
					}
					else if (Game1.level != 17 && Game1.level != 19)
					{
						this.decor.Draw(Game1.txt_decor3, new Rectangle(Game1.scroll2, 235, 1280, 250), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
						this.decor.Draw(Game1.txt_decor3, new Rectangle(Game1.scroll2 + 1280, 235, 1280, 250), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
					}
				}
				// On later levels, decor4 is drawn as a 250 px band at the height held in astero
				// instead.
				if (Game1.level > 1 && Game1.level != 9 && Game1.level != 17 && Game1.level != 19 && Game1.level != 23)
				{
					this.decor.Draw(Game1.txt_decor4, new Rectangle(Game1.fond2, Game1.astero, 1280, 250), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
					this.decor.Draw(Game1.txt_decor4, new Rectangle(Game1.fond2 + 1280, Game1.astero, 1280, 250), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.decorfade));
				}
				// The big object is drawn at full opacity and ignores decorfade.
				if (Game1.big1t == 1)
				{
					this.decor.Draw(Game1.txt_big1, new Rectangle(Game1.big1x, -80, 950, 950), new Color(255, 255, 255, 255));
				}
				if (Game1.big1t == 2)
				{
					this.decor.Draw(Game1.txt_big2, new Rectangle(Game1.big1x, -80, 950, 950), new Color(255, 255, 255, 255));
				}
				if (Game1.big1t == 3)
				{
					this.decor.Draw(Game1.txt_big3, new Rectangle(Game1.big1x, -80, 950, 950), new Color(255, 255, 255, 255));
				}
				int i = 1;
				do
				{
					if (Game1.starst[i] == 1)
					{
						// Rotates and scales about texture point (34, 34) at alpha 45; layerDepth
						// has no effect in Deferred mode.
						this.decor.Draw(Game1.txtstarsprite2, new Vector2(Game1.stars[i, 1], Game1.stars[i, 2]), null, new Color(255, 255, 255, 45), Game1.anglee16, new Vector2(34f, 34f), Game1.starssz2[i], SpriteEffects.None, 0.5f);
					}
					else
					{
						// Every other star is a single 1 by 1 pixel.
						this.decor.Draw(Game1.txtstarsprite, new Rectangle(Game1.stars[i, 1], Game1.stars[i, 2], 1, 1), new Color(255, 255, 255, 255));
					}
					i++;
				}
				while (i < 150);
				// Drawn last, so the combo overlay sits on top. Its x comes from combo10fade and
				// its alpha from combo10fin.
				if (Game1.combo10 == 1)
				{
					this.decor.Draw(Game1.txt_combo10, new Rectangle(Game1.combo10fade, 100, 550, 774), new Color((byte)255, (byte)255, (byte)255, (byte)Game1.combo10fin));
				}
				this.decor.End();
			}
		}
	}
}
