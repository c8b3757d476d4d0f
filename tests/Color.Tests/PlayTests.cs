/*
 * Plays solo games through the virtual pad and checks the rules of play: that each style runs,
 * that a hit counts once, how canon balls meet the bonus, and how survival time, pause, quit, game
 * over and the trial limit behave. StartGame and PlayUntil are shared helpers that the multiplayer
 * tests also use, and the steering helpers run inside PlayUntil's condition so they act each time
 * it is checked. Some tests place enemies, shots or the bonus directly through the game's named
 * values so that a case can be set up within one frame.
 */
using System.Collections.Generic;
using Color_I;
using Color_I.Pads;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using static Color.Tests.GameRunner;

namespace Color.Tests
{
    public class PlayTests
    {
        // From the main menu: play, then mode (0 arcade, 1 survival) and style (0 classique, 1 canon, 2 memoire)
        internal static List<Step> StartGame(Version_3 game, VirtualPads pads, int mode, int style, int difficult = 0)
        {
            // A at the main menu opens the settings, where the first column is the mode.
            var steps = new List<Step>
            {
                Press(pads, 1, "A"),
                Until("the game settings", () => game.Get<bool>("OptionJeu") && game.Get<GameObject>("MenuFont").visible),
            };
            // The settings are walked column by column: Up changes the value in the current column
            // and Right moves on, so the order is mode, difficulty, then style. For example, mode
            // 1 with style 1 gives A, Up, Right, Right, Up.
            for (int i = 0; i < mode; i++)
                steps.Add(Press(pads, 1, "Up"));
            steps.Add(Press(pads, 1, "Right"));
            for (int i = 0; i < difficult; i++)
                steps.Add(Press(pads, 1, "Up"));
            steps.Add(Press(pads, 1, "Right"));
            for (int i = 0; i < style; i++)
                steps.Add(Press(pads, 1, "Up"));
            steps.Add(Do("the settings chosen", () =>
            {
                // Difficulty is expected only in arcade; in survival the check expects it to stay
                // 0 even if Up was pressed for it.
                Assert.Equal(new[] { mode, style, mode == 0 ? difficult : 0 },
                    new[] { (int)game.Get<float>("changeMode"), (int)game.Get<float>("changeStyle"), (int)game.Get<float>("changeDifficult") });
                // After two Rights the style column has focus, so it is fully opaque while the
                // mode column is dimmed to 0.4.
                Assert.Equal(1f, game.Get<GameObject>("optionjeuStyle").Alpha);
                Assert.Equal(0.4f, game.Get<GameObject>("optionjeuMode").Alpha);
            }));
            steps.Add(Press(pads, 1, "A"));
            steps.Add(CountdownEnds(game));
            return steps;
        }

        // Presses the colour buttons one after another until the condition holds
        internal static Step PlayUntil(VirtualPads pads, string what, System.Func<bool> done, int seconds = 60)
        {
            string[] colours = { "A", "B", "X", "Y" };
            int next = 0;
            bool first = true;
            // A new colour is pressed on the first check and then whenever the pads report idle,
            // going A, B, X, Y and round again, so presses never overlap; done is evaluated on
            // every call.
            return Until(what, () =>
            {
                if (first || pads.Idle)
                    pads.Run("press 1 " + colours[next++ % 4]);
                first = false;
                return done();
            }, seconds);
        }

        // The bar goes under the lowest enemy still falling, so that a colour counts before the lives run out
        // (a bar left in the middle of the lane lets about one enemy in four reach it)
        static void FollowTheLowestEnemy(Version_3 game, VirtualPads pads)
        {
            GameObject lowest = null;
            foreach (GameObject enemy in game.Get<GameObject[]>("multienemi"))
                if (enemy.alive && !enemy.touche && (lowest == null || enemy.position.Y > lowest.position.Y))
                    lowest = enemy;
            float gap = lowest == null ? 0 : lowest.position.X - game.Get<GameObject>("Joueur1").position.X;
            // Within 20 pixels the stick is released. A gap of 35 pushes it fully right, a gap of
            // 10 leaves it centred, and with no enemy the gap is 0.
            pads.Run("stick 1 left " + (gap > 20 ? 1 : gap < -20 ? -1 : 0) + " 0");
        }

