// Stand-in for Unity's Transform: parent, children and rotation.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        readonly List<Transform> children = new List<Transform>();
        Transform parentTransform;
        public Vector3 eulerAngles;

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Transform GetChild(int index)
        {
            return children[index];
        }

        public IEnumerator GetEnumerator()
        {
            return children.GetEnumerator();
        }

        public void Rotate(Vector3 eulers)
        {
            // Sums the angles without wrapping, unlike Unity, whose eulerAngles stay within 0 to
            // 360.
            eulerAngles = new Vector3(eulerAngles.x + eulers.x, eulerAngles.y + eulers.y, eulerAngles.z + eulers.z);
        }
    }
}
