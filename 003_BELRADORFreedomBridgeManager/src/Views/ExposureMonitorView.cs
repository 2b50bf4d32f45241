namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class ExposureMonitorView : ManagerViewBase
    {
        #region Constructors

        public ExposureMonitorView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
