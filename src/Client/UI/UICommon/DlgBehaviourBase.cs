using UnityEngine;

namespace Client.UI.UICommon
{
    /// <summary>
    /// The component on a dialog's root. Subclasses bind their widgets by path in Init.
    /// </summary>
    public class DlgBehaviourBase : MonoBehaviour
    {
        public Transform CachedTransform
        {
            get { return transform; }
        }

        /// <summary>
        /// Initialises every widget under the root, inactive ones too.
        /// </summary>
        public virtual void Init()
        {
            foreach (IXUIObject uiObject in GetComponentsInChildren<IXUIObject>(true))
                uiObject.Init();
        }

        /// <summary>
        /// The widget on the object at this path under the root, or null.
        /// </summary>
        public IXUIObject GetUIObject(string path)
        {
            Transform found = CachedTransform.Find(path);
            return found == null ? null : found.GetComponent<IXUIObject>();
        }
    }
}
