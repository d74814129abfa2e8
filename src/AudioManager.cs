using UnityEngine;

/// <summary>
/// Plays sounds by name from Resources.
/// </summary>
public static class AudioManager
{
    public static void PlaySoundName(string name)
    {
        AudioSource.PlayClipAtPoint(Resources.Load<AudioClip>(name), Vector3.zero);
    }
}
