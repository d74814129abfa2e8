/*
 * Climbs from a GameObject through its parents to the nearest component of a given type, and picks
 * the first camera from NGUITools.FindActive whose culling mask covers a given layer.
 */
using UnityEngine;

/// <summary>
/// NGUI锚点相机相关的工具方法;
/// 用于查找父级组件以及渲染指定层的Camera对象;
/// </summary>
public static class MyAnchorCameraTool
{
    /// <summary>
    /// 沿着当前游戏对象及其父级查找给定类型的组件;
    /// 若go是null,则返回值也是null;
    /// 若找到则返回组件引用;
    /// 若go的引用的游戏对象链上没有找到这个组件,则返回值为null;
    /// </summary>
    public static T FindInParents<T>(GameObject go) where T : Component
    {
        if (go == null)
        {
            return null;
        }
        T component = go.GetComponent<T>();
        if (component == null)
        {
            // The loop stops at the first ancestor that has the component, so the nearest match
            // wins.
            for (Transform transform = go.transform.parent; transform != null && component == null; transform = transform.parent)
            {
                component = transform.gameObject.GetComponent<T>();
            }
        }
        return component;
    }

    /// <summary>
    /// 获取应用此层渲染的camera
    /// </summary>
    /// <param name="layer">层数</param>
    /// <returns></returns>
    public static Camera FindCameraForLayer(int layer)
    {
        // For example, layer 5 gives mask 32, and a camera matches if bit 5 is set in its culling
        // mask.
        int layerMask = 1 << layer;
        Camera[] cameras = NGUITools.FindActive<Camera>();
        int i = 0;
        while (i < cameras.Length)
        {
            Camera camera = cameras[i];
            // If several cameras render the layer, the first in array order is returned.
            if ((camera.cullingMask & layerMask) != 0)
            {
                return camera;
            }
            i++;
        }
        return null;
    }
}
