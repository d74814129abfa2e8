using UnityEngine;

public class Monster : MonoBehaviour {
    // Lowered by the data of every hit.
    public float health;
}
