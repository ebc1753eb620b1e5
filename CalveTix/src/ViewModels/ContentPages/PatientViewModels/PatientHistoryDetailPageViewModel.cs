/*
 * Holds one patient history entry for a detail page: the constructor copies the selected item's
 * text, date and author into bindable properties and keeps the patient so the page name can use
 * it.
 */
using System;
using CalveTix.Models;
using CalveTix.ViewModels.Shared;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels
{
    public class PatientHistoryDetailPageViewModel : GeneralPatientViewModel
    {
        private string _historyText;
        public string HistoryText
        {
            get => _historyText;
            set => SetProperty(ref _historyText, value);
        }


        private DateTime _addedDate;
        public DateTime AddedDate
        {
            get => _addedDate;
            set => SetProperty(ref _addedDate, value);
        }

        private string _authorDisplayName;
        public string AuthorDisplayName
        {
            get => _authorDisplayName;
            set => SetProperty(ref _authorDisplayName, value);
        }

        /// <summary>
        /// selectedItem must not be null, because its fields are read directly.
        /// </summary>
        public PatientHistoryDetailPageViewModel(Patient patient, PatientInformation selectedItem)
        {

            CurrentPatient = patient;
            HistoryText = selectedItem.Text;
            AddedDate = selectedItem.AddedDate;
            AuthorDisplayName = selectedItem.AuthorDisplayName;

        }

        public override string PageName => "Patient History Detail " + CurrentPatient?.ObfuscatedHospitalNumber;
    }
}
