/// <summary>
/// A skill that places weapons: how many, and for how many seconds.
/// </summary>
public class WeaponSkill : CharacterSkill {
    public int peaNum;
    public float peaTime;
}
