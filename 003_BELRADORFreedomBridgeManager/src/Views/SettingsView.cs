namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class SettingsView : ManagerViewBase
    {
        #region Constructors

        public SettingsView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
