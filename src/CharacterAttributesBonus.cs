/*
 * Keeps a character's active attribute bonuses, each identified by its bonusKey, and derives two
 * results from them: the summed stat totals in attributesSummary and the animation adjustments in
 * animationControl. Each method here that changes the list calls ReCalcationBonus afterwards. That
 * method rebuilds both results from scratch instead of patching them, so they match whatever the
 * list now holds. The removal methods destroy an entry's attached effect object before dropping
 * the entry. Refresh advances every bonus by a time step and drops those whose own Refresh returns
 * true.
 */
using System.Collections.Generic;
using UnityEngine;
public class CharacterAttributesBonus
{
    //	加成的属性
    public List<AttributesBonus> attributesBonus = new List<AttributesBonus>();
    //	属性加成相加的总表
    public AttributesBonusSummary attributesSummary = new AttributesBonusSummary();
    //	对所有动画片进行以下修改(播放速度和偏移)
    public AnimationSpeedControl animationControl = new AnimationSpeedControl();
    //=====================================================================
    //					属性加成的控制方法
    //=====================================================================
    //	增加属性加成
    public void AddAttributesBonus(AttributesBonus _bonus, bool isRefresh = true)
    {
        // Scans for an entry with the same key and removes it, so adding a key that is already
        // present replaces the old bonus instead of stacking a second one.
        for (int indexTemp = 0; indexTemp < attributesBonus.Count; indexTemp++)
        {
            if (attributesBonus[indexTemp].bonusKey == _bonus.bonusKey)
            {
                attributesBonus.RemoveAt(indexTemp);
            }
        }
        // The new bonus goes to the end of the list, so it is summed last in ReCalcationBonus.
        attributesBonus.Add(_bonus);
        // Rebuilds the totals right away so the replacement takes effect immediately.
        ReCalcationBonus();
    }
    //	移除属性加成
    public bool RemoveAttributesBonus(AttributesBonus _bonus)
    {
        // Matching is by bonusKey only, not by object identity, so any bonus carrying the same key
        // removes the stored entry.
        for (int indexTemp = 0; indexTemp < attributesBonus.Count; indexTemp++)
        {
            if (attributesBonus[indexTemp].bonusKey == _bonus.bonusKey)
            {
                if (attributesBonus[indexTemp].effect != null)
                {
                    // UnityEngine.Object.Destroy defers the actual destruction of the effect
                    // object until the end of the current frame.
                    Object.Destroy(attributesBonus[indexTemp].effect);
                }
                attributesBonus.RemoveAt(indexTemp);
                // Only the first matching entry is removed. When nothing matches, the method
                // returns false and the totals are not recomputed.
                ReCalcationBonus();
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Same as the overload above, but takes the key string directly.
    /// </summary>
    public bool RemoveAttributesBonus(string _bonusKey)
    {
        for (int indexTemp = 0; indexTemp < attributesBonus.Count; indexTemp++)
        {
            if (attributesBonus[indexTemp].bonusKey == _bonusKey)
            {
                if (attributesBonus[indexTemp].effect != null)
                {
                    Object.Destroy(attributesBonus[indexTemp].effect);
                }
                attributesBonus.RemoveAt(indexTemp);
                ReCalcationBonus();
                return true;
            }
        }
        return false;
    }
    /// <summary>
    /// Batch removal: each requested key is compared against every stored entry, and the totals are
    /// recomputed after each single removal rather than once at the end.
    /// </summary>
    public bool RemoveAttributesBonus(List<string> _bonusKey)
    {
        // Becomes true once at least one entry has been removed. The method returns false when no
        // key matched anything, including for an empty key list.
        bool hasRemove = false;
        for (int indexTemp_ = 0; indexTemp_ < _bonusKey.Count; indexTemp_++)
        {
            for (int indexTemp = 0; indexTemp < attributesBonus.Count; indexTemp++)
            {
                if (_bonusKey[indexTemp_] == attributesBonus[indexTemp].bonusKey)
                {
                    if (attributesBonus[indexTemp].effect != null)
                    {
                        Object.Destroy(attributesBonus[indexTemp].effect);
                    }
                    attributesBonus.RemoveAt(indexTemp);
                    ReCalcationBonus();
                    hasRemove = true;
                }
            }
        }
        return hasRemove;

    }
    /// <summary>
    /// Removes only entries whose key is one of seven listed here: Frozen, Cold, Calcination,
    /// Dizzy, Paralysis, Lightning and Drunk. Entries with any other key, such as Poison or
    /// UnMatch, stay in the list.
    /// </summary>
    public void RemoveAttributesBonusAll()
    {
        for (int indexTemp = 0; indexTemp < attributesBonus.Count; indexTemp++)
        {
            if (attributesBonus[indexTemp].bonusKey == "Frozen")
            {
                if (attributesBonus[indexTemp].effect != null)
                {
                    Object.Destroy(attributesBonus[indexTemp].effect);
                }
                attributesBonus.RemoveAt(indexTemp);
                // Stepping back one index makes the element that shifted into the freed slot get
                // examined next. Without it, two matching entries side by side would leave the
                // second one in place.
                indexTemp--;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Cold")
            {
                if (attributesBonus[indexTemp].effect != null)
                {
                    Object.Destroy(attributesBonus[indexTemp].effect);
                }
                attributesBonus.RemoveAt(indexTemp);
                indexTemp--;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Calcination")
            {
                if (attributesBonus[indexTemp].effect != null)
                {
                    Object.Destroy(attributesBonus[indexTemp].effect);
                }
                attributesBonus.RemoveAt(indexTemp);
                indexTemp--;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Dizzy")
            {
                if (attributesBonus[indexTemp].effect != null)
                {
                    Object.Destroy(attributesBonus[indexTemp].effect);
                }
                attributesBonus.RemoveAt(indexTemp);
                indexTemp--;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Paralysis")
            {
                if (attributesBonus[indexTemp].effect != null)
                {
                    Object.Destroy(attributesBonus[indexTemp].effect);
                }
                attributesBonus.RemoveAt(indexTemp);
                indexTemp--;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Lightning")
            {
                if (attributesBonus[indexTemp].effect != null)
                {
                    Object.Destroy(attributesBonus[indexTemp].effect);
                }
                attributesBonus.RemoveAt(indexTemp);
                indexTemp--;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Drunk")
            {
                if (attributesBonus[indexTemp].effect != null)
                {
                    Object.Destroy(attributesBonus[indexTemp].effect);
                }
                attributesBonus.RemoveAt(indexTemp);
                indexTemp--;
            }
        }
        // Recomputed once after the whole sweep, even if nothing was removed.
        ReCalcationBonus();
    }

    //	是否存在强化BUFF
    public bool isExist(string _bonusKey)
    {
        // Linear scan with an exact, case-sensitive string comparison. It returns true on the
        // first match and false for an empty list.
        for (int indexTemp = 0; indexTemp < attributesBonus.Count; indexTemp++)
        {
            if (attributesBonus[indexTemp].bonusKey == _bonusKey)
            {
                return true;
            }
        }
        return false;
    }

    //	更新属性加成
    public void Refresh(float time)
    {
        // Passes the elapsed time to every bonus. An entry is dropped when its own Refresh returns
        // true.
        for (int indexTemp = 0; indexTemp < attributesBonus.Count; indexTemp++)
        {
            if (attributesBonus[indexTemp].Refresh(time))
            {
                attributesBonus.RemoveAt(indexTemp);
                // Stepping back one index keeps the loop from skipping the entry that moved into
                // the removed slot.
                indexTemp--;
                // The totals are rebuilt once per expired entry, so several expiries in one call
                // mean several recalculations.
                ReCalcationBonus();
            }
        }
    }
    //	重新计算属性增幅
    public void ReCalcationBonus()
    {
        //	重置所有属性
        attributesSummary.Reset();
        // Both results are reset first and then summed again from the list, so a removed bonus
        // leaves no trace. POINT bonuses add to the *AddPoint fields and PRECENT bonuses to the
        // *AddPrecent fields. critAdd is counted only for PRECENT bonuses. Each PRECENT bonus also
        // passes its moveSpeedAdd to animationControl.SetAll. For example, starting from totals of
        // 0, two PRECENT bonuses with damageAdd 0.2 and -0.1 leave damageAddPrecent at 0.1.
        animationControl.Reset();
        //	进行属性计算
        for (int indexTemp = 0; indexTemp < attributesBonus.Count; indexTemp++)
        {
            //	结算点数加成
            if (attributesBonus[indexTemp].addType == AdditionType.POINT)
            {
                //	生命累计
                attributesSummary.healthAddPoint += attributesBonus[indexTemp].healthAdd;
                //	攻击力累计
                attributesSummary.damageAddPoint += attributesBonus[indexTemp].damageAdd;
                //	移动速度累计
                attributesSummary.moveSpeedAddPoint += attributesBonus[indexTemp].moveSpeedAdd;
                //	攻击速度累计
                attributesSummary.attackSpeedAddPoint += attributesBonus[indexTemp].attackSpeedAdd;
                //	法力值累计
                attributesSummary.maxEnergyAddPoint += attributesBonus[indexTemp].maxEnergyAdd;
                //	法力恢复累计
                attributesSummary.reEnergyAddPoint += attributesBonus[indexTemp].reEnergyAdd;
            }
            else if (attributesBonus[indexTemp].addType == AdditionType.PRECENT)
            {
                //	结算百分比加成
                //	生命累计
                attributesSummary.healthAddPrecent += attributesBonus[indexTemp].healthAdd;
                //	攻击力累计
                attributesSummary.damageAddPrecent += attributesBonus[indexTemp].damageAdd;
                //	移动速度累计
                attributesSummary.moveSpeedAddPrecent += attributesBonus[indexTemp].moveSpeedAdd;
                //	攻击速度累计
                attributesSummary.attackSpeedAddPrecent += attributesBonus[indexTemp].attackSpeedAdd;
                //	攻击暴击累计
                attributesSummary.critAddPrecent += attributesBonus[indexTemp].critAdd;
                //	法力值累计
                attributesSummary.maxEnergyAddPrecent += attributesBonus[indexTemp].maxEnergyAdd;
                //	法力恢复累计
                attributesSummary.reEnergyAddPrecent += attributesBonus[indexTemp].reEnergyAdd;
                //	影响玩家动画运动速度
                animationControl.SetAll(attributesBonus[indexTemp].moveSpeedAdd, AnimationAlterType.OffsetSpeed);
            }
            //	检索运算状态
            if (attributesBonus[indexTemp].bonusKey == "Frozen")
            {
                // The state flags are chosen by key, independently of addType. This loop only ever
                // sets them to true, so clearing them depends on the Reset call above.
                attributesSummary.isFrozen = true;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Cold")
            {
                // Set by a bonus keyed Cold.
                attributesSummary.isCold = true;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Calcination")
            {
                // The key Calcination maps to the isBurn flag.
                attributesSummary.isBurn = true;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Lightning")
            {
                // Set by a bonus keyed Lightning.
                attributesSummary.isLightning = true;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Dizzy")
            {
                // Set by a bonus keyed Dizzy.
                attributesSummary.isDizzy = true;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Paralysis")
            {
                // Set by a bonus keyed Paralysis.
                attributesSummary.isParalysis = true;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Drunk")
            {
                // Set by a bonus keyed Drunk.
                attributesSummary.isDrunk = true;
            }
            else if (attributesBonus[indexTemp].bonusKey == "Poison")
            {
                // Poison sets its flag here, but RemoveAttributesBonusAll does not sweep Poison
                // entries, so this flag survives that call.
                attributesSummary.isPoison = true;
            }
            else if (attributesBonus[indexTemp].bonusKey == "UnMatch")
            {
                // The single key UnMatch turns on both damage immunity and state immunity.
                attributesSummary.isDamageImmune = true;
                attributesSummary.isStateImmune = true;
            }

        }
        // After all bonuses are summed, the accumulated settings are applied to every animation
        // once more using only the alteration type.
        animationControl.SetAll(AnimationAlterType.OffsetSpeed);
    }
}
