// Stand-in for Unity's legacy Animation: keeps the name of the clip played last.
namespace UnityEngine
{
    public class Animation : Component
    {
        public string played;

        public void Play(string animation)
        {
            played = animation;
        }
    }
}
