/*
 * Code-behind for a XAML page compiled at build time, whose constructor only loads the markup.
 */
using Xamarin.Forms.Xaml;
using Xamarin.Forms;
using CalveTix.ViewModels;

namespace CalveTix.Views.ContentPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationTimesPage : ContentPage
    {
        public NotificationTimesPage()
        {
            // Builds the page's controls from its XAML, so any x:Name fields stay null until this
            // runs.
            InitializeComponent();
        }
    }
}
