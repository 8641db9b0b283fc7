namespace Config
{
    /// <summary>
    /// A skin of the store: its id, its model under Model/Player/ and its price in coins.
    /// </summary>
    public class SkinConfig
    {
        public int id;
        public string model;
        public int price;
    }
}
