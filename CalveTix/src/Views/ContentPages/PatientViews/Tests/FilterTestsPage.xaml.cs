/*
 * Code-behind for a Xamarin.Forms content page whose constructor only loads its XAML-defined
 * layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientViews.Tests
{
    public partial class FilterTestsPage : ContentPage
    {
        public FilterTestsPage()
        {
            InitializeComponent();
        }
    }
}
