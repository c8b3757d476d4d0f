// Stand-in start: the real game, as src/Program.cs creates it, with the stand-in pads of VirtualPads.cs
// driven by the lines typed on standard input.
using System;
using System.Threading;

namespace Color_I.Pads
{
    static class Program
    {
        static void Main(string[] args)
        {
            using (var game = new Version_3())
            {
                var pads = new VirtualPads(game);
                game.Components.Add(pads);
                var input = new Thread(() =>
                {
                    string line;
                    while ((line = Console.ReadLine()) != null)
                        pads.Enqueue(line);
                }) { IsBackground = true };
                input.Start();
                game.Run();
            }
        }
    }
}
