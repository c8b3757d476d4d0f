// Test helper: runs the real game loop (Version_3 as Program starts it) and plays a script against it, one
// step after another, each step checked once per frame after the game's own Update.
using System;
using System.Collections.Generic;
using System.IO;
using Color_I;
using Color_I.Pads;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;

namespace Color.Tests
{
    class Step
    {
        public string What;
        public Func<bool> Done;
        public int MaxFrames = 60 * 20;
    }

    class GameRunner : GameComponent
    {
        readonly Version_3 game;
        readonly Queue<Step> steps;
        int frames;
        Exception failure;

        GameRunner(Version_3 game, IEnumerable<Step> script) : base(game)
        {
            this.game = game;
            steps = new Queue<Step>(script);
        }

        // A game is never disposed: after SDL_Quit, which Dispose calls, a second game in the same process
        // crashes in Mesa's GLX when SDL opens the display again. The games stay referenced here instead.
        static readonly List<Version_3> Games = new List<Version_3>();

        public static Version_3 NewGame()
        {
            StorageDevice.RootPath = Path.Combine(Path.GetTempPath(), "color-tests", Path.GetRandomFileName());
            var game = new Version_3();
            Games.Add(game);
            return game;
        }

        public static void Play(Func<Version_3, VirtualPads, IEnumerable<Step>> script)
        {
            var game = NewGame();
            var pads = new VirtualPads(game);
            game.Components.Add(pads);
            var runner = new GameRunner(game, script(game, pads));
            game.Components.Add(runner);
            try
            {
                game.Run();
            }
            finally
            {
                for (int pad = 0; pad < 4; pad++)
                    pads.Disconnect(pad);
            }
            if (runner.failure != null)
                throw new Exception("step failed: " + runner.failure.Message, runner.failure);
        }

        public override void Update(GameTime gameTime)
        {
            if (steps.Count == 0 || failure != null)
                return;
            var step = steps.Peek();
            try
            {
                if (step.Done())
                {
                    steps.Dequeue();
                    frames = 0;
                }
                else if (++frames > step.MaxFrames)
                    throw new TimeoutException("timed out: " + step.What);
            }
            catch (Exception e)
            {
                failure = e;
            }
            if (steps.Count == 0 || failure != null)
                game.Exit();
        }

        public static Step Until(string what, Func<bool> done, int seconds = 20)
        {
            return new Step { What = what, Done = done, MaxFrames = 60 * seconds };
        }

        public static Step Do(string what, Action action)
        {
            return new Step { What = what, Done = () => { action(); return true; } };
        }

        public static Step Loaded(Version_3 game)
        {
            return Until("the loading screen ends", () => game.Get<bool>("ColorLoading"));
        }

        public static Step Frames(int count)
        {
            int left = count;
            return new Step { What = count + " frames", Done = () => --left <= 0 };
        }
    }
}
