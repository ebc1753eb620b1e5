/*
 * A Xamarin.Forms view whose layout is built from XAML compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AdmissionDetailsControl : ContentView
    {
        public AdmissionDetailsControl()
        {
            // Builds the XAML-defined content; without this call the view shows nothing.
            InitializeComponent();
        }
    }
}
