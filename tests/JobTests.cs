/*
 * Plays each job of the game from a fresh start through GameDriver, pressing keys as a player does
 * and then checking Game1's static fields, such as gamestate, menu_choice and the music names.
 * Every test opens its own driver in a using block: its constructor sets the statics back, and its
 * Dispose readies sound for the next game. Tests run one at a time because they share these
 * statics. Each Press runs the key's frames plus 25 more, so a state checked right after it has
 * had time to settle.
 */
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Input;
using Packito;
using Xunit;

namespace Tests
{
    /// <summary>
    /// One test for each job the game offers, played from the start as a player does.
    /// </summary>
    public class JobTests
    {
        [Fact]
        public void StartFadesTheLogoAndStartSkipsToTheMenuWithItsMusic()
        {
            using (GameDriver game = new GameDriver())
            {
                // After 300 frames the test expects the logo fade to be still running, in state
                // 51, with its transparency between 200 and 254.
                game.Frames(300);
                Assert.Equal(51, Game1.gamestate);
                Assert.Equal(1, Game1.transp_logo_etat);
                Assert.InRange(Game1.transp_logo, 200, 254);

                // Enter is Start on the keyboard pad, and one press is expected to reach the menu,
                // state 1, with its music.
                game.Press(Keys.Enter);

                Assert.Equal(1, Game1.gamestate);
                Assert.Equal("menu", Game1.musique.Name);
            }
        }

        [Fact]
        public void MenuSelectionMovesBetweenTheFiveEntries()
        {
            using (GameDriver game = new GameDriver())
            {
                game.ToMenu();
                // Five Downs from entry 0 would pass entry 4, so the expected 4 means the choice
                // stops at the last of the five entries instead of wrapping round. Five Ups
                // likewise stop at 0.
                for (int i = 0; i < 5; i++)
                {
                    game.Press(Keys.Down);
                }
                Assert.Equal(4, Game1.menu_choice);

                for (int i = 0; i < 5; i++)
                {
                    game.Press(Keys.Up);
                }
                Assert.Equal(0, Game1.menu_choice);
            }
        }

        [Fact]
        public void LanguageEntrySwitchesTheTextsToFrenchAndBack()
        {
            using (GameDriver game = new GameDriver())
            {
                game.ToMenu();
                // Entry 1 is reached with one Down. From English, choosing it is expected to set
                // langue to 2 and the menu and traduc texts to French, and another A switches them
                // back to 1.
                game.Choose(1);
                Assert.Equal(2, Game1.langue);
                Assert.Equal("Demarrer une partie", menus.menu1);
                Assert.Equal("Mettre en pause", Game1.traduc[2]);

                game.Press(Keys.A);
                Assert.Equal(1, Game1.langue);
                Assert.Equal("Start the game", menus.menu1);
                Assert.Equal("Pause the game", Game1.traduc[2]);
            }
        }

        [Fact]
        public void HowToPlayTurnsItsThreePagesAndGoesBack()
        {
            using (GameDriver game = new GameDriver())
            {
                game.ToMenu();
                // Entry 2 opens state 70 on page 1. Three Rights are expected to stop at page 3
                // and not go past it, and one Left then gives page 2.
                game.Choose(2);
                Assert.Equal(70, Game1.gamestate);
                Assert.Equal(1, Game1.howto_page);

                game.Press(Keys.Right);
                game.Press(Keys.Right);
                game.Press(Keys.Right);
                Assert.Equal(3, Game1.howto_page);
                game.Press(Keys.Left);
                Assert.Equal(2, Game1.howto_page);

                game.Press(Keys.B);
                Assert.Equal(1, Game1.gamestate);
            }
        }

        [Fact]
        public void PlayStartsALevelWhereTheHeroMovesAndShoots()
        {
            using (GameDriver game = new GameDriver())
            {
                // Play waits up to 10 frames for state 10, so the asserts that follow check that
                // it got there.
                game.Play();
                Assert.Equal(10, Game1.gamestate);
                Assert.Equal(1, Game1.level);
                Assert.Equal("title", Game1.musique2.Name);

                // Holding Right for 10 frames is expected to take the hero to X 150. A then fires
                // a live shot of type 1 whose X lies more than 95 past the hero's.
                game.Press(Keys.Right, 10);
                Assert.Equal(150, Game1.heroxy.X);

                game.Press(Keys.A);
                Assert.Contains(Game1.tirs, tir => tir.N == 1 && tir.T == 1 && tir.X > Game1.heroxy.X + 95);
            }
        }

