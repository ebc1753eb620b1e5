/*
 * Code-behind for a Xamarin.Forms page; its only logic here is building the XAML-declared layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages
{
	[global::Xamarin.Forms.Xaml.XamlCompilationAttribute(global::Xamarin.Forms.Xaml.XamlCompilationOptions.Compile)]
	public partial class FilterDocumentsPage : ContentPage
	{	
        /// <summary>
        /// InitializeComponent, generated from the XAML, creates the page's controls; without it
        /// the page stays empty.
        /// </summary>
        public FilterDocumentsPage () => InitializeComponent ();
    }
}
