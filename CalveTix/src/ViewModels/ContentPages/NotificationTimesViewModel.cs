/*
 * Loads a user's notification-time setting from the service into bindable properties for the page,
 * and saves the edited values back when the user navigates back. The constructor starts
 * LoadSettings, whose continuation stores the result in _notificationTimeSetting and calls
 * PopulateSettings to copy it into the properties. On the way back, SubmitBack rebuilds a
 * NotificationTimeSetting from those same properties, saves it and only then navigates. Both paths
 * share the service from App.ServiceManager and the LoadingSpinnerVisible flag.
 */
using System;
using CalveTix.ViewModels.Shared;
using CalveTix.Models;
using System.Net.Http;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using CalveTix.GALLALIA.EventArguments;
using CalveTix.GALLALIA.Helpers;

namespace CalveTix.ViewModels.ContentPages
{
    public class NotificationTimesViewModel : GeneralViewModel
    {
        /// <summary>
        /// Last setting returned by GetTimeSetting; null when the service returned none, which
        /// PopulateSettings treats as "no saved setting".
        /// </summary>
        NotificationTimeSetting _notificationTimeSetting;
        private bool _alwaysOn;
        
        /// <summary>
        /// LoadSettings is async void and not awaited, so the constructor returns before any data
        /// arrives; until the continuation runs, the properties keep their defaults (false for
        /// toggles, null for times).
        /// </summary>
        public NotificationTimesViewModel()
        {
            LoadSettings();
        }

        public override string PageName { get { return "Notification Times Page"; } }


        /// <summary>
        /// Sent unchanged with the per-day values on save; PopulateSettings sets it to true when no
        /// saved setting exists.
        /// </summary>
        public bool AlwaysOn { get => _alwaysOn; set => SetProperty(ref _alwaysOn, value); }

        private bool _mondayOn;
        public bool MondayOn { get => _mondayOn; set => SetProperty(ref _mondayOn, value); }

        private bool _tuesdayOn;
        public bool TuesdayOn { get => _tuesdayOn; set => SetProperty(ref _tuesdayOn, value); }

        private bool _wednesdayOn;
        public bool WednesdayOn { get => _wednesdayOn; set => SetProperty(ref _wednesdayOn, value); }
        
        private bool _thursdayOn;
        public bool ThursdayOn { get => _thursdayOn; set => SetProperty(ref _thursdayOn, value); }
        
        private bool _fridayOn;
        public bool FridayOn { get => _fridayOn; set => SetProperty(ref _fridayOn, value); }
        
        private bool _saturdayOn;
        public bool SaturdayOn { get => _saturdayOn; set => SetProperty(ref _saturdayOn, value); }
        
        private bool _sundayOn;
        public bool SundayOn { get => _sundayOn; set => SetProperty(ref _sundayOn, value); }

        /// <summary>
        /// A null start or end means no time was chosen; values pass through to the saved setting
        /// without any check here that a start comes before its end.
        /// </summary>
        private TimeSpan? _mondayStart;
        public TimeSpan? MondayStart { get => _mondayStart; set => SetProperty(ref _mondayStart, value); }

        private TimeSpan? _mondayEnd;
        public TimeSpan? MondayEnd { get => _mondayEnd; set => SetProperty(ref _mondayEnd, value); }

        private TimeSpan? _tuesdayStart;
        public TimeSpan? TuesdayStart { get => _tuesdayStart; set => SetProperty(ref _tuesdayStart, value); }

        private TimeSpan? _tuesdayEnd;
        public TimeSpan? TuesdayEnd { get => _tuesdayEnd; set => SetProperty(ref _tuesdayEnd, value); }

        private TimeSpan? _wednesdayStart;
        public TimeSpan? WednesdayStart { get => _wednesdayStart; set => SetProperty(ref _wednesdayStart, value); }

        private TimeSpan? _wednesdayEnd;
        public TimeSpan? WednesdayEnd { get => _wednesdayEnd; set => SetProperty(ref _wednesdayEnd, value); }

        private TimeSpan? _thursdayStart;
        public TimeSpan? ThursdayStart { get => _thursdayStart; set => SetProperty(ref _thursdayStart, value); }

        private TimeSpan? _thursdayEnd;
        public TimeSpan? ThursdayEnd { get => _thursdayEnd; set => SetProperty(ref _thursdayEnd, value); }

        private TimeSpan? _fridayStart;
        public TimeSpan? FridayStart { get => _fridayStart; set => SetProperty(ref _fridayStart, value); }

        private TimeSpan? _fridayEnd;
        public TimeSpan? FridayEnd { get => _fridayEnd; set => SetProperty(ref _fridayEnd, value); }

        private TimeSpan? _saturdayStart;
        public TimeSpan? SaturdayStart { get => _saturdayStart; set => SetProperty(ref _saturdayStart, value); }

        private TimeSpan? _saturdayEnd;
        public TimeSpan? SaturdayEnd { get => _saturdayEnd; set => SetProperty(ref _saturdayEnd, value); }

        private TimeSpan? _sundayStart;
        public TimeSpan? SundayStart { get => _sundayStart; set => SetProperty(ref _sundayStart, value); }

