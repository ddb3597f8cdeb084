// Stand-in for Unity's MonoBehaviour: a script whose Start and Update the Engine stand-in calls,
// with Invoke and coroutines.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        internal bool started;

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add((this, methodName, Engine.time + time));
        }

        public void StartCoroutine(IEnumerator routine)
        {
            Engine.Resume(this, routine);
        }

        public void StartCoroutine(string methodName)
        {
            StartCoroutine((IEnumerator)Engine.Call(this, methodName));
        }
    }
}
