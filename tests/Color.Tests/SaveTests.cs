/*
 * Round-trips the save file through the game's own SaveGameData and GetGameData, called by name,
 * using reflection to reach every private int field whose name starts with Save. RootPath is read
 * after the first NewGame and set back after the second, so both games use the same directory.
 */
using System.IO;
using System.Linq;
using System.Reflection;
using Color_I;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Storage;
using Xunit;

namespace Color.Tests
{
    public class SaveTests
    {
        /// <summary>
        /// The runtime does not fix the order GetFields returns, but the same array drives both the
        /// writes and the checks, so only the set of fields matters.
        /// </summary>
        static readonly FieldInfo[] SaveFields = typeof(Version_3)
            .GetFields(BindingFlags.Instance | BindingFlags.NonPublic)
            .Where(f => f.Name.StartsWith("Save") && f.FieldType == typeof(int)).ToArray();

        static void SelectDevice(Version_3 game)
        {
            game.Set("device", Guide.EndShowStorageDeviceSelector(Guide.BeginShowStorageDeviceSelector(PlayerIndex.One, null, null)));
        }

        [Fact]
        public void SavedGameDataComesBackInEachField()
        {
            // 330 fields of 4 bytes each give the 1320-byte file checked below.
            Assert.Equal(330, SaveFields.Length);
            var game = GameRunner.NewGame();
            string root = StorageDevice.RootPath;
            for (int i = 0; i < SaveFields.Length; i++)
                SaveFields[i].SetValue(game, 1000 + i);
            SelectDevice(game);
            game.Call("SaveGameData");
            Assert.Equal(1320, new FileInfo(Path.Combine(root, "One", "Color save", "GameData.sav")).Length);
            game = GameRunner.NewGame();
            StorageDevice.RootPath = root;
            SelectDevice(game);
            game.Call("GetGameData");
            for (int i = 0; i < SaveFields.Length; i++)
                Assert.True(1000 + i == (int)SaveFields[i].GetValue(game), SaveFields[i].Name);
        }

        [Fact]
        public void MissingFileIsWrittenWithTheDefaults()
        {
            var game = GameRunner.NewGame();
            string root = StorageDevice.RootPath;
            // Non-default values make the reset done by GetGameData visible.
            game.Set("SaveScoreCF", 77);
            game.Set("SaveRed", 3);
            game.Set("SaveVit", 5);
            SelectDevice(game);
            game.Call("GetGameData");
            Assert.Equal(0, game.Get<int>("SaveScoreCF"));
            Assert.Equal(255, game.Get<int>("SaveRed"));
            Assert.Equal(16, game.Get<int>("SaveVit"));
            using (var reader = new BinaryReader(File.OpenRead(Path.Combine(root, "One", "Color save", "GameData.sav"))))
            {
                int[] values = Enumerable.Range(0, 330).Select(i => reader.ReadInt32()).ToArray();
                Assert.Equal(new[] { 255, 0, 240, 10, 10, 0, 0, 16 }, values.Skip(322));
                Assert.Equal(0, values[0]);
            }
        }
    }
}