        // The canon turns toward the nearest enemy still coming, so that a ball meets one before it reaches the canon
        // (a ball that is on the canon when an enemy reaches it does not count)
        static void AimAtTheNearestEnemy(Version_3 game, VirtualPads pads)
        {
            Vector2 centre = game.Get<Vector2>("centre");
            GameObject nearest = null;
            foreach (GameObject enemy in game.Get<GameObject[]>("multienemi"))
                if (enemy.alive && !enemy.touche && (nearest == null || Vector2.Distance(enemy.position, centre) < Vector2.Distance(nearest.position, centre)))
                    nearest = enemy;
            float gap = 0;
            if (nearest != null)
            {
                Vector2 d = nearest.position - centre;
                // Atan2(-d.X, d.Y) gives the rotation r whose direction (-sin r, cos r) points at
                // the enemy, the same direction CanonBallCountsOnceOnALiveBonus uses to place the
                // bonus. WrapAngle brings the difference into the range -π to π, so the sign of
                // the gap picks the side to turn.
                gap = MathHelper.WrapAngle((float)System.Math.Atan2(-d.X, d.Y) - game.Get<GameObject>("CanonP1").rotation);
            }
            pads.Run("stick 1 left " + (gap > 0.1f ? 1 : gap < -0.1f ? -1 : 0) + " 0");
        }

        static void StyleRunsItsOwnGame(int style)
        {
            Play((game, pads) =>
            {
                var steps = ToMainMenu(game, pads);
                steps.AddRange(StartGame(game, pads, 0, style));
                // Steering happens inside the condition, so it runs each time PlayUntil checks,
                // between colour presses.
                steps.Add(PlayUntil(pads, "enemies reach the player and the colours count", () =>
                {
                    if (style != 1)
                        FollowTheLowestEnemy(game, pads);
                    else
                        AimAtTheNearestEnemy(game, pads);
                    // The game is done once a colour has been judged, right or wrong, and
                    // something came of it: points scored, a life lost, or the canon's CanonVie
                    // frame moved off 0.
                    return game.Get<float>("P1SaveValide") + game.Get<float>("P1SaveErreur") > 0
                        && (game.Get<float>("maxpoints") > 0 || game.Get<float>("nbVieP1") < 10 || game.Get<GameObject>("CanonVie").frameY > 0);
                }));
                steps.Add(Do("a game of that style", () =>
                {
                    Assert.Equal((float)style, game.Get<float>("changeStyle"));
                    // Style 1 is the canon, whose game runs with CanonP1; the other styles play
                    // with the Joueur1 bar.
                    Assert.True(game.Get<GameObject>(style == 1 ? "CanonP1" : "Joueur1").alive);
                }));
                return steps;
            });
        }

        [Fact]
        public void ClassiqueRuns() { StyleRunsItsOwnGame(0); }

        [Fact]
        public void CanonRuns() { StyleRunsItsOwnGame(1); }

        [Fact]
        public void MemoireRuns() { StyleRunsItsOwnGame(2); }

        // An enemy still coming, away from the canon or the bar
        static GameObject EnemyInTheOpen(Version_3 game, int style)
        {
            foreach (GameObject enemi in game.Get<GameObject[]>("multienemi"))
                if (enemi.alive && !enemi.touche && !enemi.vortex && enemi.position.Y > 40 && enemi.position.X > game.Get<GameObject>("barreG").position.X + 20
                    && enemi.position.X < game.Get<GameObject>("barreD").position.X - 20 && (style == 1 ? Vector2.Distance(enemi.position, game.Get<Vector2>("centre")) > 100
                    : enemi.position.Y < game.Get<GameObject>("Joueur1").position.Y - 100))
                    return enemi;
            // The result is null when no enemy qualifies in this frame, and callers use Until to
            // wait for one.
            return null;
        }

        // Shots of player 2 (none in a solo game) at a place: tires of the shooting bonus, or canon balls
        static List<GameObject> Shots(Version_3 game, int count, bool tires, GameObject enemi, Vector2 place)
        {
            game.Get<GameObject>("BonusAleat").alive = false;
            var tirs = new List<GameObject>();
            foreach (GameObject tir in game.Get<GameObject[]>(tires ? "multiTire" : "multiBoulet"))
                if (!tir.alive && tirs.Count < count)
                {
                    tir.alive = true;
                    tir.joueur = 2;
                    tir.color = enemi.color;
                    tir.velocity = Vector2.Zero;
                    tir.position = place;
                    tirs.Add(tir);
                }
            return tirs;
        }

