/*
 * Shows the paged watch list of patients for one chosen user, along with the users whose watch
 * lists can be picked. The chosen user id comes from the cache, or else from the signed-in
 * username, and ItemsChosen caches each new choice. LoadDataSimpleAsync fetches users and patients
 * together through App.OSHelper and reads both from MyResults, with _dataRunning blocking
 * overlapping loads. _counter is raised by LoadMoreAsync and checked by RefreshDataAsync and
 * OnAppearing. It makes every second load-more request return without loading, and it blocks
 * refreshes while it is non-zero. On the user's own watch list, AddRemoveWatchlistW calls the
 * add-or-remove service and drops that patient from the displayed page.
 */
using MvvmHelpers;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Models.CustomModels;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Interfaces;
using CalveTix.ViewModels.Shared;
using CalveTix.Views;
using CalveTix.Views.Shared;
using Xamarin.Forms;
using Tab = CalveTix.GALLALIA.Enums.Tab;

namespace CalveTix.ViewModels.ContentPages.PatientListViewModels
{
    public class WatchListPageViewModel : PatientListViewModel
    {
        #region Variables

        /// <summary>
        /// Zero-based page number sent to the service. Set to 0 by the constructor and whenever a
        /// different watch-list user is chosen.
        /// </summary>
        private int _page;
        /// <summary>
        /// Counts LoadMoreAsync calls and wraps back to 0 at 2. While it is above 0,
        /// RefreshDataAsync does nothing.
        /// </summary>
        private int _counter;

        
        private bool showMorePatients;
        private ObservableRangeCollection<PickerItem> pickerItems;

        private bool _listEmpty;
        #endregion

        #region Properties
        /// <summary>
        /// Setting true asks for the next page when the current one reports more available. The
        /// load starts without being awaited.
        /// </summary>
        public bool ShowMorePatients
        {
            get => showMorePatients;
            set
            {
                SetProperty(ref showMorePatients, value);

                if (value)
                {
                    if (PagedPatients.MoreAvailable)
                    {
                        LoadMoreAsync();
                    }
                }
            }
        }

        #endregion

        #region Commands
        
        public ICommand AddRemoveWatchlistCommandW => new Command<PatientSimple>(AddRemoveWatchlistW);

        /// <summary>
        /// Calls alternate: with _counter at 0 it becomes 1 and the next page loads. The following
        /// call makes it 2, resets it to 0 and returns true without loading. Of four calls, the
        /// first and third load.
        /// </summary>
        private async Task<bool> LoadMoreAsync()
        {
            _counter++;
            if (_counter == 2)
            {
                _counter = 0;
                return true;
            }

            bool complete = await LoadDataSimpleAsync(true);
            IsRefreshing = false;

            return complete;
        }

        public ObservableRangeCollection<PickerItem> PickerItems
        {
            get => pickerItems;
            set => SetProperty(ref pickerItems, value);
        }

        public ICommand WatchListUsersCommand => new Command(GetNewUsersWatchList);


        #endregion

        #region Constructor
        public WatchListPageViewModel()
        {
            _page = 0;

            ((CalveTixPage)Application.Current.MainPage).HighlightSelectedMenuItem(Tab.WatchList);

            // A cached id from a recent ItemsChosen call wins over the signed-in user's own
            // username.
            SelectedWatchListUserId = CacheHelper.TryGetValue(CacheKeyConstants.LastWatchListUserId, out string lastWatchListUserUd) ? lastWatchListUserUd : App.User.Username;

            // Started without waiting, so IsInitialised is set before this load finishes.
            LoadDataSimpleAsync(false);

            NotificationHelper.UpdateNotificationCountAsync();

            IsInitialised = true;
        }
        #endregion

        #region Names
        public override string PageName => "Watch List";
        #endregion

        #region Fields

        public bool ListEmpty
        {
            get => _listEmpty;
            set => SetProperty(ref _listEmpty, value);
        }

        #endregion

        #region Life Cycle
        public async override void OnAppearing()
        {
            // A count of 2 is cleared first, so the reload check below can run.
            if (_counter == 2)
            {
                _counter = 0;
            }

            // Only the first appearance after leaving for a patient reloads, and only when
            // _counter is 0.
            if (GoneToPatient && _counter == 0)
            {
                GoneToPatient = false;
                InitialiseScrollTo = false;

                await RefreshDataAsync();

                if (PagedPatients?.PatientsSimple != null && PagedPatients.PatientsSimple.Any())
                {
                    // SavedPatient is replaced by the reloaded entry with the same NHS number, or
                    // by null if it is no longer listed. A scroll is requested only when it is
                    // found.
                    SavedPatient = PagedPatients.PatientsSimple.FirstOrDefault(qry => qry.NhsNumber == SavedPatient.NhsNumber);
                    if (SavedPatient != null)
                    {
                        InitialiseScrollTo = true;
                    }
                }
            }

            base.OnAppearing();
        }

