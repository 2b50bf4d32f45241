/*
 * A manager view that only holds the inherited header panel, as its designer lays it out.
 */
namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class RiskManagementView : ManagerViewBase
    {
        #region Constructors

        public RiskManagementView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
