/*
 * A Xamarin.Forms view that shows an alert icon coloured by how closely two patient records match.
 * Every bindable property shares one change callback, which reads the current values and restyles
 * AlertIcon. The score is green at 0.92 or above, or the icon is hidden when HideWhenMatched is
 * set; it is yellow from 0.70, orange from 0.60 and red below that. Optional text, position and
 * size overrides are then copied onto the icon. PercentageMatch builds a new PatientMatcher on
 * each read, so one callback computes the score several times.
 */
using System.Globalization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CalveTix.Utility;
using CalveTix.Utility.Matching;
using CalveTix.Utility.Matching.PatientDemographics;

namespace CalveTix.GALLALIA.CustomControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MismatchIDControl : ContentView
    {
        /// <summary>
        /// While either patient is null, PercentageMatch is -1, which falls below 0.60, so the icon
        /// shows red until both records are bound.
        /// </summary>
        public static readonly BindableProperty PatientOneProperty =
            BindableProperty.Create(nameof(PatientOne), typeof(PatientData), typeof(MismatchIDControl), defaultValue: null, BindingMode.OneWay, propertyChanged: PatientPropertyChanged);

        public static readonly BindableProperty PatientTwoProperty =
            BindableProperty.Create(nameof(PatientTwo), typeof(PatientData), typeof(MismatchIDControl), defaultValue: null, BindingMode.OneWay, propertyChanged: PatientPropertyChanged);

        public static readonly BindableProperty DisplayPercentageTextProperty =
            BindableProperty.Create(nameof(DisplayPercentageText), typeof(bool), typeof(MismatchIDControl), defaultValue: false, BindingMode.OneWay, propertyChanged: PatientPropertyChanged);

        public static readonly BindableProperty HideWhenMatchedProperty =
            BindableProperty.Create(nameof(HideWhenMatched), typeof(bool), typeof(MismatchIDControl), defaultValue: false, BindingMode.OneWay, propertyChanged: PatientPropertyChanged);
                
        public static readonly BindableProperty IconHeightRequestProperty =
            BindableProperty.Create(nameof(IconHeightRequest), typeof(int), typeof(MismatchIDControl), defaultValue: 20, BindingMode.OneWay, propertyChanged: PatientPropertyChanged);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(MismatchIDControl), defaultValue: null, BindingMode.OneWay, propertyChanged: PatientPropertyChanged);               
                
        /// <summary>
        /// TextX, TextY and TextSize are nullable so that null means the icon's own value is left
        /// as it is.
        /// </summary>
        public static readonly BindableProperty TextXProperty =
            BindableProperty.Create(nameof(TextX), typeof(float?), typeof(MismatchIDControl), defaultValue: null, BindingMode.OneWay, propertyChanged: PatientPropertyChanged);

        public static readonly BindableProperty TextYProperty =
            BindableProperty.Create(nameof(TextY), typeof(float?), typeof(MismatchIDControl), defaultValue: null, BindingMode.OneWay, propertyChanged: PatientPropertyChanged);

        public static readonly BindableProperty TextSizeProperty =
            BindableProperty.Create(nameof(TextSize), typeof(float?), typeof(MismatchIDControl), defaultValue: null, BindingMode.OneWay, propertyChanged: PatientPropertyChanged);

        public PatientData PatientOne
        {
            get => (PatientData)GetValue(PatientOneProperty);
            set => SetValue(PatientOneProperty, value);
        }

        public PatientData PatientTwo
        {
            get => (PatientData)GetValue(PatientTwoProperty);
            set => SetValue(PatientTwoProperty, value);
        }

        public bool DisplayPercentageText
        {
            get => (bool)GetValue(DisplayPercentageTextProperty);
            set => SetValue(DisplayPercentageTextProperty, value);
        }

        public bool HideWhenMatched
        {
            get => (bool)GetValue(HideWhenMatchedProperty);
            set => SetValue(HideWhenMatchedProperty, value);
        }
                
        public int IconHeightRequest
        {
            get => (int)GetValue(IconHeightRequestProperty);
            set => SetValue(IconHeightRequestProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public float? TextX
        {
            get => (float?)GetValue(TextXProperty);
            set => SetValue(TextXProperty, value);
        }

        public float? TextY
        {
            get => (float?)GetValue(TextYProperty);
            set => SetValue(TextYProperty, value);
        }

        public float? TextSize
        {
            get => (float?)GetValue(TextSizeProperty);
            set => SetValue(TextSizeProperty, value);
        }

        /// <summary>
        /// Returns -1 when either patient is missing; otherwise it returns the matcher's score,
        /// which the callback compares against fractions such as 0.92 and 0.70.
        /// </summary>
        public decimal PercentageMatch
        {
            get
            {
                if (PatientOne == null || PatientTwo == null)
                    return -1;
                
                PatientMatcher patientMatcher = new PatientMatcher();
                return patientMatcher.CalculateMatchProbability(PatientOne, PatientTwo);
            }
        }

        public MismatchIDControl()
        {
            InitializeComponent();
        }
        
        /// <summary>
        /// This callback ignores oldValue and newValue and restyles from the control's current
        /// properties, because any one of the nine properties can trigger it. Setting PatientOne
        /// before PatientTwo runs it once with a score of -1.
        /// </summary>
        private static void PatientPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            MismatchIDControl mismatchIDControl = (MismatchIDControl)bindable;
            
            // For example, a score of 0.95 takes this branch: the icon is hidden or turned green,
            // and no later colour test matches it.
            if (mismatchIDControl.PercentageMatch >= 0.92m)
            {
                if (mismatchIDControl.HideWhenMatched)
                {
                    mismatchIDControl.AlertIcon.IsVisible = false;
                    // This early return also skips the text and position overrides. The icon stays
                    // hidden until a later callback, with a lower score or HideWhenMatched off,
                    // reaches the visibility reset.
                    return;
                }
                else
                {
                    // The colour keys must exist in the application's resource dictionary, because
                    // the indexer lookup has no fallback.
                    mismatchIDControl.AlertIcon.Colour = (Color)Application.Current.Resources["GALLALIAGreen"];
                }
            }
            // Visibility is reset here because an earlier callback may have hidden the icon.
            mismatchIDControl.AlertIcon.IsVisible = true;
            // The bands are closed at the bottom and open at the top: exactly 0.70 is yellow,
            // while 0.6999 falls through to orange.
            if (mismatchIDControl.PercentageMatch < 0.92m && mismatchIDControl.PercentageMatch >= 0.70m)
            {
                mismatchIDControl.AlertIcon.Colour = (Color)Application.Current.Resources["GALLALIAYellow"];
            }
            if (mismatchIDControl.PercentageMatch < 0.70m && mismatchIDControl.PercentageMatch >= 0.60m)
            {
                mismatchIDControl.AlertIcon.Colour = (Color)Application.Current.Resources["GALLALIAOrange"];
            }
            if (mismatchIDControl.PercentageMatch < 0.60m)
            {
                mismatchIDControl.AlertIcon.Colour = (Color)Application.Current.Resources["GALLALIARed"];
            }
            // The "0%" format multiplies by 100 and rounds, so 0.873 shows as "87%". Invariant
            // culture keeps the symbol placement the same on every device.
            if (mismatchIDControl.DisplayPercentageText)
            {
                mismatchIDControl.AlertIcon.Text = mismatchIDControl.PercentageMatch.ToString("0%", CultureInfo.InvariantCulture);
            }
            // Because it is assigned after the percentage, a non-empty Text replaces it. An empty
            // or null Text leaves whatever text the icon already has.
            if (!string.IsNullOrEmpty(mismatchIDControl.Text))
            {
                mismatchIDControl.AlertIcon.Text = mismatchIDControl.Text;
            }
            // An override is copied only when it has a value, so setting it back to null does not
            // restore the icon's earlier setting.
            if (mismatchIDControl.TextX.HasValue)
            {
                mismatchIDControl.AlertIcon.TextX = mismatchIDControl.TextX.Value;
            }
            if (mismatchIDControl.TextY.HasValue)
            {
                mismatchIDControl.AlertIcon.TextY = mismatchIDControl.TextY.Value;
            }
            if (mismatchIDControl.TextSize.HasValue)
            {
                mismatchIDControl.AlertIcon.TextSize = mismatchIDControl.TextSize.Value;
            }
        }
    }
}
