/*
 * Shows a 3D preview of the store's current item and the buy or equip button for it. Init destroys
 * any earlier preview and instantiates the item's prefab under the game's render parent. OnShow
 * fills the name and tip labels and calls SetButtonStatus, which styles the button from the item's
 * btnstate. The arrow buttons set two flags on press and clear one on release, and Update turns
 * the preview while the flag is set. Clicking the model button buys, equips or does nothing
 * depending on btnstate, then restyles the button and asks DlgStore to refresh; Quit destroys the
 * preview before hiding and unloading.
 */
using Client.Data.User;
using Client.GameMain;
using Client.UI.UICommon;
using UILib.Export;
using UnityEngine;

namespace Client.UI
{
    public class DlgStoreModel : DlgBase<DlgStoreModel, DlgStoreModelBehaviour>
    {
        /// <summary>
        /// 资源名称
        /// </summary>
        public override string fileName
        {
            get { return "DlgStoreModel"; }
        }

        public override int layer
        {
            get
            {
                return (int)UILayer.HUD;
            }
        }

        /// <summary>
        /// Calls RemoveModel before LoadModel so a re-initialised dialog does not leave an earlier
        /// preview next to the new one; the model loaded depends on DlgStore.singleton.CurrentItem
        /// being set beforehand.
        /// </summary>
        public override void Init()
        {
            RemoveModel();
            LoadModel();
        }

        public override void Reset()
        {
        }

        /// <summary>
        /// Both arrow buttons share the same press and release handlers; OnRotateButtonPressed
        /// tells them apart by GameObject name.
        /// </summary>
        public override void RegisterEvent()
        {
            uiBehaviour.m_Button_Quit.RegisterClickEventHandler(Button_QuitHandler);
            uiBehaviour.m_Button_Model.RegisterClickEventHandler(Button_ModelHandler);
            uiBehaviour.m_Button_ArrowLeft.RegisterPressDownEventHandler(OnRotateButtonPressed);
            uiBehaviour.m_Button_ArrowRight.RegisterPressDownEventHandler(OnRotateButtonPressed);
            uiBehaviour.m_Button_ArrowLeft.RegisterPressUpEventHandler(OnRotateButtonUp);
            uiBehaviour.m_Button_ArrowRight.RegisterPressUpEventHandler(OnRotateButtonUp);
            uiBehaviour.m_Button_Return.RegisterClickEventHandler(OnButtonReturnClicked);
        }
        
        /// <summary>
        /// Starts rotation and picks its direction: only a GameObject named exactly
        /// Button_ArrowLeft turns left, so any other name, including a renamed left arrow, turns
        /// the model right.
        /// </summary>
        private bool OnRotateButtonPressed(IXUIObject xuiobject)
        {
            m_isRotate = true;
            if (xuiobject.CachedGameObject.name == "Button_ArrowLeft")
                m_isLeft = true;
            else
                m_isLeft = false;
            return true;
        }

        /// <summary>
        /// Stops rotation on release of either arrow but leaves m_isLeft as it was; the next press
        /// sets it again.
        /// </summary>
        private bool OnRotateButtonUp(IXUIObject xuiobject)
        {
            m_isRotate = false;
            
            return true;
        }

        /// <summary>
        /// Clears m_isRotate so a rotation still flagged from an earlier showing does not resume.
        /// The name label key is Skin followed by the item id, so id 7 gives Skin7.
        /// </summary>
        protected override void OnShow()
        {
            base.OnShow();
            m_isRotate = false;

            DlgStoreItem item = DlgStore.singleton.CurrentItem;
            uiBehaviour.m_Label_Name.SetText(LanguageManager.singleton.GetLabelByDesc("Skin" + item.id));
            uiBehaviour.m_Label_Tips.SetText(LanguageManager.singleton.GetLabelById(95));
            SetButtonStatus();
        }

