/*
 * Builds a StackLayout-based control whose children come from compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CalveTix.GALLALIA.Behaviors;
using Xamarin.Essentials;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EMPIPatientListControl : StackLayout
    {
        public EMPIPatientListControl ()
        {
            // Loads the children declared in the XAML; without this call the layout stays empty.
            InitializeComponent ();
        }
    }
}
