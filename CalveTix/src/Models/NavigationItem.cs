/*
 * Pairs a Xamarin.Forms page with the view model that backs it, so both can be kept together as
 * one navigation entry.
 */
using Xamarin.Forms;
using CalveTix.ViewModels.Shared;

namespace CalveTix.Models
{
    public class NavigationItem
    {
        public ContentPage Page { get; set; }
        public GeneralViewModel ViewModel { get; set; }

        public NavigationItem(ContentPage page, GeneralViewModel viewModel)
        {
            Page = page;
            ViewModel = viewModel;
        }

    }
}
