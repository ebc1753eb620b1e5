using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ToDoListPage : ContentPage
    {
        /// <summary>
        /// The caller opens this page with its ToDoListPageViewModel, which becomes the binding context.
        /// </summary>
        public ToDoListPage()
        {
            InitializeComponent();
        }
    }
}
