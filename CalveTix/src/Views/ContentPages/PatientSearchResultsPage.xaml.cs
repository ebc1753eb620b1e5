using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientSearchResultsPage : ContentPage
    {
        /// <summary>
        /// Opened inside the shell, which sets the PatientSearchResultsPageViewModel as
        /// BindingContext; the list control binds to it.
        /// </summary>
        public PatientSearchResultsPage()
        {
            InitializeComponent();
        }
    }
}
