// Stand-in for Unity's AudioListener: while paused, no sound is heard.
namespace UnityEngine
{
    public static class AudioListener
    {
        public static bool pause;
    }
}
