using System.Collections.Generic;
using Common;

namespace Client.Player
{
    /// <summary>
    /// The players of the battle, by id.
    /// </summary>
    public class PlayerManager : Singleton<PlayerManager>
    {
        public void Add(PlayerBase player)
        {
            m_players[player.Id] = player;
        }

        public void Remove(uint id)
        {
            m_players.Remove(id);
        }

        public PlayerBase GetPlayer(uint id)
        {
            PlayerBase player;
            return m_players.TryGetValue(id, out player) ? player : null;
        }

        public List<uint> GetAllPlayerId()
        {
            return new List<uint>(m_players.Keys);
        }

        /// <summary>
        /// The id of the player with the most points; 0 when there is none.
        /// </summary>
        public uint TopPointPlayerId
        {
            get
            {
                PlayerBase top = null;
                foreach (PlayerBase player in m_players.Values)
                {
                    if (top == null || player.Points > top.Points)
                        top = player;
                }
                return top == null ? 0 : top.Id;
            }
        }

        private readonly Dictionary<uint, PlayerBase> m_players = new Dictionary<uint, PlayerBase>();
    }
}
