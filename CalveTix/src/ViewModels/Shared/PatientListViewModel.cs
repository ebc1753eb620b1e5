/*
 * Base for pages that list patients, with paging, watchlist toggling and opening a patient's
 * details. The list lives in PagedPatients. AddToList asks LoadDataAsync for another page when the
 * row being shown matches the last loaded hospital number and more are available; the base
 * LoadDataAsync returns true without loading. GoToPatient fetches full details for
 * SelectedPatient, opens the patient page with RefreshPatientData as its callback, and records
 * SavedPatient and GoneToPatient. Refresh runs through RefreshDataAsync.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Models.CustomModels;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Views.ContentPages.PatientViews;
using Xamarin.Forms;

namespace CalveTix.ViewModels.Shared
{
    public abstract class PatientListViewModel : RefreshableViewModel
    {

        /// <summary>
        /// Checked by AddToList; paging stays off until a subclass sets it.
        /// </summary>
        protected bool IsInitialised;
        public bool _dataRunning = false;
        private int itemTreshold;
        private bool initialiseScrollTo;
        /// <summary>
        /// Set in GoToPatient's finally block, even when loading the patient failed.
        /// </summary>
        internal bool GoneToPatient;
        private PagedPatientList _pagedPatients;
        /// <summary>
        /// Last patient chosen in GoToPatient; it is set even when the page did not open.
        /// </summary>
        private PatientSimple _savedPatient;
        private PatientSimple _selectedPatient;
        private bool _headerVisible;
        private string _displayCountMessage;

        public int ItemTreshold
        {
            get => itemTreshold;
            set => SetProperty(ref itemTreshold, value);
        }

        public bool InitialiseScrollTo
        {
            get => initialiseScrollTo;
            set => SetProperty(ref initialiseScrollTo, value);
        }

        public PagedPatientList PagedPatients
        {
            get => _pagedPatients;
            set => SetProperty(ref _pagedPatients, value);
        }

        public PatientSimple SavedPatient
        {
            get => _savedPatient;
            set => SetProperty(ref _savedPatient, value);
        }

        public PatientSimple SelectedPatient
        {
            get => _selectedPatient;
            set => SetProperty(ref _selectedPatient, value);
        }

        public bool HeaderVisible
        {
            get => _headerVisible;
            set => SetProperty(ref _headerVisible, value);
        }

        public string DisplayCountMessage
        {
            get => _displayCountMessage;
            set => SetProperty(ref _displayCountMessage, value);
        }

        public ICommand GoToPatientCommand => new Command(GoToPatient);

        public ICommand AddToListCommand => new Command<Patient>(AddToList);

        /// <summary>
        /// Automatically loads data higher in the list when reaching maximum index
        /// </summary>
        /// <param name="currentPatient">The currently selected record object</param>
        private async void AddToList(Patient currentPatient)
        {
            // Ignores scroll callbacks that arrive before the subclass has finished its first
            // load.
            if (!IsInitialised) { return; }

            //Load more records into the list view
            if (PagedPatients.PatientsSimple != null && currentPatient != null && PagedPatients.MoreAvailable && currentPatient.HospitalNumber.Equals(PagedPatients.PatientsSimple[PagedPatients.PatientsSimple.Count - 1].HospitalNumber, StringComparison.CurrentCultureIgnoreCase))
            {
                // Reached only when the row's hospital number equals the last loaded one (ignoring
                // case) and MoreAvailable is set; passes true for addPage.
                await LoadDataAsync(true);
            }
        }

        /// <summary>
        /// The watchlist command is assigned here because it is a settable property, unlike the
        /// expression-bodied commands.
        /// </summary>
        protected PatientListViewModel()
        {
            IsRefreshingAllowed = true;
            AddRemoveWatchlistCommand = new Command<Patient>(AddRemoveWatchlist);
            InitialiseScrollTo = false;
        }

        /// <summary>
        /// The task returned by RefreshDataAsync is discarded, so the command does not wait for it.
        /// </summary>
        public ICommand RefreshCommand => new Command(task => { RefreshDataAsync(); });

        public abstract void RefreshPatientData(object sender, GeneralEventArgs e);


        public virtual async void AddRemoveWatchlist(Patient patient)
        {
            LoadingSpinnerVisible = true;
            await PatientHelper.AddRemoveWatchList(patient).ContinueWith(c =>
            {
                patient = c.Result;
                LoadingSpinnerVisible = false;
            });

            //Copy list and add items back, this causes the list to reload without need to refresh data
            var tempPatients = PagedPatients;
            // The new list holds the same PatientSimple objects and the same MoreAvailable flag,
            // so paging carries on from the same point.
            PagedPatients = null;
            PagedPatients = new PagedPatientList
            { PatientsSimple = new GALLALIACollection<PatientSimple>(), MoreAvailable = tempPatients.MoreAvailable };
            PagedPatients.PatientsSimple.AddRange(tempPatients.PatientsSimple);
        }

        /// <summary>
        /// The base loads nothing and reports success; paging subclasses override it.
        /// </summary>
        public virtual Task<bool> LoadDataAsync(bool addPage)
        {
            return Task.FromResult(true);
        }

        /// <summary>
        /// The base loads nothing and reports success, like LoadDataAsync.
        /// </summary>
        public virtual Task<bool> LoadDataSimpleAsync(bool addPage)
        {
            return Task.FromResult(true);
        }
        public ICommand AddRemoveWatchlistCommand { get; set; }

        protected virtual async void GoToPatient()
        {
            // Returns when nothing is selected, including after the reset below.
            if (SelectedPatient == null)
                return;


            LoadingSpinnerVisible = true;
            // SelectedPatient is cleared before the await, so a second tap during the load finds
            // null and returns.
            PatientSimple selectedPatientSimpleTemp = SelectedPatient;
            SelectedPatient = null;

            try
            {
                Patient fullPatient = null;
                await PatientHelper.GetPatientDetails(selectedPatientSimpleTemp.HospitalNumber).ContinueWith(ta =>
                {
                    fullPatient = ta.Result;
                });
                // A null result is reported through ErrorHelper and ends the method; the finally
                // block still runs.
                if (fullPatient == null)
                {
                    ErrorHelper.DisplayAndLogError(new Exception("Null patient. Hospital Number: " +
                                    selectedPatientSimpleTemp.ObfuscatedHospitalNumber));
                    return;
                }
                // RefreshPatientData becomes the patient page's callback, so each subclass decides
                // how its list refreshes.
                OpenPage(new PatientPage(), new CalveTix.ViewModels.ContentPages.PatientViewModels.PatientPageViewModel(fullPatient, RefreshPatientData));
            }
            catch (Exception ex)
            {
                // Exceptions are logged and sent rather than shown to the user.
                ErrorLogHelper.LogAndSend(ex);
            }
            finally
            {
                // Runs on every path, so the spinner is hidden and the last chosen patient is
                // recorded even after an error.
                LoadingSpinnerVisible = false;
                SavedPatient = selectedPatientSimpleTemp;
                GoneToPatient = true;
            }
        }
    }
}
