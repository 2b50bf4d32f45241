namespace BELRADOR.MT5Bridge.Manager.Views
{
    public class SettingsView : ViewBase
    {
        public bool IsChanged { get; private set; }

        public bool Save()
        {
            return true;
        }
    }
}
