namespace Client.Data.User
{
    /// <summary>
    /// The user's name, coins and whether the tutorial is done.
    /// </summary>
    public class UserBaseData
    {
        public string name = string.Empty;
        public int coin;
        public bool isTutorialFinish;
    }
}
