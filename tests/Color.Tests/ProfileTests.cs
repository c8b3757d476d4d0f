/*
 * Drives whole game runs through GameRunner.Play, building each run as a list of steps from
 * ToMainMenu, the PlayTests helpers and Do, Until and Press, and reading or setting the game's
 * fields by name. The save test plays two runs against the same storage root. The first run loses
 * a game and records the result, and the second only reaches the main menu and must find that
 * result loaded from the file. Guide.IsTrialMode and the signed-in gamers are static, so each test
 * that changes them puts them back in a finally block.
 */
using System.IO;
using Color_I;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using Xunit;
using static Color.Tests.GameRunner;

namespace Color.Tests
{
    public class ProfileTests
    {
        [Fact]
        public void GameResultIsSavedAndLoadedInTheNextRun()
        {
            // A random folder under the temp path gives this test its own save location, and
            // passing it to both Play calls lets the second run read the file the first one wrote.
            string root = Path.Combine(Path.GetTempPath(), "color-tests", Path.GetRandomFileName());
            // Filled in by the first run's check step and read by the second run's closures, so
            // the second run compares against what was actually recorded.
            float score = 0, touch = 0;
            // Static and shared with other tests, so it is restored to true in the finally block
            // whatever the outcome.
            Guide.IsTrialMode = false;
            try
            {
                Play((game, pads) =>
                {
                    var steps = ToMainMenu(game, pads);
                    steps.AddRange(PlayTests.StartGame(game, pads, 0, 0));
                    // nbVieP1 is forced to 2 before play goes on, so the run to testPerdu starts
                    // from a known count.
                    steps.Add(Do("two lives left", () => game.Set("nbVieP1", 2f)));
                    steps.Add(PlayTests.PlayUntil(pads, "the game is lost", () => game.Get<bool>("testPerdu"), 120));
                    steps.Add(Do("recorded under Classique facile", () =>
                    {
                        score = game.Get<float>("maxScore");
                        touch = game.Get<float>("P1SaveTouch");
                        Assert.True(game.Get<float>("P1TotalTemps") > 0, "time played");
                        Assert.Equal(score, game.Get<float>("P1ScoreCF"));
                        Assert.Equal(touch, game.Get<float>("P1TouchCF"));
                        Assert.Equal(1f, game.Get<float>("P1TotalPlay"));
                        Assert.True(File.Exists(Path.Combine(root, "One", "Color save", "GameData.sav")), "file");
                    }));
                    return steps;
                }, root);
                // No game is played in this run, so P1TotalTouch must equal the one game's touch
                // value and P1TotalPlay must stay 1. P1vitJoueur at 16 matches the SaveVit default
                // checked in SaveTests.
                Play((game, pads) =>
                {
                    var steps = ToMainMenu(game, pads);
                    steps.Add(Do("the record is loaded", () =>
                    {
                        Assert.Equal(score, game.Get<float>("P1ScoreCF"));
                        Assert.Equal(touch, game.Get<float>("P1TouchCF"));
                        Assert.Equal(touch, game.Get<float>("P1TotalTouch"));
                        Assert.Equal(1f, game.Get<float>("P1TotalPlay"));
                        Assert.True(game.Get<float>("P1TotalTemps") > 0);
                        Assert.Equal(0f, game.Get<float>("P1ScoreCN"));
                        Assert.Equal(16f, game.Get<float>("P1vitJoueur"));
                    }));
                    return steps;
                }, root);
            }
            finally
            {
                Guide.IsTrialMode = true;
            }
        }

        [Fact]
        public void RemovedMemoryUnitIsChosenAgain()
        {
            Play((game, pads) =>
            {
                var steps = ToMainMenu(game, pads);
                steps.Add(Do("pull the memory unit out", () => game.Get<StorageDevice>("device1").Disconnect()));
                steps.Add(Until("the memory unit screen", () => game.Get<bool>("DecoMU") && !game.Get<bool>("MemoDevice1") && game.Get<GameObject>("MenuFont").visible));
                steps.Add(Press(pads, 1, "A"));
                steps.Add(Until("the main menu again", () => !game.Get<bool>("DecoMU") && game.Get<bool>("Principal") && game.Get<GameObject>("MenuFont").visible));
                steps.Add(Do("a new device", () =>
                {
                    Assert.True(game.Get<StorageDevice>("device1").IsConnected);
                    Assert.Equal(2f, game.Get<float>("P1TestMemoire"));
                    Assert.True(game.Get<bool>("MemoDevice1"));
                }));
                return steps;
            });
        }

        [Fact]
        public void SignedOutPlayerLeavesTheSession()
        {
            try
            {
                Play((game, pads) =>
                {
                    var steps = ToMainMenu(game, pads);
                    steps.Add(Do("sign out", () => Gamer.SignedInGamers.SignOut(PlayerIndex.One)));
                    // No input is sent after the sign out, so the game must notice the change on
                    // its own.
                    steps.Add(Until("the player leaves, back to the title", () => game.Get<float>("Player1") == 4 && game.Get<float>("totalPlayer") == 0
                        && !game.Get<bool>("StartJeu") && !game.Get<bool>("TestDebut")));
                    return steps;
                });
            }
            finally
            {
                Gamer.SignedInGamers.SignOut(PlayerIndex.One, true);
            }
        }
    }
}
