using UnityEngine;

namespace Utility.Export
{
    /// <summary>
    /// Writes to the engine's log, each line headed by its level and the class's name.
    /// </summary>
    public class XLog : IXLog
    {
        public static IXLog GetLog<T>()
        {
            return new XLog(typeof(T).Name);
        }

        private XLog(string name)
        {
            m_name = name;
        }

        public void Fatal(string message)
        {
            Debug.Log("[Fatal] " + m_name + ": " + message);
        }

        private readonly string m_name;
    }
}
