namespace Client.Data.User
{
    /// <summary>
    /// The user's best battle: most kills and top score.
    /// </summary>
    public class UserBattleData
    {
        public int maxKill;
        public int topScore;
    }
}
