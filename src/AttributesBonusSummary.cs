/// <summary>
/// Totals of all active attribute bonuses and the states they put the character in.
/// </summary>
public class AttributesBonusSummary
{
    public float healthAddPoint;
    public float damageAddPoint;
    public float moveSpeedAddPoint;
    public float attackSpeedAddPoint;
    public float maxEnergyAddPoint;
    public float reEnergyAddPoint;

    public float healthAddPrecent;
    public float damageAddPrecent;
    public float moveSpeedAddPrecent;
    public float attackSpeedAddPrecent;
    public float critAddPrecent;
    public float maxEnergyAddPrecent;
    public float reEnergyAddPrecent;

    public bool isFrozen;
    public bool isCold;
    public bool isBurn;
    public bool isLightning;
    public bool isDizzy;
    public bool isParalysis;
    public bool isDrunk;
    public bool isPoison;
    public bool isDamageImmune;
    public bool isStateImmune;

    // Zeroes every total and clears every state flag.
    public void Reset()
    {
        healthAddPoint = damageAddPoint = moveSpeedAddPoint = attackSpeedAddPoint = 0;
        maxEnergyAddPoint = reEnergyAddPoint = 0;
        healthAddPrecent = damageAddPrecent = moveSpeedAddPrecent = attackSpeedAddPrecent = 0;
        critAddPrecent = maxEnergyAddPrecent = reEnergyAddPrecent = 0;
        isFrozen = isCold = isBurn = isLightning = isDizzy = isParalysis = isDrunk = false;
        isPoison = isDamageImmune = isStateImmune = false;
    }
}