        public async void AddRemoveWatchlistW(PatientSimple patient)
        {
            // Other users' watch lists can be viewed but not edited.
            if (SelectedWatchListUserId != App.User.Username)
            {
                await PopupHelper.AlertAsync("Unable to Add or Remove Patient from this users Watch List.", "Cannot Preform Action.", "OK", true);
                return;
            }

            LoadingSpinnerVisible = true;

            await PatientHelper.AddRemoveWatchListSimple(patient).ContinueWith(c =>
            {
                LoadingSpinnerVisible = false;

                // The patient returned by the service replaces the argument, and its
                // HospitalNumber decides which entry is dropped.
                patient = c.Result;

                PagedPatientList tempPage = PagedPatients;

                PagedPatients = null;

                // The fresh PagedPatientList keeps MoreAvailable from the old one and receives
                // every old patient except the changed one.
                PagedPatients = new PagedPatientList()
                {
                    PatientsSimple = new GALLALIACollection<PatientSimple>(),
                    MoreAvailable = tempPage.MoreAvailable
                };

                PagedPatients.PatientsSimple.AddRange(tempPage.PatientsSimple.Where(p => p.HospitalNumber != patient.HospitalNumber));
            }, TaskScheduler.FromCurrentSynchronizationContext());
        }


        #endregion

        #region Function Calls

        /// <summary>
        /// Get the patient list
        /// </summary>
        public override async Task<bool> LoadDataAsync(bool addPage)
        {
            // Page 0 starts a new list and takes the service's page whole. Later pages keep the
            // list, update MoreAvailable and append their patients.
            if (addPage) _page++;

            LoadingSpinnerVisible = true;

            PickerItems = new ObservableRangeCollection<PickerItem>();

            if (_page == 0) PagedPatients = new PagedPatientList();

            try
            {

                await (await App.ServiceManager).GetWatchListUsersAsync().ContinueWith(ta =>
                {
                    PickerItems.AddRange(ta.Result, System.Collections.Specialized.NotifyCollectionChangedAction.Add);
                });

                await (await App.ServiceManager).GetWatchListPatientsByUsedIdAsync(_page, SelectedWatchListUserId).ContinueWith(ta =>
                {
                    ListEmpty = false;

                    if (_page == 0)
                    {
                        PagedPatients = ta.Result;
                    }
                    else
                    {
                        PagedPatients.MoreAvailable = ta.Result.MoreAvailable;

                        foreach (PatientSimple patient in ta.Result.PatientsSimple)
                        {
                            PagedPatients.PatientsSimple.Add(patient);
                        }
                    }

                    // For example, 20 patients listed out of a total of 45 gives "20 Of 45
                    // Patients.".
                    DisplayCountMessage = $"{PagedPatients.PatientsSimple.Count} Of {ta.Result.TotalCount} Patients.";

                    // The header shows the description of the picker item whose Code matches the
                    // selected id, or null if none matches.
                    SelectedWatchListUser = PickerItems.Where(qry => qry.Code == SelectedWatchListUserId)?.FirstOrDefault()?.Description;

                });
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
                // A failure marks the list empty and skips setting TimeDataLoaded.
                ListEmpty = true;
                return false;
            }
            finally
            {
                LoadingSpinnerVisible = false;
            }

            TimeDataLoaded = System.DateTime.Now;

            return true;
        }

        #region Main Simple Functions

