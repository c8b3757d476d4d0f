/*
 * Scripts two pads through joining, the choice of players and the game settings, then checks that
 * a two-player game keeps each pad, lane, shot and life with its own player. Pad2Joins and
 * TwoPlayerSettings build the shared step lists that the tests extend, so their end states are the
 * starting points of the tests after them. Values are read and set on the game by name, and the
 * pads are driven by text commands such as "connect 2" or "stick 1 left -1 0".
 */
using System.Collections.Generic;
using Color_I;
using Color_I.Pads;
using Xunit;
using static Color.Tests.GameRunner;

namespace Color.Tests
{
    public class MultiplayerTests
    {
        // Player 1 at the main menu, then pad 2 connected and at the connection screen
        static List<Step> Pad2Joins(Version_3 game, VirtualPads pads)
        {
            var steps = ToMainMenu(game, pads);
            steps.Add(Do("connect pad 2", () => pads.Run("connect 2")));
            steps.Add(Until("the game sees pad 2", () => game.Get<bool>("P2connect")));
            steps.Add(Press(pads, 2, "Start"));
            // The Player values these tests expect are 0 at the connection screen, 3 once in the
            // session and 4 when back without one.
            steps.Add(Until("player 2 at the connection screen", () => game.Get<bool>("Connexion") && game.Get<float>("Player2") == 0));
            return steps;
        }

        // Two players in the session, both taking part, at the game settings
        static List<Step> TwoPlayerSettings(Version_3 game, VirtualPads pads)
        {
            var steps = Pad2Joins(game, pads);
            // From here pad 2 drives the menus; its A takes player 2 into the session, so Player2
            // becomes 3 and totalPlayer becomes 2.
            steps.Add(Press(pads, 2, "A"));
            steps.Add(Until("two players in the session", () => game.Get<float>("Player2") == 3 && game.Get<float>("totalPlayer") == 2
                && game.Get<bool>("Principal") && game.Get<GameObject>("MenuFont").visible));
            steps.Add(Press(pads, 2, "A"));
            steps.Add(Until("the choice of players", () => game.Get<bool>("OptionJeu") && game.Get<bool>("ChoixJoueur") && game.Get<GameObject>("MenuFont").visible));
            // A then B on pad 2 at the choice of players: the check below expects MultiP2 false,
            // so B takes player 2 back out while the choice stays open.
            steps.Add(Press(pads, 2, "A"));
            steps.Add(Press(pads, 2, "B"));
            steps.Add(Do("player 2 left, still at the choice", () =>
                Assert.Equal(new[] { false, true, true }, new[] { game.Get<bool>("MultiP2"), game.Get<bool>("OptionJeu"), game.Get<bool>("ChoixJoueur") })));
            // Each pad's A marks its own player as taking part, and both must be set before Start
            // on pad 2 leaves the choice.
            steps.Add(Press(pads, 1, "A"));
            steps.Add(Press(pads, 2, "A"));
            steps.Add(Do("both take part", () =>
            {
                Assert.True(game.Get<bool>("MultiP1") && game.Get<bool>("MultiP2"));
                Assert.Equal("Joueur 2", game.Get<string>("NameJoueur2"));
            }));
            steps.Add(Press(pads, 2, "Start"));
            steps.Add(Until("the game settings", () => !game.Get<bool>("ChoixJoueur") && game.Get<GameObject>("MenuFont").visible));
            return steps;
        }

