/*
 * Shared base for patient screens that holds the current patient, reloads it from the service,
 * toggles its watch-list state and opens the transfer flow. Scroll commands from either a
 * ScrollView or a list go through one routine that cross-fades a full and a compact demographics
 * header. That routine uses the header and content heights held in the height properties. After a
 * transfer, the callback handed to the transfer page shows an alert and reloads the patient's
 * admission details.
 */
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using CalveTix.Models;
using CalveTix.ViewModels.ContentPages.PatientViewModels;
using CalveTix.Views;
using CalveTix.Views.ContentPages.PatientViews;
using Xamarin.Forms;

namespace CalveTix.ViewModels.Shared
{
    public abstract class GeneralPatientViewModel : RefreshableViewModel
    {
        private Patient _currentPatient;
        /// <summary>
        /// The full header starts fully visible, and the compact header starts hidden at the
        /// default of 0.
        /// </summary>
        private double _fullVisibility = 1d;
        private bool _significantFindingDot;
        private double _smallVisibility;
        private double _smallDemographicsHeight;
        private double _fullDemographicsHeight;
        private double _ContentViewHeight;

        #region public properties

        public Patient CurrentPatient
        {
            get => _currentPatient;
            set
            {
                SetProperty(ref _currentPatient, value);
            }
        }

        public bool SignificantFindingDot
        {
            get => _significantFindingDot;
            set
            {
                SetProperty(ref _significantFindingDot, value);
            }
        }

        public double SmallVisibility
        {
            get => _smallVisibility;
            set
            {
                SetProperty(ref _smallVisibility, value);
            }
        }

        public double FullVisibility
        {
            get => _fullVisibility;
            set
            {
                SetProperty(ref _fullVisibility, value);
            }
        }

        public double SmallDemographicsHeight
        {
            get => _smallDemographicsHeight;
            set
            {
                SetProperty(ref _smallDemographicsHeight, value);
            }
        }

        public double FullDemographicsHeight
        {
            get => _fullDemographicsHeight;
            set
            {
                SetProperty(ref _fullDemographicsHeight, value);
            }
        }

        public double ContentViewHeight
        {
            get => _ContentViewHeight;
            set
            {
                SetProperty(ref _ContentViewHeight, value);
            }
        }

        #endregion public properties

        #region command properties

        /// <summary>
        /// Each of these getters builds a new Command every time it is read.
        /// </summary>
        public ICommand WatchListChangedCommand => new Command(async () => await WatchListChangedAsync());

        public ICommand TransferCommand => new Command(GoToTransferPage);

        /// <summary>
        /// Only a ScrollView parameter is handled; any other parameter is ignored.
        /// </summary>
        public ICommand ResizeDemographicsCommand => new Command(sender => { if (sender is ScrollView) ScrollView_Scrolled((ScrollView)sender); });

        /// <summary>
        /// Only a CustomScrolledEventArgs parameter is handled; any other parameter is ignored.
        /// </summary>
        public ICommand ResizeDemographicsCommandLV => new Command(sender => { if (sender is CustomScrolledEventArgs) ListView_Scrolled((CustomScrolledEventArgs)sender); });

        #endregion command properties

        #region public methods

        /// <summary>
        /// Компонент вызова для изменения ScrolledView
        /// </summary>
        /// <param name="sv"></param>
        private void ScrollView_Scrolled(ScrollView sv)
        {
            // The content height of the ScrollView is passed as the view height for the overflow
            // check.
            DemographicsHeaderViewSwitch(sv.ScrollY, sv.ContentSize.Height);
        }

        /// <summary>
        /// Компонент вызова для изменения ListView
        /// </summary>
        /// <param name="sEa"></param>
        private void ListView_Scrolled(CustomScrolledEventArgs sEa)
        {
            // The list reports its own view height through the event arguments.
            DemographicsHeaderViewSwitch(sEa.ScrollY, sEa.ViewHeight);
        }