        // Two shots on one enemy in the same frame count one hit and take one shot; an enemy that reaches the canon
        // takes no ball that is on it then
        [Theory]
        [InlineData(1, 0, true)]
        [InlineData(1, 1, true)]
        [InlineData(0, 1, false)]
        [InlineData(1, 1, false)]
        public void AHitCountsOnce(int mode, int style, bool tires)
        {
            // The cases cover survival classique and survival canon with bonus tires, then arcade
            // canon and survival canon with balls; only the ball cases go on to the canon check.
            Play((game, pads) =>
            {
                GameObject cible = null;
                List<GameObject> tirs = null;
                var steps = ToMainMenu(game, pads);
                steps.AddRange(StartGame(game, pads, mode, style));
                // The assignment inside the condition keeps the enemy found in cible for the steps
                // after it.
                steps.Add(Until("an enemy in the open", () => (cible = EnemyInTheOpen(game, style)) != null));
                steps.Add(Do("two shots on it", () =>
                {
                    game.Set("okTire", tires);
                    // Both shots sit at the same spot, offset by (4, 7) from the enemy, so both
                    // meet it in the same frame.
                    tirs = Shots(game, 2, tires, cible, cible.position - new Vector2(4, 7));
                }));
                steps.Add(Until("it is hit", () => cible.touche, 1));
                steps.Add(Do("once, with one shot", () =>
                {
                    // A single hit means P2SaveValide and P2SaveTouch at 1 each, with exactly one
                    // of the two shots used up.
                    Assert.Equal(new[] { 1f, 1f }, new[] { game.Get<float>("P2SaveValide"), game.Get<float>("P2SaveTouch") });
                    Assert.Single(tirs, tir => tir.alive);
                }));
                if (!tires)
                {
                    steps.Add(Until("another enemy", () => (cible = EnemyInTheOpen(game, style)) != null));
                    steps.Add(Do("on the canon, with a ball there", () =>
                    {
                        // The enemy is put straight onto the canon centre with one ball there too,
                        // so it reaches the canon and the ball in the same frame.
                        cible.position = game.Get<Vector2>("centre");
                        tirs = Shots(game, 1, tires, cible, cible.position);
                    }));
                    steps.Add(Until("the canon is hit", () => cible.touche, 1));
                    steps.Add(Do("the ball neither counted nor taken", () =>
                    {
                        Assert.Equal(1f, game.Get<float>("P2SaveValide"));
                        Assert.True(tirs[0].alive);
                    }));
                }
                return steps;
            });
        }

        [Fact]
        public void BInTheGameSettingsGoesBackToTheMainMenu()
        {
            Play((game, pads) =>
            {
                var steps = ToMainMenu(game, pads);
                steps.Add(Press(pads, 1, "A"));
                steps.Add(Until("the game settings", () => game.Get<bool>("OptionJeu") && game.Get<GameObject>("MenuFont").visible));
                steps.Add(Press(pads, 1, "B"));
                steps.Add(Until("the main menu", () => game.Get<bool>("Principal") && !game.Get<bool>("OptionJeu") && game.Get<GameObject>("MenuFont").visible, 3));
                return steps;
            });
        }

        // A canon ball that crosses the bonus counts once if the bonus is there to be taken, and not at all where it was
        [Fact]
        public void CanonBallCountsOnceOnALiveBonus()
        {
            Play((game, pads) =>
            {
                var steps = ToMainMenu(game, pads);
                steps.AddRange(StartGame(game, pads, 1, 1));
                // Each foreach pass in C# gets its own loop variable, so each step keeps its own
                // vivant. The dead bonus runs first because the counters add up across passes: the
                // live pass expects 2 shots played and multBonus at 2, one more than after the
                // first pass.
                foreach (bool vivant in new[] { false, true })
                {
                    steps.Add(Do("a bonus in the canon's line", () =>
                    {
                        float rotation = game.Get<GameObject>("CanonP1").rotation;
                        var bonus = game.Get<GameObject>("BonusAleat");
                        // The bonus goes 100 along the canon's line of fire, the direction (-sin
                        // r, cos r) for rotation r, less (30, 30).
                        bonus.position = game.Get<Vector2>("centre") + new Vector2(-(float)System.Math.Sin(rotation), (float)System.Math.Cos(rotation)) * 100 - new Vector2(30, 30);
                        // Zero velocity keeps the bonus on that line while the ball travels; alive
                        // alone decides which case is tested.
                        bonus.velocity = Vector2.Zero;
                        bonus.vie = 350;
                        bonus.color = 7;
                        bonus.alive = vivant;
                    }));
                    steps.Add(Press(pads, 1, "A"));
                    // The ball gets 15 frames to cross the bonus before the counters are read.
                    steps.Add(Frames(15));
                    steps.Add(Do(vivant ? "counted once and taken" : "not counted", () =>
                    {
                        // Expected per pass: with the bonus not alive, 1 ball played, nothing
                        // counted and multBonus still 1; with it alive, 2 played in all, one
                        // touch, one valid and multBonus raised to 2.
                        Assert.Equal(vivant ? 2f : 1f, game.Get<float>("P1SavePlay"));
                        Assert.Equal(vivant ? 1f : 0f, game.Get<float>("P1SaveTouch"));
                        Assert.Equal(vivant ? 1f : 0f, game.Get<float>("P1SaveValide"));
                        Assert.Equal(vivant ? 2f : 1f, game.Get<float>("multBonus"));
                    }));
                }
                return steps;
            });
        }

