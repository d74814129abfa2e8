using UnityEngine;

/// <summary>
/// Hits the monsters in the scene.
/// </summary>
public static class MonsterManager
{
    /// <summary>
    /// Every active monster, but except, within range of center and within angle / 2 of the facing
    /// that rotation gives takes data; e_Hit, when not empty, names the effect shown at each hit.
    /// </summary>
    public static void MonsterAOETrigger(Quaternion rotation, Vector3 center, float angle, float range, float data, Monster except, string e_Hit)
    {
        Vector3 facing = rotation * Vector3.forward;
        Monster[] monsters = Object.FindObjectsOfType<Monster>();
        for (int i = 0; i < monsters.Length; i++)
        {
            Vector3 monsterPos = monsters[i].transform.position;
            if (monsters[i] == except || Vector3.Distance(monsterPos, center) > range || Vector3.Angle(facing, monsterPos - center) > angle / 2)
            {
                continue;
            }
            monsters[i].health -= data;
            if (e_Hit != string.Empty)
            {
                Object.Instantiate(Resources.Load("Prefabs_Skill/" + e_Hit), monsterPos, Quaternion.identity);
            }
        }
    }
}
