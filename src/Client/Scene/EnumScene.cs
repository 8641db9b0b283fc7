namespace Client.Scene
{
    /// <summary>
    /// The game's scenes by build index: level N is scene N.
    /// </summary>
    public enum EnumScene
    {
        Level1 = 1,
        Level2 = 2,
    }
}
