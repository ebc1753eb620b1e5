/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NotificationSettingsPage : ContentPage
    {
        public NotificationSettingsPage()
        {
            // Loads the controls declared in XAML; without this call the page stays empty.
            InitializeComponent();
        }
    }
}
