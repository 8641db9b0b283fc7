namespace Client.UI.UICommon
{
    /// <summary>
    /// Moves its object for a moment, then calls its finished handler.
    /// </summary>
    public interface ITweenHelper
    {
        void RegisterFinishedEventHandler(TweenFinishedEventHandler handler);

        void SetEnable(bool enable);

        void Play(bool forward);

        void Reset();
    }
}
