/*
 * Drives skills with Engine.Step and reads their results from Monster health, from effect objects
 * named after trigger strings and from AudioSource.played. FrostSkill hits monsters in range of
 * HitPos, MonsterAOETrigger limits a hit by angle and one excepted monster, and PeaSkill places
 * auto-firing weapons for a limited time.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class SkillTests
{
    /// <summary>
    /// Every monster starts with 100 health on the y = 0 plane, so damage reads straight off
    /// health.
    /// </summary>
    static Monster AddMonster(float x, float z)
    {
        Monster monster = new GameObject("Monster").AddComponent<Monster>();
        monster.transform.position = new Vector3(x, 0, z);
        monster.health = 100;
        return monster;
    }

    /// <summary>
    /// Matches exact object names, which is how effect instances spawned as "Prefabs_Skill/" clones
    /// are counted.
    /// </summary>
    static List<Transform> Named(string name)
    {
        return new List<Transform>(Object.FindObjectsOfType<Transform>()).FindAll(found => found.gameObject.name == name);
    }

    static FrostSkill AddFrost(string e_Trigger, string a_Trigger)
    {
        GameObject frostObject = new GameObject("Frost");
        // Frost sits at x = 100, away from the monsters the area test places near x = -100.
        frostObject.transform.position = new Vector3(100, 0, 0);
        FrostSkill frost = frostObject.AddComponent<FrostSkill>();
        frost.HitPos = new Vector3(100, 0, 0);
        frost.range = 5;
        frost.damage = 30;
        frost.e_Trigger = e_Trigger;
        frost.a_Trigger = a_Trigger;
        frost.e_Hit = "IceHit";
        return frost;
    }

    [Fact]
    public void FrostHitsEveryMonsterInRangeWithItsEffectAndSound()
    {
        Monster front = AddMonster(100, 2);
        Monster behind = AddMonster(100, -4);
        Monster outside = AddMonster(106, 0);
        AddFrost("IceBurst", "IceSound");

        Engine.Step(0.02f);
        // With range 5 from (100, 0, 0), front at distance 2 and behind at distance 4 each lose
        // 30, outside at distance 6 is untouched, and one hit effect appears for each monster hit.
        Assert.Equal(new[] { 70f, 70f, 100f }, new[] { front.health, behind.health, outside.health });
        Assert.Equal(100, Assert.Single(Named("Prefabs_Skill/IceBurst(Clone)")).position.x);
        Assert.Equal(2, Named("Prefabs_Skill/IceHit(Clone)").Count);
        Assert.Equal("IceSound", AudioSource.played[AudioSource.played.Count - 1]);

        int played = AudioSource.played.Count;
        // A second frost with empty trigger names still deals damage, taking front from 70 to 40,
        // but it spawns no burst effect and plays no sound.
        AddFrost(string.Empty, string.Empty);
        Engine.Step(0.02f);
        Assert.Equal(40, front.health);
        Assert.Empty(Named("Prefabs_Skill/(Clone)"));
        Assert.Equal(played, AudioSource.played.Count);
    }

    [Fact]
    public void AreaHitLeavesOutMonstersBeyondTheAngleAndTheExcepted()
    {
        Monster front = AddMonster(-100, 2);
        Monster side = AddMonster(-98, 0);
        Monster except = AddMonster(-100, 1);

        // Damage 10 within range 5 of (-100, 0, 0), facing +z: front, 2 ahead, is hit; side, 90
        // degrees off that direction, is left out; except, though 1 ahead, is skipped.
        MonsterManager.MonsterAOETrigger(Quaternion.identity, new Vector3(-100, 0, 0), 90, 5, 10, except, string.Empty);
        Assert.Equal(new[] { 90f, 100f, 100f }, new[] { front.health, side.health, except.health });
    }

    [Fact]
    public void PeaPlacesAutoFiringWeaponsUntilItsTimeRunsOut()
    {
        Player player = new GameObject("Player").AddComponent<Player>();
        Character character = player.character = player.gameObject.AddComponent<Character>();
        GameObject weaponPrefab = new GameObject("PeaWeapon");
        weaponPrefab.AddComponent<Weapon>();
        character.weaponPrefabs = new[] { weaponPrefab };
        character.bulletPrefabs = new[] { new GameObject("PeaBullet") };
        character.peaPos = new[] { new Vector3(-1, 0, 1), new Vector3(0, 0, 2), new Vector3(1, 0, 1) };
        character.peaEuler = new[] { new Vector3(0, -90, 0), Vector3.zero, new Vector3(0, 90, 0) };
        PeaSkill pea = new GameObject("Pea").AddComponent<PeaSkill>();
        pea.player = player;
        pea.peaNum = 3;
        pea.peaTime = 0.3f;

        // The Pea object stays at the origin, so the checks compare weapon world positions
        // directly with peaPos.
        Engine.Step(0.2f);
        List<Weapon> weapons = new List<Weapon>(Object.FindObjectsOfType<Weapon>()).FindAll(weapon => weapon.transform.parent == pea.transform);
        Assert.Equal(3, weapons.Count);
        for (int i = 0; i < 3; i++)
        {
            Assert.Equal(character.peaPos[i].x, weapons[i].transform.position.x, 4);
            Assert.Equal(character.peaPos[i].z, weapons[i].transform.position.z, 4);
            // peaEuler turns the three to face -x, +z and +x: the x of their peaPos.
            Assert.Equal(character.peaPos[i].x, (weapons[i].transform.rotation * Vector3.forward).x, 4);
            Assert.True(weapons[i].isAutoFire);
            Assert.Single(Object.FindObjectsOfType<Transform>(), bullet => bullet.parent == weapons[i].transform);
        }

        // At 0.4 s in all the Pea object still exists even though peaTime is 0.3; by 0.6 s it and
        // every weapon it placed are destroyed.
        Engine.Step(0.2f);
        Assert.True(pea != null);
        Engine.Step(0.2f);
        Assert.True(pea == null && pea.gameObject == null);
        Assert.True(weapons.TrueForAll(weapon => weapon == null));
    }
}
