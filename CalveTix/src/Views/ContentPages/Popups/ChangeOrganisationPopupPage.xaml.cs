using CalveTix.Models;
using CalveTix.Models.PhoneDatabase;
using CalveTix.ViewModels.ContentPages.Popups;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.Popups
{
	[XamlCompilation ( XamlCompilationOptions.Compile )]
	public partial class ChangeOrganisationPopupPage : Rg.Plugins.Popup.Pages.PopupPage
	{
		/// <summary>
		/// The config carries the user's health boards, the current one, the title and the
		/// handler that is told which board was chosen.
		/// </summary>
		public ChangeOrganisationPopupPage ( ChooseItemConfig<HealthBoard> config )
		{
			InitializeComponent ();
			BindingContext = new ChangeOrganisationViewModel ( config );
		}
	}
}