        /// <summary>
        /// Styles the action button from the current item's btnstate. If the background sprite is
        /// null nothing changes; if btnstate matches none of the three cases only the background is
        /// made visible. Each branch sets the label x position itself because the same dialog is
        /// reused for other items.
        /// </summary>
        private void SetButtonStatus()
        {
            IXUISprite buttonBackground = uiBehaviour.m_Sprite_btnbg;
			if (buttonBackground != null) {
				buttonBackground.SetVisible(true);
				switch (DlgStore.singleton.CurrentItem.btnstate) {
				case (int)UserStore.StoreItemStatus.Hasnot:
				    uiBehaviour.m_Button_Model.SetVisible(true);
					uiBehaviour.m_Sprite_Equiped.SetVisible(false);
					// A non-zero price is shown as a number beside the icon with the label moved
					// to x 20; a zero price shows a text label, hides the icon and puts the label
					// at x 0, keeping y and z in both cases.
					if (DlgStore.singleton.CurrentItem.useamount != 0) {
						uiBehaviour.m_Label_ModelBtn.SetText(DlgStore.singleton.CurrentItem.useamount.ToString());
						uiBehaviour.m_Sprite_Icon.SetVisible(true);
						uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition = new Vector3 (20, uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition.y, uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition.z);
					} else {
						uiBehaviour.m_Label_ModelBtn.SetText(LanguageManager.singleton.GetLabelById(82));
						uiBehaviour.m_Sprite_Icon.SetVisible(false);
						uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition = new Vector3 (0, uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition.y, uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition.z);
					}
					buttonBackground.SetSprite ("jixuanniu");
					buttonBackground.Color = Color.white;
					
					break;

				case (int)UserStore.StoreItemStatus.IsOwned:
					uiBehaviour.m_Button_Model.SetVisible(true);
					uiBehaviour.m_Sprite_Equiped.SetVisible(false);
					uiBehaviour.m_Sprite_Icon.SetVisible(false);
					uiBehaviour.m_Label_ModelBtn.SetText(LanguageManager.singleton.GetLabelById(94));
					buttonBackground.SetSprite ("lanseanniu");
					uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition = new Vector3 (0, uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition.y, uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition.z);
					buttonBackground.Color = Color.white;
					break;

				// Equipped hides the action button and shows the equipped sprite; unlike the other
				// cases it colours the label with colorBlue and leaves the background sprite
				// unchanged.
				case (int)UserStore.StoreItemStatus.Equipped:
					uiBehaviour.m_Button_Model.SetVisible(false);
					uiBehaviour.m_Sprite_Equiped.SetVisible(true);
					uiBehaviour.m_Sprite_Icon.SetVisible(false);
					uiBehaviour.m_Label_ModelBtn.SetText(LanguageManager.singleton.GetLabelById(84));
					uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition = new Vector3 (0, uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition.y, uiBehaviour.m_Label_ModelBtn.CachedTransform.localPosition.z);
					uiBehaviour.m_Label_ModelBtn.Color = colorBlue;
					break;
				}
			}

        }

        /// <summary>
        /// While an arrow is held, turns the preview about its local up axis at 90 degrees per
        /// second: at 60 frames a second deltaTime is about 0.0167, about 1.5 degrees per frame.
        /// Left is a positive angle, right a negative one.
        /// </summary>
        public override void Update()
        {
            if (m_isRotate)
            {
                if (m_isLeft)
                { m_cachedModel.transform.Rotate(Vector3.up * Time.deltaTime * 90f); }
                else
                { m_cachedModel.transform.Rotate(-Vector3.up * Time.deltaTime * 90f); }
             }
        }

        /// <summary>
        /// Destroys the preview first because it is parented under the game's render object rather
        /// than the dialog, so hiding or unloading the dialog does not remove it.
        /// </summary>
        private bool Button_QuitHandler(IXUIObject xuiobject)
        {
            RemoveModel();
            SetVisible(false);
            UnLoad();
            return true;
        }

        /// <summary>
        /// Plays the animation on the tips object found during a purchase and hides the return
        /// button.
        /// </summary>
        private bool OnButtonReturnClicked(IXUIObject xuiobject)
        {
            tips.GetComponent<Animation>().Play();
            uiBehaviour.m_Button_Return.SetVisible(false);
            return true;
        }

