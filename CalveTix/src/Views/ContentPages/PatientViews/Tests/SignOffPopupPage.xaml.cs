/*
 * Shows a popup page built from compiled XAML, with its bindings reading from the sign-off view
 * model the caller passes in.
 */
using Xamarin.Forms;

using Xamarin.Forms.Xaml;

using CalveTix.ViewModels.ContentPages.Popups;

namespace CalveTix.Views.ContentPages.PatientViews.Tests
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignOffPopupPage : Rg.Plugins.Popup.Pages.PopupPage
    {
        public SignOffPopupPage(SignOffPopupPageViewModel viewModel)
        {
            InitializeComponent();
            // Set after InitializeComponent so the bindings that the XAML creates resolve against
            // this view model.
            BindingContext = viewModel;
        }
    }
}
