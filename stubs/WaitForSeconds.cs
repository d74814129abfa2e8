// Stand-in for Unity's WaitForSeconds: a coroutine that yields it resumes once the time is over.
namespace UnityEngine
{
    public class WaitForSeconds
    {
        internal float until;

        public WaitForSeconds(float seconds)
        {
            until = Time.time + seconds;
        }
    }
}
