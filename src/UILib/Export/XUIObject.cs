/*
 * Gives every widget access to its GameObject and transform, visibility through the GameObject's
 * active flag, child lookup by path, and one click handler. Subclasses extend Init and OnClick.
 */
using Client.UI.UICommon;
using UnityEngine;

namespace UILib.Export
{
    /// <summary>
    /// Base of the widgets. OnClick is the input message that a click sends.
    /// </summary>
    public class XUIObject : MonoBehaviour, IXUIObject
    {
        public GameObject CachedGameObject
        {
            get { return gameObject; }
        }

        public Transform CachedTransform
        {
            get { return transform; }
        }

        public virtual void Init()
        {
        }

        public void SetVisible(bool visible)
        {
            gameObject.SetActive(visible);
        }

        public bool IsVisible()
        {
            // activeSelf reports only this object's own flag, so it stays true when a parent is
            // hidden.
            return gameObject.activeSelf;
        }

        public IXUIObject GetUIObject(string path)
        {
            // transform.Find resolves a slash-separated path below this object, such as
            // "Level/List_Level".
            Transform found = transform.Find(path);
            // An object found at the path but carrying no IXUIObject component also gives null.
            return found == null ? null : found.GetComponent<IXUIObject>();
        }

        public void RegisterClickEventHandler(ClickEventHandler handler)
        {
            // Only one handler is kept, so registering again replaces the previous one.
            m_clickEventHandler = handler;
        }

        public virtual void OnClick()
        {
            // The handler's bool result is not used here.
            if (m_clickEventHandler != null)
                m_clickEventHandler(this);
        }

        private ClickEventHandler m_clickEventHandler;
    }
}
