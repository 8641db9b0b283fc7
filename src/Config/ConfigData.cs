using System.Collections.Generic;

namespace Config
{
    /// <summary>
    /// The game's numbers, as read from Config/ConfigData.json.
    /// </summary>
    public class ConfigData
    {
        public int CountdownFreeCoin;
        public int FreeCoinIntervalMin;
        public int FreeCoinTimesPerDay;
        public double SelfMapIconSize;
        public double OtherMapIconSize;
        public double EnemyMapIconSize;
        public List<SkinConfig> Skins;
    }
}
