/// <summary>
/// Serializable holder for one animation's name, playback speed and offset.
/// </summary>
[System.Serializable]
public class AnimationSpeedBase
{
    public string animationName = string.Empty;
    public float animationSpeed = 1;
    public float animationOffset = 1;
}
