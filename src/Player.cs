using UnityEngine;

public class Player : MonoBehaviour {
    public Character character;
}
