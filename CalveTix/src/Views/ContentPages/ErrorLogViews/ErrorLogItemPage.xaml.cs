/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.ErrorLogViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ErrorLogItemPage : ContentPage
    {
        public ErrorLogItemPage()
        {
            // Builds the controls declared in the page's XAML; without it the page stays empty.
            InitializeComponent();
        }
    }
}
