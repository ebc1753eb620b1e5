/*
 * Popup page that builds its XAML-defined layout and binds it to a prompt view model supplied by
 * the caller.
 */
using Rg.Plugins.Popup.Pages;
using CalveTix.ViewModels.ContentPages.Popups;

namespace CalveTix.Views.ContentPages.Popups
{
    public partial class PromptPopupPage : PopupPage
    {
        public PromptPopupPage(PromptPopupPageViewModel viewModel)
        {
            InitializeComponent();

            // The caller's view model becomes the data source for this page's XAML bindings.
            BindingContext = viewModel;
        }
    }
}
