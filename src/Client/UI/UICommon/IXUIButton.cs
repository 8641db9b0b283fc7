namespace Client.UI.UICommon
{
    /// <summary>
    /// A button: clicks, and presses down and up. A disabled button ignores them.
    /// </summary>
    public interface IXUIButton : IXUIObject
    {
        void SetEnable(bool enable);

        void RegisterPressDownEventHandler(PressDownEventHandler handler);

        void RegisterPressUpEventHandler(PressUpEventHandler handler);
    }
}
