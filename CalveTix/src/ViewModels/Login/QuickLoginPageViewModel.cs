/*
 * Holds bindable user name, password and spinner state for the quick-login page. Each setter goes
 * through SetProperty so bound views get change notifications, and the constructor sets the
 * spinner to hidden.
 */
using Xamarin.Forms;
using CalveTix.Views.Login;
using CalveTix.Models.CustomModels;
using Xamarin.Essentials;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Interfaces;

namespace CalveTix.ViewModels.Login
{
    public class QuickLoginPageViewModel : AuthenticationViewModel
    {
		private string userName;
		private string password;
		private bool loadingSpinnerVisible;

        public QuickLoginPageViewModel()
        {
            LoadingSpinnerVisible = false;
        }

		public string UserName
		{
			set
            {
                SetProperty(ref userName, value);
            }
			get => userName;
		}

		public string Password
		{
			set
			{
                SetProperty(ref password, value);
			}
			get => password;
		}

		public bool LoadingSpinnerVisible
		{
			get => loadingSpinnerVisible;
            set => SetProperty(ref loadingSpinnerVisible, value);
		}
	}
}
