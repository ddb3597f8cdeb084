// Stand-in for Unity's Time: the Engine stand-in runs 60 frames a second.
namespace UnityEngine
{
    public static class Time
    {
        public static float deltaTime = 1f / 60;
    }
}
