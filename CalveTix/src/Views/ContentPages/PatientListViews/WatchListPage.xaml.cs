/*
 * Code-behind for a XAML page compiled at build time, adding no behaviour beyond loading that
 * markup.
 */
using CalveTix.GALLALIA.CustomControls;
using CalveTix.Utility;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientListViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WatchListPage : ContentPage
    {
        // -------------------------------------------------
        #region Constructor
        public WatchListPage()
        {
            // Builds the page's XAML-declared controls; named elements stay null until this
            // returns.
            InitializeComponent();
        }
        #endregion

        // -------------------------------------------------
        #region Methods
        #endregion
    }
}
