namespace Client.UI
{
    /// <summary>
    /// A skin as the store shows it: its id, model, price and state for the user.
    /// </summary>
    public class DlgStoreItem
    {
        public int id;
        public string model;
        public int useamount;
        public int btnstate;
    }
}
