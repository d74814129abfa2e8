// The host's part that Unity plays in the game: builds a small scene in code, adds the two
// skills with their inspector values, steps frames and prints what the game's code did.
using System;
using System.Collections.Generic;
using UnityEngine;

public static class Program
{
    public static void Main()
    {
        GameObject weaponPrefab = new GameObject("PeaWeapon");
        weaponPrefab.AddComponent<Weapon>();
        GameObject playerObject = new GameObject("Player");
        Player player = playerObject.AddComponent<Player>();
        player.character = playerObject.AddComponent<Character>();
        player.character.weaponPrefabs = new GameObject[] { weaponPrefab };
        player.character.bulletPrefabs = new GameObject[] { new GameObject("PeaBullet") };
        player.character.peaPos = new Vector3[] { new Vector3(-1, 0, 1), new Vector3(0, 0, 1.5f), new Vector3(1, 0, 1) };
        player.character.peaEuler = new Vector3[] { new Vector3(0, -30, 0), Vector3.zero, new Vector3(0, 30, 0) };

        Monster[] monsters = { AddMonster("Near", new Vector3(0, 0, 2)), AddMonster("Behind", new Vector3(0, 0, -4)), AddMonster("Far", new Vector3(10, 0, 0)) };

        Console.WriteLine("== Frost skill: range 5, damage 30, at the origin ==");
        FrostSkill frost = new GameObject("FrostSkill").AddComponent<FrostSkill>();
        frost.HitPos = Vector3.zero;
        frost.range = 5;
        frost.damage = 30;
        frost.e_Trigger = "FrostTrigger";
        frost.a_Trigger = "FrostSound";
        frost.e_Hit = "FrostHit";
        Engine.Step(0.02f);
        foreach (Monster monster in monsters)
        {
            Console.WriteLine("{0} monster at {1}: health {2}", monster.gameObject.name, monster.transform.position, monster.health);
        }
        foreach (Transform effect in UnityEngine.Object.FindObjectsOfType<Transform>())
        {
            if (effect.gameObject.name.StartsWith("Prefabs_Skill/"))
            {
                Console.WriteLine("effect {0} at {1}", effect.gameObject.name, effect.position);
            }
        }
        Console.WriteLine("sounds played: " + string.Join(", ", AudioSource.played));

        Console.WriteLine("== Pea skill: 3 peas for 1 second ==");
        GameObject peaObject = new GameObject("PeaSkill");
        PeaSkill pea = peaObject.AddComponent<PeaSkill>();
        pea.player = player;
        pea.peaNum = 3;
        pea.peaTime = 1;
        Engine.Step(0.02f);
        List<Weapon> placed = new List<Weapon>();
        foreach (Transform child in UnityEngine.Object.FindObjectsOfType<Transform>())
        {
            Weapon weapon = child.parent == null ? null : child.parent.GetComponent<Weapon>();
            if (weapon != null && weapon.transform.parent == peaObject.transform)
            {
                placed.Add(weapon);
                Console.WriteLine("weapon at {0} facing {1}, auto-fire {2}, with {3} under it", weapon.transform.position, weapon.transform.rotation * Vector3.forward, weapon.isAutoFire, child.gameObject.name);
            }
        }
        int frames = 1;
        while (peaObject != null)
        {
            Engine.Step(0.1f);
            frames++;
        }
        Console.WriteLine("pea skill gone after {0} frames, at {1:F2} s; pea weapons left: {2}", frames, Time.time, placed.FindAll(weapon => weapon != null).Count);
    }

    static Monster AddMonster(string name, Vector3 position)
    {
        Monster monster = new GameObject(name).AddComponent<Monster>();
        monster.transform.position = position;
        monster.health = 100;
        return monster;
    }
}
