using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FindPatientPage : ContentPage
    {
        /// <summary>
        /// Opened inside the shell, which sets the FindPatientPageViewModel as BindingContext; the
        /// carousel shows the view model's local PAS and all-Wales search views.
        /// </summary>
        public FindPatientPage()
        {
            InitializeComponent();
        }
    }
}
