/*
 * Xamarin.Forms page that loads its XAML-defined layout, then binds it to a new error-log view
 * model.
 */
using CalveTix.ViewModels.ContentPages.ErrorLogViewModels;

using Xamarin.Forms;


namespace CalveTix.Views.ContentPages.ErrorLogViews
{
    public partial class ErrorLogPage : ContentPage
    {
        public ErrorLogPage()
        {
            InitializeComponent();

            // Each page creates its own view model, which the XAML bindings resolve against.
            BindingContext = new ErrorLogPageViewModel();
        }
    }
}
