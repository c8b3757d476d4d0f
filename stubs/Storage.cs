// Stand-in for Microsoft.Xna.Framework.Storage (Xbox 360 storage devices), which MonoGame lacks.
// A container is a real folder on disk, one per player and container name, under RootPath. A device stays
// connected unless a test pulls it out.
using System;
using System.IO;

namespace Microsoft.Xna.Framework.Storage
{
    public class StorageDevice
    {
        public static string RootPath = Path.Combine(AppContext.BaseDirectory, "Storage");
        readonly PlayerIndex player;
        bool connected = true;

        internal StorageDevice(PlayerIndex player) { this.player = player; }

        public bool IsConnected { get { return connected; } }

        /// <summary>For a test: the memory unit is pulled out.</summary>
        internal void Disconnect() { connected = false; }

        public StorageContainer OpenContainer(string titleName)
        {
            return new StorageContainer(Directory.CreateDirectory(Path.Combine(RootPath, player.ToString(), titleName)).FullName);
        }
    }

    public class StorageContainer : IDisposable
    {
        internal StorageContainer(string path) { Path = path; }
        public string Path { get; }
        public void Dispose() { }
    }
}
