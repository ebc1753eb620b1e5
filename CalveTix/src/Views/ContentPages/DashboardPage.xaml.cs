using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DashboardPage : ContentPage
    {
        /// <summary>
        /// Opened inside the shell, which sets the DashboardPageViewModel as BindingContext.
        /// </summary>
        public DashboardPage()
        {
            InitializeComponent();
        }
    }
}
