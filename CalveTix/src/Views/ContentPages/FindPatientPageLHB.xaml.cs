using CalveTix.ViewModels.ContentPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages
{
    /// <summary>
    /// The local PAS panel of the find patient carousel: search by NHS number or, after "No NHS
    /// Number?", by hospital number.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FindPatientPageLHB : ContentView
    {
        public FindPatientPageLHB(FindPatientPageViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }
    }
}
