using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientPage : ContentPage
    {
        /// <summary>
        /// The caller opens this page with its PatientPageViewModel, which becomes the binding context.
        /// </summary>
        public PatientPage()
        {
            InitializeComponent();
        }
    }
}
