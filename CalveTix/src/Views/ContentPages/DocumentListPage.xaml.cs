/*
 * Hosts the document list, bound to the view model its caller supplies; the page itself holds no
 * state.
 */
using CalveTix.ViewModels.ContentPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DocumentListPage : ContentPage
    {
        public DocumentListPage(DocumentListPageViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }
    }
}
