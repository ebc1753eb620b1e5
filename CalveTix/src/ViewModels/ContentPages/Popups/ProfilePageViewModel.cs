/*
 * Backs the profile popup. On creation it highlights the Profile tab in the main page's menu and
 * exposes the signed-in App.User for binding, and ExitCommand closes all popups.
 */
using CalveTix.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Views;
using CalveTix.GALLALIA.Enums;
using System.Windows.Input;
using CalveTix.Models.PhoneDatabase;
using CalveTix.GALLALIA.Helpers;
using Xamarin.Forms;
using Tab = CalveTix.GALLALIA.Enums.Tab;

namespace CalveTix.ViewModels.ContentPages.Popups
{
    public class ProfilePageViewModel : GeneralViewModel
    {
        private User _currentUser;

        public override string PageName => "Profile";

        public User CurrentUser
        {
            get => _currentUser;
            set => SetProperty(ref _currentUser, value);
        }

        /// <summary>
        /// Throws InvalidCastException if the main page is not a CalveTixPage.
        /// </summary>
        public ProfilePageViewModel()
        {
            ((CalveTixPage)Application.Current.MainPage)
                .HighlightSelectedMenuItem(Tab.Profile);

            // CurrentUser takes App.User as it is at construction time, so a later reassignment of
            // App.User does not update it.
            CurrentUser = App.User;
        }

        public ICommand ExitCommand => new Command(PopupHelper.CloseAllPopups);
    }
}
