using Common;
using UnityEngine;

namespace Client.UI.UICommon
{
    /// <summary>
    /// A dialog: one shared instance that loads its layout UI/fileName on its first show, binds
    /// it through TBehaviour, and is updated by UIManager while it is visible.
    /// </summary>
    public abstract class DlgBase<TDlg, TBehaviour> : IXUIDlg
        where TDlg : DlgBase<TDlg, TBehaviour>, new()
        where TBehaviour : DlgBehaviourBase
    {
        public static TDlg singleton
        {
            get
            {
                if (s_singleton == null)
                    s_singleton = new TDlg();
                return s_singleton;
            }
        }

        public abstract string fileName { get; }

        public virtual uint Type
        {
            get { return 0; }
        }

        public virtual int layer
        {
            get { return (int)UILayer.Normal; }
        }

        public TBehaviour uiBehaviour
        {
            get { return m_uiBehaviour; }
        }

        /// <summary>
        /// True once the layout is loaded and bound.
        /// </summary>
        public bool Prepared
        {
            get { return m_uiBehaviour != null; }
        }

        public abstract void Init();

        public abstract void Reset();

        public abstract void RegisterEvent();

        protected virtual void OnShow()
        {
        }

        protected virtual void OnRefresh()
        {
        }

        protected virtual void OnUnLoad()
        {
        }

        public virtual void Update()
        {
        }

        public virtual void FixedUpdate()
        {
        }

        public bool IsVisible()
        {
            return Prepared && m_uiBehaviour.gameObject.activeSelf;
        }

        /// <summary>
        /// Showing loads the dialog on first use, activates it and calls OnShow. Hiding a dialog
        /// that is not loaded does nothing.
        /// </summary>
        public virtual void SetVisible(bool bIsVisible)
        {
            if (!bIsVisible)
            {
                if (Prepared)
                    m_uiBehaviour.gameObject.SetActive(false);
                return;
            }
            if (!Prepared)
                Load();
            m_uiBehaviour.gameObject.SetActive(true);
            OnShow();
        }

        public void UnLoad()
        {
            if (!Prepared)
                return;
            Object.Destroy(m_uiBehaviour.gameObject);
            OnUnLoad();
            m_uiBehaviour = null;
        }

        private void Load()
        {
            GameObject root = Object.Instantiate(Resources.Load("UI/" + fileName)) as GameObject;
            root.name = fileName;
            m_uiBehaviour = root.AddComponent<TBehaviour>();
            m_uiBehaviour.Init();
            Init();
            RegisterEvent();
            Singleton<UIManager>.singleton.AddDlg(this);
        }

        private static TDlg s_singleton;
        private TBehaviour m_uiBehaviour;
    }
}
