using CalveTix.ViewModels.ContentPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages
{
    /// <summary>
    /// The all-Wales eMPI panel of the find patient carousel: search by NHS number, or by
    /// forename, surname and date of birth.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FindPatientPageAllWales : ContentView
    {
        public FindPatientPageAllWales(FindPatientPageViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }
    }
}
