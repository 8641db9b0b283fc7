namespace Client.Game.LogicMoudle.PeripheralSystem.FreeCoin
{
    /// <summary>
    /// Where the free coins stand.
    /// </summary>
    public enum FreeCoinState
    {
        CanReceive,
        InCountdown,
        NextReceiveIsTomorrow,
    }
}
