using UnityEngine;

/// <summary>
/// Base of every skill: Unity's Start calls Init and Update calls SimpleCal, so a skill sets
/// itself going once it is added to an object.
/// </summary>
public class CharacterSkill : MonoBehaviour {
    // Effect, sound and hit-effect names; empty means none.
    public string e_Trigger = string.Empty;
    public string a_Trigger = string.Empty;
    public string e_Hit = string.Empty;
    public Vector3 HitPos;
    public float range;
    public float damage;
    public float survivalTime;
    public Player player;
    public Transform mTran;

    void Start() {
        Init();
    }

    void Update() {
        SimpleCal();
    }

    public virtual void Init() {
        mTran = transform;
    }

    public virtual void SkillBehaviour() {
    }

    public virtual void SimpleCal() {
    }

    // The data a hit monster takes: the skill's damage.
    public float GetData() {
        return damage;
    }
}
