namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class LPMonitoringView : ManagerViewBase
    {
        #region Constructors

        public LPMonitoringView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
