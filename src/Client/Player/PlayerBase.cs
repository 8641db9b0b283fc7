using UnityEngine;

namespace Client.Player
{
    /// <summary>
    /// A player of the battle: the role or another one.
    /// </summary>
    public class PlayerBase
    {
        public PlayerBase(uint id, PlayerForm form, bool isRole)
        {
            m_id = id;
            Form = form;
            m_isRole = isRole;
        }

        public uint Id
        {
            get { return m_id; }
        }

        public bool IsRole
        {
            get { return m_isRole; }
        }

        public PlayerForm Form { get; set; }

        public Vector3 Pos { get; set; }

        public bool IsDead { get; set; }

        public int Points { get; set; }

        /// <summary>
        /// The id of the player that this one is after; 0 for none.
        /// </summary>
        public uint EnemiesId { get; set; }

        public bool Visible { get; set; } = true;

        public bool IsVisible()
        {
            return Visible;
        }

        /// <summary>
        /// Above 0 when this player's form beats the other's, 0 for the same form, below 0 when it
        /// loses.
        /// </summary>
        public int GetFightResult(PlayerBase other)
        {
            if (Form == other.Form)
                return 0;
            // Each form beats the next one: stone, clipper, cloth, then stone again.
            return ((int)Form + 1) % 3 == (int)other.Form ? 1 : -1;
        }

        private readonly uint m_id;
        private readonly bool m_isRole;
    }
}