        /// <summary>
        /// Acts on the current item's btnstate, then in every case re-runs SetButtonStatus and
        /// DlgStore.RefreshItemStatus so this button and the store reflect the new state.
        /// </summary>
        private bool Button_ModelHandler(IXUIObject xuiobject)
        {
			DlgStoreItem item = DlgStore.singleton.CurrentItem;
			switch (item.btnstate)
            {
				case (int)UserStore.StoreItemStatus.Hasnot:
					// The purchase goes through only when the balance covers the price: coin 500
					// and price 300 leave 200; coin 200 and price 300 open DlgTips and change
					// nothing.
					if (UserDataCenter.singleton.BaseData.coin >= item.useamount)
					{
						UserDataCenter.singleton.BaseData.coin -= item.useamount;
						UserDataCenter.singleton.StoreData.AddItem(item);
						// Saves after deducting coins and adding the item, then updates the
						// store's coin display.
						UserDataCenter.singleton.Save();
						DlgStore.singleton.RefreshCoins();
						// Activates the effect and the tips object, then tweens tips from half
						// size to full scale over 0.3 seconds.
						uiBehaviour.CachedTransform.FindChild("Anchor_Center/FX").gameObject.SetActive(true);
						tips = uiBehaviour.CachedTransform.FindChild("Anchor_Center/Tips").gameObject;
						tips.SetActive(true);
						tips.transform.localScale = Vector3.one * 0.5f;
                        UIManager.singleton.BeginTweenScale(tips, 0.3f, Vector3.one);
                    }
					else
						DlgTips.singleton.SetVisible(true);
					break;
					
				case (int)UserStore.StoreItemStatus.IsOwned:
					// An owned item is equipped and saved; the coin balance is untouched.
					UserDataCenter.singleton.StoreData.EquipItem(item);
					UserDataCenter.singleton.Save();
					break;
					
				case (int)UserStore.StoreItemStatus.Equipped:
                    Debug.Log("无效");
					break;            
            }
			SetButtonStatus();
			DlgStore.singleton.RefreshItemStatus();
            return true;
        }

        /// <summary>
        /// Destroys the cached preview if there is one; the field keeps its reference afterwards.
        /// </summary>
        private void RemoveModel()
        {
            if (m_cachedModel != null)
                GameObject.Destroy(m_cachedModel);
        }

        /// <summary>
        /// Loads Model/Player/ plus the current item's model name from Resources; if that yields no
        /// GameObject it logs and returns, leaving m_cachedModel unchanged.
        /// </summary>
        private void LoadModel()
        {
            GameObject prefab = Resources.Load("Model/Player/" + DlgStore.singleton.CurrentItem.model) as GameObject;
            if (null == prefab)
            {
                Debug.Log("DlgStoreMode LoadModel null==obj");
                return;
            }
            
            m_cachedModel = GameObject.Instantiate(prefab) as GameObject;
            // Turns off the collider, gravity and the Shadow child so the preview is display-only;
            // these steps expect the prefab to have a BoxCollider, a Rigidbody and a child named
            // Shadow.
            m_cachedModel.GetComponent<BoxCollider>().enabled = false;
            m_cachedModel.GetComponent<Rigidbody>().useGravity = false;
            m_cachedModel.transform.Find("Shadow").gameObject.SetActive(false);
            m_cachedModel.layer = 19;
            // Sets layer 19 on the root and every descendant returned; GetComponentsInChildren
            // without includeInactive skips inactive objects, so the Shadow just disabled keeps
            // its own layer.
            Transform[] all = m_cachedModel.GetComponentsInChildren<Transform>();
            for (int i = 0; i < all.Length; ++i)
                all[i].gameObject.layer = 19;
            Transform cachedTransform = m_cachedModel.transform;
            // Assigning parent keeps the world position, so local position, scale and rotation are
            // reset afterwards to sit the model at the origin of the render parent's first child.
            cachedTransform.parent = GameBehaviour.Instance.RenderStoreModel.GetChild(0);
            cachedTransform.localPosition = Vector3.zero;
            cachedTransform.localScale = Vector3.one;
            cachedTransform.localEulerAngles = Vector3.zero;
            // Starts the IDLE01 clip on the child named Model.
            cachedTransform.Find("Model").GetComponent<Animation>().Play("IDLE01");
        }

        #region private field
        /// <summary>
        /// Preview instance created by LoadModel, turned by Update and destroyed by RemoveModel.
        /// </summary>
        private GameObject m_cachedModel;
        private bool m_isRotate;
        private bool m_isLeft;
        /// <summary>
        /// Assigned only by a successful purchase in Button_ModelHandler and used by
        /// OnButtonReturnClicked.
        /// </summary>
        private GameObject tips;
        /// <summary>
        /// Label colour for the equipped state, roughly 0.235, 0.624 and 0.784 in RGB.
        /// </summary>
        private Color colorBlue = new Color(60f/255f, 159f/255f, 200f/255f);
        #endregion
    }
}
