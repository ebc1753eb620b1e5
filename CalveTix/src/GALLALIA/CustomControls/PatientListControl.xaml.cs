/*
 * A StackLayout whose children come from its XAML markup, which is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.ListView.XForms;
using System.Runtime.CompilerServices;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;


namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PatientListControl : StackLayout
	{
        public PatientListControl ()
		{
			// Loads the compiled XAML children; without this call the layout stays empty.
			InitializeComponent ();
		}
	}
}
