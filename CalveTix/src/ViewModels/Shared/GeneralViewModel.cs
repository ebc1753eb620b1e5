using Rg.Plugins.Popup.Services;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.Models.PhoneDatabase;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Infrastructure;
using CalveTix.Utility;
using CalveTix.ViewModels.ContentPages;
using CalveTix.ViewModels.ContentPages.ErrorLogViewModels;
using CalveTix.ViewModels.ContentPages.PatientListViewModels;
using CalveTix.ViewModels.ContentPages.Popups;
using CalveTix.Views.ContentPages;
using CalveTix.Views.ContentPages.ErrorLogViews;
using CalveTix.Views.ContentPages.PatientListViews;
using CalveTix.Views.ContentPages.Popups;
using CalveTix.Views.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace CalveTix.ViewModels.Shared
{
    /// <summary>
    /// Base for every screen view model. It holds the shared navigation stack and the side menu,
    /// popup and root-page commands.
    /// </summary>
    public abstract class GeneralViewModel : ViewModelBase
    {
        /// <summary>
        /// Stack of all opened navigationitems (Pages and ViewModels)
        /// </summary>
        public static Stack<NavigationItem> NavigationStack = new Stack<NavigationItem>();

        private bool _hidePage;

        private MessageOfTheDayItem _messageOfDay;

        private double _pageTimer;

        private bool _displayCount;

        private string _currentEnvironment;

        private string _version;

        private bool _isRefreshing;

        private bool _isRefreshingAllowed;

        private bool _loadingSpinnerVisible;

        private bool _SideMenuVisible;

        private bool _MessageOfTheDayVisible;

        private int _watchlistnotifications;

        private string _healthBoardDisplayName;

        private string selectedWatchListUser;

        private string selectedWatchListUserId;

        public abstract string PageName { get; }


        /// <summary>
        /// True/false if the back arrow needs to be displayed.
        /// </summary>
        public bool BackArrowVisible
        {
            // Only the root page is on the stack when Count is 1, so there is nothing to go back
            // to.
            get { return (NavigationStack.Count > 1); }
        }

        /// <summary>
        /// opens the title page if true
        /// </summary>
        public bool AccountVisible
        {
            // This is the inverse of BackArrowVisible, so it shows only on a root page.
            get { return !BackArrowVisible; }
        }

        /// <summary>
        /// When the page is meant to be blank by default (used for the find patient screen and the result pages)
        /// </summary>
        public virtual string NHSNumberEntry { get; set; } = null;

        /// <summary>
        /// A method used for setting the TEXT inside the GMC label with a verified GMC, or reporting No GMC Recorded.
        /// </summary>
        public string GMC
        {
            get
            {
                // A null, empty or whitespace-only GMC is treated as not recorded.
                if (!string.IsNullOrWhiteSpace(App.User.GMC))
                    return App.User.GMC;
                return "No GMC Recorded";
            }
        }

        /// <summary>
        /// Verifies the newest version of the app.
        /// </summary>
        public async static void CheckVersionAsync()
        {
            // This is async void, so callers cannot await it and no task carries a failure back.
            await VersionCheckHelper.VersionCheck().ConfigureAwait(false);
        }

        #region shared properties

        public bool HidePage
        {
            get => _hidePage;
            set => SetProperty(ref _hidePage, value);
        }

        public MessageOfTheDayItem MessageOfTheDay
        {
            get => _messageOfDay;
            set => SetProperty(ref _messageOfDay, value);
        }

        public double PageTimer
        {
            get => _pageTimer;
            set => SetProperty(ref _pageTimer, value);
        }

        public bool DisplayCount
        {
            get => _displayCount;
            set => SetProperty(ref _displayCount, value);
        }

        public string CurrentEnvironment
        {
            get => _currentEnvironment;
            set => SetProperty(ref _currentEnvironment, value);
        }

        public string Version
        {
            get => _version;
            set => SetProperty(ref _version, value);
        }

        /// <summary>
        /// used to control the refresh circle on the find patient page, patients page and watchlist page
        /// </summary>
        public bool IsRefreshing
        {
            get => _isRefreshing;
            set => SetProperty(ref _isRefreshing, value);
        }

        public bool IsRefreshingAllowed
        {
            get => _isRefreshingAllowed;
            set => SetProperty(ref _isRefreshingAllowed, value);
        }

        public bool LoadingSpinnerVisible
        {
            get => _loadingSpinnerVisible;
            set => SetProperty(ref _loadingSpinnerVisible, value);
        }

        public bool SideMenuVisible
        {
            get => _SideMenuVisible;
            set => SetProperty(ref _SideMenuVisible, value);
        }

        public bool MessageOfTheDayVisible
        {
            get { return _MessageOfTheDayVisible; }
            set => SetProperty(ref _MessageOfTheDayVisible, value);
        }

        public bool CanCarryOnWhenEditingPopup { get; set; } = true;

        private bool _watchListActive;
        public bool WatchListActive
        {
            get { return _watchListActive; }
            set => SetProperty(ref _watchListActive, value);
        }

        private bool isPortrait;
        public bool IsPortrait
        {
            get { return isPortrait; }
            set => SetProperty(ref isPortrait, value);
        }

        private bool _isSmallScreen;
        public bool IsSmallScreen
        {
            get { return _isSmallScreen; }
            set
            {
                SetProperty(ref _isSmallScreen, value);
            }
        }

        /// <summary>
        /// updates the screen size and orientation flags
        /// </summary>
        public void Rotation()
        {

            // Width is converted to device-independent units. For example, 1080 px / 2.625 density
            // ≈ 411 counts as small, while 2048 px / 2 = 1024 does not.
            IsSmallScreen = DeviceDisplay.MainDisplayInfo.Width / DeviceDisplay.MainDisplayInfo.Density <= 1000 ? true : false;


            // A square display counts as landscape, because the comparison is strict.
            IsPortrait = (DeviceDisplay.MainDisplayInfo.Height > DeviceDisplay.MainDisplayInfo.Width);//check device is in portrait or landscape orientation after loading screen

            // Rotating while a popup is open resets the flag to true.
            if (PopupNavigation.Instance.PopupStack.Count > 0 && !CanCarryOnWhenEditingPopup)
            {
                CanCarryOnWhenEditingPopup = true;
            }
        }

        public void CheckMessageOfTheDay()
        {
            // The continuation may run off the UI thread. If the fetch fails, reading Result
            // throws inside it, and neither property changes.
            MessageOfTheDayHelper.GetMessageOfTheDayAsync().ContinueWith(c =>
            {
                MessageOfTheDay = c.Result;
                // The banner shows when either the message or the title is set. Both null hides
                // it.
                MessageOfTheDayVisible = (MessageOfTheDay.Message != null || MessageOfTheDay.Title != null);
            });
        }

        public virtual void OnMainDisplayInfoChanged(object sender, DisplayInfoChangedEventArgs e)
        {
            Rotation();
        }

        #endregion

        #region constructor
        /// <summary>
        /// Steps run in order inside one try. A failure stops the rest: for example, if
        /// PopulateSideMenu throws, Rotation does not run here and the display-change handler is
        /// not attached until ShowTopPage shows the page. The error is shown and logged, and the
        /// object is still created.
        /// </summary>
        protected GeneralViewModel() : base()
        {
            try
            {
                CurrentEnvironment = App.ServiceManager.Result.GetEnvironment();
                Version = App.OSHelper.GetVersion();

                CheckMessageOfTheDay();

                PopulateSideMenu();

                Rotation();

                //rotation display
                DeviceDisplay.MainDisplayInfoChanged += OnMainDisplayInfoChanged;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
        }
        #endregion

        #region commands 

        /// <summary>
        /// Navigate to back page
        /// </summary>
        public virtual ICommand NavigateBackCommand => new Command(NavigateBack);

        /// <summary>
        /// handle the openmenu command from the sidemenu
        /// </summary>
        public ICommand MenuCommand => new Command(OpenMenu);

        /// <summary>
        /// handle the findpatient command from the sidemenu
        /// </summary>
        public ICommand FindPatientCommand => new Command(FindPatient);

        public ICommand PatientsCommand => new Command(Patients); // Patients page

        /// <summary>
        /// opens the watchlist page
        /// </summary>
        public ICommand WatchListCommand => new Command(WatchList); // Watch List page

        public ICommand ResultsCommand => new Command(Results); // Results page

        /// <summary>
        /// opens the dashboard page
        /// </summary>
        public ICommand DashboardCommand => new Command(Dashboard); // Dashboard Page

        /// <summary>
        /// opens the side menu
        /// </summary>
        public ICommand SideMenuCommand => new Command(SideMenu); // Side Menu

        /// <summary>
        /// opens the profile popup when pressed
        /// </summary>
        public ICommand ProfileCommand => new Command(Profile); // Profile Page

        /// <summary>
        /// Opens the barcode scanner
        /// </summary>
        public ICommand OpenBarCodeCommand => new Command((sender) =>
        {
            // The command parameter must be an SVG, or the cast throws. Highlight is not awaited,
            // so the barcode flow starts while the press animation is still running.
            Highlight((SVG)sender);
            OpenBarCode();
        });

        /// <summary>
        /// Opens the timer popup page
        /// </summary>
        public ICommand OpenTimerPopupCommand => new Command(OpenTimerPopup);

        public ICommand SearchNHSNumberCommand => new Command(SearchNHSNumber);

        /// <summary>
        /// opens the error log
        /// </summary>
        public ICommand ErrorLogCommand => new Command(OpenErrorLog);

        /// <summary>
        /// opens the infection control popup
        /// </summary>
        public ICommand ICCommand => new Command(OpenIC);

        /// <summary>
        ///  Opens the History popup page
        /// </summary>
        public ICommand HistoryCommand => new Command(OpenHistory);

        /// <summary>
        /// Opens the ContactSupport popup page
        /// </summary>
        public ICommand CallSupportCommand => new Command(OpenCallSupport);

        /// <summary>
        /// Opens the MessageOfTheDay popup page
        /// </summary>
        public ICommand OpenMessageOfTheDayCommand => new Command(OpenMessageOfTheDay);

        /// <summary>
        /// logs out the user
        /// </summary>
        public ICommand LogOutCommand => new Command(LoginHelper.UserLogOut);


        public ICommand LogOutUnlockPageCommand => new Command(LoginHelper.UserLogOutUnlockPage);
        #endregion

        #region new design features

        /// <summary>
        /// gets the watchlistnotificiations
        /// </summary>
        public int WatchListNotifications
        {
            get { return _watchlistnotifications; }
            set => SetProperty(ref _watchlistnotifications, value);
        }

        /// <summary>
        /// health board name
        /// </summary>
        public string HealthBoardDisplayName
        {
            get { return _healthBoardDisplayName; }
            set => SetProperty(ref _healthBoardDisplayName, value);
        }

        #endregion
        #region methods

        /// <summary>
        /// creates the button highlight
        /// </summary>
        /// <param name="button"></param>
        public async void Highlight(SVG button)
        {
            // This is the press effect: shrink to 98% over 50 ms, then return to full size over
            // 100 ms, 150 ms in all.
            await button.ScaleTo(0.98, 50, Easing.SinInOut);
            await button.ScaleTo(1, 100, Easing.SinInOut);
        }

        #region page navigation methods

        protected void OpenPage(ContentPage page, GeneralViewModel viewModel)
        {
            // This is queued on the main thread and the method returns before the page is shown.
            // Code after an OpenPage or OpenRootPage call runs before the new view model is bound.
            MainThread.InvokeOnMainThreadAsync(() => { OpenPage(new NavigationItem(page, viewModel)); });
        }
        protected void OpenPage(NavigationItem navigationItem)
        {
            NavigationStack.Push(navigationItem);
            // Push must come before ShowTopPage, which shows whatever Peek returns.
            ShowTopPage();
        }


        protected void OpenRootPage(ContentPage page, GeneralViewModel viewModel, bool clearNHSNumber = true)
        {
            LoadingSpinnerVisible = true;
            //Clear stack
            NavigationStack = new Stack<NavigationItem>();
            //clear NHS number Entry if needed
            if (clearNHSNumber && Xamarin.Forms.Application.Current.MainPage.BindingContext is GeneralViewModel oldViewmodel)
            {
                // The NHS number is cleared on the page being left because ShowTopPage copies
                // NHSNumberEntry from the current binding context into the new view model.
                // Clearing it first makes the new root page open blank.
                oldViewmodel.NHSNumberEntry = null;
            }


            MainThread.InvokeOnMainThreadAsync(() =>
            {
                OpenPage(page, viewModel);
            });
            LoadingSpinnerVisible = false;
        }

        /// <summary>
        /// Maintain viewmodel properties. When we change a page
        /// </summary>
        /// <param name="navigationItem"></param>
        private void MaintainViewModelProperties(NavigationItem navigationItem)
        {
            // This must run before the BindingContext is reassigned, because it reads the old view
            // model from it. It copies the notification count and NHS entry only when the target
            // view model is set and the current context is a GeneralViewModel.
            if (navigationItem.ViewModel != null && Xamarin.Forms.Application.Current.MainPage.BindingContext is GeneralViewModel currentViewModel)
            {
                navigationItem.ViewModel.WatchListNotifications = currentViewModel.WatchListNotifications;
                navigationItem.ViewModel.NHSNumberEntry = currentViewModel.NHSNumberEntry;
            }
        }
        /// <summary>
        /// Toggle boolean to show / hide the master side menu panel. 
        /// Allows to show the side menu on all pages.
        /// </summary>
        protected void ToggleSideMenu()
        {
            SideMenuVisible = !SideMenuVisible;
        }
        /// <summary>
        /// Only the Content of the "MainView" view inside the existing MainPage is swapped.
        /// MainPage itself is never replaced, so its BindingContext always identifies the page
        /// being shown.
        /// </summary>
        private void ShowTopPage()
        {
            //Grab top navigation item
            NavigationItem navigationItem = NavigationStack.Peek();
            //Get current real page
            Page currentPage = Xamarin.Forms.Application.Current.MainPage;
            //Find content view mainview
            if (!(currentPage.FindByName<ContentView>("MainView") is ContentView contentView))
            {
                // If MainPage has no "MainView", this returns with the stack already pushed or
                // popped, so the stack and the visible page no longer agree.
                return;
            }
            contentView.Content = navigationItem.Page.Content;
            //maintain mutable viewmodel properties
            MaintainViewModelProperties(navigationItem);
            //Only the shown view model listens for display changes
            if (currentPage.BindingContext is GeneralViewModel previousViewModel)
            {
                DeviceDisplay.MainDisplayInfoChanged -= previousViewModel.OnMainDisplayInfoChanged;
            }
            DeviceDisplay.MainDisplayInfoChanged -= navigationItem.ViewModel.OnMainDisplayInfoChanged;
            DeviceDisplay.MainDisplayInfoChanged += navigationItem.ViewModel.OnMainDisplayInfoChanged;
            navigationItem.ViewModel.Rotation();
            //Set the binding context
            currentPage.BindingContext = navigationItem.ViewModel;
            //Fire the onAppearing on the viewModel
            navigationItem.ViewModel.OnAppearing();
        }

        /// <summary>
        /// bundles the toggle sidemenu method into one public method for use
        /// </summary>
        public void SideMenu()
        {
            ToggleSideMenu();
        }

        /// <summary>
        /// backbutton command when pressed, goes to the previous page
        /// </summary>
        public void NavigateBack()
        {
            // The root page is never popped, so the back arrow does nothing on a root page.
            if (NavigationStack.Count == 1)
                return;
            // HidePage is reset so the page returned to is visible.
            HidePage = false;
            NavigationStack.Pop();
            ShowTopPage();
            // The keyboard is hidden so it does not stay open over the previous page.
            App.OSHelper.HideKeyboard();
        }


        /// <summary>
        /// backarrow command method
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="eventArgs"></param>
        public void NavigateBack(object sender, CalveTix.GALLALIA.EventArguments.ItemChosenEventArgs eventArgs)
        {
            NavigateBack();
        }

        /// <summary>
        /// opens the sidemenu page
        /// </summary>
        public void OpenMenu()
        {
            // The settings page opens as a root page, clearing history and the NHS entry.
            OpenRootPage(new SettingsPage(), new SettingsPageViewModel());
        }

        /// <summary>
        /// opens the webview page
        /// </summary>
        /// <param name="url"></param>
        public void OpenWebView(string url)
        {
            // Unlike the root pages, this is pushed on top, so back returns to the page that
            // opened it.
            OpenPage(new WebViewPage(), new WebViewPageViewModel(url));
        }
        #endregion

        #region new design side and button methods

        private void PopulateSideMenu()
        { 
            // This blocks on the database call. When no health board matches the user's issuing
            // authority, FirstOrDefault gives null and the display name is left null.
            var healthBoard = App.PhoneDatabase.GetItemsAsync<HealthBoard>().Result.Where(x => x.IssuingAuthority == App.User.CurrentIssuingAuthority).FirstOrDefault();
            HealthBoardDisplayName = healthBoard?.DisplayName;
        }
        #endregion
        #region toolbaritem methods
        private void OpenErrorLog()
        {
            this.OpenPage(new ErrorLogPage(), new ErrorLogPageViewModel());

        }

        /// <summary>
        /// opens timer popup
        /// </summary>
        public void OpenTimerPopup()
        {
            // The call is not awaited. The helper picks the singular or plural of "second" from
            // PageTimer.
            PopupHelper.AlertAsync($"This page took {PageTimer} {GrammarHelper.PluralCheckTimer("second", PageTimer)} to load.", "Page Timer", "OK", false);
        }

        /// <summary>
        /// called when the page is shown
        /// </summary>
        public virtual void OnAppearing()
        {
        }

        /// <summary>
        /// [not in use] meant to control the ondisappearing events of pages
        /// </summary>
        public virtual void OnDisappearing()
        {
        }
        #endregion

        #region find page methods

        /// <summary>
        /// this method is fired when search is fired on the menu when the root page is the patient page
        /// </summary>
        public virtual void SearchNHSNumber()
        {
            //Make a copy
            var viewModel = new FindPatientPageViewModel(false) { NHSNumberEntry = NHSNumberEntry };

            //Open Find patient with the NhsNumber fromt this page
            OpenRootPage(new FindPatientPage(), viewModel, false);
            // This runs right after the page is queued, possibly before it is bound. The entry is
            // copied into the new view model and false is passed so the current entry is not
            // cleared before the copy.
            viewModel.SearchNHSNumber();
        }

        /// <summary>
        /// fires when the barcode command is launched
        /// </summary>
        public async void OpenBarCode()
        {
            // Without camera availability nothing navigates. The true argument is the only
            // difference from FindPatient.
            if (!await PermissionsHelper.CheckCameraAvailable()) { return; }
            OpenRootPage(new FindPatientPage(), new FindPatientPageViewModel(true));
        }
        #endregion

        #region WatchList 

        /// <summary>
        /// watchlist user name
        /// </summary>
        public string SelectedWatchListUser
        {
            get { return selectedWatchListUser; }
            set => SetProperty(ref selectedWatchListUser, value);
        }

        /// <summary>
        /// watchlist user id
        /// </summary>
        public string SelectedWatchListUserId
        {
            get { return selectedWatchListUserId; }
            set => SetProperty(ref selectedWatchListUserId, value);
        }
        #endregion
        #region Popup Methods
        /// <summary>
        /// opens the profile popup
        /// </summary>
        private void Profile()
        {
            // The popup call is not awaited, so the spinner is turned off as soon as the call
            // returns.
            LoadingSpinnerVisible = true;
            PopupHelper.GeneralPopUp(new ProfilePopupPage(), false, true); // security ProfilePopupPage
            LoadingSpinnerVisible = false;
        }

        /// <summary>
        /// opens the history popup
        /// </summary>
        private void OpenHistory()
        {
            LoadingSpinnerVisible = true;
            PopupHelper.GeneralPopUp(new HistoryPopupPage(new HistoryPopupPageViewModel()), false, true);
            LoadingSpinnerVisible = false;
        }

        /// <summary>
        /// opens the ic popup
        /// </summary>
        private void OpenIC()
        {
            PopupHelper.GeneralPopUp(new InfectionControlPopupPage(new InfectionControlPopupViewModel()), false, true);
        }

        /// <summary>
        /// opens the call support popu
        /// </summary>
        private void OpenCallSupport()
        {
            PopupHelper.GeneralPopUp(new ContactSupportPopupPage(new SupportPopupPageViewModel()), false, true);
        }

        /// <summary>
        /// opens the motd popup
        /// </summary>
        private async void OpenMessageOfTheDay()
        {
            // This shows whatever MessageOfTheDay holds when pressed, with "Close" as the only
            // button.
            await PopupHelper.AlertAsync(MessageOfTheDay.Message, MessageOfTheDay.Title, "Close", false);
        }

        #endregion
        #region new ui commands
        //commands and methods for each root page
        private void Patients()
        {
            ////loads the patientpage as the rootpage and clears the stack
            OpenRootPage(new PatientsPage(), new PatientsPageViewModel());
        }

        /// <summary>
        /// opens the find patient root page
        /// </summary>
        private void FindPatient()
        {
            ////loads the findpatientpage as the rootpage and clears the stack
            OpenRootPage(new FindPatientPage(), new FindPatientPageViewModel(false));
        }

        /// <summary>
        /// opens the watchlist root page
        /// </summary>
        private void WatchList()
        {
            //loads the watchlistpage as the rootpage and clears the stack
            OpenRootPage(new WatchListPage(), new WatchListPageViewModel());
        }

        /// <summary>
        /// opens the dashboard page
        /// </summary>
        private void Dashboard()
        {
            OpenRootPage(new DashboardPage(), new DashboardPageViewModel());
        }
        /// <summary>
        /// opens the results page
        /// </summary>
        private void Results()
        {
            OpenRootPage(new ResultsPage(), new ResultsPageViewModel());
        }

        #endregion

        /// <summary>
        /// event handler for the lost connection p[opup]
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public async override void Connectivity_ConnectivityChangedAsync(object sender, ConnectivityChangedEventArgs e)
        {
            // Only the view model bound to MainPage acts, so instances for pages no longer shown
            // raise no alert and do not lock.
            if (!Equals((Xamarin.Forms.Application.Current.MainPage.BindingContext), this))
                return;
            // Every access level except Internet locks the screen, including Local,
            // ConstrainedInternet and Unknown.
            if (e.NetworkAccess == NetworkAccess.Internet)
                return;
            //lock the screen
            LoginHelper.LockScreen();
            await PopupHelper.AlertAsync("Network is Not Available", "Network Error", "OK", true);
        }
        #endregion
    }
}
