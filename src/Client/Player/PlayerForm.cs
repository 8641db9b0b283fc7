namespace Client.Player
{
    /// <summary>
    /// A player's form, as the store's skin groups: stone beats clipper, clipper beats cloth and
    /// cloth beats stone.
    /// </summary>
    public enum PlayerForm
    {
        Stone,
        Clipper,
        Cloth,
    }
}
