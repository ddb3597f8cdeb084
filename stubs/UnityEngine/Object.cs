// Stand-in for Unity's Object: a name, FindObjectOfType, and == null for a destroyed object.
#pragma warning disable CS0660, CS0661
namespace UnityEngine
{
    public class Object
    {
        public string name;
        internal bool destroyed;

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject go in Engine.objects)
            {
                if (go.activeInHierarchy && go.GetComponent<T>() is T found)
                {
                    return found;
                }
            }
            return null;
        }

        public static bool operator ==(Object a, Object b)
        {
            // A destroyed object equals null, as in Unity; Engine.LoadScene sets that mark here.
            bool aNull = a is null || a.destroyed;
            bool bNull = b is null || b.destroyed;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }
    }
}
