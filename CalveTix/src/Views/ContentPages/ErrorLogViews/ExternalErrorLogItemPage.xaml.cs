/*
 * Shows a single external error log entry by wrapping the given ErrorLog in a view model that the
 * page's XAML bindings read.
 */
using CalveTix.Models.PhoneDatabase;
using CalveTix.ViewModels.ContentPages.ErrorLogViewModels;
using Xamarin.Forms;

namespace CalveTix.Views.ContentPages.ErrorLogViews
{
    public partial class ExternalErrorLogItemPage : ContentPage
    {
        public ExternalErrorLogItemPage(ErrorLog errorLog)
        {
            InitializeComponent();
            // Each page gets its own view model built from the log passed in.
            BindingContext = new ExternalErrorLogItemPageViewModel(errorLog);
        }
    }
}
