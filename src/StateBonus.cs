using System.Collections.Generic;
/// <summary>
/// One timed state; rValue holds what it gives back when it ends.
/// </summary>
public class StateBonus : BonusBase
{
    public List<BonusReturn> rValue = new List<BonusReturn>();
}
