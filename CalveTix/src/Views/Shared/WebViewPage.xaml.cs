using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.Shared
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebViewPage : ContentPage
    {
        /// <summary>
        /// Opened inside the shell, which sets the WebViewPageViewModel as BindingContext.
        /// </summary>
        public WebViewPage()
        {
            InitializeComponent();
        }
    }
}
