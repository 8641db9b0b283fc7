namespace Client.UI.UICommon
{
    /// <summary>
    /// Called when a widget is clicked.
    /// </summary>
    public delegate bool ClickEventHandler(IXUIObject uiObject);

    /// <summary>
    /// Called when a button is pressed down.
    /// </summary>
    public delegate bool PressDownEventHandler(IXUIObject uiObject);

    /// <summary>
    /// Called when a pressed button is let go.
    /// </summary>
    public delegate bool PressUpEventHandler(IXUIObject uiObject);

    /// <summary>
    /// Called after a click has toggled a checkbox.
    /// </summary>
    public delegate bool CheckBoxOnCheckEventHandler(IXUICheckBox uiCheckBox);

    /// <summary>
    /// Called when a tween has finished.
    /// </summary>
    public delegate void TweenFinishedEventHandler();
}
