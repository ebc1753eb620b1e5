/*
 * Loads the page's compiled XAML layout, then binds it to a new ExternalErrorLogPageViewModel that
 * supplies the page's data.
 */
using CalveTix.GALLALIA.Behaviors;
using CalveTix.Utility;
using CalveTix.ViewModels.ContentPages.ErrorLogViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
namespace CalveTix.Views.ContentPages.ErrorLogViews {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ExternalErrorLogPage : ContentPage {
        public ExternalErrorLogPage() {
            InitializeComponent();
            // Each page instance creates its own view model, so two open copies of this page share
            // no binding state.
            BindingContext = new ExternalErrorLogPageViewModel();
        }
    }
}
