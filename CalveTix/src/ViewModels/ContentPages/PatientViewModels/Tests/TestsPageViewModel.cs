/*
 * Shows one patient's test results or test requests as a single bindable list, built from the
 * RequestResultResponse passed in and reloaded by RefreshDataAsync. _tests, _currentListType and
 * _testFilters are shared by every step: the tab switch methods rebuild TestList from _tests and
 * reset the filters, the filter page calls back into ApplyTestFilters, and the detail pages get
 * RefreshDataHandler so they can ask for a reload. The constructor has to run DisplayTests, which
 * builds MatchingPatient, marks results that have notifications as new, and opens on the results
 * tab. Notifications are acknowledged through the service, and a selected item opens a request,
 * radiology request, PDF result or standard result page.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Models.CustomModels;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Enums;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Utility.Matching.PatientDemographics;
using CalveTix.ViewModels.Shared;
using CalveTix.Views.ContentPages.PatientViews.Tests;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels.Tests
{
    public class TestsPageViewModel : GeneralPatientViewModel
    {

        /// <summary>
        /// The latest response from the constructor or from RefreshDataAsync, holding both the
        /// simple lists and the converted Results and Requests lists. Every list rebuild and every
        /// filter reads from it.
        /// </summary>
        private RequestResultResponse _tests;

        /// <summary>
        /// Replaced with a new, empty TestFilters on each tab switch, so filters never carry over
        /// from one list type to the other. Replaced again by the filters the filter page returns.
        /// </summary>
        private TestFilters _testFilters;
        /// <summary>
        /// Decides which source list the filter page receives and which list ApplyTestFilters
        /// filters.
        /// </summary>
        private TestListType _currentListType;

        /// <summary>
        /// Tab highlight colour for requests. Each tab switch gives one tab the highlight resource
        /// and the other the grey one.
        /// </summary>
        private Color _requestColorChange;
        public Color RequestColorChange
        {
            get => _requestColorChange;
            set => SetProperty(ref _requestColorChange, value);
        }

        private Color _resultColorChange;
        public Color ResultColorChange
        {
            get => _resultColorChange;
            set => SetProperty(ref _resultColorChange, value);
        }


        private ObservableCollection<RequestResultItem> _testList;
        public ObservableCollection<RequestResultItem> TestList
        {
            get => _testList;
            set => SetProperty(ref _testList, value);
        }

        private RequestResultItem _selectedItem;
        public RequestResultItem SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }

        private PatientData _matchingPatient;
        public PatientData MatchingPatient
        {
            get => _matchingPatient;
            set => SetProperty(ref _matchingPatient, value);
        }


        /// <summary>
        /// True when the patient has any notifications; set back to false after a successful
        /// acknowledgement.
        /// </summary>
        private bool _hasNewResults;
        public bool HasNewResults
        {
            get => _hasNewResults;
            set => SetProperty(ref _hasNewResults, value);
        }

        /// <summary>
        /// Determines if there are no labelled requests for the patient
        /// </summary>
        private bool _requestEmpty;
        public bool RequestEmpty
        {
            get => _requestEmpty;
            set => SetProperty(ref _requestEmpty, value);
        }

        /// <summary>
        /// Message showing how many items are listed
        /// </summary>
        private string _displayCountMessage;
        public string DisplayCountMessage
        {
            get => _displayCountMessage;
            set => SetProperty(ref _displayCountMessage, value);
        }

        /// <summary>
        /// Determines if there are no results for the patient
        /// </summary>
        private bool _resultEmpty;
        public bool ResultEmpty
        {
            get => _resultEmpty;
            set => SetProperty(ref _resultEmpty, value);
        }

        /// <summary>
        /// Total number of selected filter values across all four categories, shown on the filter
        /// button. It is 0 after a tab switch; for example, two departments and one test give 3.
        /// </summary>
        private int? _filterCount;
        public int? FilterCount
        {
            get => _filterCount;
            set => SetProperty(ref _filterCount, value);
        }


        /// <summary>
        /// Used to trigger page data refresh
        /// </summary>
        public EventHandler<GeneralEventArgs> RefreshDataHandler;

        /// <summary>
        /// A null patient returns at once and leaves the view model unloaded. The caller's handler
        /// is added before RefreshData, so invoking RefreshDataHandler runs the caller's handler
        /// first and then reloads this page.
        /// </summary>
        public TestsPageViewModel(Patient patient, RequestResultResponse tests,
            EventHandler<GeneralEventArgs> refreshDataHandler = null,
            double pageTimer = 0)
        {
            // Returning here skips DisplayTests, which reads fields of CurrentPatient.
            if (patient == null) return;

            if (refreshDataHandler != null)
                RefreshDataHandler += refreshDataHandler;

            RefreshDataHandler += RefreshData;

            CurrentPatient = patient;
            _tests = tests;
            PageTimer = pageTimer;

            // The count is shown at first only when a page timer was supplied; TestResultVisible
            // and TestRequestVisible turn it on later for any non-empty list.
            DisplayCount = PageTimer != 0;

            DisplayTests();
        }

        public override string PageName => $"Patient Tests {CurrentPatient?.ObfuscatedHospitalNumber}";

        /// <summary>
        /// Performs action bound to acknowledge button
        /// </summary>
        public ICommand AcknowledgeNotificationsCommand => new Command(AcknowledgeNotifications);

        /// <summary>
        /// Bind to the item selected in the list
        /// </summary>
        public ICommand GotToSelectedItemCommand => new Command(GotToSelectedItem);

        /// <summary>
        /// Shows results only
        /// </summary>
        public ICommand TestResultVisibleCommand => new Command(TestResultVisible);

        /// <summary>
        /// Shows requests only
        /// </summary>
        public ICommand TestRequestVisibleCommand => new Command(TestRequestVisible);

        /// <summary>
        /// Applies appropriate test filters to list depending on list type
        /// </summary>
        public ICommand FilterTestsCommand => new Command(SetTestFilters);

        /// <summary>
        /// Sets the matching patient data and shows the results
        /// </summary>
        private void DisplayTests()
        {
            // Demographics used for patient matching, with the date of birth written in the short
            // date format.
            MatchingPatient = new PatientData(
                CurrentPatient.GivenName,
                CurrentPatient.FamilyName,
                CurrentPatient.HospitalNumber,
                CurrentPatient.NhsNumber,
                CurrentPatient.DateOfBirth.ToString(DateTimeConstants.DateFormatShort),
                CurrentPatient.Sex,
                CurrentPatient.Address1,
                CurrentPatient.PostCode);

            // Must run before TestResultVisible: it sets IsNew on the ResultsSimple items, and the
            // result list is converted from those items, so the converted list carries the flags.
            SetNewResultIndicators();

            TestResultVisible();
        }

        /// <summary>
        /// Shows results only
        /// </summary>
        private void TestResultVisible()
        {
            // A fresh, unfiltered list is about to be shown, so the filters and their count are
            // cleared to match.
            _testFilters = new TestFilters();
            FilterCount = 0;

            _currentListType = TestListType.Result;
            // Rebuilt from ResultsSimple every time, so any earlier filter or sort order is
            // dropped.
            TestList = new ObservableCollection<RequestResultItem>(SimpleHelper.ConvertResultsSimpleToTestResult(_tests.ResultsSimple));

            ResultColorChange = (Color)Application.Current.Resources["DorleVioBlue"];
            RequestColorChange = (Color)Application.Current.Resources["GALLALIAGrey"];
            App.OSHelper.HideKeyboard();

            // True only when the list exists and is empty. RequestEmpty is forced false below so
            // that only the results empty state can show.
            ResultEmpty = TestList != null && !TestList.Any();

            if (!ResultEmpty)
            {
                // For a non-empty list the count is shown even if the constructor turned it off.
                // The second assignment replaces the first with a message whose word is chosen by
                // GrammarHelper.PluralCheck for the count.
                DisplayCount = (bool)TestList?.Any();
                DisplayCountMessage = $"{TestList?.Count} results.";
                DisplayCountMessage = $"{TestList?.Count} {GrammarHelper.PluralCheck("result", TestList?.Count)}.";
            }

            else
                DisplayCountMessage = string.Empty;

            RequestEmpty = false;
        }

        /// <summary>
        /// Shows requests only
        /// </summary>
        private void TestRequestVisible()
        {
            _testFilters = new TestFilters();
            FilterCount = 0;

            _currentListType = TestListType.Request;
            // Rebuilt from RequestsSimple each time, mirroring TestResultVisible, with the
            // highlight colours swapped.
            TestList = new ObservableCollection<RequestResultItem>(SimpleHelper.ConvertRequestsSimpleToResultListItem(_tests.RequestsSimple));
            RequestColorChange = (Color)Application.Current.Resources["DorleVioBlue"];
            ResultColorChange = (Color)Application.Current.Resources["GALLALIAGrey"];
            App.OSHelper.HideKeyboard();

            // True only for a non-null empty list; ResultEmpty is then cleared so only the
            // requests empty state can show.
            RequestEmpty = TestList != null && !TestList.Any();

            if (!RequestEmpty)
            {
                DisplayCount = (bool)TestList?.Any();
                DisplayCountMessage = $"{TestList?.Count} requests.";
                DisplayCountMessage = $"{TestList?.Count} {GrammarHelper.PluralCheck("request", TestList?.Count)}.";
            }
            else
                DisplayCountMessage = string.Empty;

            ResultEmpty = false;
        }

        /// <summary>
        /// Opens the filter page with the unfiltered list for the current tab, the current filters
        /// and ApplyTestFilters as the callback. Results and Requests are filled in by
        /// RefreshDataAsync; while either is null, the filter page gets an empty list. Any other
        /// list type throws.
        /// </summary>
        private void SetTestFilters()
        {
            var viewModel = new FilterTestsPageViewModel
                (
                    _currentListType switch
                    {
                        TestListType.Request => _tests.Requests == null
                            ? new List<RequestResultItem>()
                            : _tests.Requests.ToList(),
                        TestListType.Result => _tests.Results == null
                            ? new List<RequestResultItem>()
                            : new List<RequestResultItem>(_tests.Results),
                        _ => throw new ArgumentOutOfRangeException()
                    },
                    _testFilters,
                    ApplyTestFilters
                );

            var page = new FilterTestsPage();
            OpenPage(page, viewModel);
        }

        /// <summary>
        /// Callback from the filter page. It stores the returned filters, turns null categories
        /// into empty lists so they can be counted, narrows the list with each non-empty category
        /// and sorts it. Within a category an item needs any one of the chosen values; across
        /// categories it must match all of them.
        /// </summary>
        private void ApplyTestFilters(object sender, TestsFilteredEventArgs eventArgs)
        {
            _testFilters = eventArgs.TestFilters;
            // For requests the list is taken from _tests.Requests and can be null, in which case
            // nothing changes. For results, the list is converted from _tests.ResultsSimple, as the
            // unfiltered list is, so it carries the New flags; it throws if ResultsSimple is null.
            var list = (_currentListType == TestListType.Request) ? _tests.Requests : new List<RequestResultItem>(SimpleHelper.ConvertResultsSimpleToTestResult(_tests.ResultsSimple));
            if (list == null)
                return;

            // From here on no category is null, so the counts below and the null checks in the
            // filters always succeed.
            if (_testFilters.Departments == null)
                _testFilters.Departments = new List<string>();

            if (_testFilters.Requestors == null)
                _testFilters.Requestors = new List<string>();

            if (_testFilters.Locations == null)
                _testFilters.Locations = new List<string>();

            if (_testFilters.Tests == null)
                _testFilters.Tests = new List<string>();

            var departmentNumber = _testFilters.Departments.Count;
            var testNumber = _testFilters.Tests.Count;
            var locationNumber = _testFilters.Locations.Count;
            var requestorNumber = _testFilters.Requestors.Count;

            FilterCount = departmentNumber + testNumber + locationNumber + requestorNumber;

            // Example: Tests {A} and Departments {X, Y} keep only items labelled A whose
            // department is X or Y. Empty categories leave the list unchanged.
            if (_testFilters.Tests != null && _testFilters.Tests.Any())
                list = list.Where(x => _testFilters.Tests.Contains(x.Label)).ToList();

            if (_testFilters.Departments != null && _testFilters.Departments.Any())
                list = list.Where(x => _testFilters.Departments.Contains(x.Department)).ToList();

            if (_testFilters.Locations != null && _testFilters.Locations.Any())
                list = list.Where(x => _testFilters.Locations.Contains(x.Location)).ToList();

            if (_testFilters.Requestors != null && _testFilters.Requestors.Any())
                list = list.Where(x => _testFilters.Requestors.Contains(x.Clinician)).ToList();


            // LINQ ordering is stable, so this ascending date order only decides the order of
            // items the chosen sort ranks as equal.
            var groupedlist = list.OrderBy(x => x.Date.ActualDateTime);
            // Date sorts newest first. Tests sorts by label and then newest first within each
            // label, and Department does the same by department. Any other sort value throws.
            list = _testFilters.Sort switch
            {
                TestSort.Date => groupedlist.OrderByDescending(x => x.Date.ActualDateTime).ToList(),
                TestSort.Tests => groupedlist.OrderBy(x => x.Label).ThenByDescending(x => x.Date.ActualDateTime).ToList(),
                TestSort.Department => groupedlist.OrderBy(x => x.Department).ThenByDescending(x => x.Date.ActualDateTime).ToList(),
                _ => throw new ArgumentOutOfRangeException()
            };

            TestList = new ObservableCollection<RequestResultItem>(list);

            // The message gives the filtered count; for example, four remaining results give "4
            // Results.".
            if (_currentListType == TestListType.Result)
                DisplayCountMessage = $"{TestList.Count} Results.";

            if (_currentListType == TestListType.Request)
                DisplayCountMessage = $"{TestList.Count} Requests.";
        }

        /// <summary>
        /// Check to see if any of the results are new and set flags related to that
        /// </summary>
        private void SetNewResultIndicators()
        {
            // With no notification list, HasNewResults and the IsNew flags keep their current
            // values.
            if (CurrentPatient?.Notifications == null) return;

            HasNewResults = CurrentPatient.Notifications.Any();

            var notificationListStrings = CurrentPatient.Notifications
                .Select(notification => notification.ReportID)
                .ToList();

            // A result is new when its ReportId, written as a string, equals the ReportID of some
            // notification; for example, report 42 matches a notification with ReportID "42".
            // Results without a match are set back to not new.
            foreach (var result in _tests.ResultsSimple)
            {
                result.IsNew = notificationListStrings.Contains(result.ReportId.ToString());
            }
        }

        /// <summary>
        /// Acknowledge notifications to stop them being notifications. They still appear in the result list.
        /// </summary>
        private async void AcknowledgeNotifications()
        {
            var reportIds = CurrentPatient.Notifications
                .Select(notification => notification.ReportID)
                .ToList();

            LoadingSpinnerVisible = true;

            try
            {
                var newNotificationCount = 0;

                // The continuation runs on the UI thread, and task.Result rethrows any service
                // failure, which the catch below then handles. The notification list is cleared
                // and every shown item's IsNew flag is reset locally, so the screen no longer shows
                // new results without waiting for a reload.
                await(await App.ServiceManager).AcknowledgeNotificationsAsync(reportIds).ContinueWith(task =>
                {
                    newNotificationCount = task.Result;
                    CurrentPatient.Notifications = new List<NotificationDetail>();
                    foreach (var result in TestList)
                    {
                        result.IsNew = false;
                    }

                    // Assigning a new collection raises a property change for TestList, so the
                    // list shows the cleared IsNew flags.
                    TestList = new ObservableCollection<RequestResultItem>(TestList);

                    HasNewResults = false;
                }, TaskScheduler.FromCurrentSynchronizationContext());

                // Reached only when the acknowledgement succeeded. The app's notification count
                // becomes the number the service returned.
                NotificationHelper.SetNotificationCount(newNotificationCount);

                // The alert is not awaited, so the finally block runs while the popup is still
                // showing.
                _ = PopupHelper.AlertTimerAsync("Notifications Acknowledged", true, 3, "", "", false, true);
            }
            catch (Exception e)
            {
                ErrorHelper.DisplayAndLogError(e);
            }
            finally
            {
                LoadingSpinnerVisible = false;
                RefreshDataHandler?.Invoke(this, new GeneralEventArgs(true));
                OnAppearing();
            }
        }

        /// <summary>
        /// Goes to the page related to the selected list item
        /// </summary>
        private void GotToSelectedItem()
        {
            // Nothing selected means nothing to open.
            if (SelectedItem == null) return;

            switch (SelectedItem.Type)
            {
                case RequestResultType.TestRequest:
                    // Items whose department is "RAD" are fetched and shown as radiology requests;
                    // all other requests use the standard request page.
                    OpenTestRequest(SelectedItem.Department == "RAD");
                    break;
                case RequestResultType.TestResult:
                    OpenTestResult();
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }

            // An async void method runs synchronously until its first await, and each open method
            // reads SelectedItem before that point, so clearing the selection here does not affect
            // the item being opened. Clearing it also lets the same item be picked again.
            SelectedItem = null;
        }

        /// <summary>
        /// Returns true at once for non-sensitive items. For sensitive items it returns the user's
        /// answer to the confirm dialog. It casts SelectedItem to ResultListItem, so it is only
        /// called from the result path.
        /// </summary>
        private async Task<bool> SensitivityCheck()
        {
            if (!((ResultListItem)SelectedItem).IsSensitive) return true;

            var proceed = await PopupHelper.ConfirmAsync
            (
                "You have asked to view a highly sensitive item of information." + "\n" +
                " " + "\n" +
                "Your access to this information item will be logged and reported to your clinical supervisor.",
                okText: "Proceed",
                cancelText: "Cancel"
            );

            return proceed;
        }

        /// <summary>
        /// Gets the result and moves to the result page if all sensitivity checks met
        /// </summary>
        private async void OpenTestResult()
        {
            // Captured before any await, because GotToSelectedItem clears SelectedItem once this
            // method yields.
            var result = (ResultListItem)SelectedItem;
            var isPDF = false;

            if (!await SensitivityCheck()) return;

            LoadingSpinnerVisible = true;

            try
            {
                TestResult testResult = null;

                // task.Result rethrows a failed fetch inside the continuation, and awaiting the
                // continuation passes that exception to the catch below. A result with no items is
                // still opened, with isPDF left false.
                await (await App.ServiceManager).GetResultAsync(result.ReportID.ToString()).ContinueWith(task =>
                {
                    testResult = task.Result;
                    if (!testResult.Items.Any()) return;

                    // The result counts as a PDF when its first item with ResType "ED" has text
                    // longer than 300 characters.
                    var embeddedDoc = testResult.Items.FirstOrDefault(qry => qry.ResType == "ED");
                    if (embeddedDoc != null && embeddedDoc.ResText.Length > 300)
                        isPDF = true;
                });

                // Results with ResultVersion 3, or with such an embedded item, open the PDF page;
                // all others open the standard result page. Both get RefreshDataHandler so they
                // can trigger a reload here.
                if (result.ResultVersion == 3 || isPDF)
                {
                    var viewModel = new PDFTestResultPageViewModel(testResult, CurrentPatient, RefreshDataHandler);
                    OpenPage(new PDFTestResultPage(), viewModel);
                }
                else
                {
                    var resultView = new TestResultPageViewModel(CurrentPatient, testResult, RefreshDataHandler);
                    OpenPage(new TestResultPage(resultView), resultView);
                }
            }
            catch (Exception e)
            {
                ErrorHelper.DisplayAndLogError(e);
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }
        }

        /// <summary>
        /// Gets the request and moves to the request page
        /// </summary>
        private async void OpenTestRequest(bool isRadDepartment = false)
        {
            // Captured before the first await for the same reason as in OpenTestResult; the
            // department flag picks which service call and which page types are used.
            var request = SelectedItem;
            LoadingSpinnerVisible = true;

            try
            {
                if (isRadDepartment)
                {
                    TestRadiologyRequest testRequest = null;

                    await (await App.ServiceManager).GetRequestRadAsync(request).ContinueWith(task =>
                    {
                        testRequest = task.Result;
                    }
                    );

                    var viewModel = new TestRadiologyRequestPageViewModel(CurrentPatient, testRequest);
                    var view = new TestRadiologyRequestPage();

                    OpenPage(view, viewModel);
                    // Returning inside the try still runs the finally block, so the spinner is
                    // hidden on this path too.
                    return;
                }
                else
                {
                    TestRequest testRequest = null;

                    await (await App.ServiceManager).GetRequestAsync(request).ContinueWith(task =>
                    {
                        testRequest = task.Result;
                    }
                    );

                    var viewModel = new TestRequestPageViewModel(CurrentPatient, testRequest);
                    var view = new TestRequestPage();

                    OpenPage(view, viewModel);
                }


            }

            catch (Exception e)
            {
                ErrorHelper.DisplayAndLogError(e);
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }
        }

        /// <summary>
        /// Gets latest patient test result or request lists 
        /// </summary>
        public override async Task<bool> RefreshDataAsync()
        {
            // If the base refresh reports failure, the service is not called and the current list
            // stays as it is.
            var tests = await base.RefreshDataAsync();

            if (!tests)
                return false;

            LoadingSpinnerVisible = true;

            try
            {
                // Replaces the whole response, and then fills Results and Requests from the simple
                // lists so that SetTestFilters has source lists for the filter page.
                _tests = await (await App.ServiceManager).GetRequestResultItemsByPatientSimpleAsync(CurrentPatient);

                _tests.Results = (List<ResultListItem>)SimpleHelper.ConvertResultsSimpleToTestResult(_tests.ResultsSimple);
                _tests.Requests = SimpleHelper.ConvertRequestsSimpleToResultListItem(_tests.RequestsSimple);
            }
            catch (Exception e)
            {
                ErrorHelper.DisplayAndLogError(e);
                // The finally block still hides the spinner; DisplayTests and the load time are
                // skipped, so the previous list stays on screen.
                return false;
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }

            // Always goes back to the results tab with the filters cleared, even if the requests
            // tab was showing.
            DisplayTests();

            TimeDataLoaded = DateTime.Now;

            return true;
        }

        /// <summary>
        /// Event handler subscribed in the constructor. It reloads only when the sender reports
        /// success, and it does not await the reload, so it returns before the new data arrives.
        /// </summary>
        public void RefreshData(object sender, GeneralEventArgs args)
        {
            if (args.IsSuccessful)
                RefreshDataAsync();
        }
    }
}
