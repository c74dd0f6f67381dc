/*
 * Checks the rules the jobs rest on: pixel collision, grabbing garbage, combos, the container,
 * bonuses, dust, level changes, game over and Ecosort sorting. Most tests start a level with Play,
 * write Game1's statics so a piece stands where a rule applies, run a frame or a Press, and then
 * check the statics that the rule changes. The helpers PlaceGarbage, TakeBonus and PlaceObject
 * each write one such piece. Only IntersectPixels is called directly, and it needs no frames run.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Packito;
using Xunit;

namespace Tests
{
    /// <summary>
    /// The rules that the jobs rest on. Where waiting for the game to bring a piece on would take
    /// too long, the test puts it in place as the game would, then plays on.
    /// </summary>
    public class RuleTests
    {
        [Fact]
        public void IntersectPixelsCountsOnlyOpaquePixelsWhereTheRectanglesOverlap()
        {
            // Three by two pixels, row by row; lastPixel has only its lower right pixel opaque.
            Color[] opaque = { Color.White, Color.White, Color.White, Color.White, Color.White, Color.White };
            Color[] clear = new Color[6];
            Color[] lastPixel = { Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.Transparent, Color.White };
            Rectangle origin = new Rectangle(0, 0, 3, 2);

            // The rectangles lie side by side, x 0 to 2 and 3 to 5, and share no pixel, so even
            // all-opaque data gives false.
            Assert.False(Game1.IntersectPixels(origin, opaque, new Rectangle(3, 0, 3, 2), opaque));
            // The rectangles overlap on (1,1) and (2,1), but the default Color of the clear array
            // is fully transparent, so no pixel is opaque on both sides.
            Assert.False(Game1.IntersectPixels(origin, opaque, new Rectangle(1, 1, 3, 2), clear));
            // At -1,-1 the second rectangle covers x -1 to 1 and y -1 to 0, so the overlap is only
            // (0,0) and (1,0). That leaves out (2,1), the one opaque pixel of lastPixel.
            Assert.False(Game1.IntersectPixels(origin, lastPixel, new Rectangle(-1, -1, 3, 2), opaque));
            // At 2,1 the overlap is the single pixel (2,1). That is lastPixel's opaque one and the
            // second rectangle's (0,0), which is opaque too, so the result is true.
            Assert.True(Game1.IntersectPixels(origin, lastPixel, new Rectangle(2, 1, 3, 2), opaque));
        }

        /// <summary>
        /// Puts a piece of garbage of one colour level with the hero's hand, in front of him.
        /// </summary>
        private static void PlaceGarbage(int colour)
        {
            // X 500 with Y at the hero's Y plus tempor plus 30 puts the garbage within reach of a
            // grab. R carries the colour that the grab is checked against.
            Game1.enemi[0] = new Game1.ene { N = 1, X = 500, Y = (int)Game1.heroxy.Y + Game1.tempor + 30, T = 1, R = colour, GR = 1, GR_save = 1, S = 2 };
        }

        [Fact]
        public void AGrabberOfTheMatchingColourDestroysGarbageAndAWrongOneCostsStatus()
        {
            using (GameDriver game = new GameDriver())
            {
                game.Play();
                Game1.getready = 3;
                game.Frames(1);

                PlaceGarbage(1);
                // A on colour 1 is expected to give a score of 15, one piece in the container and
                // a barre_good of 136.
                game.Press(Keys.A);
                Assert.Equal(15, Game1.score);
                Assert.Equal(1, Game1.container);
                Assert.Equal(136, Game1.barre_good);

                // Colour 3 is expected to miss: the garbage stays at X 500, the score stays at 15,
                // barre_good drops by 10 from 136 to 126, combo goes back to 0 and vibration
                // starts.
                PlaceGarbage(3);
                game.Press(Keys.A);
                Assert.Equal(500, Game1.enemi[0].X);
                Assert.Equal(15, Game1.score);
                Assert.Equal(126, Game1.barre_good);
                Assert.Equal(0, Game1.combo);
                Assert.True(Game1.vibration > 0);
            }
        }

        [Fact]
        public void ATenthMatchingHitInARowRunsTheX10BannerAndSetsItBack()
        {
            using (GameDriver game = new GameDriver())
            {
                game.Play();
                Game1.getready = 3;
                game.Frames(1);

                // Nine hits in a row, not yet paid out.
                Game1.combo = 9;
                Game1.combopause = 75;
                PlaceGarbage(1);
                // The tenth hit is expected to set combo10 to 1.
                game.Press(Keys.A);
                Assert.Equal(1, Game1.combo10);

                // When combo10fin reaches 0, combo10fade is expected at (1280 - 550) / 2 = 365.
                // One more frame is expected to set combo10 back to 0, combo10fade to -560 and
                // combo10fin to 255.
                Assert.True(game.FramesUntil(() => Game1.combo10fin == 0, 200));
                Assert.Equal((1280 - 550) / 2, Game1.combo10fade);
                game.Frames(1);
                Assert.Equal(0, Game1.combo10);
                Assert.Equal(-560, Game1.combo10fade);
                Assert.Equal(255, Game1.combo10fin);
            }
        }

        [Fact]
        public void AFullContainerIsEmptiedWithYOrBurstsAndCostsStatus()
        {
            using (GameDriver game = new GameDriver())
            {
                game.Play();
                // A container at 50 is expected to set videpoub to 19 within one frame. Y then
                // empties the container and leaves echelle at 60.
                Game1.container = 50;
                game.Frames(1);
                Assert.Equal(19, Game1.videpoub);
                game.Press(Keys.Y);
                Assert.Equal(0, Game1.container);
                Assert.Equal(60, Game1.echelle);

                Game1.container = 50;
                game.Frames(1);
                // With videpoub put at 1 and no Y pressed, 26 frames are expected to burst the
                // container: it is emptied, barre_good falls to 135 - 11 = 124, and a pouf piece
                // goes live.
                Game1.videpoub = 1;
                game.Frames(26);
                Assert.Equal(0, Game1.container);
                Assert.Equal(135 - 11, Game1.barre_good);
                Assert.Contains(Game1.pouf, piece => piece.N == 1);
            }
        }

        /// <summary>
        /// Sends a bonus of one type straight into the hero.
        /// </summary>
        private static void TakeBonus(GameDriver game, int type)
        {
            // The bonus is set 40 to the right of the hero and 20 below his Y plus tempor. One
            // frame is expected to take it, which puts bonus back to 0.
            Game1.bonus = 1;
            Game1.bonust = type;
            Game1.bonusx = (int)Game1.heroxy.X + 40;
            Game1.bonusy = (int)Game1.heroxy.Y + Game1.tempor + 20;
            game.Frames(1);
            Assert.Equal(0, Game1.bonus);
        }

        [Fact]
        public void EachBonusTakenByTheHeroStartsItsEffect()
        {
            using (GameDriver game = new GameDriver())
            {
                game.Play();
                // Types 1 to 6 are taken in turn. The checks then expect combotime, aspirateur and
                // magic within their ranges and invincible at 1.
                for (int type = 1; type <= 6; type++)
                {
                    TakeBonus(game, type);
                }
                Assert.InRange(Game1.combotime, 400, 450);
                Assert.InRange(Game1.aspirateur, 450, 500);
                Assert.InRange(Game1.magic, 350, 400);
                Assert.Equal(1, Game1.invincible);

                // After the six bonuses A fires no shot, and 10 frames of Right leave the hero
                // below X 100, where the same press in a plain level reaches 150.
                game.Press(Keys.A);
                Assert.DoesNotContain(Game1.tirs, tir => tir.N == 1);
                game.Press(Keys.Right, 10);
                Assert.True(Game1.heroxy.X < 100);
            }
        }

        [Fact]
        public void DustGluesTheHeroAndCostsStatusUnlessHeIsInvincible()
        {
            using (GameDriver game = new GameDriver())
            {
                game.Play();
                // Dust is placed at the hero's X plus 40 and his Y plus tempor plus 40. One frame
                // is expected to remove it, take 16 from barre_good (135 to 119) and set englue.
                Game1.poussiere[0] = new Game1.ene { N = 1, X = (int)Game1.heroxy.X + 40, Y = (int)Game1.heroxy.Y + Game1.tempor + 40, S = 2, R = 1 };
                game.Frames(1);
                Assert.Equal(0, Game1.poussiere[0].N);
                Assert.Equal(135 - 16, Game1.barre_good);
                Assert.True(Game1.englue > 0);

                // After bonus 6, which sets invincible, the same dust is expected to stay live and
                // barre_good to stay at 119.
                TakeBonus(game, 6);
                Game1.poussiere[0] = new Game1.ene { N = 1, X = (int)Game1.heroxy.X + 40, Y = (int)Game1.heroxy.Y + Game1.tempor + 40, S = 2, R = 1 };
                game.Frames(1);
                Assert.Equal(1, Game1.poussiere[0].N);
                Assert.Equal(135 - 16, Game1.barre_good);
            }
        }

        [Fact]
        public void ALevelChangeBringsNewArtAndLevelsNineAndFifteenBringGatesAndBalloons()
        {
            using (GameDriver game = new GameDriver())
            {
                Guide.SimulateTrialMode = false;
                game.Play();
                // With the full game, echelle at 301 is expected to lead to level 3 within 400
                // frames while play stays in state 10, showing level 2 with decor art whose name
                // ends in bigA1.
                Game1.echelle = 301;
                Assert.True(game.FramesUntil(() => Game1.level == 3, 400));
                Assert.Equal(10, Game1.gamestate);
                Assert.Equal(2, Game1.level_aff);
                Assert.EndsWith("bigA1", Game1.txt_decor1.Name);

                // The end of levels 7 and 13 asks for the next one the same way.
                Game1.level = 8;
                // Level 8 with two frames run is expected to show level 5 and bring a live gate.
                // Level 14 likewise shows 8 and brings a live balloon.
                game.Frames(2);
                Assert.Equal(5, Game1.level_aff);
                Assert.Contains(Game1.porte, gate => gate.N == 1);

                Game1.level = 14;
                game.Frames(2);
                Assert.Equal(8, Game1.level_aff);
                Assert.Contains(Game1.ballon, balloon => balloon.N == 1);
            }
        }

        [Fact]
        public void ALowStatusBarEndsTheGameAndBGoesBackToTheTitle()
        {
            using (GameDriver game = new GameDriver())
            {
                game.Play();
                // A barre_good of 25 is expected to set gameover within one frame. After 50 frames
                // B clears it and returns to state 1.
                Game1.barre_good = 25;
                game.Frames(1);
                Assert.Equal(1, Game1.gameover);

                game.Frames(50);
                game.Press(Keys.B);
                Assert.Equal(0, Game1.gameover);
                Assert.Equal(1, Game1.gamestate);
            }
        }

        /// <summary>
        /// Empties the three lanes of Ecosort and drops one object of a type on a lane.
        /// </summary>
        private static void PlaceObject(int type, int lane, int y, int speed)
        {
            // All three slots are cleared, and only the chosen lane's voie flag is set, so the
            // placed object is the only one live.
            for (int i = 0; i < 3; i++)
            {
                Game1.ecobjet[i].N = 0;
                Game1.ecobjet[i].voie = 0;
            }
            Game1.voie1 = lane == 1 ? 1 : 0;
            Game1.voie2 = lane == 2 ? 1 : 0;
            Game1.voie3 = lane == 3 ? 1 : 0;
            Game1.nbeco = 1;
            // Y and speed V come from the caller. The test below uses speed 0 at Y 100, then speed
            // 1 at Y 415.
            Game1.ecobjet[0] = new Game1.ecodalle { N = 1, T = 7, type = type, voie = lane, X = 300, Y = y, V = speed };
        }

        [Fact]
        public void EcosortSortsWithTheRightButtonOnTheRightLaneOnlyAndNineMissesEndIt()
        {
            using (GameDriver game = new GameDriver())
            {
                Guide.SimulateTrialMode = false;
                game.ToMenu();
                game.Choose(3);
                // Waits up to 200 frames for eco_start before any object is placed.
                Assert.True(game.FramesUntil(() => Game1.eco_start == 1, 200));

                // Type 2 on lane 2: X pressed before the selector moves Right is off the lane, and
                // A on the lane is the wrong button, so eco_score is expected to stay 0.
                PlaceObject(2, 2, 100, 0);
                game.Press(Keys.X);
                game.Press(Keys.Right);
                game.Press(Keys.A);
                Assert.Equal(0, Game1.eco_score);

                // With goodjauge at 11, X on the right lane is expected to score 50, empty
                // goodjauge and raise ecolevel to 2.
                Game1.goodjauge = 11;
                game.Press(Keys.X);
                Assert.Equal(50, Game1.eco_score);
                Assert.Equal(0, Game1.goodjauge);
                Assert.Equal(2, Game1.ecolevel);

                // At Y 415 with speed 1, one frame is expected to count a miss: badjauge goes from
                // 8 to 9, lane 1 clears, and gameover_ecosort is set.
                PlaceObject(1, 1, 415, 1);
                Game1.badjauge = 8;
                game.Frames(1);
                Assert.Equal(9, Game1.badjauge);
                Assert.Equal(0, Game1.voie1);
                Assert.Equal(1, Game1.gameover_ecosort);

                // The black smoke of the miss darkens what it is drawn over.
                Game1.blacksmoke.Update(new GameTime(System.TimeSpan.Zero, System.TimeSpan.FromSeconds(0.2)));
                RenderTarget2D target = new RenderTarget2D(game.Game.GraphicsDevice, 1280, 720);
                // The target is cleared to white so that any pixel the smoke covers reads darker.
                // Setting the render target back to null comes before GetData reads the target.
                game.Game.GraphicsDevice.SetRenderTarget(target);
                game.Game.GraphicsDevice.Clear(Color.White);
                Game1.blacksmoke.Draw(new GameTime());
                game.Game.GraphicsDevice.SetRenderTarget(null);
                Color[] pixels = new Color[1280 * 720];
                target.GetData(pixels);
                // A pixel with red below 200 on the white target counts as darkened.
                Assert.Contains(pixels, pixel => pixel.R < 200);
            }
        }
    }
}
