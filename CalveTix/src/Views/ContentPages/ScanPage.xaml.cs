/*
 * Shows a scan screen as a popup page whose compiled XAML layout is loaded first and then bound to
 * the supplied view model.
 */
using Rg.Plugins.Popup.Pages;
using CalveTix.ViewModels.ContentPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ScanPage : PopupPage
    {
        public ScanPage(ScanViewModel viewModel)
        {
            InitializeComponent();

            BindingContext = viewModel;
        }
    }
}
