using CalveTix.ViewModels.Login;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadingPage : ContentPage
    {
        /// <summary>
        /// The view model starts restoring the stored session as it is built, and replaces this
        /// page with the login page or the shell.
        /// </summary>
        public LoadingPage()
        {
            InitializeComponent();
            BindingContext = new LoadingPageViewModel();
        }
    }
}
