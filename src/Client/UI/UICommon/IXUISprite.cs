using UnityEngine;

namespace Client.UI.UICommon
{
    /// <summary>
    /// An image taken by its sprite name.
    /// </summary>
    public interface IXUISprite : IXUIObject
    {
        Color Color { get; set; }

        void SetSprite(string spriteName);
    }
}
