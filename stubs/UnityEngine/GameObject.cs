// Stand-in for UnityEngine.GameObject of the Unity engine, which is not rebuilt here.
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        bool active = true;

        public string name;
        public string tag = "Untagged";
        public Transform transform { get; }
        public GameObject gameObject => this;
        public bool activeSelf => active;
        /// <summary>Off when the object or any parent is off.</summary>
        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public GameObject(string name)
        {
            this.name = name;
            transform = AddComponent<Transform>();
            Host.scene.Add(this);
        }

        public void SetActive(bool value)
        {
            active = value;
            // A coroutine stops when its object is deactivated.
            Host.routines.RemoveAll(r => !r.owner.gameObject.activeInHierarchy);
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var component = new T { gameObject = this };
            components.Add(component);
            return component;
        }

        public T GetComponent<T>() where T : Component
        {
            foreach (var component in components)
            {
                if (component is T found)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>Calls the method of that name, public or private, on each script of an active object.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            if (activeInHierarchy)
            {
                foreach (var component in components.ToArray())
                {
                    Host.Send(component, methodName, value);
                }
            }
        }

        /// <summary>An active object of that name, or null.</summary>
        public static GameObject Find(string name)
        {
            return Host.scene.Find(g => g.name == name && g.activeInHierarchy);
        }
    }
}
