// Stand-in for Unity's Resources: the game's art and sounds are missing, so each path loads a
// blank placeholder named by the path, the same one each time, kept out of the scene.
using System.Collections.Generic;

namespace UnityEngine
{
    public static class Resources
    {
        static Dictionary<string, Object> assets = new Dictionary<string, Object>();

        public static Object Load(string path)
        {
            return Load<GameObject>(path);
        }

        public static T Load<T>(string path) where T : Object, new()
        {
            Object asset;
            if (!assets.TryGetValue(path, out asset))
            {
                asset = new T();
                asset.name = path;
                GameObject.scene.Remove(asset as GameObject);
                assets[path] = asset;
            }
            return (T)asset;
        }
    }
}
