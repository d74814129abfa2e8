// Stand-in for NGUI's NGUITools: only FindActive, handed on to the engine.
using UnityEngine;

public static class NGUITools
{
    public static T[] FindActive<T>() where T : Component
    {
        return Object.FindObjectsOfType<T>();
    }
}
