/*
 * Displays patient information in a popup page whose XAML bindings read from a caller-supplied
 * view model.
 */
using Rg.Plugins.Popup.Pages;
using CalveTix.ViewModels.ContentPages.PatientViewModels;

namespace CalveTix.Views.ContentPages.PatientViews
{
    public partial class PatientInformationPopupPage : PopupPage
    {
        public PatientInformationPopupPage(PatientInformationPopupPageViewModel viewModel)
        {
            InitializeComponent();
            // Set after InitializeComponent, once the XAML elements exist, so their bindings
            // resolve against this view model.
            BindingContext = viewModel;
        }
    }
}
