using Client.UI.UICommon;

namespace UILib.Export
{
    /// <summary>
    /// A checkbox: a click toggles it, then calls its check handler.
    /// </summary>
    public class XUICheckBox : XUIObject, IXUICheckBox
    {
        public bool bChecked { get; set; }

        public void RegisterOnCheckEventHandler(CheckBoxOnCheckEventHandler handler)
        {
            m_checkEventHandler = handler;
        }

        public override void OnClick()
        {
            bChecked = !bChecked;
            if (m_checkEventHandler != null)
                m_checkEventHandler(this);
            base.OnClick();
        }

        private CheckBoxOnCheckEventHandler m_checkEventHandler;
    }
}
