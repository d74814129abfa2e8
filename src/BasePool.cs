using System.Collections.Generic;
using UnityEngine;
/// <summary>
/// Pool of one prefab's instances; an inactive instance is free for the next Spawn.
/// </summary>
[System.Serializable]
public class BasePool
{
    public GameObject _instancePrefab;
    public int _instanceCount;
    List<GameObject> instances = new List<GameObject>();

    // Fills the pool up to _instanceCount inactive instances; calling it again adds none.
    public void Init()
    {
        while (instances.Count < _instanceCount)
        {
            NewInstance().SetActive(false);
        }
    }

    // Reuses an inactive instance, or grows the pool by one when all are in use.
    public GameObject Spawn(Vector3 _position, Quaternion _rotation)
    {
        GameObject spawned = instances.Find(instance => !instance.activeSelf) ?? NewInstance();
        spawned.transform.position = _position;
        spawned.transform.rotation = _rotation;
        spawned.SetActive(true);
        return spawned;
    }

    public GameObject Spawn()
    {
        return Spawn(_instancePrefab.transform.position, _instancePrefab.transform.rotation);
    }

    public bool Exist(GameObject _object)
    {
        return instances.Contains(_object);
    }

    // Deactivates the instance so the next Spawn can reuse it; false if it is not this pool's.
    public bool Despawn(GameObject _object)
    {
        if (!Exist(_object))
        {
            return false;
        }
        _object.SetActive(false);
        return true;
    }

    public void Clear()
    {
        for (int i = 0; i < instances.Count; i++)
        {
            Object.Destroy(instances[i]);
        }
        instances.Clear();
    }

    GameObject NewInstance()
    {
        GameObject instance = Object.Instantiate(_instancePrefab);
        instances.Add(instance);
        return instance;
    }
}
