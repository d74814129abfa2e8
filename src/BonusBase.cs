/// <summary>
/// Countdown shared by attribute and state bonuses: a key and the seconds the bonus still lasts.
/// </summary>
public class BonusBase
{
    public string bonusKey = string.Empty;
    public float duration;

    /// <summary>
    /// Counts the bonus down by the seconds passed since the last refresh; true once it has run out.
    /// </summary>
    public bool Refresh(float time)
    {
        duration -= time;
        return duration <= 0;
    }
}
