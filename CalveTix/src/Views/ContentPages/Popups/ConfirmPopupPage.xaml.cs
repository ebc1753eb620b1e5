/*
 * Popup page that loads its XAML layout and binds it to the supplied confirmation view model.
 */
using Rg.Plugins.Popup.Pages;
using CalveTix.ViewModels.ContentPages.Popups;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.Popups
{
    public partial class ConfirmationPopupPage : PopupPage
	{
        public ConfirmationPopupPage (ConfirmationPopupPageViewModel viewModel)
		{
			InitializeComponent();
			// Bindings declared in the XAML resolve against this view model.
			BindingContext = viewModel;
		}
	}
}
