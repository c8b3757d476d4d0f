using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Color_I
{
    public partial class Version_3 : Microsoft.Xna.Framework.Game
    {
        void UpdateInput()
        {
        }
    }
}