        [Fact]
        public void SurvivalCountsItsTime()
        {
            Play((game, pads) =>
            {
                var steps = ToMainMenu(game, pads);
                steps.AddRange(StartGame(game, pads, 1, 0));
                steps.Add(Until("three seconds of survival", () => game.Get<float>("maxTemps") >= 3, 10));
                steps.Add(Press(pads, 1, "Start"));
                steps.Add(Do("the pause shows the time", () =>
                {
                    float temps = game.Get<float>("maxTemps");
                    // The display gives minutes and seconds separated by a space, as in 1' 10'';
                    // the part after the space must be maxTemps followed by two quotes, for
                    // example 3''.
                    Assert.Equal(temps + "''", game.Get<string>("vueTempsJeu").Split(' ')[1]);
                }));
                return steps;
            });
        }

        [Fact]
        public void PauseResumeAndQuit()
        {
            float temps = 0;
            Play((game, pads) =>
            {
                var steps = ToMainMenu(game, pads);
                steps.AddRange(StartGame(game, pads, 1, 0));
                steps.Add(Press(pads, 1, "Start"));
                steps.Add(Until("the pause", () => game.Get<bool>("Pause") && game.Get<bool>("PauseActive") && game.Get<GameObject>("MenuFont").visible));
                // TestTime must not change across the 60 paused frames.
                steps.Add(Do("time stops", () => temps = game.Get<float>("TestTime")));
                steps.Add(Frames(60));
                steps.Add(Do("time stopped", () => Assert.Equal(temps, game.Get<float>("TestTime"))));
                steps.Add(Press(pads, 1, "A"));
                steps.Add(Until("the game goes on", () => !game.Get<bool>("PauseActive") && game.Get<float>("TestTime") > temps, 5));
                steps.Add(Press(pads, 1, "Start"));
                steps.Add(Until("the pause again", () => game.Get<bool>("Pause") && game.Get<GameObject>("MenuFont").visible));
                // B in the pause opens the quit confirmation, B there goes back to the pause, and
                // A in it quits to the main menu, so both ways out of the confirmation are
                // checked.
                steps.Add(Press(pads, 1, "B"));
                steps.Add(Until("the quit confirmation", () => game.Get<bool>("StopJeu") && !game.Get<bool>("Pause") && game.Get<GameObject>("MenuFont").visible));
                steps.Add(Press(pads, 1, "B"));
                steps.Add(Until("back to the pause", () => game.Get<bool>("Pause") && !game.Get<bool>("StopJeu") && game.Get<GameObject>("MenuFont").visible));
                steps.Add(Press(pads, 1, "B"));
                steps.Add(Until("the quit confirmation again", () => game.Get<bool>("StopJeu") && game.Get<GameObject>("MenuFont").visible));
                steps.Add(Press(pads, 1, "A"));
                steps.Add(Until("the main menu", () => game.Get<bool>("Principal") && !game.Get<bool>("goPlay") && !game.Get<bool>("PauseActive")
                    && game.Get<GameObject>("MenuFont").visible));
                return steps;
            });
        }

