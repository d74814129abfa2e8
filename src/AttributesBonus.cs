using UnityEngine;
/// <summary>
/// One timed attribute bonus; addType decides whether the values are points or percentages.
/// </summary>
public class AttributesBonus : BonusBase
{
    public AdditionType addType;
    public float healthAdd;
    public float damageAdd;
    public float moveSpeedAdd;
    public float attackSpeedAdd;
    public float critAdd;
    public float maxEnergyAdd;
    public float reEnergyAdd;
    // Effect shown while the bonus lasts; may be null.
    public GameObject effect;
}