        [Fact]
        public void PauseShowsItsScreenResumesAndQuitsToTheTitle()
        {
            using (GameDriver game = new GameDriver())
            {
                game.Play();
                // Enter pauses, giving state 80, and B resumes. After a second pause P also
                // resumes, and after a third Escape quits to the menu with its music.
                game.Press(Keys.Enter);
                Assert.Equal(80, Game1.gamestate);
                game.Press(Keys.B);
                Assert.Equal(10, Game1.gamestate);

                game.Press(Keys.Enter);
                game.Press(Keys.P);
                Assert.Equal(10, Game1.gamestate);

                game.Press(Keys.Enter);
                game.Press(Keys.Escape);
                Assert.Equal(1, Game1.gamestate);
                Assert.Equal("menu", Game1.musique.Name);
            }
        }

        [Fact]
        public void TrialStopsAtTheFirstLevelChangeAndKeepsEcosortClosed()
        {
            using (GameDriver game = new GameDriver())
            {
                game.Play();
                // Setting echelle to 301 brings on a level change. The driver leaves trial mode
                // on, so the test expects state 92 within 400 frames, with level_aff showing 2.
                Game1.echelle = 301;
                Assert.True(game.FramesUntil(() => Game1.gamestate == 92, 400));
                Assert.Equal(2, Game1.level_aff);

                // After 200 frames B takes the trial screen back to the menu. Choosing entry 3
                // then leaves gamestate at 1 with the menu music still playing.
                game.Frames(200);
                game.Press(Keys.B);
                Assert.Equal(1, Game1.gamestate);

                game.Choose(3);
                Assert.Equal(1, Game1.gamestate);
                Assert.Equal("menu", Game1.musique.Name);
            }
        }

        [Fact]
        public void EcosortSortsAFallingObjectPausesAndGoesBackToTheMenu()
        {
            using (GameDriver game = new GameDriver())
            {
                // Trial mode is turned off before the menu is reached, since in trial mode entry 3
                // is expected to stay closed.
                Guide.SimulateTrialMode = false;
                game.ToMenu();
                game.Choose(3);
                Assert.Equal(77, Game1.gamestate);
                Assert.Equal("packito3", Game1.musique.Name);

                // Waits for an object to fall below the line where it can be sorted, then puts
                // the selector on its lane and presses the button of its type.
                int slot = -1;
                // The assignment inside the lambda keeps the index of the first live object below
                // Y 95 for the lines that follow. FindIndex gives -1 while there is none, so the
                // wait goes on for up to 3000 frames.
                Assert.True(game.FramesUntil(() => (slot = System.Array.FindIndex(Game1.ecobjet, o => o.N == 1 && o.Y > 95)) >= 0, 3000));
                Game1.ecodalle falling = Game1.ecobjet[slot];
                // Presses Right or Left toward the object's lane until ecoselec equals its voie.
                while (Game1.ecoselec != falling.voie)
                {
                    game.Press(Game1.ecoselec < falling.voie ? Keys.Right : Keys.Left);
                }
                // Type 1 is sorted with A, type 2 with X and any other type with B. A right sort
                // is expected to give 50 points and a goodjauge of 1.
                game.Press(falling.type == 1 ? Keys.A : falling.type == 2 ? Keys.X : Keys.B);
                Assert.Equal(50, Game1.eco_score);
                Assert.Equal(1, Game1.goodjauge);

                // Enter pauses Ecosort and blurs it to 10, and Escape resumes at 255. A second
                // Escape pauses again, and B then leaves for the menu.
                game.Press(Keys.Enter);
                Assert.Equal(1, Game1.pause_ecosort);
                Assert.Equal(10, Game1.ecoblur);
                game.Press(Keys.Escape);
                Assert.Equal(0, Game1.pause_ecosort);
                Assert.Equal(255, Game1.ecoblur);

                game.Press(Keys.Escape);
                Assert.Equal(1, Game1.pause_ecosort);
                game.Press(Keys.B);
                Assert.Equal(1, Game1.gamestate);
                Assert.Equal("menu", Game1.musique.Name);
            }
        }

        [Fact]
        public void QuitStopsTheMusicAndClosesTheGame()
        {
            using (GameDriver game = new GameDriver())
            {
                bool exiting = false;
                // The handler records the Exiting event, which the Quit entry, 4, is expected to
                // raise after stopping the music.
                game.Game.Exiting += (sender, e) => exiting = true;
                game.ToMenu();
                game.Choose(4);
                Assert.True(Game1.musique.IsStopped);
                Assert.True(exiting);
            }
        }
    }
}
