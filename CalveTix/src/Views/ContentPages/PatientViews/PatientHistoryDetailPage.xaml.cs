/*
 * Code-behind for a Xamarin.Forms page whose XAML layout is compiled at build time; it adds no
 * logic.
 */
using CalveTix.GALLALIA.Behaviors;
using CalveTix.ViewModels.ContentPages.PatientViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientHistoryDetailPage : ContentPage
    {
        public PatientHistoryDetailPage()
        {
            // Builds the controls declared in the paired XAML, so they exist only after this call.
            InitializeComponent();
        }
    }
}
