/*
 * Creates the game, runs its loop, and disposes it once Run returns.
 */
namespace Maison
{
    static class Program
    {
        static void Main()
        {
            using (Maison game = new Maison())
            {
                game.Run();
            }
        }
    }
}
