/*
 * Displays an alert as a popup page whose XAML controls take their bindings from the view model
 * passed to the constructor.
 */
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Xaml;
using CalveTix.ViewModels.ContentPages.Popups;

namespace CalveTix.Views.ContentPages.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AlertPopupPage : PopupPage
	{
		public AlertPopupPage (PopupPageViewModel viewModel)
        {
			InitializeComponent();
			BindingContext = viewModel; 
		}
	}
}
