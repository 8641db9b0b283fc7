/*
 * Treats a transform's children as list items and counts them with childCount. Init copies the
 * first child into an inactive template, and AddListItem clones that template, or an empty object
 * when there is none. It then parents the clone under the list and runs Init on every widget
 * inside it.
 */
using Client.UI.UICommon;
using UnityEngine;

namespace UILib.Export
{
    /// <summary>
    /// A list whose items are its children. At Init it keeps a copy of its first item, out of
    /// sight, and AddListItem makes new items from that copy.
    /// </summary>
    public class XUIList : XUIObject, IXUIList
    {
        public override void Init()
        {
            // With no children there is nothing to copy, so m_template stays null and AddListItem
            // builds bare items.
            if (transform.childCount == 0)
                return;
            // The copy is taken at Init, so later edits to the first item do not reach items added
            // afterwards; the first child itself stays in the list.
            m_template = Object.Instantiate(transform.GetChild(0).gameObject) as GameObject;
            // The template is inactive, so it is not shown and its own widgets get no input.
            m_template.SetActive(false);
        }

        public int Count
        {
            get { return transform.childCount; }
        }

        public IXUIListItem GetItemByIndex(int index)
        {
            // An out-of-range index returns null instead of throwing.
            if (index < 0 || index >= Count)
                return null;
            return transform.GetChild(index).GetComponent<IXUIListItem>();
        }

        public IXUIListItem AddListItem()
        {
            // A clone of an inactive template is inactive too; it is activated below, once it has
            // its parent.
            GameObject item = m_template == null ? new GameObject("Item") : Object.Instantiate(m_template) as GameObject;
            if (item.GetComponent<IXUIListItem>() == null)
                item.AddComponent<XUIListItem>();
            // Count is read before the item is parented, so with three children the new item's
            // name ends in 3.
            item.name = (m_template == null ? "Item" : m_template.name) + Count;
            item.transform.parent = transform;
            item.SetActive(true);
            // The true argument includes inactive children, and the item's own component is
            // included, so each widget in the new item is initialised once here.
            foreach (IXUIObject uiObject in item.GetComponentsInChildren<IXUIObject>(true))
                uiObject.Init();
            return item.GetComponent<IXUIListItem>();
        }

        public void DelItem(IXUIListItem item)
        {
            Object.Destroy(item.CachedGameObject);
        }

        public void Clear()
        {
            while (Count > 0)
                Object.Destroy(transform.GetChild(0).gameObject);
        }

        /// <summary>
        /// The inactive copy of the first child taken at Init, or null if the list had no children
        /// then.
        /// </summary>
        private GameObject m_template;
    }
}
