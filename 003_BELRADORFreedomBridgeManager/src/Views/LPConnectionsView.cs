namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class LPConnectionsView : ManagerViewBase
    {
        #region Constructors

        public LPConnectionsView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
