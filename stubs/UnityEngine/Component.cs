// Stand-in for Unity's Component: a part of a GameObject.
namespace UnityEngine
{
    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public Animation animation => GetComponent<Animation>();

        public T GetComponent<T>()
        {
            return gameObject.GetComponent<T>();
        }
    }
}
