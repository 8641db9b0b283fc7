using Common;

namespace Client.Player
{
    /// <summary>
    /// The user's own player: the name chosen at login and, in battle, its PlayerBase.
    /// </summary>
    public class PlayerRole : Singleton<PlayerRole>
    {
        public string Name { get; set; }

        public PlayerBase PlayerBase { get; set; }
    }
}
