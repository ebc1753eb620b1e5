/*
 * A Xamarin.Forms page whose layout is declared in its paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.Shared
{
    public partial class LongPickerPage : ContentPage
    {
        public LongPickerPage()
        {
            // Builds the XAML-defined controls, which cannot be used before this call.
            InitializeComponent();
        }
    }
}