        /// <summary>
        /// Логика изменения ScrolledView
        /// </summary>
        /// <param name="scrollPosition"></param>
        /// <param name="scrollViewHeight"></param>
        private void DemographicsHeaderViewSwitch(double scrollPosition, double scrollViewHeight)
        {
            // Максимальная высота отрисовки скрола
            double heightRange = FullDemographicsHeight - SmallDemographicsHeight;

            // Кол-во прокруток
            double maxScrollY = ContentViewHeight - scrollViewHeight;

            // Takes the absolute value, so content shorter than the view is measured the same way
            // as content taller than it.
            if (maxScrollY < 0) maxScrollY = maxScrollY * (-1);

            // If the content cannot scroll at least as far as the header can shrink, the full
            // header stays shown. With a full height of 200 and a small height of 80, the range is
            // 120, so an overflow of 100 keeps the full header.
            if (maxScrollY < heightRange)
            {
                FullVisibility = 1;
                SmallVisibility = 0;
                return;
            }

            // percentage --> Процент скролла от макимальной высоты
            var percentage = scrollPosition.SafeDivision(heightRange);

            // opacity --> процент Обратный scrollPercent
            var opacity = 1 - percentage;

            // With a range of 120, scrolling 60 gives a percentage of 60/120 = 0.5, so both
            // headers are set to half opacity.
            if (opacity.IsBetween(0, 1))
            {
                FullVisibility = opacity;
                SmallVisibility = percentage;
            }

            // Past the range (percentage above 1), the compact header is held at full opacity.
            if (percentage >= 1) // Если получился процент больше максимального (1), выводим максимальный процент 1
            {
                SmallVisibility = 1;
            }

            // Scrolling above the top (a negative position) gives an opacity above 1, so the full
            // header is held at 1.
            if (opacity >= 1)
            {
                FullVisibility = 1;
            }
        }

        public override void OnAppearing()
        {
            // Resets the header to its unscrolled state using the main page height; this assumes
            // MainPage is a CalveTixPage, otherwise the cast throws.
            DemographicsHeaderViewSwitch(0, ((CalveTixPage)Application.Current.MainPage).MainViewHeight);

            base.OnAppearing();
        }

        /// <summary>
        /// Shows the spinner and fetches the patient again by hospital number. It then reads the
        /// result from the shared OSHelper result slot. If CurrentPatient is null or the call
        /// throws, the catch reports the error and returns false.
        /// </summary>
        public async override Task<bool> RefreshDataAsync()
        {
            LoadingSpinnerVisible = true;

            try
            {
                Task<Patient> t = (await App.ServiceManager).GetPatientAsync(GALLALIA.Constants.DomainConstants.HospitalNumber, CurrentPatient.HospitalNumber);

                await App.OSHelper.GenericAsyncSingle(t).ContinueWith((ta) =>
                {
                    // The patient and the spinner are updated in a main-thread callback, which can
                    // run after this method has already set TimeDataLoaded and returned true.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        // The single result is cast to Patient, so the helper must have stored a
                        // Patient there.
                        CurrentPatient = (Patient)App.OSHelper.MyResults.SingleResult;

                        LoadingSpinnerVisible = false;
                    });
                });
            }
            catch (Exception e)
            {
                ErrorHelper.DisplayAndLogError(e);
                LoadingSpinnerVisible = false;
                return false;
            }

            TimeDataLoaded = DateTime.Now;

            return true;
        }

        #endregion public methods

        #region private methods

        private async Task WatchListChangedAsync()
        {
            LoadingSpinnerVisible = true;
            // CurrentPatient is replaced with whatever patient the helper returns after it adds or
            // removes the watch-list entry.
            await PatientHelper.AddRemoveWatchList(CurrentPatient).
                ContinueWith(c => CurrentPatient = c.Result);

            LoadingSpinnerVisible = false;
        }

        /// <summary>
        /// Passed to the transfer view model as its completion callback. It is async void, so its
        /// errors are handled here and never reach the caller.
        /// </summary>
        private async void PatientTransferred(object sender, EventArgs e)
        {
            // Refresh Admissions
            IsRefreshing = true;

            await PopupHelper.AlertAsync("Patient Transferred Successfully", "Success", "OK");

            // This stays false unless the refresh task completes and reports true.
            bool success = false;

            try
            {
                //refresh the patient details, including the current admissions
                await (await App.ServiceManager).RefreshPatientAdmissionDetailsAsync(CurrentPatient).
                    ContinueWith(task => { success = task.Result; });
            }
            catch (Exception ex)
            {
                ErrorLogHelper.Log(ex);

                ErrorHelper.DisplayAndLogError(new Exception("Unable to refresh Admission Details"));
            }
            finally
            {
                // The refresh indicator is cleared whether the reload succeeded or threw.
                IsRefreshing = false;
            }

            if (!success)
            {
                ErrorHelper.DisplayAndLogError(new Exception("Unable to refresh Admission Details"));
            }
        }

        private void GoToTransferPage()
        {
            OpenPage(new TransferPage(), new TransferPageViewModel(CurrentPatient, PatientTransferred));
        }

        #endregion private methods
    }
}
