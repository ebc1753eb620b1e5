using CalveTix.ViewModels.ContentPages.Popups;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.Popups
{
	[XamlCompilation ( XamlCompilationOptions.Compile )]
	public partial class HistoryPopupPage : Rg.Plugins.Popup.Pages.PopupPage
	{
		public HistoryPopupPage ( HistoryPopupPageViewModel viewModel )
		{
			InitializeComponent ();
			// Picking a row opens that patient; Close dismisses every popup.
			BindingContext = viewModel;
		}
	}
}
