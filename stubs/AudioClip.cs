// Stand-in for Unity's AudioClip: a sound known by name only.
namespace UnityEngine
{
    public class AudioClip : Object
    {
    }
}