        [Fact]
        public void TwoPlayersJoinAndEachPadMovesItsOwnLane()
        {
            float x1 = 0, x2 = 0;
            Play((game, pads) =>
            {
                var steps = TwoPlayerSettings(game, pads);
                // A at the settings starts the game with the choices left as they are.
                steps.Add(Press(pads, 2, "A"));
                steps.Add(CountdownEnds(game));
                steps.Add(Do("a two-player game", () =>
                {
                    Assert.Equal(2f, game.Get<float>("NbPlayer"));
                    Assert.True(game.Get<bool>("multiplayer") && game.Get<bool>("activePlayer1") && game.Get<bool>("activePlayer2"));
                    Assert.Equal(new[] { "Joueur 1", "Joueur 2" }, new[] { game.Get<string>("vueMultinameP1"), game.Get<string>("vueMultinameP2") });
                    // The starting positions are kept in the outer variables so that later steps
                    // can compare against them; lane 1 is expected to start left of lane 2.
                    x1 = game.Get<GameObject>("Joueur1").position.X;
                    x2 = game.Get<GameObject>("Joueur2").position.X;
                    Assert.True(x1 < x2);
                    // The command sets pad 1's left stick to x -1, y 0, and the stick stays held
                    // through the next 20 frames.
                    pads.Run("stick 1 left -1 0");
                }));
                steps.Add(Frames(20));
                steps.Add(Do("pad 1 moved lane 1 only", () =>
                {
                    Assert.True(game.Get<GameObject>("Joueur1").position.X < x1);
                    // Lane 2 must not have moved at all, so an exact equality is used rather than
                    // a tolerance.
                    Assert.Equal(x2, game.Get<GameObject>("Joueur2").position.X);
                    pads.Run("stick 1 left 0 0");
                    pads.Run("stick 2 left 1 0");
                    // x1 is read again after pad 1's stick is centred, so the next check proves
                    // that lane 1 stays put while pad 2 moves.
                    x1 = game.Get<GameObject>("Joueur1").position.X;
                }));
                steps.Add(Frames(20));
                steps.Add(Do("pad 2 moved lane 2 only", () =>
                {
                    Assert.True(game.Get<GameObject>("Joueur2").position.X > x2);
                    Assert.Equal(x1, game.Get<GameObject>("Joueur1").position.X);
                }));
                return steps;
            });
        }

        // In a survival game for two, the shots of the shooting bonus go to each lane in turn, and a life won is won
        // by the lanes that are short of one, none going past ten
        [Fact]
        public void TwoPlayersShareTheSurvivalBonuses()
        {
            // Declared outside the step lambdas so that shooters seen in earlier frames still
            // count; the set holds each distinct joueur value of a live tire.
            var tireurs = new HashSet<float>();
            Play((game, pads) =>
            {
                var steps = TwoPlayerSettings(game, pads);
                // Up in the first column picks survival, as the changeMode check of 1 below
                // confirms.
                steps.Add(Press(pads, 2, "Up"));
                steps.Add(Press(pads, 2, "A"));
                steps.Add(Until("the countdown ends", () => game.Get<bool>("goPlay") && !game.Get<bool>("resetGame") && !game.Get<GameObject>("startFont").alive));
                steps.Add(Do("the shooting bonus, and a life due with player 2 short of five", () =>
                {
                    Assert.Equal(1f, game.Get<float>("changeMode"));
                    // All three values are set in one step so that the next frame sees them
                    // together: the shooting bonus on, player 2 at five lives and Revie at 15.
                    game.Set("okTire", true);
                    game.Set("nbVieP2", 5f);
                    game.Set("Revie", 15f);
                }));
                steps.Add(Frames(1));
                steps.Add(Do("one life for player 2 only", () =>
                {
                    // After that one frame, player 1 is expected at ten lives and player 2 at six.
                    Assert.Equal(new[] { 10f, 6f }, new[] { game.Get<float>("nbVieP1"), game.Get<float>("nbVieP2") });
                    Assert.Equal(9, game.Get<GameObject>("Joueur1").frameY);
                }));
                steps.Add(Until("both lanes have shot", () =>
                {
                    foreach (GameObject tire in game.Get<GameObject[]>("multiTire"))
                        if (tire.alive)
                            tireurs.Add(tire.joueur);
                    // Two distinct values mean that both lanes have had a live tire, possibly in
                    // different frames.
                    return tireurs.Count == 2;
                }, 2));
                return steps;
            });
        }

