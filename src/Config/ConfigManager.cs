/*
 * Parses the JSON data file once into a ConfigData and returns its values. Icon sizes are held as
 * double and handed out as float.
 */
using Common;
using LitJson;
using UnityEngine;

namespace Config
{
    /// <summary>
    /// Reads the game's numbers from the data file Config/ConfigData.json.
    /// </summary>
    public class ConfigManager : Singleton<ConfigManager>
    {
        public ConfigManager()
        {
            // This runs in the constructor, so the file is read only on the first use of the
            // singleton.
            TextAsset asset = Resources.Load("Config/ConfigData") as TextAsset;
            m_configData = JsonMapper.ToObject<ConfigData>(asset.text);
        }

        public ConfigData MyConfigData
        {
            get { return m_configData; }
        }

        public float GetSelfMapIconSize()
        {
            // This and the two getters below narrow the stored double to float, so callers get the
            // same type as Unity's size values.
            return (float)m_configData.SelfMapIconSize;
        }

        public float GetOtherMapIconSize()
        {
            return (float)m_configData.OtherMapIconSize;
        }

        public float GetEnemyMapIconSize()
        {
            return (float)m_configData.EnemyMapIconSize;
        }

        private readonly ConfigData m_configData;
    }
}
