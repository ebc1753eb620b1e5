/*
 * Shows a compiled-XAML popup whose bindings resolve against the support view model the caller
 * supplies.
 */
using CalveTix.ViewModels.ContentPages.Popups;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ContactSupportPopupPage : PopupPage
    {
        public ContactSupportPopupPage(SupportPopupPageViewModel viewModel)
        {
            InitializeComponent();
            // Set after InitializeComponent, so the XAML-created elements exist and inherit this
            // context.
            BindingContext = viewModel;
        }
    }
}
