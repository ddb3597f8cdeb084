// Stand-in for Unity's Input: the keys that the Engine stand-in presses.
namespace UnityEngine
{
    public static class Input
    {
        internal static KeyCode? down, up;

        public static bool GetKeyDown(KeyCode key)
        {
            return down == key;
        }

        public static bool GetKeyUp(KeyCode key)
        {
            return up == key;
        }
    }
}
