/*
 * Starts the game with the keyboard pad joined as a component, so keys drive GamePad.
 */
namespace Packito
{
    static class Program
    {
        static void Main()
        {
            using (Game1 game = new Game1())
            {
                game.Components.Add(new KeyboardGamePad(game));
                game.Run();
            }
        }
    }
}
