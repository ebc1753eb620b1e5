/*
 * Xamarin.Forms page whose content is built from its XAML.
 */
using Xamarin.Forms;

namespace CalveTix.Views.ContentPages
{
    public partial class SettingsPage : ContentPage
    {
        public SettingsPage()
        {
            // Must run before any XAML-named element is used.
            InitializeComponent();
        }
    }
}
