namespace BELRADOR.MT5Bridge.Manager.Views
{
    /// <summary>
    /// The Risk Management node of the tree: its header only. The B-Books Control, Orders Control
    /// and Profiles views below it hold the rules.
    /// </summary>
    public class RiskManagementView : ViewBase
    {
    }
}
