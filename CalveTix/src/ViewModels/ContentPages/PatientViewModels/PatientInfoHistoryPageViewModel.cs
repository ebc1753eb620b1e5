/*
 * Lists a patient's information history, newest first, and opens a detail page for the chosen
 * entry. UpdateHistory fetches the list from the service as async void, so neither the constructor
 * nor RefreshDataAsync waits for it, and the list fills in later. Failures are only logged and
 * leave the previous list. Whether "No Records" shows depends on the patient's cached
 * PatientInformationHistory, not on the fetched list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Models;
using CalveTix.Views.ContentPages.PatientViews;
using Xamarin.Forms;
using CalveTix.ViewModels.Shared;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels
{
    public class PatientInfoHistoryPageViewModel : GeneralPatientViewModel
    {
        private List<PatientInformation> _patientInformations;
        public List<PatientInformation> PatientInformations
        {
            get => _patientInformations;
            set => SetProperty(ref _patientInformations, value);
        }


        private PatientInformation _selectedItem;
        public PatientInformation SelectedItem
        {
            get => _selectedItem;
            set => SetProperty(ref _selectedItem, value);
        }


        private string _noRecordText;
        public string NoRecordText
        {

            get => _noRecordText;
            set => SetProperty(ref _noRecordText, value);
        }


        /// <summary>
        /// Visible by default; the constructor hides it only when the cached history has entries.
        /// </summary>
        private bool _isNoRecordTextVisible = true;
        public bool IsNoRecordTextVisible
        {
            get => _isNoRecordTextVisible;
            set => SetProperty(ref _isNoRecordTextVisible, value);
        }

        public PatientInfoHistoryPageViewModel(Patient patient)
        {
            CurrentPatient = patient;

            UpdateHistory();

            // A null or empty cached history sets the "No Records" text and leaves it visible.
            if (CurrentPatient.PatientInformationHistory == null || !CurrentPatient.PatientInformationHistory.Any())
            {
                NoRecordText = "No Records";
            }
            else
            {
                IsNoRecordTextVisible = false;
                UpdateHistory();
            }

        }
        public override string PageName => "Patient History List";


        private async void UpdateHistory()
        {
            try
            {
                var patientInformationHistory = await (await App.ServiceManager).GetPatientInformationHistoryByPatientAsync(CurrentPatient);


                // Sorted by AddedDate descending, so the newest entry comes first.
                PatientInformations = patientInformationHistory.OrderByDescending(or => or.AddedDate).ToList();
            }
            catch (Exception ex)
            {
                ErrorLogHelper.Log(ex);
            }
        }

        /// <summary>
        /// SelectedItem is reset after opening, so the list holds no selection when the user
        /// returns.
        /// </summary>
        private void OpenHistoryItem()
        {
            LoadingSpinnerVisible = true;
            OpenPage(new PatientHistoryDetailPage(),
                new PatientHistoryDetailPageViewModel(CurrentPatient, SelectedItem));
            LoadingSpinnerVisible = false;
            SelectedItem = null;
        }

        /// <summary>
        /// A new Command is built each time this property is read.
        /// </summary>
        public ICommand GoToHistoryItemCommand => new Command(OpenHistoryItem);

        /// <summary>
        /// Returns false without reloading history when the base refresh fails. Otherwise it starts
        /// the reload without awaiting it, so TimeDataLoaded is set before the new list arrives.
        /// </summary>
        public override async Task<bool> RefreshDataAsync()
      {
            if (!await base.RefreshDataAsync())
            {
                return false;
            }
            UpdateHistory();
            TimeDataLoaded = DateTime.Now;

            return true;
        }
    }
}