        // Both players fire in the same frame in a canon game: a ball for each, from each one's canon
        [Fact]
        public void TwoPlayersFireTogether()
        {
            Play((game, pads) =>
            {
                var steps = TwoPlayerSettings(game, pads);
                // Right, Right reach the style column and Up picks style 1, the canon, as
                // changeStyle below checks; the mode stays at arcade.
                steps.Add(Press(pads, 2, "Right"));
                steps.Add(Press(pads, 2, "Right"));
                steps.Add(Press(pads, 2, "Up"));
                steps.Add(Press(pads, 2, "A"));
                steps.Add(CountdownEnds(game));
                steps.Add(Do("both fire", () =>
                {
                    Assert.Equal(1f, game.Get<float>("changeStyle"));
                    // Both presses are issued in the same step so that the two fire commands land
                    // in the same frame.
                    pads.Run("press 1 A");
                    pads.Run("press 2 A");
                }));
                // The wait ends on the first shot counted; the next step then requires exactly one
                // ball and one count for each player.
                steps.Add(Until("the balls are out", () => game.Get<float>("P1SavePlay") + game.Get<float>("P2SavePlay") > 0, 1));
                steps.Add(Do("one ball each", () =>
                {
                    var balles = new List<float>();
                    foreach (GameObject Boulet in game.Get<GameObject[]>("multiBoulet"))
                        if (Boulet.alive)
                            balles.Add(Boulet.joueur);
                    // Sorting makes the check independent of where each ball sits in the pool.
                    balles.Sort();
                    Assert.Equal(new[] { 1f, 2f }, balles);
                    Assert.Equal(new[] { 1f, 1f }, new[] { game.Get<float>("P1SavePlay"), game.Get<float>("P2SavePlay") });
                }));
                return steps;
            });
        }

        // Start on pad 2 at the main menu, then B: the menus stay with player 1, whose solo game it is
        [Fact]
        public void AJoinCancelledLeavesTheMenusToThePlayer()
        {
            Play((game, pads) =>
            {
                var steps = Pad2Joins(game, pads);
                // B on pad 2 at the connection screen cancels the join: Player2 goes to 4 and the
                // main menu is left to pad 1, which StartGame drives.
                steps.Add(Press(pads, 2, "B"));
                steps.Add(Until("the main menu", () => game.Get<bool>("Principal") && game.Get<float>("Player2") == 4 && game.Get<GameObject>("MenuFont").visible));
                steps.AddRange(PlayTests.StartGame(game, pads, 0, 0));
                steps.Add(Do("player 1's game", () =>
                {
                    Assert.True(game.Get<bool>("activePlayer1") && !game.Get<bool>("activePlayer2"));
                    Assert.Equal("Joueur 1", game.Get<string>("vueMultinameP1"));
                }));
                return steps;
            });
        }

        [Fact]
        public void PadDisconnectedInPlayPausesTheGame()
        {
            Play((game, pads) =>
            {
                var steps = ToMainMenu(game, pads);
                steps.AddRange(PlayTests.StartGame(game, pads, 1, 0));
                // 70000 here gives maxTemps 70, which the pause shows as 1' 10'', that is one
                // minute and ten seconds.
                steps.Add(Do("70 s of survival", () => game.Set("TestTime", 70000f)));
                steps.Add(Until("the time is counted", () => game.Get<float>("maxTemps") == 70, 2));
                steps.Add(Do("pad 1 disconnected", () => pads.Run("disconnect 1")));
                // Pulling out pad 1 must pause the game by itself, with Deconect set as the
                // reason.
                steps.Add(Until("the game pauses", () => game.Get<bool>("Pause") && game.Get<bool>("PauseActive") && game.Get<bool>("Deconect"), 2));
                steps.Add(Do("the pause shows the time", () => Assert.Equal("1' 10''", game.Get<string>("vueTempsJeu"))));
                steps.Add(Do("pad 1 back", () => pads.Run("connect 1")));
                steps.Add(Until("it is seen again", () => !game.Get<bool>("Deconect") && game.Get<GameObject>("MenuFont").visible, 2));
                steps.Add(Press(pads, 1, "A"));
                steps.Add(Until("the game goes on", () => !game.Get<bool>("PauseActive") && !game.Get<bool>("Pause"), 2));
                return steps;
            });
        }
    }
}
