/*
 * Keeps a list of timed state bonuses keyed by bonusKey, without the summary rebuild or effect
 * destruction used for attribute bonuses. Adding a bonus replaces a stored entry with the same
 * key. Refresh advances every bonus by a time step and removes those whose own Refresh returns
 * true. Before removing them, it collects their rValue entries into rHashtable and returns that
 * list.
 */
using System.Collections.Generic;
using UnityEngine;
public class CharacterStateBonus
{
    public List<StateBonus> statesBonus = new List<StateBonus>();

    /// <summary>
    /// A single list reused by every Refresh call. Callers receive this same instance, so its
    /// contents are replaced the next time Refresh runs.
    /// </summary>
    public List<BonusReturn> rHashtable = new List<BonusReturn>();

    //=====================================================================
    //					属性加成的控制方法
    //=====================================================================
    //	增加状态加成
    public void AddAttributesBonus(StateBonus _bonus)
    {
        // Removes a stored entry with the same key before appending, so one key does not stack.
        for (int indexTemp = 0; indexTemp < statesBonus.Count; indexTemp++)
        {
            if (statesBonus[indexTemp].bonusKey == _bonus.bonusKey)
            {
                statesBonus.RemoveAt(indexTemp);
            }
        }
        statesBonus.Add(_bonus);
    }
    //	移除状态加成
    public bool RemoveAttributesBonus(StateBonus _bonus)
    {
        for (int indexTemp = 0; indexTemp < statesBonus.Count; indexTemp++)
        {
            if (statesBonus[indexTemp].bonusKey == _bonus.bonusKey)
            {
                // Only the first entry with a matching key is removed.
                statesBonus.RemoveAt(indexTemp);
                return true;
            }
        }
        return false;
    }
    public bool RemoveAttributesBonus(string _bonusKey)
    {
        for (int indexTemp = 0; indexTemp < statesBonus.Count; indexTemp++)
        {
            if (statesBonus[indexTemp].bonusKey == _bonusKey)
            {
                statesBonus.RemoveAt(indexTemp);
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Stops at the very first removal across all given keys and returns true. Any later keys in
    /// the list are not processed in that call.
    /// </summary>
    public bool RemoveAttributesBonus(List<string> _bonusKey)
    {
        for (int indexTemp_ = 0; indexTemp_ < _bonusKey.Count; indexTemp_++)
        {
            for (int indexTemp = 0; indexTemp < statesBonus.Count; indexTemp++)
            {
                if (statesBonus[indexTemp].bonusKey == _bonusKey[indexTemp_])
                {
                    statesBonus.RemoveAt(indexTemp);
                    return true;
                }
            }
        }
        return false;
    }

    public List<BonusReturn> Refresh(float time)
    {
        // Cleared first so the returned list holds only the entries produced in this call.
        rHashtable.Clear();
        for (int indexTemp = 0; indexTemp < statesBonus.Count; indexTemp++)
        {
            if (statesBonus[indexTemp].Refresh(time))
            {
                // The rValue entries of a finished bonus are copied out before the bonus itself is
                // removed.
                if (statesBonus[indexTemp].rValue.Count > 0)
                {
                    for (int i = 0; i < statesBonus[indexTemp].rValue.Count; i++)
                    {
                        rHashtable.Add(statesBonus[indexTemp].rValue[i]);
                    }
                }
                statesBonus.RemoveAt(indexTemp);
                // Stepping back one index keeps the loop from skipping the entry that shifted into
                // the removed slot.
                indexTemp--;

            }
        }
        return rHashtable;
    }
}
