using Client.UI.UICommon;

namespace UILib.Export
{
    /// <summary>
    /// A text input. Its text lives in its child label, which shows what it holds.
    /// </summary>
    public class XUIInput : XUIObject, IXUIInput
    {
        public override void Init()
        {
            IXUILabel[] labels = GetComponentsInChildren<IXUILabel>(true);
            m_label = labels.Length > 0 ? labels[0] : null;
        }

        public void SetText(string text)
        {
            if (m_label != null)
                m_label.SetText(text);
            else
                m_text = text;
        }

        public string GetText()
        {
            return m_label != null ? m_label.GetText() : m_text;
        }

        private IXUILabel m_label;
        private string m_text = string.Empty;
    }
}
