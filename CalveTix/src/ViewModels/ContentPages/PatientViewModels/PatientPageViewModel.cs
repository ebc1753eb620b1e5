/*
 * Drives the main patient screen. It builds the patient's address and latest information note for
 * display, and turns taps into navigation to the history, to-do, tests and documents screens and
 * the information popup. Construction loads the given patient, wires up the RefreshData delegate,
 * checks the watch list and records the view in the user's patient history. RefreshData is handed
 * to child view models so they can ask this page, and any handler the caller supplied, to reload;
 * each reload that reports new data re-runs DisplayPatientData. Pull-to-refresh and a ten-minute
 * staleness check in OnAppearing are the other reload paths.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Syncfusion.SfPullToRefresh.XForms;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Views.ContentPages;
using CalveTix.Views.ContentPages.PatientViews;
using CalveTix.Views.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;
using CalveTix.Models;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Constants;
using CalveTix.ViewModels.ContentPages.PatientViewModels.Tests;
using CalveTix.Views.ContentPages.PatientViews.Tests;

#endregion

namespace CalveTix.ViewModels.ContentPages.PatientViewModels
{
    public class PatientPageViewModel : GeneralPatientViewModel
    {
        /// <summary>
        /// Public delegate field that combines the caller's handler, if one was given, with
        /// RefreshPatientData. Child view models receive it and invoke it after changes so this
        /// page reloads.
        /// </summary>
        public EventHandler<GeneralEventArgs> RefreshData;

        private string _lastEdited;
        private string _patientInformationText;
        private bool _editorComplete;

        private string _formattedAddress;

        private Command _refreshCommand;
        private Color _alarmColour;

        private List<PatientInformation> _updatedPatientHistory;
        private bool _isRefreshing;
        private bool _isBusy;

        public string LastEdited
        {
            get => _lastEdited;
            set => SetProperty(ref _lastEdited, value);
        }

        public string PatientInformationText
        {
            get => _patientInformationText;
            set => SetProperty(ref _patientInformationText, value);
        }

        public bool EditorComplete
        {
            get => _editorComplete;
            set => SetProperty(ref _editorComplete, value);
        }

        public string FormattedAddress
        {
            get => _formattedAddress;
            set => SetProperty(ref _formattedAddress, value);
        }

        /// <summary>
        /// Counts only to-do items that are not yet completed; for example, 5 items with 2 done
        /// gives 3.
        /// </summary>
        public int NoOfToDoItems => CurrentPatient.ToDoItems.Count(x => x.IsCompleted == false);

        /// <summary>
        /// Falls back to 0 when the patient has no notifications list.
        /// </summary>
        public int NoOfTestNotifications => CurrentPatient.Notifications?.Count ?? 0;

        public Color AlarmColour
        {
            get => _alarmColour;
            set => SetProperty(ref _alarmColour, value);
        }

        public List<PatientInformation> UpdatedPatientHistory
        {
            get => _updatedPatientHistory;
            set => SetProperty(ref _updatedPatientHistory, value);
        }

        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public ICommand RequestedTests
        {
            get
            {
                return new Command(() =>
                {
                });
            }
        }

        public ICommand RetryCommand
        {
            get
            {
                return new Command(() =>
                {
                });
            }
        }

        public ICommand AddressClickedCommand
        {
            get
            {
                // Shows the multi-line address built by SetAddress in an alert.
                return new Command(async () => { await PopupHelper.AlertAsync(FormattedAddress, "Address", "OK"); });
            }
        }

        public ICommand GoToHistoryCommand
        {
            get
            {
                return new Command(() => OpenPage(new PatientInfoHistoryPage(),
                    new PatientInfoHistoryPageViewModel(CurrentPatient)));
            }
        }

        public ICommand GoToDoListCommand
        {
            get
            {
                // The to-do list gets RefreshData, so adding or completing an item there also
                // reloads this patient page.
                return new Command(() => OpenPage(new ToDoListPage(),
                    new ToDoListPageViewModel(CurrentPatient, RefreshData)));
            }
        }

        public ICommand GoToTestsCommand => new Command(GoToTests);

        public ICommand GoToDocumentsCommand => new Command(GoToDocuments);

        public ICommand OpenPatientInformationCommand => new Command(OpenPatientInformationPopup);

        /// <summary>
        /// When CurrentPatient is null the null-conditional leaves the name as just "Patient ".
        /// </summary>
        public override string PageName => "Patient " + CurrentPatient?.ObfuscatedHospitalNumber;

        /// <summary>
        /// Only watch-listed patients are sent to the watch list service. The method is async void,
        /// so callers such as the constructor do not wait for it.
        /// </summary>
        public async void UpdateIfOnWatchList()
        {
            if (!CurrentPatient.IsOnWatchList) return;
            var serviceManager = await App.ServiceManager;
            await serviceManager.UpdatePatientOnWatchListAsync(CurrentPatient);
        }
        /// <summary>
        /// The base call reports whether fresh data arrived, and only then are the address and
        /// information text re-derived. A refresh that brings nothing leaves the displayed values
        /// as they were.
        /// </summary>
        public override async Task<bool> RefreshDataAsync()
        {
            var isDataUpdated = await base.RefreshDataAsync();
            if (isDataUpdated)
            {
                DisplayPatientData();
            }
            return isDataUpdated;
        }

        /// <summary>
        /// The command is created on first read and cached in _refreshCommand. The cast is needed
        /// because the field is typed as the non-generic Command.
        /// </summary>
        public Command<SfPullToRefresh> RefreshCommand => (Command<SfPullToRefresh>)(_refreshCommand ??= new Command<SfPullToRefresh>(ExecuteRefreshCommand));

        /// <summary>
        /// The one-second delays before and after the refresh keep IsBusy and the pull indicator
        /// visible for at least that long. The control's own IsRefreshing is reset once the
        /// refresh has finished.
        /// </summary>
        private async void ExecuteRefreshCommand(SfPullToRefresh pullToRefresh)
        {
            var isRefreshing = pullToRefresh.IsRefreshing;
            IsRefreshing = true;
            IsBusy = true;
            await Task.Delay(1000);
            await RefreshDataAsync();
            IsBusy = false;
            await Task.Delay(1000);
            // Resetting the control's flag hides its indicator. The view model's IsRefreshing is
            // cleared last, so OnAppearing treats a refresh as running until this point.
            pullToRefresh.IsRefreshing = false;
            IsRefreshing = false;
        }

        public bool IsBusy
        {
            get => _isBusy;
            set => SetProperty(ref _isBusy, value);
        }
        public PatientPageViewModel(Patient patient, EventHandler<GeneralEventArgs> refreshData = null)
        {
            // The keyboard is hidden and HidePage is set before the null check, so both apply even
            // when no patient is given.
            App.OSHelper.HideKeyboard();
            HidePage = true;
            // With a null patient the constructor stops here, leaving no RefreshData handlers, no
            // CurrentPatient, and making no watch list or history calls.
            if (patient == null)
            {
                return;
            }

            if (refreshData is not null)
            {
                RefreshData += refreshData;
            }
            // This is subscribed after the caller's handler, so one invoke runs the caller's
            // handler first and then reloads this page.
            RefreshData += RefreshPatientData;

            CurrentPatient = patient;

            // Must follow the CurrentPatient assignment, because SetAddress and
            // SetLatestPatientInformation both read it.
            DisplayPatientData();

            // Both calls are async void and are not awaited, so the deceased-patient popup may
            // appear while the page is still opening.
            UpdateIfOnWatchList();
            CheckDeceasedOnWatchList();

            // Records that the signed-in user viewed this patient.
            SavePatientHistory(App.User.Username, patient);
        }
        public override void OnAppearing()
        {
            // Reloads when the last load is more than ten minutes old and no pull-to-refresh is
            // running. For example, data loaded 11 minutes ago triggers RefreshDataAsync, while 9
            // minutes ago does not. The reload is not awaited, so base.OnAppearing runs at once.
            if (TimeDataLoaded < DateTime.Now.AddMinutes(-10) && !IsRefreshing)
            {
                RefreshDataAsync();
            }

            base.OnAppearing();
        }

        public void DisplayPatientData()
        {
            SetAddress();
            SetLatestPatientInformation();
        }

        public async void SavePatientHistory(string userId, Patient patient)
        {
            // Reading .Result on the service manager task waits for it synchronously before the
            // save call is awaited.
            await App.ServiceManager.Result.SaveUserPatientHistory(userId, patient);
        }

        private void RefreshPatientData(object sender, GeneralEventArgs args)
        {
            // Handler behind RefreshData; it starts a reload without awaiting it.
            RefreshDataAsync();
        }
        private async void CheckDeceasedOnWatchList()
        {
            // The question is asked only for patients who are both marked deceased and on the
            // watch list.
            if (CurrentPatient.IsDeceased && CurrentPatient.IsOnWatchList)
            {
                await PopupHelper.ConfirmAsync(
                    "This patient is marked deceased in the Patient Administration System, do you wish to remove them from your personal watch list?",
                    "Warning", "Keep On List", "Remove", false)
                    .ContinueWith(async ta =>
                    {
                        // A true result from the confirm popup keeps the patient on the list; any
                        // other answer goes on to remove them.
                        if (ta.Result) return;
                        LoadingSpinnerVisible = true; // Start Loading Spinner
                        try
                        {
                            var serviceManager = await App.ServiceManager;
                            await serviceManager
                                .RemovePatientFromWatchListAsync(DomainConstants.HospitalNumber,
                                    CurrentPatient.HospitalNumber).ContinueWith(c =>
                                {
                                    // The local watch-list flag is cleared in a continuation of
                                    // the remove call, before RefreshDataAsync reloads the
                                    // patient.
                                    CurrentPatient.IsOnWatchList = false;
                                });
                            await RefreshDataAsync();
                        }
                        catch (Exception ex)
                        {
                            // A failure in either the removal or the refresh is logged and
                            // reported, and the finally block clears the spinner in both cases.
                            ErrorLogHelper.Log(ex); // Error Log
                            await PopupHelper.AlertAsync("Failed To Remove From Watch List", "Warning", "OK");
                        }
                        finally
                        {
                            LoadingSpinnerVisible = false; // Stop Loading Spinner
                        }
                    });
            }
        }
        private void SetAddress()
        {
            // Starting from empty means a rebuild never keeps lines from an earlier address.
            FormattedAddress = string.Empty;

            // Each non-blank line is added, with a newline only when text comes before it. For
            // example, Address1 "1 High St", a blank Address2 and Address3 "Town" give "1 High
            // St", a newline, then "Town", with no blank or leading line.
            if (!string.IsNullOrWhiteSpace(CurrentPatient?.Address1))
            {
                if (!string.IsNullOrWhiteSpace(FormattedAddress)) FormattedAddress += Environment.NewLine;
                FormattedAddress += CurrentPatient?.Address1;
            }

            if (!string.IsNullOrWhiteSpace(CurrentPatient?.Address2))
            {
                if (!string.IsNullOrWhiteSpace(FormattedAddress)) FormattedAddress += Environment.NewLine;
                FormattedAddress += CurrentPatient?.Address2;
            }

            if (!string.IsNullOrWhiteSpace(CurrentPatient?.Address3))
            {
                if (!string.IsNullOrWhiteSpace(FormattedAddress)) FormattedAddress += Environment.NewLine;
                FormattedAddress += CurrentPatient?.Address3;
            }

            // Address4 follows the same rule; the early return only skips it when it is blank.
            if (string.IsNullOrWhiteSpace(CurrentPatient?.Address4))
            {
                return;
            }

            if (!string.IsNullOrWhiteSpace(FormattedAddress)) FormattedAddress += Environment.NewLine;
            FormattedAddress += CurrentPatient?.Address4;
        }
        private void SetLatestPatientInformation()
        {
            if (CurrentPatient == null)
            {
                return;
            }

            // A missing or empty history clears the text and replaces a null history with an empty
            // list. LastEdited keeps its previous value in that case.
            if (CurrentPatient.PatientInformationHistory == null ||
                !CurrentPatient.PatientInformationHistory.Any())
            {
                PatientInformationText = string.Empty;
                CurrentPatient.PatientInformationHistory = new List<PatientInformation>();
                return;
            }

            // The newest entry by AddedDate is shown, whatever order the list is stored in.
            var latest = CurrentPatient.PatientInformationHistory.OrderByDescending(information => information.AddedDate)
                .FirstOrDefault();

            PatientInformationText = latest?.Text;

            // Formatted with the shared DateFormat constant; "Not Edited" appears only when latest
            // is null.
            LastEdited = latest?.AddedDate.ToString(DateTimeConstants.DateFormat) ?? "Not Edited";
        }

        private async void GoToTests()
        {
            // The spinner stays on through the service call and, thanks to the unwrapped
            // continuation, through the popups and navigation as well.
            LoadingSpinnerVisible = true;

            try
            {
                // The continuation is unwrapped, so the await covers the result checks and
                // navigation inside it before the finally hides the spinner.
                await (await App.ServiceManager)
                    .GetRequestResultItemsByPatientSimpleAsync(CurrentPatient)
                    .ContinueWith(async ta =>
                    {
                        // A null response means the service could not supply results. A response
                        // whose results and requests lists are both empty means there is nothing
                        // to show.
                        if (ta.Result == null)
                            await PopupHelper.AlertAsync(
                                "Unable to retrieve patient test results. Please contact your local administrator.",
                                "Tests Unavailable", "Close");
                        else if (ta.Result.ResultsSimple.Count == 0 && ta.Result.RequestsSimple.Count == 0)
                        {
                            await PopupHelper.AlertAsync("Patient has no results or requests", "No Tests Available", "Close");
                        }
                        else
                        {
                            SimpleHelper.ConvertRequestsSimpleToResultListItem(ta.Result.RequestsSimple);
                            // The simple request and result lists are converted into Requests and
                            // Results on the same response object before it is passed to the tests
                            // page.
                            ta.Result.Requests = new List<RequestResultItem>(SimpleHelper
                                .ConvertRequestsSimpleToResultListItem(ta.Result.RequestsSimple));
                            ta.Result.Results = new List<ResultListItem>(SimpleHelper
                                .ConvertResultsSimpleToTestResult(ta.Result.ResultsSimple));

                            // The continuation may run off the UI thread, so the page is built and
                            // opened on the main thread. BeginInvoke only queues the work, so the
                            // spinner may clear before the page appears.
                            MainThread.BeginInvokeOnMainThread(() =>
                            {
                                // RefreshData is passed so the tests page can trigger a reload of
                                // this patient page.
                                var ctx = new TestsPageViewModel(CurrentPatient, ta.Result, RefreshData,
                                    AsyncHelper.ConvertPageTimer(App.OSHelper.MyResults.SingleTime));

                                OpenPage(new TestsPage(ctx), ctx);
                            });
                        }
                    }).Unwrap();
            }
            catch (Exception ex)
            {
                // Any exception from the service call or from inside the unwrapped continuation
                // arrives here.
                ErrorHelper.DisplayAndLogError(ex);
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }
        }

        private async void GoToDocuments()
        {
            var patientId = CurrentPatient.HospitalNumber;

            LoadingSpinnerVisible = true;
            try
            {
                var documents = await (await App.ServiceManager).GetDocuments(patientId,
                    DomainConstants.HospitalNumber);

                // A null result means retrieval failed and an empty list means the patient has no
                // documents; only a non-empty list opens the document list.
                if (documents == null)
                {
                    await PopupHelper.AlertAsync(
                        "Unable to retrieve patient documents. Please contact your local administrator.",
                        "Documents Unavailable", "Close");
                }
                else if (documents.Count == 0)
                {
                    await PopupHelper.AlertAsync("Patient has no documents", "No Documents Available", "Close");
                }
                else
                {
                    // Open Document List Page
                    var docsCtx = new DocumentListPageViewModel(CurrentPatient, documents);
                    OpenPage(new DocumentListPage(docsCtx), docsCtx);
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }

            // Cleared after the try/catch, so the spinner goes off whether the load succeeded or
            // an exception was caught.
            LoadingSpinnerVisible = false;
        }

        private void OpenPatientInformationPopup()
        {
            // The popup's view model gets RefreshData, so the popup can trigger a reload of this
            // page.
            PopupHelper.GeneralPopUp(
                page: new PatientInformationPopupPage(new PatientInformationPopupPageViewModel(CurrentPatient,
                    RefreshData)));
        }
    }
}
