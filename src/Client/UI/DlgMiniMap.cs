/*
 * Keeps a minimap marker for every player known to PlayerManager, with m_dicPlayerInfo tying each
 * player id to its list item. OnRefresh reconciles the two sets, adding items for new ids and
 * deleting items whose ids are gone. While the dialog is prepared and visible, Update moves each
 * marker to its player's position and hides it when the player is invisible or dead. Refresh picks
 * a marker's sprite and scale from the player's relation to the local role. Showing the dialog
 * also asks the Android activity to run showInsertAd.
 */
using Client.Data;
using Client.Player;
using Client.UI.UICommon;
using Common;
using Config;
using System;
using System.Collections.Generic;
using System.Linq;
using Utility.Export;
using UnityEngine;
using Client.UI;

namespace Client.UI
{
	public class DlgMiniMap : DlgBase<DlgMiniMap, DlgMiniMapBehaviour>
	{
		public override string fileName 
		{
			get 
			{
				return "DlgMiniMap";
			}
		}

		public override void Init()
		{
			uiBehaviour.m_List_Info.Clear();
			return;
		}

		public override void Reset()
		{
			return;
		}

		public override void RegisterEvent()
		{
			return;
		}

		protected override void OnShow()
		{
			base.OnShow();
			OnRefresh();
            // Uses Unity's Java bridge to reach the current activity; the using blocks dispose
            // both Java references after the call.
            using (AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer"))
            using (AndroidJavaObject Activity = jc.GetStatic<AndroidJavaObject>("currentActivity"))
                Activity.Call("showInsertAd");
            return;
		}

        protected override void OnRefresh()
		{
            base.OnRefresh();
            var lstPlayerId = Singleton<PlayerManager>.singleton.GetAllPlayerId();
             // Starts with every tracked id; ids still reported by PlayerManager are struck off
             // below, leaving only players that have gone. Example: tracked {1,2,3} and current
             // [2,3,4] add an item for 4 and delete the item for 1.
             var lstRemovePlayerId = m_dicPlayerInfo.Keys.ToList();

			for (int i = 0; i < lstPlayerId.Count; ++i)
			{
				var playerId = lstPlayerId[i];

				// keep list
				lstRemovePlayerId.Remove(playerId);	

				// new player id
				if (!m_dicPlayerInfo.ContainsKey(playerId))
				{
					// A failure while building one entry is logged, and the loop carries on with
					// the remaining players.
					try
					{
						var uiPlayerInfo = uiBehaviour.m_List_Info.AddListItem();
                        var uiPlayerHead = uiPlayerInfo.GetUIObject("Sprite_Player") as IXUISprite;
                        if (uiPlayerHead != null) uiPlayerHead.CachedTransform.localPosition = Vector3.zero;
                        var playerInfo = new MiniMapInfoEntity(playerId, uiPlayerInfo);
						m_dicPlayerInfo.Add(playerId, playerInfo);

                        // Places and styles the new marker at once instead of waiting for the next
                        // Update.
                        Translate(playerInfo.Player, uiPlayerInfo, false);
						Refresh(playerInfo.Player);
					}
					catch (Exception e)
					{
						m_log.Fatal(e.ToString());
					}
				}
			}

			for (int i = 0; i < lstRemovePlayerId.Count; ++i)
			{
				var playerId = lstRemovePlayerId[i];

				MiniMapInfoEntity playerInfo = null;
				if (m_dicPlayerInfo.TryGetValue(playerId, out playerInfo))
				{
					if (playerInfo != null)
					{
						// del map info ui from list
						uiBehaviour.m_List_Info.DelItem(playerInfo.PlayerInfoItem);

						m_dicPlayerInfo.Remove(playerId);
					}
				}
			}
		}

        protected override void OnUnLoad()
		{
			m_dicPlayerInfo.Clear();
		}

		/// <summary>
		/// A null player leaves the item's visibility as it was; otherwise the item is shown only
		/// for a visible, living player.
		/// </summary>
		public void UpdateHeadInfoVisible(MiniMapInfoEntity mapPlayerInfo, PlayerBase player)
		{
			if (null == player)
			{
				return;
			}
			if (!player.IsVisible() || player.IsDead)
			{
				mapPlayerInfo.PlayerInfoItem.SetVisible(false);
			}
			else
			{
				mapPlayerInfo.PlayerInfoItem.SetVisible(true);
			}
			return;
		}

		public void Refresh(PlayerBase player)
		{
			if (null == player)
			{
				return;
			}

			MiniMapInfoEntity mapPlayerInfo = null;
			if ( m_dicPlayerInfo.TryGetValue(player.Id, out mapPlayerInfo)
				&& mapPlayerInfo != null
				&& mapPlayerInfo.PlayerInfoItem != null
				)
			{
				UpdateHeadInfoVisible(mapPlayerInfo,player);

				var uiPlayer = mapPlayerInfo.PlayerInfoItem.GetUIObject("Sprite_Player") as IXUISprite;
				// Scale for ordinary players; the branches below may override it for the local
				// role or the current enemy.
				uiPlayer.CachedTransform.localScale = new Vector3(Singleton<ConfigManager>.singleton.GetOtherMapIconSize(), Singleton<ConfigManager>.singleton.GetOtherMapIconSize());
				
				// The other markers' sprites depend on the local role's fight results, so
				// refreshing the role also refreshes every other marker. Those calls do not
				// recurse further, because none of them is the role.
				if (player.IsRole )
				{
					uiPlayer.SetSprite("xing");
					uiPlayer.CachedTransform.localScale = new Vector3(Singleton<ConfigManager>.singleton.GetSelfMapIconSize(), Singleton<ConfigManager>.singleton.GetSelfMapIconSize());
					//刷新其他玩家minimap
					foreach (var item in m_dicPlayerInfo.Values)
					{
						if (!item.Player.IsRole)
							Refresh(item.Player);
					}
				}
                else if (Singleton<PlayerRole>.singleton.PlayerBase.GetFightResult(player) < 0)
				{
					uiPlayer.SetSprite("huang");
				}
                else if (Singleton<PlayerRole>.singleton.PlayerBase.GetFightResult(player) == 0)
				{
					uiPlayer.SetSprite("hong");
				}
				else
				{
					uiPlayer.SetSprite("lv");
				}

				// Replaces the sprite chosen above for the top-points player, unless that player
				// is the local role.
				if (player.Id == Singleton<PlayerManager>.singleton.TopPointPlayerId && !player.IsRole)
				{
					uiPlayer.SetSprite("wang");
				}

                // Checked last, so the enemy sprite and scale win over every earlier choice for
                // this player.
                if (player.Id == Singleton<PlayerRole>.singleton.PlayerBase.EnemiesId)
				{
					uiPlayer.CachedTransform.localScale = new Vector3(Singleton<ConfigManager>.singleton.GetEnemyMapIconSize(), Singleton<ConfigManager>.singleton.GetEnemyMapIconSize());
					uiPlayer.SetSprite("enemy");
				}
			}

			return;
		}

        /// <summary>
        /// Maps the world x/z plane onto the marker's local x/y at twice scale and keeps its local
        /// z. For example, a player at (10, 0, -5) lands at (20, -10).
        /// </summary>
        private void Translate(PlayerBase player, IXUIListItem uiListItem, bool bSmooth)
		{
			if (null == player)
			{
				return;
			}

			if (null == uiListItem)
			{
				return;
			}
            var tmpPlayerPos = player.Pos;
            var tmpMinMapPos = uiListItem.CachedTransform.localPosition;
            tmpMinMapPos.x = 2 * tmpPlayerPos.x;
            tmpMinMapPos.y = 2 * tmpPlayerPos.z;
            uiListItem.CachedTransform.localPosition = tmpMinMapPos;
			return;
		}

		public override void Update()
		{
			base.Update();

			if (Prepared && IsVisible())
			{
				foreach (var mapPlayerInfo in m_dicPlayerInfo.Values)
				{
					Translate(mapPlayerInfo.Player, mapPlayerInfo.PlayerInfoItem, false);
					UpdateHeadInfoVisible(mapPlayerInfo, mapPlayerInfo.Player);
				}
			}
			return;
		}

		public class MiniMapInfoEntity
		{
			public MiniMapInfoEntity(uint unPlayerId, IXUIListItem uiPlayerInfo)
			{
				m_unPlayerId = unPlayerId;
				m_uiPlayerInfoItem = uiPlayerInfo;
				var player = Singleton<PlayerManager>.singleton.GetPlayer(unPlayerId);
				uiPlayerInfo.id = player.Id;
			}

			public IXUIListItem PlayerInfoItem
			{
				get { return this.m_uiPlayerInfoItem; }
			}
			/// <summary>
			/// Resolved through PlayerManager on every access instead of being cached in the entry.
			/// </summary>
			public PlayerBase Player
			{
				get
				{
					return Singleton<PlayerManager>.singleton.GetPlayer(m_unPlayerId);
				}
			}
			private IXUIListItem m_uiPlayerInfoItem;

			private uint m_unPlayerId;
		}

		/// <summary>
		/// Maps player id to marker entry; OnRefresh keeps it in step with PlayerManager, and it is
		/// cleared when the dialog unloads.
		/// </summary>
		private Dictionary<uint, MiniMapInfoEntity> m_dicPlayerInfo = new Dictionary<uint, MiniMapInfoEntity>();

		private IXLog m_log = XLog.GetLog<DlgMiniMap>();
	}
}
