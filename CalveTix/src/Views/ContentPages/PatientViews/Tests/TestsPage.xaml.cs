/*
 * Shows a patient's tests, bound to the view model the caller supplies; a tap on a row's mismatch
 * element opens a popup built from that row and the page's patient.
 */
using System;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Models.Tests;
using CalveTix.ViewModels.ContentPages.PatientViewModels.Tests;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.Views.ContentPages.PatientViews.Tests
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TestsPage : ContentPage
    {
        public TestsPage(TestsPageViewModel viewModel)
        {
            InitializeComponent();
            BindingContext = viewModel;
        }

        /// <summary>
        /// Compares the patient with the one named on the tapped row, field by field.
        /// </summary>
        private void OnMismatchTapped(object sender, EventArgs e)
        {
            // The sender sits inside the row's template, so its binding context is the row's
            // RequestResultItem.
            var item = (RequestResultItem)((BindableObject)sender).BindingContext;
            var viewModel = (TestsPageViewModel)BindingContext;
            PopupHelper.GeneralPopUp(new MismatchPopupPage(new MismatchPopupPageViewModel(viewModel.MatchingPatient, item.MatchingPatient)));
        }
    }
}
