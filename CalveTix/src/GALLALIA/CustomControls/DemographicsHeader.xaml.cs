/*
 * A reusable header view that shows a patient's demographics and a tappable watch-list icon.
 * Setting Patient refills the labels, picks which icons are shown and rebinds the tap handler
 * through SetPatientDetails, while the two boolean properties only show or hide named child
 * elements. A tap recolours the icon from the patient's current flag and then runs the command
 * bound to WatchListHandler, if one is set.
 */
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.GALLALIA.Constants;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DemographicsHeader : ContentView
    {
        public static readonly BindableProperty WatchListHandlerProperty = BindableProperty.Create(nameof(WatchListHandler), typeof(ICommand), typeof(DemographicsHeader));
        /// <summary>
        /// Defaults to true, so admission details show unless a consumer sets false; the change
        /// callback applies the value to both the wide and the small layout.
        /// </summary>
        public static readonly BindableProperty ShowAdmissionDetailsProperty = BindableProperty.Create(nameof(ShowAdmissionDetails), typeof(bool), typeof(DemographicsHeader), true, propertyChanged: ShowAdmissionDetailsPropertyChanged);
        public static readonly BindableProperty ShowSignificantFindingDotProperty = BindableProperty.Create(nameof(ShowSignificantFindingDot), typeof(bool), typeof(DemographicsHeader), true, propertyChanged: ShowSignificantFindingDotPropertyChanged);
        /// <summary>
        /// The change callback runs for every new value, including null, and is what fills the
        /// view.
        /// </summary>
        public static readonly BindableProperty PatientProperty = BindableProperty.Create(nameof(PatientProperty), typeof(Patient), typeof(DemographicsHeader), propertyChanged: PatientPropertyChanged);

        public ICommand WatchListHandler
        {
            get => (ICommand)GetValue(WatchListHandlerProperty);
            set => SetValue(WatchListHandlerProperty, value);
        }

        public bool ShowAdmissionDetails
        {
            get => (bool)GetValue(ShowAdmissionDetailsProperty);
            set => SetValue(ShowAdmissionDetailsProperty, value);
        }

        public bool ShowSignificantFindingDot
        {
            get => (bool)GetValue(ShowSignificantFindingDotProperty);
            set => SetValue(ShowSignificantFindingDotProperty, value);
        }

        public Patient Patient
        {
            get => (Patient)GetValue(PatientProperty);
            set => SetValue(PatientProperty, value);
        }

        public DemographicsHeader()
        {
            InitializeComponent();
        }

        private static void ShowAdmissionDetailsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DemographicsHeader demographicsHeader = (DemographicsHeader)bindable;
            demographicsHeader.AdmissionDetailsWide.IsVisible = demographicsHeader.ShowAdmissionDetails;
            demographicsHeader.AdmissionDetailsSmallContainer.IsVisible = demographicsHeader.ShowAdmissionDetails;
        }

        private static void ShowSignificantFindingDotPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            DemographicsHeader demographicsHeader = (DemographicsHeader)bindable;
            demographicsHeader.SignificantFindingDot.IsVisible = demographicsHeader.ShowSignificantFindingDot;
        }

        private static void PatientPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var demographicsHeader = (DemographicsHeader)bindable;
            demographicsHeader.SetPatientDetails();
        }

        private void SetPatientDetails()
        {
            // A null patient leaves the previous labels in place but removes the tap handler, so
            // tapping the icon no longer runs WatchListChanged.
            if (Patient == null)
            {
                WatchListIcon.GestureRecognizers.Clear();
                return;
            }

            PatientName.Text = Patient.FormattedName;
            DateOfBirth.Text = Patient.FormattedDateOfBirth;
            // The date of death is formatted even for a living patient; its container is simply
            // hidden when IsDeceased is false.
            DateOfDeath.Text = Patient.DateOfDeath.ToString(DateTimeConstants.DateFormat);
            DateOfDeathContainer.IsVisible = Patient.IsDeceased;
            DisplayIDLabel.Text = Patient.DisplayIDType;
            DisplayID.Text = Patient.DisplayID;

            // Read-only patients get the not-in-local marker instead of the watch-list icon, so
            // exactly one of the two is visible.
            WatchListIcon.IsVisible = !Patient.ReadOnly;
            NotInLocalPAS.IsVisible = Patient.ReadOnly;

            SetWatchListColour(Patient.IsOnWatchList);

            // Clearing before adding keeps a single recognizer when Patient is assigned
            // repeatedly, instead of one per assignment.
            WatchListIcon.GestureRecognizers.Clear();
            WatchListIcon.GestureRecognizers.Add(new TapGestureRecognizer { Command = new Command(WatchListChanged) });
        }

        private void WatchListChanged()
        {
            // The icon flips from the patient's current flag without changing Patient itself; for
            // example, IsOnWatchList true gives the deactivated colour and the off icon. The
            // command is then executed with a null parameter.
            SetWatchListColour(!Patient.IsOnWatchList);
            WatchListHandler?.Execute(null);
        }

        private async void SetWatchListColour(bool isOnWatchList)
        {
            // Colour and icon id follow the same flag, and the colours are read from application
            // resources and cast to Color.
            WatchListIcon.Colour = isOnWatchList ? (Color)Application.Current.Resources["NHSWBlueLightBlue"] : (Color)Application.Current.Resources["NHSWatchListDeactivated"];
            WatchListIcon.ResourceId = isOnWatchList ? "CalveTix.Resources.Icons.WatchList.svg" : "CalveTix.Resources.Icons.WatchListOff.svg";
        }
    }
}
