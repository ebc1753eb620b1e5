namespace CalveTix.Views.ContentPages.PatientViews.Tests
{
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    //This class calls the xaml file TestRadiologyRequestPage.xaml by the InitializeComponent command
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestRadiologyRequestPage : ContentPage
    {
        public TestRadiologyRequestPage()
        {
            // Builds the XAML layout; MainScroll and the headers exist only after this call.
            InitializeComponent();
        }
    }
}
