/*
 * Backs a popup that compares two patient records, one held as PASPatient and one as
 * ResultPatient. On construction it stores whichever records are non-null and computes a match
 * percentage through PatientMatcher. It then sets one highlight colour per demographic field,
 * turning the field red where the two records differ. It calls Rotation once and hooks device
 * display changes for later updates. CloseCommand dismisses the popup by popping the top of the
 * popup navigation stack.
 */
using Rg.Plugins.Popup.Services;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Utility.Matching;
using CalveTix.Utility.Matching.PatientDemographics;
using CalveTix.ViewModels.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels.Tests
{
	public class MismatchPopupPageViewModel : GeneralViewModel
	{
		#region Fields

		private PatientData _resultPatient;

		private PatientData _pasPatient;

		private decimal _percentageMatch;

		private Color _highlightForename;

		private Color _highlightSurname;

		private Color _highlightHopitalNo;

		private Color _highlightNhsNo;

		private Color _highlightDob;

		private Color _highlightGender;

		private Color _highlightAddressLines;

		private Color _highlightPostcode;

		#endregion Fields

		#region Constructors

		public MismatchPopupPageViewModel(PatientData pasPatient, PatientData resultPatient)
		{
			Rotation();
			// Display changes after the popup opens reach OnMainDisplayInfoChanged through this
			// subscription.
			DeviceDisplay.MainDisplayInfoChanged += OnMainDisplayInfoChanged;

			// Null records are skipped and the properties stay null; SetPercentageMatch and
			// HighlightMismatch both check for that.
			if (pasPatient != null)
			{
				PASPatient = pasPatient;
			}

			if (resultPatient != null)
			{
				ResultPatient = resultPatient;
			}

			SetPercentageMatch();

			HighlightMismatch();
		}

		#endregion Constructors

		#region Properties

		public override string PageName => "Mismatch Popup";

		public PatientData ResultPatient
		{
			get => _resultPatient;
			set => SetProperty(ref _resultPatient, value);
		}

		public PatientData PASPatient
		{
			get => _pasPatient;
			set => SetProperty(ref _pasPatient, value);
		}

		public decimal PercentageMatch
		{
			get => _percentageMatch;
			set => SetProperty(ref _percentageMatch, value);
		}

		/// <summary>
		/// PopAsync(true) animates the removal of the topmost popup.
		/// </summary>
		public ICommand CloseCommand => new Command(async () => await PopupNavigation.Instance.PopAsync(true));

		private void SetPercentageMatch()
		{
			// If either record is missing, the percentage is set to minus one instead of being
			// computed.
			if (PASPatient == null || ResultPatient == null)
			{
				PercentageMatch = decimal.MinusOne;
				return;
			}

			PatientMatcher matcher = new PatientMatcher();
			PercentageMatch = matcher.CalculateMatchProbability(PASPatient, ResultPatient);
		}

		#endregion Properties

		/* HIGHLIGHT MISMATCHES */

		#region Properties

		public Color HighlightForename
		{
			get => _highlightForename;
			set => SetProperty(ref _highlightForename, value);
		}

		public Color HighlightSurname
		{
			get => _highlightSurname;
			set => SetProperty(ref _highlightSurname, value);
		}

		public Color HighlightHospitalNo
		{
			get => _highlightHopitalNo;
			set => SetProperty(ref _highlightHopitalNo, value);
		}

		public Color HighlightNhsNo
		{
			get => _highlightNhsNo;
			set => SetProperty(ref _highlightNhsNo, value);
		}

		public Color HighlightDob
		{
			get => _highlightDob;
			set => SetProperty(ref _highlightDob, value);
		}

		public Color HighlightGender
		{
			get => _highlightGender;
			set => SetProperty(ref _highlightGender, value);
		}

		public Color HighlightAddressLines
		{
			get => _highlightAddressLines;
			set => SetProperty(ref _highlightAddressLines, value);
		}

		public Color HighlightPostcode
		{
			get => _highlightPostcode;
			set => SetProperty(ref _highlightPostcode, value);
		}

		#endregion Properties

		#region Functions

		/// <summary>
		/// Public, so it can be rerun. It first resets every field to the "DorleVioBlue"
		/// application resource, so a field turned red earlier returns to that colour once it
		/// matches.
		/// </summary>
		public void HighlightMismatch()
		{
			HighlightForename = (Color) Application.Current.Resources["DorleVioBlue"];
			HighlightSurname = (Color) Application.Current.Resources["DorleVioBlue"];
			HighlightHospitalNo = (Color) Application.Current.Resources["DorleVioBlue"];
			HighlightNhsNo = (Color) Application.Current.Resources["DorleVioBlue"];
			HighlightDob = (Color) Application.Current.Resources["DorleVioBlue"];
			HighlightGender = (Color) Application.Current.Resources["DorleVioBlue"];
			HighlightAddressLines = (Color)Application.Current.Resources["DorleVioBlue"];
			HighlightPostcode = (Color) Application.Current.Resources["DorleVioBlue"];

			// With a record missing, every field keeps the resource colour and none is marked as
			// mismatched.
			if (PASPatient == null || ResultPatient == null)
			{
				return;
			}

			// Fields are compared with !=, so for string fields any difference, including case or
			// spacing, marks the field red.
			if (PASPatient.Forenames != ResultPatient.Forenames)
			{
				HighlightForename = Color.Red;
			}
			if (PASPatient.Lastname != ResultPatient.Lastname)
			{
				HighlightSurname = Color.Red;
			}
			if (PASPatient.HospitalNumber != ResultPatient.HospitalNumber)
			{
				HighlightHospitalNo = Color.Red;
			}
			if (PASPatient.NhsNumber != ResultPatient.NhsNumber)
			{
				HighlightNhsNo = Color.Red;
			}
			// Gender is judged by GenderMatcher instead of direct comparison; any score other than
			// exactly 1 counts as a mismatch.
			var matcher = new GenderMatcher(PASPatient.Gender, ResultPatient.Gender);
			if (matcher.CalculateScore() != 1)
			{
				HighlightGender = Color.Red;
			}
			if (PASPatient.Dob != ResultPatient.Dob)
			{
				HighlightDob = Color.Red;
			}
			if (PASPatient.AddressLines != ResultPatient.AddressLines)
			{
				HighlightAddressLines = Color.Red;
			}
			if (PASPatient.Postcode != ResultPatient.Postcode)
			{
				HighlightPostcode = Color.Red;
			}
		}

		#endregion Functions
	}
}
