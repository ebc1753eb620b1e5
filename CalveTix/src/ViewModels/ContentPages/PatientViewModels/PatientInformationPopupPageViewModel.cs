/*
 * Backs a popup where the user edits a patient's latest quick note. SetLatestPatientInformation
 * loads the newest history entry's text and records it in _originalPatientInfo. SavePatientInfo
 * sends the text to the service only when it differs from that record. It then refetches the
 * history newest first, stores it on the patient, and raises RefreshPatientInformation so the
 * caller can update. Whether the text changed, saved or failed, the save path always closes the
 * popup.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels
{
    public class PatientInformationPopupPageViewModel : GeneralPatientViewModel
    {
        /// <summary>
        /// The note text as it was when the popup opened or when it was last saved; Save compares
        /// against it.
        /// </summary>
        private string _originalPatientInfo;

        public EventHandler<GeneralEventArgs> RefreshPatientInformation;

        /// <summary>
        /// True while Save can be pressed; it is cleared for the duration of a save and restored
        /// afterwards.
        /// </summary>
        private bool _lockButton = true;
        public bool LockButton
        {
            get => _lockButton;
            set => SetProperty(ref _lockButton, value);
        }

        private string _patientInformationText;
        public string PatientInformationText
        {
            get => _patientInformationText;
            set => SetProperty(ref _patientInformationText, value);
        }


        private List<PatientInformation> _updatedPatientHistory;

        public List<PatientInformation> UpdatedPatientHistory
        {
            get => _updatedPatientHistory;
            set => SetProperty(ref _updatedPatientHistory, value);
        }

        private string _lastEdited;

        public string LastEdited
        {
            get => _lastEdited;
            set => SetProperty(ref _lastEdited, value);
        }


        public PatientInformationPopupPageViewModel(Patient patient, EventHandler<GeneralEventArgs> refreshPatientInformation)
        {
            // With a null patient the constructor returns early: no handler is attached,
            // CurrentPatient stays unset and the note text stays null.
            if (patient == null)
            {
                return;
            }

            RefreshPatientInformation += refreshPatientInformation;
            
            CurrentPatient = patient;
            
            SetLatestPatientInformation();
        }

        public override string PageName => "Quick Note Popup " + CurrentPatient?.ObfuscatedHospitalNumber;

        public ICommand EditorCompleteCommand => new Command(FinishEdit);

        public ICommand SaveCommand => new Command(SavePatientInfo);

        public ICommand ExitCommand => new Command(async () => await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync());

        private async void SavePatientInfo()
        {
            try
            {
                LockButton = false;
                LoadingSpinnerVisible = true;

                // Unchanged text makes no service calls and raises no event, but the popup still
                // closes in finally.
                if (PatientInformationText != _originalPatientInfo)
                {
                    await App.ServiceManager.Result.AddPatientInformationAsync(CurrentPatient, PatientInformationText);

                    var patientInformationHistory =
                        await (await App.ServiceManager).GetPatientInformationHistoryByPatientAsync(CurrentPatient);

                    UpdatedPatientHistory =
                        patientInformationHistory.OrderByDescending(or => or.AddedDate).ToList();

                    // Replaces the patient's cached history, so other views reading this Patient
                    // see the new note.
                    CurrentPatient.PatientInformationHistory = UpdatedPatientHistory;

                    // The saved text becomes the new baseline for later comparisons.
                    _originalPatientInfo = PatientInformationText;

                    RefreshPatientInformation?.Invoke(this, new GeneralEventArgs(true));

                }
            }
            catch (Exception exception)
            {
                ErrorHelper.DisplayAndLogError(exception);
            }
            finally
            {
                LoadingSpinnerVisible = false;
                // Popping in finally closes the popup after errors as well.
                await Rg.Plugins.Popup.Services.PopupNavigation.Instance.PopAsync();
                LockButton = true;
            }
        }

        private void SetLatestPatientInformation()
        {
            if (CurrentPatient == null)
            {
                return;
            }

            // A null or empty history gives empty text and an empty list, so later Any calls on it
            // are valid; LastEdited stays unset.
            if (CurrentPatient.PatientInformationHistory == null ||
                !CurrentPatient.PatientInformationHistory.Any())
            {
                PatientInformationText = string.Empty;
                CurrentPatient.PatientInformationHistory = new List<PatientInformation>();
            }
            else
            {
                var patientInformation = CurrentPatient.PatientInformationHistory.OrderByDescending(or => or.AddedDate).FirstOrDefault();

                PatientInformationText = patientInformation?.Text;
                // Formats the newest entry's date with DateTimeConstants.DateFormat and falls back
                // to "Not Edited" when that entry is null.
                LastEdited = patientInformation?.AddedDate.ToString(DateTimeConstants.DateFormat) ?? "Not Edited";
            }

            
            _originalPatientInfo = PatientInformationText;
        }

        /// <summary>
        /// Only hides the keyboard; nothing is saved here.
        /// </summary>
        public void FinishEdit()
        {
            App.OSHelper.HideKeyboard();
        }
    }
}
