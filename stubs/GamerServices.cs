// Stand-in for Microsoft.Xna.Framework.GamerServices (Xbox LIVE sign-in, the Guide and the trial), which
// MonoGame lacks. Four local profiles are signed in (a test may sign one out), none a guest, each with a
// gamertag and a blank gamer picture; the storage device selector completes at once with that player's
// device; the copy is a trial (unpaid) and only a test's own call may say otherwise.
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Storage;

[assembly: InternalsVisibleTo("Color.Tests")]

namespace Microsoft.Xna.Framework.GamerServices
{
    public enum NotificationPosition { TopCenter }

    public static class Guide
    {
        /// <summary>
        /// Always false in this stub; in XNA it is true while the Guide is on screen.
        /// </summary>
        public static bool IsVisible { get { return false; } }
        public static bool IsTrialMode { get; internal set; } = true;
        public static NotificationPosition NotificationPosition { get; set; }

        /// <summary>
        /// The callback runs at once, on the caller's thread, before this returns; XNA calls it
        /// later, once the player has chosen in the Guide.
        /// </summary>
        public static IAsyncResult BeginShowStorageDeviceSelector(PlayerIndex player, AsyncCallback callback, object state)
        {
            var result = new DeviceSelection(player, state);
            callback?.Invoke(result);
            return result;
        }

        public static StorageDevice EndShowStorageDeviceSelector(IAsyncResult result)
        {
            return new StorageDevice(((DeviceSelection)result).Player);
        }

        class DeviceSelection : IAsyncResult
        {
            public readonly PlayerIndex Player;
            public DeviceSelection(PlayerIndex player, object state) { Player = player; AsyncState = state; }
            public object AsyncState { get; }
            public WaitHandle AsyncWaitHandle { get; } = new ManualResetEvent(true);
            public bool CompletedSynchronously { get { return true; } }
            public bool IsCompleted { get { return true; } }
        }
    }

    public class SignedInGamer
    {
        internal SignedInGamer(PlayerIndex player) { PlayerIndex = player; }
        public PlayerIndex PlayerIndex { get; }
        public string Gamertag { get { return "Joueur " + ((int)PlayerIndex + 1); } }
        public bool IsGuest { get { return false; } }

        public GamerProfile GetProfile()
        {
            var picture = new Texture2D(GamerServicesComponent.Device, 64, 64);
            var pixels = new Color[64 * 64];
            for (int i = 0; i < pixels.Length; i++) pixels[i] = Color.LightGray;
            picture.SetData(pixels);
            return new GamerProfile { GamerPicture = picture };
        }
    }

    public class GamerProfile
    {
        public Texture2D GamerPicture { get; internal set; }
    }

    public class SignedInGamerCollection
    {
        readonly SignedInGamer[] gamers = new SignedInGamer[4];
        internal SignedInGamerCollection()
        {
            for (int i = 0; i < 4; i++) gamers[i] = new SignedInGamer((PlayerIndex)i);
        }
        public SignedInGamer this[PlayerIndex index] { get { return gamers[(int)index]; } }

        /// <summary>For a test: the gamer signs out, or (signIn) signs in again.</summary>
        internal void SignOut(PlayerIndex index, bool signIn = false)
        {
            gamers[(int)index] = signIn ? new SignedInGamer(index) : null;
        }
    }

    public abstract class Gamer
    {
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public class GamerServicesComponent : GameComponent
    {
        static Game game;
        public GamerServicesComponent(Game game) : base(game) { GamerServicesComponent.game = game; }
        internal static GraphicsDevice Device { get { return game.GraphicsDevice; } }
    }
}

namespace Microsoft.Xna.Framework.Net
{
    // Version_3.Update.cs, Version_3.Canon.cs and Version_3.BonusMalus.cs import this namespace and use nothing of it.
    static class NetworkSession { }
}
