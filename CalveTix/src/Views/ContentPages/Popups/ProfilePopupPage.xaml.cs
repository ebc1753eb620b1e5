/*
 * Defines a popup page, built from compiled XAML, whose bindings read from a profile view model it
 * creates itself.
 */
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;
using CalveTix.ViewModels.ContentPages.Popups;

namespace CalveTix.Views.ContentPages.Popups
{
    [XamlCompilation (XamlCompilationOptions.Compile)]
    public partial class ProfilePopupPage : PopupPage
    {
        public ProfilePopupPage()
        {
            InitializeComponent();
            // A new view model per page instance keeps popups from sharing state.
            BindingContext = new ProfilePageViewModel();
        }
    }
}
