using CalveTix.ViewModels.Login;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterPage : ContentPage
    {
        /// <summary>
        /// Pushed modally from the login page; Back pops it.
        /// </summary>
        public RegisterPage()
        {
            InitializeComponent();
            BindingContext = new RegisterPageViewModel();
        }
    }
}
