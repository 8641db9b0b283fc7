// Stand-in for the game engine (Unity): not the engine, only the members that the client calls.
using System;

namespace UnityEngine
{
    /// <summary>
    /// Base of every engine object. As in the engine, a destroyed object compares equal to null.
    /// </summary>
    public class Object
    {
        internal bool m_destroyed;

        public virtual string name { get; set; }

        public static Object Instantiate(Object original)
        {
            GameObject gameObject = original as GameObject;
            if (gameObject == null)
                throw new ArgumentException("Only a GameObject can be instantiated here.");
            return gameObject.Clone();
        }

        public static void Destroy(Object obj)
        {
            if (obj is GameObject)
                ((GameObject)obj).DestroyTree();
            else if (obj is Component)
                ((Component)obj).gameObject.RemoveComponent((Component)obj);
        }

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = (object)a == null || a.m_destroyed;
            bool bNull = (object)b == null || b.m_destroyed;
            if (aNull || bNull)
                return aNull && bNull;
            return ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b)
        {
            return !(a == b);
        }

        public override bool Equals(object other)
        {
            return this == other as Object;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
