// Test helper: reads and writes the game's private fields and calls its private methods, as the tests see the
// one class Version_3 from outside.
using System.Reflection;
using Color_I;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Color.Tests
{
    static class GameAccess
    {
        const BindingFlags All = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Get<T>(this Version_3 game, string name)
        {
            // Only instance fields are found: a misspelt or static name makes GetField give null,
            // and GetValue then throws NullReferenceException.
            return (T)typeof(Version_3).GetField(name, All).GetValue(game);
        }

        public static void Set(this Version_3 game, string name, object value)
        {
            typeof(Version_3).GetField(name, All).SetValue(game, value);
        }

        public static object Call(this Version_3 game, string name)
        {
            // Only a method without parameters can be called this way.
            return typeof(Version_3).GetMethod(name, All).Invoke(game, null);
        }
    }
}
