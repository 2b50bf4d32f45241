namespace BELRADOR.FreedomBridge.Manager.Views
{
    public partial class FixLogView : ManagerViewBase
    {
        #region Constructors

        public FixLogView()
        {
            InitializeComponent();
        }

        #endregion
    }
}
