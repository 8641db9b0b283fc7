using System;
using Client.UI.UICommon;

namespace UILib.Export
{
    /// <summary>
    /// A scroll bar; its value is kept in 0..1.
    /// </summary>
    public class XUIScrollBar : XUIObject, IXUIScrollBar
    {
        public float value
        {
            get { return m_value; }
            set { m_value = Math.Clamp(value, 0f, 1f); }
        }

        private float m_value;
    }
}
