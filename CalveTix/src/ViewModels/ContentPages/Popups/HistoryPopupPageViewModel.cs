/*
 * Shows the signed-in user's history of viewed patient records in a popup and opens a chosen
 * patient. The constructor starts a load that is not awaited. It fetches the history for
 * App.User.Username through the service manager, reads the list back from App.OSHelper.MyResults
 * and sets the empty-state flag. Selecting an entry fetches that patient's details. It then either
 * opens the patient page or asks whether to go to patient search, and in every outcome it closes
 * all popups.
 */
using CalveTix.Models;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Views;
using CalveTix.Views.ContentPages.PatientViews;
using CalveTix.GALLALIA.Enums;
using Xamarin.Forms;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CalveTix.ViewModels.ContentPages.Popups
{
    public class HistoryPopupPageViewModel : GeneralViewModel
    {
        private string _title;
        private string _username;
        private string _userId;
        private bool _noPatientHistory;
        private UserPatientAccessHistory _selectedHistoryItem;
        private List<UserPatientAccessHistory> _historyList;

        public override string PageName => "Patients Viewed";

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value);
        }

        public string Username
        {
            get => _username;
            set => SetProperty(ref _username, value);
        }

        public string UserId
        {
            get => _userId;
            set => SetProperty(ref _userId, value);
        }

        public bool NoPatientHistory
        {
            get => _noPatientHistory;
            set => SetProperty(ref _noPatientHistory, value);
        }

        public UserPatientAccessHistory SelectedHistoryItem
        {
            get => _selectedHistoryItem;
            set => SetProperty(ref _selectedHistoryItem, value);
        }

        public List<UserPatientAccessHistory> HistoryList
        {
            get => _historyList;
            set => SetProperty(ref _historyList, value);
        }

        public ICommand SelectPatient => new Command(async () =>
        {
            try
            {
                LoadingSpinnerVisible = true;

                var patientID = SelectedHistoryItem.PatientID;

                var patient = new Patient();

                // If the lookup task faults, reading ta.Result inside the continuation throws, so
                // the awaited continuation faults and the error reaches the catch block.
                await GALLALIA.Helpers.PatientHelper.GetPatientDetails(patientID).ContinueWith(ta => 
                {
                    patient = ta.Result;
                });

                // The placeholder new Patient() is always overwritten by whatever the lookup
                // returned, so null here means the lookup found no patient.
                if (patient == null)
                {
                    await GoToFindPatientPageConfirm("Unable to find patient, do you wish to go to the Find Patient page?", "Find patient error", patientID);
                }
                else
                {
                    OpenPage(new PatientPage(), new PatientViewModels.PatientPageViewModel(patient, null));
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
            finally
            {
                // This runs after the confirm dialog has been answered or the patient page opened,
                // so the history popup closes whichever branch ran, including after an error.
                PopupHelper.CloseAllPopups();
                LoadingSpinnerVisible = false;
            }
        });

        public ICommand ExitCommand => new Command(PopupHelper.CloseAllPopups);

        /// <summary>
        /// LoadHistory is not awaited, so the view model is returned before HistoryList is filled,
        /// and bindings pick the list up later through property change notifications.
        /// </summary>
        public HistoryPopupPageViewModel()
        {
            Title = PageName;

            LoadHistory();
        }

        private async Task GoToFindPatientPageConfirm(string message, string title, string patientID)
        {
            await PopupHelper.ConfirmAsync(message, title, "Yes", "No", true).ContinueWith(task =>
            {
                // Only a Yes answer (a true result) continues to SearchNHSNumber. After a No, the
                // popups are still closed by the caller's finally block.
                if (task.Result)
                    SearchNHSNumber();
            });
        }

        private async void LoadHistory() {
            LoadingSpinnerVisible = true;

            Task<List<UserPatientAccessHistory>> getHistory = (await App.ServiceManager).GetUserPatientHistory(App.User.Username);

            // GenericAsyncSingle leaves its result on the shared App.OSHelper.MyResults rather
            // than returning it, so the list is read from there once the call completes.
            await App.OSHelper.GenericAsyncSingle(getHistory).ContinueWith(ta =>
            {
                HistoryList = (List<UserPatientAccessHistory>)App.OSHelper.MyResults.SingleResult;

                // A null list and a zero-length list both count as no history; for example, Count
                // 0 gives true.
                NoPatientHistory = HistoryList == null || HistoryList.Count == 0;

                LoadingSpinnerVisible = false;
            });
        }
	}
}
