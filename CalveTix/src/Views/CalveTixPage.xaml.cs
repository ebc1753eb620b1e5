/*
 * Code-behind for the main Xamarin.Forms page. It swaps between landscape and portrait layouts
 * whenever the page is resized, and it highlights one navigation tab after dimming every tab. It
 * also slides a side menu in and out when the menu button is tapped or the page is swiped. On its
 * first appearance it pushes a modal unlock page, and on later appearances it checks for user
 * alerts. The field _sideMenuDisplay is shared by the swipe handler, the toggle animation and the
 * rotation handling, so each of them sees the menu's current open or closed state.
 */
using System;
using System.Threading.Tasks;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Enums;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Views.Login;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Tab = CalveTix.GALLALIA.Enums.Tab;

namespace CalveTix.Views
{
    public partial class CalveTixPage : ContentPage
    {
        /// <summary>
        /// Reads MainView's height as laid out at the moment of the call, so the value is only
        /// meaningful once layout has run.
        /// </summary>
        public double MainViewHeight => MainView.Height;

        // Private members
        private bool _sideMenuDisplay;
        /// <summary>
        /// Starts as the constructor argument and is cleared once the unlock modal has been pushed,
        /// so later appearances (for example after that modal is dismissed) take the user-alert
        /// path instead.
        /// </summary>
        private bool _requiresUnlock;

        #region Constructors

        /// <summary>
        /// The view model becomes the BindingContext, and OnBackButtonPressed later casts it to
        /// GeneralViewModel, so the object passed here must support that cast.
        /// </summary>
        public CalveTixPage(ViewModels.CalveTixPageViewModel vm, bool requiresUnlock = true)
        {
            InitializeComponent();
            // Bind to the VM
            BindingContext = vm;

            // Side Menu padding to the right of the app screen
            SideMenuContainer.TranslateTo(SideMenuContainer.Width * 3, 0, 0, Easing.CubicInOut);

            _requiresUnlock = requiresUnlock;
        }

        #endregion

        #region Menu Buttons State Events

        /// <summary>
        /// Dims every cell first, then highlights both the landscape and portrait cells for the
        /// tab, so exactly one tab appears selected whichever orientation is shown. Profile has
        /// only a landscape cell. An unlisted value throws only after all cells are already dimmed.
        /// </summary>
        public void HighlightSelectedMenuItem(Tab tab)
        {
            ShadowAllCells();

            switch (tab)
            {
                case Tab.Find:
                    FindNavBarLandscape.Highlight();
                    FindNavBarPortrait.Highlight();
                    break;
                case Tab.Patients:
                    PatientsNavBarLandscape.Highlight();
                    PatientsNavBarPortrait.Highlight();
                    break;
                case Tab.WatchList:
                    WatchListNavBarLandscape.Highlight();
                    WatchListNavBarPortrait.Highlight();
                    break;
                case Tab.Results:
                    ResultsNavBarLandscape.Highlight();
                    ResultsNavBarPortrait.Highlight();
                    break;
                case Tab.Profile:
                    ProfileNavBarLandscape.Highlight();
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(tab), tab, null);
            }
        }

        public void ShadowAllCells()
        {
            FindNavBarLandscape.Shadow();
            FindNavBarPortrait.Shadow();

            PatientsNavBarLandscape.Shadow();
            PatientsNavBarPortrait.Shadow();

            WatchListNavBarLandscape.Shadow();
            WatchListNavBarPortrait.Shadow();

            ResultsNavBarLandscape.Shadow();
            ResultsNavBarPortrait.Shadow();

            ProfileNavBarLandscape.Shadow();
        }

        #endregion

        #region Menhu Buttons Click Events

        /// <summary>
        /// Shares AnimateSideMenu with the swipe handler but has no direction check, so each tap
        /// flips the menu between open and closed.
        /// </summary>
        public void SideMenuClicked(object sender, EventArgs e)
        {
            AnimateSideMenu();
        }

        #endregion

        #region Lifecycle Events

        /// <summary>
        /// The flag is cleared only after the push completes, and the push runs without animation.
        /// Because this method is async void, any exception from the push escapes to the
        /// synchronization context rather than to a caller.
        /// </summary>
        protected override async void OnAppearing()
        {
            // If we need to show the first screen
            if (_requiresUnlock)
            {
                await Navigation.PushModalAsync(new UnlockPage(false), false);
                _requiresUnlock = false;
            }
            else
            {
                UserAlertHelper.CheckAndDisplayUserAlert();
            }

            
        }

        /// <summary>
        /// Returning true consumes the hardware back press, so the platform does not pop the page
        /// or close the app; the view model decides what going back means.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // Back button pressed, do not navigate back, trigger button back functionality
            var vm = (ViewModels.Shared.GeneralViewModel) BindingContext;

            vm.NavigateBack();

