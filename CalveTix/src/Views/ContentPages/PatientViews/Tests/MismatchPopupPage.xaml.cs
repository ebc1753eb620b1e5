/*
 * Popup page that builds its XAML layout and binds it to a view model supplied by the caller.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;

using CalveTix.ViewModels.ContentPages.PatientViewModels.Tests;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientViews.Tests
{
    public partial class MismatchPopupPage : PopupPage
    {
        public MismatchPopupPage(MismatchPopupPageViewModel viewModel)
        {
            InitializeComponent();

            // Child elements built by InitializeComponent inherit this context for their bindings.
            BindingContext = viewModel;
        }
    }
}
