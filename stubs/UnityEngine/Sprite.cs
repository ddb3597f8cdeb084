// Stand-in for Unity's Sprite: a picture known by its name.
namespace UnityEngine
{
    public class Sprite : Object
    {
    }
}
