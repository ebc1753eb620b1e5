/*
 * Drives a dashboard of work counts and lets the user switch organisation. The constructor starts
 * LoadAllAsync without waiting for it. LoadAllAsync runs nine loaders together. Each count loader
 * sets its own loading flag, awaits one service call, stores the number in a bound property,
 * reports any error through ErrorHelper, and clears the flag in finally. HealthboardCommand opens
 * an organisation chooser unless exactly one organisation is stored. Picking a different one
 * resets the cached data, resyncs, and reloads every count. HealthBoardStyle, the header colour,
 * is written both by the colour check and by the popup.
 */
using Plugin.Messaging;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Models.PhoneDatabase;
using CalveTix.Models.Tests;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;
using CalveTix.ViewModels.Shared;
using CalveTix.Views;
using CalveTix.Views.ContentPages;
using CalveTix.Views.ContentPages.Popups;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CalveTix.ViewModels.ContentPages
{
    /// <summary>
    /// Dashboard Page View Model
    /// </summary>
    public class DashboardPageViewModel : GeneralViewModel
    {
        #region Setup

        /// <summary>
        /// Page name
        /// </summary>
        public override string PageName => "Dashboard";

        #endregion

        #region private values

        private int _referal;
        private int _DAL;
        private int _watchlist;
        private int _watchlistitem;
        private int _testresults;
        private int _notificationresults;
        private int _overdueitems;
        /// <summary>
        /// Each loading flag below is true only while its matching loader is running. The loader's
        /// finally block clears it on success and on error, so a failed call never leaves its card
        /// in a loading state.
        /// </summary>
        private bool _refLoading;
        private bool _docLoading;
        private bool _gmcCountLoading;
        private bool _userCountLoading;
        private bool _resNotiLoading;
        private bool _watchListLoading;
        private bool _testResLoading;
        private bool _overDueLoading;
        private int _resultInMyNameNo;
        private int _resultPlacedByMeNo;
        private Color _healthBoardStyle;
        private HealthBoard _selectedHealthBoard;

        #endregion

        #region public values

        /// <summary>
        /// Set to DorleVioBlue or GALLALIABlue by HealthBoardColourCheck, and set to GALLALIABlue
        /// again each time the chooser popup opens.
        /// </summary>
        public Color HealthBoardStyle
        {
            get => _healthBoardStyle;
            set => SetProperty(ref _healthBoardStyle, value);
        }

        public bool RefLoading
        {
            get => _refLoading;
            set => SetProperty(ref _refLoading, value);
        }

        public bool DocLoading
        {
            get => _docLoading;
            set => SetProperty(ref _docLoading, value);
        }

        public bool ResNotiLoading
        {
            get => _resNotiLoading;
            set => SetProperty(ref _resNotiLoading, value);
        }

        public bool WatchListLoading
        {
            get => _watchListLoading;
            set => SetProperty(ref _watchListLoading, value);
        }

        public bool TestResLoading
        {
            get => _testResLoading;
            set => SetProperty(ref _testResLoading, value);
        }

        public bool OverDueLoading
        {
            get => _overDueLoading;
            set => SetProperty(ref _overDueLoading, value);
        }

        public bool GMCCountLoading
        {
            get => _gmcCountLoading;
            set => SetProperty(ref _gmcCountLoading, value);
        }

        public bool UserCountLoading
        {
            get => _userCountLoading;
            set => SetProperty(ref _userCountLoading, value);
        }

        /// <summary>
        /// Referrals awaiting prioritisation
        /// </summary>
        public int Referal
        {
            get => _referal;
            set => SetProperty(ref _referal, value);
        }

        /// <summary>
        /// Last Document Added
        /// </summary>
        public int DAL
        {
            get => _DAL;
            set => SetProperty(ref _DAL, value);
        }

        /// <summary>
        /// Watch List Count
        /// </summary>
        public int WatchList
        {
            get => _watchlist;
            set => SetProperty(ref _watchlist, value);
        }

        /// <summary>
        /// Watch List Item Count
        /// </summary>
        public int WatchListItem
        {
            get => _watchlistitem;
            set => SetProperty(ref _watchlistitem, value);
        }

        /// <summary>
        /// Test Results
        /// </summary>
        public int TestResults
        {
            get => _testresults;
            set => SetProperty(ref _testresults, value);
        }

        /// <summary>
        /// Notification Results
        /// </summary>
        public int NotificationResults
        {
            get => _notificationresults;
            set => SetProperty(ref _notificationresults, value);
        }

        /// <summary>
        /// Results in my name count
        /// </summary>
        public int ResultsInMyNameNo 
        {
            get { return _resultInMyNameNo; }
            set { SetProperty(ref _resultInMyNameNo, value); }
        }

        /// <summary>
        /// Results placed by me
        /// </summary>
        public int ResultsPlacedByMeNo
        {
            get { return _resultPlacedByMeNo; }
            set { SetProperty(ref _resultPlacedByMeNo, value); }
        }

        /// <summary>
        /// Get OverDue Item Count
        /// </summary>
        public int OverDueItems 
        { 
            get => _overdueitems; 
            set => SetProperty(ref _overdueitems, value); 
        }

        /// <summary>
        /// SelectedHealthBoard
        /// </summary>
        public HealthBoard SelectedHealthBoard 
        { 
            get => _selectedHealthBoard; 
            set => SetProperty(ref _selectedHealthBoard, value); 
        }

        /// <summary>
        /// Opens the change organisation popup
        /// </summary>
        public ICommand HealthboardCommand => new Command(ChangeOrganisationPopup); 

        #endregion

        public DashboardPageViewModel()
        {
            // LoadAllAsync is async void and is not awaited, so the constructor carries on at
            // once. The counts arrive later through the property change notifications raised by
            // SetProperty.
            LoadAllAsync();

            // The main page must be a CalveTixPage; any other type makes this cast throw, and it
            // sits outside the try below.
            CalveTixPage TabbedPage = (CalveTixPage)Application.Current.MainPage;
            TabbedPage.ShadowAllCells();
            TabbedPage.StartHomeAnimation();

            try
            {
                // App.ServiceManager is a task that the loaders await. Here .Result blocks the
                // constructor until that task completes, and a fault shows up as an exception that
                // the catch below handles.
                CurrentEnvironment = App.ServiceManager.Result.GetEnvironment();
                Version = App.OSHelper.GetVersion();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
        }

        public async void LoadAllAsync()
        {
            // The nine loaders run at the same time and may finish in any order. Every count
            // loader catches its own exceptions, so one failed count does not stop the others from
            // updating their properties.
            await Task.WhenAll(GetReferrals(), GetDocuments(), GetResults(), LoadGMCCount(), LoadUserCount(), LoadWatchListCount(), LoadTestResults(), OverDueResults(), HealthBoardColourCheck());
        }

        /// <summary>
        /// Displays the change organisation popup if there is more than one available
        /// </summary>
        private async void ChangeOrganisationPopup()
        {
            // With exactly one organisation there is nothing to choose, so the command does
            // nothing. With zero or several organisations (for example three), the popup opens.
            if ((await App.PhoneDatabase.GetItemsAsync<HealthBoard>()).Count == 1)
            {
                return;
            }

            HealthBoardStyle = (Color)Application.Current.Resources["GALLALIABlue"];

            ChooseItemConfig<HealthBoard> config =
                await IssuingAuthorityHelper.GetChooseItemConfig();

            // The handler is attached before the popup is shown, so a choice made in it reaches
            // HealthBoardChosen.
            config.KeyChosenEvent =
                new System.EventHandler<KeyChosenEventArgs>(HealthBoardChosen);

            // Tapping outside dismisses the popup without raising the chosen event.
            PopupHelper.GeneralPopUp(new ChangeOrganisationPopupPage(config) { CloseWhenBackgroundIsClicked = true });
        }

        /// <summary>
        /// Check what colour the healthboard header is
        /// </summary>
        private async Task HealthBoardColourCheck()
        {
            // The header colour follows the same rule as the popup. Exactly one organisation gets
            // DorleVioBlue; any other count gets GALLALIABlue.
            if ((await App.PhoneDatabase.GetItemsAsync<HealthBoard>()).Count == 1)
            {
                HealthBoardStyle = (Color)Application.Current.Resources["DorleVioBlue"];
                return;
            }

            HealthBoardStyle = (Color)Application.Current.Resources["GALLALIABlue"];
        }

        /// <summary>
        /// Event handler for when a healthboard is chosen via the popup
        /// </summary>
        private async void HealthBoardChosen(object sender, KeyChosenEventArgs eventArgs)
        {
            // The spinner turns on before the key check, so even an unchanged choice makes it
            // flash briefly.
            LoadingSpinnerVisible = true;

            // Picking the organisation that is already current sets IsKeyChanged to false. Nothing
            // is reset or reloaded in that case.
            if (!eventArgs.IsKeyChanged)
            {
                LoadingSpinnerVisible = false;
                return;
            }

            // The order matters here. The new organisation is stored before the patient list cache
            // is cleared and the PAS entities are fetched again with clearLocalCache, so that the
            // fresh data belongs to the new organisation.
            IssuingAuthorityHelper.SetUserCurrentIssuingAuthority(eventArgs.KeySelected);
            IssuingAuthorityHelper.ClearPatientListCache();

            await App.ServiceManager.Result.GetPASEntitiesAsync(clearLocalCache: true);

            LoginHelper.SynchroniseDeviceDataWithServer();

            // This reload is not awaited, so the spinner below turns off before the counts come
            // back. The per-card loading flags show progress until then.
            LoadAllAsync();

            // The header text comes from the description carried by the event, not from a new
            // database lookup.
            HealthBoardDisplayName = eventArgs.DescriptionSelected;

            LoadingSpinnerVisible = false;
        }

        /// <summary>
        /// Get Referrals
        /// </summary>
        private async Task GetReferrals()
        {
            RefLoading = true;

            try
            {
                // Two awaits are needed. The first waits for the service manager task, and the
                // second waits for the count call. If the count call fails, reading task.Result
                // inside the continuation throws, that continuation faults, and the outer await
                // passes the failure to the catch.
                await (await App.ServiceManager).GetReferralsAwaitingPrioritisationCountAsync().ContinueWith((task) =>
                {
                    Referal = task.Result;
                });
            }
            catch (Exception exc)
            {
                ErrorHelper.DisplayAndLogError(exc);
            }
            finally
            {
                RefLoading = false;
            }
        }

        /// <summary>
        /// Get Documents
        /// </summary>
        private async Task GetDocuments()
        {
            DocLoading = true;

            try
            {
                // The count of documents awaiting sign-off is stored in DAL, with one special
                // value handled inside the continuation.
                await (await App.ServiceManager).GetDALsAwaitingSignOffCountAsync().ContinueWith((task) =>
                {
                    DAL = task.Result;

                    // The service returns -2 as an error result rather than a real count. An alert
                    // is shown and DAL is reset to 0, so the card never keeps a negative number.
                    // Because DAL is assigned twice, change notifications fire for both -2 and 0.
                    if (DAL == -2)
                    {
                        PopupHelper.AlertAsync(ExpressionErrorConstants.CannotGetSOLRDocuments, "Document Error", "OK", true);
                        DAL = 0;
                    }
                });                    
            }
            catch (Exception exc)
            {
                ErrorHelper.DisplayAndLogError(exc);
            }
            finally
            {
                DocLoading = false;
            }
        }

        /// <summary>
        /// Get Results
        /// </summary>
        private async Task GetResults()
        {
            ResNotiLoading = true;

            try
            {
                // Fills NotificationResults in the same way as the referral count.
                await (await App.ServiceManager).GetResultsAwaitingSingOffCountAsync().ContinueWith((task) =>
                {
                    NotificationResults = task.Result;
                });
            }
            catch (Exception exc)
            {
                ErrorHelper.DisplayAndLogError(exc);
            }
            finally
            {
                ResNotiLoading = false;
            }
        }

        /// <summary>
        /// Load Results by GMC
        /// </summary>
        private async Task LoadGMCCount()
        {
            GMCCountLoading = true;

            try
            {
                // Unlike the other loaders, this one fetches the full list of unsigned
                // notifications filtered by the current user's GMC and counts it. If the call
                // throws, ResultsInMyNameNo keeps its previous value.
                List<UnsignedNotification> notificationsByGMC = await (await App.ServiceManager).GetResultsAwaitingSingOffByGMCAsync(App.User.GMC);
               
                ResultsInMyNameNo = notificationsByGMC.Count;
            }
            catch (Exception exc)
            {
                ErrorHelper.DisplayAndLogError(exc);
            }
            finally
            {
                GMCCountLoading = false;
            }
        }

        /// <summary>
        /// Load Results by User
        /// </summary>
        private async Task LoadUserCount()
        {
            UserCountLoading = true;

            try
            {
                // Fetches the unsigned notifications linked to the current user and stores how
                // many there are. This counts a list in the same way as the GMC loader.
                List<UnsignedNotification> notificationsByUser = await (await App.ServiceManager).GetResultsAwaitingSingOffByUserAsync();

                ResultsPlacedByMeNo = notificationsByUser.Count;
            }
            catch (Exception exc)
            {
                ErrorHelper.DisplayAndLogError(exc);
            }
            finally
            {
                UserCountLoading = false;
            }
        }

        /// <summary>
        /// Load Watch List Count Async
        /// </summary>
        private async Task LoadWatchListCount()
        {
            WatchListLoading = true;

            try
            {
                // Fills WatchList through the same two-await continuation pattern as the referral
                // count.
                await (await App.ServiceManager).GetWatchListCountAsync().ContinueWith((task) =>
                {
                    WatchList = task.Result;
                });

            }
            catch (Exception exc)
            {
                ErrorHelper.DisplayAndLogError(exc);
            }
            finally
            {
                WatchListLoading = false;
            }
        }

        /// <summary>
        /// Load Test Results
        /// </summary>
        private async Task LoadTestResults()
        {
            TestResLoading = true;

            try
            {
                await (await App.ServiceManager).GetWatchListTestResultCountAsync().ContinueWith((task) =>
                {
                    TestResults = task.Result;
                });

                // This runs after the continuation has set TestResults, so the notification badge
                // gets the new count. If the fetch throws, this line is skipped and the badge
                // keeps its old value.
                NotificationHelper.SetNotificationCount(TestResults);
            }
            catch (Exception exc)
            {
                ErrorHelper.DisplayAndLogError(exc);
            }
            finally
            {
                TestResLoading = false;
            }
        }

        /// <summary>
        /// Load Overdue Results
        /// </summary>
        private async Task OverDueResults()
        {
            OverDueLoading = true;

            try
            {
                // The overdue to-do count for the watch list is stored in OverDueItems, following
                // the same pattern as the other continuation-based loaders.
                await (await App.ServiceManager).GetWatchListOverDueToDoCountAsync().ContinueWith((task) =>
                {
                    OverDueItems = task.Result;
                });
            }
            catch (Exception exc)
            {
                ErrorHelper.DisplayAndLogError(exc);
            }
            finally
            {
                OverDueLoading = false;
            }
        }
    }
}
