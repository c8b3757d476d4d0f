/*
 * Checks that the game follows the test pad's connection: after loading and ten frames no pad is
 * seen, a connect command brings up P1connect and the Connection1 object, and a disconnect takes
 * both down again.
 */
using System.Collections.Generic;
using Xunit;
using static Color.Tests.GameRunner;

namespace Color.Tests
{
    public class PadTests
    {
        [Fact]
        public void StandInPadConnectsAndDisconnects()
        {
            Play((game, pads) => new List<Step>
            {
                Loaded(game),
                Frames(10),
                Do("no pad yet", () => Assert.False(game.Get<bool>("P1connect"))),
                Do("connect pad 1", () => pads.Run("connect 1")),
                Until("the game sees pad 1", () => game.Get<bool>("P1connect") && game.Get<Color_I.GameObject>("Connection1").alive, 2),
                Do("disconnect pad 1", () => pads.Run("disconnect 1")),
                Until("the game drops pad 1", () => !game.Get<bool>("P1connect") && !game.Get<Color_I.GameObject>("Connection1").alive, 2),
            });
        }
    }
}
