// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
using System.Collections.Generic;

namespace UnityEngine
{
    /// <summary>
    /// Place in the hierarchy: parent, children and the local position, scale and rotation. The
    /// world position is the parent's position plus the local one; nothing rotates or scales it.
    /// </summary>
    public class Transform : Component
    {
        public Transform parent
        {
            get { return m_parent; }
            set
            {
                if (m_parent != null)
                    m_parent.m_children.Remove(this);
                else
                    PlayerLoop.s_roots.Remove(gameObject);
                m_parent = value;
                if (m_parent != null)
                    m_parent.m_children.Add(this);
                else if (!gameObject.isAsset && !gameObject.m_destroyed)
                    PlayerLoop.s_roots.Add(gameObject);
            }
        }

        public int childCount
        {
            get { return m_children.Count; }
        }

        public Vector3 localPosition { get; set; }

        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 localEulerAngles { get; set; }

        public Vector3 position
        {
            get { return (m_parent == null ? Vector3.zero : m_parent.position) + localPosition; }
            set { localPosition = value - (m_parent == null ? Vector3.zero : m_parent.position); }
        }

        public Transform GetChild(int index)
        {
            return m_children[index];
        }

        /// <summary>
        /// Finds a descendant by a path of names such as "Anchor/Button", inactive ones included.
        /// </summary>
        public Transform Find(string path)
        {
            Transform current = this;
            foreach (string part in path.Split('/'))
            {
                Transform next = null;
                foreach (Transform child in current.m_children)
                {
                    if (child.gameObject.name == part)
                    {
                        next = child;
                        break;
                    }
                }
                if (next == null)
                    return null;
                current = next;
            }
            return current;
        }

        public Transform FindChild(string path)
        {
            return Find(path);
        }

        public void Rotate(Vector3 eulers)
        {
            localEulerAngles += eulers;
        }

        private Transform m_parent;
        private readonly List<Transform> m_children = new List<Transform>();
    }
}
