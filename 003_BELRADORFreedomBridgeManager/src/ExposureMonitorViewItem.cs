namespace BELRADOR.FreedomBridge.Manager
{
    /// <summary>
    /// One row of the exposure and reconciliation grids: a connection header, a symbol's A-book
    /// and B-book sizes, a total or an empty footer.
    /// </summary>
    public class ExposureMonitorViewItem
    {
        public string AHeader { get; set; }
        public string BHeader { get; set; }
        public string Symbol { get; set; }

        public bool IsHeader { get; set; }
        public bool IsFooter { get; set; }
        public bool IsTotal { get; set; }

        public double ABuySize { get; set; }
        public double ASellSize { get; set; }
        public double BBuySize { get; set; }
        public double BSellSize { get; set; }
    }
}