        private TimeSpan? _sundayEnd;
        public TimeSpan? SundayEnd { get => _sundayEnd; set => SetProperty(ref _sundayEnd, value); }

        /// <summary>
        /// Each read builds a new Command bound to SubmitBack, so going back from this page always
        /// tries to save first.
        /// </summary>
        public override ICommand NavigateBackCommand { get => new Command(SubmitBack); }

        /// <summary>
        /// Snapshots the current property values, saves them, then navigates back; a failure keeps
        /// the user on the page with the error shown.
        /// </summary>
        private async void SubmitBack()
        {
            // Username comes from App.User, so App.User must be set before this runs.
            NotificationTimeSetting timeSetting = new NotificationTimeSetting()
            {
                Username = App.User.Username,
                AlwaysOn = AlwaysOn,

                MondayOn = MondayOn,
                MondayStart = MondayStart,
                MondayEnd = MondayEnd,

                TuesdayOn = TuesdayOn,
                TuesdayStart = TuesdayStart,
                TuesdayEnd = TuesdayEnd,

                WednesdayOn = WednesdayOn,
                WednesdayStart = WednesdayStart,
                WednesdayEnd = WednesdayEnd,

                ThursdayOn = ThursdayOn,
                ThursdayStart = ThursdayStart,
                ThursdayEnd = ThursdayEnd,

                FridayOn = FridayOn,
                FridayStart = FridayStart,
                FridayEnd = FridayEnd,

                SaturdayOn = SaturdayOn,
                SaturdayStart = SaturdayStart,
                SaturdayEnd = SaturdayEnd,

                SundayOn = SundayOn,
                SundayStart = SundayStart,
                SundayEnd = SundayEnd,
            };


            try
            {
                LoadingSpinnerVisible = true;

                var service = await App.ServiceManager;

                await service.SaveTimeSetting(timeSetting);

                // Reached only after SaveTimeSetting completes without throwing, so a failed save
                // never leaves the page.
                NavigateBack();
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
            finally
            {
                // Runs on success and on failure, so the spinner is always hidden once the save
                // attempt ends.
                LoadingSpinnerVisible = false;
            }
        }

        /// <summary>
        /// Fetches the stored setting and hands it to PopulateSettings; the spinner covers the
        /// whole fetch, including the continuation.
        /// </summary>
        private async void LoadSettings()
        {
            LoadingSpinnerVisible = true;

            try
            {
                var service = await App.ServiceManager;
                // The continuation runs on the captured synchronization context, so the property
                // setters fire change notifications on the UI thread.
                await service.GetTimeSetting()
                    .ContinueWith(task =>
                    {
                        // If GetTimeSetting faulted, task.Result throws an AggregateException
                        // here; the continuation task then faults, the await rethrows it and the
                        // catch below shows it.
                        _notificationTimeSetting = task.Result;

                        PopulateSettings();
                    }, TaskScheduler.FromCurrentSynchronizationContext());
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
            finally
            {
                // The await above waits for the ContinueWith task, so the spinner is hidden only
                // after the properties have been filled.
                LoadingSpinnerVisible = false;
            }


        }

        /// <summary>
        /// Copies the loaded setting into the bound properties; each setter raises its change
        /// notification through SetProperty.
        /// </summary>
        private async void PopulateSettings()
        {
            try
            {
                // With no saved setting, AlwaysOn becomes true while every day toggle stays false
                // and every time stays null.
                if (_notificationTimeSetting == null)
                {

                    AlwaysOn = true;

                    return;
                }

                AlwaysOn = _notificationTimeSetting.AlwaysOn;

                // Each day copies On, Start and End, the same fields SubmitBack writes, so loading
                // and then saving unchanged returns the same values.
                MondayOn = _notificationTimeSetting.MondayOn;
                MondayStart = _notificationTimeSetting.MondayStart;
                MondayEnd = _notificationTimeSetting.MondayEnd;

                TuesdayOn = _notificationTimeSetting.TuesdayOn;
                TuesdayStart = _notificationTimeSetting.TuesdayStart;
                TuesdayEnd = _notificationTimeSetting.TuesdayEnd;

                WednesdayOn = _notificationTimeSetting.WednesdayOn;
                WednesdayStart = _notificationTimeSetting.WednesdayStart;
                WednesdayEnd = _notificationTimeSetting.WednesdayEnd;

                ThursdayOn = _notificationTimeSetting.ThursdayOn;
                ThursdayStart = _notificationTimeSetting.ThursdayStart;
                ThursdayEnd = _notificationTimeSetting.ThursdayEnd;

                FridayOn = _notificationTimeSetting.FridayOn;
                FridayStart = _notificationTimeSetting.FridayStart;
                FridayEnd = _notificationTimeSetting.FridayEnd;

                SaturdayOn = _notificationTimeSetting.SaturdayOn;
                SaturdayStart = _notificationTimeSetting.SaturdayStart;
                SaturdayEnd = _notificationTimeSetting.SaturdayEnd;

                SundayOn = _notificationTimeSetting.SundayOn;
                SundayStart = _notificationTimeSetting.SundayStart;
                SundayEnd = _notificationTimeSetting.SundayEnd;
            }
            catch (Exception ex)
            {
                ErrorHelper.DisplayAndLogError(ex);
            }
        }

       
    }
}
