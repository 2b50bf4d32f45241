namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class ReconciliationView : ManagerViewBase
    {
        #region Constructors

        public ReconciliationView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
