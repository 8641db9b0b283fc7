using Client.UI.UICommon;

namespace UILib.Export
{
    /// <summary>
    /// A button. OnPress(true) and OnPress(false) are the input messages of a press down and up;
    /// a disabled button ignores clicks and presses.
    /// </summary>
    public class XUIButton : XUIObject, IXUIButton
    {
        public void SetEnable(bool enable)
        {
            m_enable = enable;
        }

        public void RegisterPressDownEventHandler(PressDownEventHandler handler)
        {
            m_pressDownEventHandler = handler;
        }

        public void RegisterPressUpEventHandler(PressUpEventHandler handler)
        {
            m_pressUpEventHandler = handler;
        }

        public override void OnClick()
        {
            if (m_enable)
                base.OnClick();
        }

        public void OnPress(bool isPressed)
        {
            if (!m_enable)
                return;
            if (isPressed && m_pressDownEventHandler != null)
                m_pressDownEventHandler(this);
            else if (!isPressed && m_pressUpEventHandler != null)
                m_pressUpEventHandler(this);
        }

        private bool m_enable = true;
        private PressDownEventHandler m_pressDownEventHandler;
        private PressUpEventHandler m_pressUpEventHandler;
    }
}
