using CalveTix.ViewModels.Login;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPage : ContentPage
    {
        private string _errorMessage;
        private readonly string _errorHeading;

        /// <summary>
        /// The message and heading tell why the user was sent here (a logout for an expired
        /// session, for example); both are null for a plain start or logout.
        /// </summary>
        public LoginPage(string errorMessage, string errorHeading)
        {
            InitializeComponent();
            BindingContext = new LoginPageViewModel();

            _errorMessage = errorMessage;
            _errorHeading = errorHeading;
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();

            // The reason is shown once, the first time the page appears.
            if (_errorMessage == null)
                return;

            ((LoginPageViewModel)BindingContext).ShowErrorMessage(_errorMessage, _errorHeading);
            _errorMessage = null;
        }
    }
}
