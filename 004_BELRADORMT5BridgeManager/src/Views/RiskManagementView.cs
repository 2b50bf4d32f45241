namespace BELRADOR.MT5Bridge.Manager.Views
{
    public class RiskManagementView : ViewBase
    {
    }
}
