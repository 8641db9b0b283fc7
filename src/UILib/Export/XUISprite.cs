using Client.UI.UICommon;
using UnityEngine;

namespace UILib.Export
{
    /// <summary>
    /// An image taken by its sprite name.
    /// </summary>
    public class XUISprite : XUIObject, IXUISprite
    {
        public Color Color { get; set; } = Color.white;

        public string spriteName { get; private set; } = string.Empty;

        public void SetSprite(string spriteName)
        {
            this.spriteName = spriteName;
        }
    }
}
