/*
 * Shows the patients returned by an eMPI search and lets the user open one of them. The
 * constructor fills the list from the config's patients. RefreshDataAsync reruns the same search,
 * by NHS number or by search criteria as the config says, and rebuilds PagedPatients with the full
 * and simplified lists in matching order. GoToPatient depends on that order to map a selected
 * simplified entry back to its full Patient. It also sets GoneToPatient and SavedPatient, which
 * OnAppearing reads on return to reload the results and decide whether to scroll back to that
 * patient.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using CalveTix.Models;
using CalveTix.Models.CustomModels;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Views.ContentPages.PatientViews;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages.PatientViewModels
{
    public class EMPISearchResultPageViewModel : PatientListViewModel
    {
        #region properties

        /// <summary>
        /// Search settings kept for the life of the view model, so each refresh repeats the
        /// original search.
        /// </summary>
        private readonly FindEMPIPatientConfig _config;

        /// <summary>
        /// The full patient list behind the current results; SetPatientCount counts this list, not
        /// PagedPatients.
        /// </summary>
        private GALLALIACollection<Patient> _patients;

        /// <summary>
        /// Handed to every PatientPageViewModel opened from these results.
        /// </summary>
        public EventHandler<GeneralEventArgs> RefreshTestInfomation;

        #region UI properties

        private bool _listEmpty;

        public bool ListEmpty
        {
            get => _listEmpty;
            set => SetProperty(ref _listEmpty, value);
        }

        #endregion UI properties

        #endregion properties

        #region constructor

        /// <summary>
        /// Class Constructor.
        /// </summary>
        public EMPISearchResultPageViewModel(FindEMPIPatientConfig findPatientConfig, double pageTimer)
        {
            _config = findPatientConfig;

            _patients = new GALLALIACollection<Patient>(findPatientConfig.Patients);

            var simplePatients = PatientHelper.ConvertPatientToSimplePatient(_patients);
            // The results are shown as one page with nothing further to load, so MoreAvailable is
            // always false here.
            PagedPatients = new PagedPatientList
            {
                MoreAvailable = false,
                Patients = _patients,
                PatientsSimple = simplePatients
            };

            SetPatientCount();
            PageTimer = pageTimer;
            // A zero timer hides the count display; any other value shows it.
            DisplayCount = (PageTimer != 0);
            IsInitialised = true;
        }

        #endregion constructor

        public override string PageName => "eMPI Search Results";

        #region event handler

        /// <summary>Triggers when patient data gets refreshed.</summary>
        /// <param name="sender">object value.</param>
        /// <param name="e">object value.</param>
        public override async void RefreshPatientData(object sender, GeneralEventArgs e)
        {
            await RefreshDataAsync();
        }

        #endregion event handler

        #region methods

        /// <summary>
        /// Returns false after showing and logging the error when the search throws, and true
        /// otherwise. The fields are only replaced after the search completes, so a failed refresh
        /// keeps the previous results.
        /// </summary>
        public override async Task<bool> RefreshDataAsync()
        {
            IsRefreshing = true;
            LoadingSpinnerVisible = true;
            try
            {
                GALLALIACollection<Patient> tempPatients;
                if (_config.IsNHSNumberSearch)
                {
                    tempPatients = new GALLALIACollection<Patient>(await (await App.ServiceManager).SearchEMPIByNHSNumber(_config.NHSNumber));
                }
                else
                {
                    tempPatients = new GALLALIACollection<Patient>(await (await App.ServiceManager).SearchEMPIBySearchCriteria(_config.EMPISearchCriteria));
                }

                _patients = tempPatients;
                PagedPatients = new PagedPatientList
                {
                    MoreAvailable = false,
                    Patients = _patients,
                    PatientsSimple = PatientHelper.ConvertPatientToSimplePatient(_patients)
                };
            }
            catch (Exception exception)
            {
                ErrorHelper.DisplayAndLogError(exception);
                return false;
            }
            finally
            {
                 // The finally block runs on success and on failure, so the refreshing and spinner
                 // flags are always cleared.
                 if (PagedPatients != null)
                {
                    ListEmpty = false;
                }
                IsRefreshing = false;
                LoadingSpinnerVisible = false;
            }

            // Reached only after a successful search, so the count and load time describe the new
            // results.
            SetPatientCount();
            TimeDataLoaded = DateTime.Now;
            return true;
        }

        public override async void OnAppearing()
        {
            // This only applies when returning from a patient opened by GoToPatient; otherwise the
            // page appears without reloading.
            if (GoneToPatient)
            {
                InitialiseScrollTo = false;
                await RefreshDataAsync();
                
                if (PagedPatients?.PatientsSimple != null)
                {
                    // Scroll-to is re-enabled only if the saved patient's NHS number is still
                    // among the refreshed results.
                    if (PagedPatients.PatientsSimple.Any() && PagedPatients.PatientsSimple.FirstOrDefault(qry => qry.NhsNumber ==
                        SavedPatient.NhsNumber) != null)
                    {
                        InitialiseScrollTo = true;
                    }
                }
            }

            base.OnAppearing();
        }

        /// <summary>
        /// Does nothing without a selection; the selection is cleared before opening so the list
        /// shows no highlighted row on return.
        /// </summary>
        protected override async void GoToPatient()
        {
            if (SelectedPatient == null)
            {
                return;
            }

            LoadingSpinnerVisible = true;
            var savedPatient = SelectedPatient;
            SelectedPatient = null;
            try
            {
                // Has patient identifier
                if (savedPatient.HospitalNumber != null)
                {
                    // A patient with a hospital number gets full details fetched; if the lookup
                    // yields null, no page opens.
                    await PatientHelper.GetPatientDetails(savedPatient.HospitalNumber).ContinueWith(ta =>
                    {
                        var patient = ta.Result;

                        // A ContinueWith continuation runs on a thread-pool thread by default, so
                        // the page is opened on the main thread.
                        Device.BeginInvokeOnMainThread(() =>
                        {
                            if (patient != null)
                            {
                                OpenPage(new PatientPage(), new PatientPageViewModel(patient, RefreshTestInfomation));
                            }
                        });
                    });
                }
                else
                {
                    // No Patient Identifier
                    var readOnlyPatient = new Patient();

                    // Finds the selected entry's index in PatientsSimple and takes the Patient at
                    // that same index, which relies on both lists being built in the same order.
                    // If nothing matches, the blank Patient created above is opened.
                    for (var i = 0; i < PagedPatients.Patients.Count; i++)
                    {
                        if (PagedPatients.PatientsSimple[i] == savedPatient)
                        {
                            readOnlyPatient = PagedPatients.Patients[i];
                        }
                    }

                    // Without an identifier the patient is opened read-only.
                    readOnlyPatient.ReadOnly = true;

                    OpenPage(new ReadOnlyPatientPage(), new ReadOnlyPatientPageViewModel(readOnlyPatient));
                }
            }
            catch (Exception exception)
            {
                ErrorLogHelper.LogAndSend(exception);
            }
            finally
            {
                LoadingSpinnerVisible = false;
                // Set in finally so OnAppearing reloads even when opening the patient failed.
                GoneToPatient = true;
                SavedPatient = savedPatient;
            }
        }

   

        private void SetPatientCount()
        {
            // For 3 patients the message is "3", a space, GrammarHelper.PluralCheck's result for
            // "Patient" and 3, then a full stop.
            DisplayCountMessage = $@"{_patients.Count} {GrammarHelper.PluralCheck("Patient", _patients.Count)}.";
        }

        #endregion methods
    }
}
