/*
 * Drives a patient list filtered by ward, consultant or specialty, keeping the chosen list type
 * and each type's selected items in a cache for ten minutes. The constructor starts SetUpPage,
 * which must load the ward, clinician and specialty sources before FilterChanged resolves the
 * selected codes, restyles the buttons and fetches page zero. LoadDataSimpleAsync builds page zero
 * or appends later pages, while RefreshDataAsync rebuilds the list in one request through
 * LoadDataSimpleAllAsync. The shared _dataRunning flag, the _counter value and the inherited
 * GoneToPatient flag decide whether a refresh or page load is skipped. _listVersion lets a result
 * that lands after a newer page-zero load be dropped.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using CalveTix.Models;
using CalveTix.Models.CustomModels;
using CalveTix.GALLALIA;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Enums;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Views;
using CalveTix.Views.Shared;
using Tab = CalveTix.GALLALIA.Enums.Tab;

namespace CalveTix.ViewModels.ContentPages.PatientListViewModels
{
    /// <summary>
    /// PagedPatients, LoadingSpinnerVisible, IsRefreshing, PageTimer, DisplayCount,
    /// DisplayCountMessage, GoneToPatient and SavedPatient are not declared in this class and come
    /// from the base class chain.
    /// </summary>
    public class PatientsPageViewModel : PatientListViewModel
    {
        #region Public Properties
        public bool ShowMorePatients
        {
            get => showMorePatients;
            set
            {
                SetProperty(ref showMorePatients, value);
                // LoadMoreAsync is not awaited, so the setter returns before the next page
                // arrives.
                if (value && PagedPatients.MoreAvailable)
                {
                    LoadMoreAsync();
                }
            }
        }

        /// <summary>
        /// Skips every second call while nothing else touches _counter. From 0 it goes to 1 and
        /// loads; the next call takes it to 2, resets it to 0 and returns true without loading.
        /// RefreshFromScreenAsync, RefreshDataAsync and OnAppearing also change _counter, which
        /// shifts which call is skipped.
        /// </summary>
        private async Task<bool> LoadMoreAsync()
        {
            _counter++;
            if (_counter == 2)
            {
                _counter = 0;
                return true;
            }

            var refresh = await LoadDataSimpleAsync(true);
            // LoadDataSimpleAsync posts its list update to the main thread without waiting, so
            // that update may still be pending when IsRefreshing is cleared here.
            IsRefreshing = false;
            return refresh;
        }

        /// <summary>
        /// Set to -1 by LoadDataSimpleAllAsync once every patient is loaded, and back to 1 when
        /// more remain, on a filter change, and on a refresh.
        /// </summary>
        public int ItemTreshold
        {
            get => itemTreshold;
            set => SetProperty(ref itemTreshold, value);
        }
        private bool showMorePatients;
        private int itemTreshold;

        /// <summary>
        /// Set only when a fetch returns a result, and true only when the merged list then holds no
        /// patients.
        /// </summary>
        public bool CountEmpty
        {
            get => _countEmpty;
            set => SetProperty(ref _countEmpty, value);
        }

        public string SelectedFilterDescription
        {
            get => _selectedFilterDescription;
            set => SetProperty(ref _selectedFilterDescription, value);
        }

        /// <summary>
        /// Cleared at the start of LoadDataAsync and set true when a load throws.
        /// </summary>
        public bool ListEmpty
        {
            get => _listEmpty;
            set => SetProperty(ref _listEmpty, value);
        }

        /// <summary>
        /// SetButtonSelected gives the selected style to the property matching _patientListType and
        /// the default style to the other two.
        /// </summary>
        public Style WardActive
        {
            get => _wardActive;
            set => SetProperty(ref _wardActive, value);
        }

        public Style ConsultantActive
        {
            get => _consultantActive;
            set => SetProperty(ref _consultantActive, value);
        }

        public Style SpecialtyActive
        {
            get => _specialtyActive;
            set => SetProperty(ref _specialtyActive, value);
        }

        public int PatientCount
        {
            get => _patientCount;
            set => SetProperty(ref _patientCount, value);
        }
        #endregion

        #region Public Commands

        /// <summary>
        /// The task returned by RefreshFromScreenAsync is discarded, so the command finishes at
        /// once.
        /// </summary>
        public ICommand RefreshCommand2 => new Command((task) => RefreshFromScreenAsync());    

        /// <summary>
        /// Toggles watchlist membership for one patient, reloads through RefreshDataAsync, then
        /// puts the same items into a new PagedPatientList. A call made while a load is running
        /// does nothing.
        /// </summary>
        public async void AddRemoveWatchlistW(PatientSimple patient)
        {
            if (_dataRunning)
            {
                return;
            }

            LoadingSpinnerVisible = true;

            try
            {
                // The continuation runs on the captured synchronization context, and Unwrap makes
                // the outer await also wait for the inner async lambda, including the refresh.
                await PatientHelper.AddRemoveWatchListSimple(patient).ContinueWith(async (c) =>
                {
                    patient = c.Result;
                    if (_dataRunning)
                    {
                        return;
                    }

                    await RefreshDataAsync().ContinueWith(task =>
                    {
                        // Only the items are carried into the new list; other properties of the
                        // old list are not copied over.
                        var existingPatients = PagedPatients.PatientsSimple;
                        PagedPatients = new PagedPatientList { PatientsSimple = new GALLALIACollection<PatientSimple>() };
                        foreach (var x in existingPatients)
                        {
                            PagedPatients.PatientsSimple.Add(x);
                        }

                        LoadingSpinnerVisible = false;
                    });
                }, TaskScheduler.FromCurrentSynchronizationContext()).Unwrap();
            }
            catch (Exception e)
            {
                // Because the method is async void, failures are reported only here. The spinner
                // is cleared because the continuation that would clear it did not finish.
                ErrorHelper.DisplayAndLogError(e);
                LoadingSpinnerVisible = false;
            }
        }

        public ICommand AddRemoveWatchlistCommandW =>
            new Command<PatientSimple>(AddRemoveWatchlistW);
        /// <summary>
        /// This command and the one below both load the next page in the same way.
        /// </summary>
        public ICommand LoadMoreDataCommand => new Command(async (task) => await LoadDataSimpleAsync(true));
        public ICommand LoadMorePatientsCommand => new Command(async (task) => await LoadDataSimpleAsync(true));
        public ICommand WardSelectedCommand => new Command(() => FilterSelectionChange(PatientListType.Ward));
        public ICommand ClinicianSelectedCommand => new Command(() => FilterSelectionChange(PatientListType.Consultant));
        public ICommand SpecialtySelectedCommand => new Command(() => FilterSelectionChange(PatientListType.Specialty));
        /// <summary>
        /// Caches the new list type for ten minutes so SetUpPage restores it later, clears the
        /// count display, and reloads through FilterChanged, which resets _page to 0.
        /// </summary>
        public void FilterSelectionChange(PatientListType patientListType)
        {
            CacheHelper.Set(CacheKeyConstants.SearchType, patientListType, DateTime.Now.AddMinutes(10));
            _patientListType = patientListType;
            PageTimer = 0;
            // PageTimer was just set to 0, so this sets DisplayCount to false.
            DisplayCount = (PageTimer is not 0);
            DisplayCountMessage = null;
            ItemTreshold = 1;
            FilterChanged();
        }

        public ICommand SelectFilterCommand => new Command(SelectFilter);

        #endregion

        #region Fields

        /// <summary>
        /// Filled by LoadPASEntities; SetDefaultCode and SelectFilter read these lists, so they are
        /// null until it finishes.
        /// </summary>
        private List<Ward> _wards;
        private List<Clinician> _clinicians;
        private List<Specialty> _specialties;
        /// <summary>
        /// Items chosen for the active list type; their Code values are what the service calls
        /// receive. SetDefaultCode and ItemsChosen replace the list as a whole.
        /// </summary>
        private List<PickerItem> _selectedFilters = new List<PickerItem>();

        /// <summary>
        /// Zero-based index of the last page requested; 0 means the list is rebuilt rather than
        /// appended.
        /// </summary>
        private int _page;
        private int _counter;
        /// <summary>
        /// Incremented each time LoadDataSimpleAsync starts from page zero; a callback carrying an
        /// older value discards its result.
        /// </summary>
        private int _listVersion;

        private PatientListType _patientListType;
        /// <summary>
        /// True while LoadDataSimpleAsync or LoadDataSimpleAllAsync is in flight; cleared in their
        /// main-thread update or, in LoadDataSimpleAsync, on failure.
        /// </summary>
        private bool _dataRunning = false;

        private bool _countEmpty;
        private string _selectedFilterDescription;
        private bool _listEmpty;
        private Style _wardActive, _consultantActive, _specialtyActive;
        private int _patientCount;

        #endregion

        #region Constructors
        public PatientsPageViewModel()
        {
            //Highlight the tab in the menu
            ((CalveTixPage)Application.Current.MainPage).HighlightSelectedMenuItem(Tab.Patients);
            DisplayCountMessage = null;
            // SetUpPage is async void, so IsInitialised becomes true before the sources and the
            // first page have loaded.
            SetUpPage();
            IsInitialised = true;
        }
        #endregion

        public override string PageName => "Patient List";

        #region LoadData
        /// <summary>
        /// Fetches one page of full records for the selected codes and merges it through
        /// PopulateList. With no filters selected it returns true without fetching. Returns false
        /// and sets ListEmpty when the fetch or the merge throws.
        /// </summary>
        public override async Task<bool> LoadDataAsync(bool addPage)
        {
            ListEmpty = false;

            if (_selectedFilters.Count < 1)
            {
                LoadingSpinnerVisible = false;
                return true;
            }

            if (addPage)
            {
                _page++;
            }

            var selectedCodes = _selectedFilters.Select(x => x.Code).ToList();
            LoadingSpinnerVisible = true;
            try
            {
                switch (_patientListType)
                {
                    case PatientListType.Ward:
                        // PopulateList reads task.Result, so a failed request is rethrown as an
                        // AggregateException that surfaces from this await into the catch.
                        await (await App.ServiceManager).GetPatientsByWardAsync(selectedCodes, _page).ContinueWith(PopulateList);
                        break;
                    case PatientListType.Consultant:
                        await (await App.ServiceManager).GetPatientsByClinicianAsync(selectedCodes, _page).ContinueWith(PopulateList);
                        break;
                    case PatientListType.Specialty:
                        await (await App.ServiceManager).GetPatientsBySpecialtyAsync(selectedCodes, _page).ContinueWith(PopulateList);
                        break;
                    default:
                        // This throw is inside the try, so an unknown list type is reported and
                        // returns false like a failed fetch.
                        throw new ArgumentOutOfRangeException(nameof(_patientListType), _patientListType, null);
                }
            }
            catch (Exception e)
            {
                ErrorHelper.DisplayAndLogError(e);
                ListEmpty = true;
                return false;
            }
            finally
            {
                // Runs on the catch path too, so the spinner is off on every exit after it was
                // shown.
                LoadingSpinnerVisible = false;
            }

            TimeDataLoaded = DateTime.Now;
            return true;
        }

        /// <summary>
        /// Requests the list through the SimpleAll service call, passing both _page and the page
        /// argument, and replaces PagedPatients with the result. RefreshDataAsync passes a copy of
        /// _page, so the two normally match. Returns false only when a load is already running.
        /// </summary>
        private async Task<bool> LoadDataSimpleAllAsync(int page)
        {

            if (_dataRunning)
            {
                return false;
            }
            LoadingSpinnerVisible = true;
            _dataRunning = true;
            // Empties the list before the request so the old items disappear while it runs.
            PagedPatients = new PagedPatientList();
            var selectedCodes = _selectedFilters.Select(x => x.Code).ToList();
            var serviceManager = await App.ServiceManager;

            Task<PagedPatientList> task = _patientListType switch
            {
                PatientListType.Ward => serviceManager.GetPatientsByWardSimpleAllAsync(selectedCodes, _page, page),
                PatientListType.Consultant => serviceManager.GetPatientsByClinicianSimpleAllAsync(selectedCodes, _page, page),
                PatientListType.Specialty => serviceManager.GetPatientsBySpecialtySimpleAllAsync(selectedCodes, _page, page),
                _ => throw new InvalidOperationException(),
            };

            
            // The outcome is read from App.OSHelper.MyResults after GenericAsyncSingle completes,
            // not from the task. The update runs on the main thread, and Unwrap makes this await
            // wait for it.
            await App.OSHelper.GenericAsyncSingle<PagedPatientList>(task).ContinueWith(ta => Device.InvokeOnMainThreadAsync(() =>
            {


                if (App.OSHelper.MyResults.SingleResult != null)
                {
                    var res = (PagedPatientList)App.OSHelper.MyResults.SingleResult;
                    PagedPatients.MoreAvailable = res.MoreAvailable;
                    PagedPatients = (PagedPatientList)App.OSHelper.MyResults.SingleResult;
                }

                PageTimer = AsyncHelper.ConvertPageTimer(App.OSHelper.MyResults.SingleTime);
                DisplayCount = !(PageTimer is 0);

                // Example: 40 loaded of 40 total sets ItemTreshold to -1, while 20 of 40 sets it
                // to 1.
                if (PagedPatients?.PatientsSimple.Count >= PagedPatients?.TotalCount)
                {
                    ItemTreshold = -1;
                }
                else
                {
                    ItemTreshold = 1;
                }
                DisplayCountMessage = $"{PagedPatients?.PatientsSimple?.Count} Of {PagedPatients?.TotalCount} Patients.";
                // Cleared only after the list is in place, so RefreshDataAsync and watchlist
                // toggles are turned away until then.
                _dataRunning = false;
            })).Unwrap();
            return true;


        }

        /// <summary>
        /// Page zero replaces the list and later pages are appended. It does not check
        /// _dataRunning, so it can start while another load runs; _listVersion is what drops stale
        /// page-zero results.
        /// </summary>
        public override async Task<bool> LoadDataSimpleAsync(bool addPage)
        {
            if (addPage)
            {
                _page++;
            }

            _dataRunning = true;
            LoadingSpinnerVisible = true;
            // Page zero empties the list now and bumps _listVersion so a callback from any earlier
            // load still in flight is ignored.
            if (_page == 0)
            {
                PagedPatients = new PagedPatientList();
                _listVersion++;
            }
            // Example: load A captures version 3, then a filter change starts load B with version
            // 4; when A's callback runs, 3 differs from 4 and A's result is dropped.
            var version = _listVersion;
            
            var selectedCodes = _selectedFilters.Select(x => x.Code).ToList();
            try
            {
                var serviceManager = await App.ServiceManager;
                Task<PagedPatientList> task = _patientListType switch
                {
                    PatientListType.Ward => serviceManager.GetPatientsByWardSimpleAsync(selectedCodes, _page),
                    PatientListType.Consultant => serviceManager.GetPatientsByClinicianSimpleAsync(selectedCodes, _page),
                    PatientListType.Specialty => serviceManager.GetPatientsBySpecialtySimpleAsync(selectedCodes, _page),
                    _ => throw new InvalidOperationException(),
                };

                // The continuation posts to the main thread without waiting, so this await and the
                // method can return before the list changes; TimeDataLoaded is stamped when the
                // request completes.
                await App.OSHelper.GenericAsyncSingle<PagedPatientList>(task).ContinueWith(ta =>
                {
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // A stale callback leaves _dataRunning and the spinner to the newer load,
                        // which clears them when it finishes.
                        if (version != _listVersion)
                        {
                            return;
                        }

                        // A faulted or cancelled request gives null, so the list is left unchanged
                        // while the timer, the flags and the spinner are still reset.
                        var res = task.Status == TaskStatus.RanToCompletion ? task.Result : null;
                        if (res != null)
                        {
                            PagedPatients.MoreAvailable = res.MoreAvailable;

                            if (_page == 0)
                            {
                                PagedPatients = res;
                            }
                            else
                            {
                                foreach (var patient in res.PatientsSimple)
                                {
                                    PagedPatients.PatientsSimple.Add(patient);
                                }
                            }
                            // Example: 20 shown plus 20 fetched out of a total of 55 gives "40 Of
                            // 55 Patients."; an empty result leaves the previous message.
                            if (PagedPatients?.PatientsSimple?.Count == 0)
                            {
                                CountEmpty = true;
                            }
                            else
                            {
                                CountEmpty = false;
                                DisplayCountMessage = $"{PagedPatients?.PatientsSimple?.Count} Of {res?.TotalCount} Patients.";
                            }
                        }

                        PageTimer = AsyncHelper.ConvertPageTimer(App.OSHelper.MyResults.SingleTime);
                        DisplayCount = !(PageTimer is 0);
                        _dataRunning = false;
                        LoadingSpinnerVisible = false;
                    });
                });
            }
            catch (Exception e)
            {
                ErrorHelper.DisplayAndLogError(e);
                ListEmpty = true;
                _dataRunning = false;
                return false;
            }


            TimeDataLoaded = DateTime.Now;
            return true;
        }
        #endregion

        #region Filter List Page
        /// <summary>
        /// Sources must load first because SetDefaultCode reads _wards, _clinicians and
        /// _specialties. If they fail to load, no list type is restored and no list is fetched.
        /// </summary>
        private async void SetUpPage()
        {
            try
            {
                await LoadPASEntities();
            }
            catch (Exception e)
            {
                ErrorHelper.DisplayAndLogError(e);
                LoadingSpinnerVisible = false;
                return;
            }
            // Uses the list type cached by FilterSelectionChange if it is still there, otherwise
            // the user's default type.
            _patientListType = CacheHelper.TryGetValue(CacheKeyConstants.SearchType, out PatientListType lastSearchedType) ? lastSearchedType : App.UserSettings.DefaultPatientListType;
            FilterChanged();
        }
        #endregion

        /// <summary>
        /// Uses the cached selection for the current type if it has items; otherwise picks the
        /// source items whose Code is in the user's default set and marks them Selected. If neither
        /// gives anything, _selectedFilters stays empty and LoadDataAsync fetches nothing.
        /// </summary>
        private void SetDefaultCode()
        {
            _selectedFilters = new List<PickerItem>();

            switch (_patientListType)
            {
                case PatientListType.Ward:
                    {
                        if (CacheHelper.TryGetValue(CacheKeyConstants.LastSearchedWard, out List<PickerItem> wardSelected))
                        {
                            _selectedFilters = wardSelected;
                        }

                        if (!_selectedFilters.Any())
                        {
                            var defaults = _wards.Where(x => App.UserSettings.DefaultWards.Contains(x.Code)).ToList();
                            if (defaults.Any())
                            {
                                // These are the same objects held in _wards, which SelectFilter
                                // later hands to the picker.
                                defaults.ForEach(x => x.Selected = true);
                                _selectedFilters.AddRange(defaults);
                            }
                        }
                        break;
                    }
                case PatientListType.Consultant:
                    {
                        if (CacheHelper.TryGetValue(CacheKeyConstants.LastSearchedConsultant, out List<PickerItem> wardSelected))
                        {
                            _selectedFilters = wardSelected;
                        }

                        if (!_selectedFilters.Any())
                        {
                            var defaults = _clinicians.Where(x => App.UserSettings.DefaultConsultants.Contains(x.Code)).ToList();
                            if (defaults.Any())
                            {
                                defaults.ForEach(x => x.Selected = true);
                                _selectedFilters.AddRange(defaults);
                            }
                        }
                        break;
                    }
                case PatientListType.Specialty:
                    {
                        if (CacheHelper.TryGetValue(CacheKeyConstants.LastSearchedSpecialty, out List<PickerItem> wardSelected))
                        {
                            _selectedFilters = wardSelected;
                        }

                        if (!_selectedFilters.Any())
                        {
                            var defaults = _specialties.Where(x => App.UserSettings.DefaultSpecialties.Contains(x.Code)).ToList();
                            if (defaults.Any())
                            {
                                defaults.ForEach(x => x.Selected = true);
                                _selectedFilters.AddRange(defaults);
                            }
                        }
                        break;
                    }
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        /// <summary>
        /// Resetting _page to 0 first makes the load rebuild the list and bump _listVersion; the
        /// codes are resolved before the description and the load read them. As async void, callers
        /// go on before the load finishes.
        /// </summary>
        private async void FilterChanged()
        {
            _page = 0;
            SetDefaultCode();
            SetFilterDescription();
            await LoadDataSimpleAsync(false);
        }

        #region Load PAS Data
        /// <summary>
        /// Loads the three sources one after another. task.Result rethrows a failed request, which
        /// stops the remaining loads and reaches SetUpPage's catch, where the spinner is cleared.
        /// </summary>
        private async Task LoadPASEntities()
        {
            LoadingSpinnerVisible = true;
            await (await App.ServiceManager).GetWardsAsync(App.UserSettings.DefaultHospital).ContinueWith(task =>
            {
                _wards = task.Result;
            });

            await (await App.ServiceManager).GetCliniciansAsync().ContinueWith(task =>
            {
                _clinicians = task.Result;
            });

            await (await App.ServiceManager).GetSpecialtiesAsync().ContinueWith(task =>
            {
                _specialties = task.Result;
            });
            LoadingSpinnerVisible = false;
        }
        #endregion

        #region Set colour of search buttons
        private void SetButtonSelected()
        {
            var selectedStyle = ButtonHelper.SelectedButtonStyle();
            var defaultStyle = ButtonHelper.DefaultButtonStyle();

            switch (_patientListType)
            {
                case PatientListType.Ward:
                    WardActive = selectedStyle;
                    ConsultantActive = defaultStyle;
                    SpecialtyActive = defaultStyle;
                    break;
                case PatientListType.Consultant:
                    ConsultantActive = selectedStyle;
                    WardActive = defaultStyle;
                    SpecialtyActive = defaultStyle;
                    break;
                case PatientListType.Specialty:
                    SpecialtyActive = selectedStyle;
                    WardActive = defaultStyle;
                    ConsultantActive = defaultStyle;
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }
        #endregion

        /// <summary>
        /// Continuation for LoadDataAsync. Example: with _page 2, 40 items shown and 20 fetched,
        /// the new list holds 60; with _page 0 the old items are dropped.
        /// </summary>
        private void PopulateList(Task<PagedPatientList> task)
        {
            var existingList = PagedPatients?.PatientsSimple;
            ResetPagedPatients();
            if (_page > 0)
            {
                PagedPatients.PatientsSimple.AddRange(existingList);
            }

            // task.Result throws if the request failed, leaving the list already emptied by
            // ResetPagedPatients and surfacing in LoadDataAsync's catch.
            if (task.Result != null)
            {
                PagedPatients.PatientsSimple.AddRange(task.Result.PatientsSimple);
                PagedPatients.MoreAvailable = task.Result.MoreAvailable;

                if (PagedPatients?.PatientsSimple?.Count == 0)
                {
                    CountEmpty = true;
                }
                else
                {
                    CountEmpty = false;
                    DisplayCountMessage = $"Displaying {PagedPatients.PatientsSimple.Count} Of {task.Result.TotalCount} patients";
                }
                // A failure reading the timing only hides the count.
                try
                {
                    PageTimer = AsyncHelper.ConvertPageTimer(App.OSHelper.MyResults.SingleTime);
                    DisplayCount = !(PageTimer is 0);
                }
                catch
                {
                    DisplayCount = false;
                }
            }
        }

        /// <summary>
        /// Adds 2 to _counter after returning from a patient, else 1, before RefreshDataAsync
        /// checks it. Example: GoneToPatient true and _counter 0 gives 2, so the refresh resets
        /// both and skips. GoneToPatient false and _counter 0 gives 1, which also skips.
        /// </summary>
        private async Task RefreshFromScreenAsync()
        {
            LoadingSpinnerVisible = true;
            if (GoneToPatient)
            {
                _counter++;
            }
            _counter++;
            await RefreshDataAsync();
        }

        /// <summary>
        /// Skips when a load is running or the _counter and GoneToPatient checks below match;
        /// otherwise rebuilds the list through LoadDataSimpleAllAsync.
        /// </summary>
        public override async Task<bool> RefreshDataAsync()
        {
            try
            {
                if (_dataRunning)
                {
                    return false;
                }

                if (GoneToPatient && _counter == 2)
                {
                    _counter = 0;
                    GoneToPatient = false;
                    return false;
                }

                if (_counter > 0 && !GoneToPatient)
                {
                    return false;
                }

                var page = _page;


                ItemTreshold = 1;
                IsRefreshing = true;
                LoadingSpinnerVisible = true;
                PagedPatients = null;
                PagedPatients = new PagedPatientList
                {
                    MoreAvailable = false,
                    PatientsSimple = new GALLALIACollection<PatientSimple>()
                };
                var success = false;
                // success is read after the await, which also waits for this continuation. A
                // failure rethrown by q.Result lands in the catch, which returns false.
                await LoadDataSimpleAllAsync(page).ContinueWith(q =>
                {
                    success = q.Result;
                    LoadingSpinnerVisible = false;
                });
                IsRefreshing = false;
                return success;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Emptying the list here makes the old results vanish while the new filter's load runs.
        /// </summary>
        private void SetFilterDescription()
        {
            SetButtonSelected();
            ResetPagedPatients();
            SelectedFilterDescription = FilterHelper.GetSelectedFilterDescription(_patientListType, _selectedFilters);
        }

        /// <summary>
        /// Opens a multi-select picker over the current type's source list with the current codes
        /// preselected; ItemsChosen receives the outcome.
        /// </summary>
        private void SelectFilter()
        {
            List<PickerItem> items = _patientListType switch
            {
                PatientListType.Ward => _wards.Cast<PickerItem>().ToList(),
                PatientListType.Consultant => _clinicians.Cast<PickerItem>().ToList(),
                PatientListType.Specialty => _specialties.Cast<PickerItem>().ToList(),
                _ => throw new ArgumentOutOfRangeException(),
            };

            OpenPage(new LongPickerPage(), new LongPickerPageViewModel(new LongPickerConfig
            {
                Items = items,
                IncludeNone = false,
                IsMultiSelect = true,
                ItemChosenEvent = ItemsChosen,
                PreselectedFilterItems = _selectedFilters.Select(x => x.Code).ToList()
            }));
        }

        /// <summary>
        /// Ignores a picker closed with no change. Otherwise it caches the new selection for ten
        /// minutes under the type's key, so SetDefaultCode reuses it, and reloads from page zero.
        /// </summary>
        private async void ItemsChosen(object sender, ItemChosenEventArgs eventArgs)
        {
            if (!eventArgs.ItemChanged)
            {
                return;
            }

            _page = 0;
            _selectedFilters = eventArgs.SelectedItems.ToList();
            switch (_patientListType)
            {
                case PatientListType.Ward:
                    CacheHelper.Set(CacheKeyConstants.LastSearchedWard, _selectedFilters, DateTime.Now.AddMinutes(10));
                    break;
                case PatientListType.Consultant:
                    CacheHelper.Set(CacheKeyConstants.LastSearchedConsultant, _selectedFilters, DateTime.Now.AddMinutes(10));
                    break;
                case PatientListType.Specialty:
                    CacheHelper.Set(CacheKeyConstants.LastSearchedSpecialty, _selectedFilters, DateTime.Now.AddMinutes(10));
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            DisplayCountMessage = null;
            SetFilterDescription();
            await LoadDataSimpleAsync(false);
        }

        /// <summary>
        /// Gives PagedPatients a fresh empty collection; other properties are left as the
        /// constructor sets them.
        /// </summary>
        private void ResetPagedPatients()
        {
            PagedPatients = null;
            PagedPatients = new PagedPatientList
            {
                PatientsSimple = new GALLALIACollection<PatientSimple>()
            };
        }

        public override async void RefreshPatientData(object sender, GeneralEventArgs e)
        {
            // addPage is false, so with _page above 0 the current page is fetched again and
            // appended.
            await LoadDataSimpleAsync(false);
        }

        /// <summary>
        /// _counter at 2 counts as 0. After returning from a patient with _counter 0, the list is
        /// rebuilt; any other state just resets _counter.
        /// </summary>
        public override async void OnAppearing()
        {
            if(_counter == 2)
            {
                _counter = 0;
            }

            if (GoneToPatient && _counter == 0)
            {
                InitialiseScrollTo = false;
                await RefreshDataAsync();
            
                // Scrolling is enabled only when the saved patient, matched by NhsNumber, is still
                // in the rebuilt list.
                if (PagedPatients?.PatientsSimple is not null && PagedPatients.PatientsSimple.Any(qry => qry.NhsNumber == SavedPatient.NhsNumber))
                {
                    InitialiseScrollTo = true;
                }
            }
            else
            {
                _counter = 0;
            }
        }
    }
}
