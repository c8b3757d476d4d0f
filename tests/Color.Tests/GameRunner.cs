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
        /// <summary>
        /// 1200 frames, which is 20 seconds at 60 frames a second.
        /// </summary>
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

        public static Version_3 NewGame(string root = null)
        {
            // Each game gets a fresh random folder unless a root is given, so one test sees
            // another's saves only when both pass the same root.
            StorageDevice.RootPath = root ?? Path.Combine(Path.GetTempPath(), "color-tests", Path.GetRandomFileName());
            var game = new Version_3();
            Games.Add(game);
            return game;
        }

        public static void Play(Func<Version_3, VirtualPads, IEnumerable<Step>> script, string root = null)
        {
            var game = NewGame(root);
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
                // Runs even when Run throws, so no virtual joystick is left attached for the next
                // game in the same process. Disconnecting a pad that was never connected does
                // nothing.
                for (int pad = 0; pad < 4; pad++)
                    pads.Disconnect(pad);
            }
            // A failure is only recorded inside Update; it is thrown here once the loop has ended,
            // with the original exception kept as the inner one.
            if (runner.failure != null)
                throw new Exception("step failed: " + runner.failure.Message, runner.failure);
        }

        public override void Update(GameTime gameTime)
        {
            // Stops checking once the script is over or has failed, while Exit takes effect.
            if (steps.Count == 0 || failure != null)
                return;
            var step = steps.Peek();
            try
            {
                // At most one step finishes a frame. The counter restarts so that each step gets
                // its own MaxFrames.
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
            // Assumes 60 frames a second: the default 20 seconds gives 1200 frames.
            return new Step { What = what, Done = done, MaxFrames = 60 * seconds };
        }

        public static Step Do(string what, Action action)
        {
            // The action runs once, and the step is done in the same frame.
            return new Step { What = what, Done = () => { action(); return true; } };
        }

        public static Step Loaded(Version_3 game)
        {
            return Until("the loading screen ends", () => game.Get<bool>("ColorLoading"));
        }

        // A button pressed on a stand-in pad: down, then up four frames later, and read by the game since
        public static Step Press(VirtualPads pads, int pad, string button)
        {
            // Done is called every frame, so the flag makes the press go out once. The step then
            // waits until the release has happened and the game has read the pads since.
            bool pressed = false;
            return new Step { What = "press " + pad + " " + button, Done = () =>
            {
                if (!pressed)
                    pads.Run("press " + pad + " " + button);
                pressed = true;
                return pads.Idle;
            } };
        }

        // From the start to the main menu for player 1: language (0 French, 1 English), title, storage device
        public static List<Step> ToMainMenu(Version_3 game, VirtualPads pads, int langue = 0)
        {
            return new List<Step>
            {
                Loaded(game),
                Do("connect pad 1", () => pads.Run("connect 1")),
                Until("the language screen shows", () => game.Get<GameObject>("MenuFont").visible),
                Press(pads, 1, langue == 0 ? "Left" : "Right"),
                Press(pads, 1, "A"),
                Until("the title page shows", () => game.Get<GameObject>("pageStart").Alpha >= 1),
                Press(pads, 1, "Start"),
                Until("the connection screen", () => game.Get<bool>("Connexion") && game.Get<float>("Player1") == 0),
                Press(pads, 1, "A"),
                Until("the main menu shows", () => game.Get<bool>("Principal") && game.Get<GameObject>("MenuFont").visible),
            };
        }

        // The game's countdown and level banner are over: the game is played
        public static Step CountdownEnds(Version_3 game)
        {
            return Until("the countdown ends", () => game.Get<bool>("goPlay") && !game.Get<bool>("resetGame")
                && !game.Get<GameObject>("startFont").alive && !game.Get<GameObject>("vueLevel").alive);
        }

        public static Step Frames(int count)
        {
            int left = count;
            // Done on the count-th check. A count of 0 or less finishes at the first check.
            return new Step { What = count + " frames", Done = () => --left <= 0 };
        }
    }
}
