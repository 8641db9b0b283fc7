/*
 * Keeps a label's text and color as plain values, with alpha read and written through the color.
 */
using Client.UI.UICommon;
using UnityEngine;

namespace UILib.Export
{
    /// <summary>
    /// A text label.
    /// </summary>
    public class XUILabel : XUIObject, IXUILabel
    {
        public Color Color { get; set; } = Color.white;

        public float Alpha
        {
            get { return Color.a; }
            // Color is a struct, so the setter rebuilds it: white with Alpha set to 0.5 becomes
            // (1, 1, 1, 0.5).
            set { Color = new Color(Color.r, Color.g, Color.b, value); }
        }

        public void SetText(string text)
        {
            m_text = text;
        }

        public string GetText()
        {
            return m_text;
        }

        private string m_text = string.Empty;
    }
}
