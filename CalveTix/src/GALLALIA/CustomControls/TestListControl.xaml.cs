/*
 * Code-behind for a reusable Xamarin.Forms view whose layout is defined in compiled XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilationAttribute(XamlCompilationOptions.Compile)]
    public partial class TestListControl : ContentView
    {
        public TestListControl()
        {
            // Builds the markup-defined child elements; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
