// Stand-in for Unity's AudioSource: a sound played is reported on standard output.
using System;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        public void Play()
        {
            if (!AudioListener.pause)
            {
                Console.WriteLine("sound: " + name);
            }
        }
    }
}
