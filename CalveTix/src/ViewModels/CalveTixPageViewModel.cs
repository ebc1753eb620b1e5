/*
 * Backs the root page: it reports a fixed page name, and GoToDashboard replaces the root with a
 * new dashboard page bound to a new dashboard view model.
 */
using CalveTix.ViewModels.ContentPages;
using CalveTix.ViewModels.Shared;
using CalveTix.Views;
using CalveTix.Views.ContentPages;
using Xamarin.Forms;

namespace CalveTix.ViewModels
{
    public class CalveTixPageViewModel : GeneralViewModel
    {
        public override string PageName { get => "GALDAVO Mobile"; }

        public void GoToDashboard()
        {
            OpenRootPage(new DashboardPage(), new DashboardPageViewModel());
        }

        #region constructors

        public CalveTixPageViewModel()
        {
        }

        #endregion constructors
    }
}
