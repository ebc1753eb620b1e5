/*
 * A popup page whose compiled XAML layout binds to one of two view models, picked by which
 * constructor the caller uses.
 */
using Rg.Plugins.Popup.Pages;
using CalveTix.Effects;
using CalveTix.ViewModels.ContentPages.PatientViewModels;
using CalveTix.ViewModels.ContentPages.PatientViewModels.Tests;
using CalveTix.ViewModels.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Rg.Plugins.Popup.Services;
using Syncfusion.SfPdfViewer.XForms;


/**
....This pop-up is used to view the test reports.
**/

namespace CalveTix.Views.ContentPages.Popups
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PDFViewerPopupPage : PopupPage
	{
		public PDFViewerPopupPage (PDFViewerPageViewModel viewModel)
		{
			InitializeComponent ();
			// Child controls inherit this BindingContext unless they set their own, so the XAML
			// bindings read from the passed view model.
			this.BindingContext = viewModel;
		}


        /// <summary>
        /// Same setup with a different view model type, so the XAML bindings must resolve against
        /// either model.
        /// </summary>
        public PDFViewerPopupPage (PDFTestPopupPageViewModel viewModel)
        {
            InitializeComponent ();
            this.BindingContext = viewModel;
        }
	}
}
