// Stand-in for Unity's Application: reports an address opened and a quit, and loads a scene
// through the Engine stand-in at the end of the frame.
using System;

namespace UnityEngine
{
    public static class Application
    {
        public static void OpenURL(string url)
        {
            Console.WriteLine("opens " + url);
        }

        public static void Quit()
        {
            Console.WriteLine("quits");
            Engine.quit = true;
        }

        public static void LoadLevelAsync(string name)
        {
            Engine.sceneToLoad = name;
        }
    }
}