        [Fact]
        public void GameOverShowsTheResultsAsPlayed()
        {
            Play((game, pads) =>
            {
                var steps = ToMainMenu(game, pads);
                steps.AddRange(StartGame(game, pads, 0, 0));
                // There is no steering here, so enemies get through until the lives run out; 240
                // is the limit given to PlayUntil.
                steps.Add(PlayUntil(pads, "the game is lost", () => game.Get<bool>("Perdu"), 240));
                steps.Add(Until("the results show", () => game.Get<bool>("testPerdu") && game.Get<float>("tempsPerdu") <= 0 && game.Get<GameObject>("MenuFont").visible));
                steps.Add(Do("the results are the game's counters", () =>
                {
                    Assert.Equal(0f, game.Get<float>("nbVieP1"));
                    // The max values on the results screen must match the player 1 counters of the
                    // game just played.
                    Assert.Equal(game.Get<float>("P1SaveTouch"), game.Get<float>("maxTouch"));
                    Assert.Equal(game.Get<float>("P1SaveValide"), game.Get<float>("maxValide"));
                    Assert.Equal(game.Get<float>("P1SaveErreur"), game.Get<float>("maxErreur"));
                    Assert.Equal(game.Get<float>("P1SaveMiss"), game.Get<float>("maxMiss"));
                    Assert.True(game.Get<float>("maxErreur") + game.Get<float>("maxMiss") > 0);
                    Assert.Equal(game.Get<float>("P1SaveMiss"), game.Get<float>("P1TotalMiss"));
                    Assert.Equal(game.Get<float>("P1SaveErreur"), game.Get<float>("P1TotalBad"));
                    // The percentages are floored; for example, 3 touches and 5 misses give
                    // floor(37.5) = 37. The good and valid ratios divide by at least 1, so they
                    // give 0 when nothing was counted.
                    Assert.Equal(System.Math.Floor(100 * game.Get<float>("P1TotalTouch") / (game.Get<float>("P1TotalTouch") + game.Get<float>("P1TotalMiss"))), game.Get<float>("P1TotalPercentTouch"));
                    Assert.Equal(System.Math.Floor(100 * game.Get<float>("P1TotalGood") / System.Math.Max(1, game.Get<float>("P1TotalGood") + game.Get<float>("P1TotalBad"))), game.Get<float>("P1TotalPercentGood"));
                    Assert.Equal(System.Math.Floor(100 * game.Get<float>("maxValide") / System.Math.Max(1, game.Get<float>("maxTouch"))), game.Get<float>("maxPercentValide"));
                    Assert.Equal(game.Get<float>("maxNiveau"), game.Get<float>("vuemaxNiveau"));
                    Assert.Same(game.Get<Texture2D>("menuPerduLoose"), game.Get<GameObject>("menuPerdu").sprite);
                    // The run is a trial copy, and the test expects no save file under the storage
                    // root after the game.
                    Assert.True(Guide.IsTrialMode);
                    Assert.False(System.IO.File.Exists(System.IO.Path.Combine(Microsoft.Xna.Framework.Storage.StorageDevice.RootPath, "One", "Color save", "GameData.sav")));
                }));
                steps.Add(Press(pads, 1, "A"));
                steps.Add(Until("the main menu", () => game.Get<bool>("Principal") && !game.Get<bool>("Perdu") && !game.Get<bool>("goPlay")
                    && game.Get<GameObject>("MenuFont").visible));
                return steps;
            });
        }

        [Fact]
        public void TrialGameStopsAtItsLimit()
        {
            Play((game, pads) =>
            {
                var steps = ToMainMenu(game, pads);
                steps.AddRange(StartGame(game, pads, 1, 0));
                steps.Add(Do("a trial copy, near two minutes of survival", () =>
                {
                    Assert.True(Guide.IsTrialMode);
                    // 117000 puts the survival time three seconds short of 120, where the trial
                    // game is expected to end, well within the wait below.
                    game.Set("TestTime", 117000f);
                }));
                steps.Add(Until("the game stops at two minutes", () => game.Get<bool>("Perdu"), 10));
                steps.Add(Do("at its limit", () => Assert.Equal(120f, game.Get<float>("maxTemps"))));
                steps.Add(Until("the demo page", () => game.Get<bool>("testPerdu")));
                // The lost page shows the demo texture rather than the losing one that
                // GameOverShowsTheResultsAsPlayed checks.
                steps.Add(Do("the demo page", () => Assert.Same(game.Get<Texture2D>("menuPerduDemo"), game.Get<GameObject>("menuPerdu").sprite)));
                return steps;
            });
        }
    }
}
