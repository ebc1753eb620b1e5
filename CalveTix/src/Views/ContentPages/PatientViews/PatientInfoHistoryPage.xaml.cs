using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientInfoHistoryPage : ContentPage
    {
        /// <summary>
        /// The caller opens this page with its PatientInfoHistoryPageViewModel, which becomes the binding context.
        /// </summary>
        public PatientInfoHistoryPage()
        {
            InitializeComponent();
        }
    }
}
