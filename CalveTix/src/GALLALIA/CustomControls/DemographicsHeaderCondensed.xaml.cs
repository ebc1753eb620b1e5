/*
 * Shows a patient's name, date of birth and display ID in a compact header, with a dot for
 * significant findings. Setting Patient runs a static change callback that copies three formatted
 * fields into labels. ShowSignificantFindingDot only toggles the dot's visibility. A null Patient
 * clears nothing, so the labels keep the previous patient's text.
 */
using CalveTix.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DemographicsHeaderCondensed : ContentView
    {
        /// <summary>
        /// The change callback runs only when the value actually changes, so assigning the same
        /// Patient instance again does not refresh the labels.
        /// </summary>
        public static readonly BindableProperty PatientProperty =
            BindableProperty.Create("PatientProperty", typeof(Patient), typeof(DemographicsHeaderCondensed), null, BindingMode.TwoWay, propertyChanged: PatientPropertyChanged);

        public Patient Patient
        {
            get { return (Patient)GetValue(PatientProperty); }
            set { SetValue(PatientProperty, value); }
        }

        /// <summary>
        /// The callback does not run for the default of true, so the dot keeps its XAML visibility
        /// until this property is explicitly changed.
        /// </summary>
        public static readonly BindableProperty ShowSignificantFindingDotProperty =
            BindableProperty.Create("ShowSignificantFindingDot", typeof(bool), typeof(DemographicsHeaderCondensed), true, BindingMode.TwoWay, propertyChanged: ShowSignificantFindingDotPropertyChanged);

        public bool ShowSignificantFindingDot
        {
            get { return (bool)GetValue(ShowSignificantFindingDotProperty); }
            set { SetValue(ShowSignificantFindingDotProperty, value); }
        }

        public DemographicsHeaderCondensed()
        {
            InitializeComponent();
        }

        private static void ShowSignificantFindingDotPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var control = (DemographicsHeaderCondensed)bindable;
            control.SignificantFindingDot.IsVisible = control.ShowSignificantFindingDot;
        }

        private static void PatientPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            ((DemographicsHeaderCondensed)bindable).SetPatientDetails();
        }

        private void SetPatientDetails()
        {
            if (Patient == null)
                return;

            SL_PatientName.Text = Patient.FormattedName;
            SL_DateOfBirth.Text = Patient.FormattedDateOfBirth;
            SL_DisplayID.Text = Patient.DisplayID;
        }
    }
}
