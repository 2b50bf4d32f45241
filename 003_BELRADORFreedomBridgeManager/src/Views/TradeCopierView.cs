/*
 * A manager view whose designer sets up nothing beyond the inherited 800 by 35 header panel.
 */
namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class TradeCopierView : ManagerViewBase
    {
        #region Constructors

        public TradeCopierView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
