using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientViews.Tests
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestRequestPage : ContentPage
    {
        /// <summary>
        /// The caller opens this page with its TestRequestPageViewModel, which becomes the binding context.
        /// </summary>
        public TestRequestPage()
        {
            InitializeComponent();
        }
    }
}
