/*
 * Base class exposing a character's combat attributes as virtual read-only properties. Every
 * property here returns zero, so any property a subclass does not override reads as 0 for callers.
 * MaxEnergy returns an int, while the rest return floats.
 */
using UnityEngine;

public class CharacterAttributesImplementor
{
    /// <summary>
    /// Overrides supply the real value. Reading this on the base class gives 0.
    /// </summary>
    public virtual float Health
    {
        get { return 0f; }
    }

    public virtual float Damage
    {
        get { return 0f; }
    }
    public virtual float skillDamage
    {
        get { return 0f; }
    }
    public virtual float Defense
    {
        get { return 0f; }
    }
    public virtual float MoveSpeed
    {
        get { return 0f; }
    }
    public virtual float StrikePro
    {
        get { return 0f; }
    }
    public virtual float CritPro
    {
        get { return 0f; }
    }
    public virtual float SplashPro
    {
        get { return 0f; }
    }
    public virtual float DizzyPro
    {
        get { return 0f; }
    }
    public virtual float rDizzyPro
    {
        get { return 0f; }
    }
    public virtual float FrozonPro
    {
        get { return 0f; }
    }
    public virtual float rFrozenPro
    {
        get { return 0f; }
    }
    public virtual float ColdPro
    {
        get { return 0f; }
    }
    public virtual float rColdPro
    {
        get { return 0f; }
    }
    public virtual float CalcinationPro
    {
        get { return 0f; }
    }
    public virtual float rCalcinationPro
    {
        get { return 0f; }
    }
    public virtual float LightningPro
    {
        get { return 0f; }
    }
    public virtual float rLightningPro
    {
        get { return 0f; }
    }
    public virtual float rParalysisPro
    {
        get { return 0f; }
    }
    public virtual float missPro
    {
        get { return 0f; }
    }
    public virtual float AttackSpeed
    {
        get { return 0f; }
    }
    /// <summary>
    /// The only integer-typed property, so overrides must return an int here.
    /// </summary>
    public virtual int MaxEnergy
    {
        get { return 0; }
    }
    public virtual float ReEnergy
    {
        get { return 0f; }
    }
    public virtual float rStrikePro
    {
        get { return 0f; }
    }
    public virtual float rCritPro
    {
        get { return 0f; }
    }
    public virtual float rSplashPro
    {
        get { return 0f; }
    }

    /// <summary>
    /// reboundPro and reboundValue are separate properties, and each must be overridden on its own.
    /// </summary>
    public virtual float reboundPro
    {
        get { return 0f; }
    }

    public virtual float reboundValue
    {
        get { return 0f; }
    }

    /// <summary>
    /// Like every property in this class, it yields 0 unless a subclass overrides it.
    /// </summary>
    public virtual float tDiePro
    {
        get { return 0f; }
    }


}
