/*
 * Watches the start-up sequence. While waiting for ColorLoading, every frame checks that Loading
 * never falls and that ColorLoading is not set before Loading reaches 100. After 30 more frames
 * the language screen must be up with Loading at 100.
 */
using System.Collections.Generic;
using Color_I;
using Xunit;
using static Color.Tests.GameRunner;

namespace Color.Tests
{
    public class StartTests
    {
        [Fact]
        public void LoadingScreenRunsToTheLanguageScreen()
        {
            float lastLoading = -1;
            Play((game, pads) => new List<Step>
            {
                Until("the loading bar fills", () =>
                {
                    Assert.False(game.Get<bool>("ColorLoading") && game.Get<float>("Loading") < 100);
                    Assert.True(game.Get<float>("Loading") >= lastLoading);
                    lastLoading = game.Get<float>("Loading");
                    return game.Get<bool>("ColorLoading");
                }),
                Frames(30),
                Until("the language screen", () => game.Get<bool>("startLangue") && game.Get<float>("Loading") == 100),
            });
        }
    }
}
