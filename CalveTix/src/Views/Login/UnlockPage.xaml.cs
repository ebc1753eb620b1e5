using CalveTix.ViewModels.Login;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class UnlockPage : ContentPage
    {
        /// <summary>
        /// Pushed modally over the shell: after a restored session (false) and when a running
        /// session is locked (true).
        /// </summary>
        public UnlockPage(bool sessionLocked)
        {
            InitializeComponent();
            BindingContext = new UnlockPageViewModel();
        }

        /// <summary>
        /// The lock is left only by unlocking or logging out, not by the back button.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            return true;
        }
    }
}
