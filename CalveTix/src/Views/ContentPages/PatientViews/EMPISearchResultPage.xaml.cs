using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EMPISearchResultPage : ContentPage
    {
        /// <summary>
        /// Opened inside the shell, which sets the EMPISearchResultPageViewModel as
        /// BindingContext; the list control binds to it.
        /// </summary>
        public EMPISearchResultPage()
        {
            InitializeComponent();
        }
    }
}
