/*
 * Gives the XAML-backed StackLayout its parameterless constructor, which builds the layout
 * compiled from its XAML.
 */
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Interfaces;
using CalveTix.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PatientListControl : StackLayout
    {
        #region Constructor
        public PatientListControl()
        {
            // Creates the children declared in XAML; code that uses named elements must run after
            // this call.
            InitializeComponent();
        }
        #endregion
    }
}
