namespace Client.BattleTip
{
    /// <summary>
    /// A kill notice: its two texts and when it started showing, in Time.time.
    /// </summary>
    public class KillTipInfo
    {
        public string titleContent { get; set; }

        public string tipContent { get; set; }

        public float StartTime { get; set; }
    }
}
