/*
 * Code-behind for a Xamarin.Forms content page whose constructor builds the layout declared in its
 * XAML, which is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using CalveTix.GALLALIA.CustomControls;
using CalveTix.GALLALIA.Behaviors;

namespace CalveTix.Views.ContentPages.PatientViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReadOnlyPatientPage : ContentPage
    {
        public ReadOnlyPatientPage()
        {
            // Named XAML elements stay null until this generated call builds them, so any later
            // constructor code must come after it.
            InitializeComponent();
        }
    }
}
