using System;
using CalveTix.Models.PhoneDatabase;
using CalveTix.ViewModels.Shared;
using CalveTix.Views;
using CalveTix.Views.ContentPages;
using Xamarin.Forms;
using static CalveTix.GALLALIA.Helpers.NotificationHelper;
using static CalveTix.GALLALIA.Helpers.PopupHelper;

namespace CalveTix.ViewModels.ContentPages
{
    public class NotificationSettingsPageViewModel: GeneralViewModel
    {
        NotificationSettings _notificationSettings;

        // Command Properties
        bool _isInProgressEnabled;
        bool _isPreliminaryEnabled;
        bool _isAuthorisedEnabled;
        bool _isUpdatedEnabled;
        bool _isUnderReviewEnabled;
        bool _isPOCTEnabled;
        /// <summary>
        /// The settings load asynchronously. The continuation fills the toggles, then clears
        /// IsFirstRun, so writing the loaded values does not save them back.
        /// </summary>
        public NotificationSettingsPageViewModel()
        {
            LoadingSpinnerVisible = true;

            // The continuation runs on a thread-pool thread, and a failed load throws when
            // nS.Result is read.
            GetNotificationSettingsAsync().ContinueWith((nS) =>
            {
                var settings = nS.Result;
                Device.BeginInvokeOnMainThread(() =>
                {
                    _notificationSettings = settings;
                    PopulateNotificationSettings();
                    IsFirstRun = false;
                    LoadingSpinnerVisible = false;
                });
            });
        }
        public override string PageName => "Notification Settings";

        /// <summary>
        /// Starts true, so SaveSettings does nothing until the load has finished.
        /// </summary>
        bool _isFirstRun = true;

        /// <summary>
        /// Gets and sets whether the settings are still being loaded
        /// </summary> 
        public bool IsFirstRun
        {
            get { return _isFirstRun; }
            set { SetProperty(ref _isFirstRun, value); }
        }
        /// <summary>
        /// Gets and sets whether we notify the user on the InProgress Status of Results
        /// </summary>
        public bool IsInProgressEnabled
        {
            get { return _isInProgressEnabled; }
            // Each flag setter writes into _notificationSettings. A toggle raised before the load
            // completes is not written.
            set {
                SetProperty(ref _isInProgressEnabled, value);
                InProgressUpdated();
            }
        }
        /// <summary>
        /// Gets and sets whether we notify the user on the Preliminary Status of Results
        /// </summary>
        public bool IsPreliminaryEnabled
        {
            get { return _isPreliminaryEnabled; }
            set {
                SetProperty(ref _isPreliminaryEnabled, value);
                PreliminaryUpdated();
            }
        }
        /// <summary>
        /// Gets and sets whether we notify the user on the Authorised Status of Results
        /// </summary>
        public bool IsAuthorisedEnabled
        {
            get { return _isAuthorisedEnabled; }
            set {
                SetProperty(ref _isAuthorisedEnabled, value);
                AuthorisedUpdated();
            }
        }
        /// <summary>
        /// Gets and sets whether we notify the user on the Updated Status of Results
        /// </summary>
        public bool IsUpdatedEnabled
        {
            get { return _isUpdatedEnabled; }
            set {
                SetProperty(ref _isUpdatedEnabled, value);
                UpdatedUpdated();
            }
        }
        /// <summary>
        /// Gets and sets whether we notify the user on the UnderReview Status of Results
        /// </summary>
        public bool IsUnderReviewEnabled
        {
            get { return _isUnderReviewEnabled; }
            set {
                SetProperty(ref _isUnderReviewEnabled, value);
                UnderReviewUpdated();
            }
        }
        /// <summary>
        /// Gets and sets whether we notify the user on the POCT Status of Results
        /// </summary>
        public bool IsPOCTEnabled
        {
            get { return _isPOCTEnabled; }
            set {
                SetProperty(ref _isPOCTEnabled, value);
                POCTUpdated();
            }
        }
        /// <summary>
        /// Update our Notification Settings object for POCT
        /// </summary>
        void POCTUpdated()
        {
            if (_notificationSettings == null) return;
            _notificationSettings.POCT = IsPOCTEnabled;
            SaveSettings();
        }
        /// <summary>
        /// Update our Notification Settings object for Under Review
        /// </summary>
        void UnderReviewUpdated()
        {
            if (_notificationSettings == null) return;
            _notificationSettings.UnderReview = IsUnderReviewEnabled;
            SaveSettings();
        }
        /// <summary>
        /// Update our Notification Settings object for Updated
        /// </summary>
        void UpdatedUpdated()
        {
            if (_notificationSettings == null) return;
            _notificationSettings.Updated = IsUpdatedEnabled;
            SaveSettings();
        }
        /// <summary>
        /// Update our Notification Settings object for Authorised
        /// </summary>
        void AuthorisedUpdated()
        {
            if (_notificationSettings == null) return;
            _notificationSettings.Authorised = IsAuthorisedEnabled;
            SaveSettings();
        }
        /// <summary>
        /// Update our Notification Settings object for Preliminary
        /// </summary>
        void PreliminaryUpdated()
        {
            if (_notificationSettings == null) return;
            _notificationSettings.Preliminary = IsPreliminaryEnabled;
            SaveSettings();
        }
        /// <summary>
        /// Update our Notification Settings object for InProgress
        /// </summary>
        void InProgressUpdated()
        {
            if (_notificationSettings == null) return;
            _notificationSettings.InProgress = IsInProgressEnabled;
            SaveSettings();
        }
        /// <summary>
        /// Save the settings object back to our database
        /// </summary>
        async void SaveSettings()
        {
            //We dont want to save when loading the settings
            if (IsFirstRun)
            {
                return;
            }

            await SaveNotificationsAsync(_notificationSettings);
        }
        /// <summary>
        /// Populate the command properties with the settings recieved from the database.
        /// </summary>
        void PopulateNotificationSettings()
        {
            // The settings object is read first and the toggles are assigned in order. Each
            // assignment writes the same value back, which is harmless because saving is blocked
            // while IsFirstRun is true.
            IsInProgressEnabled = _notificationSettings.InProgress;
            IsPreliminaryEnabled = _notificationSettings.Preliminary;
            IsAuthorisedEnabled = _notificationSettings.Authorised;
            IsUpdatedEnabled = _notificationSettings.Updated;
            IsUnderReviewEnabled = _notificationSettings.UnderReview;
            IsPOCTEnabled = _notificationSettings.POCT;
        }
    }
}
