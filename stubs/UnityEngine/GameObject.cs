// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// An object of the scene: a name, a transform and components. Objects loaded by
    /// Resources.Load are assets and stay out of the scene until instantiated.
    /// </summary>
    public sealed class GameObject : Object
    {
        public GameObject(string name) : this(name, false)
        {
        }

        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            m_isAsset = isAsset;
            transform = new Transform();
            transform.gameObject = this;
            m_components.Add(transform);
            if (!isAsset)
                PlayerLoop.s_roots.Add(this);
        }

        public Transform transform { get; private set; }

        public GameObject gameObject
        {
            get { return this; }
        }

        public int layer { get; set; }

        public bool activeSelf
        {
            get { return m_active; }
        }

        public bool activeInHierarchy
        {
            get { return m_active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        internal bool isAsset
        {
            get { return transform.parent == null ? m_isAsset : transform.parent.gameObject.isAsset; }
        }

        public void SetActive(bool value)
        {
            // Only the flag changes, and no OnEnable or OnDisable is sent, unlike Unity's
            // SetActive.
            m_active = value;
        }

        public T GetComponent<T>()
        {
            foreach (Component component in m_components)
            {
                if (component is T)
                    return (T)(object)component;
            }
            return default(T);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        public Component AddComponent(Type type)
        {
            Component component = AddComponentNoAwake(type);
            // Awake runs at once even when the object is inactive, unlike Unity, which waits until
            // the object becomes active and also calls OnEnable.
            if (!isAsset)
                PlayerLoop.SendMessage(component, "Awake");
            return component;
        }

        internal Component AddComponentNoAwake(Type type)
        {
            Component component = (Component)Activator.CreateInstance(type);
            component.gameObject = this;
            m_components.Add(component);
            return component;
        }

        internal void RemoveComponent(Component component)
        {
            component.m_destroyed = true;
            m_components.Remove(component);
        }

        internal IEnumerable<Component> components
        {
            get { return m_components.ToArray(); }
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            List<T> found = new List<T>();
            CollectInChildren(found, includeInactive);
            return found.ToArray();
        }

        private void CollectInChildren<T>(List<T> found, bool includeInactive)
        {
            if (!includeInactive && !m_active)
                return;
            foreach (Component component in m_components)
            {
                if (component is T)
                    found.Add((T)(object)component);
            }
            for (int i = 0; i < transform.childCount; ++i)
                transform.GetChild(i).gameObject.CollectInChildren(found, includeInactive);
        }

        /// <summary>
        /// Sends a message to every component that has a method of that name, as the engine's
        /// input does with OnClick and OnPress.
        /// </summary>
        public void SendMessage(string methodName, object value = null)
        {
            // A method that no component has is ignored silently, whereas Unity's SendMessage with
            // its default options logs an error when nothing receives the message.
            foreach (Component component in components)
                PlayerLoop.SendMessage(component, methodName, value);
        }

        /// <summary>
        /// Finds an active object by name, or by its path from a root such as "Root/Child".
        /// </summary>
        public static GameObject Find(string name)
        {
            string path = name.TrimStart('/');
            int slash = path.IndexOf('/');
            foreach (GameObject root in PlayerLoop.s_roots.ToArray())
            {
                if (!root.m_active)
                    continue;
                if (slash >= 0)
                {
                    if (root.name != path.Substring(0, slash))
                        continue;
                    Transform found = root.transform.Find(path.Substring(slash + 1));
                    if (found != null && found.gameObject.activeInHierarchy)
                        return found.gameObject;
                }
                else
                {
                    GameObject found = root.FindActive(path);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        private GameObject FindActive(string objectName)
        {
            if (!m_active)
                return null;
            if (name == objectName)
                return this;
            for (int i = 0; i < transform.childCount; ++i)
            {
                GameObject found = transform.GetChild(i).gameObject.FindActive(objectName);
                if (found != null)
                    return found;
            }
            return null;
        }

        internal GameObject Clone()
        {
            List<Component> added = new List<Component>();
            GameObject clone = CloneTree(null, added);
            foreach (Component component in added)
                PlayerLoop.SendMessage(component, "Awake");
            return clone;
        }

        private GameObject CloneTree(Transform parent, List<Component> added)
        {
            // The clone keeps the original's name, where Unity's Instantiate appends "(Clone)".
            GameObject clone = new GameObject(name);
            clone.transform.parent = parent;
            clone.m_active = m_active;
            clone.layer = layer;
            clone.transform.localPosition = transform.localPosition;
            clone.transform.localScale = transform.localScale;
            clone.transform.localEulerAngles = transform.localEulerAngles;
            foreach (Component component in m_components)
            {
                // Components are made fresh with default field values, whereas Unity's Instantiate
                // copies their serialized fields.
                if (!(component is Transform))
                    added.Add(clone.AddComponentNoAwake(component.GetType()));
            }
            for (int i = 0; i < transform.childCount; ++i)
                transform.GetChild(i).gameObject.CloneTree(clone.transform, added);
            return clone;
        }

        internal void DestroyTree()
        {
            // Destruction takes effect at once, where Unity's Destroy waits until after the
            // current frame's updates.
            MarkDestroyed();
            // Once destroyed, leaving the parent does not put it back among the roots.
            transform.parent = null;
        }

        private void MarkDestroyed()
        {
            m_destroyed = true;
            foreach (Component component in m_components)
                component.m_destroyed = true;
            for (int i = 0; i < transform.childCount; ++i)
                transform.GetChild(i).gameObject.MarkDestroyed();
        }

        private readonly List<Component> m_components = new List<Component>();
        private readonly bool m_isAsset;
        private bool m_active = true;
    }
}
