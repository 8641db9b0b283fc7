using Client.UI;
using Client.UI.UICommon;
using Common;
using norroliaClient;
using UnityEngine;

namespace Client.GameMain
{
    /// <summary>
    /// The client's entry on its GameObject: shows the first screen and drives the dialogs each
    /// frame.
    /// </summary>
    public class GameBehaviour : MonoBehaviour
    {
        public static GameBehaviour Instance
        {
            get { return s_instance; }
        }

        /// <summary>
        /// The root that the store's preview model is placed under, through its one child.
        /// </summary>
        public Transform RenderStoreModel
        {
            get { return m_renderStoreModel; }
        }

        private void Awake()
        {
            s_instance = this;
            m_renderStoreModel = new GameObject("RenderStoreModel").transform;
            new GameObject("ModelRoot").transform.parent = m_renderStoreModel;
        }

        /// <summary>
        /// A new user, with no saved user id, starts at the login screen; a known one at home.
        /// </summary>
        private void Start()
        {
            if (string.IsNullOrEmpty(UserOptions.Singleton.UserId))
                DlgLogin.singleton.SetVisible(true);
            else
                DlgGameStart.singleton.SetVisible(true);
        }

        private void Update()
        {
            Singleton<UIManager>.singleton.Update();
        }

        private void FixedUpdate()
        {
            Singleton<UIManager>.singleton.FixedUpdate();
        }

        private static GameBehaviour s_instance;
        private Transform m_renderStoreModel;
    }
}
