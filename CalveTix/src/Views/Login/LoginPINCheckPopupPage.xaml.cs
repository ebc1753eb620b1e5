/*
 * Shows a popup page built from its compiled XAML and binds it to the view model passed to the
 * constructor.
 */
using Rg.Plugins.Popup.Pages;
using CalveTix.ViewModels.Login;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.Login
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginPINCheckPopupPage : PopupPage
    {
        public LoginPINCheckPopupPage(LoginPINCheckPopupPageViewModel viewModel)
        {
            InitializeComponent();
            // Assigned after InitializeComponent, so the bindings declared in XAML resolve against
            // this view model.
            BindingContext = viewModel;
        }
    }
}