            // Return true to keep the app running
            return true;
        }

        #endregion

        #region Side Menu Events

        /// <summary>
        /// The net effect is that a left swipe opens a closed menu and a right swipe closes an open
        /// one; up and down swipes are ignored.
        /// </summary>
        private void SideMenuSwiped(object sender, SwipedEventArgs e)
        {
            // Swipe right does nothing while the side menu is closed
            if (e.Direction == SwipeDirection.Right && !_sideMenuDisplay)
                return;

            // Swipe left does nothing while the side menu is open
            if (e.Direction == SwipeDirection.Left && _sideMenuDisplay)
                return;

            if (e.Direction == SwipeDirection.Left || e.Direction == SwipeDirection.Right)
            {
                AnimateSideMenu();
            }
        }

        // Toggles display for side menu
        private async void AnimateSideMenu()
        {
            // The flag flips before any await, so a second call during an animation already sees
            // the new state and reverses it; OnSizeAllocated depends on this when it closes the
            // menu.
            _sideMenuDisplay = !_sideMenuDisplay;

            if (_sideMenuDisplay)
            {
                SideMenuContainer.IsVisible = _sideMenuDisplay;
                SideMenuFade.IsVisible = _sideMenuDisplay;

                // Move container to the right of the screen
                await SideMenuContainer.TranslateTo(SideMenuContainer.Width * 3, 0, 0, Easing.CubicInOut);
                // Before this, the menu was made visible and snapped with zero duration to three
                // times its width (a width of 300 starts it at x 900). It then slides to x 0 while
                // fading in, and the overlay darkens to 50% black, all over the same 400 ms.
                await Task.WhenAll(
                    // Animate Fade
                    SideMenuFade.ColorTo(Color.Transparent, Color.FromRgba(0, 0, 0, 0.5),
                        c => { SideMenuFade.BackgroundColor = c; }, 400, null),
                    // Left to the left of the screen
                    SideMenuContainer.TranslateTo(0, 0, 400, Easing.CubicInOut),
                    // Small fade to bring it in
                    SideMenuContainer.FadeTo(1, 400)
                );
            }
            else
            {
                // Fade the background back to 0
                await Task.WhenAll(
                    // Animate Fade
                    SideMenuFade.ColorTo(Color.FromRgba(0, 0, 0, 0.5), Color.Transparent,
                        c => { SideMenuFade.BackgroundColor = c; }, 400, null),
                    SideMenuContainer.TranslateTo(SideMenuContainer.Width * 3, 0, 400, Easing.CubicInOut),
                    SideMenuContainer.FadeTo(0, 400)
                );

                // Visibility is turned off only after the 400 ms exit animations finish, so the
                // slide-out stays visible.
                SideMenuContainer.IsVisible = _sideMenuDisplay;
                SideMenuFade.IsVisible = _sideMenuDisplay;
            }
        }

        #endregion

        #region Animations

        /// <summary>
        /// Wiggles the logo through 0, -20, 20, -20 and back to 0 degrees, one step after another
        /// at 100 ms each, about 500 ms in all. Callers cannot await it.
        /// </summary>
        public async void StartHomeAnimation()
        {
            Task A;

            double rotationAmount = 20;
            double rotationSpeed = 100;

            A = HomeButtonLogo.RotateTo(0, (uint) rotationSpeed);
            await Task.WhenAll(A);

            A = HomeButtonLogo.RotateTo(-rotationAmount, (uint) rotationSpeed);
            await Task.WhenAll(A);

            A = HomeButtonLogo.RotateTo(rotationAmount, (uint) rotationSpeed);
            await Task.WhenAll(A);

            A = HomeButtonLogo.RotateTo(-rotationAmount, (uint) rotationSpeed);
            await Task.WhenAll(A);

            A = HomeButtonLogo.RotateTo(0, (uint) rotationSpeed);
            await Task.WhenAll(A);

        }

        #endregion

        // Handle landscape and portrait changes
        protected override void OnSizeAllocated(double width, double height)
        {
            // Orientation is read from DeviceDisplay, not from the width and height arguments. An
            // open side menu is closed on a landscape layout pass. Padding is zeroed only on iOS,
            // and in landscape only on phones.
            base.OnSizeAllocated(width, height);

            if (DeviceDisplay.MainDisplayInfo.Orientation == DisplayOrientation.Landscape)
            {
                MainView.Style = (Style) Application.Current.Resources["MainViewLandscape"];
                NavBarLandscape.IsVisible = true;
                HeaderPanel.IsVisible = false;
                NavBarPortrait.IsVisible = false;

                // If sidemenu is open, close it when we rotate the device
                if (_sideMenuDisplay)
                    AnimateSideMenu();

                // IOS: vertical padding causes a black bar to show
                if (Device.RuntimePlatform == Device.iOS && Device.Idiom != TargetIdiom.Tablet)
                {
                    MainGrid.Padding = new Thickness(0, 0, 0, 0);
                }
            }
            else
            {
                MainView.Style = (Style) Application.Current.Resources["MainViewPortrait"];
                NavBarLandscape.IsVisible = false;
                HeaderPanel.IsVisible = true;
                NavBarPortrait.IsVisible = true;

                // IOS: vertical padding causes a black bar to show
                if (Device.RuntimePlatform == Device.iOS)
                {
                    MainGrid.Padding = new Thickness(0, 0, 0, 0);
                }
            }
        }
    }
}
