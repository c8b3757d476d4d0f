/*
 * Drives the game from its start to the main menu with scripted pad steps, then checks the state
 * the menus leave behind: the profile, the player counts, the session flags and which language's
 * textures are on screen. Each test hands Play a list of steps built on ToMainMenu and reads the
 * game's values by name.
 */
using System.Collections.Generic;
using Color_I;
using Microsoft.Xna.Framework.Graphics;
using Xunit;
using static Color.Tests.GameRunner;

namespace Color.Tests
{
    public class MenuTests
    {
        [Fact]
        public void PlayerReachesTheMainMenuWithAProfileInTheChosenLanguage()
        {
            Play((game, pads) =>
            {
                // Passing 1 here is what the English texture checks below rely on; the other test
                // leaves it out and expects the French texture back at the title.
                var steps = ToMainMenu(game, pads, 1);
                steps.Add(Do("the profile and the English menu", () =>
                {
                    Assert.Equal(3f, game.Get<float>("Player1"));
                    Assert.Equal("Joueur 1", game.Get<string>("namePlayer1"));
                    Assert.NotNull(game.Get<Texture2D>("imagePlayer1"));
                    Assert.Equal(1f, game.Get<float>("totalPlayer"));
                    Assert.True(game.Get<bool>("StartJeu") && game.Get<bool>("PlayerProfil") && !game.Get<bool>("Connexion"));
                    // Assert.Same works because the XNA content manager hands back the same cached
                    // texture for a name it has already loaded.
                    Assert.Same(game.Content.Load<Texture2D>("Sprites/Menu/Anglais/menu_principal_ang"), game.Get<GameObject>("MenuFont").sprite);
                    Assert.Same(game.Content.Load<Texture2D>("Sprites/Menu/Anglais/press_Start"), game.Get<GameObject>("pressStart").sprite);
                }));
                return steps;
            });
        }

        [Fact]
        public void BAtTheStorageChoiceGoesBackToTheTitle()
        {
            Play((game, pads) =>
            {
                var steps = ToMainMenu(game, pads);
                // Dropping the last two steps of ToMainMenu leaves the player at the storage
                // choice, where B is then pressed.
                steps.RemoveRange(steps.Count - 2, 2);
                steps.Add(Press(pads, 1, "B"));
                steps.Add(Until("the title page again", () => !game.Get<bool>("Connexion") && !game.Get<bool>("TestDebut")
                    && game.Get<float>("Player1") == 4 && game.Get<float>("P1TestMemoire") == 0));
                // Start is pressed only once the title page has fully faded in.
                steps.Add(Until("it fades in", () => game.Get<GameObject>("pageStart").Alpha >= 1));
                steps.Add(Do("French textures and no session", () =>
                {
                    Assert.Same(game.Content.Load<Texture2D>("Sprites/Menu/Francais/press_Start_fr"), game.Get<GameObject>("pressStart").sprite);
                    Assert.False(game.Get<bool>("StartJeu"));
                }));
                steps.Add(Press(pads, 1, "Start"));
                steps.Add(Until("the connection screen again", () => game.Get<bool>("Connexion") && game.Get<float>("Player1") == 0));
                return steps;
            });
        }
    }
}
