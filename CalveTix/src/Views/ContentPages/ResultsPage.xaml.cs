/*
 * Code-behind for a Xamarin.Forms page whose content comes from XAML.
 */
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages {
	public partial class ResultsPage : global::Xamarin.Forms.ContentPage
	{
		public ResultsPage()
		{
			// Builds the XAML-declared controls; named elements are null until this runs.
			InitializeComponent();
		}
	}
}
