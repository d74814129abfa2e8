using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Xunit;

// The stand-in engine is one static scene, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class BonusTests
{
    [Fact]
    public void BonusesSumTheirTotalsStatesAndAnimationOffset()
    {
        CharacterAttributesBonus bonus = new CharacterAttributesBonus();
        bonus.animationControl.animations.Add(new AnimationSpeedBase());
        bonus.AddAttributesBonus(new AttributesBonus { bonusKey = "Cold", addType = AdditionType.POINT, healthAdd = 10, damageAdd = 5 });
        bonus.AddAttributesBonus(new AttributesBonus { bonusKey = "UnMatch", addType = AdditionType.PRECENT, moveSpeedAdd = -0.25f, critAdd = 0.1f });

        AttributesBonusSummary summary = bonus.attributesSummary;
        Assert.Equal(10, summary.healthAddPoint);
        Assert.Equal(5, summary.damageAddPoint);
        Assert.Equal(-0.25f, summary.moveSpeedAddPrecent);
        Assert.Equal(0.1f, summary.critAddPrecent);
        Assert.True(summary.isCold && summary.isDamageImmune && summary.isStateImmune);
        Assert.Equal(0.75f, bonus.animationControl.animations[0].animationOffset);

        bonus.AddAttributesBonus(new AttributesBonus { bonusKey = "Cold", addType = AdditionType.POINT, healthAdd = 20 });
        Assert.Equal(2, bonus.attributesBonus.Count);
        Assert.Equal(20, summary.healthAddPoint);
        Assert.Equal(0, summary.damageAddPoint);

        Assert.True(bonus.RemoveAttributesBonus("UnMatch"));
        Assert.False(summary.isDamageImmune);
        Assert.Equal(1, bonus.animationControl.animations[0].animationOffset);
    }

    [Fact]
    public void RefreshDropsRunOutBonusesAndKeepsCountingTheRest()
    {
        CharacterAttributesBonus bonus = new CharacterAttributesBonus();
        bonus.AddAttributesBonus(new AttributesBonus { bonusKey = "Frozen", duration = 1 });
        AttributesBonus dizzy = new AttributesBonus { bonusKey = "Dizzy", duration = 3 };
        bonus.AddAttributesBonus(dizzy);

        bonus.Refresh(2);
        Assert.Equal(new[] { dizzy }, bonus.attributesBonus);
        Assert.False(bonus.attributesSummary.isFrozen);
        Assert.Equal(1, dizzy.duration);

        bonus.Refresh(2);
        Assert.Empty(bonus.attributesBonus);
        Assert.False(bonus.attributesSummary.isDizzy);
    }

    [Fact]
    public void RemoveAllClearsAilmentsAndTheirEffectsOnly()
    {
        CharacterAttributesBonus bonus = new CharacterAttributesBonus();
        string[] keys = { "Frozen", "Cold", "Poison", "Calcination", "Dizzy", "Paralysis", "Lightning", "Drunk", "UnMatch" };
        Dictionary<string, GameObject> effects = new Dictionary<string, GameObject>();
        foreach (string key in keys)
        {
            effects[key] = new GameObject(key);
            bonus.AddAttributesBonus(new AttributesBonus { bonusKey = key, effect = effects[key] });
        }

        bonus.RemoveAttributesBonusAll();

        Assert.Equal(new[] { "Poison", "UnMatch" }, bonus.attributesBonus.ConvertAll(left => left.bonusKey));
        foreach (string key in keys)
        {
            Assert.Equal(key == "Poison" || key == "UnMatch", effects[key] != null);
        }
        Assert.True(bonus.attributesSummary.isPoison);
        Assert.False(bonus.attributesSummary.isFrozen);
    }

    [Fact]
    public void StateRefreshReturnsOnlyWhatRanOutThisTick()
    {
        CharacterStateBonus states = new CharacterStateBonus();
        BonusReturn back = new BonusReturn { key = "Frozen", value = 1 };
        StateBonus shortState = new StateBonus { bonusKey = "short", duration = 1 };
        shortState.rValue.Add(back);
        StateBonus longState = new StateBonus { bonusKey = "long", duration = 5 };
        longState.rValue.Add(new BonusReturn { key = "Cold", value = 2 });
        states.AddAttributesBonus(shortState);
        states.AddAttributesBonus(longState);

        Assert.Equal(new[] { back }, states.Refresh(2));
        Assert.Equal(new[] { longState }, states.statesBonus);
        Assert.Equal(3, longState.duration);
        Assert.Empty(states.Refresh(1));
    }

    class DamageOnly : CharacterAttributesImplementor
    {
        public override float Damage
        {
            get { return 7; }
        }
    }

    [Fact]
    public void ImplementorReadsZeroForEveryStatNotOverridden()
    {
        DamageOnly attributes = new DamageOnly();
        foreach (PropertyInfo stat in typeof(CharacterAttributesImplementor).GetProperties())
        {
            Assert.Equal(stat.Name == "Damage" ? 7 : 0, Convert.ToSingle(stat.GetValue(attributes)));
        }
    }
}
