/*
 * Checks two lookups of MyAnchorCameraTool: FindInParents climbs from an object through its
 * parents to the nearest component of a type, and FindCameraForLayer picks an active camera whose
 * culling mask holds a layer's bit.
 */
using UnityEngine;
using Xunit;

public class CameraToolTests
{
    [Fact]
    public void FindInParentsReturnsTheNearestOnTheObjectOrItsAncestors()
    {
        GameObject root = new GameObject("Root");
        Weapon rootWeapon = root.AddComponent<Weapon>();
        GameObject middle = new GameObject("Middle");
        middle.transform.parent = root.transform;
        GameObject leaf = new GameObject("Leaf");
        leaf.transform.parent = middle.transform;

        Assert.Same(rootWeapon, MyAnchorCameraTool.FindInParents<Weapon>(leaf));
        // Adding a Weapon to Middle makes it nearer to Leaf than Root's, and the search from
        // Middle shows that the start object itself counts.
        Weapon middleWeapon = middle.AddComponent<Weapon>();
        Assert.Same(middleWeapon, MyAnchorCameraTool.FindInParents<Weapon>(leaf));
        Assert.Same(middleWeapon, MyAnchorCameraTool.FindInParents<Weapon>(middle));
        Assert.Null(MyAnchorCameraTool.FindInParents<Monster>(leaf));
        Assert.Null(MyAnchorCameraTool.FindInParents<Weapon>(null));
    }

    [Fact]
    public void FindCameraForLayerReturnsTheFirstActiveCameraWithTheLayerBit()
    {
        GameObject hidden = new GameObject("Hidden");
        hidden.AddComponent<Camera>().cullingMask = 1 << 5;
        hidden.SetActive(false);
        new GameObject("Other").AddComponent<Camera>().cullingMask = 1 << 3;
        Camera ui = new GameObject("UI").AddComponent<Camera>();
        ui.cullingMask = 1 << 5 | 1 << 3;

        // Hidden has bit 5 but is inactive and Other has only bit 3, so UI is the one match for
        // layer 5, while no camera sets bit 7.
        Assert.Same(ui, MyAnchorCameraTool.FindCameraForLayer(5));
        Assert.Null(MyAnchorCameraTool.FindCameraForLayer(7));
    }
}
