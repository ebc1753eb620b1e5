/*
 * A StackLayout-based control whose children are declared in XAML, compiled at build time per the
 * attribute; the code shown only loads that markup.
 */
using Component.Core.Abstractions;
using Component.Core.Entity.UnitOfWork;
using Component.Core.EntityFramework;
using Component.Core.Models;
using Component.Core.Models.CoreDb;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CalveTix.AzureAD;
using CalveTix.GALLALIA.CustomControls.Helpers;
using CalveTix.GALLALIA.ViewModels;
using Component.Core.Models.CoreDb.EMPI;
using static CalveTix.GALLALIA.Helpers.ApiRequestHelpers;
using static CalveTix.GALLALIA.Helpers.ConnectionHelpers;

namespace CalveTix.GALLALIA.CustomControls 
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class EMPIPatientListControl: StackLayout
    {
        public EMPIPatientListControl ()
        {
            // Builds the XAML-declared children; named elements stay unset until this runs.
            InitializeComponent();
        }
    }
}
