// Stand-in for Unity's Debug: writes the player log, Player.log in the working directory.
using System.IO;

namespace UnityEngine
{
    public static class Debug
    {
        static readonly StreamWriter log = new StreamWriter("Player.log") { AutoFlush = true };

        public static void Log(object message)
        {
            log.WriteLine(message);
        }
    }
}
