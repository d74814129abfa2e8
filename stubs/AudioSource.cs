// Stand-in for Unity's audio output: it plays nothing and only reports what it was asked to play.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AudioSource : Component
    {
        // The names of the clips played, oldest first.
        public static List<string> played = new List<string>();

        public static void PlayClipAtPoint(AudioClip clip, Vector3 position)
        {
            played.Add(clip.name);
        }
    }
}
