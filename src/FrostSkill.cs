/*
 * Fires the skill as soon as Init is called, spawning an optional effect prefab at the caster and
 * playing an optional sound.
 */
using UnityEngine;

public class FrostSkill : CharacterSkill {
    public override void Init() {
        base.Init();
        SkillBehaviour();
    }

	public override void SkillBehaviour ()
	{
		if (e_Trigger != string.Empty) {
			Instantiate (Resources.Load ("Prefabs_Skill/" + e_Trigger), transform.position, Quaternion.identity);
		}
		if (a_Trigger != string.Empty)
			AudioManager.PlaySoundName (a_Trigger);
		// A 360-degree arc makes the hit area a full circle around HitPos.
		MonsterManager.MonsterAOETrigger (transform.rotation, HitPos, 360f, range, GetData (), null, e_Hit);
	}
}
