using UnityEngine;

namespace Client.UI.UICommon
{
    /// <summary>
    /// A widget: a component on a GameObject of a dialog's layout.
    /// </summary>
    public interface IXUIObject
    {
        GameObject CachedGameObject { get; }

        Transform CachedTransform { get; }

        void Init();

        void SetVisible(bool visible);

        bool IsVisible();

        /// <summary>
        /// The widget on the object at this path under this one, or null.
        /// </summary>
        IXUIObject GetUIObject(string path);

        void RegisterClickEventHandler(ClickEventHandler handler);
    }
}
