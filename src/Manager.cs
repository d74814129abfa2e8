/*
 * Empty MonoBehaviour: a Unity component type with no fields or behavior.
 */
using UnityEngine;

public class Manager : MonoBehaviour
{
}
