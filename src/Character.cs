using UnityEngine;

/// <summary>
/// Where the pea weapons stand and which weapon and bullet prefabs the character owns.
/// </summary>
public class Character : MonoBehaviour {
    public Vector3[] peaPos;
    public Vector3[] peaEuler;
    public GameObject[] weaponPrefabs;
    // bulletPrefabs[i] is the bullet of weaponPrefabs[i].
    public GameObject[] bulletPrefabs;

    public GameObject InstanceWeapon(int index, out GameObject bulletObj) {
        bulletObj = Instantiate(bulletPrefabs[index]);
        return Instantiate(weaponPrefabs[index]);
    }
}
