/*
 * View model for the Find Patient page. Users can search local patient records by NHS or hospital
 * number, typed or scanned, or search the eMPI by NHS number or by name and date of birth. Every
 * setter of a search field re-runs SearchDataValidation, which works out which eMPI search mode is
 * allowed and whether Search is enabled. Service calls report their outcome and timing through
 * App.OSHelper.MyResults or the returned task. The results then open a patient page, a list of
 * matches or the eMPI results page, passing PageTimer along. Carousel commands and page changes
 * swap the highlight colours between the local PAS and eMPI tabs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Interfaces;
using CalveTix.Utility;
using CalveTix.Views.ContentPages;
using CalveTix.Views.ContentPages.PatientListViews;
using CalveTix.Views.ContentPages.PatientViews;
using CalveTix.ViewModels.ContentPages.PatientViewModels;
using Xamarin.Forms;
using CalveTix.ViewModels.Shared;
using static CalveTix.GALLALIA.Helpers.PermissionsHelper;
using CalveTix.GALLALIA.Enums;
using CalveTix.Views;
using static CalveTix.GALLALIA.Helpers.ErrorHelper;
using static CalveTix.GALLALIA.Helpers.PopupHelper;
using static CalveTix.GALLALIA.Helpers.AsyncHelper;
using static CalveTix.GALLALIA.Helpers.FormatHelper;
using Tab = CalveTix.GALLALIA.Enums.Tab;

namespace CalveTix.ViewModels.ContentPages
{
    public class FindPatientPageViewModel : GeneralViewModel
    {
        /// <summary>
        /// The constructor sets the initial tab colours and then validates the empty form, which
        /// disables Search, before any binding reads the button state. With scanBarCode set, the
        /// scanner opens at once and its result is handled by SearchScan.
        /// </summary>
        public FindPatientPageViewModel(bool scanBarCode = false)
        {
            // Highlight the selected menu item
            ((CalveTixPage)Application.Current.MainPage).HighlightSelectedMenuItem(Tab.Find);

            //Set up the default visible pas page
            LocalPas();

            SearchDataValidation();

            //Open the patient scanner
            if (scanBarCode)
            {
                // SearchScan is passed as the callback, so a scanned code goes straight into
                // SearchForPatient, which infers its identifier type.
                PopupHelper.GeneralPopUp(new ScanPage(new ScanViewModel(SearchScan)) { CloseWhenBackgroundIsClicked = false }, animate: true);
            }

            // The carousel views are built last and assigned to the backing field, so no change
            // notification is raised while constructing. Each entry shares this view model.
            _contentViews = new ObservableCollection<CarouselViewHelper>();
            ContentViews.Add(new CarouselViewHelper()
            {
                Content = new FindPatientPageLHB(this),
                ViewModel = this
            });
            ContentViews.Add(new CarouselViewHelper()
            {
                Content = new FindPatientPageAllWales(this),
                ViewModel = this
            });
            ContentViews.Add(new CarouselViewHelper()
            {
                Content = new FindPatientPageLHB(this),
                ViewModel = this
            });
            ContentViews.Add(new CarouselViewHelper()
            {
                Content = new FindPatientPageAllWales(this),
                ViewModel = this
            });
        }

        #region Properties

        #region NHS Number/Encounter Number

        /// <summary>
        /// Starts true, so the NHS number entry is shown first. TogglePatientIdentifier flips it.
        /// </summary>
        bool _showNHSNumber = true;
        public bool ShowNHSNumber
        {
            get { return _showNHSNumber; }
            set { SetProperty(ref _showNHSNumber, value); }
        }

        /// <summary>
        /// Computed as the inverse of ShowNHSNumber, with no stored state of its own.
        /// </summary>
        public bool ShowHospitalNumber => !ShowNHSNumber;

        /// <summary>
        /// Raw text from the local-search entry. SearchNHSNumber strips spaces from a copy and
        /// leaves this value unchanged.
        /// </summary>
        public override string NHSNumberEntry { get; set; }

        public string HospitalNumberEntry { get; set; }

        #endregion

        #region  Buttons

        /// <summary>
        /// These two flags are set only by SearchDataValidation. They are not exclusive: with every
        /// field empty, both are true.
        /// </summary>
        bool _nHSSearchEnabled;
        public bool NHSSearchEnabled
        {
            get { return _nHSSearchEnabled; }
            set { SetProperty(ref _nHSSearchEnabled, value); }
        }
        bool _patientDataSearchEnabled;
        public bool PatientDataSearchEnabled
        {
            get { return _patientDataSearchEnabled; }
            set { SetProperty(ref _patientDataSearchEnabled, value); }
        }

        bool _searchEnabled;
        public bool SearchEnabled
        {
            get { return _searchEnabled; }
            set { SetProperty(ref _searchEnabled, value); }
        }


        /// <summary>
        /// Every search-field setter stores the value first and then revalidates, so the flags and
        /// Search button always reflect the latest input.
        /// </summary>
        string _nhsNumberSeach;
        public string NHSNumberSearch
        {
            get { return _nhsNumberSeach; }
            set
            {
                SetProperty(ref _nhsNumberSeach, value);

                //Validate the search
                SearchDataValidation();
            }
        }

        string _surname;
        public string Surname
        {
            get { return _surname; }
            set
            {
                SetProperty(ref _surname, value);

                //Validate the search
                SearchDataValidation();
            }
        }

        string _forename;
        public string Forename
        {
            get { return _forename; }
            set
            {
                SetProperty(ref _forename, value);

                //Validate the search
                SearchDataValidation();
            }
        }

        DateTime? _dob;
        public DateTime? DOB
        {
            get { return _dob; }
            set
            {
                SetProperty(ref _dob, value);

                //Validate the search
                SearchDataValidation();
            }
        }

        /// <summary>
        /// Read once from the app resources at construction. ScanBarcode later reassigns it.
        /// </summary>
        public Color BarcodeColour { get; set; } = (Color)Application.Current.Resources["GALLALIADarkGrey"];

        Color _localPasColourChange;
        public Color LocalPasColourChange
        {
            get { return _localPasColourChange; }
            set { SetProperty(ref _localPasColourChange, value); }
        }

        Color _empiColourChange;
        public Color EMPIColourChange
        {
            get { return _empiColourChange; }
            set { SetProperty(ref _empiColourChange, value); }
        }

        Style _searchButtonStyle;
        public Style SearchButtonStyle
        {
            get { return _searchButtonStyle; }
            set { SetProperty(ref _searchButtonStyle, value); }
        }
        #endregion


        /// <summary>
        /// Holds the carousel pages. CarouselViewItemChangedCommand dispatches on the view type
        /// inside each entry.
        /// </summary>
        ObservableCollection<CarouselViewHelper> _contentViews;
        public ObservableCollection<CarouselViewHelper> ContentViews
        {
            get { return _contentViews; }
            set { SetProperty(ref _contentViews, value); }
        }

        #endregion

        #region Commands
        #region NHS Number/Encouter Number
        /// <summary>
        /// Expression-bodied commands create a new Command instance on every read of the property.
        /// </summary>
        public ICommand ScanBarcodeCommand => new Command((sender) =>
        {
            // The command parameter must be an SVG, otherwise the cast throws.
            Highlight((SVG)sender);
            ScanBarcode();
        });

        public ICommand SearchNHSNumberCommand => new Command(SearchNHSNumber);
        public ICommand SearchHospitalNumberCommand => new Command(SearchHospitalNumber);

        /// <summary>
        /// Both commands run the same toggle, which swaps the visible entry and clears both
        /// entries.
        /// </summary>
        public ICommand NoNHSNumberCommand => new Command(TogglePatientIdentifier);
        public ICommand NoHospitalNumberCommand => new Command(TogglePatientIdentifier);

        /// <summary>
        /// The parameter must be the CarouselView itself, so that LocalPas can scroll it.
        /// </summary>
        public ICommand LocalPasCommand => new Command((sender) =>
        {
            LocalPas((CarouselView)sender);
        });

        public ICommand EMPICommand => new Command((sender) =>
        {
            EMPI((CarouselView)sender);
        });


        #endregion

        #region Button Commands
        public ICommand ClearSearchCommand => new Command(() =>
        {
            ClearSearch();
        });


        public ICommand SearchCommand => new Command(() =>
        {
            // Search may run both eMPI modes or neither, depending on the flags SearchEMPI
            // recomputes.
            SearchEMPI();
        });


        #endregion

        #region Carousel

        public ICommand CarouselViewItemChangedCommand => new Command<CarouselViewHelper>(
            (CarouselViewHelper item) =>
            {
                //Run any on view changed commands
                if (item == null)
                {
                    return;
                }
                // Matches on the fully qualified type name string. Renaming or moving either view
                // class makes this silently match nothing. It only recolours the tabs, without
                // scrolling, because the carousel is already on the new item.
                switch (item._content.GetType().FullName)
                {
                    case "CalveTix.Views.ContentPages.FindPatientPageLHB":
                        {
                            LocalPas();
                            break;
                        }
                    case "CalveTix.Views.ContentPages.FindPatientPageAllWales":
                        {
                            EMPI();
                            break;
                        }
                }

            });

        #endregion
        #endregion

        #region Functions

        public override string PageName => "Find Patient Page";

        #region Scan

        /// <summary>
        /// Scanner callback. e.Id is the decoded code, searched as either an NHS number or a
        /// hospital number.
        /// </summary>
        public void SearchScan(object sender, GeneralEventArgs e)
        {
            SearchForPatient(e.Id);
        }
        public async void ScanBarcode()
        {
            // App.Scanning is set before the camera check and cleared in the finally block once
            // the popup has been shown.
            App.Scanning = true;
            if (!await CheckCameraAvailable())
            {
                return;
            }
            LoadingSpinnerVisible = true;

            BarcodeColour = (Color)Application.Current.Resources["NWISDGreyLBlue"];

            try
            {
                // Any exception thrown while building or showing the scan popup is reported as a
                // scan error, and the spinner is cleared.
                PopupHelper.GeneralPopUp(new ScanPage(new ScanViewModel(SearchScan)) { CloseWhenBackgroundIsClicked = false }, animate: true);
            }
            catch
            {
                DisplayScanError();
            }
            finally
            {
                LoadingSpinnerVisible = false;
                App.Scanning = false;
            }
        }

        #endregion

        #region EMPI

        public void SearchEMPI()
        {
            // Recomputes the flags so the branch choice matches the current fields. If only the
            // NHS number is filled, just the first branch runs. If any demographic field is
            // filled, just the second runs.
            SearchDataValidation();

            //Search for patient using NHS number
            if (NHSSearchEnabled)
            {
                SearchEMPIByNHSNumber();
            }

            //Search for patient using patient data
            if (PatientDataSearchEnabled)
            {
                SearchEMPIBySearchCriteria();
            }
        }
        public async void SearchEMPIByNHSNumber()
        {
            List<Patient> patients = null;
            LoadingSpinnerVisible = true;
            try
            {
                // Awaiting App.ServiceManager yields the service. The call returns a task that
                // GenericAsyncSingle then runs.
                var task = (await App.ServiceManager).SearchEMPIByNHSNumber(NHSNumberSearch);

                // The result is read from App.OSHelper.MyResults rather than from the task.
                // GenericAsyncSingle must therefore have stored SingleResult and SingleTime before
                // the continuation runs.
                await App.OSHelper.GenericAsyncSingle(task).ContinueWith((ta) =>
                {
                    // Alerts, navigation and bound properties are updated on the UI thread. The
                    // outer await ends once this is queued, so the finally block can clear the
                    // spinner first.
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        var result = (List<Patient>)App.OSHelper.MyResults.SingleResult;

                        LoadingSpinnerVisible = false;

                        // A null result is reported as the eMPI being unavailable. An empty list
                        // is passed on, so OpenEMPISearchResults reports the patient as not found.
                        if (result == null)
                        {
                            await AlertAsync("Unable to search against the eMPI. Please contact your local administrator.", "eMPI Unavailable", "Close");
                            return;
                        }
                        else
                            patients = result;

                        // SingleTime is converted to the page timer and then carried to the
                        // results page.
                        PageTimer = ConvertPageTimer(App.OSHelper.MyResults.SingleTime);

                        OpenEMPISearchResults(patients);

                        LoadingSpinnerVisible = false;
                    });
                });
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
            finally
            {
                // Runs on both success and failure, so the spinner is cleared even when the
                // service call throws.
                LoadingSpinnerVisible = false;
            }
        }

        public async void SearchEMPIBySearchCriteria()
        {
            List<Patient> patients = null;
            LoadingSpinnerVisible = true;
            try
            {
                // A missing date of birth is sent as DateTime.MinValue. OpenEMPISearchResults
                // fills the criteria for the results page the same way.
                var task = (await App.ServiceManager).SearchEMPIBySearchCriteria(new EMPISearchCriteria
                {
                    GivenName = Forename,
                    FamilyName = Surname,
                    DateOfBirth = DOB ?? DateTime.MinValue
                });

                await App.OSHelper.GenericAsyncSingle(task).ContinueWith((ta) =>
                {
                    Device.BeginInvokeOnMainThread(async () =>
                    {
                        var result = (List<Patient>)App.OSHelper.MyResults.SingleResult;

                        LoadingSpinnerVisible = false;

                        if (result == null)
                        {
                            await AlertAsync("Unable to search against the eMPI. Please contact your local administrator.", "eMPI Unavailable", "Close");
                            return;
                        }
                        else
                            patients = result;

                        PageTimer = ConvertPageTimer(App.OSHelper.MyResults.SingleTime);

                        OpenEMPISearchResults(patients);

                        LoadingSpinnerVisible = false;
                    });
                });
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }
        }

        /// <summary>
        /// patients must not be null, since Any throws on null. Both eMPI callers pass only a
        /// non-null list. The config records the search inputs and IsNHSNumberSearch as they are
        /// when the results open.
        /// </summary>
        public async void OpenEMPISearchResults(List<Patient> patients)
        {
            //Check to see if the results contains any patients
            if (!patients.Any())
            {
                await AlertAsync("Patient could not be found. Check details are valid.", "Invalid Patient", "Ok");
            }
            else
            {
                //Create the config object
                var empiConfig = new FindEMPIPatientConfig()
                {
                    Patients = patients,
                    NHSNumber = NHSNumberSearch,
                    IsNHSNumberSearch = NHSSearchEnabled,
                    EMPISearchCriteria = new EMPISearchCriteria()
                    {
                        GivenName = Forename,
                        FamilyName = Surname,
                        DateOfBirth = DOB ?? DateTime.MinValue
                    }
                };

                // The page and its view model are built separately and joined by OpenPage.
                // PageTimer is the value set just before this call.
                OpenPage(new EMPISearchResultPage(), new EMPISearchResultPageViewModel(empiConfig, PageTimer));
            }

            LoadingSpinnerVisible = false;
        }

        #endregion


        public override void SearchNHSNumber()
        {
            // Checks to see if the NHS Number needs to be initialised.
            if (NHSNumberEntry == null)
            {
                NHSNumberEntry = string.Empty;
            }

            // Cleaning off of whitespace.
            string nHSNumberWithoutSpaces = NHSNumberEntry.Replace(" ", string.Empty);

            // Validates the space-stripped copy. For example, "123 456 7890" becomes "1234567890".
            // Empty input, or input that fails IsNhsNumber, shows the invalid-number alert, and no
            // search runs.
            if (string.IsNullOrWhiteSpace(nHSNumberWithoutSpaces) || !IsNhsNumber(nHSNumberWithoutSpaces))
            {
                DisplayInvalidPatientErrorAsync();
                return;
            }
            SearchForPatient(nHSNumberWithoutSpaces);
        }

        /// <summary>
        /// Search for Patient by the type of id entered
        /// </summary>
        /// <param name="patientId">The Patient Id</param>
        public async void SearchForPatient(string patientId)
        {
            List<Patient> patients = null;

            LoadingSpinnerVisible = true;

            try
            {
                // The domain is inferred from the value itself, not from the entry that is
                // visible. Anything that fails IsNhsNumber is searched as a hospital number.
                await (await App.ServiceManager).SearchForPatientAsync(GetIdentifierDomain(patientId), patientId).ContinueWith((ta) =>
                {
                    // If the service task faulted, reading Result throws inside the continuation.
                    // Awaiting the continuation then rethrows, and the catch block shows and logs
                    // the error.
                    if (ta.Result != null)
                    {
                        patients = ta.Result;
                    }

                    //Convert the time results from string to decimal
                    if (App.OSHelper.MyResults != null)
                    {
                        PageTimer = ConvertPageTimer(App.OSHelper.MyResults.SingleTime);
                    }
                });
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return;
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }
            // A null or empty result means no patient was found.
            if (patients is null || !patients.Any())
            {
                // NHS numbers are shown grouped 3-3-4. For example, "1234567890" becomes "123456
                // 7890" after the first insert and "123 456 7890" after the second. Inserting at
                // index 6 first keeps index 3 unaffected.
                ErrorHelper.DisplayPatientNotFound(GetIdentifierDomain(patientId) == DomainConstants.NHSNumber ? patientId.Insert(6, " ").Insert(3, " ") : patientId);
                return;
            }

            // Exactly one match opens the patient directly. Two or more open a list built from the
            // full and simplified patient records.
            if (patients.Count == 1)
            {
                OpenPage(new PatientPage(), new PatientPageViewModel(patients.Single()));
            }
            else
            {
                // create config for page
                var patientsConfig = new FindPatientConfig()
                {
                    Patients = patients,
                    PatientsSimple = PatientHelper.ConvertPatientToSimplePatientList(patients),
                    FindPatientDomain = GetIdentifierDomain(patientId),
                    PatientId = patientId
                };

                OpenPage(new PatientSearchResultsPage(), new PatientSearchResultsPageViewModel(patientsConfig, PageTimer));
            }

            LoadingSpinnerVisible = false;
        }

        private void SearchHospitalNumber()
        {
            // Checks to see if the Hospital Number needs to be initialised.
            if (HospitalNumberEntry == null)
            {
                HospitalNumberEntry = string.Empty;
            }

            // Cleaning off of whitespace.
            HospitalNumberEntry = HospitalNumberEntry.Replace(" ", string.Empty);

            // The entry itself is overwritten with the space-stripped value, so the bound text
            // loses its spaces. Blank input shows the invalid hospital number alert.
            if (string.IsNullOrWhiteSpace(HospitalNumberEntry))
            {
                DisplayInvalidPatientErrorAsync();
                return;
            }
            SearchForPatient(HospitalNumberEntry);
        }


        private void TogglePatientIdentifier()
        {
            // Resets the prior entries.
            NHSNumberEntry = string.Empty;
            HospitalNumberEntry = string.Empty;

            // The entries are cleared before flipping, so the newly shown field starts empty.
            ShowNHSNumber = !ShowNHSNumber;
        }

        private void LocalPas(ItemsView cv = null)
        {
            // ScrollTo takes the item index, then -1 for the ungrouped case. Item 0 is the local
            // PAS view. When cv is null, only the colours change.
            cv?.ScrollTo(0, -1, ScrollToPosition.MakeVisible, true);
            LocalPasColourChange = (Color)Application.Current.Resources["GALLALIABlueLBlue"];
            EMPIColourChange = (Color)Application.Current.Resources["GALLALIAGrey"];
        }

        private void EMPI(ItemsView cv = null)
        {
            // Scrolls to item 1, the eMPI view, and swaps the highlight colours the opposite way
            // from LocalPas.
            cv?.ScrollTo(1, -1, ScrollToPosition.Start, true);
            EMPIColourChange = (Color)Application.Current.Resources["GALLALIABlueLBlue"];
            LocalPasColourChange = (Color)Application.Current.Resources["GALLALIAGrey"];
        }

        private void SearchDataValidation()
        {
            //Reset buttons to default status
            NHSSearchEnabled = true;
            PatientDataSearchEnabled = true;

            //Condition checks

            //Disable patient data search if there is anything in the unique identifier box
            if (!string.IsNullOrEmpty(NHSNumberSearch))
            {
                // Any text in the NHS number box blocks the demographic search, even if the number
                // is not valid.
                PatientDataSearchEnabled = false;
            }

            //Disable NHS search if any patient entry is entered
            if (!string.IsNullOrEmpty(Surname) || !string.IsNullOrEmpty(Forename) || DOB != null)
            {
                // Any single demographic field blocks the NHS search. For example, with only
                // Surname set to "Jones", the NHS search is off and Search stays disabled until
                // Forename and DOB are filled.
                NHSSearchEnabled = false;
            }

            // Runs after both flags are final, because its validity checks depend on them.
            SetSearchEnabled();
        }

        private void SetSearchEnabled()
        {
            // The NHS mode needs its flag and a value that passes IsNhsNumber. The demographic
            // mode needs its flag and all three fields filled.
            var nhsSearchDataValid = NHSSearchEnabled && !string.IsNullOrEmpty(NHSNumberSearch) && IsNhsNumber(NHSNumberSearch);
            var patientsSearchDataValid = PatientDataSearchEnabled && !string.IsNullOrEmpty(Surname) && !string.IsNullOrEmpty(Forename) && DOB != null;

            if (nhsSearchDataValid || patientsSearchDataValid)
            {
                SearchButtonStyle = ButtonHelper.DefaultButtonStyle();

                SearchEnabled = true;
            }
            else
            {
                SearchButtonStyle = ButtonHelper.DisableButtonStyle();

                SearchEnabled = false;

            }
        }

        private void ClearSearch()
        {
            // Each setter revalidates, so after the last assignment both flags are true and Search
            // is disabled.
            NHSNumberSearch = null;
            Surname = null;
            Forename = null;
            DOB = null;
        }

        private static void DisplayScanError()
        {
            AlertAsync("The code could not be scanned, please try again.", "Scan Error", "OK");
        }

        private async Task DisplayInvalidPatientErrorAsync()
        {
            await AlertAsync(ShowNHSNumber ? "Please enter a valid NHS Number" : "Please enter a valid Hospital Number", ShowNHSNumber ? "Invalid NHS Number" : "Invalid Hospital Number", "OK");
        }

        private static string GetIdentifierDomain(string patientId)
        {
            // The check is IsNhsNumber alone, so any value that is not an NHS number, including
            // one that is blank or malformed, maps to the hospital number domain.
            return !IsNhsNumber(patientId) ? DomainConstants.HospitalNumber : DomainConstants.NHSNumber;
        }

        #endregion
    }
}
