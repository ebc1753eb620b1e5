/*
 * Code-behind for a compiled-XAML popup page that builds its layout and binds it to a
 * caller-supplied view model.
 */
using CalveTix.ViewModels.ContentPages.Popups;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.Popups
{
	[XamlCompilation ( XamlCompilationOptions.Compile )]
	public partial class InfectionControlPopupPage : Rg.Plugins.Popup.Pages.PopupPage
	{
		public InfectionControlPopupPage ( InfectionControlPopupViewModel viewModel )
		{
			InitializeComponent ();
			// The XAML bindings resolve against the view model passed to the constructor.
			BindingContext = viewModel;
		}
	}
}
