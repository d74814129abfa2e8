// Stand-in for Unity's MonoBehaviour: Engine.Step calls its Start and Update.
using System.Collections;

namespace UnityEngine
{
    public class MonoBehaviour : Component
    {
        // As in Unity, a behaviour made with new, on no GameObject, runs no coroutine.
        public void StartCoroutine(IEnumerator routine)
        {
            if (gameObject != null)
            {
                Engine.StartCoroutine(routine);
            }
        }
    }
}
