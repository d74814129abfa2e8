/*
 * Exercises ManagerPool's static, prefab-keyed pools: Spawn reuses an inactive instance or makes a
 * pool for an unknown prefab, Destroy deactivates pooled objects for reuse, and Clear destroys
 * instances and forgets pools.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class PoolTests
{
    GameObject prefab = new GameObject("Bullet");

    /// <summary>
    /// xUnit builds a new instance for each test, so this reset hands every test empty pools and a
    /// fresh prefab.
    /// </summary>
    public PoolTests()
    {
        ManagerPool.Clear();
    }

    [Fact]
    public void PoolSpawnsPlacedInstancesAndReusesDespawnedOnes()
    {
        ManagerPool.AddPool(prefab, 2);
        GameObject first = ManagerPool.Spawn(prefab, new Vector3(1, 0, 0), Quaternion.identity);
        // A yaw of 90 degrees turns forward onto +x, which the check on the forward vector's x to
        // 4 decimals confirms.
        GameObject second = ManagerPool.Spawn(prefab, new Vector3(0, 2, 0), Quaternion.Euler(new Vector3(0, 90, 0)));

        Assert.NotSame(first, second);
        Assert.True(first.activeSelf && second.activeSelf);
        Assert.Equal(1, first.transform.position.x);
        Assert.Equal(2, second.transform.position.y);
        Assert.Equal(1, (second.transform.rotation * Vector3.forward).x, 4);

        Assert.True(ManagerPool.Destroy(first));
        Assert.False(first.activeSelf);
        // The despawned first instance is inactive again, so the next Spawn returns that same
        // object rather than a new one.
        Assert.Same(first, ManagerPool.Spawn(prefab));
    }

    [Fact]
    public void UnknownPrefabsGetAPoolAndUnpooledObjectsAreDestroyed()
    {
        GameObject spawned = ManagerPool.Spawn(prefab);
        Assert.True(ManagerPool.Destroy(spawned));
        Assert.Same(spawned, ManagerPool.Spawn(prefab, Vector3.zero, Quaternion.identity));

        GameObject loose = new GameObject("Loose");
        // An object no pool holds is really destroyed, which Unity's overloaded == shows as null,
        // and Destroy reports false for it and for null.
        Assert.False(ManagerPool.Destroy(loose));
        Assert.True(loose == null);
        Assert.False(ManagerPool.Destroy(null));
    }

    [Fact]
    public void DelayedDestroyDespawnsOnlyAfterTheDelay()
    {
        GameObject spawned = ManagerPool.Spawn(prefab);
        ManagerPool.Destroy(spawned, 1);

        Engine.Step(0.5f);
        Assert.True(spawned.activeSelf);
        // The delay is one second: after 0.5 s the object is still active, and after 1.1 s in all
        // it has been despawned.
        Engine.Step(0.6f);
        Assert.False(spawned.activeSelf);
        Assert.Same(spawned, ManagerPool.Spawn(prefab));
    }

    [Fact]
    public void ClearDestroysInstancesAndForgetsEveryPoolOfThePrefab()
    {
        BasePool first = new BasePool { _instancePrefab = prefab, _instanceCount = 1 };
        BasePool second = new BasePool { _instancePrefab = prefab, _instanceCount = 1 };
        ManagerPool.AddPool(new List<BasePool> { first, second });
        GameObject spawned = ManagerPool.Spawn(prefab);

        ManagerPool.Clear(prefab);
        Assert.True(spawned == null);
        GameObject again = ManagerPool.Spawn(prefab);
        // Clearing the prefab drops both pools registered for it, so this Spawn makes a new pool
        // that neither old one holds.
        Assert.False(first.Exist(again) || second.Exist(again));

        ManagerPool.Clear();
        Assert.True(again == null);
    }
}
