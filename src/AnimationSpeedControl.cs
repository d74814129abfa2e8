using System.Collections.Generic;
/// <summary>
/// Per-animation speed settings, filled in the inspector; offset changes are collected, then
/// applied to every entry at once.
/// </summary>
[System.Serializable]
public class AnimationSpeedControl
{
    public List<AnimationSpeedBase> animations = new List<AnimationSpeedBase>();
    // Offset collected since the last Reset; 0 leaves the speed unchanged.
    float offsetSpeed;

    // Collects one offset; OffsetSpeed is the only alter type.
    public void SetAll(float value, AnimationAlterType alterType)
    {
        offsetSpeed += value;
    }

    // Sets every entry's offset to 1 plus the collected sum, so 1 is unchanged speed.
    public void SetAll(AnimationAlterType alterType)
    {
        for (int indexTemp = 0; indexTemp < animations.Count; indexTemp++)
        {
            animations[indexTemp].animationOffset = 1 + offsetSpeed;
        }
    }

    // Drops what was collected and puts every entry back to 1.
    public void Reset()
    {
        offsetSpeed = 0;
        SetAll(AnimationAlterType.OffsetSpeed);
    }
}
