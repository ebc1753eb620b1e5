/*
 * Partial Xamarin.Forms page class whose constructor only builds the layout declared in its XAML.
 */
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CalveTix.Views.ContentPages.PatientListViews
{
    public partial class PatientsPage : ContentPage
    {
        public PatientsPage()
        {
            InitializeComponent();
        }
    }
}
