/// <summary>
/// What a state gives back when it ends: a key and a value.
/// </summary>
public class BonusReturn
{
    public string key;
    public float value;
}
