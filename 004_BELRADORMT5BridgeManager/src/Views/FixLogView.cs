namespace BELRADOR.MT5Bridge.Manager.Views
{
    public class FixLogView : LogViewBase
    {
    }
}
