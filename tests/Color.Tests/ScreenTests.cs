/*
 * Opens each main menu screen with the shared Open helper, works its controls with pad presses and
 * checks the fields, sprite frames, alphas and textures the game shows. It then closes the screen
 * with B and waits for the main menu through BackToMainMenu. Values that the player's record must
 * keep are checked only after the screen has closed.
 */
using System.Collections.Generic;
using Color_I;
using Color_I.Pads;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using static Color.Tests.GameRunner;

namespace Color.Tests
{
    public class ScreenTests
    {
        // From the main menu, the cursor moved to item n (0 play, 1 options, 2 how to play, 3 medals, 4 statistics, 5 credits)
        static List<Step> Open(Version_3 game, VirtualPads pads, int item, string flag, System.Action before = null)
        {
            var steps = ToMainMenu(game, pads);
            if (before != null)
                steps.Add(Do("before", before));
            for (int i = 0; i < item; i++)
                steps.Add(Press(pads, 1, "Right"));
            steps.Add(Press(pads, 1, "A"));
            steps.Add(Until("the screen " + flag, () => game.Get<bool>(flag) && !game.Get<bool>("Principal") && game.Get<GameObject>("MenuFont").visible));
            return steps;
        }

        /// <summary>
        /// Only waits; it asserts nothing about the screen just closed.
        /// </summary>
        static Step BackToMainMenu(Version_3 game)
        {
            return Until("the main menu", () => game.Get<bool>("Principal") && game.Get<GameObject>("MenuFont").visible);
        }

        [Fact]
        public void SpeedChangedInOptionsIsTheSpeedInPlay()
        {
            Play((game, pads) =>
            {
                var steps = Open(game, pads, 1, "Option");
                for (int i = 0; i < 6; i++)
                    steps.Add(Press(pads, 1, "Up"));
                steps.Add(Do("the fastest speed shown", () => Assert.Equal(10, game.Get<GameObject>("vitesseJoueur").frameX)));
                steps.Add(Press(pads, 1, "B"));
                steps.Add(BackToMainMenu(game));
                steps.Add(Do("in the player's record", () => Assert.Equal(20f, game.Get<float>("P1vitJoueur"))));
                // The cursor is still on item 1, options, so one Left brings it back to item 0
                // before StartGame.
                steps.Add(Press(pads, 1, "Left"));
                steps.AddRange(PlayTests.StartGame(game, pads, 0, 0));
                steps.Add(Do("stick right", () => pads.Run("stick 1 left 1 0")));
                steps.Add(Frames(20));
                // Twenty frames after the stick is held, movementX1 must match the speed of 20
                // chosen in options, compared to one decimal place.
                steps.Add(Do("the bar moves at that speed", () => Assert.Equal(20f, game.Get<float>("movementX1"), 1)));
                return steps;
            });
        }

        [Fact]
        public void ColourIsEditedWithItsPreview()
        {
            Play((game, pads) =>
            {
                var steps = Open(game, pads, 1, "Option");
                // After two Right and two Down presses OptionRed reads 225, and the OptionRVB
                // preview is built from it with green 0 and blue 240.
                steps.Add(Press(pads, 1, "Right"));
                steps.Add(Press(pads, 1, "Right"));
                steps.Add(Press(pads, 1, "Down"));
                steps.Add(Press(pads, 1, "Down"));
                steps.Add(Do("red lowered, with its preview", () =>
                {
                    Assert.Equal(225f, game.Get<float>("OptionRed"));
                    Assert.Equal(new Microsoft.Xna.Framework.Color(225, 0, 240), game.Get<GameObject>("OptionRVB").couleur);
                    Assert.Equal(1f, game.Get<GameObject>("OptionR").Alpha);
                    Assert.True(game.Get<bool>("boujOption"));
                }));
                steps.Add(Press(pads, 1, "B"));
                steps.Add(BackToMainMenu(game));
                steps.Add(Do("in the player's record", () => Assert.Equal(225f, game.Get<float>("P1OptionRed"))));
                return steps;
            });
        }