        /// <summary>
        /// Get the patient list
        /// </summary>
        public override async Task<bool> LoadDataSimpleAsync(bool addPage)
        {
            // Blocks overlapping loads. The flag is cleared in the continuation, or in the catch
            // block if the call throws.
            if (_dataRunning) return false;

            _dataRunning = true;

            if (addPage) _page++;

            LoadingSpinnerVisible = true;

            PickerItems = new ObservableRangeCollection<PickerItem>();

            if (_page == 0) 
                PagedPatients = new PagedPatientList();

            try
            {
                IServiceManager sm = await App.ServiceManager;

                Task<List<PickerItem>> t1 = sm.GetWatchListUsersAsync();
                Task<PagedPatientList> t2 = sm.GetWatchListPatientsByUsedIdSimpleAllAsync(_page, SelectedWatchListUserId, _page);

                // MultipleResults index 0 is read as the user list and index 1 as the patient
                // page, matching the order t1, t2 is passed in.
                await App.OSHelper.GenericAsyncMulitple(t1, t2)
                    .ContinueWith(ta =>
                    {
                        if (App.OSHelper.MyResults.MultipleResults != null && App.OSHelper.MyResults.MultipleResults.Any())
                        {
                            // Users are replaced only when a list came back; a null leaves
                            // PickerItems as the empty collection created above.
                            if(App.OSHelper.MyResults.MultipleResults[0] != null)
                                PickerItems.ReplaceRange((List<PickerItem>)App.OSHelper.MyResults.MultipleResults[0]);

                            PagedPatientList ppl = (PagedPatientList)App.OSHelper.MyResults.MultipleResults[1];

                            PagedPatients.MoreAvailable = ppl.MoreAvailable;

                            // PagedPatients becomes the returned page itself, so a later page
                            // replaces the shown patients rather than extending them.
                            PagedPatients = (PagedPatientList)App.OSHelper.MyResults.MultipleResults[1];
                        }

                        PageTimer = AsyncHelper.ConvertPageTimer(App.OSHelper.MyResults.SingleTime);
                        DisplayCount = PageTimer != 0;

                        // The null-conditional reads keep this from throwing when no page came
                        // back; the numbers are then blank.
                        DisplayCountMessage = $"{PagedPatients?.PatientsSimple?.Count} Of {PagedPatients?.TotalCount} Patients.";

                        SelectedWatchListUser = PickerItems.Where(qry => qry.Code == SelectedWatchListUserId)?.FirstOrDefault()?.Description;

                        _dataRunning = false;

                        LoadingSpinnerVisible = false;
                    }, TaskScheduler.FromCurrentSynchronizationContext());
            }

            catch (Exception ex)
            {
                _dataRunning = false;
                ErrorHelper.DisplayAndLogError(ex);
                ListEmpty = true;
                return false;
            }

            

            // Set once the continuation has run, including when MultipleResults was empty.
            TimeDataLoaded = System.DateTime.Now;

            return true;
        }
        #endregion

        public async override Task<bool> RefreshDataAsync()
        {
            // Right after a second load-more request, a refresh only clears _counter and
            // GoneToPatient. With _counter at 1 it does nothing. Both cases return false.
            if (GoneToPatient && _counter == 2)
            {
                _counter = 0;
                GoneToPatient = false;
                return false;
            }
            else if (_counter > 0)
            {
                return false;
            }


            ItemTreshold = 1;

            IsRefreshing = true;

            LoadingSpinnerVisible = true;

            // Clears the shown patients and users, so the page is empty while the reload runs.
            PagedPatients = new PagedPatientList()
            {
                MoreAvailable = false,
                PatientsSimple = new GALLALIACollection<PatientSimple>(),
            };

            PickerItems = new ObservableRangeCollection<PickerItem>();

            // The result is false when another load is already running or the load failed.
            bool complete = await LoadDataSimpleAsync(false);
            IsRefreshing = false;

            return complete;
        }

        public override void RefreshPatientData(object sender, GeneralEventArgs e)
        {
            // Reloads only when the sender reports success.
            if (e.IsSuccessful)
            {
                RefreshDataAsync();
            }
        }

        void GetNewUsersWatchList(object obj)
        {
            // The picker lists the current PickerItems, with the shown user preselected by
            // description.
            OpenPage(new LongPickerPage(),
            new LongPickerPageViewModel(new LongPickerConfig()
            {
                Items = PickerItems,
                IncludeNone = false,
                IsMultiSelect = false,
                ItemChosenEvent = ItemsChosen,
                PreselectedFilterItems = new List<string>() { SelectedWatchListUser },
            }));
        }

        async void ItemsChosen(object sender, ItemChosenEventArgs eventArgs)
        {
            if (eventArgs.ItemChanged)
            {
                SelectedWatchListUser = eventArgs?.SelectedItem?.Description;
                
                // Paging restarts only when a different user is picked.
                if(SelectedWatchListUserId != eventArgs?.SelectedItem?.Code)
                    _page = 0;
                
                SelectedWatchListUserId = eventArgs?.SelectedItem?.Code;
                
                // Kept for 9.59 minutes, about 9 minutes 35 seconds, and read back by the
                // constructor.
                CacheHelper.Set(CacheKeyConstants.LastWatchListUserId, SelectedWatchListUserId, DateTime.Now.AddMinutes(9.59));

                await LoadDataSimpleAsync(false);
            }
       }

        #endregion
    }
}
