/*
 * Displays a test result's details and opens a sign-off popup when clicked. The page supplies
 * Result, CurrentPatient and SignOffHandler as bindable properties. The click handler passes
 * Result and the handler to the popup's view model, which receives the handler.
 */
using System;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Models;
using CalveTix.Models.Tests;
using CalveTix.ViewModels.ContentPages.Popups;
using CalveTix.Views.ContentPages.PatientViews.Tests;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    /// <summary>
    /// The result's own details as the results service holds them, with the sign-off entry point.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WRRSDemographicsControl : ContentView
    {
        /// <summary>
        /// No default is given, so the handler, like Result and CurrentPatient, stays null until
        /// the page sets it.
        /// </summary>
        public static readonly BindableProperty SignOffHandlerProperty = BindableProperty.Create(nameof(SignOffHandler), typeof(EventHandler<GeneralEventArgs>), typeof(WRRSDemographicsControl));
        public static readonly BindableProperty ResultProperty = BindableProperty.Create(nameof(Result), typeof(TestResult), typeof(WRRSDemographicsControl));
        public static readonly BindableProperty CurrentPatientProperty = BindableProperty.Create(nameof(CurrentPatient), typeof(Patient), typeof(WRRSDemographicsControl));

        public EventHandler<GeneralEventArgs> SignOffHandler
        {
            get => (EventHandler<GeneralEventArgs>)GetValue(SignOffHandlerProperty);
            set => SetValue(SignOffHandlerProperty, value);
        }

        public TestResult Result
        {
            get => (TestResult)GetValue(ResultProperty);
            set => SetValue(ResultProperty, value);
        }

        public Patient CurrentPatient
        {
            get => (Patient)GetValue(CurrentPatientProperty);
            set => SetValue(CurrentPatientProperty, value);
        }

        public WRRSDemographicsControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The handler runs after a successful sign-off, so the page behind reloads.
        /// </summary>
        private void OnSignOffClicked(object sender, EventArgs e)
        {
            // Result and SignOffHandler are read at click time, so the popup gets whatever values
            // are bound then, null included.
            PopupHelper.GeneralPopUp(new SignOffPopupPage(new SignOffPopupPageViewModel(Result, SignOffHandler)));
        }
    }
}
