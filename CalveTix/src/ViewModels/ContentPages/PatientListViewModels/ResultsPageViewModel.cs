/*
 * Shows the signed-in user's unsigned result notifications, either those in their GMC number or
 * those they placed, and opens a chosen one on a result page. LoadTests picks the service call
 * from _resultListType, waits on it through App.OSHelper and reads the list back from
 * App.OSHelper.MyResults, sorted by DateReceived. GoToTest runs the sensitivity check, fetches the
 * patient and the full result, then opens the PDF or standard result page with RefreshData as its
 * callback. It also sets SavedTest and GoneToTest, so OnAppearing reloads the list on return and
 * asks for a scroll when the same specimen is still listed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Enums;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Interfaces;
using CalveTix.ViewModels.ContentPages.PatientViewModels.Tests;
using CalveTix.ViewModels.Shared;
using CalveTix.Views;
using CalveTix.Views.ContentPages.PatientViews.Tests;
using CalveTix.Views.Shared;
using Xamarin.Forms;
using Tab = CalveTix.GALLALIA.Enums.Tab;

namespace CalveTix.ViewModels.ContentPages.PatientListViewModels
{
    public class ResultsPageViewModel : GeneralPatientViewModel
    {

        #region Variables
        /// <summary>
        /// Decides which service call LoadTests makes. It starts from the user's default setting
        /// and changes only through ItemsChosen.
        /// </summary>
        private ResultListType _resultListType;

        private string _displayCountMessage;
        private string _resultDescription;
        private bool _listEmpty;
        private string _resultType;

        private ObservableCollection<UnsignedNotification> _resultList;
        private UnsignedNotification _selectedTest;

        /// <summary>
        /// Holds the notification last opened, because SelectedTest is cleared before the result
        /// page opens. OnAppearing matches on its SpecimenNumber.
        /// </summary>
        private UnsignedNotification savedTest;
        /// <summary>
        /// Set once a result page has been opened and cleared by OnAppearing, so the reload there
        /// runs only on the first appearance after returning.
        /// </summary>
        internal bool GoneToTest = false;

        private bool initialiseScrollTo = false;
        #endregion

        #region Properties
        /// <summary>
        /// OnAppearing resets this to false and sets it to true only when SavedTest is still in the
        /// reloaded list, so each true value is a fresh change.
        /// </summary>
        public bool InitialiseScrollTo
        {
            get => initialiseScrollTo;
            set => SetProperty(ref initialiseScrollTo, value);
        }
        #endregion

        #region Constructor
        public ResultsPageViewModel()
        {
            ((CalveTixPage)Application.Current.MainPage).HighlightSelectedMenuItem(Tab.Results);

            // Must be set before LoadTests, which reads it to choose both the heading text and the
            // service call.
            _resultListType = App.UserSettings.DefaultResultListType;

            LoadTests();
        }
        #endregion

        #region Names

        public override string PageName => "Unsigned Result List";
        #endregion

        #region Event Handlers

        /// <summary>
        /// Reloads the list and shows any exception raised while starting the load.
        /// </summary>
        private void TestSigned(object sender, GALLALIA.EventArguments.GeneralEventArgs e)
        {
            try
            {
                LoadTests();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
        }
        #endregion

        #region Commands
        /// <summary>
        /// A new Command is created on each read of the property.
        /// </summary>
        public ICommand SelectFilterCommand => new Command(SelectFilter);
        #endregion

        #region Fields

        public string DisplayCountMessage
        {
            get => _displayCountMessage;
            set => SetProperty(ref _displayCountMessage, value);
        }

        public string ResultDescription
        {
            get => _resultDescription;
            set => SetProperty(ref _resultDescription, value);
        }

        public bool ListEmpty
        {
            get => _listEmpty;
            set => SetProperty(ref _listEmpty, value);
        }

        public string ResultType
        {
            get => _resultType;
            set => SetProperty(ref _resultType, value);
        }

        /// <summary>
        /// Check that the user wants to view a sensitive item of information.
        /// </summary>
        public async Task<bool> SensitivityCheck()
        {
            // Non-sensitive items pass without a prompt; sensitive ones pass only if the user
            // picks "Proceed". SelectedTest must not be null here.
            return !SelectedTest.IsSensitive || await PopupHelper.ConfirmAsync("You have asked to view a highly sensitive item of information.\n \nYour access to this information item will be logged and reported to your clinical supervisor.", "Confirmation", "Proceed", "Cancel", false);
        }
        public ObservableCollection<UnsignedNotification> ResultList
        {
            get => _resultList;
            set => SetProperty(ref _resultList, value);
        }

        public UnsignedNotification SavedTest
        {
            get => savedTest;
            set => SetProperty(ref savedTest, value);
        }

        public UnsignedNotification SelectedTest
        {
            get => _selectedTest;
            set => SetProperty(ref _selectedTest, value);
        }
        /// <summary>
        /// Returns false when nothing is selected or the result could not be loaded. Returns true
        /// both when a page was opened and when the user declined the sensitivity prompt. Every
        /// path past the null check sets SelectedTest back to null.
        /// </summary>
        public async Task<bool> GoToTest()
        {
            if (SelectedTest == null) return false;

            // Saved before any clearing, so OnAppearing can look for this specimen after the list
            // reloads.
            SavedTest = SelectedTest;

            if (!await SensitivityCheck())
            {
                SelectedTest = null;
                return true;
            }

            // Hidden by GotoTestCommand's continuation once this method ends.
            LoadingSpinnerVisible = true;

            // If no full record comes back, for example when GetSelectedPatient logs an exception
            // and returns null, a read-only Patient is built from the notification's own patient
            // fields.
            Patient patient = await GetSelectedPatient() ?? new Patient()
            {   
                GivenName = SelectedTest.Patient.Name.GivenName,
                FamilyName = SelectedTest.Patient.Name.FamilyName,
                NhsNumber = SelectedTest.Patient.NhsNumber,
                HospitalNumber = SelectedTest.Patient.HospitalNumber,
                DateOfBirth = SelectedTest.Patient.DateOfBirth,
                DateOfDeath = SelectedTest.Patient.DateOfDeath,
                Sex = SelectedTest.Patient.Sex.Rubric,
                ReadOnly = true,
            };

            // Must run before SelectedTest is cleared, since GetSelectedTest reads the specimen,
            // site, department and placer from it.
            TestResult test = await GetSelectedTest();

            if (test == null)
            {
                ErrorHelper.DisplayAndLogError(new Exception("Unable to load Unsigned notification"));
                SelectedTest = null;
                return false;
            }

            SelectedTest = null;
            
            // RefreshData is passed so the list reloads after the result page reports back, for
            // example once the result is signed. Version 3, or an embedded document ("ED") longer
            // than 300 characters, opens in the PDF viewer, as from the patient's tests list.
            if (test.ResultVersion == 3 || test.Items.FirstOrDefault(qry => qry.ResType == "ED")?.ResText.Length > 300)
            {
                OpenPage(new PDFTestResultPage(), new PDFTestResultPageViewModel(test, patient, RefreshData));
            }
            else
            {
                var testResultPage = new TestResultPageViewModel(patient, test, RefreshData);
                OpenPage(new TestResultPage(testResultPage), testResultPage);
            }
            
            // Tells OnAppearing to reload and try to scroll back to SavedTest when this page shows
            // again.
            GoneToTest = true;
            
            return true;
        }



        public ICommand GotoTestCommand => new Command(async () =>
        {
            // The continuation runs on the UI context and hides the spinner whether GoToTest
            // returned or threw.
            await GoToTest().ContinueWith(c => { LoadingSpinnerVisible = false; }, TaskScheduler.FromCurrentSynchronizationContext());
        });

        private async Task<Patient> GetSelectedPatient()
        {
            try
            {
                // Looks the patient up by hospital number when one is present, otherwise by NHS
                // number.
                if (!string.IsNullOrWhiteSpace(SelectedTest.Patient.HospitalNumber))
                    return await PatientHelper.GetPatientDetails(SelectedTest.Patient.HospitalNumber).ContinueWith(ta => ta.Result);
                else
                    return await PatientHelper.GetPatientDetails(SelectedTest.Patient.NhsNumber).ContinueWith(ta => ta.Result);
            }
            catch (Exception ex)
            {
                // Errors are logged and sent but not shown. The null makes GoToTest fall back to
                // the notification's patient details.
                ErrorLogHelper.LogAndSend(ex);
                return null;
            }
        }

        private async Task<TestResult> GetSelectedTest()
        {
            try
            {
                // App.ServiceManager is awaited first to get the service, then the lookup itself,
                // keyed on fields of SelectedTest.
                return await (await App.ServiceManager).GetResultBySpecimenNumberAsync(SelectedTest.SpecimenNumber.Value, SelectedTest.Site.ServicePointId.Value, SelectedTest.Department.Identifier.Value, SelectedTest.TestPlacedBy.OrganisationName, "");
            }
            catch (Exception ex)
            {
                // A null here makes GoToTest show "Unable to load Unsigned notification".
                ErrorLogHelper.LogAndSend(ex);
                return null;
            }
        }

        #endregion

        #region Function Calls

        /// <summary>
        /// Select Result List Filter
        /// </summary>
        private void SelectFilter()
        {
            // Each Code is the enum member's name, so ItemsChosen can turn it back into a
            // ResultListType with Enum.Parse.
            List<PickerItem> pickerItems = new List<PickerItem>()
            {
                new PickerItem()
                {
                    Code = ResultListType.ResultsInMyName.ToString(),
                    Description = ResultListType.ResultsInMyName.GetDescriptionFromValue(),
                },
                new PickerItem()
                {
                    Code = ResultListType.ResultsPlacedByMe.ToString(),
                    Description = ResultListType.ResultsPlacedByMe.GetDescriptionFromValue()
                }
            };

            // Single-choice picker with no "none" option; the choice comes back through
            // ItemsChosen.
            OpenPage(new LongPickerPage(), new LongPickerPageViewModel(new LongPickerConfig()
            {
                Items = pickerItems,
                IncludeNone = false,
                IsMultiSelect = false,
                ItemChosenEvent = ItemsChosen,
            }));
        }

        /// <summary>
        /// Result List Filter Chosen
        /// </summary>
        private async void ItemsChosen(object sender, GALLALIA.EventArguments.ItemChosenEventArgs eventArgs)
        {
            // Nothing reloads when the user keeps the current filter.
            if (!eventArgs.ItemChanged) return;

            _resultListType = (ResultListType)Enum.Parse(typeof(ResultListType), eventArgs.SelectedItem.Code);

            await LoadTests();
        }

        /// <summary>
        /// Get the result list
        /// </summary>
        private async Task<bool> LoadTests()
        {
            // The heading is set before the call, so it shows even if loading fails.
            ResultType = _resultListType.GetDescriptionFromValue();

            LoadingSpinnerVisible = true;

            IServiceManager service = await App.ServiceManager;

            try
            {
                Task<List<UnsignedNotification>> t;

                // ResultsInMyName queries by the user's GMC number and displays it.
                // ResultsPlacedByMe queries for the signed-in user and displays their full name.
                // Any other value throws, and the catch block shows the error.
                switch (_resultListType)
                {
                    case ResultListType.ResultsInMyName:
                        ResultDescription = $"GMC: {App.User.GMC}";
                        t = service.GetResultsAwaitingSingOffByGMCAsync(App.User.GMC);
                        break;

                    case ResultListType.ResultsPlacedByMe:
                        ResultDescription = App.User.FullName;
                        t = service.GetResultsAwaitingSingOffByUserAsync();
                        break;

                    default:
                        throw new ArgumentOutOfRangeException();
                }

                // The list is read from App.OSHelper.MyResults rather than from t, so this
                // continuation relies on GenericAsyncSingle having stored the result there. It
                // runs on the UI context, so the bound properties change on that thread.
                await App.OSHelper.GenericAsyncSingle(t)
                    .ContinueWith(ta => { 

                        List<UnsignedNotification> tests = (List<UnsignedNotification>) App.OSHelper.MyResults.SingleResult;
                        // A null result leaves ResultList null. Otherwise it becomes a new
                        // collection sorted by DateReceived, oldest first.
                        ResultList = tests == null ? null : new ObservableCollection<UnsignedNotification>(tests.OrderBy(x => x.DateReceived));

                        // ListEmpty is true both for a null list and for an empty one.
                        if (ResultList == null || ResultList.Count == 0)
                        {
                            ListEmpty = true;
                        }
                        else
                        {
                            ListEmpty = false;
                        }

                        PageTimer = AsyncHelper.ConvertPageTimer(App.OSHelper.MyResults.SingleTime);
                        // The count is shown only when a non-zero load time was recorded.
                        DisplayCount = PageTimer != 0;

                        // A null list gives " Tests." because null interpolates as empty text;
                        // three items give "3 Tests.".
                        DisplayCountMessage = $"{ResultList?.Count} Tests.";

                    }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                return false;
            }
            finally
            {
                // Runs after the awaited continuation, so the spinner is hidden once the list has
                // been updated or an error caught.
                LoadingSpinnerVisible = false;
            }

            return true;
        }

        /// <summary>
        /// Awaitable reload used by OnAppearing.
        /// </summary>
        public async override Task<bool> RefreshDataAsync()
        {
            return await LoadTests();
        }

        /// <summary>
        /// Callback handed to the result pages; it restarts the load without waiting for it.
        /// </summary>
        public void RefreshData(object sender, GALLALIA.EventArguments.GeneralEventArgs args)
        {
            LoadTests();
        }

        public async override void OnAppearing()
        {
            if (GoneToTest)
            {
                GoneToTest = false;
                InitialiseScrollTo = false;

                await RefreshDataAsync();

                // Asks for a scroll only when the reloaded list still holds a notification with
                // SavedTest's specimen number. A result that has left the list leaves
                // InitialiseScrollTo false.
                if (ResultList != null && ResultList.Any() && ResultList.FirstOrDefault(qry => qry.SpecimenNumber.Value == SavedTest.SpecimenNumber.Value) != null)
                {
                    InitialiseScrollTo = true;          
                }
            }

            base.OnAppearing();
        }
        #endregion
    }
}
