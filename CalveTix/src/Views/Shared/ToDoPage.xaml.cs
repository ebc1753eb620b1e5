/*
 * Builds a page from compiled XAML and hides its to-do button grid when the page is not for a new
 * record.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CalveTix.GALLALIA.Behaviors;
using CalveTix.GALLALIA.Constants;

namespace CalveTix.Views.Shared
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ToDoPage : ContentPage
	{
		public ToDoPage (bool isNewRecord)
		{
			InitializeComponent();

            // For new records the grid keeps whatever visibility the XAML sets.
            if (!isNewRecord)
            {
                gridToDoButtons.IsVisible = false;
            }
        }
    }
}