        [Fact]
        public void HowToPlayPagesTurn()
        {
            Play((game, pads) =>
            {
                var steps = Open(game, pads, 2, "HTPbase");
                string[] flags = { "HTPPlay", "HTPMode", "HTPBonus", "HTPMalus" };
                for (int page = 0; page < 4; page++)
                {
                    string flag = flags[page];
                    steps.Add(Press(pads, 1, "A"));
                    steps.Add(Until(flag, () => game.Get<bool>(flag) && game.Get<GameObject>("MenuFont").visible));
                    // The last page is turned with Left and the others with Right; each turn must
                    // change the sprite checked below.
                    steps.Add(Press(pads, 1, page == 3 ? "Left" : "Right"));
                    // Each pass needs its own copy because the Do lambda runs after the loop ends,
                    // when the shared loop variable page would already be 4.
                    int p = page;
                    steps.Add(Do("the page turned", () =>
                    {
                        if (p == 0) Assert.Same(game.Get<Texture2D>("HTPplayJoueur"), game.Get<GameObject>("vuePlay").sprite);
                        if (p == 1) Assert.Same(game.Get<Texture2D>("HTPmodeCanon"), game.Get<GameObject>("vuePlay").sprite);
                        if (p == 2)
                        {
                            Assert.Same(game.Get<Texture2D>("BonusProtect"), game.Get<GameObject>("vueMenuBonusMalus").sprite);
                            // Assert.Same can pass here because the ContentManager returns its
                            // cached instance when the same asset name is loaded again.
                            Assert.Same(game.Content.Load<Texture2D>("Sprites/Menu/Francais/BonusMalus/Bonus_protect"), game.Get<GameObject>("TexteBonusMalus").sprite);
                        }
                        if (p == 3) Assert.Same(game.Get<Texture2D>("MalusInvisible"), game.Get<GameObject>("vueMenuBonusMalus").sprite);
                    }));
                    steps.Add(Press(pads, 1, "B"));
                    steps.Add(Until("the how to play page", () => game.Get<bool>("HTPbase") && game.Get<GameObject>("MenuFont").visible));
                    // Right moves the how-to-play cursor to the next page, which the next pass
                    // opens with A.
                    steps.Add(Press(pads, 1, "Right"));
                }
                steps.Add(Press(pads, 1, "B"));
                steps.Add(BackToMainMenu(game));
                return steps;
            });
        }

        [Fact]
        public void EarnedMedalShowsAsEarned()
        {
            Play((game, pads) =>
            {
                // P1MedalCE is set before the screen opens, so medailleCE is drawn at alpha 1
                // while medailleCN stays at 0.25.
                var steps = Open(game, pads, 3, "Medaille", () => game.Set("P1MedalCE", 1f));
                steps.Add(Do("earned and not earned", () =>
                {
                    Assert.Equal(1f, game.Get<GameObject>("medailleCE").Alpha);
                    Assert.Equal(0.25f, game.Get<GameObject>("medailleCN").Alpha);
                    Assert.Equal(0f, game.Get<GameObject>("selectMedal").rotation, 1);
                }));
                steps.Add(Press(pads, 1, "Right"));
                steps.Add(Do("the needle on it, and its text", () =>
                {
                    // Precision 0 rounds both sides to whole numbers, so 21.7 becomes 22. The
                    // rotation must therefore also round to 22, anywhere from 21.5 to 22.5.
                    Assert.Equal(21.7f, game.Get<GameObject>("selectMedal").rotation, 0);
                    Assert.Same(game.Get<Texture2D>("expliMedalE"), game.Get<GameObject>("expliMedaille").sprite);
                }));
                steps.Add(Press(pads, 1, "B"));
                steps.Add(BackToMainMenu(game));
                return steps;
            });
        }

        [Fact]
        public void StatisticsShowTheScoreOfTheChosenKey()
        {
            Play((game, pads) =>
            {
                var steps = Open(game, pads, 4, "menuStat", () =>
                {
                    game.Set("P1ScoreCaE", 1234f);
                    game.Set("P1NiveauSM", 125f);
                });
                // X then two Up presses pick the key whose score is P1ScoreCaE, so vueScoreP1
                // shows 1234 with style frame 1 and difficulty frame 2.
                steps.Add(Press(pads, 1, "X"));
                steps.Add(Press(pads, 1, "Up"));
                steps.Add(Press(pads, 1, "Up"));
                steps.Add(Do("Canon expert", () =>
                {
                    Assert.Equal(1234f, game.Get<float>("vueScoreP1"));
                    Assert.Equal(1, game.Get<GameObject>("BeststatScoreP1").frameX);
                    Assert.Equal(new[] { 1, 2 }, new[] { game.Get<GameObject>("vueStatStyle").frameY, game.Get<GameObject>("vueStatDifficult").frameY });
                }));
                steps.Add(Press(pads, 1, "X"));
                steps.Add(Press(pads, 1, "Right"));
                steps.Add(Do("Memoire survival: its time", () =>
                {
                    // No score was set for this key, so vueScoreP1 falls to 0. The 125 set as
                    // P1NiveauSM shows as 2' 5'', that is 2 × 60 + 5 seconds.
                    Assert.Equal(0f, game.Get<float>("vueScoreP1"));
                    Assert.Equal("2' 5''", game.Get<string>("vueTempsP1"));
                }));
                steps.Add(Press(pads, 1, "B"));
                steps.Add(BackToMainMenu(game));
                return steps;
            });
        }

        [Fact]
        public void CreditsOpenAndClose()
        {
            Play((game, pads) =>
            {
                var steps = Open(game, pads, 5, "Credit");
                steps.Add(Press(pads, 1, "B"));
                steps.Add(BackToMainMenu(game));
                // Credit must be false once the main menu is back, so the screen's flag is cleared
                // on leaving.
                steps.Add(Do("the credits closed", () => Assert.False(game.Get<bool>("Credit"))));
                return steps;
            });
        }
    }
}
