/// <summary>
/// What an AnimationSpeedControl change alters on every animation.
/// </summary>
public enum AnimationAlterType
{
    OffsetSpeed
}
