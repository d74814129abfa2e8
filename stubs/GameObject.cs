// Stand-in for Unity's GameObject: a named list of components in the one static scene.
using System.Collections.Generic;

namespace UnityEngine
{
    public class GameObject : Object
    {
        internal static List<GameObject> scene = new List<GameObject>();
        internal List<Component> components = new List<Component>();

        public Transform transform { get; private set; }
        public bool activeSelf { get; private set; }

        public GameObject() : this("New Game Object")
        {
        }

        public GameObject(string name)
        {
            this.name = name;
            activeSelf = true;
            transform = AddComponent<Transform>();
            scene.Add(this);
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (Component component in components)
            {
                if (component is T match)
                {
                    return match;
                }
            }
            return null;
        }

        public T AddComponent<T>() where T : Component, new()
        {
            return Attach(new T());
        }

        public void SetActive(bool value)
        {
            activeSelf = value;
        }

        T Attach<T>(T component) where T : Component
        {
            component.gameObject = this;
            components.Add(component);
            return component;
        }

        // Copies every component, field values included, onto a new object in the scene.
        internal GameObject Clone()
        {
            GameObject clone = new GameObject(name + "(Clone)");
            clone.components.Clear();
            foreach (Component component in components)
            {
                clone.Attach(component.Copy());
            }
            clone.transform = clone.GetComponent<Transform>();
            clone.activeSelf = activeSelf;
            return clone;
        }

        // Leaves the scene with its components and children.
        internal override void Release()
        {
            base.Release();
            scene.Remove(this);
            foreach (Component component in components)
            {
                component.destroyed = true;
            }
            foreach (Transform child in transform.children)
            {
                child.gameObject.Release();
            }
        }
    }
}
