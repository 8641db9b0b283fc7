/*
 * Reads three parts of the user's data from PlayerPrefs when the singleton is made and writes them
 * back together on Save, each as LitJson text under its own key.
 */
using Common;
using LitJson;
using UnityEngine;

namespace Client.Data.User
{
    /// <summary>
    /// The user's saved data, each part kept as JSON under its own PlayerPrefs key.
    /// </summary>
    public class UserDataCenter : Singleton<UserDataCenter>
    {
        public UserDataCenter()
        {
            // Each part is read only here; later changes live only in these objects until Save is
            // called.
            m_baseData = Load<UserBaseData>("BaseData");
            m_battleData = Load<UserBattleData>("BattleData");
            m_storeData = Load<UserStore>("StoreData");
        }

        public UserBaseData BaseData
        {
            get { return m_baseData; }
        }

        public UserBattleData BattleData
        {
            get { return m_battleData; }
        }

        public UserStore StoreData
        {
            get { return m_storeData; }
        }

        public void Save()
        {
            // All three parts are written every time, and PlayerPrefs.Save then writes them out to
            // storage.
            PlayerPrefs.SetString("BaseData", JsonMapper.ToJson(m_baseData));
            PlayerPrefs.SetString("BattleData", JsonMapper.ToJson(m_battleData));
            PlayerPrefs.SetString("StoreData", JsonMapper.ToJson(m_storeData));
            PlayerPrefs.Save();
        }

        private static T Load<T>(string key) where T : new()
        {
            // A key that was never saved gives a new object with its field defaults, e.g. a
            // UserBaseData with an empty name and 0 coins.
            return PlayerPrefs.HasKey(key) ? JsonMapper.ToObject<T>(PlayerPrefs.GetString(key)) : new T();
        }

        private readonly UserBaseData m_baseData;
        private readonly UserBattleData m_battleData;
        private readonly UserStore m_storeData;
    }
}
