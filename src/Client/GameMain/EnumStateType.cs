namespace Client.GameMain
{
    /// <summary>
    /// The states of the game.
    /// </summary>
    public enum EnumStateType
    {
        GameStateBattle,
    }
}
