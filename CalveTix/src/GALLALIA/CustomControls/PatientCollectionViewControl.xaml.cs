/*
 * A stack layout control whose content is declared in XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CalveTix.GALLALIA;

namespace CalveTix.GALLALIA.CustomControls
{
    public partial class PatientCollectionViewControl : StackLayout
    {
        public PatientCollectionViewControl()
        {
            // Loads the layout's children from the XAML markup.
            InitializeComponent();
        }
    }
}
