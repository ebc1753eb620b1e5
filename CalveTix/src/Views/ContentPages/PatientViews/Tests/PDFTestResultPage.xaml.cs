using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientViews.Tests
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PDFTestResultPage : ContentPage
    {
        /// <summary>
        /// The caller opens this page with its PDFTestResultPageViewModel, which becomes the binding context.
        /// </summary>
        public PDFTestResultPage()
        {
            InitializeComponent();
        }
    }
}
