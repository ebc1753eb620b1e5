/*
 * Builds the quick login page from its markup, then binds it to a new QuickLoginPageViewModel.
 */
namespace CalveTix.Views.Login {
    
    
    public partial class QuickLoginPage : global::Xamarin.Forms.ContentPage {

        public QuickLoginPage() {
            InitializeComponent();
            BindingContext = new ViewModels.Login.QuickLoginPageViewModel();
        }
    }
}
