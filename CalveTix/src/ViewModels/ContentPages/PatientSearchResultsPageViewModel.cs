/*
 * Shows the patients from a finished search as a list sorted by full name, and reloads that list
 * from the service when asked. The constructor seeds PagedPatients from the search config and
 * starts a first refresh that only rebuilds the list locally; that refresh sets _fullRefresh, and
 * later refreshes from the command, the watchlist toggle, OnAppearing or RefreshPatientData query
 * SearchForPatientSimpleAsync. Each refresh ends by rebuilding PagedPatients from _patientsSimple.
 * _dataRunning stops overlapping refreshes, and _counter is shared by RefreshDataAsync and
 * LoadMoreAsync.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using CalveTix.Models;
using CalveTix.Models.CustomModels;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using static CalveTix.ViewModels.Shared.PatientListViewModel;

namespace CalveTix.ViewModels.ContentPages
{
    public class PatientSearchResultsPageViewModel : PatientListViewModel
    {
        private readonly string _patientDomain;
        private readonly string _patientId;
        private readonly GALLALIACollection<Patient> _patients;
        private GALLALIACollection<PatientSimple> _patientsSimple;
        /// <summary>
        /// Incremented by both RefreshDataAsync and LoadMoreAsync, so its value depends on how many
        /// of each have run.
        /// </summary>
        private int _counter;

        /// <summary>
        /// False only until the first RefreshDataAsync; it chooses between the local rebuild and
        /// the service query.
        /// </summary>
        bool _fullRefresh;

        /// <summary>
        /// Setting true starts LoadMoreAsync without waiting for it, unless PagedPatients reports
        /// MoreAvailable as false.
        /// </summary>
        public bool ShowMorePatients
        {
            get => showMorePatients;
            set
            {
                SetProperty(ref showMorePatients, value);

                if (!value) return;

                if (PagedPatients.MoreAvailable == false) return;

                LoadMoreAsync();
            }
        }

        private bool showMorePatients;

        /// <summary>
        /// Example: the constructor's refresh raises _counter to 1, so the first call here raises
        /// it to 2 and returns true without loading; a later call raises it to 3 and loads.
        /// </summary>
        private async Task<bool> LoadMoreAsync()
        {
            _counter++;

            if (_counter == 2)
            {
                return true;
            }

            var value = await LoadDataSimpleAsync(true);

            IsRefreshing = false;

            return value;
        }

        public PatientSearchResultsPageViewModel(FindPatientConfig findPatientConfig, double pageTimer = 0)
        {
            _patients = new GALLALIACollection<Patient>(findPatientConfig.Patients);
            // Sorted by FullName so the first display matches the order each refresh produces.
            _patientsSimple = new GALLALIACollection<PatientSimple>(findPatientConfig.PatientsSimple.OrderBy(x => x.FullName));
            _patientDomain = findPatientConfig.FindPatientDomain;
            _patientId = findPatientConfig.PatientId;

            // Stored on App because the service query in RefreshDataAsync reads
            // App.PatientSearchId, not _patientId.
            App.PatientSearchId = _patientId;

            PagedPatients = new PagedPatientList()
            {
                MoreAvailable = false,
                PatientsSimple = _patientsSimple
            };

            SetPatientCount();

            PageTimer = pageTimer;
            // Example: with the default pageTimer of 0, DisplayCount is false.
            DisplayCount = PageTimer != 0;
            
            IsInitialised = true;

            // Not awaited; this first pass takes the local path in RefreshDataAsync, since
            // _fullRefresh is still false.
            RefreshDataFirstAsync();
        }

        /// <summary>
        /// Sets _fullRefresh first so a pull-to-refresh always queries the service.
        /// </summary>
        public ICommand RefreshCommand2 => new Command((task) =>
        {
            _fullRefresh = true;

            RefreshDataAsync();
        });

        public ICommand AddRemoveWatchlistCommandW =>
            new Command<PatientSimple>(AddRemoveWatchlistW);

        /// <summary>
        /// Toggles the patient's watchlist state through PatientHelper, then runs a full refresh on
        /// the main thread so the list reflects the change.
        /// </summary>
        public async void AddRemoveWatchlistW(PatientSimple patient)
        {
            LoadingSpinnerVisible = true;

            await PatientHelper.AddRemoveWatchListSimple(patient)
                .ContinueWith((c) => Device.BeginInvokeOnMainThread( async () =>
            {
                patient = c.Result;

                _fullRefresh = true;

                await RefreshDataAsync();
            }));
        }

        private bool _countEmpty;
        public bool CountEmpty { get => _countEmpty; set => SetProperty(ref _countEmpty, value); }

        private bool _listEmpty;
        public bool ListEmpty { get => _listEmpty; set => SetProperty(ref _listEmpty, value); }

        public override string PageName { get { return "Patient Search"; } }

        public async Task<bool> RefreshDataFirstAsync()
        {
            await RefreshDataAsync();

            return true;
        }

        /// <summary>
        /// Returns true at once if a refresh is already running; otherwise it fills
        /// _patientsSimple, either from the current list or from the service, and the finally block
        /// rebuilds PagedPatients from it.
        /// </summary>
        public override async Task<bool> RefreshDataAsync()
        {
            if (_dataRunning)
            {
                return true;
            }

            _counter++;

            _dataRunning = true;

            try
            {
                // Reuses the list already on screen without a service call, then sets _fullRefresh
                // so later refreshes query the service.
                if (_fullRefresh == false)
                {

                    var prevObj = PagedPatients;
                    PagedPatients = null;

                    PagedPatients = new PagedPatientList();
                    PagedPatients.PatientsSimple = new GALLALIACollection<PatientSimple>();
                    PagedPatients.PatientsSimple = prevObj.PatientsSimple;
                    _patientsSimple = prevObj.PatientsSimple;
                    _fullRefresh = true;
                }
                else
                {
                    LoadingSpinnerVisible = true;

                    var service = await App.ServiceManager;

                    // The continuation swaps in the service's results and hides the spinner once
                    // the query completes.
                    await service.SearchForPatientSimpleAsync(_patientDomain, App.PatientSearchId)
                        .ContinueWith(task =>
                        {

                        _patientsSimple = null;
                        _patientsSimple = new GALLALIACollection<PatientSimple>(task.Result);

                        LoadingSpinnerVisible = false;
                            });
                }
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                LoadingSpinnerVisible = false;

                _dataRunning = false;

                // The finally block still runs before this value is returned, but SetPatientCount
                // and TimeDataLoaded below are skipped.
                return false;
            }
            finally
            {

                // Rebuilds PagedPatients as a new object, sorted by FullName, with TotalCount
                // taken from _patientsSimple, or 0 when it is null.
                if (PagedPatients != null)
                { 
                    PagedPatients = null;

                    if (_patientsSimple != null && _patientsSimple.Any())
                    {
                        _patientsSimple = new GALLALIACollection<PatientSimple>(_patientsSimple.OrderBy(x => x.FullName));
                    }

                    PagedPatients = new PagedPatientList()
                    {
                        MoreAvailable = false,
                        PatientsSimple = _patientsSimple,
                        TotalCount = _patientsSimple?.Count ?? 0
                    };


                    // Example: a search returning no patients gives TotalCount 0, so CountEmpty
                    // becomes true.
                    if (PagedPatients.TotalCount == 0)
                    {
                        CountEmpty = true;
                    }
                    else
                    {
                        CountEmpty = false;
                    }
                }

                _dataRunning = false;
            }

            SetPatientCount();
            TimeDataLoaded = DateTime.Now;

            return true;
        }

        public override async void RefreshPatientData(object sender, GeneralEventArgs e)
        {
            _fullRefresh = true;

            await RefreshDataAsync();
        }

        /// <summary>
        /// Counts _patients, the list from the search config, so the message keeps that number even
        /// after refreshes change _patientsSimple.
        /// </summary>
        private void SetPatientCount()
        {
            DisplayCountMessage = $"{_patients.Count} {GrammarHelper.PluralCheck("Patient", _patients.Count)}.";
        }

        /// <summary>
        /// When returning from a patient page, runs a full refresh and re-enables scrolling only if
        /// the saved patient is still in the list.
        /// </summary>
        public override async void OnAppearing()
        { 
            if (GoneToPatient)
            {
                InitialiseScrollTo = false;
                _fullRefresh = true;

                await RefreshDataAsync();

                // Matches on NhsNumber, so the scroll target is the refreshed entry with the same
                // number as SavedPatient.
                if (PagedPatients?.PatientsSimple != null && PagedPatients.PatientsSimple.Any() && PagedPatients.PatientsSimple.FirstOrDefault(qry => qry.NhsNumber == SavedPatient.NhsNumber) != null)
                {
                    InitialiseScrollTo = true;
                }
            }

            base.OnAppearing();
        }
    }
}
