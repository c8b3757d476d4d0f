/*
 * Creates the Version_3 game, runs its loop, then disposes it.
 */
namespace Color_I
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (var game = new Version_3())
                game.Run();
        }
    }
}
