// Stand-in for Unity's MonoBehaviour: Engine.Step calls its Start and Update.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        public void StartCoroutine(IEnumerator routine)
        {
            Engine.StartCoroutine(routine);
        }
    }
}
